/*
 * Drives the transfer, trade, draft and manager windows by setting their controls and invoking
 * their private click handlers, then reloads the XML data files to check what was saved. The
 * constructor snapshots the bytes of each listed file. Dispose writes them back, or deletes files
 * that did not exist before, so each test starts from the shipped data. The collection turns off
 * parallel runs because the files live beside the exe.
 */
using System;
using System.Collections;
using System.Linq;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Serialization;
using Xunit;
using Yleisfunktiot;
using static Peli.Tests.Heijastus;

namespace Peli.Tests
{
	/// <summary>The windows write the data files beside the exe, so no other test may read them meanwhile.</summary>
	[CollectionDefinition("Siirrot", DisableParallelization = true)]
	public class SiirrotKokoelma { }

	/// <summary>
	/// Transfer, trade, draft and managers through the windows' own handlers; each test checks the
	/// saved file and puts the shipped files back afterwards.
	/// </summary>
	[Collection("Siirrot")]
	public class SiirrotTests : IDisposable
	{
		private static readonly string Kansio = Path.GetDirectoryName(typeof(Joukkue).Assembly.Location);
		private static readonly string[] Tiedostot = { "Pelaajat.xml", "Maalivahdit.xml", "AHFPelaajat.xml", "AHFMoket.xml", "Managerit.xml" };
		/// <summary>
		/// Maps each file name to its saved bytes. A missing key means the file did not exist when
		/// the test started.
		/// </summary>
		private readonly Hashtable Varmuus = new Hashtable();

		public SiirrotTests()
		{
			foreach (string t in Tiedostot)
				if (File.Exists(Path.Combine(Kansio, t))) Varmuus[t] = File.ReadAllBytes(Path.Combine(Kansio, t));
		}

		public void Dispose()
		{
			foreach (string t in Tiedostot)
			{
				if (Varmuus.ContainsKey(t)) File.WriteAllBytes(Path.Combine(Kansio, t), (byte[])Varmuus[t]);
				else File.Delete(Path.Combine(Kansio, t));
			}
		}

		private static T Osa<T>(Form f, string nimi)
		{
			return (T)Kentta(f, nimi);
		}

		/// <summary>
		/// Returns the team short name of the entry with this ID: current team for skaters and
		/// goalies, owner for AHF players. Any other type is skipped, and no match returns null.
		/// </summary>
		private static string Joukkueessa(ArrayList lista, string id)
		{
			foreach (object o in lista)
			{
				if (o is Player && ((Player)o).ID == id) return ((Player)o).NykyinenJoukkue.Lyhytnimi;
				if (o is Goalie && ((Goalie)o).ID == id) return ((Goalie)o).NykyinenJoukkue.Lyhytnimi;
				if (o is AHFpelaaja && ((AHFpelaaja)o).ID == id) return ((AHFpelaaja)o).Omistaja.Lyhytnimi;
			}
			return null;
		}

		[Theory]
		[InlineData(0, "turneee01", false)]   // EDM's skater Eetu Turner -> Pelaajat.xml
		[InlineData(2, "iversal01", true)]    // EDM's goalie Aleksi Iverson -> Maalivahdit.xml
		public void SiirtoVieYhdenPelaajanToiseenJoukkueeseen(int rivi, string id, bool maalivahti)
		{
			// The count taken before the move shows the transfer moves an entry rather than adding
			// a copy.
			int maara = (maalivahti ? Tiedostofunktiot.Maalivahdit() : Tiedostofunktiot.Pelaajat()).Count;
			using (var f = new PelaajienSiirto.PelaajienSiirto())
			{
				Osa<ComboBox>(f, "Joukkue_Mista").SelectedIndex = 0;
				Osa<ListBox>(f, "Pelaajalista").SelectedIndex = rivi;
				Osa<ComboBox>(f, "Joukkue_Minne").SelectedIndex = 1;
				Kutsu(f, "Nappi_Siirra_Click");
				// The list now shows only the source team's remaining players.
				Assert.Equal(2, Osa<ListBox>(f, "Pelaajalista").Items.Count);
			}
			ArrayList muutettu = maalivahti ? Tiedostofunktiot.Maalivahdit() : Tiedostofunktiot.Pelaajat();
			Assert.Equal("LAK", Joukkueessa(muutettu, id));
			Assert.Equal(maara, muutettu.Count);
		}

		[Fact]
		public void KaupassaValitutVaihtavatJoukkuetta()
		{
			using (var f = new Kaupat())
			{
				Osa<ComboBox>(f, "JoukkueA").SelectedIndex = 0;   // EDM: Turner, Nyberg, Iverson (G)
				Osa<ComboBox>(f, "JoukkueB").SelectedIndex = 1;   // LAK: Ellis, Strand, Irwin (G)
				Osa<CheckedListBox>(f, "ListaA").SetItemChecked(0, true);
				Osa<CheckedListBox>(f, "ListaB").SetItemChecked(2, true);
				Kutsu(f, "Nappi_Kauppa_Click");
			}
			ArrayList pelaajat = Tiedostofunktiot.Pelaajat();
			ArrayList mokit = Tiedostofunktiot.Maalivahdit();
			Assert.Equal("LAK", Joukkueessa(pelaajat, "turneee01"));
			Assert.Equal("EDM", Joukkueessa(pelaajat, "nyberlo01"));
			Assert.Equal("LAK", Joukkueessa(pelaajat, "stranhe01"));
			Assert.Equal("EDM", Joukkueessa(mokit, "irwinma01"));
			Assert.Equal("EDM", Joukkueessa(mokit, "iversal01"));
		}

		[Fact]
		public void VarausAntaaOmistajattomanPelaajanJaMaalivahdinJoukkueelle()
		{
			// The shipped rosters hold one skater and one goalie with no owner.
			using (var f = new DraftIkkuna())
			{
				ListBox vapaat = Osa<ListBox>(f, "Vapaat");
				// The free list shows the skater first and the goalie, marked "(G)", second.
				Assert.Equal(new object[] { "Eero Lahti", "Oskari Hale  (G)" }, vapaat.Items.Cast<object>());
				Osa<ComboBox>(f, "Joukkuelista").SelectedIndex = 2;
				vapaat.SelectedIndex = 1;
				Kutsu(f, "Nappi_Varaa_Click");
				// Drafting the goalie at index 1 removes it from the list, which leaves the skater
				// at index 0.
				vapaat.SelectedIndex = 0;
				Kutsu(f, "Nappi_Varaa_Click");
				Assert.Empty(vapaat.Items);
			}
			Assert.Equal("SJS", Joukkueessa(Tiedostofunktiot.AHFPelaajat(), "lahtiee01"));
			Assert.Contains(Tiedostofunktiot.AHFMoket().Cast<AHFmokke>(), m => m.ID == "haleos01" && m.Omistaja.Lyhytnimi == "SJS");
		}

		[Fact]
		public void ManageriTallentuuJaLuetaanTakaisin()
		{
			using (var f = new AHFmanagerit())
			{
				DataGridView ruutu = Osa<DataGridView>(f, "Ruutu");
				Assert.Equal(Joukkue.JOUKKUEITA, ruutu.Rows.Count);
				ruutu.Rows[11].Cells[1].Value = "Matti Virtanen";
				Kutsu(f, "Nappi_Tallenna_Click");
			}
			AHFmanagerit.Manageri[] tallennettu;
			using (StreamReader r = new StreamReader(Path.Combine(Kansio, "Managerit.xml")))
				tallennettu = (AHFmanagerit.Manageri[])new XmlSerializer(typeof(AHFmanagerit.Manageri[])).Deserialize(r);
			Assert.Equal("PIT", tallennettu[11].Joukkue);
			Assert.Equal("Matti Virtanen", tallennettu[11].Nimi);
			using (var f = new AHFmanagerit())
			{
				DataGridView ruutu = Osa<DataGridView>(f, "Ruutu");
				Assert.Equal("Matti Virtanen", ruutu.Rows[11].Cells[1].Value);
				// Rows that were never edited read back as an empty string.
				Assert.Equal("", ruutu.Rows[0].Cells[1].Value);
			}
		}
	}
}
