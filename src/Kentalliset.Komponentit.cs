using System;
using System.Drawing;
using System.Windows.Forms;
using Yleisfunktiot;

namespace Peli
{
	public partial class Kentalliset
	{
		// Slot controls by [column, line]: columns 0 LW, 1 C, 2 RW, 3 LD, 4 RD; lines 0-4.
		private ComboBox[,] Menut;
		/// <summary>
		/// Info line under each slot's menu, indexed [column, line] like Menut.
		/// </summary>
		private TextBox[,] Infot;
		/// <summary>
		/// Lisat holds each slot's ice-time box and Lisatb its time-since-last-shift box, in the
		/// layout that Ruutu builds.
		/// </summary>
		private TextBox[,] Lisat;
		private TextBox[,] Lisatb;
		/// <summary>
		/// The "6." boxes; VaaraMuuttui keeps at most one of the 25 checked.
		/// </summary>
		private CheckBox[,] Vaarat;
		/// <summary>
		/// Column headers, hidden together with their column by MuutaMenunTila.
		/// </summary>
		private Label[] Otsikot;
		/// <summary>
		/// Button n picks line n of the three forward columns; OKnappi_Click and Kuudespelaaja read
		/// it through Valittu.
		/// </summary>
		private RadioButton[] KetjuNapit;
		/// <summary>
		/// Button n picks line n of the LD and RD columns, independently of the forward line.
		/// </summary>
		private RadioButton[] PariNapit;
		// Same order as the situation checks in LWmenu1_SelectedValueChanged.
		private RadioButton[] TilanneNapit;
		// The player last clicked in Pelaajalista2, shown by Nappi_arvot.
		private Player ValittuPelaaja;

		/// <summary>
		/// Every named slot field is filled through Ruutu's out parameters, so the Menut, Infot,
		/// Lisat, Lisatb and Vaarat initialisers must come after the Ruutu calls; placed earlier
		/// they would hold nulls. Layout is suspended on the form and the group boxes until the
		/// end, so all positions are applied in one pass.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.Ketju1 = new System.Windows.Forms.RadioButton();
			this.Ketju2 = new System.Windows.Forms.RadioButton();
			this.Ketju3 = new System.Windows.Forms.RadioButton();
			this.Ketju4 = new System.Windows.Forms.RadioButton();
			this.Ketju5 = new System.Windows.Forms.RadioButton();
			this.PakkiPari1 = new System.Windows.Forms.RadioButton();
			this.PakkiPari2 = new System.Windows.Forms.RadioButton();
			this.PakkiPari3 = new System.Windows.Forms.RadioButton();
			this.PakkiPari4 = new System.Windows.Forms.RadioButton();
			this.PakkiPari5 = new System.Windows.Forms.RadioButton();
			this.Tasa5 = new System.Windows.Forms.RadioButton();
			this.Tasa4 = new System.Windows.Forms.RadioButton();
			this.Tasa3 = new System.Windows.Forms.RadioButton();
			this.Ylivoima5 = new System.Windows.Forms.RadioButton();
			this.Ylivoima4 = new System.Windows.Forms.RadioButton();
			this.Alivoima4 = new System.Windows.Forms.RadioButton();
			this.Alivoima3 = new System.Windows.Forms.RadioButton();
			this.OKnappi = new System.Windows.Forms.Button();
			this.Cancel = new System.Windows.Forms.Button();
			this.Nappi_arvot = new System.Windows.Forms.Button();
			this.Logo = new System.Windows.Forms.PictureBox();
			this.TaktiikkaMenu = new System.Windows.Forms.ComboBox();
			this.TilanneKentta = new System.Windows.Forms.TextBox();
			this.AikaBox = new System.Windows.Forms.TextBox();
			this.textBox16 = new System.Windows.Forms.TextBox();
			this.VastustajanMokke = new System.Windows.Forms.TextBox();
			this.OmaMokke = new System.Windows.Forms.TextBox();
			this.Pelitilanne = new System.Windows.Forms.TextBox();
			this.Tarkennus = new System.Windows.Forms.TextBox();
			this.PenaBoxH = new System.Windows.Forms.ListBox();
			this.PenaAikaH = new System.Windows.Forms.ListBox();
			this.PenaBoxV = new System.Windows.Forms.ListBox();
			this.PenaAikaV = new System.Windows.Forms.ListBox();
			this.Pelaajalista2 = new System.Windows.Forms.DataGridView();
			((System.ComponentModel.ISupportInitialize)(this.Logo)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.Pelaajalista2)).BeginInit();
			this.groupBox1.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.groupBox3.SuspendLayout();
			this.SuspendLayout();
			// 
			// top rows: situation texts, tactics, info boxes
			// 
			Teksti(this.TilanneKentta, "TilanneKentta", 8, 8, 140);
			Teksti(this.AikaBox, "AikaBox", 154, 8, 60);
			Teksti(this.Pelitilanne, "Pelitilanne", 220, 8, 150);
			Teksti(this.Tarkennus, "Tarkennus", 376, 8, 160);
			this.TaktiikkaMenu.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.TaktiikkaMenu.Location = new System.Drawing.Point(542, 8);
			this.TaktiikkaMenu.Name = "TaktiikkaMenu";
			this.TaktiikkaMenu.Size = new System.Drawing.Size(150, 21);
			this.Controls.Add(this.TaktiikkaMenu);
			this.Nappi_arvot.Location = new System.Drawing.Point(698, 6);
			this.Nappi_arvot.Name = "Nappi_arvot";
			this.Nappi_arvot.Size = new System.Drawing.Size(140, 24);
			this.Nappi_arvot.Text = "Kortti ja arvot";
			this.Controls.Add(this.Nappi_arvot);
			Teksti(this.textBox16, "textBox16", 8, 34, 400);
			Teksti(this.OmaMokke, "OmaMokke", 414, 34, 200);
			Teksti(this.VastustajanMokke, "VastustajanMokke", 620, 34, 218);
			this.VastustajanMokke.ForeColor = System.Drawing.Color.Red;
			this.OmaMokke.ForeColor = System.Drawing.Color.Red;
			// 
			// groupBox3: situation
			// 
			this.groupBox3.Location = new System.Drawing.Point(8, 58);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(830, 40);
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "Tilanne";
			Nappi(this.groupBox3, this.Tasa5, "Tasa5", "5 vs 5", 10, 14, 100);
			Nappi(this.groupBox3, this.Tasa4, "Tasa4", "4 vs 4", 126, 14, 100);
			Nappi(this.groupBox3, this.Tasa3, "Tasa3", "3 vs 3", 242, 14, 100);
			Nappi(this.groupBox3, this.Ylivoima5, "Ylivoima5", "Ylivoima 5", 358, 14, 100);
			Nappi(this.groupBox3, this.Ylivoima4, "Ylivoima4", "Ylivoima 4", 474, 14, 100);
			Nappi(this.groupBox3, this.Alivoima4, "Alivoima4", "Alivoima 4", 590, 14, 100);
			Nappi(this.groupBox3, this.Alivoima3, "Alivoima3", "Alivoima 3", 706, 14, 100);
			this.Controls.Add(this.groupBox3);
			// 
			// groupBox1: forward line, groupBox2: defence pair
			// 
			this.groupBox1.Location = new System.Drawing.Point(8, 112);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(70, 364);
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Ketju";
			this.groupBox2.Location = new System.Drawing.Point(494, 112);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(72, 364);
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Pari";
			this.KetjuNapit = new RadioButton[] { this.Ketju1, this.Ketju2, this.Ketju3, this.Ketju4, this.Ketju5 };
			this.PariNapit = new RadioButton[] { this.PakkiPari1, this.PakkiPari2, this.PakkiPari3, this.PakkiPari4, this.PakkiPari5 };
			for (int n = 0; n < 5; n++)
			{
				Nappi(this.groupBox1, this.KetjuNapit[n], "Ketju" + (n + 1), (n + 1) + ".", 10, 20 + n * 72, 54);
				Nappi(this.groupBox2, this.PariNapit[n], "PakkiPari" + (n + 1), (n + 1) + ".", 10, 20 + n * 72, 54);
			}
			this.Ketju1.Checked = true;
			this.PakkiPari1.Checked = true;
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.groupBox2);
			// 
			// the 5x5 slot grid and the goalie row
			// 
			int[] x = new int[] { 84, 220, 356, 572, 708 };
			string[] sarake = new string[] { "LW", "C", "RW", "LD", "RD" };
			this.Otsikot = new Label[5];
			for (int a = 0; a < 5; a++)
			{
				this.Otsikot[a] = new Label();
				this.Otsikot[a].Location = new System.Drawing.Point(x[a], 100);
				this.Otsikot[a].Size = new System.Drawing.Size(130, 16);
				this.Otsikot[a].Text = sarake[a];
				this.Otsikot[a].TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
				this.Controls.Add(this.Otsikot[a]);
			}
			Ruutu("LW", "1", x[0], 120, out LWmenu1, out LWinfo1, out LWlisa1, out LWlisa1b, out LWvaara1);
			Ruutu("LW", "2", x[0], 192, out LWmenu2, out LWinfo2, out LWlisa2, out LWlisa2b, out LWvaara2);
			Ruutu("LW", "3", x[0], 264, out LWmenu3, out LWinfo3, out LWlisa3, out LWlisa3b, out LWvaara3);
			Ruutu("LW", "4", x[0], 336, out LWmenu4, out LWinfo4, out LWlisa4, out LWlisa4b, out LWvaara4);
			Ruutu("LW", "5", x[0], 408, out LWmenu5, out LWinfo5, out LWlisa5, out LWlisa5b, out LWvaara5);
			Ruutu("C", "1", x[1], 120, out Cmenu1, out Cinfo1, out Clisa1, out Clisa1b, out Cvaara1);
			Ruutu("C", "2", x[1], 192, out Cmenu2, out Cinfo2, out Clisa2, out Clisa2b, out Cvaara2);
			Ruutu("C", "3", x[1], 264, out Cmenu3, out Cinfo3, out Clisa3, out Clisa3b, out Cvaara3);
			Ruutu("C", "4", x[1], 336, out Cmenu4, out Cinfo4, out Clisa4, out Clisa4b, out Cvaara4);
			Ruutu("C", "5", x[1], 408, out Cmenu5, out Cinfo5, out Clisa5, out Clisa5b, out Cvaara5);
			Ruutu("RW", "1", x[2], 120, out RWmenu1, out RWinfo1, out RWlisa1, out RWlisa1b, out RWvaara1);
			Ruutu("RW", "2", x[2], 192, out RWmenu2, out RWinfo2, out RWlisa2, out RWlisa2b, out RWvaara2);
			Ruutu("RW", "3", x[2], 264, out RWmenu3, out RWinfo3, out RWlisa3, out RWlisa3b, out RWvaara3);
			Ruutu("RW", "4", x[2], 336, out RWmenu4, out RWinfo4, out RWlisa4, out RWlisa4b, out RWvaara4);
			Ruutu("RW", "5", x[2], 408, out RWmenu5, out RWinfo5, out RWlisa5, out RWlisa5b, out RWvaara5);
			Ruutu("LD", "1", x[3], 120, out LDmenu1, out LDinfo1, out LDlisa1, out LDlisa1b, out LDvaara1);
			Ruutu("LD", "2", x[3], 192, out LDmenu2, out LDinfo2, out LDlisa2, out LDlisa2b, out LDvaara2);
			Ruutu("LD", "3", x[3], 264, out LDmenu3, out LDinfo3, out LDlisa3, out LDlisa3b, out LDvaara3);
			Ruutu("LD", "4", x[3], 336, out LDmenu4, out LDinfo4, out LDlisa4, out LDlisa4b, out LDvaara4);
			Ruutu("LD", "5", x[3], 408, out LDmenu5, out LDinfo5, out LDlisa5, out LDlisa5b, out LDvaara5);
			Ruutu("RD", "1", x[4], 120, out RDmenu1, out RDinfo1, out RDlisa1, out RDlisa1b, out RDvaara1);
			Ruutu("RD", "2", x[4], 192, out RDmenu2, out RDinfo2, out RDlisa2, out RDlisa2b, out RDvaara2);
			Ruutu("RD", "3", x[4], 264, out RDmenu3, out RDinfo3, out RDlisa3, out RDlisa3b, out RDvaara3);
			Ruutu("RD", "4", x[4], 336, out RDmenu4, out RDinfo4, out RDlisa4, out RDlisa4b, out RDvaara4);
			Ruutu("RD", "5", x[4], 408, out RDmenu5, out RDinfo5, out RDlisa5, out RDlisa5b, out RDvaara5);
			Ruutu("G", "", x[0], 494, out Gmenu, out Ginfo, out Glisa, out Glisab, out Gvaara);
			this.Gvaara.Text = "Ulos";
			Label gOtsikko = new Label();
			gOtsikko.Location = new System.Drawing.Point(8, 496);
			gOtsikko.Size = new System.Drawing.Size(70, 16);
			gOtsikko.Text = "Maalivahti";
			this.Controls.Add(gOtsikko);
			this.Menut = new ComboBox[,] {
				{ LWmenu1, LWmenu2, LWmenu3, LWmenu4, LWmenu5 },
				{ Cmenu1, Cmenu2, Cmenu3, Cmenu4, Cmenu5 },
				{ RWmenu1, RWmenu2, RWmenu3, RWmenu4, RWmenu5 },
				{ LDmenu1, LDmenu2, LDmenu3, LDmenu4, LDmenu5 },
				{ RDmenu1, RDmenu2, RDmenu3, RDmenu4, RDmenu5 } };
			this.Infot = new TextBox[,] {
				{ LWinfo1, LWinfo2, LWinfo3, LWinfo4, LWinfo5 },
				{ Cinfo1, Cinfo2, Cinfo3, Cinfo4, Cinfo5 },
				{ RWinfo1, RWinfo2, RWinfo3, RWinfo4, RWinfo5 },
				{ LDinfo1, LDinfo2, LDinfo3, LDinfo4, LDinfo5 },
				{ RDinfo1, RDinfo2, RDinfo3, RDinfo4, RDinfo5 } };
			this.Lisat = new TextBox[,] {
				{ LWlisa1, LWlisa2, LWlisa3, LWlisa4, LWlisa5 },
				{ Clisa1, Clisa2, Clisa3, Clisa4, Clisa5 },
				{ RWlisa1, RWlisa2, RWlisa3, RWlisa4, RWlisa5 },
				{ LDlisa1, LDlisa2, LDlisa3, LDlisa4, LDlisa5 },
				{ RDlisa1, RDlisa2, RDlisa3, RDlisa4, RDlisa5 } };
			this.Lisatb = new TextBox[,] {
				{ LWlisa1b, LWlisa2b, LWlisa3b, LWlisa4b, LWlisa5b },
				{ Clisa1b, Clisa2b, Clisa3b, Clisa4b, Clisa5b },
				{ RWlisa1b, RWlisa2b, RWlisa3b, RWlisa4b, RWlisa5b },
				{ LDlisa1b, LDlisa2b, LDlisa3b, LDlisa4b, LDlisa5b },
				{ RDlisa1b, RDlisa2b, RDlisa3b, RDlisa4b, RDlisa5b } };
			this.Vaarat = new CheckBox[,] {
				{ LWvaara1, LWvaara2, LWvaara3, LWvaara4, LWvaara5 },
				{ Cvaara1, Cvaara2, Cvaara3, Cvaara4, Cvaara5 },
				{ RWvaara1, RWvaara2, RWvaara3, RWvaara4, RWvaara5 },
				{ LDvaara1, LDvaara2, LDvaara3, LDvaara4, LDvaara5 },
				{ RDvaara1, RDvaara2, RDvaara3, RDvaara4, RDvaara5 } };
			this.TilanneNapit = new RadioButton[] { Tasa5, Tasa4, Tasa3, Ylivoima5, Ylivoima4, Alivoima4, Alivoima3 };
			// 
			// penalty lists
			// 
			Label penaH = new Label();
			penaH.Location = new System.Drawing.Point(224, 478);
			penaH.Size = new System.Drawing.Size(200, 16);
			penaH.Text = "Jäähyt, koti";
			this.Controls.Add(penaH);
			Label penaV = new Label();
			penaV.Location = new System.Drawing.Point(440, 478);
			penaV.Size = new System.Drawing.Size(200, 16);
			penaV.Text = "Jäähyt, vieras";
			this.Controls.Add(penaV);
			Lista(this.PenaBoxH, "PenaBoxH", 224, 150);
			Lista(this.PenaAikaH, "PenaAikaH", 376, 56);
			Lista(this.PenaBoxV, "PenaBoxV", 440, 150);
			Lista(this.PenaAikaV, "PenaAikaV", 592, 56);
			// 
			// Logo, Pelaajalista2, OKnappi, Cancel
			// 
			this.Logo.Location = new System.Drawing.Point(848, 8);
			this.Logo.Name = "Logo";
			this.Logo.Size = new System.Drawing.Size(180, 80);
			this.Logo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.Logo.TabStop = false;
			this.Controls.Add(this.Logo);
			this.Pelaajalista2.AllowUserToAddRows = false;
			this.Pelaajalista2.AllowUserToDeleteRows = false;
			this.Pelaajalista2.AllowUserToResizeRows = false;
			this.Pelaajalista2.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.Pelaajalista2.Location = new System.Drawing.Point(848, 96);
			this.Pelaajalista2.MultiSelect = false;
			this.Pelaajalista2.Name = "Pelaajalista2";
			this.Pelaajalista2.ReadOnly = true;
			this.Pelaajalista2.RowHeadersVisible = false;
			this.Pelaajalista2.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.Pelaajalista2.Size = new System.Drawing.Size(184, 340);
			this.Controls.Add(this.Pelaajalista2);
			this.OKnappi.Location = new System.Drawing.Point(873, 443);
			this.OKnappi.Name = "OKnappi";
			this.OKnappi.Size = new System.Drawing.Size(110, 50);
			this.OKnappi.Text = "OK";
			this.Controls.Add(this.OKnappi);
			this.Cancel.Location = new System.Drawing.Point(873, 505);
			this.Cancel.Name = "Cancel";
			this.Cancel.Size = new System.Drawing.Size(110, 50);
			this.Cancel.Text = "Peruuta";
			this.Controls.Add(this.Cancel);
			// 
			// Kentalliset
			// 
			this.AcceptButton = this.OKnappi;
			this.CancelButton = this.Cancel;
			// Not scaled: Mono scales the buttons and the player list unevenly, and the list covered OK.
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.ClientSize = new System.Drawing.Size(1040, 596);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "Kentalliset";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "Kentälliset";
			this.VisibleChanged += new System.EventHandler(this.Kentalliset_VisibleChanged);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Kentalliset_FormClosing);
			((System.ComponentModel.ISupportInitialize)(this.Logo)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.Pelaajalista2)).EndInit();
			this.groupBox1.ResumeLayout(false);
			this.groupBox2.ResumeLayout(false);
			this.groupBox3.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		/// <summary>
		/// Every display box built here is read-only, skipped by Tab, 20 pixels high and added
		/// straight to the form.
		/// </summary>
		private void Teksti(TextBox t, string nimi, int x, int y, int leveys)
		{
			t.Location = new Point(x, y);
			t.Name = nimi;
			t.ReadOnly = true;
			t.TabStop = false;
			t.Size = new Size(leveys, 20);
			this.Controls.Add(t);
		}

		/// <summary>
		/// Each button is added to its group box, and radio buttons in one container exclude each
		/// other, so situations, lines and pairs form three separate sets that never uncheck one
		/// another.
		/// </summary>
		private void Nappi(GroupBox ryhma, RadioButton r, string nimi, string teksti, int x, int y, int leveys)
		{
			r.Location = new Point(x, y);
			r.Name = nimi;
			r.Size = new Size(leveys, 20);
			r.Text = teksti;
			ryhma.Controls.Add(r);
		}

		/// <summary>
		/// All four penalty lists share the row y=494; IntegralHeight false keeps the height at
		/// exactly 90 pixels instead of snapping it to whole items.
		/// </summary>
		private void Lista(ListBox l, string nimi, int x, int leveys)
		{
			l.Location = new Point(x, 494);
			l.Name = nimi;
			l.Size = new Size(leveys, 90);
			l.IntegralHeight = false;
			l.TabStop = false;
			this.Controls.Add(l);
		}

		// One slot: the menu, the info line under it, ice time, time since the last shift and the
		// sixth-attacker box.
		private void Ruutu(string pre, string nro, int x, int y, out ComboBox menu, out TextBox info, out TextBox lisa, out TextBox lisab, out CheckBox vaara)
		{
			menu = new ComboBox();
			menu.DropDownStyle = ComboBoxStyle.DropDownList;
			// The name is pre + "menu" + nro, so pre "LW" and nro "3" give LWmenu3, the name its
			// handler uses.
			menu.Name = pre + "menu" + nro;
			menu.Location = new Point(x, y);
			menu.Size = new Size(130, 21);
			menu.DropDownWidth = 180;
			this.Controls.Add(menu);
			info = new TextBox();
			Teksti(info, pre + "info" + nro, x, y + 23, 130);
			// The two 42-wide boxes sit at x and x+44, and the 40-wide check box at x+90, so the
			// slot ends at x+130, the same width as the menu above.
			lisa = new TextBox();
			Teksti(lisa, pre + "lisa" + nro, x, y + 45, 42);
			lisab = new TextBox();
			Teksti(lisab, pre + "lisa" + nro + "b", x + 44, y + 45, 42);
			vaara = new CheckBox();
			vaara.Name = pre + "vaara" + nro;
			vaara.Location = new Point(x + 90, y + 45);
			vaara.Size = new Size(40, 20);
			vaara.Text = "6.";
			this.Controls.Add(vaara);
		}

		/// <summary>
		/// The component container is disposed only on an explicit Dispose, not from a finalizer;
		/// the Form base then does its own cleanup.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		// ---------------------------------------------------------------------------------------
		// Opening and closing
		// ---------------------------------------------------------------------------------------

		/// <summary>
		/// Each time the dialog opens: the situation that matches the skater counts is checked and
		/// its lines are put into the menus. Focus goes to OK, so no situation button is entered
		/// (entering a radio button by focus would click it).
		/// </summary>
		private void Kentalliset_VisibleChanged(object sender, EventArgs e)
		{
			// VisibleChanged fires on hiding as well; only the showing case refreshes.
			if (!Visible)
			{
				return;
			}
			// Header texts and the no-sort mode are applied only when the grid has exactly three
			// columns; with any other count the grid is left as it is.
			if (Pelaajalista2.ColumnCount == 3)
			{
				Pelaajalista2.Columns[0].HeaderText = "Pelaaja";
				Pelaajalista2.Columns[1].HeaderText = "Vaihto";
				Pelaajalista2.Columns[2].HeaderText = "Peliaika";
				for (int i = 0; i < 3; i++)
				{
					Pelaajalista2.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
				}
			}
			// Picks the first tactic if none is chosen yet; an empty list stays at -1.
			if (TaktiikkaMenu.SelectedIndex == -1 && TaktiikkaMenu.Items.Count > 0)
			{
				TaktiikkaMenu.SelectedIndex = 0;
			}
			// Setting Checked in code raises no Click event, so NaytaTilanne is called right after
			// to fill the menus for that situation.
			TilanneNapit[TilanneLukumaarista()].Checked = true;
			NaytaTilanne();
			// The flag makes Gvaara_CheckedChanged return at once, so it changes neither the
			// goalie row nor OmaMokke; OmaMokke is set on the next line instead.
			if (Gvaara.Checked != Kuudes)
			{
				EiTehdaMuutoksia = true;
				Gvaara.Checked = Kuudes;
				EiTehdaMuutoksia = false;
			}
			OmaMokke.Text = Kuudes ? "Oma maali tyhjä" : "";
			ActiveControl = OKnappi;
		}

		// A closed dialog without OK keeps the goalie as he was.
		private void Kentalliset_FormClosing(object sender, FormClosingEventArgs e)
		{
			// DialogResult is OK only after OKnappi_Click; any other close puts Gvaara back to
			// Kuudes, so the next showing starts from the stored state.
			if (DialogResult != DialogResult.OK && Gvaara.Checked != Kuudes)
			{
				EiTehdaMuutoksia = true;
				Gvaara.Checked = Kuudes;
				EiTehdaMuutoksia = false;
			}
		}

		/// <summary>
		/// Index into TilanneNapit for the current counts: PLKM is this team's skaters and
		/// TilanneKentta (written by MuutaPLKMteksti) tells power play or penalty kill.
		/// </summary>
		private int TilanneLukumaarista()
		{
			string teksti = TilanneKentta.Text;
			// Example: "Ylivoima" with PLKM 4 gives 4 (Ylivoima4); "Alivoima" with PLKM 5 matches
			// neither inner test and falls through to 0 (Tasa5); "Ylivoima" with PLKM 3 falls
			// through to 2 (Tasa3).
			if (teksti.StartsWith("Ylivoima"))
			{
				if (PLKM == 5) return 3;
				if (PLKM == 4) return 4;
			}
			else if (teksti.StartsWith("Alivoima"))
			{
				if (PLKM == 4) return 5;
				if (PLKM == 3) return 6;
			}
			// Even strength, or a count the special-team branches don't cover: 4 gives Tasa4, 3
			// gives Tasa3 and any other count Tasa5.
			if (PLKM == 4) return 1;
			if (PLKM == 3) return 2;
			return 0;
		}

		/// <summary>
		/// OK: the five on the ice come from the checked line and pair of the checked situation;
		/// Kuudes tells whether the goalie is pulled and Sixth who replaces him. An empty slot
		/// gives an empty player, which Peli reports before play goes on.
		/// </summary>
		private void OKnappi_Click(object sender, EventArgs e)
		{
			// Valittu falls back to 0 when no button is checked, so the first line and the first
			// pair are used then.
			int k = Valittu(KetjuNapit);
			int p = Valittu(PariNapit);
			// The forwards come from line k of columns 0-2 and the defenders from pair p of
			// columns 3-4.
			LW = Pelaaja(Menut[0, k]);
			C = Pelaaja(Menut[1, k]);
			RW = Pelaaja(Menut[2, k]);
			LD = Pelaaja(Menut[3, p]);
			RD = Pelaaja(Menut[4, p]);
			Kuudes = Gvaara.Checked;
			// Sixth is worked out even when the goalie is not pulled.
			Sixth = Kuudespelaaja();
			// Setting DialogResult closes a modal form; Kentalliset_FormClosing then sees OK and
			// leaves Gvaara as it is.
			DialogResult = DialogResult.OK;
		}

		private void Cancel_Click(object sender, EventArgs e)
		{
			// Puts the pull box back to the stored Kuudes without letting Gvaara_CheckedChanged
			// redraw the goalie row.
			EiTehdaMuutoksia = true;
			Gvaara.Checked = Kuudes;
			EiTehdaMuutoksia = false;
			DialogResult = DialogResult.Cancel;
		}

		// Index of the checked button; eiMitaan when none is checked.
		private static int Valittu(RadioButton[] napit, int eiMitaan = 0)
		{
			for (int i = 0; i < napit.Length; i++)
			{
				if (napit[i].Checked)
				{
					return i;
				}
			}
			// Tilanne passes -1, so "none checked" differs from the first button; the other
			// callers get 0.
			return eiMitaan;
		}

		private static Player Pelaaja(ComboBox menu)
		{
			// An empty slot or an item that is not a Player gives a new Player, so this method
			// never returns null.
			Player p = menu.SelectedItem as Player;
			return p ?? new Player();
		}

		// ---------------------------------------------------------------------------------------
		// Situations, lines and pairs
		// ---------------------------------------------------------------------------------------

		private void Tasa5_Click(object sender, EventArgs e) { NaytaTilanne(); }
		private void Tasa4_Click(object sender, EventArgs e) { NaytaTilanne(); }
		private void Tasa3_Click(object sender, EventArgs e) { NaytaTilanne(); }
		private void Ylivoima5_Click(object sender, EventArgs e) { NaytaTilanne(); }
		private void Ylivoima4_Click(object sender, EventArgs e) { NaytaTilanne(); }
		private void Alivoima4_Click(object sender, EventArgs e) { NaytaTilanne(); }
		private void Alivoima3_Click(object sender, EventArgs e) { NaytaTilanne(); }

		/// <summary>
		/// These handlers number lines and pairs 1-5, while the button arrays and Menut use 0-4;
		/// NaytaTilanne subtracts one when it reads them back.
		/// </summary>
		private void Ketju1_Click(object sender, EventArgs e) { AsetaKetju(1); }
		private void Ketju2_Click(object sender, EventArgs e) { AsetaKetju(2); }
		private void Ketju3_Click(object sender, EventArgs e) { AsetaKetju(3); }
		private void Ketju4_Click(object sender, EventArgs e) { AsetaKetju(4); }
		private void Ketju5_Click(object sender, EventArgs e) { AsetaKetju(5); }

		private void PakkiPari1_Click(object sender, EventArgs e) { AsetaPakkipari(1); }
		private void PakkiPari2_Click(object sender, EventArgs e) { AsetaPakkipari(2); }
		private void PakkiPari3_Click(object sender, EventArgs e) { AsetaPakkipari(3); }
		private void PakkiPari4_Click(object sender, EventArgs e) { AsetaPakkipari(4); }
		private void PakkiPari5_Click(object sender, EventArgs e) { AsetaPakkipari(5); }

		// Index of the checked situation in TilanneNapit, -1 if none.
		private int Tilanne()
		{
			return Valittu(TilanneNapit, -1);
		}

		// Every situation remembers its own line and pair.
		private void AsetaKetju(int ketju)
		{
			// Only the checked situation's line changes; with no situation checked (-1) nothing is
			// stored, though the sixth attacker is still refreshed.
			switch (Tilanne())
			{
				case 0: Ketju_5vs5 = ketju; break;
				case 1: Ketju_4vs4 = ketju; break;
				case 2: Ketju_3vs3 = ketju; break;
				case 3: Ketju_YV5 = ketju; break;
				case 4: Ketju_YV4 = ketju; break;
				case 5: Ketju_AV4 = ketju; break;
				case 6: Ketju_AV3 = ketju; break;
			}
			// The line decides which five are on the ice, and Kuudespelaaja skips those five, so
			// the sixth attacker is worked out again.
			if (Gvaara.Checked) NaytaKuudes();
		}

		private void AsetaPakkipari(int pari)
		{
			switch (Tilanne())
			{
				case 0: Pakkipari_5vs5 = pari; break;
				case 1: Pakkipari_4vs4 = pari; break;
				case 2: Pakkipari_3vs3 = pari; break;
				case 3: Pakkipari_YV5 = pari; break;
				case 4: Pakkipari_YV4 = pari; break;
				case 5: Pakkipari_AV4 = pari; break;
				case 6: Pakkipari_AV3 = pari; break;
			}
			// Same refresh as in AsetaKetju, as the pair also changes the five on the ice.
			if (Gvaara.Checked) NaytaKuudes();
		}

		/// <summary>
		/// Any t outside 1-6, including 0 and -1, gives the 5 vs 5 line.
		/// </summary>
		private int TilanteenKetju(int t)
		{
			switch (t)
			{
				case 1: return Ketju_4vs4;
				case 2: return Ketju_3vs3;
				case 3: return Ketju_YV5;
				case 4: return Ketju_YV4;
				case 5: return Ketju_AV4;
				case 6: return Ketju_AV3;
			}
			return Ketju_5vs5;
		}

		/// <summary>
		/// Any t outside 1-6 gives the 5 vs 5 pair.
		/// </summary>
		private int TilanteenPakkipari(int t)
		{
			switch (t)
			{
				case 1: return Pakkipari_4vs4;
				case 2: return Pakkipari_3vs3;
				case 3: return Pakkipari_YV5;
				case 4: return Pakkipari_YV4;
				case 5: return Pakkipari_AV4;
				case 6: return Pakkipari_AV3;
			}
			return Pakkipari_5vs5;
		}

		/// <summary>
		/// Puts the lines of the checked situation into the 25 menus, checks its remembered line
		/// and pair and restyles every slot. A player set in the line-up but missing from the menu
		/// (not flagged for that position) is added to it, so he is shown out of position.
		/// </summary>
		private void NaytaTilanne()
		{
			int t = Tilanne();
			// With no situation checked, the menus keep what they show.
			if (t < 0)
			{
				return;
			}
			// Raised while the menus are filled, so MenuMuuttui doesn't write each selection made
			// in code back into Koksu.
			EiTehdaMuutoksia = true;
			for (int a = 0; a < 5; a++)
			{
				for (int n = 0; n < 5; n++)
				{
					// Menut is [column, line], while KoksunPelaaja takes situation, line, column;
					// hence the order n, a.
					Valitse(Menut[a, n], KoksunPelaaja(t, n, a));
				}
			}
			EiTehdaMuutoksia = false;
			// The stored values are 1-5, so one is subtracted to index the buttons.
			KetjuNapit[TilanteenKetju(t) - 1].Checked = true;
			PariNapit[TilanteenPakkipari(t) - 1].Checked = true;
			// Restyling is a second pass over all 25 slots, made once every menu holds its final
			// selection.
			for (int a = 0; a < 5; a++)
			{
				for (int n = 0; n < 5; n++)
				{
					Menumuutokset(Menut[a, n], Lisat[a, n], Lisatb[a, n], Infot[a, n], Sarake(a));
				}
			}
			if (Gvaara.Checked) NaytaKuudes();
		}

		private static void Valitse(ComboBox menu, Player pelaaja)
		{
			// A null player, or one without a first name, counts as an empty slot and clears the
			// selection.
			if (pelaaja == null || String.IsNullOrEmpty(pelaaja.FirstName))
			{
				menu.SelectedIndex = -1;
				return;
			}
			int i = menu.Items.IndexOf(pelaaja);
			if (i < 0)
			{
				// Items.Add returns the new index: in a menu of 8 players the added one becomes
				// index 8 and is selected.
				i = menu.Items.Add(pelaaja);
			}
			menu.SelectedIndex = i;
		}

		// Column kinds as Menumuutokset and MuutaMenunTila take them.
		private static Paikka Sarake(int a)
		{
			if (a == 0) return Paikka.Hyokkaajat;
			if (a == 1) return Paikka.Keskikentat;
			if (a == 2) return Paikka.Oikeat;
			if (a == 3) return Paikka.Puolustajat;
			// Index 4, and any index above it, gives Vartiopaikat.
			return Paikka.Vartiopaikat;
		}

		/// <summary>
		/// Turns a whole column of slots on or off: Hyokkaajat is the LW column, Keskikentat C,
		/// Oikeat RW, Puolustajat LD and Vartiopaikat RD.
		/// </summary>
		internal void MuutaMenunTila(Paikka sarake, bool tila)
		{
			// Only the one column whose kind matches is toggled, header and all five slots; a kind
			// that no column maps to changes nothing.
			for (int a = 0; a < 5; a++)
			{
				if (Sarake(a) != sarake)
				{
					continue;
				}
				Otsikot[a].Visible = tila;
				for (int n = 0; n < 5; n++)
				{
					Menut[a, n].Visible = tila;
					Infot[a, n].Visible = tila;
					Lisat[a, n].Visible = tila;
					Lisatb[a, n].Visible = tila;
					Vaarat[a, n].Visible = tila;
				}
				return;
			}
		}

		/// <summary>
		/// Shows whether the opponent has pulled his goalie.
		/// </summary>
		internal void MuutaVastustajanKuudes(bool vastustajallaKuudes)
		{
			VastustajanMokke.Text = vastustajallaKuudes ? "Vastustajan maali tyhjä" : "";
		}

		// ---------------------------------------------------------------------------------------
		// Line-ups in Koksu: situation t (TilanneNapit order), line n (0-4), column a (LW..RD)
		// ---------------------------------------------------------------------------------------

		private Player KoksunPelaaja(int t, int n, int a)
		{
			// KaikkiKetjut is indexed in TilanneNapit order, then by line n, then by column a.
			return Koksu.KaikkiKetjut()[t].Kentat()[n].Pelaaja(a);
		}

		private void AsetaKoksuun(int t, int n, int a, Player p)
		{
			Koksu.KaikkiKetjut()[t].Kentat()[n].AsetaPelaaja(a, p);
		}

		// ---------------------------------------------------------------------------------------
		// Menus
		// ---------------------------------------------------------------------------------------

		/// <summary>
		/// A slot menu writes its player into line n of the checked situation (as
		/// LWmenu1_SelectedValueChanged does for line 1) and restyles the slot. While the menus
		/// are refilled nothing is written.
		/// </summary>
		private void MenuMuuttui(int a, int n)
		{
			// Returns at once while NaytaTilanne or VisibleChanged sets the menus in code.
			if (EiTehdaMuutoksia)
			{
				return;
			}
			int t = Tilanne();
			// With no situation checked, the player is not stored, but the slot is still restyled.
			if (t >= 0)
			{
				// A cleared menu gives a null item, so null is stored in that slot of Koksu.
				AsetaKoksuun(t, n, a, (Player)Menut[a, n].SelectedItem);
			}
			Menumuutokset(Menut[a, n], Lisat[a, n], Lisatb[a, n], Infot[a, n], Sarake(a));
			if (Gvaara.Checked) NaytaKuudes();
		}

		/// <summary>
		/// The handler names number lines from 1, and MenuMuuttui takes the column, then the line
		/// from 0, so LWmenu2 is (0, 1).
		/// </summary>
		private void LWmenu2_SelectedValueChanged(object sender, EventArgs e) { MenuMuuttui(0, 1); }
		private void LWmenu3_SelectedValueChanged(object sender, EventArgs e) { MenuMuuttui(0, 2); }
		private void LWmenu4_SelectedValueChanged(object sender, EventArgs e) { MenuMuuttui(0, 3); }
		private void LWmenu5_SelectedValueChanged(object sender, EventArgs e) { MenuMuuttui(0, 4); }
		private void Cmenu1_SelectedValueChanged(object sender, EventArgs e) { MenuMuuttui(1, 0); }
		private void Cmenu2_SelectedValueChanged(object sender, EventArgs e) { MenuMuuttui(1, 1); }
		private void Cmenu3_SelectedValueChanged(object sender, EventArgs e) { MenuMuuttui(1, 2); }
		private void Cmenu4_SelectedValueChanged(object sender, EventArgs e) { MenuMuuttui(1, 3); }
		private void Cmenu5_SelectedValueChanged(object sender, EventArgs e) { MenuMuuttui(1, 4); }
		private void RWmenu1_SelectedValueChanged(object sender, EventArgs e) { MenuMuuttui(2, 0); }
		private void RWmenu2_SelectedValueChanged(object sender, EventArgs e) { MenuMuuttui(2, 1); }
		private void RWmenu3_SelectedValueChanged(object sender, EventArgs e) { MenuMuuttui(2, 2); }
		private void RWmenu4_SelectedValueChanged(object sender, EventArgs e) { MenuMuuttui(2, 3); }
		private void RWmenu5_SelectedValueChanged(object sender, EventArgs e) { MenuMuuttui(2, 4); }
		private void LDmenu1_SelectedValueChanged(object sender, EventArgs e) { MenuMuuttui(3, 0); }
		private void LDmenu2_SelectedValueChanged(object sender, EventArgs e) { MenuMuuttui(3, 1); }
		private void LDmenu3_SelectedValueChanged(object sender, EventArgs e) { MenuMuuttui(3, 2); }
		private void LDmenu4_SelectedValueChanged(object sender, EventArgs e) { MenuMuuttui(3, 3); }
		private void LDmenu5_SelectedValueChanged(object sender, EventArgs e) { MenuMuuttui(3, 4); }
		private void RDmenu1_SelectedValueChanged(object sender, EventArgs e) { MenuMuuttui(4, 0); }
		private void RDmenu2_SelectedValueChanged(object sender, EventArgs e) { MenuMuuttui(4, 1); }
		private void RDmenu3_SelectedValueChanged(object sender, EventArgs e) { MenuMuuttui(4, 2); }
		private void RDmenu4_SelectedValueChanged(object sender, EventArgs e) { MenuMuuttui(4, 3); }
		private void RDmenu5_SelectedValueChanged(object sender, EventArgs e) { MenuMuuttui(4, 4); }

		// ---------------------------------------------------------------------------------------
		// Goalie and sixth attacker
		// ---------------------------------------------------------------------------------------

		private void Gmenu_SelectedValueChanged(object sender, EventArgs e)
		{
			// G changes only when a Goalie is picked; a cleared menu keeps the goalie already set.
			Goalie g = Gmenu.SelectedItem as Goalie;
			if (g != null)
			{
				G = g;
			}
			// While the goalie is pulled, the row shows the sixth attacker and is not overwritten.
			if (!Gvaara.Checked) NaytaMaalivahti();
		}

		/// <summary>
		/// Gvaara pulls the goalie: the goalie row then shows the sixth attacker.
		/// </summary>
		private void Gvaara_CheckedChanged(object sender, EventArgs e)
		{
			if (EiTehdaMuutoksia)
			{
				return;
			}
			OmaMokke.Text = Gvaara.Checked ? "Oma maali tyhjä" : "";
			if (Gvaara.Checked) NaytaKuudes();
			else NaytaMaalivahti();
		}

		/// <summary>
		/// A slot's "6." box picks that slot's player as the sixth attacker. Only one box is
		/// checked at a time.
		/// </summary>
		private void VaaraMuuttui(int a, int n)
		{
			if (EiTehdaMuutoksia)
			{
				return;
			}
			// Only a box that becomes checked clears the others; unchecking leaves no box checked,
			// and Kuudespelaaja then falls back to Koksu's sixth attackers.
			if (Vaarat[a, n].Checked)
			{
				// Raised so that unchecking the other boxes does not re-enter VaaraMuuttui through
				// their handlers.
				EiTehdaMuutoksia = true;
				for (int i = 0; i < 5; i++)
				{
					for (int j = 0; j < 5; j++)
					{
						if (i != a || j != n) Vaarat[i, j].Checked = false;
					}
				}
				EiTehdaMuutoksia = false;
			}
			if (Gvaara.Checked) NaytaKuudes();
		}

		/// <summary>
		/// The handler number is the line from 1, passed as the 0-based second argument: LWvaara1
		/// is (0, 0).
		/// </summary>
		private void LWvaara1_CheckedChanged(object sender, EventArgs e) { VaaraMuuttui(0, 0); }
		private void LWvaara2_CheckedChanged(object sender, EventArgs e) { VaaraMuuttui(0, 1); }
		private void LWvaara3_CheckedChanged(object sender, EventArgs e) { VaaraMuuttui(0, 2); }
		private void LWvaara4_CheckedChanged(object sender, EventArgs e) { VaaraMuuttui(0, 3); }
		private void LWvaara5_CheckedChanged(object sender, EventArgs e) { VaaraMuuttui(0, 4); }
		private void Cvaara1_CheckedChanged(object sender, EventArgs e) { VaaraMuuttui(1, 0); }
		private void Cvaara2_CheckedChanged(object sender, EventArgs e) { VaaraMuuttui(1, 1); }
		private void Cvaara3_CheckedChanged(object sender, EventArgs e) { VaaraMuuttui(1, 2); }
		private void Cvaara4_CheckedChanged(object sender, EventArgs e) { VaaraMuuttui(1, 3); }
		private void Cvaara5_CheckedChanged(object sender, EventArgs e) { VaaraMuuttui(1, 4); }
		private void RWvaara1_CheckedChanged(object sender, EventArgs e) { VaaraMuuttui(2, 0); }
		private void RWvaara2_CheckedChanged(object sender, EventArgs e) { VaaraMuuttui(2, 1); }
		private void RWvaara3_CheckedChanged(object sender, EventArgs e) { VaaraMuuttui(2, 2); }
		private void RWvaara4_CheckedChanged(object sender, EventArgs e) { VaaraMuuttui(2, 3); }
		private void RWvaara5_CheckedChanged(object sender, EventArgs e) { VaaraMuuttui(2, 4); }
		private void LDvaara1_CheckedChanged(object sender, EventArgs e) { VaaraMuuttui(3, 0); }
		private void LDvaara2_CheckedChanged(object sender, EventArgs e) { VaaraMuuttui(3, 1); }
		private void LDvaara3_CheckedChanged(object sender, EventArgs e) { VaaraMuuttui(3, 2); }
		private void LDvaara4_CheckedChanged(object sender, EventArgs e) { VaaraMuuttui(3, 3); }
		private void LDvaara5_CheckedChanged(object sender, EventArgs e) { VaaraMuuttui(3, 4); }
		private void RDvaara1_CheckedChanged(object sender, EventArgs e) { VaaraMuuttui(4, 0); }
		private void RDvaara2_CheckedChanged(object sender, EventArgs e) { VaaraMuuttui(4, 1); }
		private void RDvaara3_CheckedChanged(object sender, EventArgs e) { VaaraMuuttui(4, 2); }
		private void RDvaara4_CheckedChanged(object sender, EventArgs e) { VaaraMuuttui(4, 3); }
		private void RDvaara5_CheckedChanged(object sender, EventArgs e) { VaaraMuuttui(4, 4); }

		/// <summary>
		/// The sixth attacker: the player of the slot whose "6." box is checked, else the first of
		/// the line-up's sixth attackers, else the first forward of the roster; never one of the
		/// five chosen by the checked line and pair.
		/// </summary>
		private Player Kuudespelaaja()
		{
			int k = Valittu(KetjuNapit);
			int p = Valittu(PariNapit);
			// Empty slots give null entries; Array.IndexOf compares with Equals, so the exclusion
			// follows Player's equality.
			object[] kentalla = new object[] { Menut[0, k].SelectedItem, Menut[1, k].SelectedItem, Menut[2, k].SelectedItem, Menut[3, p].SelectedItem, Menut[4, p].SelectedItem };
			for (int a = 0; a < 5; a++)
			{
				for (int n = 0; n < 5; n++)
				{
					Player pelaaja = Menut[a, n].SelectedItem as Player;
					if (Vaarat[a, n].Checked && pelaaja != null && Array.IndexOf(kentalla, pelaaja) < 0)
					{
						return pelaaja;
					}
				}
			}
			// Second choice: the first of Koksu's three sixth attackers who has a first name and
			// is not on the ice.
			foreach (Player pelaaja in new Player[] { Koksu.KuudesPelaaja1, Koksu.KuudesPelaaja2, Koksu.KuudesPelaaja3 })
			{
				if (pelaaja != null && !String.IsNullOrEmpty(pelaaja.FirstName) && Array.IndexOf(kentalla, pelaaja) < 0)
				{
					return pelaaja;
				}
			}
			// Last choice: the first player in Ft who is not on the ice.
			foreach (Player pelaaja in Ft)
			{
				if (Array.IndexOf(kentalla, pelaaja) < 0)
				{
					return pelaaja;
				}
			}
			// All candidates are on the ice or missing: an empty Player, which NaytaKuudes shows
			// as a blank goalie row.
			return new Player();
		}

		private void NaytaKuudes()
		{
			Player pl = Kuudespelaaja();
			// Colours come from Pelivarit even for an empty player; only the texts are blanked for
			// him.
			Pelivarit PV = new Pelivarit(pl, TaustaVari, Ginfo.Font);
			Ginfo.BackColor = PV.PelaajanTaustaVari();
			Ginfo.ForeColor = PV.PelaajanTekstiVari();
			Ginfo.Text = !String.IsNullOrEmpty(pl.FirstName) ? pl.Name() + " " + PV.PelaajanInfoTeksti() : "";
			Glisa.BackColor = PV.PeliAjanTaustaVari();
			Glisa.ForeColor = PV.PeliAjanTekstiVari();
			Glisab.BackColor = PV.VaihtoAjanTaustaVari();
			if (!String.IsNullOrEmpty(pl.FirstName))
			{
				Glisa.Text = pl.Tilasto.PelaajanPeliAika().Teksti();
				Glisab.Text = pl.Tilasto.PelaajanVaihtoAika().Teksti();
			}
			else
			{
				Glisa.Text = "";
				Glisab.Text = "";
			}
		}

		private void NaytaMaalivahti()
		{
			// Undoes the colours NaytaKuudes set; the row then shows only G's IRPC, or nothing
			// when G is null.
			Ginfo.BackColor = TaustaVari;
			Ginfo.ForeColor = Color.Black;
			Glisa.BackColor = TaustaVari;
			Glisab.BackColor = TaustaVari;
			Glisa.Text = "";
			Glisab.Text = "";
			Ginfo.Text = G != null ? G.IRPC : "";
		}

		// ---------------------------------------------------------------------------------------
		// Player list and card
		// ---------------------------------------------------------------------------------------

		private void Pelaajalista2_Click(object sender, EventArgs e)
		{
			// Nothing to read when the grid has no current row.
			if (Pelaajalista2.CurrentRow == null)
			{
				return;
			}
			// The first cell must hold the Player object itself; any other value leaves
			// ValittuPelaaja and textBox16 as they were.
			Player p = Pelaajalista2.CurrentRow.Cells[0].Value as Player;
			if (p != null)
			{
				ValittuPelaaja = p;
				textBox16.Text = p.Name() + "  " + new Pelivarit(p, TaustaVari, textBox16.Font).PelaajanInfoTeksti();
			}
		}

		/// <summary>
		/// Shows the card of the player last clicked in the list, or of the goalie.
		/// </summary>
		private void Nappi_arvot_Click(object sender, EventArgs e)
		{
			// A player clicked in the list comes before the goalie; with neither, no card opens.
			if (ValittuPelaaja != null)
			{
				new KorttiJaArvot(ValittuPelaaja).ShowDialog();
			}
			else if (G != null)
			{
				new KorttiJaArvot(G).ShowDialog();
			}
		}
	}
}
