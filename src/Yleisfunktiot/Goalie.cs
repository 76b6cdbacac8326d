using System;

namespace Yleisfunktiot
{
	/// <summary>
	/// A goalie and his card. Stored by XmlSerializer (Maalivahdit.xml) and, inside
	/// TallennusTiedosto, by BinaryFormatter.
	/// Kortti and OE as for a skater. RBND: position codes for red 1..5 (the rebound goes to
	/// that player; red 6 stays with the goalie). ROLL: position codes for red 1..6 (Roll).
	/// ASkoodi, MCkoodi, GMkoodi: dice codes "blue-sum[-red]" (empty = never).
	/// IRPC, SVPC, Mins, Shots, Goals, AVG: card texts ("0.915", "2.45").
	/// </summary>
	[Serializable]
	public class Goalie
	{
		public string FirstName = "";
		public string LastName = "";
		public string ID = "";
		public Joukkue NykyinenJoukkue = new Joukkue();

		public string[] Kortti = new string[0];
		public string[] OE = new string[0];
		public string[] RBND = { "", "", "", "", "" };
		public string[] ROLL = { "", "", "", "", "", "" };

		public string ASkoodi = "";
		public string MCkoodi = "";
		public string GMkoodi = "";

		public string IRPC = "";
		public string SVPC = "";
		public string Mins = "";
		public string Shots = "";
		public string Goals = "";
		public string AVG = "";

		public int GP;

		/// <summary>This game's statistics; not part of Maalivahdit.xml.</summary>
		[System.Xml.Serialization.XmlIgnore]
		public MaalivahdinPeliTilasto Tilasto = new MaalivahdinPeliTilasto();

		public Goalie()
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

		public int[] ASkoodiNum() { return Player.KoodiNum(ASkoodi); }
		public int[] MCkoodiNum() { return Player.KoodiNum(MCkoodi); }
		public int[] GMkoodiNum() { return Player.KoodiNum(GMkoodi); }

		/// <summary>The player who gets the puck after a faceoff roll, by the red die.</summary>
		public Paikka Roll(int red)
		{
			if (ROLL == null || red < 1 || red > ROLL.Length) return Paikka.C;
			return Player.PaikkaKoodista(ROLL[red - 1]);
		}

		/// <summary>Where a rebound goes by the red die: RBND for 1..5, the goalie himself for 6.</summary>
		public Paikka Rebound(int red)
		{
			if (RBND == null || red < 1 || red > RBND.Length) return Paikka.Goalie;
			return Player.PaikkaKoodista(RBND[red - 1]);
		}

		public PlayOffSysteemi PudotusPeliSysteemi()
		{
			PlayOffSysteemi p = new PlayOffSysteemi();
			p.GP = GP;
			return p;
		}

		/// <summary>AHF regular-season games allowed: 48 x GP / 82, from 5 NHL games up.</summary>
		public int AHFGP()
		{
			return GP >= 5 ? (int)Math.Round(48 * (double)GP / 82) : 0;
		}

		/// <summary>One square for the goalie on the ice; half a square when he was pulled.</summary>
		public void RuutuLisays()
		{
			if (!Tilasto.Kentalla && !Tilasto.NytLahteeVainPuolikasRuutu) return;
			Tilasto.Ruudut += Tilasto.NytLahteeVainPuolikasRuutu ? 0.5m : 1.0m;
			Tilasto.NytLahteeVainPuolikasRuutu = false;
		}
	}
}
