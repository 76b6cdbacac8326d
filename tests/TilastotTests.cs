using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;
using Xunit;
using Yleisfunktiot;

namespace Peli.Tests
{
	// The window writes its season files beside the exe, where other classes' windows read them.
	[CollectionDefinition("Tilastot", DisableParallelization = true)]
	public class TilastotKokoelma { }

	/// <summary>
	/// The statistics window (Tilastoikkuna) on season 2006-2007, driven through its own handlers.
	/// A match statistics file is built by the match's own constructor (Peli.UusiTallennus) and
	/// written as the match writes it; the import runs LiitaTilastot, the code the import button
	/// runs after its file dialog.
	/// </summary>
	[Collection("Tilastot")]
	public class TilastotTests : IDisposable
	{
		private const BindingFlags Kaikki = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;
		private static readonly string Exe = Path.GetDirectoryName(typeof(Tilastoikkuna).Assembly.Location);
		private readonly string temp = Path.Combine(Path.GetTempPath(), "tilastot" + Guid.NewGuid().ToString("N"));
		private readonly string otteluKansio = Path.Combine(Exe, "Tilastot", "67");
		private readonly bool otteluKansioOli;
		private readonly string[] kaudetEnnen;
		private readonly Tilastoikkuna ikkuna;
		private readonly Timer vastaaja = new Timer();

		public TilastotTests()
		{
			Directory.CreateDirectory(temp);
			otteluKansioOli = Directory.Exists(otteluKansio);
			kaudetEnnen = KaudenTiedostot();
			ikkuna = new Tilastoikkuna();
			Valikko("Menu_Kausi").SelectedIndex = 0;
			// Answers the window's modal questions: a choice list with OK on its selected item, any
			// other question (e.g. "Kausi ei täsmää") is closed, so a failure cannot hang the run.
			vastaaja.Interval = 100;
			vastaaja.Tick += delegate
			{
				foreach (Form f in Application.OpenForms)
				{
					if (!f.Modal || !f.Visible) continue;
					if (f is Valinta) f.AcceptButton.PerformClick();
					else f.Close();
					return;
				}
			};
			vastaaja.Start();
		}

		public void Dispose()
		{
			vastaaja.Dispose();
			ikkuna.Dispose();
			foreach (string f in KaudenTiedostot())
			{
				if (Array.IndexOf(kaudetEnnen, f) < 0) File.Delete(f);
			}
			if (!otteluKansioOli && Directory.Exists(otteluKansio)) Directory.Delete(otteluKansio, true);
			Directory.Delete(temp, true);
		}

		private static string[] KaudenTiedostot()
		{
			ArrayList l = new ArrayList(Directory.GetFiles(Exe, "*.KausiTilasto"));
			l.AddRange(Directory.GetFiles(Exe, "*.SarjaOhjelma"));
			return (string[])l.ToArray(typeof(string));
		}

		private object Kentta(string nimi) { return typeof(Tilastoikkuna).GetField(nimi, Kaikki).GetValue(ikkuna); }
		private ComboBox Valikko(string nimi) { return (ComboBox)Kentta(nimi); }
		private KilpailunTilasto Runkosarja { get { return ((KausiTilasto)Kentta("Tilasto")).TilastoRunkosarja; } }

		private void Kutsu(string nimi, params object[] args)
		{
			try { typeof(Tilastoikkuna).GetMethod(nimi, Kaikki).Invoke(ikkuna, args); }
			catch (TargetInvocationException e) { throw new Exception(e.InnerException.ToString()); }
		}

		private static Joukkue J(string lyh) { return new Joukkue(lyh, "", "", ""); }

		private static Kokoonpanot Kokoonpano(string lyh)
		{
			Kokoonpanot k = new Kokoonpanot();
			foreach (Player p in Tiedostofunktiot.Pelaajat()) if (p.NykyinenJoukkue.Lyhytnimi == lyh) k.Pelaajat.Add(p);
			ArrayList mokit = new ArrayList();
			foreach (Goalie g in Tiedostofunktiot.Maalivahdit()) if (g.NykyinenJoukkue.Lyhytnimi == lyh) mokit.Add(g);
			k.AloittavaMaalivahti = (Goalie)mokit[0];
			k.VaraMaalivahti = (Goalie)mokit[1];
			return k;
		}

		/// <summary>
		/// PIT-TOR 3-2 in round 1 of season 2006: the match sets up its statistics, the result goes in
		/// as the match fills it (the backups do not play), and T is written as TallennaLopputilasto does.
		/// </summary>
		private PelinTilasto Ottelu(out string tiedosto, Pelityyppi tyyppi = Pelityyppi.Runkosarja, int osaottelu = 0)
		{
			Peli peli = new Peli(2006, J("PIT"), J("TOR"), Kokoonpano("PIT"), Kokoonpano("TOR"), 1, osaottelu, null, null, tyyppi);
			TallennusTiedosto T = (TallennusTiedosto)typeof(Peli).GetField("T", Kaikki).GetValue(peli);
			peli.Dispose();
			PelinTilasto t = T.Tilasto;
			t.MaalitH = 3;
			t.MaalitV = 2;
			JoukkueenPeliTilasto h = t.JoukkueenPeliTilastoH, v = t.JoukkueenPeliTilastoV;
			h.W = 1; h.MaalitFor = 3; h.MaalitAg = 2;
			v.L = 1; v.MaalitFor = 2; v.MaalitAg = 3;
			((PelaajanPeliTilasto)h.PelaajienTilastot[0]).G = 2;
			h.AloittavanMokenTilasto.W = 1; h.AloittavanMokenTilasto.SA = 30; h.AloittavanMokenTilasto.GA = 2; h.AloittavanMokenTilasto.Ruudut = 300;
			v.AloittavanMokenTilasto.L = 1; v.AloittavanMokenTilasto.SA = 25; v.AloittavanMokenTilasto.GA = 3; v.AloittavanMokenTilasto.Ruudut = 300;
			tiedosto = Path.Combine(temp, "Tilasto_67_" + tyyppi + "_kierros_1_PIT-TOR_3-2.Tilasto");
			using (Stream s = File.Create(tiedosto)) new BinaryFormatter().Serialize(s, T);
			return t;
		}

		private JoukkueenKausiTilasto JoukkueenKausi(string lyh)
		{
			foreach (JoukkueenKausiTilasto j in Runkosarja.JoukkueidenTilastot) if (j.TamaJoukkue.Lyhytnimi == lyh) return j;
			return null;
		}

		private MaalivahdinKausiTilasto Maalivahti(MaalivahdinPeliTilasto g)
		{
			foreach (MaalivahdinKausiTilasto m in Runkosarja.MaalivahtienTilastot) if (m.FirstName == g.FirstName && m.LastName == g.LastName) return m;
			return null;
		}

		private int PelaajiaJoillaOttelu()
		{
			int n = 0;
			foreach (PelaajanKausiTilasto p in Runkosarja.PelaajienTilastot) n += p.Ottelutilastot.Count;
			return n;
		}

		private SarjisOttelu Avausottelu()
		{
			return (SarjisOttelu)((ArrayList)((Sarjis)Kentta("S")).Kierrokset[0])[0];
		}

		[Fact]
		public void TuontiLisaaOttelunPelaajille_MaalivahdeilleJoukkueilleJaSarjikseen()
		{
			string tiedosto;
			PelinTilasto ottelu = Ottelu(out tiedosto);
			Kutsu("LiitaTilastot", (object)new string[] { tiedosto });
			// Importing the same file again with "replace all" replaces the game instead of adding it twice.
			typeof(Tilastoikkuna).GetField("KaikkiKorvataan", Kaikki).SetValue(ikkuna, true);
			Kutsu("LiitaTilastot", (object)new string[] { tiedosto });

			Assert.Equal(1, Runkosarja.OtteluTilastot.Count);
			Assert.Equal(38, PelaajiaJoillaOttelu());
			PelaajanPeliTilasto maalintekija = (PelaajanPeliTilasto)ottelu.JoukkueenPeliTilastoH.PelaajienTilastot[0];
			foreach (PelaajanKausiTilasto p in Runkosarja.PelaajienTilastot)
			{
				if (p.FirstName != maalintekija.FirstName || p.LastName != maalintekija.LastName) continue;
				PelaajanPeliTilasto yhteensa = (PelaajanPeliTilasto)p.YhteisTilasto[p.YhteisTilasto.Count - 1];
				Assert.Equal(1, yhteensa.GP);
				Assert.Equal(2, yhteensa.G);
			}
			JoukkueenPeliTilasto pit = JoukkueenKausi("PIT").YhteisTilasto, tor = JoukkueenKausi("TOR").YhteisTilasto;
			Assert.Equal(new int[] { 1, 1, 3, 2 }, new int[] { pit.GP, pit.W, pit.MaalitFor, pit.MaalitAg });
			Assert.Equal(new int[] { 1, 1, 2 }, new int[] { tor.GP, tor.L, tor.MaalitFor });
			MaalivahdinPeliTilasto voittaja = (MaalivahdinPeliTilasto)Maalivahti(ottelu.JoukkueenPeliTilastoH.AloittavanMokenTilasto).YhteisTilasto[0];
			Assert.Equal(new int[] { 1, 1, 30, 2 }, new int[] { voittaja.GP, voittaja.W, voittaja.SA, voittaja.GA });
			Assert.Single(Maalivahti(ottelu.JoukkueenPeliTilastoV.AloittavanMokenTilasto).Ottelutilastot);
			// A backup who played no squares is left out.
			Assert.Empty(Maalivahti(ottelu.JoukkueenPeliTilastoH.VaraMokenTilasto).Ottelutilastot);
			SarjisOttelu sarjis = Avausottelu();
			Assert.True(sarjis.Pelattu);
			Assert.Equal("PIT-TOR 3-2", sarjis.Kotijoukkue.Lyhytnimi + "-" + sarjis.Vierasjoukkue.Lyhytnimi + " " + sarjis.MaalitH + "-" + sarjis.MaalitV);
			// The season file is saved with the game.
			using (Stream s = File.OpenRead(Path.Combine(Exe, "2006-2007.KausiTilasto")))
			{
				Assert.Single(((KausiTilasto)new BinaryFormatter().Deserialize(s)).TilastoRunkosarja.OtteluTilastot);
			}
		}

		[Fact]
		public void PoistoOttaaOttelunPoisKaikistaSummista()
		{
			string tiedosto;
			PelinTilasto ottelu = Ottelu(out tiedosto);
			Kutsu("LiitaTilastot", (object)new string[] { tiedosto });
			Assert.Equal(38, PelaajiaJoillaOttelu());

			// The two choices (competition, then the match) are answered with OK on their first items.
			Kutsu("Nappi_Poista_Click", null, EventArgs.Empty);

			Assert.Empty(Runkosarja.OtteluTilastot);
			Assert.Equal(0, PelaajiaJoillaOttelu());
			foreach (PelaajanKausiTilasto p in Runkosarja.PelaajienTilastot) Assert.Empty(p.YhteisTilasto);
			Assert.Equal(0, JoukkueenKausi("PIT").YhteisTilasto.GP);
			Assert.Equal(0, JoukkueenKausi("TOR").YhteisTilasto.GP);
			Assert.Empty(Maalivahti(ottelu.JoukkueenPeliTilastoH.AloittavanMokenTilasto).YhteisTilasto);
			using (Stream s = File.OpenRead(Path.Combine(Exe, "2006-2007.KausiTilasto")))
			{
				Assert.Empty(((KausiTilasto)new BinaryFormatter().Deserialize(s)).TilastoRunkosarja.OtteluTilastot);
			}
		}

		[Fact]
		public void BracketsAreEmptyWithNoMatchAndThePlayoffStartsAtTheFirstRoundPlayed()
		{
			DataGridView ruutu = (DataGridView)Kentta("Ruutu");
			Valikko("Menu_PelinTyyppi").SelectedIndex = 2;
			Valikko("Menu_Erikois").SelectedIndex = 6;
			Kutsu("LyoJoukkueet");
			Assert.Equal(0, ruutu.RowCount);
			Valikko("Menu_PelinTyyppi").SelectedIndex = 1;
			Kutsu("LyoJoukkueet");
			Assert.Equal(0, ruutu.RowCount);

			string tiedosto;
			Ottelu(out tiedosto, Pelityyppi.PlayOffs, 1);
			Kutsu("LiitaTilastot", (object)new string[] { tiedosto });
			Kutsu("LyoJoukkueet");
			Assert.Equal(2, ruutu.RowCount);
			Assert.Equal("Kierros 1", ruutu.Rows[0].HeaderCell.Value);
			Assert.Equal("PIT-TOR 3-2", ruutu.Rows[0].Cells[0].Value);
		}

		private void Tulos(string lyh, int w, int maalitFor, int maalitAg)
		{
			JoukkueenPeliTilasto peli = new JoukkueenPeliTilasto();
			peli.TamaJoukkue = J(lyh);
			peli.GP = 1; peli.W = w; peli.L = 1 - w; peli.MaalitFor = maalitFor; peli.MaalitAg = maalitAg;
			Tiedostofunktiot.LisaaJoukkueenPeliTilastoKausiTilastoon(peli, JoukkueenKausi(lyh));
		}

		[Fact]
		public void SarjataulukkoJarjestaaTasapisteetJaAntaaTasatuloksilleAlemmanSijan()
		{
			// Equal points percentage and wins: goal difference decides, then goals for.
			Tulos("BOS", 1, 5, 1);
			Tulos("NYR", 1, 4, 3);
			Tulos("PIT", 1, 2, 1);
			Tulos("TOR", 1, 2, 1);
			((CheckBox)Kentta("Kaikki")).Checked = true;

			DataGridView ruutu = (DataGridView)Kentta("Ruutu");
			Assert.Equal(12, ruutu.RowCount);
			string[] jarjestys = new string[ruutu.RowCount];
			for (int i = 0; i < ruutu.RowCount; i++) jarjestys[i] = ruutu.Rows[i].Cells[0].Value.ToString();
			Assert.Equal(new string[] { "Bruins", "Rangers" }, new string[] { jarjestys[0], jarjestys[1] });
			Assert.Contains("Penguins", new string[] { jarjestys[2], jarjestys[3] });
			Assert.Contains("Maple Leafs", new string[] { jarjestys[2], jarjestys[3] });
			// Places 1-8 are beige. The eight teams with no games tie, and a tie takes the lower
			// place: they all share place 12, so none of them is beige although they fill places 5-12.
			for (int i = 0; i < 4; i++) Assert.Equal(Color.Beige, ruutu.Rows[i].Cells[0].Style.BackColor);
			for (int i = 4; i < 12; i++) Assert.Equal(Color.White, ruutu.Rows[i].Cells[0].Style.BackColor);
		}
	}
}
