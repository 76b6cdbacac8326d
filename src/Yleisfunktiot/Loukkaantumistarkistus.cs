/*
 * Looks up an injury result in a fixed table: impact, clamped to 0-5, picks the row and the
 * white-dice sum picks the column. The constructor stores the result and a message text, which
 * Tulos and Teksti return.
 */
using System;

namespace Yleisfunktiot
{
	/// <summary>
	/// Loukkaantumistarkistus. Taulukko: rivi = vastustajien impact-summa (0-5, suuremmat 5),
	/// sarake = valkoisten summa - 2, sarakeväli 4 (ottelu-ikkunan Injurytaulukko näyttää saman).
	/// Merkit: - ei mitään, 1 / 2 / 3 INJ -1 / -2 / -3, E pois erästä, P pois pelistä.
	/// </summary>
	public class Loukkaantumistarkistus
	{
		/// <summary>
		/// TeeTaulukko spreads each row's 11 marks into 4-character cells, putting mark i at index
		/// i*4+1.
		/// </summary>
		public static readonly string[] Taulukko = TeeTaulukko(new string[]
		{
			"1---------1",
			"21-------11",
			"211-----112",
			"3211---112E",
			"E2211-1123E",
			"P32111122EP",
		});

		private Loukkaantumistulos tulos;
		private string teksti;

		public Loukkaantumistarkistus(int sin, int summa, int impakti)
		{
			int rivi = Math.Max(0, Math.Min(impakti, 5));
			// Example: summa 7 reads index (7-2)*4+1 = 21, the sixth mark; in row 3 that is '-',
			// so there is no injury.
			char merkki = Taulukko[rivi][(summa - 2) * 4 + 1];
			switch (merkki)
			{
				case '1': tulos = Loukkaantumistulos.TuplaVahennys; teksti = "INJ -1"; break;
				case '2': tulos = Loukkaantumistulos.Rusaus; teksti = "INJ -2"; break;
				case '3': tulos = Loukkaantumistulos.Katkaisu; teksti = "INJ -3"; break;
				case 'E': tulos = Loukkaantumistulos.Erapoissa; teksti = "Loukkaantuu, pois erän loppuun"; break;
				case 'P': tulos = Loukkaantumistulos.Pelipoissa; teksti = "Loukkaantuu, pois pelistä"; break;
				default: tulos = Loukkaantumistulos.Ei; teksti = "Ei loukkaantumista"; break;
			}
			// sin is used only in this message text.
			teksti = "Loukkaantumistarkistus " + sin + "-" + summa + ", impact " + impakti + ": " + teksti;
		}

		private static string[] TeeTaulukko(string[] merkit)
		{
			string[] rivit = new string[merkit.Length];
			for (int r = 0; r < merkit.Length; r++)
			{
				string rivi = "";
				for (int i = 0; i < 11; i++) rivi += " " + merkit[r][i] + "  ";
				// Eleven 4-character cells make 44 characters; cutting to 42 drops the last two
				// trailing spaces.
				rivit[r] = rivi.Substring(0, 42);
			}
			return rivit;
		}

		public Loukkaantumistulos Tulos() { return tulos; }
		public string Teksti() { return teksti; }
	}
}
