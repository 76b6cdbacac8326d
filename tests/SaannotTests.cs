/*
 * Tests the match rule classes by building their inputs by hand (fixed dice arrays and cards made
 * from strings) and asserting the outcome, position and injury flag each class returns. One test
 * plays a real Peli from the shipped rosters. It swaps the match's random source for one that
 * returns queued values first, invokes the private step method Eteneminen, and checks that each
 * highlighted table cell matches the commentary and the rule classes. Koksu builds a full lineup
 * for that match, and Kortti builds a skater card whose only non-dash row is index 5.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using Yleisfunktiot;
using static Peli.Tests.Heijastus;

namespace Peli.Tests
{
	/// <summary>Match rules: the rule classes read the dice and the cards.</summary>
	public class SaannotTests
	{
		/// <summary>Dice set by the test; Nopat() draws blue, white, white, red.</summary>
		class Nopat : Random
		{
			/// <summary>
			/// Values queued here are returned by Next in FIFO order, and the random base is used
			/// only once the queue is empty. The bounds a and b are ignored for queued values, so a
			/// test must enqueue values that are already in range.
			/// </summary>
			public Queue<int> Jono = new Queue<int>();
			public override int Next(int a, int b) { return Jono.Count > 0 ? Jono.Dequeue() : base.Next(a, b); }
		}


		/// <summary>
		/// Takes every skater and goalie whose current team short name equals joukkue. The team
		/// needs at least two goalies, or mokit[1] throws.
		/// </summary>
		internal static Kokoonpanot Koksu(string joukkue)
		{
			Kokoonpanot k = new Kokoonpanot();
			foreach (Player p in Tiedostofunktiot.Pelaajat()) if (p.NykyinenJoukkue.Lyhytnimi == joukkue) k.Pelaajat.Add(p);
			ArrayList mokit = new ArrayList();
			foreach (Goalie g in Tiedostofunktiot.Maalivahdit()) if (g.NykyinenJoukkue.Lyhytnimi == joukkue) mokit.Add(g);
			k.AloittavaMaalivahti = (Goalie)mokit[0];
			k.VaraMaalivahti = (Goalie)mokit[1];
			k.KuudesPelaaja1 = (Player)k.Pelaajat[0];
			int n = 0;
			// Fills the five slots of every line in every line set by cycling through the skaters.
			// With 19 skaters, slot 20 wraps back to skater 0, so one skater can appear in several
			// lines.
			foreach (Ketjut ketjut in k.KaikkiKetjut())
				foreach (Kentta kentta in ketjut.Kentat())
					for (int i = 0; i < 5; i++) kentta.AsetaPelaaja(i, (Player)k.Pelaajat[n++ % k.Pelaajat.Count]);
			return k;
		}

		static Player Kortti(string rivi7)
		{
			Player p = new Player();
			p.Kortti = new string[11];
			// Each row is six 4-character cells, so a cell's text starts at column index times 4.
			for (int i = 0; i < 11; i++) p.Kortti[i] = i == 5 ? rivi7 : "-   -   -   -   -   -   ";
			p.PassMat = new string[] { "LW", "RW", "LD", "RD", "C", "RW", "LD", "RD" };
			return p;
		}

		// The match window highlights the faceoff cell, the carrier's card cell and the injury cell
		// that the rules read (shipped cards, the window's own tables and offsets).
		[Fact]
		public void MatchWindowHighlightsTheCellsTheRulesRead()
		{
			Joukkue koti = null, vieras = null;
			// A team missing from the file stays null and is passed to Peli as null.
			foreach (Joukkue j in Tiedostofunktiot.Joukkueet())
			{
				if (j.Lyhytnimi == "PIT") koti = j;
				if (j.Lyhytnimi == "TOR") vieras = j;
			}
			Kokoonpanot h = Koksu("PIT"), v = Koksu("TOR");
			Peli peli = new Peli(2025, koti, vieras, h, v, 97, 0, new int[3], new int[3], Pelityyppi.Runkosarja);
			// The match writes its save under this prefix with "bin" and "backup" endings. The
			// finally block deletes both even when an assertion fails.
			string tallennus = (string)Kentta(peli, "Tiedostonimi") + "Tallennustiedosto.";
			try { Pelaa(peli, h, v); }
			finally { File.Delete(tallennus + "bin"); File.Delete(tallennus + "backup"); }
		}

		/// <summary>
		/// Puts both first even-strength lines on the ice by setting T's public fields named
		/// position plus H or V, for example "LWH" or "CV". Field paikat[i] gets Pelaaja(i), so the
		/// order of paikat must match the lineup's slot order.
		/// </summary>
		static void Pelaa(Peli peli, Kokoonpanot h, Kokoonpanot v)
		{
			TallennusTiedosto T = (TallennusTiedosto)Kentta(peli, "T");
			string[] paikat = { "LW", "C", "RW", "LD", "RD" };
			for (int i = 0; i < 5; i++)
			{
				T.GetType().GetField(paikat[i] + "H").SetValue(T, h.Tasa5.Kentta1.Pelaaja(i));
				T.GetType().GetField(paikat[i] + "V").SetValue(T, v.Tasa5.Kentta1.Pelaaja(i));
			}
			Nopat nopat = new Nopat();
			// From here on, every roll the match makes goes through the queue.
			T.Luku = nopat;
			MethodInfo eteneminen = typeof(Peli).GetMethod("Eteneminen", BindingFlags.NonPublic | BindingFlags.Instance);
			RichTextBox selostus = (RichTextBox)Kentta(peli, "Selostus");

			// These four values are the faceoff roll, drawn in the order the Nopat summary gives.
			foreach (int n in new[] { 2, 3, 4, 1 }) nopat.Jono.Enqueue(n);
			eteneminen.Invoke(peli, null);
			// The selected text is the cell the window highlighted. The commentary must quote the
			// same code, and a code starting with "K" must agree with KieJouKoti being true.
			string aloitus = ((RichTextBox)Kentta(peli, "Aloitustaulukko")).SelectedText.Trim();
			Assert.Contains("Aloitus " + aloitus + " ->", selostus.Text);
			Assert.Equal(aloitus.StartsWith("K"), T.KieJouKoti);

			// No values are queued for this step, so it rolls randomly. The queue is then filled
			// for the step that reads the carrier's card.
			eteneminen.Invoke(peli, null);
			foreach (int n in new[] { 6, 6, 6, 1 }) nopat.Jono.Enqueue(n);
			eteneminen.Invoke(peli, null);
			// Offset 20 is the sixth 4-character cell (5 × 4) of card row 10, and that cell must
			// be the one highlighted in Kortti_Ruudukko.
			string ruutu = T.Kiekollinen.Kortti[10].Substring(20, 3).Trim();
			Assert.Equal(ruutu, ((RichTextBox)Kentta(peli, "Kortti_Ruudukko")).SelectedText.Trim());
			Assert.Contains("Kortti " + ruutu + " ->", selostus.Text);

			// The added space lets the 3-character read of the last cell stay inside the text even
			// if the table has no trailing padding.
			string louk = ((RichTextBox)Kentta(peli, "Injurytaulukko")).Text + " ";
			for (int impakti = 0; impakti <= 6; impakti++)
				for (int summa = 2; summa <= 12; summa++)
				{
					// Rows are 43 characters and cells are 4. For example, impact 2 and sum 7 read
					// from 2 × 43 + 5 × 4 = 106. Impact 6 reads row 5, so it must give the same
					// result as impact 5.
					string merkki = louk.Substring(Math.Min(impakti, 5) * 43 + (summa - 2) * 4, 3).Trim();
					// The symbol's index in "-123EP" is the expected enum value, so "-" maps to 0,
					// "1" maps to 1 and "P" maps to 5.
					Assert.Equal((Loukkaantumistulos)"-123EP".IndexOf(merkki), new Loukkaantumistarkistus(1, summa, impakti).Tulos());
				}
		}

		[Theory]
		[InlineData(1, 2, 4, true, false, 5, false, true, Paikka.C)]      // "AA C": only home has AA
		[InlineData(1, 2, 4, true, true, 5, false, false, Paikka.C)]      // both have AA: red 4 -> away
		[InlineData(3, 2, 1, false, false, 4, false, true, Paikka.Right)] // "K C" with 4 skaters: no C
		[InlineData(6, 3, 1, false, false, 5, true, false, Paikka.C)]     // "U": faceoff again
		public void FaceoffWinnerComesFromTheFaceoffTable(int sin, int summa, int pun, bool kotiAA, bool vierasAA, int plkmH, bool uusiksi, bool koti, Paikka paikka)
		{
			// The dice are given as blue, sum and red. The home and away AA flags are passed twice
			// with the same values, and the away side always has 5 skaters.
			Aloitus a = new Aloitus(new[] { sin, summa, pun }, kotiAA, vierasAA, kotiAA, vierasAA, plkmH, 5);
			Assert.Equal(uusiksi, a.Uusiksi());
			// A replayed faceoff has no winner or position to check.
			if (uusiksi) return;
			Assert.Equal(koti, a.Koti());
			Assert.Equal(paikka, a.Pelipaikka());
		}

		[Theory]
		[InlineData(1, 3, true, Pelitapahtuma.SecondTierShooting, Paikka.C, false)] // "V/S", home advantage: V
		[InlineData(1, 3, false, Pelitapahtuma.Provoking, Paikka.DefLeft, false)]   // "V/S" else S, PassMat[red-1]
		[InlineData(2, 2, false, Pelitapahtuma.Injury, Paikka.C, true)]             // "M*", red <= impact+1
		[InlineData(2, 3, false, Pelitapahtuma.Injury, Paikka.C, false)]
		[InlineData(3, 2, false, Pelitapahtuma.Injury, Paikka.C, false)]            // "D": red <= C.D + max(LD,RD)
		[InlineData(3, 3, false, Pelitapahtuma.Provoking, Paikka.DefLeft, false)]
		[InlineData(5, 1, false, Pelitapahtuma.Breakaway, Paikka.C, false)]         // "L"
		[InlineData(6, 1, false, Pelitapahtuma.Ei, Paikka.C, false)]                // "-": nothing
		public void AttackRollReadsTheCarriersCard(int sin, int pun, bool kotietu, Pelitapahtuma tulos, Paikka paikka, bool loukkaantuu)
		{
			// The card row is "V/S M* D S L -". The cases show the blue die picking the cell: blue
			// 1 reads "V/S", and blue 6 reads "-", which gives Ei.
			Player p = Kortti("V/S M*  D   S   L   -   ");
			// Arvot's shape: four dice values and five D values.
			KiekkoPelaajalla k = new KiekkoPelaajalla(Paikka.C, new[] { sin, 7, pun, 0 }, p, Taktiikka.Normaali, Taktiikka.Normaali,
				0, new[] { 0, 1, 0, 1, 0 }, 1, kotietu, false, false, 0, 5, 5, false, false, 0);
			Assert.Equal(tulos, k.Lopputulos());
			Assert.Equal(paikka, k.Tarkennuspaikka);
			Assert.Equal(loukkaantuu, k.Loukkaantuu());
		}

		[Theory]
		[InlineData(2, 4, 5, 0, false, false, Pelitapahtuma.HalfBreaker, true)]         // within Nkoodi 3-3
		[InlineData(2, 4, 4, 0, false, false, Pelitapahtuma.SecondTierShooting, false)] // on PP Pkoodi (never)
		[InlineData(4, 4, 5, 0, false, false, Pelitapahtuma.SecondTierShooting, false)]
		[InlineData(4, 2, 5, 2, false, false, Pelitapahtuma.Injury, false)]             // blocked
		[InlineData(4, 6, 5, 0, false, false, Pelitapahtuma.NeutralZone, false)]        // wide
		[InlineData(4, 5, 5, 0, false, false, Pelitapahtuma.Provoking, false)]          // pass
		[InlineData(4, 5, 5, 0, true, false, Pelitapahtuma.SecondTierShooting, false)]  // forced shot
		[InlineData(4, 4, 5, 0, false, true, Pelitapahtuma.Goal, false)]                // empty net
		public void ShotRollReadsTheSituationCodeAndTheRedDie(int sin, int pun, int vastPlkm, int blokit, bool pakko, bool tyhja, Pelitapahtuma tulos, bool vaara)
		{
			Player p = Kortti("-   -   -   -   -   -   ");
			p.Nkoodi = "3-3";
			// The shooter is at Left with Nkoodi "3-3" and a fixed sum of 9. Only the blue and red
			// dice, the opposing skater count, the blocker count and the forced-shot and empty-net
			// flags vary.
			Veto v = new Veto(Paikka.Left, p, 5, vastPlkm, new[] { sin, 9, pun }, pakko, blokit, false, tyhja, false, Taktiikka.Normaali, Taktiikka.Normaali);
			Assert.Equal(tulos, v.Lopputulos());
			Assert.Equal(vaara, v.Vaara());
			// Position is checked only where the result names one: a blocked shot points at Right,
			// and a second-tier shot points at the goalie.
			if (tulos == Pelitapahtuma.Injury) Assert.Equal(Paikka.Right, v.Tarkennuspaikka());
			if (tulos == Pelitapahtuma.SecondTierShooting) Assert.Equal(Paikka.Goalie, v.Tarkennuspaikka());
		}

		[Theory]
		[InlineData(1, 3, false, Rebound.Eka, Maalivahtikooditulos.Neutralzone_1, false)] // "T/M": save
		[InlineData(1, 3, true, Rebound.Eka, Maalivahtikooditulos.Goal_1, false)]         // dangerous: M
		[InlineData(2, 2, false, Rebound.Eka, Maalivahtikooditulos.Faceoff_1, false)]     // rebound to RBND[1]
		[InlineData(2, 6, false, Rebound.Eka, Maalivahtikooditulos.Faceoff_1, false)]     // red 6: ROLL
		[InlineData(2, 2, false, Rebound.Kolme, Maalivahtikooditulos.Neutralzone_1, false)]
		[InlineData(3, 6, false, Rebound.Eka, Maalivahtikooditulos.EndPath_1, false)]
		[InlineData(5, 1, false, Rebound.Eka, Maalivahtikooditulos.Neutralzone_1, true)]  // "T*"
		public void GoalieRollReadsTheGoaliesCard(int sin, int pun, bool vaarallinen, Rebound vaihe, Maalivahtikooditulos tulos, bool loukkaantuu)
		{
			Goalie g = new Goalie();
			g.Kortti = Kortti("T/M R   E   F   T*  M   ").Kortti;
			g.RBND = new[] { "C", "LD", "RD", "LW", "RW" };
			g.ROLL = new[] { "C", "LW", "C", "RW", "RD", "LD" };
			KiekkoMaalivahdilla k = new KiekkoMaalivahdilla(g, vaarallinen, 5, 5, new[] { sin, 7, pun }, vaihe);
			Assert.Equal(tulos, k.Lopputulos());
			Assert.Equal(loukkaantuu, k.Loukkaantuu());
			if (sin == 2 && vaihe == Rebound.Eka) Assert.Equal(pun == 6 ? Paikka.Goalie : Paikka.DefLeft, k.Tarkennuspaikka());
			if (tulos == Maalivahtikooditulos.EndPath_1) Assert.Equal(Paikka.DefLeft, k.Tarkennuspaikka());
		}

		[Theory]
		[InlineData(4, 6, false, 5, Siivous.Onnistuu)] // sum <= 5 + Cl 1
		[InlineData(4, 7, false, 5, Siivous.Jaatyy)]
		[InlineData(4, 7, false, 4, Siivous.Onnistuu)] // defenders have one more skater
		[InlineData(1, 7, false, 5, Siivous.Veto)]
		[InlineData(3, 7, true, 5, Siivous.Veto)]      // an attacker with S
		public void ClearingSucceedsUpToItsSum(int sin, int summa, bool siivoaja, int hyokkaajat, Siivous tulos)
		{
			// The dice are blue, sum and red 1. With 4 attackers instead of 5, a sum of 7 that
			// freezes at 5 still succeeds.
			Assert.Equal(tulos, new Clearing(new[] { sin, summa, 1 }, 1, siivoaja, Paikka.C, 5, hyokkaajat).Siivoustulos());
		}

		// The OE column: first character for an odd blue die, second for an even one.
		[Theory]
		[InlineData(1, 7, 1, Pena.Minor, true, false)]
		[InlineData(3, 7, 1, Pena.Minor, false, false)]
		[InlineData(4, 7, 1, Pena.HookMinor, false, false)]
		[InlineData(5, 8, 1, Pena.MajorMisconduct, false, true)]
		[InlineData(1, 8, 6, Pena.MajorMisconduct, true, false)]
		[InlineData(2, 8, 1, Pena.Ei, false, false)]
		public void PenaltyComesFromTheOddOrEvenColumn(int sin, int summa, int pun, Pena tyyppi, bool siirretty, bool misconduct)
		{
			// The table has eleven entries and is indexed by sum minus 2. Sum 7 reads "2H", so odd
			// blue 1 gives Minor and even blue 4 gives HookMinor. Sum 8 reads "5-", so an odd blue
			// gives MajorMisconduct and an even blue gives Ei.
			string[] oe = { "--", "--", "--", "--", "--", "2H", "5-", "--", "--", "--", "--" };
			Player p = new Player();
			p.OE = oe;
			Goalie g = new Goalie();
			g.OE = oe;
			// The skater and goalie constructors read the same table and must give identical
			// results.
			foreach (Penakoodit k in new[] { new Penakoodit(p, new[] { sin, summa, pun }), new Penakoodit(g, new[] { sin, summa, pun }) })
			{
				Assert.Equal(tyyppi, k.Penatyyppi());
				Assert.Equal(siirretty, k.Siirretty());
				Assert.Equal(misconduct, k.Misconduct());
			}
			// This overload takes dice and a number but no card, and its results come only from
			// the dice.
			Assert.Equal(Pena.MajorMatch, new Penakoodit(new[] { 1, 2, 1 }, 5).Penatyyppi());
			Assert.Equal(Pena.FightingMajor, new Penakoodit(new[] { 2, 3, 1 }, 5).Penatyyppi());
		}

		[Theory]
		[InlineData("3-3", 3, 3, 6, true)]     // at
		[InlineData("3-3", 3, 4, 1, false)]    // above
		[InlineData("3-3", 3, 2, 6, true)]     // below
		[InlineData("3-3", 2, 12, 6, true)]    // lower blue
		[InlineData("3-3", 4, 2, 1, false)]    // higher blue
		[InlineData("3-3(2)", 3, 3, 2, true)]  // red counts on a tie
		[InlineData("3-3-2", 3, 3, 3, false)]
		[InlineData("", 1, 2, 1, false)]       // never
		public void CodeCoversRollsUpToIt(string koodi, int sin, int summa, int pun, bool tulos)
		{
			Goalie g = new Goalie();
			g.GMkoodi = koodi;
			// "3-3" covers any lower blue die, or blue 3 with a sum of 3 or less. A bracketed red
			// value decides a tie on blue and sum.
			Assert.Equal(tulos, KoodiMuunnokset.Inrange(g.GMkoodiNum(), new[] { sin, summa, pun }));
		}
	}
}
