/*
 * Shows NHL season statistics for the players owned by the team picked in a drop-down, and can
 * refresh those statistics from a web page. On load and on every team change, PopulateStats
 * rebuilds three grids (forwards, defensemen, goalies) from player lists supplied by
 * Tiedostofunktiot, adds a Total row tagged FilterRow and sorts; the Sorted handlers then move
 * that row back to the bottom. The download button scrapes the skater and goalie tables from the
 * page HTML by string search and links each player to an owned AHF player by ID and name, asking
 * the user about near matches. It then writes four XML files next to the executable, repopulates
 * the grids and triggers the HTML export. The export walks every team in the drop-down, lets each
 * selection change rebuild the grids, and renders them into one HTML file.
 */
using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Net;
using System.Reflection;
using System.Security.Authentication;
using System.Text;
using System.Windows.Forms;
using System.Xml.Serialization;
using Yleisfunktiot;

namespace Peli
{
    /// <summary>
    /// Ruudukko takes skaters whose position is not D, Ruudukko2 takes defensemen and Ruudukko3
    /// takes goalies. The HTML export reads them back in the order defense, forwards, goalies.
    /// </summary>
    public class NHLstats : Form
    {
        ArrayList NHLdata = new ArrayList();

        private System.ComponentModel.IContainer components;
        internal DataGridView Ruudukko;
        private Button button1;
        private SplitContainer splitContainer1;
        private ComboBox JoukkueLista;
        private SplitContainer splitContainer2;
        private DataGridView Ruudukko2;
        private DataGridViewRow Tallessa;
        private Button Nappi_HTML;
        private SplitContainer splitContainer3;
        private DataGridView Ruudukko3;
        /// <summary>
        /// Goal and shots-against sums filled by the goalie scrape in button1_Click, which sets
        /// both to 0 before summing. PopulateStats declares a local TotalGoals that hides this
        /// field.
        /// </summary>
        private int TotalGoals = 1;
        private int TotalSA = 1;

        public NHLstats()
        {
            InitializeComponent();
            // The team list comes from Tiedostofunktiot.JoukkueetJaEIJ. PopulateStats casts each
            // selected item to Joukkue, so the source must hold Joukkue objects.
            JoukkueLista.DataSource = Tiedostofunktiot.JoukkueetJaEIJ();
            // The handler is attached after DataSource is set, so the selection change caused by
            // binding does not reach PopulateStats.
            JoukkueLista.SelectedIndexChanged += new EventHandler(JoukkueLista_SelectedIndexChanged);
            Ruudukko3.Sorted += new EventHandler(Ruudukko3_Sorted);
            Ruudukko2.Sorted += new EventHandler(Ruudukko2_Sorted);
            Ruudukko.Sorted += new EventHandler(Ruudukko_Sorted);

            // Setting -1 and then 0 makes SelectedIndexChanged fire for index 0 even when binding
            // already selected it, so the grids are filled when the form opens. The -1 pass is
            // ignored by the guard in PopulateStats. An empty team list makes the second
            // assignment throw.
            JoukkueLista.SelectedIndex = -1;
            JoukkueLista.SelectedIndex = 0;
        }

        /// <summary>
        /// Keeps the row tagged FilterRow last after any sort of the goalie grid. The rows are
        /// copied into a new ArrayList so they can be moved while the loop walks a fixed copy.
        /// After Remove, RowCount is one less, so Insert at RowCount puts the row at the very end.
        /// </summary>
        private void Ruudukko3_Sorted(object sender, EventArgs e)
        {
            foreach (DataGridViewRow dgvr in new ArrayList(Ruudukko3.Rows))
            {
                if (dgvr.Tag == "FilterRow")
                {
                    Ruudukko3.Rows.Remove(dgvr);
                    Ruudukko3.Rows.Insert(Ruudukko3.RowCount, dgvr);
                }
            }
        }

        /// <summary>
        /// Same Total-row repositioning as Ruudukko3_Sorted, for the defense grid.
        /// </summary>
        private void Ruudukko2_Sorted(object sender, EventArgs e)
        {
            foreach (DataGridViewRow dgvr in new ArrayList(Ruudukko2.Rows))
            {
                if (dgvr.Tag == "FilterRow")
                {
                    Ruudukko2.Rows.Remove(dgvr);
                    Ruudukko2.Rows.Insert(Ruudukko2.RowCount, dgvr);
                }
            }
        }

        /// <summary>
        /// Same Total-row repositioning as Ruudukko3_Sorted, for the forward grid.
        /// </summary>
        private void Ruudukko_Sorted(object sender, EventArgs e)
        {
            foreach (DataGridViewRow dgvr in new ArrayList(Ruudukko.Rows))
            {
                if (dgvr.Tag == "FilterRow")
                {
                    Ruudukko.Rows.Remove(dgvr);
                    Ruudukko.Rows.Insert(Ruudukko.RowCount, dgvr);
                }
            }
        }

        /// <summary>
        /// Any selection change rebuilds all three grids, including each step of the HTML export
        /// loop.
        /// </summary>
        private void JoukkueLista_SelectedIndexChanged(object sender, EventArgs e)
        {
            PopulateStats();
        }

        /// <summary>
        /// Rebuilds all three grids for the selected team in these steps: clear rows and columns,
        /// filter the skater and goalie lists by the team's short name, set column counts and
        /// names, fill one row per player plus a Total row, then sort. Column names and the
        /// Cells[n] indexes filled below must stay in step. Adding a column means changing
        /// ColumnCount, the naming block and every matching Cells index in both skater loops.
        /// </summary>
        private void PopulateStats()
        {
            // Index -1 occurs while the constructor resets the selection. Nothing is cleared then,
            // so the grids keep their previous content.
            if(JoukkueLista.SelectedIndex != -1)
            {
                Ruudukko.Rows.Clear();
                Ruudukko2.Rows.Clear();
                Ruudukko3.Rows.Clear();
                // Columns are cleared as well as rows, so setting ColumnCount below starts from
                // fresh, unnamed columns for each team.
                Ruudukko.Columns.Clear();
                Ruudukko2.Columns.Clear();
                Ruudukko3.Columns.Clear();

                // The Lyhytnimi of this Joukkue is the key compared against each player's AHFTeam.
                Joukkue joukkue = (Joukkue)JoukkueLista.SelectedItem;

                // Both lists are fetched again on every call instead of being kept on the form.
                ArrayList pelaajat = Tiedostofunktiot.NHLstatistics();
                ArrayList mokit = Tiedostofunktiot.NHLstatisticsG();
                ArrayList listaF = new ArrayList();
                ArrayList listaD = new ArrayList();
                ArrayList listaG = new ArrayList();
                
                for (int i = 0; i < pelaajat.Count; i++)
                {
                    NHLTilasto omistaja = (NHLTilasto)pelaajat[i];
                    // A skater whose Position is exactly D goes to the defense list, and any other
                    // position string goes to forwards. Players of other teams go to neither list,
                    // because the else branch repeats the team test.
                    if (omistaja.AHFTeam == joukkue.Lyhytnimi && omistaja.Position == "D")
                    {
                        listaD.Add(omistaja);
                    }
                    else if(omistaja.AHFTeam == joukkue.Lyhytnimi)
                    {
                        listaF.Add(omistaja);
                    }
                }

                for (int i = 0; i < mokit.Count; i++)
                {
                    // Goalies are filtered by team only, and all of them go to the goalie grid.
                    NHLTilastoG omistaja = (NHLTilastoG)mokit[i];
                    if (omistaja.AHFTeam == joukkue.Lyhytnimi)
                    {
                        listaG.Add(omistaja);
                    }
                }

                // One row beyond the players holds the totals. With no forwards, the grid has only
                // that row, at index 0.
                Ruudukko.RowCount = listaF.Count + 1;
                // Twenty columns, named in order by the block below. The running index sar only
                // keeps the names in sequence.
                Ruudukko.ColumnCount = 20;
                Ruudukko.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
                Ruudukko.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.AutoSizeToAllHeaders;
                
                int sar = 0;
                Ruudukko.Columns[sar].Name = "Tm";
                sar = sar + 1;
                Ruudukko.Columns[sar].Name = "Pos";
                sar = sar + 1;
                Ruudukko.Columns[sar].Name = "GP";
                sar = sar + 1;
                Ruudukko.Columns[sar].Name = "AHF";
                sar = sar + 1;
                Ruudukko.Columns[sar].Name = "PlO";
                sar = sar + 1;
                Ruudukko.Columns[sar].Name = "G";
                sar = sar + 1;
                Ruudukko.Columns[sar].Name = "A";
                sar = sar + 1;
                Ruudukko.Columns[sar].Name = "P";
                sar = sar + 1;
                Ruudukko.Columns[sar].Name = "PIM";
                sar = sar + 1;
                Ruudukko.Columns[sar].Name = "+/-";
                sar = sar + 1;
                Ruudukko.Columns[sar].Name = "PPG";
                sar = sar + 1;
                Ruudukko.Columns[sar].Name = "SHG";
                sar = sar + 1;
                Ruudukko.Columns[sar].Name = "Shots";
                sar = sar + 1;
                Ruudukko.Columns[sar].Name = "Sh%";
                sar = sar + 1;
                Ruudukko.Columns[sar].Name = "TOI/GP";
                sar = sar + 1;
                Ruudukko.Columns[sar].Name = "FO/GP";
                sar = sar + 1;
                Ruudukko.Columns[sar].Name = "FO%";
                sar = sar + 1;
                Ruudukko.Columns[sar].Name = "Teho";
                sar = sar + 1;
                Ruudukko.Columns[sar].Name = "S-Teho";
                sar = sar + 1;
                Ruudukko.Columns[sar].Name = "SH";
                sar = sar + 1;

                // The defense grid uses the same twenty-column layout, except that column 4 is
                // named PlOff instead of PlO.
                Ruudukko2.RowCount = listaD.Count + 1;
                Ruudukko2.ColumnCount = 20;
                Ruudukko2.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
                Ruudukko2.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.AutoSizeToAllHeaders;

                sar = 0;
                Ruudukko2.Columns[sar].Name = "Tm";
                sar = sar + 1;
                Ruudukko2.Columns[sar].Name = "Pos";
                sar = sar + 1;
                Ruudukko2.Columns[sar].Name = "GP";
                sar = sar + 1;
                Ruudukko2.Columns[sar].Name = "AHF";
                sar = sar + 1;
                Ruudukko2.Columns[sar].Name = "PlOff";
                sar = sar + 1;
                Ruudukko2.Columns[sar].Name = "G";
                sar = sar + 1;
                Ruudukko2.Columns[sar].Name = "A";
                sar = sar + 1;
                Ruudukko2.Columns[sar].Name = "P";
                sar = sar + 1;
                Ruudukko2.Columns[sar].Name = "PIM";
                sar = sar + 1;
                Ruudukko2.Columns[sar].Name = "+/-";
                sar = sar + 1;
                Ruudukko2.Columns[sar].Name = "PPG";
                sar = sar + 1;
                Ruudukko2.Columns[sar].Name = "SHG";
                sar = sar + 1;
                Ruudukko2.Columns[sar].Name = "Shots";
                sar = sar + 1;
                Ruudukko2.Columns[sar].Name = "Sh%";
                sar = sar + 1;
                Ruudukko2.Columns[sar].Name = "TOI/GP";
                sar = sar + 1;
                Ruudukko2.Columns[sar].Name = "FO/GP";
                sar = sar + 1;
                Ruudukko2.Columns[sar].Name = "FO%";
                sar = sar + 1;
                Ruudukko2.Columns[sar].Name = "Teho";
                sar = sar + 1;
                Ruudukko2.Columns[sar].Name = "S-Teho";
                sar = sar + 1;
                Ruudukko2.Columns[sar].Name = "SH";
                sar = sar + 1;

                // The goalie grid has fifteen columns and no Pos column, so GP is index 1, the AHF
                // value index 2 and PlOff index 3, one less than in the skater grids.
                Ruudukko3.RowCount = listaG.Count + 1;
                Ruudukko3.ColumnCount = 15;
                Ruudukko3.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
                Ruudukko3.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.AutoSizeToAllHeaders;

                sar = 0;
                Ruudukko3.Columns[sar].Name = "Tm";
                sar = sar + 1;
                Ruudukko3.Columns[sar].Name = "GP";
                sar = sar + 1;
                Ruudukko3.Columns[sar].Name = "AHF";
                sar = sar + 1;
                Ruudukko3.Columns[sar].Name = "PlOff";
                sar = sar + 1;
                Ruudukko3.Columns[sar].Name = "W";
                sar = sar + 1;
                Ruudukko3.Columns[sar].Name = "L";
                sar = sar + 1;
                Ruudukko3.Columns[sar].Name = "OTL";
                sar = sar + 1;
                Ruudukko3.Columns[sar].Name = "SA";
                sar = sar + 1;
                Ruudukko3.Columns[sar].Name = "GA";
                sar = sar + 1;
                Ruudukko3.Columns[sar].Name = "GAA";
                sar = sar + 1;
                Ruudukko3.Columns[sar].Name = "Sv%";
                sar = sar + 1;
                Ruudukko3.Columns[sar].Name = "SO";
                sar = sar + 1;
                Ruudukko3.Columns[sar].Name = "PIM";
                sar = sar + 1;
                Ruudukko3.Columns[sar].Name = "TOI";
                sar = sar + 1;
                Ruudukko3.Columns[sar].Name = "IRSV%";
                sar = sar + 1;

                // These locals feed the Total rows. They are reused for each group and zeroed
                // between groups, and TotalGoals here hides the form field of the same name.
                int TotalGP = 0;
                int TotalGoals = 0;
                int TotalA = 0;
                int TotalP = 0;
                int TotalShots = 0;
                int TotalAHF = 0;

                // The ao value below is GP scaled by 48/82 and rounded, given only at or above a
                // threshold: HalfD for skaters, HalfG for goalies. Example: GP 41 gives 48*41/82 =
                // 24, and GP 10 gives 480/82 = 5.85, which rounds to 6. GP 9 for a skater gives 0.
                int HalfSeason = 48;
                int Seasongp = 82;
                int HalfD = 10;
                int HalfG = 5;

                // offV is replaced for each player, and its GP is set before ToString supplies the
                // text of the playoff column.
                PlayOffSysteemi offV = new PlayOffSysteemi();
                int ao = 0;
                for (int i = 0; i < listaD.Count; i++)
                {
                    NHLTilasto taso = (NHLTilasto)listaD[i];
                    if (taso.GP >= HalfD)
                    {
                        // The cast to double keeps the fraction until Math.Round. Integer division
                        // would truncate first, so GP 10 would give 5 instead of 6.
                        ao = (int)Math.Round((HalfSeason * (double)taso.GP) / Seasongp);
                    }
                    else
                    {
                        ao = 0;
                    }
                    offV = new PlayOffSysteemi();
                    offV.GP = taso.GP;
                    TotalAHF = TotalAHF + ao;
                    TotalGP = TotalGP + taso.GP;
                    TotalGoals = TotalGoals + taso.G;
                    TotalA = TotalA + taso.A;
                    TotalP = TotalP + taso.P;
                    TotalShots = TotalShots + taso.Shots;
                    // The row header shows the plain name. The header Tag holds an anchor link,
                    // which Htmlteksti writes in place of the name.
                    Ruudukko2.Rows[i].HeaderCell.Value = taso.Name();

                    // The link path uses the lower-cased first character of the ID as a folder, so
                    // an ID starting with Q gives players/q/ followed by the ID and .html. An
                    // empty ID makes Substring throw.
                    string linkki = "<a href=\"https://www.hockey-reference.com/players/" + taso.ID.Substring(0, 1).ToLower() + "/" + taso.ID + ".html\"target=\"_blank\">" + taso.Name() + "</a>";
                    Ruudukko2.Rows[i].HeaderCell.Tag = linkki;

                    Ruudukko2.Rows[i].Cells[0].Value = taso.NHLTeam;
                    // Colours group the columns: gray for identity, pink for the AHF and playoff
                    // columns, pale yellow for counting stats, sky blue for time and faceoffs, and
                    // steel blue for derived values. SelectionBackColor matches, so selecting a
                    // cell does not change its look. Htmlteksti copies each BackColor into the
                    // exported table.
                    Ruudukko2.Rows[i].Cells[0].Style.BackColor = Color.LightGray;
                    Ruudukko2.Rows[i].Cells[0].Style.SelectionBackColor = Color.LightGray;
                    Ruudukko2.Rows[i].Cells[1].Value = taso.Position;
                    Ruudukko2.Rows[i].Cells[1].Style.BackColor = Color.LightGray;
                    Ruudukko2.Rows[i].Cells[1].Style.SelectionBackColor = Color.LightGray;

                    Ruudukko2.Rows[i].Cells[2].Value = taso.GP;
                    Ruudukko2.Rows[i].Cells[2].Style.BackColor = Color.LightGray;
                    Ruudukko2.Rows[i].Cells[2].Style.SelectionBackColor = Color.LightGray;
                    Ruudukko2.Rows[i].Cells[3].Value = ao;
                    Ruudukko2.Rows[i].Cells[3].Style.BackColor = Color.LightPink;
                    Ruudukko2.Rows[i].Cells[3].Style.SelectionBackColor = Color.LightPink;

                    // Below the threshold the cell holds a TilastoOlio showing 0, so the column
                    // keeps one value type.
                    if (taso.GP >= HalfD)
                    {
                        Ruudukko2.Rows[i].Cells[4].Value = new TilastoOlio((offV).ToString(), taso.GP, taso.P, taso.G);
                    }
                    else
                    {
                        Ruudukko2.Rows[i].Cells[4].Value = new TilastoOlio("0", 0, taso.P, taso.G);
                    }

                    Ruudukko2.Rows[i].Cells[4].Style.BackColor = Color.LightPink;
                    Ruudukko2.Rows[i].Cells[4].Style.SelectionBackColor = Color.LightPink;
                    // Goals, assists, points, PPG, SHG and shots are stored as TilastoOlio
                    // objects, built from the value as a string plus three numbers. PIM and +/-
                    // stay plain values.
                    Ruudukko2.Rows[i].Cells[5].Value = new TilastoOlio(taso.G.ToString(), taso.G, taso.P, taso.PlusMinus);
                    Ruudukko2.Rows[i].Cells[5].Style.BackColor = Color.LightGoldenrodYellow;
                    Ruudukko2.Rows[i].Cells[5].Style.SelectionBackColor = Color.LightGoldenrodYellow;
                    Ruudukko2.Rows[i].Cells[6].Value = new TilastoOlio(taso.A.ToString(), taso.A, taso.P, taso.PlusMinus);
                    Ruudukko2.Rows[i].Cells[6].Style.BackColor = Color.LightGoldenrodYellow;
                    Ruudukko2.Rows[i].Cells[6].Style.SelectionBackColor = Color.LightGoldenrodYellow;
                    Ruudukko2.Rows[i].Cells[7].Value = new TilastoOlio(taso.P.ToString(), taso.P, taso.G, taso.PlusMinus);
                    Ruudukko2.Rows[i].Cells[7].Style.BackColor = Color.LightGoldenrodYellow;
                    Ruudukko2.Rows[i].Cells[7].Style.SelectionBackColor = Color.LightGoldenrodYellow;
                    Ruudukko2.Rows[i].Cells[8].Value = taso.PIM;
                    Ruudukko2.Rows[i].Cells[8].Style.BackColor = Color.LightGoldenrodYellow;
                    Ruudukko2.Rows[i].Cells[8].Style.SelectionBackColor = Color.LightGoldenrodYellow;
                    Ruudukko2.Rows[i].Cells[9].Value = taso.PlusMinus;
                    Ruudukko2.Rows[i].Cells[9].Style.BackColor = Color.LightGoldenrodYellow;
                    Ruudukko2.Rows[i].Cells[9].Style.SelectionBackColor = Color.LightGoldenrodYellow;
                    Ruudukko2.Rows[i].Cells[10].Value = new TilastoOlio(taso.PPG.ToString(), taso.PPG, taso.SHG, taso.P);
                    Ruudukko2.Rows[i].Cells[10].Style.BackColor = Color.LightGoldenrodYellow;
                    Ruudukko2.Rows[i].Cells[10].Style.SelectionBackColor = Color.LightGoldenrodYellow;
                    Ruudukko2.Rows[i].Cells[11].Value = new TilastoOlio(taso.SHG.ToString(), taso.SHG, taso.PPG, taso.P);
                    Ruudukko2.Rows[i].Cells[11].Style.BackColor = Color.LightGoldenrodYellow;
                    Ruudukko2.Rows[i].Cells[11].Style.SelectionBackColor = Color.LightGoldenrodYellow;
                    Ruudukko2.Rows[i].Cells[12].Value = new TilastoOlio(taso.Shots.ToString(), taso.Shots, taso.P, taso.G);
                    Ruudukko2.Rows[i].Cells[12].Style.BackColor = Color.LightGoldenrodYellow;
                    Ruudukko2.Rows[i].Cells[12].Style.SelectionBackColor = Color.LightGoldenrodYellow;

                    // Shooting percentage is rounded to one decimal, with 0.0 when there are no
                    // shots so no division by zero occurs. Example: 10 goals on 80 shots gives
                    // 1000/80 = 12.5.
                    if (taso.Shots > 0)
                    {
                        Ruudukko2.Rows[i].Cells[13].Value = Math.Round(((taso.G * 100.0) / taso.Shots), 1);
                    }
                    else
                    {
                        Ruudukko2.Rows[i].Cells[13].Value = 0.0;
                    }

                    Ruudukko2.Rows[i].Cells[13].Style.BackColor = Color.LightGoldenrodYellow;
                    Ruudukko2.Rows[i].Cells[13].Style.SelectionBackColor = Color.LightGoldenrodYellow;
                    // Cells 14 to 16 take their values from Aika, FO and FOpros. The style lines
                    // for 14 and 15 are interleaved, but both cells still end up sky blue.
                    Ruudukko2.Rows[i].Cells[14].Value = taso.Aika();
                    Ruudukko2.Rows[i].Cells[15].Style.BackColor = Color.LightSkyBlue;
                    Ruudukko2.Rows[i].Cells[15].Style.SelectionBackColor = Color.LightSkyBlue;
                    Ruudukko2.Rows[i].Cells[15].Value = taso.FO();
                    Ruudukko2.Rows[i].Cells[14].Style.BackColor = Color.LightSkyBlue;
                    Ruudukko2.Rows[i].Cells[14].Style.SelectionBackColor = Color.LightSkyBlue;
                    Ruudukko2.Rows[i].Cells[16].Value = taso.FOpros();
                    Ruudukko2.Rows[i].Cells[16].Style.BackColor = Color.LightSkyBlue;
                    Ruudukko2.Rows[i].Cells[16].Style.SelectionBackColor = Color.LightSkyBlue;
                    // The Teho and STeho values are rounded to one decimal and stored as strings,
                    // not as numbers.
                    Ruudukko2.Rows[i].Cells[17].Value = Math.Round(taso.Teho(), 1).ToString();
                    Ruudukko2.Rows[i].Cells[17].Style.BackColor = Color.LightSteelBlue;
                    Ruudukko2.Rows[i].Cells[17].Style.SelectionBackColor = Color.LightSteelBlue;
                    Ruudukko2.Rows[i].Cells[18].Value = Math.Round(taso.STeho(), 1).ToString();
                    Ruudukko2.Rows[i].Cells[18].Style.BackColor = Color.LightSteelBlue;
                    Ruudukko2.Rows[i].Cells[18].Style.SelectionBackColor = Color.LightSteelBlue;
                    // The arithmetic is double because Shots * 60.00 is double. Example: 100
                    // shots, GP 50 and Minutes 20 give 6000 / 60000 = 0.1; times 389.26 is 38.926,
                    // minus 8.2891 is 30.6369, shown as "31". With GP or Minutes zero, the
                    // division yields Infinity or NaN instead of throwing.
                    double proj = (((taso.Shots * (60.00)) / (taso.GP * taso.Minutes * 60)) * 389.26) - 8.2891;
                    Ruudukko2.Rows[i].Cells[19].Value = Math.Round(proj, 0).ToString();
                    Ruudukko2.Rows[i].Cells[19].Style.BackColor = Color.LightSteelBlue;
                    Ruudukko2.Rows[i].Cells[19].Style.SelectionBackColor = Color.LightSteelBlue;
                }

                // The Total row sits at index listaD.Count, just after the players. Only GP, AHF
                // and the G, A and P cells are filled, and the FilterRow tag is what the Sorted
                // handlers look for.
                Ruudukko2.Rows[listaD.Count].HeaderCell.Value = "Total";
                Ruudukko2.Rows[listaD.Count].Cells[2].Value = TotalGP;
                Ruudukko2.Rows[listaD.Count].Cells[3].Value = TotalAHF;
                Ruudukko2.Rows[listaD.Count].Cells[5].Value = new TilastoOlio(TotalGoals.ToString(), TotalGoals, TotalP, TotalGP);
                Ruudukko2.Rows[listaD.Count].Cells[6].Value = new TilastoOlio(TotalA.ToString(), TotalP, TotalGoals, TotalP);
                Ruudukko2.Rows[listaD.Count].Cells[7].Value = new TilastoOlio(TotalP.ToString(), TotalGoals, TotalA, TotalP);
                Ruudukko2.Rows[listaD.Count].Tag = "FilterRow";

                // The totals are zeroed so the forward pass starts from scratch. ao and offV carry
                // over but are rewritten for each player.
                TotalGP = 0;
                TotalAHF = 0;
                TotalGoals = 0;
                TotalA = 0;
                TotalP = 0;
                TotalShots = 0;

                // The forward loop mirrors the defense loop cell for cell, so a change to one
                // usually needs the same change in the other.
                for (int i = 0; i < listaF.Count; i++)
                {
                    NHLTilasto taso = (NHLTilasto)listaF[i];
                    TotalGP = TotalGP + taso.GP;
                    TotalGoals = TotalGoals + taso.G;
                    TotalA = TotalA + taso.A;
                    TotalP = TotalP + taso.P;
                    TotalShots = TotalShots + taso.Shots;
                    if (taso.GP >= HalfD)
                    {
                        ao = (int)Math.Round((HalfSeason * (double)taso.GP) / Seasongp);
                    }
                    else
                    {
                        ao = 0;
                    }
                    TotalAHF = TotalAHF + ao;
                    offV = new PlayOffSysteemi();
                    offV.GP = taso.GP;

                    Ruudukko.Rows[i].HeaderCell.Value = taso.Name();

                    string linkki = "<a href=\"https://www.hockey-reference.com/players/" + taso.ID.Substring(0, 1).ToLower() + "/" + taso.ID + ".html\"target=\"_blank\">" + taso.Name() + "</a>";
                    Ruudukko.Rows[i].HeaderCell.Tag = linkki;

                    Ruudukko.Rows[i].Cells[0].Value = taso.NHLTeam;
                    Ruudukko.Rows[i].Cells[0].Style.BackColor = Color.LightGray;
                    Ruudukko.Rows[i].Cells[0].Style.SelectionBackColor = Color.LightGray;
                    Ruudukko.Rows[i].Cells[1].Value = taso.Position;
                    Ruudukko.Rows[i].Cells[1].Style.BackColor = Color.LightGray;
                    Ruudukko.Rows[i].Cells[1].Style.SelectionBackColor = Color.LightGray;

                    Ruudukko.Rows[i].Cells[2].Value = taso.GP;
                    Ruudukko.Rows[i].Cells[2].Style.BackColor = Color.LightGray;
                    Ruudukko.Rows[i].Cells[2].Style.SelectionBackColor = Color.LightGray;
                    Ruudukko.Rows[i].Cells[3].Value = ao;
                    Ruudukko.Rows[i].Cells[3].Style.BackColor = Color.LightPink;
                    Ruudukko.Rows[i].Cells[3].Style.SelectionBackColor = Color.LightPink;

                    if (taso.GP >= HalfD)
                    {
                        Ruudukko.Rows[i].Cells[4].Value = new TilastoOlio((offV).ToString(), taso.GP, taso.P, taso.G);
                    }
                    else
                    {
                        Ruudukko.Rows[i].Cells[4].Value = new TilastoOlio("0", 0, taso.P, taso.G);
                    }

                    Ruudukko.Rows[i].Cells[4].Style.BackColor = Color.LightPink;
                    Ruudukko.Rows[i].Cells[4].Style.SelectionBackColor = Color.LightPink;
                    Ruudukko.Rows[i].Cells[5].Value = new TilastoOlio(taso.G.ToString(), taso.G, taso.P, taso.PlusMinus);
                    Ruudukko.Rows[i].Cells[5].Style.BackColor = Color.LightGoldenrodYellow;
                    Ruudukko.Rows[i].Cells[5].Style.SelectionBackColor = Color.LightGoldenrodYellow;
                    Ruudukko.Rows[i].Cells[6].Value = new TilastoOlio(taso.A.ToString(), taso.A, taso.P, taso.PlusMinus);
                    Ruudukko.Rows[i].Cells[6].Style.BackColor = Color.LightGoldenrodYellow;
                    Ruudukko.Rows[i].Cells[6].Style.SelectionBackColor = Color.LightGoldenrodYellow;
                    Ruudukko.Rows[i].Cells[7].Value = new TilastoOlio(taso.P.ToString(), taso.P, taso.G, taso.PlusMinus);
                    Ruudukko.Rows[i].Cells[7].Style.BackColor = Color.LightGoldenrodYellow;
                    Ruudukko.Rows[i].Cells[7].Style.SelectionBackColor = Color.LightGoldenrodYellow;
                    Ruudukko.Rows[i].Cells[8].Value = taso.PIM;
                    Ruudukko.Rows[i].Cells[8].Style.BackColor = Color.LightGoldenrodYellow;
                    Ruudukko.Rows[i].Cells[8].Style.SelectionBackColor = Color.LightGoldenrodYellow;
                    Ruudukko.Rows[i].Cells[9].Value = taso.PlusMinus;
                    Ruudukko.Rows[i].Cells[9].Style.BackColor = Color.LightGoldenrodYellow;
                    Ruudukko.Rows[i].Cells[9].Style.SelectionBackColor = Color.LightGoldenrodYellow;
                    Ruudukko.Rows[i].Cells[10].Value = new TilastoOlio(taso.PPG.ToString(), taso.PPG, taso.SHG, taso.P);
                    Ruudukko.Rows[i].Cells[10].Style.BackColor = Color.LightGoldenrodYellow;
                    Ruudukko.Rows[i].Cells[10].Style.SelectionBackColor = Color.LightGoldenrodYellow;
                    Ruudukko.Rows[i].Cells[11].Value = new TilastoOlio(taso.SHG.ToString(), taso.SHG, taso.PPG, taso.P);
                    Ruudukko.Rows[i].Cells[11].Style.BackColor = Color.LightGoldenrodYellow;
                    Ruudukko.Rows[i].Cells[11].Style.SelectionBackColor = Color.LightGoldenrodYellow;
                    Ruudukko.Rows[i].Cells[12].Value = new TilastoOlio(taso.Shots.ToString(), taso.Shots, taso.P, taso.G);
                    Ruudukko.Rows[i].Cells[12].Style.BackColor = Color.LightGoldenrodYellow;
                    Ruudukko.Rows[i].Cells[12].Style.SelectionBackColor = Color.LightGoldenrodYellow;

                    if (taso.Shots > 0)
                    {
                        Ruudukko.Rows[i].Cells[13].Value = Math.Round(((taso.G * 100.0) / taso.Shots), 1);
                    }
                    else
                    {
                        Ruudukko.Rows[i].Cells[13].Value = 0.0;
                    }

                    Ruudukko.Rows[i].Cells[13].Style.BackColor = Color.LightGoldenrodYellow;
                    Ruudukko.Rows[i].Cells[13].Style.SelectionBackColor = Color.LightGoldenrodYellow;
                    Ruudukko.Rows[i].Cells[14].Value = taso.Aika();
                    Ruudukko.Rows[i].Cells[15].Style.BackColor = Color.LightSkyBlue;
                    Ruudukko.Rows[i].Cells[15].Style.SelectionBackColor = Color.LightSkyBlue;
                    Ruudukko.Rows[i].Cells[15].Value = taso.FO();
                    Ruudukko.Rows[i].Cells[14].Style.BackColor = Color.LightSkyBlue;
                    Ruudukko.Rows[i].Cells[14].Style.SelectionBackColor = Color.LightSkyBlue;
                    Ruudukko.Rows[i].Cells[16].Value = taso.FOpros();
                    Ruudukko.Rows[i].Cells[16].Style.BackColor = Color.LightSkyBlue;
                    Ruudukko.Rows[i].Cells[16].Style.SelectionBackColor = Color.LightSkyBlue;
                    Ruudukko.Rows[i].Cells[17].Value = Math.Round(taso.Teho(), 1).ToString();
                    Ruudukko.Rows[i].Cells[17].Style.BackColor = Color.LightSteelBlue;
                    Ruudukko.Rows[i].Cells[17].Style.SelectionBackColor = Color.LightSteelBlue;
                    Ruudukko.Rows[i].Cells[18].Value = Math.Round(taso.STeho(), 1).ToString();
                    Ruudukko.Rows[i].Cells[18].Style.BackColor = Color.LightSteelBlue;
                    Ruudukko.Rows[i].Cells[18].Style.SelectionBackColor = Color.LightSteelBlue;
                    double proj = (((taso.Shots * (60.00)) / (taso.GP * taso.Minutes * 60)) * 389.26) - 8.2891;
                    Ruudukko.Rows[i].Cells[19].Value = Math.Round(proj, 0).ToString();
                    Ruudukko.Rows[i].Cells[19].Style.BackColor = Color.LightSteelBlue;
                    Ruudukko.Rows[i].Cells[19].Style.SelectionBackColor = Color.LightSteelBlue;
                }

                Ruudukko.Rows[listaF.Count].HeaderCell.Value = "Total";
                Ruudukko.Rows[listaF.Count].Cells[2].Value = TotalGP;
                Ruudukko.Rows[listaF.Count].Cells[3].Value = TotalAHF;
                Ruudukko.Rows[listaF.Count].Cells[5].Value = new TilastoOlio(TotalGoals.ToString(), TotalGoals, TotalP, TotalGP);
                Ruudukko.Rows[listaF.Count].Cells[6].Value = new TilastoOlio(TotalA.ToString(), TotalP, TotalGoals, TotalP);
                Ruudukko.Rows[listaF.Count].Cells[7].Value = new TilastoOlio(TotalP.ToString(), TotalGoals, TotalA, TotalP);
                Ruudukko.Rows[listaF.Count].Tag = "FilterRow";

                TotalGP = 0;
                TotalAHF = 0;
                TotalGoals = 0;
                TotalA = 0;
                TotalP = 0;
                TotalShots = 0;

                // Goalies use the lower HalfG threshold. GP 5 gives 48*5/82 = 2.93, which rounds
                // to 3, while GP 4 gives 0.
                for (int i = 0; i < listaG.Count; i++)
                {

                    NHLTilastoG taso = (NHLTilastoG)listaG[i];
                    TotalGP = TotalGP + taso.GP;
                    if (taso.GP >= HalfG)
                    {
                        ao = (int)Math.Round((HalfSeason * (double)taso.GP) / Seasongp);
                    }
                    else
                    {
                        ao = 0;
                    }

                    TotalAHF = TotalAHF + ao;
                    offV = new PlayOffSysteemi();
                    offV.GP = taso.GP;

                    Ruudukko3.Rows[i].HeaderCell.Value = taso.Name();
                    // Unlike the skater links, this anchor carries no target attribute.
                    string linkki = "<a href=\"https://www.hockey-reference.com/players/" + taso.ID.Substring(0, 1).ToLower() + "/" + taso.ID + ".html\">" + taso.Name() + "</a>";
                    Ruudukko3.Rows[i].HeaderCell.Tag = linkki;

                    Ruudukko3.Rows[i].Cells[0].Value = taso.NHLTeam;
                    Ruudukko3.Rows[i].Cells[0].Style.BackColor = Color.LightGray;
                    Ruudukko3.Rows[i].Cells[0].Style.SelectionBackColor = Color.LightGray;
                    Ruudukko3.Rows[i].Cells[1].Value = taso.GP;
                    Ruudukko3.Rows[i].Cells[1].Style.BackColor = Color.LightGray;
                    Ruudukko3.Rows[i].Cells[1].Style.SelectionBackColor = Color.LightGray;

                    Ruudukko3.Rows[i].Cells[2].Value = ao;
                    Ruudukko3.Rows[i].Cells[2].Style.BackColor = Color.LightPink;
                    Ruudukko3.Rows[i].Cells[2].Style.SelectionBackColor = Color.LightPink;

                    // Goalies always get a TilastoOlio here, whatever their GP.
                    Ruudukko3.Rows[i].Cells[3].Value = new TilastoOlio((offV).ToString(), taso.GP, taso.Pros, taso.W);
                    Ruudukko3.Rows[i].Cells[3].Style.BackColor = Color.LightPink;
                    Ruudukko3.Rows[i].Cells[3].Style.SelectionBackColor = Color.LightPink;

                    // Goalie counting stats are stored as plain values rather than TilastoOlio, so
                    // these columns sort by the values themselves.
                    Ruudukko3.Rows[i].Cells[4].Value = taso.W;
                    Ruudukko3.Rows[i].Cells[4].Style.BackColor = Color.LightGoldenrodYellow;
                    Ruudukko3.Rows[i].Cells[4].Style.SelectionBackColor = Color.LightGoldenrodYellow;
                    Ruudukko3.Rows[i].Cells[5].Value = taso.L;
                    Ruudukko3.Rows[i].Cells[5].Style.BackColor = Color.LightGoldenrodYellow;
                    Ruudukko3.Rows[i].Cells[5].Style.SelectionBackColor = Color.LightGoldenrodYellow;
                    Ruudukko3.Rows[i].Cells[6].Value = taso.OTL;
                    Ruudukko3.Rows[i].Cells[6].Style.BackColor = Color.LightGoldenrodYellow;
                    Ruudukko3.Rows[i].Cells[6].Style.SelectionBackColor = Color.LightGoldenrodYellow;
                    Ruudukko3.Rows[i].Cells[7].Value = taso.SA;
                    Ruudukko3.Rows[i].Cells[7].Style.BackColor = Color.LightGoldenrodYellow;
                    Ruudukko3.Rows[i].Cells[7].Style.SelectionBackColor = Color.LightGoldenrodYellow;
                    Ruudukko3.Rows[i].Cells[8].Value = taso.GA;
                    Ruudukko3.Rows[i].Cells[8].Style.BackColor = Color.LightGoldenrodYellow;
                    Ruudukko3.Rows[i].Cells[8].Style.SelectionBackColor = Color.LightGoldenrodYellow;
                    Ruudukko3.Rows[i].Cells[9].Value = taso.GAA;
                    Ruudukko3.Rows[i].Cells[9].Style.BackColor = Color.LightGoldenrodYellow;
                    Ruudukko3.Rows[i].Cells[9].Style.SelectionBackColor = Color.LightGoldenrodYellow;
                    Ruudukko3.Rows[i].Cells[10].Value = taso.Pros;
                    Ruudukko3.Rows[i].Cells[10].Style.BackColor = Color.LightGoldenrodYellow;
                    Ruudukko3.Rows[i].Cells[10].Style.SelectionBackColor = Color.LightGoldenrodYellow;
                    Ruudukko3.Rows[i].Cells[11].Value = taso.SO;
                    Ruudukko3.Rows[i].Cells[11].Style.BackColor = Color.LightGoldenrodYellow;
                    Ruudukko3.Rows[i].Cells[11].Style.SelectionBackColor = Color.LightGoldenrodYellow;
                    Ruudukko3.Rows[i].Cells[12].Value = taso.PIM;
                    Ruudukko3.Rows[i].Cells[12].Style.BackColor = Color.LightGoldenrodYellow;
                    Ruudukko3.Rows[i].Cells[12].Style.SelectionBackColor = Color.LightGoldenrodYellow;
                    Ruudukko3.Rows[i].Cells[13].Style.BackColor = Color.LightSteelBlue;
                    Ruudukko3.Rows[i].Cells[13].Style.SelectionBackColor = Color.LightSteelBlue;
                    Ruudukko3.Rows[i].Cells[13].Value = taso.Aika();
                    Ruudukko3.Rows[i].Cells[14].Style.BackColor = Color.LightSteelBlue;
                    Ruudukko3.Rows[i].Cells[14].Style.SelectionBackColor = Color.LightSteelBlue;
                    // IRSV is multiplied by 100 in decimal and rounded to two places, so 0.0123
                    // shows as 1.23. button1_Click calls setIRSV on every goalie before saving the
                    // goalie file.
                    decimal irsv = Math.Round(new decimal(100) * taso.IRSV, 2);
                    Ruudukko3.Rows[i].Cells[14].Value = irsv;
                }

                // The goalie Total row fills only GP and AHF, in columns 1 and 2.
                Ruudukko3.Rows[listaG.Count].HeaderCell.Value = "Total";
                Ruudukko3.Rows[listaG.Count].Cells[1].Value = TotalGP;
                Ruudukko3.Rows[listaG.Count].Cells[2].Value = TotalAHF;
                Ruudukko3.Rows[listaG.Count].Tag = "FilterRow";

                // Forwards and defense sort by column 7 (P) and goalies by column 10 (Sv%), all
                // descending. Each sort raises Sorted, which moves the Total row back to the
                // bottom.
                Ruudukko.Sort(Ruudukko.Columns[7], System.ComponentModel.ListSortDirection.Descending);
                Ruudukko2.Sort(Ruudukko2.Columns[7], System.ComponentModel.ListSortDirection.Descending);
                Ruudukko3.Sort(Ruudukko3.Columns[10], System.ComponentModel.ListSortDirection.Descending);
            }
        }


        /// <summary>
        /// Renders one grid as an HTML table: a header row of column header texts, then one row per
        /// grid row with the row header first and every cell after it. Each cell has a gray right
        /// and bottom border, and the table supplies the top and left borders, so together they
        /// form a single grid.
        /// </summary>
        private static string Htmlteksti(DataGridView Ruudukko)
        {
            string text = "<table border=0 cellspacing=0 cellpadding=0 style='border-top:solid gray 1.0pt;border-left:solid gray 1.0pt;border-bottom:none;border-right:none;font-family:tahoma;font-size:9pt;'>" + Environment.NewLine;
            //Otsikot
            text = text + "<tr>" + Environment.NewLine + "<th align=Center style='border-top:none;border-left:none;border-bottom:solid gray 1.0pt;border-right:solid gray 1.0pt;padding:1.5pt 1.5pt 1.5pt 1.5pt;background: #FFFFE0'></th>" + Environment.NewLine;
            // The header cell added just above is left empty to sit over the row-header column.
            // One AliceBlue header per grid column follows, with the colour turned into CSS text
            // by Tiedostofunktiot.HexConverter.
            foreach (DataGridViewColumn c in Ruudukko.Columns)
            {
                string cv = Tiedostofunktiot.HexConverter(Color.AliceBlue);
                text = text + "<th align=Center style='border-top:none;border-left:none;border-bottom:solid gray 1.0pt;border-right:solid gray 1.0pt;padding:1.5pt 1.5pt 1.5pt 1.5pt;background: "
                     + cv + "'>" + c.HeaderText + "</th>" + Environment.NewLine;
            }
            text = text + "</tr>" + Environment.NewLine;

            // Rows are written in their current grid order, that is, after the sort done in
            // PopulateStats.
            foreach (DataGridViewRow Rivi in Ruudukko.Rows)
            {
                text = text + "<tr>" + Environment.NewLine;
                DataGridViewRowHeaderCell jr = Rivi.HeaderCell;
                int rivinro = Rivi.Index;
                string cv = "";
                // Row-header cells alternate by grid index: even rows White, odd rows WhiteSmoke.
                if (rivinro % 2 == 0)
                {
                    cv = Tiedostofunktiot.HexConverter(Color.White);
                }
                else
                {
                    cv = Tiedostofunktiot.HexConverter(Color.WhiteSmoke);
                }
                text = text + "<td align=Left style='border-top:none;border-left:none;border-bottom:solid gray 1.0pt;border-right:solid gray 1.0pt;padding:1.5pt 1.5pt 1.5pt 1.5pt;background: "
                     + cv + "'>";
                // A Tag, set to the player link in PopulateStats, wins over the plain name. The
                // Total row's header has no Tag, so it falls back to its Value.
                if (jr.Tag != null)
                {
                    text = text + jr.Tag.ToString();
                }
                else if (jr.Value != null)
                {
                    text = text + jr.Value.ToString();
                }
                text = text + "</td>" + Environment.NewLine;
                foreach (DataGridViewCell j in Rivi.Cells)
                {
                    // The last grid row, which the Sorted handlers keep as the Total row, has
                    // every cell's BackColor set to White before it is read. This changes the grid
                    // itself, so the on-screen Total row turns white too.
                    if (rivinro == Ruudukko.RowCount - 1)
                    {
                        j.Style.BackColor = Color.White;
                    }
                    cv = Tiedostofunktiot.HexConverter(j.Style.BackColor);
                    text = text + "<td align=Center style='border-top:none;border-left:none;border-bottom:solid gray 1.0pt;border-right:solid gray 1.0pt;padding:1.5pt 1.5pt 1.5pt 1.5pt;background: "
                        + cv + "'>";
                    // Null cells, such as the unfilled columns of the Total row, become empty td
                    // elements. Other values use their ToString.
                    if (j.Value != null)
                    {
                        text = text + j.Value.ToString();
                    }
                    text = text + "</td>" + Environment.NewLine;
                }
                text = text + "</tr>" + Environment.NewLine;
            }

            text = text + "</table>";

            return text;
        }
        /// <summary>
        /// Downloads the season's skater page, parses each listed skater, links them to owned AHF
        /// players and saves both lists, then does the same for the goalie page with the AHF goalie
        /// list. Everything runs on the UI thread with synchronous downloads, so the form does not
        /// respond until it ends. An exception during a stage ends the handler before that stage's
        /// files are written.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            // This list is changed in place by the matching code below and written back to
            // AHFPelaajat.xml at the end of the skater stage.
            ArrayList ahfpelaajat = Tiedostofunktiot.AHFPelaajat();
            // The site's address: setting NHLTilastoSivusto in Peli.exe.config (stubs/nhlsite is a local stand-in).
            string sivusto = System.Configuration.ConfigurationManager.OpenExeConfiguration(Assembly.GetExecutingAssembly().Location).AppSettings.Settings["NHLTilastoSivusto"]?.Value ?? "https://www.hockey-reference.com/leagues/";

            // This sets TLS 1.2 as the protocol for every later ServicePointManager connection in
            // the process, not only these downloads.
            System.Net.ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
            WebClient sivu = new WebClient();
            // The button stays hidden for the rest of the form's life, so the download cannot be
            // started twice from this form.
            button1.Hide();

            // This local list hides the form field NHLdata, and it is the list that gets
            // serialized.
            ArrayList NHLdata = new ArrayList();
            // The page name is NHL_, then KausiVuosi.Vuosi2S(), then _skaters.html, appended
            // directly to the configured base address, which therefore needs its trailing slash.
            Byte[] pageData = sivu.DownloadData(sivusto + "NHL_" + KausiVuosi.Vuosi2S() + "_skaters.html");
            // The whole page is decoded as UTF-8 and then consumed front to back. Each search
            // below cuts content, so the next search starts after the last field read.
            string content = Encoding.UTF8.GetString(pageData);
            string position = "";
            string GP = "";
            string G = "";
            string A = "";
            string P = "";
            string PIM = "";
            string PlusMinus = "";
            string PPG = "";
            string SHG = "";
            string ShPros = "";
            string TOI = "";
            string FO = "";
            string FOpros = "";
            string temptime = "";
            string temptime2 = "";
            string name = "";
            string ID = "";

            // Each pass handles one table row, and the loop ends when no data-append-csv marker is
            // left. Every field relies on markers appearing in a fixed order. A missing marker
            // makes IndexOf return -1, so Substring either reads from the wrong place or throws.
            while (content.Contains("data-append-csv="))
            {
                //extract name and ID
                content = content.Substring(content.IndexOf("data-append-csv=") + 6);
                // Skipping six characters lands inside the marker. The next quote opens the
                // attribute value, and the ID is the text up to the closing quote.
                content = content.Substring(content.IndexOf("\"") + 1);
                ID = content.Substring(0, content.IndexOf("\""));
                // From the csk attribute the cursor jumps to the player link, and the link text is
                // taken as the full name.
                content = content.Substring(content.IndexOf("csk="));
                content = content.Substring(content.IndexOf("html"));
                content = content.Substring(content.IndexOf(">") + 1);
                string allrivit = content.Substring(0, content.IndexOf("<"));
                // The name splits at its first space, and everything after it is the last name,
                // spaces included: Ann Lee Ray gives Ann and Lee Ray. Name text without a space
                // makes Substring throw.
                string etunimi = allrivit.Substring(0, allrivit.IndexOf(" "));
                string sukunimi = allrivit.Substring(allrivit.IndexOf(" ") + 1);
                sukunimi = Tiedostofunktiot.RemoveDiacritics(sukunimi);
                etunimi = Tiedostofunktiot.RemoveDiacritics(etunimi);
                name = etunimi + " " + sukunimi;
                // temptime holds the name of a player whose team text had TM at positions 1 and 2.
                // Later rows with that same name are skipped, so such a player keeps only the
                // first row. Only the most recent such name is remembered.
                if (!name.Equals(temptime))
                {
                    //extract team name
                    content = content.Substring(content.IndexOf("team_name"));
                    // A team cell can hold a link. When html appears within the next 50
                    // characters, the cursor moves to it so the text after > is the link text.
                    // Fewer than 50 remaining characters makes Substring throw.
                    if (content.Substring(0, 50).Contains("html"))
                    {
                        content = content.Substring(content.IndexOf("html"));
                    }
                    content = content.Substring(content.IndexOf(">") + 1);
                    temptime2 = content.Substring(0, content.IndexOf("<"));
                    // Example: team text 2TM gives Substring(1, 2) = TM, so the name is
                    // remembered. Other three-letter team texts match only if their last two
                    // letters are TM. The text must be at least three characters long.
                    if (temptime2.Substring(1, 2).Contains("TM"))
                    {
                        temptime = name;
                    }

                    //extract position
                    content = content.Substring(content.IndexOf("pos"));
                    content = content.Substring(content.IndexOf(">") + 1);
                    // The position is the text of the pos cell. Rows whose position is G are
                    // skipped on this page without building any object.
                    position = content.Substring(0, content.IndexOf("<"));

                    //If not goalie
                    if (!position.Equals("G"))
                    {
                        //extract GP
                        content = content.Substring(content.IndexOf("data-stat=") + 6);
                        // Each stat read follows the same steps: jump past the next data-stat
                        // marker, move past the tag's >, skip one more > if a <strong> opens
                        // within 10 characters, then take the text up to the next <. Each jump is
                        // one table cell, so the cell order on the page decides which value lands
                        // in which variable.
                        content = content.Substring(content.IndexOf(">") + 1);
                        if (content.Substring(0, 10).Contains("<strong>"))
                        {
                            content = content.Substring(content.IndexOf(">") + 1);
                        }
                        GP = content.Substring(0, content.IndexOf("<"));

                        //extract G
                        content = content.Substring(content.IndexOf("data-stat=") + 6);
                        content = content.Substring(content.IndexOf(">") + 1);
                        if (content.Substring(0, 10).Contains("<strong>"))
                        {
                            content = content.Substring(content.IndexOf(">") + 1);
                        }
                        G = content.Substring(0, content.IndexOf("<"));

                        //extract A
                        content = content.Substring(content.IndexOf("data-stat=") + 6);
                        content = content.Substring(content.IndexOf(">") + 1);
                        if (content.Substring(0, 10).Contains("<strong>"))
                        {
                            content = content.Substring(content.IndexOf(">") + 1);
                        }
                        A = content.Substring(0, content.IndexOf("<"));

                        //extract P
                        content = content.Substring(content.IndexOf("data-stat=") + 6);
                        content = content.Substring(content.IndexOf(">") + 1);
                        if (content.Substring(0, 10).Contains("<strong>"))
                        {
                            content = content.Substring(content.IndexOf(">") + 1);
                        }
                        P = content.Substring(0, content.IndexOf("<"));

                        //extract PlusMinus
                        content = content.Substring(content.IndexOf("data-stat=") + 6);
                        content = content.Substring(content.IndexOf(">") + 1);
                        if (content.Substring(0, 10).Contains("<strong>"))
                        {
                            content = content.Substring(content.IndexOf(">") + 1);
                        }
                        PlusMinus = content.Substring(0, content.IndexOf("<"));

                        //extract TOI
                        content = content.Substring(content.IndexOf("data-stat=") + 6);
                        content = content.Substring(content.IndexOf(">") + 1);
                        if (content.Substring(0, 10).Contains("<strong>"))
                        {
                            content = content.Substring(content.IndexOf(">") + 1);
                        }
                        TOI = content.Substring(0, content.IndexOf("<"));

                        //extract PPG and SHG
                        content = content.Substring(content.IndexOf("data-stat=") + 6);
                        // Two jumps skip one cell before PPG, and SHG is the cell right after PPG.
                        content = content.Substring(content.IndexOf("data-stat=") + 6);
                        content = content.Substring(content.IndexOf(">") + 1);
                        if (content.Substring(0, 10).Contains("<strong>"))
                        {
                            content = content.Substring(content.IndexOf(">") + 1);
                        }
                        PPG = content.Substring(0, content.IndexOf("<"));
                        content = content.Substring(content.IndexOf("data-stat=") + 6);
                        content = content.Substring(content.IndexOf(">") + 1);
                        if (content.Substring(0, 10).Contains("<strong>"))
                        {
                            content = content.Substring(content.IndexOf(">") + 1);
                        }
                        SHG = content.Substring(0, content.IndexOf("<"));

                        //extract ShPros
                        content = content.Substring(content.IndexOf("data-stat=") + 6);
                        // Five jumps in all skip four cells before ShPros is read.
                        content = content.Substring(content.IndexOf("data-stat=") + 6);
                        content = content.Substring(content.IndexOf("data-stat=") + 6);
                        content = content.Substring(content.IndexOf("data-stat=") + 6);
                        content = content.Substring(content.IndexOf("data-stat=") + 6);
                        content = content.Substring(content.IndexOf(">") + 1);
                        if (content.Substring(0, 10).Contains("<strong>"))
                        {
                            content = content.Substring(content.IndexOf(">") + 1);
                        }
                        ShPros = content.Substring(0, content.IndexOf("<"));

                        //extract PIM, FO and FOpros
                        content = content.Substring(content.IndexOf("data-stat=") + 6);
                        // Four jumps in all skip three cells before PIM, and FO and FOpros are the
                        // next two cells.
                        content = content.Substring(content.IndexOf("data-stat=") + 6);
                        content = content.Substring(content.IndexOf("data-stat=") + 6);
                        content = content.Substring(content.IndexOf("data-stat=") + 6);
                        content = content.Substring(content.IndexOf(">") + 1);
                        if (content.Substring(0, 10).Contains("<strong>"))
                        {
                            content = content.Substring(content.IndexOf(">") + 1);
                        }
                        PIM = content.Substring(0, content.IndexOf("<"));
                        content = content.Substring(content.IndexOf("data-stat=") + 6);
                        content = content.Substring(content.IndexOf(">") + 1);
                        if (content.Substring(0, 10).Contains("<strong>"))
                        {
                            content = content.Substring(content.IndexOf(">") + 1);
                        }
                        FO = content.Substring(0, content.IndexOf("<"));
                        content = content.Substring(content.IndexOf("data-stat=") + 6);
                        content = content.Substring(content.IndexOf(">") + 1);
                        if (content.Substring(0, 10).Contains("<strong>"))
                        {
                            content = content.Substring(content.IndexOf(">") + 1);
                        }
                        FOpros = content.Substring(0, content.IndexOf("<"));

                        // NHLTilasto receives the scraped strings, including the team text in
                        // temptime2, and exposes the numbers that PopulateStats uses.
                        NHLTilasto pelaaja = new NHLTilasto(name, ID, position, GP, G, A, P, PIM, PlusMinus, PPG, SHG, TOI, ShPros, temptime2, FO, FOpros);

                        // First pass, newest entries first. A candidate counts only if its ID
                        // agrees or either ID is null. It then matches on an exact first name with
                        // a case-insensitive last name, or on any pair from its alternative-name
                        // lists, which must be equal in length. The loop has no break, so with
                        // several matches the one at the lowest index sets AHFTeam last.
                        bool loytyi = false;
                        for (int h = ahfpelaajat.Count - 1; h > -1; h--)
                        {
                            AHFpelaaja tempahf = (AHFpelaaja)ahfpelaajat[h];
                            string ahfetunimi = tempahf.FirstName;
                            string ahfsukunimi = tempahf.LastName;
                            string tempahfid = tempahf.ID;
                            bool IDchecked = true;
                            // IDchecked is false only when both IDs are present and differ, so an
                            // AHF entry with no stored ID can still match by name.
                            if (ID != null & tempahfid != null && ID != tempahfid)
                            {
                                IDchecked = false;
                            }

                            if (IDchecked && etunimi == ahfetunimi && sukunimi.ToUpper() == ahfsukunimi.ToUpper())
                            {
                                loytyi = true;
                                // A match copies the owner's short name onto the NHL player and
                                // stores the scraped ID on the AHF entry, so later runs compare
                                // IDs first.
                                pelaaja.AHFTeam = tempahf.Omistaja.Lyhytnimi;
                                tempahf.ID = pelaaja.ID;
                                // Inserting the entry just after itself and removing the original
                                // leaves it at index h. For a reference type the list is
                                // unchanged; for a value type this writes the modified copy back.
                                ahfpelaajat.Insert(h + 1, tempahf);
                                ahfpelaajat.RemoveAt(h);
                            }
                            else if (IDchecked == true && tempahf.FirstNamesAlternative.Count > 0)
                            {
                                for (int i = 0; i < tempahf.FirstNamesAlternative.Count; i++)
                                {
                                    string tempethahf = (string)tempahf.FirstNamesAlternative[i];
                                    string tempsuhahf = (string)tempahf.LastNamesAlternative[i];
                                    if (etunimi == tempethahf && sukunimi.ToUpper() == tempsuhahf.ToUpper())
                                    {
                                        loytyi = true;
                                        pelaaja.AHFTeam = tempahf.Omistaja.Lyhytnimi;
                                        tempahf.ID = pelaaja.ID;
                                        ahfpelaajat.Insert(h + 1, tempahf);
                                        ahfpelaajat.RemoveAt(h);
                                    }
                                }
                            }
                        }

                        // This second pass runs only when nothing matched. A candidate qualifies
                        // on the same first initial and same last name ignoring case, or on one
                        // name equal while the other contains ??. Every candidate that qualifies
                        // opens a yes/no dialog, so a common surname can prompt several times.
                        if (!loytyi)
                        {
                            for (int h = ahfpelaajat.Count - 1; h > -1; h--)
                            {
                                AHFpelaaja tempahf = (AHFpelaaja)ahfpelaajat[h];
                                string ahfetunimi = tempahf.FirstName;
                                string ahfsukunimi = tempahf.LastName;
                                if ((etunimi.Substring(0, 1) == ahfetunimi.Substring(0, 1) && sukunimi.ToUpper() == ahfsukunimi.ToUpper()) || (etunimi == ahfetunimi && sukunimi.Contains("??")) || (sukunimi.ToUpper() == ahfsukunimi.ToUpper() && etunimi.Contains("??")))
                                {
                                    // The Finnish dialog asks whether the two names are the same
                                    // player; OK means yes and Cancel means no.
                                    ValitusOKCancel okc = new ValitusOKCancel("Ovatko nämä sama pelaaja?", "Ovatko " + etunimi + " " + sukunimi + " ja " + ahfetunimi + " " + ahfsukunimi + " sama?, OK = On, Cancel = Ei ole");
                                    if (okc.ShowDialog() == DialogResult.OK)
                                    {
                                        loytyi = true;
                                        pelaaja.AHFTeam = tempahf.Omistaja.Lyhytnimi;
                                        // Confirmed names are added as an alternative pair, so the
                                        // first pass matches this player without asking on later
                                        // runs.
                                        tempahf.FirstNamesAlternative.Add(etunimi);
                                        tempahf.LastNamesAlternative.Add(sukunimi);
                                        tempahf.ID = pelaaja.ID;
                                        ahfpelaajat.Insert(h + 1, tempahf);
                                        ahfpelaajat.RemoveAt(h);
                                    }
                                }
                            }
                        }

                        // Unmatched skaters get the short name of a default Joukkue and a new AHF
                        // entry with that default owner and the scraped ID. The backward searches
                        // start at the end of the list, so this entry is checked first for later
                        // rows.
                        if (!loytyi)
                        {
                            pelaaja.AHFTeam = new Joukkue().Lyhytnimi;
                            AHFpelaaja pelaaja2 = new AHFpelaaja();
                            pelaaja2.FirstName = pelaaja.FirstName;
                            pelaaja2.LastName = pelaaja.LastName;
                            pelaaja2.Omistaja = new Joukkue();
                            pelaaja2.ID = pelaaja.ID;
                            ahfpelaajat.Add(pelaaja2);
                        }
                        // Every non-goalie row that was not skipped ends up in NHLdata, matched or
                        // not.
                        NHLdata.Add(pelaaja);
                    }
                }
            }

            // Serialize data
            XmlSerializer serializer = new XmlSerializer(typeof(ArrayList), new Type[] { typeof(NHLTilasto) });
            // Both XML files go to the executable's folder. The extra type tells XmlSerializer how
            // to write the ArrayList elements.
            string exedir = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            // StreamWriter overwrites an existing file of the same name.
            StreamWriter writer = new StreamWriter(exedir + "\\NHLstats.xml");
            serializer.Serialize(writer, NHLdata);
            writer.Close();
                            
            XmlSerializer serializer2 = new XmlSerializer(typeof(ArrayList), new Type[] { typeof(AHFpelaaja) });
            StreamWriter writer2 = new StreamWriter(exedir + "\\AHFPelaajat.xml");
            serializer2.Serialize(writer2, ahfpelaajat);
            writer2.Close();

            // Goalie stage: the AHF goalie list replaces the skater list in the same variable, and
            // NHLdata is reset so the goalie file holds only goalies.
            ahfpelaajat = Tiedostofunktiot.AHFMoket();
            WebClient sivu2 = new WebClient();
            pageData = sivu2.DownloadData(sivusto + "NHL_" + KausiVuosi.Vuosi2S() + "_goalies.html");
            NHLdata = new ArrayList();
            content = Encoding.UTF8.GetString(pageData);
            position = "";
            GP = "";
            string W = "";
            string L = "";
            string OTL = "";
            string SA = "";
            string GA = "";
            string GAA = "";
            string SVPros = "";
            string SO = "";
            TOI = "";

            temptime = "";
            // These are the form fields, not locals. They collect GA and SA over every goalie
            // kept, starting from 0.
            TotalGoals = 0;
            TotalSA = 0;
            name = "";
            while (content.Contains("data-append-csv="))
            {
                //extract name
                content = content.Substring(content.IndexOf("data-append-csv=") + 6);
                content = content.Substring(content.IndexOf("\"") + 1);
                ID = content.Substring(0, content.IndexOf("\""));
                content = content.Substring(content.IndexOf("csk="));
                content = content.Substring(content.IndexOf("html"));
                content = content.Substring(content.IndexOf(">") + 1);
                string allrivit = content.Substring(0, content.IndexOf("<"));
                string etunimi = allrivit.Substring(0, allrivit.IndexOf(" "));
                string sukunimi = allrivit.Substring(allrivit.IndexOf(" ") + 1);
                sukunimi = Tiedostofunktiot.RemoveDiacritics(sukunimi);
                etunimi = Tiedostofunktiot.RemoveDiacritics(etunimi);
                // The last name is encoded in the ISO-8859-8 code page and the bytes are read back
                // as UTF-8, so an ASCII-only name comes through unchanged. Only the goalie page
                // does this step.
                byte[] bytes = Encoding.GetEncoding("ISO-8859-8").GetBytes(sukunimi);
                sukunimi = Encoding.UTF8.GetString(bytes);
                name = etunimi + " " + sukunimi;
                // The same TM skip as on the skater page; goalie rows have no position check.
                if (!name.Equals(temptime))
                {
                    //extract team name
                    content = content.Substring(content.IndexOf("team_name"));
                    if (content.Substring(0, 50).Contains("html"))
                    {
                        content = content.Substring(content.IndexOf("html"));
                    }
                    content = content.Substring(content.IndexOf(">") + 1);
                    temptime2 = content.Substring(0, content.IndexOf("<"));
                    if (temptime2.Substring(1, 2).Contains("TM"))
                    {
                        temptime = name;
                    }

                    //extract W
                    content = content.Substring(content.IndexOf("data-stat=") + 6);
                    // Goalie cells are read in page order: one cell skipped, then W; one skipped,
                    // then GP; then L, OTL, GAA and SA in consecutive cells; one skipped, then SO;
                    // then Sv%, TOI and GA in consecutive cells.
                    content = content.Substring(content.IndexOf("data-stat=") + 6);
                    content = content.Substring(content.IndexOf(">") + 1);
                    if (content.Substring(0, 10).Contains("<strong>"))
                    {
                        content = content.Substring(content.IndexOf(">") + 1);
                    }
                    W = content.Substring(0, content.IndexOf("<"));

                    //extract GP
                    content = content.Substring(content.IndexOf("data-stat=") + 6);
                    content = content.Substring(content.IndexOf("data-stat=") + 6);
                    content = content.Substring(content.IndexOf(">") + 1);
                    if (content.Substring(0, 10).Contains("<strong>"))
                    {
                        content = content.Substring(content.IndexOf(">") + 1);
                    }
                    GP = content.Substring(0, content.IndexOf("<"));

                    //extract L
                    content = content.Substring(content.IndexOf("data-stat=") + 6);
                    content = content.Substring(content.IndexOf(">") + 1);
                    if (content.Substring(0, 10).Contains("<strong>"))
                    {
                        content = content.Substring(content.IndexOf(">") + 1);
                    }
                    L = content.Substring(0, content.IndexOf("<"));

                    //extract OTL
                    content = content.Substring(content.IndexOf("data-stat=") + 6);
                    content = content.Substring(content.IndexOf(">") + 1);
                    if (content.Substring(0, 10).Contains("<strong>"))
                    {
                        content = content.Substring(content.IndexOf(">") + 1);
                    }
                    OTL = content.Substring(0, content.IndexOf("<"));

                    //extract GAA
                    content = content.Substring(content.IndexOf("data-stat=") + 6);
                    content = content.Substring(content.IndexOf(">") + 1);
                    if (content.Substring(0, 10).Contains("<strong>"))
                    {
                        content = content.Substring(content.IndexOf(">") + 1);
                    }
                    GAA = content.Substring(0, content.IndexOf("<"));

                    //extract SA
                    content = content.Substring(content.IndexOf("data-stat=") + 6);
                    content = content.Substring(content.IndexOf(">") + 1);
                    if (content.Substring(0, 10).Contains("<strong>"))
                    {
                        content = content.Substring(content.IndexOf(">") + 1);
                    }
                    SA = content.Substring(0, content.IndexOf("<"));

                    //extract SO
                    content = content.Substring(content.IndexOf("data-stat=") + 6);
                    content = content.Substring(content.IndexOf("data-stat=") + 6);
                    content = content.Substring(content.IndexOf(">") + 1);
                    if (content.Substring(0, 10).Contains("<strong>"))
                    {
                        content = content.Substring(content.IndexOf(">") + 1);
                    }
                    SO = content.Substring(0, content.IndexOf("<"));

                    //extract Sv%
                    content = content.Substring(content.IndexOf("data-stat=") + 6);
                    content = content.Substring(content.IndexOf(">") + 1);
                    if (content.Substring(0, 10).Contains("<strong>"))
                    {
                        content = content.Substring(content.IndexOf(">") + 1);
                    }
                    SVPros = content.Substring(0, content.IndexOf("<"));

                    //extract TOI
                    content = content.Substring(content.IndexOf("data-stat=") + 6);
                    content = content.Substring(content.IndexOf(">") + 1);
                    if (content.Substring(0, 10).Contains("<strong>"))
                    {
                        content = content.Substring(content.IndexOf(">") + 1);
                    }
                    TOI = content.Substring(0, content.IndexOf("<"));

                    //extract GA
                    content = content.Substring(content.IndexOf("data-stat=") + 6);
                    content = content.Substring(content.IndexOf(">") + 1);
                    if (content.Substring(0, 10).Contains("<strong>"))
                    {
                        content = content.Substring(content.IndexOf(">") + 1);
                    }
                    GA = content.Substring(0, content.IndexOf("<"));

                    //extract PIM
                    content = content.Substring(content.IndexOf("pen_min") + 6);
                    // PIM is found by its pen_min marker instead of by counting cells, so any
                    // number of cells between GA and PIM is skipped.
                    content = content.Substring(content.IndexOf(">") + 1);
                    if (content.Substring(0, 10).Contains("<strong>"))
                    {
                        content = content.Substring(content.IndexOf(">") + 1);
                    }
                    PIM = content.Substring(0, content.IndexOf("<"));

                    // The goalie object is built from the scraped strings and the team text, and
                    // the GA and SA sums below read its numeric properties.
                    NHLTilastoG pelaaja = new NHLTilastoG(name, ID, GP, W, L, OTL, SA, GA, GAA, SVPros, SO, PIM, TOI, temptime2);

                    // Every goalie kept adds to these sums, whichever team owns them.
                    TotalGoals = TotalGoals + pelaaja.GA;
                    TotalSA = TotalSA + pelaaja.SA;

                    bool loytyi = false;
                    // The same two-pass matching as the skater stage, this time against AHFmokke
                    // entries.
                    for (int h = ahfpelaajat.Count - 1; h > -1; h--)
                    {
                        AHFmokke tempahf = (AHFmokke)ahfpelaajat[h];
                        string ahfetunimi = tempahf.FirstName;
                        string ahfsukunimi = tempahf.LastName;
                        string tempahfid = tempahf.ID;
                        bool IDchecked = true;
                        if (ID != null & tempahfid != null && ID != tempahfid)
                        {
                            IDchecked = false;
                        }

                        // Unlike the skater pass, the last name must match exactly, case included,
                        // both here and for the alternative names.
                        if (IDchecked && etunimi == ahfetunimi && sukunimi == ahfsukunimi)
                        {
                            loytyi = true;
                            pelaaja.AHFTeam = tempahf.Omistaja.Lyhytnimi;
                            tempahf.ID = pelaaja.ID;
                            ahfpelaajat.Insert(h + 1, tempahf);
                            ahfpelaajat.RemoveAt(h);
                        }
                        else if (IDchecked == true && tempahf.FirstNamesAlternative.Count > 0)
                        {
                            for (int i = 0; i < tempahf.FirstNamesAlternative.Count; i++)
                            {
                                string tempethahf = (string)tempahf.FirstNamesAlternative[i];
                                string tempsuhahf = (string)tempahf.LastNamesAlternative[i];
                                if (etunimi == tempethahf && sukunimi == tempsuhahf)
                                {
                                    loytyi = true;
                                    pelaaja.AHFTeam = tempahf.Omistaja.Lyhytnimi;
                                    tempahf.ID = pelaaja.ID;
                                    ahfpelaajat.Insert(h + 1, tempahf);
                                    ahfpelaajat.RemoveAt(h);
                                }
                            }
                        }
                    }

                    if (!loytyi)
                    {
                        // The same confirm-by-dialog fallback as for skaters, and a confirmed pair
                        // is again remembered as alternative names.
                        for (int h = ahfpelaajat.Count - 1; h > -1; h--)
                        {
                            AHFmokke tempahf = (AHFmokke)ahfpelaajat[h];
                            string ahfetunimi = tempahf.FirstName;
                            string ahfsukunimi = tempahf.LastName;
                            if ((etunimi.Substring(0, 1) == ahfetunimi.Substring(0, 1) && sukunimi.ToUpper() == ahfsukunimi.ToUpper()) || (etunimi == ahfetunimi && sukunimi.Contains("??")) || (sukunimi.ToUpper() == ahfsukunimi.ToUpper() && etunimi.Contains("??")))
                            {
                                ValitusOKCancel okc = new ValitusOKCancel("Ovatko nämä sama pelaaja?", "Ovatko " + etunimi + " " + sukunimi + " ja " + ahfetunimi + " " + ahfsukunimi + " sama?, OK = On, Cancel = Ei ole");
                                if (okc.ShowDialog() == DialogResult.OK)
                                {
                                    loytyi = true;
                                    pelaaja.AHFTeam = tempahf.Omistaja.Lyhytnimi;
                                    tempahf.FirstNamesAlternative.Add(etunimi);
                                    tempahf.LastNamesAlternative.Add(sukunimi);
                                    tempahf.ID = pelaaja.ID;
                                    ahfpelaajat.Insert(h + 1, tempahf);
                                    ahfpelaajat.RemoveAt(h);
                                }
                            }
                        }
                    }

                    // The same default-team fallback as for skaters, adding an AHFmokke entry
                    // instead.
                    if (!loytyi)
                    {
                        pelaaja.AHFTeam = new Joukkue().Lyhytnimi;
                        AHFmokke pelaaja2 = new AHFmokke();
                        pelaaja2.FirstName = pelaaja.FirstName;
                        pelaaja2.LastName = pelaaja.LastName;
                        pelaaja2.Omistaja = new Joukkue();
                        pelaaja2.ID = pelaaja.ID;
                        ahfpelaajat.Add(pelaaja2);
                    }
                    NHLdata.Add(pelaaja);
                }
            }
            // Each goalie gets setIRSV with the sums over all goalies kept, which exist only after
            // the whole page is read, so this cannot move into the parse loop. The Insert/RemoveAt
            // pair keeps each entry at index i.
            for (int i = NHLdata.Count - 1; i > -1; i--)
            {
                NHLTilastoG momo = (NHLTilastoG)NHLdata[i];
                momo.setIRSV(TotalSA, TotalGoals);
                NHLdata.Insert(i + 1, momo);
                NHLdata.RemoveAt(i);
            }

            // NHLstatsG.xml and AHFMoket.xml are written next to the executable, like the skater
            // files.
            XmlSerializer serializer3 = new XmlSerializer(typeof(ArrayList), new Type[] { typeof(NHLTilastoG) });
            StreamWriter writer3 = new StreamWriter(exedir + "\\NHLstatsG.xml");
            serializer3.Serialize(writer3, NHLdata);
            writer3.Close();

            XmlSerializer serializer4 = new XmlSerializer(typeof(ArrayList), new Type[] { typeof(AHFmokke) });
            StreamWriter writer4 = new StreamWriter(exedir + "\\AHFMoket.xml");
            serializer4.Serialize(writer4, ahfpelaajat);
            writer4.Close();

            // Rebuilds the grids for the current team, then clicks the HTML button so the export
            // runs right after the download.
            PopulateStats();
            Nappi_HTML.PerformClick();
        }
        /// <summary>
        /// Returns the part of a path before its last backslash, so dir\sub\file.xml gives dir\sub,
        /// and null gives null. A path with no backslash makes Substring(0, -1) throw.
        /// </summary>
        public string GetFileLocation(string path)
        {
            if (path == null)
                return null;

            int pos = path.LastIndexOf('\\');
            return path.Substring(0, pos);
        }
        /// <summary>
        /// Wraps a group title in bold, size 2, dark red Tahoma text, followed by a line break.
        /// </summary>
        private static string Otsake(string pelaajaryhmaotsikko)
        {
            return "<b><font size=2 face=Tahoma color=#880000>" + pelaajaryhmaotsikko + "</font></b><br>" + Environment.NewLine;
        }

        /// <summary>
        /// Writes one HTML page with a time stamp and, for each team in the list, the three grids
        /// rendered by Htmlteksti.
        /// </summary>
        private void Nappi_HTML_Click(object sender, EventArgs e)
        {
            DateTime time = DateTime.Now;
            string Day = "";
            // The day is shown as a two-letter Finnish abbreviation, from MA for Monday to SU for
            // Sunday; Sunday is the else branch.
            if (time.DayOfWeek == DayOfWeek.Monday)
            {
                Day = "MA";
            }
            else if (time.DayOfWeek == DayOfWeek.Tuesday)
            {
                Day = "TI";
            }
            else if (time.DayOfWeek == DayOfWeek.Wednesday)
            {
                Day = "KE";
            }
            else if (time.DayOfWeek == DayOfWeek.Thursday)
            {
                Day = "TO";
            }
            else if (time.DayOfWeek == DayOfWeek.Friday)
            {
                Day = "PE";
            }
            else if (time.DayOfWeek == DayOfWeek.Saturday)
            {
                Day = "LA";
            }
            else
            {
                Day = "SU";
            }

            string minV = time.Minute.ToString();
            // Minutes are zero-padded, but hours, day and month are not: minute 5 becomes 05, so
            // the time shows as 9:05, and day 3 of month 4 shows as 3.4.
            if (time.Minute < 10)
            {
                minV = "0" + minV;
            }
            Day = Day + " " + time.Day.ToString() + "." + time.Month.ToString() + "." + time.Year.ToString() + " klo " + time.Hour.ToString() + ":" + minV + "<br><br>";
            // The text starts with an XML-style declaration line and the update time stamp. The
            // body is a series of HTML fragments with no html or body tags.
            string text = "<? xml version = '1.0' encoding = 'ISO-8859-1' ?>" + Environment.NewLine + "NHL-tilastot paivitetty " + Day + " <br><br>" + Environment.NewLine;
            // Setting SelectedIndex fires SelectedIndexChanged, which runs PopulateStats for team
            // k before the three grids are read, so the export depends on that handler. When k is
            // already selected no event fires, but the grids already show that team. The selection
            // is left on the last team.
            for (int k = 0; k < JoukkueLista.Items.Count; k++)
            {
                JoukkueLista.SelectedIndex = k;
                text = text + "<font size=5>" + JoukkueLista.SelectedItem.ToString() + "</font><br><br>" + Environment.NewLine;
                // Each team's section in the file is ordered defensemen, forwards, goalies.
                text = text + Otsake("Defensemen");
                text = text + Htmlteksti(Ruudukko2) + "<br>";
                text = text + Otsake("Forwards");
                text = text + Htmlteksti(Ruudukko) + "<br>";
                text = text + Otsake("Goalies");
                text = text + Htmlteksti(Ruudukko3) + "<br><br><br>";
            }
            // A relative path, so the file lands in the current working directory, which may
            // differ from the folder of the XML files. An existing file is overwritten.
            File.WriteAllText("NHLstatistics.html", text);

            // The button is hidden after one export.
            Nappi_HTML.Hide();
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Disposes the designer components, then the form's own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: a fixed 35-pixel top strip with the download button, the team list and
        /// the HTML button. Below it sits the defense grid, then the forward grid above the goalie
        /// grid, whose panel keeps its size on resize. The forward and defense grids allow no
        /// adding, deleting, resizing or user editing; the goalie grid allows resizing and
        /// keystroke editing.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NHLstats));
            this.Ruudukko = new System.Windows.Forms.DataGridView();
            this.button1 = new System.Windows.Forms.Button();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.Nappi_HTML = new System.Windows.Forms.Button();
            this.JoukkueLista = new System.Windows.Forms.ComboBox();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.Ruudukko2 = new System.Windows.Forms.DataGridView();
            this.splitContainer3 = new System.Windows.Forms.SplitContainer();
            this.Ruudukko3 = new System.Windows.Forms.DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.Ruudukko)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).BeginInit();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Ruudukko2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer3)).BeginInit();
            this.splitContainer3.Panel1.SuspendLayout();
            this.splitContainer3.Panel2.SuspendLayout();
            this.splitContainer3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Ruudukko3)).BeginInit();
            this.SuspendLayout();
            // 
            // Ruudukko
            // 
            this.Ruudukko.AllowUserToAddRows = false;
            this.Ruudukko.AllowUserToDeleteRows = false;
            this.Ruudukko.AllowUserToResizeColumns = false;
            this.Ruudukko.AllowUserToResizeRows = false;
            this.Ruudukko.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.Ruudukko.DefaultCellStyle = dataGridViewCellStyle1;
            this.Ruudukko.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Ruudukko.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.Ruudukko.Location = new System.Drawing.Point(0, 0);
            this.Ruudukko.Name = "Ruudukko";
            this.Ruudukko.Size = new System.Drawing.Size(1121, 389);
            this.Ruudukko.TabIndex = 0;
            this.Ruudukko.TabStop = false;
            // 
            // button1
            // 
            this.button1.Dock = System.Windows.Forms.DockStyle.Left;
            this.button1.Location = new System.Drawing.Point(0, 0);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(195, 35);
            this.button1.TabIndex = 1;
            this.button1.Text = "Lataa NHL-tilastot (kestää hiukan)";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.Nappi_HTML);
            this.splitContainer1.Panel1.Controls.Add(this.JoukkueLista);
            this.splitContainer1.Panel1.Controls.Add(this.button1);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.splitContainer2);
            this.splitContainer1.Size = new System.Drawing.Size(1121, 827);
            this.splitContainer1.SplitterDistance = 35;
            this.splitContainer1.TabIndex = 2;
            // 
            // Nappi_HTML
            // 
            this.Nappi_HTML.Dock = System.Windows.Forms.DockStyle.Right;
            this.Nappi_HTML.Location = new System.Drawing.Point(1046, 0);
            this.Nappi_HTML.Name = "Nappi_HTML";
            this.Nappi_HTML.Size = new System.Drawing.Size(75, 35);
            this.Nappi_HTML.TabIndex = 3;
            this.Nappi_HTML.Text = "HTML";
            this.Nappi_HTML.UseVisualStyleBackColor = true;
            this.Nappi_HTML.Click += new System.EventHandler(this.Nappi_HTML_Click);
            // 
            // JoukkueLista
            // 
            this.JoukkueLista.Dock = System.Windows.Forms.DockStyle.Left;
            this.JoukkueLista.DropDownHeight = 166;
            this.JoukkueLista.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.JoukkueLista.FormattingEnabled = true;
            this.JoukkueLista.IntegralHeight = false;
            this.JoukkueLista.Location = new System.Drawing.Point(195, 0);
            this.JoukkueLista.MaxDropDownItems = 28;
            this.JoukkueLista.Name = "JoukkueLista";
            this.JoukkueLista.Size = new System.Drawing.Size(197, 21);
            this.JoukkueLista.TabIndex = 2;
            // 
            // splitContainer2
            // 
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.Location = new System.Drawing.Point(0, 0);
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add(this.Ruudukko2);
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.splitContainer3);
            this.splitContainer2.Size = new System.Drawing.Size(1121, 788);
            this.splitContainer2.SplitterDistance = 237;
            this.splitContainer2.TabIndex = 1;
            // 
            // Ruudukko2
            // 
            this.Ruudukko2.AllowUserToAddRows = false;
            this.Ruudukko2.AllowUserToDeleteRows = false;
            this.Ruudukko2.AllowUserToResizeColumns = false;
            this.Ruudukko2.AllowUserToResizeRows = false;
            this.Ruudukko2.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.Ruudukko2.DefaultCellStyle = dataGridViewCellStyle2;
            this.Ruudukko2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Ruudukko2.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.Ruudukko2.Location = new System.Drawing.Point(0, 0);
            this.Ruudukko2.Name = "Ruudukko2";
            this.Ruudukko2.Size = new System.Drawing.Size(1121, 237);
            this.Ruudukko2.TabIndex = 0;
            // 
            // splitContainer3
            // 
            this.splitContainer3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer3.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.splitContainer3.Location = new System.Drawing.Point(0, 0);
            this.splitContainer3.Name = "splitContainer3";
            this.splitContainer3.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer3.Panel1
            // 
            this.splitContainer3.Panel1.Controls.Add(this.Ruudukko);
            // 
            // splitContainer3.Panel2
            // 
            this.splitContainer3.Panel2.Controls.Add(this.Ruudukko3);
            this.splitContainer3.Size = new System.Drawing.Size(1121, 547);
            this.splitContainer3.SplitterDistance = 389;
            this.splitContainer3.TabIndex = 1;
            // 
            // Ruudukko3
            // 
            this.Ruudukko3.AllowUserToAddRows = false;
            this.Ruudukko3.AllowUserToDeleteRows = false;
            this.Ruudukko3.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.Ruudukko3.DefaultCellStyle = dataGridViewCellStyle3;
            this.Ruudukko3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Ruudukko3.Location = new System.Drawing.Point(0, 0);
            this.Ruudukko3.Name = "Ruudukko3";
            this.Ruudukko3.Size = new System.Drawing.Size(1121, 154);
            this.Ruudukko3.TabIndex = 0;
            // 
            // NHLstats
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1121, 827);
            this.Controls.Add(this.splitContainer1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "NHLstats";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "NHLstats";
            ((System.ComponentModel.ISupportInitialize)(this.Ruudukko)).EndInit();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).EndInit();
            this.splitContainer2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Ruudukko2)).EndInit();
            this.splitContainer3.Panel1.ResumeLayout(false);
            this.splitContainer3.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer3)).EndInit();
            this.splitContainer3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Ruudukko3)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
