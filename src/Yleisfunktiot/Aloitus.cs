/*
 * Resolves a faceoff from three dice: the second die picks a row and the first a column of a fixed
 * text table, and the cell names the winner and the position that receives the puck. The
 * constructor computes everything once; the accessors only return its result and a log line.
 */
using System;

namespace Yleisfunktiot
{
	/// <summary>
	/// Aloitus (faceoff). Taulukko: rivi = valkoisten summa - 2, sarake = sininen - 1, ruutu 7
	/// merkkiä ja sarakeväli 9 (ottelu-ikkunan Aloitustaulukko näyttää saman taulukon).
	/// Ruudussa voittaja ja paikka: K = koti, V = vieras, AA / A = puoli jolla yksin on AA- / A-
	/// pelaaja (muuten punainen noppa: 1-3 koti), U = uusi aloitus.
	/// </summary>
	public class Aloitus
	{
		public static readonly string[] Taulukko = TeeTaulukko(new string[][]
		{
			new string[] { "AA C", "K LD", "K C",  "V C",  "V RD", "AA C" },
			new string[] { "K LW", "K C",  "A C",  "V C",  "V RW", "U" },
			new string[] { "K C",  "K RD", "K LW", "V LD", "V C",  "A LW" },
			new string[] { "K RW", "A C",  "K C",  "V LW", "V C",  "V RD" },
			new string[] { "K C",  "K LD", "V C",  "K RW", "V LW", "V C" },
			new string[] { "K C",  "V C",  "K LW", "V RW", "K RD", "V C" },
			new string[] { "V C",  "K C",  "V LD", "K C",  "V RW", "K LW" },
			new string[] { "V LW", "V C",  "K RD", "A C",  "K C",  "K RW" },
			new string[] { "V C",  "A LW", "V RW", "K C",  "K LD", "K C" },
			new string[] { "U",    "V C",  "V LD", "A C",  "K RW", "K C" },
			new string[] { "AA C", "V RD", "V C",  "K C",  "K LW", "AA C" },
		});

		private bool uusiksi;
		private bool koti;
		private Paikka paikka = Paikka.C;
		private string teksti;

		public Aloitus(int[] noppa, bool kotiAA, bool vierasAA, bool kotiA, bool vierasA, int plkmH, int plkmV)
		{
			// Cells start at (first die - 1) * 9 and span 7 characters; dice {3, 4, x} read row 2
			// at offset 18, giving "K LW".
			string ruutu = Taulukko[noppa[1] - 2].Substring((noppa[0] - 1) * 9, 7).Trim();
			string[] osat = ruutu.Split(' ');
			string puoli = osat[0];
			// AA or A favours the side that alone has such a player; if both or neither do, a
			// third die of 1 to 3 gives home, so {3, 3, 6} with no A players goes to the away
			// team.
			if (puoli == "AA" && kotiAA != vierasAA) koti = kotiAA;
			else if (puoli == "A" && kotiA != vierasA) koti = kotiA;
			else if (puoli == "AA" || puoli == "A") koti = noppa[2] <= 3;
			else if (puoli == "K") koti = true;
			else if (puoli == "V") koti = false;
			else uusiksi = true;

			if (uusiksi)
			{
				teksti = "Aloitus " + ruutu + " -> Uusi aloitus";
				return;
			}
			paikka = KoodiMuunnokset.Sovita(Player.PaikkaKoodista(osat.Length > 1 ? osat[1] : "C"), koti ? plkmH : plkmV, false);
			teksti = "Aloitus " + ruutu + " -> " + (koti ? "Koti" : "Vieras") + " voittaa, kiekko " + paikka + ":lle";
		}

		private static string[] TeeTaulukko(string[][] ruudut)
		{
			string[] rivit = new string[ruudut.Length];
			for (int r = 0; r < ruudut.Length; r++)
			{
				string rivi = "";
				foreach (string ruutu in ruudut[r]) rivi += ruutu.PadRight(7) + "  ";
				// Padding every cell to 7 characters plus two spaces gives 54 characters; cutting
				// to 52 removes only the last cell's trailing spaces.
				rivit[r] = rivi.Substring(0, 52);
			}
			return rivit;
		}

		public string Teksti() { return teksti; }
		public bool Uusiksi() { return uusiksi; }
		public bool Koti() { return koti; }
		public Paikka Pelipaikka() { return paikka; }
	}
}
