/*
 * Fills the Ruutu grid with goalie statistics for the game type picked in Menu_PelinTyyppi and the
 * team picked in Menu_JoukkueenNimi. Menu_Erikois picks the layout: index 0 gives a 22-column
 * table of full goalie stats, and any other index gives a short table built from the goalie's
 * SaaPelata, NHLGP and playoff-system fields. For each goalie that passes the team filter, the
 * newest entry of YhteisTilasto fills the first line of every cell and each older entry is stacked
 * under it with newlines. Each cell holds a TilastoOlio made from that text plus numeric values.
 * Afterwards the grid is sorted, every row and column is made visible, and row headers are
 * numbered.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using TableLibrary;
using Yleisfunktiot;

namespace Peli
{
    public partial class Tilastoikkuna : Form
    {
        /// <summary>
        /// Rebuilds the grid from scratch on each call, because both rows and columns are cleared
        /// first. When no team is selected (SelectedIndex -1) no columns or rows are created, and
        /// only the closing visibility, numbering and header-width steps run, over an empty grid.
        /// </summary>
        private void LyoMoket()
        {
            Ruutu.Rows.Clear();
            Ruutu.Columns.Clear();
            if (Menu_JoukkueenNimi.SelectedIndex != -1)
            {
                // The full stats layout. ColumnCount must be set before the FillWeight lines,
                // since they index into Columns[15] and Columns[17], which exist only once there
                // are 22 columns.
                if (Menu_Erikois.SelectedIndex == 0)
                {
                    int j = 0;
                    Ruutu.ColumnCount = 22;
                    Ruutu.Columns[0].FillWeight = 300;
                    Ruutu.Columns[15].FillWeight = 150;
                    Ruutu.Columns[17].FillWeight = 100;
                    // The j++ chain names the columns in display order. The cells passed to
                    // Rows.Add in the full layout must follow this same order, and the sort later
                    // relies on column 11 being SV%.
                    Ruutu.Columns[j++].Name = "Goalie name";
                    Ruutu.Columns[j++].Name = "Tm";
                    Ruutu.Columns[j++].Name = "GP";
                    Ruutu.Columns[j++].Name = "W";
                    Ruutu.Columns[j++].Name = "L";
                    Ruutu.Columns[j++].Name = "T";
                    Ruutu.Columns[j++].Name = "OTW";
                    Ruutu.Columns[j++].Name = "OTL";
                    Ruutu.Columns[j++].Name = "SA";
                    Ruutu.Columns[j++].Name = "SV";
                    Ruutu.Columns[j++].Name = "GA";
                    Ruutu.Columns[j++].Name = "SV%";
                    Ruutu.Columns[j++].Name = "IR-SA";
                    Ruutu.Columns[j++].Name = "IRSV%";
                    Ruutu.Columns[j++].Name = "GAA";
                    Ruutu.Columns[j++].Name = "TOI";
                    Ruutu.Columns[j++].Name = "PIM";
                    Ruutu.Columns[j++].Name = "A";
                    Ruutu.Columns[j++].Name = "SO";
                    Ruutu.Columns[j++].Name = "EN";
                    Ruutu.Columns[j++].Name = "PS";
                    Ruutu.Columns[j++].Name = "PSG";
                    // Fill mode shares the grid width by FillWeight. Column 0 gets 300, column 15
                    // (TOI) 150, column 17 (A) 100, and the rest keep the default weight.
                    Ruutu.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
                }
                else
                {
                    // Game type index 1 (TilastoPlayOff) gets only four columns: name, team, NHLGP
                    // and Systeemi. All other game types get eight, adding the games-allowed,
                    // played, as-backup and remaining counts.
                    if (Menu_PelinTyyppi.SelectedIndex == 1)
                    {
                        Ruutu.ColumnCount = 4;
                    }
                    else
                    {
                        Ruutu.ColumnCount = 8;
                    }
                    Ruutu.Columns[0].FillWeight = 300;
                    int j = 0;
                    Ruutu.Columns[j++].Name = "Goalie name";
                    Ruutu.Columns[j++].Name = "Tm";
                    Ruutu.Columns[j++].Name = "NHLGP";
                    if (Menu_PelinTyyppi.SelectedIndex == 1)
                    {
                        Ruutu.Columns[j++].Name = "Systeemi";
                    }
                    else
                    {
                        Ruutu.Columns[j++].Name = "Saa pelata";
                        Ruutu.Columns[j++].Name = "Pelattu";
                        Ruutu.Columns[j++].Name = "Joista varamokkena";
                        Ruutu.Columns[j++].Name = "Jäljellä";
                        Ruutu.Columns[j++].Name = "Playoffsysteemi";
                    }
                    // AllCells sizes each column to its widest content, so multi-line cells from
                    // stacked older entries widen columns as needed.
                    Ruutu.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
                }
                int n;
                MaalivahdinKausiTilasto mt;
                // Index 0 maps to TilastoRunkosarja, 1 to TilastoPlayOff, 2 to TilastoCUP, 3 to
                // TilastoSuperCUP and 4 to TilastoAllStar. Any other index falls to
                // TilastoHarjoitus.
                if (Menu_PelinTyyppi.SelectedIndex == 0)
                {
                    n = Tilasto.TilastoRunkosarja.MaalivahtienTilastot.Count;
                }
                else if (Menu_PelinTyyppi.SelectedIndex == 1)
                {
                    n = Tilasto.TilastoPlayOff.MaalivahtienTilastot.Count;
                }
                else if (Menu_PelinTyyppi.SelectedIndex == 2)
                {
                    n = Tilasto.TilastoCUP.MaalivahtienTilastot.Count;
                }
                else if (Menu_PelinTyyppi.SelectedIndex == 3)
                {
                    n = Tilasto.TilastoSuperCUP.MaalivahtienTilastot.Count;
                }
                else if (Menu_PelinTyyppi.SelectedIndex == 4)
                {
                    n = Tilasto.TilastoAllStar.MaalivahtienTilastot.Count;
                }
                else
                {
                    n = Tilasto.TilastoHarjoitus.MaalivahtienTilastot.Count;
                }
                // The loop picks the collection again with the same index tests, so each goalie mt
                // comes from the same collection whose count set n.
                for (int i = 0; i < n; i++)
                {
                    if (Menu_PelinTyyppi.SelectedIndex == 0)
                    {
                        mt = (MaalivahdinKausiTilasto)Tilasto.TilastoRunkosarja.MaalivahtienTilastot[i];
                    }
                    else if (Menu_PelinTyyppi.SelectedIndex == 1)
                    {
                        mt = (MaalivahdinKausiTilasto)Tilasto.TilastoPlayOff.MaalivahtienTilastot[i];
                    }
                    else if (Menu_PelinTyyppi.SelectedIndex == 2)
                    {
                        mt = (MaalivahdinKausiTilasto)Tilasto.TilastoCUP.MaalivahtienTilastot[i];
                    }
                    else if (Menu_PelinTyyppi.SelectedIndex == 3)
                    {
                        mt = (MaalivahdinKausiTilasto)Tilasto.TilastoSuperCUP.MaalivahtienTilastot[i];
                    }
                    else if (Menu_PelinTyyppi.SelectedIndex == 4)
                    {
                        mt = (MaalivahdinKausiTilasto)Tilasto.TilastoAllStar.MaalivahtienTilastot[i];
                    }
                    else // Harjoituspeli
                    {
                        mt = (MaalivahdinKausiTilasto)Tilasto.TilastoHarjoitus.MaalivahtienTilastot[i];
                    }
                    Joukkue joukkue;
                    // Index 0 stands for all teams. Only a higher index is cast to Joukkue. The
                    // blank Joukkue created for index 0 is never compared, because the filter
                    // below short-circuits on SelectedIndex == 0.
                    if (Menu_JoukkueenNimi.SelectedIndex > 0)
                    {
                        joukkue = (Joukkue)Menu_JoukkueenNimi.SelectedItem;
                    }
                    else
                    {
                        joukkue = new Joukkue();
                    }
                    // The filter matches by JoukkueenNimi() against the goalie's NykyinenJoukkue.
                    // A goalie who played for the selected team but now belongs to another is left
                    // out.
                    if (Menu_JoukkueenNimi.SelectedIndex == 0 || joukkue.JoukkueenNimi() == mt.NykyinenJoukkue.JoukkueenNimi())
                    {
                        // A goalie with no YhteisTilasto entries is shown only when Kaikki is
                        // checked, and then every stat cell keeps its zero default.
                        if (mt.YhteisTilasto.Count > 0 || Kaikki.Checked)
                        {
                            // pelaajat stays a single name and is the value carried with the name
                            // cell. nimet is the displayed text and gains one blank line per older
                            // entry, so the name cell has as many lines as the stacked stat cells.
                            string pelaajat = mt.LastName + ", " + mt.FirstName;
                            string nimet = mt.LastName + ", " + mt.FirstName;
                            string joukkueet = mt.NykyinenJoukkue.Lyhytnimi;
                            string joukkueetticker = mt.NykyinenJoukkue.Lyhytnimi;
                            // Each stat keeps a numeric value for the top line and a string that
                            // grows one line per entry. Both start at zero so that a goalie
                            // without entries still gets a full row.
                            int ottelut = 0;
                            string ottelut2 = ottelut.ToString();
                            int voitot = 0;
                            string voitot2 = voitot.ToString();
                            int tappiot = 0;
                            string tappiot2 = tappiot.ToString();
                            int sl = 0;
                            string sl2 = sl.ToString();
                            int ol = 0;
                            string ol2 = ol.ToString();
                            int vl = 0;
                            string vl2 = vl.ToString();
                            int la = 0;
                            string la2 = la.ToString();
                            int mv = 0;
                            string mv2 = mv.ToString();
                            int im = 0;
                            string im2 = im.ToString();
                            decimal ip = 0;
                            string prosentti2 = ip.ToString();
                            int irsa = 0;
                            string irsa2 = irsa.ToString();
                            decimal ipm = 0;
                            string ipm2 = ipm.ToString();
                            int pim = 0;
                            string pim2 = pim.ToString();
                            int a = 0;
                            string assist = a.ToString();
                            int so = 0;
                            string so2 = so.ToString();
                            int en = 0;
                            string en2 = en.ToString();
                            int psa = 0;
                            string psa2 = psa.ToString();
                            int psga = 0;
                            string psga2 = psga.ToString();
                            decimal aika = 0;
                            string jaat = new Aika(aika, false).Teksti();
                            decimal gaa = 0;
                            string gaa2 = gaa.ToString();
                            // se, the remaining count, defaults to nh (SaaPelata) and is
                            // recomputed only when the newest entry has Ruudut above zero.
                            int nh = mt.SaaPelata;
                            int se = nh;
                            int gp = mt.NHLGP;
                            // ps carries only NHLGP, and its ToString() output is the text of the
                            // last column in both short layouts.
                            PlayOffSysteemi ps = new PlayOffSysteemi
                            {
                                GP = gp
                            };
                            int l = 0;
                            // The last element of YhteisTilasto is treated as the newest and shown
                            // on the first line. If its Ruudut is zero, the first line keeps the
                            // zero defaults and the current team, while older entries are still
                            // appended below.
                            if (mt.YhteisTilasto.Count > 0)
                            {
                                MaalivahdinPeliTilasto ptwc = (MaalivahdinPeliTilasto)mt.YhteisTilasto[mt.YhteisTilasto.Count - 1];
                                if (ptwc.Ruudut > 0)
                                {
                                    joukkueet = ptwc.Joukkueessa.Lyhytnimi;
                                    joukkueetticker = ptwc.Joukkueessa.Lyhytnimi;
                                    ottelut = ptwc.GP;
                                    ottelut2 = ottelut.ToString();
                                    l = ptwc.GPvara;
                                    voitot = ptwc.W;
                                    voitot2 = voitot.ToString();
                                    tappiot = ptwc.L;
                                    tappiot2 = tappiot.ToString();
                                    sl = ptwc.T;
                                    sl2 = sl.ToString();
                                    ol = ptwc.OTW;
                                    ol2 = ol.ToString();
                                    vl = ptwc.OTL;
                                    vl2 = vl.ToString();
                                    la = ptwc.SA;
                                    la2 = la.ToString();
                                    // Saves are derived as shots against minus goals against, not
                                    // read from a field.
                                    mv = ptwc.SA - ptwc.GA;
                                    mv2 = mv.ToString();
                                    im = ptwc.GA;
                                    im2 = im.ToString();
                                    // Worked example: SA 30, GA 3 gives mv 27, and 27 / 30 = 0.9,
                                    // rounded to 90.0. With SA 0 the percentage stays 0 and no
                                    // division happens.
                                    if (la > 0)
                                    {
                                        ip = (decimal)mv / la;
                                        ip = Math.Round(ip * 100, 1);
                                    }
                                    prosentti2 = ip.ToString();
                                    irsa = ptwc.IRSA;
                                    irsa2 = irsa.ToString();
                                    // The same formula is applied over IRSA using the total goals
                                    // against im. With IRSA 20 and GA 3: (20 - 3) / 20 = 0.85,
                                    // shown as 85.0. With IRSA 0 it stays 0.
                                    if (irsa > 0)
                                    {
                                        ipm = ((decimal)irsa - im) / irsa;
                                        ipm = Math.Round(ipm * 100, 1);
                                    }
                                    ipm2 = ipm.ToString();
                                    pim = ptwc.PIM();
                                    pim2 = pim.ToString();
                                    a = ptwc.A;
                                    assist = a.ToString();
                                    so = ptwc.SO;
                                    so2 = so.ToString();
                                    en = ptwc.EN;
                                    en2 = en.ToString();
                                    psa = ptwc.PSA;
                                    psa2 = psa.ToString();
                                    psga = ptwc.PSGA;
                                    psga2 = psga.ToString();
                                    aika = ptwc.Ruudut;
                                    jaat = new Aika(aika, false).Teksti();
                                    // GAA is GA scaled by 150 over Ruudut, rounded to two places.
                                    // For example, GA 3 with Ruudut 300 gives 3 * 0.5 = 1.50. The
                                    // enclosing Ruudut > 0 check prevents a division by zero here.
                                    gaa = im * (new decimal(150) / aika);
                                    gaa = Math.Round(gaa, 2);
                                    gaa2 = gaa.ToString();
                                    // Remaining games: games allowed minus games played, with the
                                    // GPvara games added back. For example, nh 10, GP 6 and GPvara
                                    // 2 give se 6.
                                    se = nh - ottelut + l;
                                }
                                // Walks the older entries from second-newest down to index 0, so
                                // lines run newest to oldest. This happens even when the newest
                                // entry was skipped for having zero Ruudut. Only the strings grow
                                // here; the numeric values keep the newest entry's figures.
                                for (int j = mt.YhteisTilasto.Count - 2; j >= 0; j--)
                                {
                                    MaalivahdinPeliTilasto ptw = (MaalivahdinPeliTilasto)mt.YhteisTilasto[j];
                                    nimet += Environment.NewLine;
                                    // joukkueetticker lists the team of every entry line by line,
                                    // while joukkueet keeps only the newest entry's team as the
                                    // cell value.
                                    joukkueetticker = joukkueetticker + Environment.NewLine + ptw.Joukkueessa.Lyhytnimi;
                                    ottelut2 = ottelut2 + Environment.NewLine + ptw.GP.ToString();
                                    voitot2 = voitot2 + Environment.NewLine + ptw.W.ToString();
                                    tappiot2 = tappiot2 + Environment.NewLine + ptw.L.ToString();
                                    sl2 = sl2 + Environment.NewLine + ptw.T.ToString();
                                    ol2 = ol2 + Environment.NewLine + ptw.OTW.ToString();
                                    vl2 = vl2 + Environment.NewLine + ptw.OTL.ToString();
                                    la2 = la2 + Environment.NewLine + ptw.SA.ToString();
                                    mv2 = mv2 + Environment.NewLine + (ptw.SA - ptw.GA).ToString();
                                    im2 = im2 + Environment.NewLine + ptw.GA.ToString();
                                    // Per-entry save percentage, computed like the top line but
                                    // kept local, so it adds only text.
                                    decimal p2 = 0;
                                    if (ptw.SA > 0)
                                    {
                                        p2 = (decimal)(ptw.SA - ptw.GA) / ptw.SA;
                                        p2 = Math.Round(p2 * 100, 1);
                                    }
                                    prosentti2 = prosentti2 + Environment.NewLine + p2.ToString();
                                    irsa2 = irsa2 + Environment.NewLine + ptw.IRSA.ToString();
                                    decimal ipm3 = 0;
                                    if (ptw.IRSA > 0)
                                    {
                                        ipm3 = ((decimal)ptw.IRSA - ptw.GA) / ptw.IRSA;
                                        ipm3 = Math.Round(ipm3 * 100, 1);
                                    }
                                    ipm2 = ipm2 + Environment.NewLine + ipm3.ToString();
                                    pim2 = pim2 + Environment.NewLine + ptw.PIM().ToString();
                                    assist = assist + Environment.NewLine + ptw.A.ToString();
                                    so2 = so2 + Environment.NewLine + ptw.SO.ToString();
                                    en2 = en2 + Environment.NewLine + ptw.EN.ToString();
                                    psa2 = psa2 + Environment.NewLine + ptw.PSA.ToString();
                                    psga2 = psga2 + Environment.NewLine + ptw.PSGA.ToString();
                                    jaat = jaat + Environment.NewLine + new Aika(ptw.Ruudut, false).Teksti();
                                    // Unlike the top line, an older entry with zero Ruudut is not
                                    // skipped: its GAA is set to 0 to avoid dividing by zero.
                                    decimal gaa3 = ptw.Ruudut > 0 ? ptw.GA * (new decimal(150) / ptw.Ruudut) : 0;
                                    gaa3 = Math.Round(gaa3, 2);
                                    gaa2 = gaa2 + Environment.NewLine + gaa3.ToString();
                                }
                            }
                            // Cells are added in the order of the column names above. The first
                            // value after the text is that column's top-line number. The two
                            // further values are mostly ip and voitot, except in the W cell (ip,
                            // ottelut) and the SV% cell (voitot, ottelut).
                            if (Menu_Erikois.SelectedIndex == 0)
                            {
                                Ruutu.Rows.Add(new TilastoOlio(nimet, pelaajat, ip, voitot),
                                    new TilastoOlio(joukkueetticker, joukkueet, ip, voitot),
                                    new TilastoOlio(ottelut2, ottelut, ip, voitot),
                                    new TilastoOlio(voitot2, voitot, ip, ottelut),
                                    new TilastoOlio(tappiot2, tappiot, ip, voitot),
                                    new TilastoOlio(sl2, sl, ip, voitot),
                                    new TilastoOlio(ol2, ol, ip, voitot),
                                    new TilastoOlio(vl2, vl, ip, voitot),
                                    new TilastoOlio(la2, la, ip, voitot),
                                    new TilastoOlio(mv2, mv, ip, voitot),
                                    new TilastoOlio(im2, im, ip, voitot),
                                    new TilastoOlio(prosentti2, ip, voitot, ottelut),
                                    new TilastoOlio(irsa2, irsa, ip, voitot),
                                    new TilastoOlio(ipm2, ipm, ip, voitot),
                                    new TilastoOlio(gaa2, gaa, ip, voitot),
                                    new TilastoOlio(jaat, aika, ip, voitot),
                                    new TilastoOlio(pim2, pim, ip, voitot),
                                    new TilastoOlio(assist, a, ip, voitot),
                                    new TilastoOlio(so2, so, ip, voitot),
                                    new TilastoOlio(en2, en, ip, voitot),
                                    new TilastoOlio(psa2, psa, ip, voitot),
                                    new TilastoOlio(psga2, psga, ip, voitot)
                                    );
                            }
                            else if (Menu_PelinTyyppi.SelectedIndex == 1)
                            {
                                // Four cells matching the playoff layout. Both the NHLGP and
                                // Systeemi cells carry gp as their value.
                                Ruutu.Rows.Add(new TilastoOlio(nimet, pelaajat, ottelut, gp),
                                    new TilastoOlio(joukkueetticker, joukkueet, ottelut, gp),
                                    new TilastoOlio(gp.ToString(), gp, ottelut, nh),
                                    new TilastoOlio(ps.ToString(), gp, ottelut, nh));
                            }
                            else
                            {
                                // Eight cells matching the non-playoff short layout: NHLGP, games
                                // allowed nh, played (with stacked older lines), backup games l,
                                // remaining se, and the PlayOffSysteemi text.
                                Ruutu.Rows.Add(new TilastoOlio(nimet, pelaajat, ottelut, gp),
                                    new TilastoOlio(joukkueetticker, joukkueet, ottelut, gp),
                                    new TilastoOlio(gp.ToString(), gp, ottelut, nh),
                                    new TilastoOlio(nh.ToString(), nh, ottelut, gp),
                                    new TilastoOlio(ottelut2, ottelut, gp, nh),
                                    new TilastoOlio(l.ToString(), l, ottelut, gp),
                                    new TilastoOlio(se.ToString(), se, ottelut, gp),
                                    new TilastoOlio(ps.ToString(), gp, ottelut, nh));
                            }
                        }
                    }
                }
                // The full layout sorts by column 11 (SV%) with the highest first. The short
                // layouts sort by the name column, A to Z.
                if (Menu_Erikois.SelectedIndex == 0)
                {
                    Ruutu.Sort(Ruutu.Columns[11], ListSortDirection.Descending);
                }
                else
                {
                    Ruutu.Sort(Ruutu.Columns[0], ListSortDirection.Ascending);
                }
            }
            // Every row and every column is set visible after each rebuild.
            for (int i = 0; i < Ruutu.RowCount; i++)
            {
                Ruutu.Rows[i].Visible = true;
            }
            for (int i = 0; i < Ruutu.ColumnCount; i++)
            {
                Ruutu.Columns[i].Visible = true;
            }
            // Row headers are numbered after sorting, so the numbers follow the sorted order,
            // starting at 1.
            for (int i = 0; i < Ruutu.RowCount; i++)
            {
                Ruutu.Rows[i].HeaderCell.Value = (i + 1).ToString();
            }
            // Header width is fixed at 50 after numbering, and this also applies to the empty grid
            // when no team is selected.
            Ruutu.RowHeadersWidth = 50;
        }
    }
}
