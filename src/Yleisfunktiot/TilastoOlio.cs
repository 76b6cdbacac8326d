using System;

namespace Yleisfunktiot
{
	/// <summary>
	/// A statistics grid value: shows Teksti, sorts by the keys k1, then k2, then k3.
	/// </summary>
	public class TilastoOlio : IComparable
	{
		private string Teksti;
		private object[] Avaimet;

		public TilastoOlio(string teksti, object k1, object k2, object k3)
		{
			Teksti = teksti;
			Avaimet = new object[] { k1, k2, k3 };
		}

		public override string ToString()
		{
			return Teksti;
		}

		public int CompareTo(object obj)
		{
			TilastoOlio toinen = obj as TilastoOlio;
			if (toinen == null)
			{
				// A plain value (e.g. an int 0 in the same column) or an empty cell.
				if (obj == null || obj is DBNull)
				{
					return 1;
				}
				return Vertaa(Avaimet[0], obj);
			}
			for (int i = 0; i < 3; i++)
			{
				int tulos = Vertaa(Avaimet[i], toinen.Avaimet[i]);
				if (tulos != 0)
				{
					return tulos;
				}
			}
			return 0;
		}

		private static int Vertaa(object a, object b)
		{
			if (a == null || a is DBNull)
			{
				return (b == null || b is DBNull) ? 0 : -1;
			}
			if (b == null || b is DBNull)
			{
				return 1;
			}
			if (Numero(a) && Numero(b))
			{
				if (a is double || a is float || b is double || b is float)
				{
					return Convert.ToDouble(a).CompareTo(Convert.ToDouble(b));
				}
				return Convert.ToDecimal(a).CompareTo(Convert.ToDecimal(b));
			}
			if (a.GetType() == b.GetType() && a is IComparable)
			{
				return ((IComparable)a).CompareTo(b);
			}
			return String.Compare(a.ToString(), b.ToString(), StringComparison.CurrentCulture);
		}

		private static bool Numero(object o)
		{
			return o is int || o is decimal || o is double || o is long || o is short || o is float || o is byte;
		}
	}
}
