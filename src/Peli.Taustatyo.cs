/*
 * Part of the game form that does two jobs: it turns the match statistics held in T.Tilasto into
 * one fixed-width text report, and it paces automatic play with a background worker.
 * TilastoNappi_Click reads the per-period counts, the goal and penalty logs, injuries, skater
 * lines and goalie lines. It appends them in that order to a single string, puts the string in a
 * TekstiIkkuna, saves it to a text file named from Tiedostonimi and then shows the window modally.
 * Back_DoWork only waits for a delay chosen from PelinNopeus. Back_RunWorkerCompleted then calls
 * Eteneminen when automatic advancing is allowed, neither lineup panel is visible, the game is not
 * at its final statistics and the pause state is Aktiivinen.
 */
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
		/// Builds the whole report top to bottom in raportti, one section at a time, so the order
		/// of the appends below is the order of the text. The same string goes to both the window
		/// and the file, so any layout change shows in both.
		/// </summary>
		private void TilastoNappi_Click(object sender, EventArgs e)
		{
			TekstiIkkuna tekstiIkkuna = new TekstiIkkuna();
			string raportti = "";
			// The clock text comes from T.Kokonaisruudut through Aika without seconds. It is
			// cleared below when the game is at its final statistics, so a finished report's first
			// line shows only the two team names.
			string ajassa = " ajassa " + new Aika(T.Kokonaisruudut, Sek: false).Teksti();
			if (T.Tila == Pelintila.Lopputilasto)
			{
				ajassa = "";
			}
			// Starting from the empty raportti, this writes "home - away", the optional clock and
			// a blank line.
			raportti = string.Concat(raportti, T.Tilasto.Kotijoukkue.JoukkueenNimi(), " - ", T.Tilasto.Vierasjoukkue.JoukkueenNimi(), ajassa, Environment.NewLine, Environment.NewLine);
			string kotiNimi = T.Tilasto.Kotijoukkue.Kaupunki() + " " + T.Tilasto.Kotijoukkue.JoukkueenNimi();
			string vierasNimi = T.Tilasto.Vierasjoukkue.Kaupunki() + " " + T.Tilasto.Vierasjoukkue.JoukkueenNimi();
			string otsikkorivi = "Maalit";
			string viivarivi = "";
			string kotirivi;
			string vierasrivi;
			// The name column is as wide as the longer "city name" string. The longer name is
			// written as is, and the shorter one is left-padded so both end at the same column.
			// Example: home 12 chars, away 9: "Maalit" is right-padded to 12, the dash row becomes
			// 12 spaces (PadLeft on an empty string gives only spaces), and the away name gets 3
			// leading spaces. On equal lengths the else branch runs and neither name is padded.
			if (kotiNimi.Length > vierasNimi.Length)
			{
				otsikkorivi = otsikkorivi.PadRight(kotiNimi.Length);
				viivarivi = viivarivi.PadLeft(kotiNimi.Length);
				kotirivi = kotiNimi;
				vierasrivi = vierasNimi.PadLeft(kotiNimi.Length);
			}
			else
			{
				otsikkorivi = otsikkorivi.PadRight(vierasNimi.Length);
				viivarivi = viivarivi.PadLeft(vierasNimi.Length);
				vierasrivi = vierasNimi;
				kotirivi = kotiNimi.PadLeft(vierasNimi.Length);
			}
			string kotiErat = "";
			string vierasErat = "";
			// The extra space goes only on the header and dash rows. Name rows instead get two
			// leading spaces in each value, so the period number, the middle dash and the value's
			// last digit all land at the same column.
			otsikkorivi += " ";
			viivarivi += " ";
			// The number of period columns comes from the home team's MaalitForErittain, and the
			// away list is read at the same index, so it must have at least as many entries. Each
			// period adds four characters to every row: " n  " to the header, "--- " to the dash
			// row, and the value right-aligned in three places plus a space, "  3 " or " 12 ".
			for (int i = 0; i < T.Tilasto.JoukkueenPeliTilastoH.MaalitForErittain.Count; i++)
			{
				otsikkorivi = otsikkorivi + " " + (i + 1).ToString() + "  ";
				viivarivi += "--- ";
				int kotiLuku = (int)T.Tilasto.JoukkueenPeliTilastoH.MaalitForErittain[i];
				int vierasLuku = (int)T.Tilasto.JoukkueenPeliTilastoV.MaalitForErittain[i];
				// A value of 100 or more gets no leading space and shifts every later column right
				// by one.
				if (kotiLuku < 10)
				{
					kotiErat = kotiErat + "  " + kotiLuku + " ";
				}
				else
				{
					kotiErat = kotiErat + " " + kotiLuku + " ";
				}
				if (vierasLuku < 10)
				{
					vierasErat = vierasErat + "  " + vierasLuku + " ";
				}
				else
				{
					vierasErat = vierasErat + " " + vierasLuku + " ";
				}
			}
			// "Yht" and its three dashes close the header rows after the last period column.
			raportti = raportti + otsikkorivi + "Yht" + Environment.NewLine;
			raportti = raportti + viivarivi + "---" + Environment.NewLine;
			string kotiYht = "";
			string vierasYht = "";
			// Totals go in a three-wide right-aligned field under "Yht": 4 prints as "  4" and 12
			// as " 12". They come from T.MaalitH and T.MaalitV, not from summing the period list.
			if (T.MaalitH >= 10)
			{
				kotiYht = " " + T.MaalitH;
			}
			else
			{
				kotiYht = "  " + T.MaalitH;
			}
			if (T.MaalitV >= 10)
			{
				vierasYht = " " + T.MaalitV;
			}
			else
			{
				vierasYht = "  " + T.MaalitV;
			}
			// Each team row is its padded name, then the period values, then the total.
			raportti = raportti + kotirivi + kotiErat + kotiYht + Environment.NewLine;
			raportti = raportti + vierasrivi + vierasErat + vierasYht + Environment.NewLine + Environment.NewLine;
			// The shots table repeats the goals layout with VedotForErittain and
			// T.VedotH/T.VedotV. The name-column width and the padding rules are recomputed the
			// same way.
			otsikkorivi = "Vedot";
			viivarivi = "";
			if (kotiNimi.Length > vierasNimi.Length)
			{
				otsikkorivi = otsikkorivi.PadRight(kotiNimi.Length);
				viivarivi = viivarivi.PadLeft(kotiNimi.Length);
				kotirivi = kotiNimi;
				vierasrivi = vierasNimi.PadLeft(kotiNimi.Length);
			}
			else
			{
				otsikkorivi = otsikkorivi.PadRight(vierasNimi.Length);
				viivarivi = viivarivi.PadLeft(vierasNimi.Length);
				vierasrivi = vierasNimi;
				kotirivi = kotiNimi.PadLeft(vierasNimi.Length);
			}
			kotiErat = "";
			vierasErat = "";
			otsikkorivi += " ";
			viivarivi += " ";
			// The column count here comes from the home team's VedotForErittain, independently of
			// the goals table.
			for (int j = 0; j < T.Tilasto.JoukkueenPeliTilastoH.VedotForErittain.Count; j++)
			{
				otsikkorivi = otsikkorivi + " " + (j + 1).ToString() + "  ";
				viivarivi += "--- ";
				int kotiLuku = (int)T.Tilasto.JoukkueenPeliTilastoH.VedotForErittain[j];
				int vierasLuku = (int)T.Tilasto.JoukkueenPeliTilastoV.VedotForErittain[j];
				if (kotiLuku < 10)
				{
					kotiErat = kotiErat + "  " + kotiLuku + " ";
				}
				else
				{
					kotiErat = kotiErat + " " + kotiLuku + " ";
				}
				if (vierasLuku < 10)
				{
					vierasErat = vierasErat + "  " + vierasLuku + " ";
				}
				else
				{
					vierasErat = vierasErat + " " + vierasLuku + " ";
				}
			}
			raportti = raportti + otsikkorivi + "Yht" + Environment.NewLine;
			raportti = raportti + viivarivi + "---" + Environment.NewLine;
			kotiYht = "";
			vierasYht = "";
			if (T.VedotH >= 10)
			{
				kotiYht = " " + T.VedotH;
			}
			else
			{
				kotiYht = "  " + T.VedotH;
			}
			if (T.VedotV >= 10)
			{
				vierasYht = " " + T.VedotV;
			}
			else
			{
				vierasYht = "  " + T.VedotV;
			}
			raportti = raportti + kotirivi + kotiErat + kotiYht + Environment.NewLine;
			raportti = raportti + vierasrivi + vierasErat + vierasYht + Environment.NewLine + Environment.NewLine;
			// The third table uses the same layout again, with VaaratForErittain and
			// T.VaaratH/T.VaaratV under the heading "Vaaralliset".
			otsikkorivi = "Vaaralliset";
			viivarivi = "";
			if (kotiNimi.Length > vierasNimi.Length)
			{
				otsikkorivi = otsikkorivi.PadRight(kotiNimi.Length);
				viivarivi = viivarivi.PadLeft(kotiNimi.Length);
				kotirivi = kotiNimi;
				vierasrivi = vierasNimi.PadLeft(kotiNimi.Length);
			}
			else
			{
				otsikkorivi = otsikkorivi.PadRight(vierasNimi.Length);
				viivarivi = viivarivi.PadLeft(vierasNimi.Length);
				vierasrivi = vierasNimi;
				kotirivi = kotiNimi.PadLeft(vierasNimi.Length);
			}
			kotiErat = "";
			vierasErat = "";
			otsikkorivi += " ";
			viivarivi += " ";
			for (int k = 0; k < T.Tilasto.JoukkueenPeliTilastoH.VaaratForErittain.Count; k++)
			{
				otsikkorivi = otsikkorivi + " " + (k + 1).ToString() + "  ";
				viivarivi += "--- ";
				int kotiLuku = (int)T.Tilasto.JoukkueenPeliTilastoH.VaaratForErittain[k];
				int vierasLuku = (int)T.Tilasto.JoukkueenPeliTilastoV.VaaratForErittain[k];
				if (kotiLuku < 10)
				{
					kotiErat = kotiErat + "  " + kotiLuku + " ";
				}
				else
				{
					kotiErat = kotiErat + " " + kotiLuku + " ";
				}
				if (vierasLuku < 10)
				{
					vierasErat = vierasErat + "  " + vierasLuku + " ";
				}
				else
				{
					vierasErat = vierasErat + " " + vierasLuku + " ";
				}
			}
			raportti = raportti + otsikkorivi + "Yht" + Environment.NewLine;
			raportti = raportti + viivarivi + "---" + Environment.NewLine;
			kotiYht = "";
			vierasYht = "";
			if (T.VaaratH >= 10)
			{
				kotiYht = " " + T.VaaratH;
			}
			else
			{
				kotiYht = "  " + T.VaaratH;
			}
			if (T.VaaratV >= 10)
			{
				vierasYht = " " + T.VaaratV;
			}
			else
			{
				vierasYht = "  " + T.VaaratV;
			}
			raportti = raportti + kotirivi + kotiErat + kotiYht + Environment.NewLine;
			raportti = raportti + vierasrivi + vierasErat + vierasYht + Environment.NewLine + Environment.NewLine;
			// One line per team: the short name, then YlivoimamaalitFor and Ylivoimien2Maara
			// joined by a slash. For example, values 2 and 5 print as "ABC: 2/5".
			raportti = raportti + "Ylivoimat:" + Environment.NewLine;
			raportti = raportti + T.Tilasto.Kotijoukkue.Lyhytnimi + ": " + T.Tilasto.JoukkueenPeliTilastoH.YlivoimamaalitFor + "/" + T.Tilasto.JoukkueenPeliTilastoH.Ylivoimien2Maara + Environment.NewLine;
			raportti = raportti + T.Tilasto.Vierasjoukkue.Lyhytnimi + ": " + T.Tilasto.JoukkueenPeliTilastoV.YlivoimamaalitFor + "/" + T.Tilasto.JoukkueenPeliTilastoV.Ylivoimien2Maara + Environment.NewLine + Environment.NewLine;
			raportti = raportti + "Maalit:" + Environment.NewLine;
			// The goal log follows the order of T.Tilasto.Maalit. Each line holds the time
			// right-aligned in five characters, the running score as GH - GV, the scorer's name
			// and any assists in brackets.
			for (int l = 0; l < T.Tilasto.Maalit.Count; l++)
			{
				MaaliTilasto maaliTilasto = (MaaliTilasto)T.Tilasto.Maalit[l];
				raportti = raportti + maaliTilasto.Tekoaika.PadLeft(5) + " ";
				raportti = raportti + maaliTilasto.GH + " - " + maaliTilasto.GV + " ";
				raportti = raportti + maaliTilasto.FirstName + " " + maaliTilasto.LastName;
				// An empty Syottaja1 drops the whole bracket, and Syottaja2 is only read when
				// Syottaja1 is set, so a second assist is never printed without a first.
				if (maaliTilasto.Syottaja1 != "")
				{
					raportti = raportti + " (" + maaliTilasto.Syottaja1;
					if (maaliTilasto.Syottaja2 != "")
					{
						raportti = raportti + ", " + maaliTilasto.Syottaja2 + ")";
					}
					else
					{
						raportti += ")";
					}
				}
				// GW takes precedence over GT, and PP over SH, so at most one flag of each pair
				// shows. PS, WG and EN are each printed on their own. Example: flags GW, GT, PP
				// and EN give " GW PP EN".
				if (maaliTilasto.GW)
				{
					raportti += " GW";
				}
				else if (maaliTilasto.GT)
				{
					raportti += " GT";
				}
				if (maaliTilasto.PP)
				{
					raportti += " PP";
				}
				else if (maaliTilasto.SH)
				{
					raportti += " SH";
				}
				if (maaliTilasto.PS)
				{
					raportti += " PS";
				}
				if (maaliTilasto.WG)
				{
					raportti += " WG";
				}
				if (maaliTilasto.EN)
				{
					raportti += " EN";
				}
				raportti = raportti + Environment.NewLine;
			}
			raportti = raportti + Environment.NewLine;
			raportti = raportti + "Jäähyt:" + Environment.NewLine;
			// Each penalty line holds the time in five characters, the team's short name, the
			// player, then the text chosen from Penantyyppi.
			for (int m = 0; m < T.Tilasto.Penat.Count; m++)
			{
				PenaTilasto penaTilasto = (PenaTilasto)T.Tilasto.Penat[m];
				raportti = raportti + penaTilasto.Tekoaika.PadLeft(5) + " ";
				raportti = raportti + penaTilasto.PelaajanJoukkue.Lyhytnimi + " ";
				raportti = raportti + penaTilasto.Pelaaja + ", ";
				// Penalty types not listed add no length raportti, leaving the line ending with the
				// comma after the player name.
				raportti = penaTilasto.Penantyyppi switch
				{
					Penaluokka.TwoPlus2 => raportti + "2+2 min", 
					Penaluokka.TwoPlus2Plus10 => raportti + "2+2+10 min", 
					Penaluokka.GameMisconduct => raportti + "Pelirangaistus", 
					Penaluokka.TenMinutesPlusMF => raportti + "10 min + Pelirangaistus", 
					Penaluokka.FivePlusMF => raportti + "5 min + Pelirangaistus", 
					Penaluokka.FivePlusMF2 => raportti + "5 min + Pelirangaistus", 
					Penaluokka.FiveMinutes => raportti + "5 min", 
					Penaluokka.FivePlus2 => raportti + "5+2 min", 
					Penaluokka.FivePlus2PlusMF => raportti + "5+2 min + Pelirangaistus", 
					Penaluokka.FivePlus2Plus10 => raportti + "5+2+10 min", 
					Penaluokka.FivePlus2Plus10PlusMF => raportti + "5+2+10 min + Pelirangaistus", 
					Penaluokka.FivePlus10 => raportti + "5+10 min", 
					Penaluokka.FivePlus10PlusMF => raportti + "5+10 min + Pelirangaistus", 
					Penaluokka.MatchPenalty => raportti + "Ottelurangaistus", 
					Penaluokka.TenMinutesPlusMP => raportti + "10 min + Ottelurangaistus", 
					Penaluokka.TwoMinutes => raportti + "2 min", 
					Penaluokka.TwoPlus10 => raportti + "2+10 min", 
					Penaluokka.TenMinutees => raportti + "10 min", 
					Penaluokka.FivePlusMP => raportti + "5 min + Ottelurangaistus", 
					Penaluokka.FivePlus10PlusMP => raportti + "5+10 min + Ottelurangaistus", 
					_ => raportti, 
				};
				raportti += Environment.NewLine;
			}
			raportti += Environment.NewLine;
			// The injury heading and its list appear only when there is at least one entry. Each
			// entry is printed through its own ToString.
			if (T.Tilasto.Loukkaantuneet.Count > 0)
			{
				raportti = raportti + "Loukkaantuneet:" + Environment.NewLine;
				for (int n = 0; n < T.Tilasto.Loukkaantuneet.Count; n++)
				{
					raportti += T.Tilasto.Loukkaantuneet[n].ToString() + Environment.NewLine;
				}
				raportti += Environment.NewLine;
			}
			// nimenLeveys becomes the widest of every skater's "LastName, FirstName" on both teams
			// and of the Name() of the four goalies in KokoonpanoH and KokoonpanoV. All skater and
			// goalie tables below pad to it, so both teams' tables share column positions.
			int nimenLeveys = 0;
			for (int i = 0; i < T.Tilasto.JoukkueenPeliTilastoH.PelaajienTilastot.Count; i++)
			{
				PelaajanPeliTilasto pelaajanPeliTilasto = (PelaajanPeliTilasto)T.Tilasto.JoukkueenPeliTilastoH.PelaajienTilastot[i];
				string nimi = pelaajanPeliTilasto.LastName + ", " + pelaajanPeliTilasto.FirstName;
				if (nimi.Length > nimenLeveys)
				{
					nimenLeveys = nimi.Length;
				}
			}
			for (int i = 0; i < T.Tilasto.JoukkueenPeliTilastoV.PelaajienTilastot.Count; i++)
			{
				PelaajanPeliTilasto pelaajanPeliTilasto = (PelaajanPeliTilasto)T.Tilasto.JoukkueenPeliTilastoV.PelaajienTilastot[i];
				string nimi = pelaajanPeliTilasto.LastName + ", " + pelaajanPeliTilasto.FirstName;
				if (nimi.Length > nimenLeveys)
				{
					nimenLeveys = nimi.Length;
				}
			}
			if (KokoonpanoH.AloittavaMaalivahti.Name().Length > nimenLeveys)
			{
				nimenLeveys = KokoonpanoH.AloittavaMaalivahti.Name().Length;
			}
			if (KokoonpanoH.VaraMaalivahti.Name().Length > nimenLeveys)
			{
				nimenLeveys = KokoonpanoH.VaraMaalivahti.Name().Length;
			}
			if (KokoonpanoV.AloittavaMaalivahti.Name().Length > nimenLeveys)
			{
				nimenLeveys = KokoonpanoV.AloittavaMaalivahti.Name().Length;
			}
			if (KokoonpanoV.VaraMaalivahti.Name().Length > nimenLeveys)
			{
				nimenLeveys = KokoonpanoV.VaraMaalivahti.Name().Length;
			}
			// The header starts with the team's KutsumaNimi in the same width-plus-two cell as the
			// player names. The fixed column titles line up with the values only while each value
			// fits its padding.
			raportti += T.Tilasto.Kotijoukkue.KutsumaNimi().PadRight(nimenLeveys + 2);
			raportti += " Aika    PP     SH    G   A   P  PIM  +/-  PP  SH  FG  GW  GT  WG  EN  OT  PS PSG  SH  IR";
			raportti += Environment.NewLine;
			for (int i = 0; i < T.Tilasto.JoukkueenPeliTilastoH.PelaajienTilastot.Count; i++)
			{
				PelaajanPeliTilasto pelaajanPeliTilasto = (PelaajanPeliTilasto)T.Tilasto.JoukkueenPeliTilastoH.PelaajienTilastot[i];
				string nimi = pelaajanPeliTilasto.LastName + ", " + pelaajanPeliTilasto.FirstName;
				raportti += nimi.PadRight(nimenLeveys + 2);
				// Total ice time adds even-strength, power-play and short-handed frames before
				// converting them to text. The PP and SH times are then shown separately, each
				// right-aligned in five places.
				raportti = raportti + new Aika(pelaajanPeliTilasto.RuudutTasa + pelaajanPeliTilasto.RuudutPP + pelaajanPeliTilasto.RuudutSH, Sek: false).Teksti().PadLeft(5) + "  ";
				raportti = raportti + new Aika(pelaajanPeliTilasto.RuudutPP, Sek: false).Teksti().PadLeft(5) + "  ";
				raportti = raportti + new Aika(pelaajanPeliTilasto.RuudutSH, Sek: false).Teksti().PadLeft(5) + "  ";
				raportti = raportti + pelaajanPeliTilasto.G.ToString().PadLeft(2) + "  ";
				raportti = raportti + pelaajanPeliTilasto.A.ToString().PadLeft(2) + "  ";
				// P is not stored; it is computed here as G + A.
				raportti = raportti + (pelaajanPeliTilasto.G + pelaajanPeliTilasto.A).ToString().PadLeft(2) + "   ";
				raportti = raportti + pelaajanPeliTilasto.PIM().ToString().PadLeft(2) + "  ";
				// The +/- column shows the plus and minus counts joined by a slash, for example
				// 3/1, not the net value. From here on, values are appended without padding, so a
				// two-digit value pushes later columns right.
				raportti = raportti + pelaajanPeliTilasto.Plus + "/";
				raportti = raportti + pelaajanPeliTilasto.Miinus + "   ";
				raportti = raportti + pelaajanPeliTilasto.PP + "   ";
				raportti = raportti + pelaajanPeliTilasto.SH + "   ";
				raportti = raportti + pelaajanPeliTilasto.FG + "   ";
				raportti = raportti + pelaajanPeliTilasto.GW + "   ";
				raportti = raportti + pelaajanPeliTilasto.GT + "   ";
				raportti = raportti + pelaajanPeliTilasto.WG + "   ";
				raportti = raportti + pelaajanPeliTilasto.EN + "   ";
				raportti = raportti + pelaajanPeliTilasto.OT + "   ";
				raportti = raportti + pelaajanPeliTilasto.PS + "   ";
				raportti = raportti + pelaajanPeliTilasto.PSG + "   ";
				raportti = raportti + pelaajanPeliTilasto.Shots + "   ";
				raportti += pelaajanPeliTilasto.IRShots;
				raportti += Environment.NewLine;
			}
			// The away skater table repeats the home layout, reading JoukkueenPeliTilastoV.
			raportti += Environment.NewLine;
			raportti += T.Tilasto.Vierasjoukkue.KutsumaNimi().PadRight(nimenLeveys + 2);
			raportti += " Aika    PP     SH    G   A   P  PIM  +/-  PP  SH  FG  GW  GT  WG  EN  OT  PS PSG  SH  IR";
			raportti += Environment.NewLine;
			for (int i = 0; i < T.Tilasto.JoukkueenPeliTilastoV.PelaajienTilastot.Count; i++)
			{
				PelaajanPeliTilasto pelaajanPeliTilasto = (PelaajanPeliTilasto)T.Tilasto.JoukkueenPeliTilastoV.PelaajienTilastot[i];
				string nimi = pelaajanPeliTilasto.LastName + ", " + pelaajanPeliTilasto.FirstName;
				raportti += nimi.PadRight(nimenLeveys + 2);
				raportti = raportti + new Aika(pelaajanPeliTilasto.RuudutTasa + pelaajanPeliTilasto.RuudutPP + pelaajanPeliTilasto.RuudutSH, Sek: false).Teksti().PadLeft(5) + "  ";
				raportti = raportti + new Aika(pelaajanPeliTilasto.RuudutPP, Sek: false).Teksti().PadLeft(5) + "  ";
				raportti = raportti + new Aika(pelaajanPeliTilasto.RuudutSH, Sek: false).Teksti().PadLeft(5) + "  ";
				raportti = raportti + pelaajanPeliTilasto.G.ToString().PadLeft(2) + "  ";
				raportti = raportti + pelaajanPeliTilasto.A.ToString().PadLeft(2) + "  ";
				raportti = raportti + (pelaajanPeliTilasto.G + pelaajanPeliTilasto.A).ToString().PadLeft(2) + "   ";
				raportti = raportti + pelaajanPeliTilasto.PIM().ToString().PadLeft(2) + "  ";
				raportti = raportti + pelaajanPeliTilasto.Plus + "/";
				raportti = raportti + pelaajanPeliTilasto.Miinus + "   ";
				raportti = raportti + pelaajanPeliTilasto.PP + "   ";
				raportti = raportti + pelaajanPeliTilasto.SH + "   ";
				raportti = raportti + pelaajanPeliTilasto.FG + "   ";
				raportti = raportti + pelaajanPeliTilasto.GW + "   ";
				raportti = raportti + pelaajanPeliTilasto.GT + "   ";
				raportti = raportti + pelaajanPeliTilasto.WG + "   ";
				raportti = raportti + pelaajanPeliTilasto.EN + "   ";
				raportti = raportti + pelaajanPeliTilasto.OT + "   ";
				raportti = raportti + pelaajanPeliTilasto.PS + "   ";
				raportti = raportti + pelaajanPeliTilasto.PSG + "   ";
				raportti = raportti + pelaajanPeliTilasto.Shots + "   ";
				raportti += pelaajanPeliTilasto.IRShots;
				raportti += Environment.NewLine;
			}
			raportti += Environment.NewLine;
			// The goalie header is padded two wider than the name cells of the rows, so "MIN" sits
			// over the last three places of the five-wide time field.
			raportti += T.Tilasto.Kotijoukkue.KutsumaNimi().PadRight(nimenLeveys + 4);
			raportti = raportti + "MIN  W L T OTW OTL SA SV GA   SV% IRSA IRSV% PIM AS SO PS PSG EN" + Environment.NewLine;
			// The same local variable is reassigned to the backup and third goalie below, so each
			// block prints whichever goalie was assigned last.
			MaalivahdinPeliTilasto aloittavanMokenTilasto = T.Tilasto.JoukkueenPeliTilastoH.AloittavanMokenTilasto;
			string mokenNimi = aloittavanMokenTilasto.LastName + ", " + aloittavanMokenTilasto.FirstName;
			raportti += mokenNimi.PadRight(nimenLeveys + 2);
			raportti = raportti + new Aika(aloittavanMokenTilasto.Ruudut, Sek: false).Teksti().PadLeft(5) + "  ";
			raportti = raportti + aloittavanMokenTilasto.W + " ";
			raportti = raportti + aloittavanMokenTilasto.L + " ";
			raportti = raportti + aloittavanMokenTilasto.T + "  ";
			raportti = raportti + aloittavanMokenTilasto.OTW + "   ";
			raportti = raportti + aloittavanMokenTilasto.OTL + "  ";
			raportti = raportti + aloittavanMokenTilasto.SA.ToString().PadLeft(2) + " ";
			// SV is derived as SA minus GA.
			raportti = raportti + (aloittavanMokenTilasto.SA - aloittavanMokenTilasto.GA).ToString().PadLeft(2) + " ";
			raportti = raportti + aloittavanMokenTilasto.GA.ToString().PadLeft(2) + " ";
			// SV% is (SA - GA) / SA times 100, rounded to one decimal, and it stays 0 when SA is 0
			// so no division happens. Example: SA 30 and GA 2 give 28/30 = 0.9333…, shown as 93.3.
			// Math.Round on a decimal rounds midpoints to even, so 93.25 becomes 93.2.
			// decimal.ToString follows the current culture, so the separator may be a comma.
			decimal prosentti = 0.0m;
			if (aloittavanMokenTilasto.SA > 0)
			{
				prosentti = ((decimal)aloittavanMokenTilasto.SA - (decimal)aloittavanMokenTilasto.GA) / (decimal)aloittavanMokenTilasto.SA;
			}
			prosentti = Math.Round(prosentti * 100m, 1);
			raportti = raportti + prosentti.ToString().PadLeft(5) + "   ";
			raportti = raportti + aloittavanMokenTilasto.IRSA.ToString().PadLeft(2) + " ";
			// IRSV% uses the same formula with IRSA in place of SA but the same GA. For example,
			// IRSA 10 and GA 2 give 80.0. A zero IRSA leaves it at 0.
			prosentti = 0.0m;
			if (aloittavanMokenTilasto.IRSA > 0)
			{
				prosentti = ((decimal)aloittavanMokenTilasto.IRSA - (decimal)aloittavanMokenTilasto.GA) / (decimal)aloittavanMokenTilasto.IRSA;
			}
			prosentti = Math.Round(prosentti * 100m, 1);
			raportti = raportti + prosentti.ToString().PadLeft(5) + "  ";
			raportti = raportti + aloittavanMokenTilasto.PIM().ToString().PadLeft(2) + "  ";
			raportti = raportti + aloittavanMokenTilasto.A + "  ";
			raportti = raportti + aloittavanMokenTilasto.SO + "  ";
			raportti = raportti + aloittavanMokenTilasto.PSA + "   ";
			raportti = raportti + aloittavanMokenTilasto.PSGA + "  ";
			raportti += aloittavanMokenTilasto.EN;
			raportti += Environment.NewLine;
			// The backup goalie gets a row only when his Ruudut is above zero, so a backup who
			// never played is left out.
			if (T.Tilasto.JoukkueenPeliTilastoH.VaraMokenTilasto.Ruudut > 0m)
			{
				aloittavanMokenTilasto = T.Tilasto.JoukkueenPeliTilastoH.VaraMokenTilasto;
				mokenNimi = aloittavanMokenTilasto.LastName + ", " + aloittavanMokenTilasto.FirstName;
				raportti += mokenNimi.PadRight(nimenLeveys + 2);
				raportti = raportti + new Aika(aloittavanMokenTilasto.Ruudut, Sek: false).Teksti().PadLeft(5) + "  ";
				raportti = raportti + aloittavanMokenTilasto.W + " ";
				raportti = raportti + aloittavanMokenTilasto.L + " ";
				raportti = raportti + aloittavanMokenTilasto.T + "  ";
				raportti = raportti + aloittavanMokenTilasto.OTW + "   ";
				raportti = raportti + aloittavanMokenTilasto.OTL + "  ";
				raportti = raportti + aloittavanMokenTilasto.SA.ToString().PadLeft(2) + " ";
				raportti = raportti + (aloittavanMokenTilasto.SA - aloittavanMokenTilasto.GA).ToString().PadLeft(2) + " ";
				raportti = raportti + aloittavanMokenTilasto.GA.ToString().PadLeft(2) + " ";
				prosentti = 0.0m;
				if (aloittavanMokenTilasto.SA > 0)
				{
					prosentti = ((decimal)aloittavanMokenTilasto.SA - (decimal)aloittavanMokenTilasto.GA) / (decimal)aloittavanMokenTilasto.SA;
				}
				prosentti = Math.Round(prosentti * 100m, 1);
				raportti = raportti + prosentti.ToString().PadLeft(5) + "   ";
				raportti = raportti + aloittavanMokenTilasto.IRSA.ToString().PadLeft(2) + " ";
				prosentti = 0.0m;
				if (aloittavanMokenTilasto.IRSA > 0)
				{
					prosentti = ((decimal)aloittavanMokenTilasto.IRSA - (decimal)aloittavanMokenTilasto.GA) / (decimal)aloittavanMokenTilasto.IRSA;
				}
				prosentti = Math.Round(prosentti * 100m, 1);
				raportti = raportti + prosentti.ToString().PadLeft(5) + "  ";
				raportti = raportti + aloittavanMokenTilasto.PIM().ToString().PadLeft(2) + "  ";
				raportti = raportti + aloittavanMokenTilasto.A + "  ";
				raportti = raportti + aloittavanMokenTilasto.SO + "  ";
				raportti = raportti + aloittavanMokenTilasto.PSA + "   ";
				raportti = raportti + aloittavanMokenTilasto.PSGA + "  ";
				raportti += aloittavanMokenTilasto.EN;
				raportti += Environment.NewLine;
			}
			// A third goalie row appears only in Pelityyppi.Jatkoaika games, and only when that
			// goalie has played frames.
			if (T.Pelintyyppi == Pelityyppi.Jatkoaika && T.Tilasto.JoukkueenPeliTilastoH.KolmannenMokenTilasto.Ruudut > 0m)
			{
				aloittavanMokenTilasto = T.Tilasto.JoukkueenPeliTilastoH.KolmannenMokenTilasto;
				mokenNimi = aloittavanMokenTilasto.LastName + ", " + aloittavanMokenTilasto.FirstName;
				raportti += mokenNimi.PadRight(nimenLeveys + 2);
				raportti = raportti + new Aika(aloittavanMokenTilasto.Ruudut, Sek: false).Teksti().PadLeft(5) + "  ";
				raportti = raportti + aloittavanMokenTilasto.W + " ";
				raportti = raportti + aloittavanMokenTilasto.L + " ";
				raportti = raportti + aloittavanMokenTilasto.T + "  ";
				raportti = raportti + aloittavanMokenTilasto.OTW + "   ";
				raportti = raportti + aloittavanMokenTilasto.OTL + "  ";
				raportti = raportti + aloittavanMokenTilasto.SA.ToString().PadLeft(2) + " ";
				raportti = raportti + (aloittavanMokenTilasto.SA - aloittavanMokenTilasto.GA).ToString().PadLeft(2) + " ";
				raportti = raportti + aloittavanMokenTilasto.GA.ToString().PadLeft(2) + " ";
				prosentti = 0.0m;
				if (aloittavanMokenTilasto.SA > 0)
				{
					prosentti = ((decimal)aloittavanMokenTilasto.SA - (decimal)aloittavanMokenTilasto.GA) / (decimal)aloittavanMokenTilasto.SA;
				}
				prosentti = Math.Round(prosentti * 100m, 1);
				raportti = raportti + prosentti.ToString().PadLeft(5) + "   ";
				raportti = raportti + aloittavanMokenTilasto.IRSA.ToString().PadLeft(2) + " ";
				prosentti = 0.0m;
				if (aloittavanMokenTilasto.IRSA > 0)
				{
					prosentti = ((decimal)aloittavanMokenTilasto.IRSA - (decimal)aloittavanMokenTilasto.GA) / (decimal)aloittavanMokenTilasto.IRSA;
				}
				prosentti = Math.Round(prosentti * 100m, 1);
				raportti = raportti + prosentti.ToString().PadLeft(5) + "  ";
				raportti = raportti + aloittavanMokenTilasto.PIM().ToString().PadLeft(2) + "  ";
				raportti = raportti + aloittavanMokenTilasto.A + "  ";
				raportti = raportti + aloittavanMokenTilasto.SO + "  ";
				raportti = raportti + aloittavanMokenTilasto.PSA + "   ";
				raportti = raportti + aloittavanMokenTilasto.PSGA + "  ";
				raportti += aloittavanMokenTilasto.EN;
				raportti += Environment.NewLine;
			}
			// The away goalie table repeats the home layout: the starter always, the backup and
			// third goalie under the same conditions.
			raportti += Environment.NewLine;
			raportti += T.Tilasto.Vierasjoukkue.KutsumaNimi().PadRight(nimenLeveys + 4);
			raportti = raportti + "MIN  W L T OTW OTL SA SV GA   SV% IRSA IRSV% PIM AS SO PS PSG EN" + Environment.NewLine;
			aloittavanMokenTilasto = T.Tilasto.JoukkueenPeliTilastoV.AloittavanMokenTilasto;
			mokenNimi = aloittavanMokenTilasto.LastName + ", " + aloittavanMokenTilasto.FirstName;
			raportti += mokenNimi.PadRight(nimenLeveys + 2);
			raportti = raportti + new Aika(aloittavanMokenTilasto.Ruudut, Sek: false).Teksti().PadLeft(5) + "  ";
			raportti = raportti + aloittavanMokenTilasto.W + " ";
			raportti = raportti + aloittavanMokenTilasto.L + " ";
			raportti = raportti + aloittavanMokenTilasto.T + "  ";
			raportti = raportti + aloittavanMokenTilasto.OTW + "   ";
			raportti = raportti + aloittavanMokenTilasto.OTL + "  ";
			raportti = raportti + aloittavanMokenTilasto.SA.ToString().PadLeft(2) + " ";
			raportti = raportti + (aloittavanMokenTilasto.SA - aloittavanMokenTilasto.GA).ToString().PadLeft(2) + " ";
			raportti = raportti + aloittavanMokenTilasto.GA.ToString().PadLeft(2) + " ";
			prosentti = 0.0m;
			if (aloittavanMokenTilasto.SA > 0)
			{
				prosentti = ((decimal)aloittavanMokenTilasto.SA - (decimal)aloittavanMokenTilasto.GA) / (decimal)aloittavanMokenTilasto.SA;
			}
			prosentti = Math.Round(prosentti * 100m, 1);
			raportti = raportti + prosentti.ToString().PadLeft(5) + "   ";
			raportti = raportti + aloittavanMokenTilasto.IRSA.ToString().PadLeft(2) + " ";
			prosentti = 0.0m;
			if (aloittavanMokenTilasto.IRSA > 0)
			{
				prosentti = ((decimal)aloittavanMokenTilasto.IRSA - (decimal)aloittavanMokenTilasto.GA) / (decimal)aloittavanMokenTilasto.IRSA;
			}
			prosentti = Math.Round(prosentti * 100m, 1);
			raportti = raportti + prosentti.ToString().PadLeft(5) + "  ";
			raportti = raportti + aloittavanMokenTilasto.PIM().ToString().PadLeft(2) + "  ";
			raportti = raportti + aloittavanMokenTilasto.A + "  ";
			raportti = raportti + aloittavanMokenTilasto.SO + "  ";
			raportti = raportti + aloittavanMokenTilasto.PSA + "   ";
			raportti = raportti + aloittavanMokenTilasto.PSGA + "  ";
			raportti += aloittavanMokenTilasto.EN;
			raportti += Environment.NewLine;
			if (T.Tilasto.JoukkueenPeliTilastoV.VaraMokenTilasto.Ruudut > 0m)
			{
				aloittavanMokenTilasto = T.Tilasto.JoukkueenPeliTilastoV.VaraMokenTilasto;
				mokenNimi = aloittavanMokenTilasto.LastName + ", " + aloittavanMokenTilasto.FirstName;
				raportti += mokenNimi.PadRight(nimenLeveys + 2);
				raportti = raportti + new Aika(aloittavanMokenTilasto.Ruudut, Sek: false).Teksti().PadLeft(5) + "  ";
				raportti = raportti + aloittavanMokenTilasto.W + " ";
				raportti = raportti + aloittavanMokenTilasto.L + " ";
				raportti = raportti + aloittavanMokenTilasto.T + "  ";
				raportti = raportti + aloittavanMokenTilasto.OTW + "   ";
				raportti = raportti + aloittavanMokenTilasto.OTL + "  ";
				raportti = raportti + aloittavanMokenTilasto.SA.ToString().PadLeft(2) + " ";
				raportti = raportti + (aloittavanMokenTilasto.SA - aloittavanMokenTilasto.GA).ToString().PadLeft(2) + " ";
				raportti = raportti + aloittavanMokenTilasto.GA.ToString().PadLeft(2) + " ";
				prosentti = 0.0m;
				if (aloittavanMokenTilasto.SA > 0)
				{
					prosentti = ((decimal)aloittavanMokenTilasto.SA - (decimal)aloittavanMokenTilasto.GA) / (decimal)aloittavanMokenTilasto.SA;
				}
				prosentti = Math.Round(prosentti * 100m, 1);
				raportti = raportti + prosentti.ToString().PadLeft(5) + "   ";
				raportti = raportti + aloittavanMokenTilasto.IRSA.ToString().PadLeft(2) + " ";
				prosentti = 0.0m;
				if (aloittavanMokenTilasto.IRSA > 0)
				{
					prosentti = ((decimal)aloittavanMokenTilasto.IRSA - (decimal)aloittavanMokenTilasto.GA) / (decimal)aloittavanMokenTilasto.IRSA;
				}
				prosentti = Math.Round(prosentti * 100m, 1);
				raportti = raportti + prosentti.ToString().PadLeft(5) + "  ";
				raportti = raportti + aloittavanMokenTilasto.PIM().ToString().PadLeft(2) + "  ";
				raportti = raportti + aloittavanMokenTilasto.A + "  ";
				raportti = raportti + aloittavanMokenTilasto.SO + "  ";
				raportti = raportti + aloittavanMokenTilasto.PSA + "   ";
				raportti = raportti + aloittavanMokenTilasto.PSGA + "  ";
				raportti += aloittavanMokenTilasto.EN;
				raportti += Environment.NewLine;
			}
			if (T.Pelintyyppi == Pelityyppi.Jatkoaika && T.Tilasto.JoukkueenPeliTilastoV.KolmannenMokenTilasto.Ruudut > 0m)
			{
				aloittavanMokenTilasto = T.Tilasto.JoukkueenPeliTilastoV.KolmannenMokenTilasto;
				mokenNimi = aloittavanMokenTilasto.LastName + ", " + aloittavanMokenTilasto.FirstName;
				raportti += mokenNimi.PadRight(nimenLeveys + 2);
				raportti = raportti + new Aika(aloittavanMokenTilasto.Ruudut, Sek: false).Teksti().PadLeft(5) + "  ";
				raportti = raportti + aloittavanMokenTilasto.W + " ";
				raportti = raportti + aloittavanMokenTilasto.L + " ";
				raportti = raportti + aloittavanMokenTilasto.T + "  ";
				raportti = raportti + aloittavanMokenTilasto.OTW + "   ";
				raportti = raportti + aloittavanMokenTilasto.OTL + "  ";
				raportti = raportti + aloittavanMokenTilasto.SA.ToString().PadLeft(2) + " ";
				raportti = raportti + (aloittavanMokenTilasto.SA - aloittavanMokenTilasto.GA).ToString().PadLeft(2) + " ";
				raportti = raportti + aloittavanMokenTilasto.GA.ToString().PadLeft(2) + " ";
				prosentti = 0.0m;
				if (aloittavanMokenTilasto.SA > 0)
				{
					prosentti = ((decimal)aloittavanMokenTilasto.SA - (decimal)aloittavanMokenTilasto.GA) / (decimal)aloittavanMokenTilasto.SA;
				}
				prosentti = Math.Round(prosentti * 100m, 1);
				raportti = raportti + prosentti.ToString().PadLeft(5) + "   ";
				raportti = raportti + aloittavanMokenTilasto.IRSA.ToString().PadLeft(2) + " ";
				prosentti = 0.0m;
				if (aloittavanMokenTilasto.IRSA > 0)
				{
					prosentti = ((decimal)aloittavanMokenTilasto.IRSA - (decimal)aloittavanMokenTilasto.GA) / (decimal)aloittavanMokenTilasto.IRSA;
				}
				prosentti = Math.Round(prosentti * 100m, 1);
				raportti = raportti + prosentti.ToString().PadLeft(5) + "  ";
				raportti = raportti + aloittavanMokenTilasto.PIM().ToString().PadLeft(2) + "  ";
				raportti = raportti + aloittavanMokenTilasto.A + "  ";
				raportti = raportti + aloittavanMokenTilasto.SO + "  ";
				raportti = raportti + aloittavanMokenTilasto.PSA + "   ";
				raportti = raportti + aloittavanMokenTilasto.PSGA + "  ";
				raportti += aloittavanMokenTilasto.EN;
				raportti += Environment.NewLine;
			}
			// The text is put in the window first, but the window opens only after the file has
			// been written.
			tekstiIkkuna.Teksti.Text = raportti;
			// During play, each press overwrites Tiedostonimi + ".txt", because CreateText
			// truncates an existing file. At final statistics the report goes to a name carrying
			// the score instead: a Tiedostonimi of Ottelu with score 3 and 2 gives
			// Ottelu3-2.Tilasto.txt. The running file is then deleted; File.Delete does not throw
			// when that file is absent.
			if (T.Tila != Pelintila.Lopputilasto)
			{
				using (StreamWriter streamWriter = File.CreateText(Tiedostonimi + ".txt"))
				{
					streamWriter.Write(raportti);
					streamWriter.Close();
				}
			}
			else
			{
				using (StreamWriter streamWriter2 = File.CreateText(Tiedostonimi + T.Tilasto.MaalitH + "-" + T.Tilasto.MaalitV + ".Tilasto" + ".txt"))
				{
					streamWriter2.Write(raportti);
					streamWriter2.Close();
				}
				File.Delete(Tiedostonimi + ".txt");
			}
			// ShowDialog is modal, so this handler returns only after the window is closed, and by
			// then the report is already saved.
			tekstiIkkuna.ShowDialog();
		}

		/// <summary>
		/// Runs after Back_DoWork ends, including after a cancellation, since e.Cancelled is not
		/// checked here. Play advances only when every condition holds; otherwise the game waits
		/// until something else calls Eteneminen.
		/// </summary>
		private void Back_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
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
			// The delay in milliseconds comes from PelinNopeus: 1 gives 1000, 2 gives 600, 3 gives
			// 400, 4 gives 200 and 5 gives 100. Any other value keeps the 1000 default, and a
			// higher setting means a shorter wait.
			int viive = 1000;
			if ((int)PelinNopeus.Value == 1)
			{
				viive = 1000;
			}
			else if ((int)PelinNopeus.Value == 2)
			{
				viive = 600;
			}
			else if ((int)PelinNopeus.Value == 3)
			{
				viive = 400;
			}
			else if ((int)PelinNopeus.Value == 4)
			{
				viive = 200;
			}
			else if ((int)PelinNopeus.Value == 5)
			{
				viive = 100;
			}
			// The sleep blocks the worker thread, not the form. A cancellation requested during
			// the sleep is seen only after the full delay.
			Thread.Sleep(viive);
			if (Back.CancellationPending)
			{
				// Setting e.Cancel marks the run as cancelled in the arguments that
				// Back_RunWorkerCompleted receives.
				e.Cancel = true;
			}
		}
	}
}
