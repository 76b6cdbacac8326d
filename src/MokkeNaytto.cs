/*
 * Shows a goalie's card in a fixed-size dialog. The constructor builds the controls through
 * InitializeComponent, then, if a goalie is given, fills the card panel's text boxes from its
 * fields and hides the card parts a goalie card does not use. The card panel starts hidden, so
 * with a null goalie only the value box and the OK button appear. OK closes the form.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Yleisfunktiot;


namespace Peli
{
    public class MokkeNaytto : Form
    {
        ///    Funktio: MokkeNaytto
        ///    
        ///    Kuvaus: Maalivahdin kortin näyttö
        ///    
        ///    Syöttöparametrit: 
        ///    
        ///    <Goalie>     Maalivahti     Maalivahdin tiedot, jotka näytetään 
        ///    
        ///    Tulostusparametrit: ei


        private System.ComponentModel.IContainer components;
        private Panel Korttitausta;
        private RichTextBox Kortti_S;
        private RichTextBox Kortti_Pelipaikka;
        private RichTextBox Kortti_Arvorivi;
        private RichTextBox Kortti_I;
        private RichTextBox Kortti_A;
        private PictureBox Kortti_Shadow;
        private PictureBox Kortti_FC;
        private RichTextBox Kortti_Nimi;
        private RichTextBox Kortti_NPSD;
        private RichTextBox Kortti_NPSD_Ots;
        private RichTextBox Kortti_Tilastorivi;
        private RichTextBox Kortti_D;
        private RichTextBox Kortti_OEotsikko;
        private RichTextBox Kortti_PassPlus;
        private RichTextBox Kortti_Ruudukko_yla;
        private RichTextBox Kortti_PASSotsikko;
        private RichTextBox Kortti_ASotsikko;
        private RichTextBox Kortti_AS;
        private RichTextBox Kortti_OE;
        private RichTextBox Kortti_Ruudukko_vasen;
        private RichTextBox Kortti_MIMA;
        private RichTextBox Kortti_Ruudukko;
        private RichTextBox Kortti_MIMAotsikko;
        private RichTextBox Kortti_B;
        private PictureBox Kortti_Tahti;
        private RichTextBox Kortti_C;
        private RichTextBox Kortti_PASS;
        private TextBox Arvolaatikko;
        private Button OK_nappi;

        /// <summary>
        /// InitializeComponent must run first, because every control field stays null until it
        /// creates them.
        /// </summary>
        public MokkeNaytto(Yleisfunktiot.Goalie Maalivahti)
        {
            this.InitializeComponent();
            // The handler is attached here rather than in InitializeComponent. With ControlBox
            // turned off, this button is the visible way to close the form.
            this.OK_nappi.Click += new EventHandler(this.OK_nappi_Click);
            if ((Maalivahti != null))
            {
                this.Korttitausta.Visible = true;
                this.Kortti_PASSotsikko.Text = "RBND";
                // Replaces the designer's headings. The leading empty line matches the empty first
                // line written to Kortti_MIMA below, so headings and codes stay on the same rows.
                this.Kortti_MIMAotsikko.Lines = new string[] { "", "AS", "MC", "GM" };
                this.Kortti_PASSotsikko.Text = "RBND";
                // The text is three lines in a monospaced font: the season heading, the column
                // titles, and the values. PadLeft right-aligns the values to widths 5, 5, 4, 5 and
                // 4, so for example Mins "812" becomes "  812". PadLeft never shortens a value, so
                // a longer one pushes the later columns right.
                this.Kortti_Tilastorivi.Text = "             " + Yleisfunktiot.KausiVuosi.Vuosi1S() +
                    " AHF " + Yleisfunktiot.KausiVuosi.Vuosi2S() + Environment.NewLine 
                    + "  MIN  SHOTS  GOALS  SAVE %  GAA" + Environment.NewLine + 
                    Maalivahti.Mins.PadLeft(5) + "  " + Maalivahti.Shots.PadLeft(5)
                    + "  " + Maalivahti.Goals.PadLeft(4) + "   " + Maalivahti.SVPC.PadLeft(5) 
                    + "  " + Maalivahti.AVG.PadLeft(4);

                this.Kortti_Tahti.Visible = false;
                this.Kortti_Nimi.Text = Maalivahti.FirstName + " " + Maalivahti.LastName;
                this.Kortti_Nimi.BringToFront();

                this.Kortti_Arvorivi.Text = "IR% " + Maalivahti.IRPC;
                this.Kortti_ASotsikko.Visible = false;
                this.Kortti_AS.Text = "";
                this.Kortti_C.Visible = false;
                this.Kortti_D.Visible = false;
                this.Kortti_MIMA.Text = Environment.NewLine + Maalivahti.ASkoodi + Environment.NewLine + 
                    Maalivahti.MCkoodi + Environment.NewLine + Maalivahti.GMkoodi;
                this.Kortti_B.Visible = false;
                this.Kortti_FC.Visible = false;
                this.Kortti_NPSD.Text = "";
                this.Kortti_NPSD_Ots.Visible = false;
                // Lines takes string arrays, one element per displayed row. The grid sits beside
                // the fixed row labels 2 to 12.
                this.Kortti_OE.Lines = Maalivahti.OE;
                this.Kortti_Ruudukko.Lines = Maalivahti.Kortti;
                // Builds two numbered lists. Rows 1-5 take RBND indexes 0-4, followed by a bare
                // "6-" row, then a ROLL heading and rows 1-6 from ROLL indexes 0-5. RBND therefore
                // needs at least five entries and ROLL at least six.
                this.Kortti_PASS.Text = "1-" + Maalivahti.RBND[0].ToString() + Environment.NewLine + 
                    "2-" + Maalivahti.RBND[1].ToString() + Environment.NewLine + "3-" 
                    + Maalivahti.RBND[2].ToString() + Environment.NewLine + "4-" +
                    Maalivahti.RBND[3].ToString() + Environment.NewLine + "5-" + 
                    Maalivahti.RBND[4].ToString() + Environment.NewLine + "6-" + Environment.NewLine +
                    "ROLL" + Environment.NewLine + "1-" + Maalivahti.ROLL[0].ToString() + Environment.NewLine + 
                    "2-" + Maalivahti.ROLL[1].ToString() + Environment.NewLine + "3-" + Maalivahti.ROLL[2].ToString() + 
                    Environment.NewLine + "4-" + Maalivahti.ROLL[3].ToString() + Environment.NewLine + "5-" + 
                    Maalivahti.ROLL[4].ToString() + Environment.NewLine + "6-" + Maalivahti.ROLL[5].ToString();
                this.Kortti_I.Visible = false;
                this.Kortti_A.Visible = false;
                this.Kortti_Shadow.Visible = true;
                this.Kortti_Shadow.Visible = false;
                this.Kortti_Pelipaikka.Text = "";
                this.Kortti_PassPlus.Visible = false;
                this.Kortti_S.Visible = false;
            }
            // With focus on OK, Enter or Space closes the dialog without the mouse.
            this.OK_nappi.Select();
            this.OK_nappi.Focus();

        }

        private void OK_nappi_Click(object sender, System.EventArgs e)
        {
            // Close ends the dialog; under Mono, Dispose would leave the calling window disabled.
            this.Close();
        }

        /// <summary>
        /// Frees the designer container only on an explicit dispose, then lets Form release the
        /// controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if ((disposing && this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the controls, nests the card controls in Korttitausta and gives them fixed
        /// positions and fonts. Layout is suspended, and the picture boxes stay in BeginInit, until
        /// every property is set.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MokkeNaytto));
            this.Korttitausta = new Panel();
            this.Kortti_S = new RichTextBox();
            this.Kortti_Pelipaikka = new RichTextBox();
            this.Kortti_Arvorivi = new RichTextBox();
            this.Kortti_I = new RichTextBox();
            this.Kortti_A = new RichTextBox();
            this.Kortti_Shadow = new PictureBox();
            this.Kortti_FC = new PictureBox();
            this.Kortti_Nimi = new RichTextBox();
            this.Kortti_NPSD = new RichTextBox();
            this.Kortti_NPSD_Ots = new RichTextBox();
            this.Kortti_Tilastorivi = new RichTextBox();
            this.Kortti_D = new RichTextBox();
            this.Kortti_OEotsikko = new RichTextBox();
            this.Kortti_PassPlus = new RichTextBox();
            this.Kortti_Ruudukko_yla = new RichTextBox();
            this.Kortti_PASSotsikko = new RichTextBox();
            this.Kortti_ASotsikko = new RichTextBox();
            this.Kortti_AS = new RichTextBox();
            this.Kortti_OE = new RichTextBox();
            this.Kortti_Ruudukko_vasen = new RichTextBox();
            this.Kortti_MIMA = new RichTextBox();
            this.Kortti_Ruudukko = new RichTextBox();
            this.Kortti_MIMAotsikko = new RichTextBox();
            this.Kortti_B = new RichTextBox();
            this.Kortti_Tahti = new PictureBox();
            this.Kortti_C = new RichTextBox();
            this.Kortti_PASS = new RichTextBox();
            this.Arvolaatikko = new TextBox();
            this.OK_nappi = new Button();
            this.Korttitausta.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Kortti_Shadow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Kortti_FC)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Kortti_Tahti)).BeginInit();
            this.SuspendLayout();
            // 
            // Korttitausta
            // 
            this.Korttitausta.BackColor = SystemColors.Window;
            this.Korttitausta.BorderStyle = BorderStyle.Fixed3D;
            this.Korttitausta.Controls.Add(this.Kortti_S);
            this.Korttitausta.Controls.Add(this.Kortti_Pelipaikka);
            this.Korttitausta.Controls.Add(this.Kortti_Arvorivi);
            this.Korttitausta.Controls.Add(this.Kortti_I);
            this.Korttitausta.Controls.Add(this.Kortti_A);
            this.Korttitausta.Controls.Add(this.Kortti_Shadow);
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
            this.Korttitausta.Controls.Add(this.Kortti_Tahti);
            this.Korttitausta.Controls.Add(this.Kortti_C);
            this.Korttitausta.Controls.Add(this.Kortti_PASS);
            this.Korttitausta.ForeColor = Color.Black;
            this.Korttitausta.Location = new Point(11, 60);
            this.Korttitausta.Name = "Korttitausta";
            this.Korttitausta.Size = new Size(275, 381);
            this.Korttitausta.TabIndex = 68;
            this.Korttitausta.Visible = false;
            // 
            // Kortti_S
            // 
            this.Kortti_S.BackColor = SystemColors.Window;
            this.Kortti_S.BorderStyle = BorderStyle.None;
            this.Kortti_S.Font = new Font("Arial Black", 24F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.Kortti_S.Location = new Point(123, 282);
            this.Kortti_S.Name = "Kortti_S";
            this.Kortti_S.ReadOnly = true;
            this.Kortti_S.ScrollBars = RichTextBoxScrollBars.None;
            this.Kortti_S.Size = new Size(23, 39);
            this.Kortti_S.TabIndex = 80;
            this.Kortti_S.Text = "S";
            // 
            // Kortti_Pelipaikka
            // 
            this.Kortti_Pelipaikka.BackColor = SystemColors.Window;
            this.Kortti_Pelipaikka.BorderStyle = BorderStyle.None;
            this.Kortti_Pelipaikka.Font = new Font("Courier New", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.Kortti_Pelipaikka.Location = new Point(150, 65);
            this.Kortti_Pelipaikka.Name = "Kortti_Pelipaikka";
            this.Kortti_Pelipaikka.ReadOnly = true;
            this.Kortti_Pelipaikka.ScrollBars = RichTextBoxScrollBars.None;
            this.Kortti_Pelipaikka.Size = new Size(50, 18);
            this.Kortti_Pelipaikka.TabIndex = 79;
            this.Kortti_Pelipaikka.Text = "";
            // 
            // Kortti_Arvorivi
            // 
            this.Kortti_Arvorivi.BackColor = SystemColors.Window;
            this.Kortti_Arvorivi.BorderStyle = BorderStyle.None;
            this.Kortti_Arvorivi.Font = new Font("Courier New", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.Kortti_Arvorivi.Location = new Point(-1, 13);
            this.Kortti_Arvorivi.Name = "Kortti_Arvorivi";
            this.Kortti_Arvorivi.ReadOnly = true;
            this.Kortti_Arvorivi.ScrollBars = RichTextBoxScrollBars.None;
            this.Kortti_Arvorivi.Size = new Size(241, 18);
            this.Kortti_Arvorivi.TabIndex = 70;
            this.Kortti_Arvorivi.Text = "";
            // 
            // Kortti_I
            // 
            this.Kortti_I.BackColor = SystemColors.Window;
            this.Kortti_I.BorderStyle = BorderStyle.None;
            this.Kortti_I.Font = new Font("Arial", 48F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.Kortti_I.Location = new Point(200, 19);
            this.Kortti_I.Multiline = false;
            this.Kortti_I.Name = "Kortti_I";
            this.Kortti_I.ReadOnly = true;
            this.Kortti_I.ScrollBars = RichTextBoxScrollBars.None;
            this.Kortti_I.Size = new Size(41, 65);
            this.Kortti_I.TabIndex = 78;
            this.Kortti_I.Text = "II";
            // 
            // Kortti_A
            // 
            this.Kortti_A.BackColor = SystemColors.Window;
            this.Kortti_A.BorderStyle = BorderStyle.None;
            this.Kortti_A.Font = new Font("Arial Black", 26.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.Kortti_A.Location = new Point(144, 19);
            this.Kortti_A.Multiline = false;
            this.Kortti_A.Name = "Kortti_A";
            this.Kortti_A.ReadOnly = true;
            this.Kortti_A.ScrollBars = RichTextBoxScrollBars.None;
            this.Kortti_A.Size = new Size(56, 46);
            this.Kortti_A.TabIndex = 77;
            this.Kortti_A.Text = "AA";
            // 
            // Kortti_Shadow
            // 
            this.Kortti_Shadow.BackColor = SystemColors.Window;
            this.Kortti_Shadow.Image = Properties.Resources.Pallo_pieni;
            this.Kortti_Shadow.Location = new Point(191, 317);
            this.Kortti_Shadow.Name = "Kortti_Shadow";
            this.Kortti_Shadow.Size = new Size(32, 33);
            this.Kortti_Shadow.TabIndex = 75;
            this.Kortti_Shadow.TabStop = false;
            // 
            // Kortti_FC
            // 
            this.Kortti_FC.BackColor = Color.Transparent;
            this.Kortti_FC.Image = Properties.Resources.Nuoli_pieni1;
            this.Kortti_FC.Location = new Point(121, 31);
            this.Kortti_FC.Name = "Kortti_FC";
            this.Kortti_FC.Size = new Size(23, 61);
            this.Kortti_FC.TabIndex = 68;
            this.Kortti_FC.TabStop = false;
            // 
            // Kortti_Nimi
            // 
            this.Kortti_Nimi.BackColor = SystemColors.Window;
            this.Kortti_Nimi.BorderStyle = BorderStyle.None;
            this.Kortti_Nimi.Font = new Font("Courier New", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.Kortti_Nimi.Location = new Point(-1, -2);
            this.Kortti_Nimi.Name = "Kortti_Nimi";
            this.Kortti_Nimi.ReadOnly = true;
            this.Kortti_Nimi.ScrollBars = RichTextBoxScrollBars.None;
            this.Kortti_Nimi.Size = new Size(242, 15);
            this.Kortti_Nimi.TabIndex = 72;
            this.Kortti_Nimi.Text = "";
            // 
            // Kortti_NPSD
            // 
            this.Kortti_NPSD.BackColor = SystemColors.Window;
            this.Kortti_NPSD.BorderStyle = BorderStyle.None;
            this.Kortti_NPSD.Font = new Font("Courier New", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.Kortti_NPSD.Location = new Point(17, 31);
            this.Kortti_NPSD.Name = "Kortti_NPSD";
            this.Kortti_NPSD.ReadOnly = true;
            this.Kortti_NPSD.ScrollBars = RichTextBoxScrollBars.None;
            this.Kortti_NPSD.Size = new Size(60, 60);
            this.Kortti_NPSD.TabIndex = 69;
            this.Kortti_NPSD.Text = "";
            // 
            // Kortti_NPSD_Ots
            // 
            this.Kortti_NPSD_Ots.BackColor = SystemColors.Window;
            this.Kortti_NPSD_Ots.BorderStyle = BorderStyle.None;
            this.Kortti_NPSD_Ots.Font = new Font("Courier New", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.Kortti_NPSD_Ots.Location = new Point(0, 31);
            this.Kortti_NPSD_Ots.Name = "Kortti_NPSD_Ots";
            this.Kortti_NPSD_Ots.ReadOnly = true;
            this.Kortti_NPSD_Ots.ScrollBars = RichTextBoxScrollBars.None;
            this.Kortti_NPSD_Ots.Size = new Size(17, 60);
            this.Kortti_NPSD_Ots.TabIndex = 68;
            this.Kortti_NPSD_Ots.Text = "N\nP\nD\nS";
            // 
            // Kortti_Tilastorivi
            // 
            this.Kortti_Tilastorivi.BackColor = SystemColors.Window;
            this.Kortti_Tilastorivi.BorderStyle = BorderStyle.None;
            this.Kortti_Tilastorivi.Font = new Font("Courier New", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.Kortti_Tilastorivi.Location = new Point(-1, 334);
            this.Kortti_Tilastorivi.Name = "Kortti_Tilastorivi";
            this.Kortti_Tilastorivi.ReadOnly = true;
            this.Kortti_Tilastorivi.ScrollBars = RichTextBoxScrollBars.None;
            this.Kortti_Tilastorivi.Size = new Size(241, 45);
            this.Kortti_Tilastorivi.TabIndex = 67;
            this.Kortti_Tilastorivi.Text = "";
            // 
            // Kortti_D
            // 
            this.Kortti_D.BackColor = SystemColors.Window;
            this.Kortti_D.BorderStyle = BorderStyle.None;
            this.Kortti_D.Font = new Font("Arial Black", 40F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.Kortti_D.Location = new Point(147, 274);
            this.Kortti_D.Name = "Kortti_D";
            this.Kortti_D.ReadOnly = true;
            this.Kortti_D.ScrollBars = RichTextBoxScrollBars.None;
            this.Kortti_D.Size = new Size(42, 60);
            this.Kortti_D.TabIndex = 66;
            this.Kortti_D.Text = "2";
            // 
            // Kortti_OEotsikko
            // 
            this.Kortti_OEotsikko.BackColor = SystemColors.Window;
            this.Kortti_OEotsikko.BorderStyle = BorderStyle.None;
            this.Kortti_OEotsikko.Font = new Font("Courier New", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.Kortti_OEotsikko.Location = new Point(0, 91);
            this.Kortti_OEotsikko.Name = "Kortti_OEotsikko";
            this.Kortti_OEotsikko.ReadOnly = true;
            this.Kortti_OEotsikko.ScrollBars = RichTextBoxScrollBars.None;
            this.Kortti_OEotsikko.Size = new Size(43, 17);
            this.Kortti_OEotsikko.TabIndex = 57;
            this.Kortti_OEotsikko.Text = "OE";
            // 
            // Kortti_PassPlus
            // 
            this.Kortti_PassPlus.BackColor = SystemColors.Window;
            this.Kortti_PassPlus.BorderStyle = BorderStyle.None;
            this.Kortti_PassPlus.Font = new Font("Courier New", 9F, ((FontStyle)((FontStyle.Bold | FontStyle.Italic))), GraphicsUnit.Point, ((byte)(0)));
            this.Kortti_PassPlus.Location = new Point(77, 305);
            this.Kortti_PassPlus.Name = "Kortti_PassPlus";
            this.Kortti_PassPlus.ReadOnly = true;
            this.Kortti_PassPlus.ScrollBars = RichTextBoxScrollBars.None;
            this.Kortti_PassPlus.Size = new Size(44, 29);
            this.Kortti_PassPlus.TabIndex = 64;
            this.Kortti_PassPlus.Text = "PASS";
            // 
            // Kortti_Ruudukko_yla
            // 
            this.Kortti_Ruudukko_yla.BackColor = SystemColors.Window;
            this.Kortti_Ruudukko_yla.BorderStyle = BorderStyle.None;
            this.Kortti_Ruudukko_yla.Font = new Font("Courier New", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.Kortti_Ruudukko_yla.Location = new Point(43, 91);
            this.Kortti_Ruudukko_yla.Name = "Kortti_Ruudukko_yla";
            this.Kortti_Ruudukko_yla.ReadOnly = true;
            this.Kortti_Ruudukko_yla.ScrollBars = RichTextBoxScrollBars.None;
            this.Kortti_Ruudukko_yla.Size = new Size(165, 17);
            this.Kortti_Ruudukko_yla.TabIndex = 58;
            this.Kortti_Ruudukko_yla.Text = " 1   2   3   4   5   6 ";
            // 
            // Kortti_PASSotsikko
            // 
            this.Kortti_PASSotsikko.BackColor = SystemColors.Window;
            this.Kortti_PASSotsikko.BorderStyle = BorderStyle.None;
            this.Kortti_PASSotsikko.Font = new Font("Courier New", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.Kortti_PASSotsikko.Location = new Point(222, 91);
            this.Kortti_PASSotsikko.Name = "Kortti_PASSotsikko";
            this.Kortti_PASSotsikko.ReadOnly = true;
            this.Kortti_PASSotsikko.ScrollBars = RichTextBoxScrollBars.None;
            this.Kortti_PASSotsikko.Size = new Size(34, 17);
            this.Kortti_PASSotsikko.TabIndex = 59;
            this.Kortti_PASSotsikko.Text = "PASS";
            // 
            // Kortti_ASotsikko
            // 
            this.Kortti_ASotsikko.BackColor = SystemColors.Window;
            this.Kortti_ASotsikko.BorderStyle = BorderStyle.None;
            this.Kortti_ASotsikko.Font = new Font("Courier New", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.Kortti_ASotsikko.Location = new Point(77, 274);
            this.Kortti_ASotsikko.Name = "Kortti_ASotsikko";
            this.Kortti_ASotsikko.ReadOnly = true;
            this.Kortti_ASotsikko.ScrollBars = RichTextBoxScrollBars.None;
            this.Kortti_ASotsikko.Size = new Size(19, 31);
            this.Kortti_ASotsikko.TabIndex = 62;
            this.Kortti_ASotsikko.Text = "AS";
            // 
            // Kortti_AS
            // 
            this.Kortti_AS.BackColor = SystemColors.Window;
            this.Kortti_AS.BorderStyle = BorderStyle.None;
            this.Kortti_AS.Font = new Font("Courier New", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.Kortti_AS.Location = new Point(96, 274);
            this.Kortti_AS.Name = "Kortti_AS";
            this.Kortti_AS.ReadOnly = true;
            this.Kortti_AS.ScrollBars = RichTextBoxScrollBars.None;
            this.Kortti_AS.Size = new Size(25, 31);
            this.Kortti_AS.TabIndex = 63;
            this.Kortti_AS.Text = "";
            // 
            // Kortti_OE
            // 
            this.Kortti_OE.BackColor = SystemColors.Window;
            this.Kortti_OE.BorderStyle = BorderStyle.None;
            this.Kortti_OE.Font = new Font("Courier New", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.Kortti_OE.Location = new Point(0, 108);
            this.Kortti_OE.Name = "Kortti_OE";
            this.Kortti_OE.ReadOnly = true;
            this.Kortti_OE.ScrollBars = RichTextBoxScrollBars.None;
            this.Kortti_OE.Size = new Size(23, 166);
            this.Kortti_OE.TabIndex = 54;
            this.Kortti_OE.Text = "";
            // 
            // Kortti_Ruudukko_vasen
            // 
            this.Kortti_Ruudukko_vasen.BackColor = SystemColors.Window;
            this.Kortti_Ruudukko_vasen.BorderStyle = BorderStyle.None;
            this.Kortti_Ruudukko_vasen.Font = new Font("Courier New", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.Kortti_Ruudukko_vasen.Location = new Point(23, 108);
            this.Kortti_Ruudukko_vasen.Name = "Kortti_Ruudukko_vasen";
            this.Kortti_Ruudukko_vasen.ReadOnly = true;
            this.Kortti_Ruudukko_vasen.ScrollBars = RichTextBoxScrollBars.None;
            this.Kortti_Ruudukko_vasen.Size = new Size(20, 166);
            this.Kortti_Ruudukko_vasen.TabIndex = 55;
            this.Kortti_Ruudukko_vasen.Text = " 2\n 3\n 4\n 5\n 6\n 7\n 8\n 9\n10\n11\n12";
            // 
            // Kortti_MIMA
            // 
            this.Kortti_MIMA.BackColor = SystemColors.Window;
            this.Kortti_MIMA.BorderStyle = BorderStyle.None;
            this.Kortti_MIMA.Font = new Font("Courier New", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.Kortti_MIMA.Location = new Point(23, 274);
            this.Kortti_MIMA.Name = "Kortti_MIMA";
            this.Kortti_MIMA.ReadOnly = true;
            this.Kortti_MIMA.ScrollBars = RichTextBoxScrollBars.None;
            this.Kortti_MIMA.Size = new Size(54, 60);
            this.Kortti_MIMA.TabIndex = 61;
            this.Kortti_MIMA.Text = "";
            // 
            // Kortti_Ruudukko
            // 
            this.Kortti_Ruudukko.BackColor = SystemColors.Window;
            this.Kortti_Ruudukko.BorderStyle = BorderStyle.None;
            this.Kortti_Ruudukko.Font = new Font("Courier New", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.Kortti_Ruudukko.Location = new Point(43, 108);
            this.Kortti_Ruudukko.Name = "Kortti_Ruudukko";
            this.Kortti_Ruudukko.ReadOnly = true;
            this.Kortti_Ruudukko.ScrollBars = RichTextBoxScrollBars.None;
            this.Kortti_Ruudukko.Size = new Size(178, 166);
            this.Kortti_Ruudukko.TabIndex = 53;
            this.Kortti_Ruudukko.Text = "";
            // 
            // Kortti_MIMAotsikko
            // 
            this.Kortti_MIMAotsikko.BackColor = SystemColors.Window;
            this.Kortti_MIMAotsikko.BorderStyle = BorderStyle.None;
            this.Kortti_MIMAotsikko.Font = new Font("Courier New", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.Kortti_MIMAotsikko.Location = new Point(0, 274);
            this.Kortti_MIMAotsikko.Name = "Kortti_MIMAotsikko";
            this.Kortti_MIMAotsikko.ReadOnly = true;
            this.Kortti_MIMAotsikko.ScrollBars = RichTextBoxScrollBars.None;
            this.Kortti_MIMAotsikko.Size = new Size(23, 60);
            this.Kortti_MIMAotsikko.TabIndex = 60;
            this.Kortti_MIMAotsikko.Text = "MI\nMA\nGM\nMC";
            // 
            // Kortti_B
            // 
            this.Kortti_B.BackColor = SystemColors.Window;
            this.Kortti_B.BorderStyle = BorderStyle.None;
            this.Kortti_B.Font = new Font("Arial Narrow", 51.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.Kortti_B.Location = new Point(77, 19);
            this.Kortti_B.Name = "Kortti_B";
            this.Kortti_B.ReadOnly = true;
            this.Kortti_B.ScrollBars = RichTextBoxScrollBars.None;
            this.Kortti_B.Size = new Size(44, 72);
            this.Kortti_B.TabIndex = 76;
            this.Kortti_B.Text = "B";
            // 
            // Kortti_Tahti
            // 
            this.Kortti_Tahti.BackColor = SystemColors.Window;
            this.Kortti_Tahti.Image = Properties.Resources.Tahti_pieni;
            this.Kortti_Tahti.Location = new Point(191, 287);
            this.Kortti_Tahti.Name = "Kortti_Tahti";
            this.Kortti_Tahti.Size = new Size(32, 33);
            this.Kortti_Tahti.TabIndex = 68;
            this.Kortti_Tahti.TabStop = false;
            // 
            // Kortti_C
            // 
            this.Kortti_C.BackColor = SystemColors.Window;
            this.Kortti_C.BorderStyle = BorderStyle.None;
            this.Kortti_C.Font = new Font("Arial Black", 30F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.Kortti_C.Location = new Point(192, 287);
            this.Kortti_C.Name = "Kortti_C";
            this.Kortti_C.ReadOnly = true;
            this.Kortti_C.ScrollBars = RichTextBoxScrollBars.None;
            this.Kortti_C.Size = new Size(29, 47);
            this.Kortti_C.TabIndex = 74;
            this.Kortti_C.Text = "2";
            // 
            // Kortti_PASS
            // 
            this.Kortti_PASS.BackColor = SystemColors.Window;
            this.Kortti_PASS.BorderStyle = BorderStyle.None;
            this.Kortti_PASS.Font = new Font("Courier New", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.Kortti_PASS.Location = new Point(222, 108);
            this.Kortti_PASS.Name = "Kortti_PASS";
            this.Kortti_PASS.ReadOnly = true;
            this.Kortti_PASS.ScrollBars = RichTextBoxScrollBars.None;
            this.Kortti_PASS.Size = new Size(34, 197);
            this.Kortti_PASS.TabIndex = 56;
            this.Kortti_PASS.Text = "";
            // 
            // Arvolaatikko
            // 
            this.Arvolaatikko.BackColor = SystemColors.GradientInactiveCaption;
            this.Arvolaatikko.BorderStyle = BorderStyle.None;
            this.Arvolaatikko.Font = new Font("Courier New", 9F);
            this.Arvolaatikko.Location = new Point(11, 11);
            this.Arvolaatikko.Multiline = true;
            this.Arvolaatikko.Name = "Arvolaatikko";
            this.Arvolaatikko.Size = new Size(411, 43);
            this.Arvolaatikko.TabIndex = 87;
            // 
            // OK_nappi
            // 
            this.OK_nappi.FlatStyle = FlatStyle.System;
            this.OK_nappi.Font = new Font("Microsoft Sans Serif", 18F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.OK_nappi.Location = new Point(292, 60);
            this.OK_nappi.Name = "OK_nappi";
            this.OK_nappi.Size = new Size(160, 381);
            this.OK_nappi.TabIndex = 88;
            this.OK_nappi.Text = "OK";
            this.OK_nappi.UseVisualStyleBackColor = true;
            // 
            // MokkeNaytto
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = SystemColors.GradientInactiveCaption;
            this.ClientSize = new Size(464, 441);
            this.ControlBox = false;
            this.Controls.Add(this.OK_nappi);
            this.Controls.Add(this.Arvolaatikko);
            this.Controls.Add(this.Korttitausta);
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.MaximumSize = new Size(480, 480);
            this.MinimumSize = new Size(480, 480);
            this.Name = "MokkeNaytto";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Maalivahti";
            this.Korttitausta.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Kortti_Shadow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Kortti_FC)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Kortti_Tahti)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
