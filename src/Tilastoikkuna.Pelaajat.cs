/*
 * Fills the player statistics tables of the statistics window for one competition type, one team
 * and a set of position and venue filters. LyoPelaajat empties four DataTables and gives them
 * column schemas when the team menu has a selection. It then walks the season records of the
 * competition picked in Menu_PelinTyyppi and keeps the players that pass the team,
 * position-checkbox and home/away tests. Each kept player becomes one row in the table that
 * Menu_Erikois selects, and every cell's text stacks one line per entry of the player's combined
 * list. Finally that table is sorted by its key column and the field is replaced by the sorted
 * copy.
 */
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using System.Media;

using TableLibrary;
using Yleisfunktiot;

namespace Peli
{
    public partial class Tilastoikkuna : System.Windows.Forms.Form
    {
        /// <summary>
        /// Rebuilds everything on each call, so nothing from the previous filter survives. The
        /// controls are read directly, so the result reflects whatever the menus and checkboxes
        /// show when it runs. All four tables get their columns, but only one of them receives rows
        /// per call.
        /// </summary>
        private void LyoPelaajat()
        {
            // Columns are cleared as well as rows because the same schemas are added again below.
            // Clearing only the rows would make the second Columns.Add of a name such as Player
            // name throw a duplicate-name exception.
            Taulukko.Columns.Clear();
            Taulukko.Rows.Clear();
            TaulukkoMaalit.Rows.Clear();
            TaulukkoMaalit.Columns.Clear();
            TaulukkoPelit.Columns.Clear();
            TaulukkoPelit.Rows.Clear();
            TaulukkoErikois.Columns.Clear();
            TaulukkoErikois.Rows.Clear();
            // Schemas are only created when the team menu has some selection. At index -1 the
            // tables are left without columns.
            if (Menu_JoukkueenNimi.SelectedIndex != -1)
            {
                // Main table: scoring, plus/minus, even-strength shot differential, IRS and
                // average-time columns. Every column is typed TilastoOlio, so one cell carries
                // both its multi-line display text and the numbers passed with it.
                Taulukko.Columns.Add("Player name", typeof(TilastoOlio));
                Taulukko.Columns.Add("Tm", typeof(TilastoOlio));
                Taulukko.Columns.Add("Pos", typeof(TilastoOlio));
                Taulukko.Columns.Add("GP", typeof(TilastoOlio));
                Taulukko.Columns.Add("G", typeof(TilastoOlio));
                Taulukko.Columns.Add("A", typeof(TilastoOlio));
                Taulukko.Columns.Add("P", typeof(TilastoOlio));
                Taulukko.Columns.Add("PIM", typeof(TilastoOlio));
                Taulukko.Columns.Add("+", typeof(TilastoOlio));
                Taulukko.Columns.Add("-", typeof(TilastoOlio));
                Taulukko.Columns.Add("+/-", typeof(TilastoOlio));
                Taulukko.Columns.Add("Shots", typeof(TilastoOlio));
                Taulukko.Columns.Add("Sh%", typeof(TilastoOlio));
                Taulukko.Columns.Add("Sh+", typeof(TilastoOlio));
                Taulukko.Columns.Add("Sh-", typeof(TilastoOlio));
                Taulukko.Columns.Add("Sh+/-", typeof(TilastoOlio));
                Taulukko.Columns.Add("IRS", typeof(TilastoOlio));
                Taulukko.Columns.Add("TOI/G", typeof(TilastoOlio));
                
                // Special-teams table: the power-play columns prefixed PP, then the short-handed
                // columns prefixed SH, eighteen in all with the four identity columns.
                TaulukkoErikois.Columns.Add("Player name", typeof(TilastoOlio));
                TaulukkoErikois.Columns.Add("Tm", typeof(TilastoOlio));
                TaulukkoErikois.Columns.Add("Pos", typeof(TilastoOlio));
                TaulukkoErikois.Columns.Add("GP", typeof(TilastoOlio));
                TaulukkoErikois.Columns.Add("PPG", typeof(TilastoOlio));
                TaulukkoErikois.Columns.Add("PPA", typeof(TilastoOlio));
                TaulukkoErikois.Columns.Add("PPP", typeof(TilastoOlio));
                TaulukkoErikois.Columns.Add("PPSh", typeof(TilastoOlio));
                TaulukkoErikois.Columns.Add("PPSh%", typeof(TilastoOlio));
                TaulukkoErikois.Columns.Add("PPIRS", typeof(TilastoOlio));
                TaulukkoErikois.Columns.Add("PPTOI/G", typeof(TilastoOlio));
                TaulukkoErikois.Columns.Add("SHG", typeof(TilastoOlio));
                TaulukkoErikois.Columns.Add("SHA", typeof(TilastoOlio));
                TaulukkoErikois.Columns.Add("SHP", typeof(TilastoOlio));
                TaulukkoErikois.Columns.Add("SHSh", typeof(TilastoOlio));
                TaulukkoErikois.Columns.Add("SHSh%", typeof(TilastoOlio));
                TaulukkoErikois.Columns.Add("SHIRS", typeof(TilastoOlio));
                TaulukkoErikois.Columns.Add("SHTOI/G", typeof(TilastoOlio));

                // Goals table: the goal total, then the breakdown read from the FG, GW, GT, WG,
                // EN, OT, PS and PSG counters of each entry.
                TaulukkoMaalit.Columns.Add("Player name", typeof(TilastoOlio));
                TaulukkoMaalit.Columns.Add("Tm", typeof(TilastoOlio));
                TaulukkoMaalit.Columns.Add("Pos", typeof(TilastoOlio));
                TaulukkoMaalit.Columns.Add("GP", typeof(TilastoOlio));
                TaulukkoMaalit.Columns.Add("G", typeof(TilastoOlio));
                TaulukkoMaalit.Columns.Add("PPG", typeof(TilastoOlio));
                TaulukkoMaalit.Columns.Add("SHG", typeof(TilastoOlio));
                TaulukkoMaalit.Columns.Add("FG", typeof(TilastoOlio));
                TaulukkoMaalit.Columns.Add("GWG", typeof(TilastoOlio));
                TaulukkoMaalit.Columns.Add("GTG", typeof(TilastoOlio));
                TaulukkoMaalit.Columns.Add("WGG", typeof(TilastoOlio));
                TaulukkoMaalit.Columns.Add("ENG", typeof(TilastoOlio));
                TaulukkoMaalit.Columns.Add("OTG", typeof(TilastoOlio));
                TaulukkoMaalit.Columns.Add("PSA", typeof(TilastoOlio));
                TaulukkoMaalit.Columns.Add("PSG", typeof(TilastoOlio));

                // Games table with eight columns. The row code below fills them in a different
                // order for the playoff type.
                TaulukkoPelit.Columns.Add("Player name", typeof(TilastoOlio));
                TaulukkoPelit.Columns.Add("Tm", typeof(TilastoOlio));
                TaulukkoPelit.Columns.Add("Pos", typeof(TilastoOlio));
                TaulukkoPelit.Columns.Add("NHLGP", typeof(TilastoOlio));
                TaulukkoPelit.Columns.Add("Saa pelata", typeof(TilastoOlio));
                TaulukkoPelit.Columns.Add("Pelattu", typeof(TilastoOlio));
                TaulukkoPelit.Columns.Add("Jäljellä", typeof(TilastoOlio));
                TaulukkoPelit.Columns.Add("Playoffsysteemi", typeof(TilastoOlio));
            }
            PelaajanKausiTilasto pelaajantilasto;
            int pelaajamaara;
            // Menu_PelinTyyppi picks the competition: 0 TilastoRunkosarja, 1 TilastoPlayOff, 2
            // TilastoCUP, 3 TilastoSuperCUP, 4 TilastoAllStar. Any other index, -1 included, falls
            // through to TilastoHarjoitus. The same mapping is repeated inside the loop, so both
            // chains must change together or the count and the items would come from different
            // lists.
            if (Menu_PelinTyyppi.SelectedIndex == 0)
            {
                pelaajamaara = Tilasto.TilastoRunkosarja.PelaajienTilastot.Count;
            }
            else if (Menu_PelinTyyppi.SelectedIndex == 1)
            {
                pelaajamaara = Tilasto.TilastoPlayOff.PelaajienTilastot.Count;
            }
            else if (Menu_PelinTyyppi.SelectedIndex == 2)
            {
                pelaajamaara = Tilasto.TilastoCUP.PelaajienTilastot.Count;
            }
            else if (Menu_PelinTyyppi.SelectedIndex == 3)
            {
                pelaajamaara = Tilasto.TilastoSuperCUP.PelaajienTilastot.Count;
            }
            else if (Menu_PelinTyyppi.SelectedIndex == 4)
            {
                pelaajamaara = Tilasto.TilastoAllStar.PelaajienTilastot.Count;
            }
            else
            {
                pelaajamaara = Tilasto.TilastoHarjoitus.PelaajienTilastot.Count;
            }
            int montako = 0;
            // Visits every season record of the chosen competition by index. montako counts only
            // the rows actually added, and it later bounds the sort pass.
            for (int k = 0; k < pelaajamaara; k++)
            {
                // Each element is cast to PelaajanKausiTilasto, so any other type in these lists
                // would make the cast throw.
                if (Menu_PelinTyyppi.SelectedIndex == 0)
                {
                    pelaajantilasto = (PelaajanKausiTilasto)Tilasto.TilastoRunkosarja.PelaajienTilastot[k];
                }
                else if (Menu_PelinTyyppi.SelectedIndex == 1)
                {
                    pelaajantilasto = (PelaajanKausiTilasto)Tilasto.TilastoPlayOff.PelaajienTilastot[k];
                }
                else if (Menu_PelinTyyppi.SelectedIndex == 2)
                {
                    pelaajantilasto = (PelaajanKausiTilasto)Tilasto.TilastoCUP.PelaajienTilastot[k];
                }
                else if (Menu_PelinTyyppi.SelectedIndex == 3)
                {
                    pelaajantilasto = (PelaajanKausiTilasto)Tilasto.TilastoSuperCUP.PelaajienTilastot[k];
                }
                else if (Menu_PelinTyyppi.SelectedIndex == 4)
                {
                    pelaajantilasto = (PelaajanKausiTilasto)Tilasto.TilastoAllStar.PelaajienTilastot[k];
                }
                else
                {
                    pelaajantilasto = (PelaajanKausiTilasto)Tilasto.TilastoHarjoitus.PelaajienTilastot[k];
                }
                Joukkue joukkue;
                // Index 0 of the team menu lets every player through, because the comparison is
                // short-circuited. In that case the freshly made Joukkue is never used. Above 0,
                // the selected item is cast to Joukkue and its JoukkueenNimi() is compared with
                // the player's NykyinenJoukkue. A player is therefore listed under the team he
                // belongs to now, even when other lines of his row name earlier teams.
                if (Menu_JoukkueenNimi.SelectedIndex > 0)
                {
                    joukkue = (Joukkue)Menu_JoukkueenNimi.SelectedItem;
                }
                else
                {
                    joukkue = new Joukkue();
                }
                if (Menu_JoukkueenNimi.SelectedIndex == 0 || joukkue.JoukkueenNimi() ==
                    pelaajantilasto.NykyinenJoukkue.JoukkueenNimi())
                {
                    // Position text: any of LW, C or RW gives F, that plus D gives F/D, and D
                    // alone gives D. The local D flag used by the checkbox filter is only raised
                    // in the D-only branch. A player flagged C and D shows as F/D and is included
                    // through Ruksi_C; with only Ruksi_D ticked he is left out.
                    string pos = "";
                    bool D = false;
                    bool LW = false;
                    bool C = false;
                    bool RW = false;
                    if (pelaajantilasto.LW)
                    {
                        LW = true;
                    }
                    if (pelaajantilasto.C)
                    {
                        C = true;
                    }
                    if (pelaajantilasto.RW)
                    {
                        RW = true;
                    }
                    if (pelaajantilasto.LW || pelaajantilasto.C || pelaajantilasto.RW)
                    {
                        if (pelaajantilasto.D)
                        {
                            pos = "F/D";
                        }
                        else
                        {
                            pos = "F";
                        }
                    }
                    else if (pelaajantilasto.D)
                    {
                        pos = "D";
                        D = true;
                    }
                    // A player is kept when at least one of his raised flags has its checkbox
                    // ticked. A player with no position flag at all never passes.
                    bool pelaaja = false;
                    if (LW && Ruksi_L.Checked)
                    {
                        pelaaja = true;
                    }
                    if (C && Ruksi_C.Checked)
                    {
                        pelaaja = true;
                    }
                    if (RW && Ruksi_R.Checked)
                    {
                        pelaaja = true;
                    }
                    if (D && Ruksi_D.Checked)
                    {
                        pelaaja = true;
                    }
                    // Runs for every team-matched player, before the position result is looked at,
                    // and before YhteisTilasto, KotiYhteisTilasto and VierasYhteisTilasto are
                    // counted just below.
                    pelaajantilasto.TeeYhteisTilasto();
                    if (pelaaja)
                    {
                        // && binds tighter than ||, so each venue button is paired with its own
                        // list, and the player needs at least one entry in the list for the chosen
                        // venue. Kaikki admits him even with empty lists, which yields a row built
                        // only from the zero defaults that follow.
                        if (HomeJaAway.Checked && pelaajantilasto.YhteisTilasto.Count > 0
                            || Home.Checked && pelaajantilasto.KotiYhteisTilasto.Count > 0
                            || Away.Checked && pelaajantilasto.VierasYhteisTilasto.Count > 0
                            || Kaikki.Checked)
                        {
                            // Every Menu_Erikois branch below adds exactly one row, so montako
                            // ends equal to the row count of the active table.
                            montako++;
                            // nimet and pelatytJoukkueet stay single-line and are passed as the
                            // second TilastoOlio argument. The POS variants and the other strings
                            // grow one line per extra entry in the loop further down.
                            string nimet = pelaajantilasto.LastName + ", " + pelaajantilasto.FirstName;
                            string nimetPOS = pelaajantilasto.LastName + ", " + pelaajantilasto.FirstName;
                            string pelatytJoukkueet = pelaajantilasto.NykyinenJoukkue.Lyhytnimi;
                            string pelatytJoukkueetPOS = pelaajantilasto.NykyinenJoukkue.Lyhytnimi;
                            string poss = pos;
                            // Every counter starts at 0 and its text at "0", so a player admitted
                            // through Kaikki still gets a full row. Each int/string pair is
                            // updated together below. The int keeps the value of the last entry,
                            // and the string collects all the lines.
                            int maara = 0;
                            string gp = maara.ToString();
                            int maarol = 0;
                            string goal = maarol.ToString();
                            int maarois = 0;
                            string assist = maarois.ToString();
                            int maaropt = 0;
                            string points = maaropt.ToString();
                            int maarojoro = 0;
                            string pim = maarojoro.ToString();
                            int maarojoro0 = 0;
                            string plus = maarojoro0.ToString();
                            int maarojoro1 = 0;
                            string minus = maarojoro1.ToString();
                            int maarojoro2 = 0;
                            string plusminus = maarojoro2.ToString();
                            int maarojoro3 = 0;
                            string ppg = maarojoro3.ToString();
                            int maarojoro4 = 0;
                            string ppa = maarojoro4.ToString();
                            int maarojoro7 = 0;
                            string sha = maarojoro7.ToString();
                            int maarojoro5 = 0;
                            string ppp = maarojoro5.ToString();
                            // maarolPPptotNote holds the games still available. It starts as
                            // SaaPelata, and once entries exist it becomes SaaPelata minus games
                            // played; for example, 82 allowed and 60 played leaves 22.
                            int saapelata = pelaajantilasto.SaaPelata;
                            int maarolPPptotNote = saapelata;
                            int nhlgp = pelaajantilasto.NHLGP;
                            // The PlayOffSysteemi only receives NHLGP here. Its ToString() text
                            // fills the system cell of the games table.
                            PlayOffSysteemi systeemi = new PlayOffSysteemi();
                            systeemi.GP = nhlgp;
                            int maarojoro11 = 0;
                            string plusshotsEV = maarojoro11.ToString();
                            int maarojoro12 = 0;
                            string minusshotsEV = maarojoro12.ToString();
                            int maarojoro13 = 0;
                            string plusminusshotsEV = maarojoro13.ToString();
                            int maarojoro14 = 0;
                            string plusshotsPP = maarojoro14.ToString();
                            int maarojoro15 = 0;
                            string minusshotsPP = maarojoro15.ToString();
                            int maarojoro16 = 0;
                            string plusminusshotsPP = maarojoro16.ToString();
                            int maarojoro17 = 0;
                            string plusshotsSH = maarojoro17.ToString();
                            int maarojoro18 = 0;
                            string minusshotsSH = maarojoro18.ToString();
                            int maarojoro19 = 0;
                            string plusminusshotsSH = maarojoro19.ToString();
                            int maarojoro20 = 0;
                            string IRppshots = maarojoro20.ToString();
                            int maarojoro21 = 0;
                            string IRshshots = maarojoro21.ToString();
                            int maarojoro6 = 0;
                            string shg = maarojoro6.ToString();
                            int maarojoro8 = 0;
                            string shp = maarojoro8.ToString();
                            int maarojoro25 = 0;
                            string FG = maarojoro25.ToString();
                            int maarojoro26 = 0;
                            string GW = maarojoro26.ToString();
                            int maarojoro27 = 0;
                            string GT = maarojoro27.ToString();
                            int maarojoro28 = 0;
                            string WG = maarojoro28.ToString();
                            int maarojoro29 = 0;
                            string EN = maarojoro29.ToString();
                            int maarojoro30 = 0;
                            string OT = maarojoro30.ToString();
                            int maarojoro31 = 0;
                            string PS = maarojoro31.ToString();
                            int maarojoro32 = 0;
                            string PSG = maarojoro32.ToString();
                            int maarosh = 0;
                            string sh = maarosh.ToString();
                            int maarojoro9 = 0;
                            string ppshots = maarojoro9.ToString();
                            int maarojoro10 = 0;
                            string shshots = maarojoro10.ToString();
                            int maarosh4 = 0;
                            string IRsh = maarosh4.ToString();
                            // Times start as zero formatted through Aika, and the three
                            // percentages start at 0. A player without shots of a kind keeps that
                            // 0.
                            decimal tot = 0.0m;
                            string toi = new Aika(0.0m,false).Teksti();
                            decimal pptot = 0.0m;
                            string pptoi = new Aika(0.0m, false).Teksti();
                            decimal shtot = 0.0m;
                            string shtoi = new Aika(0.0m, false).Teksti();
                            decimal shpros = 0.0m;
                            string GperSh = shpros.ToString();
                            decimal PPpros = 0.0m;
                            string PPGperSh = PPpros.ToString();
                            decimal SHpros = 0.0m;
                            string SHGperSh = SHpros.ToString();
                            // Same venue test as above without Kaikki. Only a player with an entry
                            // in the list for the chosen venue reads real values here.
                            if (HomeJaAway.Checked && pelaajantilasto.YhteisTilasto.Count > 0
                                || Home.Checked && pelaajantilasto.KotiYhteisTilasto.Count > 0
                                || Away.Checked && pelaajantilasto.VierasYhteisTilasto.Count > 0)
                            {
                                // The last entry of the chosen list supplies the first line of
                                // every cell and all the numbers passed to TilastoOlio.
                                // YhteisTilasto is read by default and replaced when Home or Away
                                // is checked.
                                PelaajanPeliTilasto pelaajanpelitilasto = (PelaajanPeliTilasto)pelaajantilasto.YhteisTilasto[pelaajantilasto.YhteisTilasto.Count - 1];
                                if (Home.Checked)
                                {
                                    pelaajanpelitilasto = (PelaajanPeliTilasto)pelaajantilasto.KotiYhteisTilasto[pelaajantilasto.KotiYhteisTilasto.Count - 1];
                                }
                                else if (Away.Checked)
                                {
                                    pelaajanpelitilasto = (PelaajanPeliTilasto)pelaajantilasto.VierasYhteisTilasto[pelaajantilasto.VierasYhteisTilasto.Count - 1];
                                }
                                // The Tm column's first line is the team on this last entry, which
                                // can differ from the NykyinenJoukkue used by the team filter.
                                pelatytJoukkueet = pelaajanpelitilasto.Joukkueessa.Lyhytnimi;
                                pelatytJoukkueetPOS = pelaajanpelitilasto.Joukkueessa.Lyhytnimi;
                                maara = pelaajanpelitilasto.GP;
                                gp = maara.ToString();
                                maarol = pelaajanpelitilasto.G;
                                goal = maarol.ToString();
                                maarois = pelaajanpelitilasto.A;
                                assist = maarois.ToString();
                                // Points and plus/minus are derived rather than read. For example,
                                // G 12 and A 18 give P 30, and Plus 25 with Miinus 31 gives -6.
                                maaropt = pelaajanpelitilasto.G + pelaajanpelitilasto.A;
                                points = maaropt.ToString();
                                maarojoro = pelaajanpelitilasto.PIM();
                                pim = maarojoro.ToString();
                                maarojoro0 = pelaajanpelitilasto.Plus;
                                plus = maarojoro0.ToString();
                                maarojoro1 = pelaajanpelitilasto.Miinus;
                                minus = maarojoro1.ToString();
                                maarojoro2 = pelaajanpelitilasto.Plus - pelaajanpelitilasto.Miinus;
                                plusminus = maarojoro2.ToString();
                                // PP and SH on the entry feed the PPG and SHG columns, and APP and
                                // ASH the matching assist columns. Their sums give PPP and SHP,
                                // for example 4 PP plus 6 APP is 10.
                                maarojoro3 = pelaajanpelitilasto.PP;
                                ppg = maarojoro3.ToString();
                                maarojoro4 = pelaajanpelitilasto.APP;
                                ppa = maarojoro4.ToString();
                                maarojoro7 = pelaajanpelitilasto.ASH;
                                sha = maarojoro7.ToString();

                                maarojoro5 = pelaajanpelitilasto.PP + pelaajanpelitilasto.APP;
                                ppp = maarojoro5.ToString();
                                // Remaining games use the GP of this last entry only, not a sum
                                // over all entries.
                                maarolPPptotNote = saapelata - maara;
                                // Shot differential per strength is ShotsPlus minus ShotsMiinus,
                                // for even strength (Tasa), power play and short-handed. For
                                // example, 140 for and 121 against gives 19.
                                maarojoro11 = pelaajanpelitilasto.ShotsPlusTasa;
                                plusshotsEV = maarojoro11.ToString();
                                maarojoro12 = pelaajanpelitilasto.ShotsMiinusTasa;
                                minusshotsEV = maarojoro12.ToString();
                                maarojoro13 = pelaajanpelitilasto.ShotsPlusTasa - pelaajanpelitilasto.ShotsMiinusTasa;
                                plusminusshotsEV = maarojoro13.ToString();
                                maarojoro14 = pelaajanpelitilasto.ShotsPlusPP;
                                plusshotsPP = maarojoro14.ToString();
                                maarojoro15 = pelaajanpelitilasto.ShotsMiinusPP;
                                minusshotsPP = maarojoro15.ToString();
                                maarojoro16 = pelaajanpelitilasto.ShotsPlusPP - pelaajanpelitilasto.ShotsMiinusPP;
                                plusminusshotsPP = maarojoro16.ToString();
                                maarojoro17 = pelaajanpelitilasto.ShotsPlusSH;
                                plusshotsSH = maarojoro17.ToString();
                                maarojoro18 = pelaajanpelitilasto.ShotsMiinusSH;
                                minusshotsSH = maarojoro18.ToString();
                                maarojoro19 = pelaajanpelitilasto.ShotsPlusSH - pelaajanpelitilasto.ShotsMiinusSH;
                                plusminusshotsSH = maarojoro19.ToString();
                                maarojoro20 = pelaajanpelitilasto.IRShotsPP;
                                IRppshots = maarojoro20.ToString();
                                maarojoro21 = pelaajanpelitilasto.IRShotsSH;
                                IRshshots = maarojoro21.ToString();
                                maarojoro6 = pelaajanpelitilasto.SH;
                                shg = maarojoro6.ToString();
                                maarojoro8 = pelaajanpelitilasto.SH + pelaajanpelitilasto.ASH;
                                shp = maarojoro8.ToString();
                                // Goal-type counters are copied one to one. GW lands in GWG, GT in
                                // GTG, WG in WGG, EN in ENG, OT in OTG and PS in PSA, while FG and
                                // PSG keep their names.
                                maarojoro25 = pelaajanpelitilasto.FG;
                                FG = maarojoro25.ToString();
                                maarojoro26 = pelaajanpelitilasto.GW;
                                GW = maarojoro26.ToString();
                                maarojoro27 = pelaajanpelitilasto.GT;
                                GT = maarojoro27.ToString();
                                maarojoro28 = pelaajanpelitilasto.WG;
                                WG = maarojoro28.ToString();
                                maarojoro29 = pelaajanpelitilasto.EN;
                                EN = maarojoro29.ToString();
                                maarojoro30 = pelaajanpelitilasto.OT;
                                OT = maarojoro30.ToString();
                                maarojoro31 = pelaajanpelitilasto.PS;
                                PS = maarojoro31.ToString();
                                maarojoro32 = pelaajanpelitilasto.PSG;
                                PSG = maarojoro32.ToString();
                                // Shots feeds the Shots column, ShotsPP the PPSh column, ShotsSH
                                // the SHSh column and IRShots the IRS column.
                                maarosh = pelaajanpelitilasto.Shots;
                                sh = maarosh.ToString();
                                maarojoro9 = pelaajanpelitilasto.ShotsPP;
                                ppshots = maarojoro9.ToString();
                                maarojoro10 = pelaajanpelitilasto.ShotsSH;
                                shshots = maarojoro10.ToString();
                                maarosh4 = pelaajanpelitilasto.IRShots;
                                IRsh = maarosh4.ToString();
                                // The average time per game is the three Ruudut totals summed and
                                // divided by this entry's GP, then formatted by Aika. The PP and
                                // SH averages divide their own totals by the same GP. With Tasa
                                // 300, PP 120 and SH 30 over 15 games, the results are 30, 8 and
                                // 2.
                                tot = (pelaajanpelitilasto.RuudutPP + pelaajanpelitilasto.RuudutSH + pelaajanpelitilasto.RuudutTasa) / maara;
                                toi = new Aika(tot,false).Teksti();
                                pptot = (pelaajanpelitilasto.RuudutPP) / maara;
                                pptoi = new Aika(pptot, false).Teksti();
                                shtot = (pelaajanpelitilasto.RuudutSH) / maara;
                                shtoi = new Aika(shtot, false).Teksti();
                                // Shooting percentage is goals over shots times 100, rounded to
                                // one decimal with Math.Round's default to-even rule. For example,
                                // 7 on 45 gives 15.555… and then 15.6, while 1 on 16 gives 6.25
                                // and then 6.2. With zero shots the guard keeps 0. ToString
                                // follows the current culture's decimal separator.
                                if (pelaajanpelitilasto.Shots > 0)
                                {
                                    shpros = Convert.ToDecimal(pelaajanpelitilasto.G) / Convert.ToDecimal(pelaajanpelitilasto.Shots);
                                    shpros = Math.Round(shpros * 100,1);
                                }
                                GperSh = shpros.ToString();
                                // The power-play percentage divides PP goals by ShotsPP, and the
                                // short-handed one divides SH by ShotsSH. Each uses the same
                                // zero-shot guard and rounding.
                                if (pelaajanpelitilasto.ShotsPP > 0)
                                {
                                    PPpros = Convert.ToDecimal(pelaajanpelitilasto.PP) / Convert.ToDecimal(pelaajanpelitilasto.ShotsPP);
                                    PPpros = Math.Round(PPpros * 100,1);
                                }
                                PPGperSh = PPpros.ToString();

                                if (pelaajanpelitilasto.ShotsSH > 0)
                                {
                                    SHpros = Convert.ToDecimal(pelaajanpelitilasto.SH) / Convert.ToDecimal(pelaajanpelitilasto.ShotsSH);
                                    SHpros = Math.Round(SHpros * 100,1);
                                }
                                SHGperSh = SHpros.ToString();
                                // BHC is picked by the same Home/Away rule as the last entry
                                // above, so the extra lines come from the same list as the first
                                // line.
                                ArrayList BHC = pelaajantilasto.YhteisTilasto;
                                if (Home.Checked)
                                {
                                    BHC = pelaajantilasto.KotiYhteisTilasto;
                                }
                                else if (Away.Checked)
                                {
                                    BHC = pelaajantilasto.VierasYhteisTilasto;
                                }
                                // Walks backwards from the second-to-last entry to index 0, adding
                                // one line per entry with Environment.NewLine. With entries A, B,
                                // C the cells read C, then B, then A, because C already gave the
                                // first line. With a single entry the loop does not run.
                                for (int monesko = BHC.Count - 2; monesko >= 0; monesko--)
                                {
                                    PelaajanPeliTilasto pelaajanpelitilasto0 = (PelaajanPeliTilasto)BHC[monesko];
                                    // The name cell only gains an empty line per entry, so the
                                    // name shows once while its line count matches the other
                                    // cells. The position text is repeated on every line.
                                    nimetPOS = nimetPOS + Environment.NewLine;
                                    pelatytJoukkueetPOS = pelatytJoukkueetPOS + Environment.NewLine + pelaajanpelitilasto0.Joukkueessa.Lyhytnimi;
                                    poss = poss + Environment.NewLine + pos;
                                    // Extra lines are text only. The numbers handed to TilastoOlio
                                    // below stay those of the last entry.
                                    gp = gp + Environment.NewLine + pelaajanpelitilasto0.GP.ToString();
                                    goal = goal + Environment.NewLine + pelaajanpelitilasto0.G.ToString();
                                    assist = assist + Environment.NewLine + pelaajanpelitilasto0.A.ToString();
                                    points = points + Environment.NewLine + (pelaajanpelitilasto0.G + pelaajanpelitilasto0.A).ToString();
                                    pim = pim + Environment.NewLine + pelaajanpelitilasto0.PIM().ToString();
                                    plus = plus + Environment.NewLine + pelaajanpelitilasto0.Plus.ToString();
                                    minus = minus + Environment.NewLine + pelaajanpelitilasto0.Miinus.ToString();
                                    plusminus = plusminus + Environment.NewLine + (pelaajanpelitilasto0.Plus - pelaajanpelitilasto0.Miinus).ToString();

                                    ppa = ppa + Environment.NewLine + pelaajanpelitilasto0.APP.ToString();
                                    sha = sha + Environment.NewLine + pelaajanpelitilasto0.ASH.ToString();
                                    plusshotsEV = plusshotsEV + Environment.NewLine + pelaajanpelitilasto0.ShotsPlusTasa.ToString();
                                    minusshotsEV = minusshotsEV + Environment.NewLine + pelaajanpelitilasto0.ShotsMiinusTasa.ToString();

                                    plusminusshotsEV = plusminusshotsEV + Environment.NewLine + (pelaajanpelitilasto0.ShotsPlusTasa - pelaajanpelitilasto0.ShotsMiinusTasa).ToString();
                                    plusshotsSH = plusshotsSH + Environment.NewLine + pelaajanpelitilasto0.ShotsPlusSH.ToString();
                                    minusshotsSH = minusshotsSH + Environment.NewLine + pelaajanpelitilasto0.ShotsPlusSH.ToString();
                                    plusminusshotsSH = plusminusshotsSH + Environment.NewLine + (pelaajanpelitilasto0.ShotsPlusSH - pelaajanpelitilasto0.ShotsMiinusSH).ToString();

                                    plusshotsPP = plusshotsPP + Environment.NewLine + pelaajanpelitilasto0.ShotsPlusPP.ToString();
                                    minusshotsPP = minusshotsPP + Environment.NewLine + pelaajanpelitilasto0.ShotsPlusPP.ToString();
                                    plusminusshotsPP = plusminusshotsPP + Environment.NewLine + (pelaajanpelitilasto0.ShotsPlusPP - pelaajanpelitilasto0.ShotsMiinusPP).ToString();
                                    ppg = ppg + Environment.NewLine + pelaajanpelitilasto0.PP.ToString();
                                    shg = shg + Environment.NewLine + pelaajanpelitilasto0.SH.ToString();
                                    ppp = ppp + Environment.NewLine + (pelaajanpelitilasto0.PP + pelaajanpelitilasto0.APP).ToString();
                                    shp = shp + Environment.NewLine + (pelaajanpelitilasto0.SH + pelaajanpelitilasto0.ASH).ToString();
                                    FG = FG + Environment.NewLine + pelaajanpelitilasto0.FG.ToString();
                                    GW = GW + Environment.NewLine + pelaajanpelitilasto0.GW.ToString();
                                    GT = GT + Environment.NewLine + pelaajanpelitilasto0.GT.ToString();
                                    WG = WG + Environment.NewLine + pelaajanpelitilasto0.WG.ToString();
                                    EN = EN + Environment.NewLine + pelaajanpelitilasto0.EN.ToString();
                                    OT = OT + Environment.NewLine + pelaajanpelitilasto0.OT.ToString();
                                    PS = PS + Environment.NewLine + pelaajanpelitilasto0.PS.ToString();
                                    PSG = PSG + Environment.NewLine + pelaajanpelitilasto0.PSG.ToString();
                                    sh = sh + Environment.NewLine + pelaajanpelitilasto0.Shots.ToString();
                                    ppshots = ppshots + Environment.NewLine + pelaajanpelitilasto0.ShotsPP.ToString();
                                    shshots = shshots + Environment.NewLine + pelaajanpelitilasto0.ShotsSH.ToString();
                                    IRsh = IRsh + Environment.NewLine + pelaajanpelitilasto0.IRShots.ToString();
                                    IRppshots = IRppshots + Environment.NewLine + pelaajanpelitilasto0.IRShotsPP.ToString();
                                    IRshshots = IRshshots + Environment.NewLine + pelaajanpelitilasto0.IRShotsSH.ToString();
                                    // Each extra line divides by that entry's own GP, unlike the
                                    // first line, which uses maara. The percentages below repeat
                                    // the zero-shot guard and the one-decimal rounding.
                                    decimal tot2 = (pelaajanpelitilasto0.RuudutPP + pelaajanpelitilasto0.RuudutSH + pelaajanpelitilasto0.RuudutTasa) / pelaajanpelitilasto0.GP;
                                    toi = toi + Environment.NewLine + new Aika(tot2,false).Teksti();
                                    decimal pptot2 = (pelaajanpelitilasto0.RuudutPP) / pelaajanpelitilasto0.GP;
                                    pptoi = pptoi + Environment.NewLine + new Aika(pptot2,false).Teksti();
                                    decimal shtot2 = (pelaajanpelitilasto0.RuudutSH) / pelaajanpelitilasto0.GP;
                                    shtoi = shtoi + Environment.NewLine + new Aika(shtot2,false).Teksti();
                                    decimal shpros2 = 0.0m;
                                    if (pelaajanpelitilasto0.Shots > 0)
                                    {
                                        shpros2 = Convert.ToDecimal(pelaajanpelitilasto0.G) / Convert.ToDecimal(pelaajanpelitilasto0.Shots);
                                        shpros2 = Math.Round(shpros2 * 100,1);
                                    }
                                    GperSh = GperSh + Environment.NewLine + shpros2.ToString();
                                    decimal PPpros2 = 0.0m;
                                    if (pelaajanpelitilasto0.ShotsPP > 0)
                                    {
                                        PPpros2 = Convert.ToDecimal(pelaajanpelitilasto0.PP) / Convert.ToDecimal(pelaajanpelitilasto0.ShotsPP);
                                        PPpros2 = Math.Round(PPpros2 * 100,1);
                                    }
                                    PPGperSh = PPGperSh + Environment.NewLine + PPpros2.ToString();
                                    decimal SHpros2 = 0.0m;
                                    if (pelaajanpelitilasto0.ShotsSH > 0)
                                    {
                                        SHpros2 = Convert.ToDecimal(pelaajanpelitilasto0.SH) / Convert.ToDecimal(pelaajanpelitilasto0.ShotsSH);
                                        SHpros2 = Math.Round(SHpros2 * 100,1);
                                    }
                                    SHGperSh = SHGperSh + Environment.NewLine + SHpros2.ToString();

                                }
                            }
                            // Menu_Erikois picks the table that gets this player's row: 0 main, 1
                            // special teams, 2 goals, anything else games. Each TilastoOlio
                            // receives the multi-line text, the column's own number from the last
                            // entry, and two more numbers from the same row.
                            if (Menu_Erikois.SelectedIndex == 0)
                            {
                                // Eighteen values for the eighteen main columns, in the same order
                                // as they were added. A reorder in one place has to be mirrored in
                                // the other. Most cells pass points and goals as their extra
                                // numbers.
                                Taulukko.Rows.Add(new object[] {
                            new TilastoOlio(nimetPOS,nimet,maaropt,maarol),
                            new TilastoOlio(pelatytJoukkueetPOS,pelatytJoukkueet,maaropt,maarol),
                            new TilastoOlio(poss,pos,maaropt,maarol),
                            new TilastoOlio(gp,maara,maarol,maarojoro),
                            new TilastoOlio(goal,maarol,maaropt,maarojoro),
                            new TilastoOlio(assist,maarois,maaropt,maarojoro),
                            new TilastoOlio(points,maaropt,maarol,maarojoro),
                            new TilastoOlio(pim,maarojoro,maaropt,maarol),
                            new TilastoOlio(plus,maarojoro0,maaropt,maarol),
                            new TilastoOlio(minus,maarojoro1,maaropt,maarol),
                            new TilastoOlio(plusminus,maarojoro2,maaropt,maarol),
                            new TilastoOlio(sh,maarosh,maaropt,maarol),
                            new TilastoOlio(GperSh,shpros,maaropt,maarol),
                            new TilastoOlio(plusshotsEV,maarojoro11,maaropt,maarol),
                            new TilastoOlio(minusshotsEV,maarojoro12,maaropt,maarol),
                            new TilastoOlio(plusminusshotsEV,maarojoro13,maaropt,maarol),
                            new TilastoOlio(IRsh,maarosh4,maaropt,maarol),
                            new TilastoOlio(toi,tot,maaropt,maarol) });
                            }
                            else if (Menu_Erikois.SelectedIndex == 1)
                            {
                                // Eighteen values for the special-teams columns. Power-play cells
                                // pass PPG and PPP as extra numbers, and short-handed cells pass
                                // SHG and SHP. The two time cells pass points and goals instead.
                                TaulukkoErikois.Rows.Add(new object[] {
                            new TilastoOlio(nimetPOS,nimet,maarojoro3,maarojoro5),
                            new TilastoOlio(pelatytJoukkueetPOS,pelatytJoukkueet,maarojoro3,maarojoro5),
                            new TilastoOlio(poss,pos,maarojoro3,maarojoro5),
                            new TilastoOlio(gp,maara,maarojoro3,maarojoro5),
                            new TilastoOlio(ppg,maarojoro3,maarojoro5,maarojoro6),
                            new TilastoOlio(ppa,maarojoro4,maarojoro5,maarojoro6),
                            new TilastoOlio(ppp,maarojoro5,maarojoro3,maarojoro6),
                            new TilastoOlio(ppshots,maarojoro9,maarojoro3,maarojoro5),
                            new TilastoOlio(PPGperSh,PPpros,maarojoro3,maarojoro5),
                            new TilastoOlio(IRppshots,maarojoro20,maarojoro3,maarojoro5),
                            new TilastoOlio(pptoi,pptot,maaropt,maarol),
                            new TilastoOlio(shg,maarojoro6,maarojoro8,maarojoro6),
                            new TilastoOlio(sha,maarojoro7,maarojoro8,maarojoro6),
                            new TilastoOlio(shp,maarojoro8,maarojoro6,maarojoro6),
                            new TilastoOlio(shshots,maarojoro10,maarojoro6,maarojoro8),
                            new TilastoOlio(SHGperSh,SHpros,maarojoro6,maarojoro8),
                            new TilastoOlio(IRshshots,maarojoro21,maarojoro6,maarojoro8),
                            new TilastoOlio(shtoi,shtot,maaropt,maarol)
                        });
                            }
                            else if (Menu_Erikois.SelectedIndex == 2)
                            {
                                // Fifteen values for the fifteen goals columns. The goal-type
                                // cells all pass points and goals as their extra numbers.
                                TaulukkoMaalit.Rows.Add(new object[] {
                            new TilastoOlio(nimetPOS,nimet,maaropt,maarol),
                            new TilastoOlio(pelatytJoukkueetPOS,pelatytJoukkueet,maaropt,maarol),
                            new TilastoOlio(poss,pos,maaropt,maarol),
                            new TilastoOlio(gp,maara,maarol,maarojoro),
                            new TilastoOlio(goal,maarol,maaropt,maarojoro),
                            new TilastoOlio(ppg,maarojoro3,maaropt,maarol),
                            new TilastoOlio(shg,maarojoro6,maaropt,maarol),
                            new TilastoOlio(FG,maarojoro25,maaropt,maarol),
                            new TilastoOlio(GW,maarojoro26,maaropt,maarol),
                            new TilastoOlio(GT,maarojoro27,maaropt,maarol),
                            new TilastoOlio(WG,maarojoro28,maaropt,maarol),
                            new TilastoOlio(EN,maarojoro29,maaropt,maarol),
                            new TilastoOlio(OT,maarojoro30,maaropt,maarol),
                            new TilastoOlio(PS,maarojoro31,maaropt,maarol),
                            new TilastoOlio(PSG,maarojoro32,maaropt,maarol)});
                            }
                            else
                            {
                                // For the playoff type (index 1), the PlayOffSysteemi text sits in
                                // the Saa pelata position and only seven values are given, so the
                                // eighth column keeps its default value. For other types, Saa
                                // pelata shows SaaPelata and the system text goes in the last
                                // column.
                                if (Menu_PelinTyyppi.SelectedIndex == 1)
                                {
                                    TaulukkoPelit.Rows.Add(new object[] {
                                        new TilastoOlio(nimetPOS,nimet,maara,nhlgp),
                                        new TilastoOlio(pelatytJoukkueetPOS,pelatytJoukkueet,maara,nhlgp),
                                        new TilastoOlio(poss,pos,maara,nhlgp),
                                        new TilastoOlio(nhlgp.ToString(),nhlgp,maara,saapelata),
                                        new TilastoOlio(systeemi.ToString(),nhlgp,maara,saapelata),
                                        new TilastoOlio(gp,maara,nhlgp,saapelata),
                                        new TilastoOlio(maarolPPptotNote.ToString(),maarolPPptotNote,maara,nhlgp)
                                    });
                                }
                                else
                                {
                                    TaulukkoPelit.Rows.Add(new object[] {
                                        new TilastoOlio(nimetPOS,nimet,maara,nhlgp),
                                        new TilastoOlio(pelatytJoukkueetPOS,pelatytJoukkueet,maara,nhlgp),
                                        new TilastoOlio(poss,pos,maara,nhlgp),
                                        new TilastoOlio(nhlgp.ToString(),nhlgp,maara,saapelata),
                                        new TilastoOlio(saapelata.ToString(),saapelata,maara,nhlgp),
                                        new TilastoOlio(gp,maara,nhlgp,saapelata),
                                        new TilastoOlio(maarolPPptotNote.ToString(),maarolPPptotNote,maara,nhlgp),
                                        new TilastoOlio(systeemi.ToString(),nhlgp,maara,saapelata)
                                    });
                                }

                               
                            }
                        }
                    }
                }
            }
            // The sort pass runs at most min(PelTaulukkoLKM, montako) times. For example,
            // PelTaulukkoLKM 25 with 10 rows added gives 10, and 0 rows added skips it, leaving
            // the table in insertion order.
            int pituus = PelTaulukkoLKM;
            if (PelTaulukkoLKM > montako)
            {
                pituus = montako;
            }
            for (int k = 0; k < pituus; k++)
            {
                // An index counts only while PelTaulukkoAlku + k stays within PelTaulukkoPit. If
                // no index passes, the table keeps insertion order; each passing index sorts the
                // active table again.
                if (PelTaulukkoAlku + k <= PelTaulukkoPit)
                {
                    // Sort key per table: P descending for the main table, PPP for special teams,
                    // G for goals, and Player name ascending for games. The order comes from how
                    // the TilastoOlio values in that column compare.
                    if (Menu_Erikois.SelectedIndex == 0)
                    {
                        DataView view = Taulukko.DefaultView;
                        view.Sort = "P DESC";
                        // ToTable returns a new sorted DataTable and the field is pointed at it,
                        // so later readers of Taulukko see the sorted copy rather than the table
                        // the rows were added to.
                        Taulukko = view.ToTable();
                        // The page itself is copied into Ruutu by LyoPelaajaOtsikot, which runs
                        // next and first gives Ruutu this view's columns.
                    }
                    else if (Menu_Erikois.SelectedIndex == 1)
                    {
                        DataView view = TaulukkoErikois.DefaultView;
                        view.Sort = "PPP DESC";
                        // Same replacement as for the main table, keyed on power-play points.
                        TaulukkoErikois = view.ToTable();
                    }
                    else if (Menu_Erikois.SelectedIndex == 2)
                    {
                        DataView view = TaulukkoMaalit.DefaultView;
                        view.Sort = "G DESC";
                        // Same replacement, keyed on goals.
                        TaulukkoMaalit = view.ToTable();
                    }
                    else
                    {
                        DataView view = TaulukkoPelit.DefaultView;
                        view.Sort = "Player name ASC";
                        // Same replacement, keyed on the name cell, whose single-line value is
                        // LastName, FirstName.
                        TaulukkoPelit = view.ToTable();
                    }
                }
            }
        }
    }
}
