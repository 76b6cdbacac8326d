using System;
using System.Collections;
using System.IO;
using System.Reflection;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;
using Xunit;
using Yleisfunktiot;
using static Peli.Tests.Heijastus;

// Several test classes change the process-wide working directory, so classes run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Peli.Tests
{
	/// <summary>
	/// The usage plans (PeluutusTaulukko, PlayoffTaulukko) and the playoff bracket (PlayoffsSetup),
	/// driven through their own handlers. The plans write Kokoonpanot\ and Peluutustaulukot\ under
	/// the working directory, which is a temp folder here; the season files and the bracket live in
	/// the exe folder and are removed or restored afterwards.
	/// </summary>
	public class PeluutusTests : IDisposable
	{
		private static readonly string Exe = Path.GetDirectoryName(typeof(PeluutusTaulukko).Assembly.Location);
		private static readonly string Kausi = KausiVuosi.Vuosi1() + "-" + (KausiVuosi.Vuosi1() + 1);
		private readonly string vanhaCwd = Environment.CurrentDirectory;
		private readonly string temp = Path.Combine(Path.GetTempPath(), "peluutus" + Guid.NewGuid().ToString("N"));
		private readonly ArrayList luodut = new ArrayList();
		private readonly Hashtable talletetut = new Hashtable();

		public PeluutusTests()
		{
			Directory.CreateDirectory(Path.Combine(temp, "Kokoonpanot"));
			Directory.CreateDirectory(Path.Combine(temp, "Peluutustaulukot"));
			Environment.CurrentDirectory = temp;
			// The season files as the statistics window first makes them (Tilastoikkuna.Sarjis.cs).
			Luo(Kausi + ".SarjaOhjelma", new Sarjis());
			Luo(Kausi + ".KausiTilasto", new KausiTilasto());
			string bracket = Path.Combine(Exe, "Playoffs" + Kausi + ".xml");
			if (File.Exists(bracket)) talletetut[bracket] = File.ReadAllBytes(bracket);
			else luodut.Add(bracket);
		}

		public void Dispose()
		{
			Environment.CurrentDirectory = vanhaCwd;
			foreach (string f in luodut) File.Delete(f);
			foreach (DictionaryEntry d in talletetut) File.WriteAllBytes((string)d.Key, (byte[])d.Value);
			Directory.Delete(temp, true);
		}

		private void Luo(string nimi, object sisalto)
		{
			string f = Path.Combine(Exe, nimi);
			if (File.Exists(f)) return;
			using (Stream s = File.Create(f)) new BinaryFormatter().Serialize(s, sisalto);
			luodut.Add(f);
		}


		/// <summary>Picks the team as the user does; the team-change handler builds the grid and loads a saved plan.</summary>
		private static DataGridView ValitseJoukkue(Form f, string lyhytnimi)
		{
			((ComboBox)Kentta(f, "Joukkuelista")).SelectedIndex = new Joukkue(lyhytnimi, "", "", "").Jarjestysluku();
			return (DataGridView)Kentta(f, "Ruutu");
		}

		/// <summary>Closes the plan; a timer answers the save prompt "Ei" (not saved).</summary>
		private static void Sulje(Form f)
		{
			Timer ajastin = new Timer();
			ajastin.Interval = 200;
			ajastin.Tick += delegate
			{
				foreach (Form d in new ArrayList(Application.OpenForms))
				{
					if (d.Modal) d.DialogResult = DialogResult.Cancel;
				}
			};
			ajastin.Start();
			f.Dispose();
			ajastin.Dispose();
		}

		/// <summary>Marks a game column as the user types: "1" into each skater row and into one goalie row.</summary>
		private static ArrayList Merkitse(Form f, DataGridView ruutu, int sarake, int maalivahti)
		{
			int riviD = (int)Kentta(f, "RiviD"), riviF = (int)Kentta(f, "RiviF"), riviG = (int)Kentta(f, "RiviG");
			ArrayList nimet = new ArrayList();
			for (int r = 0; r < riviF; r++)
			{
				if (r == riviD || r == riviD + 1) continue;
				ruutu.Rows[r].Cells[sarake].Value = "1";
				nimet.Add(ruutu.Rows[r].HeaderCell.Value);
			}
			ruutu.Rows[riviF + 2 + maalivahti].Cells[sarake].Value = "x";
			Assert.Equal(riviG, riviF + 5);
			return nimet;
		}

		/// <summary>Starts a regular-season match from the main menu as the user does; gives the messages shown, and "Peli" if the match window opened.</summary>
		private static System.Collections.Generic.List<string> AloitaOttelu(string koti, string vieras, int kierros)
		{
			System.Collections.Generic.List<string> naytetyt = new System.Collections.Generic.List<string>();
			Alkuvalikko valikko = new Alkuvalikko();
			Timer ajastin = new Timer();
			ajastin.Interval = 100;
			ajastin.Tick += delegate
			{
				foreach (Form d in new ArrayList(Application.OpenForms))
				{
					if (!d.Modal) continue;
					if (d is RunPla) ((Button)Kentta(d, "Nappi_R")).PerformClick();
					else if (d is UusiJoukkuevalinta)
					{
						((ComboBox)Kentta(d, "KotiMenu")).SelectedIndex = new Joukkue(koti, "", "", "").Jarjestysluku();
						((ComboBox)Kentta(d, "VierasMenu")).SelectedIndex = new Joukkue(vieras, "", "", "").Jarjestysluku();
						((NumericUpDown)Kentta(d, "Kierros")).Value = kierros;
						Kutsu(d, "Nappi_OK_Click");
					}
					else
					{
						naytetyt.Add(d is Peli ? "Peli" : d.Controls.Find("Teksti", true)[0].Text);
						d.DialogResult = DialogResult.Cancel;
					}
					break;
				}
			};
			ajastin.Start();
			try
			{
				Kutsu(valikko, "Nappi_Peli_Click");
			}
			finally
			{
				ajastin.Dispose();
				valikko.Dispose();
			}
			return naytetyt;
		}

		private static ArrayList LueKoksut(string tiedosto)
		{
			using (Stream s = File.OpenRead(tiedosto)) return (ArrayList)new BinaryFormatter().Deserialize(s);
		}

		[Fact]
		public void SavedRegularSeasonPlanStartsTheMatchWithTheMarkedPlayersAndLoadsBack()
		{
			PeluutusTaulukko f = new PeluutusTaulukko();
			DataGridView ruutu = ValitseJoukkue(f, "TOR");
			// Round 1 is PIT-TOR, TOR's first column after Pos, Saa, Jäl and Min.
			Assert.StartsWith("1\r\nAw\r\nPIT", ruutu.Columns[4].Name);
			ArrayList nimet = Merkitse(f, ruutu, 4, 1);
			Assert.Equal(19, nimet.Count);
			Kutsu(f, "Nappi_Tallenna_Click");
			Sulje(f);

			Tallennuskokoonpanot tall = null;
			foreach (Tallennuskokoonpanot t in LueKoksut(Path.Combine(temp, "Kokoonpanot", "TOR.bin")))
			{
				if (t.Kierros == 1) tall = t;
			}
			Assert.Equal("PIT", tall.Vastustaja.Lyhytnimi);
			Assert.Equal(Pelityyppi.Runkosarja, tall.Pelityyppi);
			ArrayList pelaajat = Tiedostofunktiot.Pelaajat();
			ArrayList maalivahdit = Tiedostofunktiot.Maalivahdit();
			Kokoonpanot koksu = Tiedostofunktiot.TallennuskokoonpanotToKokoonpanot(Tiedostofunktiot.TsekkaaKoksu(tall), pelaajat, maalivahdit);
			Assert.Equal(19, koksu.Pelaajat.Count);
			for (int i = 0; i < 19; i++)
			{
				Assert.Equal(nimet[i], ((Player)koksu.Pelaajat[i]).Name());
				Assert.Equal("TOR", ((Player)koksu.Pelaajat[i]).NykyinenJoukkue.Lyhytnimi);
			}
			Assert.Equal("TOR", koksu.AloittavaMaalivahti.NykyinenJoukkue.Lyhytnimi);

			// Opening the team again loads the saved plan into the grid.
			PeluutusTaulukko f2 = new PeluutusTaulukko();
			DataGridView ruutu2 = ValitseJoukkue(f2, "TOR");
			int riviF = (int)Kentta(f2, "RiviF");
			Assert.Equal(1, ruutu2.Rows[0].Cells[4].Value);
			Assert.Equal(1, ruutu2.Rows[riviF + 3].Cells[4].Value);
			Assert.Null(ruutu2.Rows[riviF + 2].Cells[4].Value);
			Assert.Null(ruutu2.Rows[0].Cells[5].Value);
			Sulje(f2);

			// With plans for both teams but no line-up saved for round 45 (past the 44 rounds of the schedule), the menu says so and starts no match.
			File.Copy(Path.Combine(temp, "Kokoonpanot", "TOR.bin"), Path.Combine(temp, "Kokoonpanot", "PIT.bin"));
			System.Collections.Generic.List<string> naytetyt = AloitaOttelu("TOR", "PIT", 45);
			Assert.Contains("Kotijoukkueella ei ole kokoonpanoa tälle kierrokselle", naytetyt);
			Assert.DoesNotContain("Peli", naytetyt);
		}

		[Fact]
		public void ASkaterMovedToNoTeamIsLeftOutOfThePlan()
		{
			string pelaajat = Path.Combine(Exe, "Pelaajat.xml");
			talletetut[pelaajat] = File.ReadAllBytes(pelaajat);
			using (var siirto = new PelaajienSiirto.PelaajienSiirto())
			{
				((ComboBox)Kentta(siirto, "Joukkue_Mista")).SelectedIndex = 0;   // EDM
				((ListBox)Kentta(siirto, "Pelaajalista")).SelectedIndex = 1;     // Logan Nyberg
				ComboBox minne = (ComboBox)Kentta(siirto, "Joukkue_Minne");
				minne.SelectedIndex = minne.Items.Count - 1;
				Assert.Equal(Joukkue.EIJ, ((Joukkue)minne.SelectedItem).Lyhytnimi);
				Kutsu(siirto, "Nappi_Siirra_Click");
			}

			PeluutusTaulukko f = new PeluutusTaulukko();
			DataGridView ruutu = ValitseJoukkue(f, "EDM");
			System.Collections.Generic.List<object> nimet = new System.Collections.Generic.List<object>();
			foreach (DataGridViewRow r in ruutu.Rows) nimet.Add(r.HeaderCell.Value);
			Assert.Contains("Eetu Turner", nimet);
			Assert.DoesNotContain("Logan Nyberg", nimet);
			Sulje(f);
		}

		[Fact]
		public void OneGoalieAGameTheLastMarkedStartsAndTheBestOtherIsBackup()
		{
			PeluutusTaulukko f = new PeluutusTaulukko();
			DataGridView ruutu = ValitseJoukkue(f, "PIT");
			int riviF = (int)Kentta(f, "RiviF"), riviG = (int)Kentta(f, "RiviG");
			ruutu.Rows[riviF + 2].Cells[5].Value = "1";
			ruutu.Rows[riviF + 4].Cells[5].Value = "1";
			Assert.Null(ruutu.Rows[riviF + 2].Cells[5].Value);
			Assert.Equal(1, ruutu.Rows[riviF + 4].Cells[5].Value);
			Assert.Equal(1, ruutu.Rows[riviG].Cells[5].Value);
			// "0" clears a mark.
			ruutu.Rows[0].Cells[5].Value = "1";
			ruutu.Rows[0].Cells[5].Value = "0";
			Assert.Null(ruutu.Rows[0].Cells[5].Value);

			Tallennuskokoonpanot koksu = (Tallennuskokoonpanot)((ArrayList)Kentta(f, "PelienKoksutTal"))[1];
			string aloittava = ruutu.Rows[riviF + 4].HeaderCell.Value.ToString();
			Assert.Equal(aloittava, koksu.AloittavaMaalivahti);
			System.Globalization.CultureInfo en = new System.Globalization.CultureInfo("en-US");
			string vara = null;
			double paras = 0;
			for (int r = riviF + 2; r < riviG; r++)
			{
				double irpc = Convert.ToDouble(ruutu.Rows[r].Cells[3].Value.ToString(), en);
				if (ruutu.Rows[r].HeaderCell.Value.ToString() != aloittava && irpc > paras)
				{
					paras = irpc;
					vara = ruutu.Rows[r].HeaderCell.Value.ToString();
				}
			}
			Assert.Equal(vara, koksu.VaraMaalivahti);
			Sulje(f);
		}

		// With no goalie marked the game's backup is the best goalie, who may be the base starter:
		// the game's line-up dialog then takes all three goalies from the base line-up.
		[Fact]
		public void AGameWithNoStarterTakesItsGoaliesFromTheBaseLineup()
		{
			PeluutusTaulukko f = new PeluutusTaulukko();
			DataGridView ruutu = ValitseJoukkue(f, "TOR");
			ruutu.Rows[0].Cells[4].Value = "1";
			Tallennuskokoonpanot koksu = (Tallennuskokoonpanot)((ArrayList)Kentta(f, "PelienKoksutTal"))[0];
			Tallennuskokoonpanot perus = new Tallennuskokoonpanot();
			perus.AloittavaMaalivahti = koksu.VaraMaalivahti;
			foreach (Goalie g in Tiedostofunktiot.Maalivahdit())
				if (g.NykyinenJoukkue.Lyhytnimi == "TOR" && g.Name() != koksu.VaraMaalivahti) perus.VaraMaalivahti = g.Name();
			Form d = new KokoonpanojenAsetusPeluutusTaulukkoon((Joukkue)((ComboBox)Kentta(f, "Joukkuelista")).SelectedItem, koksu, perus, false, "");
			Assert.Equal(perus.AloittavaMaalivahti, ((ComboBox)Kentta(d, "Menu_Aloittava")).SelectedItem);
			Assert.Equal(perus.VaraMaalivahti, ((ComboBox)Kentta(d, "Menu_Vara")).SelectedItem);
			d.Dispose();
			Sulje(f);
		}

		[Fact]
		public void BracketFromPlayoffsSetupGivesThePlayoffPlanItsSeriesAndAPlayoffLineup()
		{
			PlayoffsSetup setup = new PlayoffsSetup();
			DataGridView sarjat = (DataGridView)Kentta(setup, "Ruutu");
			((NumericUpDown)Kentta(setup, "SarjojaVal")).Value = 1;
			sarjat.Rows[0].Cells[0].Value = "PIT";
			sarjat.Rows[0].Cells[1].Value = "TOR";
			Kutsu(setup, "Nappi_Tallenna_Click");
			Assert.Equal(DialogResult.OK, setup.DialogResult);
			setup.Dispose();

			PlayoffTaulukko f = new PlayoffTaulukko();
			DataGridView ruutu = ValitseJoukkue(f, "TOR");
			// Seven games of round 1 against PIT (home ice games 1, 2, 5 and 7), then 3 x 7
			// placeholders for the rounds not reached, after Pos, Saa and Min.
			Assert.Equal(3 + 28, ruutu.ColumnCount);
			string[] paikat = { "Aw", "Aw", "Hm", "Hm", "Aw", "Hm", "Aw" };
			for (int o = 0; o < 7; o++)
			{
				Assert.Equal("1/" + (o + 1) + Environment.NewLine + paikat[o] + Environment.NewLine + "PIT", ruutu.Columns[3 + o].Name);
			}
			Assert.StartsWith("2/1", ruutu.Columns[10].Name);
			Assert.IsType<PlayOffSysteemi>(ruutu.Rows[0].Cells[1].Value);

			ArrayList nimet = Merkitse(f, ruutu, 5, 0);
			Kutsu(f, "Nappi_Tallenna_Click");
			Sulje(f);
			Tallennuskokoonpanot peli3 = null;
			foreach (Tallennuskokoonpanot t in LueKoksut(Path.Combine(temp, "Kokoonpanot", "Playoffs_TOR.bin")))
			{
				if (t.Kierros == 1 && t.OsaOttelu == 3) peli3 = t;
			}
			Assert.Equal(Pelityyppi.PlayOffs, peli3.Pelityyppi);
			Assert.Equal("PIT", peli3.Vastustaja.Lyhytnimi);
			Assert.Equal(nimet, peli3.Pelaajat);
		}

		[Fact]
		public void ASecondRoundIsAddedAfterTheFirstWhichIsKept()
		{
			PlayoffsSetup setup = new PlayoffsSetup();
			DataGridView sarjat = (DataGridView)Kentta(setup, "Ruutu");
			((NumericUpDown)Kentta(setup, "SarjojaVal")).Value = 2;
			sarjat.Rows[0].Cells[0].Value = "PIT";
			sarjat.Rows[0].Cells[1].Value = "TOR";
			sarjat.Rows[1].Cells[0].Value = "BOS";
			sarjat.Rows[1].Cells[1].Value = "NJD";
			Kutsu(setup, "Nappi_Tallenna_Click");
			setup.Dispose();

			setup = new PlayoffsSetup();
			sarjat = (DataGridView)Kentta(setup, "Ruutu");
			Assert.Equal(2, sarjat.RowCount);
			Assert.Equal("BOS", sarjat.Rows[1].Cells[0].Value);
			((NumericUpDown)Kentta(setup, "KierrosVal")).Value = 2;
			Assert.Equal(1, sarjat.RowCount);
			sarjat.Rows[0].Cells[0].Value = "PIT";
			sarjat.Rows[0].Cells[1].Value = "BOS";
			Kutsu(setup, "Nappi_Tallenna_Click");
			setup.Dispose();

			PlayoffTaulukko f = new PlayoffTaulukko();
			Playoffs s = (Playoffs)Kentta(f, "S");
			Assert.Equal(2, s.Kierrokset.Length);
			Assert.Equal("NJD", s.Kierrokset[0].Sarjat[1].ToinenJoukkue.Lyhytnimi);
			Assert.Equal(2, s.Kierrokset[1].Sarjat[0].Kierros);
			Assert.Equal("BOS", s.Kierrokset[1].Sarjat[0].ToinenJoukkue.Lyhytnimi);
			f.Dispose();
		}
	}
}
