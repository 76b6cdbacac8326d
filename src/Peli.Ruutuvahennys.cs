/*
 * Counts down penalty time by one tick for both teams' penalized players and releases those whose
 * time runs out. Each side's regular-penalty list in T is walked in order. The penalty box and
 * time list boxes, and the parallel item lists in T, are kept index-aligned with that list. The
 * on-court count changes through MuutaPlkmH or MuutaPlkmV, together with menu calls. Expired
 * players leave the list only after the walk, and counts taken at the start are compared with the
 * new counts to add power-play statistics.
 */
using System;
using System.Collections;
using System.Windows.Forms;

namespace Peli
{
    public partial class Peli : System.Windows.Forms.Form
    {
        private void PenaruutuvahennysTavallisetPenat()
        {
            // Counts are captured before any release. The statistics at the end compare them with
            // T.PlkmH and T.PlkmV after the releases, to see whether an advantage was created or
            // shrank this tick.
            int hplkm = T.PlkmH;
            int vplkm = T.PlkmV;
            int istuineitaV = 0;
            int istuineitaH = 0;
            // Holds expired players, who are removed from the list after the loop so the removals
            // don't shift indices the loop still reads. After Clear it is reused for the visiting
            // side.
            ArrayList PoistettavatH = new ArrayList();
            int i;
            // The count is fixed before the loop, so a player promoted and appended inside the
            // loop is not ticked until the next call.
            int lkm = T.PenaStackTavallisetH.Count;
            for (i = 0; i < lkm; i++)
            {
                Yleisfunktiot.Player item = (Yleisfunktiot.Player)T.PenaStackTavallisetH[i];
                // A player whose PenaSaaKulua is false skips one decrement. Only the flag is set,
                // so their time starts running from the next tick.
                if (item.Tilasto.PenaSaaKulua)
                {
                    item.Tilasto.Rangaistukset.Penaruudut = item.Tilasto.Rangaistukset.Penaruudut - 1;
                }
                else
                {
                    item.Tilasto.PenaSaaKulua = true;
                }
                // Position in PenaBoxH. The time list box and T's two item lists share this index,
                // so all four are removed at the same index to stay aligned.
                int penaindeksi = PenaBoxH.Items.IndexOf(item);
                if (item.Tilasto.Rangaistukset.Penaruudut == 0)
                {
                    PenaAikaH.Items.RemoveAt(penaindeksi);
                    T.PenaAjatItemsH.RemoveAt(penaindeksi);
                    PenaBoxH.Items.RemoveAt(penaindeksi);
                    T.PenaBoxItemsH.RemoveAt(penaindeksi);
                    PoistettavatH.Add(item);
                    // With four on court, the released player returns, the side goes back to five
                    // and the Penalkkari menu call is made.
                    if (T.PlkmH == 4)
                    {
                        MuutaPlkmH(5);
                        MenunPoistoTaiPalautus(Yleisfunktiot.Paikka.Penalkkari, true, true);
                        // Clears the penalty type and the connected-penalty fields so the player
                        // no longer carries box state.
                        item.Tilasto.Rangaistukset.Penantyyppi = Yleisfunktiot.Penaluokka.Ei;
                        item.Tilasto.ConnectedPena = false;
                        item.Tilasto.ConnectedPenaNro = 0;
                        item.Tilasto.ConnectedSaaKulua = true;
                        LisaaTeksti(Environment.NewLine + item.LastName + " pääsee kentälle" + Environment.NewLine);
                    }
                    else if (T.PlkmH == 3 && T.PenaStackAikaEiKuluH.Count == 0)
                    {
                        MuutaPlkmH(4);
                        MenunPoistoTaiPalautus(Yleisfunktiot.Paikka.Penalkkari, true, false);
                        MenunPoistoTaiPalautus(Yleisfunktiot.Paikka.Etutorjunta, true, true);
                        MenunPoistoTaiPalautus(Yleisfunktiot.Paikka.TakaTorjunta, true, true);
                        item.Tilasto.Rangaistukset.Penantyyppi = Yleisfunktiot.Penaluokka.Ei;
                        item.Tilasto.ConnectedPena = false;
                        item.Tilasto.ConnectedPenaNro = 0;
                        item.Tilasto.ConnectedSaaKulua = true;
                        LisaaTeksti(Environment.NewLine + item.LastName + " pääsee kentälle" + Environment.NewLine);
                    }
                    else
                    {
                        // Otherwise the on-court count stays as it is. The expired player moves to
                        // the waiting-for-stoppage list, and the first penalty in
                        // PenaStackAikaEiKuluH starts running in its place: it is appended to the
                        // regular list with PenaSaaKulua set.
                        T.PenaStackOdottaaKatkoaH.Add(item);
                        Yleisfunktiot.Player eiKulua = (Yleisfunktiot.Player)T.PenaStackAikaEiKuluH[0];
                        eiKulua.Tilasto.PenaSaaKulua = true;
                        T.PenaStackTavallisetH.Add(eiKulua);
                        T.PenaStackAikaEiKuluH.Remove(eiKulua);
                    }
                }
                else
                {
                    // Still running, so both the time list box and T.PenaAjatItemsH get the new
                    // remaining time as text.
                    PenaAikaH.Items[penaindeksi] = new Yleisfunktiot.Aika(item.Tilasto.Rangaistukset.Penaruudut, false).Teksti();
                    T.PenaAjatItemsH[penaindeksi] = new Yleisfunktiot.Aika(item.Tilasto.Rangaistukset.Penaruudut, false).Teksti();
                }
                // When five ticks remain on a combined penalty, the type becomes Kaksi and
                // istuineitaH counts a new minor starting, which later feeds the opponent's
                // power-play count. Example: KakkosTaMajorJatkuu at 6 ticks is decremented to 5
                // above and switches here.
                if (item.Tilasto.Rangaistukset.Penantyyppi == Yleisfunktiot.Penaluokka.KakkosTaMajorJatkuu && item.Tilasto.Rangaistukset.Penaruudut == 5)
                {
                    item.Tilasto.Rangaistukset.Penantyyppi = Yleisfunktiot.Penaluokka.Kaksi;
                    LisaaTeksti(Environment.NewLine + item.LastName + " alkaa istumaan toista kakkostaan" + Environment.NewLine);
                    istuineitaH++;
                }
                else if (item.Tilasto.Rangaistukset.Penantyyppi == Yleisfunktiot.Penaluokka.MajorJatkuu && item.Tilasto.Rangaistukset.Penaruudut == 5)
                {
                    item.Tilasto.Rangaistukset.Penantyyppi = Yleisfunktiot.Penaluokka.Kaksi;
                    LisaaTeksti(Environment.NewLine + item.LastName + " alkaa istumaan kakkosta eli major päättyi" + Environment.NewLine);
                    istuineitaH++;
                }
            }
            // Deferred removal of the home players whose time reached zero.
            for (i = 0; i < PoistettavatH.Count; i++)
            {
                T.PenaStackTavallisetH.Remove(PoistettavatH[i]);
            }
            PoistettavatH.Clear();
            // The visiting side repeats the same steps with the V lists, istuineitaV and
            // MuutaPlkmV.
            lkm = T.PenaStackTavallisetV.Count;
            for (i = 0; i < lkm; i++)
            {
                Yleisfunktiot.Player item = (Yleisfunktiot.Player)T.PenaStackTavallisetV[i];
                if (item.Tilasto.PenaSaaKulua)
                {
                    item.Tilasto.Rangaistukset.Penaruudut = item.Tilasto.Rangaistukset.Penaruudut - 1;
                }
                else
                {
                    item.Tilasto.PenaSaaKulua = true;
                }
                int penaindeksi = PenaBoxV.Items.IndexOf(item);
                if (item.Tilasto.Rangaistukset.Penaruudut == 0)
                {
                    PenaAikaV.Items.RemoveAt(penaindeksi);
                    T.PenaAjatItemsV.RemoveAt(penaindeksi);
                    PenaBoxV.Items.RemoveAt(penaindeksi);
                    T.PenaBoxItemsV.RemoveAt(penaindeksi);
                    PoistettavatH.Add(item);
                    if (T.PlkmV == 4)
                    {
                        MuutaPlkmV(5);
                        MenunPoistoTaiPalautus(Yleisfunktiot.Paikka.Penalkkari, false, true);
                        item.Tilasto.Rangaistukset.Penantyyppi = Yleisfunktiot.Penaluokka.Ei;
                        LisaaTeksti(Environment.NewLine + item.LastName + " pääsee kentälle" + Environment.NewLine);
                        item.Tilasto.ConnectedPena = false;
                        item.Tilasto.ConnectedPenaNro = 0;
                        item.Tilasto.ConnectedSaaKulua = true;
                    }
                    else if (T.PlkmV == 3 && T.PenaStackAikaEiKuluV.Count == 0)
                    {
                        MuutaPlkmV(4);
                        MenunPoistoTaiPalautus(Yleisfunktiot.Paikka.Penalkkari, false, false);
                        MenunPoistoTaiPalautus(Yleisfunktiot.Paikka.Etutorjunta, false, true);
                        MenunPoistoTaiPalautus(Yleisfunktiot.Paikka.TakaTorjunta, false, true);
                        item.Tilasto.Rangaistukset.Penantyyppi = Yleisfunktiot.Penaluokka.Ei;
                        LisaaTeksti(Environment.NewLine + item.LastName + " pääsee kentälle" + Environment.NewLine);
                        item.Tilasto.ConnectedPena = false;
                        item.Tilasto.ConnectedPenaNro = 0;
                        item.Tilasto.ConnectedSaaKulua = true;
                    }
                    else
                    {
                        T.PenaStackOdottaaKatkoaV.Add(item);
                        Yleisfunktiot.Player eiKulua = (Yleisfunktiot.Player)T.PenaStackAikaEiKuluV[0];
                        eiKulua.Tilasto.PenaSaaKulua = true;
                        T.PenaStackTavallisetV.Add(eiKulua);
                        T.PenaStackAikaEiKuluV.Remove(eiKulua);
                    }
                }
                else
                {
                    PenaAikaV.Items[penaindeksi] = new Yleisfunktiot.Aika(item.Tilasto.Rangaistukset.Penaruudut, false).Teksti();
                    T.PenaAjatItemsV[penaindeksi] = new Yleisfunktiot.Aika(item.Tilasto.Rangaistukset.Penaruudut, false).Teksti();
                }
                if (item.Tilasto.Rangaistukset.Penantyyppi == Yleisfunktiot.Penaluokka.KakkosTaMajorJatkuu && item.Tilasto.Rangaistukset.Penaruudut == 5)
                {
                    item.Tilasto.Rangaistukset.Penantyyppi = Yleisfunktiot.Penaluokka.Kaksi;
                    LisaaTeksti(Environment.NewLine + item.LastName + " alkaa istumaan toista kakkostaan" + Environment.NewLine);
                    istuineitaV++;
                }
                else if (item.Tilasto.Rangaistukset.Penantyyppi == Yleisfunktiot.Penaluokka.MajorJatkuu && item.Tilasto.Rangaistukset.Penaruudut == 5)
                {
                    item.Tilasto.Rangaistukset.Penantyyppi = Yleisfunktiot.Penaluokka.Kaksi;
                    LisaaTeksti(Environment.NewLine + item.LastName + " alkaa istumaan kakkosta eli major päättyi" + Environment.NewLine);
                    istuineitaV++;
                }
            }
            // PoistettavatH now holds only visiting players, since it was cleared after the home
            // pass.
            for (i = 0; i < PoistettavatH.Count; i++)
            {
                T.PenaStackTavallisetV.Remove(PoistettavatH[i]);
            }

            // If one side had more players at the start of the tick, each new minor started by the
            // shorter side counts as another power play for the longer side and a penalty kill for
            // the other.
            if (hplkm > vplkm) // kotijoukkueella ylivoima
            {
                T.Tilasto.Ylivoimat2H += istuineitaV;
                T.Tilasto.JoukkueenPeliTilastoH.Ylivoimien2Maara += istuineitaV;
                T.Tilasto.JoukkueenPeliTilastoV.Alivoimien2Maara += istuineitaV;
            }
            else if (hplkm < vplkm) // vieraalla ylivoima
            {
                T.Tilasto.Ylivoimat2V += istuineitaH;
                T.Tilasto.JoukkueenPeliTilastoV.Ylivoimien2Maara += istuineitaH;
                T.Tilasto.JoukkueenPeliTilastoH.Alivoimien2Maara += istuineitaH;
            }
            // Counts advantages that shrank or ended this tick. The side ahead at the start must
            // have seen its opponent's count grow and the gap narrow. Example: 5 against 3
            // becoming 5 against 5 adds two; 5 against 4 becoming 5 against 5, or 5 against 3
            // becoming 5 against 4, adds one.
            if (hplkm > vplkm && T.PlkmV > vplkm && hplkm - vplkm > T.PlkmH - T.PlkmV)
            {
                if (hplkm == 5 && vplkm == 3 && T.PlkmV == 5)
                {
                    T.Tilasto.Ylivoimat2H += 2;
                    T.Tilasto.JoukkueenPeliTilastoH.Ylivoimien2Maara += 2;
                    T.Tilasto.JoukkueenPeliTilastoV.Alivoimien2Maara += 2;
                }
                else
                {
                    T.Tilasto.Ylivoimat2H += 1;
                    T.Tilasto.JoukkueenPeliTilastoH.Ylivoimien2Maara += 1;
                    T.Tilasto.JoukkueenPeliTilastoV.Alivoimien2Maara += 1;
                }
            }
            else if (vplkm > hplkm && T.PlkmH > hplkm && vplkm - hplkm > T.PlkmV - T.PlkmH)
            {
                if (vplkm == 5 && hplkm == 3 && T.PlkmH == 5)
                {
                    T.Tilasto.Ylivoimat2V += 2;
                    T.Tilasto.JoukkueenPeliTilastoV.Ylivoimien2Maara += 2;
                    T.Tilasto.JoukkueenPeliTilastoH.Alivoimien2Maara += 2;
                }
                else
                {
                    T.Tilasto.Ylivoimat2V += 1;
                    T.Tilasto.JoukkueenPeliTilastoV.Ylivoimien2Maara += 1;
                    T.Tilasto.JoukkueenPeliTilastoH.Alivoimien2Maara += 1;
                }
            }

        }

        /// <summary>
        /// Delegates to RuutuvahennysEiViivaa with no extra steps.
        /// </summary>
        private void Ruutuvahennys()
        {
            RuutuvahennysEiViivaa();
        }

        /// <summary>
        /// Writes a dashed separator followed by a blank line to the text log through LisaaTeksti.
        /// </summary>
        private void RuutuViiva()
        {
            LisaaTeksti(Environment.NewLine + "---------------------" + Environment.NewLine + Environment.NewLine);
        }

    }
}
