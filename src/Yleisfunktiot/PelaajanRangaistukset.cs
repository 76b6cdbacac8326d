using System;

namespace Yleisfunktiot
{
	/// <summary>A player's current penalty: its class and the squares left in the box.</summary>
	[Serializable]
	public class PelaajanRangaistukset
	{
		public Penaluokka Penantyyppi = Penaluokka.Ei;
		public int Penaruudut;

		public PelaajanRangaistukset()
		{
		}

		public PelaajanRangaistukset(Penaluokka tyyppi)
		{
			Penantyyppi = tyyppi;
		}
	}
}
