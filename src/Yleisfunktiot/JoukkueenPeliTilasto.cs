using System;
using System.Collections;

namespace Yleisfunktiot
{
	/// <summary>One team's statistics for one game, also used summed as a total.</summary>
	[Serializable]
	public class JoukkueenPeliTilasto
	{
		public Joukkue TamaJoukkue = new Joukkue();
		public Joukkue Vastustaja = new Joukkue();
		public bool Koti;

		public int Kierros, Osaottelu, GP, W, L, T, OTW, OTL;
		public int MaalitFor, MaalitAg, VedotFor, VedotAg, VaaratFor, VaaratAg;
		public int TeamShutOuts, BenchMinors;
		public int YlivoimienMaara, Ylivoimien2Maara, AlivoimienMaara, Alivoimien2Maara;
		public int YlivoimamaalitFor, YlivoimamaalitAg, AlivoimamaalitFor, AlivoimamaalitAg;
		/// <summary>Squares played with more (PP) or fewer (SH) skaters, and by skater count.</summary>
		public int RuudutPP, RuudutSH, RuudutPP4, RuudutPP5, RuudutSH3, RuudutSH4;
		/// <summary>Squares played in the game.</summary>
		public decimal Ruudut;

		/// <summary>Per period (one int a period).</summary>
		public ArrayList MaalitForErittain = new ArrayList();
		public ArrayList MaalitAgErittain = new ArrayList();
		public ArrayList VedotForErittain = new ArrayList();
		public ArrayList VedotAgErittain = new ArrayList();
		public ArrayList VaaratForErittain = new ArrayList();
		public ArrayList VaaratAgErittain = new ArrayList();

		/// <summary>PelaajanPeliTilasto of each player of the team.</summary>
		public ArrayList PelaajienTilastot = new ArrayList();
		public MaalivahdinPeliTilasto AloittavanMokenTilasto = new MaalivahdinPeliTilasto();
		public MaalivahdinPeliTilasto VaraMokenTilasto = new MaalivahdinPeliTilasto();
		public MaalivahdinPeliTilasto KolmannenMokenTilasto = new MaalivahdinPeliTilasto();

		public JoukkueenPeliTilasto()
		{
		}
	}
}
