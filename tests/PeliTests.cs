using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using Yleisfunktiot;
using static Peli.Tests.Heijastus;

namespace Peli.Tests
{
	public class PeliTests
	{
		static Peli UusiPeli(int kierros)
		{
			Joukkue koti = (Joukkue)Tiedostofunktiot.Joukkueet()[new Joukkue("PIT", "", "", "").Jarjestysluku()];
			Joukkue vieras = (Joukkue)Tiedostofunktiot.Joukkueet()[new Joukkue("TOR", "", "", "").Jarjestysluku()];
			return new Peli(2025, koti, vieras, SaannotTests.Koksu("PIT"), SaannotTests.Koksu("TOR"), kierros, 0, new int[3], new int[3], Pelityyppi.Runkosarja);
		}

		/// <summary>Answers every dialog the match opens (line-ups, line changes, box score) with OK.</summary>
		static Timer Sulkija(Form peli)
		{
			Timer sulkija = new Timer();
			sulkija.Interval = 50;
			sulkija.Tick += (s, e) =>
			{
				foreach (Form f in Application.OpenForms)
					if (f != peli && f.Visible && f.Modal)
					{
						Control[] ok = f.Controls.Find("OKnappi", true);
						Control[] lista = f.Controls.Find("Lista", true);
						if (lista.Length > 0 && ((ListBox)lista[0]).Items.Count > 0) ((ListBox)lista[0]).SelectedIndex = 0;
						if (ok.Length > 0) ((Button)ok[0]).PerformClick();
						else if (f.AcceptButton != null) f.AcceptButton.PerformClick();
						else f.DialogResult = DialogResult.OK;
						return;
					}
			};
			sulkija.Start();
			return sulkija;
		}

		/// <summary>Removes the files the match wrote under its file name (working save, statistics).</summary>
		static void PoistaTiedostot(string nimi)
		{
			foreach (string f in Directory.GetFiles(Path.GetDirectoryName(nimi), Path.GetFileName(nimi) + "*")) File.Delete(f);
		}

		// The last squares of the third period are played step by step to the end: the final
		// statistics file carries the score the window shows, and the working save is gone.
		[Fact]
		public void GamePlayedToItsEndWritesTheStatisticsFile()
		{
			Peli peli = UusiPeli(95);
			string nimi = (string)Kentta(peli, "Tiedostonimi");
			Timer sulkija = Sulkija(peli);
			try
			{
				TallennusTiedosto T = (TallennusTiedosto)Kentta(peli, "T");
				string[] paikat = { "LW", "C", "RW", "LD", "RD" };
				for (int i = 0; i < 5; i++)
				{
					T.GetType().GetField(paikat[i] + "H").SetValue(T, ((Kokoonpanot)Kentta(peli, "KokoonpanoH")).Tasa5.Kentta1.Pelaaja(i));
					T.GetType().GetField(paikat[i] + "V").SetValue(T, ((Kokoonpanot)Kentta(peli, "KokoonpanoV")).Tasa5.Kentta1.Pelaaja(i));
				}
				T.Luku = new Random(7);
				T.Era = 3;
				T.Eraruudut = 3;
				for (int i = 0; i < 300 && T.Tila != Pelintila.GAMEFINISHED; i++) Kutsu(peli, "Nappi_Click");
				Assert.True(T.Tila == Pelintila.GAMEFINISHED, T.Era + " " + T.Eraruudut + " " + T.Tila + " " + T.Odotus + " " + ((Control)Kentta(peli, "Selostus")).Text.Substring(Math.Max(0, ((Control)Kentta(peli, "Selostus")).Text.Length - 600)));
				string maalit = ((Control)Kentta(peli, "Maalit")).Text;
				Assert.Equal(T.Tilasto.MaalitH + "-" + T.Tilasto.MaalitV, maalit);
				Assert.True(File.Exists(nimi + maalit + ".Tilasto"));
				Assert.False(File.Exists(nimi + "Tallennustiedosto.bin"));
			}
			finally
			{
				sulkija.Dispose();
				PoistaTiedostot(nimi);
			}
		}

		// Auto-play meets the empty line-up of a new game: the complaint and the line-up dialogs
		// are answered, and play hands back to the step button instead of leaving it disabled.
		[Fact]
		public void InvalidLineUpOnAutoPlayHandsBackToTheStepButton()
		{
			Peli peli = UusiPeli(97);
			string nimi = (string)Kentta(peli, "Tiedostonimi");
			Timer sulkija = Sulkija(peli);
			try
			{
				peli.Show();
				((TallennusTiedosto)Kentta(peli, "T")).Pausentila = PausenTila.PAUSED;
				peli.GetType().GetField("SaaEdetaAutomaattisesti", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(peli, true);
				((Control)Kentta(peli, "Nappi")).Enabled = false;
				Kutsu(peli, "Nappi_Click");
				Assert.True(((Control)Kentta(peli, "Nappi")).Enabled);
				Assert.Equal("JATKA", ((Control)Kentta(peli, "Pause")).Text);
			}
			finally
			{
				sulkija.Dispose();
				peli.Close();
				PoistaTiedostot(nimi);
			}
		}

		// The choice of who serves a penalty accepts the player selected as it opens, e.g. the only one listed.
		[Fact]
		public void PenaltyServerChoiceAcceptsThePlayerSelectedAtOpening()
		{
			using (Pelaajavalinta valinta = new Pelaajavalinta(new System.Collections.ArrayList { SaannotTests.Koksu("PIT").Pelaajat[0] }))
			{
				Assert.True(((Button)Kentta(valinta, "Nappi")).Enabled);
			}
		}

		// "Tallenna ja lopeta" saves the game and ends the match window; the menu that opened it
		// is usable again.
		[Fact]
		public void SaveAndQuitEndsTheMatchAndTheMenuStaysUsable()
		{
			Peli peli = UusiPeli(98);
			string nimi = (string)Kentta(peli, "Tiedostonimi");
			Form valikko = new Form();
			Timer lopetus = new Timer();
			lopetus.Interval = 100;
			lopetus.Tick += (s, e) => { lopetus.Stop(); Kutsu(peli, "Nappi_Tallenna_Click"); };
			try
			{
				valikko.Show();
				lopetus.Start();
				peli.ShowDialog(valikko);
				Assert.True(File.Exists(nimi + "Tallennustiedosto.bin"));
				Assert.True(valikko.Enabled);
			}
			finally
			{
				lopetus.Dispose();
				valikko.Close();
				PoistaTiedostot(nimi);
			}
		}

		// A game saved after a few steps (Tallenna runs after every step) resumes, as Alkuvalikko's
		// "Tallennetut" does it, at the same score, period and clock.
		[Fact]
		public void SavedGameResumesAtTheSameScoreAndClock()
		{
			Peli peli = UusiPeli(96);
			string tallennus = (string)Kentta(peli, "Tiedostonimi") + "Tallennustiedosto.";
			Timer sulkija = Sulkija(peli);
			try
			{
				TallennusTiedosto T = (TallennusTiedosto)Kentta(peli, "T");
				T.Luku = new Random(3);
				T.MaalitH = 2;
				T.Tilasto.MaalitH = 2;
				((Control)Kentta(peli, "Maalit")).Text = "2-0";
				for (int i = 0; i < 6; i++) Kutsu(peli, "Nappi_Click");
				TallennusTiedosto a = Alkuvalikko.DeserializeObj(tallennus + "bin");
				Peli jatko = new Peli(a, Tiedostofunktiot.TallennuskokoonpanotToKokoonpanot(a.KokoonpanotH, a.PelaajatH, a.MaalivahditH),
					Tiedostofunktiot.TallennuskokoonpanotToKokoonpanot(a.KokoonpanotV, a.PelaajatV, a.MaalivahditV));
				foreach (string boksi in new[] { "Maalit", "EraBox", "AikaBox" })
					Assert.Equal(((Control)Kentta(peli, boksi)).Text, ((Control)Kentta(jatko, boksi)).Text);
				Assert.NotEqual("", ((Control)Kentta(jatko, "AikaBox")).Text);
				Assert.StartsWith("2-", ((Control)Kentta(jatko, "Maalit")).Text);
				Assert.Equal(T.Eraruudut, a.Eraruudut);
				Assert.Equal(T.Kellonaika.Teksti(), a.Kellonaika.Teksti());
			}
			finally
			{
				sulkija.Dispose();
				File.Delete(tallennus + "bin");
				File.Delete(tallennus + "backup");
			}
		}
	}
}
