/*
 * Advances the game by one tick: it runs the bench and penalty countdowns, credits team and
 * per-player time for the current manpower situation, counts any newly begun advantage, then moves
 * the period clock and refreshes the displays. Counts come in two pairs: PlkmH/PlkmV for this tick
 * and PlkmHvanha/PlkmVvanha for the previous tick. The team counters read the current pair. The
 * per-player counters and the advantage check read the previous pair, which is overwritten only
 * near the end. The home and visitor player loops mirror each other and differ only in which
 * side's count is treated as their own.
 */
using System;
using System.Windows.Forms;
using System.Xml.Serialization;
using Yleisfunktiot;
using TableLibrary;

namespace Peli {
    public partial class Peli : System.Windows.Forms.Form {

        private void RuutuvahennysEiViivaa() {
            // The bench check and the three penalty countdowns run before any counting, so
            // whatever they change in the counts is seen by every comparison below.
            BenchTarkistus();
            PenaruutuvahennysTavallisetPenat();
            PenaruutuvahennysRetMinorViisi();
            PenaruutuvahennysRetaliation();
            // Team situation counters use the current counts. For example, PlkmH 5 and PlkmV 4
            // adds to home RuudutPP and RuudutPP5 and to visitor RuudutSH and RuudutSH4, while
            // PlkmH 4 and PlkmV 3 adds to RuudutPP4 and RuudutSH3. Equal counts touch none of
            // these counters.
            if (T.PlkmH > T.PlkmV) {
                T.Tilasto.JoukkueenPeliTilastoH.RuudutPP++;
                T.Tilasto.JoukkueenPeliTilastoV.RuudutSH++;
                // Any count other than 5 on the larger side goes into the 4 bucket, so counts
                // outside the expected range are folded in rather than rejected.
                if (T.PlkmH == 5) {
                    T.Tilasto.JoukkueenPeliTilastoH.RuudutPP5++;
                } else {
                    T.Tilasto.JoukkueenPeliTilastoH.RuudutPP4++;
                }
                // Likewise, any count other than 4 on the smaller side goes into the SH3 bucket.
                if (T.PlkmV == 4) {
                    T.Tilasto.JoukkueenPeliTilastoV.RuudutSH4++;
                } else {
                    T.Tilasto.JoukkueenPeliTilastoV.RuudutSH3++;
                }
            } else if (T.PlkmH < T.PlkmV) {
                T.Tilasto.JoukkueenPeliTilastoV.RuudutPP++;
                T.Tilasto.JoukkueenPeliTilastoH.RuudutSH++;
                if (T.PlkmV == 5) {
                    T.Tilasto.JoukkueenPeliTilastoV.RuudutPP5++;
                } else {
                    T.Tilasto.JoukkueenPeliTilastoV.RuudutPP4++;
                }
                if (T.PlkmH == 4) {
                    T.Tilasto.JoukkueenPeliTilastoH.RuudutSH4++;
                } else {
                    T.Tilasto.JoukkueenPeliTilastoH.RuudutSH3++;
                }
            }
            // Each home player gets exactly one credit per tick: either an on-ice tick at one slot
            // or a bench tick.
            for (int i = 0; i < T.PelaajatH.Count; i++) {
                Player pelaaja = (Player)T.PelaajatH[i];
                bool lahtee = false;
                // paikka starts as ERIKOISUUS but is read only when lahtee is set, so this default
                // never reaches a counter on its own.
                Paikka paikka = Paikka.ERIKOISUUS;
                // Slots are matched by Name() in a fixed order and the first match wins, so a name
                // found in two slots is credited once, to the earlier one. The wing slots are
                // skipped when PlkmHvanha is 3, and the CH slot when it is 4. So with PlkmHvanha
                // at 3, a name equal to LWH's falls through to the later checks.
                if (T.PlkmHvanha != 3 && pelaaja.Name() == T.LWH.Name()) {
                    lahtee = true;
                    paikka = Paikka.LW;
                } else if (T.PlkmHvanha != 3 && pelaaja.Name() == T.RWH.Name()) {
                    lahtee = true;
                    paikka = Paikka.RW;
                } else if (T.PlkmHvanha != 4 && pelaaja.Name() == T.CH.Name()) {
                    lahtee = true;
                    paikka = Paikka.C;
                } else if (pelaaja.Name() == T.LDH.Name()) {
                    lahtee = true;
                    paikka = Paikka.LD;
                } else if (pelaaja.Name() == T.RDH.Name()) {
                    lahtee = true;
                    paikka = Paikka.RD;
                } else if (T.KuudesH && T.SixthH.Name() == pelaaja.Name()) {
                    lahtee = true;
                    paikka = Paikka.ERIKOISUUS;
                }

                if (lahtee) {
                    // The tick is credited with the previous counts, because PlkmHvanha and
                    // PlkmVvanha are replaced only after both loops have run.
                    pelaaja.VahennaRuutu();
                    // The situation is judged from the home side: equal previous counts go to the
                    // even totals, more home players to the PP totals, and fewer to the SH totals.
                    // Each credit is 0.5 when NytLahteeVainPuolikasRuutu is set, otherwise 1.0. It
                    // is added once to the situation total and once to the slot total. For
                    // example, a half tick at LD with 5 vs 4 adds 0.5 to RuudutPP and 0.5 to
                    // RuudutLDPP.
                    if ((T.PlkmHvanha == T.PlkmVvanha)) {
                        if (pelaaja.Tilasto.NytLahteeVainPuolikasRuutu) {
                            pelaaja.Tilasto.RuudutTasa += 0.5M;
                        } else {
                            pelaaja.Tilasto.RuudutTasa += 1.0M;
                        }
                        if (paikka == Paikka.C) {
                            if (pelaaja.Tilasto.NytLahteeVainPuolikasRuutu) {
                                pelaaja.Tilasto.RuudutC += 0.5M;
                            } else {
                                pelaaja.Tilasto.RuudutC += 1.0M;
                            }
                        } else if (paikka == Paikka.LW) {
                            if (pelaaja.Tilasto.NytLahteeVainPuolikasRuutu) {
                                pelaaja.Tilasto.RuudutLW += 0.5M;
                            } else {
                                pelaaja.Tilasto.RuudutLW += 1.0M;
                            }
                        } else if (paikka == Paikka.RW) {
                            if (pelaaja.Tilasto.NytLahteeVainPuolikasRuutu) {
                                pelaaja.Tilasto.RuudutRW += 0.5M;
                            } else {
                                pelaaja.Tilasto.RuudutRW += 1.0M;
                            }
                        } else if (paikka == Paikka.RD) {
                            if (pelaaja.Tilasto.NytLahteeVainPuolikasRuutu) {
                                pelaaja.Tilasto.RuudutRD += 0.5M;
                            } else {
                                pelaaja.Tilasto.RuudutRD += 1.0M;
                            }
                        } else if (paikka == Paikka.LD) {
                            if (pelaaja.Tilasto.NytLahteeVainPuolikasRuutu) {
                                pelaaja.Tilasto.RuudutLD += 0.5M;
                            } else {
                                pelaaja.Tilasto.RuudutLD += 1.0M;
                            }
                        } else if (paikka == Paikka.ERIKOISUUS) {
                            if (pelaaja.Tilasto.NytLahteeVainPuolikasRuutu) {
                                pelaaja.Tilasto.RuudutSixth += 0.5M;
                            } else {
                                pelaaja.Tilasto.RuudutSixth += 1.0M;
                            }
                        }
                    } else if ((T.PlkmHvanha > T.PlkmVvanha)) {
                        if (pelaaja.Tilasto.NytLahteeVainPuolikasRuutu) {
                            pelaaja.Tilasto.RuudutPP += 0.5M;
                        } else {
                            pelaaja.Tilasto.RuudutPP += 1.0M;
                        }
                        if (paikka == Paikka.C) {
                            if (pelaaja.Tilasto.NytLahteeVainPuolikasRuutu) {
                                pelaaja.Tilasto.RuudutCPP += 0.5M;
                            } else {
                                pelaaja.Tilasto.RuudutCPP += 1.0M;
                            }
                        } else if (paikka == Paikka.LW) {
                            if (pelaaja.Tilasto.NytLahteeVainPuolikasRuutu) {
                                pelaaja.Tilasto.RuudutLWPP += 0.5M;
                            } else {
                                pelaaja.Tilasto.RuudutLWPP += 1.0M;
                            }
                        } else if (paikka == Paikka.RW) {
                            if (pelaaja.Tilasto.NytLahteeVainPuolikasRuutu) {
                                pelaaja.Tilasto.RuudutRWPP += 0.5M;
                            } else {
                                pelaaja.Tilasto.RuudutRWPP += 1.0M;
                            }
                        } else if (paikka == Paikka.RD) {
                            if (pelaaja.Tilasto.NytLahteeVainPuolikasRuutu) {
                                pelaaja.Tilasto.RuudutRDPP += 0.5M;
                            } else {
                                pelaaja.Tilasto.RuudutRDPP += 1.0M;
                            }
                        } else if (paikka == Paikka.LD) {
                            if (pelaaja.Tilasto.NytLahteeVainPuolikasRuutu) {
                                pelaaja.Tilasto.RuudutLDPP += 0.5M;
                            } else {
                                pelaaja.Tilasto.RuudutLDPP += 1.0M;
                            }
                        } else if (paikka == Paikka.ERIKOISUUS) {
                            if (pelaaja.Tilasto.NytLahteeVainPuolikasRuutu) {
                                pelaaja.Tilasto.RuudutSixthPP += 0.5M;
                            } else {
                                pelaaja.Tilasto.RuudutSixthPP += 1.0M;
                            }
                        }
                    } else {
                        // Reached when home had fewer players than the visitors on the previous
                        // tick.
                        if (pelaaja.Tilasto.NytLahteeVainPuolikasRuutu) {
                            pelaaja.Tilasto.RuudutSH += 0.5M;
                        } else {
                            pelaaja.Tilasto.RuudutSH += 1.0M;
                        }
                        if (paikka == Paikka.C) {
                            if (pelaaja.Tilasto.NytLahteeVainPuolikasRuutu) {
                                pelaaja.Tilasto.RuudutCSH += 0.5M;
                            } else {
                                pelaaja.Tilasto.RuudutCSH += 1.0M;
                            }
                        } else if (paikka == Paikka.LW) {
                            if (pelaaja.Tilasto.NytLahteeVainPuolikasRuutu) {
                                pelaaja.Tilasto.RuudutLWSH += 0.5M;
                            } else {
                                pelaaja.Tilasto.RuudutLWSH += 1.0M;
                            }
                        } else if (paikka == Paikka.RW) {
                            if (pelaaja.Tilasto.NytLahteeVainPuolikasRuutu) {
                                pelaaja.Tilasto.RuudutRWSH += 0.5M;
                            } else {
                                pelaaja.Tilasto.RuudutRWSH += 1.0M;
                            }
                        } else if (paikka == Paikka.RD) {
                            if (pelaaja.Tilasto.NytLahteeVainPuolikasRuutu) {
                                pelaaja.Tilasto.RuudutRDSH += 0.5M;
                            } else {
                                pelaaja.Tilasto.RuudutRDSH += 1.0M;
                            }
                        } else if (paikka == Paikka.LD) {
                            if (pelaaja.Tilasto.NytLahteeVainPuolikasRuutu) {
                                pelaaja.Tilasto.RuudutLDSH += 0.5M;
                            } else {
                                pelaaja.Tilasto.RuudutLDSH += 1.0M;
                            }
                        } else if (paikka == Paikka.ERIKOISUUS) {
                            if (pelaaja.Tilasto.NytLahteeVainPuolikasRuutu) {
                                pelaaja.Tilasto.RuudutSixthSH += 0.5M;
                            } else {
                                pelaaja.Tilasto.RuudutSixthSH += 1.0M;
                            }
                        }
                    }
                } else {
                    // A player matched to no slot gets a bench tick and none of the situation
                    // totals.
                    pelaaja.LisaaVaihtoRuutu();
                }
            }
            // Same steps as the home loop, using the V slots and KuudesV/SixthV, and with the
            // visitors' previous count treated as their own.
            for (int i = 0; i < T.PelaajatV.Count; i++) {
                Player pelaaja = (Player)T.PelaajatV[i];
                bool lahtee = false;
                Paikka paikka = Paikka.ERIKOISUUS;
                // The same skip rules apply to PlkmVvanha: the wing slots are ignored at 3 and the
                // CV slot at 4. The first matching slot wins.
                if (T.PlkmVvanha != 3 && pelaaja.Name() == T.LWV.Name()) {
                    lahtee = true;
                    paikka = Paikka.LW;
                } else if (T.PlkmVvanha != 3 && pelaaja.Name() == T.RWV.Name()) {
                    lahtee = true;
                    paikka = Paikka.RW;
                } else if (T.PlkmVvanha != 4 && pelaaja.Name() == T.CV.Name()) {
                    lahtee = true;
                    paikka = Paikka.C;
                } else if (pelaaja.Name() == T.LDV.Name()) {
                    lahtee = true;
                    paikka = Paikka.LD;
                } else if (pelaaja.Name() == T.RDV.Name()) {
                    lahtee = true;
                    paikka = Paikka.RD;
                } else if (T.KuudesV && T.SixthV.Name() == pelaaja.Name()) {
                    lahtee = true;
                    paikka = Paikka.ERIKOISUUS;
                }

                if (lahtee) {
                    pelaaja.VahennaRuutu();
                    // The even test is symmetric, so both loops send an equal previous count to
                    // the even totals.
                    if ((T.PlkmHvanha == T.PlkmVvanha)) {
                        if (pelaaja.Tilasto.NytLahteeVainPuolikasRuutu) {
                            pelaaja.Tilasto.RuudutTasa += 0.5M;
                        } else {
                            pelaaja.Tilasto.RuudutTasa += 1.0M;
                        }
                        if (paikka == Paikka.C) {
                            if (pelaaja.Tilasto.NytLahteeVainPuolikasRuutu) {
                                pelaaja.Tilasto.RuudutC += 0.5M;
                            } else {
                                pelaaja.Tilasto.RuudutC += 1.0M;
                            }
                        } else if (paikka == Paikka.LW) {
                            if (pelaaja.Tilasto.NytLahteeVainPuolikasRuutu) {
                                pelaaja.Tilasto.RuudutLW += 0.5M;
                            } else {
                                pelaaja.Tilasto.RuudutLW += 1.0M;
                            }
                        } else if (paikka == Paikka.RW) {
                            if (pelaaja.Tilasto.NytLahteeVainPuolikasRuutu) {
                                pelaaja.Tilasto.RuudutRW += 0.5M;
                            } else {
                                pelaaja.Tilasto.RuudutRW += 1.0M;
                            }
                        } else if (paikka == Paikka.RD) {
                            if (pelaaja.Tilasto.NytLahteeVainPuolikasRuutu) {
                                pelaaja.Tilasto.RuudutRD += 0.5M;
                            } else {
                                pelaaja.Tilasto.RuudutRD += 1.0M;
                            }
                        } else if (paikka == Paikka.LD) {
                            if (pelaaja.Tilasto.NytLahteeVainPuolikasRuutu) {
                                pelaaja.Tilasto.RuudutLD += 0.5M;
                            } else {
                                pelaaja.Tilasto.RuudutLD += 1.0M;
                            }
                        } else if (paikka == Paikka.ERIKOISUUS) {
                            if (pelaaja.Tilasto.NytLahteeVainPuolikasRuutu) {
                                pelaaja.Tilasto.RuudutSixth += 0.5M;
                            } else {
                                pelaaja.Tilasto.RuudutSixth += 1.0M;
                            }
                        }
                    } else if ((T.PlkmVvanha > T.PlkmHvanha)) {
                        if (pelaaja.Tilasto.NytLahteeVainPuolikasRuutu) {
                            pelaaja.Tilasto.RuudutPP += 0.5M;
                        } else {
                            pelaaja.Tilasto.RuudutPP += 1.0M;
                        }
                        if (paikka == Paikka.C) {
                            if (pelaaja.Tilasto.NytLahteeVainPuolikasRuutu) {
                                pelaaja.Tilasto.RuudutCPP += 0.5M;
                            } else {
                                pelaaja.Tilasto.RuudutCPP += 1.0M;
                            }
                        } else if (paikka == Paikka.LW) {
                            if (pelaaja.Tilasto.NytLahteeVainPuolikasRuutu) {
                                pelaaja.Tilasto.RuudutLWPP += 0.5M;
                            } else {
                                pelaaja.Tilasto.RuudutLWPP += 1.0M;
                            }
                        } else if (paikka == Paikka.RW) {
                            if (pelaaja.Tilasto.NytLahteeVainPuolikasRuutu) {
                                pelaaja.Tilasto.RuudutRWPP += 0.5M;
                            } else {
                                pelaaja.Tilasto.RuudutRWPP += 1.0M;
                            }
                        } else if (paikka == Paikka.RD) {
                            if (pelaaja.Tilasto.NytLahteeVainPuolikasRuutu) {
                                pelaaja.Tilasto.RuudutRDPP += 0.5M;
                            } else {
                                pelaaja.Tilasto.RuudutRDPP += 1.0M;
                            }
                        } else if (paikka == Paikka.LD) {
                            if (pelaaja.Tilasto.NytLahteeVainPuolikasRuutu) {
                                pelaaja.Tilasto.RuudutLDPP += 0.5M;
                            } else {
                                pelaaja.Tilasto.RuudutLDPP += 1.0M;
                            }
                        } else if (paikka == Paikka.ERIKOISUUS) {
                            if (pelaaja.Tilasto.NytLahteeVainPuolikasRuutu) {
                                pelaaja.Tilasto.RuudutSixthPP += 0.5M;
                            } else {
                                pelaaja.Tilasto.RuudutSixthPP += 1.0M;
                            }
                        }
                    } else {
                        if (pelaaja.Tilasto.NytLahteeVainPuolikasRuutu) {
                            pelaaja.Tilasto.RuudutSH += 0.5M;
                        } else {
                            pelaaja.Tilasto.RuudutSH += 1.0M;
                        }
                        if (paikka == Paikka.C) {
                            if (pelaaja.Tilasto.NytLahteeVainPuolikasRuutu) {
                                pelaaja.Tilasto.RuudutCSH += 0.5M;
                            } else {
                                pelaaja.Tilasto.RuudutCSH += 1.0M;
                            }
                        } else if (paikka == Paikka.LW) {
                            if (pelaaja.Tilasto.NytLahteeVainPuolikasRuutu) {
                                pelaaja.Tilasto.RuudutLWSH += 0.5M;
                            } else {
                                pelaaja.Tilasto.RuudutLWSH += 1.0M;
                            }
                        } else if (paikka == Paikka.RW) {
                            if (pelaaja.Tilasto.NytLahteeVainPuolikasRuutu) {
                                pelaaja.Tilasto.RuudutRWSH += 0.5M;
                            } else {
                                pelaaja.Tilasto.RuudutRWSH += 1.0M;
                            }
                        } else if (paikka == Paikka.RD) {
                            if (pelaaja.Tilasto.NytLahteeVainPuolikasRuutu) {
                                pelaaja.Tilasto.RuudutRDSH += 0.5M;
                            } else {
                                pelaaja.Tilasto.RuudutRDSH += 1.0M;
                            }
                        } else if (paikka == Paikka.LD) {
                            if (pelaaja.Tilasto.NytLahteeVainPuolikasRuutu) {
                                pelaaja.Tilasto.RuudutLDSH += 0.5M;
                            } else {
                                pelaaja.Tilasto.RuudutLDSH += 1.0M;
                            }
                        } else if (paikka == Paikka.ERIKOISUUS) {
                            if (pelaaja.Tilasto.NytLahteeVainPuolikasRuutu) {
                                pelaaja.Tilasto.RuudutSixthSH += 0.5M;
                            } else {
                                pelaaja.Tilasto.RuudutSixthSH += 1.0M;
                            }
                        }
                    }
                } else {
                    // Unmatched visitor players get a bench tick, as on the home side.
                    pelaaja.LisaaVaihtoRuutu();
                }
            }

            //YLIVOIMAT
            if (T.PlkmHvanha == T.PlkmVvanha) {
                // A new advantage is counted only when the situation turns: from even to uneven,
                // or from one side ahead to the other side ahead. For example, previous 5 vs 5 and
                // now 5 vs 4 adds YlivoimatH. Previous 5 vs 4 and now 5 vs 3 adds nothing, since
                // home was already ahead. Previous 4 vs 5 and now 5 vs 4 adds YlivoimatH.
                if (T.PlkmH > T.PlkmV) {
                    T.Tilasto.YlivoimatH++;
                    T.Tilasto.JoukkueenPeliTilastoH.YlivoimienMaara++;
                    T.Tilasto.JoukkueenPeliTilastoV.AlivoimienMaara++;
                } else if (T.PlkmV > T.PlkmH) {
                    T.Tilasto.YlivoimatV++;
                    T.Tilasto.JoukkueenPeliTilastoV.YlivoimienMaara++;
                    T.Tilasto.JoukkueenPeliTilastoH.AlivoimienMaara++;
                }
            } else if ((T.PlkmHvanha < T.PlkmVvanha && T.PlkmH > T.PlkmV)) {
                T.Tilasto.YlivoimatH++;
                T.Tilasto.JoukkueenPeliTilastoH.YlivoimienMaara++;
                T.Tilasto.JoukkueenPeliTilastoV.AlivoimienMaara++;
            } else if ((T.PlkmHvanha > T.PlkmVvanha && T.PlkmH < T.PlkmV)) {
                T.Tilasto.YlivoimatV++;
                T.Tilasto.JoukkueenPeliTilastoV.YlivoimienMaara++;
                T.Tilasto.JoukkueenPeliTilastoH.AlivoimienMaara++;
            }
            // The previous counts are replaced only now, after both player loops and the advantage
            // check have read them. If this ran earlier, those steps would see this tick's counts
            // twice, and no turn of the situation would ever be detected.
            T.PlkmHvanha = T.PlkmH;
            T.PlkmVvanha = T.PlkmV;
            // RuutuLisays is called on GH and GV once per tick, regardless of which players were
            // matched in the loops.
            T.GH.RuutuLisays();
            T.GV.RuutuLisays();
            // Eraruudut counts down within the period while Kokonaisruudut counts up across the
            // game. Both KentallisetH and KentallisetV receive the same running total.
            T.Eraruudut--;
            T.Kokonaisruudut++;
            KentallisetH.Ruudut = T.Kokonaisruudut;
            KentallisetV.Ruudut = T.Kokonaisruudut;
            // The clock is rebuilt from Eraruudut after the decrement, so it shows the time left
            // after this tick. The same text goes to the main box and to both Kentalliset boxes.
            T.Kellonaika = new Aika((decimal)T.Eraruudut, false);
            // The team Ruudut counters rise on every tick, even or uneven, unlike the PP and SH
            // counters above.
            T.Tilasto.JoukkueenPeliTilastoH.Ruudut++;
            T.Tilasto.JoukkueenPeliTilastoV.Ruudut++;
            AikaBox.Text = T.Kellonaika.Teksti();
            KentallisetH.AikaBox.Text = T.Kellonaika.Teksti();
            KentallisetV.AikaBox.Text = T.Kellonaika.Teksti();
            // A line break is appended to the running text once per tick.
            LisaaTeksti(System.Environment.NewLine);
            // AjatLisaRuutuihin runs last, after the clock, the displays and every counter for
            // this tick have been updated.
            AjatLisaRuutuihin();
        }
    }
}
