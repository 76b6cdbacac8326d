/*
 * Holds one goalie's per-game counters together with in-match state such as penalties, injury and
 * Three Stars points. Penalty minutes and playing time are derived on request rather than stored.
 */
using System;

namespace Yleisfunktiot
{
	/// <summary>A goalie's statistics for one game (Goalie.Tilasto), also used summed as a total.</summary>
	[Serializable]
	public class MaalivahdinPeliTilasto
	{
		public string FirstName = "";
		public string LastName = "";
		public Joukkue Joukkueessa = new Joukkue();
		public Joukkue Vastustaja = new Joukkue();
		public bool Koti;

		public int Kierros, Osaottelu, GP, GPvara;
		public int W, L, T, OTW, OTL;
		public int SA, GA, IRSA, SO, EN, PSA, PSGA;
		public int A, APP, ASH;
		public int PenaMinor, PenaDoubleMinor, PenaMajor, PenaMisconduct, PenaGameMisconduct, PenaMatch;
		/// <summary>Squares on the ice.</summary>
		public decimal Ruudut;

		// Match state of the goalie
		public bool Kentalla = true;
		public bool NytLahteeVainPuolikasRuutu;
		public int MajorLuku;
		public PelaajanRangaistukset Rangaistukset = new PelaajanRangaistukset();
		public Loukkaantunut Loukkaantumistyyppi = Loukkaantunut.Ei;
		public ThreeStarsPisteetMV ThreeStarsPisteet = new ThreeStarsPisteetMV();

		public MaalivahdinPeliTilasto()
		{
		}

		public int PIM()
		{
			return Pelistatistiikka.Rangaistusminuutit.Laske(PenaMinor, PenaDoubleMinor, PenaMajor, PenaMisconduct, PenaGameMisconduct, PenaMatch);
		}

		public Aika PelaajanPeliAika()
		{
			// Playing time is derived from the squares counter Ruudut, not from a stored time.
			return new Aika(Ruudut, false);
		}
	}
}
