/*
 * Builds the match window's controls in code. InitializeComponent creates every control, then sets
 * each one's position, size and fixed text and adds it to the form. The controls are the
 * scoreboard, the home and away position rows, the penalty lists, the commentary box, the rule
 * tables, the buttons and a hidden player-card panel. Small helpers keep the repeated setup in one
 * place: Paikkarivi builds a position row, Otsikko a caption label, Naytto a read-only display box
 * and Taulukko a monospaced table. TaulukkoTekstit then fills the tables with text from the rule
 * data in Aloitus, Loukkaantumistarkistus and Penakoodit.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Yleisfunktiot;

namespace Peli
{
	public partial class Peli
	{
		Button Nappi;
		Button Pause;
		Button Jumissa;
		Button TilastoNappi;
		ComboBox LDHmenu;
		ComboBox RDHmenu;
		ComboBox LDVmenu;
		ComboBox RDVmenu;
		TextBox LDHinfo;
		TextBox RDHinfo;
		TextBox LDVinfo;
		TextBox RDVinfo;
		TextBox LDHlisa;
		TextBox RDHlisa;
		TextBox LDVlisa;
		TextBox RDVlisa;
		TextBox LDHlisa2;
		TextBox RDHlisa2;
		TextBox LDVlisa2;
		TextBox RDVlisa2;
		TextBox AikaBox;
		TextBox EraBox;
		TextBox Maalit;
		TextBox Vedot;
		TextBox Vaarat;
		TextBox Pikkuteksti;
		TextBox Sininen;
		TextBox Valkoinen1;
		TextBox Valkoinen2;
		TextBox Punainen;
		RichTextBox Aloitustaulukko;
		RichTextBox Aloitus_yla;
		RichTextBox Aloitus_vasen;
		RichTextBox Injurytaulukko;
		RichTextBox Injurytaulukko_yla;
		RichTextBox Erikoispena;
		RichTextBox Erikoispena_yla;
		RichTextBox Erikoispena_vasen;
		Panel Korttitausta;
		RichTextBox Kortti_S;
		RichTextBox Kortti_Pelipaikka;
		RichTextBox Kortti_Arvorivi;
		RichTextBox Kortti_I;
		RichTextBox Kortti_A;
		PictureBox Kortti_Shadow;
		PictureBox Kortti_FC;
		RichTextBox Kortti_Nimi;
		RichTextBox Kortti_NPSD;
		RichTextBox Kortti_NPSD_Ots;
		RichTextBox Kortti_Tilastorivi;
		RichTextBox Kortti_D;
		RichTextBox Kortti_OEotsikko;
		RichTextBox Kortti_PassPlus;
		RichTextBox Kortti_Ruudukko_yla;
		RichTextBox Kortti_PASSotsikko;
		RichTextBox Kortti_ASotsikko;
		RichTextBox Kortti_AS;
		RichTextBox Kortti_OE;
		RichTextBox Kortti_Ruudukko_vasen;
		RichTextBox Kortti_MIMA;
		RichTextBox Kortti_Ruudukko;
		RichTextBox Kortti_MIMAotsikko;
		RichTextBox Kortti_B;
		PictureBox Kortti_Tahti;
		RichTextBox Kortti_C;
		RichTextBox Kortti_PASS;
		CheckBox NoppienValinta;
		CheckBox GHvaara;
		CheckBox GVvaara;
		NumericUpDown PelinNopeus;
		NumericUpDown IkkunanViive;
		PictureBox LogoH;
		PictureBox LogoV;
		PictureBox ArenaLogoBox;
		BackgroundWorker Back2;
		MaaliIlmoitus Boxi;
		Label KotiOtsikko;
		Label VierasOtsikko;
		Label EraOtsikko;
		Label AikaOtsikko;
		Label VedotOtsikko;
		Label VaaratOtsikko;
		Label NopatOtsikko;
		Label NopeusOtsikko;
		Label ViiveOtsikko;

		/// <summary>Tallennustiedostojen nimen alku (kausikansio, pelityyppi ja joukkueet).</summary>
		string Tiedostonimi;
		/// <summary>Ohjelman (exe-tiedoston) kansio.</summary>
		string path;
		Font AikaFontti;
		/// <summary>Nopat annetaan käsin (NoppienValinta).</summary>
		bool ManipulaatioTosi;
		/// <summary>Peli etenee automaattisesti (Pause-nappi).</summary>
		bool SaaEdetaAutomaattisesti;
		/// <summary>Seuraava maali tuli rangaistuslaukauksesta.</summary>
		bool MaaliOliPSG;
		/// <summary>Peliaikaruutujen lisävärit aina päällä.</summary>
		bool LisaVarit;
		/// <summary>GM-koodi selostusta varten.</summary>
		string GMkooditext = "";

		/// <summary>
		/// Creates every control first, then wraps the image and numeric controls in
		/// BeginInit/EndInit and suspends layout until all of them are configured and added.
		/// </summary>
		private void InitializeComponent()
		{
			this.Nappi = new Button();
			this.Pause = new Button();
			this.Jumissa = new Button();
			this.TilastoNappi = new Button();
			this.Nappi_Tallenna = new Button();
			this.KetjukutsuH = new Button();
			this.KetjukutsuV = new Button();
			this.Ketjunvaihto = new CheckBox();
			this.LWHmenu = new ComboBox();
			this.CHmenu = new ComboBox();
			this.RWHmenu = new ComboBox();
			this.LDHmenu = new ComboBox();
			this.RDHmenu = new ComboBox();
			this.GHmenu = new ComboBox();
			this.LWVmenu = new ComboBox();
			this.CVmenu = new ComboBox();
			this.RWVmenu = new ComboBox();
			this.LDVmenu = new ComboBox();
			this.RDVmenu = new ComboBox();
			this.GVmenu = new ComboBox();
			this.LWHinfo = new TextBox();
			this.CHinfo = new TextBox();
			this.RWHinfo = new TextBox();
			this.LDHinfo = new TextBox();
			this.RDHinfo = new TextBox();
			this.GHinfo = new TextBox();
			this.LWVinfo = new TextBox();
			this.CVinfo = new TextBox();
			this.RWVinfo = new TextBox();
			this.LDVinfo = new TextBox();
			this.RDVinfo = new TextBox();
			this.GVinfo = new TextBox();
			this.LWHlisa = new TextBox();
			this.CHlisa = new TextBox();
			this.RWHlisa = new TextBox();
			this.LDHlisa = new TextBox();
			this.RDHlisa = new TextBox();
			this.GHlisa = new TextBox();
			this.LWVlisa = new TextBox();
			this.CVlisa = new TextBox();
			this.RWVlisa = new TextBox();
			this.LDVlisa = new TextBox();
			this.RDVlisa = new TextBox();
			this.GVlisa = new TextBox();
			this.LWHlisa2 = new TextBox();
			this.CHlisa2 = new TextBox();
			this.RWHlisa2 = new TextBox();
			this.LDHlisa2 = new TextBox();
			this.RDHlisa2 = new TextBox();
			this.GHlisa2 = new TextBox();
			this.LWVlisa2 = new TextBox();
			this.CVlisa2 = new TextBox();
			this.RWVlisa2 = new TextBox();
			this.LDVlisa2 = new TextBox();
			this.RDVlisa2 = new TextBox();
			this.GVlisa2 = new TextBox();
			this.GHvaara = new CheckBox();
			this.GVvaara = new CheckBox();
			this.PenaBoxH = new ListBox();
			this.PenaAikaH = new ListBox();
			this.PenaBoxV = new ListBox();
			this.PenaAikaV = new ListBox();
			this.Selostus = new RichTextBox();
			this.AikaBox = new TextBox();
			this.EraBox = new TextBox();
			this.Maalit = new TextBox();
			this.Vedot = new TextBox();
			this.Vaarat = new TextBox();
			this.Pikkuteksti = new TextBox();
			this.Sininen = new TextBox();
			this.Valkoinen1 = new TextBox();
			this.Valkoinen2 = new TextBox();
			this.Punainen = new TextBox();
			this.Aloitustaulukko = new RichTextBox();
			this.Aloitus_yla = new RichTextBox();
			this.Aloitus_vasen = new RichTextBox();
			this.Injurytaulukko = new RichTextBox();
			this.Injurytaulukko_yla = new RichTextBox();
			this.Erikoispena = new RichTextBox();
			this.Erikoispena_yla = new RichTextBox();
			this.Erikoispena_vasen = new RichTextBox();
			this.NoppienValinta = new CheckBox();
			this.PelinNopeus = new NumericUpDown();
			this.IkkunanViive = new NumericUpDown();
			this.LogoH = new PictureBox();
			this.LogoV = new PictureBox();
			this.ArenaLogoBox = new PictureBox();
			this.Back = new BackgroundWorker();
			this.Back2 = new BackgroundWorker();
			this.Boxi = new MaaliIlmoitus();
			this.KotiOtsikko = new Label();
			this.VierasOtsikko = new Label();
			this.EraOtsikko = new Label();
			this.AikaOtsikko = new Label();
			this.VedotOtsikko = new Label();
			this.VaaratOtsikko = new Label();
			this.NopatOtsikko = new Label();
			this.NopeusOtsikko = new Label();
			this.ViiveOtsikko = new Label();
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
			((System.ComponentModel.ISupportInitialize)(this.Kortti_Shadow)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.Kortti_FC)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.Kortti_Tahti)).BeginInit();
			((ISupportInitialize)(this.PelinNopeus)).BeginInit();
			((ISupportInitialize)(this.IkkunanViive)).BeginInit();
			((ISupportInitialize)(this.LogoH)).BeginInit();
			((ISupportInitialize)(this.LogoV)).BeginInit();
			((ISupportInitialize)(this.ArenaLogoBox)).BeginInit();
			this.Korttitausta.SuspendLayout();
			this.SuspendLayout();
			// 
			// Yläpalkki: logot, tulos, erä, aika, vedot, vaarat, nopat ja nopeus
			// 
			this.LogoH.Location = new Point(10, 5);
			this.LogoH.Name = "LogoH";
			this.LogoH.Size = new Size(80, 70);
			this.LogoH.SizeMode = PictureBoxSizeMode.Zoom;
			this.LogoH.TabStop = false;
			this.Maalit.Font = new Font("Arial", 20F, FontStyle.Bold);
			this.Maalit.Location = new Point(95, 18);
			this.Maalit.Name = "Maalit";
			this.Maalit.ReadOnly = true;
			this.Maalit.Size = new Size(100, 38);
			this.Maalit.TabStop = false;
			this.Maalit.Text = "0-0";
			this.Maalit.TextAlign = HorizontalAlignment.Center;
			this.LogoV.Location = new Point(200, 5);
			this.LogoV.Name = "LogoV";
			this.LogoV.Size = new Size(80, 70);
			this.LogoV.SizeMode = PictureBoxSizeMode.Zoom;
			this.LogoV.TabStop = false;
			Otsikko(this.EraOtsikko, "Erä", 295, 10);
			Naytto(this.EraBox, "EraBox", 295, 30, 40, "1");
			Otsikko(this.AikaOtsikko, "Aika", 345, 10);
			Naytto(this.AikaBox, "AikaBox", 345, 30, 70, "");
			Otsikko(this.VedotOtsikko, "Vedot", 425, 10);
			Naytto(this.Vedot, "Vedot", 425, 30, 70, "0-0");
			Otsikko(this.VaaratOtsikko, "Vaarat", 505, 10);
			Naytto(this.Vaarat, "Vaarat", 505, 30, 70, "0-0");
			this.ArenaLogoBox.Location = new Point(590, 5);
			this.ArenaLogoBox.Name = "ArenaLogoBox";
			this.ArenaLogoBox.Size = new Size(130, 70);
			this.ArenaLogoBox.SizeMode = PictureBoxSizeMode.Zoom;
			this.ArenaLogoBox.TabStop = false;
			Otsikko(this.NopatOtsikko, "Nopat", 735, 10);
			Naytto(this.Sininen, "Sininen", 735, 30, 32, "");
			this.Sininen.BackColor = Color.RoyalBlue;
			this.Sininen.ForeColor = Color.White;
			Naytto(this.Valkoinen1, "Valkoinen1", 771, 30, 32, "");
			this.Valkoinen1.BackColor = Color.White;
			Naytto(this.Valkoinen2, "Valkoinen2", 807, 30, 32, "");
			this.Valkoinen2.BackColor = Color.White;
			Naytto(this.Punainen, "Punainen", 843, 30, 32, "");
			this.Punainen.BackColor = Color.Red;
			this.Punainen.ForeColor = Color.White;
			Naytto(this.Pikkuteksti, "Pikkuteksti", 885, 30, 90, "");
			Otsikko(this.NopeusOtsikko, "Nopeus", 990, 10);
			this.PelinNopeus.Location = new Point(990, 30);
			this.PelinNopeus.Maximum = new decimal(5);
			this.PelinNopeus.Minimum = new decimal(1);
			this.PelinNopeus.Name = "PelinNopeus";
			this.PelinNopeus.Size = new Size(50, 20);
			this.PelinNopeus.Value = new decimal(3);
			Otsikko(this.ViiveOtsikko, "Viive", 1050, 10);
			this.IkkunanViive.Location = new Point(1050, 30);
			this.IkkunanViive.Maximum = new decimal(10);
			this.IkkunanViive.Minimum = new decimal(0);
			this.IkkunanViive.Name = "IkkunanViive";
			this.IkkunanViive.Size = new Size(50, 20);
			this.IkkunanViive.Value = new decimal(1);
			this.NoppienValinta.AutoSize = true;
			this.NoppienValinta.Location = new Point(1115, 32);
			this.NoppienValinta.Name = "NoppienValinta";
			this.NoppienValinta.Text = "Nopat käsin";
			// 
			// Kotijoukkueen kentälliset (x 10) ja vieraat (x 470): LW, C, RW, LD, RD, G
			// 
			Otsikko(this.KotiOtsikko, "Kotijoukkue", 10, 88);
			this.KotiOtsikko.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold);
			Paikkarivi("LW", this.LWHmenu, this.LWHinfo, this.LWHlisa, this.LWHlisa2, 10, 110);
			Paikkarivi("C", this.CHmenu, this.CHinfo, this.CHlisa, this.CHlisa2, 10, 138);
			Paikkarivi("RW", this.RWHmenu, this.RWHinfo, this.RWHlisa, this.RWHlisa2, 10, 166);
			Paikkarivi("LD", this.LDHmenu, this.LDHinfo, this.LDHlisa, this.LDHlisa2, 10, 194);
			Paikkarivi("RD", this.RDHmenu, this.RDHinfo, this.RDHlisa, this.RDHlisa2, 10, 222);
			Paikkarivi("G", this.GHmenu, this.GHinfo, this.GHlisa, this.GHlisa2, 10, 250);
			Otsikko(this.VierasOtsikko, "Vierasjoukkue", 470, 88);
			this.VierasOtsikko.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold);
			Paikkarivi("LW", this.LWVmenu, this.LWVinfo, this.LWVlisa, this.LWVlisa2, 470, 110);
			Paikkarivi("C", this.CVmenu, this.CVinfo, this.CVlisa, this.CVlisa2, 470, 138);
			Paikkarivi("RW", this.RWVmenu, this.RWVinfo, this.RWVlisa, this.RWVlisa2, 470, 166);
			Paikkarivi("LD", this.LDVmenu, this.LDVinfo, this.LDVlisa, this.LDVlisa2, 470, 194);
			Paikkarivi("RD", this.RDVmenu, this.RDVinfo, this.RDVlisa, this.RDVlisa2, 470, 222);
			Paikkarivi("G", this.GVmenu, this.GVinfo, this.GVlisa, this.GVlisa2, 470, 250);
			// GHvaara/GVvaara: maalivahti pois viivästetyn rangaistuksen ajaksi. Peli rastii ne itse.
			this.GHvaara.AutoSize = true;
			this.GHvaara.Enabled = false;
			this.GHvaara.Location = new Point(45, 278);
			this.GHvaara.Name = "GHvaara";
			this.GHvaara.Text = "Maalivahti pois (viivästetty rangaistus)";
			this.GVvaara.AutoSize = true;
			this.GVvaara.Enabled = false;
			this.GVvaara.Location = new Point(505, 278);
			this.GVvaara.Name = "GVvaara";
			this.GVvaara.Text = "Maalivahti pois (viivästetty rangaistus)";
			this.KetjukutsuH.Location = new Point(10, 302);
			this.KetjukutsuH.Name = "KetjukutsuH";
			this.KetjukutsuH.Size = new Size(200, 30);
			this.KetjukutsuH.Text = "Kotijoukkueen kentälliset";
			this.KetjukutsuV.Location = new Point(470, 302);
			this.KetjukutsuV.Name = "KetjukutsuV";
			this.KetjukutsuV.Size = new Size(200, 30);
			this.KetjukutsuV.Text = "Vierasjoukkueen kentälliset";
			this.PenaBoxH.Location = new Point(10, 338);
			this.PenaBoxH.Name = "PenaBoxH";
			this.PenaBoxH.Size = new Size(300, 95);
			this.PenaBoxH.TabStop = false;
			this.PenaAikaH.Location = new Point(315, 338);
			this.PenaAikaH.Name = "PenaAikaH";
			this.PenaAikaH.Size = new Size(80, 95);
			this.PenaAikaH.TabStop = false;
			this.PenaBoxV.Location = new Point(470, 338);
			this.PenaBoxV.Name = "PenaBoxV";
			this.PenaBoxV.Size = new Size(300, 95);
			this.PenaBoxV.TabStop = false;
			this.PenaAikaV.Location = new Point(775, 338);
			this.PenaAikaV.Name = "PenaAikaV";
			this.PenaAikaV.Size = new Size(80, 95);
			this.PenaAikaV.TabStop = false;
			// 
			// Selostus
			// 
			this.Selostus.BackColor = SystemColors.Window;
			this.Selostus.Font = new Font("Courier New", 9F);
			this.Selostus.Location = new Point(10, 440);
			this.Selostus.Name = "Selostus";
			this.Selostus.ReadOnly = true;
			this.Selostus.Size = new Size(500, 450);
			this.Selostus.TabStop = false;
			this.Selostus.Text = "";
			// 
			// Taulukot: aloitus, loukkaantuminen ja erikoisrangaistus
			// 
			Taulukko(this.Aloitus_yla, "Aloitus_yla", 545, 440, 370, 16, 8F);
			Taulukko(this.Aloitus_vasen, "Aloitus_vasen", 520, 456, 25, 160, 8F);
			Taulukko(this.Aloitustaulukko, "Aloitustaulukko", 545, 456, 370, 160, 8F);
			Taulukko(this.Injurytaulukko_yla, "Injurytaulukko_yla", 545, 625, 300, 16, 8F);
			Taulukko(this.Injurytaulukko, "Injurytaulukko", 545, 641, 300, 90, 8F);
			Taulukko(this.Erikoispena_yla, "Erikoispena_yla", 880, 625, 35, 16, 9F);
			Taulukko(this.Erikoispena_vasen, "Erikoispena_vasen", 855, 641, 25, 175, 9F);
			Taulukko(this.Erikoispena, "Erikoispena", 880, 641, 35, 175, 9F);
			this.Injurytaulukko_yla.Visible = false;
			this.Injurytaulukko.Visible = false;
			this.Erikoispena_yla.Visible = false;
			this.Erikoispena_vasen.Visible = false;
			this.Erikoispena.Visible = false;
			TaulukkoTekstit();
			// 
			// Napit
			// 
			this.Nappi.Font = new Font("Microsoft Sans Serif", 18F, FontStyle.Bold);
			this.Nappi.Location = new Point(930, 475);
			this.Nappi.Name = "Nappi";
			this.Nappi.Size = new Size(275, 80);
			this.Nappi.TabIndex = 0;
			this.Nappi.Text = "Heitä";
			this.Pause.BackColor = Color.LightSalmon;
			this.Pause.Location = new Point(930, 560);
			this.Pause.Name = "Pause";
			this.Pause.Size = new Size(135, 40);
			this.Pause.TabIndex = 1;
			this.Pause.Text = "JATKA";
			this.Jumissa.Location = new Point(1070, 560);
			this.Jumissa.Name = "Jumissa";
			this.Jumissa.Size = new Size(135, 40);
			this.Jumissa.TabIndex = 2;
			this.Jumissa.Text = "Jumissa";
			this.TilastoNappi.Location = new Point(930, 605);
			this.TilastoNappi.Name = "TilastoNappi";
			this.TilastoNappi.Size = new Size(135, 35);
			this.TilastoNappi.TabIndex = 3;
			this.TilastoNappi.Text = "Tilastot";
			this.Nappi_Tallenna.Location = new Point(1070, 605);
			this.Nappi_Tallenna.Name = "Nappi_Tallenna";
			this.Nappi_Tallenna.Size = new Size(135, 35);
			this.Nappi_Tallenna.TabIndex = 4;
			this.Nappi_Tallenna.Text = "Tallenna ja lopeta";
			this.Ketjunvaihto.AutoSize = true;
			this.Ketjunvaihto.Location = new Point(930, 648);
			this.Ketjunvaihto.Name = "Ketjunvaihto";
			this.Ketjunvaihto.Text = "Pakota kentällisten vaihto seuraavassa aloituksessa";
			// 
			// Boxi (maaliruutu)
			// 
			this.Boxi.Location = new Point(290, 300);
			this.Boxi.Name = "Boxi";
			this.Boxi.Visible = false;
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
			this.Korttitausta.Location = new Point(930, 85);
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
			// Peli
			// 
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(1280, 900);
			this.Controls.Add(this.Boxi);
			this.Controls.Add(this.Korttitausta);
			this.Controls.AddRange(new Control[] {
				this.LogoH, this.Maalit, this.LogoV, this.EraOtsikko, this.EraBox, this.AikaOtsikko, this.AikaBox,
				this.VedotOtsikko, this.Vedot, this.VaaratOtsikko, this.Vaarat, this.ArenaLogoBox, this.NopatOtsikko,
				this.Sininen, this.Valkoinen1, this.Valkoinen2, this.Punainen, this.Pikkuteksti, this.NopeusOtsikko,
				this.PelinNopeus, this.ViiveOtsikko, this.IkkunanViive, this.NoppienValinta,
				this.KotiOtsikko, this.VierasOtsikko, this.GHvaara, this.GVvaara, this.KetjukutsuH, this.KetjukutsuV,
				this.PenaBoxH, this.PenaAikaH, this.PenaBoxV, this.PenaAikaV, this.Selostus,
				this.Aloitus_yla, this.Aloitus_vasen, this.Aloitustaulukko, this.Injurytaulukko_yla, this.Injurytaulukko,
				this.Erikoispena_yla, this.Erikoispena_vasen, this.Erikoispena,
				this.Nappi, this.Pause, this.Jumissa, this.TilastoNappi, this.Nappi_Tallenna, this.Ketjunvaihto });
			this.FormBorderStyle = FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.Name = "Peli";
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "Ottelu";
			((ISupportInitialize)(this.PelinNopeus)).EndInit();
			((ISupportInitialize)(this.IkkunanViive)).EndInit();
			((ISupportInitialize)(this.LogoH)).EndInit();
			((ISupportInitialize)(this.LogoV)).EndInit();
			((ISupportInitialize)(this.ArenaLogoBox)).EndInit();
			((ISupportInitialize)(this.Kortti_Shadow)).EndInit();
			((ISupportInitialize)(this.Kortti_FC)).EndInit();
			((ISupportInitialize)(this.Kortti_Tahti)).EndInit();
			this.Korttitausta.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		/// <summary>
		/// Yksi kentällisrivi: paikan nimi, valikko, tiedot, peliaika ja aika edellisestä vaihdosta.
		/// </summary>
		private void Paikkarivi(string nimi, ComboBox menu, TextBox info, TextBox lisa, TextBox lisa2, int x, int y)
		{
			// The caption label is kept only in the form's Controls collection, so it can't be
			// reached through a field later.
			Label otsikko = new Label();
			otsikko.AutoSize = true;
			// The label is shifted 4 pixels down so its text lines up with the 21-pixel-high combo
			// box beside it.
			otsikko.Location = new Point(x, y + 4);
			otsikko.Text = nimi;
			// With DropDownList, the user can only pick an existing item and can't type free text.
			menu.DropDownStyle = ComboBoxStyle.DropDownList;
			// Column offsets are +35, +190, +345 and +397, so a row spans x to x+445. Home rows
			// start at 10 and end at 455, just before the away rows at 470.
			menu.Location = new Point(x + 35, y);
			menu.Size = new Size(150, 21);
			menu.TabStop = false;
			info.Location = new Point(x + 190, y);
			info.ReadOnly = true;
			info.Size = new Size(150, 21);
			info.TabStop = false;
			lisa.Location = new Point(x + 345, y);
			lisa.ReadOnly = true;
			lisa.Size = new Size(48, 21);
			lisa.TabStop = false;
			lisa.TextAlign = HorizontalAlignment.Right;
			lisa2.Location = new Point(x + 397, y);
			lisa2.ReadOnly = true;
			lisa2.Size = new Size(48, 21);
			lisa2.TabStop = false;
			lisa2.TextAlign = HorizontalAlignment.Right;
			this.Controls.Add(otsikko);
			this.Controls.Add(menu);
			this.Controls.Add(info);
			this.Controls.Add(lisa);
			this.Controls.Add(lisa2);
		}

		private static void Otsikko(Label otsikko, string teksti, int x, int y)
		{
			otsikko.AutoSize = true;
			otsikko.Location = new Point(x, y);
			otsikko.Text = teksti;
		}

		private static void Naytto(TextBox ruutu, string nimi, int x, int y, int leveys, string teksti)
		{
			// Each call creates its own Font object for the box.
			ruutu.Font = new Font("Microsoft Sans Serif", 11F, FontStyle.Bold);
			ruutu.Location = new Point(x, y);
			ruutu.Name = nimi;
			ruutu.ReadOnly = true;
			ruutu.Size = new Size(leveys, 24);
			ruutu.TabStop = false;
			ruutu.Text = teksti;
			ruutu.TextAlign = HorizontalAlignment.Center;
		}

		/// <summary>
		/// Kiinteälevyinen taulukko, jonka soluja Eteneminen korostaa Select-kutsuilla.
		/// </summary>
		private static void Taulukko(RichTextBox taulukko, string nimi, int x, int y, int leveys, int korkeus, float koko)
		{
			taulukko.BackColor = SystemColors.Window;
			taulukko.BorderStyle = BorderStyle.None;
			// URL detection is off so table text is never turned into links.
			taulukko.DetectUrls = false;
			taulukko.Font = new Font("Courier New", koko, FontStyle.Regular);
			taulukko.Location = new Point(x, y);
			taulukko.Name = nimi;
			taulukko.ReadOnly = true;
			taulukko.ScrollBars = RichTextBoxScrollBars.None;
			taulukko.Size = new Size(leveys, korkeus);
			taulukko.TabStop = false;
			// Word wrap is off so each table line stays on one visual row, which keeps the column
			// positions fixed.
			taulukko.WordWrap = false;
		}

		/// <summary>
		/// Taulukoiden tekstit: samat taulukot, joita sääntöluokat lukevat. Rivin loppu on yksi
		/// merkki, joten rivin pituus + 1 on Eteneminen-metodin korostuksen rivipituus (53, 43).
		/// </summary>
		private void TaulukkoTekstit()
		{
			// Builds the row labels " 2" to "12", each right-aligned to two characters.
			string[] summat = new string[11];
			for (int i = 0; i < 11; i++)
				summat[i] = (i + 2).ToString().PadLeft(2);
			string yla = "";
			// Each step adds 9 characters, giving 54 in total. Substring(0, 52) drops the last two
			// trailing spaces to get the 52-character row.
			for (int i = 1; i <= 6; i++)
				yla += "   " + i + "     ";
			this.Aloitus_yla.Text = yla.Substring(0, 52);
			this.Aloitus_vasen.Lines = summat;
			// Setting Lines joins the array into one line per entry.
			this.Aloitustaulukko.Lines = Aloitus.Taulukko;
			string louk = "";
			// Eleven 4-character cells give 44 characters. Cutting to 42 removes the final two
			// spaces and leaves the 42-character row.
			for (int i = 0; i < 11; i++)
				louk += summat[i] + "  ";
			this.Injurytaulukko_yla.Text = louk.Substring(0, 42);
			this.Injurytaulukko.Lines = Loukkaantumistarkistus.Taulukko;
			// The special-penalty table's header is a fixed string with no generated columns.
			this.Erikoispena_yla.Text = "p e";
			this.Erikoispena_vasen.Lines = summat;
			this.Erikoispena.Lines = Penakoodit.Lisataulukko;
		}
	}
}
