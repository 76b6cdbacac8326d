using System;

namespace Yleisfunktiot
{
	/// <summary>A skater's three-stars points for one game; Evaluate() fills Pisteet.</summary>
	[Serializable]
	public class ThreeStarsPisteet
	{
		public int A, G, GTG, GWG, IRS, Minus, OTG, PIM, Plus, PPG, SHG, SHT, WGG, Kierros;
		public bool Koti;
		public string Vastustaja = "";
		public double Pisteet;

		public double Evaluate()
		{
			Pisteet = 3.0 * G + 2.0 * A + GWG + 0.5 * GTG + 0.5 * OTG + 0.5 * PPG + SHG + 0.5 * WGG
				+ 0.5 * (Plus - Minus) + 0.2 * SHT + 0.3 * IRS - 0.1 * PIM;
			return Pisteet;
		}
	}

	/// <summary>A goalie's three-stars points for one game; Evaluate() fills Pisteet.</summary>
	[Serializable]
	public class ThreeStarsPisteetMV
	{
		public int A, GA, IRSV, PIM, SO, SV, Tie, Win, Kierros;
		public bool Koti;
		public string Vastustaja = "";
		public double Pisteet;

		public double Evaluate()
		{
			Pisteet = 0.1 * SV + 0.2 * IRSV - GA + 3.0 * SO + 2.0 * Win + Tie + 2.0 * A - 0.1 * PIM;
			return Pisteet;
		}
	}
}
