/*
 * Handles the statistics window's menus and fills its grid. The category menu
 * Menu_JoukkueetTaiPelaajat chooses between teams, players, goalies and league level. Its handler
 * rebinds the team and view menus, leaves the paging buttons enabled only for players, and then
 * calls Menu_SelectedValueChanged, which resets paging to the first row and runs the matching fill
 * routine. For players, LyoPelaajat runs before LyoPelaajaOtsikot, which builds the headers for
 * the chosen view and copies one page of PelTaulukkoLKM rows, starting at the 1-based
 * PelTaulukkoAlku, from the matching DataTable. SaaPaivittaa is shared state that holds back
 * player refreshes while the menus are being rebound.
 */
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using Yleisfunktiot;

namespace Peli
{
    public partial class Tilastoikkuna : System.Windows.Forms.Form
    {
        /// <summary>
        /// Rebuilds Ruutu from scratch: first the columns for the view chosen in Menu_Erikois, then
        /// one page of rows. The columns are built only when a team is selected, but the row count
        /// and the page copy run either way. Views 0, 1, 2 and any other index map to Taulukko,
        /// TaulukkoErikois, TaulukkoMaalit and TaulukkoPelit. Rows are added straight from
        /// ItemArray, so each header list must keep the same count and order as its table's
        /// columns.
        /// </summary>
        private void LyoPelaajaOtsikot()
        {
            // Both rows and columns are cleared, so a view with fewer columns leaves no stale ones
            // behind.
            Ruutu.Rows.Clear();
            Ruutu.Columns.Clear();

            if (Menu_JoukkueenNimi.SelectedIndex != -1)
            {
                if (Menu_Erikois.SelectedIndex == 0)
                {
                    // General view with 18 columns, indices 0 to 17. Column 0 gets triple weight
                    // for names. Column 17 is set to 100 here and to 150 after the names, so its
                    // final weight is 150.
                    Ruutu.ColumnCount = 18;
                    Ruutu.Columns[0].FillWeight = 300;
                    Ruutu.Columns[17].FillWeight = 100;
                    int i = 0;
                    // i advances after each name, so the order of the list alone fixes each
                    // column's index. Adding or removing a name needs ColumnCount changed to
                    // match.
                    Ruutu.Columns[i].Name = "Player name"; i++;
                    Ruutu.Columns[i].Name = "Tm"; i++;
                    Ruutu.Columns[i].Name = "Pos"; i++;
                    Ruutu.Columns[i].Name = "GP"; i++;
                    Ruutu.Columns[i].Name = "G"; i++;
                    Ruutu.Columns[i].Name = "A"; i++;
                    Ruutu.Columns[i].Name = "P"; i++;
                    Ruutu.Columns[i].Name = "PIM"; i++;
                    Ruutu.Columns[i].Name = "+"; i++;
                    Ruutu.Columns[i].Name = "-"; i++;
                    Ruutu.Columns[i].Name = "+/-"; i++;
                    Ruutu.Columns[i].Name = "Shots"; i++;
                    Ruutu.Columns[i].Name = "Sh%"; i++;
                    Ruutu.Columns[i].Name = "Sh+"; i++;
                    Ruutu.Columns[i].Name = "Sh-"; i++;
                    Ruutu.Columns[i].Name = "Sh+/-"; i++;
                    Ruutu.Columns[i].Name = "IRS"; i++;
                    Ruutu.Columns[i].Name = "TOI/G"; i++;
                    Ruutu.Columns[17].FillWeight = 150;
                    Ruutu.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
                }
                else if (Menu_Erikois.SelectedIndex == 1)
                {
                    // Power-play and short-handed view, also 18 columns; here column 17 keeps
                    // weight 100.
                    Ruutu.ColumnCount = 18;
                    Ruutu.Columns[0].FillWeight = 300;
                    Ruutu.Columns[17].FillWeight = 100;
                    int i = 0;
                    Ruutu.Columns[i].Name = "Player name"; i++;
                    Ruutu.Columns[i].Name = "Tm"; i++;
                    Ruutu.Columns[i].Name = "Pos"; i++;
                    Ruutu.Columns[i].Name = "GP"; i++;
                    Ruutu.Columns[i].Name = "PPG"; i++;
                    Ruutu.Columns[i].Name = "PPA"; i++;
                    Ruutu.Columns[i].Name = "PPP"; i++;
                    Ruutu.Columns[i].Name = "PPSh"; i++;
                    Ruutu.Columns[i].Name = "PPSh%"; i++;
                    Ruutu.Columns[i].Name = "PPIRS"; i++;
                    Ruutu.Columns[i].Name = "PPTOI/G"; i++;
                    Ruutu.Columns[i].Name = "SHG"; i++;
                    Ruutu.Columns[i].Name = "SHA"; i++;
                    Ruutu.Columns[i].Name = "SHP"; i++;
                    Ruutu.Columns[i].Name = "SHSh"; i++;
                    Ruutu.Columns[i].Name = "SHSh%"; i++;
                    Ruutu.Columns[i].Name = "SHIRS"; i++;
                    Ruutu.Columns[i].Name = "SHTOI/G"; i++;
                    Ruutu.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
                }
                else if (Menu_Erikois.SelectedIndex == 2)
                {
                    // Goal-type view with 15 columns; only column 0 gets extra weight.
                    Ruutu.ColumnCount = 15;
                    Ruutu.Columns[0].FillWeight = 300;
                    int i = 0;
                    Ruutu.Columns[i].Name = "Player name"; i++;
                    Ruutu.Columns[i].Name = "Tm"; i++;
                    Ruutu.Columns[i].Name = "Pos"; i++;
                    Ruutu.Columns[i].Name = "GP"; i++;
                    Ruutu.Columns[i].Name = "G"; i++;
                    Ruutu.Columns[i].Name = "PPG"; i++;
                    Ruutu.Columns[i].Name = "SHG"; i++;
                    Ruutu.Columns[i].Name = "FG"; i++;
                    Ruutu.Columns[i].Name = "GWG"; i++;
                    Ruutu.Columns[i].Name = "GTG"; i++;
                    Ruutu.Columns[i].Name = "WGG"; i++;
                    Ruutu.Columns[i].Name = "ENG"; i++;
                    Ruutu.Columns[i].Name = "OTG"; i++;
                    Ruutu.Columns[i].Name = "PSA"; i++;
                    Ruutu.Columns[i].Name = "PSG"; i++;
                    Ruutu.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
                }
                else
                {
                    // Any other index gets the games view with 8 columns. It sizes columns to
                    // their content (AllCells) instead of filling the width, so fill weights such
                    // as column 0's 300 have no effect in this mode.
                    Ruutu.ColumnCount = 8;
                    Ruutu.Columns[0].FillWeight = 300;
                    int i = 0;
                    Ruutu.Columns[i].Name = "Player name"; i++;
                    Ruutu.Columns[i].Name = "Tm"; i++;
                    Ruutu.Columns[i].Name = "Pos"; i++;
                    Ruutu.Columns[i].Name = "NHLGP"; i++;
                    Ruutu.Columns[i].Name = "Saa pelata"; i++;
                    Ruutu.Columns[i].Name = "Pelattu"; i++;
                    Ruutu.Columns[i].Name = "Jäljellä"; i++;
                    Ruutu.Columns[i].Name = "Playoffsysteemi"; i++;
                    Ruutu.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
                }
                // Applied again after every branch, so column 0 ends with weight 300 whichever
                // view was built.
                Ruutu.Columns[0].FillWeight = 300;
            }
            
            // PelTaulukkoPit is the row count of the current view's table. It bounds the page copy
            // below and is set even when no team is selected.
            if (Menu_Erikois.SelectedIndex == 0)
            {
                PelTaulukkoPit = Taulukko.Rows.Count;
            }
            else if (Menu_Erikois.SelectedIndex == 1)
            {
                PelTaulukkoPit = TaulukkoErikois.Rows.Count;
            }
            else if (Menu_Erikois.SelectedIndex == 2)
            {
                PelTaulukkoPit = TaulukkoMaalit.Rows.Count;
            }
            else
            {
                PelTaulukkoPit = TaulukkoPelit.Rows.Count;
            }

            // Copies up to PelTaulukkoLKM rows. PelTaulukkoAlku is 1-based, hence the -1 on the
            // index. Example: with Alku 21, LKM 20 and 30 rows in the table, table rows 20 to 29
            // (ranks 21 to 30) are added, so this last page shows 10 rows.
            for (int i = 0; i < PelTaulukkoLKM; i++)
            {
                if (PelTaulukkoAlku + i <= PelTaulukkoPit)
                {
                    if (Menu_Erikois.SelectedIndex == 0)
                    {
                        // ToTable turns the DefaultView, with its sort and filter, into a new
                        // table, and that table replaces Taulukko. The row picked by index
                        // therefore follows the view's order. The other three branches do the same
                        // with their own tables.
                        DataView TauluView = Taulukko.DefaultView;
                        Taulukko = TauluView.ToTable();
                        Ruutu.Rows.Add(Taulukko.Rows[PelTaulukkoAlku + i - 1].ItemArray);
                    }
                    else if (Menu_Erikois.SelectedIndex == 1)
                    {
                        DataView TauluView = TaulukkoErikois.DefaultView;
                        TaulukkoErikois = TauluView.ToTable();
                        Ruutu.Rows.Add(TaulukkoErikois.Rows[PelTaulukkoAlku + i - 1].ItemArray);
                    }
                    else if (Menu_Erikois.SelectedIndex == 2)
                    {
                        DataView TauluView = TaulukkoMaalit.DefaultView;
                        TaulukkoMaalit = TauluView.ToTable();
                        Ruutu.Rows.Add(TaulukkoMaalit.Rows[PelTaulukkoAlku + i - 1].ItemArray);
                    }
                    else
                    {
                        DataView TauluView = TaulukkoPelit.DefaultView;
                        TaulukkoPelit = TauluView.ToTable();
                        Ruutu.Rows.Add(TaulukkoPelit.Rows[PelTaulukkoAlku + i - 1].ItemArray);
                    }
                }
            }

            // Row headers show the absolute rank, not the position on the page: with Alku 21 the
            // first grid row is labelled 21. The bound check matches the one in the copy loop, so
            // each added row gets a label.
            for (int i = 0; i < Ruutu.RowCount; i++)
            {
                if (PelTaulukkoAlku + i <= PelTaulukkoPit)
                {
                    Ruutu.Rows[i].HeaderCell.Value = (PelTaulukkoAlku + i).ToString();
                }
            }
            // Fixed width for the rank labels in the header column.
            Ruutu.RowHeadersWidth = 50;
        }

        /// <summary>
        /// Handler for the category menu: index 0 is teams, 1 players, 2 goalies and 3 league
        /// level. Each branch replaces the items of Menu_JoukkueenNimi and the view list in
        /// Menu_Erikois, and then the grid is refreshed.
        /// </summary>
        private void Menu_JoukkueTaiPelaaja(object sender, EventArgs e)
        {
            if (Menu_JoukkueetTaiPelaajat.SelectedIndex == 0)
            {
                // For teams, the first menu offers "Kaikki" and the three conference names instead
                // of team names.
                ArrayList dowload = new ArrayList();
                dowload.Add("Kaikki");
                dowload.Add("Western");
                dowload.Add("Central");
                dowload.Add("Eastern");
                Menu_JoukkueenNimi.DataSource = dowload;
                
                ArrayList dowload3 = new ArrayList();
                dowload3.Add("Sarjataulukko");
                dowload3.Add("Erikoistilanteet");
                dowload3.Add("Maalit ja vedot");
                dowload3.Add("Pelien maalit");
                dowload3.Add("Pelien vedot");
                dowload3.Add("Pelien vaaralliset");
                // "Taulukko" is added only for game types 1 and 2. That makes it the seventh item,
                // index 6, which is selected after the refresh at the end of this method.
                if (Menu_PelinTyyppi.SelectedIndex == 1 || Menu_PelinTyyppi.SelectedIndex == 2)
                {
                    dowload3.Add("Taulukko");
                }
                Menu_Erikois.DataSource = dowload3;

                // Paging is turned off for teams; only the players branch enables these buttons.
                NappiForward.Enabled = false;
                NappiBack.Enabled = false;
            }
            else if (Menu_JoukkueetTaiPelaajat.SelectedIndex == 1)
            {

                // Rebinding the team menu below can change its selection. While SaaPaivittaa is
                // false, Menu_SelectedValueChanged does not run LyoPelaajat and LyoPelaajaOtsikot,
                // so the player grid is not rebuilt from half-rebound menus.
                SaaPaivittaa = false;

                // Each entry is cast to Joukkue as it is copied in after "Kaikki"; an item of any
                // other type would throw InvalidCastException.
                ArrayList joukkuelista = Yleisfunktiot.Tiedostofunktiot.Joukkueet();//luo taulun käytössä olevista joukkueista

                //luodaan joukkothaku joukkueita varten
                ArrayList Joukkuehaku = new ArrayList();
                Joukkuehaku.Add("Kaikki");
                for (int i = 0; i < joukkuelista.Count; i++)
                {
                    Joukkuehaku.Add((Joukkue)joukkuelista[i]);
                }
                //laitetaan listaan arvot mitä halutaan katsoa
                Menu_JoukkueenNimi.DataSource = Joukkuehaku;

                //Valikon viimeinen rataformaatio
                ArrayList dowload2 = new ArrayList();
                dowload2.Add("Yleistilasto");
                dowload2.Add("Erikoistilanteet");
                dowload2.Add("Maalit");
                dowload2.Add("Pelit");
                // Set back to true before Menu_Erikois is rebound. A change raised by that rebind,
                // or the explicit call after the branches, then does refresh the player grid.
                SaaPaivittaa = true;
                Menu_Erikois.DataSource = dowload2;

                NappiForward.Enabled = true;
                NappiBack.Enabled = true;
            }
            else if (Menu_JoukkueetTaiPelaajat.SelectedIndex == 2)//maalivahdit
            {
                // Goalies get the same team list but only two views and no paging.
                ArrayList joukkuelista = Yleisfunktiot.Tiedostofunktiot.Joukkueet();
                //luodaan joukkothaku joukkueita varten
                ArrayList Joukkuehaku = new ArrayList();
                Joukkuehaku.Add("Kaikki");
                for (int i = 0; i < joukkuelista.Count; i++)
                {
                    Joukkuehaku.Add((Joukkue)joukkuelista[i]);
                }

                Menu_JoukkueenNimi.DataSource = Joukkuehaku;

                //Valikon viimeinen rataformaatio
                ArrayList dowload2 = new ArrayList();
                dowload2.Add("Yleistilasto");
                dowload2.Add("Pelit");
                Menu_Erikois.DataSource = dowload2;

                NappiForward.Enabled = false;
                NappiBack.Enabled = false;
            }
            else if(Menu_JoukkueetTaiPelaajat.SelectedIndex == 3) //sarjataso
            {
                // League level reuses the team list with a single "Pelit" view.
                ArrayList joukkuelista = Yleisfunktiot.Tiedostofunktiot.Joukkueet();
                //luodaan joukkothaku joukkueita varten
                ArrayList Joukkuehaku = new ArrayList();
                Joukkuehaku.Add("Kaikki");
                for (int i = 0; i < joukkuelista.Count; i++)
                {
                    Joukkuehaku.Add((Joukkue)joukkuelista[i]);
                }

                Menu_JoukkueenNimi.DataSource = Joukkuehaku;

                //Valikon viimeinen rataformaatio
                ArrayList dowload2 = new ArrayList();
                dowload2.Add("Pelit");
                Menu_Erikois.DataSource = dowload2;

                NappiForward.Enabled = false;
                NappiBack.Enabled = false;
            }
            // Explicit refresh after rebinding, so the grid matches the new menus whatever change
            // events the rebinding did or did not raise.
            Menu_SelectedValueChanged(sender, e);
            if (Menu_JoukkueetTaiPelaajat.SelectedIndex == 0)
            {
                if (Menu_PelinTyyppi.SelectedIndex == 1 || Menu_PelinTyyppi.SelectedIndex == 2)
                {
                    // Index 6 exists only for game types 1 and 2, so selecting it takes the team
                    // view straight to "Taulukko".
                    Menu_Erikois.SelectedIndex = 6;
                }
            }
        }

        /// <summary>
        /// The game type decides whether the team view list contains "Taulukko", so in team mode
        /// the list is rebuilt on every change. Other categories keep their lists and are only
        /// refreshed.
        /// </summary>
        private void Menu_PelinTyyppi_SelectedValueChanged(object sender, EventArgs e)
        {
            if (Menu_JoukkueetTaiPelaajat.SelectedIndex == 0)
            {
                ArrayList dowload3 = new ArrayList();
                dowload3.Add("Sarjataulukko");
                dowload3.Add("Erikoistilanteet");
                dowload3.Add("Maalit ja vedot");
                dowload3.Add("Pelien maalit");
                dowload3.Add("Pelien vedot");
                dowload3.Add("Pelien vaaralliset");
                if (Menu_PelinTyyppi.SelectedIndex == 1 || Menu_PelinTyyppi.SelectedIndex == 2)
                {
                    dowload3.Add("Taulukko");
                }
                Menu_Erikois.DataSource = dowload3;
            }
            Menu_SelectedValueChanged(sender, e);
            if (Menu_JoukkueetTaiPelaajat.SelectedIndex == 0)
            {
                if (Menu_PelinTyyppi.SelectedIndex == 1 || Menu_PelinTyyppi.SelectedIndex == 2)
                {
                    // As in the category handler: with game type 1 or 2 the team view jumps to
                    // "Taulukko" at index 6.
                    Menu_Erikois.SelectedIndex = 6;
                }
            }
        }

        /// <summary>
        /// Common refresh for every menu change: it resets paging and calls the fill routine for
        /// the current category. Players also need SaaPaivittaa to be true. Their data is loaded by
        /// LyoPelaajat before LyoPelaajaOtsikot builds the headers and copies the first page.
        /// </summary>
        private void Menu_SelectedValueChanged(object sender, EventArgs e)
        {
            // Paging restarts at rank 1 because a new filter or view can hold fewer rows than the
            // previous page start.
            PelTaulukkoAlku = 1;
            //pelaajien haku joukkuestatuksen mukaan
            if (Menu_JoukkueetTaiPelaajat.SelectedIndex == 0)
            {
                LyoJoukkueet();
            }
            else if (Menu_JoukkueetTaiPelaajat.SelectedIndex == 1)
            {
                if (SaaPaivittaa)
                {
                    LyoPelaajat();
                    LyoPelaajaOtsikot();
                }
            }
            else if (Menu_JoukkueetTaiPelaajat.SelectedIndex == 2) //maalivahdit
            {
                LyoMoket();
            }
            else if(Menu_JoukkueetTaiPelaajat.SelectedIndex == 3) //sarjataso
            {
                LyoSarjis();
            }
        }

        /// <summary>
        /// Disposes the designer's component container only when disposing is true, not from a
        /// finalizer, and then lets the base form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
