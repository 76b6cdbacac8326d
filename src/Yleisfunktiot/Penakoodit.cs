/*
 * Turns a dice roll into a penalty and sets the type, text and flags that the getters return. The
 * card constructors read the skater's or goalie's OE rows, and the three-argument constructor
 * reads Lisataulukko. noppa[0] is the blue die, noppa[1] the white sum and noppa[2] the red die.
 */
using System;

namespace Yleisfunktiot
{
	/// <summary>
	/// Rangaistuskoodit. Kortin OE-sarake: rivi = summa - 2, merkki 0 parittomalle ja 1
	/// parilliselle siniselle. Merkit: 2 kakkonen, 4 2+2, R kosto, K viivytys, T taklaus,
	/// X ilkivalta, L huitominen (lisärangaistustaulukko), P kampitus, H koukkaus, 5 viitonen;
	/// muu ei rangaistusta. Kakkonen, 2+2 ja viitonen tulevat siirrettynä sinisellä 1-2;
	/// viitoseen ei tule pelirangaistusta punaisella 6.
	/// Lisärangaistustaulukko (ottelu-ikkunan Erikoispena näyttää saman): rivi "p e".
	/// </summary>
	public class Penakoodit
	{
		/// <summary>
		/// There are eleven rows, indexed by white sum minus 2. An odd blue die reads index 0 and
		/// an even one reads index 2, which skips the space.
		/// </summary>
		public static readonly string[] Lisataulukko =
		{
			"M M", "2 F", "1 T", "F 1", "f 1", "1 f", "D K", "K X", "X F", "F 2", "M 2",
		};

		private Pena tyyppi;
		private bool siirretty;
		private bool misconduct;
		private string teksti;

		public Penakoodit(Player pelaaja, int[] noppa)
		{
			Kortista(pelaaja.OE, noppa);
		}

		public Penakoodit(Goalie maalivahti, int[] noppa)
		{
			Kortista(maalivahti.OE, noppa);
		}

		/// <summary>Lisärangaistustaulukko (huitominen); MA näkyy vain tekstissä.</summary>
		public Penakoodit(int[] noppa, int MA)
		{
			// Example: blue 3 and sum 4 read row "1 T" at index 0 and give '1', ExtraPena. The sum
			// must be 2..12, or the indexing throws.
			char c = Lisataulukko[noppa[1] - 2][noppa[0] % 2 == 1 ? 0 : 2];
			switch (c)
			{
				case '1': tyyppi = Pena.ExtraPena; teksti = "Viitonen"; break;
				case '2': tyyppi = Pena.ExtraPena2min; teksti = "Viitonen ja kakkonen"; break;
				case 'M': tyyppi = Pena.MajorMatch; teksti = "Ottelurangaistus"; break;
				case 'D': tyyppi = Pena.MischiefDouble; teksti = "Kakkoset molemmille"; break;
				case 'K': tyyppi = Pena.MischiefMajor; teksti = "Kakkonen kiekolliselle"; break;
				case 'X': tyyppi = Pena.MischiefFighting; teksti = "Kakkonen vastustajalle"; break;
				case 'f': tyyppi = Pena.FightingMinor; teksti = "Tappelu"; break;
				case 'F': tyyppi = Pena.FightingMajor; teksti = "Tappelu, viitoset"; break;
				// Row "1 T" with an even blue die gives 'T', which has no case and ends here as
				// FightingMischief.
				default: tyyppi = Pena.FightingMischief; teksti = "Tappelu ja lisärangaistus"; break;
			}
			// The prefix is added after the switch, so every extra-penalty text starts with the MA
			// value.
			teksti = "Lisärangaistus (MA " + MA + "): " + teksti;
		}

		private void Kortista(string[] oe, int[] noppa)
		{
			int rivi = noppa[1] - 2;
			int sarake = noppa[0] % 2 == 1 ? 0 : 1;
			char c = ' ';
			// A missing card, row or column leaves c as a space, which falls to the default and
			// gives no penalty.
			if (oe != null && rivi >= 0 && rivi < oe.Length && oe[rivi] != null && sarake < oe[rivi].Length)
				c = Char.ToUpperInvariant(oe[rivi][sarake]);
			switch (c)
			{
				case '2': tyyppi = Pena.Minor; teksti = "Kakkonen"; break;
				case '4': tyyppi = Pena.DMinor; teksti = "2+2"; break;
				case 'R': tyyppi = Pena.Retaliation; teksti = "Kosto"; break;
				case 'K': tyyppi = Pena.MinorDelay; teksti = "Viivytys"; break;
				case 'T': tyyppi = Pena.Roughing; teksti = "Taklaus"; break;
				case 'X': tyyppi = Pena.MischiefMinor; teksti = "Ilkivalta"; break;
				case 'L': tyyppi = Pena.SlashingMinor; teksti = "Huitominen"; break;
				case 'P': tyyppi = Pena.TripMinor; teksti = "Kampitus"; break;
				case 'H': tyyppi = Pena.HookMinor; teksti = "Koukkaus"; break;
				case '5': tyyppi = Pena.MajorMisconduct; teksti = "Viitonen"; break;
				default: tyyppi = Pena.Ei; teksti = "Ei rangaistusta, aloitus"; break;
			}
			// Example: a '5' rolled with blue 4 and red 3 is not delayed, because 4 > 2. It does
			// get the misconduct flag, giving "Viitonen, pelirangaistus".
			if (tyyppi == Pena.Minor || tyyppi == Pena.DMinor || tyyppi == Pena.MajorMisconduct)
			{
				siirretty = noppa[0] <= 2;
				if (siirretty) teksti += ", siirretty";
			}
			misconduct = tyyppi == Pena.MajorMisconduct && noppa[2] != 6;
			if (misconduct) teksti += ", pelirangaistus";
		}

		public Pena Penatyyppi() { return tyyppi; }
		public bool Siirretty() { return siirretty; }
		public bool Misconduct() { return misconduct; }
		public string Teksti() { return teksti; }
	}
}
