using System;

namespace Yleisfunktiot
{
	/// <summary>
	/// How many games of each playoff series (block of 7 game columns) a player may play,
	/// in proportion to his NHL games: round(7 x GP / 82), at most 7.
	/// </summary>
	[Serializable]
	public class PlayOffSysteemi
	{
		public const int SARJA = 7;
		public const int KAUSI = 82;
		public int GP;

		public PlayOffSysteemi()
		{
		}

		/// <summary>{games allowed, block width}.</summary>
		public int[] Pelit()
		{
			int sallittu = (int)Math.Round(SARJA * (double)GP / KAUSI);
			if (sallittu > SARJA) sallittu = SARJA;
			if (sallittu < 0) sallittu = 0;
			return new int[] { sallittu, SARJA };
		}

		public override string ToString()
		{
			int[] p = Pelit();
			return p[0] + "/" + p[1];
		}
	}
}
