/*
 * Plans, for one chosen team, which players and goalies take part in each scheduled game, using a
 * grid with a row per player and a column per game where 1 marks a planned or played appearance.
 * The constructor reads the season schedule and statistics from binary files in the assembly
 * folder, adds played results to the schedule and groups players and goalies by team. Choosing a
 * team has LyoPelaajat rebuild the grid, pre-marking and locking games already played, and
 * LataaPeluutusTaulukko then lays a saved plan over it. Each edit runs through
 * Ruutu_CellValueChanged, which normalises the cell and calls LaskeRivi for the row's remaining
 * games and LaskeSarake for the column's counts, minutes and derived lineup, colouring values that
 * are out of range. Per-game lineups sit in PelienKoksutTal, aligned with the game columns, next
 * to a base lineup in PerusKoksuTal. Saving writes the lineups, a dated backup and a grid
 * snapshot.
 */
namespace Peli
{
    using System;
    using System.Collections;
    using System.Drawing;
    using System.IO;
    using System.Reflection;
    using System.Runtime.Serialization;
    using System.Runtime.Serialization.Formatters.Binary;
    using System.Windows.Forms;
    using Yleisfunktiot;

    /// <summary>
    /// Form that holds all planning state: the grid Ruutu plus several per-game lists that must
    /// stay aligned with the game columns. After LyoPelaajat, columns 0–3 are Pos, Saa, Jäl and
    /// Min, and each later column is one game of the selected team in schedule order. The rows are,
    /// in order: defenders, the "Puolustajia" count row (RiviD) and its minutes row, forwards, the
    /// "Hyökkääjiä" count row (RiviF) and its minutes row, goalies, and the "Maalivahteja" count
    /// row (RiviG).
    /// </summary>
    public class PeluutusTaulukko : Form
    {
        #region Muuttujat
        private System.ComponentModel.IContainer components;
        private ComboBox Joukkuelista;
        /// <summary>
        /// Folder of the running assembly, used only to find the season schedule and statistics
        /// files; the plan, backup and lineup files are opened by relative path, so they resolve
        /// against the current working directory.
        /// </summary>
        private string path = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
        /// <summary>
        /// One ArrayList of Player per team, indexed like the team combo box; the constructor fills
        /// it using each player's NykyinenJoukkue.Jarjestysluku().
        /// </summary>
        private ArrayList Joukkueet = new ArrayList();
        /// <summary>
        /// Same per-team grouping for Goalie objects; it is created with as many entries as
        /// Joukkueet.
        /// </summary>
        private ArrayList JoukkueetM = new ArrayList();
        /// <summary>
        /// Season statistics read in the constructor; LyoPelaajat scans its TilastoRunkosarja
        /// player and goalie statistics to pre-mark played games and to count games played for
        /// other teams.
        /// </summary>
        private KausiTilasto Tilasto = new KausiTilasto();
        private Button Nappi_Tallenna;
        private SplitContainer splitContainer1;
        private Button Nappi_PerusKentat;
        private ArrayList Pelaajat, Maalivahdit;
        private NumericUpDown KausiLaatikko;
        private int Kierroksia = 44 - 0;
        /// <summary>
        /// Number of fixed info columns (Pos, Saa, Jäl, Min) before the first game column.
        /// Throughout the class, game index = column index − ValiSoluja, so column 7 is game 3.
        /// </summary>
        private int ValiSoluja = 4;
        /// <summary>
        /// Column indexes of games already played; LyoPelaajat makes these columns read-only and
        /// grey.
        /// </summary>
        private ArrayList LukittavatSarakkeet = new ArrayList();
        /// <summary>
        /// PelienSarakkeet, PelienKierrokset, PelienVastustajat, PelienKotipelit and
        /// PelienKoksutTal are parallel: each has one entry per game column, in the same order,
        /// holding the grid column index, round number, opponent, home flag and lineup. LyoPelaajat
        /// clears and refills them together. Any code that adds or removes game columns must keep
        /// them aligned, or header clicks and saving will use the wrong game's data.
        /// </summary>
        private ArrayList PelienSarakkeet = new ArrayList();
        private ArrayList PelienKierrokset = new ArrayList();
        private ArrayList PelienVastustajat = new ArrayList();
        private ArrayList PelienKotipelit = new ArrayList();
        /// <summary>
        /// Base lineup for the selected team. It is the template passed to every per-game lineup
        /// dialog, is reset to empty when a team is chosen, and is replaced when a saved plan is
        /// loaded.
        /// </summary>
        private Tallennuskokoonpanot PerusKoksuTal = new Tallennuskokoonpanot();
        private ArrayList PelienKoksutTal = new ArrayList();
        /// <summary>
        /// Index of the team the grid was last built for, or −1 before any team is chosen. The save
        /// methods take the team name from this index rather than from the combo box, so a save
        /// prompted during a team switch still writes under the previous team.
        /// </summary>
        private int JoukkueSelIdx = -1;
        /// <summary>
        /// Re-entry guard for Joukkuelista_SelectedValueChanged. It is cleared just before the
        /// handler restores the old selection, so the change event raised by that restore only sets
        /// the flag back and does not prompt again.
        /// </summary>
        private bool VaihtoBool = true;
        private TextBox textBox3;
        private TextBox KausiTeksti;
        private NumericUpDown KenttapelaajiaSaaOlla;
        private TextBox textBox2;
        /// <summary>
        /// Season schedule: Kierrokset holds one ArrayList of SarjisOttelu per round, with round n
        /// at index n − 1.
        /// </summary>
        private Sarjis S;
        /// <summary>
        /// Planning grid; a game cell holds 1 when the player is planned for, or has played in,
        /// that game, and null otherwise.
        /// </summary>
        private DataGridView Ruutu;
        /// <summary>
        /// True only while the grid is fully built. LyoPelaajat clears it during a rebuild, and
        /// Ruutu_CellValueChanged clears it while writing cells itself, so the edit handlers ignore
        /// those programmatic writes.
        /// </summary>
        private bool MuokkausMoodi = false;

        /// <summary>
        /// Row tints set in the constructor. D, F and G colour defender, forward and goalie rows; H
        /// and A are home and away game cells; O is the info cells and row header. The alt versions
        /// are used on every other row.
        /// </summary>
        private Color VariDH, VariDA, VariFH, VariFA, VariGH, VariGA;
        private Color VariDHalt, VariDAalt, VariFHalt, VariFAalt, VariGHalt, VariGAalt;
        private Color VariDO, VariDOalt, VariFO, VariFOalt, VariGO, VariGOalt;
        private ArrayList JoukkueenPelaajat;
        private ArrayList JoukkueenMaalivahdit;
        /// <summary>
        /// Indexes of the three count rows. RiviD and RiviF are each followed by a "MIN yht." row;
        /// RiviG is not. Defender rows are 0..RiviD−1, forward rows RiviD+2..RiviF−1 and goalie
        /// rows RiviF+2..RiviG−1.
        /// </summary>
        private int RiviD = 0;
        private int RiviF = 0;
        private int RiviG = 0;
        private NumericUpDown SarakeLeveysVal;
        private TextBox textBox1;
        private Button Nappi_Lataa;
        private Button Nappi_Tyhjenna;
        private ToolTip toolTip1;
        private Button Nappi_Rivit;
        private Button button1;
        #endregion

        /// <summary>
        /// Builds the form in a fixed order: team list, event wiring, tooltips, colours, the season
        /// files, and finally the per-team player and goalie lists. Both season files are opened
        /// with FileMode.Open without a prior check, so a missing file throws here and the form is
        /// never shown.
        /// </summary>
        public PeluutusTaulukko()
        {
            this.InitializeComponent();

            ArrayList Joukkues = Tiedostofunktiot.Joukkueet();
            this.Joukkuelista.DataSource = Joukkues;
            // The selection is cleared before SelectedValueChanged is attached, so binding the
            // data source neither builds a grid nor asks about saving.
            this.Joukkuelista.SelectedIndex = -1;
            this.Joukkuelista.SelectedValueChanged += new System.EventHandler(this.Joukkuelista_SelectedValueChanged);
            this.Ruutu.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Ruutu_KeyDown);
            this.Ruutu.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.Ruutu_CellClick);
            // Mono raises CellClick only for cells (.NET also for headers), so under Mono header clicks are passed on from here.
            if (Type.GetType("Mono.Runtime") != null) this.Ruutu.MouseClick += delegate (object s, MouseEventArgs m) { DataGridView.HitTestInfo h = this.Ruutu.HitTest(m.X, m.Y); if (h.RowIndex == -1 || h.ColumnIndex == -1) this.Ruutu_CellClick(s, new DataGridViewCellEventArgs(h.ColumnIndex, h.RowIndex)); };
            this.Ruutu.RowHeightChanged += new System.Windows.Forms.DataGridViewRowEventHandler(this.Ruutu_RowHeightChanged);
            this.Ruutu.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.Ruutu_CellValueChanged);
            this.SarakeLeveysVal.ValueChanged += new System.EventHandler(this.SarakeLeveysVal_ValueChanged);
            this.Nappi_Tallenna.Click += new System.EventHandler(this.Nappi_Tallenna_Click);
            this.Nappi_Lataa.Click += new System.EventHandler(this.Nappi_Lataa_Click);
            this.Nappi_Tyhjenna.Click += new System.EventHandler(this.Nappi_Tyhjenna_Click);
            this.Nappi_PerusKentat.Click += new System.EventHandler(this.Nappi_PerusKentat_Click);
            Disposed += new EventHandler(this.PeluutusTaulukko_Disposed);
            this.FormClosing += new FormClosingEventHandler(this.PeluutusTaulukko_Disposed);

            ToolTip tip = new ToolTip();
            tip.SetToolTip(Nappi_Lataa, "Lataa tallennetut peluutukset.\r\nHuom. tallentamattomat muutokset häviävät.");
            tip.SetToolTip(Nappi_Tallenna, "Tallenna peluutukset.\r\nMyös ajankohdan mukainen varmuuskopio tallennetaan.\r\nJos haluat palauttaa aiemman varmuuskopion, kysy neuvoa Janilta.");
            tip.SetToolTip(Nappi_Tyhjenna, "Tyhjentää peluutukset.\r\nJo pelattuja pelejä ei voi tietenkään muuttaa.");
            tip.SetToolTip(Nappi_PerusKentat, "Tällä napilla pääset tekemään peruskentällistä.\r\nPeruskenttä kannattaa tehdä heti aluksi jotta\r\njokaiseen peliin ei tarvitse tehdä kenttiä erikseen.\r\nPeruskentällisestä kannattaa tehdä mahdollisimman täydelliset.");

            #region Ruudukon värikoodin säätö
            // Tint amounts subtracted from 255. Away cells get a stronger tint than home cells (25
            // against 15), info cells the strongest (40), and the alt colours take a further 15
            // off every channel. For example, VariDH is (255, 240, 240), VariDA is (255, 230,
            // 230), VariDO is (255, 215, 215) and VariDHalt is (240, 225, 225).
            int PeruusHuomHome = 15;
            int PeruusHuomAway = 25;
            int PeruusFerrari = 15;
            int Ugulitana = 40;
            VariDH = Color.FromArgb(255, 255 - PeruusHuomHome, 255 - PeruusHuomHome);
            VariDA = Color.FromArgb(255, 255 - PeruusHuomAway, 255 - PeruusHuomAway);
            VariFH = Color.FromArgb(255 - PeruusHuomHome, 255, 255 - PeruusHuomHome);
            VariFA = Color.FromArgb(255 - PeruusHuomAway, 255, 255 - PeruusHuomAway);
            VariGH = Color.FromArgb(255 - PeruusHuomHome, 255 - PeruusHuomHome, 255);
            VariGA = Color.FromArgb(255 - PeruusHuomAway, 255 - PeruusHuomAway, 255);
            VariDO = Color.FromArgb(255, 255 - Ugulitana, 255 - Ugulitana);
            VariFO = Color.FromArgb(255 - Ugulitana, 255, 255 - Ugulitana);
            VariGO = Color.FromArgb(255 - Ugulitana, 255 - Ugulitana, 255);

            VariDHalt = Color.FromArgb(255 - PeruusFerrari, 255 - PeruusHuomHome - PeruusFerrari, 255 - PeruusHuomHome - PeruusFerrari);
            VariDAalt = Color.FromArgb(255 - PeruusFerrari, 255 - PeruusHuomAway - PeruusFerrari, 255 - PeruusHuomAway - PeruusFerrari);
            VariFHalt = Color.FromArgb(255 - PeruusHuomHome - PeruusFerrari, 255 - PeruusFerrari, 255 - PeruusHuomHome - PeruusFerrari);
            VariFAalt = Color.FromArgb(255 - PeruusHuomAway - PeruusFerrari, 255 - PeruusFerrari, 255 - PeruusHuomAway - PeruusFerrari);
            VariGHalt = Color.FromArgb(255 - PeruusHuomHome - PeruusFerrari, 255 - PeruusHuomHome - PeruusFerrari, 255 - PeruusFerrari);
            VariGAalt = Color.FromArgb(255 - PeruusHuomAway - PeruusFerrari, 255 - PeruusHuomAway - PeruusFerrari, 255 - PeruusFerrari);

            VariDOalt = Color.FromArgb(255 - PeruusFerrari, 255 - Ugulitana - PeruusFerrari, 255 - Ugulitana - PeruusFerrari);
            VariFOalt = Color.FromArgb(255 - Ugulitana - PeruusFerrari, 255 - PeruusFerrari, 255 - Ugulitana - PeruusFerrari);
            VariGOalt = Color.FromArgb(255 - Ugulitana - PeruusFerrari, 255 - Ugulitana - PeruusFerrari, 255 - PeruusFerrari);
            #endregion

            #region Haetaan oikea kausi
            // Both season files are named after the starting year and the following year, joined
            // by a hyphen, with the extensions .KausiTilasto and .SarjaOhjelma, and are looked up
            // in the assembly folder.
            int Kausialku = Yleisfunktiot.KausiVuosi.Vuosi1();
            string path1 = path + "\\" + Kausialku.ToString() + "-" + (Kausialku + 1).ToString() + ".KausiTilasto";
            string path2 = path + "\\" + Kausialku.ToString() + "-" + (Kausialku + 1).ToString() + ".SarjaOhjelma";
            IFormatter formatter = new BinaryFormatter();

            // The schedule is read first because the loop below writes played results into it.
            Stream srP = new FileStream(path2, FileMode.Open, FileAccess.Read, FileShare.Read);
            S = (Sarjis)formatter.Deserialize(srP);
            srP.Close();

            Stream srP1 = new FileStream(path1, FileMode.Open, FileAccess.Read, FileShare.Read);
            Tilasto = (KausiTilasto)formatter.Deserialize(srP1);
            srP1.Close();

            // The season year and each game's Kausi are set to the starting year used for the file
            // names, whatever the deserialized objects held.
            Tilasto.Vuosi = Kausialku;

            // Lisätään jo pelatut ottelut
            for (int i = 0; i < Tilasto.TilastoRunkosarja.OtteluTilastot.Count; i++)
            {
                PelinTilasto OTi = (PelinTilasto)Tilasto.TilastoRunkosarja.OtteluTilastot[i];
                OTi.Kausi = Kausialku;

                // The OT flag passed to the new SarjisOttelu is true when the home team's OTL or
                // OTW field equals 1.
                bool OT = false;
                if (OTi.JoukkueenPeliTilastoH.OTL == 1)
                {
                    OT = true;
                }
                else if (OTi.JoukkueenPeliTilastoH.OTW == 1)
                {
                    OT = true;
                }

                SarjisOttelu OtteluAdd = new SarjisOttelu(OTi.Kotijoukkue, OTi.Vierasjoukkue, OTi.Kierros, OTi.MaalitH, OTi.MaalitV, OT);

                int KierrosNro = OTi.Kierros;

                // Rounds in the statistics are 1-based, so round 5 is read from Kierrokset[4].
                ArrayList OttelutK = (ArrayList)this.S.Kierrokset[KierrosNro - 1];

                for (int j = 0; j < OttelutK.Count; j++)
                {
                    SarjisOttelu OtTj = (SarjisOttelu)OttelutK[j];
                    // The scheduled match is found by comparing the short names of both teams. The
                    // new result entry is handed to S.LisaaOttelu together with its 1-based
                    // position j + 1 within that round.
                    if (OtTj.Kotijoukkue.Lyhytnimi == OTi.Kotijoukkue.Lyhytnimi && OtTj.Vierasjoukkue.Lyhytnimi == OTi.Vierasjoukkue.Lyhytnimi)
                    {
                        S.LisaaOttelu(OtteluAdd, j + 1);
                    }
                }
            }
            #endregion

            ArrayList Joukkueetarra = new ArrayList();
            for (int i = 0; i < Joukkues.Count; i++)
            {
                Joukkueetarra.Add((Joukkue)Joukkues[i]);
            }

            this.Pelaajat = Tiedostofunktiot.Pelaajat();
            this.Maalivahdit = Tiedostofunktiot.Maalivahdit();

            // An empty list is created for every team first, so the loops below can index directly
            // by team order number.
            for (int i = 0; i < Joukkues.Count; i++)
            {
                this.Joukkueet.Add(new ArrayList());
                this.JoukkueetM.Add(new ArrayList());
            }

            for (int i = 0; i < this.Pelaajat.Count; i++)
            {
                Player p = (Player)Pelaajat[i];
                // A team's order number is used as the list index. Any number at or above the team
                // count is skipped, so such a player never appears in any team's grid.
                int joukkojarjnro = p.NykyinenJoukkue.Jarjestysluku();
                if (joukkojarjnro < Joukkueet.Count)
                {
                    ((ArrayList)Joukkueet[joukkojarjnro]).Add(p);
                }
            }

            for (int i = 0; i < this.Maalivahdit.Count; i++)
            {
                Goalie g = (Goalie)Maalivahdit[i];
                int joukkojarjnro = g.NykyinenJoukkue.Jarjestysluku();
                // The bound is checked against Joukkueet.Count, which equals the length of
                // JoukkueetM because both were filled in the same loop.
                if (joukkojarjnro < Joukkueet.Count)
                {
                    ((ArrayList)this.JoukkueetM[joukkojarjnro]).Add(g);
                }
            }
        }

        /// <summary>
        /// Attached to both FormClosing and Disposed, and runs only once, on whichever comes first.
        /// Whenever a team is selected, it offers to save the current plan.
        /// </summary>
        private void PeluutusTaulukko_Disposed(object sender, EventArgs e)
        {
            Disposed -= new EventHandler(this.PeluutusTaulukko_Disposed);
            this.FormClosing -= new FormClosingEventHandler(this.PeluutusTaulukko_Disposed);
            if (Joukkuelista.SelectedIndex != -1)
            {
                // The cancel button is relabelled "Ei", so the dialog offers only save or not
                // save, and closing continues either way. Saving goes through
                // TallennaPeluutusTaulukko, which names the files after JoukkueSelIdx.
                ValitusOKCancel Tallaako = new ValitusOKCancel("Tallennatko?", "Haluatko tallentaa vielä?");
                Tallaako.VaihdaPeruutaTeksti("Ei");
                Tallaako.ShowDialog();

                if (Tallaako.DialogResult == DialogResult.OK)
                {
                    this.TallennaPeluutusTaulukko();
                    Tallaako.Dispose();
                }
                else
                {
                    Tallaako.Dispose();
                }
            }
        }

        /// <summary>
        /// Opens the lineup dialog for the base lineup, passing PerusKoksuTal both as the lineup to
        /// edit and as the template, with the flag set to true. On OK the result is converted and
        /// passed through TsekkaaKoksu before it replaces PerusKoksuTal. The per-game lineups and
        /// header colours are left as they are.
        /// </summary>
        private void Nappi_PerusKentat_Click(object sender, EventArgs e)
        {
            Form KoksuForm = new KokoonpanojenAsetusPeluutusTaulukkoon((Joukkue)this.Joukkuelista.SelectedItem, this.PerusKoksuTal, this.PerusKoksuTal, true, "Aseta peruskokoonpanot ja -kentälliset");

            KoksuForm.ShowDialog();

            if (KoksuForm.DialogResult == DialogResult.OK)
            {
                this.PerusKoksuTal = Tiedostofunktiot.TsekkaaKoksu(Tiedostofunktiot.KokoonpanotToTallennuskokoonpanot(((KokoonpanojenAsetusPeluutusTaulukkoon)KoksuForm).Koksu));
                KoksuForm.Dispose();
            }
            else if (KoksuForm.DialogResult == DialogResult.Cancel)
            {
                KoksuForm.Dispose();
            }
        }

        /// <summary>
        /// Clearing rebuilds the grid with LyoPelaajat. Planned marks disappear, marks for played
        /// games come back from the statistics, and every per-game lineup is replaced by an empty
        /// one, while PerusKoksuTal is kept. Nothing is written to disk until the next save.
        /// </summary>
        private void Nappi_Tyhjenna_Click(object sender, EventArgs e)
        {
            if (this.Joukkuelista.SelectedIndex != -1)
            {
                ValitusOKCancel RusinoitaaBool = new ValitusOKCancel("Haluatko tyhjentää?", "Haluatko tyhjentää kaikki peluutukset?\r\nVoit mahdollisesti palauttaa tyhjennyksen varmuuskopiosta, mutta se ei ole 100% varmaa.");
                RusinoitaaBool.ShowDialog();
                if (RusinoitaaBool.DialogResult == DialogResult.OK)
                {
                    this.LyoPelaajat();
                }
                RusinoitaaBool.Dispose();
            }
        }

        /// <summary>
        /// Reloading writes saved values, nulls included, over the editable game cells of every row
        /// whose header matches a saved row, so unsaved edits in those cells are lost.
        /// </summary>
        private void Nappi_Lataa_Click(object sender, EventArgs e)
        {
            if (this.Joukkuelista.SelectedIndex != -1)
            {
                this.LataaPeluutusTaulukko();
            }
        }

        private void Nappi_Tallenna_Click(object sender, EventArgs e)
        {
            if (this.Joukkuelista.SelectedIndex != -1)
            {
                this.TallennaPeluutusTaulukko();
            }
        }

        /// <summary>
        /// Only the game columns follow the width box; the four info columns keep the widths set in
        /// LyoPelaajat.
        /// </summary>
        private void SarakeLeveysVal_ValueChanged(object sender, EventArgs e)
        {
            for (int i = this.ValiSoluja; i < this.Ruutu.ColumnCount; i++)
            {
                this.Ruutu.Columns[i].Width = (int)this.SarakeLeveysVal.Value;
            }        
        }

        /// <summary>
        /// A row dragged to its minimum height is hidden, and any other height shows it again. This
        /// is how button1_Click brings hidden rows back: it sets every row's height to 22.
        /// </summary>
        private void Ruutu_RowHeightChanged(object sender, DataGridViewRowEventArgs e)
        {
            if (e.Row.Height == e.Row.MinimumHeight)
            {
                e.Row.Visible = false;
            }
            else
            {
                e.Row.Visible = true;
            }
        }

        /// <summary>
        /// Handles two click targets. A row header (column −1) opens the card of the player or
        /// goalie named there, and a game column header (row −1) opens the lineup dialog for that
        /// game. Clicks on the top-left corner or on ordinary cells fall through both branches.
        /// </summary>
        private void Ruutu_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Pelaajia painamalla avautuva kortti
            if (this.Joukkuelista.SelectedIndex != -1 && e.ColumnIndex == -1 && e.RowIndex != -1 && this.Ruutu.Rows[e.RowIndex].HeaderCell.Value != null)
            {
                // Looks the player up by displayed name, searching the selected team's skaters
                // first and then its goalies, and keeps the last match. Summary rows such as "MIN
                // yht." match nobody, so no card opens for them.
                string PClick = this.Ruutu.Rows[e.RowIndex].HeaderCell.Value.ToString();

                bool LoytyyPelaaja = false;
                Player PP = new Player();
                foreach (Player P in (ArrayList)this.Joukkueet[this.Joukkuelista.SelectedIndex])
                {
                    if (P.Name() == PClick)
                    {
                        PP = P;
                        LoytyyPelaaja = true;
                    }
                }
                if (LoytyyPelaaja)
                {
                    KorttiJaArvot PelinKFooM = new KorttiJaArvot(PP);
                    PelinKFooM.ShowDialog();
                }
                else
                {
                    Goalie PPM = new Goalie();
                    foreach (Goalie P in (ArrayList)JoukkueetM[this.Joukkuelista.SelectedIndex])
                    {
                        if (P.Name() == PClick)
                        {
                            PPM = P;
                            LoytyyPelaaja = true;
                        }
                    }
                    if (LoytyyPelaaja)
                    {
                        KorttiJaArvot PelinKFooM = new KorttiJaArvot(PPM);
                        PelinKFooM.ShowDialog();
                    }
                }
            }
            // Kokoonpanojen asettaminen painamalla yläriviä
            else if (e.ColumnIndex >= this.ValiSoluja && e.RowIndex == -1)
            {
                Joukkue MitaaAsetetaanJoukkue = (Joukkue)this.Joukkuelista.SelectedItem;
                // Converts the clicked column to a game index; with four info columns, column 7 is
                // game 3. That index is used in all the parallel lists.
                int Ariteatinonum = e.ColumnIndex - this.ValiSoluja;
                int MitaaAsetetaanText = (int)this.PelienKierrokset[Ariteatinonum];
                Joukkue VastustajaNimi = (Joukkue)this.PelienVastustajat[Ariteatinonum];

                bool Rako = (bool)this.PelienKotipelit[Ariteatinonum];
                string label = "Aseta kokoonpanot otteluun " + MitaaAsetetaanText.ToString() + ". ";

                // The home flag sets the order of the names in the dialog title: the selected team
                // comes first for a home game and second for an away game.
                if (Rako == true)
                {
                    label = label + MitaaAsetetaanJoukkue.Lyhytnimi + " - " + VastustajaNimi.Lyhytnimi;
                }
                else
                {
                    label = label + VastustajaNimi.Lyhytnimi + " - " + MitaaAsetetaanJoukkue.Lyhytnimi;
                }

                // The stored lineup is passed through TsekkaaKoksu before the dialog sees it, with
                // PerusKoksuTal as the template. On OK the dialog's result replaces the entry at
                // the same game index.
                Tallennuskokoonpanot KoKoli = Tiedostofunktiot.TsekkaaKoksu((Tallennuskokoonpanot)this.PelienKoksutTal[Ariteatinonum]);
                Form KoksuForm = new KokoonpanojenAsetusPeluutusTaulukkoon(MitaaAsetetaanJoukkue, KoKoli, this.PerusKoksuTal, false, label);

                KoksuForm.ShowDialog();

                if (KoksuForm.DialogResult == DialogResult.OK)
                {
                    this.PelienKoksutTal[Ariteatinonum] = Tiedostofunktiot.KokoonpanotToTallennuskokoonpanot(((KokoonpanojenAsetusPeluutusTaulukkoon)KoksuForm).Koksu);
                    KoksuForm.Dispose();
                }
                else if (KoksuForm.DialogResult == DialogResult.Cancel)
                {
                    KoksuForm.Dispose();
                }

                // Every game column is rechecked, not only the clicked one.
                this.TarkistaKoksut();
            }
        }

        /// <summary>
        /// Recomputes Jäl for one row: Jäl (Cells[2]) = Saa (Cells[1]) minus the number of
        /// non-empty game cells, locked played games included. For example, Saa 10 with 12 marked
        /// games gives −2, and the row header and Jäl cell turn red; otherwise both take Saa's
        /// background. It does nothing for info columns or while Saa is still empty.
        /// </summary>
        private void LaskeRivi(int RowIndex, int ColumnIndex)
        {
            if (ColumnIndex >= this.ValiSoluja)
            {
                int NytRivi = RowIndex;
                int Peluita = 0;
                for (int i = this.ValiSoluja; i < this.Ruutu.ColumnCount; i++)
                {
                    if (this.Ruutu.Rows[NytRivi].Cells[i].Value != null)
                    {
                        Peluita++;
                    }
                }
                if (this.Ruutu.Rows[NytRivi].Cells[1].Value != null)
                {
                    this.Ruutu.Rows[NytRivi].Cells[2].Value = (int)this.Ruutu.Rows[NytRivi].Cells[1].Value - Peluita;
                    if ((int)this.Ruutu.Rows[NytRivi].Cells[2].Value < 0)
                    {
                        // Tässä joukkueessa ei ole enää pelejä jäljellä vaikka pelaajia vielä on asetettu paikkoihin
                        this.Ruutu.Rows[NytRivi].HeaderCell.Style.BackColor = Color.Red;
                        this.Ruutu.Rows[NytRivi].Cells[2].Style.BackColor = Color.Red;
                    }
                    else
                    {
                        this.Ruutu.Rows[NytRivi].HeaderCell.Style.BackColor = this.Ruutu.Rows[NytRivi].Cells[1].Style.BackColor;
                        this.Ruutu.Rows[NytRivi].Cells[2].Style.BackColor = this.Ruutu.Rows[NytRivi].Cells[1].Style.BackColor;
                    }
                }
            }
        }

        /// <summary>
        /// Colours one game column header. It turns light green when the lineup has a starting and
        /// a backup goalie, all three KuudesPelaaja names and exactly 19 non-empty player names,
        /// and light pink otherwise. The column is mapped to its lineup through PelienSarakkeet, so
        /// it must be a game column.
        /// </summary>
        private void TarkistaKoksut(int Sarake)
        {
            int Kid = this.PelienSarakkeet.IndexOf(Sarake);

            Tallennuskokoonpanot Koksu = (Tallennuskokoonpanot)this.PelienKoksutTal[Kid];

            bool TarkistusI = true;

            if (Koksu.AloittavaMaalivahti == null || Koksu.AloittavaMaalivahti == "")
            {
                TarkistusI = false;
            }
            else if (Koksu.VaraMaalivahti == null || Koksu.VaraMaalivahti == "")
            {
                TarkistusI = false;
            }
            else if (Koksu.KuudesPelaaja1 == null || Koksu.KuudesPelaaja1 == "")
            {
                TarkistusI = false;
            }
            else if (Koksu.KuudesPelaaja2 == null || Koksu.KuudesPelaaja2 == "")
            {
                TarkistusI = false;
            }
            else if (Koksu.KuudesPelaaja3 == null || Koksu.KuudesPelaaja3 == "")
            {
                TarkistusI = false;
            }
            else if (Koksu.Pelaajat.Count != 19)
            {
                TarkistusI = false;
            }
            else
            {
                for (int i = 0; i < Koksu.Pelaajat.Count; i++)
                {
                    string Pelaaja = (string)Koksu.Pelaajat[i];
                    if (Pelaaja == null || Pelaaja == "")
                    {
                        TarkistusI = false;
                    }
                }
            }

            if (TarkistusI)
            {
                this.Ruutu.Columns[Sarake].HeaderCell.Style.BackColor = Color.LightGreen;
            }
            else
            {
                this.Ruutu.Columns[Sarake].HeaderCell.Style.BackColor = Color.LightPink;
            }
        }

        /// <summary>
        /// Rechecks the header colour of every game column.
        /// </summary>
        private void TarkistaKoksut()
        {
            for (int i = this.ValiSoluja; i < this.Ruutu.Columns.Count; i++)
            {
                this.TarkistaKoksut(i);
            }
        }

        /// <summary>
        /// Recomputes the summary rows of one game column and derives that game's lineup from the
        /// marks in it. Only the column is used; RowIndex is ignored, which is why callers can pass
        /// any row.
        /// </summary>
        private void LaskeSarake(int RowIndex, int ColumnIndex)
        {
            ArrayList KappaleetAlusta = new ArrayList();

            System.Globalization.CultureInfo ci = new System.Globalization.CultureInfo("en-US");
            int A = ColumnIndex;
            if (A >= this.ValiSoluja)
            {
                // Game index of the column, used to reach its lineup in PelienKoksutTal.
                int Kid = this.PelienSarakkeet.IndexOf(ColumnIndex);

                int R = 0;
                int Mi = 0;

                // Defender rows 0..RiviD−1: each marked row adds 1 to R, adds its Min cell (read
                // as an int) to Mi, and contributes its header name to the lineup list.
                for (int i = 0; i < this.RiviD; i++)
                {
                    if (this.Ruutu.Rows[i].Cells[A].Value != null)
                    {
                        R = R + 1;
                        Mi = Mi + (int)this.Ruutu.Rows[i].Cells[3].Value;
                        KappaleetAlusta.Add(this.Ruutu.Rows[i].HeaderCell.Value);
                    }
                }
                this.Ruutu.Rows[this.RiviD].Cells[A].Value = R;
                this.Ruutu.Rows[this.RiviD + 1].Cells[A].Value = Mi;
                int Q = 0;
                int Mq = 0;
                // Forward rows RiviD+2..RiviF−1, counted the same way into Q and Mq, skipping the
                // defender minutes row.
                for (int i = this.RiviD + 2; i < this.RiviF; i++)
                {
                    if (this.Ruutu.Rows[i].Cells[A].Value != null)
                    {
                        Q = Q + 1;
                        Mq = Mq + (int)this.Ruutu.Rows[i].Cells[3].Value;
                        KappaleetAlusta.Add(this.Ruutu.Rows[i].HeaderCell.Value);                        
                    }
                }
                // The counts go into the count rows and the minute sums into the rows below them.
                // The lineup's Pelaajat list is then replaced by the collected names: defenders
                // first, then forwards, in row order.
                this.Ruutu.Rows[this.RiviF].Cells[A].Value = Q;
                this.Ruutu.Rows[this.RiviF + 1].Cells[A].Value = Mq;
                ((Tallennuskokoonpanot)this.PelienKoksutTal[Kid]).Pelaajat = KappaleetAlusta;

                int M = 0;
                // The goalie arrays have one slot more than there are goalie rows and are filled
                // from index 1, because IndexM is incremented before use. Slot 0 keeps null and
                // 0.0 and so never wins the maximum below. For example, three goalie rows give
                // arrays of four, using slots 1–3.
                double[] MaaliDProsentit = new double[(this.RiviG - this.RiviF - 1)];
                string[] Maalivahti = new string[(this.RiviG - this.RiviF - 1)];
                int IndexM = 0;
                for (int i = this.RiviF + 2; i < this.RiviG; i++)
                {
                    IndexM = IndexM + 1;
                    Maalivahti[IndexM] = this.Ruutu.Rows[i].HeaderCell.Value.ToString();
                    // For goalies the Min column holds IRPC. It is read back as text and parsed
                    // with en-US culture, so a dot is the decimal separator whatever the machine's
                    // culture.
                    MaaliDProsentit[IndexM] = Convert.ToDouble(this.Ruutu.Rows[i].Cells[3].Value.ToString(), ci);
                    // Every marked goalie is written as the starting goalie, so when several are
                    // marked the last one in grid order is kept.
                    if (this.Ruutu.Rows[i].Cells[A].Value != null)
                    {
                        M = M + 1;
                        ((Tallennuskokoonpanot)this.PelienKoksutTal[Kid]).AloittavaMaalivahti = this.Ruutu.Rows[i].HeaderCell.Value.ToString();
                    }
                }

                // The backup is the goalie, other than the starter, with the highest value
                // strictly above 0; on a tie the earlier row is kept. If no goalie qualifies,
                // VaraMaalivahti keeps its previous value.
                double MaaliDProsentitMax = 0;
                for (int i = 0; i < MaaliDProsentit.Length; i++)
                {
                    if (MaaliDProsentit[i] > MaaliDProsentitMax && Maalivahti[i] != ((Tallennuskokoonpanot)this.PelienKoksutTal[Kid]).AloittavaMaalivahti)
                    {
                        MaaliDProsentitMax = MaaliDProsentit[i];
                        ((Tallennuskokoonpanot)this.PelienKoksutTal[Kid]).VaraMaalivahti = Maalivahti[i];
                    }
                }

                this.Ruutu.Rows[this.RiviG].Cells[A].Value = M;

                // Compares the skater total with the K.pelaajia box (default 19). Below the limit,
                // both count rows turn light green; above it they turn salmon; at exactly the
                // limit they take the default colour.
                if (R + Q < KenttapelaajiaSaaOlla.Value)
                {
                    this.Ruutu.Rows[this.RiviD].Cells[A].Style.BackColor = Color.LightGreen;
                    this.Ruutu.Rows[this.RiviF].Cells[A].Style.BackColor = Color.LightGreen;
                }
                else if (R + Q > KenttapelaajiaSaaOlla.Value)
                {
                    this.Ruutu.Rows[this.RiviD].Cells[A].Style.BackColor = Color.Salmon;
                    this.Ruutu.Rows[this.RiviF].Cells[A].Style.BackColor = Color.Salmon;
                }
                else
                {
                    this.Ruutu.Rows[this.RiviD].Cells[A].Style.BackColor = this.Ruutu.DefaultCellStyle.BackColor;
                    this.Ruutu.Rows[this.RiviF].Cells[A].Style.BackColor = this.Ruutu.DefaultCellStyle.BackColor;
                }

                // With no goalie marked the cell turns green and the starter is cleared, so
                // unmarking a goalie removes that goalie's name. With more than one marked the
                // cell turns salmon.
                if (M < 1)
                {
                    this.Ruutu.Rows[this.RiviG].Cells[A].Style.BackColor = Color.LightGreen;
                    ((Tallennuskokoonpanot)this.PelienKoksutTal[Kid]).AloittavaMaalivahti = "";
                }
                else if (M > 1)
                {
                    this.Ruutu.Rows[this.RiviG].Cells[A].Style.BackColor = Color.Salmon;
                }
                else
                {
                    this.Ruutu.Rows[this.RiviG].Cells[A].Style.BackColor = this.Ruutu.DefaultCellStyle.BackColor;
                }

                // Defender minutes below 120, or forward minutes below 180, are shown light pink.
                if (Mi < 120)
                {
                    this.Ruutu.Rows[this.RiviD + 1].Cells[A].Style.BackColor = Color.LightPink;
                }
                else
                {
                    this.Ruutu.Rows[this.RiviD + 1].Cells[A].Style.BackColor = this.Ruutu.DefaultCellStyle.BackColor;
                }

                if (Mq < 180)
                {
                    this.Ruutu.Rows[this.RiviF + 1].Cells[A].Style.BackColor = Color.LightPink;
                }
                else
                {
                    this.Ruutu.Rows[this.RiviF + 1].Cells[A].Style.BackColor = this.Ruutu.DefaultCellStyle.BackColor;
                }

                // The header colour is refreshed because the lineup fields above may have changed.
                this.TarkistaKoksut(A);
            }
        }

        /// <summary>
        /// Loads the saved plan for the selected team from
        /// Peluutustaulukot\Peluutustaulukko_&lt;short name&gt;.bin under the working directory, if
        /// that file exists. Either way, header colours are refreshed at the end.
        /// </summary>
        private void LataaPeluutusTaulukko()
        {
            if (this.Joukkuelista.SelectedIndex != -1)
            {
                string PeluutusTaulukkoHakemisto = "Peluutustaulukot\\" + "Peluutustaulukko_" + ((Joukkue)this.Joukkuelista.SelectedItem).Lyhytnimi;
                if (File.Exists(".\\" + PeluutusTaulukkoHakemisto + ".bin"))
                {
                    BinaryFormatter formatter = new BinaryFormatter();
                    Stream stream = new FileStream(PeluutusTaulukkoHakemisto + ".bin", FileMode.Open, FileAccess.Read, FileShare.Read);
                    PeluutusTaulukonObjekti PT = (PeluutusTaulukonObjekti)formatter.Deserialize(stream);
                    stream.Close();

                    // Tarkistetaan ettei sama pelaaja ole kokoonpanossa useassa paikassa
                    for (int j = 0; j < PT.Koksut.Count; j++)
                    {
                        Tallennuskokoonpanot KokoonPanot = (Tallennuskokoonpanot)PT.Koksut[j];
                        // For each pair of goalie slots and each pair of KuudesPelaaja slots
                        // holding the same name, the later slot is blanked. Two null slots also
                        // compare equal, so the later one becomes "".
                        if (KokoonPanot.AloittavaMaalivahti == KokoonPanot.VaraMaalivahti)
                        {
                            KokoonPanot.VaraMaalivahti = "";
                        }
                        if (KokoonPanot.AloittavaMaalivahti == KokoonPanot.KolmasMaalivahti)
                        {
                            KokoonPanot.KolmasMaalivahti = "";
                        }
                        if (KokoonPanot.VaraMaalivahti == KokoonPanot.KolmasMaalivahti)
                        {
                            KokoonPanot.KolmasMaalivahti = "";
                        }
                        if (KokoonPanot.KuudesPelaaja1 == KokoonPanot.KuudesPelaaja2)
                        {
                            KokoonPanot.KuudesPelaaja2 = "";
                        }
                        if (KokoonPanot.KuudesPelaaja1 == KokoonPanot.KuudesPelaaja3)
                        {
                            KokoonPanot.KuudesPelaaja3 = "";
                        }
                        if (KokoonPanot.KuudesPelaaja2 == KokoonPanot.KuudesPelaaja3)
                        {
                            KokoonPanot.KuudesPelaaja3 = "";
                        }
                    }

                    // Täytetään pelaajat uuteen pöytään
                    for (int i = 0; i < Ruutu.RowCount; i++)
                    {
                        for (int j = 0; j < PT.RivienOtsikot().Count; j++)
                        {
                            // Rows are matched by header text. A saved row for a player no longer
                            // on the team is skipped, and a newly added player keeps the marks
                            // taken from the statistics. A saved row list is indexed by the same
                            // column index k, so the saved game columns must line up with the
                            // current ones.
                            if (Ruutu.Rows[i].HeaderCell.Value.ToString() == PT.RivienOtsikot()[j].ToString())
                            {
                                for (int k = this.ValiSoluja; k < this.Ruutu.ColumnCount; k++)
                                {
                                    // Only editable columns are overwritten; info columns and
                                    // played-game columns keep what LyoPelaajat derived.
                                    if (!Ruutu.Columns[k].ReadOnly)
                                    {
                                        ArrayList Joukki = (ArrayList)PT.Rivit()[j];
                                        Ruutu.Rows[i].Cells[k].Value = Joukki[k];
                                        // MuokkausMoodi is true here, so writing a non-null value
                                        // raises Ruutu_CellValueChanged, which normalises and
                                        // recalculates it. That handler ignores null writes, so
                                        // for them the recalculation is done directly.
                                        if (Joukki[k] == null)
                                        {
                                            this.LaskeSarake(i, k);
                                            this.LaskeRivi(i, k);
                                        }
                                    }
                                }

                                // Restored heights pass through Ruutu_RowHeightChanged, so rows
                                // that were saved at minimum height come back hidden.
                                Ruutu.Rows[i].Height = (int)PT.RivienKorkeudet()[j];
                            }
                        }
                    }

                    // Lineups from the file replace those that LaskeSarake has just derived from
                    // the grid, while the base lineup is replaced unconditionally.
                    if (PT.Koksut != null)
                    {
                        this.PelienKoksutTal = PT.Koksut;
                    }
                    this.PerusKoksuTal = PT.PerusKoksu;
                }

                this.TarkistaKoksut();
            }
        }

        /// <summary>
        /// Writes one lineup per game column, in column order, to Kokoonpanot\&lt;short
        /// name&gt;.bin, overwriting any existing file. Before writing, each lineup is stamped with
        /// its round, opponent, Pelityyppi.Runkosarja and OsaOttelu 0, and passed through
        /// TsekkaaKoksu.
        /// </summary>
        private void TallennaKoksut()
        {
            if (this.Joukkuelista.SelectedIndex != -1)
            {
                IFormatter formatter = new BinaryFormatter();
                string PeluutusTaulukkoHakemisto = "Kokoonpanot\\" + ((Joukkue)this.Joukkuelista.Items[this.JoukkueSelIdx]).Lyhytnimi + ".bin";
                Stream stream = new FileStream(PeluutusTaulukkoHakemisto, FileMode.Create, FileAccess.Write, FileShare.None);

                ArrayList Taulukot = new ArrayList();

                for (int i = ValiSoluja; i < this.Ruutu.ColumnCount; i++)
                {
                    int j = i - ValiSoluja;
                    int krs = (int)(this.PelienKierrokset[j]);
                    Joukkue Vst = (Joukkue)this.PelienVastustajat[j];

                    Tallennuskokoonpanot KLI = (Tallennuskokoonpanot)PelienKoksutTal[j];
                    KLI.Kierros = krs;
                    KLI.Vastustaja = Vst;
                    KLI.Pelityyppi = Pelityyppi.Runkosarja;
                    KLI.OsaOttelu = 0;
                    KLI = Tiedostofunktiot.TsekkaaKoksu(KLI);

                    // The normalised lineup is put back at the same index, so the list in memory
                    // matches what is written.
                    this.PelienKoksutTal.RemoveAt(j);
                    this.PelienKoksutTal.Insert(j, KLI);

                    Taulukot.Add(KLI);
                }

                formatter.Serialize(stream, Taulukot);
                stream.Close();
            }
        }

        /// <summary>
        /// Saves in three steps. TallennaKoksut runs first and also normalises PelienKoksutTal;
        /// then the dated backup and the main plan file are written. Both snapshots therefore hold
        /// the normalised lineups, and both are built from the grid by PeluutusTaulukonObjekti.
        /// </summary>
        private void TallennaPeluutusTaulukko()
        {
            if (Joukkuelista.SelectedIndex != -1)
            {
                this.TallennaKoksut();
                this.TallennaBackUp();

                BinaryFormatter formatter = new BinaryFormatter();
                string PeluutusTaulukkoHakemisto = "Peluutustaulukot\\" + "Peluutustaulukko_" + ((Joukkue)this.Joukkuelista.Items[this.JoukkueSelIdx]).Lyhytnimi + ".bin";
                Stream stream = new FileStream(PeluutusTaulukkoHakemisto, FileMode.Create, FileAccess.Write, FileShare.None);

                PeluutusTaulukonObjekti PT = new PeluutusTaulukonObjekti(this.Ruutu, this.PerusKoksuTal, this.PelienKoksutTal);
                formatter.Serialize(stream, PT);
                stream.Close();
            }
        }

        /// <summary>
        /// The backup name is the team's short name followed by the year, month and day, without
        /// zero padding. Saving again on the same day overwrites that day's backup.
        /// </summary>
        private void TallennaBackUp()
        {
            if (this.Joukkuelista.SelectedIndex != -1)
            {
                IFormatter formatter = new BinaryFormatter();
                string PeluutusTaulukkoHakemisto = "Peluutustaulukot\\" + "Peluutustaulukko_Backup_" + ((Joukkue)this.Joukkuelista.Items[this.JoukkueSelIdx]).Lyhytnimi;
                string pv = DateTime.Now.Year.ToString() + "-" + DateTime.Now.Month.ToString() + "-" + DateTime.Now.Day.ToString();
                Stream stream = new FileStream(PeluutusTaulukkoHakemisto + pv + ".bin", FileMode.Create, FileAccess.Write, FileShare.None);

                PeluutusTaulukonObjekti PT = new PeluutusTaulukonObjekti(this.Ruutu, this.PerusKoksuTal, this.PelienKoksutTal);
                formatter.Serialize(stream, PT);
                stream.Close();
            }
        }

        /// <summary>
        /// In edit mode, Delete, Space and Backspace clear the current cell when it is editable.
        /// Clearing raises CellValueChanged, which ignores null values, so the row and column are
        /// recalculated here. Locked columns, info columns and summary rows are read-only and are
        /// left untouched.
        /// </summary>
        private void Ruutu_KeyDown(object sender, KeyEventArgs e)
        {
            if (this.MuokkausMoodi)
            {
                if (!this.Ruutu.CurrentCell.ReadOnly)
                {
                    if (e.KeyCode == Keys.Delete || e.KeyCode == Keys.Space || e.KeyCode == Keys.Back) // 46 32 08
                    {
                        DataGridViewCell Solu = this.Ruutu.CurrentCell;
                        Solu.Value = null;
                        this.LaskeSarake(Solu.RowIndex, Solu.ColumnIndex);
                        this.LaskeRivi(Solu.RowIndex, Solu.ColumnIndex);
                    }
                }
            }
        }

        /// <summary>
        /// Reacts only to edits in game columns, and not on the five summary rows RiviD, RiviD+1,
        /// RiviF, RiviF+1 and RiviG. Any entry becomes 1 except "" and "0", which become null; for
        /// example, typing 3 stores 1.
        /// </summary>
        private void Ruutu_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (this.MuokkausMoodi && e.RowIndex != this.RiviD && e.RowIndex != this.RiviD + 1 && e.RowIndex != this.RiviF && e.RowIndex != this.RiviF + 1 && e.RowIndex != this.RiviG && e.ColumnIndex >= this.ValiSoluja)
            {
                DataGridViewCell Solu = this.Ruutu.Rows[e.RowIndex].Cells[e.ColumnIndex];
                if (Solu.Value != null)
                {
                    // Editing is switched off while this cell is normalised and the other goalie
                    // cells are cleared, so those writes do not re-enter this handler.
                    MuokkausMoodi = false;

                    if (Solu.Value.ToString() == "" || Solu.Value.ToString() == "0")
                    {
                        Solu.Value = null;
                    }
                    else
                    {
                        Solu.Value = 1;
                    }

                    if (e.RowIndex > RiviF + 1 && e.RowIndex < RiviG)
                    {
                        if (Solu.Value != null)
                        {
                            // Marking a goalie first clears every goalie cell in that column and
                            // recalculates those rows' Jäl, so edits leave at most one goalie per
                            // game. The loop also clears the edited cell, so it is set back to 1
                            // afterwards.
                            for (int j = RiviF + 2; j < RiviG; j++)
                            {
                                this.Ruutu.Rows[j].Cells[e.ColumnIndex].Value = null;
                                this.LaskeRivi(j, e.ColumnIndex);
                            }
                            Solu.Value = 1;
                        }
                    }

                    MuokkausMoodi = true;

                    // Recalculates only after edit mode is back on, so the edited cell's row and
                    // column reflect its final value.
                    this.LaskeSarake(Solu.RowIndex, Solu.ColumnIndex);
                    this.LaskeRivi(Solu.RowIndex, Solu.ColumnIndex);
                }
            }
        }

        /// <summary>
        /// Handles a team change. If a grid exists, the user is asked to save: OK saves the old
        /// team's plan, No discards it, and any other result cancels the switch. On cancel the old
        /// index is restored with VaihtoBool false. Otherwise the base lineup is reset, the grid
        /// rebuilt and any saved plan for the new team loaded.
        /// </summary>
        private void Joukkuelista_SelectedValueChanged(object sender, EventArgs e)
        {
            if (this.VaihtoBool)
            {
                bool Vaihtoyes = true;

                if (this.Ruutu.ColumnCount > 0)
                {
                    ValitusOKEiCancel Tallaako = new ValitusOKEiCancel("Tallennatko?", "Haluatko tallentaa vielä?");
                    Tallaako.ShowDialog();

                    if (Tallaako.DialogResult == DialogResult.OK)
                    {
                        this.TallennaPeluutusTaulukko();
                        Tallaako.Dispose();
                    }
                    else if (Tallaako.DialogResult == System.Windows.Forms.DialogResult.No)
                    {
                        Tallaako.Dispose();
                    }
                    else
                    {
                        Vaihtoyes = false;
                        Tallaako.Dispose();
                    }
                }

                if (Vaihtoyes)
                {
                    // JoukkueSelIdx is updated only after the save prompt, so the save above still
                    // writes under the old team.
                    this.JoukkueSelIdx = this.Joukkuelista.SelectedIndex;
                        
                    if (this.Joukkuelista.SelectedIndex != -1)
                    {
                        this.PerusKoksuTal = new Tallennuskokoonpanot();
                        this.LyoPelaajat();
                        this.LataaPeluutusTaulukko();
                    }
                }
                else
                {
                    this.VaihtoBool = false;
                    this.Joukkuelista.SelectedIndex = this.JoukkueSelIdx;
                }
            }
            else
            {
                this.VaihtoBool = true;
            }
        }

        /// <summary>
        /// Sets the cell background to AliceBlue for a home game and Beige otherwise.
        /// </summary>
        private void SoluVariMuutos(DataGridViewCell Solu, bool Home)
        {
            if (Home)
            {
                Solu.Style.BackColor = Color.AliceBlue;
            }
            else
            {
                Solu.Style.BackColor = Color.Beige;
            }
        }

        /// <summary>
        /// Appends one game column. Its name holds the round, "Hm" or "Aw" and the opponent's short
        /// name on three lines, and its header uses a monospace font. The new column is reached
        /// through Ruutu.ColumnCount, so callers must pass Ruutu as Ruudukko. The width of 50 set
        /// here is overwritten by the width box in LyoPelaajat.
        /// </summary>
        private void Sarakeotsikot(DataGridView Ruudukko, int Kierrosnumero, string HomeOrAway, string Vastustaja)
        {
            Ruudukko.ColumnCount = Ruudukko.ColumnCount + 1;
            Ruudukko.Columns[Ruutu.ColumnCount - 1].HeaderCell.Style.Font = new Font(FontFamily.GenericMonospace, 8);
            Ruudukko.Columns[Ruutu.ColumnCount - 1].Name = Kierrosnumero.ToString() + "\r\n" + HomeOrAway + "\r\n" + Vastustaja;
            Ruudukko.Columns[Ruutu.ColumnCount - 1].HeaderCell.Style.Alignment = DataGridViewContentAlignment.BottomCenter;
            Ruudukko.Columns[Ruudukko.ColumnCount - 1].Width = 50;
        }

        /// <summary>
        /// Rebuilds the grid from scratch for the selected team: game columns from the schedule,
        /// then defender, forward and goalie blocks, each closed by its count rows. It then fixes
        /// the info columns, locks played games, fills summaries and derives each game's starting
        /// lineup. Edit mode is off throughout, so its own cell writes raise no edit handling.
        /// </summary>
        private void LyoPelaajat()
        {
            if (this.Joukkuelista.SelectedIndex != -1)
            {
                this.MuokkausMoodi = false;
                this.Ruutu.Rows.Clear();
                this.Ruutu.Columns.Clear();
                this.Ruutu.ColumnCount = this.ValiSoluja;
                this.Ruutu.AllowUserToAddRows = false;
                if (this.Joukkuelista.SelectedIndex != -1)
                {
                    ArrayList ArrayPaikat = new ArrayList();
                    ArrayList ArrayMVkppl = new ArrayList();
                    ArrayList ArrayMPro = new ArrayList();
                    ArrayList ArrayMPaikat = new ArrayList();
                    ArrayList ArrayMVkpplPaikat = new ArrayList();

                    // The team is fetched again from Tiedostofunktiot.Joukkueet() by combo index,
                    // which relies on that list being in the same order as the combo box.
                    Joukkue NytJoukk = (Joukkue)Tiedostofunktiot.Joukkueet()[this.Joukkuelista.SelectedIndex];
                    ArrayList JoukkPelaajat = (ArrayList)this.Joukkueet[this.Joukkuelista.SelectedIndex];
                    ArrayList JoukkPelaajatM = (ArrayList)this.JoukkueetM[this.Joukkuelista.SelectedIndex];
                    ArrayList KoltiVieras = new ArrayList();

                    this.PelienSarakkeet.Clear();
                    this.PelienVastustajat.Clear();
                    this.PelienKotipelit.Clear();
                    this.PelienKierrokset.Clear();
                    this.LukittavatSarakkeet.Clear();
                    // Starts with fresh empty lineups, one added per game column below.
                    this.PelienKoksutTal = new ArrayList();

                    #region Sarakkeiden otsikot
                    // Scans each round for a game where the team plays at home or away. Each match
                    // appends a column and one entry to every parallel list, and KoltiVieras
                    // records the home flag for colouring. Games whose Ottelu.Pelattu is set are
                    // listed for locking.
                    for (int i = 0; i < this.S.Kierroksia; i++)
                    {
                        ArrayList TKierros = (ArrayList)this.S.Kierrokset[i];
                        for (int j = 0; j < TKierros.Count; j++)
                        {
                            SarjisOttelu Ottelu = (SarjisOttelu)TKierros[j];
                            if (Ottelu.Kotijoukkue.Lyhytnimi == NytJoukk.Lyhytnimi)
                            {
                                this.Sarakeotsikot(this.Ruutu, i + 1, "Hm", Ottelu.Vierasjoukkue.Lyhytnimi);
                                KoltiVieras.Add(true);
                                this.PelienSarakkeet.Add(this.Ruutu.ColumnCount - 1);
                                this.PelienKierrokset.Add(i + 1);
                                this.Ruutu.Columns[Ruutu.ColumnCount - 1].Width = (int)this.SarakeLeveysVal.Value;
                                if (Ottelu.Pelattu)
                                {
                                    this.LukittavatSarakkeet.Add(this.Ruutu.ColumnCount - 1);
                                }
                                this.PelienKoksutTal.Add(new Tallennuskokoonpanot());
                                this.PelienKotipelit.Add(true);
                                this.PelienVastustajat.Add(Ottelu.Vierasjoukkue);
                            }
                            else if (Ottelu.Vierasjoukkue.Lyhytnimi == NytJoukk.Lyhytnimi)
                            {
                                this.Sarakeotsikot(this.Ruutu, i + 1, "Aw", Ottelu.Kotijoukkue.Lyhytnimi);
                                KoltiVieras.Add(false);
                                this.PelienSarakkeet.Add(this.Ruutu.ColumnCount - 1);
                                this.PelienKierrokset.Add(i + 1);
                                this.Ruutu.Columns[Ruutu.ColumnCount - 1].Width = (int)this.SarakeLeveysVal.Value;
                                if (Ottelu.Pelattu)
                                {
                                    this.LukittavatSarakkeet.Add(this.Ruutu.ColumnCount - 1);
                                }
                                this.PelienKoksutTal.Add(new Tallennuskokoonpanot());
                                this.PelienKotipelit.Add(false);
                                this.PelienVastustajat.Add(Ottelu.Kotijoukkue);
                            }
                        }
                    }
                    #endregion

                    #region Pelaajat ja puolustajat
                    int Index = -1;

                    // Maksimi switches between plain and alt colours row by row. It is not reset
                    // between blocks, so the striping continues across defenders, forwards and
                    // goalies.
                    bool Maksimi = true;
                    for (int i = 0; i < JoukkPelaajat.Count; i++)
                    {
                        Player P = (Player)JoukkPelaajat[i];
                        // Any position containing "D" goes into the defender block. The forward
                        // loop takes positions containing F, W or C without D, so a position with
                        // none of these letters gets no row.
                        if (P.Pelipaikka.Contains("D"))
                        {
                            PelaajanKausiTilasto Tilasta = new PelaajanKausiTilasto();

                            bool Emme = false;

                            // Statistics are matched by first and last name, and Emme keeps the
                            // first match. A player with no match gets an empty statistics object
                            // and no pre-marked games.
                            for (int j = 0; j < this.Tilasto.TilastoRunkosarja.PelaajienTilastot.Count; j++)
                            {
                                PelaajanKausiTilasto T = (PelaajanKausiTilasto)this.Tilasto.TilastoRunkosarja.PelaajienTilastot[j];
                                if (T.FirstName == P.FirstName && T.LastName == P.LastName && !Emme)
                                {
                                    Tilasta = T;
                                    Emme = true;
                                }
                            }

                            int Ottelio = 0;

                            this.Ruutu.RowCount = this.Ruutu.RowCount + 1;
                            Index = Index + 1;
                            // Each game statistic for another team adds to Ottelio; one for this
                            // team marks the column of that round with 1. Saa = AHFGP() − Ottelio;
                            // for example, AHFGP 40 with 5 games elsewhere gives Saa 35.
                            for (int j = 0; j < Tilasta.Ottelutilastot.Count; j++)
                            {
                                PelaajanPeliTilasto PT = (PelaajanPeliTilasto)Tilasta.Ottelutilastot[j];
                                if (PT.Joukkueessa.Lyhytnimi != NytJoukk.Lyhytnimi)
                                {
                                    Ottelio = Ottelio + 1;
                                }
                                else
                                {
                                    for (int k = 0; k < this.PelienKierrokset.Count; k++)
                                    {
                                        if (PT.Kierros == (int)this.PelienKierrokset[k])
                                        {
                                            this.Ruutu.Rows[Index].Cells[(int)this.PelienSarakkeet[k]].Value = 1;
                                        }
                                    }
                                }
                            }
                            this.Ruutu.Rows[Index].HeaderCell.Value = P.Name();
                            ArrayPaikat.Add(P.Name());
                            ArrayMPaikat.Add(Index);
                            this.Ruutu.Rows[Index].Cells[0].Value = P.Pelipaikka;
                            this.Ruutu.Rows[Index].Cells[1].Value = P.AHFGP() - Ottelio;
                            this.LaskeRivi(Index, this.ValiSoluja);
                            this.Ruutu.Rows[Index].Cells[3].Value = P.MIN;

                            Color VariKohtaD = new Color();
                            Color VariKohtaA = new Color();
                            Color VariOtsikko = new Color();
                            if (Maksimi)
                            {
                                VariKohtaD = this.VariDH;
                                VariKohtaA = this.VariDA;
                                VariOtsikko = this.VariDO;
                            }
                            else
                            {
                                VariKohtaD = this.VariDHalt;
                                VariKohtaA = this.VariDAalt;
                                VariOtsikko = this.VariDOalt;
                            }

                            Maksimi = !Maksimi;

                            // Game cells take the home or away tint according to KoltiVieras, and
                            // the info cells and row header take the O tint.
                            for (int j = 0; j < this.Ruutu.ColumnCount - this.ValiSoluja; j++)
                            {
                                if ((bool)KoltiVieras[j])
                                {
                                    this.Ruutu.Rows[Index].Cells[j + this.ValiSoluja].Style.BackColor = VariKohtaD;
                                }
                                else
                                {
                                    this.Ruutu.Rows[Index].Cells[j + this.ValiSoluja].Style.BackColor = VariKohtaA;
                                }
                            }

                            for (int j = 0; j < this.ValiSoluja; j++)
                            {
                                this.Ruutu.Rows[Index].Cells[j].Style.BackColor = VariOtsikko;
                            }
                            this.Ruutu.Rows[Index].HeaderCell.Style.BackColor = VariOtsikko;
                        }
                    }

                    // Defender count row; RiviD records its index, and the minutes row follows it
                    // directly.
                    this.Ruutu.RowCount = this.Ruutu.RowCount + 1;
                    Index = Index + 1;

                    this.Ruutu.Rows[Index].HeaderCell.Value = "Puolustajia";
                    this.Ruutu.Rows[Index].ReadOnly = true;

                    this.RiviD = Index;

                    // Puolustajien muita rivejä
                    this.Ruutu.RowCount = this.Ruutu.RowCount + 1;
                    Index = Index + 1;
                    this.Ruutu.Rows[Index].HeaderCell.Value = "MIN yht.";
                    this.Ruutu.Rows[Index].ReadOnly = true;

                    for (int i = 0; i < JoukkPelaajat.Count; i++)
                    {
                        Player P = (Player)JoukkPelaajat[i];
                        // The forward block is built like the defender block, with F colours.
                        if ((P.Pelipaikka.Contains("F") || P.Pelipaikka.Contains("W") || P.Pelipaikka.Contains("C")) && !P.Pelipaikka.Contains("D"))
                        {
                            PelaajanKausiTilasto Tilasta = new PelaajanKausiTilasto();

                            bool Emme = false;

                            for (int j = 0; j < this.Tilasto.TilastoRunkosarja.PelaajienTilastot.Count; j++)
                            {
                                PelaajanKausiTilasto T = (PelaajanKausiTilasto)this.Tilasto.TilastoRunkosarja.PelaajienTilastot[j];
                                if (T.FirstName == P.FirstName && T.LastName == P.LastName && !Emme)
                                {
                                    Tilasta = T;
                                    Emme = true;
                                }
                            }

                            int Ottelio = 0;

                            this.Ruutu.RowCount = this.Ruutu.RowCount + 1;
                            Index = Index + 1;
                            for (int j = 0; j < Tilasta.Ottelutilastot.Count; j++)
                            {
                                PelaajanPeliTilasto PT = (PelaajanPeliTilasto)Tilasta.Ottelutilastot[j];
                                if (PT.Joukkueessa.Lyhytnimi != NytJoukk.Lyhytnimi)
                                {
                                    Ottelio = Ottelio + 1;
                                }
                                else
                                {
                                    for (int k = 0; k < this.PelienKierrokset.Count; k++)
                                    {
                                        if (PT.Kierros == (int)this.PelienKierrokset[k])
                                        {
                                            this.Ruutu.Rows[Index].Cells[(int)this.PelienSarakkeet[k]].Value = 1;
                                        }
                                    }
                                }
                            }
                            this.Ruutu.Rows[Index].HeaderCell.Value = P.Name();
                            ArrayPaikat.Add(P.Name());
                            ArrayMPaikat.Add(Index);
                            this.Ruutu.Rows[Index].Cells[0].Value = P.Pelipaikka;
                            this.Ruutu.Rows[Index].Cells[1].Value = P.AHFGP() - Ottelio;
                            this.LaskeRivi(Index, this.ValiSoluja);
                            this.Ruutu.Rows[Index].Cells[3].Value = P.MIN;

                            Color VariKohtaF = new Color();
                            Color VariKohtaA = new Color();
                            Color VariOtsikko = new Color();
                            if (Maksimi)
                            {
                                VariKohtaF = this.VariFH;
                                VariKohtaA = this.VariFA;
                                VariOtsikko = this.VariFO;
                            }
                            else
                            {
                                VariKohtaF = this.VariFHalt;
                                VariKohtaA = this.VariFAalt;
                                VariOtsikko = this.VariFOalt;
                            }

                            Maksimi = !Maksimi;

                            for (int j = 0; j < this.Ruutu.ColumnCount - this.ValiSoluja; j++)
                            {
                                if ((bool)KoltiVieras[j])
                                {
                                    this.Ruutu.Rows[Index].Cells[j + this.ValiSoluja].Style.BackColor = VariKohtaF;
                                }
                                else
                                {
                                    this.Ruutu.Rows[Index].Cells[j + this.ValiSoluja].Style.BackColor = VariKohtaA;
                                }
                            }

                            for (int j = 0; j < this.ValiSoluja; j++)
                            {
                                this.Ruutu.Rows[Index].Cells[j].Style.BackColor = VariOtsikko;
                            }
                            this.Ruutu.Rows[Index].HeaderCell.Style.BackColor = VariOtsikko;
                        }
                    }


                    // Forward count row; RiviF records its index, and the goalie minutes row
                    // follows it.
                    this.Ruutu.RowCount = this.Ruutu.RowCount + 1;
                    Index = Index + 1;

                    this.Ruutu.Rows[Index].HeaderCell.Value = "Hyökkääjiä";
                    this.Ruutu.Rows[Index].ReadOnly = true;

                    this.RiviF = Index;
                    #endregion

                    #region Maalivahdit
                    // Maalivahdit
                    this.Ruutu.RowCount = this.Ruutu.RowCount + 1;
                    Index = Index + 1;
                    this.Ruutu.Rows[Index].HeaderCell.Value = "MIN yht.";
                    this.Ruutu.Rows[Index].ReadOnly = true;

                    // Every goalie of the team gets a row, whatever its position field, and the
                    // Pos cell is set to "G".
                    for (int i = 0; i < JoukkPelaajatM.Count; i++)
                    {
                        Goalie P = (Goalie)JoukkPelaajatM[i];
                        MaalivahdinKausiTilasto MTilasta = new MaalivahdinKausiTilasto();

                        bool Emme = false;

                        for (int j = 0; j < this.Tilasto.TilastoRunkosarja.MaalivahtienTilastot.Count; j++)
                        {
                            MaalivahdinKausiTilasto T = (MaalivahdinKausiTilasto)this.Tilasto.TilastoRunkosarja.MaalivahtienTilastot[j];
                            if (T.FirstName == P.FirstName && T.LastName == P.LastName && !Emme)
                            {
                                MTilasta = T;
                                Emme = true;
                            }
                        }

                        int Ottelio = 0;

                        this.Ruutu.RowCount = this.Ruutu.RowCount + 1;
                        Index = Index + 1;
                        for (int j = 0; j < MTilasta.Ottelutilastot.Count; j++)
                        {
                            MaalivahdinPeliTilasto MPT = (MaalivahdinPeliTilasto)MTilasta.Ottelutilastot[j];

                            // Game statistics with GPvara equal to 1 are skipped, so they neither
                            // reduce Saa nor pre-mark a column.
                            if (MPT.GPvara != 1)
                            {
                                if (MPT.Joukkueessa.Lyhytnimi != NytJoukk.Lyhytnimi)
                                {
                                    Ottelio = Ottelio + 1;
                                }
                                else
                                {
                                    for (int k = 0; k < this.PelienKierrokset.Count; k++)
                                    {
                                        if (MPT.Kierros == (int)this.PelienKierrokset[k])
                                        {
                                            this.Ruutu.Rows[Index].Cells[(int)this.PelienSarakkeet[k]].Value = 1;
                                        }
                                    }
                                }
                            }
                        }
                        this.Ruutu.Rows[Index].HeaderCell.Value = P.Name();
                        ArrayMVkppl.Add(P.Name());
                        ArrayMVkpplPaikat.Add(Index);
                        // The first LaskeRivi call runs before Saa is set, finds it empty and
                        // changes nothing; the second call, after Saa, fills Jäl.
                        this.LaskeRivi(Index, this.ValiSoluja);
                        this.Ruutu.Rows[Index].Cells[0].Value = "G";
                        this.Ruutu.Rows[Index].Cells[1].Value = P.AHFGP() - Ottelio;
                        // For goalies the Min column shows IRPC. The same value, parsed with en-US
                        // culture, goes into ArrayMPro for choosing the backup below.
                        this.Ruutu.Rows[Index].Cells[3].Value = P.IRPC;
                        this.LaskeRivi(Index, this.ValiSoluja);

                        System.Globalization.CultureInfo cis = new System.Globalization.CultureInfo("en-US");
                        ArrayMPro.Add(Convert.ToDouble(P.IRPC, cis));

                        Color VariKohtaMH = new Color();
                        Color VariKohtaMA = new Color();
                        Color VariOtsikko = new Color();
                        if (Maksimi)
                        {
                            VariKohtaMH = this.VariGH;
                            VariKohtaMA = this.VariGA;
                            VariOtsikko = this.VariGO;
                        }
                        else
                        {
                            VariKohtaMH = this.VariGHalt;
                            VariKohtaMA = this.VariGAalt;
                            VariOtsikko = this.VariGOalt;
                        }

                        Maksimi = !Maksimi;

                        for (int j = 0; j < this.Ruutu.ColumnCount - this.ValiSoluja; j++)
                        {
                            if ((bool)KoltiVieras[j])
                            {
                                this.Ruutu.Rows[Index].Cells[j + this.ValiSoluja].Style.BackColor = VariKohtaMH;
                            }
                            else
                            {
                                this.Ruutu.Rows[Index].Cells[j + this.ValiSoluja].Style.BackColor = VariKohtaMA;
                            }
                        }

                        for (int j = 0; j < this.ValiSoluja; j++)
                        {
                            this.Ruutu.Rows[Index].Cells[j].Style.BackColor = VariOtsikko;
                        }
                        this.Ruutu.Rows[Index].HeaderCell.Style.BackColor = VariOtsikko;
                    }

                    this.Ruutu.RowCount = this.Ruutu.RowCount + 1;
                    Index = Index + 1;

                    this.Ruutu.Rows[Index].HeaderCell.Value = "Maalivahteja";
                    this.Ruutu.Rows[Index].ReadOnly = true;

                    // Last row of the grid; goalie rows are those between RiviF + 1 and this
                    // index.
                    this.RiviG = Index;
                    #endregion

                    // Freezing column 3 also freezes the columns to its left, so all four info
                    // columns stay in view while the game columns scroll.
                    this.Ruutu.Columns[this.ValiSoluja - 1].Frozen = true;
                    this.Ruutu.Columns[0].Width = 50;
                    this.Ruutu.Columns[1].Width = 50;
                    this.Ruutu.Columns[2].Width = 50;                   
                    this.Ruutu.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.AutoSizeToAllHeaders;
                    this.Ruutu.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;
                    // Fills every game column's count rows and colours. The row argument is
                    // ignored by LaskeSarake.
                    for (int j = this.ValiSoluja; j < this.Ruutu.ColumnCount; j++)
                    {
                        this.LaskeSarake(this.RiviD - 1, j);
                    }
                    this.Ruutu.Columns[0].Name = "Pos";
                    this.Ruutu.Columns[1].Name = "Saa";
                    this.Ruutu.Columns[2].Name = "Jäl";
                    this.Ruutu.Columns[3].Name = "Min";
                    // Final info column widths are Pos 45, Saa 30, Jäl 30 and Min 45; the widths
                    // of 50 set above are overwritten. All four columns are made read-only.
                    for (int j = 0; j < this.ValiSoluja; j++)
                    {
                        this.Ruutu.Columns[j].Width = 30;
                        this.Ruutu.Columns[j].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                        this.Ruutu.Columns[j].HeaderCell.Style.Alignment = DataGridViewContentAlignment.BottomCenter;
                        this.Ruutu.Columns[j].ReadOnly = true;
                    }

                    this.Ruutu.Columns[0].Width = 45;
                    this.Ruutu.Columns[3].Width = 45;

                    // Played-game columns are made read-only and grey with black text in every
                    // row, summary rows included.
                    for (int i = 0; i < this.LukittavatSarakkeet.Count; i++)
                    {
                        this.Ruutu.Columns[(int)this.LukittavatSarakkeet[i]].ReadOnly = true;
                    }

                    for (int i = 0; i < this.Ruutu.RowCount; i++)
                    {
                        for (int j = 0; j < this.LukittavatSarakkeet.Count; j++)
                        {
                            this.Ruutu.Rows[i].Cells[(int)this.LukittavatSarakkeet[j]].Style.BackColor = Color.LightGray;
                            this.Ruutu.Rows[i].Cells[(int)this.LukittavatSarakkeet[j]].Style.ForeColor = Color.Black;
                        }
                    }

                    // Sorting is turned off because the row order must hold for RiviD, RiviF and
                    // RiviG to stay valid.
                    for (int j = 0; j < this.Ruutu.ColumnCount; j++)
                    {
                        this.Ruutu.Columns[j].SortMode = DataGridViewColumnSortMode.NotSortable;
                    }

                    // Derives each game's lineup from the pre-marked cells: the names of marked
                    // skaters, the last marked goalie as starter, and the other goalie with the
                    // highest IRPC above 0 as backup. A saved plan loaded afterwards replaces
                    // these lineups.
                    for (int i = 0; i < this.PelienKoksutTal.Count; i++)
                    {
                        int RuudukkoI = i + this.ValiSoluja;
                        ArrayList Paakoja = new ArrayList();

                        for (int j = 0; j < ArrayMPaikat.Count; j++)
                        {
                            int pj = (int)ArrayMPaikat[j];
                            if (this.Ruutu.Rows[pj].Cells[RuudukkoI].Value != null)
                            {
                                Paakoja.Add(ArrayPaikat[j]);
                            }
                        }
                        ((Tallennuskokoonpanot)this.PelienKoksutTal[i]).Pelaajat = Paakoja;

                        for (int j = 0; j < ArrayMVkpplPaikat.Count; j++)
                        {
                            int pior = (int)ArrayMVkpplPaikat[j];
                            if (this.Ruutu.Rows[pior].Cells[RuudukkoI].Value != null)
                            {
                                ((Tallennuskokoonpanot)this.PelienKoksutTal[i]).AloittavaMaalivahti = (string)ArrayMVkppl[j];
                            }
                        }

                        double ArvoMax = 0;
                        for (int j = 0; j < ArrayMPro.Count; j++)
                        {
                            if ((double)ArrayMPro[j] > ArvoMax && (string)ArrayMVkppl[j] != ((Tallennuskokoonpanot)this.PelienKoksutTal[i]).AloittavaMaalivahti)
                            {
                                ArvoMax = (double)ArrayMPro[j];
                                ((Tallennuskokoonpanot)this.PelienKoksutTal[i]).VaraMaalivahti = (string)ArrayMVkppl[j];
                            }
                        }
                    }
                    // Edits by the user are handled again from here on.
                    this.MuokkausMoodi = true;
                }
            }
        }

        /// <summary>
        /// Wired in InitializeComponent to the Click event of Nappi_Rivit ("Palauta rivit"). After
        /// confirmation it sets every row to height 22, and through Ruutu_RowHeightChanged this
        /// shows any rows that were hidden.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            if (Joukkuelista.SelectedIndex != -1)
            {
                ValitusOKCancel Ok = new ValitusOKCancel("Rivien korkeuden muutos", "Tämä palauttaa kaikki rivit näkyviin & oletuskorkeudet. Ok?");
                Ok.ShowDialog();
                if (Ok.DialogResult == DialogResult.OK)
                {
                    for (int i = 0; i < this.Ruutu.Rows.Count; i++)
                    {
                        this.Ruutu.Rows[i].Height = 22;
                    }
                }
                Ok.Dispose();
            }
        }

        /// <summary>
        /// base.Dispose also raises Disposed, so if FormClosing did not run first, the save prompt
        /// in PeluutusTaulukko_Disposed is shown during disposal.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the toolbar panel above the grid. It sets the defaults used elsewhere: 19 for
        /// the K.pelaajia box read by LaskeSarake and 30 for the column width box. It wires
        /// Nappi_Rivit to button1_Click. Grid cells are centred with format "N0" and a null
        /// NullValue, so empty cells stay blank.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PeluutusTaulukko));
            this.Joukkuelista = new System.Windows.Forms.ComboBox();
            this.Nappi_Tallenna = new System.Windows.Forms.Button();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.button1 = new System.Windows.Forms.Button();
            this.Nappi_Rivit = new System.Windows.Forms.Button();
            this.Nappi_Tyhjenna = new System.Windows.Forms.Button();
            this.Nappi_Lataa = new System.Windows.Forms.Button();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.SarakeLeveysVal = new System.Windows.Forms.NumericUpDown();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.KenttapelaajiaSaaOlla = new System.Windows.Forms.NumericUpDown();
            this.KausiLaatikko = new System.Windows.Forms.NumericUpDown();
            this.textBox3 = new System.Windows.Forms.TextBox();
            this.KausiTeksti = new System.Windows.Forms.TextBox();
            this.Nappi_PerusKentat = new System.Windows.Forms.Button();
            this.Ruutu = new System.Windows.Forms.DataGridView();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SarakeLeveysVal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.KenttapelaajiaSaaOlla)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.KausiLaatikko)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Ruutu)).BeginInit();
            this.SuspendLayout();
            // 
            // Joukkuelista
            // 
            this.Joukkuelista.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.Joukkuelista.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Joukkuelista.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.Joukkuelista.FormattingEnabled = true;
            this.Joukkuelista.Location = new System.Drawing.Point(3, 3);
            this.Joukkuelista.Name = "Joukkuelista";
            this.Joukkuelista.Size = new System.Drawing.Size(186, 21);
            this.Joukkuelista.TabIndex = 1;
            // 
            // Nappi_Tallenna
            // 
            this.Nappi_Tallenna.Location = new System.Drawing.Point(361, 3);
            this.Nappi_Tallenna.Name = "Nappi_Tallenna";
            this.Nappi_Tallenna.Size = new System.Drawing.Size(73, 23);
            this.Nappi_Tallenna.TabIndex = 2;
            this.Nappi_Tallenna.Text = "Tallenna";
            this.Nappi_Tallenna.UseVisualStyleBackColor = true;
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
            this.splitContainer1.Panel1.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.splitContainer1.Panel1.Controls.Add(this.button1);
            this.splitContainer1.Panel1.Controls.Add(this.Nappi_Rivit);
            this.splitContainer1.Panel1.Controls.Add(this.Nappi_Tyhjenna);
            this.splitContainer1.Panel1.Controls.Add(this.Nappi_Lataa);
            this.splitContainer1.Panel1.Controls.Add(this.textBox1);
            this.splitContainer1.Panel1.Controls.Add(this.SarakeLeveysVal);
            this.splitContainer1.Panel1.Controls.Add(this.textBox2);
            this.splitContainer1.Panel1.Controls.Add(this.KenttapelaajiaSaaOlla);
            this.splitContainer1.Panel1.Controls.Add(this.KausiLaatikko);
            this.splitContainer1.Panel1.Controls.Add(this.textBox3);
            this.splitContainer1.Panel1.Controls.Add(this.KausiTeksti);
            this.splitContainer1.Panel1.Controls.Add(this.Nappi_PerusKentat);
            this.splitContainer1.Panel1.Controls.Add(this.Joukkuelista);
            this.splitContainer1.Panel1.Controls.Add(this.Nappi_Tallenna);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.Ruutu);
            this.splitContainer1.Size = new System.Drawing.Size(1102, 764);
            this.splitContainer1.SplitterDistance = 30;
            this.splitContainer1.TabIndex = 3;
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(278, 3);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(77, 23);
            this.button1.TabIndex = 70;
            this.button1.Text = "Perus. Vieras";
            this.button1.UseVisualStyleBackColor = true;
            // 
            // Nappi_Rivit
            // 
            this.Nappi_Rivit.Location = new System.Drawing.Point(570, 3);
            this.Nappi_Rivit.Name = "Nappi_Rivit";
            this.Nappi_Rivit.Size = new System.Drawing.Size(73, 23);
            this.Nappi_Rivit.TabIndex = 69;
            this.Nappi_Rivit.Text = "Palauta rivit";
            this.Nappi_Rivit.UseVisualStyleBackColor = true;
            this.Nappi_Rivit.Click += new System.EventHandler(this.button1_Click);
            // 
            // Nappi_Tyhjenna
            // 
            this.Nappi_Tyhjenna.Location = new System.Drawing.Point(491, 3);
            this.Nappi_Tyhjenna.Name = "Nappi_Tyhjenna";
            this.Nappi_Tyhjenna.Size = new System.Drawing.Size(73, 23);
            this.Nappi_Tyhjenna.TabIndex = 68;
            this.Nappi_Tyhjenna.Text = "Tyhjennä";
            this.Nappi_Tyhjenna.UseVisualStyleBackColor = true;
            // 
            // Nappi_Lataa
            // 
            this.Nappi_Lataa.Location = new System.Drawing.Point(440, 3);
            this.Nappi_Lataa.Name = "Nappi_Lataa";
            this.Nappi_Lataa.Size = new System.Drawing.Size(45, 23);
            this.Nappi_Lataa.TabIndex = 67;
            this.Nappi_Lataa.Text = "Lataa";
            this.Nappi_Lataa.UseVisualStyleBackColor = true;
            // 
            // textBox1
            // 
            this.textBox1.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.textBox1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox1.Location = new System.Drawing.Point(649, 7);
            this.textBox1.Name = "textBox1";
            this.textBox1.ReadOnly = true;
            this.textBox1.Size = new System.Drawing.Size(60, 14);
            this.textBox1.TabIndex = 66;
            this.textBox1.Text = "Sar. leveys";
            // 
            // SarakeLeveysVal
            // 
            this.SarakeLeveysVal.BackColor = System.Drawing.SystemColors.Window;
            this.SarakeLeveysVal.Location = new System.Drawing.Point(715, 5);
            this.SarakeLeveysVal.Name = "SarakeLeveysVal";
            this.SarakeLeveysVal.Size = new System.Drawing.Size(40, 20);
            this.SarakeLeveysVal.TabIndex = 65;
            this.SarakeLeveysVal.Value = new decimal(new int[] {
            30,
            0,
            0,
            0});
            // 
            // textBox2
            // 
            this.textBox2.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.textBox2.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox2.Location = new System.Drawing.Point(760, 7);
            this.textBox2.Name = "textBox2";
            this.textBox2.ReadOnly = true;
            this.textBox2.Size = new System.Drawing.Size(65, 14);
            this.textBox2.TabIndex = 24;
            this.textBox2.Text = "K.pelaajia:";
            // 
            // KenttapelaajiaSaaOlla
            // 
            this.KenttapelaajiaSaaOlla.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.KenttapelaajiaSaaOlla.Location = new System.Drawing.Point(826, 4);
            this.KenttapelaajiaSaaOlla.Name = "KenttapelaajiaSaaOlla";
            this.KenttapelaajiaSaaOlla.Size = new System.Drawing.Size(35, 20);
            this.KenttapelaajiaSaaOlla.TabIndex = 23;
            this.KenttapelaajiaSaaOlla.Value = new decimal(new int[] {
            19,
            0,
            0,
            0});
            // 
            // KausiLaatikko
            // 
            this.KausiLaatikko.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.KausiLaatikko.Location = new System.Drawing.Point(985, 4);
            this.KausiLaatikko.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            0});
            this.KausiLaatikko.Name = "KausiLaatikko";
            this.KausiLaatikko.Size = new System.Drawing.Size(18, 20);
            this.KausiLaatikko.TabIndex = 63;
            this.KausiLaatikko.Tag = "";
            this.KausiLaatikko.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.KausiLaatikko.Value = new decimal(new int[] {
            9999,
            0,
            0,
            0});
            // 
            // textBox3
            // 
            this.textBox3.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.textBox3.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox3.Location = new System.Drawing.Point(872, 6);
            this.textBox3.Name = "textBox3";
            this.textBox3.ReadOnly = true;
            this.textBox3.Size = new System.Drawing.Size(39, 14);
            this.textBox3.TabIndex = 62;
            this.textBox3.Text = "Kausi:";
            // 
            // KausiTeksti
            // 
            this.KausiTeksti.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.KausiTeksti.Location = new System.Drawing.Point(912, 4);
            this.KausiTeksti.Name = "KausiTeksti";
            this.KausiTeksti.Size = new System.Drawing.Size(75, 20);
            this.KausiTeksti.TabIndex = 64;
            this.KausiTeksti.Text = "2025-2026";
            this.KausiTeksti.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // Nappi_PerusKentat
            // 
            this.Nappi_PerusKentat.Location = new System.Drawing.Point(195, 3);
            this.Nappi_PerusKentat.Name = "Nappi_PerusKentat";
            this.Nappi_PerusKentat.Size = new System.Drawing.Size(77, 23);
            this.Nappi_PerusKentat.TabIndex = 3;
            this.Nappi_PerusKentat.Text = "Perus. Koti";
            this.Nappi_PerusKentat.UseVisualStyleBackColor = true;
            // 
            // Ruutu
            // 
            this.Ruutu.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.ColumnHeader;
            this.Ruutu.BackgroundColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.Ruutu.BorderStyle = System.Windows.Forms.BorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.Ruutu.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.Ruutu.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.Ruutu.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Ruutu.EnableHeadersVisualStyles = false;
            this.Ruutu.Location = new System.Drawing.Point(0, 0);
            this.Ruutu.Name = "Ruutu";
            this.Ruutu.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Ruutu.RowTemplate.DefaultCellStyle.Format = "N0";
            this.Ruutu.RowTemplate.DefaultCellStyle.NullValue = null;
            this.Ruutu.RowTemplate.DefaultCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.Ruutu.Size = new System.Drawing.Size(1102, 730);
            this.Ruutu.TabIndex = 0;
            // 
            // PeluutusTaulukko
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.ClientSize = new System.Drawing.Size(1102, 764);
            this.Controls.Add(this.splitContainer1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "PeluutusTaulukko";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Peluutustaulukko";
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.SarakeLeveysVal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.KenttapelaajiaSaaOlla)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.KausiLaatikko)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Ruutu)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
