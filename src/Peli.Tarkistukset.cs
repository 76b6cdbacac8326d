/*
 * Game-flow checks for a hockey match form: ending a period, a late forced change for a trailing
 * team in period 3, line changes and timeouts at a faceoff, and releasing penalties after a
 * power-play goal. KetjujenVaihtoTarkistus drives the flow. It sets the shared flag
 * T.PitaaPompauttaa from who is on the ice, then calls MokenPoisOttoTarkistus and
 * EranLoppuTarkistus, which may also set it, and only then reads it to choose forced changes and
 * dialogs, clearing it at the end. All state lives in T and in form controls, paired per side with
 * suffixes H (home, KotiJoukkue) and V (visitors). MaaliPenaTarkistus runs separately and edits
 * the penalty stacks and their parallel list boxes after a goal.
 */
using System;
using System.Windows.Forms;

namespace Peli
{
    public partial class Peli : Form
    {
        /// <summary>
        /// Does nothing unless the period clock T.Eraruudut has reached zero. When it has, it
        /// closes the period and then either starts the next one or ends the game through
        /// LoppuTapahtumat.
        /// </summary>
        private void EranLoppuTarkistus()
        {
            if (T.Eraruudut == 0)
            {
                // Both off-zone flags are cleared, so neither carries over into the next period.
                T.OffZoneH = false;
                T.OffZoneV = false;
                BenchTarkistus();
                // PerformClick raises the Pause button's Click event, as if the user pressed it,
                // but only while the pause state is Hompantamassa.
                if (T.Pausentila == Yleisfunktiot.PausenTila.Hompantamassa)
                    Pause.PerformClick();
                TilaOnAloitus();
                SaaEdetaAutomaattisesti = false;
                // PitaaPompauttaa forces both teams to change lines at the next faceoff.
                // KetjujenVaihtoTarkistus reads it right after this method returns.
                T.PitaaPompauttaa = true;
                T.KiekollisenSaaVaihtaa = true;
                EranLoppuTilastot();
                // Periods 1 and 2 always lead into another period. From period 3 on, the score and
                // T.JatkoAjanTyyppi decide what happens.
                if (T.Era < 3)
                {
                    LisaaTeksti(Environment.NewLine + Environment.NewLine + "Erä päättyy lukemissa " + T.MaalitH.ToString() + "-" + T.MaalitV.ToString() + "." + Environment.NewLine);
                    RuutuViiva();
                    Selostusloppuun();
                    // Every player on both teams gets EraTaukoMuutokset at each intermission,
                    // after the commentary has closed the period.
                    for (int i = 0; i < T.PelaajatH.Count; i++)
                    {
                        ((Yleisfunktiot.Player)T.PelaajatH[i]).EraTaukoMuutokset();
                    }
                    for (int i = 0; i < T.PelaajatV.Count; i++)
                    {
                        ((Yleisfunktiot.Player)T.PelaajatV[i]).EraTaukoMuutokset();
                    }
                    // Era is raised before the clock and text boxes are refreshed, so EraBox shows
                    // the new period. A new period gets 50 squares, and KetjujenVaihtoTarkistus
                    // treats 50 remaining as the start of a period.
                    T.Era += 1;
                    T.Eraruudut = 50;
                    // The same clock text goes to the main form and to both lineup panels.
                    T.Kellonaika = new Yleisfunktiot.Aika(T.Eraruudut, false);
                    AikaBox.Text = T.Kellonaika.Teksti();
                    KentallisetH.AikaBox.Text = T.Kellonaika.Teksti();
                    KentallisetV.AikaBox.Text = T.Kellonaika.Teksti();
                    EraBox.Text = T.Era.ToString();
                    BenchHeitto();
                }
                else if (T.Era >= 3)
                {
                    // The game ends if the score differs, if there is no overtime, or if period 4
                    // is over under PelataanErienMukaan. Example: 2-2 after period 3 with
                    // PelataanErienMukaan gives a 12-square period 4. If it is still tied when
                    // period 4 ends, LoppuTapahtumat runs. Under PelataanRunkosarjanSaannotMukaan
                    // a tie keeps adding 50-square periods until the score differs.
                    if (T.MaalitH != T.MaalitV || T.JatkoAjanTyyppi == Yleisfunktiot.JatkoAikaTyyppi.EiJatkoAikaa ||
                       (T.Era == 4 && T.JatkoAjanTyyppi == Yleisfunktiot.JatkoAikaTyyppi.PelataanErienMukaan))
                    {
                        // Era is not incremented on this path, so the goalie rotation below sees
                        // the number of the period that just ended.
                        LoppuTapahtumat();
                    }
                    else
                    {
                        // Only the regular-season overtime type calls JatkoEraRuutuLisays on each
                        // player, and it does so before the intermission changes.
                        if (T.JatkoAjanTyyppi == Yleisfunktiot.JatkoAikaTyyppi.PelataanRunkosarjanSaannotMukaan)
                        {
                            for (int i = 0; i < T.PelaajatH.Count; i++)
                            {
                                ((Yleisfunktiot.Player)T.PelaajatH[i]).JatkoEraRuutuLisays();
                            }
                            for (int i = 0; i < T.PelaajatV.Count; i++)
                            {
                                ((Yleisfunktiot.Player)T.PelaajatV[i]).JatkoEraRuutuLisays();
                            }
                        }
                        LisaaTeksti(Environment.NewLine + Environment.NewLine + "Erä päättyy lukemissa " + T.MaalitH.ToString() + "-" + T.MaalitV.ToString() + "." + Environment.NewLine);
                        RuutuViiva();
                        Selostusloppuun();
                        for (int i = 0; i < T.PelaajatH.Count; i++)
                        {
                            ((Yleisfunktiot.Player)T.PelaajatH[i]).EraTaukoMuutokset();
                        }
                        for (int i = 0; i < T.PelaajatV.Count; i++)
                        {
                            ((Yleisfunktiot.Player)T.PelaajatV[i]).EraTaukoMuutokset();
                        }
                        // Going from period 3 into by-periods overtime gives a 12-square period.
                        // Every other overtime period gets the full 50.
                        if (T.Era == 3 && T.JatkoAjanTyyppi == Yleisfunktiot.JatkoAikaTyyppi.PelataanErienMukaan)
                        {
                            T.Eraruudut = 12;
                        }
                        else
                        {
                            T.Eraruudut = 50;
                        }
                        T.Era += 1;
                        T.Kellonaika = new Yleisfunktiot.Aika(T.Eraruudut, false);
                        AikaBox.Text = T.Kellonaika.Teksti();
                        KentallisetH.AikaBox.Text = T.Kellonaika.Teksti();
                        KentallisetV.AikaBox.Text = T.Kellonaika.Teksti();
                        EraBox.Text = T.Era.ToString();
                        BenchHeitto();
                    }
                }
                // In PeliSMVY games each team picks its goalie from the period number after the
                // increment: periods 2, 5, 8 and 11 use VaraMaalivahti, periods 3, 6, 9 and 12 use
                // KolmasMaalivahti, and all others use AloittavaMaalivahti. Example: when period 1
                // ends, Era becomes 2 and VaraMaalivahti takes over.
                if (T.Pelintyyppi == Yleisfunktiot.Pelityyppi.PeliSMVY)
                {
                    if (T.Era == 2 || T.Era == 5 || T.Era == 8 || T.Era == 11)
                    {
                        T.GH = KokoonpanoH.VaraMaalivahti;
                        T.GV = KokoonpanoV.VaraMaalivahti;
                    }
                    else if (T.Era == 3 || T.Era == 6 || T.Era == 9 || T.Era == 12)
                    {
                        T.GH = KokoonpanoH.KolmasMaalivahti;
                        T.GV = KokoonpanoV.KolmasMaalivahti;
                    }
                    else
                    {
                        T.GH = KokoonpanoH.AloittavaMaalivahti;
                        T.GV = KokoonpanoV.AloittavaMaalivahti;
                    }
                    // Each goalie menu is rebuilt by removing item 0 and appending the new goalie.
                    // If the menu held one item, the new goalie is now at index 0, which
                    // SelectedIndex then selects. The same steps repeat for both main menus and
                    // both lineup panels.
                    GHmenu.Items.RemoveAt(0);
                    GHmenu.Items.Add(T.GH);
                    GHmenu.SelectedIndex = 0;
                    GVmenu.Items.RemoveAt(0);
                    GVmenu.Items.Add(T.GV);
                    GVmenu.SelectedIndex = 0;
                    KentallisetH.Gmenu.Items.RemoveAt(0);
                    KentallisetH.Gmenu.Items.Add(T.GH);
                    KentallisetH.Gmenu.SelectedIndex = 0;
                    KentallisetV.Gmenu.Items.RemoveAt(0);
                    KentallisetV.Gmenu.Items.Add(T.GV);
                    KentallisetV.Gmenu.SelectedIndex = 0;
                }
            }
        }

        /// <summary>
        /// Sets T.PitaaPompauttaa in period 3 with fewer than 9 squares left, when a side trails by
        /// one or two goals. For the home side this also needs KuudesH false and KieJouKoti true;
        /// for the visitors, KuudesV false and KieJouKoti false. Example: 2-3 with Eraruudut 8,
        /// KuudesH false and KieJouKoti true sets the flag.
        /// </summary>
        private void MokenPoisOttoTarkistus()
        {
            if (T.Era == 3 && T.Eraruudut < 9)
            {
                // Math.Abs makes the margin test the same for either side. A tie, or a margin of
                // three or more, never sets the flag.
                if (Math.Abs(T.MaalitH - T.MaalitV) == 1 || Math.Abs(T.MaalitH - T.MaalitV) == 2)
                {
                    // This method only ever sets the flag and never clears it. Clearing is left to
                    // KetjujenVaihtoTarkistus.
                    if (T.MaalitH < T.MaalitV && !T.KuudesH && T.KieJouKoti)
                    {
                        T.PitaaPompauttaa = true;
                    }
                    else if (T.MaalitH > T.MaalitV && !T.KuudesV && !T.KieJouKoti)
                    {
                        T.PitaaPompauttaa = true;
                    }
                }
            }
        }

        /// <summary>
        /// Runs at a stoppage. It decides whether a change is forced, lets the period end if due,
        /// and at a faceoff asks each team through KetjuKysymys dialogs about a line change or
        /// timeout. If any change is wanted, it waits.
        /// </summary>
        private void KetjujenVaihtoTarkistus()
        {
            // At a faceoff, PenaStackTyhjennys runs before any other check.
            if (T.Tila == Yleisfunktiot.Pelintila.Aloitus)
            {
                PenaStackTyhjennys();
            }
            Selostusloppuun();
            // A change is forced if any defender has Tilasto.Pullassa set. Centers count only when
            // their side is not at four players, and wingers only when it is not at three.
            // MaaliPenaTarkistus keeps the same lineups: at four a side has no center, at three no
            // wingers. A sixth player counts only while KuudesH or KuudesV is set.
            if (T.LDH.Tilasto.Pullassa || T.RDH.Tilasto.Pullassa || T.LDV.Tilasto.Pullassa || T.RDV.Tilasto.Pullassa)
            {
                T.PitaaPompauttaa = true;
            }
            else if (T.PlkmH != 4 && T.CH.Tilasto.Pullassa)
            {
                T.PitaaPompauttaa = true;
            }
            else if (T.PlkmV != 4 && T.CV.Tilasto.Pullassa)
            {
                T.PitaaPompauttaa = true;
            }
            else if (T.PlkmH != 3 && (T.LWH.Tilasto.Pullassa || T.RWH.Tilasto.Pullassa))
            {
                T.PitaaPompauttaa = true;
            }
            else if (T.PlkmV != 3 && (T.LWV.Tilasto.Pullassa || T.RWV.Tilasto.Pullassa))
            {
                T.PitaaPompauttaa = true;
            }
            else if (T.KuudesH && T.SixthH.Tilasto.Pullassa)
            {
                T.PitaaPompauttaa = true;
            }
            else if (T.KuudesV && T.SixthV.Tilasto.Pullassa)
            {
                T.PitaaPompauttaa = true;
            }
            Selostusloppuun();
            // The order matters. Both calls may set PitaaPompauttaa, and EranLoppuTarkistus may
            // reset the clock to 50, so the flag and Eraruudut are read only after both have run.
            MokenPoisOttoTarkistus();
            EranLoppuTarkistus();
            // Both teams start out wanting a change exactly when one is forced. The dialogs below
            // can add a change but cannot undo a forced one, because its checkbox is locked
            // checked.
            if (T.PitaaPompauttaa)
            {
                T.VierasJoukkueHaluaaVaihtaa = true;
                T.KotiJoukkueHaluaaVaihtaa = true;
            }
            else
            {
                T.VierasJoukkueHaluaaVaihtaa = false;
                T.KotiJoukkueHaluaaVaihtaa = false;
            }

            // ValinkasitKautta turns the dialogs off at the start of a period. Fifty squares left
            // means EranLoppuTarkistus has just started a new period. The second clause does the
            // same for 12 squares in Era 3 under by-periods overtime.
            bool ValinkasitKautta = true;
            if (T.Eraruudut == 50 || (T.Era == 3 && T.JatkoAjanTyyppi == Yleisfunktiot.JatkoAikaTyyppi.PelataanErienMukaan && T.Eraruudut == 12))
            {
                ValinkasitKautta = false;
            }
            // Dialogs appear only at a faceoff that is not being redone (AloitusUusiksi false) and
            // with time left on the clock.
            if (T.Tila == Yleisfunktiot.Pelintila.Aloitus && T.AloitusUusiksi == false && T.Eraruudut > 0 && ValinkasitKautta == true)
            {
                // If a change is forced and both timeouts are already used, there is nothing to
                // choose, so neither dialog is shown.
                if (!(T.PitaaPompauttaa && T.AikaLisaOtettuH && T.AikaLisaOtettuV))
                {
                    bool VieraslisaKaytossa = false;
                    bool KotilisaKaytossa = false;
                    // The visitors are asked first, and their answer decides whether the home
                    // dialog is shown and how.
                    KetjuKysymys v_box = new KetjuKysymys(T.VierasJoukkue, false);
                    v_box.Nappi_OK.Location = new System.Drawing.Point(207, 77);
                    v_box.pictureBox1.Location = new System.Drawing.Point(13, 77);
                    v_box.Teksti.Text = T.VierasJoukkue.Kaupunki() + " " + T.VierasJoukkue.JoukkueenNimi();
                    // Aikalisa can be ticked only while the visitors' timeout is unused.
                    if (!(T.AikaLisaOtettuV))
                    {
                        v_box.Aikalisa.Enabled = true;
                    }
                    else
                    {
                        v_box.Aikalisa.Enabled = false;
                    }
                    // A forced change appears as a checked, disabled Ketjunvaihto box, so it
                    // cannot be declined.
                    if (!T.PitaaPompauttaa)
                    {
                        v_box.Ketjunvaihto.Enabled = true;
                    }
                    else
                    {
                        v_box.Ketjunvaihto.Checked = true;
                        v_box.Ketjunvaihto.Enabled = false;
                    }
                    v_box.Nappi_OK.Focus();
                    // The dialog starts at the form's desktop position and is then shifted by
                    // Selostus's position. It ends up just left of Selostus, with its bottom edge
                    // 130 pixels below Selostus's bottom.
                    v_box.DesktopLocation = DesktopLocation;
                    v_box.Left += Selostus.Left - v_box.Width;
                    v_box.Top += Selostus.Bottom - v_box.Height + 130;
                    v_box.ShowDialog();
                    // The flags change only on OK; any other result leaves them as set from
                    // PitaaPompauttaa. If both boxes are checked, the timeout takes priority over
                    // Ketjunvaihto.
                    if (v_box.DialogResult == DialogResult.OK)
                    {
                        if (v_box.Aikalisa.Checked && !T.AikaLisaOtettuV == true)
                        {
                            T.VierasJoukkueHaluaaVaihtaa = true;
                            VieraslisaKaytossa = true;
                        }
                        else if (v_box.Ketjunvaihto.Checked)
                        {
                            T.VierasJoukkueHaluaaVaihtaa = true;
                        }
                        else
                        {
                            T.VierasJoukkueHaluaaVaihtaa = false;
                        }
                        v_box.Dispose();
                    }
                    // When the visitors take a timeout, the home team gets a change without being
                    // asked.
                    if (VieraslisaKaytossa)
                    {
                        T.KotiJoukkueHaluaaVaihtaa = true;
                    }
                    else
                    {
                        KetjuKysymys a_box = new KetjuKysymys(T.KotiJoukkue, true);
                        a_box.Teksti.Text = T.KotiJoukkue.Kaupunki() + " " + T.KotiJoukkue.JoukkueenNimi();
                        if (!(T.AikaLisaOtettuH))
                        {
                            a_box.Aikalisa.Enabled = true;
                        }
                        else
                        {
                            a_box.Aikalisa.Enabled = false;
                        }
                        // The home change box is also locked on when the visitors chose a change,
                        // so on OK the home team changes whenever the visitors do.
                        if (!T.PitaaPompauttaa && !T.VierasJoukkueHaluaaVaihtaa)
                        {
                            a_box.Ketjunvaihto.Enabled = true;
                        }
                        else
                        {
                            a_box.Ketjunvaihto.Checked = true;
                            a_box.Ketjunvaihto.Enabled = false;
                        }
                        a_box.Nappi_OK.Focus();
                        a_box.DesktopLocation = DesktopLocation;
                        a_box.Left += Selostus.Left - a_box.Width;
                        a_box.Top += Selostus.Bottom - a_box.Height + 130;
                        a_box.ShowDialog();
                        if (a_box.DialogResult == DialogResult.OK)
                        {
                            // A home timeout sets the change flags of both sides.
                            if (a_box.Aikalisa.Checked && !T.AikaLisaOtettuH == true)
                            {
                                T.VierasJoukkueHaluaaVaihtaa = true;
                                T.KotiJoukkueHaluaaVaihtaa = true;
                                KotilisaKaytossa = true;
                            }
                            else if (a_box.Ketjunvaihto.Checked)
                            {
                                T.KotiJoukkueHaluaaVaihtaa = true;
                            }
                            else
                            {
                                T.KotiJoukkueHaluaaVaihtaa = false;
                            }
                            a_box.Dispose();
                        }
                    }
                    // At most one timeout is taken per stoppage, because the home dialog is
                    // skipped when the visitors took theirs. AikaLisa gets true for the home side
                    // and false for the visitors.
                    if (VieraslisaKaytossa)
                    {
                        AikaLisa(false);
                    }
                    else if (KotilisaKaytossa)
                    {
                        AikaLisa(true);
                    }
                }
            }

            // When any change is wanted, CancelAsync is called on Back and then Odota runs.
            if (T.PitaaPompauttaa || T.VierasJoukkueHaluaaVaihtaa || T.KotiJoukkueHaluaaVaihtaa)
            {
                Back.CancelAsync();
                Odota();
            }
            // The form's Ketjunvaihto box and PitaaPompauttaa are reset on every call, so a forced
            // change applies to this stoppage only.
            Ketjunvaihto.Checked = false;
            T.PitaaPompauttaa = false;
        }

        /// <summary>
        /// Called after a goal with the scoring side. Only a goal by the side with more players is
        /// counted as a power-play goal. It may release or shorten one penalty of the other side,
        /// checking at most the first two entries of that side's ordinary penalty stack.
        /// </summary>
        private void MaaliPenaTarkistus(bool MaalinTekiKotiJoukkue)
        {
            // Both flags are reset on every goal. JokuPenaLoppui ends up true only if a penalty
            // below is released or converted.
            T.KiekollisenSaaVaihtaa = true;
            T.JokuPenaLoppui = false;
            if (MaalinTekiKotiJoukkue && T.PlkmH > T.PlkmV)
            {
                // The power-play goal counters for both teams are raised before any penalty is
                // touched.
                T.Tilasto.JoukkueenPeliTilastoV.Alivoimien2Maara += 1;
                T.Tilasto.JoukkueenPeliTilastoH.Ylivoimien2Maara += 1;
                T.Tilasto.Ylivoimat2H += 1;
                // YlivoimatLoppuu stays true only if no entry in the visitors' stack is Pieni or
                // Keskipena. The scan runs before the release below, so a minor about to end still
                // counts, and YlivoimatH is then not raised.
                bool YlivoimatLoppuu = true;
                for (int i = 0; i < T.PenaStackTavallisetV.Count; i++)
                {
                    Yleisfunktiot.Player a_pelaaja = (Yleisfunktiot.Player)T.PenaStackTavallisetV[i];
                    if (a_pelaaja.Tilasto.Rangaistukset.Penantyyppi == Yleisfunktiot.Penaluokka.Pieni || a_pelaaja.Tilasto.Rangaistukset.Penantyyppi == Yleisfunktiot.Penaluokka.Keskipena)
                    {
                        YlivoimatLoppuu = false;
                    }
                }
                if (YlivoimatLoppuu)
                {
                    T.Tilasto.YlivoimatH += 1;
                    T.Tilasto.JoukkueenPeliTilastoH.YlivoimienMaara += 1;
                    T.Tilasto.JoukkueenPeliTilastoV.AlivoimienMaara += 1;
                }
                // Needs at least one entry in PenaStackTavallisetV; with none, reading index 0
                // throws.
                Yleisfunktiot.Player a_vbox = (Yleisfunktiot.Player)T.PenaStackTavallisetV[0];
                // A Pieni ends at the goal. The player's penalty record is replaced with a fresh
                // PelaajanRangaistukset, and the side gains a player unless a waiting penalty
                // takes the slot.
                if (a_vbox.Tilasto.Rangaistukset.Penantyyppi == Yleisfunktiot.Penaluokka.Pieni)
                {
                    a_vbox.Tilasto.Rangaistukset = new Yleisfunktiot.PelaajanRangaistukset();
                    // a_i is the player's row in PenaBoxV. PenaAikaV, T.PenaAjatItemsV and
                    // T.PenaBoxItemsV are parallel to it and are all cut at this index below. If
                    // the player is not in PenaBoxV, IndexOf gives -1 and the removals throw.
                    int a_i = PenaBoxV.Items.IndexOf(a_vbox);
                    // From four players the side goes to five and the center menu comes back. From
                    // three it goes to four (center menu out, both winger menus back), unless
                    // PenaStackAikaEiKuluV holds a waiting entry.
                    if (T.PlkmV == 4)
                    {
                        MuutaPlkmV(5);
                        MenunPoistoTaiPalautus(Yleisfunktiot.Paikka.Keskus, false, true);
                        LisaaTeksti(Environment.NewLine + a_vbox.LastName + " pääsee kentälle" + Environment.NewLine);
                        a_vbox.Tilasto.ConnectedPena = false;
                        a_vbox.Tilasto.ConnectedPenaNro = 0;
                        a_vbox.Tilasto.ConnectedSaaKulua = true;
                        T.JokuPenaLoppui = true;
                    }
                    else if (T.PlkmV == 3)
                    {
                        if (T.PenaStackAikaEiKuluV.Count == 0)
                        {
                            MuutaPlkmV(4);
                            MenunPoistoTaiPalautus(Yleisfunktiot.Paikka.Keskus, false, false);
                            MenunPoistoTaiPalautus(Yleisfunktiot.Paikka.OikeaHyokkays, false, true);
                            MenunPoistoTaiPalautus(Yleisfunktiot.Paikka.VasenHyokkays, false, true);
                            LisaaTeksti(Environment.NewLine + a_vbox.LastName + " pääsee kentälle" + Environment.NewLine);
                            a_vbox.Tilasto.ConnectedPena = false;
                            a_vbox.Tilasto.ConnectedPenaNro = 0;
                            a_vbox.Tilasto.ConnectedSaaKulua = true;
                            T.JokuPenaLoppui = true;
                        }
                        else
                        {
                            // With a waiting entry the side stays at three. The first waiting
                            // player is appended to the ordinary stack and removed from the
                            // waiting one. Because Add appends at the end, the released player
                            // stays at index 0 for the RemoveAt(0) below.
                            T.PenaStackTavallisetV.Add((Yleisfunktiot.Player)T.PenaStackAikaEiKuluV[0]);
                            T.PenaStackAikaEiKuluV.RemoveAt(0);
                            LisaaTeksti(Environment.NewLine + a_vbox.LastName + " pääsee kentälle, mutta kolmella jatketaan" + Environment.NewLine);
                            a_vbox.Tilasto.ConnectedPena = false;
                            a_vbox.Tilasto.ConnectedPenaNro = 0;
                            a_vbox.Tilasto.ConnectedSaaKulua = true;
                            T.JokuPenaLoppui = true;
                        }
                    }
                    // The released player's row is removed from all four parallel lists and then
                    // from the stack, whatever PlkmV was.
                    PenaAikaV.Items.RemoveAt(a_i);
                    T.PenaAjatItemsV.RemoveAt(a_i);
                    PenaBoxV.Items.RemoveAt(a_i);
                    T.PenaBoxItemsV.RemoveAt(a_i);
                    T.PenaStackTavallisetV.RemoveAt(0);
                }
                else if (a_vbox.Tilasto.Rangaistukset.Penantyyppi == Yleisfunktiot.Penaluokka.Keskipena)
                {
                    a_vbox.Tilasto.Rangaistukset.Penantyyppi = Yleisfunktiot.Penaluokka.Pieni;
                    a_vbox.Tilasto.Rangaistukset.Penaruudut = 6;
                    int a_i = PenaBoxV.Items.IndexOf(a_vbox);
                    PenaAikaV.Items[a_i] = new Yleisfunktiot.Aika(6, false).Teksti();
                    T.PenaAjatItemsV[a_i] = new Yleisfunktiot.Aika(6, false).Teksti();
                    LisaaTeksti(Environment.NewLine + a_vbox.LastName + " alkaa istumaan toista kakkostaan" + Environment.NewLine);
                    T.JokuPenaLoppui = true;
                }

                else if (T.PenaStackTavallisetV.Count > 1)
                {
                    Yleisfunktiot.Player b_vbox = (Yleisfunktiot.Player)T.PenaStackTavallisetV[1];
                    if (b_vbox.Tilasto.Rangaistukset.Penantyyppi == Yleisfunktiot.Penaluokka.Pieni)
                    {
                        b_vbox.Tilasto.Rangaistukset = new Yleisfunktiot.PelaajanRangaistukset();
                        int b_i = PenaBoxV.Items.IndexOf(b_vbox);
                        if (T.PlkmV == 4)
                        {
                            MuutaPlkmV(5);
                            MenunPoistoTaiPalautus(Yleisfunktiot.Paikka.Keskus, false, true);
                            LisaaTeksti(Environment.NewLine + b_vbox.LastName + " pääsee kentälle" + Environment.NewLine);
                            b_vbox.Tilasto.ConnectedPena = false;
                            b_vbox.Tilasto.ConnectedPenaNro = 0;
                            b_vbox.Tilasto.ConnectedSaaKulua = true;
                            T.JokuPenaLoppui = true;

                        }
                        else if (T.PlkmV == 3)
                        {
                            if (T.PenaStackAikaEiKuluV.Count == 0)
                            {
                                MuutaPlkmV(4);
                                MenunPoistoTaiPalautus(Yleisfunktiot.Paikka.Keskus, false, false);
                                MenunPoistoTaiPalautus(Yleisfunktiot.Paikka.OikeaHyokkays, false, true);
                                MenunPoistoTaiPalautus(Yleisfunktiot.Paikka.VasenHyokkays, false, true);
                                LisaaTeksti(Environment.NewLine + b_vbox.LastName + " pääsee kentälle" + Environment.NewLine);
                                b_vbox.Tilasto.ConnectedPena = false;
                                b_vbox.Tilasto.ConnectedPenaNro = 0;
                                b_vbox.Tilasto.ConnectedSaaKulua = true;
                                T.JokuPenaLoppui = true;
                            }
                            else
                            {
                                // The appended entry lands after index 1, so RemoveAt(1) below
                                // still removes the released player.
                                T.PenaStackTavallisetV.Add((Yleisfunktiot.Player)T.PenaStackAikaEiKuluV[0]);
                                T.PenaStackAikaEiKuluV.RemoveAt(0);
                                LisaaTeksti(Environment.NewLine + b_vbox.LastName + " pääsee kentälle, mutta kolmella jatketaan" + Environment.NewLine);
                                b_vbox.Tilasto.ConnectedPena = false;
                                b_vbox.Tilasto.ConnectedPenaNro = 0;
                                b_vbox.Tilasto.ConnectedSaaKulua = true;
                                T.JokuPenaLoppui = true;
                            }
                        }
                        PenaAikaV.Items.RemoveAt(b_i);
                        T.PenaAjatItemsV.RemoveAt(b_i);
                        PenaBoxV.Items.RemoveAt(b_i);
                        T.PenaBoxItemsV.RemoveAt(b_i);
                        T.PenaStackTavallisetV.RemoveAt(1);
                    }
                    else if (b_vbox.Tilasto.Rangaistukset.Penantyyppi == Yleisfunktiot.Penaluokka.Keskipena)
                    {
                        b_vbox.Tilasto.Rangaistukset.Penantyyppi = Yleisfunktiot.Penaluokka.Pieni;
                        b_vbox.Tilasto.Rangaistukset.Penaruudut = 6;
                        int i = PenaBoxV.Items.IndexOf(b_vbox);
                        PenaAikaV.Items[i] = new Yleisfunktiot.Aika(6, false).ToString();
                        T.PenaAjatItemsV[i] = new Yleisfunktiot.Aika(6, false).ToString();
                        LisaaTeksti(Environment.NewLine + b_vbox.LastName + " alkaa istumaan toista kakkostaan" + Environment.NewLine);
                        T.JokuPenaLoppui = true;
                    }
                }
            }
            else if (!MaalinTekiKotiJoukkue && T.PlkmH < T.PlkmV)
            {
                T.Tilasto.JoukkueenPeliTilastoH.Alivoimien2Maara += 1;
                T.Tilasto.JoukkueenPeliTilastoV.Ylivoimien2Maara += 1;
                T.Tilasto.Ylivoimat2V += 1;
                // The scan covers the home stack before any release, so a home minor about to end
                // keeps YlivoimatV unchanged.
                bool YlivoimatLoppuu = true;
                for (int i = 0; i < T.PenaStackTavallisetH.Count; i++)
                {
                    Yleisfunktiot.Player a_pelaaja = (Yleisfunktiot.Player)T.PenaStackTavallisetH[i];
                    if (a_pelaaja.Tilasto.Rangaistukset.Penantyyppi == Yleisfunktiot.Penaluokka.Pieni || a_pelaaja.Tilasto.Rangaistukset.Penantyyppi == Yleisfunktiot.Penaluokka.Keskipena)
                    {
                        YlivoimatLoppuu = false;
                    }
                }
                if (YlivoimatLoppuu)
                {
                    T.Tilasto.YlivoimatV += 1;
                    T.Tilasto.JoukkueenPeliTilastoV.YlivoimienMaara += 1;
                    T.Tilasto.JoukkueenPeliTilastoH.AlivoimienMaara += 1;
                }
                // Needs at least one entry in PenaStackTavallisetH; with none, reading index 0
                // throws.
                Yleisfunktiot.Player a_hbox = (Yleisfunktiot.Player)T.PenaStackTavallisetH[0];
                if (a_hbox.Tilasto.Rangaistukset.Penantyyppi == Yleisfunktiot.Penaluokka.Pieni)
                {
                    a_hbox.Tilasto.Rangaistukset = new Yleisfunktiot.PelaajanRangaistukset();
                    // The home row index links PenaBoxH, PenaAikaH, T.PenaAjatItemsH and
                    // T.PenaBoxItemsH, which are all cut together below.
                    int a_i = PenaBoxH.Items.IndexOf(a_hbox);
                    if (T.PlkmH == 4)
                    {
                        MuutaPlkmH(5);
                        MenunPoistoTaiPalautus(Yleisfunktiot.Paikka.Keskus, true, true);
                        LisaaTeksti(Environment.NewLine + a_hbox.LastName + " pääsee kentälle" + Environment.NewLine);
                        a_hbox.Tilasto.ConnectedPena = false;
                        a_hbox.Tilasto.ConnectedPenaNro = 0;
                        a_hbox.Tilasto.ConnectedSaaKulua = true;
                        T.JokuPenaLoppui = true;
                    }
                    else if (T.PlkmH == 3)
                    {
                        if (T.PenaStackAikaEiKuluH.Count == 0)
                        {
                            MuutaPlkmH(4);
                            MenunPoistoTaiPalautus(Yleisfunktiot.Paikka.Keskus, true, false);
                            MenunPoistoTaiPalautus(Yleisfunktiot.Paikka.OikeaHyokkays, true, true);
                            MenunPoistoTaiPalautus(Yleisfunktiot.Paikka.VasenHyokkays, true, true);
                            LisaaTeksti(Environment.NewLine + a_hbox.LastName + " pääsee kentälle" + Environment.NewLine);
                            a_hbox.Tilasto.ConnectedPena = false;
                            a_hbox.Tilasto.ConnectedPenaNro = 0;
                            a_hbox.Tilasto.ConnectedSaaKulua = true;
                            T.JokuPenaLoppui = true;
                        }
                        else
                        {
                            // The home side stays at three. The waiting player is appended after
                            // the released one, which is still at index 0 for the RemoveAt(0)
                            // below.
                            T.PenaStackTavallisetH.Add((Yleisfunktiot.Player)T.PenaStackAikaEiKuluH[0]);
                            T.PenaStackAikaEiKuluH.RemoveAt(0);
                            LisaaTeksti(Environment.NewLine + a_hbox.LastName + " pääsee kentälle, mutta kolmella jatketaan" + Environment.NewLine);
                            a_hbox.Tilasto.ConnectedPena = false;
                            a_hbox.Tilasto.ConnectedPenaNro = 0;
                            a_hbox.Tilasto.ConnectedSaaKulua = true;
                            T.JokuPenaLoppui = true;
                        }
                    }
                    PenaAikaH.Items.RemoveAt(a_i);
                    T.PenaAjatItemsH.RemoveAt(a_i);
                    PenaBoxH.Items.RemoveAt(a_i);
                    T.PenaBoxItemsH.RemoveAt(a_i);
                    T.PenaStackTavallisetH.RemoveAt(0);
                }
                else if (a_hbox.Tilasto.Rangaistukset.Penantyyppi == Yleisfunktiot.Penaluokka.Keskipena)
                {
                    // The home Keskipena becomes a Pieni of 6 squares, and the player stays off
                    // the ice.
                    a_hbox.Tilasto.Rangaistukset.Penantyyppi = Yleisfunktiot.Penaluokka.Pieni;
                    a_hbox.Tilasto.Rangaistukset.Penaruudut = 6;
                    int a_i = PenaBoxH.Items.IndexOf(a_hbox);
                    PenaAikaH.Items[a_i] = new Yleisfunktiot.Aika(6, false).Teksti();
                    T.PenaAjatItemsH[a_i] = new Yleisfunktiot.Aika(6, false).Teksti();
                    LisaaTeksti(Environment.NewLine + a_hbox.LastName + " alkaa istumaan toista kakkostaan" + Environment.NewLine);
                    T.JokuPenaLoppui = true;
                }

                else if (T.PenaStackTavallisetH.Count > 1)
                {
                    // The second home entry is checked only when the first is neither Pieni nor
                    // Keskipena.
                    Yleisfunktiot.Player b_hbox = (Yleisfunktiot.Player)T.PenaStackTavallisetH[1];
                    if (b_hbox.Tilasto.Rangaistukset.Penantyyppi == Yleisfunktiot.Penaluokka.Pieni)
                    {
                        b_hbox.Tilasto.Rangaistukset = new Yleisfunktiot.PelaajanRangaistukset();
                        int a_i = PenaBoxH.Items.IndexOf(b_hbox);
                        if (T.PlkmH == 4)
                        {
                            MuutaPlkmH(5);
                            MenunPoistoTaiPalautus(Yleisfunktiot.Paikka.Keskus, true, true);
                            LisaaTeksti(Environment.NewLine + b_hbox.LastName + " pääsee kentälle" + Environment.NewLine);
                            b_hbox.Tilasto.ConnectedPena = false;
                            b_hbox.Tilasto.ConnectedPenaNro = 0;
                            b_hbox.Tilasto.ConnectedSaaKulua = true;
                            T.JokuPenaLoppui = true;

                        }
                        else if (T.PlkmH == 3)
                        {
                            if (T.PenaStackAikaEiKuluH.Count == 0)
                            {
                                MuutaPlkmH(4);
                                MenunPoistoTaiPalautus(Yleisfunktiot.Paikka.Keskus, true, false);
                                MenunPoistoTaiPalautus(Yleisfunktiot.Paikka.OikeaHyokkays, true, true);
                                MenunPoistoTaiPalautus(Yleisfunktiot.Paikka.VasenHyokkays, true, true);
                                LisaaTeksti(Environment.NewLine + b_hbox.LastName + " pääsee kentälle" + Environment.NewLine);
                                b_hbox.Tilasto.ConnectedPena = false;
                                b_hbox.Tilasto.ConnectedPenaNro = 0;
                                b_hbox.Tilasto.ConnectedSaaKulua = true;
                                T.JokuPenaLoppui = true;
                            }
                            else
                            {
                                // Appending lands after index 1, so RemoveAt(1) below still
                                // removes the released home player.
                                T.PenaStackTavallisetH.Add((Yleisfunktiot.Player)T.PenaStackAikaEiKuluH[0]);
                                T.PenaStackAikaEiKuluH.RemoveAt(0);
                                LisaaTeksti(Environment.NewLine + b_hbox.LastName + " pääsee kentälle, mutta kolmella jatketaan" + Environment.NewLine);
                                b_hbox.Tilasto.ConnectedPena = false;
                                b_hbox.Tilasto.ConnectedPenaNro = 0;
                                b_hbox.Tilasto.ConnectedSaaKulua = true;
                                T.JokuPenaLoppui = true;
                            }
                        }
                        PenaAikaH.Items.RemoveAt(a_i);
                        T.PenaAjatItemsH.RemoveAt(a_i);
                        PenaBoxH.Items.RemoveAt(a_i);
                        T.PenaBoxItemsH.RemoveAt(a_i);
                        T.PenaStackTavallisetH.RemoveAt(1);
                    }
                    else if (b_hbox.Tilasto.Rangaistukset.Penantyyppi == Yleisfunktiot.Penaluokka.Keskipena)
                    {
                        b_hbox.Tilasto.Rangaistukset.Penantyyppi = Yleisfunktiot.Penaluokka.Pieni;
                        b_hbox.Tilasto.Rangaistukset.Penaruudut = 6;
                        int i = PenaBoxH.Items.IndexOf(b_hbox);
                        PenaAikaH.Items[i] = new Yleisfunktiot.Aika(6, false).ToString();
                        T.PenaAjatItemsH[i] = new Yleisfunktiot.Aika(6, false).ToString();
                        LisaaTeksti(Environment.NewLine + b_hbox.LastName + " alkaa istumaan toista kakkostaan" + Environment.NewLine);
                        T.JokuPenaLoppui = true;
                    }
                }
            }
        }
    }
}
