using System;
using System.Globalization;

namespace Yleisfunktiot
{
	/// <summary>
	/// One skater's NHL season line from the NHLstats download (NHLstats.xml).
	/// </summary>
	public class NHLTilasto
	{
		public string FirstName = "";
		public string LastName = "";
		public string ID = "";
		public string Position = "";
		public string NHLTeam = "";
		public string AHFTeam = "";
		public int GP;
		public int G;
		public int A;
		public int P;
		public int PIM;
		public int PlusMinus;
		public int PPG;
		public int SHG;
		public int Shots;
		// Average ice time per game, in minutes.
		public double Minutes;
		public string FOteksti = "";
		public string FOprosTeksti = "";

		public NHLTilasto()
		{
		}

		public NHLTilasto(string name, string ID, string position, string GP, string G, string A, string P, string PIM,
			string PlusMinus, string PPG, string SHG, string TOI, string ShPros, string team, string FO, string FOpros)
		{
			int vali = name.IndexOf(" ");
			FirstName = vali < 0 ? name : name.Substring(0, vali);
			LastName = vali < 0 ? "" : name.Substring(vali + 1);
			this.ID = ID;
			Position = position;
			NHLTeam = team;
			this.GP = Luku(GP);
			this.G = Luku(G);
			this.A = Luku(A);
			this.P = Luku(P);
			this.PIM = Luku(PIM);
			this.PlusMinus = Luku(PlusMinus);
			this.PPG = Luku(PPG);
			this.SHG = Luku(SHG);
			double shPros = Desimaali(ShPros);
			if (shPros > 0)
			{
				// Shots are derived from goals and shooting percentage.
				Shots = (int)Math.Round(this.G * 100.0 / shPros);
			}
			Minutes = Minuutit(TOI);
			if (!TOI.Contains(":") && this.GP > 0)
			{
				// A plain number is the season total.
				Minutes = Minutes / this.GP;
			}
			FOteksti = FO;
			FOprosTeksti = FOpros;
		}

		public string Name()
		{
			return FirstName + " " + LastName;
		}

		public override string ToString()
		{
			return Name();
		}

		// Average ice time per game as m:ss.
		public string Aika()
		{
			int sekunnit = (int)Math.Round(Minutes * 60);
			return (sekunnit / 60).ToString() + ":" + (sekunnit % 60).ToString("00");
		}

		public string FO()
		{
			return FOteksti;
		}

		public string FOpros()
		{
			return FOprosTeksti;
		}

		// Points per 60 minutes of ice time.
		public double Teho()
		{
			return GP > 0 && Minutes > 0 ? P * 60.0 / (GP * Minutes) : 0;
		}

		// Shots per 60 minutes of ice time.
		public double STeho()
		{
			return GP > 0 && Minutes > 0 ? Shots * 60.0 / (GP * Minutes) : 0;
		}

		internal static int Luku(string s)
		{
			int tulos;
			if (s != null && Int32.TryParse(s.Trim().Replace(",", ""), NumberStyles.AllowLeadingSign, CultureInfo.InvariantCulture, out tulos))
			{
				return tulos;
			}
			return (int)Math.Round(Desimaali(s));
		}

		internal static double Desimaali(string s)
		{
			double tulos;
			if (s != null && Double.TryParse(s.Trim().Replace(",", ""), NumberStyles.Float, CultureInfo.InvariantCulture, out tulos))
			{
				return tulos;
			}
			return 0;
		}

		// "18:30" is minutes and seconds; a plain number is minutes.
		internal static double Minuutit(string s)
		{
			if (s != null && s.Contains(":"))
			{
				string[] osat = s.Split(':');
				return Desimaali(osat[0]) + Desimaali(osat[1]) / 60.0;
			}
			return Desimaali(s);
		}
	}

	/// <summary>
	/// One goalie's NHL season line from the NHLstats download (NHLstatsG.xml).
	/// </summary>
	public class NHLTilastoG
	{
		public string FirstName = "";
		public string LastName = "";
		public string ID = "";
		public string NHLTeam = "";
		public string AHFTeam = "";
		public int GP;
		public int W;
		public int L;
		public int OTL;
		public int SA;
		public int GA;
		public decimal GAA;
		public decimal Pros;
		public int SO;
		public int PIM;
		public string TOI = "";
		public decimal IRSV;

		public NHLTilastoG()
		{
		}

		public NHLTilastoG(string name, string ID, string GP, string W, string L, string OTL, string SA, string GA,
			string GAA, string SVPros, string SO, string PIM, string TOI, string team)
		{
			int vali = name.IndexOf(" ");
			FirstName = vali < 0 ? name : name.Substring(0, vali);
			LastName = vali < 0 ? "" : name.Substring(vali + 1);
			this.ID = ID;
			NHLTeam = team;
			this.GP = NHLTilasto.Luku(GP);
			this.W = NHLTilasto.Luku(W);
			this.L = NHLTilasto.Luku(L);
			this.OTL = NHLTilasto.Luku(OTL);
			this.SA = NHLTilasto.Luku(SA);
			this.GA = NHLTilasto.Luku(GA);
			this.GAA = (decimal)NHLTilasto.Desimaali(GAA);
			this.Pros = (decimal)NHLTilasto.Desimaali(SVPros);
			this.SO = NHLTilasto.Luku(SO);
			this.PIM = NHLTilasto.Luku(PIM);
			this.TOI = TOI;
			IRSV = this.SA > 0 ? (decimal)(this.SA - this.GA) / this.SA : 0;
		}

		public string Name()
		{
			return FirstName + " " + LastName;
		}

		public override string ToString()
		{
			return Name();
		}

		// Total ice time as m:ss.
		public string Aika()
		{
			int sekunnit = (int)Math.Round(NHLTilasto.Minuutit(TOI) * 60);
			return (sekunnit / 60).ToString() + ":" + (sekunnit % 60).ToString("00");
		}

		/// <summary>
		/// Save percentage weighed towards the league average: 500 shots at the league rate
		/// (totalSA, totalGA over all goalies) are added, so small samples stay near the average.
		/// </summary>
		public void setIRSV(int totalSA, int totalGA)
		{
			decimal liiga = totalSA > 0 ? (decimal)(totalSA - totalGA) / totalSA : 0;
			IRSV = ((SA - GA) + liiga * 500) / (SA + 500);
		}
	}
}
