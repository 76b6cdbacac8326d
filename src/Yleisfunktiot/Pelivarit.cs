using System;
using System.Drawing;

namespace Yleisfunktiot
{
	/// <summary>
	/// Colours, info text and font of one player in the line menus. The player may be null or
	/// an empty placeholder (FirstName ""). The callers decide when a player is out of position
	/// and then use the VaaranPaikan colours.
	/// </summary>
	public class Pelivarit
	{
		private Player Pelaaja;
		private Color Tausta;
		private Font Fontti;
		private bool Oikea;

		public Pelivarit(Player pelaaja, Color tausta, Font fontti)
		{
			Pelaaja = pelaaja;
			Tausta = tausta;
			Fontti = fontti;
			Oikea = pelaaja != null && !String.IsNullOrEmpty(pelaaja.FirstName);
		}

		// "D/Cl" followed by the rest of the value row, as the match screen writes it.
		public string PelaajanInfoTeksti()
		{
			if (!Oikea)
			{
				return "";
			}
			string rivi = Pelaaja.Arvorivi ?? "";
			return Pelaaja.D() + "/" + Pelaaja.Cl() + (rivi.Length > 3 ? rivi.Substring(3) : "");
		}

		public Font OutputFontti()
		{
			return Fontti;
		}

		public Color PelaajanTekstiVari()
		{
			return Color.Black;
		}

		public Color PelaajanTaustaVari()
		{
			return Tausta;
		}

		// Wrong position: blue text on the Info background.
		public Color VaaranPaikanTekstiVari()
		{
			return Color.Blue;
		}

		public Color VaaranPaikanTaustaVari()
		{
			return SystemColors.Info;
		}

		// A player who has not played yet in this game is marked.
		public Color PeliAjanTekstiVari()
		{
			return EiPelannut() ? Color.DimGray : Color.Black;
		}

		public Color PeliAjanTaustaVari()
		{
			return EiPelannut() ? Color.LightYellow : Tausta;
		}

		// The shift-time background warms as the shift grows (one square = 24 s).
		public Color VaihtoAjanTaustaVari()
		{
			if (!Oikea || Pelaaja.Tilasto == null)
			{
				return Tausta;
			}
			decimal ruudut = Pelaaja.Tilasto.PelaajanVaihtoAika().Ruudut();
			if (ruudut >= 6)
			{
				return Color.LightCoral;
			}
			if (ruudut >= 4)
			{
				return Color.SandyBrown;
			}
			if (ruudut >= 2)
			{
				return Color.Khaki;
			}
			return Tausta;
		}

		private bool EiPelannut()
		{
			return Oikea && Pelaaja.Tilasto != null && Pelaaja.Tilasto.PelaajanPeliAika().Ruudut() <= 0m;
		}
	}
}
