/*
 * Runs the game's random draws for penalties and shows the goal banner, all on the shared game
 * state T: the current lines (LWH/CH/RWH/LDH/RDH/SixthH and the V counterparts), the rosters
 * PelaajatH/PelaajatV and the generator T.Luku. Retaliationarvonta and GMarvonta pick a player
 * with odds proportional to an integer weight (MI/MA or GM), by drawing 1..sum and walking
 * cumulative totals. KorkeinMIMAarvo picks the highest-weighted on-ice position instead and breaks
 * ties at random. RangaistusSijainen lets the user choose who serves a penalty in a modal dialog
 * and then hands the choice to Rangaistus. Each draw writes its working to the log through
 * LisaaTeksti.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;

namespace Peli
{
    /// <summary>
    /// Pelin laskelmat
    /// </summary>
    public partial class Peli : System.Windows.Forms.Form
    {
        /// <summary>
        /// Rangaistus sijaisen valinnalla
        /// </summary>
        /// <param name="Koti">Kotijoukkue?</param>
        /// <param name="Penantyyppi">Rangaistus</param>
        /// <param name="Ptila">Penan tila</param>
        /// <param name="ConnectionLuku">Vielÿ suoritetaanko rangaistus, vuoden 2003 sÿÿntÿjen mukaan</param>
        /// <param name="BenchTaiMokenPena">Onko kyseessÿ penalaat/mokan rangaistus</param>
        private void RangaistusSijainen(bool Koti, Yleisfunktiot.Penaluokka Penantyyppi, Yleisfunktiot.PenanTila Ptila, double ConnectionLuku, bool BenchTaiMokenPena)
        {
            // Both flags are set on T before anything else, so they are already true when the
            // dialog opens and when Rangaistus runs.
            T.PitaaPompauttaa = true; T.KiekollisenSaaVaihtaa = true;
            // P collects the eligible substitutes for the penalised side; it is the list the
            // Pelaajavalinta dialog offers.
            System.Collections.ArrayList P =new System.Collections.ArrayList();
            Pelaajavalinta PV;
            Yleisfunktiot.Player Pelaaja;
            if (Koti)
            {
                for (int i=0;i<T.PelaajatH.Count ;i++)
                {
                    // A player qualifies only with no current penalty (EiPenaa) and
                    // Loukkaantumistyyppi equal to Yksiosainen; everyone else is left out of the
                    // dialog.
                    if (((Yleisfunktiot.Player)T.PelaajatH[i]).Tilasto.Rangaistukset.Penantyyppi == Yleisfunktiot.Penaluokka.EiPenaa
                        && ((Yleisfunktiot.Player)T.PelaajatH[i]).Tilasto.Loukkaantumistyyppi == Yleisfunktiot.Loukkaantunut.Yksiosainen)
                    {
                        P.Add(((Yleisfunktiot.Player)T.PelaajatH[i]));
                    }
                }
            }
            else
            {
                for (int i=0;i<T.PelaajatV.Count ;i++)
                {
                    if (((Yleisfunktiot.Player)T.PelaajatV[i]).Tilasto.Rangaistukset.Penantyyppi == Yleisfunktiot.Penaluokka.EiPenaa
                        && ((Yleisfunktiot.Player)T.PelaajatV[i]).Tilasto.Loukkaantumistyyppi == Yleisfunktiot.Loukkaantunut.Yksiosainen)
                    {
                        P.Add(((Yleisfunktiot.Player)T.PelaajatV[i]));
                    }
                }
            }
            // The commentary is closed off before the modal dialog opens, which blocks this thread
            // until the user answers.
            Selostusloppuun();
 
            PV = new Pelaajavalinta(P);
            Pelaaja=new Yleisfunktiot.Player();
            PV.Text = "Valitse boksiin menevä pelaaja";
            // The prompt ends with the penalty length, which the switch appends by type, e.g.
            // Minut2MisconduCt adds "2+10 min".
            PV.Teksti.Text = "Valitse sijainen" + Environment.NewLine + "Rangaistuksen tyyppi:" + Environment.NewLine;
            switch (Penantyyppi)
            {
                case Yleisfunktiot.Penaluokka.DoubleMinor: PV.Teksti.Text += "2+2 min" ; break;
                case Yleisfunktiot.Penaluokka.MajorMisconduct: PV.Teksti.Text += "2+2+10 min" ; break;
                case Yleisfunktiot.Penaluokka.Matchpena:
                case Yleisfunktiot.Penaluokka.Poisuljettu:
                case Yleisfunktiot.Penaluokka.Ylikiekko:
                case Yleisfunktiot.Penaluokka.MatchpenaII:
                case Yleisfunktiot.Penaluokka.MatchpenaIII:
                case Yleisfunktiot.Penaluokka.PoisuljettuII:
                case Yleisfunktiot.Penaluokka.PoisuljettuIII:
                // These types, and EiPenaa, fall through to one shared message, so they show no
                // length in the prompt.
                case Yleisfunktiot.Penaluokka.GameMisconduct:
                case Yleisfunktiot.Penaluokka.GrossMisconduct:
                case Yleisfunktiot.Penaluokka.MajorShotToHead:
                case Yleisfunktiot.Penaluokka.IIDN:
				case Yleisfunktiot.Penaluokka.EiPenaa: PV.Teksti.Text += "Ei pitäisi olla tällaista penaa."; break;
                case Yleisfunktiot.Penaluokka.Major:  PV.Teksti.Text += "5 min" ; break;
                case Yleisfunktiot.Penaluokka.MinorMajor:  PV.Teksti.Text += "5+2 min" ; break;
                case Yleisfunktiot.Penaluokka.MinorMajorMisconduct:  PV.Teksti.Text += "5+2+10 min" ; break;
                case Yleisfunktiot.Penaluokka.MinorMisconduct:  PV.Teksti.Text += "5+10 min" ; break;
                case Yleisfunktiot.Penaluokka.Minut2 : PV.Teksti.Text += "2 min" ; break;
                case Yleisfunktiot.Penaluokka.Minut2MisconduCt : PV.Teksti.Text += "2+10 min" ; break;
                case Yleisfunktiot.Penaluokka.Misconduct : PV.Teksti.Text += "10 min" ; break;
            }
            // ShowDialog is modal, so the result is read only after the user closes the window.
            PV.ShowDialog();
            if (PV.DialogResult ==DialogResult.OK)
            {
                // Pelaaja is replaced only on OK; otherwise it stays the freshly constructed
                // Player from above, and that is what Rangaistus receives.
                Pelaaja = PV.Pelaaja();
                PV.Dispose();
            }
            // The only difference between the two calls is the sixth argument, true when
            // ConnectionLuku is positive and false for zero or negative; ConnectionLuku itself is
            // passed unchanged either way.
            if (ConnectionLuku >0)
            {
                Rangaistus(Pelaaja , Koti, Penantyyppi, Ptila, Yleisfunktiot.Penaluokka.EiPenaa, true, false, ConnectionLuku, BenchTaiMokenPena);

            }
            else
            {
				Rangaistus(Pelaaja , Koti, Penantyyppi, Ptila, Yleisfunktiot.Penaluokka.EiPenaa, false, false, ConnectionLuku, BenchTaiMokenPena);
            }
        }

        /// <summary>
        /// Retaliation-arvonta joukkeen välillä
        /// </summary>
		public Yleisfunktiot.Paikka Retaliationarvonta(bool Koti, bool MA)
		{
			Yleisfunktiot.Paikka PenanSaaja;
			string PenaYvilla = "";
			Yleisfunktiot.Player K, LW, RW, LD, RD, Sixth;
			int PlkmOhita;
			bool KuudesOhita;
			// The home or away line and its two skip settings are copied into locals, so the rest
			// of the method handles both sides the same way.
			if (Koti)
			{
				LW = T.LWH; K = T.CH; RW = T.RWH;
				LD = T.LDH; RD = T.RDH; Sixth = T.SixthH;
				PlkmOhita = T.PlkmH; KuudesOhita = T.KuudesH;
			}
			else
			{
				LW = T.LWV; K = T.CV; RW = T.RWV;
				LD = T.LDV; RD = T.RDV; Sixth = T.SixthV;
				PlkmOhita = T.PlkmV; KuudesOhita = T.KuudesV;

			}

			// markot holds one weight per slot in the fixed order LW, C, RW, LD, RD, sixth; a slot
			// that is skipped keeps weight 0, so it can never win the draw below.
			int[] markot=new int[6];  string MIMA="";
			if (MA)
				MIMA = ": MA = ";
			else
				MIMA = ": MI = ";

			// With PlkmOhita 3 both wingers are left out, and with 4 the centre is; the defencemen
			// are always included.
			if (PlkmOhita != 3)
			{
				PenaYvilla += LW.LastName;
				if (MA)
					markot[0] = LW.MA;
				else
					markot[0] = LW.MI;
				PenaYvilla += MIMA + markot[0] + Environment.NewLine;

			}
			if (PlkmOhita != 4)
			{
				PenaYvilla += K.LastName;
				if (MA)
					markot[1] = K.MA;
				else
					markot[1] = K.MI;

				PenaYvilla += MIMA + markot[1] + Environment.NewLine;

			}

			if (PlkmOhita != 3)
			{
				PenaYvilla += RW.LastName;
				if (MA)
					markot[2] = RW.MA;
				else
					markot[2] = RW.MI;


				PenaYvilla += MIMA + markot[2] + Environment.NewLine;
			}

			PenaYvilla += LD.LastName;
			if (MA)
			{
				markot[3] = LD.MA;
				markot[4] = RD.MA;
			}
			else
			{
				markot[3] = LD.MI;
				markot[4] = RD.MI;
			}
			PenaYvilla += MIMA + markot[3] + Environment.NewLine;

			PenaYvilla += RD.LastName;
			PenaYvilla += MIMA + markot[4] + Environment.NewLine;




			// The sixth skater is counted only when KuudesOhita is true; otherwise markot[5] stays
			// 0 and the final else can't be reached.
			if (KuudesOhita)
			{
				PenaYvilla += Sixth.LastName;
				if (MA)
					markot[5] = Sixth.MA;
				else
					markot[5] = Sixth.MI;

				PenaYvilla += MIMA + markot[5] + Environment.NewLine;
			}

			// The draw range 1..markSumma lines up with the cumulative thresholds below when
			// markSumma is the total of markot.
			int markSumma = Yleisfunktiot.KoodiMuunnokset.Sum(markot);
			if (MA)
				PenaYvilla += "MA-arvojen summa = " + markSumma + Environment.NewLine;
			else
				PenaYvilla += "MI-arvojen summa = " + markSumma + Environment.NewLine;

			// When every counted weight is 0, nobody draws a penalty and EiPeno is returned
			// without using the generator.
			if (markSumma == 0)
			{
				PenaYvilla += "-> Ei penoja";
				PenanSaaja = Yleisfunktiot.Paikka.EiPeno;
			}
			else
			{
				// Next(0, 1) always returns 0; the call only advances T.Luku by one step before
				// the real draw.
				T.Luku.Next(0, 1);	//arvo vÿlipala :P
				// The upper bound is exclusive, so arvo falls in 1..markSumma and every weight
				// point has equal chance.
				int arvo = T.Luku.Next(1, markSumma + 1);

				PenaYvilla += "Arvontaluku = " + arvo + Environment.NewLine
					+ "-> Penan saa ";
				// Each branch tests a running total. Example: weights LW 2, C 0, RW 1, LD 3, RD 0
				// give totals 2, 2, 3, 6, 6; arvo 3 fails 2 and 2 and passes 3, so RW gets the
				// penalty. A zero weight never wins because its total equals the one before it.
				if (arvo <= markot[0])
				{
					PenaYvilla += LW.LastName;
					PenanSaaja = Yleisfunktiot.Paikka.Lw;
				}
				else if (arvo <= markot[0] + markot[1])
				{
					PenaYvilla += K.LastName;
					PenanSaaja = Yleisfunktiot.Paikka.Kentallinen;
				}
				else if (arvo <= markot[0] + markot[1] + markot[2])
				{
					PenaYvilla += RW.LastName;
					PenanSaaja = Yleisfunktiot.Paikka.Rw;
				}
				else if (arvo <= markot[0] + markot[1] + markot[2] + markot[3])
				{
					PenaYvilla += LD.LastName;
					PenanSaaja = Yleisfunktiot.Paikka.Ld;
				}
				else if (arvo <= markot[0] + markot[1] + markot[2] + markot[3] + markot[4])
				{
					PenaYvilla += RD.LastName;
					PenanSaaja = Yleisfunktiot.Paikka.Rd;
				}
				else
				{
					PenaYvilla += Sixth.LastName;
					PenanSaaja = Yleisfunktiot.Paikka.Sixth;
				}
			}

			// The whole breakdown is logged at once: each counted player's weight, the sum, the
			// drawn number and the result.
			LisaaTeksti(Environment.NewLine + PenaYvilla + Environment.NewLine);
			return PenanSaaja;

		}

        /// <summary>
        /// Joukkueen MI-arvon mukainen arvonta
        /// </summary>
        /// <param name="Koti">kotijoukkue?</param>
        /// <param name="ValtettavaPaikka">Valtettava paikka</param>
        /// <param name="MA">MA-arvojen mukaan</param>
        private Yleisfunktiot.Paikka KorkeinMIMAarvo(bool Koti, Yleisfunktiot.Paikka ValtettavaPaikka, bool MA)
        {
            // EiPeno is not one of the positions the search walks, so passing it as the second
            // excluded position excludes nothing more.
            return KorkeinMIMAarvo(Koti, ValtettavaPaikka, Yleisfunktiot.Paikka.EiPeno, MA);
        }

        /// <summary>
        /// GM:n mukainen satunnaisluvun arvonta
        /// </summary>
        private Yleisfunktiot.Player GMarvonta(bool Koti, int Pelinnop)
        {
			string GMarvonnanTxtLoki = "";
			// This empty Player is what comes back, and gets logged, when no roster player
			// qualifies.
			Yleisfunktiot.Player GMPena = new Yleisfunktiot.Player();
			System.Collections.ArrayList GML = new System.Collections.ArrayList();

			if (Koti)
			{
				// Katsotaan kaikkien tilanne 
				for (int i = 0; i < T.PelaajatH.Count; i++)
				{
					// A player is a candidate only with GM above 0, not injured as Tolppa or
					// Poissa, and not serving any of the listed ejection-type penalties.
					if (((Yleisfunktiot.Player)T.PelaajatH[i]).GM > 0
						&& ((Yleisfunktiot.Player)T.PelaajatH[i]).Tilasto.Loukkaantumistyyppi != Yleisfunktiot.Loukkaantunut.Tolppa
						&& ((Yleisfunktiot.Player)T.PelaajatH[i]).Tilasto.Loukkaantumistyyppi != Yleisfunktiot.Loukkaantunut.Poissa
						&& ((Yleisfunktiot.Player)T.PelaajatH[i]).Tilasto.Rangaistukset.Penantyyppi != Yleisfunktiot.Penaluokka.Matchpena
						&& ((Yleisfunktiot.Player)T.PelaajatH[i]).Tilasto.Rangaistukset.Penantyyppi != Yleisfunktiot.Penaluokka.GameMisconduct
						&& ((Yleisfunktiot.Player)T.PelaajatH[i]).Tilasto.Rangaistukset.Penantyyppi != Yleisfunktiot.Penaluokka.Ylikiekko
						&& ((Yleisfunktiot.Player)T.PelaajatH[i]).Tilasto.Rangaistukset.Penantyyppi != Yleisfunktiot.Penaluokka.PoisuljettuII
						&& ((Yleisfunktiot.Player)T.PelaajatH[i]).Tilasto.Rangaistukset.Penantyyppi != Yleisfunktiot.Penaluokka.PoisuljettuIII
						&& ((Yleisfunktiot.Player)T.PelaajatH[i]).Tilasto.Rangaistukset.Penantyyppi != Yleisfunktiot.Penaluokka.MatchpenaIII
						&& ((Yleisfunktiot.Player)T.PelaajatH[i]).Tilasto.Rangaistukset.Penantyyppi != Yleisfunktiot.Penaluokka.MatchpenaII
						&& ((Yleisfunktiot.Player)T.PelaajatH[i]).Tilasto.Rangaistukset.Penantyyppi != Yleisfunktiot.Penaluokka.Poisuljettu
						&& ((Yleisfunktiot.Player)T.PelaajatH[i]).Tilasto.Rangaistukset.Penantyyppi != Yleisfunktiot.Penaluokka.GrossMisconduct
						)
						GML.Add(((Yleisfunktiot.Player)T.PelaajatH[i]));
				}
			}
			else
			{
				for (int i = 0; i < T.PelaajatV.Count; i++)
				{
					if (((Yleisfunktiot.Player)T.PelaajatV[i]).GM > 0
						&& ((Yleisfunktiot.Player)T.PelaajatV[i]).Tilasto.Loukkaantumistyyppi != Yleisfunktiot.Loukkaantunut.Tolppa
						&& ((Yleisfunktiot.Player)T.PelaajatV[i]).Tilasto.Loukkaantumistyyppi != Yleisfunktiot.Loukkaantunut.Poissa
						&& ((Yleisfunktiot.Player)T.PelaajatV[i]).Tilasto.Rangaistukset.Penantyyppi != Yleisfunktiot.Penaluokka.Matchpena
						&& ((Yleisfunktiot.Player)T.PelaajatV[i]).Tilasto.Rangaistukset.Penantyyppi != Yleisfunktiot.Penaluokka.GameMisconduct
						&& ((Yleisfunktiot.Player)T.PelaajatV[i]).Tilasto.Rangaistukset.Penantyyppi != Yleisfunktiot.Penaluokka.Ylikiekko
						&& ((Yleisfunktiot.Player)T.PelaajatV[i]).Tilasto.Rangaistukset.Penantyyppi != Yleisfunktiot.Penaluokka.PoisuljettuII
						&& ((Yleisfunktiot.Player)T.PelaajatV[i]).Tilasto.Rangaistukset.Penantyyppi != Yleisfunktiot.Penaluokka.PoisuljettuIII
						&& ((Yleisfunktiot.Player)T.PelaajatV[i]).Tilasto.Rangaistukset.Penantyyppi != Yleisfunktiot.Penaluokka.MatchpenaIII
						&& ((Yleisfunktiot.Player)T.PelaajatV[i]).Tilasto.Rangaistukset.Penantyyppi != Yleisfunktiot.Penaluokka.MatchpenaII
						&& ((Yleisfunktiot.Player)T.PelaajatV[i]).Tilasto.Rangaistukset.Penantyyppi != Yleisfunktiot.Penaluokka.Poisuljettu
						&& ((Yleisfunktiot.Player)T.PelaajatV[i]).Tilasto.Rangaistukset.Penantyyppi != Yleisfunktiot.Penaluokka.GrossMisconduct
						)
						GML.Add(((Yleisfunktiot.Player)T.PelaajatV[i]));
				}
			}
			if (GML.Count == 0)
			{
				GMarvonnanTxtLoki = "GM ei ole kenelläkään yli nollan";
			}
			else
			{
				GMarvonnanTxtLoki = "Pelaajien GM-luvut:" + Environment.NewLine;
				// GMK holds running totals. Example: GM 3, 2, 5 gives GMK 3, 5, 10, so player 0
				// owns draws 1..3, player 1 owns 4..5 and player 2 owns 6..10.
				int[] GM = new int[GML.Count];
				int[] GMK = new int[GML.Count];		//kokonais GM
				GMK[0] = 0;
				for (int i = 0; i < GML.Count; i++)
				{
					Yleisfunktiot.Player GMPelaaja = (Yleisfunktiot.Player)GML[i];
					GM[i] = GMPelaaja.GM;
					if (i > 0)
						GMK[i] = GMK[i - 1] + GM[i];
					else
						GMK[i] = GM[i];

					GMarvonnanTxtLoki += GMPelaaja.LastName + ": " + GMPelaaja.GM + " - " + GMK[i] + Environment.NewLine;
					// Each listed player adds a pause of (6 - Pelinnop) × 200 ms, so 5 gives 200
					// ms and 6 gives none; Pelinnop must stay at most 6, since Thread.Sleep
					// rejects negative values other than -1.
					Thread.Sleep((6 - Pelinnop) * 200);
				}

				int GMsumma = Yleisfunktiot.KoodiMuunnokset.Sum(GM);
				GMarvonnanTxtLoki += "GM-arvojen summa = " + GMsumma + Environment.NewLine;
				// Next's exclusive upper bound gives a draw in 1..GMsumma, and GMsumma is at least
				// 1 here because every candidate has GM above 0.
				int Satunnaisluku = T.Luku.Next(1, GMsumma + 1);
				GMarvonnanTxtLoki += "Arvontaluku = " + Satunnaisluku + Environment.NewLine
					+ "-> Penan saa ";
				//Katsotu miten sijoittuu
				bool arvottuLoytyy = false;
				int arvottuSijainti = 0;
				// The scan runs from the last total down and stops at the first hit. With GMK 3,
				// 5, 10, a draw of 4 exceeds GMK[0] and gives index 1, a draw of 5 equals GMK[1]
				// and gives index 1, and a draw of 2 hits nothing, so the index stays 0.
				for (int i = (GML.Count) - 1; i > -1; i--)
				{
					if (!arvottuLoytyy)
					{
						if (Satunnaisluku > GMK[i])
						{
							arvottuLoytyy = true;
							arvottuSijainti = i + 1;
						}
						else if (Satunnaisluku == GMK[i])
						{
							arvottuLoytyy = true;
							arvottuSijainti = i;
						}
					}
				}
				GMPena = (Yleisfunktiot.Player)GML[arvottuSijainti];
			}
			// The log ends with the chosen player's last name, or with the empty Player's when
			// nobody qualified.
			LisaaTeksti(GMarvonnanTxtLoki + GMPena.LastName + Environment.NewLine);
			return GMPena; ;
		}

        /// <summary>
        /// Joukkueen MI-arvon mukainen arvonta
        /// </summary>
        /// <param name="Koti">kotijoukkue?</param>
        /// <param name="ValtettavaPaikka1">Valtettava paikka</param>
        /// <param name="ValtettavaPaikka2">Valtettava paikka</param>
        /// <param name="MA">MA-arvojen mukaan</param>
        private Yleisfunktiot.Paikka KorkeinMIMAarvo(bool Koti, Yleisfunktiot.Paikka ValtettavaPaikka1 , Yleisfunktiot.Paikka ValtettavaPaikka2, bool MA)
        {
            // KorkeinArvo starts at 0 and only a strictly larger value replaces it, so positions
            // with value 0 or below are never chosen.
            int KorkeinArvo=0;
            System.Collections.ArrayList Paikat=new System.Collections.ArrayList();
            Yleisfunktiot.Paikka Tulos = Yleisfunktiot.Paikka.EiPeno;
            Yleisfunktiot.Player[] Pelaajat;
            int Plkm;
            bool Kuudes;
            if (Koti)
            {
                // The player array follows the same order as Jarjestys, so index i names both the
                // player and his position.
                Pelaajat = new Yleisfunktiot.Player[] { T.LWH, T.CH, T.RWH, T.LDH, T.RDH, T.SixthH };
                Plkm = T.PlkmH; Kuudes = T.KuudesH;
            }
            else
            {
                Pelaajat = new Yleisfunktiot.Player[] { T.LWV, T.CV, T.RWV, T.LDV, T.RDV, T.SixthV };
                Plkm = T.PlkmV; Kuudes = T.KuudesV;
            }
            Yleisfunktiot.Paikka[] Jarjestys = new Yleisfunktiot.Paikka[] { Yleisfunktiot.Paikka.Lw, Yleisfunktiot.Paikka.Kentallinen, Yleisfunktiot.Paikka.Rw,
                Yleisfunktiot.Paikka.Ld, Yleisfunktiot.Paikka.Rd, Yleisfunktiot.Paikka.Sixth };
            for (int i = 0; i < Jarjestys.Length; i++)
            {
                Yleisfunktiot.Paikka Paikka = Jarjestys[i];
                // Excluded positions are skipped before the line-size checks: wingers when Plkm is
                // 3, the centre when Plkm is 4, and the sixth skater when Kuudes is false.
                if (Paikka == ValtettavaPaikka1 || Paikka == ValtettavaPaikka2)
                    continue;
                if ((Paikka == Yleisfunktiot.Paikka.Lw || Paikka == Yleisfunktiot.Paikka.Rw) && Plkm == 3)
                    continue;
                if (Paikka == Yleisfunktiot.Paikka.Kentallinen && Plkm == 4)
                    continue;
                if (Paikka == Yleisfunktiot.Paikka.Sixth && !Kuudes)
                    continue;

                // The value is logged for each position still counted, so the log shows everything
                // the maximum was taken from.
                int Arvo = MA ? Pelaajat[i].MA : Pelaajat[i].MI;
                LisaaTeksti(Pelaajat[i].LastName + (MA ? ": MA = " : ": MI = ") + Arvo + Environment.NewLine);
                // A new maximum clears the earlier leaders, and an equal value joins them.
                // Example: LW 3, C 5, RW 5 leaves Paikat holding C and RW.
                if (Arvo > KorkeinArvo)
                {
                    KorkeinArvo = Arvo;
                    Paikat.Clear();
                    Paikat.Add(Paikka);
                }
                else if (Arvo == KorkeinArvo && KorkeinArvo > 0)
                {
                    Paikat.Add(Paikka);
                }
            }
            int Maara = Paikat.Count ;
            // No candidate with a positive value gives EiPeno; one gives that position directly
            // without using the generator.
            if (Maara == 0)
            {
                Tulos = Yleisfunktiot.Paikka.EiPeno ;
            }
            else if ( Maara == 1)
            {
                Tulos =(Yleisfunktiot.Paikka)Paikat[0];
            }
            else
            {
                // Next(0, Maara) gives an index from 0 to Maara-1, so each tied position has the
                // same chance, and the drawn position is logged.
                Tulos =(Yleisfunktiot.Paikka)Paikat[T.Luku.Next(0, Maara)];
                LisaaTeksti("Pitää arpoa paikka: Menee " + Tulos.ToString() + ":lle" + Environment.NewLine);
            }
            return Tulos;
        }

        /// <summary>
        /// Maali, joka otetaan esiin Maalibox:lla
        /// </summary>
		private void MaaliBox()
		{
			// KieJouKoti picks which team's logo goes on the banner.
			if (T.KieJouKoti)
			{
				Boxi.Kuva.Image = Aputiedostot.Logo(T.KotiJoukkue);
			}
			else
			{
				Boxi.Kuva.Image = Aputiedostot.Logo(T.VierasJoukkue);
			}
			// The tie check comes before the period check, so a goal that leaves the score level
			// always gets the tying text.
			if (T.MaalitH == T.MaalitV)
			{
				Boxi.YlaRivi.Text = T.Kiekollinen.LastName.ToUpper();
				Boxi.label1.Text = "TASOITTAA!";
			}
			else if (T.Era > 3)
			{
				// When the score is not level and Era is above 3, the banner names the scorer and
				// declares the scoring team the winner.
				Boxi.YlaRivi.Text = T.Kiekollinen.LastName.ToUpper() + " SCORES!";
				if (T.KieJouKoti)
				{
					Boxi.label1.Text = T.KotiJoukkue.KutsumaNimi() + " Voittaa!!";
				}
				else
				{
					Boxi.label1.Text = T.VierasJoukkue.KutsumaNimi() + " Voittaa!!";
				}
			}
			else
			{
				Boxi.YlaRivi.Text = T.Kiekollinen.LastName.ToUpper();
				Boxi.label1.Text = "SCORES!";
			}
			Boxi.YlaRivi.ForeColor = Color.Red;
			Boxi.label1.ForeColor = Color.Red;
			Boxi.Visible = true;
			// DoEvents lets the form draw the box before Sleep blocks the UI thread for three
			// seconds, after which the box is hidden again.
			Application.DoEvents();
			Thread.Sleep(3000);
			Boxi.Visible = false;

		}

		private void Splash()
		{

		}
	}

}
