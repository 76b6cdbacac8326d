/*
 * Records one penalty as period, team, a name string and the time text from Aika.Teksti. The bench
 * constructor always uses the name "Penkki" and the type Minor. The skater constructor takes
 * Maalivahdille from its caller. The goalie constructor always sets Maalivahdille to true.
 */
using System;

namespace Yleisfunktiot
{
	/// <summary>One penalty: period, team, player name, class and time.</summary>
	[Serializable]
	public class PenaTilasto
	{
		public int Era;
		public Joukkue PelaajanJoukkue = new Joukkue();
		public string Pelaaja = "";
		public Penaluokka Penantyyppi;
		public string Tekoaika = "";
		public bool Maalivahdille;

		/// <summary>A bench minor.</summary>
		public PenaTilasto(int era, Joukkue joukkue, Aika aika)
		{
			Era = era;
			PelaajanJoukkue = joukkue;
			Pelaaja = "Penkki";
			Penantyyppi = Penaluokka.Minor;
			Tekoaika = aika.Teksti();
		}

		public PenaTilasto(int era, Joukkue joukkue, Player pelaaja, Aika aika, Penaluokka tyyppi, bool maalivahdille)
		{
			Era = era;
			PelaajanJoukkue = joukkue;
			// The name is copied as text when the penalty is made, so only the name string is
			// kept, not the player object.
			Pelaaja = pelaaja.Name();
			Penantyyppi = tyyppi;
			Tekoaika = aika.Teksti();
			Maalivahdille = maalivahdille;
		}

		public PenaTilasto(int era, Joukkue joukkue, Goalie maalivahti, Aika aika, Penaluokka tyyppi)
		{
			Era = era;
			PelaajanJoukkue = joukkue;
			Pelaaja = maalivahti.Name();
			Penantyyppi = tyyppi;
			Tekoaika = aika.Teksti();
			Maalivahdille = true;
		}
	}
}
