/*
 * Resolves a shot against the goalie's card in the constructor and keeps four results for the
 * accessors: the outcome, the receiving position, an injury flag and a display text. The dice pick
 * the card square and its first letter picks the outcome. The red die then picks the receiver from
 * RBND or ROLL, fitted to the skaters on the ice.
 */
using System;

namespace Yleisfunktiot
{
	/// <summary>
	/// Maalivahdin heitto. Kortin ruutu: M maali, T torjunta ja aloitus, R paluukiekko (RBND,
	/// punainen 6 = ROLL), B rangaistusheitto maalivahdin joukkueelle, P rangaistuslaukaus tai
	/// aloitus, E maalivahdin joukkue saa kiekon, F ampujan joukkue pitää kiekon.
	/// "x/y": y vaarallisesta vedosta. "*": torjunnassa maalivahti voi loukkaantua.
	/// Kolmas paluukiekko (Rebound.Kolme) pysäytetään.
	/// </summary>
	public class KiekkoMaalivahdilla
	{
		private Maalivahtikooditulos lopputulos;
		private Paikka tarkennuspaikka;
		private bool loukkaantuu;
		private string teksti;

		public KiekkoMaalivahdilla(Goalie g, bool vaarallinen, int mokkeenPlkm, int ampujanPlkm, int[] noppa, Rebound vaihe)
		{
			int pun = noppa[2];
			string ruutu = KoodiMuunnokset.Ruutu(g.Kortti, noppa);
			bool merkki = ruutu.IndexOf('*') >= 0;
			// The flag is inverted, so a dangerous shot reads the y half of an x/y square.
			string koodi = KoodiMuunnokset.Valitse(ruutu.Replace("*", ""), !vaarallinen).Trim().ToUpperInvariant();
			teksti = "Kortti " + (ruutu == "" ? "-" : ruutu) + (vaarallinen ? " (vaarallinen)" : "");

			// Only the first letter counts. An empty square and any unlisted letter, T included,
			// fall to a save and faceoff.
			switch (koodi.Length > 0 ? koodi[0] : ' ')
			{
				case 'M': lopputulos = Maalivahtikooditulos.Goal_1; break;
				case 'R': lopputulos = Maalivahtikooditulos.Faceoff_1; break;
				case 'B': lopputulos = Maalivahtikooditulos.Breakaway_1; break;
				case 'P': lopputulos = Maalivahtikooditulos.Penalty_1; break;
				case 'E': lopputulos = Maalivahtikooditulos.EndPath_1; break;
				case 'F': lopputulos = Maalivahtikooditulos.FreezenSlot_1; break;
				default: lopputulos = Maalivahtikooditulos.Neutralzone_1; break;
			}
			if (lopputulos == Maalivahtikooditulos.Faceoff_1 && vaihe == Rebound.Kolme)
			{
				lopputulos = Maalivahtikooditulos.Neutralzone_1;
				teksti += ", kolmas paluukiekko pysäytetään";
			}

			// Red 6 gives Goalie here because RBND holds five codes, so a rebound on 6 stays with
			// the goalie.
			tarkennuspaikka = g.Rebound(pun);
			if (lopputulos == Maalivahtikooditulos.EndPath_1 || lopputulos == Maalivahtikooditulos.FreezenSlot_1)
			{
				// A save that passes the puck on needs a skater. Red 6 falls back to ROLL[5], and
				// to C if that also names the goalie.
				if (tarkennuspaikka == Paikka.Goalie) tarkennuspaikka = g.Roll(pun);
				if (tarkennuspaikka == Paikka.Goalie) tarkennuspaikka = Paikka.C;
			}
			// The receiver is fitted to the goalie's side only when his team gets the puck
			// (EndPath_1); every other case uses the shooter's skater count.
			if (tarkennuspaikka != Paikka.Goalie)
				tarkennuspaikka = KoodiMuunnokset.Sovita(tarkennuspaikka,
					lopputulos == Maalivahtikooditulos.EndPath_1 ? mokkeenPlkm : ampujanPlkm, false);

			// Only a plain save can injure, including a stopped third rebound.
			loukkaantuu = merkki && lopputulos == Maalivahtikooditulos.Neutralzone_1;

			switch (lopputulos)
			{
				case Maalivahtikooditulos.Goal_1: teksti += " -> SIELLÄ!"; break;
				case Maalivahtikooditulos.Faceoff_1: teksti += " -> Paluukiekko " + tarkennuspaikka; break;
				case Maalivahtikooditulos.Breakaway_1: teksti += " -> Rangaistusheitto"; break;
				case Maalivahtikooditulos.Penalty_1: teksti += " -> Rike, heitä rankkari"; break;
				case Maalivahtikooditulos.EndPath_1: teksti += " -> Torjunta, kiekko puolustajille (" + tarkennuspaikka + ")"; break;
				case Maalivahtikooditulos.FreezenSlot_1: teksti += " -> Torjunta, kiekko hyökkääjille (" + tarkennuspaikka + ")"; break;
				default: teksti += " -> Torjunta, aloitus" + (loukkaantuu ? ", loukkaantumisvaara" : ""); break;
			}
		}

		public string Teksti() { return teksti; }
		public Maalivahtikooditulos Lopputulos() { return lopputulos; }
		public Paikka Tarkennuspaikka() { return tarkennuspaikka; }
		public bool Loukkaantuu() { return loukkaantuu; }
	}
}
