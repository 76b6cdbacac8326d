using System;

namespace Yleisfunktiot
{
	/// <summary>
	/// One team. Stored by BinaryFormatter and XmlSerializer; a team read back with only
	/// Lyhytnimi takes its other data from the league table Joukkue.LIIGA.
	/// new Joukkue() is "no team" (EIJ).
	/// </summary>
	[Serializable]
	public class Joukkue
	{
		/// <summary>The league: short name, city, team name, division. Index = Jarjestysluku().</summary>
		public static readonly string[,] LIIGA = new string[,]
		{
			{ "EDM", "Edmonton", "Oilers", "Western" },
			{ "LAK", "Los Angeles", "Kings", "Western" },
			{ "SJS", "San Jose", "Sharks", "Western" },
			{ "VAN", "Vancouver", "Canucks", "Western" },
			{ "CHI", "Chicago", "Blackhawks", "Central" },
			{ "DET", "Detroit", "Red Wings", "Central" },
			{ "STL", "St. Louis", "Blues", "Central" },
			{ "TOR", "Toronto", "Maple Leafs", "Central" },
			{ "BOS", "Boston", "Bruins", "Eastern" },
			{ "NJD", "New Jersey", "Devils", "Eastern" },
			{ "NYR", "New York", "Rangers", "Eastern" },
			{ "PIT", "Pittsburgh", "Penguins", "Eastern" },
		};
		public static readonly int JOUKKUEITA = LIIGA.GetLength(0);
		public const string EIJ = "EIJ";

		public string Lyhytnimi;
		public string Kaupunkinimi;
		public string Nimi;
		public string Divisioona;

		public Joukkue()
		{
			Lyhytnimi = EIJ;
			Kaupunkinimi = "";
			Nimi = "Ei joukkuetta";
			Divisioona = "";
		}

		/// <summary>Team number i of the league table.</summary>
		public Joukkue(int i)
		{
			Lyhytnimi = LIIGA[i, 0];
			Kaupunkinimi = LIIGA[i, 1];
			Nimi = LIIGA[i, 2];
			Divisioona = LIIGA[i, 3];
		}

		/// <summary>A team outside the league table (all-star teams).</summary>
		public Joukkue(string lyhytnimi, string kaupunki, string nimi, string division)
		{
			Lyhytnimi = lyhytnimi;
			Kaupunkinimi = kaupunki;
			Nimi = nimi;
			Divisioona = division;
		}

		private static int Indeksi(string lyhytnimi)
		{
			for (int i = 0; i < JOUKKUEITA; i++)
				if (LIIGA[i, 0] == lyhytnimi) return i;
			return -1;
		}

		private string Tieto(int sarake, string kentta)
		{
			int i = Indeksi(Lyhytnimi);
			if (i >= 0) return LIIGA[i, sarake];
			return kentta ?? "";
		}

		public string LyhytNimi() { return Lyhytnimi; }
		public string Kaupunki() { return Tieto(1, Kaupunkinimi); }
		public string JoukkueenNimi() { return Tieto(2, Nimi); }
		public string KutsumaNimi() { return Tieto(2, Nimi); }
		public string Division() { return Tieto(3, Divisioona); }
		/// <summary>Index in Tiedostofunktiot.Joukkueet(); JOUKKUEITA (past the league's teams) for a team outside it.</summary>
		public int Jarjestysluku() { int i = Indeksi(Lyhytnimi); return i >= 0 ? i : JOUKKUEITA; }

		public override string ToString()
		{
			string kaupunki = Kaupunki();
			return kaupunki.Length > 0 ? kaupunki + " " + JoukkueenNimi() : JoukkueenNimi();
		}
	}
}
