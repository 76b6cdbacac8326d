/*
 * Shows one player's card, either a skater or a goalie, in a window that closes when its button is
 * pressed. Each constructor builds the controls, fills them from the given object with the
 * matching Korttimuutos overload, and then wires the close button. That order matters because the
 * fill methods write to controls that exist only after InitializeComponent has run. Both overloads
 * share one card panel. They show or hide badges and headings on it, so the goalie layout hides
 * skater-only fields and relabels the shared ones. A null argument leaves the designer defaults as
 * they are.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace Peli
{
    public class KorttiJaArvot : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel Korttitausta;
        private System.Windows.Forms.RichTextBox Kortti_S;
        internal Yleisfunktiot.Kokoonpanot Koksu = new Yleisfunktiot.Kokoonpanot();//Tallennetaan kokoonpanot
        private Yleisfunktiot.Ketjut TyoKetjut = new Yleisfunktiot.Ketjut();
        private System.Windows.Forms.RichTextBox Kortti_Pelipaikka;
        private System.Windows.Forms.RichTextBox Kortti_Arvorivi;
        private System.Windows.Forms.RichTextBox Kortti_I;
        private System.Windows.Forms.RichTextBox Kortti_A;
        private System.Windows.Forms.PictureBox Kortti_Shadow;
        private System.Windows.Forms.PictureBox Kortti_FC;
        private System.Windows.Forms.RichTextBox Kortti_Nimi;
        private System.Windows.Forms.RichTextBox Kortti_NPSD;
        private System.Windows.Forms.RichTextBox Kortti_NPSD_Ots;
        private System.Windows.Forms.RichTextBox Kortti_Tilastorivi;
        private System.Windows.Forms.RichTextBox Kortti_D;
        private System.Windows.Forms.RichTextBox Kortti_OEotsikko;
        private System.Windows.Forms.RichTextBox Kortti_PassPlus;
        private System.Windows.Forms.RichTextBox Kortti_Ruudukko_yla;
        private System.Windows.Forms.RichTextBox Kortti_PASSotsikko;
        private System.Windows.Forms.RichTextBox Kortti_ASotsikko;
        private System.Windows.Forms.RichTextBox Kortti_AS;
        private System.Windows.Forms.RichTextBox Kortti_OE;
        private System.Windows.Forms.RichTextBox Kortti_Ruudukko_vasen;
        private System.Windows.Forms.RichTextBox Kortti_MIMA;
        private System.Windows.Forms.RichTextBox Kortti_Ruudukko;
        private System.Windows.Forms.RichTextBox Kortti_MIMAotsikko;
        private System.Windows.Forms.RichTextBox Kortti_B;
        private System.Windows.Forms.PictureBox Kortti_Tahti;
        private System.Windows.Forms.RichTextBox Kortti_C;
        private System.Windows.Forms.RichTextBox Kortti_PASS;
        private System.Windows.Forms.TextBox Arvolaatikko;
        private System.Windows.Forms.Button Lopeta;
        private System.Windows.Forms.PictureBox pictureBox1;
        /// <summary>
        /// Field initializers run before the constructor body, so both lists are loaded from
        /// Tiedostofunktiot each time a card window is created.
        /// </summary>
        private System.Collections.ArrayList Pelaajat = Yleisfunktiot.Tiedostofunktiot.Pelaajat();
        private System.Collections.ArrayList Maalivahdit = Yleisfunktiot.Tiedostofunktiot.Maalivahdit();
        private bool SaaMuuttaaRastit = true;
        /// <summary>
        /// This is the directory of the running assembly, computed once per form instance.
        /// </summary>
        String path = Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location);
        //********************************************************************************************
        public KorttiJaArvot(Yleisfunktiot.Player Pelaaja)
        {
            // Must run before Korttimuutos, because every Kortti_ control field is null until it
            // is created here.
            InitializeComponent();
            Korttimuutos(Pelaaja);
            // The close handler is attached here and not in the designer code.
            Lopeta.Click += Lopeta_Click;
        }
        /// <summary>
        /// Uses the same build, fill and wire sequence as the player constructor, but picks the
        /// goalie overload.
        /// </summary>
        public KorttiJaArvot(Yleisfunktiot.Goalie Maalivahti)
        {
            InitializeComponent();
            Korttimuutos(Maalivahti);
            Lopeta.Click += Lopeta_Click;
        }
        //********************************************************************************************
        private void Lopeta_Click(object sender, EventArgs e)
        {
            // Close rather than Dispose: under Mono a disposed modal window leaves its owner disabled.
            this.Close();
        }
        //********************************************************************************************
        private void Korttimuutos(Yleisfunktiot.Goalie Maalivahti)
        {
            // With a null goalie nothing is written, and the card keeps the text and visibility
            // set by the designer resources.
            if (Maalivahti != null)
            {
                Korttitausta.Visible = true;
                Korttitausta.Visible = true;
                // The shared PASS column header is relabelled, because the box under it receives
                // rebound and roll values below.
                Kortti_PASSotsikko.Text = "RBND";
                // The leading empty line lines these three headers up with Kortti_MIMA, whose text
                // also starts with a line break.
                Kortti_MIMAotsikko.Lines = new String[] { "", "AS", "MC", "GM" };
                Kortti_PASSotsikko.Text = "RBND";
                // Goalies get only the title line; the player layout adds a column heading and a
                // stats row under it.
                Kortti_Tilastorivi.Text = "             14 AHF 15";
                Kortti_Tahti.Visible = false;
                Kortti_Nimi.Text = Maalivahti.FirstName + " " + Maalivahti.LastName;
                Kortti_Nimi.BringToFront();
                Kortti_Arvorivi.Text = "IR% " + Maalivahti.IRPC;
                Kortti_ASotsikko.Visible = false;
                Kortti_AS.Text = "";
                Kortti_C.Visible = false;
                Kortti_D.Visible = false;
                // The leading NewLine puts ASkoodi on the second line, beside the "AS" header set
                // above.
                Kortti_MIMA.Text = Environment.NewLine + Maalivahti.ASkoodi + Environment.NewLine +
                    Maalivahti.MCkoodi + Environment.NewLine +
                    Maalivahti.GMkoodi;
                Kortti_B.Visible = false;
                Kortti_FC.Visible = false;
                Kortti_NPSD.Text = "";
                Kortti_NPSD_Ots.Visible = false;
                Kortti_OE.Lines = Maalivahti.OE;
                Kortti_Ruudukko.Lines = Maalivahti.Kortti;
                // Builds 13 lines: RBND entries 1–5, a bare "6-", the word "ROLL", then ROLL
                // entries 1–6. RBND therefore needs at least five elements and ROLL six, or
                // indexing throws.
                Kortti_PASS.Text = "1-" + Maalivahti.RBND[0].ToString() + Environment.NewLine +
                        "2-" + Maalivahti.RBND[1].ToString() +
                        Environment.NewLine + "3-" + Maalivahti.RBND[2].ToString() + Environment.NewLine +
                        "4-" + Maalivahti.RBND[3].ToString() + Environment.NewLine +
                        "5-" + Maalivahti.RBND[4].ToString() + Environment.NewLine +
                        "6-" + Environment.NewLine +
                        "ROLL" + Environment.NewLine +
                        "1-" + Maalivahti.ROLL[0].ToString() + Environment.NewLine +
                        "2-" + Maalivahti.ROLL[1].ToString() + Environment.NewLine +
                        "3-" + Maalivahti.ROLL[2].ToString() + Environment.NewLine +
                        "4-" + Maalivahti.ROLL[3].ToString() + Environment.NewLine +
                        "5-" + Maalivahti.ROLL[4].ToString() + Environment.NewLine +
                        "6-" + Maalivahti.ROLL[5].ToString();
                Kortti_I.Visible = false;
                Kortti_A.Visible = false;
                Kortti_Shadow.Visible = true;
                Kortti_Shadow.Visible = false;
                Kortti_Pelipaikka.Text = "";
                Kortti_PassPlus.Visible = false;
                Kortti_S.Visible = false;

            }
        }
        private void Korttimuutos(Yleisfunktiot.Player Pelaaja)
        {
            // With a null player nothing is written, and the designer defaults stay.
            if (Pelaaja != null)
            {
                Korttitausta.Visible = true;
                Kortti_PASSotsikko.Text = "PASS";
                Kortti_MIMAotsikko.Lines = new String[] { "MI", "MA", "GM", "MC" };
                // Produces three lines: the title, the column names GLS to SHG, and the player's
                // preformatted Tilastorivi string under them.
                Kortti_Tilastorivi.Text = "             14 AHF 15" + Environment.NewLine +
                    "   GLS  AST  SOG  PIM  PPG  SHG" + Environment.NewLine +
                    Pelaaja.Tilastorivi;
                // Only a value of exactly 1 shows the star image; FC is raised so the arrow image
                // stays above the star in z-order.
                if (Pelaaja.Tahti() == 1)
                {
                    Kortti_Tahti.Visible = true;
                    Kortti_FC.BringToFront();
                }
                else
                {
                    Kortti_Tahti.Visible = false;
                }
                Kortti_Nimi.Text = Pelaaja.FirstName + " " + Pelaaja.LastName;
                Kortti_Nimi.BringToFront();
                Kortti_Arvorivi.Text = Pelaaja.Arvorivi;
                Kortti_AS.Text = Pelaaja.AS.ToString();
                // The C badge appears only for a positive Cl(); for example, 2 shows "2", while 0
                // or a negative value hides it.
                if (Pelaaja.Cl() > 0)
                {
                    Kortti_C.Visible = true;
                    Kortti_C.Text = Pelaaja.Cl().ToString();
                }
                else
                {
                    Kortti_C.Visible = false;
                }
                if (Pelaaja.D() > 0)
                {
                    Kortti_D.Text = Pelaaja.D().ToString();
                    Kortti_D.Visible = true;
                }
                else
                {
                    Kortti_D.Visible = false;
                }
                // These four lines line up with the MI, MA, GM, MC header lines set earlier.
                Kortti_MIMA.Text = Pelaaja.MI.ToString() + Environment.NewLine +
                    Pelaaja.MA.ToString() + Environment.NewLine +
                    Pelaaja.GM.ToString() + Environment.NewLine +
                    Pelaaja.MCkoodi;
                // The B badge shows only when B() returns exactly 1; any other value hides it.
                if (Pelaaja.B() == 1)
                {
                    Kortti_B.Visible = true;
                }
                else
                {
                    Kortti_B.Visible = false;
                }
                if (Pelaaja.FC() == 1)
                {
                    Kortti_FC.Visible = true;
                    Kortti_FC.BringToFront();
                }
                else
                {
                    Kortti_FC.Visible = false;
                }
                // These four code lines fill the box under the NPSD heading, one per line in N, P,
                // D, S order.
                Kortti_NPSD.Text = Pelaaja.Nkoodi + Environment.NewLine +
                    Pelaaja.Pkoodi + Environment.NewLine +
                    Pelaaja.Dkoodi + Environment.NewLine +
                    Pelaaja.Skoodi;
                Kortti_OE.Lines = Pelaaja.OE;
                Kortti_Ruudukko.Lines = Pelaaja.Kortti;
                // PassMat needs at least eight elements. Indices 0–4 follow "1-" to "5-", index 5
                // sits on its own line under "6-", and indices 6 and 7 follow the " 6th" label as
                // pp and pk.
                Kortti_PASS.Text = "1-" + Pelaaja.PassMat[0].ToString() + Environment.NewLine +
                        "2-" + Pelaaja.PassMat[1].ToString() + Environment.NewLine +
                        "3-" + Pelaaja.PassMat[2].ToString() + Environment.NewLine +
                        "4-" + Pelaaja.PassMat[3].ToString() + Environment.NewLine +
                        "5-" + Pelaaja.PassMat[4].ToString() + Environment.NewLine +
                        "6-" + Environment.NewLine +
                        "  " + Pelaaja.PassMat[5].ToString() + Environment.NewLine +
                        " 6th" + Environment.NewLine +
                        "pp" + Pelaaja.PassMat[6].ToString() + Environment.NewLine +
                        "pk" + Pelaaja.PassMat[7].ToString();
                // A value of 1 shows "I" and 2 shows "II"; any other value, including 0, hides the
                // badge.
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
                else
                {
                    Kortti_I.Visible = false;
                }
                // AA is checked first, so a player with both AA() and A() equal to 1 shows "AA".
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
                else
                {
                    Kortti_A.Visible = false;
                }
                // Sha() is boolean, so the ball image is shown or hidden directly by it.
                if (Pelaaja.Sha())
                {
                    Kortti_Shadow.Visible = true;
                }
                else
                {
                    Kortti_Shadow.Visible = false;
                }
                Kortti_Pelipaikka.Text = Pelaaja.Pelipaikka;
                // For example, Pass() of 2 gives the two lines "PASS" and " +2"; zero or less
                // hides the box.
                if (Pelaaja.Pass() > 0)
                {
                    Kortti_PassPlus.Text = "PASS" + Environment.NewLine +
                        " +" + Pelaaja.Pass().ToString();
                    Kortti_PassPlus.Visible = true;
                }
                else
                {
                    Kortti_PassPlus.Visible = false;
                }
                if (Pelaaja.S())
                {
                    Kortti_S.Visible = true;
                }
                else
                {
                    Kortti_S.Visible = false;
                }
                // These headings are set visible explicitly, not left to designer defaults,
                // because the goalie layout hides two of them.
                Kortti_ASotsikko.Visible = true;
                Kortti_MIMAotsikko.Visible = true;
                Kortti_NPSD_Ots.Visible = true;
                // The first line is a fixed column header, and MuutArvot goes under it. Its
                // spacing has to match this header for the values to sit under their labels.
                // Arvolaatikko is written only for players.
                Arvolaatikko.Lines = new String[] { "  N   P   S   D   SH PC IF PN IN   RT HI HP VP PK", Pelaaja.MuutArvot };
            }
        }
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only a managed dispose releases the designer container; the base call then disposes
            // the form and its child controls.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(KorttiJaArvot));
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.Arvolaatikko = new System.Windows.Forms.TextBox();
            this.Korttitausta = new System.Windows.Forms.Panel();
            this.Kortti_Shadow = new System.Windows.Forms.PictureBox();
            this.Kortti_Tahti = new System.Windows.Forms.PictureBox();
            this.Kortti_S = new System.Windows.Forms.RichTextBox();
            this.Kortti_Pelipaikka = new System.Windows.Forms.RichTextBox();
            this.Kortti_Arvorivi = new System.Windows.Forms.RichTextBox();
            this.Kortti_I = new System.Windows.Forms.RichTextBox();
            this.Kortti_A = new System.Windows.Forms.RichTextBox();
            this.Kortti_FC = new System.Windows.Forms.PictureBox();
            this.Kortti_Nimi = new System.Windows.Forms.RichTextBox();
            this.Kortti_NPSD = new System.Windows.Forms.RichTextBox();
            this.Kortti_NPSD_Ots = new System.Windows.Forms.RichTextBox();
            this.Kortti_Tilastorivi = new System.Windows.Forms.RichTextBox();
            this.Kortti_D = new System.Windows.Forms.RichTextBox();
            this.Kortti_OEotsikko = new System.Windows.Forms.RichTextBox();
            this.Kortti_PassPlus = new System.Windows.Forms.RichTextBox();
            this.Kortti_Ruudukko_yla = new System.Windows.Forms.RichTextBox();
            this.Kortti_PASSotsikko = new System.Windows.Forms.RichTextBox();
            this.Kortti_ASotsikko = new System.Windows.Forms.RichTextBox();
            this.Kortti_AS = new System.Windows.Forms.RichTextBox();
            this.Kortti_OE = new System.Windows.Forms.RichTextBox();
            this.Kortti_Ruudukko_vasen = new System.Windows.Forms.RichTextBox();
            this.Kortti_MIMA = new System.Windows.Forms.RichTextBox();
            this.Kortti_Ruudukko = new System.Windows.Forms.RichTextBox();
            this.Kortti_MIMAotsikko = new System.Windows.Forms.RichTextBox();
            this.Kortti_B = new System.Windows.Forms.RichTextBox();
            this.Kortti_C = new System.Windows.Forms.RichTextBox();
            this.Kortti_PASS = new System.Windows.Forms.RichTextBox();
            this.Lopeta = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.Korttitausta.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Kortti_Shadow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Kortti_Tahti)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Kortti_FC)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::Peli.Properties.Resources.ahf_thumb;
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            // 
            // Arvolaatikko
            // 
            this.Arvolaatikko.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.Arvolaatikko, "Arvolaatikko");
            this.Arvolaatikko.Name = "Arvolaatikko";
            // 
            // Korttitausta
            // 
            this.Korttitausta.BackColor = System.Drawing.SystemColors.Window;
            this.Korttitausta.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.Korttitausta.Controls.Add(this.Kortti_Shadow);
            this.Korttitausta.Controls.Add(this.Kortti_Tahti);
            this.Korttitausta.Controls.Add(this.Kortti_S);
            this.Korttitausta.Controls.Add(this.Kortti_Pelipaikka);
            this.Korttitausta.Controls.Add(this.Kortti_Arvorivi);
            this.Korttitausta.Controls.Add(this.Kortti_I);
            this.Korttitausta.Controls.Add(this.Kortti_A);
            this.Korttitausta.Controls.Add(this.Kortti_FC);
            this.Korttitausta.Controls.Add(this.Kortti_Nimi);
            this.Korttitausta.Controls.Add(this.Kortti_NPSD);
            this.Korttitausta.Controls.Add(this.Kortti_NPSD_Ots);
            this.Korttitausta.Controls.Add(this.Kortti_Tilastorivi);
            this.Korttitausta.Controls.Add(this.Kortti_D);
            this.Korttitausta.Controls.Add(this.Kortti_OEotsikko);
            this.Korttitausta.Controls.Add(this.Kortti_PassPlus);
            this.Korttitausta.Controls.Add(this.Kortti_Ruudukko_yla);
            this.Korttitausta.Controls.Add(this.Kortti_PASSotsikko);
            this.Korttitausta.Controls.Add(this.Kortti_ASotsikko);
            this.Korttitausta.Controls.Add(this.Kortti_AS);
            this.Korttitausta.Controls.Add(this.Kortti_OE);
            this.Korttitausta.Controls.Add(this.Kortti_Ruudukko_vasen);
            this.Korttitausta.Controls.Add(this.Kortti_MIMA);
            this.Korttitausta.Controls.Add(this.Kortti_Ruudukko);
            this.Korttitausta.Controls.Add(this.Kortti_MIMAotsikko);
            this.Korttitausta.Controls.Add(this.Kortti_B);
            this.Korttitausta.Controls.Add(this.Kortti_C);
            this.Korttitausta.Controls.Add(this.Kortti_PASS);
            resources.ApplyResources(this.Korttitausta, "Korttitausta");
            this.Korttitausta.Name = "Korttitausta";
            // 
            // Kortti_Shadow
            // 
            this.Kortti_Shadow.BackColor = System.Drawing.SystemColors.Window;
            this.Kortti_Shadow.Image = global::Peli.Properties.Resources.Pallo_pieni;
            resources.ApplyResources(this.Kortti_Shadow, "Kortti_Shadow");
            this.Kortti_Shadow.Name = "Kortti_Shadow";
            this.Kortti_Shadow.TabStop = false;
            // 
            // Kortti_Tahti
            // 
            this.Kortti_Tahti.BackColor = System.Drawing.SystemColors.Window;
            this.Kortti_Tahti.Image = global::Peli.Properties.Resources.Tahti_pieni;
            resources.ApplyResources(this.Kortti_Tahti, "Kortti_Tahti");
            this.Kortti_Tahti.Name = "Kortti_Tahti";
            this.Kortti_Tahti.TabStop = false;
            // 
            // Kortti_S
            // 
            this.Kortti_S.BackColor = System.Drawing.SystemColors.Window;
            this.Kortti_S.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.Kortti_S, "Kortti_S");
            this.Kortti_S.Name = "Kortti_S";
            this.Kortti_S.ReadOnly = true;
            // 
            // Kortti_Pelipaikka
            // 
            this.Kortti_Pelipaikka.BackColor = System.Drawing.SystemColors.Window;
            this.Kortti_Pelipaikka.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.Kortti_Pelipaikka, "Kortti_Pelipaikka");
            this.Kortti_Pelipaikka.Name = "Kortti_Pelipaikka";
            this.Kortti_Pelipaikka.ReadOnly = true;
            // 
            // Kortti_Arvorivi
            // 
            this.Kortti_Arvorivi.BackColor = System.Drawing.SystemColors.Window;
            this.Kortti_Arvorivi.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.Kortti_Arvorivi, "Kortti_Arvorivi");
            this.Kortti_Arvorivi.Name = "Kortti_Arvorivi";
            this.Kortti_Arvorivi.ReadOnly = true;
            // 
            // Kortti_I
            // 
            this.Kortti_I.BackColor = System.Drawing.SystemColors.Window;
            this.Kortti_I.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.Kortti_I, "Kortti_I");
            this.Kortti_I.Name = "Kortti_I";
            this.Kortti_I.ReadOnly = true;
            // 
            // Kortti_A
            // 
            this.Kortti_A.BackColor = System.Drawing.SystemColors.Window;
            this.Kortti_A.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.Kortti_A, "Kortti_A");
            this.Kortti_A.Name = "Kortti_A";
            this.Kortti_A.ReadOnly = true;
            // 
            // Kortti_FC
            // 
            this.Kortti_FC.BackColor = System.Drawing.SystemColors.Window;
            this.Kortti_FC.Image = global::Peli.Properties.Resources.Nuoli_pieni1;
            resources.ApplyResources(this.Kortti_FC, "Kortti_FC");
            this.Kortti_FC.Name = "Kortti_FC";
            this.Kortti_FC.TabStop = false;
            // 
            // Kortti_Nimi
            // 
            this.Kortti_Nimi.BackColor = System.Drawing.SystemColors.Window;
            this.Kortti_Nimi.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.Kortti_Nimi, "Kortti_Nimi");
            this.Kortti_Nimi.Name = "Kortti_Nimi";
            this.Kortti_Nimi.ReadOnly = true;
            // 
            // Kortti_NPSD
            // 
            this.Kortti_NPSD.BackColor = System.Drawing.SystemColors.Window;
            this.Kortti_NPSD.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.Kortti_NPSD, "Kortti_NPSD");
            this.Kortti_NPSD.Name = "Kortti_NPSD";
            this.Kortti_NPSD.ReadOnly = true;
            // 
            // Kortti_NPSD_Ots
            // 
            this.Kortti_NPSD_Ots.BackColor = System.Drawing.SystemColors.Window;
            this.Kortti_NPSD_Ots.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.Kortti_NPSD_Ots, "Kortti_NPSD_Ots");
            this.Kortti_NPSD_Ots.Name = "Kortti_NPSD_Ots";
            this.Kortti_NPSD_Ots.ReadOnly = true;
            // 
            // Kortti_Tilastorivi
            // 
            this.Kortti_Tilastorivi.BackColor = System.Drawing.SystemColors.Window;
            this.Kortti_Tilastorivi.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.Kortti_Tilastorivi, "Kortti_Tilastorivi");
            this.Kortti_Tilastorivi.Name = "Kortti_Tilastorivi";
            this.Kortti_Tilastorivi.ReadOnly = true;
            // 
            // Kortti_D
            // 
            this.Kortti_D.BackColor = System.Drawing.SystemColors.Window;
            this.Kortti_D.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.Kortti_D, "Kortti_D");
            this.Kortti_D.Name = "Kortti_D";
            this.Kortti_D.ReadOnly = true;
            // 
            // Kortti_OEotsikko
            // 
            this.Kortti_OEotsikko.BackColor = System.Drawing.SystemColors.Window;
            this.Kortti_OEotsikko.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.Kortti_OEotsikko, "Kortti_OEotsikko");
            this.Kortti_OEotsikko.Name = "Kortti_OEotsikko";
            this.Kortti_OEotsikko.ReadOnly = true;
            // 
            // Kortti_PassPlus
            // 
            this.Kortti_PassPlus.BackColor = System.Drawing.SystemColors.Window;
            this.Kortti_PassPlus.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.Kortti_PassPlus, "Kortti_PassPlus");
            this.Kortti_PassPlus.Name = "Kortti_PassPlus";
            this.Kortti_PassPlus.ReadOnly = true;
            // 
            // Kortti_Ruudukko_yla
            // 
            this.Kortti_Ruudukko_yla.BackColor = System.Drawing.SystemColors.Window;
            this.Kortti_Ruudukko_yla.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.Kortti_Ruudukko_yla, "Kortti_Ruudukko_yla");
            this.Kortti_Ruudukko_yla.Name = "Kortti_Ruudukko_yla";
            this.Kortti_Ruudukko_yla.ReadOnly = true;
            // 
            // Kortti_PASSotsikko
            // 
            this.Kortti_PASSotsikko.BackColor = System.Drawing.SystemColors.Window;
            this.Kortti_PASSotsikko.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.Kortti_PASSotsikko, "Kortti_PASSotsikko");
            this.Kortti_PASSotsikko.Name = "Kortti_PASSotsikko";
            this.Kortti_PASSotsikko.ReadOnly = true;
            // 
            // Kortti_ASotsikko
            // 
            this.Kortti_ASotsikko.BackColor = System.Drawing.SystemColors.Window;
            this.Kortti_ASotsikko.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.Kortti_ASotsikko, "Kortti_ASotsikko");
            this.Kortti_ASotsikko.Name = "Kortti_ASotsikko";
            this.Kortti_ASotsikko.ReadOnly = true;
            // 
            // Kortti_AS
            // 
            this.Kortti_AS.BackColor = System.Drawing.SystemColors.Window;
            this.Kortti_AS.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.Kortti_AS, "Kortti_AS");
            this.Kortti_AS.Name = "Kortti_AS";
            this.Kortti_AS.ReadOnly = true;
            // 
            // Kortti_OE
            // 
            this.Kortti_OE.BackColor = System.Drawing.SystemColors.Window;
            this.Kortti_OE.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.Kortti_OE, "Kortti_OE");
            this.Kortti_OE.Name = "Kortti_OE";
            this.Kortti_OE.ReadOnly = true;
            // 
            // Kortti_Ruudukko_vasen
            // 
            this.Kortti_Ruudukko_vasen.BackColor = System.Drawing.SystemColors.Window;
            this.Kortti_Ruudukko_vasen.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.Kortti_Ruudukko_vasen, "Kortti_Ruudukko_vasen");
            this.Kortti_Ruudukko_vasen.Name = "Kortti_Ruudukko_vasen";
            this.Kortti_Ruudukko_vasen.ReadOnly = true;
            // 
            // Kortti_MIMA
            // 
            this.Kortti_MIMA.BackColor = System.Drawing.SystemColors.Window;
            this.Kortti_MIMA.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.Kortti_MIMA, "Kortti_MIMA");
            this.Kortti_MIMA.Name = "Kortti_MIMA";
            this.Kortti_MIMA.ReadOnly = true;
            // 
            // Kortti_Ruudukko
            // 
            this.Kortti_Ruudukko.BackColor = System.Drawing.SystemColors.Window;
            this.Kortti_Ruudukko.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.Kortti_Ruudukko, "Kortti_Ruudukko");
            this.Kortti_Ruudukko.Name = "Kortti_Ruudukko";
            this.Kortti_Ruudukko.ReadOnly = true;
            // 
            // Kortti_MIMAotsikko
            // 
            this.Kortti_MIMAotsikko.BackColor = System.Drawing.SystemColors.Window;
            this.Kortti_MIMAotsikko.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.Kortti_MIMAotsikko, "Kortti_MIMAotsikko");
            this.Kortti_MIMAotsikko.Name = "Kortti_MIMAotsikko";
            this.Kortti_MIMAotsikko.ReadOnly = true;
            // 
            // Kortti_B
            // 
            this.Kortti_B.BackColor = System.Drawing.SystemColors.Window;
            this.Kortti_B.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.Kortti_B, "Kortti_B");
            this.Kortti_B.Name = "Kortti_B";
            this.Kortti_B.ReadOnly = true;
            // 
            // Kortti_C
            // 
            this.Kortti_C.BackColor = System.Drawing.SystemColors.Window;
            this.Kortti_C.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.Kortti_C, "Kortti_C");
            this.Kortti_C.Name = "Kortti_C";
            this.Kortti_C.ReadOnly = true;
            // 
            // Kortti_PASS
            // 
            this.Kortti_PASS.BackColor = System.Drawing.SystemColors.Window;
            this.Kortti_PASS.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.Kortti_PASS, "Kortti_PASS");
            this.Kortti_PASS.Name = "Kortti_PASS";
            this.Kortti_PASS.ReadOnly = true;
            // 
            // Lopeta
            // 
            resources.ApplyResources(this.Lopeta, "Lopeta");
            this.Lopeta.Name = "Lopeta";
            this.Lopeta.UseVisualStyleBackColor = true;
            // 
            // KorttiJaArvot
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.Arvolaatikko);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.Lopeta);
            this.Controls.Add(this.Korttitausta);
            this.MaximizeBox = false;
            this.Name = "KorttiJaArvot";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.Korttitausta.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Kortti_Shadow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Kortti_Tahti)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Kortti_FC)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
