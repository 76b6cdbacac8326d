using System;
using System.Collections;

namespace Yleisfunktiot
{
	/// <summary>
	/// One season's statistics (&lt;Y&gt;-&lt;Y+1&gt;.KausiTilasto, BinaryFormatter), one part per competition.
	/// </summary>
	[Serializable]
	public class KausiTilasto
	{
		public int Vuosi;
		public KilpailunTilasto TilastoRunkosarja = new KilpailunTilasto();
		public KilpailunTilasto TilastoPlayOff = new KilpailunTilasto();
		public KilpailunTilasto TilastoCUP = new KilpailunTilasto();
		public KilpailunTilasto TilastoSuperCUP = new KilpailunTilasto();
		public KilpailunTilasto TilastoHarjoitus = new KilpailunTilasto();
		public KilpailunTilasto TilastoAllStar = new KilpailunTilasto();

		public KausiTilasto()
		{
		}
	}

	/// <summary>
	/// One competition of a season: its games (PelinTilasto) and the season entries of every
	/// player (PelaajanKausiTilasto), goalie (MaalivahdinKausiTilasto) and team (JoukkueenKausiTilasto).
	/// </summary>
	[Serializable]
	public class KilpailunTilasto
	{
		public ArrayList OtteluTilastot = new ArrayList();
		public ArrayList PelaajienTilastot = new ArrayList();
		public ArrayList MaalivahtienTilastot = new ArrayList();
		public ArrayList JoukkueidenTilastot = new ArrayList();

		public KilpailunTilasto()
		{
		}
	}
}
