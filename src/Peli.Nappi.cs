/*
 * Records shot statistics and assesses major or minor penalties on the player holding the puck,
 * and a button click runs Eteneminen. Everything reads and updates the shared object T.
 * VetoTilastot uses KieJouKoti to decide which side is shooting, and compares the skater counts
 * PlkmH and PlkmV to choose between power-play, short-handed and even-strength counters. Both
 * penalty methods call TuleekoMisconduct first. They then branch on whether the puck holder plays
 * as Mokki and on T.KiekolliselleMisconduct, and pass penalty classes and states to Rangaistus,
 * RangaistusSijainen or RangaistusMokelle. A skater's misconduct draws a fresh
 * T.Tilasto.ConnectionLuvut value that is shared by the offender's entry and the substitute's
 * entry.
 */
using System;
using System.Windows.Forms;
using Yleisfunktiot;


namespace Peli
{
    public partial class Peli : Form
    {
        /// <summary>
        /// Adds one shot by T.Kiekollinen to every counter it affects: the shooter, both teams'
        /// game totals, the defending side's SA counter, and per-player plus and minus counters
        /// split by manpower. The home and away branches mirror each other with H and V swapped.
        /// </summary>
        private void VetoTilastot()
        {
            // The shooter's Shots goes up in every case; ShotsPP or ShotsSH is added only when the
            // two skater counts differ.
            T.Kiekollinen.Tilasto.Shots++;
            if (T.KieJouKoti)
            {
                // A home shot counts as VedotFor for the home team and VedotAg for the away team,
                // so the two totals stay in step.
                T.Tilasto.JoukkueenPeliTilastoH.VedotFor++;
                T.Tilasto.JoukkueenPeliTilastoV.VedotAg++;
                T.Tilasto.VedotH++;
                // SA on GV is counted only while KuudesV is false; when the away side has a sixth
                // skater on, no SA is added.
                if (!T.KuudesV) T.GV.Tilasto.SA++;
                // --- Reunoilla ja korkeissa paikoissa pelaavat ---
                if (T.PlkmH > T.PlkmV)
                {
                    // Home has more skaters. A count of 3 leaves out that side's LW/RW pair, and a
                    // count of 4 leaves out its CH or CV. For example, PlkmH 4 and PlkmV 3 gives
                    // LWH and RWH ShotsPlusPP and CV ShotsMiinusSH, while LWV, RWV and CH get
                    // nothing.
                    T.Kiekollinen.Tilasto.ShotsPP++;
                    if (T.PlkmH != 3) { T.LWH.Tilasto.ShotsPlusPP++; T.RWH.Tilasto.ShotsPlusPP++; }
                    if (T.PlkmV != 3) { T.LWV.Tilasto.ShotsMiinusSH++; T.RWV.Tilasto.ShotsMiinusSH++; }
                    if (T.PlkmH != 4) T.CH.Tilasto.ShotsPlusPP++;
                    if (T.PlkmV != 4) T.CV.Tilasto.ShotsMiinusSH++;
                    if (T.KuudesH) T.SixthH.Tilasto.ShotsPlusPP++;
                    if (T.KuudesV) T.SixthV.Tilasto.ShotsMiinusSH++;
                }
                else if (T.PlkmH < T.PlkmV)
                {
                    // Home has fewer skaters and is shooting short-handed. Home players get the
                    // PlusSH counters and away players get MiinusPP, with the same 3 and 4
                    // exclusions.
                    T.Kiekollinen.Tilasto.ShotsSH++;
                    if (T.PlkmH != 3) { T.LWH.Tilasto.ShotsPlusSH++; T.RWH.Tilasto.ShotsPlusSH++; }
                    if (T.PlkmV != 3) { T.LWV.Tilasto.ShotsMiinusPP++; T.RWV.Tilasto.ShotsMiinusPP++; }
                    if (T.PlkmH != 4) T.CH.Tilasto.ShotsPlusSH++;
                    if (T.PlkmV != 4) T.CV.Tilasto.ShotsMiinusPP++;
                    if (T.KuudesH) T.SixthH.Tilasto.ShotsPlusSH++;
                    if (T.KuudesV) T.SixthV.Tilasto.ShotsMiinusPP++;
                }
                else
                {
                    // The counts are equal, so checking PlkmH alone decides for both sides. Each
                    // Tasa plus for a home player is paired with the matching Tasa minus for the
                    // away player.
                    if (T.PlkmH != 3)
                    {
                        T.LWH.Tilasto.ShotsPlusTasa++; T.RWH.Tilasto.ShotsPlusTasa++;
                        T.LWV.Tilasto.ShotsMiinusTasa++; T.RWV.Tilasto.ShotsMiinusTasa++;
                    }
                    // With 4 skaters a side, CH and CV are skipped together, because both counts
                    // are 4.
                    if (T.PlkmH != 4)
                    {
                        T.CH.Tilasto.ShotsPlusTasa++; T.CV.Tilasto.ShotsMiinusTasa++;
                    }
                    // --- Puolustajat ---
                    T.LDH.Tilasto.ShotsPlusTasa++; T.LDV.Tilasto.ShotsMiinusTasa++;
                    T.RDH.Tilasto.ShotsPlusTasa++; T.RDV.Tilasto.ShotsMiinusTasa++;
                    // SixthH and SixthV are credited only while KuudesH or KuudesV is set, in
                    // every manpower case.
                    if (T.KuudesH) T.SixthH.Tilasto.ShotsPlusTasa++;
                    if (T.KuudesV) T.SixthV.Tilasto.ShotsMiinusTasa++;
                }
            }
            else
            {
                // An away shot is counted the same way with the roles swapped.
                T.Tilasto.JoukkueenPeliTilastoV.VedotFor++;
                T.Tilasto.JoukkueenPeliTilastoH.VedotAg++;
                T.Tilasto.VedotV++;
                // GH gets SA only while KuudesH is false.
                if (!T.KuudesH) T.GH.Tilasto.SA++;
                // --- Reunoilla ja korkeissa paikoissa pelaavat ---
                if (T.PlkmV > T.PlkmH)
                {
                    // The away side has more skaters, so away players get PlusPP and home players
                    // get MiinusSH.
                    T.Kiekollinen.Tilasto.ShotsPP++;
                    if (T.PlkmV != 3) { T.LWV.Tilasto.ShotsPlusPP++; T.RWV.Tilasto.ShotsPlusPP++; }
                    if (T.PlkmH != 3) { T.LWH.Tilasto.ShotsMiinusSH++; T.RWH.Tilasto.ShotsMiinusSH++; }
                    if (T.PlkmV != 4) T.CV.Tilasto.ShotsPlusPP++;
                    if (T.PlkmH != 4) T.CH.Tilasto.ShotsMiinusSH++;
                    if (T.KuudesV) T.SixthV.Tilasto.ShotsPlusPP++;
                    if (T.KuudesH) T.SixthH.Tilasto.ShotsMiinusSH++;
                }
                else if (T.PlkmV < T.PlkmH)
                {
                    // The away side is short-handed, so away players get PlusSH and home players
                    // get MiinusPP.
                    T.Kiekollinen.Tilasto.ShotsSH++;
                    if (T.PlkmV != 3) { T.LWV.Tilasto.ShotsPlusSH++; T.RWV.Tilasto.ShotsPlusSH++; }
                    if (T.PlkmH != 3) { T.LWH.Tilasto.ShotsMiinusPP++; T.RWH.Tilasto.ShotsMiinusPP++; }
                    if (T.PlkmV != 4) T.CV.Tilasto.ShotsPlusSH++;
                    if (T.PlkmH != 4) T.CH.Tilasto.ShotsMiinusPP++;
                    if (T.KuudesV) T.SixthV.Tilasto.ShotsPlusSH++;
                    if (T.KuudesH) T.SixthH.Tilasto.ShotsMiinusPP++;
                }
                else
                {
                    // Equal counts: PlkmV stands for both sides here.
                    if (T.PlkmV != 3)
                    {
                        T.LWV.Tilasto.ShotsPlusTasa++; T.RWV.Tilasto.ShotsPlusTasa++;
                        T.LWH.Tilasto.ShotsMiinusTasa++; T.RWH.Tilasto.ShotsMiinusTasa++;
                    }
                    if (T.PlkmV != 4)
                    {
                        T.CV.Tilasto.ShotsPlusTasa++; T.CH.Tilasto.ShotsMiinusTasa++;
                    }
                    // --- Puolustajat ---
                    T.LDV.Tilasto.ShotsPlusTasa++; T.LDH.Tilasto.ShotsMiinusTasa++;
                    T.RDV.Tilasto.ShotsPlusTasa++; T.RDH.Tilasto.ShotsMiinusTasa++;
                    if (T.KuudesV) T.SixthV.Tilasto.ShotsPlusTasa++;
                    if (T.KuudesH) T.SixthH.Tilasto.ShotsMiinusTasa++;
                }
            }
        }

        /// <summary>
        /// Each click advances the game by one call to Eteneminen.
        /// </summary>
        private void Nappi_Click(object sender, EventArgs e)
        {
            Eteneminen();
        }

        /// <summary>
        /// Assesses a major (with its minor) on the puck holder. A skater goes to Rangaistus and a
        /// substitute to RangaistusSijainen. When the holder is at Mokki, the penalties go to
        /// RangaistusMokelle, and Maalivahti is used for its own major count, its name, and the
        /// closing LentaakoMokke or MaalivahtiUlos.
        /// </summary>
        private void MajorTaiMajorMinorTodeksi(Yleisfunktiot.Penaluokka PLuokka,
            Yleisfunktiot.Goalie Maalivahti, bool MMisconduct)
        {
            // Must run before any branch below reads T.KiekolliselleMisconduct.
            TuleekoMisconduct();
            double Luku; // MAJOR MINOR rangaistuksen connection-luvulle
            if (T.KiekollisenPaikka != Yleisfunktiot.Paikka.Mokki)
            {
                // MMisconduct forces the ejection path even when MajorLuku is not exactly 3. The
                // text line is written only when the ejection comes from the count.
                if (MMisconduct || T.Kiekollinen.Tilasto.MajorLuku == 3)
                {
                    // --- Tässä tullut vähintään kolmas viitonen ---
                    if (!MMisconduct) LisaaTeksti(T.Kiekollinen.LastName + ": kolmas viitonen -> ulos" +
                        Environment.NewLine);
                    // Only Kooperointi selects the Koop classes; every other PLuokka gets the
                    // Souta classes. Both calls on this path use state Ulosajo.
                    if (T.KiekolliselleMisconduct)
                    {
                        // --- Major-(penalty lopetus) + Misconduct ---
                        if (PLuokka == Yleisfunktiot.Penaluokka.Kooperointi)
                        {
                            Rangaistus(T.Kiekollinen, T.KieJouKoti,
                                Yleisfunktiot.Penaluokka.KoopMAJORminorfollowingMISCO, Yleisfunktiot.PenanTila.Ulosajo,
                                Yleisfunktiot.Penaluokka.KoopMAJORminorfollowingMISCO);
                        }
                        else Rangaistus(T.Kiekollinen, T.KieJouKoti,
                           Yleisfunktiot.Penaluokka.SoutaMAJORminorfollowingMISCO, Yleisfunktiot.PenanTila.Ulosajo,
                           Yleisfunktiot.Penaluokka.SoutaMAJORminorfollowingMISCO);
                        // The substitute gets the original PLuokka with state Ei and link value 0;
                        // only the non-ejection misconduct path passes a ConnectionLuvut value.
                        RangaistusSijainen(T.KieJouKoti, PLuokka, Yleisfunktiot.PenanTila.Ei, 0);
                    }
                    else
                    {
                        // --- Ainoastaan Major-penalty ---
                        if (PLuokka == Yleisfunktiot.Penaluokka.Kooperointi)
                        {
                            Rangaistus(T.Kiekollinen, T.KieJouKoti,
                                Yleisfunktiot.Penaluokka.KoopMAJORonly, Yleisfunktiot.PenanTila.Ulosajo,
                                Yleisfunktiot.Penaluokka.KoopMAJORonly);
                        }
                        else Rangaistus(T.Kiekollinen, T.KieJouKoti,
                           Yleisfunktiot.Penaluokka.SoutaMAJORonly, Yleisfunktiot.PenanTila.Ulosajo,
                           Yleisfunktiot.Penaluokka.SoutaMAJORonly);
                        RangaistusSijainen(T.KieJouKoti, PLuokka, Yleisfunktiot.PenanTila.Ei, 0);
                    }
                }
                else
                {
                    // --- Tässä ei tullut kolmatta viitosta vielä ---
                    if (T.KiekolliselleMisconduct)
                    {
                        // --- Major-(penalty lopetus) + Misconduct ---
                        T.Tilasto.ConnectionLuvut++;
                        // The counter is increased before it is read, so each misconduct gets a
                        // new value. For example, 4 becomes 5, and 5 goes both to Rangaistus and
                        // to RangaistusSijainen, tying the two entries together.
                        Luku = T.Tilasto.ConnectionLuvut;
                        if (PLuokka == Yleisfunktiot.Penaluokka.Kooperointi)
                        {
                            // The offender's entry carries Misco with state Rikkojalla, and the
                            // minor-following-misconduct class as its second class, plus two true
                            // flags and the link value.
                            Rangaistus(T.Kiekollinen, T.KieJouKoti, Yleisfunktiot.Penaluokka.Misco, Yleisfunktiot.PenanTila.Rikkojalla,
                            Yleisfunktiot.Penaluokka.KoopMINORfollowingMISCO, true, true, Luku);
                        }
                        else Rangaistus(T.Kiekollinen, T.KieJouKoti, Yleisfunktiot.Penaluokka.Misco, Yleisfunktiot.PenanTila.Rikkojalla,
                            Yleisfunktiot.Penaluokka.SoutaMINORfollowingMISCO, true, true, Luku);
                        // The substitute serves the original PLuokka with the same link value.
                        // Without a misconduct, the else below passes PLuokka as both classes and
                        // no substitute is called.
                        RangaistusSijainen(T.KieJouKoti, PLuokka, Yleisfunktiot.PenanTila.Ei, Luku);
                    }
                    else Rangaistus(T.Kiekollinen, T.KieJouKoti, PLuokka, Yleisfunktiot.PenanTila.Ei, PLuokka);
                }
            }
            else
            {
                // --- Maalivahdille ---
                // --- Major ja Minor aiheutuvat aina, mutta ei buugausta ---
                bool Buugi = false;
                // Buugi is set when the puck holder's own side already has its goalie out. Because
                // && binds tighter than ||, each side is paired with its own MokkeOnUlkona flag.
                if (T.KieJouKoti && T.MokkeOnUlkonaH || !T.KieJouKoti && T.MokkeOnUlkonaV) Buugi = true;
                // --- Kolmas viitonen maalivahdille -->
                if (!Buugi && T.Pelintyyppi != Yleisfunktiot.Pelityyppi.Jatkettavefinaali)
                {
                    // The goalie's third major is read from Maalivahti.Tilasto.MajorLuku, not from
                    // T.Kiekollinen.
                    if (MMisconduct || Maalivahti.Tilasto.MajorLuku == 3)
                    {
                        // --- Kolmas Major-viitonen saatu maalivahdille ---
                        if (!MMisconduct) LisaaTeksti(Maalivahti.LastName + ": kolmas viitonen -> ulos" +
                            Environment.NewLine);
                        // Each branch here makes a single RangaistusMokelle call that carries the
                        // original PLuokka, state Ei and the MAJOR class.
                        if (T.KiekolliselleMisconduct)
                        {
                            // --- Kolmas saatu Major ja Misconduct ---
                            if (PLuokka == Yleisfunktiot.Penaluokka.Kooperointi)
                            {
                                RangaistusMokelle(T.KieJouKoti, PLuokka, Yleisfunktiot.PenanTila.Ei,
                                    Yleisfunktiot.Penaluokka.KoopMAJORminorfollowingMISCO);
                            }
                            else RangaistusMokelle(T.KieJouKoti, PLuokka,
                            Yleisfunktiot.PenanTila.Ei, Yleisfunktiot.Penaluokka.SoutaMAJORminorfollowingMISCO);
                        }
                        else
                        {
                            // --- Kolmas pelkkä Major (ja Minor) ---
                            if (PLuokka == Yleisfunktiot.Penaluokka.Kooperointi)
                            {
                                RangaistusMokelle(T.KieJouKoti, PLuokka, Yleisfunktiot.PenanTila.Ei,
                                    Yleisfunktiot.Penaluokka.KoopMAJORonly);
                            }
                            else RangaistusMokelle(T.KieJouKoti, PLuokka,
                            Yleisfunktiot.PenanTila.Ei, Yleisfunktiot.Penaluokka.SoutaMAJORonly);
                        }
                        // The return skips LentaakoMokke at the end of the method, so after
                        // MaalivahtiUlos nothing else runs.
                        MaalivahtiUlos(T.KieJouKoti);
                        return;
                    }
                    else
                    {
                        // --- Maalivahdille ei tullut kolmatta major-viitosta vielä ---
                        if (T.KiekolliselleMisconduct)
                        {
                            // --- Mokille Major + Minor ja Misconduct ---
                            if (PLuokka == Yleisfunktiot.Penaluokka.Kooperointi)
                            {
                                // Two separate calls: first the major with the
                                // minor-following-misconduct class, then Misco with state
                                // Rikkojalla and class Ei. No link value is passed to
                                // RangaistusMokelle.
                                RangaistusMokelle(T.KieJouKoti, PLuokka, Yleisfunktiot.PenanTila.Ei,
                                    Yleisfunktiot.Penaluokka.KoopMINORfollowingMISCO);
                                RangaistusMokelle(T.KieJouKoti, Yleisfunktiot.Penaluokka.Misco,
                                    Yleisfunktiot.PenanTila.Rikkojalla, Yleisfunktiot.Penaluokka.Ei);
                            }
                            else
                            {
                                RangaistusMokelle(T.KieJouKoti, PLuokka, Yleisfunktiot.PenanTila.Ei,
                                    Yleisfunktiot.Penaluokka.SoutaMINORfollowingMISCO);
                                RangaistusMokelle(T.KieJouKoti, Yleisfunktiot.Penaluokka.Misco,
                                    Yleisfunktiot.PenanTila.Rikkojalla, Yleisfunktiot.Penaluokka.Ei);
                            }
                        }
                        else
                        {

                            // --- Mokille Major ja sitä vastaava Minor ---
                            //     kumpikin tositilaan heti ---
                            RangaistusMokelle(T.KieJouKoti, PLuokka, Yleisfunktiot.PenanTila.Ei, PLuokka);
                        }
                    }
                }
                else
                {
                    // --- Maalivahti buugi tai jatkettava finaali ---
                    if (T.KiekolliselleMisconduct)
                    {
                        // --- Kiekolliselle Misconduct ja Majorpenalty mokille tositilaan heti ---
                        if (PLuokka == Yleisfunktiot.Penaluokka.Kooperointi)
                        {
                            // When Buugi is set or the game type is Jatkettavefinaali, the
                            // three-major count is not checked, so no ejection happens here.
                            // LentaakoMokke(Maalivahti) still runs afterwards unless Buugi is set.
                            RangaistusMokelle(T.KieJouKoti, PLuokka, Yleisfunktiot.PenanTila.Ei,
                                Yleisfunktiot.Penaluokka.KoopMINORfollowingMISCO);
                        }
                        else RangaistusMokelle(T.KieJouKoti, PLuokka,
                            Yleisfunktiot.PenanTila.Ei, Yleisfunktiot.Penaluokka.SoutaMINORfollowingMISCO);
                        // The Misco entry follows the major here, as in the non-ejection goalie
                        // branch above.
                        RangaistusMokelle(T.KieJouKoti, Yleisfunktiot.Penaluokka.Misco,
                            Yleisfunktiot.PenanTila.Rikkojalla, Yleisfunktiot.Penaluokka.Ei);
                    }
                    else
                    {
                        RangaistusMokelle(T.KieJouKoti, PLuokka, Yleisfunktiot.PenanTila.Ei, PLuokka);
                    }
                }
                // --- Uusi maalivahti mokille ---
                if (!Buugi) LentaakoMokke(Maalivahti);
            }
        }

        /// <summary>
        /// The minor counterpart of the major handler, with no major count and no ejection. Only
        /// Tönäisy selects the Tönäisy classes; any other PLuokka gets the Heitto classes.
        /// </summary>
        private void MinorTaiDoubleMinorTodeksi(Yleisfunktiot.Penaluokka PLuokka)
        {
            // Sets up T.KiekolliselleMisconduct before the branches below read it.
            TuleekoMisconduct();
            // --- Major + Minor pienet eroavaisuudet myöhemmin--
            if (T.KiekollisenPaikka != Yleisfunktiot.Paikka.Mokki)
            {
                // --- Rangaistus martaan kiekolliselle ---
                if (T.KiekolliselleMisconduct)
                {
                    // --- Minor-(penalty loppu) + Misconduct ---
                    T.Tilasto.ConnectionLuvut++;
                    // Same linking as for majors: the new ConnectionLuvut value is shared by the
                    // offender's entry and the substitute's entry.
                    double Luku = T.Tilasto.ConnectionLuvut;
                    if (PLuokka == Yleisfunktiot.Penaluokka.Tönäisy)
                    {
                        Rangaistus(T.Kiekollinen, T.KieJouKoti, Yleisfunktiot.Penaluokka.Misco,
                        Yleisfunktiot.PenanTila.Rikkojalla, Yleisfunktiot.Penaluokka.TönäisyMINORfollowingMISCO, true, true, Luku);
                    }
                    else Rangaistus(T.Kiekollinen, T.KieJouKoti, Yleisfunktiot.Penaluokka.Misco,
                        Yleisfunktiot.PenanTila.Rikkojalla, Yleisfunktiot.Penaluokka.HeittoMINORfollowingMISCO, true, true, Luku);
                    // The substitute serves PLuokka itself with state Ei. Without a misconduct,
                    // the offender alone takes PLuokka and no substitute is called.
                    RangaistusSijainen(T.KieJouKoti, PLuokka, Yleisfunktiot.PenanTila.Ei, Luku);
                }
                else
                {
                    // --- Vain penaaliminorpenalty tässä tositilaan ---
                    Rangaistus(T.Kiekollinen, T.KieJouKoti, PLuokka, Yleisfunktiot.PenanTila.Ei, PLuokka);
                }
            }
            else
            {
                // --- Rangaistus maalivahdille ---
                if (T.KiekolliselleMisconduct)
                {
                    // --- Jatkuva penalty-misconduct tositilaan heti ---
                    if (PLuokka == Yleisfunktiot.Penaluokka.Tönäisy)
                    {
                        // For a goalie the order differs from the major case: the Misco call,
                        // which carries the following-minor class, comes first, and PLuokka with
                        // class Ei comes second.
                        RangaistusMokelle(T.KieJouKoti, Yleisfunktiot.Penaluokka.Misco, Yleisfunktiot.PenanTila.Rikkojalla,
                            Yleisfunktiot.Penaluokka.TönäisyMINORfollowingMISCO);
                    }
                    else RangaistusMokelle(T.KieJouKoti, Yleisfunktiot.Penaluokka.Misco, Yleisfunktiot.PenanTila.Rikkojalla,
                            Yleisfunktiot.Penaluokka.HeittoMINORfollowingMISCO);
                    // No LentaakoMokke or MaalivahtiUlos follows a goalie minor in this method.
                    RangaistusMokelle(T.KieJouKoti, PLuokka, Yleisfunktiot.PenanTila.Ei, Yleisfunktiot.Penaluokka.Ei);
                }
                else
                {
                    // --- Vain penaluokan int mukaisesti rangaistus tositilaan ---
                    RangaistusMokelle(T.KieJouKoti, PLuokka, Yleisfunktiot.PenanTila.Ei, PLuokka);
                }
            }
        }
    }
}
