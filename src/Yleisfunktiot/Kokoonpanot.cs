using System;
using System.Collections;

namespace Yleisfunktiot
{
	/// <summary>
	/// A team's line-up for one match: the dressed players, the goalies and, for each
	/// situation, five lines.
	/// </summary>
	[Serializable]
	public class Kokoonpanot
	{
		/// <summary>Player items.</summary>
		public ArrayList Pelaajat = new ArrayList();
		public Goalie AloittavaMaalivahti;
		public Goalie VaraMaalivahti;
		public Goalie KolmasMaalivahti;
		/// <summary>The sixth attackers when the goalie is pulled, in order.</summary>
		public Player KuudesPelaaja1;
		public Player KuudesPelaaja2;
		public Player KuudesPelaaja3;

		public Ketjut Tasa5 = new Ketjut();
		public Ketjut Tasa4 = new Ketjut();
		public Ketjut Tasa3 = new Ketjut();
		public Ketjut Ylivoima5 = new Ketjut();
		public Ketjut Ylivoima4 = new Ketjut();
		public Ketjut Alivoima4 = new Ketjut();
		public Ketjut Alivoima3 = new Ketjut();

		public Kokoonpanot()
		{
		}

		/// <summary>The situations in a fixed order: Tasa5, Tasa4, Tasa3, Ylivoima5, Ylivoima4, Alivoima4, Alivoima3.</summary>
		public Ketjut[] KaikkiKetjut()
		{
			return new Ketjut[] { Tasa5, Tasa4, Tasa3, Ylivoima5, Ylivoima4, Alivoima4, Alivoima3 };
		}
	}

	/// <summary>The five lines of one situation (e.g. 5 on 5).</summary>
	[Serializable]
	public class Ketjut
	{
		public Kentta Kentta1 = new Kentta();
		public Kentta Kentta2 = new Kentta();
		public Kentta Kentta3 = new Kentta();
		public Kentta Kentta4 = new Kentta();
		public Kentta Kentta5 = new Kentta();

		public Ketjut()
		{
		}

		public Kentta[] Kentat()
		{
			return new Kentta[] { Kentta1, Kentta2, Kentta3, Kentta4, Kentta5 };
		}
	}

	/// <summary>One line: wingers, centre and the defence pair (null = empty).</summary>
	[Serializable]
	public class Kentta
	{
		public Player LW;
		public Player C;
		public Player RW;
		public Player LD;
		public Player RD;

		public Kentta()
		{
		}

		/// <summary>Slot i: 0 LW, 1 C, 2 RW, 3 LD, 4 RD.</summary>
		public Player Pelaaja(int i)
		{
			switch (i)
			{
				case 0: return LW;
				case 1: return C;
				case 2: return RW;
				case 3: return LD;
				default: return RD;
			}
		}

		public void AsetaPelaaja(int i, Player p)
		{
			switch (i)
			{
				case 0: LW = p; break;
				case 1: C = p; break;
				case 2: RW = p; break;
				case 3: LD = p; break;
				default: RD = p; break;
			}
		}
	}
}
