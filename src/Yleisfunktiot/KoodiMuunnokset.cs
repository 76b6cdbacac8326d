using System;

namespace Yleisfunktiot
{
	/// <summary>
	/// Noppakoodit ja korttien lukeminen. Heitto on {sininen, valkoisten summa, punainen};
	/// koodi "X-Y" (tai "X-Y-Z", "X-Y(Z)") tarkoittaa "X-Y tai alle", ja [0] == 0 on "ei koskaan".
	/// </summary>
	public static class KoodiMuunnokset
	{
		public static int Sum(int[] luvut)
		{
			int summa = 0;
			if (luvut == null) return 0;
			for (int i = 0; i < luvut.Length; i++) summa += luvut[i];
			return summa;
		}

		/// <summary>
		/// Onko heitto koodin rajoissa: sininen pienempi, tai sama sininen ja summa enintään koodin;
		/// jos myös summa on sama ja koodissa on punainen, punainen saa olla enintään sen verran.
		/// </summary>
		public static bool Inrange(int[] koodi, int[] heitto)
		{
			if (koodi == null || koodi.Length < 2 || koodi[0] <= 0 || heitto == null || heitto.Length < 2) return false;
			if (heitto[0] != koodi[0]) return heitto[0] < koodi[0];
			if (heitto[1] != koodi[1]) return heitto[1] < koodi[1];
			if (koodi.Length < 3 || koodi[2] == 0 || heitto.Length < 3) return true;
			return heitto[2] <= koodi[2];
		}

		/// <summary>Koodi "3-3", "3-3-2" tai "3-3(2)" taulukoksi {3,3,2}; tyhjä on {0,0,0}.</summary>
		public static int[] Koodi(string teksti)
		{
			int[] tulos = new int[3];
			if (String.IsNullOrEmpty(teksti)) return tulos;
			int i = 0;
			int luku = -1;
			foreach (char c in teksti)
			{
				if (Char.IsDigit(c))
				{
					luku = (luku < 0 ? 0 : luku * 10) + (c - '0');
				}
				else if (luku >= 0)
				{
					if (i < 3) tulos[i] = luku;
					i++;
					luku = -1;
				}
			}
			if (luku >= 0 && i < 3) tulos[i] = luku;
			return tulos;
		}

		/// <summary>Kortin ruutu (3 merkkiä, sininen = sarake, summa = rivi), välilyönnit pois.</summary>
		public static string Ruutu(string[] kortti, int[] noppa)
		{
			int rivi = noppa[1] - 2;
			int alku = (noppa[0] - 1) * 4;
			if (kortti == null || rivi < 0 || rivi >= kortti.Length || kortti[rivi] == null || alku < 0 || alku >= kortti[rivi].Length) return "";
			string r = kortti[rivi];
			return r.Substring(alku, Math.Min(3, r.Length - alku)).Trim();
		}

		/// <summary>Ruutu "x/y": x kun valinta on tosi, muuten y.</summary>
		public static string Valitse(string ruutu, bool ensimmainen)
		{
			int kauttaviiva = ruutu.IndexOf('/');
			if (kauttaviiva < 0) return ruutu;
			return ensimmainen ? ruutu.Substring(0, kauttaviiva) : ruutu.Substring(kauttaviiva + 1);
		}

		/// <summary>Vastapelaaja samalla puolella kenttää: LW-RW, C-C, LD-RD, kuudes-C.</summary>
		public static Paikka Vastapaikka(Paikka p)
		{
			switch (p)
			{
				case Paikka.Left: return Paikka.Right;
				case Paikka.Right: return Paikka.Left;
				case Paikka.DefLeft: return Paikka.DefRight;
				case Paikka.DefRight: return Paikka.DefLeft;
				case Paikka.Goalie: return Paikka.Goalie;
				default: return Paikka.C;
			}
		}

		/// <summary>
		/// Paikka joukkueen miesmäärälle: kuudes vain jos on kuudes, kolmella ei laitureita (C),
		/// neljällä ei keskushyökkääjää (RW).
		/// </summary>
		public static Paikka Sovita(Paikka p, int plkm, bool kuudes)
		{
			if (p == Paikka.Sixth && !kuudes) p = Paikka.C;
			if (plkm == 3 && (p == Paikka.Left || p == Paikka.Right)) p = Paikka.C;
			if (plkm == 4 && p == Paikka.C) p = Paikka.Right;
			return p;
		}
	}
}
