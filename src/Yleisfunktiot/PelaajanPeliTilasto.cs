using System;

namespace Yleisfunktiot
{
	/// <summary>
	/// A skater's statistics for one game (Player.Tilasto), also used summed as a total.
	/// Ice time is counted in squares (Aika: one square = 24 s).
	/// </summary>
	[Serializable]
	public class PelaajanPeliTilasto
	{
		public string FirstName = "";
		public string LastName = "";
		public Joukkue Joukkueessa = new Joukkue();
		public Joukkue Vastustaja = new Joukkue();
		public bool Koti;

		public int Kierros, Osaottelu, GP;
		public int G, A, Plus, Miinus, PP, APP, SH, ASH, FG, GW, GT, WG, EN, OT, PS, PSG;
		public int Shots, ShotsPP, ShotsSH, IRShots, IRShotsPP, IRShotsSH;
		public int ShotsPlusTasa, ShotsPlusPP, ShotsPlusSH, ShotsMiinusTasa, ShotsMiinusPP, ShotsMiinusSH;
		public int PenaMinor, PenaDoubleMinor, PenaMajor, PenaMisconduct, PenaGameMisconduct, PenaMatch;

		public decimal RuudutTasa, RuudutPP, RuudutSH;
		public decimal RuudutLW, RuudutC, RuudutRW, RuudutLD, RuudutRD, RuudutSixth;
		public decimal RuudutLWPP, RuudutCPP, RuudutRWPP, RuudutLDPP, RuudutRDPP, RuudutSixthPP;
		public decimal RuudutLWSH, RuudutCSH, RuudutRWSH, RuudutLDSH, RuudutRDSH, RuudutSixthSH;
		/// <summary>Squares on the bench since the last shift (see Player.LisaaVaihtoRuutu).</summary>
		public decimal Vaihtoruudut;
		/// <summary>Squares of the current shift (see Player.VahennaRuutu).</summary>
		public int Vuororuudut;
		/// <summary>A shift of this many squares (2:00) must end at the next stoppage.</summary>
		public const int VUORO_MAX = 5;

		// Match state of the player
		public PelaajanRangaistukset Rangaistukset = new PelaajanRangaistukset();
		public Loukkaantunut Loukkaantumistyyppi = Loukkaantunut.Ei;
		public int MajorLuku;
		/// <summary>Injury reductions of the game (negative).</summary>
		public int INJ;
		public bool PenaSaaKulua;
		public bool ConnectedPena;
		public double ConnectedPenaNro;
		public bool ConnectedSaaKulua;
		public bool OnLentanytUlos;
		public bool NytLahteeVainPuolikasRuutu;
		public bool PuolikasKirjattu;
		public ThreeStarsPisteet ThreeStarsPisteet = new ThreeStarsPisteet();

		public PelaajanPeliTilasto()
		{
		}

		/// <summary>The player has been on the ice too long and must change.</summary>
		public bool Pullassa
		{
			get { return Vuororuudut >= VUORO_MAX; }
		}

		public int PIM()
		{
			return Pelistatistiikka.Rangaistusminuutit.Laske(PenaMinor, PenaDoubleMinor, PenaMajor, PenaMisconduct, PenaGameMisconduct, PenaMatch);
		}

		public Aika PelaajanPeliAika()
		{
			return new Aika(RuudutTasa + RuudutPP + RuudutSH, false);
		}

		public Aika PelaajanVaihtoAika()
		{
			return new Aika(Vaihtoruudut, false);
		}
	}
}
