/*
 * Records hockey penalties in the game form: it updates per-player and game penalty statistics,
 * cuts the penalized team's skater count, and puts the player into the penalty box lists and into
 * one of the team's penalty stacks. The full Rangaistus overload does this work, and the shorter
 * overloads fill in default arguments. RangaistusMokelle records a goalie's penalty, then asks for
 * an eligible skater on ice to serve it and passes that skater back to Rangaistus without
 * statistics. AjatLisaRuutuihin then redraws the clock, goalie info and position menus from the
 * skater counts that MuutaPlkmH and MuutaPlkmV store in T. Every step reads and writes the shared
 * game state T, so counts, stacks and menus change together.
 */
using System;
using System.Collections;
using System.IO.Compression;
using System.Windows.Forms;
using System.Xml.Serialization;
using TableLibrary;
using Pelistatistiikka;
using Yleisfunktiot;

namespace Peli
{
	public partial class Peli : Form
	{

		/// <summary>
		/// Refreshes the on-screen state after a time or count change: it fills the goalie info
		/// boxes and the clock on this form and both lineup forms, then redraws each position's
		/// menu. A position emptied by the current skater count is blanked and reset to TaustaVari
		/// instead.
		/// </summary>
		private void AjatLisaRuutuihin()
		{
			// Each goalie's info box shows its IRPC text, whatever the skater counts are.
			GHinfo.Text = T.GH.IRPC;
			GVinfo.Text = T.GV.IRPC;
			// The same clock text goes to the main form and to both teams' lineup forms, so all
			// three stay in step.
			AikaBox.Text = T.Kellonaika.Teksti();
			KentallisetH.AikaBox.Text = T.Kellonaika.Teksti();
			KentallisetV.AikaBox.Text = T.Kellonaika.Teksti();
			//Siirrytään kaukalon kentälliset
			if (T.PlkmH != 3)
			{
				// With a home count of 3 the wings are off the ice, so their menus are drawn only
				// for any other count.
				Menumuutokset(LWHmenu, LWHlisa, LWHlisa2, LWHinfo, LisaVarit, Paikka.LW);
				Menumuutokset(RWHmenu, RWHlisa, RWHlisa2, RWHinfo, LisaVarit, Paikka.RW);
			}
			else
			{
				// Wing slots at three skaters are emptied and recoloured so that no stale player
				// name or highlight stays visible.
				LWHinfo.Text = "";
				RWHinfo.Text = "";
				LWHlisa.Text = "";
				RWHlisa.Text = "";
				LWHlisa2.Text = "";
				RWHlisa2.Text = "";
				LWHinfo.BackColor = TaustaVari;
				RWHinfo.BackColor = TaustaVari;
				LWHlisa.BackColor = TaustaVari;
				RWHlisa.BackColor = TaustaVari;
			}
			// The away side follows the same rule as the home side, keyed on T.PlkmV.
			if (T.PlkmV != 3)
			{
				// LisaVarit and the Paikka value are passed to Menumuutokset for each position
				// along with that position's menu, labels and info box.
				Menumuutokset(LWVmenu, LWVlisa, LWVlisa2, LWVinfo, LisaVarit, Paikka.LW);
				Menumuutokset(RWVmenu, RWVlisa, RWVlisa2, RWVinfo, LisaVarit, Paikka.RW);
			}
			else
			{
				LWVinfo.Text = "";
				RWVinfo.Text = "";
				LWVlisa.Text = "";
				RWVlisa.Text = "";
				LWVlisa2.Text = "";
				RWVlisa2.Text = "";
				LWVinfo.BackColor = TaustaVari;
				RWVinfo.BackColor = TaustaVari;
				LWVlisa.BackColor = TaustaVari;
				RWVlisa.BackColor = TaustaVari;
			}
			// A count of 4 removes the centre, so the centre menu is drawn only at other counts.
			// At 3 the centre stays, because Rangaistus gives the centre back when it drops from 4
			// to 3.
			if (T.PlkmH != 4)
			{
				Menumuutokset(CHmenu, CHlisa, CHlisa2, CHinfo, LisaVarit, Paikka.C);
			}
			else
			{
				// Only CHinfo and CHlisa get their colour reset here; CHlisa2 has only its text
				// cleared.
				CHinfo.Text = "";
				CHlisa.Text = "";
				CHlisa2.Text = "";
				CHinfo.BackColor = TaustaVari;
				CHlisa.BackColor = TaustaVari;
			}
			if (T.PlkmV != 4)
			{
				Menumuutokset(CVmenu, CVlisa, CVlisa2, CVinfo, LisaVarit, Paikka.C);
			}
			else
			{
				CVinfo.Text = "";
				CVlisa.Text = "";
				CVlisa2.Text = "";
				CVinfo.BackColor = TaustaVari;
				CVlisa.BackColor = TaustaVari;
			}
			// Defence menus are redrawn for both teams every time, since no skater count removes a
			// defenceman.
			Menumuutokset(LDHmenu, LDHlisa, LDHlisa2, LDHinfo, LisaVarit, Paikka.LD);
			Menumuutokset(RDHmenu, RDHlisa, RDHlisa2, RDHinfo, LisaVarit, Paikka.RD);
			Menumuutokset(LDVmenu, LDVlisa, LDVlisa2, LDVinfo, LisaVarit, Paikka.LD);
			Menumuutokset(RDVmenu, RDVlisa, RDVlisa2, RDVinfo, LisaVarit, Paikka.RD);
			// The goalie slot gets a position menu only when T.KuudesH is set for the home team,
			// or T.KuudesV for the away team below.
			if (T.KuudesH)
			{
				Menumuutokset(GHmenu, GHlisa, GHlisa2, GHinfo, LisaVarit, Paikka.G);
			}
			if (T.KuudesV)
			{
				Menumuutokset(GVmenu, GVlisa, GVlisa2, GVinfo, LisaVarit, Paikka.G);
			}
		}

		/// <summary>
		/// Overload for a penalty outside the substitute path: SijaisPena and SijaisPenaAikaEiKulu
		/// are false and ConnectionLuku is 0, with BenchTaiMokenPena passed through.
		/// </summary>
		private void Rangaistus(Player Pelaaja, bool Koti, Penaluokka Penantyyppi, PenanTila Ptila, Penaluokka Tilastoon, bool BenchTaiMokenPena)
		{
			Rangaistus(Pelaaja, Koti, Penantyyppi, Ptila, Tilastoon, false, false, 0, BenchTaiMokenPena);
		}

		/// <summary>
		/// Shortest overload: no substitute link, ConnectionLuku 0 and BenchTaiMokenPena false.
		/// </summary>
		private void Rangaistus(Player Pelaaja, bool Koti, Penaluokka Penantyyppi, PenanTila Ptila, Penaluokka Tilastoon)
		{
			Rangaistus(Pelaaja, Koti, Penantyyppi, Ptila, Tilastoon, false, false, 0, false);
			return;
		}

		/// <summary>
		/// Overload for a substitute penalty tied to another one through ConnectionLuku;
		/// BenchTaiMokenPena is false.
		/// </summary>
		private void Rangaistus(Player Pelaaja, bool Koti, Penaluokka Penantyyppi, PenanTila Ptila, Penaluokka Tilastoon, bool SijaisPena, bool SijaisPenaAikaEiKulu, double ConnectionLuku)
		{
			Rangaistus(Pelaaja, Koti, Penantyyppi, Ptila, Tilastoon, SijaisPena, SijaisPenaAikaEiKulu, ConnectionLuku, false);
		}

		/// <summary>
		/// Applies a penalty to Pelaaja's team in three stages: it records statistics when
		/// Tilastoon is nonzero, sets the box time from Penantyyppi, and then routes the player by
		/// Ptila into the box and a penalty stack while updating the skater count. Penantyyppi sets
		/// the time served and Tilastoon sets what is counted, so the two may differ. Substitute
		/// calls pass Tilastoon 0 so the offence is not counted twice.
		/// </summary>
		private void Rangaistus(Player Pelaaja, bool Koti, Penaluokka Penantyyppi, PenanTila Ptila, Penaluokka Tilastoon, bool SijaisPena, bool SijaisPenaAikaEiKulu, double ConnectionLuku, bool BenchTaiMokenPena)
		{
			//Ensin penan määrittäminen pelaajalle ja tilastoihin meno
			Pelaaja.Tilasto.Rangaistukset = new PelaajanRangaistukset(Penantyyppi);
			if (BenchTaiMokenPena)
			{
				Pelaaja.Tilasto.PenaSaaKulua = false;
			}
			else
			{
				Pelaaja.Tilasto.PenaSaaKulua = (false);
			}
			// Selostusloppuun is called before any statistics or box lists change.
			Selostusloppuun();

			// Both flags are raised on every penalty; MuutaPlkmH and MuutaPlkmV raise
			// PitaaPompauttaa again when they store the count.
			T.KiekollisenSaaVaihtaa = true;
			T.PitaaPompauttaa = true;
			Joukkue Tiimi = Pelaaja.Tilasto.Joukkueessa;
			// A substitute penalty stores its link number, and whether its time may run is the
			// opposite of SijaisPenaAikaEiKulu. For example, SijaisPenaAikaEiKulu true gives
			// ConnectedSaaKulua false.
			if (SijaisPena)
			{
				Pelaaja.Tilasto.ConnectedPena = true;
				Pelaaja.Tilasto.ConnectedPenaNro = ConnectionLuku;
				Pelaaja.Tilasto.ConnectedSaaKulua = !SijaisPenaAikaEiKulu;
			}
			// A Tilastoon of 0 skips both the game penalty list and the player's counters;
			// RangaistusMokelle uses this when it hands a goalie's penalty to a substitute.
			if (Tilastoon != 0)
			{
                // The entry is stamped with the current period and with an Aika one frame past
                // T.Kokonaisruudut.
                T.Tilasto.Penat.Add(new Yleisfunktiot.PenaTilasto(T.Era, Tiimi, Pelaaja, new Aika(T.Kokonaisruudut + 1), Tilastoon, false));
				// A combined category adds one to each counter it contains. For example,
				// fightFourth adds 1 each to major, minor, misconduct and game misconduct.
				// Categories with no case here still get the list entry above but change no
				// counter.
				switch (Tilastoon)
				{
					case Penaluokka.doubleMinor:
						Pelaaja.Tilasto.PenaDoubleMinor += 1;
						break;
					case Penaluokka.doubleMinorPlusMisconduct:
						Pelaaja.Tilasto.PenaMisconduct += 1;
						Pelaaja.Tilasto.PenaDoubleMinor += 1;
						break;
					case Penaluokka.gameMisconduct:
						Pelaaja.Tilasto.PenaGameMisconduct += 1;
						break;
					case Penaluokka.gameMisconductPlusDoubleMinor:
						Pelaaja.Tilasto.PenaGameMisconduct += 1;
						Pelaaja.Tilasto.PenaMisconduct += 1;
						break;
					case Penaluokka.firstMajor:
						Pelaaja.Tilasto.PenaMajor += 1;
						break;
					case Penaluokka.gameMisconductPlusFirstMajor:
					// MisconductPlusBench is counted the same way as gameMisconductPlusFirstMajor:
					// one major and one game misconduct.
					case Penaluokka.MisconductPlusBench:
						Pelaaja.Tilasto.PenaMajor += 1;
						Pelaaja.Tilasto.PenaGameMisconduct += 1;
						break;
					case Penaluokka.fightFirst:
						Pelaaja.Tilasto.PenaMajor += 1;
						Pelaaja.Tilasto.PenaMinor += 1;
						break;
					case Penaluokka.fightSecond:
						Pelaaja.Tilasto.PenaMajor += 1;
						Pelaaja.Tilasto.PenaMinor += 1;
						Pelaaja.Tilasto.PenaGameMisconduct += 1;
						break;
					case Penaluokka.fightThird:
						Pelaaja.Tilasto.PenaMajor += 1;
						Pelaaja.Tilasto.PenaMinor += 1;
						Pelaaja.Tilasto.PenaMisconduct += 1;
						break;
					case Penaluokka.fightFourth:
						Pelaaja.Tilasto.PenaMajor += 1;
						Pelaaja.Tilasto.PenaMinor += 1;
						Pelaaja.Tilasto.PenaMisconduct += 1;
						Pelaaja.Tilasto.PenaGameMisconduct += 1;
						break;
					case Penaluokka.misconductAndFirstMajor:
						Pelaaja.Tilasto.PenaMajor += 1;
						Pelaaja.Tilasto.PenaMisconduct += 1;
						break;
					case Penaluokka.misconductPlus2FirstMajor:
						Pelaaja.Tilasto.PenaMajor += 1;
						Pelaaja.Tilasto.PenaMisconduct += 1;
						Pelaaja.Tilasto.PenaGameMisconduct += 1;
						break;
					case Penaluokka.fightPEN:
						Pelaaja.Tilasto.PenaMatch += 1;
						break;
					case Penaluokka.misconductPlusPEN:
						Pelaaja.Tilasto.PenaMatch += 1;
						Pelaaja.Tilasto.PenaMisconduct += 1;
						break;
					case Penaluokka.firstMinor:
						Pelaaja.Tilasto.PenaMinor += 1;
						break;
					case Penaluokka.doubleMinorPlusFirstMinor:
						Pelaaja.Tilasto.PenaMinor += 1;
						Pelaaja.Tilasto.PenaMisconduct += 1;
						break;
					case Penaluokka.misconduct:
						Pelaaja.Tilasto.PenaMisconduct += 1;
						break;
					case Penaluokka.fightNonPugilist:
						Pelaaja.Tilasto.PenaMajor += 1;
						Pelaaja.Tilasto.PenaMatch += 1;
						break;
					case Penaluokka.fightNonPugilistMisconducts:
						Pelaaja.Tilasto.PenaMajor += 1;
						Pelaaja.Tilasto.PenaMatch += 1;
						Pelaaja.Tilasto.PenaMisconduct += 1;
						break;
				}
			}
			// Sets the box time in frames: 5 for firstMinor, 10 for doubleMinor, 12 for
			// firstMajor, 17 for fightFirst, 25 for misconduct, 30, 35, 37 and 42 for the combined
			// types, and 0 for noPEN.
			switch (Penantyyppi)
			{
				case Penaluokka.doubleMinor:
					Pelaaja.Tilasto.Rangaistukset.Penaruudut = 10;
					break;
				case Penaluokka.doubleMinorPlusMisconduct:
					Pelaaja.Tilasto.Rangaistukset.Penaruudut = 35;
					break;
				case Penaluokka.firstMajor:
					Pelaaja.Tilasto.Rangaistukset.Penaruudut = 12;
					break;
				case Penaluokka.fightFirst:
					Pelaaja.Tilasto.Rangaistukset.Penaruudut = 17;
					break;
				case Penaluokka.fightThird:
					Pelaaja.Tilasto.Rangaistukset.Penaruudut = 42;
					break;
				case Penaluokka.misconductAndFirstMajor:
					Pelaaja.Tilasto.Rangaistukset.Penaruudut = 37;
					break;
				case Penaluokka.firstMinor:
					Pelaaja.Tilasto.Rangaistukset.Penaruudut = 5;
					break;
				case Penaluokka.doubleMinorPlusFirstMinor:
					Pelaaja.Tilasto.Rangaistukset.Penaruudut = 30;
					break;
				case Penaluokka.misconduct:
					Pelaaja.Tilasto.Rangaistukset.Penaruudut = 25;
					break;
				case Penaluokka.noPEN:
					Pelaaja.Tilasto.Rangaistukset.Penaruudut = 0;
					break;
				// Any other type leaves Penaruudut as the new PelaajanRangaistukset set it and
				// marks the player OnLentanytUlos.
				default:
					Pelaaja.Tilasto.OnLentanytUlos = true;
					break;
			}
			//Sitten penaboxiin lisääminen ja penastackeihin
			//Kotijoukkue omat listat
			int PlkmKoti = T.PlkmV;
			// The lists start as the away team's, and the Koti branch below swaps in the home
			// team's, so the routing code after it serves both teams.
			ArrayList PenaStackitKoti = T.PenaStackTavallisetV;
			ListBox PenaBoxKoti = PenaBoxV;
			ListBox PenaAjatKoti = PenaAikaV;
			ArrayList PenaBoxItemsKoti = T.PenaBoxItemsV;
			ArrayList PenaAjatItemsKoti = T.PenaAjatItemsV;
			ArrayList PenaStackAikaEiKuluKoti = T.PenaStackAikaEiKuluV;
			ArrayList PenaStackVastaKatkollaKoti = T.PenaStackVastaKatkollaV;
			ArrayList PenaStackRetMinorKoti = T.PenaStackRetMinorViisiV;
			if (Koti)
			{
				PlkmKoti = T.PlkmH;
				PenaStackitKoti = T.PenaStackTavallisetH;
				PenaBoxKoti = PenaBoxH;
				PenaAjatKoti = PenaAikaH;
				PenaBoxItemsKoti = T.PenaBoxItemsH;
				PenaAjatItemsKoti = T.PenaAjatItemsH;
				PenaStackAikaEiKuluKoti = T.PenaStackAikaEiKuluH;
				PenaStackVastaKatkollaKoti = T.PenaStackVastaKatkollaH;
				PenaStackRetMinorKoti = T.PenaStackRetMinorViisiH;
			}
			// Ptila chooses the stack. A regular penalty lowers the skater count while the count
			// is above 3. A vastaKatkolla penalty only waits on its own stack. RetMinor always
			// sets the count to 4.
			switch (Ptila)
			{
				case PenanTila.tavallinen:
					// At five skaters the centre leaves: the count goes to 4, the centre menu is
					// removed, and the player joins the regular stack whose time runs.
					if (PlkmKoti == 5)
					{
						PlkmKoti = 4;
						MenunPoistoTaiPalautus(Paikka.C, Koti, false);
						PenaStackitKoti.Add(Pelaaja);
					}
					else if (PlkmKoti == 4)
					{
						// At four skaters the count goes to 3: both wing menus are removed and the
						// centre menu is restored. Three skaters are therefore C, LD and RD.
						PlkmKoti = 3;
						MenunPoistoTaiPalautus(Paikka.LW, Koti, false);
						MenunPoistoTaiPalautus(Paikka.RW, Koti, false);
						MenunPoistoTaiPalautus(Paikka.C, Koti, true);
						PenaStackitKoti.Add(Pelaaja);
					}
					else
					{
						// At three skaters, or any count other than 4 or 5, the count stays the
						// same and the player joins the stack whose time does not run yet. For
						// example, a third regular penalty at 3 skaters is queued here.
						PenaStackAikaEiKuluKoti.Add(Pelaaja);
					}
					// The player and the box time go both to the visible list boxes and to the
					// parallel item lists, always at matching positions.
					PenaBoxKoti.Items.Add(Pelaaja);
					PenaBoxItemsKoti.Add(Pelaaja);
					PenaAjatKoti.Items.Add(new Aika(Pelaaja.Tilasto.Rangaistukset.Penaruudut).Teksti());
					PenaAjatItemsKoti.Add(new Aika(Pelaaja.Tilasto.Rangaistukset.Penaruudut).Teksti());
					break;
				// A vastaKatkolla penalty changes neither the skater count nor the menus; the
				// player is added only to the box and to that stack.
				case PenanTila.vastaKatkolla:
					PenaStackVastaKatkollaKoti.Add(Pelaaja);
					PenaBoxKoti.Items.Add(Pelaaja);
					PenaBoxItemsKoti.Add(Pelaaja);
					PenaAjatKoti.Items.Add(new Aika(Pelaaja.Tilasto.Rangaistukset.Penaruudut).Teksti());
					PenaAjatItemsKoti.Add(new Aika(Pelaaja.Tilasto.Rangaistukset.Penaruudut).Teksti());
					break;
				// RetMinor sets the count to 4 whatever it was before and removes the centre menu,
				// like the five-skater case of a regular penalty.
				case PenanTila.RetMinor:
					PlkmKoti = 4;
					MenunPoistoTaiPalautus(Paikka.C, Koti, false);
					PenaStackRetMinorKoti.Add(Pelaaja);
					PenaBoxKoti.Items.Add(Pelaaja);
					PenaBoxItemsKoti.Add(Pelaaja);
					PenaAjatKoti.Items.Add(new Aika(Pelaaja.Tilasto.Rangaistukset.Penaruudut).Teksti());
					PenaAjatItemsKoti.Add(new Aika(Pelaaja.Tilasto.Rangaistukset.Penaruudut).Teksti());
					break;
			}
			// Writes the new count through MuutaPlkmH or MuutaPlkmV, so the lineup form and the
			// faceoff flag change with it, and stores the chosen lists back into the team's
			// fields.
			if (Koti)
			{
				MuutaPlkmH(PlkmKoti);
				T.PenaStackTavallisetH = PenaStackitKoti;
				PenaBoxH = PenaBoxKoti;
				PenaAikaH = PenaAjatKoti;
				T.PenaBoxItemsH = PenaBoxItemsKoti;
				T.PenaAjatItemsH = PenaAjatItemsKoti;
				T.PenaStackAikaEiKuluH = PenaStackAikaEiKuluKoti;
				T.PenaStackVastaKatkollaH = PenaStackVastaKatkollaKoti;
			}
			else
			{
				MuutaPlkmV(PlkmKoti);
				T.PenaStackTavallisetV = PenaStackitKoti;
				PenaBoxV = PenaBoxKoti;
				PenaAikaV = PenaAjatKoti;
				T.PenaBoxItemsV = PenaBoxItemsKoti;
				T.PenaAjatItemsV = PenaAjatItemsKoti;
				T.PenaStackAikaEiKuluV = PenaStackAikaEiKuluKoti;
				T.PenaStackVastaKatkollaV = PenaStackVastaKatkollaKoti;
			}
		}
		/// <summary>
		/// Stores the home skater count, passes it to the home lineup form, and raises
		/// PitaaPompauttaa.
		/// </summary>
		private void MuutaPlkmH(int Plkm)
		{
			T.PlkmH = Plkm;
			KentallisetH.MuutaPelaajienLKM(Plkm);
			T.PitaaPompauttaa = true;
		}
		/// <summary>
		/// The away team's counterpart of MuutaPlkmH, using T.PlkmV and KentallisetV.
		/// </summary>
		private void MuutaPlkmV(int Plkm)
		{
			T.PlkmV = Plkm;
			KentallisetV.MuutaPelaajienLKM(Plkm);
			T.PitaaPompauttaa = true;
		}


		/// <summary>
		/// Records a penalty against the team's goalie, GH or GV, when Tilastoon is nonzero, then
		/// finds a skater to serve it. It collects the skaters on ice whose Penantyyppi is the zero
		/// value and lets the user pick one. The chosen skater then goes through Rangaistus with
		/// Tilastoon 0 and BenchTaiMokenPena true.
		/// </summary>
		private void RangaistusMokelle(bool Koti, Penaluokka Penantyyppi, PenanTila Ptila, Penaluokka Tilastoon)
		{
			T.PitaaPompauttaa = true;
			T.KiekollisenSaaVaihtaa = true;

			// Sijaiset collects the eligible skaters in the order LW, RW, C, LD, RD, then the
			// sixth skater; the dialog receives this list.
			ArrayList Sijaiset = new ArrayList();

			if (Koti)
			{
				// The game entry uses the five-argument PenaTilasto constructor and is credited to
				// the goalie, not to whoever serves the time.
				if (Tilastoon != 0)
				{
					T.Tilasto.Penat.Add(new Yleisfunktiot.PenaTilasto(T.Era, T.KotiJoukkue, T.GH, new Aika(T.Kokonaisruudut + 1), Tilastoon));
					switch (Tilastoon)
					{
						case Penaluokka.doubleMinor:
							T.GH.Tilasto.PenaDoubleMinor += 1;
							break;
						case Penaluokka.doubleMinorPlusMisconduct:
							T.GH.Tilasto.PenaDoubleMinor += 1;
							T.GH.Tilasto.PenaMisconduct += 1;
							break;
						case Penaluokka.gameMisconduct:
							T.GH.Tilasto.PenaGameMisconduct += 1;
							break;
						case Penaluokka.gameMisconductPlusDoubleMinor:
							T.GH.Tilasto.PenaGameMisconduct += 1;
							T.GH.Tilasto.PenaMisconduct += 1;
							break;
						case Penaluokka.firstMajor:
							T.GH.Tilasto.PenaMajor += 1;
							break;
						case Penaluokka.gameMisconductPlusFirstMajor:
							T.GH.Tilasto.PenaMajor += 1;
							T.GH.Tilasto.PenaGameMisconduct += 1;
							break;
						case Penaluokka.fightFirst:
							T.GH.Tilasto.PenaMajor += 1;
							T.GH.Tilasto.PenaMinor += 1;
							break;
						case Penaluokka.fightSecond:
							T.GH.Tilasto.PenaMajor += 1;
							T.GH.Tilasto.PenaMinor += 1;
							T.GH.Tilasto.PenaGameMisconduct += 1;
							break;
						case Penaluokka.fightThird:
							T.GH.Tilasto.PenaMajor += 1;
							T.GH.Tilasto.PenaMinor += 1;
							T.GH.Tilasto.PenaMisconduct += 1;
							break;
						case Penaluokka.fightFourth:
							T.GH.Tilasto.PenaMajor += 1;
							T.GH.Tilasto.PenaMinor += 1;
							T.GH.Tilasto.PenaMisconduct += 1;
							T.GH.Tilasto.PenaGameMisconduct += 1;
							break;
						case Penaluokka.misconductAndFirstMajor:
							T.GH.Tilasto.PenaMajor += 1;
							T.GH.Tilasto.PenaMisconduct += 1;
							break;
						case Penaluokka.misconductPlus2FirstMajor:
							T.GH.Tilasto.PenaMajor += 1;
							T.GH.Tilasto.PenaMisconduct += 1;
							T.GH.Tilasto.PenaGameMisconduct += 1;
							break;
						case Penaluokka.fightPEN:
							T.GH.Tilasto.PenaMatch += 1;
							break;
						case Penaluokka.misconductPlusPEN:
							T.GH.Tilasto.PenaMatch += 1;
							T.GH.Tilasto.PenaMisconduct += 1;
							break;
						case Penaluokka.firstMinor:
							T.GH.Tilasto.PenaMinor += 1;
							break;
						// For the goalie, doubleMinorPlusFirstMinor adds only a misconduct and no
						// minor.
						case Penaluokka.doubleMinorPlusFirstMinor:
							T.GH.Tilasto.PenaMisconduct += 1;
							break;
						case Penaluokka.misconduct:
							T.GH.Tilasto.PenaMisconduct += 1;
							break;
						case Penaluokka.MisconductPlusBench:
							T.GH.Tilasto.PenaMajor += 1;
							T.GH.Tilasto.PenaGameMisconduct += 1;
							break;
						case Penaluokka.fightNonPugilist:
							T.GH.Tilasto.PenaMajor += 1;
							T.GH.Tilasto.PenaMatch += 1;
							break;
						case Penaluokka.fightNonPugilistMisconducts:
							T.GH.Tilasto.PenaMajor += 1;
							T.GH.Tilasto.PenaMatch += 1;
							T.GH.Tilasto.PenaMisconduct += 1;
							break;
					}
				}
                // Wings count as candidates only when the count is not 3, and the centre only when
                // it is not 4, matching the slots AjatLisaRuutuihin leaves blank.
                if (T.PlkmH != 3)
                {
                    if (T.LWH.Tilasto.Rangaistukset.Penantyyppi == 0)
                    {
                        Sijaiset.Add(T.LWH);
                    }
                    if (T.RWH.Tilasto.Rangaistukset.Penantyyppi == 0)
                    {
                        Sijaiset.Add(T.RWH);
                    }
                }
                if (T.PlkmH != 4 && T.CH.Tilasto.Rangaistukset.Penantyyppi == 0)
                {
                    Sijaiset.Add(T.CH);
                }
                // Defencemen are checked at every count, because no count removes them.
                if (T.LDH.Tilasto.Rangaistukset.Penantyyppi == 0)
                {
                    Sijaiset.Add(T.LDH);
                }
                if (T.RDH.Tilasto.Rangaistukset.Penantyyppi == 0)
                {
                    Sijaiset.Add(T.RDH);
                }
                // SixthH is considered only when T.KuudesH is set, and it must not already carry a
                // penalty type.
                if (T.KuudesH)
                {
                    if (T.SixthH.Tilasto.Rangaistukset.Penantyyppi == 0)
                    {
                        Sijaiset.Add(T.SixthH);
                    }
                }
			}
			else if (!Koti)
			{
				// The away branch mirrors the home branch with GV, VierasJoukkue and the
				// V-suffixed skaters.
				if (Tilastoon != 0)
				{
					T.Tilasto.Penat.Add(new Yleisfunktiot.PenaTilasto(T.Era, T.VierasJoukkue, T.GV, new Aika(T.Kokonaisruudut + 1), Tilastoon));
					switch (Tilastoon)
					{
						case Penaluokka.doubleMinor:
							T.GV.Tilasto.PenaDoubleMinor += 1;
							break;
						case Penaluokka.doubleMinorPlusMisconduct:
							T.GV.Tilasto.PenaMisconduct += 1;
							T.GV.Tilasto.PenaDoubleMinor += 1;
							break;
						case Penaluokka.gameMisconduct:
							T.GV.Tilasto.PenaGameMisconduct += 1;
							break;
						case Penaluokka.gameMisconductPlusDoubleMinor:
							T.GV.Tilasto.PenaGameMisconduct += 1;
							T.GV.Tilasto.PenaMisconduct += 1;
							break;
						case Penaluokka.firstMajor:
							T.GV.Tilasto.PenaMajor += 1;
							break;
						case Penaluokka.gameMisconductPlusFirstMajor:
							T.GV.Tilasto.PenaMajor += 1;
							T.GV.Tilasto.PenaGameMisconduct += 1;
							break;
						case Penaluokka.fightFirst:
							T.GV.Tilasto.PenaMajor += 1;
							T.GV.Tilasto.PenaMinor += 1;
							break;
						case Penaluokka.fightSecond:
							T.GV.Tilasto.PenaMajor += 1;
							T.GV.Tilasto.PenaMinor += 1;
							T.GV.Tilasto.PenaGameMisconduct += 1;
							break;
						case Penaluokka.fightThird:
							T.GV.Tilasto.PenaMajor += 1;
							T.GV.Tilasto.PenaMinor += 1;
							T.GV.Tilasto.PenaMisconduct += 1;
							break;
						case Penaluokka.fightFourth:
							T.GV.Tilasto.PenaMajor += 1;
							T.GV.Tilasto.PenaMinor += 1;
							T.GV.Tilasto.PenaMisconduct += 1;
							T.GV.Tilasto.PenaGameMisconduct += 1;
							break;
						case Penaluokka.misconductAndFirstMajor:
							T.GV.Tilasto.PenaMajor += 1;
							T.GV.Tilasto.PenaMisconduct += 1;
							break;
						case Penaluokka.misconductPlus2FirstMajor:
							T.GV.Tilasto.PenaMajor += 1;
							T.GV.Tilasto.PenaMisconduct += 1;
							T.GV.Tilasto.PenaGameMisconduct += 1;
							break;
						case Penaluokka.fightPEN:
							T.GV.Tilasto.PenaMatch += 1;
							break;
						case Penaluokka.misconductPlusPEN:
							T.GV.Tilasto.PenaMatch += 1;
							T.GV.Tilasto.PenaMisconduct += 1;
							break;
						case Penaluokka.firstMinor:
							T.GV.Tilasto.PenaMinor += 1;
							break;
						case Penaluokka.doubleMinorPlusFirstMinor:
							T.GV.Tilasto.PenaMisconduct += 1;
							break;
						case Penaluokka.misconduct:
							T.GV.Tilasto.PenaMisconduct += 1;
							break;
						case Penaluokka.MisconductPlusBench:
							T.GV.Tilasto.PenaMajor += 1;
							T.GV.Tilasto.PenaGameMisconduct += 1;
							break;
						case Penaluokka.fightNonPugilist:
							T.GV.Tilasto.PenaMajor += 1;
							T.GV.Tilasto.PenaMatch += 1;
							break;
						case Penaluokka.fightNonPugilistMisconducts:
							T.GV.Tilasto.PenaMajor += 1;
							T.GV.Tilasto.PenaMatch += 1;
							T.GV.Tilasto.PenaMisconduct += 1;
							break;
					}
				}
                // Same candidate rule as the home side, using T.PlkmV and the away skaters.
                if (T.PlkmV != 3)
                {
                    if (T.LWV.Tilasto.Rangaistukset.Penantyyppi == 0)
                    {
                        Sijaiset.Add(T.LWV);
                    }
                    if (T.RWV.Tilasto.Rangaistukset.Penantyyppi == 0)
                    {
                        Sijaiset.Add(T.RWV);
                    }
                }
                if (T.PlkmV != 4 && T.CV.Tilasto.Rangaistukset.Penantyyppi == 0)
                {
                    Sijaiset.Add(T.CV);
                }
                if (T.LDV.Tilasto.Rangaistukset.Penantyyppi == 0)
                {
                    Sijaiset.Add(T.LDV);
                }
                if (T.RDV.Tilasto.Rangaistukset.Penantyyppi == 0)
                {
                    Sijaiset.Add(T.RDV);
                }
                if (T.KuudesV)
                {
                    if (T.SixthV.Tilasto.Rangaistukset.Penantyyppi == 0)
                    {
                        Sijaiset.Add(T.SixthV);
                    }
                }
            }
            // A modal Pelaajavalinta dialog opens only when at least one candidate exists; its
            // prompt names the penalty length taken from Penantyyppi.
            if (Sijaiset.Count > 0)
            {
                Selostusloppuun();
                Pelaajavalinta ValitsePelaaja = new Pelaajavalinta(Sijaiset);
                Player Rangaistava = new Player();
                ValitsePelaaja.Text = "Valitse boksiin menevä pelaaja";
                ValitsePelaaja.Teksti.Text = "Valitse sijainen" + Environment.NewLine;
                ValitsePelaaja.Teksti.Text += "Rangaistuksen tyyppi:" + Environment.NewLine;
                // Each label gives the rule length in minutes for the type. For example,
                // fightFirst shows "5+2 min" while its box time in Rangaistus is 17. Types without
                // their own case, and noPEN, show the same warning text.
                switch (Penantyyppi)
                {
                    case Penaluokka.doubleMinor:
                        ValitsePelaaja.Teksti.Text += "2+2 min";
                        break;
                    case Penaluokka.doubleMinorPlusMisconduct:
                        ValitsePelaaja.Teksti.Text += "2+2+10 min";
                        break;
                    case Penaluokka.firstMajor:
                        ValitsePelaaja.Teksti.Text += "5 min";
                        break;
                    case Penaluokka.fightFirst:
                        ValitsePelaaja.Teksti.Text += "5+2 min";
                        break;
                    case Penaluokka.fightThird:
                        ValitsePelaaja.Teksti.Text += "5+2+10 min";
                        break;
                    case Penaluokka.misconductAndFirstMajor:
                        ValitsePelaaja.Teksti.Text += "5+10 min";
                        break;
                    case Penaluokka.firstMinor:
                        ValitsePelaaja.Teksti.Text += "2 min";
                        break;
                    case Penaluokka.doubleMinorPlusFirstMinor:
                        ValitsePelaaja.Teksti.Text += "2+10 min";
                        break;
                    case Penaluokka.misconduct:
                        ValitsePelaaja.Teksti.Text += "10 min";
                        break;
					case Penaluokka.noPEN:
						ValitsePelaaja.Teksti.Text += "Ei pitäisi olla tällaista penaa.";
						break;
					default:
                        ValitsePelaaja.Teksti.Text += "Ei pitäisi olla tällaista penaa.";
                        break;
                }
                // ShowDialog blocks until the user closes the dialog; the selected player is read
                // only when DialogResult is OK.
                ValitsePelaaja.ShowDialog();
                if (ValitsePelaaja.DialogResult == DialogResult.OK)
                {
                    Rangaistava = ValitsePelaaja.Pelaaja();
                    ValitsePelaaja.Dispose();
                }
                // Tilastoon 0 keeps the substitute's statistics free of the goalie's offence, and
                // true is passed as BenchTaiMokenPena.
                Rangaistus(Rangaistava, Koti, Penantyyppi, Ptila, 0, true);
            }
            else
            {
                // With no eligible skater on ice, a message is appended and the penalty goes to
                // the five-argument RangaistusSijainen with connection number 0 and true.
                LisaaTeksti(Environment.NewLine + "Kukaan kentällä olevista ei voi mennä kärsimään maalivahdin rangaistusta! Valitse joku muu");
                RangaistusSijainen(Koti, Penantyyppi, Ptila, 0, true);
            }
		}

		/// <summary>
		/// Forwards to the five-argument RangaistusSijainen with false as the last argument.
		/// </summary>
		private void RangaistusSijainen(bool Koti, Penaluokka Penantyyppi, PenanTila Ptila, double ConnectionLuku)
		{
			RangaistusSijainen(Koti, Penantyyppi, Ptila, ConnectionLuku, false);
		}


	}
}
