using System;

namespace Yleisfunktiot
{
	/// <summary>
	/// Compares two teams for the standings: points percentage, then wins, overtime wins,
	/// goal difference and goals for. A positive result means this team ranks higher.
	/// </summary>
	public class Sijoitusvertailu : IComparable
	{
		public Joukkue Joukkue;
		public decimal Pct;
		public int W;
		public int OTW;
		public int MaalitFor;
		public int MaalitAg;

		public Sijoitusvertailu(Joukkue joukkue, decimal pct, int w, int otw, int maalitFor, int maalitAg)
		{
			Joukkue = joukkue;
			Pct = pct;
			W = w;
			OTW = otw;
			MaalitFor = maalitFor;
			MaalitAg = maalitAg;
		}

		public int CompareTo(object obj)
		{
			Sijoitusvertailu t = (Sijoitusvertailu)obj;
			int tulos = Pct.CompareTo(t.Pct);
			if (tulos == 0) tulos = W.CompareTo(t.W);
			if (tulos == 0) tulos = OTW.CompareTo(t.OTW);
			if (tulos == 0) tulos = (MaalitFor - MaalitAg).CompareTo(t.MaalitFor - t.MaalitAg);
			if (tulos == 0) tulos = MaalitFor.CompareTo(t.MaalitFor);
			return tulos;
		}
	}
}
