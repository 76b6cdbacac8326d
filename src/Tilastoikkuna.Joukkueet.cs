/*
 * LyoJoukkueet rebuilds the Ruutu grid from the shared Tilasto collections using three selections:
 * Menu_PelinTyyppi picks the competition, Menu_Erikois picks the view, and Menu_JoukkueenNimi
 * gates the work and filters by division. It first clears the grid and lays out the columns, plus
 * the rows for the matrix and bracket views. Bracket views are then filled straight from the match
 * lists. When the regular season is shown, ranks for every team are computed next. The chosen
 * competition's team records are then walked to add one row per team or to fill matrix cells.
 * Last, the grid is sorted, rows and columns are shown or hidden, and row headers are numbered.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace Peli
{
	/// <summary>
	/// Tilasto-ikkuna
	/// </summary>
	public partial class Tilastoikkuna : System.Windows.Forms.Form
	{
		/// <summary>
		/// Lisää joukkueen tiedot näytölle
		/// </summary>
		private void LyoJoukkueet()
		{
			// Puhdistetaan tilastotaulukko
			Ruutu.Rows.Clear();
			// Both rows and columns are cleared, so every view starts from an empty grid, and the
			// playoff bracket grows RowCount by increments from whatever count is left here.
			Ruutu.Columns.Clear();

			// Set only for the regular season (Menu_PelinTyyppi index 0). It switches on the rank
			// computation and the rank-based row shading further down.
			bool osatilastot = false;

			// Running column index while columns are named one by one; the bracket views reuse it
			// as a loop counter.
			int indeksi;
			// Running row index for the row header labels in the home/away matrix views.
			int indeksi2;

			// Season record of the team in the current pass; the competition list it comes from
			// follows Menu_PelinTyyppi.
			Yleisfunktiot.JoukkueenKausiTilasto joukkueenTilastot;

			// Shared counter, reused for the team list, the final visibility passes and the header
			// loops.
			int jalkikenttia;
			Yleisfunktiot.Joukkue joukkue;

			// With no selection here nothing is laid out or filled; the steps after this block
			// still run on the cleared grid.
			if(Menu_JoukkueenNimi.SelectedIndex != -1)
			{
				// Runkosarjataulukko
				if (Menu_PelinTyyppi.SelectedIndex == 0)
				{
					// Näytetään osatilastot
					osatilastot = true;
				}

				// Varustellaan rivit
				if (Menu_Erikois.SelectedIndex == 0)
				{
					// Viikkotilastot
					indeksi = 0;
					// The weekly view has 16 columns for the regular season and 14 otherwise, the
					// difference being the PTS and PCT pair. Each row array added in the team loop
					// must have exactly this many entries.
					if (Menu_PelinTyyppi.SelectedIndex == 0)
					{
						Ruutu.ColumnCount = 16;
					}
					else
					{
						Ruutu.ColumnCount = 14;
					}

					// Column 0 gets double fill weight, but fill weights only matter under Fill
					// sizing, and this view switches to AllCells below.
					Ruutu.Columns[0].FillWeight = 200;

					// Columns are named in display order; the row arrays built in the team loop
					// must list their values in this same order.
					Ruutu.Columns[indeksi].Name = "Team";
					indeksi++;
					Ruutu.Columns[indeksi].Name = "GP";
					indeksi++;
					Ruutu.Columns[indeksi].Name = "W";
					indeksi++;
					Ruutu.Columns[indeksi].Name = "L";
					indeksi++;
					Ruutu.Columns[indeksi].Name = "OTW";
					indeksi++;
					Ruutu.Columns[indeksi].Name = "OTL";
					indeksi++;

					if (Menu_PelinTyyppi.SelectedIndex == 0)
					{
						// Täysi joukkueen viikkotilasto
						osatilastot = true;
						Ruutu.Columns[indeksi].Name = "PTS";
						indeksi++;
						Ruutu.Columns[indeksi].Name = "PCT";
						indeksi++;
						Ruutu.Columns[indeksi].Name = "GF";
						indeksi++;
						Ruutu.Columns[indeksi].Name = "GA";
						indeksi++;
						Ruutu.Columns[indeksi].Name = "G+/-";
						indeksi++;
						Ruutu.Columns[indeksi].Name = "SO";
						indeksi++;
						Ruutu.Columns[indeksi].Name = "BM";
						indeksi++;
						Ruutu.Columns[indeksi].Name = "SF";
						indeksi++;
						Ruutu.Columns[indeksi].Name = "SA";
						indeksi++;
						Ruutu.Columns[indeksi].Name = "S+/-";
						indeksi++;
						// AllCells sizing makes each column as wide as its widest cell instead of
						// sharing out the grid width.
						Ruutu.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
					}
					else
					{
						// Vaatimattomampi tilasto
						Ruutu.Columns[indeksi].Name = "GF";
						indeksi++;
						Ruutu.Columns[indeksi].Name = "GA";
						indeksi++;
						Ruutu.Columns[indeksi].Name = "G+/-";
						indeksi++;
						Ruutu.Columns[indeksi].Name = "SO";
						indeksi++;
						Ruutu.Columns[indeksi].Name = "BM";
						indeksi++;
						Ruutu.Columns[indeksi].Name = "SF";
						indeksi++;
						Ruutu.Columns[indeksi].Name = "SA";
						indeksi++;
						Ruutu.Columns[indeksi].Name = "S+/-";
						indeksi++;
						Ruutu.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
					}

				}
				else if(Menu_Erikois.SelectedIndex == 1)
				{
					// Ylivoimat & alivoimat
					indeksi = 0;
					// Fifteen power play and penalty kill columns. The row array for this view has
					// fifteen entries, and the final sort uses column 14, DIF.
					Ruutu.ColumnCount = 15;

					Ruutu.Columns[0].FillWeight = 200;

					Ruutu.Columns[indeksi].Name = "Team";
					indeksi++;
					Ruutu.Columns[indeksi].Name = "GP";
					indeksi++;
					Ruutu.Columns[indeksi].Name = "PP";
					indeksi++;
					Ruutu.Columns[indeksi].Name = "PPTime";
					indeksi++;
					Ruutu.Columns[indeksi].Name = "PPGF";
					indeksi++;
					Ruutu.Columns[indeksi].Name = "SHGA";
					indeksi++;
					Ruutu.Columns[indeksi].Name = "PP%";
					indeksi++;
					Ruutu.Columns[indeksi].Name = "PPmin/PPGF";
					indeksi++;
					Ruutu.Columns[indeksi].Name = "SH";
					indeksi++;
					Ruutu.Columns[indeksi].Name = "SHTime";
					indeksi++;
					Ruutu.Columns[indeksi].Name = "PPGA";
					indeksi++;
					Ruutu.Columns[indeksi].Name = "SHGF";
					indeksi++;
					Ruutu.Columns[indeksi].Name = "SH%";
					indeksi++;
					Ruutu.Columns[indeksi].Name = "SHmin/PPGA";
					indeksi++;
					Ruutu.Columns[indeksi].Name = "DIF";
					indeksi++;
					Ruutu.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
				}
				else if(Menu_Erikois.SelectedIndex == 2)
				{
					// Joukkueen viikkotilasto (avaaminen, puolustaminen, IRS)
					indeksi = 0;
					// Twenty columns; the final sort for this view uses column 13, Gdif/GP.
					Ruutu.ColumnCount = 20;

					Ruutu.Columns[0].FillWeight = 200;

					Ruutu.Columns[indeksi].Name = "Team";
					indeksi++;
					Ruutu.Columns[indeksi].Name = "GP";
					indeksi++;
					Ruutu.Columns[indeksi].Name = "GF";
					indeksi++;
					Ruutu.Columns[indeksi].Name = "GA";
					indeksi++;
					Ruutu.Columns[indeksi].Name = "G+/-";
					indeksi++;
					Ruutu.Columns[indeksi].Name = "SF";
					indeksi++;
					Ruutu.Columns[indeksi].Name = "SA";
					indeksi++;
					Ruutu.Columns[indeksi].Name = "S+/-";
					indeksi++;
					Ruutu.Columns[indeksi].Name = "IRSF";
					indeksi++;
					Ruutu.Columns[indeksi].Name = "IRSA";
					indeksi++;
					Ruutu.Columns[indeksi].Name = "IR+/-";
					indeksi++;
					Ruutu.Columns[indeksi].Name = "GF/GP";
					indeksi++;
					Ruutu.Columns[indeksi].Name = "GA/GP";
					indeksi++;
					Ruutu.Columns[indeksi].Name = "Gdif/GP";
					indeksi++;
					Ruutu.Columns[indeksi].Name = "SF/GP";
					indeksi++;
					Ruutu.Columns[indeksi].Name = "SA/GP";
					indeksi++;
					Ruutu.Columns[indeksi].Name = "IRSF/GP";
					indeksi++;
					Ruutu.Columns[indeksi].Name = "IRSA/GP";
					indeksi++;
					Ruutu.Columns[indeksi].Name = "SF/GF";
					indeksi++;
					Ruutu.Columns[indeksi].Name = "SA/GA";
					indeksi++;
					// Fill sizing shares the grid width by FillWeight, so column 0 takes twice the
					// share of each other column.
					Ruutu.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
				}
				else if(Menu_Erikois.SelectedIndex == 3)
				{
					// Kotivierasjakautuma, maalit
					indeksi = 0;
					indeksi2 = 0;
					ArrayList joukkueet;
					// The order of this list sets both the column order and the row order of the
					// matrix. Later cell writes index the matrix by each team's Jarjestysluku(),
					// so that number has to equal the team's position in this list.
					joukkueet = Yleisfunktiot.Tiedostofunktiot.Joukkueet();
					// One column and one row per team, plus four total lines each way. With 30
					// teams the grid is 34 by 34: teams fill 0..29, and totals fill 30..33.
					Ruutu.ColumnCount = joukkueet.Count + 4;
					Ruutu.RowCount = joukkueet.Count + 4;
					// Each team labels both its own column and its own row, so the diagonal cell
					// pairs a team with itself.
					for (jalkikenttia = 0; jalkikenttia < joukkueet.Count; jalkikenttia++)
					{
						joukkue = (Yleisfunktiot.Joukkue) joukkueet[jalkikenttia];
						Ruutu.Columns[indeksi].Name = joukkue.Lyhytnimi;
						indeksi++;
						Ruutu.Rows[indeksi2].HeaderCell.Value = joukkue.Lyhytnimi;
						indeksi2++;
					}

					// Viimeiset neljä aina samat
					Ruutu.Columns[indeksi].Name = "HGP";
					indeksi++;
					Ruutu.Columns[indeksi].Name = "HGF";
					indeksi++;
					Ruutu.Columns[indeksi].Name = "HGA";
					indeksi++;
					Ruutu.Columns[indeksi].Name = "HDIF";
					indeksi++;

					// The last four columns (HGP and the rest) hold the row team's home totals.
					// The last four rows hold its away totals in the same order, written into the
					// team's own column.
					Ruutu.Rows[indeksi2].HeaderCell.Value = "VGP";
					indeksi2++;
					Ruutu.Rows[indeksi2].HeaderCell.Value = "VGF";
					indeksi2++;
					Ruutu.Rows[indeksi2].HeaderCell.Value = "VGA";
					indeksi2++;
					Ruutu.Rows[indeksi2].HeaderCell.Value = "VDIF";
					indeksi2++;

					// Column 0 goes back to the default weight of 100, because in this view it is
					// an ordinary team column.
					Ruutu.Columns[0].FillWeight = 100;
					Ruutu.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
					// Rows grow to fit all their text, since one cell can list several results on
					// separate lines.
					Ruutu.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
					// Row headers carry team short names and the V labels, so the header width
					// follows the longest of them.
					Ruutu.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.AutoSizeToAllHeaders;
				}
				else if(Menu_Erikois.SelectedIndex == 4)
				{
					// Kotivierasjakautuma, laukaukset
					indeksi = 0;
					indeksi2 = 0;
					ArrayList joukkueet;
					// The shot matrix uses the same layout as the goal matrix; only the total
					// labels differ.
					joukkueet = Yleisfunktiot.Tiedostofunktiot.Joukkueet();
					Ruutu.ColumnCount = joukkueet.Count + 4;
					Ruutu.RowCount = joukkueet.Count + 4;
					for (jalkikenttia = 0; jalkikenttia < joukkueet.Count; jalkikenttia++)
					{
						joukkue = (Yleisfunktiot.Joukkue) joukkueet[jalkikenttia];
						Ruutu.Columns[indeksi].Name = joukkue.Lyhytnimi;
						indeksi++;
						Ruutu.Rows[indeksi2].HeaderCell.Value = joukkue.Lyhytnimi;
						indeksi2++;
					}

					// Viimeiset neljä aina samat
					Ruutu.Columns[indeksi].Name = "HGP";
					indeksi++;
					Ruutu.Columns[indeksi].Name = "HSF";
					indeksi++;
					Ruutu.Columns[indeksi].Name = "HSA";
					indeksi++;
					Ruutu.Columns[indeksi].Name = "HDIF";
					indeksi++;

					Ruutu.Rows[indeksi2].HeaderCell.Value = "VGP";
					indeksi2++;
					Ruutu.Rows[indeksi2].HeaderCell.Value = "VSF";
					indeksi2++;
					Ruutu.Rows[indeksi2].HeaderCell.Value = "VSA";
					indeksi2++;
					Ruutu.Rows[indeksi2].HeaderCell.Value = "VDIF";
					indeksi2++;

					Ruutu.Columns[0].FillWeight = 100;
					Ruutu.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
					Ruutu.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
					Ruutu.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.AutoSizeToAllHeaders;
				}
				else if(Menu_Erikois.SelectedIndex == 5)
				{
					// Kotivierasjakautuma, varaukset
					indeksi = 0;
					indeksi2 = 0;
					ArrayList joukkueet;
					// Same layout again, with total labels for the IRS counts.
					joukkueet = Yleisfunktiot.Tiedostofunktiot.Joukkueet();
					Ruutu.ColumnCount = joukkueet.Count + 4;
					Ruutu.RowCount = joukkueet.Count + 4;
					for (jalkikenttia = 0; jalkikenttia < joukkueet.Count; jalkikenttia++)
					{
						joukkue = (Yleisfunktiot.Joukkue) joukkueet[jalkikenttia];
						Ruutu.Columns[indeksi].Name = joukkue.Lyhytnimi;
						indeksi++;
						Ruutu.Rows[indeksi2].HeaderCell.Value = joukkue.Lyhytnimi;
						indeksi2++;
					}

					// Viimeiset neljä aina samat
					Ruutu.Columns[indeksi].Name = "HGP";
					indeksi++;
					Ruutu.Columns[indeksi].Name = "HIRSF";
					indeksi++;
					Ruutu.Columns[indeksi].Name = "HIRSA";
					indeksi++;
					Ruutu.Columns[indeksi].Name = "HDIF";
					indeksi++;

					Ruutu.Rows[indeksi2].HeaderCell.Value = "VGP";
					indeksi2++;
					Ruutu.Rows[indeksi2].HeaderCell.Value = "VIRSF";
					indeksi2++;
					Ruutu.Rows[indeksi2].HeaderCell.Value = "VIRSA";
					indeksi2++;
					Ruutu.Rows[indeksi2].HeaderCell.Value = "VDIF";
					indeksi2++;

					Ruutu.Columns[0].FillWeight = 100;
					Ruutu.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
					Ruutu.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
					Ruutu.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.AutoSizeToAllHeaders;
				}
				else if(Menu_Erikois.SelectedIndex == 6)
				{
					// PlayOff-haarakkotaulukko
					int suurinKierros = 0;
					// This starts as an upper bound and drops to the smallest round number found.
					// Rounds must lie in 0..9, because pelejaKierroksella has ten slots and any
					// other round number makes the increment below throw.
					// With no cup or playoff match yet, the grid stays empty.
					int kierrosOdotettu = 10;
					// Highest round number seen. Together with kierrosOdotettu it fixes how many
					// rounds the bracket spans.
					int suurinKierrosJoukkueella = 0;
					int osaottelunTunnusNumero;
					
					// The CUP bracket is drawn only for the CUP competition with at least one
					// match. If neither bracket condition holds, no columns are made and the
					// sizing step at the end of this branch is skipped.
					if (Menu_PelinTyyppi.SelectedIndex == 2 && Tilasto.TilastoCUP.OtteluTilastot.Count > 0)
					{
						// CUP
						
						// Lasketaan pelien lukumäärä kullakin kierroksella
						int[] pelejaKierroksella = new int[10];

						// One pass finds the lowest and highest round and counts matches per round
						// in pelejaKierroksella. For rounds 1, 1 and 2, the counts start [0, 2, 1,
						// 0 …] and the span is 1..2.
						for (osaottelunTunnusNumero = 0; osaottelunTunnusNumero < Tilasto.TilastoCUP.OtteluTilastot.Count; osaottelunTunnusNumero++)
						{
							Yleisfunktiot.PelinTilasto ottelunTilasto = (Yleisfunktiot.PelinTilasto)Tilasto.TilastoCUP.OtteluTilastot[osaottelunTunnusNumero];
							if (ottelunTilasto.Kierros < kierrosOdotettu)
							{
								kierrosOdotettu = ottelunTilasto.Kierros;
							}
							if (ottelunTilasto.Kierros > suurinKierrosJoukkueella)
							{
								suurinKierrosJoukkueella = ottelunTilasto.Kierros;
							}
							pelejaKierroksella[ottelunTilasto.Kierros]++;
						}

						// The column count is the match count of the busiest round, so every match
						// of a round fits on one row. With counts 4, 2 and 1, the bracket gets 4
						// columns.
						for (int i = 0; i < 10; i++)
						{
							if (pelejaKierroksella[i] > suurinKierros)
							{
								suurinKierros = pelejaKierroksella[i];
							}
						}

						Ruutu.ColumnCount = suurinKierros;
						
						for (indeksi = 0; indeksi < suurinKierros; indeksi++)
						{
							Ruutu.Columns[indeksi].Name = "Ottelu " + (indeksi + 1);
						}

						// Each round gets a result row and a winner row, and every round except
						// the last also gets a spacer row. Rounds 1 to 3 give 3 * 3 - 1 = 8 rows.
						Ruutu.RowCount = 3 * (suurinKierrosJoukkueella - kierrosOdotettu + 1) - 1;

						// Round labels go on the result rows 0, 3, 6 and so on. A round number
						// inside the span with no matches still gets a label and empty rows.
						for (int i = kierrosOdotettu; i <= suurinKierrosJoukkueella; i++)
						{
							Ruutu.Rows[3 * (i - kierrosOdotettu)].HeaderCell.Value = "Kierros " + i;
						}

						// Montako ottelua kullakin kierroksella on jo lisätty
						int[] otteluidenLegth = new int[suurinKierrosJoukkueella - kierrosOdotettu + 1];
						// otteluidenLegth holds, per round, the next free column. The final counts
						// as played when the highest round is above 2 and the round before it had
						// exactly two matches; only then do the top round's winners get the
						// CUP-winner text instead of advancing.
						bool pelattuFinaali = false;
						if (suurinKierrosJoukkueella > 2 && pelejaKierroksella[suurinKierrosJoukkueella - 1] == 2)
						{
							pelattuFinaali = true;
						}

						// Second pass places the matches in list order, so the columns within a
						// round follow the order of the match list.
						for (osaottelunTunnusNumero = 0; osaottelunTunnusNumero < Tilasto.TilastoCUP.OtteluTilastot.Count; osaottelunTunnusNumero++)
						{
							Yleisfunktiot.PelinTilasto ottelunTilasto = (Yleisfunktiot.PelinTilasto)Tilasto.TilastoCUP.OtteluTilastot[osaottelunTunnusNumero];
							int ottelunNumero = ottelunTilasto.Kierros;

							// Cell text is the two short names joined by a dash, followed by home
							// and away goals, as in "AAA-BBB 3-1".
							Ruutu.Rows[3 * (ottelunNumero - kierrosOdotettu)].Cells[otteluidenLegth[ottelunNumero - kierrosOdotettu]].Value = ottelunTilasto.Kotijoukkue.LyhytNimi() + "-" + ottelunTilasto.Vierasjoukkue.LyhytNimi() + " " + ottelunTilasto.MaalitH + "-" + ottelunTilasto.MaalitV;

							// Matches below the highest round get an advancing label on the winner
							// row, and so does every match when no final was detected.
							if (!pelattuFinaali || ottelunNumero < suurinKierrosJoukkueella)
							{
								// Only a strictly larger home score names the home team; an equal
								// score names the away team.
								if (ottelunTilasto.MaalitH > ottelunTilasto.MaalitV)
								{
									Ruutu.Rows[3 * (ottelunNumero - kierrosOdotettu) + 1].Cells[otteluidenLegth[ottelunNumero - kierrosOdotettu]].Value = ottelunTilasto.Kotijoukkue.KutsumaNimi() + " jatkoon";
								}
								else
								{
									Ruutu.Rows[3 * (ottelunNumero - kierrosOdotettu) + 1].Cells[otteluidenLegth[ottelunNumero - kierrosOdotettu]].Value = ottelunTilasto.Vierasjoukkue.KutsumaNimi() + " jatkoon";
								}
							}
							else
							{
								if (ottelunTilasto.MaalitH > ottelunTilasto.MaalitV)
								{
									Ruutu.Rows[3 * (ottelunNumero - kierrosOdotettu) + 1].Cells[otteluidenLegth[ottelunNumero - kierrosOdotettu]].Value = ottelunTilasto.Kotijoukkue.KutsumaNimi() + " on CUP-voittaja!";
								}
								else
								{
									Ruutu.Rows[3 * (ottelunNumero - kierrosOdotettu) + 1].Cells[otteluidenLegth[ottelunNumero - kierrosOdotettu]].Value = ottelunTilasto.Vierasjoukkue.KutsumaNimi() + " on CUP-voittaja!";
								}
							}

							// Moves on to the next free column of this round. This never passes
							// ColumnCount, because ColumnCount is the largest per-round match
							// count.
							otteluidenLegth[ottelunNumero - kierrosOdotettu]++;
						}
					}
					else if (Menu_PelinTyyppi.SelectedIndex == 1 && Tilasto.TilastoPlayOff.OtteluTilastot.Count > 0)
					{
						// PlayOff:ssa on pakko olla erikseen
						int suurinOsaottelu = 0;
						// The smallest and largest game number within a series; together they fix
						// the playoff column count.
						int pienimOsaottelu = 10;

						for (osaottelunTunnusNumero = 0; osaottelunTunnusNumero < Tilasto.TilastoPlayOff.OtteluTilastot.Count; osaottelunTunnusNumero++)
						{

							Yleisfunktiot.PelinTilasto ottelunTilasto = (Yleisfunktiot.PelinTilasto)Tilasto.TilastoPlayOff.OtteluTilastot[osaottelunTunnusNumero];
							// For Menu_Kausi index 3, one specific home and away pairing, matched
							// by short names, is moved to round 0 before the round bounds are
							// taken.
							if (Menu_Kausi.SelectedIndex == 3 && ottelunTilasto.Kotijoukkue.Lyhytnimi == "TOR" && ottelunTilasto.Vierasjoukkue.Lyhytnimi == "NJD")
							{
								// Siirretään ottelu ensimmäiselle kierrokselle
								ottelunTilasto.Kierros = 0;
								// Inserting the edited record at its own index and then removing
								// the next slot stores it back in place, so the list keeps its
								// order and length. The shared playoff statistics keep round 0 for
								// that match afterwards.
								Tilasto.TilastoPlayOff.OtteluTilastot.Insert(osaottelunTunnusNumero,ottelunTilasto);
								Tilasto.TilastoPlayOff.OtteluTilastot.RemoveAt(osaottelunTunnusNumero + 1);

							}
							
							if (ottelunTilasto.Kierros < kierrosOdotettu)
							{
								kierrosOdotettu = ottelunTilasto.Kierros;
							}
							if (ottelunTilasto.Kierros > suurinKierrosJoukkueella)
							{
								suurinKierrosJoukkueella = ottelunTilasto.Kierros;
							}
							if (ottelunTilasto.Osaottelu < pienimOsaottelu)
							{
								pienimOsaottelu = ottelunTilasto.Osaottelu;
							}
							if (ottelunTilasto.Osaottelu > suurinOsaottelu)
							{
								suurinOsaottelu = ottelunTilasto.Osaottelu;
							}
						}

						// pelipaarit holds, per round in the span, a list of two-name pairs.
						// toteutuneet holds a parallel list with the two win counts of each pair,
						// in the same order.
						ArrayList pelipaarit = new ArrayList();
						ArrayList toteutuneet = new ArrayList();
						// One slot per round from kierrosOdotettu up to the highest round, so a
						// round's slot index is its round number minus kierrosOdotettu.
						for (int i = kierrosOdotettu; i <= suurinKierrosJoukkueella; i++)
						{
							pelipaarit.Add(new ArrayList());
							toteutuneet.Add(new ArrayList());
						}

						// First pass: a match starts a new pair unless one of its teams already
						// appears in a pair of the same round. The first match seen fixes which
						// team sits at index 0.
						for (osaottelunTunnusNumero = 0; osaottelunTunnusNumero < Tilasto.TilastoPlayOff.OtteluTilastot.Count; osaottelunTunnusNumero++)
						{

							Yleisfunktiot.PelinTilasto ottelunTilasto = (Yleisfunktiot.PelinTilasto)Tilasto.TilastoPlayOff.OtteluTilastot[osaottelunTunnusNumero];
							int c = ottelunTilasto.Kierros;
							ArrayList pelit = (ArrayList)pelipaarit[c - kierrosOdotettu];
							ArrayList toteutunut = (ArrayList)toteutuneet[c - kierrosOdotettu];

							bool ok = false;
							// Sharing a single team is enough to count as the same series; the
							// test does not require both names to match.
							for (int i = 0; i < pelit.Count; i++)
							{
								ArrayList tsekkaus = (ArrayList)pelit[i];
								ArrayList tsekkaus2 = (ArrayList)toteutunut[i];

								for (int j = 0; j < 2; j++)
								{
									if ((string)tsekkaus[j] == ottelunTilasto.Kotijoukkue.LyhytNimi() || (string)tsekkaus[j] == ottelunTilasto.Vierasjoukkue.LyhytNimi())
									{
										ok = true;
									}
								}
							}

							// A new series starts with zero wins for both teams.
							if (!ok)
							{
								ArrayList uusiPari = new ArrayList();
								ArrayList uusiToteutunut = new ArrayList();
								uusiPari.Add(ottelunTilasto.Kotijoukkue.LyhytNimi());
								uusiPari.Add(ottelunTilasto.Vierasjoukkue.LyhytNimi());
								pelit.Add(uusiPari);
								uusiToteutunut.Add(0);
								uusiToteutunut.Add(0);
								toteutunut.Add(uusiToteutunut);
							}
						}

						// Second pass tallies the wins. A match is credited only to a pair whose
						// first team is one of the match's two teams.
						for (osaottelunTunnusNumero = 0; osaottelunTunnusNumero < Tilasto.TilastoPlayOff.OtteluTilastot.Count; osaottelunTunnusNumero++)
						{

							Yleisfunktiot.PelinTilasto ottelunTilasto = (Yleisfunktiot.PelinTilasto)Tilasto.TilastoPlayOff.OtteluTilastot[osaottelunTunnusNumero];
							int c = ottelunTilasto.Kierros;
							ArrayList pelit = (ArrayList)pelipaarit[c - kierrosOdotettu];
							ArrayList toteutunut = (ArrayList)toteutuneet[c - kierrosOdotettu];

							for (int i = 0; i < pelit.Count; i++)
							{
								ArrayList otteluparit = (ArrayList)pelit[i];
								ArrayList voitot = (ArrayList)toteutunut[i];

								// Only the pair's first name is compared. Slot 0 of voitot belongs
								// to that team, and slot 1 to the other.
								string tiimi = (string)otteluparit[0];

								if (tiimi == ottelunTilasto.Kotijoukkue.LyhytNimi())
								{
									// The first team played at home here, so a home win adds to
									// slot 0. Any other result, including equal scores, adds to
									// slot 1.
									if (ottelunTilasto.MaalitH > ottelunTilasto.MaalitV)
									{

										int tempInt = 1 + (int)voitot[0];
										// Insert followed by RemoveAt of the next slot replaces
										// the stored count: [2, 1] becomes [3, 2, 1] and then [3,
										// 1].
										voitot.Insert(0, tempInt);
										voitot.RemoveAt(1);
									}
									else
									{
										int tempInt = 1 + (int)voitot[1];
										voitot.Insert(1, tempInt);
										voitot.RemoveAt(2);
									}
								}
								else if (tiimi == ottelunTilasto.Vierasjoukkue.LyhytNimi())
								{
									// The first team played away here, so a strictly larger away
									// score adds to slot 0 and any other result adds to slot 1.
									if (ottelunTilasto.MaalitH < ottelunTilasto.MaalitV)
									{

										int tempInt = 1 + (int)voitot[0];
										voitot.Insert(0, tempInt);
										voitot.RemoveAt(1);
									}
									else
									{
										int tempInt = 1 + (int)voitot[1];
										voitot.Insert(1, tempInt);
										voitot.RemoveAt(2);
									}
								}
							}
						}


						// Columns span the lowest to the highest game number, so games 1 to 7 give
						// 7 columns. Matches are placed at column Osaottelu - 1, so game numbers
						// are taken to start at 1.
						Ruutu.ColumnCount = suurinOsaottelu - pienimOsaottelu + 1;
						for (int i = 0; i < Ruutu.ColumnCount; i++)
						{
							Ruutu.Columns[i].Name = "Ottelu " + (i + 1).ToString();
						}

						// Per round, the number of pairs; used below to find where each round's
						// rows begin.
						int[] otteluidenLegth = new int[suurinKierrosJoukkueella - kierrosOdotettu + 1];
						// Each pair takes two rows, one for results and one for wins. Every round
						// after the first is preceded by one spacer row.
						for (int osat = 0; osat < pelipaarit.Count; osat++)
						{
							if (osat > 0)
							{
								Ruutu.RowCount += 1;
							}
							ArrayList arrayx = (ArrayList)pelipaarit[osat];

							for (int otts = 0; otts < arrayx.Count; otts++)
							{
								Ruutu.RowCount += 1;
								Ruutu.RowCount += 1;
							}
							otteluidenLegth[osat] = arrayx.Count;
						}

						// Third pass writes each match into its pair's result row, in the column
						// of its game number.
						for (osaottelunTunnusNumero = 0; osaottelunTunnusNumero < Tilasto.TilastoPlayOff.OtteluTilastot.Count; osaottelunTunnusNumero++)
						{

							Yleisfunktiot.PelinTilasto ottelunTilasto = (Yleisfunktiot.PelinTilasto)Tilasto.TilastoPlayOff.OtteluTilastot[osaottelunTunnusNumero];
							int ottelunNumero = ottelunTilasto.Kierros;
							int rivi = 0;
							ArrayList arrayPelit = (ArrayList)pelipaarit[ottelunNumero - kierrosOdotettu];
							ArrayList toteutunutPelit = (ArrayList)toteutuneet[ottelunNumero - kierrosOdotettu];

							// Finds the pair whose first team plays in this match. If none
							// matches, the pair index stays 0; if several match, the last one
							// wins.
							for (int ba = 0; ba < arrayPelit.Count; ba++)
							{
								string tsekkaus = (string)((ArrayList)arrayPelit[ba])[0];
								if (tsekkaus == ottelunTilasto.Kotijoukkue.LyhytNimi() || tsekkaus == ottelunTilasto.Vierasjoukkue.LyhytNimi())
								{
									rivi = ba;
								}
							}

							// The round's first row is two rows for each pair of every earlier
							// round, plus one spacer per earlier round. With 8 first-round pairs,
							// a second-round match starts at row 17, and its pair 2 writes to row
							// 21 with the wins on row 22.
							int tempRow = 0;
							for (int i = kierrosOdotettu; i < ottelunNumero; i++)
							{
								tempRow += 2 * otteluidenLegth[i - kierrosOdotettu] + 1;
							}

							int jatkotempRow = tempRow + 2 * rivi;
							Ruutu.Rows[jatkotempRow].Cells[ottelunTilasto.Osaottelu - 1].Value = ottelunTilasto.Kotijoukkue.LyhytNimi() + "-" + ottelunTilasto.Vierasjoukkue.LyhytNimi() + " " + ottelunTilasto.MaalitH + "-" + ottelunTilasto.MaalitV;
							// Every match of the pair rewrites the same round label on the result
							// row.
							Ruutu.Rows[jatkotempRow].HeaderCell.Value = "Kierros " + ottelunTilasto.Kierros;


							ArrayList otteluPari = (ArrayList)arrayPelit[rivi];
							ArrayList otteluVoitot = (ArrayList)toteutunutPelit[rivi];

							// The wins line shows the full series tally, because toteutuneet was
							// completed before this pass; each match of the pair writes the same
							// text again.
							Ruutu.Rows[jatkotempRow + 1].Cells[0].Value = "Voitot " + otteluVoitot[0] + "-" + otteluVoitot[1];
							// In round 0 a single win decides a pair; in every other round four
							// wins do. The branches for round 1 and for later rounds apply the
							// same rule.
							if (ottelunNumero == 0)
							{
								// Slot 0 belongs to otteluPari[0]. That team's KutsumaNimi is
								// taken from whichever side of the current match it played on.
								if ((int)otteluVoitot[0] == 1)
								{
									if ((string)otteluPari[0] == ottelunTilasto.Kotijoukkue.LyhytNimi())
									{
										Ruutu.Rows[jatkotempRow + 1].Cells[1].Value = ottelunTilasto.Kotijoukkue.KutsumaNimi() + " jatkoon";

									}
									else if ((string)otteluPari[0] == ottelunTilasto.Vierasjoukkue.LyhytNimi())
									{
										Ruutu.Rows[jatkotempRow + 1].Cells[1].Value = ottelunTilasto.Vierasjoukkue.KutsumaNimi() + " jatkoon";
									}
								}
								else if ((int)otteluVoitot[1] == 1)
								{
									if ((string)otteluPari[1] == ottelunTilasto.Kotijoukkue.LyhytNimi())
									{
										Ruutu.Rows[jatkotempRow + 1].Cells[1].Value = ottelunTilasto.Kotijoukkue.KutsumaNimi() + " jatkoon";

									}
									else if ((string)otteluPari[1] == ottelunTilasto.Vierasjoukkue.LyhytNimi())
									{
										Ruutu.Rows[jatkotempRow + 1].Cells[1].Value = ottelunTilasto.Vierasjoukkue.KutsumaNimi() + " jatkoon";
									}
								}
							}
							else if (ottelunNumero == 1)
							{
								if ((int)otteluVoitot[0] == 4)
								{
									if ((string)otteluPari[0] == ottelunTilasto.Kotijoukkue.LyhytNimi())
									{
										Ruutu.Rows[jatkotempRow + 1].Cells[1].Value = ottelunTilasto.Kotijoukkue.KutsumaNimi() + " jatkoon";

									}
									else if ((string)otteluPari[0] == ottelunTilasto.Vierasjoukkue.LyhytNimi())
									{
										Ruutu.Rows[jatkotempRow + 1].Cells[1].Value = ottelunTilasto.Vierasjoukkue.KutsumaNimi() + " jatkoon";
									}
								}
								else if ((int)otteluVoitot[1] == 4)
								{
									if ((string)otteluPari[1] == ottelunTilasto.Kotijoukkue.LyhytNimi())
									{
										Ruutu.Rows[jatkotempRow + 1].Cells[1].Value = ottelunTilasto.Kotijoukkue.KutsumaNimi() + " jatkoon";

									}
									else if ((string)otteluPari[1] == ottelunTilasto.Vierasjoukkue.LyhytNimi())
									{
										Ruutu.Rows[jatkotempRow + 1].Cells[1].Value = ottelunTilasto.Vierasjoukkue.KutsumaNimi() + " jatkoon";
									}
								}
							}
							else
							{
								if ((int)otteluVoitot[0] == 4)
								{
									if ((string)otteluPari[0] == ottelunTilasto.Kotijoukkue.LyhytNimi())
									{
										Ruutu.Rows[jatkotempRow + 1].Cells[1].Value = ottelunTilasto.Kotijoukkue.KutsumaNimi() + " jatkoon";

									}
									else if ((string)otteluPari[0] == ottelunTilasto.Vierasjoukkue.LyhytNimi())
									{
										Ruutu.Rows[jatkotempRow + 1].Cells[1].Value = ottelunTilasto.Vierasjoukkue.KutsumaNimi() + " jatkoon";
									}
								}
								else if ((int)otteluVoitot[1] == 4)
								{
									if ((string)otteluPari[1] == ottelunTilasto.Kotijoukkue.LyhytNimi())
									{
										Ruutu.Rows[jatkotempRow + 1].Cells[1].Value = ottelunTilasto.Kotijoukkue.KutsumaNimi() + " jatkoon";

									}
									else if ((string)otteluPari[1] == ottelunTilasto.Vierasjoukkue.LyhytNimi())
									{
										Ruutu.Rows[jatkotempRow + 1].Cells[1].Value = ottelunTilasto.Vierasjoukkue.KutsumaNimi() + " jatkoon";
									}

								}
							}
						}
					}


					// Sizing is applied only when a bracket was built, because with no columns
					// Columns[0] does not exist.
					if (Ruutu.ColumnCount > 0)
					{
						Ruutu.Columns[0].FillWeight = 100;
						Ruutu.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
						Ruutu.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
						Ruutu.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.AutoSizeToAllHeaders;
					}
				}

				// Lisätään varsinaiset tiedot
				int tilastoKoko;
				// Number of team records in the selected competition. Indexes 0 to 4 pick regular
				// season, playoffs, CUP, SuperCUP and All-Star, and any other index picks the
				// practice list.
				if (Menu_PelinTyyppi.SelectedIndex == 0)
				{
					// Runkosarja
					tilastoKoko = Tilasto.TilastoRunkosarja.JoukkueidenTilastot.Count;
				}
				else if(Menu_PelinTyyppi.SelectedIndex == 1)
				{
					// PlayOffit
					tilastoKoko = Tilasto.TilastoPlayOff.JoukkueidenTilastot.Count;
				}
				else if(Menu_PelinTyyppi.SelectedIndex == 2)
				{
					// CUP
					tilastoKoko = Tilasto.TilastoCUP.JoukkueidenTilastot.Count;
				}
				else if(Menu_PelinTyyppi.SelectedIndex == 3)
				{
					// SuperCUP
					tilastoKoko = Tilasto.TilastoSuperCUP.JoukkueidenTilastot.Count;
				}
				else if(Menu_PelinTyyppi.SelectedIndex == 4)
				{
					// AllStarpeli
					tilastoKoko = Tilasto.TilastoAllStar.JoukkueidenTilastot.Count;
				}
				else
				{
					// Harjoituksia
					tilastoKoko = Tilasto.TilastoHarjoitus.JoukkueidenTilastot.Count;
				}

				ArrayList sija = new ArrayList();

				if (osatilastot)
				{
					// Each team's rank is one plus the number of other teams whose comparison
					// object is at least equal to its own, so the work grows with the square of
					// the team count. If two teams' comparisons return zero both ways, each counts
					// the other, and two such teams at the top both get rank 2.
					for (int joukkueitaTilastoissa = 0; joukkueitaTilastoissa < tilastoKoko; joukkueitaTilastoissa++)
					{
						// Runkosarja
						joukkueenTilastot = (Yleisfunktiot.JoukkueenKausiTilasto) Tilasto.TilastoRunkosarja.JoukkueidenTilastot[joukkueitaTilastoissa];

						// The ranking always reads the regular-season list. That agrees with
						// tilastoKoko, because osatilastot is only set for the regular season.
						Yleisfunktiot.JoukkueenPeliTilasto tila = joukkueenTilastot.YhteisTilasto;
						// Home or Away switches to the home-only or away-only record; otherwise
						// the combined record is used. The team loop makes the same choice, so
						// ranks and rows use the same split.
						if (Home.Checked)
						{
							tila = joukkueenTilastot.KotiYhteisTilasto;
						}
						else if (Away.Checked)
						{
							tila = joukkueenTilastot.VierasYhteisTilasto;
						}

						int gp = tila.GP;
						int w = tila.W;
						int l = tila.L;
						int otw = tila.OTW;
						int otl = tila.OTL;
						// Points are 3 per win, 2 per overtime win and 1 per overtime loss. PCT is
						// points over three times games, as a percent with two decimals: W 10, OTW
						// 2 and OTL 3 in 20 games give 37 points and 37 / 60 = 61.67.
						int pts = tila.W*3 + tila.OTW*2 + tila.OTL;
						decimal pct;
						pct = 0;
						// With no games, PCT stays 0 and no division by zero occurs.
						if (gp > 0)
						{
							pct = (decimal) pts / ((decimal)3*gp);
							pct = Math.Round(pct*100,2);
						}

						int maalitFor = tila.MaalitFor;
						int maalitAg = tila.MaalitAg;

						Yleisfunktiot.Joukkue hallitseva = joukkueenTilastot.TamaJoukkue;
						// The comparison object is built from the team, PCT, wins, overtime wins,
						// goals for and goals against.
						Yleisfunktiot.Sijoitusvertailu kohta = new Yleisfunktiot.Sijoitusvertailu(hallitseva, pct, w, otw, maalitFor, maalitAg);
						int sijatemp = 0;
						for (int jalkikenttia2 = 0; jalkikenttia2 < tilastoKoko; jalkikenttia2++)
						{
							Yleisfunktiot.JoukkueenKausiTilasto joukkueenTilastot2 = (Yleisfunktiot.JoukkueenKausiTilasto) Tilasto.TilastoRunkosarja.JoukkueidenTilastot[jalkikenttia2];

							Yleisfunktiot.JoukkueenPeliTilasto tila2 = joukkueenTilastot2.YhteisTilasto;
							if (Home.Checked)
							{
								tila2 = joukkueenTilastot2.KotiYhteisTilasto;
							}
							else if (Away.Checked)
							{
								tila2 = joukkueenTilastot2.VierasYhteisTilasto;
							}

							int gp2 = tila2.GP;
							int w2 = tila2.W;
							int l2 = tila2.L;
							int otw2 = tila2.OTW;
							int otl2 = tila2.OTL;
							int pts2 = tila2.W*3 + tila2.OTW*2 + tila2.OTL;
							decimal pct2;
							pct2 = 0;
							if (gp2 > 0)
							{
								pct2 = (decimal) pts2 / ((decimal)3*gp2);
								pct2 = Math.Round(pct2*100,2);
							}

							int maalitFor2 = tila2.MaalitFor;
							int maalitAg2 = tila2.MaalitAg;
							Yleisfunktiot.Joukkue hallitseva2 = joukkueenTilastot2.TamaJoukkue;
							// A team is never compared with itself; teams are told apart by short
							// name.
							if (hallitseva2.Lyhytnimi != hallitseva.Lyhytnimi)
							{
								Yleisfunktiot.Sijoitusvertailu kohta2 = new Yleisfunktiot.Sijoitusvertailu(hallitseva2, pct2, w2, otw2, maalitFor2, maalitAg2);

								if (kohta2.CompareTo(kohta) >= 0)
								{
									sijatemp++;
								}
							}
						}
						// With no other team ahead or level, sijatemp is 0 and the rank is 1.
						int lopullinenSija = sijatemp + 1;
						sija.Add(lopullinenSija);
					}
				}


				// Main pass over the selected competition's team records: filter, compute every
				// derived figure, then write in the form the chosen view needs. Views 0 to 3 skip
				// teams whose Division() text differs from the selected Menu_JoukkueenNimi entry,
				// unless that entry is index 0. For view 6 no writing branch matches, so nothing
				// is added to the bracket.
				for (int joukkueitaTilastoissa = 0; joukkueitaTilastoissa < tilastoKoko; joukkueitaTilastoissa++)
				{
					if (Menu_PelinTyyppi.SelectedIndex == 0)
					{
						// Runkosarja
						joukkueenTilastot = (Yleisfunktiot.JoukkueenKausiTilasto) Tilasto.TilastoRunkosarja.JoukkueidenTilastot[joukkueitaTilastoissa];
					}
					else if(Menu_PelinTyyppi.SelectedIndex == 1)
					{
						// PlayOffit
						joukkueenTilastot = (Yleisfunktiot.JoukkueenKausiTilasto) Tilasto.TilastoPlayOff.JoukkueidenTilastot[joukkueitaTilastoissa];
					}
					else if(Menu_PelinTyyppi.SelectedIndex == 2)
					{
						// CUP
						joukkueenTilastot = (Yleisfunktiot.JoukkueenKausiTilasto) Tilasto.TilastoCUP.JoukkueidenTilastot[joukkueitaTilastoissa];
					}
					else if (Menu_PelinTyyppi.SelectedIndex == 3)
					{
						// SuperCUP
						joukkueenTilastot = (Yleisfunktiot.JoukkueenKausiTilasto) Tilasto.TilastoSuperCUP.JoukkueidenTilastot[joukkueitaTilastoissa];
					}
					else if (Menu_PelinTyyppi.SelectedIndex == 4)
					{
						// AllStarpeli
						joukkueenTilastot = (Yleisfunktiot.JoukkueenKausiTilasto) Tilasto.TilastoAllStar.JoukkueidenTilastot[joukkueitaTilastoissa];
					}
					else
					{
						// Harjoituksia
						joukkueenTilastot = (Yleisfunktiot.JoukkueenKausiTilasto) Tilasto.TilastoHarjoitus.JoukkueidenTilastot[joukkueitaTilastoissa];
					}

					joukkueenTilastot.TamaJoukkue.LyhytNimi();

					// Suodatetaan pois
					if (Menu_Erikois.SelectedIndex <= 3 && Menu_JoukkueenNimi.SelectedIndex != 0 && Menu_JoukkueenNimi.SelectedItem.ToString() != joukkueenTilastot.TamaJoukkue.Division())
					{
						// Joukkue ei kuulu valittuun divisioonaan
						continue;
					}

					// Teams with no recorded matches are skipped unless Kaikki is checked. Their
					// sija entry still exists, because sija is indexed by list position.
					if (joukkueenTilastot.Ottelutilastot.Count == 0 && Kaikki.Checked==false)
					{
						// Mitään ei ole pelattu, joten ei näytetä
						continue;
					}

					Yleisfunktiot.JoukkueenPeliTilasto tila = joukkueenTilastot.YhteisTilasto;
					if (Home.Checked)
					{
						tila = joukkueenTilastot.KotiYhteisTilasto;
					}
					else if (Away.Checked)
					{
						tila = joukkueenTilastot.VierasYhteisTilasto;
					}

					int gp = tila.GP;
					int w = tila.W;
					int l = tila.L;
					int otw = tila.OTW;
					int otl = tila.OTL;
					int pts = tila.W*3 + tila.OTW*2 + tila.OTL;
					decimal pct;
					pct = 0;
					if (gp > 0)
					{
						pct = (decimal) pts / ((decimal)3*gp);
						pct = Math.Round(pct*100,2);
					}

					int maalitFor = tila.MaalitFor;
					int maalitAg = tila.MaalitAg;
					int maalitAloitus = tila.TeamShutOuts;
					int rikkeet = tila.BenchMinors;
					int vedotFor = tila.VedotFor;
					int vedotAg = tila.VedotAg;
					int varaathtFor = tila.VaaratFor;
					int varaathtAg = tila.VaaratAg;

					// Per-game averages default to 0 and are computed only when at least one game
					// was played, each rounded to two decimals: 45 goals in 20 games give 2.25.
					decimal maalitPeliaKohti;
					maalitPeliaKohti = 0;
					decimal maalitVastaanPeliaKohti;
					maalitVastaanPeliaKohti = 0;
					decimal laukauksetPeliaKohti;
					laukauksetPeliaKohti = 0;
					decimal laukauksetVastaanPeliaKohti;
					laukauksetVastaanPeliaKohti = 0;
					decimal varauksetPeliaKohti;
					varauksetPeliaKohti = 0;
					decimal varauksetVastaanPeliaKohti;
					varauksetVastaanPeliaKohti = 0;
					if (gp > 0)
					{
						maalitPeliaKohti = (decimal) maalitFor / (decimal) gp;
						maalitPeliaKohti = Math.Round(maalitPeliaKohti, 2);
						maalitVastaanPeliaKohti = (decimal) maalitAg / (decimal) gp;
						maalitVastaanPeliaKohti = Math.Round(maalitVastaanPeliaKohti, 2);
						laukauksetPeliaKohti = (decimal) vedotFor / (decimal) gp;
						laukauksetPeliaKohti = Math.Round(laukauksetPeliaKohti, 2);
						laukauksetVastaanPeliaKohti = (decimal) vedotAg / (decimal) gp;
						laukauksetVastaanPeliaKohti = Math.Round(laukauksetVastaanPeliaKohti, 2);
						varauksetPeliaKohti = (decimal) varaathtFor / (decimal) gp;
						varauksetPeliaKohti = Math.Round(varauksetPeliaKohti, 2);
						varauksetVastaanPeliaKohti = (decimal) varaathtAg / (decimal) gp;
						varauksetVastaanPeliaKohti = Math.Round(varauksetVastaanPeliaKohti, 2);
					}

					decimal laukausprosentti;
					laukausprosentti = 0;
					// The value is shots per goal scored: 120 shots and 10 goals give 12. It is
					// shown in the SF/GF column.
					if (maalitFor > 0)
					{
						laukausprosentti = (decimal) vedotFor / (decimal) maalitFor;
						laukausprosentti = Math.Round(laukausprosentti, 2);
					}
					decimal torjuntaprosentti;
					torjuntaprosentti = 0;
					// Shots against per goal conceded, shown as SA/GA; it stays 0 when nothing was
					// conceded.
					if (maalitAg > 0)
					{
						torjuntaprosentti = (decimal) vedotAg / (decimal) maalitAg;
						torjuntaprosentti = Math.Round(torjuntaprosentti, 2);
					}

					// Ylivoimat & alivoimat
					int ylivoimienMaara = tila.YlivoimienMaara;
					// Two separate power play counts are read. YlivoimienMaara feeds the goal rate
					// per count and the PPmin/PPGF ordering; Ylivoimien2Maara feeds the PP and PP%
					// columns.
					int ylivoimien2Maara = tila.Ylivoimien2Maara;
					int ylivoimaAikaa = tila.RuudutPP;
					// RuudutPP is divided by 5 and multiplied by 2, so 150 gives 60. Decimal
					// division keeps fractions, so 7 gives 2.8.
					decimal ylivoimaAikaaMinuuteina = ((decimal) ylivoimaAikaa / 5) * 2;
					int ylivoimanMaaleja = tila.YlivoimamaalitFor;
					int alivoimanMaaleja = tila.AlivoimamaalitAg;
					decimal ylivoimaMaaliaAikaKohti = 0;
					decimal ylivoimaMaaliaPeliKohti = 0;
					// Power play goals per YlivoimienMaara as a percent with one decimal: 7 goals
					// over 30 give 23.3.
					if (ylivoimienMaara > 0)
					{
						ylivoimaMaaliaAikaKohti = (decimal) ylivoimanMaaleja / (decimal) ylivoimienMaara;
						ylivoimaMaaliaAikaKohti = Math.Round(ylivoimaMaaliaAikaKohti*100, 1);

					}
					if (ylivoimien2Maara > 0)
					{
						ylivoimaMaaliaPeliKohti = (decimal) ylivoimanMaaleja / (decimal) ylivoimien2Maara;
						ylivoimaMaaliaPeliKohti = Math.Round(ylivoimaMaaliaPeliKohti*100, 1);
					}

					int alivoimienMaara = tila.AlivoimienMaara;
					int alivoimien2Maara = tila.Alivoimien2Maara;
					int alivoimaAikaa = tila.RuudutSH;
					decimal alivoimaAikaaMinuuteina = ((decimal) alivoimaAikaa / 5) * 2;
					int ylivoiminMaaleja = tila.YlivoimamaalitAg;
					int alivoimanMaaleja2 = tila.AlivoimamaalitFor;
					decimal alivoimanProsentti = 0;
					decimal alivoimanProsentti2 = 0;
					decimal alivoimaAikaaMaalia = 0;
					// PPmin/PPGF shows 100 for a team with no power play goals, because the
					// division below only runs with at least one.
					decimal ylivoimaalle = 100;
					// Penalty kill percent is one minus goals conceded per short-handed count: 5
					// over 40 gives 87.5. Both variants divide the same goal total.
					if (alivoimienMaara > 0)
					{
						alivoimanProsentti = 1 - (decimal) ylivoiminMaaleja / (decimal) alivoimienMaara;
						alivoimanProsentti = Math.Round(alivoimanProsentti*100, 1);
					}
					if (alivoimien2Maara > 0)
					{
						alivoimanProsentti2 = 1 - (decimal) ylivoiminMaaleja / (decimal) alivoimien2Maara;
						alivoimanProsentti2 = Math.Round(alivoimanProsentti2*100, 1);
					}
					if (ylivoiminMaaleja > 0)
					{
						// Converted short-handed time per power play goal conceded; it stays 0
						// when none were conceded.
						alivoimaAikaaMaalia = alivoimaAikaaMinuuteina / ylivoiminMaaleja;
						alivoimaAikaaMaalia = Math.Round(alivoimaAikaaMaalia, 1);
					}
					if (ylivoimanMaaleja > 0)
					{
						ylivoimaalle = ylivoimaAikaaMinuuteina / ylivoimanMaaleja;
						ylivoimaalle = Math.Round(ylivoimaalle, 1);
					}
					// DIF adds both special-team goal kinds scored and subtracts both kinds
					// conceded: 7 + 2 - 5 - 1 = 3.
					int plusMinusErotus = ylivoimanMaaleja + alivoimanMaaleja2 - ylivoiminMaaleja - alivoimanMaaleja;

					decimal maaliErotus = 0;
					if (gp > 0)
					{
						// Goal difference per game with two decimals: 45 for and 30 against in 20
						// games give 0.75.
						maaliErotus = (decimal) (maalitFor - maalitAg) / (decimal) gp;
						maaliErotus = Math.Round(maaliErotus, 2);
					}

					// Each cell added below is a TilastoOlio holding the display text plus three
					// more values. The array order must match the column names laid out earlier.
					if (Menu_Erikois.SelectedIndex == 0)
					{
						// Viikkotilastot
						if (osatilastot)
						{
							// Osatilastot
							Yleisfunktiot.TilastoOlio[] joukkueenTila = new Yleisfunktiot.TilastoOlio[]
								{
									new Yleisfunktiot.TilastoOlio(joukkueenTilastot.TamaJoukkue.KutsumaNimi(), joukkueenTilastot.TamaJoukkue.Kaupunki(), joukkueenTilastot.TamaJoukkue.Jarjestysluku(), 0),
									new Yleisfunktiot.TilastoOlio(gp.ToString(), gp, w, w),
									new Yleisfunktiot.TilastoOlio(w.ToString(), w, otw, gp),
									new Yleisfunktiot.TilastoOlio(l.ToString(), l, otl, gp),
									new Yleisfunktiot.TilastoOlio(otw.ToString(), otw, otw, gp),
									new Yleisfunktiot.TilastoOlio(otl.ToString(), otl, otl, gp),
									new Yleisfunktiot.TilastoOlio (pts.ToString(), pts, pct, w),
									new Yleisfunktiot.TilastoOlio(pct.ToString(), -(int)sija[joukkueitaTilastoissa], pts, w),
									new Yleisfunktiot.TilastoOlio(maalitFor.ToString(), maalitFor, pct, gp),
									new Yleisfunktiot.TilastoOlio(maalitAg.ToString(), maalitAg, 100-pct, gp),
									new Yleisfunktiot.TilastoOlio((maalitFor-maalitAg).ToString(), maalitFor-maalitAg, maalitFor, pts),
									new Yleisfunktiot.TilastoOlio(maalitAloitus.ToString(), maalitAloitus, pct, gp),
									new Yleisfunktiot.TilastoOlio(rikkeet.ToString(), rikkeet, pct, gp),
									new Yleisfunktiot.TilastoOlio(vedotFor.ToString(), vedotFor, pct, gp),
									new Yleisfunktiot.TilastoOlio(vedotAg.ToString(), vedotAg, pct, gp),
									new Yleisfunktiot.TilastoOlio((vedotFor-vedotAg).ToString(), vedotFor-vedotAg, vedotFor, pct),
								};

							// Sixteen entries for the regular-season layout. The PCT cell stores
							// the rank negated as its second value, so rank 3 is held as -3 and a
							// better rank is the larger number.
							Ruutu.Rows.Add(joukkueenTila);

							// Lisätään värit
							DataGridViewCellCollection rivi = Ruutu.Rows[Ruutu.RowCount - 1].Cells;
							// sija is indexed by the team's list position, not by grid row, so the
							// rank stays with the right team even when earlier teams were filtered
							// out. The row just added is the last row, because sorting only
							// happens after the loop.
							int sija1 = (int)sija[joukkueitaTilastoissa];
							// Ranks 1 to 8 shade the row beige, 9 to 16 white, and the rest light
							// grey. The selection colour gets the same value, so selecting a row
							// keeps its shade.
							if (sija1 <= 8)
							{
								for (int b = 0; b < rivi.Count; b++)
								{
									rivi[b].Style.BackColor = System.Drawing.Color.Beige;
									rivi[b].Style.SelectionBackColor = System.Drawing.Color.Beige;
								}
							}
							else if (sija1 <= 16)
							{
								for (int b = 0; b < rivi.Count; b++)
								{
									rivi[b].Style.BackColor = System.Drawing.Color.White;
									rivi[b].Style.SelectionBackColor = System.Drawing.Color.White;
								}
							}
							else
							{
								for (int b = 0; b < rivi.Count; b++)
								{
									rivi[b].Style.BackColor = System.Drawing.Color.LightGray;
									rivi[b].Style.SelectionBackColor = System.Drawing.Color.LightGray;
								}
							}

						}
						else
						{
							// Fourteen entries for the layout without PTS and PCT. No shading is
							// applied here, because ranks only exist for the regular season.
							Yleisfunktiot.TilastoOlio[] joukkueenTila = new Yleisfunktiot.TilastoOlio[]
								{
									new Yleisfunktiot.TilastoOlio(joukkueenTilastot.TamaJoukkue.KutsumaNimi(), joukkueenTilastot.TamaJoukkue.Kaupunki(), joukkueenTilastot.TamaJoukkue.Jarjestysluku(), 0),
									new Yleisfunktiot.TilastoOlio(gp.ToString(), gp, w, w),
									new Yleisfunktiot.TilastoOlio(w.ToString(), w, otw, gp),
									new Yleisfunktiot.TilastoOlio(l.ToString(), l, otl, gp),
									new Yleisfunktiot.TilastoOlio(otw.ToString(), otw, otw, gp),
									new Yleisfunktiot.TilastoOlio(otl.ToString(), otl, otl, gp),
										new Yleisfunktiot.TilastoOlio (maalitFor.ToString(), maalitFor, pct, gp),
									new Yleisfunktiot.TilastoOlio(maalitAg.ToString(), maalitAg, 100-pct, gp),
									new Yleisfunktiot.TilastoOlio((maalitFor-maalitAg).ToString(), maalitFor-maalitAg, maalitFor, pts),
									new Yleisfunktiot.TilastoOlio(maalitAloitus.ToString(), maalitAloitus, pct, gp),
									new Yleisfunktiot.TilastoOlio(rikkeet.ToString(), rikkeet, pct, gp),
									new Yleisfunktiot.TilastoOlio(vedotFor.ToString(), vedotFor, pct, gp),
									new Yleisfunktiot.TilastoOlio(vedotAg.ToString(), vedotAg, pct, gp),
									new Yleisfunktiot.TilastoOlio((vedotFor-vedotAg).ToString(), vedotFor-vedotAg, vedotFor, pct),
								};
							Ruutu.Rows.Add(joukkueenTila);
						}


					}
					else if(Menu_Erikois.SelectedIndex == 1)
					{
						// Ylivoimat & alivoimat
						Yleisfunktiot.TilastoOlio[] joukkueenTila = new Yleisfunktiot.TilastoOlio[]
							{
								new Yleisfunktiot.TilastoOlio(joukkueenTilastot.TamaJoukkue.KutsumaNimi(), joukkueenTilastot.TamaJoukkue.Kaupunki(), joukkueenTilastot.TamaJoukkue.Jarjestysluku(), 0),
								new Yleisfunktiot.TilastoOlio(gp.ToString(), gp, w, w),
								new Yleisfunktiot.TilastoOlio(ylivoimien2Maara.ToString(), ylivoimien2Maara, ylivoimaMaaliaPeliKohti, gp),
								new Yleisfunktiot.TilastoOlio(new Yleisfunktiot.Aika(ylivoimaAikaa, false).Teksti(), ylivoimaAikaa, ylivoimaMaaliaPeliKohti, gp),
								new Yleisfunktiot.TilastoOlio(ylivoimanMaaleja.ToString(), ylivoimanMaaleja, ylivoimaMaaliaAikaKohti, gp),
								new Yleisfunktiot.TilastoOlio(alivoimanMaaleja.ToString(), alivoimanMaaleja, alivoimanProsentti, gp),
								new Yleisfunktiot.TilastoOlio(ylivoimaMaaliaPeliKohti.ToString(), ylivoimaMaaliaPeliKohti, ylivoimien2Maara, gp),
								new Yleisfunktiot.TilastoOlio(ylivoimaalle.ToString(), ylivoimaalle, ylivoimienMaara, gp),
								new Yleisfunktiot.TilastoOlio(alivoimien2Maara.ToString(), alivoimien2Maara, alivoimanProsentti2, gp),
								new Yleisfunktiot.TilastoOlio(new Yleisfunktiot.Aika(alivoimaAikaa, false).Teksti(), alivoimaAikaa, alivoimanProsentti2, gp),
								new Yleisfunktiot.TilastoOlio(ylivoiminMaaleja.ToString(), ylivoiminMaaleja, ylivoimaMaaliaAikaKohti, gp),
								new Yleisfunktiot.TilastoOlio(alivoimanMaaleja2.ToString(), alivoimanMaaleja2, alivoimanProsentti, gp),
								new Yleisfunktiot.TilastoOlio(alivoimanProsentti2.ToString(), alivoimanProsentti2, alivoimien2Maara, gp),
								new Yleisfunktiot.TilastoOlio(alivoimaAikaaMaalia.ToString(), alivoimaAikaaMaalia, alivoimienMaara, gp),
								new Yleisfunktiot.TilastoOlio(plusMinusErotus.ToString(), plusMinusErotus, gp, ylivoimaMaaliaAikaKohti)
							};
						// Fifteen entries for the power play view. The PP and PP% columns use the
						// Ylivoimien2Maara figures, and PPmin/PPGF shows ylivoimaalle.
						Ruutu.Rows.Add(joukkueenTila);

						// Same rank shading as the weekly table, applied only when sija was filled
						// for the regular season.
						if (osatilastot)
						{
							// Lisätään värit
							DataGridViewCellCollection rivi = Ruutu.Rows[Ruutu.RowCount - 1].Cells;
							int sija1 = (int)sija[joukkueitaTilastoissa];
							if (sija1 <= 8)
							{
								for (int b = 0; b < rivi.Count; b++)
								{
									rivi[b].Style.BackColor = System.Drawing.Color.Beige;
									rivi[b].Style.SelectionBackColor = System.Drawing.Color.Beige;
								}
							}
							else if (sija1 <= 16)
							{
								for (int b = 0; b < rivi.Count; b++)
								{
									rivi[b].Style.BackColor = System.Drawing.Color.White;
									rivi[b].Style.SelectionBackColor = System.Drawing.Color.White;
								}
							}
							else
							{
								for (int b = 0; b < rivi.Count; b++)
								{
									rivi[b].Style.BackColor = System.Drawing.Color.LightGray;
									rivi[b].Style.SelectionBackColor = System.Drawing.Color.LightGray;
								}
							}
						}



					}
					else if(Menu_Erikois.SelectedIndex == 2)
					{
						// Toimitusjohtajan tilastot (puolustus, avaus, IRS)
						Yleisfunktiot.TilastoOlio[] joukkueenTila = new Yleisfunktiot.TilastoOlio[]
							{
								new Yleisfunktiot.TilastoOlio(joukkueenTilastot.TamaJoukkue.KutsumaNimi(), joukkueenTilastot.TamaJoukkue.Kaupunki(), joukkueenTilastot.TamaJoukkue.Jarjestysluku(), 0),
								new Yleisfunktiot.TilastoOlio(gp.ToString(), gp, w, w),
								new Yleisfunktiot.TilastoOlio(maalitFor.ToString(), maalitFor, gp, vedotFor),
								new Yleisfunktiot.TilastoOlio(maalitAg.ToString(), maalitAg, gp, vedotAg),
								new Yleisfunktiot.TilastoOlio((maalitFor-maalitAg).ToString(), maalitFor-maalitAg, maalitFor, pts),
								new Yleisfunktiot.TilastoOlio(vedotFor.ToString(), vedotFor, gp, maalitFor),
								new Yleisfunktiot.TilastoOlio(vedotAg.ToString(), vedotAg, gp, maalitAg),
								new Yleisfunktiot.TilastoOlio((vedotFor-vedotAg).ToString(), vedotFor-vedotAg, vedotFor, pct),
								new Yleisfunktiot.TilastoOlio(varaathtFor.ToString(), varaathtFor, vedotFor, maalitFor),
								new Yleisfunktiot.TilastoOlio(varaathtAg.ToString(), varaathtAg, vedotFor, maalitAg),
								new Yleisfunktiot.TilastoOlio((varaathtFor-varaathtAg).ToString(), varaathtFor-varaathtAg, varaathtFor, vedotFor),
								new Yleisfunktiot.TilastoOlio(maalitPeliaKohti.ToString(), maalitPeliaKohti, pct, gp),
								new Yleisfunktiot.TilastoOlio(maalitVastaanPeliaKohti.ToString(), maalitVastaanPeliaKohti, pct, gp),
								new Yleisfunktiot.TilastoOlio(maaliErotus.ToString(), maaliErotus, pct, gp),
								new Yleisfunktiot.TilastoOlio(laukauksetPeliaKohti.ToString(), laukauksetPeliaKohti, pct, gp),
								new Yleisfunktiot.TilastoOlio(laukauksetVastaanPeliaKohti.ToString(), laukauksetVastaanPeliaKohti, pct, gp),
								new Yleisfunktiot.TilastoOlio(varauksetPeliaKohti.ToString(), varauksetPeliaKohti, pct, gp),
								new Yleisfunktiot.TilastoOlio(varauksetVastaanPeliaKohti.ToString(), varauksetVastaanPeliaKohti, pct, gp),
								new Yleisfunktiot.TilastoOlio(laukausprosentti.ToString(), laukausprosentti, pct, gp),
								new Yleisfunktiot.TilastoOlio(torjuntaprosentti.ToString(), torjuntaprosentti, pct, gp)
							};
						// Twenty entries matching the team stats columns; the rank shading that
						// follows works as in the other two views.
						Ruutu.Rows.Add(joukkueenTila);

						if (osatilastot)
						{
							// Lisätään värit
							DataGridViewCellCollection rivi = Ruutu.Rows[Ruutu.RowCount - 1].Cells;
							int sija1 = (int)sija[joukkueitaTilastoissa];
							if (sija1 <= 8)
							{
								for (int b = 0; b < rivi.Count; b++)
								{
									rivi[b].Style.BackColor = System.Drawing.Color.Beige;
									rivi[b].Style.SelectionBackColor = System.Drawing.Color.Beige;
								}
							}
							else if (sija1 <= 16)
							{
								for (int b = 0; b < rivi.Count; b++)
								{
									rivi[b].Style.BackColor = System.Drawing.Color.White;
									rivi[b].Style.SelectionBackColor = System.Drawing.Color.White;
								}
							}
							else
							{
								for (int b = 0; b < rivi.Count; b++)
								{
									rivi[b].Style.BackColor = System.Drawing.Color.LightGray;
									rivi[b].Style.SelectionBackColor = System.Drawing.Color.LightGray;
								}
							}
						}
					}
					else if(Menu_Erikois.SelectedIndex >= 3 && Menu_Erikois.SelectedIndex <= 5)
					{
						// Kotivierasjakautumat

						// Oma rivi
						int sarakeTunnus = joukkueenTilastot.TamaJoukkue.Jarjestysluku();
						// Matrix views write into existing cells instead of adding rows. The row
						// comes from Jarjestysluku(), which must lie between 0 and the team count
						// minus one.
						DataGridViewRow rivi = Ruutu.Rows[sarakeTunnus];

						// Totals for all three matrix kinds are summed, but only the kind chosen
						// by Menu_Erikois is written.
						int kotiOttelumaara = 0;
						int vierasOttelumaara = 0;
						int kotiMaalitFor = 0;
						int kotiMaalitAg = 0;
						int vierasMaalitFor = 0;
						int vierasMaalitAg = 0;
						int kotiVedotFor = 0;
						int kotiVedotAg = 0;
						int vierasVedotFor = 0;
						int vierasVedotAg = 0;
						int kotiVaaratFor = 0;
						int kotiVaaratAg = 0;
						int vierasVaaratFor = 0;
						int vierasVaaratAg = 0;

						// These flags leave a side's total cells null when that side has no games,
						// so the hiding pass treats those cells as empty.
						bool kotipelejaOlemassa = false;
						bool vieraspelejaOlemassa = false;
 
						// Walks the team's per-match records; Koti tells home games from away
						// games.
						for (int ottelu = 0; ottelu < joukkueenTilastot.Ottelutilastot.Count; ottelu++)
						{
							Yleisfunktiot.JoukkueenPeliTilasto otteluTilasto = (Yleisfunktiot.JoukkueenPeliTilasto) joukkueenTilastot.Ottelutilastot[ottelu];
							if (otteluTilasto.Koti)
							{
								// Koti
								kotipelejaOlemassa = true;
								// The opponent's Jarjestysluku() picks the column, so one cell
								// gathers every home game of the row team against that opponent.
								int otteluTunnus = otteluTilasto.Vastustaja.Jarjestysluku();
								DataGridViewCell solu = rivi.Cells[otteluTunnus];

								// A null cell means no earlier home game against this opponent.
								// The text is the row team's own figure first, then the
								// opponent's, e.g. 3-2.
								if (solu.Value == null)
								{
									// Ensimmäinen ottelu tätä vastustajaa vastaan
									if (Menu_Erikois.SelectedIndex == 3)
									{
										solu.Value = otteluTilasto.MaalitFor + "-" + otteluTilasto.MaalitAg;
									}
									else if(Menu_Erikois.SelectedIndex == 4)
									{
										solu.Value = otteluTilasto.VedotFor + "-" + otteluTilasto.VedotAg;
									}
									else if(Menu_Erikois.SelectedIndex == 5)
									{
										solu.Value = otteluTilasto.VaaratFor + "-" + otteluTilasto.VaaratAg;
									}

								}
								else
								{
									// Lisätään aiempien otteluiden perään
									if (Menu_Erikois.SelectedIndex == 3)
									{
										// Each further game against the same opponent is appended
										// on a new line, so two home games show as 3-2 and 1-4
										// stacked in one cell.
										solu.Value = solu.Value + System.Environment.NewLine + otteluTilasto.MaalitFor + "-" + otteluTilasto.MaalitAg;
									}
									else if(Menu_Erikois.SelectedIndex == 4)
									{
										solu.Value = solu.Value + System.Environment.NewLine + otteluTilasto.VedotFor + "-" + otteluTilasto.VedotAg;
									}
									else if(Menu_Erikois.SelectedIndex == 5)
									{
										solu.Value = solu.Value + System.Environment.NewLine + otteluTilasto.VaaratFor + "-" + otteluTilasto.VaaratAg;
									}
								}

								// Summat
								kotiMaalitFor = kotiMaalitFor + otteluTilasto.MaalitFor;
								kotiMaalitAg = kotiMaalitAg + otteluTilasto.MaalitAg;
								kotiVedotFor = kotiVedotFor + otteluTilasto.VedotFor;
								kotiVedotAg = kotiVedotAg + otteluTilasto.VedotAg;
								kotiVaaratFor = kotiVaaratFor + otteluTilasto.VaaratFor;
								kotiVaaratAg = kotiVaaratAg + otteluTilasto.VaaratAg;
								kotiOttelumaara++;
							}
							else
							{
								// Vieras
								vieraspelejaOlemassa = true;

								// Summat
								vierasMaalitFor = vierasMaalitFor + otteluTilasto.MaalitFor;
								vierasMaalitAg = vierasMaalitAg + otteluTilasto.MaalitAg;
								vierasVedotFor = vierasVedotFor + otteluTilasto.VedotFor;
								vierasVedotAg = vierasVedotAg + otteluTilasto.VedotAg;
								vierasVaaratFor = vierasVaaratFor + otteluTilasto.VaaratFor;
								vierasVaaratAg = vierasVaaratAg + otteluTilasto.VaaratAg;
								vierasOttelumaara++;
							}
						}

						// Summat menpaan fiksuun paikkaansa
						if (Menu_Erikois.SelectedIndex == 3)
						{
							// Home totals go into the last three columns of the team's row as for,
							// against and difference: 50 for and 40 against write 50, 40 and 10.
							if (kotipelejaOlemassa)
							{
								rivi.Cells[Ruutu.ColumnCount - 3].Value = kotiMaalitFor.ToString();
								rivi.Cells[Ruutu.ColumnCount - 2].Value = kotiMaalitAg.ToString();
								rivi.Cells[Ruutu.ColumnCount - 1].Value = (kotiMaalitFor - kotiMaalitAg).ToString();
							}

							if (vieraspelejaOlemassa)
							{
								// Away totals go into the last three rows of the team's own
								// column, in the same order.
								Ruutu.Rows[Ruutu.RowCount - 3].Cells[sarakeTunnus].Value = vierasMaalitFor.ToString();
								Ruutu.Rows[Ruutu.RowCount - 2].Cells[sarakeTunnus].Value = vierasMaalitAg.ToString();
								Ruutu.Rows[Ruutu.RowCount - 1].Cells[sarakeTunnus].Value = (vierasMaalitFor - vierasMaalitAg).ToString();
							}
						}
						else if(Menu_Erikois.SelectedIndex == 4)
						{
							if (kotipelejaOlemassa)
							{
								rivi.Cells[Ruutu.ColumnCount - 3].Value = kotiVedotFor.ToString();
								rivi.Cells[Ruutu.ColumnCount - 2].Value = kotiVedotAg.ToString();
								rivi.Cells[Ruutu.ColumnCount - 1].Value = (kotiVedotFor - kotiVedotAg).ToString();
							}

							if (vieraspelejaOlemassa)
							{
								Ruutu.Rows[Ruutu.RowCount - 3].Cells[sarakeTunnus].Value = vierasVedotFor.ToString();
								Ruutu.Rows[Ruutu.RowCount - 2].Cells[sarakeTunnus].Value = vierasVedotAg.ToString();
								Ruutu.Rows[Ruutu.RowCount - 1].Cells[sarakeTunnus].Value = (vierasVedotFor - vierasVedotAg).ToString();
							}
						}
						else if(Menu_Erikois.SelectedIndex == 5)
						{
							if (kotipelejaOlemassa)
							{
								rivi.Cells[Ruutu.ColumnCount - 3].Value = kotiVaaratFor.ToString();
								rivi.Cells[Ruutu.ColumnCount - 2].Value = kotiVaaratAg.ToString();
								rivi.Cells[Ruutu.ColumnCount - 1].Value = (kotiVaaratFor - kotiVaaratAg).ToString();
							}

							if (vieraspelejaOlemassa)
							{
								Ruutu.Rows[Ruutu.RowCount - 3].Cells[sarakeTunnus].Value = vierasVaaratFor.ToString();
								Ruutu.Rows[Ruutu.RowCount - 2].Cells[sarakeTunnus].Value = vierasVaaratAg.ToString();
								Ruutu.Rows[Ruutu.RowCount - 1].Cells[sarakeTunnus].Value = (vierasVaaratFor - vierasVaaratAg).ToString();
							}
						}

						if (kotipelejaOlemassa)
						{
							// Game counts go into the fourth-to-last column and the fourth-to-last
							// row, filling the HGP and VGP lines.
							rivi.Cells[Ruutu.ColumnCount - 4].Value = kotiOttelumaara.ToString();
						}
						if (vieraspelejaOlemassa)
						{
							Ruutu.Rows[Ruutu.RowCount - 4].Cells[sarakeTunnus].Value = vierasOttelumaara.ToString();
						}
					}
				}
			}

			if (Menu_Erikois.SelectedIndex == 0)
			{
				// Weekly view: rows are sorted with the TableLibrary.SarakeVertailu comparer for
				// column index 7, descending; in the 16-column layout, index 7 is PCT.
				Ruutu.Sort(new TableLibrary.SarakeVertailu(7, System.ComponentModel.ListSortDirection.Descending));
				// Every row and every column is then made visible.
				for (jalkikenttia = 0; jalkikenttia < Ruutu.RowCount; jalkikenttia++)
				{
					Ruutu.Rows[jalkikenttia].Visible = true;
				}

				for (jalkikenttia = 0; jalkikenttia < Ruutu.ColumnCount; jalkikenttia++)
				{
					// Viikkotilasto
					Ruutu.Columns[jalkikenttia].Visible = true;
				}
			}
			else if(Menu_Erikois.SelectedIndex == 1)
			{
				// The power play view sorts on column 14, DIF, descending.
				Ruutu.Sort(Ruutu.Columns[14], System.ComponentModel.ListSortDirection.Descending);
				for (jalkikenttia = 0; jalkikenttia < Ruutu.RowCount; jalkikenttia++)
				{
					Ruutu.Rows[jalkikenttia].Visible = true;
				}

				for (jalkikenttia = 0; jalkikenttia < Ruutu.ColumnCount; jalkikenttia++)
				{
					Ruutu.Columns[jalkikenttia].Visible = true;
				}
			}
			else if(Menu_Erikois.SelectedIndex == 2)
			{
				// The team stats view sorts on column 13, Gdif/GP, descending.
				Ruutu.Sort(Ruutu.Columns[13], System.ComponentModel.ListSortDirection.Descending);
				for (jalkikenttia = 0; jalkikenttia < Ruutu.RowCount; jalkikenttia++)
				{
					Ruutu.Rows[jalkikenttia].Visible = true;
				}

				for (jalkikenttia = 0; jalkikenttia < Ruutu.ColumnCount; jalkikenttia++)
				{
					Ruutu.Columns[jalkikenttia].Visible = true;
				}
			}
			else if(Menu_Erikois.SelectedIndex >= 3 && Menu_Erikois.SelectedIndex <= 5)
			{
				// KV maalit/laukaukset/varaukset

				for (jalkikenttia = 0; jalkikenttia < Ruutu.ColumnCount; jalkikenttia++)
				{
					// A matrix column stays visible if any cell holds a value: a home result
					// against that team or that team's away totals. A column with all cells null
					// is hidden.
					bool tyhja = true;
					for (int rivi = 0; rivi < Ruutu.RowCount; rivi++)
					{
						if (Ruutu.Rows[rivi].Cells[jalkikenttia].Value != null)
						{
							tyhja = false;
						}
					}

					if (tyhja)
					{
						Ruutu.Columns[jalkikenttia].Visible = false;
					}
				}

				// Rows are hidden by the same rule. A team's row holds values only when the team
				// has home games, and the total rows only when some team has away games.
				for (jalkikenttia = 0; jalkikenttia < Ruutu.RowCount; jalkikenttia++)
				{
					bool tyhja = true;
					for (int sarake = 0; sarake < Ruutu.ColumnCount; sarake++)
					{
						if (Ruutu.Rows[jalkikenttia].Cells[sarake].Value != null)
						{
							tyhja = false;
						}
					}

					if (tyhja)
					{
						Ruutu.Rows[jalkikenttia].Visible = false;
					}
				}
				
			}

			// Views 0 to 2 number their rows 1, 2, 3 in sorted order, replacing any header text;
			// the matrix and bracket views keep their team and round labels.
			if (Menu_Erikois.SelectedIndex < 3)
			{
				for(int rowIndex = 0; rowIndex < Ruutu.RowCount; rowIndex++)
				{
					Ruutu.Rows[rowIndex].HeaderCell.Value = (rowIndex + 1).ToString();
				}
			}
			Ruutu.RowHeadersWidth = 50;
		}
	}
}
