using System;
using System.ComponentModel;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Yleisfunktiot;

namespace Peli
{
	public partial class Peli : Form
	{
		/// <summary>
		/// Builds the full text box score, shows it in a dialog and writes it to a text file. The
		/// column layout relies on fixed-width padding, so header strings and field spacing must
		/// change together.
		/// </summary>
		private void TilastoNappi_Click(object sender, EventArgs e)
		{
			TekstiIkkuna tekstiIkkuna = new TekstiIkkuna();
			string text = "";
			// The elapsed-time suffix is shown only while the game is in progress; the final
			// report drops it.
			string text2 = " ajassa " + new Aika(T.Kokonaisruudut, Sek: false).Teksti();
			if (T.Tila == Pelintila.Lopputilasto)
			{
				text2 = "";
			}
			text = string.Concat(text, T.Tilasto.Kotijoukkue.JoukkueenNimi(), " - ", T.Tilasto.Vierasjoukkue.JoukkueenNimi(), text2, Environment.NewLine, Environment.NewLine);
			string text3 = T.Tilasto.Kotijoukkue.Kaupunki() + " " + T.Tilasto.Kotijoukkue.JoukkueenNimi();
			string text4 = T.Tilasto.Vierasjoukkue.Kaupunki() + " " + T.Tilasto.Vierasjoukkue.JoukkueenNimi();
			string text5 = "Maalit";
			string text6 = "";
			string text7;
			string text8;
			// Both team labels are padded to the longer one so that the per-period numbers start
			// in the same column on both rows.
			if (text3.Length > text4.Length)
			{
				text5 = text5.PadRight(text3.Length);
				text6 = text6.PadLeft(text3.Length);
				text7 = text3;
				text8 = text4.PadLeft(text3.Length);
			}
			else
			{
				text5 = text5.PadRight(text4.Length);
				text6 = text6.PadLeft(text4.Length);
				text8 = text4;
				text7 = text3.PadLeft(text4.Length);
			}
			string text9 = "";
			string text10 = "";
			text5 += " ";
			text6 += " ";
			// One column per period entry in the list; the visitor list is indexed by the same
			// count, so both lists must have at least as many entries as the home list.
			for (int i = 0; i < T.Tilasto.JoukkueenPeliTilastoH.MaalitForErittain.Count; i++)
			{
				text5 = text5 + " " + (i + 1).ToString() + "  ";
				text6 += "--- ";
				int num = (int)T.Tilasto.JoukkueenPeliTilastoH.MaalitForErittain[i];
				int num2 = (int)T.Tilasto.JoukkueenPeliTilastoV.MaalitForErittain[i];
				// Each period cell is four characters wide, right-aligned for values up to 99; a
				// value of 100 or more widens the cell and shifts later columns.
				if (num < 10)
				{
					text9 = text9 + "  " + num + " ";
				}
				else
				{
					text9 = text9 + " " + num + " ";
				}
				if (num2 < 10)
				{
					text10 = text10 + "  " + num2 + " ";
				}
				else
				{
					text10 = text10 + " " + num2 + " ";
				}
			}
			text = text + text5 + "Yht" + Environment.NewLine;
			text = text + text6 + "---" + Environment.NewLine;
			string text11 = "";
			string text12 = "";
			// The total column uses the same width rule as the period cells: 7 becomes "  7" and
			// 12 becomes " 12".
			if (T.MaalitH >= 10)
			{
				text11 = " " + T.MaalitH;
			}
			else
			{
				text11 = "  " + T.MaalitH;
			}
			if (T.MaalitV >= 10)
			{
				text12 = " " + T.MaalitV;
			}
			else
			{
				text12 = "  " + T.MaalitV;
			}
			text = text + text7 + text9 + text11 + Environment.NewLine;
			text = text + text8 + text10 + text12 + Environment.NewLine + Environment.NewLine;
			text5 = "Vedot";
			text6 = "";
			if (text3.Length > text4.Length)
			{
				text5 = text5.PadRight(text3.Length);
				text6 = text6.PadLeft(text3.Length);
				text7 = text3;
				text8 = text4.PadLeft(text3.Length);
			}
			else
			{
				text5 = text5.PadRight(text4.Length);
				text6 = text6.PadLeft(text4.Length);
				text8 = text4;
				text7 = text3.PadLeft(text4.Length);
			}
			text9 = "";
			text10 = "";
			text5 += " ";
			text6 += " ";
			for (int j = 0; j < T.Tilasto.JoukkueenPeliTilastoH.VedotForErittain.Count; j++)
			{
				text5 = text5 + " " + (j + 1).ToString() + "  ";
				text6 += "--- ";
				int num3 = (int)T.Tilasto.JoukkueenPeliTilastoH.VedotForErittain[j];
				int num4 = (int)T.Tilasto.JoukkueenPeliTilastoV.VedotForErittain[j];
				if (num3 < 10)
				{
					text9 = text9 + "  " + num3 + " ";
				}
				else
				{
					text9 = text9 + " " + num3 + " ";
				}
				if (num4 < 10)
				{
					text10 = text10 + "  " + num4 + " ";
				}
				else
				{
					text10 = text10 + " " + num4 + " ";
				}
			}
			text = text + text5 + "Yht" + Environment.NewLine;
			text = text + text6 + "---" + Environment.NewLine;
			text11 = "";
			text12 = "";
			if (T.VedotH >= 10)
			{
				text11 = " " + T.VedotH;
			}
			else
			{
				text11 = "  " + T.VedotH;
			}
			if (T.VedotV >= 10)
			{
				text12 = " " + T.VedotV;
			}
			else
			{
				text12 = "  " + T.VedotV;
			}
			text = text + text7 + text9 + text11 + Environment.NewLine;
			text = text + text8 + text10 + text12 + Environment.NewLine + Environment.NewLine;
			text5 = "Vaaralliset";
			text6 = "";
			if (text3.Length > text4.Length)
			{
				text5 = text5.PadRight(text3.Length);
				text6 = text6.PadLeft(text3.Length);
				text7 = text3;
				text8 = text4.PadLeft(text3.Length);
			}
			else
			{
				text5 = text5.PadRight(text4.Length);
				text6 = text6.PadLeft(text4.Length);
				text8 = text4;
				text7 = text3.PadLeft(text4.Length);
			}
			text9 = "";
			text10 = "";
			text5 += " ";
			text6 += " ";
			for (int k = 0; k < T.Tilasto.JoukkueenPeliTilastoH.VaaratForErittain.Count; k++)
			{
				text5 = text5 + " " + (k + 1).ToString() + "  ";
				text6 += "--- ";
				int num5 = (int)T.Tilasto.JoukkueenPeliTilastoH.VaaratForErittain[k];
				int num6 = (int)T.Tilasto.JoukkueenPeliTilastoV.VaaratForErittain[k];
				if (num5 < 10)
				{
					text9 = text9 + "  " + num5 + " ";
				}
				else
				{
					text9 = text9 + " " + num5 + " ";
				}
				if (num6 < 10)
				{
					text10 = text10 + "  " + num6 + " ";
				}
				else
				{
					text10 = text10 + " " + num6 + " ";
				}
			}
			text = text + text5 + "Yht" + Environment.NewLine;
			text = text + text6 + "---" + Environment.NewLine;
			text11 = "";
			text12 = "";
			if (T.VaaratH >= 10)
			{
				text11 = " " + T.VaaratH;
			}
			else
			{
				text11 = "  " + T.VaaratH;
			}
			if (T.VaaratV >= 10)
			{
				text12 = " " + T.VaaratV;
			}
			else
			{
				text12 = "  " + T.VaaratV;
			}
			text = text + text7 + text9 + text11 + Environment.NewLine;
			text = text + text8 + text10 + text12 + Environment.NewLine + Environment.NewLine;
			text = text + "Ylivoimat:" + Environment.NewLine;
			// Shown as power-play goals over power-play count, for example 1/4.
			text = text + T.Tilasto.Kotijoukkue.Lyhytnimi + ": " + T.Tilasto.JoukkueenPeliTilastoH.YlivoimamaalitFor + "/" + T.Tilasto.JoukkueenPeliTilastoH.Ylivoimien2Maara + Environment.NewLine;
			text = text + T.Tilasto.Vierasjoukkue.Lyhytnimi + ": " + T.Tilasto.JoukkueenPeliTilastoV.YlivoimamaalitFor + "/" + T.Tilasto.JoukkueenPeliTilastoV.Ylivoimien2Maara + Environment.NewLine + Environment.NewLine;
			text = text + "Maalit:" + Environment.NewLine;
			for (int l = 0; l < T.Tilasto.Maalit.Count; l++)
			{
				MaaliTilasto maaliTilasto = (MaaliTilasto)T.Tilasto.Maalit[l];
				text = text + maaliTilasto.Tekoaika.PadLeft(5) + " ";
				text = text + maaliTilasto.GH + " - " + maaliTilasto.GV + " ";
				text = text + maaliTilasto.FirstName + " " + maaliTilasto.LastName;
				// Assists are printed only when the first assister is non-empty; a second assister
				// without a first one is never shown.
				if (maaliTilasto.Syottaja1 != "")
				{
					text = text + " (" + maaliTilasto.Syottaja1;
					if (maaliTilasto.Syottaja2 != "")
					{
						text = text + ", " + maaliTilasto.Syottaja2 + ")";
					}
					else
					{
						text += ")";
					}
				}
				// Game-winning takes precedence over game-tying, and power-play over short-handed,
				// so at most one tag of each pair appears.
				if (maaliTilasto.GW)
				{
					text += " GW";
				}
				else if (maaliTilasto.GT)
				{
					text += " GT";
				}
				if (maaliTilasto.PP)
				{
					text += " PP";
				}
				else if (maaliTilasto.SH)
				{
					text += " SH";
				}
				if (maaliTilasto.PS)
				{
					text += " PS";
				}
				if (maaliTilasto.WG)
				{
					text += " WG";
				}
				if (maaliTilasto.EN)
				{
					text += " EN";
				}
				text = text + Environment.NewLine;
			}
			text = text + Environment.NewLine;
			text = text + "Jäähyt:" + Environment.NewLine;
			for (int m = 0; m < T.Tilasto.Penat.Count; m++)
			{
				PenaTilasto penaTilasto = (PenaTilasto)T.Tilasto.Penat[m];
				text = text + penaTilasto.Tekoaika.PadLeft(5) + " ";
				text = text + penaTilasto.PelaajanJoukkue.Lyhytnimi + " ";
				text = text + penaTilasto.Pelaaja + ", ";
				// Penalty types not listed add no length text, leaving the line ending with the
				// comma after the player name.
				text = penaTilasto.Penantyyppi switch
				{
					Penaluokka.TwoPlus2 => text + "2+2 min", 
					Penaluokka.TwoPlus2Plus10 => text + "2+2+10 min", 
					Penaluokka.GameMisconduct => text + "Pelirangaistus", 
					Penaluokka.TenMinutesPlusMF => text + "10 min + Pelirangaistus", 
					Penaluokka.FivePlusMF => text + "5 min + Pelirangaistus", 
					Penaluokka.FivePlusMF2 => text + "5 min + Pelirangaistus", 
					Penaluokka.FiveMinutes => text + "5 min", 
					Penaluokka.FivePlus2 => text + "5+2 min", 
					Penaluokka.FivePlus2PlusMF => text + "5+2 min + Pelirangaistus", 
					Penaluokka.FivePlus2Plus10 => text + "5+2+10 min", 
					Penaluokka.FivePlus2Plus10PlusMF => text + "5+2+10 min + Pelirangaistus", 
					Penaluokka.FivePlus10 => text + "5+10 min", 
					Penaluokka.FivePlus10PlusMF => text + "5+10 min + Pelirangaistus", 
					Penaluokka.MatchPenalty => text + "Ottelurangaistus", 
					Penaluokka.TenMinutesPlusMP => text + "10 min + Ottelurangaistus", 
					Penaluokka.TwoMinutes => text + "2 min", 
					Penaluokka.TwoPlus10 => text + "2+10 min", 
					Penaluokka.TenMinutees => text + "10 min", 
					Penaluokka.FivePlusMP => text + "5 min + Ottelurangaistus", 
					Penaluokka.FivePlus10PlusMP => text + "5+10 min + Ottelurangaistus", 
					_ => text, 
				};
				text += Environment.NewLine;
			}
			text += Environment.NewLine;
			// The injury section and its heading appear only when there is at least one injured
			// player.
			if (T.Tilasto.Loukkaantuneet.Count > 0)
			{
				text = text + "Loukkaantuneet:" + Environment.NewLine;
				for (int n = 0; n < T.Tilasto.Loukkaantuneet.Count; n++)
				{
					string text13 = text;
					object obj = T.Tilasto.Loukkaantuneet[n];
					text = text13 + obj.ToString() + Environment.NewLine;
				}
				text += Environment.NewLine;
			}
			// Widest name across both teams' skaters and all four listed goalies, so every name
			// column in both tables lines up with the headers.
			int num7 = 0;
			for (int num8 = 0; num8 < T.Tilasto.JoukkueenPeliTilastoH.PelaajienTilastot.Count; num8++)
			{
				PelaajanPeliTilasto pelaajanPeliTilasto = (PelaajanPeliTilasto)T.Tilasto.JoukkueenPeliTilastoH.PelaajienTilastot[num8];
				string text14 = pelaajanPeliTilasto.LastName + ", " + pelaajanPeliTilasto.FirstName;
				if (text14.Length > num7)
				{
					num7 = text14.Length;
				}
			}
			for (int num9 = 0; num9 < T.Tilasto.JoukkueenPeliTilastoV.PelaajienTilastot.Count; num9++)
			{
				PelaajanPeliTilasto pelaajanPeliTilasto2 = (PelaajanPeliTilasto)T.Tilasto.JoukkueenPeliTilastoV.PelaajienTilastot[num9];
				string text15 = pelaajanPeliTilasto2.LastName + ", " + pelaajanPeliTilasto2.FirstName;
				if (text15.Length > num7)
				{
					num7 = text15.Length;
				}
			}
			if (KokoonpanoH.AloittavaMaalivahti.Name().Length > num7)
			{
				num7 = KokoonpanoH.AloittavaMaalivahti.Name().Length;
			}
			if (KokoonpanoH.VaraMaalivahti.Name().Length > num7)
			{
				num7 = KokoonpanoH.VaraMaalivahti.Name().Length;
			}
			if (KokoonpanoV.AloittavaMaalivahti.Name().Length > num7)
			{
				num7 = KokoonpanoV.AloittavaMaalivahti.Name().Length;
			}
			if (KokoonpanoV.VaraMaalivahti.Name().Length > num7)
			{
				num7 = KokoonpanoV.VaraMaalivahti.Name().Length;
			}
			// Names are padded to the widest length plus two before the time columns.
			text += T.Tilasto.Kotijoukkue.KutsumaNimi().PadRight(num7 + 2);
			text += " Aika    PP     SH    G   A   P  PIM  +/-  PP  SH  FG  GW  GT  WG  EN  OT  PS PSG  SH  IR";
			text += Environment.NewLine;
			for (int num10 = 0; num10 < T.Tilasto.JoukkueenPeliTilastoH.PelaajienTilastot.Count; num10++)
			{
				PelaajanPeliTilasto pelaajanPeliTilasto3 = (PelaajanPeliTilasto)T.Tilasto.JoukkueenPeliTilastoH.PelaajienTilastot[num10];
				string text16 = pelaajanPeliTilasto3.LastName + ", " + pelaajanPeliTilasto3.FirstName;
				text += text16.PadRight(num7 + 2);
				// Total ice time is the sum of even-strength, power-play and short-handed time.
				text = text + new Aika(pelaajanPeliTilasto3.RuudutTasa + pelaajanPeliTilasto3.RuudutPP + pelaajanPeliTilasto3.RuudutSH, Sek: false).Teksti().PadLeft(5) + "  ";
				text = text + new Aika(pelaajanPeliTilasto3.RuudutPP, Sek: false).Teksti().PadLeft(5) + "  ";
				text = text + new Aika(pelaajanPeliTilasto3.RuudutSH, Sek: false).Teksti().PadLeft(5) + "  ";
				text = text + pelaajanPeliTilasto3.G.ToString().PadLeft(2) + "  ";
				text = text + pelaajanPeliTilasto3.A.ToString().PadLeft(2) + "  ";
				text = text + (pelaajanPeliTilasto3.G + pelaajanPeliTilasto3.A).ToString().PadLeft(2) + "   ";
				text = text + pelaajanPeliTilasto3.PIM().ToString().PadLeft(2) + "  ";
				// Plus and minus are printed as separate counts, for example 2/1, not as a net
				// value.
				text = text + pelaajanPeliTilasto3.Plus + "/";
				text = text + pelaajanPeliTilasto3.Miinus + "   ";
				text = text + pelaajanPeliTilasto3.PP + "   ";
				text = text + pelaajanPeliTilasto3.SH + "   ";
				text = text + pelaajanPeliTilasto3.FG + "   ";
				text = text + pelaajanPeliTilasto3.GW + "   ";
				text = text + pelaajanPeliTilasto3.GT + "   ";
				text = text + pelaajanPeliTilasto3.WG + "   ";
				text = text + pelaajanPeliTilasto3.EN + "   ";
				text = text + pelaajanPeliTilasto3.OT + "   ";
				text = text + pelaajanPeliTilasto3.PS + "   ";
				text = text + pelaajanPeliTilasto3.PSG + "   ";
				text = text + pelaajanPeliTilasto3.Shots + "   ";
				text += pelaajanPeliTilasto3.IRShots;
				text += Environment.NewLine;
			}
			text += Environment.NewLine;
			text += T.Tilasto.Vierasjoukkue.KutsumaNimi().PadRight(num7 + 2);
			text += " Aika    PP     SH    G   A   P  PIM  +/-  PP  SH  FG  GW  GT  WG  EN  OT  PS PSG  SH  IR";
			text += Environment.NewLine;
			for (int num11 = 0; num11 < T.Tilasto.JoukkueenPeliTilastoV.PelaajienTilastot.Count; num11++)
			{
				PelaajanPeliTilasto pelaajanPeliTilasto4 = (PelaajanPeliTilasto)T.Tilasto.JoukkueenPeliTilastoV.PelaajienTilastot[num11];
				string text17 = pelaajanPeliTilasto4.LastName + ", " + pelaajanPeliTilasto4.FirstName;
				text += text17.PadRight(num7 + 2);
				text = text + new Aika(pelaajanPeliTilasto4.RuudutTasa + pelaajanPeliTilasto4.RuudutPP + pelaajanPeliTilasto4.RuudutSH, Sek: false).Teksti().PadLeft(5) + "  ";
				text = text + new Aika(pelaajanPeliTilasto4.RuudutPP, Sek: false).Teksti().PadLeft(5) + "  ";
				text = text + new Aika(pelaajanPeliTilasto4.RuudutSH, Sek: false).Teksti().PadLeft(5) + "  ";
				text = text + pelaajanPeliTilasto4.G.ToString().PadLeft(2) + "  ";
				text = text + pelaajanPeliTilasto4.A.ToString().PadLeft(2) + "  ";
				text = text + (pelaajanPeliTilasto4.G + pelaajanPeliTilasto4.A).ToString().PadLeft(2) + "   ";
				text = text + pelaajanPeliTilasto4.PIM().ToString().PadLeft(2) + "  ";
				text = text + pelaajanPeliTilasto4.Plus + "/";
				text = text + pelaajanPeliTilasto4.Miinus + "   ";
				text = text + pelaajanPeliTilasto4.PP + "   ";
				text = text + pelaajanPeliTilasto4.SH + "   ";
				text = text + pelaajanPeliTilasto4.FG + "   ";
				text = text + pelaajanPeliTilasto4.GW + "   ";
				text = text + pelaajanPeliTilasto4.GT + "   ";
				text = text + pelaajanPeliTilasto4.WG + "   ";
				text = text + pelaajanPeliTilasto4.EN + "   ";
				text = text + pelaajanPeliTilasto4.OT + "   ";
				text = text + pelaajanPeliTilasto4.PS + "   ";
				text = text + pelaajanPeliTilasto4.PSG + "   ";
				text = text + pelaajanPeliTilasto4.Shots + "   ";
				text += pelaajanPeliTilasto4.IRShots;
				text += Environment.NewLine;
			}
			text += Environment.NewLine;
			// The goalie header is padded two more than the name column so its labels line up over
			// the wider time field.
			text += T.Tilasto.Kotijoukkue.KutsumaNimi().PadRight(num7 + 4);
			text = text + "MIN  W L T OTW OTL SA SV GA   SV% IRSA IRSV% PIM AS SO PS PSG EN" + Environment.NewLine;
			MaalivahdinPeliTilasto aloittavanMokenTilasto = T.Tilasto.JoukkueenPeliTilastoH.AloittavanMokenTilasto;
			string text18 = aloittavanMokenTilasto.LastName + ", " + aloittavanMokenTilasto.FirstName;
			text += text18.PadRight(num7 + 2);
			text = text + new Aika(aloittavanMokenTilasto.Ruudut, Sek: false).Teksti().PadLeft(5) + "  ";
			text = text + aloittavanMokenTilasto.W + " ";
			text = text + aloittavanMokenTilasto.L + " ";
			text = text + aloittavanMokenTilasto.T + "  ";
			text = text + aloittavanMokenTilasto.OTW + "   ";
			text = text + aloittavanMokenTilasto.OTL + "  ";
			text = text + aloittavanMokenTilasto.SA.ToString().PadLeft(2) + " ";
			// Saves are shots against minus goals against, so 30 shots with 3 goals prints 27.
			text = text + (aloittavanMokenTilasto.SA - aloittavanMokenTilasto.GA).ToString().PadLeft(2) + " ";
			text = text + aloittavanMokenTilasto.GA.ToString().PadLeft(2) + " ";
			// SV% defaults to 0.0 when no shots were faced, so a goalie who faced none shows 0.0
			// rather than dividing by zero; the scale of 1 keeps one decimal place in the printed
			// value.
			decimal num12 = new decimal(0, 0, 0, isNegative: false, 1);
			if (aloittavanMokenTilasto.SA > 0)
			{
				// Save percentage is computed in decimal before scaling, so 28 shots with 2 goals
				// gives (28 - 2) / 28 = 0.92857..., which becomes 92.9 after multiplying by 100
				// and rounding to one place.
				num12 = ((decimal)aloittavanMokenTilasto.SA - (decimal)aloittavanMokenTilasto.GA) / (decimal)aloittavanMokenTilasto.SA;
			}
			num12 = Math.Round(num12 * 100m, 1);
			text = text + num12.ToString().PadLeft(5) + "   ";
			text = text + aloittavanMokenTilasto.IRSA.ToString().PadLeft(2) + " ";
			// Reset to the 0.0 default before the dangerous-chance ratio, otherwise a goalie with
			// no such shots would show the previous save percentage.
			num12 = new decimal(0, 0, 0, isNegative: false, 1);
			if (aloittavanMokenTilasto.IRSA > 0)
			{
				// This uses all goals against, not only goals from dangerous chances, as the
				// numerator's subtrahend, so with 10 dangerous shots and 2 goals it shows 80.0
				// even if one goal came from an ordinary shot.
				num12 = ((decimal)aloittavanMokenTilasto.IRSA - (decimal)aloittavanMokenTilasto.GA) / (decimal)aloittavanMokenTilasto.IRSA;
			}
			num12 = Math.Round(num12 * 100m, 1);
			text = text + num12.ToString().PadLeft(5) + "  ";
			text = text + aloittavanMokenTilasto.PIM().ToString().PadLeft(2) + "  ";
			text = text + aloittavanMokenTilasto.A + "  ";
			text = text + aloittavanMokenTilasto.SO + "  ";
			text = text + aloittavanMokenTilasto.PSA + "   ";
			text = text + aloittavanMokenTilasto.PSGA + "  ";
			text += aloittavanMokenTilasto.EN;
			text += Environment.NewLine;
			// The backup goalie row appears only if he played any time.
			if (T.Tilasto.JoukkueenPeliTilastoH.VaraMokenTilasto.Ruudut > 0m)
			{
				aloittavanMokenTilasto = T.Tilasto.JoukkueenPeliTilastoH.VaraMokenTilasto;
				text18 = aloittavanMokenTilasto.LastName + ", " + aloittavanMokenTilasto.FirstName;
				text += text18.PadRight(num7 + 2);
				text = text + new Aika(aloittavanMokenTilasto.Ruudut, Sek: false).Teksti().PadLeft(5) + "  ";
				text = text + aloittavanMokenTilasto.W + " ";
				text = text + aloittavanMokenTilasto.L + " ";
				text = text + aloittavanMokenTilasto.T + "  ";
				text = text + aloittavanMokenTilasto.OTW + "   ";
				text = text + aloittavanMokenTilasto.OTL + "  ";
				text = text + aloittavanMokenTilasto.SA.ToString().PadLeft(2) + " ";
				text = text + (aloittavanMokenTilasto.SA - aloittavanMokenTilasto.GA).ToString().PadLeft(2) + " ";
				text = text + aloittavanMokenTilasto.GA.ToString().PadLeft(2) + " ";
				num12 = new decimal(0, 0, 0, isNegative: false, 1);
				if (aloittavanMokenTilasto.SA > 0)
				{
					num12 = ((decimal)aloittavanMokenTilasto.SA - (decimal)aloittavanMokenTilasto.GA) / (decimal)aloittavanMokenTilasto.SA;
				}
				num12 = Math.Round(num12 * 100m, 1);
				text = text + num12.ToString().PadLeft(5) + "   ";
				text = text + aloittavanMokenTilasto.IRSA.ToString().PadLeft(2) + " ";
				num12 = new decimal(0, 0, 0, isNegative: false, 1);
				if (aloittavanMokenTilasto.IRSA > 0)
				{
					num12 = ((decimal)aloittavanMokenTilasto.IRSA - (decimal)aloittavanMokenTilasto.GA) / (decimal)aloittavanMokenTilasto.IRSA;
				}
				num12 = Math.Round(num12 * 100m, 1);
				text = text + num12.ToString().PadLeft(5) + "  ";
				text = text + aloittavanMokenTilasto.PIM().ToString().PadLeft(2) + "  ";
				text = text + aloittavanMokenTilasto.A + "  ";
				text = text + aloittavanMokenTilasto.SO + "  ";
				text = text + aloittavanMokenTilasto.PSA + "   ";
				text = text + aloittavanMokenTilasto.PSGA + "  ";
				text += aloittavanMokenTilasto.EN;
				text += Environment.NewLine;
			}
			// A third goalie row appears only in an overtime game and only if that goalie played
			// any time.
			if (T.Pelintyyppi == Pelityyppi.Jatkoaika && T.Tilasto.JoukkueenPeliTilastoH.KolmannenMokenTilasto.Ruudut > 0m)
			{
				aloittavanMokenTilasto = T.Tilasto.JoukkueenPeliTilastoH.KolmannenMokenTilasto;
				text18 = aloittavanMokenTilasto.LastName + ", " + aloittavanMokenTilasto.FirstName;
				text += text18.PadRight(num7 + 2);
				text = text + new Aika(aloittavanMokenTilasto.Ruudut, Sek: false).Teksti().PadLeft(5) + "  ";
				text = text + aloittavanMokenTilasto.W + " ";
				text = text + aloittavanMokenTilasto.L + " ";
				text = text + aloittavanMokenTilasto.T + "  ";
				text = text + aloittavanMokenTilasto.OTW + "   ";
				text = text + aloittavanMokenTilasto.OTL + "  ";
				text = text + aloittavanMokenTilasto.SA.ToString().PadLeft(2) + " ";
				text = text + (aloittavanMokenTilasto.SA - aloittavanMokenTilasto.GA).ToString().PadLeft(2) + " ";
				text = text + aloittavanMokenTilasto.GA.ToString().PadLeft(2) + " ";
				num12 = new decimal(0, 0, 0, isNegative: false, 1);
				if (aloittavanMokenTilasto.SA > 0)
				{
					num12 = ((decimal)aloittavanMokenTilasto.SA - (decimal)aloittavanMokenTilasto.GA) / (decimal)aloittavanMokenTilasto.SA;
				}
				num12 = Math.Round(num12 * 100m, 1);
				text = text + num12.ToString().PadLeft(5) + "   ";
				text = text + aloittavanMokenTilasto.IRSA.ToString().PadLeft(2) + " ";
				num12 = new decimal(0, 0, 0, isNegative: false, 1);
				if (aloittavanMokenTilasto.IRSA > 0)
				{
					num12 = ((decimal)aloittavanMokenTilasto.IRSA - (decimal)aloittavanMokenTilasto.GA) / (decimal)aloittavanMokenTilasto.IRSA;
				}
				num12 = Math.Round(num12 * 100m, 1);
				text = text + num12.ToString().PadLeft(5) + "  ";
				text = text + aloittavanMokenTilasto.PIM().ToString().PadLeft(2) + "  ";
				text = text + aloittavanMokenTilasto.A + "  ";
				text = text + aloittavanMokenTilasto.SO + "  ";
				text = text + aloittavanMokenTilasto.PSA + "   ";
				text = text + aloittavanMokenTilasto.PSGA + "  ";
				text += aloittavanMokenTilasto.EN;
				text += Environment.NewLine;
			}
			text += Environment.NewLine;
			text += T.Tilasto.Vierasjoukkue.KutsumaNimi().PadRight(num7 + 4);
			text = text + "MIN  W L T OTW OTL SA SV GA   SV% IRSA IRSV% PIM AS SO PS PSG EN" + Environment.NewLine;
			aloittavanMokenTilasto = T.Tilasto.JoukkueenPeliTilastoV.AloittavanMokenTilasto;
			text18 = aloittavanMokenTilasto.LastName + ", " + aloittavanMokenTilasto.FirstName;
			text += text18.PadRight(num7 + 2);
			text = text + new Aika(aloittavanMokenTilasto.Ruudut, Sek: false).Teksti().PadLeft(5) + "  ";
			text = text + aloittavanMokenTilasto.W + " ";
			text = text + aloittavanMokenTilasto.L + " ";
			text = text + aloittavanMokenTilasto.T + "  ";
			text = text + aloittavanMokenTilasto.OTW + "   ";
			text = text + aloittavanMokenTilasto.OTL + "  ";
			text = text + aloittavanMokenTilasto.SA.ToString().PadLeft(2) + " ";
			text = text + (aloittavanMokenTilasto.SA - aloittavanMokenTilasto.GA).ToString().PadLeft(2) + " ";
			text = text + aloittavanMokenTilasto.GA.ToString().PadLeft(2) + " ";
			num12 = new decimal(0, 0, 0, isNegative: false, 1);
			if (aloittavanMokenTilasto.SA > 0)
			{
				num12 = ((decimal)aloittavanMokenTilasto.SA - (decimal)aloittavanMokenTilasto.GA) / (decimal)aloittavanMokenTilasto.SA;
			}
			num12 = Math.Round(num12 * 100m, 1);
			text = text + num12.ToString().PadLeft(5) + "   ";
			text = text + aloittavanMokenTilasto.IRSA.ToString().PadLeft(2) + " ";
			num12 = new decimal(0, 0, 0, isNegative: false, 1);
			if (aloittavanMokenTilasto.IRSA > 0)
			{
				num12 = ((decimal)aloittavanMokenTilasto.IRSA - (decimal)aloittavanMokenTilasto.GA) / (decimal)aloittavanMokenTilasto.IRSA;
			}
			num12 = Math.Round(num12 * 100m, 1);
			text = text + num12.ToString().PadLeft(5) + "  ";
			text = text + aloittavanMokenTilasto.PIM().ToString().PadLeft(2) + "  ";
			text = text + aloittavanMokenTilasto.A + "  ";
			text = text + aloittavanMokenTilasto.SO + "  ";
			text = text + aloittavanMokenTilasto.PSA + "   ";
			text = text + aloittavanMokenTilasto.PSGA + "  ";
			text += aloittavanMokenTilasto.EN;
			text += Environment.NewLine;
			if (T.Tilasto.JoukkueenPeliTilastoV.VaraMokenTilasto.Ruudut > 0m)
			{
				aloittavanMokenTilasto = T.Tilasto.JoukkueenPeliTilastoV.VaraMokenTilasto;
				text18 = aloittavanMokenTilasto.LastName + ", " + aloittavanMokenTilasto.FirstName;
				text += text18.PadRight(num7 + 2);
				text = text + new Aika(aloittavanMokenTilasto.Ruudut, Sek: false).Teksti().PadLeft(5) + "  ";
				text = text + aloittavanMokenTilasto.W + " ";
				text = text + aloittavanMokenTilasto.L + " ";
				text = text + aloittavanMokenTilasto.T + "  ";
				text = text + aloittavanMokenTilasto.OTW + "   ";
				text = text + aloittavanMokenTilasto.OTL + "  ";
				text = text + aloittavanMokenTilasto.SA.ToString().PadLeft(2) + " ";
				text = text + (aloittavanMokenTilasto.SA - aloittavanMokenTilasto.GA).ToString().PadLeft(2) + " ";
				text = text + aloittavanMokenTilasto.GA.ToString().PadLeft(2) + " ";
				num12 = new decimal(0, 0, 0, isNegative: false, 1);
				if (aloittavanMokenTilasto.SA > 0)
				{
					num12 = ((decimal)aloittavanMokenTilasto.SA - (decimal)aloittavanMokenTilasto.GA) / (decimal)aloittavanMokenTilasto.SA;
				}
				num12 = Math.Round(num12 * 100m, 1);
				text = text + num12.ToString().PadLeft(5) + "   ";
				text = text + aloittavanMokenTilasto.IRSA.ToString().PadLeft(2) + " ";
				num12 = new decimal(0, 0, 0, isNegative: false, 1);
				if (aloittavanMokenTilasto.IRSA > 0)
				{
					num12 = ((decimal)aloittavanMokenTilasto.IRSA - (decimal)aloittavanMokenTilasto.GA) / (decimal)aloittavanMokenTilasto.IRSA;
				}
				num12 = Math.Round(num12 * 100m, 1);
				text = text + num12.ToString().PadLeft(5) + "  ";
				text = text + aloittavanMokenTilasto.PIM().ToString().PadLeft(2) + "  ";
				text = text + aloittavanMokenTilasto.A + "  ";
				text = text + aloittavanMokenTilasto.SO + "  ";
				text = text + aloittavanMokenTilasto.PSA + "   ";
				text = text + aloittavanMokenTilasto.PSGA + "  ";
				text += aloittavanMokenTilasto.EN;
				text += Environment.NewLine;
			}
			if (T.Pelintyyppi == Pelityyppi.Jatkoaika && T.Tilasto.JoukkueenPeliTilastoV.KolmannenMokenTilasto.Ruudut > 0m)
			{
				aloittavanMokenTilasto = T.Tilasto.JoukkueenPeliTilastoV.KolmannenMokenTilasto;
				text18 = aloittavanMokenTilasto.LastName + ", " + aloittavanMokenTilasto.FirstName;
				text += text18.PadRight(num7 + 2);
				text = text + new Aika(aloittavanMokenTilasto.Ruudut, Sek: false).Teksti().PadLeft(5) + "  ";
				text = text + aloittavanMokenTilasto.W + " ";
				text = text + aloittavanMokenTilasto.L + " ";
				text = text + aloittavanMokenTilasto.T + "  ";
				text = text + aloittavanMokenTilasto.OTW + "   ";
				text = text + aloittavanMokenTilasto.OTL + "  ";
				text = text + aloittavanMokenTilasto.SA.ToString().PadLeft(2) + " ";
				text = text + (aloittavanMokenTilasto.SA - aloittavanMokenTilasto.GA).ToString().PadLeft(2) + " ";
				text = text + aloittavanMokenTilasto.GA.ToString().PadLeft(2) + " ";
				num12 = new decimal(0, 0, 0, isNegative: false, 1);
				if (aloittavanMokenTilasto.SA > 0)
				{
					num12 = ((decimal)aloittavanMokenTilasto.SA - (decimal)aloittavanMokenTilasto.GA) / (decimal)aloittavanMokenTilasto.SA;
				}
				num12 = Math.Round(num12 * 100m, 1);
				text = text + num12.ToString().PadLeft(5) + "   ";
				text = text + aloittavanMokenTilasto.IRSA.ToString().PadLeft(2) + " ";
				num12 = new decimal(0, 0, 0, isNegative: false, 1);
				if (aloittavanMokenTilasto.IRSA > 0)
				{
					num12 = ((decimal)aloittavanMokenTilasto.IRSA - (decimal)aloittavanMokenTilasto.GA) / (decimal)aloittavanMokenTilasto.IRSA;
				}
				num12 = Math.Round(num12 * 100m, 1);
				text = text + num12.ToString().PadLeft(5) + "  ";
				text = text + aloittavanMokenTilasto.PIM().ToString().PadLeft(2) + "  ";
				text = text + aloittavanMokenTilasto.A + "  ";
				text = text + aloittavanMokenTilasto.SO + "  ";
				text = text + aloittavanMokenTilasto.PSA + "   ";
				text = text + aloittavanMokenTilasto.PSGA + "  ";
				text += aloittavanMokenTilasto.EN;
				text += Environment.NewLine;
			}
			tekstiIkkuna.Teksti.Text = text;
			// The file is written before the dialog opens, so the report is saved even if the
			// dialog is simply closed.
			if (T.Tila != Pelintila.Lopputilasto)
			{
				// During play the report overwrites the same file each time the button is pressed,
				// so it always holds the latest snapshot.
				using (StreamWriter streamWriter = File.CreateText(Tiedostonimi + ".txt"))
				{
					streamWriter.Write(text);
					streamWriter.Close();
				}
			}
			else
			{
				// The final report file name carries the score, for example a base name plus
				// "3-2.Tilasto.txt"; the running file without the score is removed only after the
				// final one is written.
				using (StreamWriter streamWriter2 = File.CreateText(Tiedostonimi + T.Tilasto.MaalitH + "-" + T.Tilasto.MaalitV + ".Tilasto" + ".txt"))
				{
					streamWriter2.Write(text);
					streamWriter2.Close();
				}
				// Runs after the final file is closed, so the final stats exist on disk before the
				// interim copy is removed.
				File.Delete(Tiedostonimi + ".txt");
			}
			tekstiIkkuna.ShowDialog();
		}

		private void Back_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			// Automatic advance stops while either lineup panel is open, after the game has
			// reached the final report state, or while play is paused; any of these ends the timer
			// chain because no new step starts.
			if (SaaEdetaAutomaattisesti && !KentallisetH.Visible && !KentallisetV.Visible && T.Tila != Pelintila.Lopputilasto && T.Pausentila == PausenTila.Aktiivinen)
			{
				Eteneminen();
			}
		}

		private void Back2_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
		}

		private void Back_DoWork(object sender, DoWorkEventArgs e)
		{
			// Wait time per step in milliseconds, chosen from the speed control: 1 gives 1000, 2
			// gives 600, 3 gives 400, 4 gives 200, 5 gives 100; any other value keeps 1000.
			int num = 1000;
			if ((int)PelinNopeus.Value == 1)
			{
				num = 1000;
			}
			else if ((int)PelinNopeus.Value == 2)
			{
				num = 600;
			}
			else if ((int)PelinNopeus.Value == 3)
			{
				num = 400;
			}
			else if ((int)PelinNopeus.Value == 4)
			{
				num = 200;
			}
			else if ((int)PelinNopeus.Value == 5)
			{
				num = 100;
			}
			// This sleep runs on the background worker thread, so the form stays responsive while
			// waiting for the next automatic step.
			Thread.Sleep(num);
			// Cancellation is only checked after the full wait, so a cancel request takes effect
			// at most one step later.
			if (Back.CancellationPending)
			{
				e.Cancel = true;
			}
		}
	}
}
