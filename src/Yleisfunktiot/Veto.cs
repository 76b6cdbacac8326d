/*
 * Resolves one shot. It picks the shooter's code from the skater counts and checks the dice
 * against it for a dangerous shot. It then uses the red die to choose among block, empty-net goal,
 * dangerous shot, wide, pass and shot on goalie, and keeps the outcome, target position and log
 * text for the getters.
 */
using System;

namespace Yleisfunktiot
{
	/// <summary>
	/// Vetoheitto. Vaarallinen veto jos heitto on tilanteen koodin rajoissa: puolustaja ylivoimalla
	/// Dkoodi, ylivoimalla Pkoodi, alivoimalla Skoodi, muuten Nkoodi. Muuten punainen noppa:
	/// enintään blokkien määrä (korkeintaan 3) blokki ja kiekonmenetys, 6 ohi ja aloitus,
	/// 5 syöttö (ei pakkovedossa), muut veto maalivahdille. Tyhjään maaliin veto on maali.
	/// </summary>
	public class Veto
	{
		private Pelitapahtuma lopputulos;
		private Paikka tarkennuspaikka = Paikka.Goalie;
		private bool vaara;
		private string teksti;

		public Veto(Paikka paikka, Player ampuja, int omaPlkm, int vastPlkm, int[] noppa, bool pakkoVeto, int blokit,
			bool omaKuudes, bool vastKuudes, bool viivastetty, Taktiikka oma, Taktiikka vast)
		{
			// A sixth skater counts for the shooter's side. For example, 5 skaters plus the extra
			// one against 5 gives 6 > 5, so the power-play code is used.
			int omat = omaPlkm + (omaKuudes ? 1 : 0);
			string koodi;
			if ((paikka == Paikka.DefLeft || paikka == Paikka.DefRight) && omat > vastPlkm) koodi = ampuja.Dkoodi;
			else if (omat > vastPlkm) koodi = ampuja.Pkoodi;
			else if (omat < vastPlkm) koodi = ampuja.Skoodi;
			else koodi = ampuja.Nkoodi;
			vaara = KoodiMuunnokset.Inrange(KoodiMuunnokset.Koodi(koodi), noppa);

			int pun = noppa[2];
			int b = blokit;
			// A defensive opponent adds one blocker only at 5 on 5, and the total is capped at 3.
			// Blokit 2 becomes 3 and blokit 3 stays 3, so a red die of 3 or less is blocked.
			if (vast == Taktiikka.Puolustava && omaPlkm == 5 && vastPlkm == 5) b++;
			b = Math.Min(b, 3);
			teksti = " Veto, koodi " + (String.IsNullOrEmpty(koodi) ? "-" : koodi);

			// The order of these branches matters. A block beats everything and clears vaara, and
			// an empty net scores even when the shot was also dangerous.
			if (pun <= b)
			{
				lopputulos = Pelitapahtuma.Injury;
				tarkennuspaikka = KoodiMuunnokset.Sovita(KoodiMuunnokset.Vastapaikka(paikka), vastPlkm, vastKuudes);
				vaara = false;
				teksti += " -> Blokki, kiekko " + tarkennuspaikka + ":lle";
			}
			else if (vastKuudes)
			{
				lopputulos = Pelitapahtuma.Goal;
				teksti += " -> Tyhjä maali, SIELLÄ!";
			}
			else if (vaara)
			{
				lopputulos = Pelitapahtuma.HalfBreaker;
				teksti += " -> Vaarallinen veto";
			}
			else if (pun == 6)
			{
				lopputulos = Pelitapahtuma.NeutralZone;
				tarkennuspaikka = paikka;
				teksti += " -> Ohi, aloitus";
			}
			else if (pun == 5 && !pakkoVeto)
			{
				lopputulos = Pelitapahtuma.Provoking;
				tarkennuspaikka = KoodiMuunnokset.Sovita(ampuja.Syotto(noppa[0], omaPlkm, vastPlkm, omaKuudes), omaPlkm, omaKuudes);
				// A pass back to the shooter or to the goalie is turned to a defender instead:
				// DefRight passes to DefLeft, and any other shooter passes to DefRight.
				if (tarkennuspaikka == paikka || tarkennuspaikka == Paikka.Goalie)
					tarkennuspaikka = paikka == Paikka.DefRight ? Paikka.DefLeft : Paikka.DefRight;
				teksti += " -> Ei vetoa, syöttö " + tarkennuspaikka + ":lle";
			}
			else
			{
				lopputulos = Pelitapahtuma.SecondTierShooting;
				teksti += " -> Veto maalivahdille";
			}
		}

		public Pelitapahtuma Lopputulos() { return lopputulos; }
		public string Teksti() { return teksti; }
		public Paikka Tarkennuspaikka() { return tarkennuspaikka; }
		public bool Vaara() { return vaara; }
	}
}
