/*
 * Holds one goal's record. Each constructor copies the scorer's first and last name and the time
 * text. The overloads add one or two assisters by their Name() result, each either a skater or a
 * goalie.
 */
using System;

namespace Yleisfunktiot
{
	/// <summary>One goal: period, score after it, scorer, assisters and time.</summary>
	[Serializable]
	public class MaaliTilasto
	{
		public int Era, GH, GV;
		public string FirstName = "";
		public string LastName = "";
		public string Syottaja1 = "";
		public string Syottaja2 = "";
		public string Tekoaika = "";
		public string MaalivahtiItsella = "";
		public string MaalivahtiVastustajalla = "";
		/// <summary>
		/// No constructor sets these flags; they start false and are set by the caller.
		/// </summary>
		public bool GW, GT, PP, SH, PS, WG, EN, FG, OT;

		public MaaliTilasto(int era, int gh, int gv, Player tekija, Aika aika)
		{
			Era = era;
			GH = gh;
			GV = gv;
			FirstName = tekija.FirstName;
			LastName = tekija.LastName;
			Tekoaika = aika.Teksti();
		}

		/// <summary>
		/// Chains to the base constructor first, so the scorer, score and time are always set;
		/// assister fields that are not given stay empty strings.
		/// </summary>
		public MaaliTilasto(int era, int gh, int gv, Player tekija, Player syottaja, Aika aika)
			: this(era, gh, gv, tekija, aika)
		{
			Syottaja1 = syottaja.Name();
		}

		/// <summary>The goalie as the only assister.</summary>
		public MaaliTilasto(int era, int gh, int gv, Player tekija, Goalie syottaja, Aika aika)
			: this(era, gh, gv, tekija, aika)
		{
			Syottaja1 = syottaja.Name();
		}

		public MaaliTilasto(int era, int gh, int gv, Player tekija, Player syottaja1, Player syottaja2, Aika aika)
			: this(era, gh, gv, tekija, aika)
		{
			Syottaja1 = syottaja1.Name();
			Syottaja2 = syottaja2.Name();
		}

		/// <summary>A skater and the goalie as assisters.</summary>
		public MaaliTilasto(int era, int gh, int gv, Player tekija, Player syottaja1, Goalie syottaja2, Aika aika)
			: this(era, gh, gv, tekija, aika)
		{
			Syottaja1 = syottaja1.Name();
			Syottaja2 = syottaja2.Name();
		}
	}
}
