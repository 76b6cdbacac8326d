/*
 * Sets up the match form and handles its buttons. At startup it wires the handlers, fills the
 * tactic menus and styles the info labels. It then builds a base file name from the season, game
 * type and teams, which the save methods reuse. It also handles pause, save, chain-call and
 * stuck-game buttons and fills a shared card panel for a skater or a goalie. T is the game state
 * that every handler reads or changes and that both save methods serialize. Alkumaaritelmat2 must
 * set Tiedostonimi before Tallenna or TallennaLopputilasto runs.
 */
using System;
using System.Drawing;
using System.IO;
using System.Runtime.Serialization;
using System.Windows.Forms;
using IO = System.IO;
using Yleisfunktiot;

namespace Peli
{
    public partial class Peli : System.Windows.Forms.Form
    {

        /// <summary>
        /// Subscribes every handler with +=, so it must run once per form; a second call would
        /// attach each handler again and every click would fire it twice.
        /// </summary>
        private void AlkuMaaritelmat()
        {
            TilastoNappi.Click += TilastoNappi_Click;
            Ketjunvaihto.CheckStateChanged += Ketjunvaihto_CheckStateChanged;
            Back.RunWorkerCompleted += Back_RunWorkerCompleted;
            Back.DoWork += Back_DoWork;
            // CancelAsync throws InvalidOperationException unless WorkerSupportsCancellation is
            // true, and Pause_Click and both chain-call handlers call CancelAsync on Back.
            Back.WorkerSupportsCancellation = true;
            Back2.RunWorkerCompleted += Back2_RunWorkerCompleted;
            Back2.DoWork += Back2_DoWork;
            PelinNopeus.ValueChanged += PelinNopeus_ValueChanged;
            IkkunanViive.ValueChanged += IkkunanViive_ValueChanged;
            Nappi_Tallenna.Click += Nappi_Tallenna_Click;
            Pause.Click += Pause_Click;
            this.Disposed += Peli_Disposed;

            // Both teams' menus get the same four tactics in the same order, so a menu index means
            // the same tactic for home and visitor.
            KentallisetH.TaktiikkaMenu.Items.Add(Taktiikka.NORMAALI);
            KentallisetH.TaktiikkaMenu.Items.Add(Taktiikka.KEILARYHMÄ);
            KentallisetH.TaktiikkaMenu.Items.Add(Taktiikka.ENSEMSIJA);
            KentallisetH.TaktiikkaMenu.Items.Add(Taktiikka.YHTEENLÄIESTY);
            KentallisetV.TaktiikkaMenu.Items.Add(Taktiikka.NORMAALI);
            KentallisetV.TaktiikkaMenu.Items.Add(Taktiikka.KEILARYHMÄ);
            KentallisetV.TaktiikkaMenu.Items.Add(Taktiikka.ENSEMSIJA);
            KentallisetV.TaktiikkaMenu.Items.Add(Taktiikka.YHTEENLÄIESTY);

            // Only the visitor dialog's OK and Cancel buttons are moved to fixed coordinates; the
            // home dialog keeps the positions it already has.
            KentallisetV.OKnappi.Location = new Point(873, 443);
            KentallisetV.Cancel.Location = new Point(873, 505);

            Jumissa.Click += Jumissa_Click;
            Nappi.Click += Nappi_Click;
            KetjukutsuH.Click += KetjukutsuH_Click;
            KetjukutsuV.Click += KetjukutsuV_Click;
            GVvaara.CheckedChanged += GVvaara_CheckedChanged;
            GHvaara.CheckedChanged += GHvaara_CheckedChanged;
            Nappi.Focus();
            NoppienValinta.CheckedChanged += NoppienValinta_CheckedChanged;
            NoppienValinta.Visible = true;
            NoppienValinta.Enabled = true;
            AjatLisaRuutuihin();

            // The flag copies the checkbox's visibility as it stands after AjatLisaRuutuihin has
            // run, so the game state knows whether dice choice is offered.
            if (NoppienValinta.Visible == true) { T.NoppienValintaOnKaytossa = true; } else T.NoppienValintaOnKaytossa = false;

            // Each of the six position prefixes has an info, a lisa and a lisa2 label for the H
            // side and for the V side, 36 labels in all, and each gets the form's background
            // colour.
            LWHinfo.BackColor = TaustaVari;
            CHinfo.BackColor = TaustaVari;
            RWHinfo.BackColor = TaustaVari;
            LDHinfo.BackColor = TaustaVari;
            RDHinfo.BackColor = TaustaVari;
            GHinfo.BackColor = TaustaVari;
            LWVinfo.BackColor = TaustaVari;
            CVinfo.BackColor = TaustaVari;
            RWVinfo.BackColor = TaustaVari;
            LDVinfo.BackColor = TaustaVari;
            RDVinfo.BackColor = TaustaVari;
            GVinfo.BackColor = TaustaVari;
            LWHlisa.BackColor = TaustaVari;
            CHlisa.BackColor = TaustaVari;
            RWHlisa.BackColor = TaustaVari;
            LDHlisa.BackColor = TaustaVari;
            RDHlisa.BackColor = TaustaVari;
            GHlisa.BackColor = TaustaVari;
            LWVlisa.BackColor = TaustaVari;
            CVlisa.BackColor = TaustaVari;
            RWVlisa.BackColor = TaustaVari;
            LDVlisa.BackColor = TaustaVari;
            RDVlisa.BackColor = TaustaVari;
            GVlisa.BackColor = TaustaVari;
            LWHlisa2.BackColor = TaustaVari;
            CHlisa2.BackColor = TaustaVari;
            RWHlisa2.BackColor = TaustaVari;
            LDHlisa2.BackColor = TaustaVari;
            RDHlisa2.BackColor = TaustaVari;
            GHlisa2.BackColor = TaustaVari;
            LWVlisa2.BackColor = TaustaVari;
            CVlisa2.BackColor = TaustaVari;
            RWVlisa2.BackColor = TaustaVari;
            LDVlisa2.BackColor = TaustaVari;
            RDVlisa2.BackColor = TaustaVari;
            GVlisa2.BackColor = TaustaVari;

            // The info labels share InfoFontti and both lisa label rows share AikaFontti, so
            // replacing one of these fields restyles only its own group.
            InfoFontti = new Font("Verdana", 9.0f, FontStyle.Regular);
            AikaFontti = new Font("Verdana", 9.0f, FontStyle.Regular);

            LWHlisa2.Font = AikaFontti;
            LWHinfo.Font = InfoFontti;
            LWHlisa.Font = AikaFontti;
            CHlisa2.Font = AikaFontti;
            CHinfo.Font = InfoFontti;
            CHlisa.Font = AikaFontti;
            RWHlisa2.Font = AikaFontti;
            RWHinfo.Font = InfoFontti;
            RWHlisa.Font = AikaFontti;
            LDHlisa2.Font = AikaFontti;
            LDHinfo.Font = InfoFontti;
            LDHlisa.Font = AikaFontti;
            RDHlisa2.Font = AikaFontti;
            RDHinfo.Font = InfoFontti;
            RDHlisa.Font = AikaFontti;
            GHlisa2.Font = AikaFontti;
            GHinfo.Font = InfoFontti;
            GHlisa.Font = AikaFontti;
            LWVlisa2.Font = AikaFontti;
            LWVinfo.Font = InfoFontti;
            LWVlisa.Font = AikaFontti;
            CVlisa2.Font = AikaFontti;
            CVinfo.Font = InfoFontti;
            CVlisa.Font = AikaFontti;
            RWVlisa2.Font = AikaFontti;
            RWVinfo.Font = InfoFontti;
            RWVlisa.Font = AikaFontti;
            LDVlisa2.Font = AikaFontti;
            LDVinfo.Font = InfoFontti;
            LDVlisa.Font = AikaFontti;
            RDVlisa2.Font = AikaFontti;
            RDVinfo.Font = InfoFontti;
            RDVlisa.Font = AikaFontti;
            GVlisa2.Font = AikaFontti;
            GVinfo.Font = InfoFontti;
            GVlisa.Font = AikaFontti;




        }




        private void Peli_Disposed(object sender, EventArgs e)
        {


        }

        /// <summary>
        /// Builds the base path for this match's save and statistics files. With Kausi 2014 the
        /// season part is "14" followed by "15", giving path + "\Tilastot\1415/Tilasto_1415_". The
        /// values are not zero-padded, so Kausi 2009 gives "910".
        /// </summary>
        private void Alkumaaritelmat2()
        {
            Tiedostonimi = path + "\\Tilastot\\" + (T.Tilasto.Kausi - 2000) + (T.Tilasto.Kausi - 1999) + "/Tilasto_" + (T.Tilasto.Kausi - 2000) + (T.Tilasto.Kausi - 1999) + "_";

            KentallisetH.TaustaVari = TaustaVari;
            KentallisetV.TaustaVari = TaustaVari;

            // A Pelityyppi value with no case here adds no segment, and the name goes straight on
            // to the team part.
            switch (T.Tilasto.Pelintyyppi)
            {
                case Pelityyppi.SUPERCUP:
                    Tiedostonimi += "SuperCUP_";
                    break;

                // NELOS and LIGACUP share the same prefix, so their files differ only by round
                // number and teams.
                case Pelityyppi.NELOS:
                case Pelityyppi.LIGACUP:
                    Tiedostonimi += "CUP_" + T.Tilasto.Kierros.ToString() + "_";
                    break;

                case Pelityyppi.HARJOITUS_VIERAS:
                case Pelityyppi.HARJOITUS_KOTI:
                    Tiedostonimi += "Harjoitus_";
                    break;
                case Pelityyppi.PLAYOFF:
                    // Playoff files carry both round and game number, so every game of a series
                    // gets its own name.
                    Tiedostonimi += "Playoff_kierros_" + T.Tilasto.Kierros.ToString() + "_ottelu_" + T.Tilasto.Osaottelu.ToString() + "_";
                    break;
                case Pelityyppi.RUNKOSARJA:
                    Tiedostonimi += "Runkosarja_kierros_" + T.Tilasto.Kierros.ToString() + "_";
                    break;

                case Pelityyppi.ALLSTAR:
                    Tiedostonimi += "AllStar_";
                    break;





            }

            // For a regular-season round 7 between teams ABC and XYZ, the base ends in
            // "Runkosarja_kierros_7_ABC-XYZ_". Tallenna and TallennaLopputilasto add their own
            // suffixes to it.
            Tiedostonimi += T.KotiJoukkue.Lyhytnimi + "-" + T.VierasJoukkue.Lyhytnimi + "_";

            // The home dialog uses Aputiedostot.LogoH and the visitor dialog uses
            // Aputiedostot.Logo. The arena box shows the home team's LogoS image.
            KentallisetH.Logo.Image = Aputiedostot.LogoH(T.KotiJoukkue);
            KentallisetV.Logo.Image = Aputiedostot.Logo(T.VierasJoukkue);


            LogoH.Image = Aputiedostot.LogoT(T.KotiJoukkue);
            LogoV.Image = Aputiedostot.LogoT(T.VierasJoukkue);
            ArenaLogoBox.Image = Aputiedostot.LogoS(T.KotiJoukkue);
        }


        private void PelinNopeus_ValueChanged(object sender, EventArgs e)
        {
            // NumericUpDown.Value is a decimal, and the cast to int drops any fractional part.
            T.PelinNopeus = (int)PelinNopeus.Value;
        }

        private void IkkunanViive_ValueChanged(object sender, EventArgs e)
        {
            T.IkkunanViive = (int)IkkunanViive.Value;
        }

        private void Jumissa_Click(object sender, EventArgs e)
        {
            // Only OK changes the game state. It re-enables both chain-call buttons, lets the
            // player with the puck be changed and forces STOPPEDPERIODEND.
            ValitusOKCancel Syotto = new ValitusOKCancel("Kysymys", "Tällä napilla voi saada jumissa olevan pelin jatkumaan. Tämä aiheuttaa pelikatkon. Älä paina jos peli ei ole jumissa! Haluatko jatkaa?");
            Syotto.ShowDialog();
            if (Syotto.DialogResult == DialogResult.OK)
            {
                KetjukutsuH.Enabled = true;
                KetjukutsuV.Enabled = true;
                T.KiekollisenSaaVaihtaa = true;
                T.Tila = Pelintila.STOPPEDPERIODEND;
                Syotto.Dispose();
            }
            else if (Syotto.DialogResult == DialogResult.Cancel) Syotto.Dispose();
        }

        private void Pause_Click(object sender, EventArgs e)
        {
            // Leaving PAUSED turns off automatic advancing and hands control back to Nappi.
            // Entering PAUSED turns automatic advancing on, disables Nappi and starts the cycle
            // through NapinPainallus.
            if (T.Pausentila == PausenTila.PAUSED)
            {
                T.Pausentila = PausenTila.ONGOING;
                SaaEdetaAutomaattisesti = false;
                // CancelAsync only sets CancellationPending; the worker's DoWork has to check it,
                // and RunWorkerCompleted still fires afterwards.
                Back.CancelAsync();
                Nappi.Enabled = true;

                Pause.BackColor = Color.LightSalmon;
                Pause.Text = "JATKA";
            }

            else
            {
                T.Pausentila = PausenTila.PAUSED;
                SaaEdetaAutomaattisesti = true;
                Nappi.Enabled = false;
                Pause.BackColor = Color.LightCoral;
                Pause.Text = "PAUSE";
                NapinPainallus();
            }
        }

        /// <summary>
        /// The form is closed right after saving, so this button also ends the match screen.
        /// Close, not Dispose: under Mono a disposed modal form leaves the main menu disabled.
        /// </summary>
        private void Nappi_Tallenna_Click(object sender, EventArgs e)
        {
            Tallenna();
            Close();
        }

        /// <summary>
        /// Writes the same snapshot of T twice, first to the .backup file and then to the .bin
        /// file, each overwritten through FileMode.Create. If the second write fails, the .backup
        /// still holds the new snapshot.
        /// </summary>
        private void Tallenna()
        {
            // After TallennaLopputilasto sets GAMEFINISHED, this does nothing, so the working
            // saves it deleted are not written again.
            if (T.Tila != Pelintila.GAMEFINISHED)
            {
                IFormatter formatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
                Stream stream = new FileStream(Tiedostonimi + "Tallennustiedosto.backup", FileMode.Create, FileAccess.Write, FileShare.None);
                formatter.Serialize(stream, T);
                stream.Close();
                stream = new FileStream(Tiedostonimi + "Tallennustiedosto.bin", FileMode.Create, FileAccess.Write, FileShare.None);
                formatter.Serialize(stream, T);
                stream.Close();


            }
        }

        /// <summary>
        /// Sets GAMEFINISHED before serializing, so the stored state is marked finished and later
        /// Tallenna calls are skipped. The file name ends in the score, for example base +
        /// "3-2.Tilasto". File.Delete does not fail when a file is absent, so the cleanup also
        /// works if Tallenna never ran.
        /// </summary>
        private void TallennaLopputilasto()
        {
            T.Tila = Pelintila.GAMEFINISHED;
            IFormatter formatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
            Stream stream = new FileStream(Tiedostonimi + T.Tilasto.MaalitH.ToString() + "-" + T.Tilasto.MaalitV.ToString() + ".Tilasto", FileMode.Create, FileAccess.Write, FileShare.None);
            formatter.Serialize(stream, T);
            stream.Close();
            File.Delete(Tiedostonimi + "Tallennustiedosto.bin");
            File.Delete(Tiedostonimi + "Tallennustiedosto.backup");

        }

        private void KetjukutsuH_Click(object sender, EventArgs e)
        {
            // The background cycle is cancelled before the line change, so the change does not
            // happen while an automatic step is pending. NapinPainallus then resumes play;
            // KetjukutsuV_Click does the same with false.
            Back.CancelAsync();
            Kentallistenvaihto(true);

            NapinPainallus();

        }

        private void KetjukutsuV_Click(object sender, EventArgs e)
        {
            Back.CancelAsync();
            Kentallistenvaihto(false);

            NapinPainallus();

        }

        private void NoppienValinta_CheckedChanged(object sender, EventArgs e)
        {
            // ManipulaatioTosi simply follows the checkbox state.
            if (NoppienValinta.Checked) ManipulaatioTosi = true;
            else ManipulaatioTosi = false;
        }

        /// <summary>
        /// The Player and Goalie overloads fill the same card controls. Each must set every control
        /// the other one changes, or the previous card's value stays on screen. For example, this
        /// overload shows the AS and NPSD headings that the goalie version hides.
        /// </summary>
        private void Korttimuutos(Player Pelaaja)
        {
            Korttitausta.Visible = true;
            Kortti_PASSotsikko.Text = "PASS";
            Kortti_MIMAotsikko.Lines = new string[4] { "MI", "MA", "GM", "MC" };

            // The season years come from KausiVuosi, followed by a fixed column header and the
            // player's own statistics line.
            Kortti_Tilastorivi.Text = "             " + KausiVuosi.Vuosi1S() + " AHF " + KausiVuosi.Vuosi2S() + Environment.NewLine + "   GLS  AST  SOG  PIM  PPG  SHG" + Environment.NewLine + Pelaaja.Tilastorivi;
            if (Pelaaja.Tahti() == 1)
            {
                Kortti_Tahti.Visible = true;
                // Kortti_FC is brought to the front whenever the star shows, so the star does not
                // cover it.
                Kortti_FC.BringToFront();
            }
            else Kortti_Tahti.Visible = false;




            Kortti_Nimi.Text = Pelaaja.FirstName + " " + Pelaaja.LastName;
            Kortti_Nimi.BringToFront();
            // Substring(3) drops the first three characters of Arvorivi and puts the live D and Cl
            // values in their place. With D 2, Cl 1 and Arvorivi "xyzABC" the text is "2/1ABC".
            // Arvorivi must be at least three characters long.
            Kortti_Arvorivi.Text = Pelaaja.D().ToString() + "/" + Pelaaja.Cl().ToString() + Pelaaja.Arvorivi.Substring(3);
            Kortti_AS.Text = Pelaaja.AS.ToString();

            if (Pelaaja.Cl() > 0)
            {
                Kortti_C.Visible = true;
                Kortti_C.Text = Pelaaja.Cl().ToString();
            }
            else Kortti_C.Visible = false;
            if (Pelaaja.D() > 0)
            {
                Kortti_D.Text = Pelaaja.D().ToString();
                Kortti_D.Visible = true;
            }
            else Kortti_D.Visible = false;

            Kortti_MIMA.Text = Pelaaja.MI.ToString() + Environment.NewLine + Pelaaja.MA.ToString() + Environment.NewLine + Pelaaja.GM.ToString() + Environment.NewLine + Pelaaja.MCkoodi;

            if (Pelaaja.B() == 1) Kortti_B.Visible = true; else Kortti_B.Visible = false;
            if (Pelaaja.FC() == 1) { Kortti_FC.Visible = true; Kortti_FC.BringToFront(); } else Kortti_FC.Visible = false;
            Kortti_NPSD.Text = Pelaaja.Nkoodi + Environment.NewLine + Pelaaja.Pkoodi + Environment.NewLine + Pelaaja.Dkoodi + Environment.NewLine+Pelaaja.Skoodi;
            Kortti_OE.Lines = Pelaaja.OE;
            Kortti_Ruudukko.Lines = Pelaaja.Kortti;
            // PassMat needs at least eight entries. Entry 5 sits on its own line under "6-",
            // followed by a " 6th" label, and entries 6 and 7 are labelled pp and pk.
            Kortti_PASS.Text = "1-" + Pelaaja.PassMat[0].ToString() + Environment.NewLine + "2-" + Pelaaja.PassMat[1].ToString() + Environment.NewLine +
                "3-" + Pelaaja.PassMat[2].ToString() + Environment.NewLine + "4-" + Pelaaja.PassMat[3] + Environment.NewLine + "5-" + Pelaaja.PassMat[4].ToString() + Environment.NewLine +
                "6-" + Environment.NewLine + "  " + Pelaaja.PassMat[5].ToString() + Environment.NewLine + " 6th" + Environment.NewLine +
                    "pp" + Pelaaja.PassMat[6].ToString() + Environment.NewLine + "pk" + Pelaaja.PassMat[7].ToString();
            // I() of 1 shows "I" and 2 shows "II"; any other value hides the label.
            if (Pelaaja.I() == 1)
            {
                Kortti_I.Text = "I";
                Kortti_I.Visible = true;
            }

            else if (Pelaaja.I() == 2)
            {
                Kortti_I.Text = "II";
                Kortti_I.Visible = true;
            }
            else Kortti_I.Visible = false;
            // AA is checked before A, so a player with both shows only "AA".
            if (Pelaaja.AA() == 1)
            {
                Kortti_A.Text = "AA";
                Kortti_A.Visible = true;
            }
            else if (Pelaaja.A() == 1)
            {
                Kortti_A.Text = "A";
                Kortti_A.Visible = true;
            }
            else Kortti_A.Visible = false;
            if (Pelaaja.Sha()) Kortti_Shadow.Visible = true; else Kortti_Shadow.Visible = false;

            Kortti_Pelipaikka.Text = Pelaaja.Pelipaikka;

            // The extra pass label appears only for a positive bonus, shown as " +n" under "PASS".
            if (Pelaaja.Pass() > 0) { Kortti_PassPlus.Text = "PASS" + Environment.NewLine + " +" + Pelaaja.Pass().ToString(); Kortti_PassPlus.Visible = true; }
            else Kortti_PassPlus.Visible = false;

            if (Pelaaja.S()) Kortti_S.Visible = true; else Kortti_S.Visible = false;

            Kortti_ASotsikko.Visible = true;
            Kortti_MIMAotsikko.Visible = true;
            Kortti_NPSD_Ots.Visible = true;

            Nappi.Focus();





        }

        /// <summary>
        /// Goalie version of the card. Skater-only controls are hidden or blanked, and the season
        /// line is fixed text instead of coming from KausiVuosi.
        /// </summary>
        private void Korttimuutos(Goalie Maalivahti)
        {
            Korttitausta.Visible = true;
            Korttitausta.Visible = true;
            Kortti_PASSotsikko.Text = "RBND";
            // The first heading is empty, so the MIMA text below starts with a NewLine to line the
            // AS, MC and GM codes up with their headings.
            Kortti_MIMAotsikko.Lines = new string[4] { "", "AS", "MC", "GM" };
            Kortti_PASSotsikko.Text = "RBND";



            Kortti_Tilastorivi.Text = "             14 AHF 15";
            Kortti_Tahti.Visible = false;

            Kortti_Nimi.Text = Maalivahti.FirstName + " " + Maalivahti.LastName;
            Kortti_Nimi.BringToFront();
            Kortti_Arvorivi.Text = "IR% " + Maalivahti.IRPC;
            Kortti_ASotsikko.Visible = false;
            Kortti_AS.Text = "";

            Kortti_C.Visible = false;
            Kortti_D.Visible = false;

            Kortti_MIMA.Text = Environment.NewLine + Maalivahti.ASkoodi + Environment.NewLine + Maalivahti.MCkoodi + Environment.NewLine + Maalivahti.GMkoodi;

            Kortti_B.Visible = false;
            Kortti_FC.Visible = false;
            Kortti_NPSD.Text = "";
            Kortti_NPSD_Ots.Visible = false;
            Kortti_OE.Lines = Maalivahti.OE;
            Kortti_Ruudukko.Lines = Maalivahti.Kortti;

            // RBND needs at least five entries and ROLL at least six. The RBND "6-" line carries
            // no value, and the ROLL block follows under its own heading.
            Kortti_PASS.Text = "1-" + Maalivahti.RBND[0].ToString() + Environment.NewLine + "2-" + Maalivahti.RBND[1].ToString() + Environment.NewLine +
                "3-" + Maalivahti.RBND[2].ToString() + Environment.NewLine + "4-" + Maalivahti.RBND[3] + Environment.NewLine + "5-" + Maalivahti.RBND[4].ToString() + Environment.NewLine +
                "6-" + Environment.NewLine + "ROLL" + Environment.NewLine + "1-" + Maalivahti.ROLL[0].ToString() + Environment.NewLine + "2-" + Maalivahti.ROLL[1] + Environment.NewLine + "3-" + Maalivahti.ROLL[2].ToString() + Environment.NewLine +
                "4-" + Maalivahti.ROLL[3] + Environment.NewLine + "5-" + Maalivahti.ROLL[4].ToString() + Environment.NewLine + "6-" + Maalivahti.ROLL[5];

            Kortti_I.Visible = false;
            Kortti_A.Visible = false;
            Kortti_Shadow.Visible = true;
            Kortti_Shadow.Visible = false;

            Kortti_Pelipaikka.Text = "";
            Kortti_PassPlus.Visible = false;

            Kortti_S.Visible = false;

            // Focus goes back to Nappi after the card is filled, as in the Player overload, so
            // keyboard input keeps reaching the main button.
            Nappi.Focus();
        }

    }
}
