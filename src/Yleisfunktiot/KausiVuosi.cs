using System;

namespace Yleisfunktiot
{
	/// <summary>
	/// The current season, 2025-2026 (Alkuvalikko shows "ALRODOR 2025-2026").
	/// </summary>
	public static class KausiVuosi
	{
		public static int Vuosi1()
		{
			return 2025;
		}

		public static int Vuosi2()
		{
			return Vuosi1() + 1;
		}

		// Four digits: NHLstats builds the hockey-reference address "NHL_2026_skaters.html" from Vuosi2S().
		public static string Vuosi1S()
		{
			return Vuosi1().ToString();
		}

		public static string Vuosi2S()
		{
			return Vuosi2().ToString();
		}

		public static string VuosiRange()
		{
			return Vuosi1S() + "-" + Vuosi2S();
		}
	}
}
