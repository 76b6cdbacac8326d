/*
 * Advances a dice-based ice hockey match by one step per call of Eteneminen, working as a state
 * machine keyed on T.Tila. A call shows a dialog and stops when T.SaaEdeta is false. When T.Odotus
 * is set, it only finishes a waiting step. Otherwise it resolves one phase: faceoff, zone attack,
 * shots, goalie results, clearings, injury checks, penalty shots or penalties. Each phase calls
 * Nopat(), reads the roll from T, asks a rules object (Aloitus, KiekkoPelaajalla, Veto, Penakoodit
 * and others) for a result, logs commentary, highlights table cells and sets the next T.Tila,
 * button caption and T.Odotus. Presses chain through the phases via the shared object T.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Media;
using System.Drawing;
using Yleisfunktiot;
using TableLibrary;
namespace Peli
{
    public partial class Peli : Form
    {
        /// <summary>
        /// Runs one step of the match and returns nothing; every result lands in T, in the form's
        /// controls and in the commentary. A phase that needs a break before its follow-up sets
        /// T.Odotus and the caption "OK". The next call then only clears that flag instead of
        /// rolling, which this document calls a waiting step.
        /// </summary>
        private void Eteneminen()
        {
            // Both checks run on every call before T.SaaEdeta is read, also on the blocked and
            // waiting paths. PaikkojenTarkistus runs again after the phase, so the lineup display
            // reflects the new state.
            KetjuNappiVarit();
            PaikkojenTarkistus();

            // On the blocked path nothing is rolled and T.Tila stays as it was. The same phase is
            // therefore tried again on the next press, once the lineup problem is fixed.
            if (!T.SaaEdeta)
            {
                // ShowDialog is modal, so the controls below are only touched after the user
                // closes the message built from T.Valitusteksti.
                ValitusOK valitus = new ValitusOK("Tarkista pelaajat", T.Valitusteksti);
                valitus.ShowDialog();
                if (valitus.DialogResult == DialogResult.OK) valitus.Dispose();
                // The chain-call buttons can be used only on this blocked path; the normal path
                // disables them again before resolving a phase.
                KetjukutsuH.Enabled = true;
                KetjukutsuV.Enabled = true;

                // Called first with false and then with true, so both lineup views are refreshed
                // after the dialog.
                Kentallistenvaihto(false);
                Kentallistenvaihto(true);

                // As at a period end, auto-play hands back to the step button.
                if (T.Pausentila == PausenTila.Hompantamassa)
                    Pause.PerformClick();
                SaaEdetaAutomaattisesti = false;
            }
            else
            {
                // Waiting step: the press restores the "Heitä" caption, clears T.Odotus and calls
                // Odotustilantapahtuma, rolling nothing. T.Tila was already set by the phase that
                // asked for the wait, so the press after this one resolves that phase.
                if (T.Odotus)
                {
                    Nappi.Text = "Heitä";
                    T.Odotus = false;
                    Odotustilantapahtuma();

                }
                else
                {
                    // Muutetaan näyttö pelin etenemistä sallivaksi
                    Nappi_Tallenna.Enabled = false;
                    // While a phase is being resolved, the save and chain-call buttons stay
                    // disabled.
                    KetjukutsuH.Enabled = false;
                    KetjukutsuV.Enabled = false;

                    int kroot;
                    // Each case reads the roll after calling Nopat() and ends by choosing the next
                    // T.Tila. Local variables declared in one case (x, asveto, ksikveto, Mokampe,
                    // termos, Kosmos) share the switch scope, so later cases reassign them by
                    // name.
                    switch (T.Tila )
                    {
                        // Injury check, scheduled by an earlier Injury, Provoking or NeutralZone
                        // result that also set T.LoukkaantumisTila. The player checked is the
                        // current T.Kiekollinen. The roll and kroot decide the outcome, and then
                        // T.LoukkaantumisTila chooses how play resumes.
                        case Pelintila.StartingCheck_1 :

                            Nopat();

                            // Only the first two values of T.Noppakoodi are shown in this phase;
                            // most other phases add the third value in parentheses.
                            Pikkuteksti.Text = T.Noppakoodi[0] + "-" + T.Noppakoodi[1];

                            LisaaTeksti(Environment.NewLine + "Nopat " + T.Noppakoodi[0] + "-" + T.Noppakoodi[1]);

                            // kroot totals I() over the side without the puck: the V slots while
                            // T.KieJouKoti is true, otherwise the H slots. Wing slots count only
                            // when the skater count is not 3, C only when it is not 4, Sixth only
                            // with the Kuudes flag, and both D slots always. For example, V at 4
                            // skaters adds LW, RW, LD and RD.
                            kroot = 0;
                            if (T.KieJouKoti == true )
                            {
                            if (T.PlkmV != 3) kroot = kroot + T.LWV.I() + T.RWV.I();
                            if (T.PlkmV != 4) kroot = kroot + T.CV.I();
                            if (T.KuudesV == true) kroot = kroot + T.SixthV.I();

                            kroot = kroot  + T.LDV.I() + T.RDV.I();

                            }
                            else
                            {

                            if (T.PlkmH != 3) kroot = kroot + T.LWH.I() + T.RWH.I();
                            if (T.PlkmH != 4) kroot = kroot + T.CH.I();
                            if (T.KuudesH == true) kroot = kroot + T.SixthH.I();

                            kroot = kroot + T.LDH.I() + T.RDH.I();

                            }

                            // Loukkaantumistarkistus receives T.sin, the two-value sum and the
                            // unclamped kroot. The cap at 5 further down only changes which table
                            // row is highlighted, not the injury result.
                            Loukkaantumistarkistus loukku = new Loukkaantumistarkistus(T.sin, T.val1 + T.val2, kroot );


                            // x turns the two-value sum into a zero-based column: values 3 and 4
                            // give x = 5. The columns of the upper injury table are 4 characters
                            // wide, so the highlight starts at 20 and covers 3 characters. x is
                            // reassigned and reused by several later cases.
                            int x = T.val1 + T.val2 - 2;
                            Injurytaulukko_yla.Select(x * 4, 3);
                            Injurytaulukko_yla.SelectionBackColor = Color.Red;
                            Injurytaulukko_yla.SelectionFont = new Font("Courier New", 8, FontStyle.Bold);
                            Injurytaulukko_yla.Visible = true;

                            // The row highlight uses at most row 5, so a total of 7 marks the same
                            // row as a total of 5.
                            if (kroot > 5) kroot = 5;
                            // Each row of Injurytaulukko is 43 characters long. With kroot = 2 and
                            // x = 5 the highlight starts at 2 * 43 + 5 * 4 = 106.
                            Injurytaulukko.Select(kroot * 43 + x * 4, 3);
                            Injurytaulukko.SelectionBackColor = Color.Red;
                            Injurytaulukko.SelectionFont = new Font("Courier New", 8, FontStyle.Bold);
                            Injurytaulukko.Visible = true;

                            // sska becomes the suffix of the injury log line; it stays empty
                            // unless one of the outcomes below sets it.
                            string sska = "";

                            string kaljoukkue = "";

                            // The log line names KotiJoukkue when the H side has the puck and
                            // VierasJoukkue otherwise; the goalie injury log later pairs the sides
                            // the same way.
                            if (T.KieJouKoti)
                            {
                                kaljoukkue = T.KotiJoukkue.Lyhytnimi;
                            }
                            else
                            {
                                kaljoukkue = T.VierasJoukkue.Lyhytnimi; 
                            }


                                // The outcomes are tested as separate ifs. A matching reduction
                                // lowers the carrier's INJ by 1, 2 or 3 and logs the new total;
                                // for example INJ 5 with Rusaus becomes 3 and the suffix reads "
                                // -2 (yht. 3)". Every matching outcome adds one entry to
                                // T.Tilasto.Loukkaantuneet.
                                if (loukku.Tulos() == Loukkaantumistulos.TuplaVahennys)
                                {
                                    T.Kiekollinen.Tilasto.INJ = T.Kiekollinen.Tilasto.INJ - 1;
                                    sska = " -1 (yht. " + T.Kiekollinen.Tilasto.INJ + ")";
                                // Aika receives T.Kokonaisruudut + 1 as a decimal, so each injury
                                // entry is stamped one unit past the current count; every injury
                                // entry in this method uses the same stamp.
                                T.Tilasto.Loukkaantuneet.Add(new Aika((decimal)(T.Kokonaisruudut + 1), false).Teksti() + " " + kaljoukkue + " " + T.Kiekollinen.Name() + " " + sska);
                            }
                                if (loukku.Tulos() == Loukkaantumistulos.Rusaus)
                                {

                                    T.Kiekollinen.Tilasto.INJ = T.Kiekollinen.Tilasto.INJ - 2;

                                sska = " -2";
                                sska = " -2 (yht. " + T.Kiekollinen.Tilasto.INJ + ")";
                                T.Tilasto.Loukkaantuneet.Add(new Aika((decimal)(T.Kokonaisruudut + 1), false).Teksti() + " " + kaljoukkue + " " + T.Kiekollinen.Name() + " " + sska);
                            }
                                if (loukku.Tulos() == Loukkaantumistulos.Katkaisu)
                                {
                                    T.Kiekollinen.Tilasto.INJ = T.Kiekollinen.Tilasto.INJ - 3;

                                sska = " -3";
                                sska = " -3 (yht. " + T.Kiekollinen.Tilasto.INJ + ")";
                                T.Tilasto.Loukkaantuneet.Add(new Aika((decimal)(T.Kokonaisruudut + 1), false).Teksti() + " " + kaljoukkue + " " + T.Kiekollinen.Name() + " " + sska);
                            }
                                // Erapoissa and Pelipoissa leave INJ unchanged. Instead they set
                                // Loukkaantumistyyppi to Erasta or Pelista and set
                                // T.PitaaPompauttaa. The EpaonnistuneetRusaukset restart below
                                // compares Loukkaantumistyyppi with Ei to decide whether the same
                                // player keeps the puck.
                                if (loukku.Tulos() == Loukkaantumistulos.Erapoissa)
                                {
                                    T.Kiekollinen.Tilasto.Loukkaantumistyyppi = Loukkaantunut.Erasta;

                                    T.PitaaPompauttaa = true;

                                sska = " Erä";
                                T.Tilasto.Loukkaantuneet.Add(new Aika((decimal)(T.Kokonaisruudut + 1), false).Teksti() + " " + kaljoukkue + " " + T.Kiekollinen.Name() + " " + sska);
                            }
                                if (loukku.Tulos() == Loukkaantumistulos.Pelipoissa)
                                {
                                    T.Kiekollinen.Tilasto.Loukkaantumistyyppi = Loukkaantunut.Pelista;

                                    T.PitaaPompauttaa = true;
                                sska = " Peli";
                                T.Tilasto.Loukkaantuneet.Add(new Aika((decimal)(T.Kokonaisruudut + 1), false).Teksti() + " " + kaljoukkue + " " + T.Kiekollinen.Name() + " " + sska);
                            }

                            // loukku.Teksti() is logged for every outcome, including ones that
                            // change nothing, before Selostusloppuun runs.
                            LisaaTeksti(Environment.NewLine + loukku.Teksti() + Environment.NewLine);

                                Selostusloppuun();

                            // T.LoukkaantumisTila comes from the phase that scheduled the check:
                            // AlottaaKolmenTahden from a NeutralZone result, SaaVaihtaa from an
                            // Injury result, EpaonnistuneetRusaukset from a Provoking result. Any
                            // other value leaves T.Tila unchanged and only resets T.YVsyotto.
                            switch (T.LoukkaantumisTila)
                            {
                                // Restart after a NeutralZone injury check. KorvaaKiekollinen,
                                // Ruutuvahennys and TilaOnAloitus run, changes are allowed, and
                                // the zone flag of the side without the puck is set: OffZoneV
                                // while H has the puck, and the other flag is cleared.
                                case LoukkaantumisTarkistusTila.AlottaaKolmenTahden:
                                    KorvaaKiekollinen();
                                    Ruutuvahennys();
                                    TilaOnAloitus();
                                    T.KiekollisenSaaVaihtaa = true;
                                    if (T.KieJouKoti)
                                    {
                                        T.OffZoneV = true;
                                        T.OffZoneH = false;
                                        LisaaTeksti("Aloitus kotijoukkueen päästä" + Environment.NewLine);
                                    }
                                    else
                                    {
                                        T.OffZoneH = true;
                                        T.OffZoneV = false;
                                        LisaaTeksti("Aloitus vierasjoukkueen päästä" + Environment.NewLine);
                                    }
                                    // T.Odotus with the caption "OK" makes the next press a
                                    // waiting step. KetjujenVaihtoTarkistus runs last, after the
                                    // new state is in place.
                                    T.Odotus = true;
                                    Nappi.Text = "OK";
                                    KetjujenVaihtoTarkistus();
                                    break;


                                // Restart after an Injury result. Possession flips, then
                                // PelaajanVaihto gets the pass target stored in
                                // T.Loukkaantumistarkistuspaikka together with the new side, and
                                // play continues in OffensiveZone. T.BenchTuleeNyt is read after
                                // PelaajanVaihto; when set, both zone flags are cleared and
                                // TilaOnAloitus runs instead.
                                case LoukkaantumisTarkistusTila.SaaVaihtaa:
                                    Ruutuvahennys();
                                    KorvaaKiekollinen();
                                    // The flip must come before PelaajanVaihto, because that call
                                    // receives the new T.KieJouKoti.
                                    T.KieJouKoti = !T.KieJouKoti;
                                    T.KiekollisenSaaVaihtaa = false;
                                    PelaajanVaihto(T.Loukkaantumistarkistuspaikka, T.KieJouKoti);
                                        T.Tila = Pelintila.OffensiveZone;

                                        if (!T.BenchTuleeNyt)
                                        {
                                        LisaaTeksti(T.Kiekollinen.LastName + " jatkaa" + Environment.NewLine);
                                        }
                                    else
                                    {
                                        T.OffZoneV = false;
                                        T.OffZoneH = false;
                                        TilaOnAloitus();
                                    }
                                    T.Odotus = true;
                                    Nappi.Text = "OK";
                                    KetjujenVaihtoTarkistus();
                                    break;

                                // Restart after a Provoking result. If the carrier is still unhurt
                                // (Loukkaantumistyyppi equals Ei), the same side keeps the puck at
                                // T.KiekollisenPaikka. Otherwise both zone flags are cleared and
                                // TilaOnAloitus runs with changes allowed.
                                case LoukkaantumisTarkistusTila.EpaonnistuneetRusaukset:
                                            // Katsotaan uhrin indeksi/tyyppi

                                    if (T.Kiekollinen.Tilasto.Loukkaantumistyyppi == Loukkaantunut.Ei)
                                    {
                                        // Uhri ok -> Jatketaan kiekosta
                                        T.Tila = Pelintila.OffensiveZone;
                                        Ruutuvahennys();

                                            KorvaaKiekollinen();
                                        T.KiekollisenSaaVaihtaa = false;
                                        PelaajanVaihto(T.KiekollisenPaikka , T.KieJouKoti);
                                        if (!T.BenchTuleeNyt)
                                        {
                                            LisaaTeksti(T.Kiekollinen.LastName + " jatkaa" + Environment.NewLine);
                                            // Without a bench change T.Odotus is cleared, so the
                                            // next press rolls the attack immediately instead of
                                            // taking a waiting step; the caption is "Heitä" for
                                            // both outcomes of this test.
                                            T.Odotus = false;
                                        }
                                        else
                                        {
                                            T.OffZoneV = false;
                                            T.OffZoneH = false;
                                            TilaOnAloitus();
                                            T.Odotus = true;
                                        }
                                        Nappi.Text = "Heitä";
                                        KetjujenVaihtoTarkistus();
                                    }
                                    else
                                    {
                                        // Uhri ei ok -> aloitus keskialueelta

                                        T.KiekollisenSaaVaihtaa = true;
                                            LisaaTeksti("Aloitus keskialueelta" + Environment.NewLine);
                                        T.OffZoneH = false;
                                        T.OffZoneV = false;
                                        T.Odotus = true;
                                        Nappi.Text = "OK";
                                        Ruutuvahennys();
                                        TilaOnAloitus();
                                        KetjujenVaihtoTarkistus();
                                    }
                                    break;

                            }
                            // The pass counter T.YVsyotto is reset after every injury check,
                            // whatever the restart.
                            T.YVsyotto = 0;


                            break;





                        // Faceoff. Variennollaus runs before the roll. Aloitus decides the result
                        // from the roll, four flags built from each side's AA() and A() values,
                        // and both skater counts.
                        case Pelintila.StartingCheck_2:
                            Variennollaus();

                            // Aloitus

                            // Noppa

                            Nopat();
                            Pikkuteksti.Text = T.Noppakoodi[0] + "-" + T.Noppakoodi[1] + "(" + T.Noppakoodi[2] + ")";
                            LisaaTeksti(Environment.NewLine + T.Noppakoodi[0] + "-" + T.Noppakoodi[1]);



                            // hl and hr come from the H side, ho and hs from the V side. A slot
                            // whose AA() is 1 sets both flags of its side; otherwise A() == 1 sets
                            // only the second flag (hr or hs). For example, an H center with AA()
                            // 0 and A() 1 sets only hr. Slots are skipped exactly as the skater
                            // counts dictate, and both D slots are always read.
                            bool hl = false;
                            bool ho = false;
                            bool hr = false;
                            bool hs = false;
                            if (T.PlkmH != 4)
                            {
                                if (T.CH.AA() == 1)
                                {
                                    hl = true;
                                    hr = true;
                                }
                                else if (T.CH.A() == 1)
                                {

                                    hr = true;
                                }

                            }
                            if (T.PlkmH != 3)
                            {
                                if (T.LWH.AA() == 1)
                                {
                                    hl = true;
                                    hr = true;
                                }
                                else
                                    if (T.LWH.A() == 1)
                                {

                                    hr = true;
                                }
                                if (T.RWH.AA() == 1)
                                {
                                    hl = true;
                                    hr = true;
                                }
                                else
                                    if (T.RWH.A() == 1)
                                {

                                    hr = true;
                                }
                            }
                            if (T.KuudesH == true)
                            {
                                if (T.SixthH.AA() == 1)
                                {
                                    hl = true;
                                    hr = true;
                                }
                                else if (T.SixthH.A() == 1)
                                {

                                    hr = true;
                                }
                            }


                            if (T.LDH.AA() == 1)
                            {
                                hl = true;
                                hr = true;
                            }
                            else
                            if (T.LDH.A() == 1)
                            {

                                hr = true;
                            }
                            if (T.RDH.AA() == 1)
                            {
                                hl = true;
                                hr = true;
                            }
                            else
                            if (T.RDH.A() == 1)
                            {

                                hr = true;
                            }


                            // The V block mirrors the H block above, using ho and hs.
                            if (T.PlkmV != 4)
                            {
                                if (T.CV.AA() == 1)
                                {
                                    ho = true;
                                    hs = true;
                                }
                                else if (T.CV.A() == 1)
                                {

                                    hs = true;
                                }
                            }
                            if (T.PlkmV != 3)
                            {
                                if (T.LWV.AA() == 1)
                                {
                                    ho = true;
                                    hs = true;
                                }
                                else if (T.LWV.A() == 1)
                                {

                                    hs = true;
                                }
                                if (T.RWV.AA() == 1)
                                {
                                    ho = true;
                                    hs = true;
                                }
                                else if (T.RWV.A() == 1)
                                {

                                    hs = true;
                                }

                            }
                            if (T.KuudesV == true)
                            {
                                if (T.SixthV.AA() == 1)
                                {
                                    ho = true;
                                    hs = true;
                                }
                                else if (T.SixthV.A() == 1)
                                {

                                    hs = true;
                                }
                            }


                            if (T.LDV.AA() == 1)
                            {
                                ho = true;
                                hs = true;
                            }
                            else
                            if (T.LDV.A() == 1)
                            {

                                hs = true;
                            }
                            if (T.RDV.AA() == 1)
                            {
                                ho = true;
                                hs = true;
                            }
                            else
                            if (T.RDV.A() == 1)
                            {

                                hs = true;
                            }



                            // Aloitus receives the whole roll, the flags in the order hl, ho, hr,
                            // hs, and both skater counts with H first.
                            Aloitus Faceoff = new Aloitus(T.Noppakoodi, hl, ho, hr, hs, T.PlkmH, T.PlkmV);
                            // xe is the zero-based T.sin column. The upper faceoff columns are 9
                            // characters wide and 7 are highlighted, so T.sin = 2 starts at 9.
                            int xe = T.sin - 1;
                            Aloitus_yla.Select(xe * 9, 7);
                            Aloitus_yla.SelectionBackColor = Color.Red;
                            Aloitus_yla.SelectionFont = new Font("Courier New", 8, FontStyle.Bold);
                            // Rows of Aloitustaulukko are 53 characters long: T.sin = 2 with a sum
                            // of 7 starts at 9 + 53 * 5 = 274.
                            Aloitustaulukko.Select(xe * 9 + 53 * (T.val1 + T.val2 - 2), 7);
                            Aloitustaulukko.SelectionBackColor = Color.Red;
                            Aloitustaulukko.SelectionFont = new Font("Courier New", 8, FontStyle.Bold);

                            x = T.val1 + T.val2 - 2;
                            // Aloitus_vasen marks the row header, 3 characters per row, so x = 5
                            // starts at 15.
                            Aloitus_vasen.Select(x * 3, 3);
                            Aloitus_vasen.SelectionBackColor = Color.Red;


                            LisaaTeksti(", " + Faceoff.Teksti() + Environment.NewLine + Environment.NewLine);

                            Aloitus_yla.Select(xe * 9, 7);
                            Aloitus_yla.SelectionBackColor = Color.Red;
                            Aloitus_yla.SelectionFont = new Font("Courier New", 8, FontStyle.Bold);
                            Aloitustaulukko.Select(xe * 9 + 53 * (T.val1 + T.val2 - 2), 7);
                            Aloitustaulukko.SelectionBackColor = Color.Red;
                            Aloitustaulukko.SelectionFont = new Font("Courier New", 8, FontStyle.Bold);

                            x = T.val1 + T.val2 - 2;
                            Aloitus_vasen.Select(x * 3, 3);
                            Aloitus_vasen.SelectionBackColor = Color.Red;


                            // A decided faceoff takes the puck side from Faceoff.Koti() and the
                            // slot from Faceoff.Pelipaikka(), then moves to OffensiveZone after a
                            // waiting step.
                            if (Faceoff.Uusiksi() == false)
                            {
                                if (Faceoff.Koti() == true)
                                {
                                    T.KieJouKoti = true;
                                }
                                else
                                {
                                    T.KieJouKoti = false;
                                }
                                T.KiekollisenSaaVaihtaa = false;
                                // T.KiekollisenSaaVaihtaa is cleared before PelaajanVaihto gets
                                // the winning slot and side.
                                PelaajanVaihto(Faceoff.Pelipaikka(), T.KieJouKoti);
                                T.Odotus = true;
                                Nappi.Text = "OK";
                                LisaaTeksti(T.Kiekollinen.FirstName + " " + T.Kiekollinen.LastName + Environment.NewLine + Environment.NewLine);
                                T.Tila = Pelintila.OffensiveZone;
                                T.AloitusUusiksi = false;
                            }
                            else {
                                // A faceoff to be retaken only sets T.AloitusUusiksi. T.Tila stays
                                // StartingCheck_2, so the next press rolls the faceoff again.
                                T.AloitusUusiksi = true; }




                            // Pelin "tutkinta" ja tapahtuman lopetus
                            Selostus.Select(Selostus.TextLength, 0);
                            // Putting the caret at the end of Selostus and scrolling to it keeps
                            // the newest commentary in view; most phases end with this pair of
                            // calls.
                            Selostus.ScrollToCaret();

                            // Focus goes back to the step button so keyboard input reaches it for
                            // the next step.
                            Nappi.Focus();


                            break;

                        // Zone attack. At 5 on 5 a defensive tactic may first cut the attack short
                        // with a breakaway (hzpu) or an immediate shot (hzmi). Otherwise the
                        // carrier's card is rolled through KiekkoPelaajalla, and its Pelitapahtuma
                        // result chooses the next state.
                        case Pelintila.OffensiveZone :


                            // At most one of these flags becomes true, because the second tactic
                            // test runs only when the first one did not match.
                            bool hzpu = false;
                            bool hzmi = false;

                            // The tactic shortcuts apply only at 5 on 5; any other pair of counts
                            // goes straight to the card roll.
                            if (T.PlkmH == 5 & T.PlkmV == 5 )
                            {
                                // `&` binds tighter than `||`, so this reads (H has the puck and V
                                // plays Puolustava) or (V has the puck and H plays Puolustava). A
                                // defending side playing Puolustava gives the attacker a breakaway
                                // chance.
                                if (T.KieJouKoti == true & T.TaktiikkaV == Taktiikka.Puolustava || T.KieJouKoti == false & T.TaktiikkaH == Taktiikka.Puolustava)
                                {
                                    // A fresh number comes from T.Luku.Next(1, 100) and is logged
                                    // together with the threshold that applies.
                                    int luk = T.Luku.Next(1, 100);


                                    // A defenseman carrier needs luk < 3 and any other carrier luk
                                    // < 4, so for example luk = 3 is a breakaway only for a
                                    // carrier who is not a defenseman.
                                    if (T.KiekollisenPaikka == Paikka.DefLeft || T.KiekollisenPaikka == Paikka.DefRight)
                                    {
                                        LisaaTeksti(Environment.NewLine + "Läpiajo jos tulos 1 tai 2, tulos " + luk);
                                        if (luk < 3)
                                        {
                                            LisaaTeksti(" -> LÄPI, maali jos 3-3 tai alle!");
                                            hzpu = true;
                                        }
                                        else
                                        {
                                            LisaaTeksti(" -> Ei läpi");
                                        }

                                    }
                                    else
                                    {
                                        LisaaTeksti(Environment.NewLine + "Läpiajo jos tulos 1, 2 tai 3, tulos " + luk);
                                        if (luk < 4 )
                                        {
                                            LisaaTeksti(" -> LÄPI, maali jos 3-3 tai alle!");
                                            hzpu = true;
                                        }
                                        else
                                        {
                                            LisaaTeksti(" -> Ei läpi");
                                        }

                                    }
                                }
                                else 
                                    if (T.KieJouKoti == true & T.TaktiikkaH == Taktiikka.Puolustava || T.KieJouKoti == false & T.TaktiikkaV == Taktiikka.Puolustava)
                                {


                                    // This test is reached only when the first did not match. The
                                    // attacking side's own Puolustava tactic gives a chance of an
                                    // immediate shot (hzmi) instead.
                                    int luk = T.Luku.Next(1, 100);


                                    // Defensemen need luk < 7 and any other carrier needs luk < 8,
                                    // so luk = 7 shoots only for a carrier who is not a
                                    // defenseman.
                                    if (T.KiekollisenPaikka == Paikka.DefLeft || T.KiekollisenPaikka == Paikka.DefRight)
                                    {
                                        LisaaTeksti(Environment.NewLine + "Veto jos tulos 1...6, tulos " + luk);
                                        if (luk < 7)
                                        {
                                            LisaaTeksti(" -> Veto");
                                            hzmi = true;
                                        }
                                        else
                                        {
                                            LisaaTeksti(" -> Ei vedä");

                                        }


                                    }
                                    else
                                    {
                                        LisaaTeksti(Environment.NewLine + "Veto jos tulos 1...7, tulos " + luk);
                                        if (luk < 8)
                                        {
                                            LisaaTeksti(" -> Veto");
                                            hzmi = true;
                                        }
                                        else
                                        {
                                            LisaaTeksti(" -> Ei vedä");

                                        }
                                    }

                                }

                            }

                            // Selostustapahtuma 
                            if (!hzpu && !hzmi)
                            {

                                // Noppaheitto
                                Nopat();
                                // Reached when neither shortcut fired, which includes every pair
                                // of counts other than 5 on 5.
                                Pikkuteksti.Text = T.Noppakoodi[0] + "-" + T.Noppakoodi[1] + "(" + T.Noppakoodi[2] + ")";

                                // Each card table is first reset to default colors and a regular
                                // font over its whole text, removing the previous roll's
                                // highlight. Only then is the new cell marked in red and bold.
                                Kortti_Ruudukko_vasen.Select(0, Kortti_Ruudukko_vasen.TextLength);
                                Kortti_Ruudukko_vasen.SelectionColor = SystemColors.WindowText;
                                Kortti_Ruudukko_vasen.SelectionBackColor = SystemColors.Window;
                                Kortti_Ruudukko_vasen.SelectionFont = new Font("Courier New", 9, FontStyle.Regular);
                                x = T.val1 + T.val2 - 2;
                                // The left header marks 2 characters at x * 3, so a sum of 7 (x =
                                // 5) starts at 15.
                                Kortti_Ruudukko_vasen.Select(x * 3,2);
                                Kortti_Ruudukko_vasen.SelectionBackColor = Color.Red;
                                Kortti_Ruudukko_vasen.SelectionFont = new Font("Courier New", 9, FontStyle.Bold);

                                Kortti_Ruudukko_yla.Select(0, Kortti_Ruudukko_yla.TextLength);
                                Kortti_Ruudukko_yla.SelectionColor = SystemColors.WindowText;
                                Kortti_Ruudukko_yla.SelectionBackColor = SystemColors.Window;
                                Kortti_Ruudukko_yla.SelectionFont = new Font("Courier New", 9, FontStyle.Regular);
                                // Upper header columns are 4 characters wide and start at T.sin =
                                // 1, so T.sin = 3 starts at 8.
                                Kortti_Ruudukko_yla.Select(T.sin * 4 - 4, 3);
                                Kortti_Ruudukko_yla.SelectionBackColor = Color.Red;
                                Kortti_Ruudukko_yla.SelectionFont = new Font("Courier New", 9, FontStyle.Bold);

                                Kortti_Ruudukko.Select(0, Kortti_Ruudukko.TextLength);
                                Kortti_Ruudukko.SelectionColor = SystemColors.WindowText;
                                Kortti_Ruudukko.SelectionFont = new Font("Courier New", 9, FontStyle.Regular);
                                Kortti_Ruudukko.SelectionBackColor = SystemColors.Window;
                                // Card rows are 25 characters long: T.sin = 3 with a sum of 7
                                // starts at 8 + 25 * 5 = 133.
                                Kortti_Ruudukko.Select(T.sin * 4 - 4 + 25 * (T.val1 + T.val2 - 2) , 3);
                                Kortti_Ruudukko.SelectionBackColor = Color.Red;
                                Kortti_Ruudukko.SelectionFont = new Font("Courier New", 9, FontStyle.Bold);



                                // PelaajanVaihto gets the unchanged slot and side before
                                // T.Kiekollinen's last name is logged with the roll.
                                PelaajanVaihto(T.KiekollisenPaikka, T.KieJouKoti);
                                LisaaTeksti(Environment.NewLine + T.Kiekollinen.LastName + Environment.NewLine + T.Noppakoodi[0] + "-" + T.Noppakoodi[1]);


                                // Every card roll starts at rebound index Eka. The
                                // SecondTierShooting result below raises it to Kaksi, and a goalie
                                // Faceoff_1 result raises it to Kolme.
                                T.Reboundindex = Rebound.Eka;


                                // The empty instance is only a placeholder; both branches below
                                // replace it with a fully built KiekkoPelaajalla.
                                KiekkoPelaajalla Hyokkays = new KiekkoPelaajalla();
                                // ImpactH or ImpactV, FCsumma and tahtisuma total values of the
                                // side without the puck. BumsHyok totals Pass() of the carrier's
                                // own teammates, and shamm takes Sha() of the opponent facing the
                                // carrier.
                                int ImpactH = 0;
                                int ImpactV = 0;
                                int FCsumma = 0;
                                int BumsHyok = 0;
                                int tahtisuma = 0;
                                bool shamm = false;



                                // H has the puck: H teammates feed BumsHyok, and V players feed
                                // the impact, FC and Tahti totals and the wetpuck array. The else
                                // branch mirrors this with H and V swapped.
                                if (T.KieJouKoti == true)
                                {

                                    // Each present teammate except the carrier adds Pass(). Wings
                                    // are absent at 3 skaters, C at 4, and Sixth without KuudesH.
                                    // For example, at 4 skaters with the carrier on Left, RW, LD
                                    // and RD contribute (plus Sixth when flagged).
                                    if (T.PlkmH != 3 & T.KiekollisenPaikka != Paikka.Left) BumsHyok = BumsHyok + T.LWH.Pass();
                                    if (T.PlkmH != 4 & T.KiekollisenPaikka != Paikka.C) BumsHyok = BumsHyok + T.CH.Pass();
                                    if (T.PlkmH != 3 & T.KiekollisenPaikka != Paikka.Right) BumsHyok = BumsHyok + T.RWH.Pass();
                                    if (T.KuudesH == true & T.KiekollisenPaikka != Paikka.Sixth) BumsHyok = BumsHyok + T.SixthH.Pass();
                                    if (T.KiekollisenPaikka != Paikka.DefLeft) BumsHyok = BumsHyok + T.LDH.Pass();
                                    if (T.KiekollisenPaikka != Paikka.DefRight) BumsHyok = BumsHyok + T.RDH.Pass();

                                    // Left faces the opposing RW, Right the LW, C the C, DefLeft
                                    // the RD, DefRight the LD and Sixth the Sixth. Any other slot,
                                    // such as Goalie, leaves shamm false.
                                    switch (T.KiekollisenPaikka)
                                    {
                                        case Paikka.Left:
                                            shamm = T.RWV.Sha();
                                            break;
                                        case Paikka.C:
                                            shamm = T.CV.Sha();
                                            break;
                                        case Paikka.Right:
                                            shamm = T.LWV.Sha();
                                            break;
                                        case Paikka.DefLeft:
                                            shamm = T.RDV.Sha();
                                            break;
                                        case Paikka.DefRight:
                                            shamm = T.LDV.Sha();
                                            break;
                                        case Paikka.Sixth:
                                            shamm = T.SixthV.Sha();
                                            break;


                                    }

                                    // Impactit

                                    if (T.PlkmV != 3)
                                    {
                                        // ImpactV sums I() of every present V skater, Sixth and
                                        // both D included. FCsumma takes FC() of the V wings and
                                        // center only. tahtisuma adds Tahti() of every present V
                                        // skater, with the D pair added after wetpuckV is started.
                                        ImpactV = ImpactV + T.LWV.I();
                                        ImpactV = ImpactV + T.RWV.I();
                                        FCsumma = FCsumma + T.LWV.FC();
                                        FCsumma = FCsumma + T.RWV.FC();
                                        tahtisuma = tahtisuma + T.LWV.Tahti();
                                        tahtisuma = tahtisuma + T.RWV.Tahti();
                                    }
                                    if (T.PlkmV != 4)
                                    {
                                        ImpactV = ImpactV + T.CV.I();
                                        FCsumma = FCsumma + T.CV.FC();
                                        tahtisuma = tahtisuma + T.CV.Tahti();
                                    }

                                    if (T.KuudesV == true)
                                    {
                                        ImpactV = ImpactV + T.SixthV.I();
                                        tahtisuma = tahtisuma + T.SixthV.Tahti();
                                    }

                                    ImpactV = ImpactV + T.LDV.I();
                                    ImpactV = ImpactV + T.RDV.I();

                                    // wetpuckV holds D() of the three V forward slots at indexes 0
                                    // to 2 and the two D values at 3 and 4; index 5 keeps its
                                    // default 0.
                                    int[] wetpuckV = new int[6];

                                    wetpuckV[0] = T.LWV.D();
                                    wetpuckV[1] = T.CV.D();
                                    wetpuckV[2] = T.RWV.D();

                                    tahtisuma = tahtisuma + T.LDV.Tahti();
                                    tahtisuma = tahtisuma + T.RDV.Tahti();

                                    // When the puck side has fewer skaters than V, the V
                                    // defensemen contribute DDefPP() instead of DDef(). For
                                    // example, H at 4 against V at 5 uses DDefPP().
                                    if (T.PlkmH < T.PlkmV)
                                    {
                                        wetpuckV[3] = T.LDV.DDefPP();
                                        wetpuckV[4] = T.RDV.DDefPP();

                                    }
                                    else
                                    {
                                        wetpuckV[3] = T.LDV.DDef();
                                        wetpuckV[4] = T.RDV.DDef();
                                    }



                                    // hypymah is false for game types Vanhat and DC and true
                                    // otherwise. It is computed only on this H-attacking path; the
                                    // V-attacking constructor call always passes false.
                                    bool hypymah = true;

                                    if (T.Pelintyyppi == Pelityyppi.Vanhat || T.Pelintyyppi == Pelityyppi.DC) hypymah = false;


                                    // KiekkoPelaajalla takes attacker-first values: attacking
                                    // tactic, then defending tactic, and later attacking count,
                                    // defending count, attacking Kuudes and defending Kuudes. The
                                    // zone flag passed is the attacker's own (OffZoneH here).
                                    Hyokkays = new KiekkoPelaajalla(T.KiekollisenPaikka, T.Noppakoodi, T.Kiekollinen, T.TaktiikkaH, T.TaktiikkaV, FCsumma, wetpuckV, ImpactV, hypymah, T.OffZoneH, shamm, BumsHyok, T.PlkmH, T.PlkmV, T.KuudesH, T.KuudesV, tahtisuma);

                                }
                                else
                                {

                                    // Mirror of the H branch: V teammates build BumsHyok and H
                                    // players build the defending totals.
                                    if (T.PlkmV != 3 & T.KiekollisenPaikka != Paikka.Left) BumsHyok = BumsHyok + T.LWV.Pass();
                                    if (T.PlkmV != 4 & T.KiekollisenPaikka != Paikka.C) BumsHyok = BumsHyok + T.CV.Pass();
                                    if (T.PlkmV != 3 & T.KiekollisenPaikka != Paikka.Right) BumsHyok = BumsHyok + T.RWV.Pass();
                                    if (T.KuudesV == true & T.KiekollisenPaikka != Paikka.Sixth) BumsHyok = BumsHyok + T.SixthV.Pass();
                                    if (T.KiekollisenPaikka != Paikka.DefLeft) BumsHyok = BumsHyok + T.LDV.Pass();
                                    if (T.KiekollisenPaikka != Paikka.DefRight) BumsHyok = BumsHyok + T.RDV.Pass();

                                    switch (T.KiekollisenPaikka)
                                    {
                                        case Paikka.Left:
                                            shamm = T.RWH.Sha();
                                            break;
                                        case Paikka.C:
                                            shamm = T.CH.Sha();
                                            break;
                                        case Paikka.Right:
                                            shamm = T.LWH.Sha();
                                            break;
                                        case Paikka.DefLeft:
                                            shamm = T.RDH.Sha();
                                            break;
                                        case Paikka.DefRight:
                                            shamm = T.LDH.Sha();
                                            break;
                                        case Paikka.Sixth:
                                            shamm = T.SixthH.Sha();
                                            break;


                                    }



                                    // Impactit

                                    if (T.PlkmH != 3)
                                    {
                                        ImpactH = ImpactH + T.LWH.I();
                                        ImpactH = ImpactH + T.RWH.I();
                                        FCsumma = FCsumma + T.LWH.FC();
                                        FCsumma = FCsumma + T.RWH.FC();
                                        tahtisuma = tahtisuma + T.LWH.Tahti();
                                        tahtisuma = tahtisuma + T.RWH.Tahti();
                                    }
                                    if (T.PlkmH != 4)
                                    {
                                        ImpactH = ImpactH + T.CH.I();
                                        FCsumma = FCsumma + T.CH.FC();
                                        tahtisuma = tahtisuma + T.CH.Tahti();
                                    }
                                    if (T.KuudesH == true)
                                    {
                                        ImpactH = ImpactH + T.SixthH.I();
                                        tahtisuma = tahtisuma + T.SixthH.Tahti();
                                    }

                                    ImpactH = ImpactH + T.LDH.I();
                                    ImpactH = ImpactH + T.RDH.I();


                                    int[] wetpuckH = new int[6];

                                    wetpuckH[0] = T.LWH.D();
                                    wetpuckH[1] = T.CH.D();
                                    wetpuckH[2] = T.RWH.D();

                                    tahtisuma = tahtisuma + T.LDH.Tahti();
                                    tahtisuma = tahtisuma + T.RDH.Tahti();

                                    // The H defensemen use DDefPP() when H has more skaters than
                                    // V, that is, again when the defending side outnumbers the
                                    // attackers.
                                    if (T.PlkmH > T.PlkmV)
                                    {
                                        wetpuckH[3] = T.LDH.DDefPP();
                                        wetpuckH[4] = T.RDH.DDefPP();

                                    }
                                    else
                                    {
                                        wetpuckH[3] = T.LDH.DDef();
                                        wetpuckH[4] = T.RDH.DDef();
                                    }


                                    // Same parameter order as the H call, with V values first and
                                    // OffZoneV as the attacker's zone flag.
                                    Hyokkays = new KiekkoPelaajalla(T.KiekollisenPaikka, T.Noppakoodi, T.Kiekollinen, T.TaktiikkaV, T.TaktiikkaH, FCsumma, wetpuckH, ImpactH, false, T.OffZoneV, shamm, BumsHyok, T.PlkmV, T.PlkmH, T.KuudesV, T.KuudesH, tahtisuma);

                                }



                                LisaaTeksti(Environment.NewLine + Hyokkays.Teksti() + Environment.NewLine);

                                // Both zone flags are cleared once the attack is resolved, so a
                                // flag set by an earlier restart affects only the first attack
                                // after it.
                                T.OffZoneH = false;
                                T.OffZoneV = false;
                                Pelitapahtuma Tapah = Hyokkays.Lopputulos();
                                // T.NVeto is overwritten from Hyokkays.NVeto() on every card roll.
                                // SecondTierShooting passes it to Veto and then clears it.
                                if (Hyokkays.NVeto())
                                {
                                    T.NVeto = true;
                                }
                                else
                                {
                                    T.NVeto = false;
                                }



                                // Without a pending delayed penalty every result is handled. With
                                // one pending, only HalfBreaker, SecondTierShooting and Breakaway
                                // keep play going, and any other result applies the delayed
                                // penalty.
                                if (T.DelayedPenaOnTulossa == false)
                                {

                                    switch (Tapah)
                                    {
                                        // HalfBreaker moves straight to SecondTierShooting without
                                        // a waiting step, resetting the pass counter and blocking
                                        // changes for the carrier.
                                        case Pelitapahtuma.HalfBreaker:
                                            T.Tila = Pelintila.SecondTierShooting;
                                            T.YVsyotto = 0;
                                            Nappi.Text = "Heitä vaara";
                                            T.KiekollisenSaaVaihtaa = false;
                                            break;


                                        // Injury: when Loukkaantuu() is true, the next press goes
                                        // to StartingCheck_1 with SaaVaihtaa, keeping
                                        // Hyokkays.Tarkennuspaikka as the pass target for after
                                        // the check. Otherwise possession flips now and
                                        // PelaajanVaihto gets that target on the new side.
                                        case Pelitapahtuma.Injury:

                                            if (Hyokkays.Loukkaantuu())
                                            {
                                                LisaaTeksti(Environment.NewLine + "? -> Pitää katsoa loukkaantuuko");

                                                Selostusloppuun();

                                                T.Tila = Pelintila.StartingCheck_1;
                                                T.LoukkaantumisTila = LoukkaantumisTarkistusTila.SaaVaihtaa;
                                                T.Loukkaantumistarkistuspaikka = Hyokkays.Tarkennuspaikka;



                                                T.KiekollisenSaaVaihtaa = false;

                                            }
                                            else
                                            {
                                                // Possession flips before the C-slot test below, so
                                                // T.KieJouKoti there already names the side that
                                                // receives the puck.
                                                T.Tila = Pelintila.OffensiveZone;
                                                T.KieJouKoti = !T.KieJouKoti;
                                                T.KiekollisenSaaVaihtaa = false;
                                                Ruutuvahennys();

                                                    KorvaaKiekollinen();

                                                // A side playing 4 skaters leaves C out of its
                                                // counted slots. When the target is C, the C player
                                                // is moved into the right-wing slot, C gets a new
                                                // Player and the target becomes Right. The RW menu
                                                // and info label are rebuilt to show the moved
                                                // player. The same block recurs in the Provoking,
                                                // EndPath_1 and FreezenSlot_1 handling.
                                                if (T.KieJouKoti == false && T.PlkmV == 4 && Hyokkays.Tarkennuspaikka == Paikka.C)
                                                {
                                                    T.RWV = T.CV;
                                                    T.CV = new Player();
                                                    Hyokkays.Tarkennuspaikka = Paikka.Right;
                                                    RWVmenu.Items.Clear();
                                                    RWVmenu.Items.Add(T.RWV);
                                                    // The label reads D() + "/" + Cl() followed by
                                                    // Arvorivi from its fourth character on.
                                                    // Substring(3) throws if Arvorivi is shorter than 3
                                                    // characters.
                                                    RWVinfo.Text = T.RWV.D() + "/" + T.RWV.Cl() + T.RWV.Arvorivi.Substring(3);

                                                    // The label is tinted SystemColors.Info when RW() is
                                                    // false and TaustaVari otherwise.
                                                    if (T.RWV.RW() == false) {

                                                        RWVinfo.BackColor = SystemColors.Info;
                                                    }
                                                    else
                                                    {
                                                        RWVinfo.BackColor = TaustaVari;
                                                    }
                                                    // Index 0 is the only item left after the Clear and
                                                    // Add above.
                                                    RWVmenu.SelectedIndex = 0;

                                                }
                                                else if (T.KieJouKoti == true && T.PlkmH == 4 && Hyokkays.Tarkennuspaikka == Paikka.C)
                                                {
                                                    T.RWH = T.CH;
                                                    T.CH = new Player();
                                                    Hyokkays.Tarkennuspaikka = Paikka.Right;
                                                    RWHmenu.Items.Clear();
                                                    RWHmenu.Items.Add(T.RWH);
                                                    RWHinfo.Text = T.RWH.D() + "/" + T.RWH.Cl() + T.RWH.Arvorivi.Substring(3);
                                                    if (T.RWH.RW() == false)
                                                    {

                                                        RWHinfo.BackColor = SystemColors.Info;
                                                    }
                                                    else
                                                    {
                                                        RWHinfo.BackColor = TaustaVari;
                                                    }

                                                    RWHmenu.SelectedIndex = 0;

                                                }



                                                // T.BenchTuleeNyt is read after PelaajanVaihto; when
                                                // set, both zone flags are cleared and TilaOnAloitus
                                                // replaces the continued attack.
                                                PelaajanVaihto(Hyokkays.Tarkennuspaikka, T.KieJouKoti);
                                                if (T.BenchTuleeNyt)
                                                {
                                                    T.OffZoneV = false;
                                                    T.OffZoneH = false;
                                                    TilaOnAloitus();

                                                }
                                                KetjujenVaihtoTarkistus();

                                            }
                                            // Every Injury result ends with the pass counter reset
                                            // and a waiting step.
                                            T.YVsyotto = 0;
                                            T.Odotus = true;
                                            Nappi.Text = "OK";
                                            break;

                                        // Provoking is a pass that keeps possession on the same
                                        // side. T.YVsyotto grows only while the puck side has more
                                        // skaters: at 5 on 4 the first such pass gives 1 and keeps
                                        // attacking, and the second gives 2 and goes straight to a
                                        // shot. With any other value, for example 0 at even
                                        // strength, the pass goes through Ruutuvahennys and the
                                        // C-to-RW fix. A pass with Loukkaantuu() goes to the
                                        // injury check first.
                                        case Pelitapahtuma.Provoking:

                                            if ((T.KieJouKoti == true && T.PlkmH > T.PlkmV))
                                            {
                                                T.YVsyotto= T.YVsyotto + 1;
                                            }
                                            else if ((T.KieJouKoti == false && T.PlkmV > T.PlkmH))
                                            {
                                                T.YVsyotto= T.YVsyotto + 1;
                                            }
                                            // For this check the stored slot is
                                            // T.KiekollisenPaikka, the passer's own slot, not the
                                            // pass target.
                                            if (Hyokkays.Loukkaantuu())
                                            {

                                                LisaaTeksti(Environment.NewLine + "? -> Pitää katsoa loukkaantuuko");
                                                T.Tila = Pelintila.StartingCheck_1;
                                                T.LoukkaantumisTila = LoukkaantumisTarkistusTila.EpaonnistuneetRusaukset;
                                                T.Loukkaantumistarkistuspaikka = T.KiekollisenPaikka ;
                                                T.KiekollisenSaaVaihtaa = false;

                                            }

                                            else  if (T.YVsyotto == 2)
                                            {
                                                // The second pass with a skater advantage skips the
                                                // card roll. SecondTierShooting follows with T.NVeto
                                                // set to true, replacing the value copied from
                                                // Hyokkays.
                                                T.Tila = Pelintila.SecondTierShooting;
                                                T.KiekollisenSaaVaihtaa = false;

                                                KorvaaKiekollinen();
                                                PelaajanVaihto(Hyokkays.Tarkennuspaikka, T.KieJouKoti);
                                                LisaaTeksti("Toinen syöttö -> " + T.Kiekollinen.LastName + " vetää" + Environment.NewLine);
                                                T.NVeto = true;
                                            }

                                            else if (T.YVsyotto == 1)
                                            {

                                                // After the first pass with a skater advantage there
                                                // is no Ruutuvahennys and no
                                                // KetjujenVaihtoTarkistus; the attack simply goes on
                                                // with the new target slot.
                                                T.Tila = Pelintila.OffensiveZone;
                                                T.KiekollisenSaaVaihtaa = false;
                                                KorvaaKiekollinen();
                                                PelaajanVaihto(Hyokkays.Tarkennuspaikka, T.KieJouKoti);

                                            }


                                            else
                                            {


                                                T.Tila = Pelintila.OffensiveZone;
                                                Ruutuvahennys();
                                                T.KiekollisenSaaVaihtaa = false;
                                                KorvaaKiekollinen();

                                                if (T.KieJouKoti == false && T.PlkmV == 4 && Hyokkays.Tarkennuspaikka == Paikka.C)
                                                {
                                                    T.RWV = T.CV;
                                                    T.CV = new Player();
                                                    Hyokkays.Tarkennuspaikka = Paikka.Right;
                                                    RWVmenu.Items.Clear();
                                                    RWVmenu.Items.Add(T.RWV);
                                                    RWVinfo.Text = T.RWV.D() + "/" + T.RWV.Cl() + T.RWV.Arvorivi.Substring(3);
                                                    if (T.RWV.RW() == false)
                                                    {

                                                        RWVinfo.BackColor = SystemColors.Info;
                                                    }
                                                    else
                                                    {
                                                        RWVinfo.BackColor = TaustaVari;
                                                    }
                                                    RWVmenu.SelectedIndex = 0;

                                                }
                                                else if (T.KieJouKoti == true && T.PlkmH == 4 && Hyokkays.Tarkennuspaikka == Paikka.C)
                                                {
                                                    T.RWH = T.CH;
                                                    T.CH = new Player();
                                                    Hyokkays.Tarkennuspaikka = Paikka.Right;
                                                    RWHmenu.Items.Clear();
                                                    RWHmenu.Items.Add(T.RWH);
                                                    RWHinfo.Text = T.RWH.D() + "/" + T.RWH.Cl() + T.RWH.Arvorivi.Substring(3);
                                                    if (T.RWH.RW() == false)
                                                    {

                                                        RWHinfo.BackColor = SystemColors.Info;
                                                    }
                                                    else
                                                    {
                                                        RWHinfo.BackColor = TaustaVari;
                                                    }

                                                    RWHmenu.SelectedIndex = 0;

                                                }



                                                // The pass counter is reset here, and the bench test
                                                // may replace the continued attack with
                                                // TilaOnAloitus.
                                                PelaajanVaihto(Hyokkays.Tarkennuspaikka, T.KieJouKoti);
                                                T.YVsyotto = 0;
                                                if (T.BenchTuleeNyt)
                                                {
                                                    T.OffZoneV = false;
                                                    T.OffZoneH = false;
                                                    TilaOnAloitus();
                                                    T.Odotus = true;

                                                }
                                                KetjujenVaihtoTarkistus();
                                            }
                                            // Every Provoking result ends in a waiting step, also
                                            // the injury-check one.
                                            T.Odotus =  true;
                                            Nappi.Text = "OK";
                                            break;


                                        // Icing: KorvaaKiekollinen and TilaOnAloitus run with
                                        // changes allowed. Both zone flags remain false after the
                                        // reset above the switch.
                                        case Pelitapahtuma.Icing:
                                            T.YVsyotto = 0;
                                            Nappi.Text = "OK";
                                            T.Odotus = true;
                                            Ruutuvahennys();
                                            T.KiekollisenSaaVaihtaa = true;
                                            KorvaaKiekollinen();
                                            TilaOnAloitus();
                                            KetjujenVaihtoTarkistus();

                                            break;


                                        // NeutralZone: with Loukkaantuu(), the injury check
                                        // follows with AlottaaKolmenTahden, whose restart sets the
                                        // zone flag itself. Otherwise the restart is set up here,
                                        // flagging OffZoneV when H had the puck and OffZoneH when
                                        // V had it.
                                        case Pelitapahtuma.NeutralZone:
                                            if (Hyokkays.Loukkaantuu())
                                            {
                                                LisaaTeksti("? -> Pitää katsoa loukkaantuuko");

                                                Selostusloppuun();

                                                T.Tila = Pelintila.StartingCheck_1;
                                                T.LoukkaantumisTila = LoukkaantumisTarkistusTila.AlottaaKolmenTahden;

                                            }
                                            else
                                            {
                                                Ruutuvahennys();
                                                KorvaaKiekollinen();
                                                TilaOnAloitus();
                                                T.KiekollisenSaaVaihtaa = true;

                                                T.YVsyotto = 0;


                                                if (T.KieJouKoti)
                                                {
                                                    T.OffZoneV = true;
                                                    LisaaTeksti(Environment.NewLine + "Aloitus kotijoukkueen päästä");
                                                }
                                                else
                                                {
                                                    T.OffZoneH = true;
                                                    LisaaTeksti(Environment.NewLine + "Aloitus vierasjoukkueen päästä");
                                                }


                                                KetjujenVaihtoTarkistus();

                                            }

                                            Nappi.Text = "OK";
                                            T.Odotus = true;
                                            break;

                                        // Rebound: possession flips and the slot Tarkennuspaikka
                                        // on the new side shoots in SecondTierShooting with
                                        // T.NVeto set. The flip must come before PelaajanVaihto,
                                        // which receives the new side.
                                        case Pelitapahtuma.Rebound:
                                            LisaaTeksti(Environment.NewLine + Hyokkays.Tarkennuspaikka + " vetää");
                                            T.Tila = Pelintila.SecondTierShooting;
                                            T.NVeto = true;
                                            T.YVsyotto = 0;
                                            T.Odotus = true;
                                            Nappi.Text = "OK";
                                            T.KiekollisenSaaVaihtaa = false;
                                            KorvaaKiekollinen();
                                            T.KieJouKoti = !T.KieJouKoti;

                                            PelaajanVaihto(Hyokkays.Tarkennuspaikka, T.KieJouKoti);
                                            break;

                                        // The puck side keeps the puck for a second-tier shot at
                                        // rebound index Kaksi, with no waiting step and no change
                                        // of carrier.
                                        case Pelitapahtuma.SecondTierShooting:
                                            T.Tila = Pelintila.SecondTierShooting;
                                            T.YVsyotto = 0;
                                            T.Reboundindex = Rebound.Kaksi;
                                            Nappi.Text = "Heitä";
                                            break;


                                        // A Shot result sends the next press to the Penalty case
                                        // with the carrier unchanged; Penakoodit there judges that
                                        // carrier.
                                        case Pelitapahtuma.Shot:
                                            T.Tila = Pelintila.Penalty;
                                            T.YVsyotto = 0;
                                            Nappi.Text = "Heitä";
                                            break;


                                        // Breakaway goes to Shooting at rebound index Eka, with no
                                        // waiting step.
                                        case Pelitapahtuma.Breakaway:
                                            T.Tila = Pelintila.Shooting;
                                            T.YVsyotto = 0;
                                            T.Reboundindex = Rebound.Eka;
                                            Nappi.Text = "Heitä";
                                            break;

                                        // Any other result changes no state, so the next press
                                        // rolls another attack.
                                        default:
                                            break;
                                    }
                                }
                                else
                                {
                                    // With a delayed penalty pending, only these three results
                                    // keep play going; each resets the pass counter and leads to a
                                    // shot phase.
                                    switch (Tapah)
                                    {
                                        case Pelitapahtuma.HalfBreaker:
                                            T.Tila = Pelintila.SecondTierShooting;
                                            T.YVsyotto = 0;
                                            Nappi.Text = "Heitä";
                                            break;

                                        case Pelitapahtuma.SecondTierShooting:
                                            T.Tila = Pelintila.SecondTierShooting;
                                            T.YVsyotto = 0;
                                            T.Reboundindex = Rebound.Kaksi;
                                            Nappi.Text = "Heitä";
                                            break;

                                        case Pelitapahtuma.Breakaway:
                                            T.Tila = Pelintila.Shooting;
                                            T.YVsyotto = 0;
                                            T.Reboundindex = Rebound.Eka;
                                            Nappi.Text = "Heitä";
                                            break;


                                        // Every other result ends the delay: SiirrettyPenaTodeksi
                                        // and KetjujenVaihtoTarkistus run while
                                        // T.DelayedPenaOnTulossa is still true, and the flag is
                                        // cleared only afterwards.
                                        default:
                                            // Siirretty rangaistus ym 
                                            SiirrettyPenaTodeksi();
                                            KetjujenVaihtoTarkistus();
                                            T.DelayedPenaOnTulossa = false;
                                            break;
                                    }

                                }


                            }
                            else
                            {
                                // The tactic shortcuts skip the card roll and all table
                                // highlighting: hzpu leads to Shooting and hzmi to
                                // SecondTierShooting.
                                if (hzpu == true)
                                {
                                    T.Tila = Pelintila.Shooting;
                                    T.YVsyotto = 0;
                                    T.Reboundindex = Rebound.Eka;
                                    Nappi.Text = "Heitä";
                                    // This break leaves the whole switch, so the scroll at the end
                                    // of this case does not run after a tactic breakaway.
                                    break;
                                }
                                else
                                {

                                    T.Tila = Pelintila.SecondTierShooting;
                                    T.YVsyotto = 0;
                                    Nappi.Text = "Heitä vaara";
                                    T.KiekollisenSaaVaihtaa = false;
                                }

                            }



                            Selostus.Select(Selostus.TextLength, 0);
                            Selostus.ScrollToCaret();

                            break;
                        // Second-tier shot. Veto gets the carrier's slot and player, both counts
                        // and Kuudes flags, both tactics, the roll, T.NVeto, the delayed-penalty
                        // flag and luku. Its result and Vaara() choose between a goal, a restart,
                        // a goalie phase, a pass, a turnover or the delayed penalty.
                        case Pelintila.SecondTierShooting:
                            // Noppaheitto
                            Nopat();
                            Pikkuteksti.Text = T.Noppakoodi[0] + "-" + T.Noppakoodi[1] + "(" + T.Noppakoodi[2] + ")";

                            LisaaTeksti(Environment.NewLine + Pikkuteksti.Text);


                            // These starting values are only placeholders; both branches below
                            // assign all six variables.
                            int asveto = 5;
                            int ksikveto = 5;
                            bool nveto = false;
                            bool hdelvveto = false;
                            Taktiikka ptv = Taktiikka.Antama;
                            Taktiikka ptva = Taktiikka.Antama;
                            // asveto, nveto and ptv describe the puck side; ksikveto, hdelvveto
                            // and ptva describe the defending side.
                            if (T.KieJouKoti == true)
                            {
                                asveto = T.PlkmH;
                                nveto = T.KuudesH;
                                ksikveto = T.PlkmV;
                                hdelvveto = T.KuudesV;
                                ptv = T.TaktiikkaH;
                                ptva = T.TaktiikkaV;
                            }
                            else
                            {
                                asveto = T.PlkmV;
                                nveto = T.KuudesV;
                                ksikveto = T.PlkmH;
                                hdelvveto = T.KuudesH;
                                ptv = T.TaktiikkaV;
                                ptva = T.TaktiikkaH;
                            }



                            // luku sums B() of the defending skaters according to their count: all
                            // five slots at 5, both wings and both D at 4, and C with both D
                            // otherwise. For example, V at 4 with B() values 2, 1, 3 and 0 gives
                            // 6. Sixth never contributes.
                            int luku = 0;
                            if (T.KieJouKoti == true)
                            {
                                if (ksikveto == 5)
                                {
                                    luku = T.LDV.B() + T.RDV.B() + T.RWV.B() + T.CV.B() + T.LWV.B();
                                }
                                else if (ksikveto == 4)
                                {
                                    luku = T.LDV.B() + T.RDV.B() + T.RWV.B() + T.LWV.B();
                                }
                                else
                                {
                                    luku = T.LDV.B() + T.RDV.B() + T.CV.B();

                                }


                            }
                            else
                            {
                                if (ksikveto == 5)
                                {
                                    luku = T.LDH.B() + T.RDH.B() + T.RWH.B() + T.CH.B() + T.LWH.B();
                                }
                                else if (ksikveto == 4)
                                {
                                    luku = T.LDH.B() + T.RDH.B() + T.RWH.B() + T.LWH.B();
                                }
                                else
                                {
                                    luku = T.LDH.B() + T.RDH.B() + T.CH.B();

                                }


                            }


                            // Veto takes the attacking count before the defending one and ptv
                            // before ptva.
                            Veto Slapper = new Veto(T.KiekollisenPaikka, T.Kiekollinen, asveto, ksikveto, T.Noppakoodi, T.NVeto, luku, nveto, hdelvveto, T.DelayedPenaOnTulossa, ptv, ptva);


                            // The pass counter and T.NVeto are cleared right after Veto is built,
                            // so a value set by the previous phase is used exactly once.
                            T.YVsyotto = 0;
                            T.NVeto = false;


                            Pelitapahtuma Vetotulos = 0;

                            Vetotulos = Slapper.Lopputulos();

                            LisaaTeksti(Slapper.Teksti());

                            // Klospos is needed by the goalie test below; the pass branches call
                            // Tarkennuspaikka() again.
                            Paikka Klospos = Slapper.Tarkennuspaikka();



                            // Tests run in a fixed order: goal; NeutralZone without a delayed
                            // penalty; Vaara(); NeutralZone with one; a Goalie target; Provoking;
                            // any other result without a delay; and finally the delayed penalty.
                            // Vaara() comes before the Goalie target, so it always leads to
                            // Goalie1TierShot and raises both counters, while a plain Goalie
                            // target leads to Goalie2TierShot and raises only the shot counter.
                            if (Vetotulos == Pelitapahtuma.Goal)
                            {
                                if (T.KieJouKoti)
                                {
                                    T.VedotH = T.VedotH + 1;
                                    T.VaaratH = T.VaaratH + 1;
                                }
                                else
                                {
                                    T.VedotV = T.VedotV + 1;
                                    T.VaaratV = T.VaaratV + 1;

                                }
                                // VetoTilastot and KiekolliselleIRveto run before Maali(), so the
                                // shot is credited before the goal is processed.
                                VetoTilastot();
                                KiekolliselleIRveto();
                                Maali();
                            }
                            else
                            if (T.DelayedPenaOnTulossa == false && Vetotulos == Pelitapahtuma.NeutralZone)
                            {


                                T.YVsyotto = 0;

                                // The zone flag of the side without the puck is set, OffZoneV when
                                // H shot, before Ruutuvahennys and TilaOnAloitus run.
                                if (T.KieJouKoti)
                                {
                                    T.OffZoneV = true;
                                    LisaaTeksti(Environment.NewLine + "Aloitus kotijoukkueen päästä");
                                }
                                else
                                {
                                    T.OffZoneH = true;
                                    LisaaTeksti(Environment.NewLine + "Aloitus vierasjoukkueen päästä");
                                }


                                Ruutuvahennys();
                                T.KiekollisenSaaVaihtaa = true;
                                KorvaaKiekollinen();
                                TilaOnAloitus();
                                Nappi.Text = "OK";
                                T.Odotus = true;
                                KetjujenVaihtoTarkistus();
                            }
                            else if (Slapper.Vaara())
                            {
                                // Vaara() moves play to the goalie phase for Goalie1TierShot, and
                                // both the Vedot and Vaarat counters of the shooting side grow.
                                T.Tila = Pelintila.Goalie1TierShot;
                                T.Odotus = true;
                                Nappi.Text = "OK";
                                // The carrier slot becomes Goalie. Taustavarinollaus runs, and
                                // then the defending goalie's menu is painted black on white:
                                // GVmenu when H shot.
                                T.KiekollisenPaikka = Paikka.Goalie;
                                Taustavarinollaus();


                                if (T.KieJouKoti == true)
                                {
                                    GVmenu.BackColor = Color.Black;
                                    GVmenu.ForeColor = Color.White;
                                    T.VedotH = T.VedotH + 1;
                                    T.VaaratH = T.VaaratH + 1;
                                }
                                else
                                {
                                    GHmenu.BackColor = Color.Black;
                                    GHmenu.ForeColor = Color.White;
                                    T.VedotV = T.VedotV + 1;
                                    T.VaaratV = T.VaaratV + 1;

                                }

                                    VetoTilastot();
                                KiekolliselleIRveto();
                            }
                            else if (T.DelayedPenaOnTulossa == true && Vetotulos == Pelitapahtuma.NeutralZone)
                            {
                                // A delayed penalty with a NeutralZone result is applied only
                                // after the Vaara() test above has failed.
                                SiirrettyPenaTodeksi();
                                KetjujenVaihtoTarkistus();
                            }


                            else if (Klospos == Paikka.Goalie)
                            {
                                // Goalie2TierShot raises only the shooting side's Vedot counter,
                                // not Vaarat.
                                T.Tila = Pelintila.Goalie2TierShot;
                                T.Odotus = true;
                                Nappi.Text = "OK";
                                T.KiekollisenPaikka = Paikka.Goalie;
                                Taustavarinollaus();


                                if (T.KieJouKoti == true)
                                {
                                    GVmenu.BackColor = Color.Black;
                                    GVmenu.ForeColor = Color.White;
                                    T.VedotH = T.VedotH + 1;
                                }
                                else
                                {
                                    GHmenu.BackColor = Color.Black;
                                    GHmenu.ForeColor = Color.White;
                                    T.VedotV = T.VedotV + 1;

                                }

                                VetoTilastot();
                            }



                            else if (!T.DelayedPenaOnTulossa && Vetotulos == Pelitapahtuma.Provoking)
                            {
                                // Provoking keeps possession on the same side; PelaajanVaihto gets
                                // Slapper.Tarkennuspaikka() with the unchanged T.KieJouKoti.
                                T.Tila = Pelintila.OffensiveZone;
                                T.KiekollisenSaaVaihtaa = false;
                                Ruutuvahennys();
                                KorvaaKiekollinen();
                                PelaajanVaihto(Slapper.Tarkennuspaikka(), T.KieJouKoti);
                                T.Odotus = true;
                                Nappi.Text = "OK";
                                KetjujenVaihtoTarkistus();
                            }

                            else if (!T.DelayedPenaOnTulossa)
                            {
                                // Any other result without a delayed penalty is a turnover. The
                                // side flips before PelaajanVaihto, so the target slot is looked
                                // up on the other team.
                                T.Tila = Pelintila.OffensiveZone;
                                T.KiekollisenSaaVaihtaa = false;
                                Ruutuvahennys();
                                KorvaaKiekollinen();
                                T.KieJouKoti = !T.KieJouKoti;
                                PelaajanVaihto(Slapper.Tarkennuspaikka(), T.KieJouKoti);
                                T.Odotus = true;
                                Nappi.Text = "OK";
                                KetjujenVaihtoTarkistus();
                            }
                            else
                            {
                                // With a delayed penalty pending, every result not handled above
                                // applies it.
                                SiirrettyPenaTodeksi();
                                KetjujenVaihtoTarkistus();
                            }

                            // The shot and Vaarat displays are refreshed once, after all branches.
                            Vedot.Text = T.VedotH + "-" + T.VedotV;
                            Vaarat.Text = T.VaaratH + "-" + T.VaaratV;



                            Selostus.Select(Selostus.TextLength, 0);
                            Selostus.ScrollToCaret();

                            break;

                        // Goalie phase for both shot tiers; termos records which tier. The goalie
                        // in net (GV when H shot) is rolled, and Kooditul leads to Maali(), a
                        // restart, FaceoffRoll or EdgingSlide, Penalty, Delay, or a continued
                        // attack.
                        case  Pelintila.Goalie2TierShot :
                        case  Pelintila.Goalie1TierShot:
                            // Noppaheitto
                            Nopat();
                            Pikkuteksti.Text = T.Noppakoodi[0] + "-" + T.Noppakoodi[1] + "(" + T.Noppakoodi[2] + ")";

                            // The new Goalie is only a placeholder, replaced in both branches
                            // below; FaceoffRoll later reuses Mokampe by name.
                            Goalie Mokampe = new Goalie();

                            Taustavarinollaus();

                            if (T.KieJouKoti == true)
                            {
                                // asveto and ksikveto are reused here with their roles swapped:
                                // asveto holds the goalie side's count and ksikveto the shooting
                                // side's count.
                                asveto = T.PlkmV;
                                ksikveto = T.PlkmH;
                                Mokampe = T.GV;
                            }
                            else
                            {
                                asveto = T.PlkmH;
                                ksikveto = T.PlkmV;
                                Mokampe = T.GH;
                            }


                            // Same card highlighting as in the zone attack: each table is reset,
                            // then the cell chosen by the sum and T.sin is marked.
                            Kortti_Ruudukko_vasen.Select(0, Kortti_Ruudukko_vasen.TextLength);
                            Kortti_Ruudukko_vasen.SelectionColor = SystemColors.WindowText;
                            Kortti_Ruudukko_vasen.SelectionBackColor = SystemColors.Window;
                            Kortti_Ruudukko_vasen.SelectionFont = new Font("Courier New", 9, FontStyle.Regular);
                            x = T.val1 + T.val2 - 2;
                            Kortti_Ruudukko_vasen.Select(x * 3,2);
                            Kortti_Ruudukko_vasen.SelectionBackColor = Color.Red;
                            Kortti_Ruudukko_vasen.SelectionFont = new Font("Courier New", 9, FontStyle.Bold);

                            Kortti_Ruudukko_yla.Select(0, Kortti_Ruudukko_yla.TextLength);
                            Kortti_Ruudukko_yla.SelectionColor = SystemColors.WindowText;
                            Kortti_Ruudukko_yla.SelectionBackColor = SystemColors.Window;
                            Kortti_Ruudukko_yla.SelectionFont = new Font("Courier New", 9, FontStyle.Regular);
                            Kortti_Ruudukko_yla.Select(T.sin * 4 - 4, 3);
                            Kortti_Ruudukko_yla.SelectionBackColor = Color.Red;
                            Kortti_Ruudukko_yla.SelectionFont = new Font("Courier New", 9, FontStyle.Bold);


                            Kortti_Ruudukko.Select(0, Kortti_Ruudukko.TextLength);
                            Kortti_Ruudukko.SelectionColor = SystemColors.WindowText;
                            Kortti_Ruudukko.SelectionFont = new Font("Courier New", 9, FontStyle.Regular);
                            Kortti_Ruudukko.SelectionBackColor = SystemColors.Window;
                            Kortti_Ruudukko.Select(T.sin * 4 - 4 + 25 * (T.val1 + T.val2 - 2), 3);
                            Kortti_Ruudukko.SelectionBackColor = Color.Red;
                            Kortti_Ruudukko.SelectionFont = new Font("Courier New", 9, FontStyle.Bold);

                            LisaaTeksti(Environment.NewLine + Environment.NewLine + Mokampe.LastName + Environment.NewLine + Pikkuteksti.Text);


                            // termos is true only for Goalie1TierShot. Shooting and BreakAway
                            // later reuse the same variable for their goal test.
                            bool termos = false;
                            if (T.Tila == Pelintila.Goalie1TierShot) termos = true;

                            // KiekkoMaalivahdilla gets the goalie, the tier flag, the goalie
                            // side's count first, the roll and T.Reboundindex, which the phase
                            // that led here set to Eka, Kaksi or Kolme.
                            KiekkoMaalivahdilla Vedon = new KiekkoMaalivahdilla(Mokampe, termos, asveto , ksikveto, T.Noppakoodi,T.Reboundindex);

                            LisaaTeksti(Environment.NewLine + Vedon.Teksti());
                            // Kooditul chooses the branch below, and Kosmos is the slot that
                            // several branches pass on to PelaajanVaihto.
                            Maalivahtikooditulos Kooditul = Vedon.Lopputulos();
                            Paikka Kosmos = Vedon.Tarkennuspaikka();


                            switch (Kooditul)
                            {
                                // Goal_1 goes straight to Maali() without further checks.
                                case Maalivahtikooditulos.Goal_1:
                                    Maali();
                                    break;



                                // Neutralzone_1 sets OffZoneH when H shot and OffZoneV when V
                                // shot. Then either the delayed penalty is applied, or a possible
                                // goalie injury is handled before the restart.
                                case Maalivahtikooditulos.Neutralzone_1:


                                    if (T.KieJouKoti)
                                    {
                                        LisaaTeksti(Environment.NewLine + "Aloitus vierasjoukkueen päästä" + Environment.NewLine);
                                        T.OffZoneH = true;

                                    }
                                    else
                                    {
                                        T.OffZoneV = true;
                                        LisaaTeksti(Environment.NewLine + "Aloitus kotijoukkueen päästä" + Environment.NewLine);

                                    }


                                    if (T.DelayedPenaOnTulossa)
                                    {
                                        SiirrettyPenaTodeksi();
                                        KetjujenVaihtoTarkistus();
                                    }
                                    else
                                    {
                                        T.Odotus = true;
                                        Nappi.Text = "OK";

                                        // Goalie injuries happen only when the game type is not
                                        // AS; in an AS game a Loukkaantuu() result is only noted
                                        // in the commentary.
                                        if (T.Pelintyyppi != Pelityyppi.AS && Vedon.Loukkaantuu())
                                        {

                                            // When H shot, the hurt goalie is the V goalie, so the
                                            // V flags and the V lineup (KokoonpanoV, KentallisetV)
                                            // change; the else branch does the same for H.
                                            if (T.KieJouKoti)
                                            {
                                                // MokkeOnUlkonaV allows only one swap per side; once
                                                // the backup is in, later injury results for that
                                                // side are only reported.
                                                if (!T.MokkeOnUlkonaV)
                                                {
                                                    Mokampe.Tilasto.Loukkaantumistyyppi = Loukkaantunut.Pelista;
                                                    T.Tilasto.Loukkaantuneet.Add(new Aika((decimal)(T.Kokonaisruudut + 1),false).Teksti() + " " + T.VierasJoukkue.Lyhytnimi + " " + Mokampe.Name() + " Peli");

                                                    // Penaxit pitää dippailla -> Ruutuvahennys vasta täällä
                                                    GVmenu.Items.Add(KokoonpanoV.VaraMaalivahti);
                                                    // The backup is added and selected before the
                                                    // starter is removed, so the menu never becomes
                                                    // empty and the selection never points at a removed
                                                    // item. KentallisetV.Gmenu is changed in the same
                                                    // order.
                                                    GVmenu.SelectedItem = KokoonpanoV.VaraMaalivahti;
                                                        GVmenu.Items.Remove(KokoonpanoV.AloittavaMaalivahti);
                                                    T.MokkeOnUlkonaV = true;

                                                    // T.GV must point at the backup too, because later
                                                    // phases read the goalie from T.GV and not from the
                                                    // menu.
                                                    T.GV = KokoonpanoV.VaraMaalivahti;

                                                    KentallisetV.Gmenu.Items.Add(KokoonpanoV.VaraMaalivahti);
                                                    KentallisetV.Gmenu.SelectedItem = KokoonpanoV.VaraMaalivahti;

                                                    KentallisetV.Gmenu.Items.Remove(KokoonpanoV.AloittavaMaalivahti);


                                                    KentallisetV.VaraMokkeOn = true;
                                                }
                                                else
                                                {
                                                    LisaaTeksti(Environment.NewLine + "On jo loukkaantunut / ulos lentänyt mokke -> Eipä loukkaannukaan" + Environment.NewLine);
                                                }

                                            }
                                            else if (!T.MokkeOnUlkonaH)
                                            {
                                                // Mirror for the H goalie, guarded by MokkeOnUlkonaH
                                                // and changing KokoonpanoH and KentallisetH.
                                                Mokampe.Tilasto.Loukkaantumistyyppi = Loukkaantunut.Pelista;
                                                T.Tilasto.Loukkaantuneet.Add(new Aika((decimal)(T.Kokonaisruudut + 1),false).Teksti() + " " + T.KotiJoukkue.Lyhytnimi + " " + Mokampe.Name() + " Peli");

                                                // Penaxit pitää dippailla -> Ruutuvahennys vasta täällä
                                                GHmenu.Items.Add(KokoonpanoH.VaraMaalivahti);
                                                GHmenu.SelectedItem = KokoonpanoH.VaraMaalivahti;
                                                GHmenu.Items.Remove(KokoonpanoH.AloittavaMaalivahti);
                                                T.MokkeOnUlkonaH = true;
                                                T.GH = KokoonpanoH.VaraMaalivahti;

                                                KentallisetH.Gmenu.Items.Add(KokoonpanoH.VaraMaalivahti);
                                                KentallisetH.Gmenu.SelectedItem = KokoonpanoH.VaraMaalivahti;

                                                KentallisetH.Gmenu.Items.Remove(KokoonpanoH.AloittavaMaalivahti);



                                                KentallisetH.VaraMokkeOn = true;
                                            }
                                            else
                                            {
                                                LisaaTeksti(Environment.NewLine + "On jo loukkaantunut / ulos lentänyt mokke -> Eipä loukkaannukaan" + Environment.NewLine);

                                            }




                                        }
                                        else if (Vedon.Loukkaantuu())
                                        {
                                            LisaaTeksti(Environment.NewLine + "Moket eivät loukkaannu AllStar-pelissä ;)" + Environment.NewLine);
                                        }



                                        // The restart set-up runs whether or not a goalie was
                                        // hurt.
                                        Ruutuvahennys();
                                        T.KiekollisenSaaVaihtaa = true;
                                        KorvaaKiekollinen();
                                        TilaOnAloitus();
                                        KetjujenVaihtoTarkistus();

                                    }
                                    break;

                                    // Faceoff_1 leaves a loose puck at rebound index Kolme. If
                                    // Kosmos is Goalie, the next press rolls FaceoffRoll to pick a
                                    // slot; otherwise PelaajanVaihto gets Kosmos on the same side
                                    // and EdgingSlide follows.
                                    case Maalivahtikooditulos.Faceoff_1:

                                        T.Reboundindex = Rebound.Kolme;
                                        T.KiekollisenSaaVaihtaa = false;

                                        // When the carrier must be changed, the current
                                        // T.Kiekollinen is flagged with NytLahteeVainPuolikasRuutu
                                        // before KorvaaKiekollinen runs.
                                        if (T.KiekollinenOnVaihdettava)
                                        {
                                            T.Kiekollinen.Tilasto.NytLahteeVainPuolikasRuutu = true;
                                        }

                                        KorvaaKiekollinen();

                                    if (Kosmos == Paikka.Goalie)
                                    {
                                        LisaaTeksti(Environment.NewLine + "Heitä ROLL" + Environment.NewLine);
                                        T.Tila = Pelintila.FaceoffRoll;
                                    }
                                    else
                                    {
                                        LisaaTeksti(Environment.NewLine + "Heitä siivous" + Environment.NewLine);
                                        T.Tila = Pelintila.EdgingSlide;
                                        PelaajanVaihto(Kosmos, T.KieJouKoti);

                                    }
                                    break;

                                // Breakaway_1 becomes a Penalty roll with the Goalie slot as
                                // carrier and possession flipped. For example, after H shot at GV,
                                // T.KieJouKoti becomes false and Penakoodit then judges T.GV, the
                                // goalie that was in net.
                                case Maalivahtikooditulos.Breakaway_1:
                                    if (T.DelayedPenaOnTulossa)
                                    {
                                        SiirrettyPenaTodeksi();
                                        KetjujenVaihtoTarkistus();
                                    }
                                    else
                                    {
                                        T.Tila = Pelintila.Penalty;
                                        LisaaTeksti(Environment.NewLine + "Heitä rangaistus" + Environment.NewLine);
                                        T.KiekollisenPaikka = Paikka.Goalie;
                                        T.KieJouKoti = !(T.KieJouKoti); }
                                    break;

                                // Penalty_1 leads to the Delay case after KorvaaKiekollinen,
                                // unless a delayed penalty is pending.
                                case Maalivahtikooditulos.Penalty_1:
                                    if (T.DelayedPenaOnTulossa)
                                    {
                                        SiirrettyPenaTodeksi();
                                        KetjujenVaihtoTarkistus();
                                    }
                                    else
                                    {
                                        T.Tila = Pelintila.Delay;
                                        T.KiekollisenSaaVaihtaa = false;
                                        KorvaaKiekollinen();
                                    }
                                    break;


                                // EndPath_1 is a turnover: possession flips before the C-to-RW fix
                                // and PelaajanVaihto, so both see the receiving side.
                                case Maalivahtikooditulos.EndPath_1:
                                    if (T.DelayedPenaOnTulossa)
                                    {
                                        SiirrettyPenaTodeksi();
                                        KetjujenVaihtoTarkistus();
                                    }
                                    else
                                    {

                                        T.Tila = Pelintila.OffensiveZone;
                                        Ruutuvahennys();
                                        T.KiekollisenSaaVaihtaa = false;
                                        KorvaaKiekollinen();

                                        T.KieJouKoti = !T.KieJouKoti;
                                        // Same C-to-RW fix as after an Injury result, applied to
                                        // Kosmos.
                                        if (T.KieJouKoti == false && T.PlkmV == 4 && Kosmos == Paikka.C)
                                        {
                                            T.RWV = T.CV;
                                            T.CV = new Player();
                                            Kosmos = Paikka.Right;
                                            RWVmenu.Items.Clear();
                                            RWVmenu.Items.Add(T.RWV);
                                            RWVinfo.Text = T.RWV.D() + "/" + T.RWV.Cl() + T.RWV.Arvorivi.Substring(3);
                                            if (T.RWV.RW() == false)
                                            {

                                                RWVinfo.BackColor = SystemColors.Info;
                                            }
                                            else
                                            {
                                                RWVinfo.BackColor = TaustaVari;
                                            }
                                            RWVmenu.SelectedIndex = 0;

                                        }
                                        else if (T.KieJouKoti == true && T.PlkmH == 4 && Kosmos == Paikka.C)
                                        {
                                            T.RWH = T.CH;
                                            T.CH = new Player();
                                            Kosmos = Paikka.Right;
                                            RWHmenu.Items.Clear();
                                            RWHmenu.Items.Add(T.RWH);
                                            RWHinfo.Text = T.RWH.D() + "/" + T.RWH.Cl() + T.RWH.Arvorivi.Substring(3);
                                            if (T.RWH.RW() == false)
                                            {

                                                RWHinfo.BackColor = SystemColors.Info;
                                            }
                                            else
                                            {
                                                RWHinfo.BackColor = TaustaVari;
                                            }

                                            RWHmenu.SelectedIndex = 0;

                                        }


                                        T.Odotus = true;
                                        Nappi.Text = "OK";
                                        PelaajanVaihto(Kosmos, T.KieJouKoti );
                                        if (T.BenchTuleeNyt)
                                        {
                                            T.OffZoneV = false;
                                            T.OffZoneH = false;
                                            TilaOnAloitus();

                                        }
                                        KetjujenVaihtoTarkistus();
                                    }
                                    break;


                                // FreezenSlot_1 works like EndPath_1 but without flipping
                                // possession; the target slot, after the C-to-RW fix, is also
                                // stored in T.KiekollisenPaikka.
                                case Maalivahtikooditulos.FreezenSlot_1:

                                    if (T.DelayedPenaOnTulossa)
                                    {
                                        SiirrettyPenaTodeksi();
                                        KetjujenVaihtoTarkistus();
                                    }
                                    else
                                    {
                                        T.Tila = Pelintila.OffensiveZone;

                                        T.Odotus = true;
                                        Nappi.Text = "OK";
                                        T.KiekollisenSaaVaihtaa = false;
                                        Ruutuvahennys();
                                        KorvaaKiekollinen();

                                        if (T.KieJouKoti == false && T.PlkmV == 4 && Kosmos == Paikka.C)
                                        {
                                            T.RWV = T.CV;
                                            T.CV = new Player();
                                            Kosmos = Paikka.Right;
                                            RWVmenu.Items.Clear();
                                            RWVmenu.Items.Add(T.RWV);
                                            RWVinfo.Text = T.RWV.D() + "/" + T.RWV.Cl() + T.RWV.Arvorivi.Substring(3);
                                            if (T.RWV.RW() == false)
                                            {

                                                RWVinfo.BackColor = SystemColors.Info;
                                            }
                                            else
                                            {
                                                RWVinfo.BackColor = TaustaVari;
                                            }
                                            RWVmenu.SelectedIndex = 0;

                                        }
                                        else if (T.KieJouKoti == true && T.PlkmH == 4 && Kosmos == Paikka.C)
                                        {
                                            T.RWH = T.CH;
                                            T.CH = new Player();
                                            Kosmos = Paikka.Right;
                                            RWHmenu.Items.Clear();
                                            RWHmenu.Items.Add(T.RWH);
                                            RWHinfo.Text = T.RWH.D() + "/" + T.RWH.Cl() + T.RWH.Arvorivi.Substring(3);
                                            if (T.RWH.RW() == false)
                                            {

                                                RWHinfo.BackColor = SystemColors.Info;
                                            }
                                            else
                                            {
                                                RWHinfo.BackColor = TaustaVari;
                                            }

                                            RWHmenu.SelectedIndex = 0;

                                        }
                                        // Kosmos is stored after the fix so that later phases read
                                        // Right rather than C.
                                        T.KiekollisenPaikka = Kosmos;

                                        PelaajanVaihto(Kosmos, T.KieJouKoti );
                                        if (T.BenchTuleeNyt)
                                        {
                                            T.OffZoneV = false;
                                            T.OffZoneH = false;
                                            TilaOnAloitus();
                                            T.Odotus = true;

                                        }
                                        KetjujenVaihtoTarkistus();
                                    }

                                    break;


                                default:
                                    break;
                            }
                            LisaaTeksti(Environment.NewLine);


                            Selostus.Select(Selostus.TextLength, 0);
                            Selostus.ScrollToCaret();
                            // The pass counter is reset after every goalie result.
                            T.YVsyotto = 0;
                            break;


                        // FaceoffRoll uses only T.pun. Roll(T.pun) of the goalie in net names the
                        // slot that gets the puck. PelaajanVaihto is not called; EdgingSlide reads
                        // T.KiekollisenPaikka on the next press.
                        case Pelintila.FaceoffRoll:
                            // Noppaheitto
                            Nopat();

                            // The Sininen and Valkoinen labels are blanked because this phase
                            // shows only T.pun.
                            Sininen.Text = "";
                            Valkoinen1.Text = "";
                            Valkoinen2.Text = "";
                            Pikkuteksti.Text = T.pun.ToString();
                            LisaaTeksti("Punainen noppa " + Pikkuteksti.Text);

                            // GV when H has the puck, the same goalie as in the goalie phase that
                            // led here.
                            if (T.KieJouKoti == true)
                            {
                                Mokampe = T.GV;
                            }
                            else
                            {
                                Mokampe = T.GH;
                            }

                            Kosmos = Mokampe.Roll(T.pun);
                            T.KiekollisenPaikka = Kosmos;
                            LisaaTeksti(" -> " + Kosmos + Environment.NewLine);

                            Selostus.Select(Selostus.TextLength, 0);
                            Selostus.ScrollToCaret();

                            Nappi.Text = "Heitä siivous";
                            T.Tila = Pelintila.EdgingSlide;
                            break;


                        // Clearing attempt from the slot in T.KiekollisenPaikka. Clearing gets the
                        // roll, the Cl() total of one side's D pair, whether a puck-side forward
                        // other than the one in that slot has S(), the slot, and both counts.
                        case Pelintila.EdgingSlide:
                            // Noppaheitto
                            Nopat();
                            Pikkuteksti.Text = T.Noppakoodi[0] + "-" + T.Noppakoodi[1] + "(" + T.Noppakoodi[2] + ")";
                            LisaaTeksti(Environment.NewLine + Environment.NewLine + Pikkuteksti.Text);

                            bool siivoaja = false;
                            int puolustusCl = 0;

                            // While H has the puck, H forwards supply siivoaja and the V D pair
                            // supplies puolustusCl, and asveto holds PlkmV while ksikveto holds
                            // PlkmH. The else branch swaps the sides.
                            if (T.KieJouKoti)
                            {
                                // For Left, C and RW are checked; for C, both wings; for Right, LW
                                // and C; any other slot checks all three forwards. `||` stops at
                                // the first S() that is true.
                                if (T.KiekollisenPaikka == Paikka.Left)
                                {
                                    siivoaja = T.CH.S() || T.RWH.S();
                                }
                                else if (T.KiekollisenPaikka == Paikka.C)
                                {
                                    siivoaja = T.LWH.S() || T.RWH.S();
                                }
                                else if (T.KiekollisenPaikka == Paikka.Right)
                                {
                                    siivoaja = T.LWH.S() || T.CH.S();
                                }
                                else
                                {
                                    siivoaja = T.LWH.S() || T.CH.S() || T.RWH.S();
                                }
                                puolustusCl = T.LDV.Cl() + T.RDV.Cl();
                                asveto = T.PlkmV;
                                ksikveto = T.PlkmH;
                            }
                            else
                            {
                                if (T.KiekollisenPaikka == Paikka.Left)
                                {
                                    siivoaja = T.CV.S() || T.RWV.S();
                                }
                                else if (T.KiekollisenPaikka == Paikka.C)
                                {
                                    siivoaja = T.LWV.S() || T.RWV.S();
                                }
                                else if (T.KiekollisenPaikka == Paikka.Right)
                                {
                                    siivoaja = T.LWV.S() || T.CV.S();
                                }
                                else
                                {
                                    siivoaja = T.LWV.S() || T.CV.S() || T.RWV.S();
                                }
                                puolustusCl = T.LDH.Cl() + T.RDH.Cl();
                                asveto = T.PlkmH;
                                ksikveto = T.PlkmV;
                            }

                            // Clearing receives the roll, puolustusCl, siivoaja, the slot and both
                            // counts, V first while H has the puck.
                            Clearing Siivo = new Clearing(T.Noppakoodi, puolustusCl, siivoaja, T.KiekollisenPaikka, asveto, ksikveto);
                            LisaaTeksti(Environment.NewLine + Siivo.Teksti());

                            // Onnistuu without a delayed penalty flips possession, and
                            // PelaajanVaihto gets the same slot on the new side in OffensiveZone;
                            // a bench change replaces this with TilaOnAloitus.
                            if (Siivo.Siivoustulos() == Siivous.Onnistuu)
                            {
                                LisaaTeksti(Environment.NewLine);
                                if (!T.DelayedPenaOnTulossa)
                                {
                                    T.KieJouKoti = !T.KieJouKoti;
                                    T.Tila = Pelintila.OffensiveZone;
                                    T.Reboundindex = Rebound.Eka;
                                    Ruutuvahennys();
                                    PelaajanVaihto(T.KiekollisenPaikka, T.KieJouKoti);
                                    LisaaTeksti(T.Kiekollinen.LastName + Environment.NewLine);
                                    Selostusloppuun();
                                    if (T.BenchTuleeNyt)
                                    {
                                        T.OffZoneV = false;
                                        T.OffZoneH = false;
                                        TilaOnAloitus();
                                        T.Odotus = true;
                                    }
                                    KetjujenVaihtoTarkistus();
                                }
                                else
                                {
                                    SiirrettyPenaTodeksi();
                                    KetjujenVaihtoTarkistus();
                                }
                            }
                            else if (Siivo.Siivoustulos() == Siivous.Veto)
                            {
                                LisaaTeksti(Environment.NewLine);
                                // Veto gives a second-tier shot to the same side's player in
                                // T.KiekollisenPaikka, at rebound index Kolme with T.NVeto set.
                                T.Tila = Pelintila.SecondTierShooting;
                                T.NVeto = true;
                                T.Reboundindex = Rebound.Kolme;
                                PelaajanVaihto(T.KiekollisenPaikka, T.KieJouKoti);
                                LisaaTeksti(T.Kiekollinen.LastName + " vetää" + Environment.NewLine);
                                T.Odotus = true;
                                Selostusloppuun();
                            }
                            else if (!T.DelayedPenaOnTulossa)
                            {
                                // Any other result without a delayed penalty restarts play:
                                // OffZoneH when H had the puck. PenaStackTyhjennys runs before
                                // Ruutuvahennys and TilaOnAloitus.
                                if (T.KieJouKoti)
                                {
                                    T.OffZoneH = true;
                                    T.OffZoneV = false;
                                    LisaaTeksti(" vierasjoukkueen päästä");
                                }
                                else
                                {
                                    T.OffZoneV = true;
                                    T.OffZoneH = false;
                                    LisaaTeksti(" kotijoukkueen päästä");
                                }
                                T.Reboundindex = Rebound.Eka;
                                T.Odotus = true;
                                Nappi.Text = "OK";
                                // Of the restarts outside the Penalty case, only this one calls
                                // PenaStackTyhjennys.
                                PenaStackTyhjennys();
                                LisaaTeksti(Environment.NewLine);
                                Selostusloppuun();
                                Ruutuvahennys();
                                TilaOnAloitus();
                                KetjujenVaihtoTarkistus();
                            }
                            else
                            {
                                SiirrettyPenaTodeksi();
                                KetjujenVaihtoTarkistus();
                            }

                            Selostus.Select(Selostus.TextLength, 0);
                            Selostus.ScrollToCaret();
                            T.YVsyotto = 0;
                            break;


                        // Shooting after a Breakaway. When the defending side has its Kuudes flag
                        // (KuudesV while H shoots), the goal counts without a roll. Otherwise
                        // KoodiMuunnokset.Inrange with {3, 3, 0} on the roll decides between
                        // Maali() and Goalie2TierShot.
                        case Pelintila.Shooting:
                            if (T.KieJouKoti == true && T.KuudesV == true)
                            {
                                VetoTilastot();
                                T.VedotH = T.VedotH + 1;
                                T.VaaratH = T.VaaratH + 1;
                                LisaaTeksti("Vastustajalla mokke poissa -> Siellä!" + Environment.NewLine);
                                KiekolliselleIRveto();
                                Maali();
                            }
                            else if (T.KieJouKoti == false && T.KuudesH == true)
                            {
                                VetoTilastot();
                                T.VedotV = T.VedotV + 1;
                                T.VaaratV = T.VaaratV + 1;
                                LisaaTeksti("Vastustajalla mokke poissa -> Siellä!" + Environment.NewLine);
                                KiekolliselleIRveto();
                                Maali();
                            }

                            else
                            {
                                // Nopat
                                Nopat();
                                Pikkuteksti.Text = T.Noppakoodi[0] + "-" + T.Noppakoodi[1] + "(" + T.Noppakoodi[2] + ")";
                                LisaaTeksti(Environment.NewLine + Pikkuteksti.Text);

                                // Tulos


                                termos = KoodiMuunnokset.Inrange(new int[] { 3, 3, 0 }, T.Noppakoodi);

                                // VetoTilastot, the shot and Vaarat counters and
                                // KiekolliselleIRveto are updated before the result is known, so a
                                // miss counts as well.
                                VetoTilastot();

                                if (T.KieJouKoti)
                                {
                                    T.VedotH = T.VedotH + 1;
                                    T.VaaratH = T.VaaratH + 1;
                                }
                                else
                                {
                                    T.VedotV = T.VedotV + 1;
                                    T.VaaratV = T.VaaratV + 1;

                                }
                                KiekolliselleIRveto();

                                if (termos)
                                {
                                    LisaaTeksti(" -> Siellä!" + Environment.NewLine);
                                    Maali();

                                }


                                else if (T.KieJouKoti)
                                {
                                    // A miss moves to Goalie2TierShot without a waiting step, so
                                    // the next press rolls the goalie at once; a pending delayed
                                    // penalty is applied here instead.
                                    T.Tila = Pelintila.Goalie2TierShot;
                                    LisaaTeksti(" -> Ei maalia!" + Environment.NewLine);
                                    if (T.DelayedPenaOnTulossa == true)
                                    {
                                        SiirrettyPenaTodeksi();
                                        KetjujenVaihtoTarkistus();
                                    }
                                }
                                else
                                {
                                    T.Tila = Pelintila.Goalie2TierShot;
                                    LisaaTeksti(" -> Ei maalia!" + Environment.NewLine);
                                    if (T.DelayedPenaOnTulossa == true)
                                    {
                                        SiirrettyPenaTodeksi();
                                        KetjujenVaihtoTarkistus();
                                    }
                                }
                            }

                            Selostusloppuun();

                            Vedot.Text = T.VedotH + "-" + T.VedotV;
                            Vaarat.Text = T.VaaratH + "-" + T.VaaratV;
                            break;


                        // Delay: T.pun alone decides. Values below 3 lead to a penalty shot in
                        // BreakAway; any other value restarts play.
                        case Pelintila.Delay:
                            Variennollaus();

                            // Noppaheitto
                            Nopat();

                            Sininen.Text = "";
                            Valkoinen1.Text = "";
                            Valkoinen2.Text = "";
                            Pikkuteksti.Text = T.pun.ToString();
                            if (T.pun < 3)
                            {
                                LisaaTeksti(Environment.NewLine + "Punainen noppa " + T.pun + " -> Rankkari, maali jos tulee 3-6 tai alle!");
                                T.Tila = Pelintila.BreakAway;

                                // The carrier's slot is found by comparing T.Kiekollinen with each
                                // slot's player on both sides. Sixth is tried first, and only
                                // while that side's Kuudes flag is set. A carrier matching none of
                                // the earlier slots is treated as DefRight.
                                if (T.KuudesH && T.Kiekollinen == T.SixthH)

                                {

                                    T.KiekollisenPaikka = Paikka.Sixth;
                                }
                                else if (T.KuudesV && T.Kiekollinen == T.SixthV)
                                {

                                    T.KiekollisenPaikka = Paikka.Sixth;
                                }
                                else if (T.Kiekollinen == T.LWH || T.Kiekollinen == T.LWV)
                                {
                                    T.KiekollisenPaikka = Paikka.Left;
                                }
                                else if (T.Kiekollinen == T.CH || T.Kiekollinen == T.CV)
                                {
                                    T.KiekollisenPaikka = Paikka.C;
                                }
                                else if (T.Kiekollinen == T.RWH || T.Kiekollinen == T.RWV)
                                {
                                    T.KiekollisenPaikka = Paikka.Right;
                                }
                                else if (T.Kiekollinen == T.LDH || T.Kiekollinen == T.LDV)
                                {

                                    T.KiekollisenPaikka = Paikka.DefLeft;
                                }
                                else
                                {

                                    T.KiekollisenPaikka = Paikka.DefRight;
                                }
                                PelaajanVaihto(T.KiekollisenPaikka, T.KieJouKoti);

                                T.Odotus = true;
                                Nappi.Text = "OK";


                            }
                            else
                            {

                                // No penalty shot: OffZoneH is set when H had the puck, OffZoneV
                                // otherwise, and then the restart calls run.
                                LisaaTeksti(Environment.NewLine + "Punainen noppa " + T.pun + " -> Ei rankkaria -> Aloitus");
                                if (T.KieJouKoti)
                                {
                                    T.OffZoneH = true;
                                    T.OffZoneV = false;
                                }
                                else
                                {
                                    T.OffZoneV = true;
                                    T.OffZoneH = false;
                                }
                                T.Odotus = true;
                                Nappi.Text = "OK";
                                Ruutuvahennys();
                                TilaOnAloitus();
                                KetjujenVaihtoTarkistus();
                            }
                            Selostusloppuun();



                            break;


                        // Penalty shot. Inrange compares the roll with T.PSkoodi. The shooter's PS
                        // and the goalie's PSA always grow; PSG and PSGA grow only on a goal, and
                        // MaaliOliPSG is set before Maali().
                        case Pelintila.BreakAway:

                            Variennollaus();

                            // Noppaheitto
                            Nopat();
                            Pikkuteksti.Text = T.Noppakoodi[0] + "-" + T.Noppakoodi[1];


                            LisaaTeksti(Environment.NewLine + Environment.NewLine + Pikkuteksti.Text);


                            // termos is reused here for the penalty-shot test.
                            termos = KoodiMuunnokset.Inrange(T.PSkoodi, T.Noppakoodi);

                            T.Kiekollinen.Tilasto.PS = T.Kiekollinen.Tilasto.PS + 1;

                            if (T.KieJouKoti)
                            {
                                T.GV.Tilasto.PSA = T.GV.Tilasto.PSA + 1;
                            }
                            else
                            {
                                T.GH.Tilasto.PSA = T.GH.Tilasto.PSA + 1;

                            }
                            VetoTilastot();


                            if (termos)
                            {

                                LisaaTeksti(Environment.NewLine + "-> SIELLÄ!!!");
                                T.Kiekollinen.Tilasto.PSG = T.Kiekollinen.Tilasto.PSG + 1;
                                KiekolliselleIRveto();
                                if (T.KieJouKoti)
                                {
                                    T.GV.Tilasto.PSGA = T.GV.Tilasto.PSGA + 1;
                                }
                                else
                                {
                                    T.GH.Tilasto.PSGA = T.GH.Tilasto.PSGA + 1;

                                }

                                // MaaliOliPSG is set before Maali() runs.
                                MaaliOliPSG = true;
                                Maali();


                            }
                            else
                            {
                                // A save restarts play with changes allowed; OffZoneH is set when
                                // H shot.
                                LisaaTeksti(Environment.NewLine + "-> TORJUU!!! " + Environment.NewLine + "-> Aloitus");
                                if (T.KieJouKoti)
                                {
                                    T.OffZoneH = true;
                                    T.OffZoneV = false;
                                }
                                else
                                {
                                    T.OffZoneV = true;
                                    T.OffZoneH = false;
                                }
                                T.Odotus = true;
                                Nappi.Text = "OK";
                                Ruutuvahennys();
                                T.KiekollisenSaaVaihtaa = true;
                                KorvaaKiekollinen();
                                TilaOnAloitus();
                                KetjujenVaihtoTarkistus();



                            }

                             // The shot and Vaarat counters grow after either outcome, after
                             // Maali() when the shot scored.
                             if (T.KieJouKoti)
                            {
                                T.VedotH = T.VedotH + 1;
                                T.VaaratH = T.VaaratH + 1;
                            }
                            else
                            {
                                T.VedotV = T.VedotV + 1;
                                T.VaaratV = T.VaaratV + 1;
                            }

                            Selostusloppuun();

                            Vedot.Text = T.VedotH + "-" + T.VedotV;
                            Vaarat.Text = T.VaaratH + "-" + T.VaaratV;

                            break;
                        // Penalty. Penakoodit judges the carrier, or a goalie when the carrier
                        // slot is Goalie, and gives Rankka and Siirto. The first switch draws an
                        // opposing player for paired penalties and downgrades Rankka when none can
                        // be drawn. The second switch assigns the penalties. Then the
                        // Ylivoimien2Maara counters are updated, and unless a follow-up roll is
                        // pending the phase ends with a restart.
                        case Pelintila.Penalty:
                            // These three flags are set for every penalty; the SlashingMinor
                            // branch clears T.PitaaPompauttaa again.
                            T.PitaaPompauttaa = true;
                            T.KiekollisenSaaVaihtaa = false;
                            T.KiekollinenOnVaihdettava = false;

                            Variennollaus();
                            // Noppaheitto
                            Nopat();
                            Pikkuteksti.Text = T.Noppakoodi[0] + "-" + T.Noppakoodi[1] + "(" + T.Noppakoodi[2] + ")";
                            LisaaTeksti(Environment.NewLine + Environment.NewLine + Pikkuteksti.Text);

                            // x picks the row and the parity of T.sin the column. Odd values (1,
                            // 3, 5) use column 0 of each 3-character cell and even values use
                            // column 1, so x = 5 with T.sin = 4 starts the OE highlight at 16.
                            x = T.val1 + T.val2 - 2;
                            Kortti_Ruudukko_vasen.Select(x * 3, 2);
                            Kortti_Ruudukko_vasen.SelectionBackColor = Color.Red;
                            Kortti_Ruudukko_vasen.SelectionFont = new Font("Courier New", 9, FontStyle.Bold);
                            if (T.sin == 1 || T.sin == 3 || T.sin == 5)
                            {
                                Kortti_OE.Select(x * 3, 1);
                                Kortti_OEotsikko.Select(0, 1);



                            }
                            else
                            {
                                Kortti_OE.Select(x * 3 + 1, 1);
                                Kortti_OEotsikko.Select(1, 1);
                            }

                            Kortti_OE.SelectionBackColor = Color.Red;
                            Kortti_OE.SelectionFont = new Font("Courier New", 9, FontStyle.Bold);

                            Kortti_OEotsikko.SelectionBackColor = Color.Red;
                            Kortti_OEotsikko.SelectionFont = new Font("Courier New", 9, FontStyle.Bold);





                            Penakoodit Kode;

                            // With the Goalie slot as carrier, the goalie judged is GH while
                            // T.KieJouKoti is true, the same goalie that Mokppar holds below.
                            if (T.KiekollisenPaikka != Paikka.Goalie )
                            { 

                             Kode = new Penakoodit(T.Kiekollinen, T.Noppakoodi);}
                            else if (T.KieJouKoti)
                    {
                        Kode = new Penakoodit(T.GH, T.Noppakoodi);
                    }
                        else
                    {


                        Kode = new Penakoodit(T.GV, T.Noppakoodi);
                    }
                    LisaaTeksti(" " + Kode.Teksti());

                            Pena Rankka = Kode.Penatyyppi();

                            // Siirto can still be set to true by the downgrades below when T.sin
                            // is 1 or 2.
                            bool Siirto = Kode.Siirretty();

                            // The code treats Paikka.Goalie from Retaliationarvonta as "no
                            // opponent drawn" and downgrades the penalty in that case.
                            Paikka Ryntaajapaikka = Paikka.Goalie;

                            // leftCoincide is set only by the Trip and Hook downgrade, and it
                            // later turns the major into MajorAndMinor.
                            bool leftCoincide = false;

                            // misscond comes from Kode.Misconduct() only for a MajorMisconduct
                            // code; the downgrades below set it from T.pun instead.
                            bool misscond = false;

                            if (Rankka == Pena.MajorMisconduct)
                            {
                                misscond = Kode.Misconduct();
                            }


                            // Mokppar is the goalie used when the carrier slot is Goalie (GH while
                            // T.KieJouKoti is true); the goalie branches count majors on it.
                            Goalie Mokppar;
                            if (T.KieJouKoti)
                            {
                                Mokppar = T.GH;
                            }
                            else
                            {
                                Mokppar = T.GV;

                            }

                            // The first switch only draws opponents and downgrades Rankka;
                            // penalties are assigned in the second switch. Each downgrade that is
                            // not delayed also sets the zone flag of the side without the puck,
                            // OffZoneV while H has the puck.
                            switch (Rankka)
                            {
                                // Retaliation draws an opponent from the other side, who later
                                // gets a matching penalty; when nobody is drawn, it becomes a
                                // Minor.
                                case Pena.Retaliation:
                                    Ryntaajapaikka = Retaliationarvonta(!T.KieJouKoti, false);
                                    if (Ryntaajapaikka == Paikka.Goalie)
                                    {
                                        Rankka = Pena.Minor;

                                        LisaaTeksti(" -> Pena muuttuu tavalliseksi kakkoseksi" + Environment.NewLine);
                                        if (T.KieJouKoti)
                                        {

                                            T.OffZoneV = true;
                                            LisaaTeksti(Environment.NewLine + "Aloitus kotijoukkueen päästä");
                                        }
                                        else
                                        {
                                            T.OffZoneH = true;
                                            LisaaTeksti(Environment.NewLine + "Aloitus vierasjoukkueen päästä");
                                        }

                                    }

                                    break;




                                // MinorDelay uses the same draw as Roughing, and without an
                                // opponent both become DMinor. The second argument of
                                // Retaliationarvonta is false here and for Retaliation, and true
                                // for Mischief, Slashing, Trip and Hook.
                                case Pena.MinorDelay:

                                case Pena.Roughing:

                                    Ryntaajapaikka = Retaliationarvonta(!T.KieJouKoti, false);
                                    if (Ryntaajapaikka == Paikka.Goalie)
                                    {
                                        Rankka = Pena.DMinor;


                                        LisaaTeksti(" -> Pena muuttuu D:ksi (siis 2+2 ja toiselle ei mitään)" + Environment.NewLine);
                                        if (T.KieJouKoti)
                                        {

                                            T.OffZoneV = true;
                                            LisaaTeksti(Environment.NewLine + "Aloitus kotijoukkueen päästä");
                                        }
                                        else
                                        {
                                            T.OffZoneH = true;
                                            LisaaTeksti(Environment.NewLine + "Aloitus vierasjoukkueen päästä");
                                        }

                                    }

                                    break;

                                // Mischief and Slashing without an opponent become
                                // MajorMisconduct. T.pun of 6 spares the misconduct and any other
                                // value sets misscond. T.sin of 1 or 2 makes the penalty delayed;
                                // otherwise the zone flag is set. For example, T.pun 3 with T.sin
                                // 2 gives a delayed major with misconduct.
                                case Pena.MischiefMinor:
                                case Pena.SlashingMinor:
                                    Ryntaajapaikka = Retaliationarvonta(!T.KieJouKoti, true);

                                    if (Ryntaajapaikka == Paikka.Goalie)
                                    {
                                        Rankka = Pena.MajorMisconduct;
                                        LisaaTeksti(" -> Pena muuttuu M:ksi (siis vitonen ja toiselle ei mitään)" + Environment.NewLine);
                                        // This test on T.pun is what sets misscond after a
                                        // downgrade.
                                        if (T.pun == 6)
                                        {
                                            LisaaTeksti(Environment.NewLine + "Punainen noppa 6 -> Ei pelirangaistusta" + Environment.NewLine);
                                        }
                                        else
                                        {
                                            LisaaTeksti(Environment.NewLine + "Punainen noppa " + T.pun + " -> Pelirangaistus" + Environment.NewLine);
                                            misscond = true;
                                        }




                                        // A delayed downgrade skips the zone flag, because the
                                        // Siirto branch of MajorMisconduct below handles the
                                        // follow-up.
                                        if (T.sin <= 2)
                                        {
                                            LisaaTeksti("Sininen noppa " + T.sin + "-> Siirretty rangaistus" + Environment.NewLine);
                                            // Kyseinen pena tulee siirrettynä jos numero 1 tai 2
                                            Siirto = true;
                                        }
                                        else if (T.KieJouKoti)
                                        {

                                            T.OffZoneV = true;
                                            LisaaTeksti(Environment.NewLine + "Aloitus kotijoukkueen päästä");
                                        }
                                        else
                                        {
                                            T.OffZoneH = true;
                                            LisaaTeksti(Environment.NewLine + "Aloitus vierasjoukkueen päästä");
                                        }

                                    }
                                    break;

                                    // Trip and Hook downgrade the same way as Mischief and
                                    // Slashing, and also set leftCoincide so the major is paired
                                    // with a minor.
                                    case Pena.TripMinor:
                                case Pena.HookMinor:
                                    Ryntaajapaikka = Retaliationarvonta(!T.KieJouKoti, true);
                                    if (Ryntaajapaikka == Paikka.Goalie)
                                    {
                                        Rankka = Pena.MajorMisconduct;
                                        LisaaTeksti(" -> Pena muuttuu M:ksi ja kakkoseksi (siis 5+2 ja toiselle ei mitään)" + Environment.NewLine);
                                        leftCoincide = true;
                                        if (T.pun == 6)
                                        {
                                            LisaaTeksti(Environment.NewLine + "Punainen noppa 6 -> Ei pelirangaistusta" + Environment.NewLine);
                                        }
                                        else
                                        {
                                            LisaaTeksti(Environment.NewLine + "Punainen noppa " + T.pun + " -> Pelirangaistus" + Environment.NewLine);
                                            misscond = true;
                                        }

                                        if (T.sin <= 2)
                                        {
                                            LisaaTeksti("Sininen noppa " + T.sin + "-> Siirretty rangaistus" + Environment.NewLine);
                                            // Kyseinen pena tulee siirrettynä jos numero 1 tai 2
                                            Siirto = true;
                                        }
                                        else if (T.KieJouKoti)
                                        {

                                            T.OffZoneV = true;
                                            LisaaTeksti(Environment.NewLine + "Aloitus kotijoukkueen päästä");
                                        }
                                        else
                                        {
                                            T.OffZoneH = true;
                                            LisaaTeksti(Environment.NewLine + "Aloitus vierasjoukkueen päästä");
                                        }

                                    }

                                    break;

                            }

                            // The counts are captured before the second switch, so the counters
                            // afterwards can tell whether the assigned penalties changed them.
                            int PlkmHEnnen = T.PlkmH;
                            int PlkmVEnnen = T.PlkmV;


                            // Second switch: assigns penalties through Rangaistus,
                            // RangaistusSijainen, RangaistusMokelle and the ...Todeksi helpers, or
                            // sets up a delayed penalty or the RoughingPenaltyMisconduct roll. The
                            // case groups differ from the first switch: MischiefMinor is handled
                            // with HookMinor here, and SlashingMinor on its own.
                            switch (Rankka)
                            {


                                // Minor and DMinor: a delayed penalty stores the player, side,
                                // slot and class in T and moves to PunainenDelay; otherwise
                                // MinorTaiDoubleMinorTodeksi applies it and the zone flag is set
                                // before the restart.
                                case Pena.Minor:
                                case Pena.DMinor:

                                    Penaluokka hokkar = Penaluokka.Minor;
                                    if (Rankka == Pena.DMinor) hokkar = Penaluokka.DoubleMinor;
                                    if (Siirto == true)
                                    {
                                        if (T.KieJouKoti)
                                        {
                                            // The other side's Kuudes flag is saved first. Only
                                            // when it was not set is GVvaara locked checked and
                                            // NytLahteeVainPuolikasRuutu set on T.GV and T.SixthV;
                                            // the H branch does the same with GHvaara, T.GH and
                                            // T.SixthH.
                                            T.DelayedinTapauksessaOlikoMokkeJoPoissa = T.KuudesV;
                                            if (T.KuudesV == false)
                                            {

                                                // Enabling, checking and disabling again leaves the
                                                // box checked but not editable by the user.
                                                GVvaara.Enabled = true;
                                                GVvaara.Checked = true;
                                                GVvaara.Enabled = false;
                                                T.GV.Tilasto.NytLahteeVainPuolikasRuutu = true;
                                                T.SixthV.Tilasto.NytLahteeVainPuolikasRuutu = true;
                                            }
                                        }
                                        else
                                        {
                                            T.DelayedinTapauksessaOlikoMokkeJoPoissa = T.KuudesH;
                                            if (T.KuudesH == false)
                                            {
                                                GHvaara.Enabled = true;
                                                GHvaara.Checked = true;
                                                GHvaara.Enabled = false;
                                                T.GH.Tilasto.NytLahteeVainPuolikasRuutu = true;
                                                T.SixthH.Tilasto.NytLahteeVainPuolikasRuutu = true;
                                            }


                                        }
                                        // The saved flag only changes the commentary text here.
                                        if (T.DelayedinTapauksessaOlikoMokkeJoPoissa == true)
                                        {
                                            LisaaTeksti("Heitä punaista noppaa");
                                        }
                                        else
                                        {
                                            LisaaTeksti(Environment.NewLine + "Mokke on otettu pois, heitä punaista noppaa");
                                        }

                                        Selostusloppuun();
                                        T.Tila = Pelintila.PunainenDelay;

                                        // These fields keep the penalized player, his side, his
                                        // slot and the class once the puck moves away, so later
                                        // presses can still apply the penalty to him.
                                        T.Penansaava = T.Kiekollinen;
                                        T.PenanSaavanJoukkueOnKoti = T.KieJouKoti;
                                        T.PenanSaavanPaikka = T.KiekollisenPaikka;
                                        T.DelayedPenaOnTulossa = true;
                                        T.DelayedPenaLuokka = hokkar;




                                    }
                                    else
                                    {
                                        // A penalty that is not delayed is applied at once, and
                                        // the zone flag of the side without the puck is set.
                                        MinorTaiDoubleMinorTodeksi(hokkar);

                                        if (T.KieJouKoti)
                                        {

                                            T.OffZoneV = true;
                                            LisaaTeksti(Environment.NewLine + "Aloitus kotijoukkueen päästä");
                                        }
                                        else
                                        {
                                            T.OffZoneH = true;
                                            LisaaTeksti(Environment.NewLine + "Aloitus vierasjoukkueen päästä");
                                        }


                                    }

                                    break;

                                // Retaliation and Roughing, with a drawn opponent, penalize both
                                // the carrier and hokkaveto; Roughing uses DoubleMinor for both.
                                // T.KiekolliselleMisconduct is read after TuleekoMisconduct and
                                // adds the misconduct to the carrier's class.
                                case Pena.Retaliation:
                                case Pena.Roughing:

                                    Penaluokka hokkar2 = Penaluokka.Minor;

                                    if (Rankka == Pena.Roughing) hokkar2 = Penaluokka.DoubleMinor;


                                    Player hokkaveto = Pelaajapaikasta(Ryntaajapaikka, !T.KieJouKoti);
                                    // The opponent's Rangaistukset is replaced with a new
                                    // PelaajanRangaistukset of hokkar2 before any Rangaistus call.
                                    hokkaveto.Tilasto.Rangaistukset = new PelaajanRangaistukset(hokkar2);

                                    TuleekoMisconduct();

                                    // A skater carrier goes through Rangaistus and a goalie
                                    // carrier through RangaistusMokelle; the opponent always goes
                                    // through Rangaistus.
                                    if (T.KiekollisenPaikka != Paikka.Goalie)
                                    {

                                        if (T.KiekolliselleMisconduct)
                                        {
                                            // ConnectionLuvut is incremented first, for example
                                            // from 4 to 5. In the 5-on-5 Retaliation branch the
                                            // new value goes to both the carrier's Rangaistus and
                                            // RangaistusSijainen, so the two entries share one
                                            // number.
                                            T.Tilasto.ConnectionLuvut++;

                                            int Yhdistaminen = T.Tilasto.ConnectionLuvut; 


                                            // A 5-on-5 Retaliation gives the paired minors
                                            // PenanTila.PenaisEts and the carrier the DoubleMajor
                                            // class; other cases use SaaPenan.
                                            if (Rankka == Pena.Retaliation && T.PlkmH == 5 && T.PlkmV == 5)
                                            {

                                                Rangaistus(T.Kiekollinen, T.KieJouKoti, Penaluokka.DoubleMajor, PenanTila.SaaPenan, Penaluokka.MinorAndMisconduct, true, true, Yhdistaminen);

                                                Rangaistus(hokkaveto, !T.KieJouKoti, hokkar2, PenanTila.PenaisEts, hokkar2);

                                                RangaistusSijainen(T.KieJouKoti, hokkar2, PenanTila.PenaisEts, Yhdistaminen);

                                            }
                                            else if (Rankka == Pena.Retaliation)
                                            {

                                                Rangaistus(T.Kiekollinen, T.KieJouKoti, Penaluokka.MinorAndMisconduct, PenanTila.SaaPenan, Penaluokka.MinorAndMisconduct);

                                                Rangaistus(hokkaveto, !T.KieJouKoti, hokkar2, PenanTila.SaaPenan, hokkar2);
                                            }
                                            else
                                            {
                                                Rangaistus(T.Kiekollinen, T.KieJouKoti, Penaluokka.DoubleMinorAndMisconduct, PenanTila.SaaPenan, Penaluokka.DoubleMinorAndMisconduct);

                                                Rangaistus(hokkaveto, !T.KieJouKoti, hokkar2, PenanTila.SaaPenan, hokkar2);
                                            }

                                        }
                                        // Vain (double) minor
                                        else
                                        {
                                            // Without a misconduct, a 5-on-5 Retaliation gives
                                            // both players PenaisEts and every other case gives
                                            // SaaPenan.
                                            if (T.PlkmH == 5 && T.PlkmV == 5 && Rankka == Pena.Retaliation)
                                            {
                                                Rangaistus(T.Kiekollinen, T.KieJouKoti, hokkar2, PenanTila.PenaisEts, hokkar2);
                                                Rangaistus(hokkaveto, !T.KieJouKoti, hokkar2, PenanTila.PenaisEts, hokkar2);

                                            }
                                            else
                                            {
                                                Rangaistus(T.Kiekollinen, T.KieJouKoti, hokkar2, PenanTila.SaaPenan, hokkar2);
                                                Rangaistus(hokkaveto, !T.KieJouKoti, hokkar2, PenanTila.SaaPenan, hokkar2);
                                            }
                                        }


                                    }


                                    else
                                    {

                                        // The goalie branches repeat the skater ones with
                                        // RangaistusMokelle; at 5 on 5 with a misconduct the
                                        // goalie gets two calls, hokkar2 with PenaisEts and then
                                        // DoubleMajor.
                                        if (T.KiekolliselleMisconduct)
                                        {
                                            if (Rankka == Pena.Retaliation && T.PlkmH == 5 && T.PlkmV == 5)
                                            {
                                                RangaistusMokelle(T.KieJouKoti, hokkar2, PenanTila.PenaisEts, hokkar2);
                                                RangaistusMokelle(T.KieJouKoti, Penaluokka.DoubleMajor, PenanTila.SaaPenan, Penaluokka.Delay);


                                                Rangaistus(hokkaveto, !T.KieJouKoti, hokkar2, PenanTila.PenaisEts, hokkar2);


                                            }


                                            else
                                            if (Rankka == Pena.Retaliation)
                                            {
                                                RangaistusMokelle(T.KieJouKoti, Penaluokka.MinorAndMisconduct, PenanTila.SaaPenan, Penaluokka.MinorAndMisconduct);


                                                Rangaistus(hokkaveto, !T.KieJouKoti, hokkar2, PenanTila.SaaPenan, hokkar2);
                                            }
                                            else
                                            {
                                                RangaistusMokelle(T.KieJouKoti, Penaluokka.DoubleMinorAndMisconduct, PenanTila.SaaPenan, Penaluokka.DoubleMinorAndMisconduct);


                                                Rangaistus(hokkaveto, !T.KieJouKoti, hokkar2, PenanTila.SaaPenan, hokkar2);
                                            }

                                        }
                                        // Vain (double) minor
                                        else
                                        {

                                            if (T.PlkmH == 5 && T.PlkmV == 5 && Rankka == Pena.Retaliation)
                                            {



                                                RangaistusMokelle(T.KieJouKoti, hokkar2, PenanTila.PenaisEts, hokkar2);
                                                Rangaistus(hokkaveto, !T.KieJouKoti, hokkar2, PenanTila.PenaisEts, hokkar2);

                                            }
                                            else
                                            {

                                                RangaistusMokelle(T.KieJouKoti, hokkar2, PenanTila.SaaPenan, hokkar2);


                                                Rangaistus(hokkaveto, !T.KieJouKoti, hokkar2, PenanTila.SaaPenan, hokkar2);

                                            }

                                        }


                                    }

                                        break;



                                // MischiefMinor and HookMinor give majors, MajorAndMinor for Hook.
                                // Both the carrier (or goalie) and the drawn opponent get a major
                                // counted. Reaching exactly three majors switches to an ejection
                                // class plus a RangaistusSijainen for that team.
                                case Pena.MischiefMinor:
                                case Pena.HookMinor:

                                    Penaluokka hokkar4 = Penaluokka.Major;


                                    if (Rankka == Pena.HookMinor) hokkar4 = Penaluokka.MajorAndMinor;




                                    Player hokkaveto2 = Pelaajapaikasta(Ryntaajapaikka, !T.KieJouKoti);

                                    // For a Goalie carrier slot the count goes to Mokppar. The
                                    // tests below use == 3, so only the third major ejects: a
                                    // count going from 2 to 3 ejects, and 3 to 4 does not.
                                    if (T.KiekollisenPaikka != Paikka.Goalie)
                                    {
                                        T.Kiekollinen.Tilasto.MajorLuku++;
                                    }
                                    else
                                    {
                                        Mokppar.Tilasto.MajorLuku++;
                                    }

                                    hokkaveto2.Tilasto.MajorLuku++;

                                    bool mokki = false;

                                    TuleekoMisconduct();


                                    // Branches in order: skater third major, goalie third major,
                                    // misconduct, plain skater, plain goalie.
                                    if (T.KiekollisenPaikka != Paikka.Goalie && T.Kiekollinen.Tilasto.MajorLuku == 3)
                                    {
                                        // Vitosen ampuja ja pitääkö hänet laittaa ulos

                                        LisaaTeksti(T.Kiekollinen.LastName + ": Kolme vitosta täynnä -> Ulos");

                                        if (hokkar4 == Penaluokka.Major)
                                        {
                                            if (T.KiekolliselleMisconduct == true)
                                            {
                                                Rangaistus(T.Kiekollinen, T.KieJouKoti, Penaluokka.BMinorToThreeMajors, PenanTila.Rangaistuna, Penaluokka.BMinorToThreeMajors);
                                            }
                                            else
                                            {
                                                Rangaistus(T.Kiekollinen, T.KieJouKoti, Penaluokka.SlashingMajorToMatch, PenanTila.Rangaistuna, Penaluokka.SlashingMajorToMatch);
                                            }
                                        }

                                        else
                                        {
                                            if (T.KiekolliselleMisconduct == true)
                                            {
                                                Rangaistus(T.Kiekollinen, T.KieJouKoti, Penaluokka.DMisconductAndMatch, PenanTila.Rangaistuna, Penaluokka.DMisconductAndMatch);
                                            }
                                            else
                                            {
                                                Rangaistus(T.Kiekollinen, T.KieJouKoti, Penaluokka.DMatch, PenanTila.Rangaistuna, Penaluokka.DMatch);
                                            }
                                        }


                                        RangaistusSijainen(T.KieJouKoti, hokkar4, PenanTila.SaaPenan,0);
                                    }


                                    else if (T.KiekollisenPaikka == Paikka.Goalie && Mokppar.Tilasto.MajorLuku == 3)

                                    {
                                        LisaaTeksti(Mokppar.LastName + ": Kolme vitosta täynnä -> Ulos");

                                        if (T.KiekolliselleMisconduct == true)
                                        {
                                            if (hokkar4 == Penaluokka.Major)
                                            {
                                                RangaistusMokelle(T.KieJouKoti, Penaluokka.MajorAndMisconduct, PenanTila.SaaPenan, Penaluokka.BMinorToThreeMajors);
                                            }
                                            else
                                            {
                                                RangaistusMokelle(T.KieJouKoti, Penaluokka.MajorMinorAndMisconduct, PenanTila.SaaPenan, Penaluokka.DMisconductAndMatch);
                                            }
                                        }

                                        else
                                        {
                                            if (hokkar4 == Penaluokka.Major)
                                            {
                                                RangaistusMokelle(T.KieJouKoti, hokkar4, PenanTila.SaaPenan, Penaluokka.SlashingMajorToMatch);
                                            }
                                            else
                                            {
                                                RangaistusMokelle(T.KieJouKoti, hokkar4, PenanTila.SaaPenan, Penaluokka.DMatch);
                                            }

                                        }



                                        // MaalivahtiUlos runs for a goalie's third major, and
                                        // mokki records that so LentaakoMokke is skipped below.
                                        MaalivahtiUlos(T.KieJouKoti);
                                        mokki = true;


                                    }


                                    else if (T.KiekolliselleMisconduct)
                                    {

                                        if (T.KiekollisenPaikka == Paikka.Goalie)
                                        {
                                            if (Rankka == Pena.HookMinor)
                                            {
                                                RangaistusMokelle(T.KieJouKoti, Penaluokka.MajorMinorAndMisconduct, PenanTila.SaaPenan, Penaluokka.MajorMinorAndMisconduct);
                                            }
                                            else
                                            {
                                                RangaistusMokelle(T.KieJouKoti, Penaluokka.MajorAndMisconduct, PenanTila.SaaPenan, Penaluokka.MajorAndMisconduct);
                                            }
                                        }
                                        else if (Rankka == Pena.HookMinor)
                                        {
                                            Rangaistus(T.Kiekollinen, T.KieJouKoti, Penaluokka.MajorMinorAndMisconduct, PenanTila.SaaPenan, Penaluokka.MajorMinorAndMisconduct);
                                        }
                                        else
                                        {
                                            Rangaistus(T.Kiekollinen, T.KieJouKoti, Penaluokka.MajorAndMisconduct, PenanTila.SaaPenan, Penaluokka.MajorAndMisconduct);
                                        }

                                    }
                                    else if (T.KiekollisenPaikka != Paikka.Goalie)
                                    {
                                        Rangaistus(T.Kiekollinen, T.KieJouKoti, hokkar4, PenanTila.SaaPenan, hokkar4);
                                    }
                                    else
                                    {
                                        RangaistusMokelle(T.KieJouKoti, hokkar4, PenanTila.SaaPenan, hokkar4);
                                    }


                                    // The opponent's count is tested on its own and gets the same
                                    // ejection handling, with RangaistusSijainen for his side.
                                    if (hokkaveto2.Tilasto.MajorLuku == 3)
                                    {
                                        LisaaTeksti(hokkaveto2.LastName + ": Kolme vitosta täynnä -> Ulos");

                                        if (hokkar4 == Penaluokka.Major)
                                        {
                                            Rangaistus(hokkaveto2, !T.KieJouKoti, Penaluokka.SlashingMajorToMatch, PenanTila.Rangaistuna, Penaluokka.SlashingMajorToMatch);
                                        }
                                        else
                                        {
                                            Rangaistus(hokkaveto2, !T.KieJouKoti, Penaluokka.DMatch, PenanTila.Rangaistuna, Penaluokka.DMatch);
                                        }

                                        RangaistusSijainen(!T.KieJouKoti, hokkar4, PenanTila.SaaPenan, 0);
                                    }
                                    else
                                    {
                                        Rangaistus(hokkaveto2, !T.KieJouKoti, hokkar4, PenanTila.SaaPenan, hokkar4);
                                    }

                                    // LentaakoMokke checks a goalie carrier who was not already
                                    // sent off above.
                                    if (T.KiekollisenPaikka == Paikka.Goalie && mokki == false)
                                    {
                                        LentaakoMokke(Mokppar);

                                    }

                                    // TuleekoGM runs once, after every major penalty of this
                                    // result is set.
                                    TuleekoGM();


                                    break;



                                // TripMinor gives a major and a team minor in two calls: the major
                                // with SaaPenan and the minor with Toimii, either through
                                // RangaistusSijainen for a skater or as a second RangaistusMokelle
                                // call for a goalie. A third major ejects as in the Hook case.
                                case Pena.TripMinor:
                                    TuleekoMisconduct();

                                    Player hokkaveto3 = Pelaajapaikasta(Ryntaajapaikka, !T.KieJouKoti);


                                    if (T.KiekollisenPaikka != Paikka.Goalie)
                                    {
                                        T.Kiekollinen.Tilasto.MajorLuku++;
                                    }
                                    else
                                    {
                                        Mokppar.Tilasto.MajorLuku++;
                                    }

                                    // The opponent always gets a major counted, whatever happens
                                    // to the carrier.
                                    hokkaveto3.Tilasto.MajorLuku = hokkaveto3.Tilasto.MajorLuku + 1;




                                    mokki = false;
                                    if (T.KiekollisenPaikka != Paikka.Goalie && T.Kiekollinen.Tilasto.MajorLuku == 3)
                                    {
                                        // Vitosen ampuja ja pitääkö hänet laittaa ulos

                                        LisaaTeksti(T.Kiekollinen.LastName + ": Kolme vitosta täynnä -> Ulos");

                                        if (T.KiekolliselleMisconduct == true)
                                        {
                                            Rangaistus(T.Kiekollinen, T.KieJouKoti, Penaluokka.DMisconductAndMatch, PenanTila.Rangaistuna, Penaluokka.DMisconductAndMatch);
                                        }
                                        else
                                        {
                                            Rangaistus(T.Kiekollinen, T.KieJouKoti, Penaluokka.DMatch, PenanTila.Rangaistuna, Penaluokka.DMatch);
                                        }




                                        RangaistusSijainen(T.KieJouKoti, Penaluokka.Major, PenanTila.SaaPenan,0);
                                        RangaistusSijainen(T.KieJouKoti, Penaluokka.Minor, PenanTila.Toimii,0);
                                    }



                                    else if (T.KiekollisenPaikka == Paikka.Goalie && Mokppar.Tilasto.MajorLuku == 3)
                                    {
                                        LisaaTeksti(T.Kiekollinen.LastName + ": Kolme vitosta täynnä -> Ulos");
                                        mokki = true;
                                        if (T.KiekolliselleMisconduct == true)
                                        {
                                            RangaistusMokelle(T.KieJouKoti, Penaluokka.Major, PenanTila.SaaPenan, Penaluokka.DMisconductAndMatch);
                                        }
                                        else
                                        {
                                            RangaistusMokelle(T.KieJouKoti, Penaluokka.Major, PenanTila.SaaPenan, Penaluokka.DMatch);
                                        }




                                        RangaistusMokelle(T.KieJouKoti, Penaluokka.Minor, PenanTila.Toimii, Penaluokka.Delay);

                                        MaalivahtiUlos(T.KieJouKoti);



                                    }



                                    else if (T.KiekolliselleMisconduct == true)
                                    {
                                        // For a misconduct, a new connection number is taken and
                                        // passed to both skater calls, linking the major with the
                                        // team minor.
                                        T.Tilasto.ConnectionLuvut++;
                                        int cas = T.Tilasto.ConnectionLuvut;

                                        if (T.KiekollisenPaikka == Paikka.Goalie)
                                        {

                                            // Mokille misconduct

                                            RangaistusMokelle(T.KieJouKoti, Penaluokka.MajorAndMisconduct, PenanTila.SaaPenan, Penaluokka.MajorMinorAndMisconduct);
                                            RangaistusMokelle(T.KieJouKoti, Penaluokka.Minor, PenanTila.Toimii, Penaluokka.Delay);
                                        }
                                        else
                                        {
                                            Rangaistus(T.Kiekollinen, T.KieJouKoti, Penaluokka.MajorAndMisconduct, PenanTila.SaaPenan, Penaluokka.MajorMinorAndMisconduct, true, true, cas);
                                            RangaistusSijainen(T.KieJouKoti, Penaluokka.Minor, PenanTila.Toimii, cas);
                                        }



                                    }
                                    else if (T.KiekollisenPaikka != Paikka.Goalie)
                                    {

                                        // Kaikille muille

                                        T.Tilasto.ConnectionLuvut++;
                                        int cas = T.Tilasto.ConnectionLuvut;

                                        Rangaistus(T.Kiekollinen, T.KieJouKoti, Penaluokka.Major, PenanTila.SaaPenan, Penaluokka.MajorAndMinor, true, true, cas);
                                        RangaistusSijainen(T.KieJouKoti, Penaluokka.Minor, PenanTila.Toimii, cas);
                                    }
                                    else
                                    {

                                        RangaistusMokelle(T.KieJouKoti, Penaluokka.Major, PenanTila.SaaPenan, Penaluokka.MajorAndMinor);
                                        RangaistusMokelle(T.KieJouKoti, Penaluokka.Minor, PenanTila.Toimii, Penaluokka.Delay);

                                    }



                                    // The opponent's third major ejects him with
                                    // SlashingMajorToMatch plus a team major; otherwise he gets a
                                    // plain Major.
                                    if (hokkaveto3.Tilasto.MajorLuku == 3)
                                    {
                                        LisaaTeksti(hokkaveto3.LastName + ": Kolme vitosta täynnä -> Ulos");



                                        Rangaistus(hokkaveto3, !T.KieJouKoti, Penaluokka.SlashingMajorToMatch, PenanTila.Rangaistuna, Penaluokka.SlashingMajorToMatch);




                                        RangaistusSijainen(!T.KieJouKoti, Penaluokka.Major, PenanTila.SaaPenan,0);
                                    }
                                    else
                                    {
                                        Rangaistus(hokkaveto3, !T.KieJouKoti, Penaluokka.Major, PenanTila.SaaPenan, Penaluokka.Major);




                                    }

                                    if (T.KiekollisenPaikka == Paikka.Goalie && mokki == false)
                                    {
                                        LentaakoMokke(Mokppar);

                                    }


                                    TuleekoGM();


                                    break;


                                // MinorDelay with a drawn opponent: the carrier's penalty
                                // (DoubleMinor, or MinorAndMisconduct with the misconduct) is
                                // followed by a team Minor with Toimii, or by two
                                // RangaistusMokelle calls for a goalie. The opponent gets a Minor
                                // at the end.
                                case Pena.MinorDelay:
                                    TuleekoMisconduct();

                                    Player hokkaveto5 = Pelaajapaikasta(Ryntaajapaikka, !T.KieJouKoti);
                                    // The opponent's Rangaistukset is replaced with a fresh Minor
                                    // before his Rangaistus call at the end of this case.
                                    hokkaveto5.Tilasto.Rangaistukset = new PelaajanRangaistukset(Penaluokka.Minor);

                                    if (T.KiekollisenPaikka != Paikka.Goalie && T.KiekolliselleMisconduct)
                                    {
                                        T.Tilasto.ConnectionLuvut++;
                                        int yhd = T.Tilasto.ConnectionLuvut;

                                        Rangaistus(T.Kiekollinen, T.KieJouKoti, Penaluokka.MinorAndMisconduct, PenanTila.SaaPenan, Penaluokka.DoubleMinorAndMisconduct, true, true, yhd);
                                        RangaistusSijainen(T.KieJouKoti, Penaluokka.Minor, PenanTila.Toimii, yhd);
                                    }
                                    else if (T.KiekollisenPaikka == Paikka.Goalie && T.KiekolliselleMisconduct)
                                    {
                                        RangaistusMokelle(T.KieJouKoti, Penaluokka.MinorAndMisconduct, PenanTila.SaaPenan, Penaluokka.DoubleMinorAndMisconduct);
                                        RangaistusMokelle(T.KieJouKoti, Penaluokka.Minor, PenanTila.Toimii, Penaluokka.Delay);
                                    }
                                    else if (T.KiekollisenPaikka != Paikka.Goalie)
                                    {
                                        Rangaistus(T.Kiekollinen, T.KieJouKoti, Penaluokka.DoubleMinor, PenanTila.SaaPenan, Penaluokka.DoubleMinor);
                                        RangaistusSijainen(T.KieJouKoti, Penaluokka.Minor, PenanTila.Toimii, 0);
                                    }
                                    else
                                    {
                                        RangaistusMokelle(T.KieJouKoti, Penaluokka.Minor, PenanTila.SaaPenan, Penaluokka.DoubleMinor);
                                        RangaistusMokelle(T.KieJouKoti, Penaluokka.Minor, PenanTila.Toimii, Penaluokka.Delay);
                                    }

                                    Rangaistus(hokkaveto5, !T.KieJouKoti, Penaluokka.Minor, PenanTila.SaaPenan, Penaluokka.Minor);

                                    break;


                                // MajorMisconduct: a major is counted on the carrier or on
                                // Mokppar, the class is Major or, with leftCoincide,
                                // MajorAndMinor, and then it is either set up as delayed or
                                // applied through MajorTaiMajorMinorTodeksi.
                                case Pena.MajorMisconduct:
                                    if (T.KiekollisenPaikka != Paikka.Goalie)
                                    {
                                        T.Kiekollinen.Tilasto.MajorLuku++;
                                    }
                                    else
                                    {
                                        Mokppar.Tilasto.MajorLuku++;
                                    }


                                    Penaluokka hokkar3 = Penaluokka.Major;
                                    if (leftCoincide)
                                    {
                                        hokkar3 = Penaluokka.MajorAndMinor;
                                    }

                                    // Delayed major: the same T fields as for a delayed minor are
                                    // stored, and PunainenDelay follows.
                                    if (Siirto == true)
                                    {
                                        if (T.KieJouKoti)
                                        {
                                            // Here the checkbox state itself is saved, together
                                            // with the goalie menu index, before the box is locked
                                            // checked; GVvaara is used while H has the puck.
                                            T.DelayedinTapauksessaOlikoMokkeJoPoissa = GVvaara.Checked;
                                            T.DelayedinTapaukasessaMokenIndeksi = GVmenu.SelectedIndex;
                                            GVvaara.Enabled = true;
                                            GVvaara.Checked = true;
                                            GVvaara.Enabled = false;
                                        }
                                        else
                                        {
                                            T.DelayedinTapauksessaOlikoMokkeJoPoissa = GHvaara.Checked;
                                            T.DelayedinTapaukasessaMokenIndeksi = GHmenu.SelectedIndex;
                                            GHvaara.Enabled = true;
                                            GHvaara.Checked = true;
                                            GHvaara.Enabled = false;
                                        }

                                        if (T.DelayedinTapauksessaOlikoMokkeJoPoissa == true)
                                        {
                                            LisaaTeksti("Heitä punaista noppaa");
                                        }
                                        else
                                        {
                                            LisaaTeksti(Environment.NewLine + "Mokke on otettu pois,  heitä punaista noppaa");
                                        }

                                        T.Tila = Pelintila.PunainenDelay;

                                        T.Penansaava = T.Kiekollinen;
                                        T.PenanSaavanJoukkueOnKoti = T.KieJouKoti;
                                        T.PenanSaavanPaikka = T.KiekollisenPaikka;
                                        T.DelayedPenaOnTulossa = true;

                                        // A misconduct or a third major raises the stored class to
                                        // SlashingMajorToMatch, or to DMatch when paired with a
                                        // minor; for a Goalie carrier slot Mokppar's count is
                                        // tested instead.
                                        if ((misscond || T.Kiekollinen.Tilasto.MajorLuku == 3) && T.KiekollisenPaikka != Paikka.Goalie)
                                        {
                                            if (!misscond)
                                            {
                                                LisaaTeksti(T.Kiekollinen.LastName + ": kolmas viitonen -> ulos" + Environment.NewLine);
                                            }

                                            if (hokkar3 == Penaluokka.Major)
                                            {
                                                T.DelayedPenaLuokka = Penaluokka.SlashingMajorToMatch;
                                            }
                                            else
                                            {
                                                T.DelayedPenaLuokka = Penaluokka.DMatch;
                                            }
                                        }
                                        else if ((misscond || Mokppar.Tilasto.MajorLuku == 3) && T.KiekollisenPaikka == Paikka.Goalie)
                                        {
                                            if (hokkar3 == Penaluokka.Major)
                                            {
                                                T.DelayedPenaLuokka = Penaluokka.SlashingMajorToMatch;
                                            }
                                            else
                                            {
                                                T.DelayedPenaLuokka = Penaluokka.DMatch;
                                            }
                                        }
                                        else
                                        {
                                            T.DelayedPenaLuokka = hokkar3;
                                        }

                                        Selostusloppuun();
                                    }
                                    else
                                    {
                                        // A major that is not delayed gets the goalie and the
                                        // misconduct flag, so the helper can handle goalie and
                                        // match cases.
                                        MajorTaiMajorMinorTodeksi(hokkar3, Mokppar, misscond);
                                    }

                                break;

                                // SlashingMinor with a drawn opponent needs another roll. The
                                // special tables are shown, the drawn slot is kept in
                                // T.ExtraPenaArvontaPaikka, and T.Tila becomes
                                // RoughingPenaltyMisconduct, so the restart below is skipped.
                                case Pena.SlashingMinor:
                                    T.Tila = Pelintila.RoughingPenaltyMisconduct;
                                    T.KiekollisenSaaVaihtaa = false;
                                    Erikoispena.Visible = true;
                                    Erikoispena_vasen.Visible = true;
                                    Erikoispena_yla.Visible = true;
                                    T.ExtraPenaArvontaPaikka = Ryntaajapaikka;
                                    T.PitaaPompauttaa = false;
                                    break;


                                default:
                                    break;
                            }


                            // When H had more skaters before and the gap shrank, H's
                            // Ylivoimien2Maara, V's Alivoimien2Maara and Ylivoimat2H grow by one,
                            // or by two when going from 5 on 3 to H at 3. For example, 5 v 4
                            // becoming 4 v 4 adds 1, and 5 v 3 becoming 3 v 3 adds 2.
                            if (PlkmHEnnen > PlkmVEnnen && T.PlkmH - T.PlkmV < PlkmHEnnen - PlkmVEnnen)
                            {
                                if (PlkmHEnnen == 5 && PlkmVEnnen == 3 && T.PlkmH == 3)
                                {
                                    T.Tilasto.JoukkueenPeliTilastoH.Ylivoimien2Maara = T.Tilasto.JoukkueenPeliTilastoH.Ylivoimien2Maara + 2;
                                    T.Tilasto.JoukkueenPeliTilastoV.Alivoimien2Maara = T.Tilasto.JoukkueenPeliTilastoV.Alivoimien2Maara + 2;
                                    T.Tilasto.Ylivoimat2H = T.Tilasto.Ylivoimat2H + 2;
                                }
                                else
                                {
                                    T.Tilasto.JoukkueenPeliTilastoH.Ylivoimien2Maara = T.Tilasto.JoukkueenPeliTilastoH.Ylivoimien2Maara + 1;
                                    T.Tilasto.JoukkueenPeliTilastoV.Alivoimien2Maara = T.Tilasto.JoukkueenPeliTilastoV.Alivoimien2Maara + 1;
                                    T.Tilasto.Ylivoimat2H = T.Tilasto.Ylivoimat2H + 1;
                                }


                    } 



                    // Mirror of the test above for a V advantage.
                    if (PlkmVEnnen > PlkmHEnnen && T.PlkmV - T.PlkmH < PlkmVEnnen - PlkmHEnnen)
                            {
                                if (PlkmVEnnen == 5 && PlkmHEnnen == 3 && T.PlkmV == 3)
                                {
                                    T.Tilasto.JoukkueenPeliTilastoV.Ylivoimien2Maara = T.Tilasto.JoukkueenPeliTilastoV.Ylivoimien2Maara + 2;
                                    T.Tilasto.JoukkueenPeliTilastoH.Alivoimien2Maara = T.Tilasto.JoukkueenPeliTilastoH.Alivoimien2Maara + 2;
                                    T.Tilasto.Ylivoimat2V = T.Tilasto.Ylivoimat2V + 2;
                                }
                                else
                                {
                                    T.Tilasto.JoukkueenPeliTilastoV.Ylivoimien2Maara = T.Tilasto.JoukkueenPeliTilastoV.Ylivoimien2Maara + 1;
                                    T.Tilasto.JoukkueenPeliTilastoH.Alivoimien2Maara = T.Tilasto.JoukkueenPeliTilastoH.Alivoimien2Maara + 1;
                                    T.Tilasto.Ylivoimat2V = T.Tilasto.Ylivoimat2V + 1;
                                }


                            }



                            // PunainenDelay and RoughingPenaltyMisconduct need another press, so
                            // only the other outcomes get the waiting step, penalty-stack
                            // clearing, restart and chain check here.
                            if (T.Tila != Pelintila.PunainenDelay && T.Tila != Pelintila.RoughingPenaltyMisconduct)
                            {
                                T.Odotus = true;
                                Nappi.Text = "OK";
                                PenaStackTyhjennys();
                                Ruutuvahennys();
                                TilaOnAloitus();
                                KetjujenVaihtoTarkistus();


                                T.YVsyotto = 0;

                            }



                            Selostus.Select(Selostus.TextLength, 0);
                            Selostus.ScrollToCaret();

                            break;

                        // PunainenDelay: T.pun drives Syotto on the penalized carrier, giving a
                        // slot on the other side. A slot that the other side's count leaves empty
                        // applies the penalty at once; otherwise PelaajanVaihto gets that slot on
                        // the other side, and OffensiveZone follows with the penalty still
                        // delayed.
                        case Pelintila.PunainenDelay:
                            Variennollaus();


                            // Noppaheitto
                            Nopat();

                            Sininen.Text = "";
                            Valkoinen1.Text = "";
                            Valkoinen2.Text = "";
                            Pikkuteksti.Text = T.pun.ToString();
                            // holktis marks a target slot that is empty for the receiving side's
                            // count.
                            bool holktis = false;


                            Paikka kutsuttu = Paikka.Goalie;

                            if (T.KieJouKoti == true)
                            {
                                // Syotto gets T.pun, the receiving side's count, the penalized
                                // side's count and the receiving side's Kuudes flag: V, H and
                                // KuudesV while H has the puck.
                                kutsuttu = T.Kiekollinen.Syotto(T.pun, T.PlkmV, T.PlkmH, T.KuudesV);
                                // Empty slots: C at 4 skaters, and Left or Right at 3.
                                if (T.PlkmV == 4 && kutsuttu == Paikka.C)
                                {
                                    holktis = true;
                                }
                                else
                                if (T.PlkmV == 3 && kutsuttu == Paikka.Left)
                                {
                                    holktis = true;
                                }
                                else
                                if (T.PlkmV == 3 && kutsuttu == Paikka.Right)
                                {
                                    holktis = true;
                                }
                            }
                            else
                            {
                                kutsuttu = T.Kiekollinen.Syotto(T.pun, T.PlkmH, T.PlkmV, T.KuudesH);
                                if (T.PlkmH == 4 && kutsuttu == Paikka.C)
                                {
                                    holktis = true;
                                }
                                else
                                if (T.PlkmH == 3 && kutsuttu == Paikka.Left)
                                {
                                    holktis = true;
                                }
                                else
                                if (T.PlkmH == 3 && kutsuttu == Paikka.Right)
                                {
                                    holktis = true;
                                }
                            }


                            // An empty target applies the delayed penalty right away through
                            // SiirrettyPenaTodeksi.
                            if (holktis )
                            {
                                // Tyhjälle paikalle -> pena tulee heti voimaan

                                LisaaTeksti(Environment.NewLine + "Tyhjälle paikalle -> Pena");

                                SiirrettyPenaTodeksi();

                                KetjujenVaihtoTarkistus();




                            }
                            else
                            {

                                T.Odotus = true;
                                Nappi.Text = "OK";
                                // The pass target is taken from !T.KieJouKoti, the side not
                                // penalized.
                                PelaajanVaihto(kutsuttu, !T.KieJouKoti);
                                LisaaTeksti(Environment.NewLine + kutsuttu + ":lle" );
                                T.Tila = Pelintila.OffensiveZone;

                                // The flag stays true, so the next zone attack uses the
                                // delayed-penalty result switch.
                                T.DelayedPenaOnTulossa = true;
                            }



                            Selostus.Select(Selostus.TextLength, 0);
                            Selostus.ScrollToCaret();

                            break;

                        // RoughingPenaltyMisconduct, the follow-up to a SlashingMinor. Penakoodit
                        // built from the roll and the carrier's MA gives Jou. The carrier's major
                        // count grows first, and fuljens is set when it reaches exactly 3. The
                        // opponent is the player at T.ExtraPenaArvontaPaikka on the other side.
                        case Pelintila.RoughingPenaltyMisconduct:

                            Variennollaus();
                            T.PitaaPompauttaa = true;

                            // Noppaheitto
                            Nopat();

                            Pikkuteksti.Text = T.Noppakoodi[0] + "-" + T.Noppakoodi[1] + "(" + T.Noppakoodi[2] + ")";

                            // Special table cells are 4 characters wide. Odd T.sin uses column 0
                            // and even T.sin column 2, so x = 5 with T.sin = 4 starts at 22.
                            x = T.val1 + T.val2 - 2;
                            Erikoispena_vasen.Select(x * 3, 2);
                            Erikoispena_vasen.SelectionBackColor = Color.Red;
                            Erikoispena_vasen.SelectionFont = new Font("Courier New", 9, FontStyle.Bold);
                            if (T.sin == 1 || T.sin == 3 || T.sin == 5)
                            {
                                Erikoispena.Select(x * 4, 1);
                                Erikoispena_yla.Select(0, 1);



                            }
                            else
                            {
                                Erikoispena.Select(x * 4 + 2, 1);
                                Erikoispena_yla.Select(2, 1);
                            }

                            Erikoispena.SelectionBackColor = Color.Red;
                            Erikoispena.SelectionFont = new Font("Courier New", 9, FontStyle.Bold);
                            Erikoispena_yla.SelectionBackColor = Color.Red;
                            Erikoispena_yla.SelectionFont = new Font("Courier New", 9, FontStyle.Bold);




                            LisaaTeksti(Environment.NewLine + Environment.NewLine + Pikkuteksti.Text + " -> ");

                            Penakoodit ExtraPenaMA;

                                // This Penakoodit overload takes the roll and the carrier's MA
                                // instead of a player.
                                ExtraPenaMA = new Penakoodit(T.Noppakoodi,T.Kiekollinen.MA);




                            LisaaTeksti(ExtraPenaMA.Teksti() + Environment.NewLine);


                            Pena Jou = ExtraPenaMA.Penatyyppi();

                            bool fuljens = false;



                            // The carrier's count grows for every Jou, including results that give
                            // him no major.
                            T.Kiekollinen.Tilasto.MajorLuku = T.Kiekollinen.Tilasto.MajorLuku + 1;




                            if (T.Kiekollinen.Tilasto.MajorLuku == 3)
                            {
                                fuljens = true;
                            }



                            // T.KiekolliselleMisconduct is read only after this call, in every
                            // branch below.
                            TuleekoMisconduct();

                            Paikka penaMAPosition = Paikka.Goalie;

                            Paikka ExtraPMA2position = Paikka.Goalie;


                            // These four placeholders are replaced only when KorkeinMIMAarvo finds
                            // a slot; the Goalie checks and indis guard their use.
                            Player Extraplayer1 = new Player();

                            Player Extraplayer2 = new Player();

                            Player Extraplayer3 = new Player();
                            Player Extraplayer4 = new Player();


                            // Counts are captured as in the Penalty case, for the same counter
                            // update at the end.
                            int initHH = T.PlkmH;

                            int initVV = T.PlkmV;



                            // Each result sends the carrier and the drawn opponent to Rangaistus;
                            // some also pick extra players by their MI or MA values.
                            switch (Jou)
                            {
                                case Pena.ExtraPena:
                                case Pena.ExtraPena2min:


                                    // PorinVoitto is the MA threshold: 10 for ExtraPena and 20 for
                                    // ExtraPena2min. With MA 15 the carrier is ejected after
                                    // ExtraPena but gets a major after ExtraPena2min.
                                    int PorinVoitto = 10;

                                    if (Jou == Pena.ExtraPena2min)
                                    {
                                        PorinVoitto = 20;

                                    }


                                    // The opponent comes from the slot drawn in the Penalty case
                                    // and always gets a major counted.
                                    Player selecting = Pelaajapaikasta(T.ExtraPenaArvontaPaikka,
                                        !T.KieJouKoti);

                                    selecting.Tilasto.MajorLuku = selecting.Tilasto.MajorLuku + 1;



                                    // Branches in order: MA above the threshold, third major,
                                    // misconduct, plain major.
                                    if (T.Kiekollinen.MA > PorinVoitto)
                                    {
                                        LisaaTeksti(T.Kiekollinen.LastName + " ulos" + Environment.NewLine);

                                        if (T.KiekolliselleMisconduct == true)
                                        {
                                            Rangaistus(T.Kiekollinen, T.KieJouKoti, Penaluokka.SlashingBoth, PenanTila.Rangaistuna, Penaluokka.SlashingBoth);

                                        }
                                        else
                                        {
                                            Rangaistus(T.Kiekollinen, T.KieJouKoti, Penaluokka.Disqualification, PenanTila.Rangaistuna, Penaluokka.Disqualification);

                                        }



                                        // The ejection adds two team majors through
                                        // RangaistusSijainen, one with Toimii and one with
                                        // SaaPenan.
                                        RangaistusSijainen(T.KieJouKoti, Penaluokka.Major, PenanTila.Toimii,0);
                                        RangaistusSijainen(T.KieJouKoti, Penaluokka.Major, PenanTila.SaaPenan,0);


                                    }


                                    else if (fuljens) 
                                    { 

                                        LisaaTeksti(T.Kiekollinen.LastName + ": kolmas viitonen -> ulos" + Environment.NewLine);

                                        if (T.KiekolliselleMisconduct == true)
                                        {
                                            Rangaistus(T.Kiekollinen, T.KieJouKoti, Penaluokka.BMinorToThreeMajors, PenanTila.Rangaistuna, Penaluokka.BMinorToThreeMajors);
                                        }
                                        else
                                        {
                                            Rangaistus(T.Kiekollinen, T.KieJouKoti, Penaluokka.SlashingMajorToMatch, PenanTila.Rangaistuna, Penaluokka.SlashingMajorToMatch);
                                        }




                                        RangaistusSijainen(T.KieJouKoti, Penaluokka.Major, PenanTila.SaaPenan,0);


                                    }


                                    else if (T.KiekolliselleMisconduct == true)
                                    {
                                        Rangaistus(T.Kiekollinen, T.KieJouKoti, Penaluokka.MajorAndMisconduct, PenanTila.SaaPenan, Penaluokka.MajorAndMisconduct);
                                    }
                                    else
                                    {
                                        Rangaistus(T.Kiekollinen, T.KieJouKoti, Penaluokka.Major, PenanTila.SaaPenan, Penaluokka.Major);
                                    }




                                    // The opponent's third major uses MajorAndMisconduct with
                                    // Rangaistuna and adds a team major for his side.
                                    if (selecting.Tilasto.MajorLuku == 3)
                                    {

                                        Rangaistus(selecting, !T.KieJouKoti, Penaluokka.MajorAndMisconduct, PenanTila.Rangaistuna, Penaluokka.MajorAndMisconduct);


                                        RangaistusSijainen(!T.KieJouKoti, Penaluokka.Major, PenanTila.SaaPenan,0);
                                    }
                                    else
                                    {
                                        Rangaistus(selecting, !T.KieJouKoti, Penaluokka.Major, PenanTila.SaaPenan, Penaluokka.Major);




                                    }



                                    TuleekoGM();



                                    break;



                                // MajorMatch gives both players a Match class with Rangaistuna;
                                // the carrier's class includes the misconduct when it is set.
                                case Pena.MajorMatch:
                                    Player vastapuoli = Pelaajapaikasta(T.ExtraPenaArvontaPaikka, !T.KieJouKoti);

                                    if (T.KiekolliselleMisconduct == true)
                                    {
                                        Rangaistus(T.Kiekollinen, T.KieJouKoti, Penaluokka.MisconductAndMatch, PenanTila.Rangaistuna, Penaluokka.MisconductAndMatch);
                                    }
                                    else
                                    {
                                        Rangaistus(T.Kiekollinen, T.KieJouKoti, Penaluokka.Match, PenanTila.Rangaistuna, Penaluokka.Match);
                                    }

                                    Rangaistus(vastapuoli, !T.KieJouKoti, Penaluokka.Match, PenanTila.Rangaistuna, Penaluokka.Match);
                                    break;
                                // The Mischief results give the opponent a major and give minors
                                // to players picked by KorkeinMIMAarvo: MischiefDouble one per
                                // side, MischiefMajor one from the carrier's team, and
                                // MischiefFighting one from the other team. A Goalie result means
                                // nobody qualified.
                                case Pena.MischiefDouble:
                                case Pena.MischiefMajor:
                                case Pena.MischiefFighting:

                                    Player exeng = Pelaajapaikasta(T.ExtraPenaArvontaPaikka, !T.KieJouKoti);
                                    exeng.Tilasto.MajorLuku = exeng.Tilasto.MajorLuku + 1;


                                    // KorkeinMIMAarvo is called with false here, and in the
                                    // fighting case with true.
                                    if (Jou == Pena.MischiefDouble)
                                    {
                                        LisaaTeksti(Environment.NewLine + "Katsotaan korkeimmat MI-arvot: " + Environment.NewLine);
                                        LisaaTeksti(Environment.NewLine + "Kiekollisen joukkue: " + Environment.NewLine);
                                        penaMAPosition = KorkeinMIMAarvo(T.KieJouKoti, T.KiekollisenPaikka, false);
                                        LisaaTeksti(Environment.NewLine + Environment.NewLine + "Toinen joukkue: " + Environment.NewLine);
                                        ExtraPMA2position = KorkeinMIMAarvo(!T.KieJouKoti, T.ExtraPenaArvontaPaikka, false);
                                        if (penaMAPosition != Paikka.Goalie && ExtraPMA2position != Paikka.Goalie)
                                        {
                                            Extraplayer1 = Pelaajapaikasta(penaMAPosition, T.KieJouKoti);
                                            Extraplayer2 = Pelaajapaikasta(ExtraPMA2position, !T.KieJouKoti);

                                            LisaaTeksti(Environment.NewLine + "Kakkoset saavat " +
                                                Extraplayer1.LastName + " ja " +
                                                Extraplayer2.LastName +  Environment.NewLine);

                                            Rangaistus(Extraplayer1, T.KieJouKoti, Penaluokka.Minor, PenanTila.SaaPenan, Penaluokka.Minor);
                                            Rangaistus(Extraplayer2, !T.KieJouKoti, Penaluokka.Minor, PenanTila.SaaPenan, Penaluokka.Minor);
                                        }
                                        else if (penaMAPosition != Paikka.Goalie && ExtraPMA2position == Paikka.Goalie)
                                        {
                                            Extraplayer1 = Pelaajapaikasta(penaMAPosition, T.KieJouKoti);

                                            LisaaTeksti(Environment.NewLine + "Kakkosen saa vain " + Extraplayer1.LastName + Environment.NewLine);
                                            // When only one side's player is found, his minor uses
                                            // Toimii instead of SaaPenan.
                                            Rangaistus(Extraplayer1, T.KieJouKoti, Penaluokka.Minor, PenanTila.Toimii, Penaluokka.Minor);
                                        }
                                        else if (penaMAPosition == Paikka.Goalie && ExtraPMA2position != Paikka.Goalie)
                                        {
                                            Extraplayer2 = Pelaajapaikasta(ExtraPMA2position, !T.KieJouKoti);

                                            LisaaTeksti(Environment.NewLine + "Kakkosen saa vain " + Extraplayer2.LastName + Environment.NewLine);
                                            Rangaistus(Extraplayer2, !T.KieJouKoti, Penaluokka.Minor, PenanTila.Toimii, Penaluokka.Minor);
                                        }
                                        else
                                        {


                                            LisaaTeksti(Environment.NewLine + "Ei voi tulla penoja..." + Environment.NewLine);
                                        }
                                    }
                                    else if (Jou == Pena.MischiefMajor)
                                    {
                                        LisaaTeksti(Environment.NewLine + "Katsotaan korkein MI-arvo: " + Environment.NewLine);
                                        // The carrier's own slot is passed in, so the search runs
                                        // on his team around him.
                                        Paikka jenkki = KorkeinMIMAarvo(T.KieJouKoti, T.KiekollisenPaikka, false);
                                        if (jenkki != Paikka.Goalie)
                                        {
                                            Player kakkonen = Pelaajapaikasta(jenkki, T.KieJouKoti);
                                            LisaaTeksti(Environment.NewLine + "Kakkosen saa  " + kakkonen.LastName + Environment.NewLine);
                                            Rangaistus(kakkonen, T.KieJouKoti, Penaluokka.Minor, PenanTila.Toimii, Penaluokka.Minor);
                                        }
                                        else
                                        {


                                            LisaaTeksti(Environment.NewLine + "Ei voi tulla penoja..." + Environment.NewLine);
                                        }
                                    }
                                    else
                                    {
                                        LisaaTeksti(Environment.NewLine + "Katsotaan korkein MI-arvo: " + Environment.NewLine);
                                        // The drawn slot on the other side is passed in the same
                                        // way.
                                        Paikka jenkki = KorkeinMIMAarvo(!T.KieJouKoti, T.ExtraPenaArvontaPaikka, false);
                                        if (jenkki != Paikka.Goalie)
                                        {
                                            Player kakkonen = Pelaajapaikasta(jenkki, !T.KieJouKoti);
                                            LisaaTeksti(Environment.NewLine + "Kakkosen saa  " + kakkonen.LastName + Environment.NewLine);
                                            Rangaistus(kakkonen, !T.KieJouKoti, Penaluokka.Minor, PenanTila.Toimii, Penaluokka.Minor);
                                        }
                                        else
                                        {


                                            LisaaTeksti(Environment.NewLine + "Ei voi tulla penoja..." + Environment.NewLine);
                                        }
                                    }



                                    // The carrier's own penalty follows the same order as in
                                    // ExtraPena: third major, then misconduct, then plain major.
                                    if (fuljens == true)
                                    {
                                        LisaaTeksti(T.Kiekollinen.LastName + ": kolmas viitonen -> ulos" + Environment.NewLine);

                                        if (T.KiekolliselleMisconduct == true)
                                        {
                                            Rangaistus(T.Kiekollinen, T.KieJouKoti, Penaluokka.BMinorToThreeMajors, PenanTila.Rangaistuna, Penaluokka.BMinorToThreeMajors);
                                        }
                                        else
                                        {
                                            Rangaistus(T.Kiekollinen, T.KieJouKoti, Penaluokka.SlashingMajorToMatch, PenanTila.Rangaistuna, Penaluokka.SlashingMajorToMatch);
                                        }




                                        RangaistusSijainen(T.KieJouKoti, Penaluokka.Major, PenanTila.SaaPenan , 0);
                                    }
                                    else if (T.KiekolliselleMisconduct == true)
                                    {
                                        Rangaistus(T.Kiekollinen, T.KieJouKoti, Penaluokka.MajorAndMisconduct, PenanTila.SaaPenan, Penaluokka.MajorAndMisconduct);
                                    }
                                    else
                                    {
                                        Rangaistus(T.Kiekollinen, T.KieJouKoti, Penaluokka.Major, PenanTila.SaaPenan, Penaluokka.Major);
                                    }




                                    // The opponent's third major ejects him with a team major for
                                    // his side; otherwise he gets a plain Major.
                                    if (exeng.Tilasto.MajorLuku == 3)
                                    {
                                        LisaaTeksti(exeng.LastName + ": kolmas viitonen -> ulos" + Environment.NewLine);

                                        Rangaistus(exeng, !T.KieJouKoti, Penaluokka.SlashingMajorToMatch, PenanTila.Rangaistuna, Penaluokka.SlashingMajorToMatch);




                                        RangaistusSijainen(!T.KieJouKoti, Penaluokka.Major, PenanTila.SaaPenan,0);
                                    }
                                    else
                                    {
                                        Rangaistus(exeng, !T.KieJouKoti, Penaluokka.Major, PenanTila.SaaPenan, Penaluokka.Major);




                                    }

                                    TuleekoGM();

                                    break;


                                // Fighting results: both fighters get a Major class set directly.
                                // Then up to two more pairs with the highest MA values join; the
                                // second search passes the first pick and is skipped for
                                // FightingMischief. indis counts the pairs found, from 0 to 2.
                                case Pena.FightingMinor:
                                case Pena.FightingMajor:
                                case Pena.FightingMischief:

                                    Player veuhk = Pelaajapaikasta(T.ExtraPenaArvontaPaikka, !T.KieJouKoti);
                                    // Rangaistukset is set before the count grows and before the
                                    // Rangaistus call further down.
                                    veuhk.Tilasto.Rangaistukset = new PelaajanRangaistukset(Penaluokka.Major);
                                    veuhk.Tilasto.MajorLuku = veuhk.Tilasto.MajorLuku + 1;


                                    T.Kiekollinen.Tilasto.Rangaistukset = new PelaajanRangaistukset(Penaluokka.Major);

                                    // indis later decides which of the extra players get their
                                    // majors counted and assigned.
                                    int indis = 0;

                                    LisaaTeksti(Environment.NewLine + "Katsotaan korkeimmat MA-arvot: " + Environment.NewLine);
                                    LisaaTeksti(Environment.NewLine + "Kiekollisen joukkue: " + Environment.NewLine);


                                    // A pair is formed only when both sides return a slot other
                                    // than Goalie.
                                    penaMAPosition = KorkeinMIMAarvo(T.KieJouKoti, T.KiekollisenPaikka, true);

                                    LisaaTeksti(Environment.NewLine + Environment.NewLine + "Toinen joukkue: " + Environment.NewLine);
                                    ExtraPMA2position = KorkeinMIMAarvo(!T.KieJouKoti, T.ExtraPenaArvontaPaikka, true);
                                    if (penaMAPosition != Paikka.Goalie && ExtraPMA2position != Paikka.Goalie)
                                    {
                                        indis = indis + 1;

                                        Extraplayer1 = Pelaajapaikasta(penaMAPosition, T.KieJouKoti);
                                        Extraplayer2 = Pelaajapaikasta(ExtraPMA2position, !T.KieJouKoti);


                                        LisaaTeksti(Environment.NewLine + "Viitosen tappelusta saavat " +
                                            Extraplayer1.LastName + " ja " + Extraplayer2.LastName + Environment.NewLine);

                                        Extraplayer1.Tilasto.Rangaistukset = new PelaajanRangaistukset(Penaluokka.Major);


                                        Extraplayer2.Tilasto.Rangaistukset = new PelaajanRangaistukset(Penaluokka.Major);

                                    }
                                    else LisaaTeksti(Environment.NewLine + "Toisella joukkueella ei MA-arvoja -> Ei lisää penoja" + Environment.NewLine);


                                    // The second pair is searched only when the first was found
                                    // and the result is not FightingMischief.
                                    if (Jou != Pena.FightingMischief && penaMAPosition != Paikka.Goalie && ExtraPMA2position != Paikka.Goalie)
                                    {

                                        LisaaTeksti(Environment.NewLine + "Katsotaan toiseksi korkeimmat MA-arvot: " + Environment.NewLine);
                                        LisaaTeksti(Environment.NewLine + "Kiekollisen joukkue: " + Environment.NewLine);

                                        // The overload with the first pick as an extra argument
                                        // runs the second search.
                                        Paikka kodikka2 = KorkeinMIMAarvo(T.KieJouKoti, T.KiekollisenPaikka , penaMAPosition , true  );

                                        LisaaTeksti(Environment.NewLine + Environment.NewLine + "Toinen joukkue: " + Environment.NewLine);
                                        Paikka GST2 = KorkeinMIMAarvo(!T.KieJouKoti, T.ExtraPenaArvontaPaikka , ExtraPMA2position , true);
                                        if (kodikka2 != Paikka.Goalie && GST2 != Paikka.Goalie)
                                        {
                                            indis = indis + 1;

                                            Extraplayer3 = Pelaajapaikasta(kodikka2, T.KieJouKoti);
                                            Extraplayer4 = Pelaajapaikasta(GST2, !T.KieJouKoti);


                                            LisaaTeksti(Environment.NewLine + "Viitosen tappelusta saavat " +
                                                Extraplayer3.LastName + " ja " + Extraplayer4.LastName + Environment.NewLine);


                                            Extraplayer3.Tilasto.Rangaistukset = new PelaajanRangaistukset(Penaluokka.Major);


                                            Extraplayer4.Tilasto.Rangaistukset = new PelaajanRangaistukset(Penaluokka.Major);

                                        }
                                        else LisaaTeksti(Environment.NewLine + "Toisella joukkueella ei enää MA-arvoja -> Ei lisää penoja" + Environment.NewLine);


                                    }



                                    if (fuljens == true)
                                    {
                                        LisaaTeksti(T.Kiekollinen.LastName + ": kolmas viitonen -> ulos" + Environment.NewLine);

                                        if (T.KiekolliselleMisconduct == true)
                                        {
                                            Rangaistus(T.Kiekollinen, T.KieJouKoti, Penaluokka.BMinorToThreeMajors, PenanTila.Rangaistuna, Penaluokka.BMinorToThreeMajors);
                                        }
                                        else
                                        {
                                            Rangaistus(T.Kiekollinen, T.KieJouKoti, Penaluokka.SlashingMajorToMatch, PenanTila.Rangaistuna, Penaluokka.SlashingMajorToMatch);
                                        }




                                        RangaistusSijainen(T.KieJouKoti, Penaluokka.Major, PenanTila.SaaPenan,0);
                                    }
                                    else if (T.KiekolliselleMisconduct == true)
                                    {
                                        Rangaistus(T.Kiekollinen, T.KieJouKoti, Penaluokka.MajorAndMisconduct, PenanTila.SaaPenan, Penaluokka.MajorAndMisconduct);
                                    }
                                    else
                                    {
                                        Rangaistus(T.Kiekollinen, T.KieJouKoti, Penaluokka.Major, PenanTila.SaaPenan, Penaluokka.Major);

                                    }



                                    if (veuhk.Tilasto.MajorLuku == 3)
                                    {
                                        LisaaTeksti(veuhk.LastName + ": kolmas viitonen -> ulos" + Environment.NewLine);

                                        Rangaistus(veuhk, !T.KieJouKoti, Penaluokka.SlashingMajorToMatch, PenanTila.Rangaistuna, Penaluokka.SlashingMajorToMatch);

                                        RangaistusSijainen(!T.KieJouKoti, Penaluokka.Major, PenanTila.SaaPenan,0);
                                    }
                                    else
                                    {
                                        Rangaistus(veuhk, !T.KieJouKoti, Penaluokka.Major, PenanTila.SaaPenan, Penaluokka.Major);

                                    }



                                    // Extra players' counts grow only here. Reaching exactly 3
                                    // ejects with SlashingMajorToMatch plus a team major;
                                    // otherwise the player gets a plain Major.
                                    if (indis > 0)
                                    {
                                        Extraplayer1.Tilasto.MajorLuku = Extraplayer1.Tilasto.MajorLuku + 1;

                                        if (Extraplayer1.Tilasto.MajorLuku == 3)
                                        {
                                            LisaaTeksti(Extraplayer1.LastName + ": kolmas viitonen -> ulos" + Environment.NewLine);
                                            Rangaistus(Extraplayer1, T.KieJouKoti, Penaluokka.SlashingMajorToMatch, PenanTila.Rangaistuna, Penaluokka.SlashingMajorToMatch);
                                            RangaistusSijainen(T.KieJouKoti, Penaluokka.Major, PenanTila.SaaPenan, 0);
                                        }
                                        else
                                        {
                                            Rangaistus(Extraplayer1, T.KieJouKoti, Penaluokka.Major, PenanTila.SaaPenan, Penaluokka.Major);
                                        }

                                        Extraplayer2.Tilasto.MajorLuku = Extraplayer2.Tilasto.MajorLuku + 1;

                                        if (Extraplayer2.Tilasto.MajorLuku == 3)
                                        {
                                            LisaaTeksti(Extraplayer2.LastName + ": kolmas viitonen -> ulos" + Environment.NewLine);
                                            Rangaistus(Extraplayer2, !T.KieJouKoti, Penaluokka.SlashingMajorToMatch, PenanTila.Rangaistuna, Penaluokka.SlashingMajorToMatch);
                                            RangaistusSijainen(!T.KieJouKoti, Penaluokka.Major, PenanTila.SaaPenan, 0);
                                        }
                                        else
                                        {
                                            Rangaistus(Extraplayer2, !T.KieJouKoti, Penaluokka.Major, PenanTila.SaaPenan, Penaluokka.Major);
                                        }

                                        // The second pair is handled only when indis reached 2.
                                        if (indis > 1)
                                        {
                                            Extraplayer3.Tilasto.MajorLuku = Extraplayer3.Tilasto.MajorLuku + 1;

                                            if (Extraplayer3.Tilasto.MajorLuku == 3)
                                            {
                                                LisaaTeksti(Extraplayer3.LastName + ": kolmas viitonen -> ulos" + Environment.NewLine);
                                                Rangaistus(Extraplayer3, T.KieJouKoti, Penaluokka.SlashingMajorToMatch, PenanTila.Rangaistuna, Penaluokka.SlashingMajorToMatch);
                                                RangaistusSijainen(T.KieJouKoti, Penaluokka.Major, PenanTila.SaaPenan, 0);
                                            }
                                            else
                                            {
                                                Rangaistus(Extraplayer3, T.KieJouKoti, Penaluokka.Major, PenanTila.SaaPenan, Penaluokka.Major);
                                            }

                                            Extraplayer4.Tilasto.MajorLuku = Extraplayer4.Tilasto.MajorLuku + 1;

                                            if (Extraplayer4.Tilasto.MajorLuku == 3)
                                            {
                                                LisaaTeksti(Extraplayer4.LastName + ": kolmas viitonen -> ulos" + Environment.NewLine);
                                                Rangaistus(Extraplayer4, !T.KieJouKoti, Penaluokka.SlashingMajorToMatch, PenanTila.Rangaistuna, Penaluokka.SlashingMajorToMatch);
                                                RangaistusSijainen(!T.KieJouKoti, Penaluokka.Major, PenanTila.SaaPenan, 0);
                                            }
                                            else
                                            {
                                                Rangaistus(Extraplayer4, !T.KieJouKoti, Penaluokka.Major, PenanTila.SaaPenan, Penaluokka.Major);
                                            }
                                        }

                                    }


                                    // FightingMinor also calls TuleeGM with false and with true,
                                    // before the general TuleekoGM.
                                    if (Jou == Pena.FightingMinor)
                                    {
                                        TuleeGM(false);
                                        TuleeGM(true);
                                    }


                                    // TuleekoGM runs for every fighting result, after all majors
                                    // are set.
                                    TuleekoGM();


                                    break;




                                default:
                                    break;
                            }



                            // Same counter update as in the Penalty case, using the counts
                            // captured before this switch.
                            if (initHH > initVV && T.PlkmH - T.PlkmV < initHH - initVV)
                                {
                                    if (initHH == 5 && initVV == 3 && T.PlkmH == 3)
                                    {
                                        T.Tilasto.JoukkueenPeliTilastoH.Ylivoimien2Maara = T.Tilasto.JoukkueenPeliTilastoH.Ylivoimien2Maara + 2;
                                        T.Tilasto.JoukkueenPeliTilastoV.Alivoimien2Maara = T.Tilasto.JoukkueenPeliTilastoV.Alivoimien2Maara + 2;
                                        T.Tilasto.Ylivoimat2H = T.Tilasto.Ylivoimat2H + 2;
                                    }
                                    else
                                    {
                                        T.Tilasto.JoukkueenPeliTilastoH.Ylivoimien2Maara = T.Tilasto.JoukkueenPeliTilastoH.Ylivoimien2Maara + 1;
                                        T.Tilasto.JoukkueenPeliTilastoV.Alivoimien2Maara = T.Tilasto.JoukkueenPeliTilastoV.Alivoimien2Maara + 1;
                                        T.Tilasto.Ylivoimat2H = T.Tilasto.Ylivoimat2H + 1;

                                    }


                                }



                                if (initVV > initHH && T.PlkmV - T.PlkmH < initVV - initHH)
                                {
                                    if (initVV == 5 && initHH == 3 && T.PlkmV == 3)
                                    {
                                        T.Tilasto.JoukkueenPeliTilastoV.Ylivoimien2Maara = T.Tilasto.JoukkueenPeliTilastoV.Ylivoimien2Maara + 2;
                                        T.Tilasto.JoukkueenPeliTilastoH.Alivoimien2Maara = T.Tilasto.JoukkueenPeliTilastoH.Alivoimien2Maara + 2;
                                        T.Tilasto.Ylivoimat2V = T.Tilasto.Ylivoimat2V + 2;
                                    }
                                    else
                                    {
                                        T.Tilasto.JoukkueenPeliTilastoV.Ylivoimien2Maara = T.Tilasto.JoukkueenPeliTilastoV.Ylivoimien2Maara + 1;
                                        T.Tilasto.JoukkueenPeliTilastoH.Alivoimien2Maara = T.Tilasto.JoukkueenPeliTilastoH.Alivoimien2Maara + 1;
                                        T.Tilasto.Ylivoimat2V = T.Tilasto.Ylivoimat2V + 1;

                                    }

                                }



                                // Every result here ends in a waiting step and a restart.
                                T.Odotus = true;
                                Nappi.Text = "OK";
                                T.YVsyotto = 0;
                                // This follow-up calls RuutuvahennysEiViivaa instead of
                                // Ruutuvahennys and does not call PenaStackTyhjennys.
                                RuutuvahennysEiViivaa();
                            TilaOnAloitus();
                            KetjujenVaihtoTarkistus();




                            Selostus.Select(Selostus.TextLength, 0);
                            Selostus.ScrollToCaret();

                            break;


                    }
                }
            }

            // After any branch, blocked or not, PaikkojenTarkistus and Tallenna run, so every
            // press saves.
            PaikkojenTarkistus();
            Tallenna();

            // In this pause mode the method triggers the next step itself through NapinPainallus,
            // so presses keep chaining.
            if (T.Pausentila == PausenTila.Lomakkeessaumassansaaettatuliikajoludis)
            {
                bool hos = true;

                // T.Tila of PausenJalkeen, set by the phase just resolved, stops the chain.
                if (T.Tila == Pelintila.PausenJalkeen)
                {
                    hos = false;

                }


                if (hos )

                NapinPainallus();
                else
                {
                    // When the chain stops, Pause.PerformClick raises the pause button's Click
                    // instead of stepping again.
                    Pause.PerformClick();

                }

            }

        }

    }
}
