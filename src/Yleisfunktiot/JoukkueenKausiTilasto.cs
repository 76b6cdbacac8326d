using System;
using System.Collections;

namespace Yleisfunktiot
{
	/// <summary>
	/// A team's season in one competition: every game (JoukkueenPeliTilasto) and the summed
	/// totals of all, home and away games (never null).
	/// </summary>
	[Serializable]
	public class JoukkueenKausiTilasto
	{
		public Joukkue TamaJoukkue = new Joukkue();
		public int Vuosi;
		public ArrayList Ottelutilastot = new ArrayList();
		public JoukkueenPeliTilasto YhteisTilasto;
		public JoukkueenPeliTilasto KotiYhteisTilasto;
		public JoukkueenPeliTilasto VierasYhteisTilasto;

		public JoukkueenKausiTilasto()
		{
			TeeYhteisTilastot();
		}

		public JoukkueenKausiTilasto(int vuosi)
		{
			Vuosi = vuosi;
			TeeYhteisTilastot();
		}

		public void TeeYhteisTilastot()
		{
			YhteisTilasto = Yhteensa(0);
			KotiYhteisTilasto = Yhteensa(1);
			VierasYhteisTilasto = Yhteensa(2);
		}

		private JoukkueenPeliTilasto Yhteensa(int koti)
		{
			ArrayList pelit = Tilastosumma.Valitse(Ottelutilastot, koti);
			if (pelit.Count == 0)
			{
				JoukkueenPeliTilasto tyhja = new JoukkueenPeliTilasto();
				tyhja.TamaJoukkue = TamaJoukkue;
				return tyhja;
			}
			return (JoukkueenPeliTilasto)Tilastosumma.Summaa(pelit, true);
		}
	}
}
