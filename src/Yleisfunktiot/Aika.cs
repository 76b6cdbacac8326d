using System;

namespace Yleisfunktiot
{
	/// <summary>
	/// A match time. One square (ruutu) is 24 seconds, a period 50 squares = 20:00.
	/// Sek = true means the value is given in seconds.
	/// </summary>
	[Serializable]
	public class Aika
	{
		public const int RUUTU = 24;
		private decimal ruudut;

		public Aika(decimal Arvo, bool Sek = false)
		{
			ruudut = Sek ? Arvo / RUUTU : Arvo;
		}

		public decimal Ruudut()
		{
			return ruudut;
		}

		public int Sekunnit()
		{
			return (int)Math.Round(ruudut * RUUTU);
		}

		/// <summary>"m:ss", e.g. 50 squares "20:00".</summary>
		public string Teksti()
		{
			int s = Sekunnit();
			string etu = s < 0 ? "-" : "";
			s = Math.Abs(s);
			return etu + (s / 60).ToString() + ":" + (s % 60).ToString("00");
		}

		public override string ToString()
		{
			return Teksti();
		}
	}
}
