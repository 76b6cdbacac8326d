/*
 * Shows skater and goalie ratings in two read-only grids, filtered by a team combo box and four
 * position checkboxes. The constructor loads teams, players and goalies through Tiedostofunktiot.
 * PelaajienArvoLaitto then splits each player's MuutArvot text into parallel lists indexed like
 * Pelaajat, and LyoPelaajat and LyoMaalivahdit build the grids from them. The combo box and the
 * checkboxes rebuild both grids on change, and clicking a row opens a detail dialog for the
 * matching player or goalie. The Laskenta button runs 1296 simulated cases per player, writes the
 * percentages back into MuutArvot, INS and BA, and then re-parses and redraws.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Yleisfunktiot;

namespace Peli
{
    /// <summary>
    /// Summary description for Arvot.
    /// </summary>
    public class Arvot : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components;

        private SplitContainer splitContainer1;

        /// <summary>
        /// Item 0 is the plain string "Kaikki joukkueet"; every later item is cast to Joukkue. So
        /// the filters cast SelectedItem only when the index is above 0.
        /// </summary>
        internal ComboBox Menu_Joukkueet;

        /// <summary>
        /// The four position checkboxes all start checked. Each one triggers a full redraw of both
        /// grids. A player row is shown when any checked box matches one of that player's
        /// positions.
        /// </summary>
        private CheckBox Ruksi_D;

        private CheckBox Ruksi_LW;

        /// <summary>
        /// Skater grid. Column 0 holds the name that Ruutu_Pelaajat_CellClick uses to find the
        /// Player.
        /// </summary>
        private DataGridView Ruutu_Pelaajat;

        private SplitContainer splitContainer2;

        /// <summary>
        /// Goalie grid. Column 0 holds the name that Ruutu_Moket_CellClick uses to find the Goalie.
        /// </summary>
        private DataGridView Ruutu_Moket;

        private Button Nappi_Poistu;
        /// <summary>
        /// Player objects loaded once in the constructor. Their order defines the index i shared by
        /// every parallel list below, so the lists are valid only while this list is unchanged.
        /// </summary>
        private ArrayList Pelaajat;
        private ArrayList Maalivahdit;
        /// <summary>
        /// Parallel lists holding one value per player in Pelaajat order. N through VP are the
        /// first thirteen space-separated numbers of MuutArvot. BA and INS are copied from Player
        /// properties, and Pos and Extra hold text. PelaajienArvoLaitto replaces all of them except
        /// Pos and Extra with new lists.
        /// </summary>
        private ArrayList N = new ArrayList();
        private ArrayList P = new ArrayList();
        private ArrayList S = new ArrayList();
        private ArrayList D = new ArrayList();
        private ArrayList SH = new ArrayList();
        private ArrayList PC = new ArrayList();
        private ArrayList IF = new ArrayList();
        private ArrayList PN = new ArrayList();
        private ArrayList IN = new ArrayList();
        private ArrayList INS = new ArrayList();
        private ArrayList RT = new ArrayList();
        private ArrayList HI = new ArrayList();
        private ArrayList HP = new ArrayList();
        private ArrayList VP = new ArrayList();
        private ArrayList BA = new ArrayList();
        private ArrayList Pos = new ArrayList();
        private ArrayList Extra = new ArrayList();
        private CheckBox Ruksi_RW;
        private CheckBox Ruksi_C;
        /// <summary>
        /// Wired in InitializeComponent to button1_Click, which runs the rating calculation.
        /// </summary>
        private Button Laskenta;
        /// <summary>
        /// Arvojen laskijan näytön päähahmo.
        /// </summary>
        public Arvot()
        {
            //
            // Required for Windows Form Designer support.
            //
            InitializeComponent();

            // The returned list must accept Insert. The string placed at index 0 makes index 0
            // mean "all teams" in both grid builders.
            var Joukkueet = Yleisfunktiot.Tiedostofunktiot.JoukkueetJaEIJ();

            Joukkueet.Insert(0, "Kaikki joukkueet");

            // DataSource and SelectedIndex are set before the change handlers are attached below,
            // so these assignments do not trigger a refill. The grids are first filled explicitly
            // at the end of the constructor.
            Menu_Joukkueet.DataSource = Joukkueet;
            Menu_Joukkueet.SelectedIndex = 0;

            Pelaajat = Yleisfunktiot.Tiedostofunktiot.Pelaajat();
            Maalivahdit = Yleisfunktiot.Tiedostofunktiot.Maalivahdit();

            Ruutu_Pelaajat.ColumnCount = 22;
            Ruutu_Pelaajat.CellClick += Ruutu_Pelaajat_CellClick;
            Ruutu_Moket.CellClick += Ruutu_Moket_CellClick;
            // Must run before LyoPelaajat, because the player rows read the parallel lists by
            // index.
            PelaajienArvoLaitto();

            Nappi_Poistu.Click += Nappi_Poistu_Click;
            Menu_Joukkueet.SelectedValueChanged += Menu_Joukkueet_SelectedValueChanged;
            // All four checkboxes share the combo box handler, so ticking any of them refills both
            // grids, including the goalie grid that ignores positions.
            Ruksi_C.CheckedChanged += Menu_Joukkueet_SelectedValueChanged;
            Ruksi_LW.CheckedChanged += Menu_Joukkueet_SelectedValueChanged;
            Ruksi_RW.CheckedChanged += Menu_Joukkueet_SelectedValueChanged;
            Ruksi_D.CheckedChanged += Menu_Joukkueet_SelectedValueChanged;
            LyoPelaajat();
            LyoMaalivahdit();
        }
        /// <summary>
        /// Rebuilds the parallel lists from each player's MuutArvot. Each step trims, reads up to
        /// the first space, converts with String2Int, then drops the text before that space.
        /// MuutArvot therefore needs at least fourteen space-separated tokens: the thirteenth value
        /// must still be followed by a space. With fewer tokens IndexOf returns -1 and Substring
        /// throws. Example: "12  5 30 ..." gives N = 12, and the remaining text "5 30 ..." supplies
        /// P.
        /// </summary>
        private void PelaajienArvoLaitto()
        {
            N = new ArrayList();
            P = new ArrayList();
            S = new ArrayList();
            D = new ArrayList();
            SH = new ArrayList();
            PC = new ArrayList();
            IF = new ArrayList();
            PN = new ArrayList();
            IN = new ArrayList();
            RT = new ArrayList();
            HI = new ArrayList();
            HP = new ArrayList();
            VP = new ArrayList();
            BA = new ArrayList();
            INS = new ArrayList();
            for (int i = 0; i <= Pelaajat.Count - 1; i++)
            {
                // This local P hides the field P, so the player list of that name is reached as
                // this.P.
                Player P = (Player)Pelaajat[i];
                string Teksti = P.MuutArvot;
                Teksti = Teksti.Trim();
                // Tokens are split on the space character only; Trim also removes tabs, but
                // IndexOf does not treat them as separators.
                N.Add(String2Int(Teksti.Substring(0, Teksti.IndexOf(" "))));
                Teksti = Teksti.Substring(Teksti.IndexOf(" "));
                Teksti = Teksti.Trim();
                this.P.Add(String2Int(Teksti.Substring(0, Teksti.IndexOf(" "))));
                Teksti = Teksti.Substring(Teksti.IndexOf(" "));
                Teksti = Teksti.Trim();
                S.Add(String2Int(Teksti.Substring(0, Teksti.IndexOf(" "))));
                Teksti = Teksti.Substring(Teksti.IndexOf(" "));
                Teksti = Teksti.Trim();
                D.Add(String2Int(Teksti.Substring(0, Teksti.IndexOf(" "))));
                Teksti = Teksti.Substring(Teksti.IndexOf(" "));
                Teksti = Teksti.Trim();
                SH.Add(String2Int(Teksti.Substring(0, Teksti.IndexOf(" "))));
                Teksti = Teksti.Substring(Teksti.IndexOf(" "));
                Teksti = Teksti.Trim();
                PC.Add(String2Int(Teksti.Substring(0, Teksti.IndexOf(" "))));
                Teksti = Teksti.Substring(Teksti.IndexOf(" "));
                Teksti = Teksti.Trim();
                IF.Add(String2Int(Teksti.Substring(0, Teksti.IndexOf(" "))));
                Teksti = Teksti.Substring(Teksti.IndexOf(" "));
                Teksti = Teksti.Trim();
                this.PN.Add(String2Int(Teksti.Substring(0, Teksti.IndexOf(" "))));
                Teksti = Teksti.Substring(Teksti.IndexOf(" "));
                Teksti = Teksti.Trim();
                this.IN.Add(String2Int(Teksti.Substring(0, Teksti.IndexOf(" "))));
                Teksti = Teksti.Substring(Teksti.IndexOf(" "));
                Teksti = Teksti.Trim();
                this.RT.Add(String2Int(Teksti.Substring(0, Teksti.IndexOf(" "))));
                Teksti = Teksti.Substring(Teksti.IndexOf(" "));
                Teksti = Teksti.Trim();
                this.HI.Add(String2Int(Teksti.Substring(0, Teksti.IndexOf(" "))));
                Teksti = Teksti.Substring(Teksti.IndexOf(" "));
                Teksti = Teksti.Trim();
                this.HP.Add(String2Int(Teksti.Substring(0, Teksti.IndexOf(" "))));
                Teksti = Teksti.Substring(Teksti.IndexOf(" "));
                Teksti = Teksti.Trim();
                this.VP.Add(String2Int(Teksti.Substring(0, Teksti.IndexOf(" "))));
                Teksti = Teksti.Substring(Teksti.IndexOf(" "));
                Teksti = Teksti.Trim();
                // BA and INS are read from Player properties rather than from the text;
                // button1_Click writes both of them.
                BA.Add(P.BA);
                INS.Add(P.INS);
                string Posi = "";
                bool Flag = false;
                // The combined cases are tested first so that they win. A player with LW, C and RW
                // gets "F", LW with RW gets "W", and a single forward position gets its own label.
                if (P.LW() && P.C() && P.RW())
                {
                    Posi = "F";
                    Flag = true;
                }
                else if (P.LW() && P.RW())
                {
                    Posi = "W";
                    Flag = true;
                }
                else if (P.LW() && P.C())
                {
                    Posi = "C/LW";
                    Flag = true;
                }
                else if (P.RW() && P.C())
                {
                    Posi = "C/RW";
                    Flag = true;
                }
                else if (P.LW())
                {
                    Posi = "LW";
                    Flag = true;
                }
                else if (P.C())
                {
                    Posi = "C";
                    Flag = true;
                }
                else if (P.RW())
                {
                    Posi = "RW";
                    Flag = true;
                }

                // Both defense sides give "D", otherwise the one side held.
                string Posi2 = "";
                bool Flag2 = false;
                if (P.LD() && P.RD())
                {
                    Posi2 = "D";
                    Flag2 = true;
                }
                else if (P.LD())
                {
                    Posi2 = "LD";
                    Flag2 = true;
                }
                else if (P.RD())
                {
                    Posi2 = "RD";
                    Flag2 = true;
                }

                // Forward and defense labels join with a slash, for example "C/LW/D". A
                // defense-only player gets just the defense label, and a player with neither keeps
                // the empty string.
                if (Flag && Flag2)
                {
                    Posi = Posi + "/" + Posi2;
                }
                else if (Flag2)
                {
                    Posi = Posi2;
                }
                Pos.Add(Posi);
                // Keeps Arvorivi from its fourth character on. Substring(3) throws if Arvorivi is
                // shorter than three characters.
                Extra.Add(P.Arvorivi.Substring(3));
            }
        }
        /// <summary>
        /// Opens a modal PelaajaNaytto for the clicked row's player. The header row (RowIndex -1)
        /// is ignored.
        /// </summary>
        private void Ruutu_Pelaajat_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (Ruutu_Pelaajat.SelectedCells.Count > 0 && e.RowIndex > -1)
            {
                int Rowindeksi = e.RowIndex;
                // The cell value is the TilastoOlio placed there by LyoPelaajat, so the match
                // depends on its text form equalling Player.Name().
                string PelajNimi = Ruutu_Pelaajat.Rows[Rowindeksi].Cells[0].Value.ToString();
                Player PelajViewille = new Player();
                bool Loyty = false;
                // The scan does not stop at a match, so with duplicate names the last matching
                // player in Pelaajat is shown.
                for (int i = 0; i <= Pelaajat.Count - 1; i++)
                {
                    Player P = (Player)Pelaajat[i];
                    if (P.Name() == PelajNimi)
                    {
                        PelajViewille = P;
                        Loyty = true;
                    }
                }
                if (Loyty)
                {
                    //Haetaan pelaajalle vastaava pelaaja ja annetan sen oliolle uuteen ikkunaan
                    PelaajaNaytto UusiView = new PelaajaNaytto(PelajViewille);
                    // Blocks until the detail dialog closes.
                    UusiView.ShowDialog();
                }



            }
        }
        /// <summary>
        /// Goalie counterpart of Ruutu_Pelaajat_CellClick. It matches column 0 text against
        /// Goalie.Name(), the last duplicate wins, and it opens a modal MokkeNaytto.
        /// </summary>
        private void Ruutu_Moket_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (Ruutu_Moket.SelectedCells.Count > 0 && e.RowIndex > -1)
            {
                int Rowindeksi = e.RowIndex;
                string MokeNimi = Ruutu_Moket.Rows[Rowindeksi].Cells[0].Value.ToString();
                Goalie MokkiViewille = new Goalie();
                bool Loyty = false;
                for (int i = 0; i <= Maalivahdit.Count - 1; i++)
                {
                    Goalie P = (Goalie)Maalivahdit[i];
                    if (P.Name() == MokeNimi)
                    {
                        MokkiViewille = P;
                        Loyty = true;
                    }
                }
                if (Loyty)
                {
                    //Haetaan maalivahdille vastaava maalivahti ja annetan sen oliolle uuteen ikkunaan
                    MokkeNaytto UusiView = new MokkeNaytto(MokkiViewille);
                    UusiView.ShowDialog();
                }
            }

        }

        /// <summary>
        /// Parses a fraction written with '.' or ',' by converting the integer and fractional
        /// digits separately. Example: "0.915" gives luku1 0, luku2 915 and luku3 3, so 0 + 915 /
        /// 10^3 = 0.915. Leading zeros survive through luku3: "0.05" gives 5 / 100. Text without
        /// either separator returns 0, because luku1 is set only inside the branches. Signs are
        /// lost because String2Int keeps only digits.
        /// </summary>
        private static decimal String2Decimal(string Teksti)
        {
            //  Tarkistetaan numeroiden muoto
            Teksti = Teksti.Trim();
            if (Teksti.Contains(" "))
            {
                Teksti = Teksti.Substring(0, Teksti.IndexOf(" "));
            }
            int luku1 = 0;
            int luku2 = 0;
            int luku3 = 0;
            if (Teksti.Contains("."))
            {
                luku1 = String2Int(Teksti.Substring(0, Teksti.IndexOf(".")));
                luku2 = String2Int(Teksti.Substring(Teksti.IndexOf(".") + 1));
                luku3 = Teksti.Substring(Teksti.IndexOf(".") + 1).Length;
            }
            else if (Teksti.Contains(","))
            {
                luku1 = String2Int(Teksti.Substring(0, Teksti.IndexOf(",")));
                luku2 = String2Int(Teksti.Substring(Teksti.IndexOf(",") + 1));
                luku3 = Teksti.Substring(Teksti.IndexOf(",") + 1).Length;
            }
            decimal Decimaali = luku1;
            Decimaali = Decimaali + luku2 / (decimal)Math.Pow(10, luku3);
            return Decimaali;
        }

        /// <summary>
        /// Muutetaan stringin sisältämä luku 32-bittiseksi kokonaisluvuksi. Jos
        /// string ei sisällä sopivaa lukua, tehdään luku 0.
        /// </summary>
        private static int String2Int(string Teksti)
        {
            Teksti = Teksti.Trim();
            if (Teksti.Contains(" "))
            {
                Teksti = Teksti.Substring(0, Teksti.IndexOf(" "));
            }

            int Paluu = 0;
            int Kerroin = 1;
            // Walks from the last character to the first, adding each digit times a growing power
            // of ten and skipping anything else. Examples: "1a2" gives 12, "-7" gives 7, "12,5"
            // gives 125, and "" gives 0. More than ten digits overflow int; in the default
            // unchecked context the result wraps.
            for (int i = Teksti.Length - 1; i >= 0; i -= 1)
            {
                if (char.IsNumber(Teksti, i))
                {
                    Paluu = Paluu + Kerroin * (int)char.GetNumericValue(Teksti, i);
                    Kerroin = 10 * Kerroin;
                }
            }

            return Paluu;
        }

        /// <summary>
        /// Shared by the combo box and all four checkboxes. Rebuilds both grids from the lists
        /// already loaded, with no re-reading or re-parsing.
        /// </summary>
        private void Menu_Joukkueet_SelectedValueChanged(object sender, EventArgs e)
        {
            LyoPelaajat();
            LyoMaalivahdit();
        }
        /// <summary>
        /// Sets the OK result, then disposes the form, which closes it.
        /// </summary>
        private void Nappi_Poistu_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
            Dispose();
        }

        /// <summary>
        /// Rebuilds the goalie grid from scratch: columns, then filtered rows, then a sort by name.
        /// Position checkboxes have no effect here.
        /// </summary>
        private void LyoMaalivahdit()
        {

            Ruutu_Moket.Rows.Clear();
            Ruutu_Moket.Columns.Clear();
            Ruutu_Moket.ColumnCount = 7;

            Ruutu_Moket.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;

            Ruutu_Moket.Columns[0].Name = "Goalie";
            Ruutu_Moket.Columns[1].Name = "Team";
            Ruutu_Moket.Columns[2].Name = "Pos";
            Ruutu_Moket.Columns[3].Name = "GP";
            Ruutu_Moket.Columns[4].Name = "AHFGP";
            Ruutu_Moket.Columns[5].Name = "SV%";
            Ruutu_Moket.Columns[6].Name = "IRSV%";

            bool Lyhyt = false;
            // Index 0 is the "all teams" entry, so every goalie passes the team filter.
            if (Menu_Joukkueet.SelectedIndex == 0)
            {
                Lyhyt = true;
            }
            // With nothing selected (-1) no rows are added, but the sort below still runs on the
            // empty grid.
            if (Menu_Joukkueet.SelectedIndex > -1)
            {
                for (var i = 0; i < Maalivahdit.Count; i++)
                {
                    Goalie P = (Goalie)Maalivahdit[i];
                    // SVPC and IRPC are stored as fractions and shown as percentages to two
                    // decimals. Example: "0.9125" parses to 0.9125, becomes 91.25 and stays 91.25
                    // after rounding.
                    decimal Teksti = String2Decimal(P.SVPC);
                    Teksti = Teksti * 100;
                    Teksti = Math.Round(Teksti, 2);

                    decimal Teksti2 = String2Decimal(P.IRPC);
                    Teksti2 = Teksti2 * 100;
                    Teksti2 = Math.Round(Teksti2, 2);

                    // The cast to Joukkue is reached only when Lyhyt is false, that is, for an
                    // index above 0, which skips the string at index 0.
                    if (Lyhyt || ((Joukkue)Menu_Joukkueet.SelectedItem).Lyhytnimi == P.NykyinenJoukkue.Lyhytnimi)
                    {
                        // Each cell is a TilastoOlio built from display text, a value and two
                        // further numbers. AHFGP and both save percentages pass GP as the third
                        // argument.
                        TilastoOlio[] Row =
                        {
                            new TilastoOlio(P.Name(),P.Name(),0,0),
                            new TilastoOlio(P.NykyinenJoukkue.Lyhytnimi,P.NykyinenJoukkue.Lyhytnimi,0,0),
                            new TilastoOlio("G","G",0,0),
                            new TilastoOlio(P.GP.ToString(),P.GP,0,0),
                            new TilastoOlio(P.AHFGP().ToString(),P.AHFGP(),P.GP,0),
                            new TilastoOlio(Teksti.ToString(),Teksti,P.GP,0),
                            new TilastoOlio(Teksti2.ToString(),Teksti2,P.GP,0),
                        };

                        Ruutu_Moket.Rows.Add(Row);
                    }
                }
            }
            Ruutu_Moket.Sort(Ruutu_Moket.Columns[0], ListSortDirection.Ascending);
        }
        /// <summary>
        /// Rebuilds the skater grid. It sets 24 columns, fills the rows that pass the team and
        /// position filters from the parallel lists, and sorts by name.
        /// </summary>
        private void LyoPelaajat()
        {
            Ruutu_Pelaajat.Rows.Clear();
            Ruutu_Pelaajat.Columns.Clear();
            Ruutu_Pelaajat.ColumnCount = 24;

            // Fill mode shares the width by FillWeight. Name gets 350, team and position 150 each,
            // Extra 300, and the remaining columns keep the default of 100.
            Ruutu_Pelaajat.Columns[0].FillWeight = 350;
            Ruutu_Pelaajat.Columns[1].FillWeight = 150;
            Ruutu_Pelaajat.Columns[2].FillWeight = 150;
            Ruutu_Pelaajat.Columns[23].FillWeight = 300;

            Ruutu_Pelaajat.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;

            Ruutu_Pelaajat.Columns[0].Name = "Player";
            Ruutu_Pelaajat.Columns[1].Name = "Team";
            Ruutu_Pelaajat.Columns[2].Name = "Pos";
            Ruutu_Pelaajat.Columns[3].Name = "GP";
            Ruutu_Pelaajat.Columns[4].Name = "AHFGP";
            Ruutu_Pelaajat.Columns[5].Name = "MP";
            Ruutu_Pelaajat.Columns[6].Name = "Df";
            Ruutu_Pelaajat.Columns[7].Name = "C";
            Ruutu_Pelaajat.Columns[8].Name = "N";
            Ruutu_Pelaajat.Columns[9].Name = "P";
            Ruutu_Pelaajat.Columns[10].Name = "S";
            Ruutu_Pelaajat.Columns[11].Name = "D";
            Ruutu_Pelaajat.Columns[12].Name = "SH";
            Ruutu_Pelaajat.Columns[13].Name = "PC";
            Ruutu_Pelaajat.Columns[14].Name = "IF";
            Ruutu_Pelaajat.Columns[15].Name = "PN";
            Ruutu_Pelaajat.Columns[16].Name = "IN";
            Ruutu_Pelaajat.Columns[17].Name = "INS";
            Ruutu_Pelaajat.Columns[18].Name = "RT";
            Ruutu_Pelaajat.Columns[19].Name = "HI";
            Ruutu_Pelaajat.Columns[20].Name = "HP";
            Ruutu_Pelaajat.Columns[21].Name = "VP";
            Ruutu_Pelaajat.Columns[22].Name = "BA";
            Ruutu_Pelaajat.Columns[23].Name = "Extra";

            bool Lyhyt = false;
            if (Menu_Joukkueet.SelectedIndex == 0)
            {
                Lyhyt = true;
            }
            if (Menu_Joukkueet.SelectedIndex > -1)
            {
                for (var i = 0; i < Pelaajat.Count; i++)
                {
                    Player P = (Player)Pelaajat[i];
                    if (Lyhyt || ((Joukkue)Menu_Joukkueet.SelectedItem).Lyhytnimi == P.NykyinenJoukkue.Lyhytnimi)
                    {
                        // && binds tighter than ||, so each checkbox pairs only with its own
                        // position test. A player with no position flags never appears.
                        if (Ruksi_D.Checked && (P.LD() || P.RD()) || Ruksi_LW.Checked && P.LW() || Ruksi_C.Checked && P.C() || Ruksi_RW.Checked && P.RW())
                        {
                            // Index i addresses Pelaajat and the parallel lists together, so both
                            // must come from the same player order. The skill columns pass SH and
                            // HI as extra numbers; SH and HI themselves pass HI or SH together
                            // with N.
                            TilastoOlio[] Row =
                            {
                            new TilastoOlio(P.Name(),P.Name(),0,0),
                            new TilastoOlio(P.NykyinenJoukkue.Lyhytnimi,P.NykyinenJoukkue.Lyhytnimi,0,0),
                            new TilastoOlio((string)Pos[i],(string)Pos[i],0,0),
                            new TilastoOlio(P.GP.ToString(),P.GP,P.MIN,0),
                            new TilastoOlio(P.AHFGP().ToString(),P.AHFGP(),P.GP,P.MIN),
                            new TilastoOlio(P.MIN.ToString(),P.MIN,P.GP,0),
                            new TilastoOlio(P.D().ToString(),P.D(),P.Cl(),0),
                            new TilastoOlio(P.Cl().ToString(),P.Cl(),P.D(),0),
                            new TilastoOlio(N[i].ToString(),(int)N[i],(int)SH[i],(int)HI[i]),
                            new TilastoOlio(this.P[i].ToString(),(int)this.P[i],(int)SH[i],(int)HI[i]),
                            new TilastoOlio(S[i].ToString(),(int)S[i],(int)SH[i],(int)HI[i]),
                            new TilastoOlio(D[i].ToString(),(int)D[i],(int)SH[i],(int)HI[i]),
                            new TilastoOlio(SH[i].ToString(),(int)SH[i],(int)HI[i],(int)N[i]),
                            new TilastoOlio(PC[i].ToString(),(int)PC[i],(int)SH[i],(int)HI[i]),
                            new TilastoOlio(IF[i].ToString(),(int)IF[i],(int)SH[i],(int)HI[i]),
                            new TilastoOlio(PN[i].ToString(),(int)PN[i],(int)SH[i],(int)HI[i]),
                            new TilastoOlio(IN[i].ToString(),(int)IN[i],(int)SH[i],(int)HI[i]),
                            new TilastoOlio(INS[i].ToString(),(int)INS[i],(int)SH[i],(int)HI[i]),
                            new TilastoOlio(RT[i].ToString(),(int)RT[i],(int)SH[i],(int)HI[i]),
                            new TilastoOlio(HI[i].ToString(),(int)HI[i],(int)SH[i],(int)N[i]),
                            new TilastoOlio(HP[i].ToString(),(int)HP[i],(int)SH[i],(int)HI[i]),
                            new TilastoOlio(VP[i].ToString(),(int)VP[i],(int)SH[i],(int)HI[i]),
                            new TilastoOlio(BA[i].ToString(),(int)BA[i],(int)SH[i],(int)HI[i]),
                            new TilastoOlio((string)Extra[i],(string)Extra[i],(int)SH[i],(int)HI[i])
                        };

                            Ruutu_Pelaajat.Rows.Add(Row);
                        }
                    }
                }
            }

            // Rows are added unsorted, and the grid is ordered by column 0 only after all rows are
            // in.
            Ruutu_Pelaajat.Sort(Ruutu_Pelaajat.Columns[0], ListSortDirection.Ascending);
        }
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify the
        /// contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle5 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle6 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle7 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle8 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle9 = new DataGridViewCellStyle();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(Arvot));
            this.splitContainer1 = new SplitContainer();
            this.Laskenta = new Button();
            this.Ruksi_RW = new CheckBox();
            this.Ruksi_C = new CheckBox();
            this.Nappi_Poistu = new Button();
            this.Ruksi_D = new CheckBox();
            this.Ruksi_LW = new CheckBox();
            this.Menu_Joukkueet = new ComboBox();
            this.splitContainer2 = new SplitContainer();
            this.Ruutu_Pelaajat = new DataGridView();
            this.Ruutu_Moket = new DataGridView();
            ((ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((ISupportInitialize)(this.splitContainer2)).BeginInit();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            ((ISupportInitialize)(this.Ruutu_Pelaajat)).BeginInit();
            ((ISupportInitialize)(this.Ruutu_Moket)).BeginInit();
            this.SuspendLayout();
            //
            // splitContainer1
            //
            this.splitContainer1.Dock = DockStyle.Fill;
            this.splitContainer1.FixedPanel = FixedPanel.Panel1;
            this.splitContainer1.IsSplitterFixed = true;
            this.splitContainer1.Location = new Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = Orientation.Horizontal;
            this.splitContainer1.Panel1.Controls.Add(this.Laskenta);
            this.splitContainer1.Panel1.Controls.Add(this.Ruksi_RW);
            this.splitContainer1.Panel1.Controls.Add(this.Ruksi_C);
            this.splitContainer1.Panel1.Controls.Add(this.Nappi_Poistu);
            this.splitContainer1.Panel1.Controls.Add(this.Ruksi_D);
            this.splitContainer1.Panel1.Controls.Add(this.Ruksi_LW);
            this.splitContainer1.Panel1.Controls.Add(this.Menu_Joukkueet);
            this.splitContainer1.Panel2.Controls.Add(this.splitContainer2);
            this.splitContainer1.Size = new Size(916, 555);
            this.splitContainer1.SplitterDistance = 35;
            this.splitContainer1.TabIndex = 0;
            //
            // Laskenta
            //
            this.Laskenta.Location = new Point(443, 3);
            this.Laskenta.Name = "Laskenta";
            this.Laskenta.Size = new Size(124, 23);
            this.Laskenta.TabIndex = 7;
            this.Laskenta.Text = "Arvojen laskenta";
            this.Laskenta.UseVisualStyleBackColor = true;
            this.Laskenta.Click += new EventHandler(this.button1_Click);
            //
            // Ruksi_RW
            //
            this.Ruksi_RW.AutoSize = true;
            this.Ruksi_RW.Checked = true;
            this.Ruksi_RW.CheckState = CheckState.Checked;
            this.Ruksi_RW.Location = new Point(290, 7);
            this.Ruksi_RW.Name = "Ruksi_RW";
            this.Ruksi_RW.Size = new Size(45, 17);
            this.Ruksi_RW.TabIndex = 6;
            this.Ruksi_RW.Text = "RW";
            this.Ruksi_RW.UseVisualStyleBackColor = true;
            //
            // Ruksi_C
            //
            this.Ruksi_C.AutoSize = true;
            this.Ruksi_C.Checked = true;
            this.Ruksi_C.CheckState = CheckState.Checked;
            this.Ruksi_C.Location = new Point(241, 7);
            this.Ruksi_C.Name = "Ruksi_C";
            this.Ruksi_C.Size = new Size(33, 17);
            this.Ruksi_C.TabIndex = 5;
            this.Ruksi_C.Text = "C";
            this.Ruksi_C.UseVisualStyleBackColor = true;
            //
            // Nappi_Poistu
            //
            this.Nappi_Poistu.Location = new Point(353, 3);
            this.Nappi_Poistu.Name = "Nappi_Poistu";
            this.Nappi_Poistu.Size = new Size(75, 23);
            this.Nappi_Poistu.TabIndex = 4;
            this.Nappi_Poistu.Text = "Poistu";
            this.Nappi_Poistu.UseVisualStyleBackColor = true;
            //
            // Ruksi_D
            //
            this.Ruksi_D.AutoSize = true;
            this.Ruksi_D.Checked = true;
            this.Ruksi_D.CheckState = CheckState.Checked;
            this.Ruksi_D.Location = new Point(152, 7);
            this.Ruksi_D.Name = "Ruksi_D";
            this.Ruksi_D.Size = new Size(34, 17);
            this.Ruksi_D.TabIndex = 3;
            this.Ruksi_D.Text = "D";
            this.Ruksi_D.UseVisualStyleBackColor = true;
            //
            // Ruksi_LW
            //
            this.Ruksi_LW.AutoSize = true;
            this.Ruksi_LW.Checked = true;
            this.Ruksi_LW.CheckState = CheckState.Checked;
            this.Ruksi_LW.Location = new Point(192, 7);
            this.Ruksi_LW.Name = "Ruksi_LW";
            this.Ruksi_LW.Size = new Size(43, 17);
            this.Ruksi_LW.TabIndex = 2;
            this.Ruksi_LW.Text = "LW";
            this.Ruksi_LW.UseVisualStyleBackColor = true;
            //
            // Menu_Joukkueet
            //
            this.Menu_Joukkueet.FormattingEnabled = true;
            this.Menu_Joukkueet.Location = new Point(3, 3);
            this.Menu_Joukkueet.Name = "Menu_Joukkueet";
            this.Menu_Joukkueet.Size = new Size(143, 21);
            this.Menu_Joukkueet.TabIndex = 0;
            //
            // splitContainer2
            //
            this.splitContainer2.Dock = DockStyle.Fill;
            this.splitContainer2.Location = new Point(0, 0);
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Orientation = Orientation.Horizontal;
            this.splitContainer2.Panel1.Controls.Add(this.Ruutu_Pelaajat);
            this.splitContainer2.Panel2.Controls.Add(this.Ruutu_Moket);
            this.splitContainer2.Size = new Size(916, 516);
            this.splitContainer2.SplitterDistance = 391;
            this.splitContainer2.TabIndex = 0;
            //
            // Ruutu_Pelaajat
            //
            this.Ruutu_Pelaajat.AllowUserToAddRows = false;
            this.Ruutu_Pelaajat.AllowUserToDeleteRows = false;
            dataGridViewCellStyle1.BackColor = Color.FromArgb(224, 224, 224);
            dataGridViewCellStyle1.ForeColor = Color.Black;
            dataGridViewCellStyle1.SelectionBackColor = Color.FromArgb(224, 224, 224);
            dataGridViewCellStyle1.SelectionForeColor = Color.Black;
            this.Ruutu_Pelaajat.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = SystemColors.Control;
            dataGridViewCellStyle2.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = DataGridViewTriState.True;
            this.Ruutu_Pelaajat.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.Ruutu_Pelaajat.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = Color.White;
            dataGridViewCellStyle3.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = Color.White;
            dataGridViewCellStyle3.SelectionForeColor = Color.Black;
            dataGridViewCellStyle3.WrapMode = DataGridViewTriState.False;
            this.Ruutu_Pelaajat.DefaultCellStyle = dataGridViewCellStyle3;
            this.Ruutu_Pelaajat.Dock = DockStyle.Fill;
            this.Ruutu_Pelaajat.EditMode = DataGridViewEditMode.EditProgrammatically;
            this.Ruutu_Pelaajat.Location = new Point(0, 0);
            this.Ruutu_Pelaajat.Name = "Ruutu_Pelaajat";
            this.Ruutu_Pelaajat.ReadOnly = true;
            dataGridViewCellStyle4.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = SystemColors.Control;
            dataGridViewCellStyle4.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle4.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = DataGridViewTriState.True;
            this.Ruutu_Pelaajat.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            dataGridViewCellStyle5.BackColor = Color.White;
            dataGridViewCellStyle5.ForeColor = Color.Black;
            dataGridViewCellStyle5.SelectionBackColor = Color.White;
            dataGridViewCellStyle5.SelectionForeColor = Color.Black;
            this.Ruutu_Pelaajat.RowsDefaultCellStyle = dataGridViewCellStyle5;
            this.Ruutu_Pelaajat.Size = new Size(916, 391);
            this.Ruutu_Pelaajat.TabIndex = 0;
            //
            // Ruutu_Moket
            //
            this.Ruutu_Moket.AllowUserToAddRows = false;
            this.Ruutu_Moket.AllowUserToDeleteRows = false;
            dataGridViewCellStyle6.BackColor = Color.FromArgb(224, 224, 224);
            dataGridViewCellStyle6.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle6.ForeColor = Color.Black;
            dataGridViewCellStyle6.SelectionBackColor = Color.FromArgb(224, 224, 224);
            dataGridViewCellStyle6.SelectionForeColor = Color.Black;
            this.Ruutu_Moket.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle6;
            dataGridViewCellStyle7.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle7.BackColor = SystemColors.Control;
            dataGridViewCellStyle7.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle7.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle7.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle7.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle7.WrapMode = DataGridViewTriState.True;
            this.Ruutu_Moket.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle7;
            this.Ruutu_Moket.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle8.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle8.BackColor = Color.White;
            dataGridViewCellStyle8.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle8.ForeColor = Color.Black;
            dataGridViewCellStyle8.SelectionBackColor = Color.White;
            dataGridViewCellStyle8.SelectionForeColor = Color.Black;
            dataGridViewCellStyle8.WrapMode = DataGridViewTriState.False;
            this.Ruutu_Moket.DefaultCellStyle = dataGridViewCellStyle8;
            this.Ruutu_Moket.Dock = DockStyle.Fill;
            this.Ruutu_Moket.Location = new Point(0, 0);
            this.Ruutu_Moket.Name = "Ruutu_Moket";
            this.Ruutu_Moket.ReadOnly = true;
            dataGridViewCellStyle9.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle9.BackColor = SystemColors.Control;
            dataGridViewCellStyle9.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle9.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle9.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle9.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle9.WrapMode = DataGridViewTriState.True;
            this.Ruutu_Moket.RowHeadersDefaultCellStyle = dataGridViewCellStyle9;
            this.Ruutu_Moket.Size = new Size(916, 121);
            this.Ruutu_Moket.TabIndex = 0;
            //
            // Arvot
            //
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = SystemColors.GradientInactiveCaption;
            this.ClientSize = new Size(916, 555);
            this.Controls.Add(this.splitContainer1);
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Arvot";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Arvot";
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            ((ISupportInitialize)(this.splitContainer2)).EndInit();
            this.splitContainer2.ResumeLayout(false);
            ((ISupportInitialize)(this.Ruutu_Pelaajat)).EndInit();
            ((ISupportInitialize)(this.Ruutu_Moket)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion Windows Form Designer generated code

        /// <summary>
        /// Created once with the form and reused, so its control values carry over from one opening
        /// to the next.
        /// </summary>
        internal ArvojenLaskenta ARLA = new ArvojenLaskenta();
        /// <summary>
        /// Opens ARLA; on OK, simulates every case for each player and stores rounded percentages.
        /// In each case Tulokset is built from four loop values, each from 1 to 6, with the middle
        /// two summed.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            ARLA.ShowDialog();
            if (ARLA.DialogResult == DialogResult.OK)
            {
                // FC comes from ARLA.FD and FG from ARLA.DD. Kiekkoerot below lists FC three
                // times, then FG twice.
                int FC = (int)ARLA.FD.Value;
                int FG = (int)ARLA.DD.Value;
                for (int i = 0; i < Pelaajat.Count; i++)
                {
                    Player P = (Player)Pelaajat[i];

                    // Cl counts the cases and ends at 6^4 = 1296. Every percentage below divides
                    // by Cl.
                    int C = 0;
                    int Cl = 0;
                    int MaalinPaastoKielto = 0;
                    int CLTKielto = 0;
                    int CLTSalliItseTekijalle = 0;
                    int Soolo = 0;
                    int Rank1Kiekkoero = 0;
                    int Rank2Kiekkoero = 0;
                    int Rank3Kiekkoero = 0;
                    int NDV = 0;
                    int PD = 0;
                    int SLD = 0;
                    int ED = 0;
                    int Toisen_Maali_Syotto_Kielto = 0;
                    int Tyhjan_Maalin_Maalivahdin_Kielto = 0;
                    int Definsiivinen_Menestys = 0;

                    // Defense is tested first, so a player with both defense and forward flags
                    // counts as Puolustaja. C wins over RW, and LW is the fallback.
                    Paikka Posi = Paikka.Vasenhyökkääjä;
                    if (P.LD() || P.RD())
                    {
                        Posi = Paikka.Puolustaja;
                    }
                    else if (P.C())
                    {
                        Posi = Paikka.Keskushyökkääjä;
                    }
                    else if (P.RW())
                    {
                        Posi = Paikka.Oikeahyökkääjä;
                    }

                    int[] Kiekkoerot = { FC, FC, FC, FG, FG };
                    Taktiikka Omataktiikka = Taktiikka.Normaali;
                    Taktiikka Vastustajantaktiikka = Taktiikka.Normaali;
                    // Tactics are read only at five against five. In every other situation both
                    // sides stay Normaali.
                    if ((int)ARLA.Vastustajia.Value == 5 && (int)ARLA.Omia.Value == 5)
                    {
                        if (ARLA.OmaP.Checked == true)
                        { Omataktiikka = Taktiikka.Pitkä_ulosajo; }
                        else if ((ARLA.OmaC1.Checked == true))
                        { Omataktiikka = Taktiikka.Lähetysssyöttötaktiikka; }
                        else if (ARLA.OmaC2.Checked == true)
                        { Omataktiikka = Taktiikka.Lyöntitaktiikka; }

                        if (ARLA.VasP.Checked == true)
                        { Vastustajantaktiikka = Taktiikka.Pitkä_ulosajo; }
                        else if (ARLA.VasC1.Checked == true)
                        { Vastustajantaktiikka = Taktiikka.Lähetysssyöttötaktiikka; }
                        else if (ARLA.VasC2.Checked == true)
                        { Vastustajantaktiikka = Taktiikka.Lyöntitaktiikka; }
                    }

                    int Tahdet = 0;
                    // Tahdet is used only when there are fewer opponents than own players. It is
                    // capped at 3 unless there are exactly four opponents. Example: five own
                    // players, three opponents and Tahdet set to 5 give 3.
                    if ((int)ARLA.Vastustajia.Value < (int)ARLA.Omia.Value)
                    {
                        if ((int)ARLA.Vastustajia.Value == 4)
                        {
                            Tahdet = (int)ARLA.Tahdet.Value;
                        }
                        else
                        {
                            Tahdet = Math.Min((int)ARLA.Tahdet.Value, 3);
                        }
                    }

                    // Example case: i1 = 3, i2 = 4, i3 = 6, i4 = 1 gives Tulokset {3, 10, 1, 0}.
                    // The second entry ranges from 2 to 12.
                    for (int i1 = 1; i1 <= 6; i1++)
                    {
                        for (int i2 = 1; i2 <= 6; i2++)
                        {
                            for (int i3 = 1; i3 <= 6; i3++)
                            {
                                for (int i4 = 1; i4 <= 6; i4++)
                                {
                                    Cl = Cl + 1;
                                    int[] Tulokset = { i1, i2 + i3, i4, 0 };
                                    // Kiekko and Kiekko2 differ only in the ninth argument, true
                                    // versus false. The counters below compare the two outcomes.
                                    KiekkoPelaajalla Kiekko = new KiekkoPelaajalla(Posi, Tulokset, P, Omataktiikka, Vastustajantaktiikka, (int)ARLA.FC.Value, Kiekkoerot, (int)ARLA.I.Value, true, false, ARLA.Shadow.Checked, (int)ARLA.Passit.Value, (int)ARLA.Omia.Value, (int)ARLA.Vastustajia.Value, false, false, Tahdet);
                                    KiekkoPelaajalla Kiekko2 = new KiekkoPelaajalla(Posi, Tulokset, P, Omataktiikka, Vastustajantaktiikka, (int)ARLA.FC.Value, Kiekkoerot, (int)ARLA.I.Value, false, false, ARLA.Shadow.Checked, (int)ARLA.Passit.Value, (int)ARLA.Omia.Value, (int)ARLA.Vastustajia.Value, false, false, Tahdet);
                                    // The else-if chain puts each Kiekko2 outcome in at most one
                                    // counter. The non-short-circuit | gives the same truth value
                                    // as ||.
                                    if (Kiekko2.Lopputulos() == Pelitapahtuma.Maali | Kiekko2.Lopputulos() == Pelitapahtuma.Plusmaalipassi)
                                    {
                                        C = C + 1;
                                    }
                                    else if (Kiekko2.Lopputulos() == Pelitapahtuma.Syöttö)
                                    {
                                        Soolo = Soolo + 1;
                                    }
                                    else if (Kiekko2.Lopputulos() == Pelitapahtuma.Onpaast)
                                    {
                                        Rank1Kiekkoero = Rank1Kiekkoero + 1;
                                    }
                                    else if (Kiekko2.Lopputulos() == Pelitapahtuma.PukOTK | Kiekko2.Lopputulos() == Pelitapahtuma.RepOTK)
                                    {
                                        Rank2Kiekkoero = Rank2Kiekkoero + 1;
                                    }
                                    else if (Kiekko2.Lopputulos() == Pelitapahtuma.Sakkohyökkäys)
                                    {
                                        Rank3Kiekkoero = Rank3Kiekkoero + 1;
                                    }

                                    // Counts cases where the true variant ends in Maali or
                                    // Plusmaalipassi but the false variant does not.
                                    if (Kiekko.Lopputulos() == Pelitapahtuma.Maali | Kiekko.Lopputulos() == Pelitapahtuma.Plusmaalipassi)
                                    {
                                        if (Kiekko2.Lopputulos() != Pelitapahtuma.Maali && Kiekko2.Lopputulos() != Pelitapahtuma.Plusmaalipassi)
                                        {
                                            CLTSalliItseTekijalle = CLTSalliItseTekijalle + 1;
                                        }
                                    }

                                    // Puck-loss pairs are split three ways. Both variants lose the
                                    // puck: Toisen_Maali_Syotto_Kielto. Only Kiekko does:
                                    // MaalinPaastoKielto. Only Kiekko2 does: CLTKielto.
                                    if (Kiekko2.Lopputulos() == Pelitapahtuma.Kiekonmenetys && Kiekko.Lopputulos() == Pelitapahtuma.Kiekonmenetys)
                                    {
                                        Toisen_Maali_Syotto_Kielto = Toisen_Maali_Syotto_Kielto + 1;
                                    }
                                    else if (Kiekko2.Lopputulos() != Pelitapahtuma.Kiekonmenetys && Kiekko.Lopputulos() == Pelitapahtuma.Kiekonmenetys)
                                    {
                                        MaalinPaastoKielto = MaalinPaastoKielto + 1;
                                    }
                                    else if (Kiekko2.Lopputulos() == Pelitapahtuma.Kiekonmenetys && Kiekko.Lopputulos() != Pelitapahtuma.Kiekonmenetys)
                                    {
                                        CLTKielto = CLTKielto + 1;
                                    }

                                    // Four Veto checks differ only in their third and fourth
                                    // arguments (5/5, 5/4, 4/5). The last one reuses 5/4 with the
                                    // position forced to Puolustaja.
                                    Veto Vetokielto = new Veto(Posi, P, 5, 5, Tulokset, false, 0, false, false, false, Taktiikka.Normaali, Taktiikka.Normaali);
                                    if (Vetokielto.Vaara() == true) { NDV = NDV + 1; }
                                    Veto Vetokielto2 = new Veto(Posi, P, 5, 4, Tulokset, false, 0, false, false, false, Taktiikka.Normaali, Taktiikka.Normaali);
                                    if (Vetokielto2.Vaara() == true) { PD = PD + 1; }
                                    Veto Vetokielto3 = new Veto(Posi, P, 4, 5, Tulokset, false, 0, false, false, false, Taktiikka.Normaali, Taktiikka.Normaali);
                                    if (Vetokielto3.Vaara() == true) { SLD = SLD + 1; }
                                    Veto Vetokielto4 = new Veto(Paikka.Puolustaja, P, 5, 4, Tulokset, false, 0, false, false, false, Taktiikka.Normaali, Taktiikka.Normaali);
                                    if (Vetokielto4.Vaara() == true) { ED = ED + 1; }
                                    Penakoodit Peka = new Penakoodit(P, Tulokset);
                                    // Counts the cases in which Penatyyppi is any of five listed
                                    // Pena values.
                                    if (Peka.Penatyyppi() == Pena.Pukkikadotus || Peka.Penatyyppi() == Pena.Repäisy || Peka.Penatyyppi() == Pena.Lyönti || Peka.Penatyyppi() == Pena.Työntö || Peka.Penatyyppi() == Pena.Maila_katkennut) { Definsiivinen_Menestys = Definsiivinen_Menestys + 1; }
                                }
                            }
                        }
                    }
                    double KelpaaD = 1;
                    double KelpaaLW = 1;

                    // BA and the two multipliers change only at five against five; elsewhere BA
                    // keeps its earlier value and both multipliers stay 1. An opponent
                    // Pitkä_ulosajo sets BA to 2 or 3 and lowers KelpaaLW. An own Pitkä_ulosajo or
                    // any other tactic sets BA to 0, and the own Pitkä_ulosajo also lowers
                    // KelpaaD.
                    if ((int)ARLA.Omia.Value == 5 && (int)ARLA.Vastustajia.Value == 5)
                    {
                        if (Vastustajantaktiikka == Taktiikka.Pitkä_ulosajo && (int)ARLA.Omia.Value == 5 && (int)ARLA.Vastustajia.Value == 5)
                        {
                            if (P.LD() || P.RD())
                            {
                                KelpaaLW = 0.98;
                                P.BA = 2;
                            }
                            else
                            {
                                KelpaaLW = 0.97;
                                P.BA = 3;
                            }
                        }
                        else if (Omataktiikka == Taktiikka.Pitkä_ulosajo)
                        {
                            P.BA = 0;
                            if (P.LD() || P.RD())
                            {
                                KelpaaD = 0.94;
                            }
                            else
                            {
                                KelpaaD = 0.93;
                            }
                        }
                        else
                        {
                            P.BA = 0;
                        }
                    }
                    // Share of cases outside the C, Rank1, Rank2, Rank3 and Toisen counters,
                    // scaled by both multipliers. Example: 648 such cases out of 1296 with
                    // KelpaaLW 0.97 gives 100 × 0.97 × 0.5 = 48.5.
                    double HPA = 100 * KelpaaLW * KelpaaD * (Cl - C - Rank1Kiekkoero - Rank3Kiekkoero - Rank2Kiekkoero - Toisen_Maali_Syotto_Kielto) / (double)Cl;
                    var tuloteksti = "";
                    // Builds fourteen fields, each padded to four characters. PelaajienArvoLaitto
                    // reads them in order as N, P, S, D, SH, PC, IF, PN, IN, RT, HI, HP and VP,
                    // and the fourteenth only ends the thirteenth. Every value lies in 0..100, so
                    // the padding always leaves the separating space. The first four use a scale
                    // of 50: NDV = 648 gives 648 / 1296 × 50 = 25.
                    tuloteksti += Math.Round((double)NDV / Cl * 50).ToString().PadRight(4);
                    tuloteksti += Math.Round((double)PD / Cl * 50).ToString().PadRight(4);
                    tuloteksti += Math.Round((double)(SLD) / Cl * 50).ToString().PadRight(4);
                    tuloteksti += Math.Round((double)(ED) / Cl * 50).ToString().PadRight(4);
                    // Adds 100 × (1 − KelpaaD). Example: C = 648 with KelpaaD 0.93 gives 50 × 0.93
                    // + 7 = 53.5, and Math.Round's default to-even rule makes that 54.
                    tuloteksti += (Math.Round((double)(C) / Cl * 100 * KelpaaLW * KelpaaD + 100 * (1 - KelpaaD))).ToString().PadRight(4);
                    tuloteksti += Math.Round((double)(Rank3Kiekkoero) / Cl * 100 * KelpaaLW * KelpaaD).ToString().PadRight(4);
                    tuloteksti += Math.Round((double)(Rank2Kiekkoero) / Cl * 100 * KelpaaLW * KelpaaD).ToString().PadRight(4);
                    tuloteksti += Math.Round((double)(Toisen_Maali_Syotto_Kielto) / Cl * 100 * KelpaaLW * KelpaaD).ToString().PadRight(4);
                    tuloteksti += Math.Round(HPA).ToString().PadRight(4);
                    tuloteksti += Math.Round((double)(Definsiivinen_Menestys) / Cl * 100 * KelpaaLW * KelpaaD).ToString().PadRight(4);
                    tuloteksti += Math.Round((double)(CLTSalliItseTekijalle) / Cl * 100 * KelpaaLW * KelpaaD).ToString().PadRight(4);
                    tuloteksti += Math.Round((double)(MaalinPaastoKielto) / Cl * 100 * KelpaaLW * KelpaaD).ToString().PadRight(4);
                    tuloteksti += Math.Round((double)(CLTKielto) / Cl * 100 * KelpaaLW * KelpaaD).ToString().PadRight(4);
                    tuloteksti += Math.Round((double)(Tyhjan_Maalin_Maalivahdin_Kielto) / Cl * 100).ToString().PadRight(4);
                    // Changes the Player object held in Pelaajat itself; the grid shows it only
                    // after the re-parse below.
                    P.MuutArvot = tuloteksti;

                    // INS is the Rank1Kiekkoero percentage. It is stored on the player rather than
                    // in the text, and PelaajienArvoLaitto copies it from there.
                    P.INS = (int)Math.Round((double)Rank1Kiekkoero / Cl * 100 * KelpaaLW * KelpaaD);
                }
            }
            // Runs whether or not the dialog returned OK. It re-parses every player and refreshes
            // the skater grid; the goalie grid is left as it was.
            PelaajienArvoLaitto();
            LyoPelaajat();
        }



    }
}
