using System;
using System.Collections;

namespace Yleisfunktiot
{
	/// <summary>
	/// A goalie's season in one competition: every game (MaalivahdinPeliTilasto) and the totals,
	/// one summed entry per team played for, the current team last.
	/// </summary>
	[Serializable]
	public class MaalivahdinKausiTilasto
	{
		public string FirstName = "";
		public string LastName = "";
		public string ID = "";
		public int Vuosi;
		public int SaaPelata;
		public int NHLGP;
		public Joukkue NykyinenJoukkue = new Joukkue();
		public ArrayList Ottelutilastot = new ArrayList();
		public ArrayList YhteisTilasto = new ArrayList();

		public MaalivahdinKausiTilasto()
		{
		}

		public MaalivahdinKausiTilasto(int vuosi)
		{
			Vuosi = vuosi;
		}

		// GP is summed as stored: an unused backup's game carries GP 0.
		public void TeeYhteisTilasto()
		{
			YhteisTilasto = Tilastosumma.Joukkueittain(Ottelutilastot, 0, false);
		}
	}
}
