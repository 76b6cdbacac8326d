using System;
using System.Collections;

namespace Yleisfunktiot
{
	/// <summary>
	/// A line-up as names, stored by BinaryFormatter (Kokoonpanot\*.bin, TallennusTiedosto).
	/// Names are Player.Name() / Goalie.Name(); "" or null = empty.
	/// Kentat holds the lines: for each situation of Kokoonpanot.KaikkiKetjut(), for each of its
	/// five lines, the names of LW, C, RW, LD, RD (7 x 5 x 5 = 175 strings).
	/// </summary>
	[Serializable]
	public class Tallennuskokoonpanot
	{
		/// <summary>Names (string) of the dressed skaters.</summary>
		public ArrayList Pelaajat = new ArrayList();
		public string AloittavaMaalivahti = "";
		public string VaraMaalivahti = "";
		public string KolmasMaalivahti = "";
		public string KuudesPelaaja1 = "";
		public string KuudesPelaaja2 = "";
		public string KuudesPelaaja3 = "";
		public ArrayList Kentat = new ArrayList();

		public int Kierros;
		public int OsaOttelu;
		public Joukkue Vastustaja = new Joukkue();
		public Pelityyppi Pelityyppi;

		public Tallennuskokoonpanot()
		{
		}
	}
}
