/*
 * Handles delayed penalties, game misconducts, ten-minute misconducts and in-zone shot counts for
 * a dice-driven hockey game form, and writes each step to the Selostus commentary box through
 * LisaaTeksti. A delayed penalty is either trimmed when TuleeMaali-style goal handling calls the
 * first method, or made real with a faceoff, manpower counters and goalie controls updated.
 * Misconduct checks roll a single die, two summed white dice and a red die, and pass the result
 * with a numeric code to KoodiMuunnokset.Inrange. The static SyottoArvonta and SyottoArvontaYksi
 * overloads pick one or two candidates from weights with a shared Random and return 1-based
 * argument positions. The instance methods read and write the shared game state in T, so T's puck
 * holder, player counts and penalty lists must be current before they run.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.Xml.Serialization;
using TableLibrary;
using Yleisfunktiot;

namespace Peli
{
    public partial class Peli : Form
    {
        // ---------------------------------------------------------------
        // Delayed penalty checks
        // ---------------------------------------------------------------

        private void SiirrettyPenaMaaliTarkistus()
        {
            // A pending minor is dropped outright by clearing DelayedPenaOnTulossa. A pending
            // double minor is cut to a single minor and stays pending. Every other class passes
            // through this switch unchanged.
            switch (T.DelayedPenaLuokka)
            {
                case Yleisfunktiot.Penaluokka.minor:
                    T.DelayedPenaOnTulossa = false;
                    LisaaTeksti(Environment.NewLine + "Kakkosta ei tule" + Environment.NewLine);
                    break;
                case Yleisfunktiot.Penaluokka.double_minor:
                    T.DelayedPenaLuokka = Yleisfunktiot.Penaluokka.minor;
                    LisaaTeksti(Environment.NewLine + "Ekaa kakkosta ei tule" + Environment.NewLine);
                    break;
            }
        }

        private void SiirrettyPenaTodeksi()
        {
            // The penalized player becomes the puck holder, and their side and position are copied
            // into T. The faceoff-zone choice, the goalie pick and the calls further down all read
            // KieJouKoti and KiekollisenPaikka, so these assignments must come first.
            T.KiekollisenSaaVaihtaa = true;
            LisaaTeksti(Environment.NewLine + "Penavihellys");
            T.Kiekollinen = T.Penansaava;
            T.KieJouKoti = T.PenanSaavanJoukkueOnKoti;
            T.KiekollisenPaikka = T.PenanSaavanPaikka;

            // The faceoff zone follows the penalized side: OffZoneV is set when home is penalized,
            // and OffZoneH when the visitors are.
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

            // The new Goalie() created here is always overwritten. The goalie of the penalized
            // side (GH for home, GV for visitors) is passed to the major-penalty handler.
            Goalie VLHyvaksyntaMV = new Goalie();
            if (T.KieJouKoti)
            {
                VLHyvaksyntaMV = T.GH;
            }
            else
            {
                VLHyvaksyntaMV = T.GV;
            }

            // Skater counts are captured before the penalty is applied, so the counts afterwards
            // show whether this call narrowed the manpower gap.
            int HPLKM2 = T.PlkmH;
            int VPLKM2 = T.PlkmV;

            // The two video-review classes are applied as plain major or major_minor, with the
            // last argument set to true. Any class not listed, gm included, is not applied in this
            // switch.
            switch (T.DelayedPenaLuokka)
            {
                case Yleisfunktiot.Penaluokka.minor:
                case Yleisfunktiot.Penaluokka.double_minor:
                    MinorTaiDoubleMinorTodeksi(T.DelayedPenaLuokka);
                    break;
                case Yleisfunktiot.Penaluokka.major:
                case Yleisfunktiot.Penaluokka.major_minor:
                    MajorTaiMajorMinorTodeksi(T.DelayedPenaLuokka, VLHyvaksyntaMV, false);
                    break;
                case Yleisfunktiot.Penaluokka.major_video_review:
                    MajorTaiMajorMinorTodeksi(Yleisfunktiot.Penaluokka.major, VLHyvaksyntaMV, true);
                    break;
                case Yleisfunktiot.Penaluokka.major_minor_video_review:
                    MajorTaiMajorMinorTodeksi(Yleisfunktiot.Penaluokka.major_minor, VLHyvaksyntaMV, true);
                    break;
            }

            // The home-side counters change only when home already had more players before the
            // call and the gap is smaller afterwards. Example: 5 against 4 becoming 4 against 4
            // takes the gap from 1 to 0, so each counter grows by one. In the 5 against 3 case
            // where home falls to 3 they grow by two.
            if (HPLKM2 > VPLKM2 && (T.PlkmH - T.PlkmV) < (HPLKM2 - VPLKM2))
            {
                if (HPLKM2 == 5 && VPLKM2 == 3 && T.PlkmH == 3)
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
            // Mirror of the block above for the visitors. It fires only when the visitors had more
            // players before the call and that gap shrank.
            if (VPLKM2 > HPLKM2 && (T.PlkmV - T.PlkmH) < (VPLKM2 - HPLKM2))
            {
                if (VPLKM2 == 5 && HPLKM2 == 3 && T.PlkmV == 3)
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

            // The game now waits with the button labelled OK. Ruutuvahennys, KorvaaKiekollinen and
            // TilaOnAloitus run only after the puck holder and player counts have been updated
            // above. The delayed flag and YVsyotto are then reset.
            T.Odotus = true;
            Nappi.Text = "OK";
            Ruutuvahennys();
            KorvaaKiekollinen();
            TilaOnAloitus();
            T.KiekollisenSaaVaihtaa = true;
            T.YVsyotto = 0;
            T.DelayedPenaOnTulossa = false;
            Selostus.Select(Selostus.TextLength, 0);
            Selostus.ScrollToCaret();

            // Unless DelayedinTapauksessaOlikoMokkeJoPoissa is set, a home penalty resets the GV
            // controls: GVvaara is unchecked and GVmenu goes back to index 0. The menu alone is
            // left as it is for a gm call when the position is skumpin_jalkeen_mokin_jalkeen.
            if (T.PenanSaavanJoukkueOnKoti && !T.DelayedinTapauksessaOlikoMokkeJoPoissa)
            {
                GVvaara.Checked = false;
                if (T.DelayedPenaLuokka != Yleisfunktiot.Penaluokka.gm ||
                    T.KiekollisenPaikka != Yleisfunktiot.Paikka.skumpin_jalkeen_mokin_jalkeen)
                {
                    GVmenu.SelectedIndex = 0;
                }
            }
            else if (!T.PenanSaavanJoukkueOnKoti && !T.DelayedinTapauksessaOlikoMokkeJoPoissa)
            {
                GHvaara.Checked = false;
                if (T.DelayedPenaLuokka != Yleisfunktiot.Penaluokka.gm ||
                    T.KiekollisenPaikka != Yleisfunktiot.Paikka.skumpin_jalkeen_mokin_jalkeen)
                {
                    GHmenu.SelectedIndex = 0;
                }
            }
        }

        // ---------------------------------------------------------------
        // Helper: scroll to end
        // ---------------------------------------------------------------

        private void Selostusloppuun()
        {
            // Moving the caret to the end before ScrollToCaret keeps the newest commentary line in
            // view. SiirrettyPenaTodeksi repeats these two calls inline.
            Selostus.Select(Selostus.TextLength, 0);
            Selostus.ScrollToCaret();
        }

        // ---------------------------------------------------------------
        // Game misconduct
        // ---------------------------------------------------------------

        private void TuleeGM(Boolean Koti)
        {
            // The heading names the side first, so the draw text that GMarvonta writes appears
            // under it.
            if (Koti)
            {
                LisaaTeksti(Environment.NewLine + Environment.NewLine + "Kotijoukkue:" + Environment.NewLine);
            }
            else
            {
                LisaaTeksti(Environment.NewLine + Environment.NewLine + "Vierasjoukkue:" + Environment.NewLine);
            }

            if (Koti)
            {
                // GMarvonta picks the home player, with the PelinNopeus value passed as an int.
                // Scrolling afterwards shows whatever text that draw wrote.
                Player GMpelaaja = GMarvonta(true, (int)PelinNopeus.Value);
                Selostusloppuun();

                // Only a drawn player with a non-empty LastName goes on to be penalized.
                if (GMpelaaja.LastName != null && GMpelaaja.LastName != "")
                {
                    // A drawn player who already has a penalty type other than ei hands that
                    // penalty to a substitute. The substitute is chosen from PelaajatH in a
                    // Pelaajavalinta dialog.
                    if (GMpelaaja.Tilasto.Rangaistukset.Penantyyppi != Yleisfunktiot.Penaluokka.ei)
                    {
                        Pelaajavalinta VPV = new Pelaajavalinta(T.PelaajatH);
                        Yleisfunktiot.Player ValitunPelaaja = new Player();
                        VPV.Text = "Pelaaja on boksissa, valitse pelaaja tilalle";
                        VPV.ShowDialog();
                        if (VPV.DialogResult == DialogResult.OK)
                        {
                            ValitunPelaaja = VPV.Pelaaja();
                            VPV.Dispose();
                        }
                        // The penalty box is kept in four parallel lists. The index found in
                        // PenaBoxH removes the same slot from PenaBoxItemsH, PenaAikaH and
                        // PenaAjatItemsH, so the four lists must stay in step. When the player is
                        // not found (-1), nothing is removed.
                        int IPenaBoxIndeksi = PenaBoxH.Items.IndexOf(GMpelaaja);
                        if (IPenaBoxIndeksi != -1)
                        {
                            PenaBoxH.Items.RemoveAt(IPenaBoxIndeksi);
                            T.PenaBoxItemsH.RemoveAt(IPenaBoxIndeksi);
                            PenaAikaH.Items.RemoveAt(IPenaBoxIndeksi);
                            T.PenaAjatItemsH.RemoveAt(IPenaBoxIndeksi);
                        }
                        // The substitute takes over the penalty type, PenaSaaKulua and the
                        // remaining Penaruudut. It is appended to the end of all four lists, and
                        // its time text is built by Aika from Penaruudut.
                        ValitunPelaaja.Tilasto.Rangaistukset.Penantyyppi = GMpelaaja.Tilasto.Rangaistukset.Penantyyppi;
                        ValitunPelaaja.Tilasto.PenaSaaKulua = GMpelaaja.Tilasto.PenaSaaKulua;
                        ValitunPelaaja.Tilasto.Rangaistukset.Penaruudut = GMpelaaja.Tilasto.Rangaistukset.Penaruudut;
                        PenaBoxH.Items.Add(ValitunPelaaja);
                        T.PenaBoxItemsH.Add(ValitunPelaaja);
                        PenaAikaH.Items.Add(new Yleisfunktiot.Aika((decimal)ValitunPelaaja.Tilasto.Rangaistukset.Penaruudut, false).Teksti());
                        T.PenaAjatItemsH.Add(new Yleisfunktiot.Aika((decimal)ValitunPelaaja.Tilasto.Rangaistukset.Penaruudut, false).Teksti());
                        // Every penalty stack that held the drawn player gets the substitute
                        // instead. The substitute is added at the end of the stack, not at the old
                        // position.
                        if (T.PenaStackTavallisetH.Contains(GMpelaaja)) { T.PenaStackTavallisetH.Remove(GMpelaaja); T.PenaStackTavallisetH.Add(ValitunPelaaja); }
                        if (T.PenaStackRetMinorViisiH.Contains(GMpelaaja)) { T.PenaStackRetMinorViisiH.Remove(GMpelaaja); T.PenaStackRetMinorViisiH.Add(ValitunPelaaja); }
                        if (T.PenaStackOdottaaKatkoaH.Contains(GMpelaaja)) { T.PenaStackOdottaaKatkoaH.Remove(GMpelaaja); T.PenaStackOdottaaKatkoaH.Add(ValitunPelaaja); }
                        if (T.PenaStackAikaEiKuluH.Contains(GMpelaaja)) { T.PenaStackAikaEiKuluH.Remove(GMpelaaja); T.PenaStackAikaEiKuluH.Add(ValitunPelaaja); }
                        if (T.PenaStackVastaKatkollaH.Contains(GMpelaaja)) { T.PenaStackVastaKatkollaH.Remove(GMpelaaja); T.PenaStackVastaKatkollaH.Add(ValitunPelaaja); }
                    }
                    // The drawn player then gets a gm through Rangaistus, in the SaaOdottaaKatkoa
                    // state.
                    GMpelaaja.Tilasto.Rangaistukset.Penantyyppi = Yleisfunktiot.Penaluokka.gm;
                    Rangaistus(GMpelaaja, true, Yleisfunktiot.Penaluokka.gm,
                               Yleisfunktiot.PenanTila.SaaOdottaaKatkoa,
                               Yleisfunktiot.Penaluokka.gm);
                }
            }
            else
            {
                // The visitor branch follows the same steps with PelaajatV, the V penalty-box
                // lists and the V stacks.
                Player GMpelaaja = GMarvonta(false, (int)PelinNopeus.Value);
                Selostusloppuun();

                if (GMpelaaja.LastName != null && GMpelaaja.LastName != "")
                {
                    if (GMpelaaja.Tilasto.Rangaistukset.Penantyyppi != Yleisfunktiot.Penaluokka.ei)
                    {
                        Pelaajavalinta VPV = new Pelaajavalinta(T.PelaajatV);
                        Yleisfunktiot.Player ValitunPelaaja = new Player();
                        VPV.Text = "Pelaaja on boksissa, valitse pelaaja tilalle";
                        VPV.ShowDialog();
                        if (VPV.DialogResult == DialogResult.OK)
                        {
                            ValitunPelaaja = VPV.Pelaaja();
                            VPV.Dispose();
                        }
                        int IPenaBoxIndeksi = PenaBoxV.Items.IndexOf(GMpelaaja);
                        if (IPenaBoxIndeksi != -1)
                        {
                            PenaBoxV.Items.RemoveAt(IPenaBoxIndeksi);
                            T.PenaBoxItemsV.RemoveAt(IPenaBoxIndeksi);
                            PenaAikaV.Items.RemoveAt(IPenaBoxIndeksi);
                            T.PenaAjatItemsV.RemoveAt(IPenaBoxIndeksi);
                        }
                        ValitunPelaaja.Tilasto.Rangaistukset.Penantyyppi = GMpelaaja.Tilasto.Rangaistukset.Penantyyppi;
                        ValitunPelaaja.Tilasto.PenaSaaKulua = GMpelaaja.Tilasto.PenaSaaKulua;
                        ValitunPelaaja.Tilasto.Rangaistukset.Penaruudut = GMpelaaja.Tilasto.Rangaistukset.Penaruudut;
                        PenaBoxV.Items.Add(ValitunPelaaja);
                        T.PenaBoxItemsV.Add(ValitunPelaaja);
                        PenaAikaV.Items.Add(new Yleisfunktiot.Aika((decimal)ValitunPelaaja.Tilasto.Rangaistukset.Penaruudut, false).Teksti());
                        T.PenaAjatItemsV.Add(new Yleisfunktiot.Aika((decimal)ValitunPelaaja.Tilasto.Rangaistukset.Penaruudut, false).Teksti());
                        if (T.PenaStackTavallisetV.Contains(GMpelaaja)) { T.PenaStackTavallisetV.Remove(GMpelaaja); T.PenaStackTavallisetV.Add(ValitunPelaaja); }
                        if (T.PenaStackRetMinorViisiV.Contains(GMpelaaja)) { T.PenaStackRetMinorViisiV.Remove(GMpelaaja); T.PenaStackRetMinorViisiV.Add(ValitunPelaaja); }
                        if (T.PenaStackOdottaaKatkoaV.Contains(GMpelaaja)) { T.PenaStackOdottaaKatkoaV.Remove(GMpelaaja); T.PenaStackOdottaaKatkoaV.Add(ValitunPelaaja); }
                        if (T.PenaStackAikaEiKuluV.Contains(GMpelaaja)) { T.PenaStackAikaEiKuluV.Remove(GMpelaaja); T.PenaStackAikaEiKuluV.Add(ValitunPelaaja); }
                        if (T.PenaStackVastaKatkollaV.Contains(GMpelaaja)) { T.PenaStackVastaKatkollaV.Remove(GMpelaaja); T.PenaStackVastaKatkollaV.Add(ValitunPelaaja); }
                    }
                    Rangaistus(GMpelaaja, false, Yleisfunktiot.Penaluokka.gm,
                               Yleisfunktiot.PenanTila.SaaOdottaaKatkoa,
                               Yleisfunktiot.Penaluokka.gm);
                }
            }
        }

        // ---------------------------------------------------------------
        // Goalie ejection
        // ---------------------------------------------------------------

        private void LentaakoMokke(Goalie Maalivahti)
        {
            // The check runs only when the puck-holder position is skumpin_jalkeen_mokin_jalkeen,
            // the goalie has fewer than 3 majors, and the first element of the goalie's GM code is
            // positive.
            if (T.KiekollisenPaikka == Paikka.skumpin_jalkeen_mokin_jalkeen && Maalivahti.Tilasto.MajorLuku < 3 && Maalivahti.GMkoodiNum()[0] > 0)
            {
                LisaaTeksti(Environment.NewLine + "Katsotaan lentääkö " + Maalivahti.LastName + " ulos:" + Environment.NewLine +
                            "Koodi " + Maalivahti.GMkoodi + Environment.NewLine + "Noppa-arvonta ");
                // Next(1, 7) yields 1 to 6, so the summed white dice range from 2 to 12. Example:
                // 4, then 3 and 5, then 2 gives {4, 8, 2}, printed as 4-8(2).
                int Nruutu = T.Luku.Next(1, 7);
                int Nkaksi = T.Luku.Next(1, 7);
                int Nkaksi2 = T.Luku.Next(1, 7);
                int NPunainen = T.Luku.Next(1, 7);
                int[] ArvonnanTulos = { Nruutu, Nkaksi + Nkaksi2, NPunainen };
                LisaaTeksti(Nruutu + "-" + ArvonnanTulos[1] + "(" + NPunainen + ")");

                if (Yleisfunktiot.KoodiMuunnokset.Inrange(Maalivahti.GMkoodiNum(), ArvonnanTulos))
                {
                    // Ejection happens only when the goalie menu of the puck holder's side (GHmenu
                    // for home) has more than one entry. Otherwise the commentary only says the
                    // goalie would have been ejected.
                    if ((T.KieJouKoti && GHmenu.Items.Count > 1) || (!T.KieJouKoti && GVmenu.Items.Count > 1))
                    {
                        LisaaTeksti(Environment.NewLine + "-> Lentääpi ulos");
                        MaalivahtiUlos(T.KieJouKoti);
                    }
                    else
                    {
                        LisaaTeksti(Environment.NewLine + "-> Lentäisi ulos, mutta on ainoa maalivahti -> faceoffissa ei lennä, oikeasti lentäisi");
                    }
                }
                else
                {
                    LisaaTeksti(Environment.NewLine + "-> Ei lennä ulos");
                }
            }
        }

        // ---------------------------------------------------------------
        // Misconduct check
        // ---------------------------------------------------------------

        private void TuleekoGM()
        {
            // The visitors roll first and then home, each with an independent roll against the
            // same T.GMkoodi. One call can therefore give a GM to both sides, to one side or to
            // neither. TuleeGM for the visitors runs before the home roll, so its dialog appears
            // first.
            LisaaTeksti(Environment.NewLine + "Katsotaan tuleeko pelirangaistuksia, GM-koodi on " + GMkooditext + Environment.NewLine);
            LisaaTeksti("Ensin vierasjoukkue: noppaheiton tulos on ");
            int Nruutu = T.Luku.Next(1, 7);
            int Nkaksi = T.Luku.Next(1, 7) + T.Luku.Next(1, 7);
            int NPunainen = T.Luku.Next(1, 7);
            LisaaTeksti(Nruutu + "-" + Nkaksi + "(" + NPunainen + ")" + Environment.NewLine);
            int[] ArvonnanTulos = { Nruutu, Nkaksi, NPunainen };
            if (!Yleisfunktiot.KoodiMuunnokset.Inrange(T.GMkoodi, ArvonnanTulos))
            {
                LisaaTeksti("-> Ei tule");
                Selostusloppuun();
            }
            else
            {
                LisaaTeksti("-> Tulee, katsotaan kenelle");
                TuleeGM(false);
            }
            LisaaTeksti(Environment.NewLine);
            LisaaTeksti("Sitten kotijoukkue: noppaheiton tulos on ");
            Nruutu = T.Luku.Next(1, 7);
            Nkaksi = T.Luku.Next(1, 7) + T.Luku.Next(1, 7);
            NPunainen = T.Luku.Next(1, 7);
            LisaaTeksti(Nruutu + "-" + Nkaksi + "(" + NPunainen + ")" + Environment.NewLine);
            ArvonnanTulos = new int[] { Nruutu, Nkaksi, NPunainen };
            if (!Yleisfunktiot.KoodiMuunnokset.Inrange(T.GMkoodi, ArvonnanTulos))
            {
                LisaaTeksti("-> Ei tule");
                Selostusloppuun();
            }
            else
            {
                LisaaTeksti("-> Tulee, katsotaan kenelle");
                TuleeGM(true);
            }
        }

        private void TuleekoMisconduct()
        {
            // The flag is cleared first, so it stays false unless a roll below hits.
            T.KiekolliselleMisconduct = false;
            int[] MCkoodinum = new int[3];
            String MCkooditektsti = "";
            // The code normally comes from the puck holder. When the position is
            // skumpin_jalkeen_mokin_jalkeen it comes from a goalie instead: GV when KieJouKoti is
            // set, GH otherwise.
            if (T.KiekollisenPaikka != Yleisfunktiot.Paikka.skumpin_jalkeen_mokin_jalkeen)
            {
                MCkooditektsti = T.Kiekollinen.MCkoodi;
                MCkoodinum = T.Kiekollinen.MCkoodiNum();
            }
            else
            {
                if (T.KieJouKoti)
                {
                    MCkooditektsti = T.GV.MCkoodi;
                    MCkoodinum = T.GV.MCkoodiNum();
                }
                else
                {
                    MCkooditektsti = T.GH.MCkoodi;
                    MCkoodinum = T.GH.MCkoodiNum();
                }
            }
            // A first code element of zero or less skips the roll and its commentary, leaving the
            // flag false.
            if (MCkoodinum[0] > 0)
            {
                LisaaTeksti(Environment.NewLine + "Katsotaan saako kympin, koodi on " + MCkooditektsti + Environment.NewLine + "Ja arvotaan nopat: Tulos ");
                int Nruutu = T.Luku.Next(1, 7);
                int Nkaksi = T.Luku.Next(1, 7) + T.Luku.Next(1, 7);
                int NPunainen = T.Luku.Next(1, 7);
                LisaaTeksti(Nruutu + "-" + Nkaksi + "(" + NPunainen + ")" + Environment.NewLine);
                int[] ArvonnanTulos = { Nruutu, Nkaksi, NPunainen };
                T.KiekolliselleMisconduct = Yleisfunktiot.KoodiMuunnokset.Inrange(MCkoodinum, ArvonnanTulos);
                if (T.KiekolliselleMisconduct)
                {
                    LisaaTeksti("-> Tulee kymppi" + Environment.NewLine);
                }
                else
                {
                    LisaaTeksti("-> Ei tule" + Environment.NewLine);
                }
            }
        }

        // ---------------------------------------------------------------
        // Assist draws
        // ---------------------------------------------------------------

        private static int[] SyottoArvonta(double AS1, double AS2, double AS3, double AS4, double AS5, Random Luku)
        {
            // Weights become shares of their total. If one share exceeds 0.5 (at most one can), it
            // is replaced by 1 minus itself, and the shares are renormalized. After this no share
            // is above 0.5, so twice any share is a valid probability.
            double[] Arvot = { 0, 0, 0, 0, 0 };
            Arvot[0] = AS1 / (AS1 + AS2 + AS3 + AS4 + AS5);
            Arvot[1] = AS2 / (AS1 + AS2 + AS3 + AS4 + AS5);
            Arvot[2] = AS3 / (AS1 + AS2 + AS3 + AS4 + AS5);
            Arvot[3] = AS4 / (AS1 + AS2 + AS3 + AS4 + AS5);
            Arvot[4] = AS5 / (AS1 + AS2 + AS3 + AS4 + AS5);

            if (Arvot[0] > 0.5) { Arvot[0] = 1 - Arvot[0]; }
            else if (Arvot[1] > 0.5) { Arvot[1] = 1 - Arvot[1]; }
            else if (Arvot[2] > 0.5) { Arvot[2] = 1 - Arvot[2]; }
            else if (Arvot[3] > 0.5) { Arvot[3] = 1 - Arvot[3]; }
            else if (Arvot[4] > 0.5) { Arvot[4] = 1 - Arvot[4]; }

            double nsum10 = Arvot[0] + Arvot[1] + Arvot[2] + Arvot[3] + Arvot[4];
            Arvot[0] = Arvot[0] / nsum10; Arvot[1] = Arvot[1] / nsum10;
            Arvot[2] = Arvot[2] / nsum10; Arvot[3] = Arvot[3] / nsum10; Arvot[4] = Arvot[4] / nsum10;

            // Kerroin is sorted together with Arvot, so afterwards Kerroin[k] holds the 1-based
            // argument position of the k-th smallest share.
            int[] Kerroin = { 1, 2, 3, 4, 5 };
            Array.Sort(Arvot, Kerroin);
            Array.Sort(Arvot);

            // The two smallest shares are pooled into one weight, and the pair is drawn by the
            // four-way overload. Arvoton is the smallest share's part of that pool and is used
            // later to split the pool back into its two members.
            double Arvot12 = Arvot[0] + Arvot[1];
            double Arvot3 = Arvot[2];
            double Arvot4 = Arvot[3];
            double Arvot5 = Arvot[4];
            double Arvoton = Arvot[0] / Arvot12;

            int[] Syotto2 = SyottoArvonta(Arvot12, Arvot3, Arvot4, Arvot5, Luku);
            int[] Syotto = { 0, 0 };
            // The four-way draw returns positions 1 to 4 of its own arguments, and 1 is the pool.
            // The pool resolves to Kerroin[0] with probability Arvoton and to Kerroin[1]
            // otherwise. Values 2 to 4 map straight to Kerroin[2] to Kerroin[4]. Example: smallest
            // shares 0.1 and 0.3 pool to 0.4, so Arvoton is 0.25.
            if (Syotto2[0] == 1)
            {
                Syotto[1] = Kerroin[Syotto2[1]];
                if (Luku.NextDouble() < Arvoton) { Syotto[0] = Kerroin[0]; }
                else { Syotto[0] = Kerroin[1]; }
            }
            else if (Syotto2[1] == 1)
            {
                Syotto[0] = Kerroin[Syotto2[0]];
                if (Luku.NextDouble() < Arvoton) { Syotto[1] = Kerroin[0]; }
                else { Syotto[1] = Kerroin[1]; }
            }
            else
            {
                Syotto[0] = Kerroin[Syotto2[0]];
                Syotto[1] = Kerroin[Syotto2[1]];
            }
            return Syotto;
        }

        private static int[] SyottoArvonta(double AS1, double AS2, double AS3, double AS4, Random Luku)
        {
            // Uses the same share, cap, renormalize and co-sort steps as the five-way overload,
            // with Kerroin holding positions 1 to 4.
            double[] Arvot = { 0, 0, 0, 0 };
            Arvot[0] = AS1 / (AS1 + AS2 + AS3 + AS4);
            Arvot[1] = AS2 / (AS1 + AS2 + AS3 + AS4);
            Arvot[2] = AS3 / (AS1 + AS2 + AS3 + AS4);
            Arvot[3] = AS4 / (AS1 + AS2 + AS3 + AS4);

            if (Arvot[0] > 0.5) { Arvot[0] = 1 - Arvot[0]; }
            else if (Arvot[1] > 0.5) { Arvot[1] = 1 - Arvot[1]; }
            else if (Arvot[2] > 0.5) { Arvot[2] = 1 - Arvot[2]; }
            else if (Arvot[3] > 0.5) { Arvot[3] = 1 - Arvot[3]; }

            double nsum10 = Arvot[0] + Arvot[1] + Arvot[2] + Arvot[3];
            Arvot[0] = Arvot[0] / nsum10; Arvot[1] = Arvot[1] / nsum10;
            Arvot[2] = Arvot[2] / nsum10; Arvot[3] = Arvot[3] / nsum10;

            int[] Kerroin = { 1, 2, 3, 4 };
            Array.Sort(Arvot, Kerroin);
            Array.Sort(Arvot);

            // Arvoton is the third-smallest share's part of the three smallest shares combined.
            double Arvot123 = Arvot[0] + Arvot[1] + Arvot[2];
            double Arvot4 = Arvot[3];
            double Arvoton = Arvot[2] / Arvot123;
            int[] Syotto = { 0, 0 };

            // When that part is over one half, the two smallest are pooled and the three-way draw
            // runs on (pool, third, largest). The pool is split with Ainv, and values 2 and 3 map
            // to Kerroin[2] and Kerroin[3].
            if (Arvoton > 0.5)
            {
                double Arvot12 = Arvot[0] + Arvot[1];
                double Arvot3 = Arvot[2];
                double Arvot4b = Arvot[3];
                double Ainv = Arvot[0] / Arvot12;
                int[] Syotto2 = SyottoArvonta(Arvot12, Arvot3, Arvot4b, Luku);
                if (Syotto2[0] == 1)
                {
                    Syotto[1] = Kerroin[Syotto2[1]];
                    if (Luku.NextDouble() < Ainv) { Syotto[0] = Kerroin[0]; }
                    else { Syotto[0] = Kerroin[1]; }
                }
                else if (Syotto2[1] == 1)
                {
                    Syotto[0] = Kerroin[Syotto2[0]];
                    if (Luku.NextDouble() < Ainv) { Syotto[1] = Kerroin[0]; }
                    else { Syotto[1] = Kerroin[1]; }
                }
                else
                {
                    Syotto[0] = Kerroin[Syotto2[0]];
                    Syotto[1] = Kerroin[Syotto2[1]];
                }
            }
            else if (Luku.NextDouble() < 2 * Arvot4)
            {
                Syotto[0] = Kerroin[3];
                double Ta = Luku.NextDouble();
                if (Ta < Arvot[2] / Arvot123) { Syotto[1] = Kerroin[2]; }
                else if (Ta < (Arvot[2] + Arvot[1]) / Arvot123) { Syotto[1] = Kerroin[1]; }
                else { Syotto[1] = Kerroin[0]; }
            }
            else
            {
                // In the remaining case the pair comes from the three smallest via the three-way
                // draw, whose positions 1 to 3 map to Kerroin[0] to Kerroin[2].
                int[] Syotto2 = SyottoArvonta(Arvot[0], Arvot[1], Arvot[2], Luku);
                Syotto[0] = Kerroin[Syotto2[0] - 1];
                Syotto[1] = Kerroin[Syotto2[1] - 1];
            }
            // The order of the pair is swapped with probability one half before returning.
            int[] Tulos = { Syotto[1], Syotto[0] };
            if (Luku.NextDouble() < 0.5) { return Syotto; }
            return Tulos;
        }

        /// <summary>
        /// The single-pick overloads compare one NextDouble against the running sums of the weights
        /// divided by their total, and return the 1-based position of the first bound it falls
        /// below. Example: weights 2, 1, 1 give bounds 0.5 and 0.75, so 0.6 returns 2.
        /// </summary>
        private static int SyottoArvontaYksi(double AS1, double AS2, Random Luku)
        {
            if (Luku.NextDouble() < AS1 / (AS1 + AS2)) { return 1; } else { return 2; }
        }
        private static int SyottoArvontaYksi(double AS1, double AS2, double AS3, Random Luku)
        {
            double Arvo = Luku.NextDouble();
            if (Arvo < AS1 / (AS1 + AS2 + AS3)) { return 1; }
            else if (Arvo < (AS1 + AS2) / (AS1 + AS2 + AS3)) { return 2; }
            else { return 3; }
        }
        private static int SyottoArvontaYksi(double AS1, double AS2, double AS3, double AS4, Random Luku)
        {
            double Arvo = Luku.NextDouble();
            if (Arvo < AS1 / (AS1 + AS2 + AS3 + AS4)) { return 1; }
            else if (Arvo < (AS1 + AS2) / (AS1 + AS2 + AS3 + AS4)) { return 2; }
            else if (Arvo < (AS1 + AS2 + AS3) / (AS1 + AS2 + AS3 + AS4)) { return 3; }
            else { return 4; }
        }
        private static int SyottoArvontaYksi(double AS1, double AS2, double AS3, double AS4, double AS5, Random Luku)
        {
            double Arvo = Luku.NextDouble();
            if (Arvo < AS1 / (AS1 + AS2 + AS3 + AS4 + AS5)) { return 1; }
            else if (Arvo < (AS1 + AS2) / (AS1 + AS2 + AS3 + AS4 + AS5)) { return 2; }
            else if (Arvo < (AS1 + AS2 + AS3) / (AS1 + AS2 + AS3 + AS4 + AS5)) { return 3; }
            else if (Arvo < (AS1 + AS2 + AS3 + AS4) / (AS1 + AS2 + AS3 + AS4 + AS5)) { return 4; }
            else { return 5; }
        }

        /// <summary>
        /// Three-way pair draw, using the same share and cap steps as the larger overloads.
        /// </summary>
        private static int[] SyottoArvonta(double AS1, double AS2, double AS3, Random Luku)
        {
            double[] Arvot = { 0, 0, 0 };
            Arvot[0] = AS1 / (AS1 + AS2 + AS3);
            Arvot[1] = AS2 / (AS1 + AS2 + AS3);
            Arvot[2] = AS3 / (AS1 + AS2 + AS3);
            if (Arvot[0] > 0.5) { Arvot[0] = 1 - Arvot[0]; }
            else if (Arvot[1] > 0.5) { Arvot[1] = 1 - Arvot[1]; }
            else if (Arvot[2] > 0.5) { Arvot[2] = 1 - Arvot[2]; }
            double Nsum10 = Arvot[0] + Arvot[1] + Arvot[2];
            Arvot[0] = Arvot[0] / Nsum10; Arvot[1] = Arvot[1] / Nsum10; Arvot[2] = Arvot[2] / Nsum10;
            // Sum0[i] = 1 - 2·share is the chance that candidate i is left out. The three values
            // sum to 1 because the shares sum to 1 and none exceeds one half, so each candidate is
            // included with chance twice its share. Example: weights 2, 1, 1 give Sum0 = 0, 0.5,
            // 0.5, so candidate 1 is always in the pair.
            double[] Sum0 = { 0, 0, 0 };
            Sum0[0] = 1 - 2 * Arvot[0]; Sum0[1] = 1 - 2 * Arvot[1]; Sum0[2] = 1 - 2 * Arvot[2];
            int[] Tulos = { 0, 0 };
            double Arvonta = Luku.NextDouble();
            // The candidate that is left out decides the pair: leaving out 1 gives (2, 3), leaving
            // out 2 gives (1, 3), and leaving out 3 gives (1, 2).
            if (Arvonta < Sum0[0]) { Tulos[0] = 2; Tulos[1] = 3; }
            else if (Arvonta < Sum0[0] + Sum0[1]) { Tulos[0] = 1; Tulos[1] = 3; }
            else { Tulos[0] = 1; Tulos[1] = 2; }
            int[] Tulos2 = { Tulos[1], Tulos[0] };
            if (Luku.NextDouble() < 0.5) { return Tulos; }
            return Tulos2;
        }

        private void Syottajienratkaisu(Boolean Koti, Yleisfunktiot.Paikka MaaliPaikka)
        {
            int VPLKM2 = T.PlkmV; if (T.KuudesV) { VPLKM2++; }
            if (Koti) { VPLKM2 = T.PlkmH; if (T.KuudesH) { VPLKM2++; } }
        }

        // ---------------------------------------------------------------
        // Dice rolls
        // ---------------------------------------------------------------

        private void Nopat()
        {
            // With ManipulaatioTosi the dice come from the Manipulaatio dialog. If that dialog is
            // not confirmed, T's dice keep their previous values and the labels below show those.
            if (ManipulaatioTosi)
            {
                Manipulaatio Moniko = new Manipulaatio();
                Moniko.ShowDialog();
                if (Moniko.DialogResult == DialogResult.OK)
                {
                    T.Noppakoodi = Moniko.Koodi();
                    T.sin = T.Noppakoodi[0];
                    // The dialog gives only the white sum, so it is split into two faces. Sums
                    // above 7 become a six plus the rest (9 gives 6 and 3). Other sums become the
                    // rest plus a one (5 gives 4 and 1). Sums from 2 to 12 therefore always give
                    // faces from 1 to 6.
                    if (T.Noppakoodi[1] > 7) { T.val1 = 6; T.val2 = T.Noppakoodi[1] - 6; }
                    else { T.val2 = 1; T.val1 = T.Noppakoodi[1] - 1; }
                    T.pun = T.Noppakoodi[2];
                    Moniko.Dispose();
                }
            }
            else
            {
                // A random roll fills Noppakoodi in the same layout as the dialog code, with slot
                // 1 holding the white sum.
                T.sin = T.Luku.Next(1, 7);
                T.val1 = T.Luku.Next(1, 7);
                T.val2 = T.Luku.Next(1, 7);
                T.pun = T.Luku.Next(1, 7);
                T.Noppakoodi[0] = T.sin;
                T.Noppakoodi[1] = T.val1 + T.val2;
                T.Noppakoodi[2] = T.pun;
            }
            Sininen.Text = T.sin.ToString();
            Valkoinen1.Text = T.val1.ToString();
            Valkoinen2.Text = T.val2.ToString();
            Punainen.Text = T.pun.ToString();
        }

        private void KiekolliselleIRveto()
        {
            // The shot is counted for the puck holder. It also counts as power play when the
            // holder's side has more players, as short-handed when it has fewer, and as neither
            // when the counts are equal.
            T.Kiekollinen.Tilasto.IRShots++;
            if (T.KieJouKoti && T.PlkmH > T.PlkmV) { T.Kiekollinen.Tilasto.IRShotsPP++; }
            else if (T.KieJouKoti && T.PlkmH < T.PlkmV) { T.Kiekollinen.Tilasto.IRShotsSH++; }
            else if (!T.KieJouKoti && T.PlkmH < T.PlkmV) { T.Kiekollinen.Tilasto.IRShotsPP++; }
            else if (!T.KieJouKoti && T.PlkmH > T.PlkmV) { T.Kiekollinen.Tilasto.IRShotsSH++; }

            // A shot against is charged to the defending goalie only when the defending side has
            // no sixth attacker flagged (KuudesV for the visitors, KuudesH for home).
            if (T.KieJouKoti && !T.KuudesV) { T.GV.Tilasto.IRSA++; }
            else if (!T.KieJouKoti && !T.KuudesH) { T.GH.Tilasto.IRSA++; }

            // The attacking side gains a VaaratFor and the defending side a VaaratAg. The overall
            // danger count of the attacking side is raised as well.
            if (T.KieJouKoti)
            {
                T.Tilasto.VaaratH++;
                T.Tilasto.JoukkueenPeliTilastoH.VaaratFor++;
                T.Tilasto.JoukkueenPeliTilastoV.VaaratAg++;
            }
            else
            {
                T.Tilasto.VaaratV++;
                T.Tilasto.JoukkueenPeliTilastoV.VaaratFor++;
                T.Tilasto.JoukkueenPeliTilastoH.VaaratAg++;
            }
        }
    }
}
