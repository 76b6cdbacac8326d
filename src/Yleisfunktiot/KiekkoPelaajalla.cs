/*
 * Resolves one attacking roll for the puck carrier in the constructor. The dice choose a card
 * square that gives a first outcome. Later steps adjust it, in order, for an offensive-zone
 * faceoff, penalty-kill blocking and even-strength tactics. The constructor then sets the puck's
 * next position, the injury flag and the text that the accessors return.
 */
using System;

namespace Yleisfunktiot
{
	/// <summary>
	/// Hyökkäysheitto kiekolliselle. Kortin ruutu (Kortti[summa-2], sarake sininen) ratkaisee:
	///  V veto, H vaarallinen veto (pakkoveto), L läpiajo, S syöttö, M kiekonmenetys,
	///  D puolustuskoe (punainen noppa + syöttöjen plussat enintään vastustajan D-arvot
	///    -> menetys, muuten syöttö; puolustajalla karvaajien FC), R paluukiekko vastustajalle,
	///  P rangaistusheitto, I pitkä kiekko (aloitus), N aloitus omasta päästä, muu: ei tapahdu mitään.
	///  "x/y": x kotijoukkueen etuna, muuten y. "*": tilanteesta voi tulla loukkaantuminen.
	/// </summary>
	public class KiekkoPelaajalla
	{
		public Paikka Tarkennuspaikka = Paikka.C;

		private Pelitapahtuma lopputulos = Pelitapahtuma.Ei;
		private bool loukkaantuu;
		private string teksti = "";

		public KiekkoPelaajalla()
		{
		}

		public KiekkoPelaajalla(Paikka paikka, int[] noppa, Player kiekollinen, Taktiikka oma, Taktiikka vast,
			int fcSumma, int[] vastD, int impaktiSumma, bool kotietu, bool offZone, bool varjo, int passiSumma,
			int omaPlkm, int vastPlkm, bool omaKuudes, bool vastKuudes, int tahtiSumma)
		{
			int pun = noppa[2];
			bool tasaviisikko = omaPlkm == 5 && vastPlkm == 5;
			string ruutu = KoodiMuunnokset.Ruutu(kiekollinen.Kortti, noppa);
			bool merkki = ruutu.IndexOf('*') >= 0;
			string koodi = KoodiMuunnokset.Valitse(ruutu.Replace("*", ""), kotietu).Trim().ToUpperInvariant();
			teksti = "Kortti " + (ruutu == "" ? "-" : ruutu);

			switch (koodi.Length > 0 ? koodi[0] : ' ')
			{
				case 'V': lopputulos = Pelitapahtuma.SecondTierShooting; break;
				case 'H': lopputulos = Pelitapahtuma.HalfBreaker; break;
				case 'L': lopputulos = Pelitapahtuma.Breakaway; break;
				case 'S': lopputulos = Pelitapahtuma.Provoking; break;
				case 'M': lopputulos = Pelitapahtuma.Injury; break;
				case 'R': lopputulos = Pelitapahtuma.Rebound; break;
				case 'P': lopputulos = Pelitapahtuma.Shot; break;
				case 'I': lopputulos = Pelitapahtuma.Icing; break;
				case 'N': lopputulos = Pelitapahtuma.NeutralZone; break;
				case 'D':
					int puolustus = Puolustus(paikka, vastD, fcSumma, vastPlkm) + (varjo ? 1 : 0);
					teksti += ", puolustus " + puolustus + (passiSumma > 0 ? ", syötöt +" + passiSumma : "");
					// Injury, printed by Nimi as Kiekonmenetys, means a lost puck here, and
					// Provoking means a pass. For example, with defence 4, red 3 and passes +2, 5
					// > 4, so the pass goes through.
					lopputulos = pun + passiSumma <= puolustus ? Pelitapahtuma.Injury : Pelitapahtuma.Provoking;
					break;
				default: lopputulos = Pelitapahtuma.Ei; break;
			}

			// Hyökkäyspään aloitusvoiton jälkeen katko muuttuu vedoksi.
			if (offZone && (lopputulos == Pelitapahtuma.Icing || lopputulos == Pelitapahtuma.NeutralZone))
			{
				// This runs before the blocking check, so a converted shot can still be blocked.
				lopputulos = Pelitapahtuma.SecondTierShooting;
				teksti += ", hyökkäyspään aloitus";
			}
			// Ylivoimalla alivoiman tähtipelaajat katkaisevat vetoja.
			if (omaPlkm + (omaKuudes ? 1 : 0) > vastPlkm && lopputulos == Pelitapahtuma.SecondTierShooting)
			{
				// omaKuudes counts the extra attacker. For example, five on three with tahtiSumma
				// 5 gives tahdet 3: red 1-3 stops the shot and red 4-6 keeps it. H shots are never
				// checked.
				int tahdet = vastPlkm >= 4 ? tahtiSumma : Math.Min(tahtiSumma, 3);
				if (pun <= tahdet)
				{
					lopputulos = Pelitapahtuma.Injury;
					teksti += ", alivoiman tähti katkaisee";
				}
			}
			if (tasaviisikko)
			{
				// The else keeps the two swaps apart, so a loss turned into a pass on red 6 is not
				// turned back into a loss by the opponent's Lyöntitaktiikka.
				if (oma == Taktiikka.Lähetysssyöttötaktiikka && lopputulos == Pelitapahtuma.Injury && pun == 6)
				{
					lopputulos = Pelitapahtuma.Provoking;
					teksti += ", lähetyssyöttö";
				}
				else if (vast == Taktiikka.Lyöntitaktiikka && lopputulos == Pelitapahtuma.Provoking && pun == 6)
				{
					lopputulos = Pelitapahtuma.Injury;
					teksti += ", taklataan";
				}
			}

			// A pass goes to a teammate. A loss or rebound goes to the opponent in the mirrored
			// position, fitted to their skaters. Any other outcome stays at the carrier's
			// position.
			if (lopputulos == Pelitapahtuma.Provoking)
				Tarkennuspaikka = Vastaanottaja(kiekollinen, paikka, pun, omaPlkm, vastPlkm, omaKuudes);
			else if (lopputulos == Pelitapahtuma.Injury || lopputulos == Pelitapahtuma.Rebound)
				Tarkennuspaikka = KoodiMuunnokset.Sovita(KoodiMuunnokset.Vastapaikka(paikka), vastPlkm, vastKuudes);
			else
				Tarkennuspaikka = paikka;

			// For example, with impaktiSumma 2 and a starred square, red 1-3 risks injury, but
			// only on a loss, a pass or NeutralZone.
			loukkaantuu = merkki && pun <= impaktiSumma + 1
				&& (lopputulos == Pelitapahtuma.Injury || lopputulos == Pelitapahtuma.Provoking || lopputulos == Pelitapahtuma.NeutralZone);

			teksti += " -> " + Nimi(lopputulos);
			if (lopputulos == Pelitapahtuma.Provoking || lopputulos == Pelitapahtuma.Injury || lopputulos == Pelitapahtuma.Rebound)
				teksti += " (" + Tarkennuspaikka + ")";
			if (loukkaantuu) teksti += ", loukkaantumisvaara";
		}

		/// <summary>Vastustajan D-arvot kiekollisen puolella; puolustajaa vastaan karvaajien FC.</summary>
		private static int Puolustus(Paikka paikka, int[] d, int fc, int vastPlkm)
		{
			// Three opposing skaters drop both wingers and four drop the center. A left carrier
			// faces rw plus d[4], a right carrier lw plus d[3], others c plus the larger of d[3]
			// and d[4], and defence carriers only fc. d needs five entries.
			int lw = vastPlkm == 3 ? 0 : d[0];
			int c = vastPlkm == 4 ? 0 : d[1];
			int rw = vastPlkm == 3 ? 0 : d[2];
			switch (paikka)
			{
				case Paikka.Left: return rw + d[4];
				case Paikka.Right: return lw + d[3];
				case Paikka.DefLeft:
				case Paikka.DefRight: return fc;
				default: return c + Math.Max(d[3], d[4]);
			}
		}

		/// <summary>Syötön saaja (Syotto punaisella nopalla), ei koskaan syöttäjä itse.</summary>
		private static Paikka Vastaanottaja(Player p, Paikka oma, int pun, int omaPlkm, int vastPlkm, bool omaKuudes)
		{
			// Candidates are tried in order: the card's pass for red, the pass for the next red
			// value (6 wraps to 1), the mirrored position, then both defence spots.
			Paikka[] ehdokkaat = {
				p.Syotto(pun, omaPlkm, vastPlkm, omaKuudes),
				p.Syotto(pun % 6 + 1, omaPlkm, vastPlkm, omaKuudes),
				KoodiMuunnokset.Vastapaikka(oma),
				Paikka.DefLeft,
				Paikka.DefRight };
			foreach (Paikka ehdokas in ehdokkaat)
			{
				Paikka sovitettu = KoodiMuunnokset.Sovita(ehdokas, omaPlkm, omaKuudes);
				// Each candidate is fitted to the own skater count, and the first that is neither
				// the carrier nor the goalie wins. If none qualifies, DefRight is returned
				// unfitted.
				if (sovitettu != oma && sovitettu != Paikka.Goalie) return sovitettu;
			}
			return Paikka.DefRight;
		}

		internal static string Nimi(Pelitapahtuma t)
		{
			switch (t)
			{
				case Pelitapahtuma.SecondTierShooting: return "Veto";
				case Pelitapahtuma.HalfBreaker: return "Vaarallinen veto";
				case Pelitapahtuma.Breakaway: return "Läpiajo";
				case Pelitapahtuma.Provoking: return "Syöttö";
				case Pelitapahtuma.Injury: return "Kiekonmenetys";
				case Pelitapahtuma.Rebound: return "Paluukiekko vastustajalle";
				case Pelitapahtuma.Shot: return "Rangaistusheitto";
				case Pelitapahtuma.Icing: return "Aloitus";
				case Pelitapahtuma.NeutralZone: return "Aloitus omasta päästä";
				case Pelitapahtuma.Goal: return "Maali";
				default: return "Ei tapahdu mitään";
			}
		}

		public Pelitapahtuma Lopputulos() { return lopputulos; }
		public string Teksti() { return teksti; }
		/// <summary>
		/// True for an H square, the forced dangerous shot.
		/// </summary>
		public bool NVeto() { return lopputulos == Pelitapahtuma.HalfBreaker; }
		public bool Loukkaantuu() { return loukkaantuu; }
	}
}
