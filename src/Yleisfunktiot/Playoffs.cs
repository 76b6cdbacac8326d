/*
 * Plain serializable records that nest a playoff bracket as rounds, each round's series and each
 * series' games, so the XML follows that order. The setup dialog fills rounds and series, and it
 * sets each series' games with teams and game numbers only, leaving scores, Pelattu and OT at
 * their defaults.
 */
using System;

namespace Yleisfunktiot
{
	/// <summary>
	/// The playoff bracket, stored as Playoffs&lt;Y&gt;-&lt;Y+1&gt;.xml (XmlSerializer).
	/// </summary>
	[Serializable]
	public class Playoffs
	{
		public PlayoffKierros[] Kierrokset;
		public PlayoffOttelu Uusinta;

		public Playoffs()
		{
		}
	}

	[Serializable]
	public class PlayoffKierros
	{
		public int Kierros;
		public PlayoffSarja[] Sarjat;

		public PlayoffKierros()
		{
		}
	}

	[Serializable]
	public class PlayoffSarja
	{
		public int Kierros;
		public int VoittojaJatkoon = 4;
		public int KotietuJoukkueenVoitot;
		public int ToisenJoukkueenVoitot;
		public bool SarjaOhi;
		public Joukkue KotietuJoukkue;
		public Joukkue ToinenJoukkue;
		public Joukkue Voittaja;
		public Joukkue Haviaja;
		public PlayoffOttelu[] Ottelut;

		public PlayoffSarja()
		{
		}
	}

	[Serializable]
	public class PlayoffOttelu
	{
		public Joukkue Kotijoukkue;
		public Joukkue Vierasjoukkue;
		public int MaalitH;
		public int MaalitV;
		/// <summary>
		/// 1-based game number within its series; the setup dialog numbers a series' seven games 1
		/// to 7.
		/// </summary>
		public int OsaOttelu;
		public bool Pelattu;
		public bool OT;

		public PlayoffOttelu()
		{
		}
	}
}
