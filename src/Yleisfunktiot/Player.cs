using System;

namespace Yleisfunktiot
{
	/// <summary>
	/// A skater and his card. Stored by XmlSerializer (Pelaajat.xml) and, inside
	/// TallennusTiedosto, by BinaryFormatter.
	/// Card encoding:
	///  Kortti  11 rows (white sum 2..12) of 6 three-character cells (blue 1..6), each followed by a space:
	///          24 characters, so the match window highlights a cell at (blue-1)*4 + 25*(sum-2).
	///  OE      11 rows of two characters: penalty code for an odd / even blue die.
	///  PassMat 8 position codes: red 1..5, red 6, pp, pk (see Syotto).
	///  Position codes: LW C RW LD RD 6th G.
	///  Pelipaikka: positions separated by '/': LW, C, RW, F (any forward), LD, RD, D (either D).
	///  Badges are the Arvo* fields; the methods A() ... DDefPP() return them.
	///  Codes ("b-s" or "b-s-r", empty = never) are read with KoodiNum.
	/// </summary>
	[Serializable]
	public class Player
	{
		public string FirstName = "";
		public string LastName = "";
		public string ID = "";
		public string Pelipaikka = "";
		public Joukkue NykyinenJoukkue = new Joukkue();

		public string[] Kortti = new string[0];
		public string[] OE = new string[0];
		public string[] PassMat = { "", "", "", "", "", "", "", "" };
		/// <summary>Card value row; starts with "D/C" (ArvoD "/" ArvoCl), at least 3 characters.</summary>
		public string Arvorivi = "0/0";
		public string Tilastorivi = "";
		public string MuutArvot = "";

		public string Nkoodi = "";
		public string Pkoodi = "";
		public string Dkoodi = "";
		public string Skoodi = "";
		public string MCkoodi = "";

		public int MI;
		public int MA;
		public int GM;
		public int AS;
		public int BA;
		public int INS;
		public int MIN;
		public int GP;

		public int ArvoA;
		public int ArvoAA;
		public int ArvoB;
		public int ArvoFC;
		public int ArvoTahti;
		public int ArvoI;
		public bool ArvoS;
		public bool ArvoSha;
		public int ArvoPass;
		public int ArvoD;
		public int ArvoCl;
		public int ArvoDDef;
		public int ArvoDDefPP;

		/// <summary>This game's statistics; not part of Pelaajat.xml.</summary>
		[System.Xml.Serialization.XmlIgnore]
		public PelaajanPeliTilasto Tilasto = new PelaajanPeliTilasto();

		public Player()
		{
		}

		public string Name()
		{
			return FirstName + " " + LastName;
		}

		public override string ToString()
		{
			return Name();
		}

		private bool OnPaikka(string koodi)
		{
			if (Pelipaikka == null) return false;
			foreach (string osa in Pelipaikka.Split('/', ',', ' '))
				if (osa.Trim().ToUpperInvariant() == koodi) return true;
			return false;
		}

		public bool LW() { return OnPaikka("LW") || OnPaikka("F"); }
		public bool C() { return OnPaikka("C") || OnPaikka("F"); }
		public bool RW() { return OnPaikka("RW") || OnPaikka("F"); }
		public bool LD() { return OnPaikka("LD") || OnPaikka("D"); }
		public bool RD() { return OnPaikka("RD") || OnPaikka("D"); }

		public int A() { return ArvoA; }
		public int AA() { return ArvoAA; }
		public int B() { return ArvoB; }
		public int FC() { return ArvoFC; }
		public int Tahti() { return ArvoTahti; }
		public int I() { return ArvoI; }
		public bool S() { return ArvoS; }
		public bool Sha() { return ArvoSha; }
		public int Pass() { return ArvoPass; }
		public int D() { return ArvoD; }
		public int Cl() { return ArvoCl; }
		public int DDef() { return ArvoDDef; }
		public int DDefPP() { return ArvoDDefPP; }

		public int[] MCkoodiNum() { return KoodiNum(MCkoodi); }

		/// <summary>
		/// Receiver of a pass by the red die: 1-5 PassMat[0..4]; 6 goes to the sixth skater when
		/// the passer's team has one, else PassMat[6] on the power play, PassMat[7] short-handed
		/// and PassMat[5] at even strength.
		/// </summary>
		public Paikka Syotto(int pun, int omaPlkm, int vastPlkm, bool omaKuudes)
		{
			if (pun >= 1 && pun <= 5) return PassMatPaikka(pun - 1);
			if (omaKuudes) return Paikka.Sixth;
			if (omaPlkm > vastPlkm) return PassMatPaikka(6);
			if (omaPlkm < vastPlkm) return PassMatPaikka(7);
			return PassMatPaikka(5);
		}

		private Paikka PassMatPaikka(int i)
		{
			if (PassMat == null || i >= PassMat.Length) return Paikka.C;
			return PaikkaKoodista(PassMat[i]);
		}

		/// <summary>How many playoff games the player may play (from NHL games).</summary>
		public PlayOffSysteemi PudotusPeliSysteemi()
		{
			PlayOffSysteemi p = new PlayOffSysteemi();
			p.GP = GP;
			return p;
		}

		/// <summary>AHF regular-season games allowed: 48 x GP / 82, from 10 NHL games up.</summary>
		public int AHFGP()
		{
			return GP >= 10 ? (int)Math.Round(48 * (double)GP / 82) : 0;
		}

		/// <summary>A square on the bench: the shift has ended.</summary>
		public void LisaaVaihtoRuutu()
		{
			Tilasto.Vaihtoruudut += 1;
			Tilasto.Vuororuudut = 0;
			Tilasto.NytLahteeVainPuolikasRuutu = false;
			Tilasto.PuolikasKirjattu = false;
		}

		/// <summary>
		/// A square on the ice: the bench count starts again and the shift grows. A half square
		/// (the flag) is credited once; the next square on the ice clears the flag.
		/// </summary>
		public void VahennaRuutu()
		{
			Tilasto.Vaihtoruudut = 0;
			Tilasto.Vuororuudut += 1;
			if (Tilasto.NytLahteeVainPuolikasRuutu)
			{
				if (Tilasto.PuolikasKirjattu)
				{
					Tilasto.NytLahteeVainPuolikasRuutu = false;
					Tilasto.PuolikasKirjattu = false;
				}
				else Tilasto.PuolikasKirjattu = true;
			}
		}

		/// <summary>The intermission rests everybody (one square = 24 s; 18 minutes).</summary>
		public void EraTaukoMuutokset()
		{
			Tilasto.Vaihtoruudut += 45;
			Tilasto.Vuororuudut = 0;
			Tilasto.NytLahteeVainPuolikasRuutu = false;
			Tilasto.PuolikasKirjattu = false;
		}

		/// <summary>The short pause before a regular-season overtime (2 minutes).</summary>
		public void JatkoEraRuutuLisays()
		{
			Tilasto.Vaihtoruudut += 5;
			Tilasto.Vuororuudut = 0;
		}

		/// <summary>"LW", "C", "RW", "LD", "RD", "6th", "G" to a Paikka; anything else is C.</summary>
		public static Paikka PaikkaKoodista(string koodi)
		{
			switch ((koodi ?? "").Trim().ToUpperInvariant())
			{
				case "LW": return Paikka.Left;
				case "RW": return Paikka.Right;
				case "LD": return Paikka.DefLeft;
				case "RD": return Paikka.DefRight;
				case "6TH":
				case "6": return Paikka.Sixth;
				case "G": return Paikka.Goalie;
				default: return Paikka.C;
			}
		}

		/// <summary>
		/// A dice code "blue-sum", "blue-sum-red" or "blue-sum(red)" to int[3]; an empty code is
		/// {0,0,0} (never). Read as every rule class reads codes (KoodiMuunnokset.Koodi).
		/// </summary>
		public static int[] KoodiNum(string koodi)
		{
			return KoodiMuunnokset.Koodi(koodi);
		}
	}
}
