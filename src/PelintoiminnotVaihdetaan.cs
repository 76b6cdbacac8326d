/*
 * Redraws the line-up displays held in Kentalliset objects and carries out one pending player
 * swap, working on the shared state in T together with KentallisetH (used when a Koti flag is
 * true) and KentallisetV (used otherwise). KentallistenvaihtoApufunktio refreshes one Kentalliset:
 * its position menus go through Menumuutokset, then every row of Pelaajalista2 gets new text and
 * colours. KorvaaKiekollinen acts only while T.KiekollinenOnVaihdettava is set. It pairs a T
 * player with the Kentalliset player at T.VaihdettavanPaikka, passes them to PelaajaKentalta and
 * PelaajaKentalle, then clears the flag. MuutaKentallisetInfoTekstit fills the Pelitilanne and
 * Tarkennus texts from T.Tila.
 */
using Yleisfunktiot;

namespace Peli
{
    partial class Peli
    {
        //yhdistetään kaikkien ensimmäisten rivien pelaajalistan tiedot, eli muutetaan etusivun kentälliset 
        private void KentallistenvaihtoApufunktio(Kentalliset KentallisetHtaiV)
        {
            // Twenty-five calls, five numbered sets for each of LW, C, RW, LD and RD. Each call
            // passes that set's menu, both lisa controls and the info control, always with true
            // and the matching Paikka; Sixth gets no call here.
            Menumuutokset(KentallisetHtaiV.LWmenu1, KentallisetHtaiV.LWlisa1, KentallisetHtaiV.LWlisa1b, KentallisetHtaiV.LWinfo1, true, Paikka.LW);
            Menumuutokset(KentallisetHtaiV.LWmenu2, KentallisetHtaiV.LWlisa2, KentallisetHtaiV.LWlisa2b, KentallisetHtaiV.LWinfo2, true, Paikka.LW);
            Menumuutokset(KentallisetHtaiV.LWmenu3, KentallisetHtaiV.LWlisa3, KentallisetHtaiV.LWlisa3b, KentallisetHtaiV.LWinfo3, true, Paikka.LW);
            Menumuutokset(KentallisetHtaiV.LWmenu4, KentallisetHtaiV.LWlisa4, KentallisetHtaiV.LWlisa4b, KentallisetHtaiV.LWinfo4, true, Paikka.LW);
            Menumuutokset(KentallisetHtaiV.LWmenu5, KentallisetHtaiV.LWlisa5, KentallisetHtaiV.LWlisa5b, KentallisetHtaiV.LWinfo5, true, Paikka.LW);
            Menumuutokset(KentallisetHtaiV.Cmenu1, KentallisetHtaiV.Clisa1, KentallisetHtaiV.Clisa1b, KentallisetHtaiV.Cinfo1, true, Paikka.C);
            Menumuutokset(KentallisetHtaiV.Cmenu2, KentallisetHtaiV.Clisa2, KentallisetHtaiV.Clisa2b, KentallisetHtaiV.Cinfo2, true, Paikka.C);
            Menumuutokset(KentallisetHtaiV.Cmenu3, KentallisetHtaiV.Clisa3, KentallisetHtaiV.Clisa3b, KentallisetHtaiV.Cinfo3, true, Paikka.C);
            Menumuutokset(KentallisetHtaiV.Cmenu4, KentallisetHtaiV.Clisa4, KentallisetHtaiV.Clisa4b, KentallisetHtaiV.Cinfo4, true, Paikka.C);
            Menumuutokset(KentallisetHtaiV.Cmenu5, KentallisetHtaiV.Clisa5, KentallisetHtaiV.Clisa5b, KentallisetHtaiV.Cinfo5, true, Paikka.C);
            Menumuutokset(KentallisetHtaiV.RWmenu1, KentallisetHtaiV.RWlisa1, KentallisetHtaiV.RWlisa1b, KentallisetHtaiV.RWinfo1, true, Paikka.RW);
            Menumuutokset(KentallisetHtaiV.RWmenu2, KentallisetHtaiV.RWlisa2, KentallisetHtaiV.RWlisa2b, KentallisetHtaiV.RWinfo2, true, Paikka.RW);
            Menumuutokset(KentallisetHtaiV.RWmenu3, KentallisetHtaiV.RWlisa3, KentallisetHtaiV.RWlisa3b, KentallisetHtaiV.RWinfo3, true, Paikka.RW);
            Menumuutokset(KentallisetHtaiV.RWmenu4, KentallisetHtaiV.RWlisa4, KentallisetHtaiV.RWlisa4b, KentallisetHtaiV.RWinfo4, true, Paikka.RW);
            Menumuutokset(KentallisetHtaiV.RWmenu5, KentallisetHtaiV.RWlisa5, KentallisetHtaiV.RWlisa5b, KentallisetHtaiV.RWinfo5, true, Paikka.RW);
            Menumuutokset(KentallisetHtaiV.LDmenu1, KentallisetHtaiV.LDlisa1, KentallisetHtaiV.LDlisa1b, KentallisetHtaiV.LDinfo1, true, Paikka.LD);
            Menumuutokset(KentallisetHtaiV.LDmenu2, KentallisetHtaiV.LDlisa2, KentallisetHtaiV.LDlisa2b, KentallisetHtaiV.LDinfo2, true, Paikka.LD);
            Menumuutokset(KentallisetHtaiV.LDmenu3, KentallisetHtaiV.LDlisa3, KentallisetHtaiV.LDlisa3b, KentallisetHtaiV.LDinfo3, true, Paikka.LD);
            Menumuutokset(KentallisetHtaiV.LDmenu4, KentallisetHtaiV.LDlisa4, KentallisetHtaiV.LDlisa4b, KentallisetHtaiV.LDinfo4, true, Paikka.LD);
            Menumuutokset(KentallisetHtaiV.LDmenu5, KentallisetHtaiV.LDlisa5, KentallisetHtaiV.LDlisa5b, KentallisetHtaiV.LDinfo5, true, Paikka.LD);
            Menumuutokset(KentallisetHtaiV.RDmenu1, KentallisetHtaiV.RDlisa1, KentallisetHtaiV.RDlisa1b, KentallisetHtaiV.RDinfo1, true, Paikka.RD);
            Menumuutokset(KentallisetHtaiV.RDmenu2, KentallisetHtaiV.RDlisa2, KentallisetHtaiV.RDlisa2b, KentallisetHtaiV.RDinfo2, true, Paikka.RD);
            Menumuutokset(KentallisetHtaiV.RDmenu3, KentallisetHtaiV.RDlisa3, KentallisetHtaiV.RDlisa3b, KentallisetHtaiV.RDinfo3, true, Paikka.RD);
            Menumuutokset(KentallisetHtaiV.RDmenu4, KentallisetHtaiV.RDlisa4, KentallisetHtaiV.RDlisa4b, KentallisetHtaiV.RDinfo4, true, Paikka.RD);
            Menumuutokset(KentallisetHtaiV.RDmenu5, KentallisetHtaiV.RDlisa5, KentallisetHtaiV.RDlisa5b, KentallisetHtaiV.RDinfo5, true, Paikka.RD);

            //päivitetään lisäikkuna varten olevat pelaajalistat ja –tilastot, sekä pelaajien värit
            for (int i = 0; i < KentallisetHtaiV.Pelaajalista2.RowCount; i++)
            {
                // RowCount is read on each pass, so every row present is covered. The cast needs
                // column 0 of each row to hold a Player, and that Player then supplies the texts
                // for columns 1 and 2.
                Player pelaaja = (Player)KentallisetHtaiV.Pelaajalista2[0, i].Value;
                KentallisetHtaiV.Pelaajalista2[0, i].Value = pelaaja;
                KentallisetHtaiV.Pelaajalista2[1, i].Value = pelaaja.Tilasto.PelaajanVaihtoAika().Teksti();
                KentallisetHtaiV.Pelaajalista2[2, i].Value = pelaaja.Tilasto.PelaajanPeliAika().Teksti();
                // A new Pelivarit is built per row from this player and the shared TaustaVari and
                // InfoFontti, and its colour methods supply every style set below.
                Pelivarit Virta = new Pelivarit(pelaaja, TaustaVari, InfoFontti);

                // Selection colours are set equal to the normal ones, so a selected cell in the
                // grid looks the same as an unselected one.
                KentallisetHtaiV.Pelaajalista2[0, i].Style.BackColor = Virta.PelaajanTaustaVari();
                KentallisetHtaiV.Pelaajalista2[0, i].Style.SelectionBackColor = Virta.PelaajanTaustaVari();
                KentallisetHtaiV.Pelaajalista2[0, i].Style.ForeColor = Virta.PelaajanTekstiVari();
                KentallisetHtaiV.Pelaajalista2[0, i].Style.SelectionForeColor = Virta.PelaajanTekstiVari();

                KentallisetHtaiV.Pelaajalista2[2, i].Style.BackColor = Virta.PeliAjanTaustaVari();
                KentallisetHtaiV.Pelaajalista2[2, i].Style.SelectionBackColor = Virta.PeliAjanTaustaVari();
                KentallisetHtaiV.Pelaajalista2[2, i].Style.ForeColor = Virta.PeliAjanTekstiVari();
                KentallisetHtaiV.Pelaajalista2[2, i].Style.SelectionForeColor = Virta.PeliAjanTekstiVari();

                // Column 1 gets only background colours; its text colour is left as it was.
                KentallisetHtaiV.Pelaajalista2[1, i].Style.BackColor = Virta.VaihtoAjanTaustaVari();
                KentallisetHtaiV.Pelaajalista2[1, i].Style.SelectionBackColor = Virta.VaihtoAjanTaustaVari();

            }
        }

        //JOUKKEIDEN VAIHTAMISEEN LIITTYVÄT TOIMINNOT 

        //jos on tieto, että vaihtoyritys on tehty, ja on myös kiekollinen olemassa, niin vaihdetaan vain kiekollinen
        private void KorvaaKiekollinen()
        {
            // Nothing happens unless the flag is set, and it is cleared only at the end, so each
            // time the flag is raised yields one swap.
            if (T.KiekollinenOnVaihdettava == true)
            {
                // Both variables start as new Player objects because the default case assigns
                // nothing and C# needs definite assignment. If T.VaihdettavanPaikka matches none
                // of the six cases, these blank players are what the calls below receive.
                Player Vaihtajapelaaja = new Player();
                Player Vaihdettavapelaaja = new Player();

                // The team flag picks the T fields ending in H with KentallisetH, or those ending
                // in V with KentallisetV; in both branches the T player becomes Vaihtajapelaaja
                // and the Kentalliset player at the same position becomes Vaihdettavapelaaja.
                if (T.VaihdettavanJoukkueOnKoti == true)
                {
                    switch (T.VaihdettavanPaikka)
                    {
                        case Paikka.LW:
                            Vaihtajapelaaja = T.LWH;
                            Vaihdettavapelaaja = KentallisetH.LW;
                            break;

                        case Paikka.C:
                            Vaihtajapelaaja = T.CH;
                            Vaihdettavapelaaja = KentallisetH.C;
                            break;

                        case Paikka.RW:
                            Vaihtajapelaaja = T.RWH;
                            Vaihdettavapelaaja = KentallisetH.RW;
                            break;

                        case Paikka.LD:
                            Vaihtajapelaaja = T.LDH;
                            Vaihdettavapelaaja = KentallisetH.LD;
                            break;

                        case Paikka.RD:
                            Vaihtajapelaaja = T.RDH;
                            Vaihdettavapelaaja = KentallisetH.RD;
                            break;

                        case Paikka.Sixth:
                            Vaihtajapelaaja = T.SixthH;
                            Vaihdettavapelaaja = KentallisetH.Sixth;
                            break;

                        default:
                            break;
                    }
                }
                else
                {
                    switch (T.VaihdettavanPaikka)
                    {
                        case Paikka.LW:
                            Vaihtajapelaaja = T.LWV;
                            Vaihdettavapelaaja = KentallisetV.LW;
                            break;

                        case Paikka.C:
                            Vaihtajapelaaja = T.CV;
                            Vaihdettavapelaaja = KentallisetV.C;
                            break;

                        case Paikka.RW:
                            Vaihtajapelaaja = T.RWV;
                            Vaihdettavapelaaja = KentallisetV.RW;
                            break;

                        case Paikka.LD:
                            Vaihtajapelaaja = T.LDV;
                            Vaihdettavapelaaja = KentallisetV.LD;
                            break;

                        case Paikka.RD:
                            Vaihtajapelaaja = T.RDV;
                            Vaihdettavapelaaja = KentallisetV.RD;
                            break;

                        case Paikka.Sixth:
                            Vaihtajapelaaja = T.SixthV;
                            Vaihdettavapelaaja = KentallisetV.Sixth;
                            break;

                        default:
                            break;
                        
                    }
                }
                // The NytLahteeVainPuolikasRuutu flag is copied from Vaihtajapelaaja to
                // Vaihdettavapelaaja before VahennaRuutu runs on Vaihtajapelaaja. When the flag is
                // false, neither player's Tilasto changes here, and the flag is not reset on
                // Vaihtajapelaaja in this method.
                if (Vaihtajapelaaja.Tilasto.NytLahteeVainPuolikasRuutu == true)
                {
                    Vaihdettavapelaaja.Tilasto.NytLahteeVainPuolikasRuutu = true;
                    Vaihtajapelaaja.VahennaRuutu();
                }
                // Both calls get the same position and team flag, with Vaihtajapelaaja handled
                // first. If either call throws, the flag below stays set and the swap remains
                // pending.
                PelaajaKentalta(Vaihtajapelaaja, T.VaihdettavanPaikka, T.VaihdettavanJoukkueOnKoti);
                PelaajaKentalle(Vaihdettavapelaaja, T.VaihdettavanPaikka, T.VaihdettavanJoukkueOnKoti);
                T.KiekollinenOnVaihdettava = false;
            }


        }
        /// <summary>
        /// Updates one side only: Koti true writes to KentallisetH, false to KentallisetV, so a
        /// caller that wants both sides updated must call twice.
        /// </summary>
        private void MuutaKentallisetInfoTekstit(bool Koti)
        {

            if (T.Tila == Pelintila.TavallinenAlkutilanne)
            {
                if (Koti == true)
                {
                    // Tarkennus is cleared so that a name written during an earlier Peli state
                    // does not stay on screen.
                    KentallisetH.Pelitilanne.Text = "Aloitus";
                    KentallisetH.Tarkennus.Text = "";
                }
                else
                {
                    KentallisetV.Pelitilanne.Text = "Aloitus";
                    KentallisetV.Tarkennus.Text = "";
                }
            }
            else if (T.Tila == Pelintila.Peli)
            {
                if (Koti == true)
                {
                    // A side shows "Kiekko omilla" when T.KieJouKoti matches it: true for
                    // KentallisetH, false for KentallisetV. So with KieJouKoti true, the H side
                    // shows "Kiekko omilla" and the V side shows "Kiekko vastustajalla".
                    if (T.KieJouKoti == true)
                    {
                        KentallisetH.Pelitilanne.Text = "Kiekko omilla";
                    }
                    else
                    {
                        KentallisetH.Pelitilanne.Text = "Kiekko vastustajalla";
                    }
                    // Builds the first letter of FirstName, a dot and the LastName: FirstName
                    // "Aaa" with LastName "Bbb" gives "(A. Bbb)". An empty FirstName makes
                    // Substring(0, 1) throw ArgumentOutOfRangeException, and a null Kiekollinen or
                    // FirstName throws NullReferenceException.
                    KentallisetH.Tarkennus.Text = "(" + T.Kiekollinen.FirstName.Substring(0, 1) + ". " + T.Kiekollinen.LastName + ")";
                }
                else
                {
                    if (T.KieJouKoti == false)
                    {
                        KentallisetV.Pelitilanne.Text = "Kiekko omilla";
                    }
                    else
                    {
                        KentallisetV.Pelitilanne.Text = "Kiekko vastustajalla";
                    }
                    KentallisetV.Tarkennus.Text = "(" + T.Kiekollinen.FirstName.Substring(0, 1) + ". " + T.Kiekollinen.LastName + ")";

                }
            }
            else
            {
                // Any T.Tila other than TavallinenAlkutilanne and Peli shows "Virhe?" and clears
                // Tarkennus, so no name from an earlier state is left behind.
                if (Koti == true)
                {
                    KentallisetH.Pelitilanne.Text = "Virhe?";
                    KentallisetH.Tarkennus.Text = "";
                }
                else
                {
                    KentallisetV.Pelitilanne.Text = "Virhe?";
                    KentallisetV.Tarkennus.Text = "";
                }

            }
        }
    }
}
