using System;
using System.Collections;

namespace Yleisfunktiot
{
	/// <summary>
	/// A skater's season in one competition: every game (PelaajanPeliTilasto) and the totals,
	/// one summed entry per team played for, the current team last.
	/// </summary>
	[Serializable]
	public class PelaajanKausiTilasto
	{
		public string FirstName = "";
		public string LastName = "";
		public string ID = "";
		public int Vuosi;
		public int SaaPelata;
		public int NHLGP;
		public bool LW;
		public bool C;
		public bool RW;
		public bool D;
		public Joukkue NykyinenJoukkue = new Joukkue();
		public ArrayList Ottelutilastot = new ArrayList();
		public ArrayList YhteisTilasto = new ArrayList();
		public ArrayList KotiYhteisTilasto = new ArrayList();
		public ArrayList VierasYhteisTilasto = new ArrayList();

		public PelaajanKausiTilasto()
		{
		}

		public PelaajanKausiTilasto(int vuosi)
		{
			Vuosi = vuosi;
		}

		public void TeeYhteisTilasto()
		{
			YhteisTilasto = Tilastosumma.Joukkueittain(Ottelutilastot, 0, true);
			KotiYhteisTilasto = Tilastosumma.Joukkueittain(Ottelutilastot, 1, true);
			VierasYhteisTilasto = Tilastosumma.Joukkueittain(Ottelutilastot, 2, true);
		}
	}
}
