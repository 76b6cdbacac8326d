using System;
using System.Drawing;
using System.Windows.Forms;

namespace Peli
{
	public partial class Tilastoikkuna
	{
		/// <summary>
		/// Creates the controls. The constructor attaches every handler, so none is attached here.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.splitContainer1 = new System.Windows.Forms.SplitContainer();
			this.Ruutu = new System.Windows.Forms.DataGridView();
			this.Menu_Kausi = new System.Windows.Forms.ComboBox();
			this.Menu_PelinTyyppi = new System.Windows.Forms.ComboBox();
			this.Menu_JoukkueetTaiPelaajat = new System.Windows.Forms.ComboBox();
			this.Menu_JoukkueenNimi = new System.Windows.Forms.ComboBox();
			this.Menu_Erikois = new System.Windows.Forms.ComboBox();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.Home = new System.Windows.Forms.RadioButton();
			this.Away = new System.Windows.Forms.RadioButton();
			this.HomeJaAway = new System.Windows.Forms.RadioButton();
			this.Ruksi_L = new System.Windows.Forms.CheckBox();
			this.Ruksi_C = new System.Windows.Forms.CheckBox();
			this.Ruksi_R = new System.Windows.Forms.CheckBox();
			this.Ruksi_D = new System.Windows.Forms.CheckBox();
			this.Kaikki = new System.Windows.Forms.CheckBox();
			this.KierrosKysytaan = new System.Windows.Forms.CheckBox();
			this.NappiBack = new System.Windows.Forms.Button();
			this.NappiForward = new System.Windows.Forms.Button();
			this.Nappi_LiitaTilasto = new System.Windows.Forms.Button();
			this.Nappi_Poista = new System.Windows.Forms.Button();
			this.NappiHTML = new System.Windows.Forms.Button();
			this.NappiHTML2 = new System.Windows.Forms.Button();
			this.splitContainer1.Panel1.SuspendLayout();
			this.splitContainer1.Panel2.SuspendLayout();
			this.splitContainer1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.Ruutu)).BeginInit();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// splitContainer1
			// 
			this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
			this.splitContainer1.Location = new System.Drawing.Point(0, 0);
			this.splitContainer1.Name = "splitContainer1";
			this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
			this.splitContainer1.Panel1.Controls.Add(this.Menu_Kausi);
			this.splitContainer1.Panel1.Controls.Add(this.Menu_PelinTyyppi);
			this.splitContainer1.Panel1.Controls.Add(this.Menu_JoukkueetTaiPelaajat);
			this.splitContainer1.Panel1.Controls.Add(this.Menu_JoukkueenNimi);
			this.splitContainer1.Panel1.Controls.Add(this.Menu_Erikois);
			this.splitContainer1.Panel1.Controls.Add(this.groupBox1);
			this.splitContainer1.Panel1.Controls.Add(this.Ruksi_L);
			this.splitContainer1.Panel1.Controls.Add(this.Ruksi_C);
			this.splitContainer1.Panel1.Controls.Add(this.Ruksi_R);
			this.splitContainer1.Panel1.Controls.Add(this.Ruksi_D);
			this.splitContainer1.Panel1.Controls.Add(this.Kaikki);
			this.splitContainer1.Panel1.Controls.Add(this.KierrosKysytaan);
			this.splitContainer1.Panel1.Controls.Add(this.NappiBack);
			this.splitContainer1.Panel1.Controls.Add(this.NappiForward);
			this.splitContainer1.Panel1.Controls.Add(this.Nappi_LiitaTilasto);
			this.splitContainer1.Panel1.Controls.Add(this.Nappi_Poista);
			this.splitContainer1.Panel1.Controls.Add(this.NappiHTML);
			this.splitContainer1.Panel1.Controls.Add(this.NappiHTML2);
			this.splitContainer1.Panel2.Controls.Add(this.Ruutu);
			this.splitContainer1.Size = new System.Drawing.Size(1100, 680);
			this.splitContainer1.SplitterDistance = 80;
			this.splitContainer1.TabIndex = 0;
			// 
			// Menu_Kausi
			// 
			this.Menu_Kausi.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.Menu_Kausi.Location = new System.Drawing.Point(8, 10);
			this.Menu_Kausi.Name = "Menu_Kausi";
			this.Menu_Kausi.Size = new System.Drawing.Size(110, 21);
			this.Menu_Kausi.TabIndex = 0;
			// 
			// Menu_PelinTyyppi
			// 
			this.Menu_PelinTyyppi.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.Menu_PelinTyyppi.Items.AddRange(new object[] {
				"Runkosarja",
				"PlayOff",
				"CUP",
				"SuperCUP",
				"AllStar",
				"Harjoitus"});
			this.Menu_PelinTyyppi.Location = new System.Drawing.Point(126, 10);
			this.Menu_PelinTyyppi.Name = "Menu_PelinTyyppi";
			this.Menu_PelinTyyppi.Size = new System.Drawing.Size(110, 21);
			this.Menu_PelinTyyppi.TabIndex = 1;
			// 
			// Menu_JoukkueetTaiPelaajat
			// 
			this.Menu_JoukkueetTaiPelaajat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.Menu_JoukkueetTaiPelaajat.Items.AddRange(new object[] {
				"Joukkueet",
				"Pelaajat",
				"Maalivahdit",
				"Sarjataso"});
			this.Menu_JoukkueetTaiPelaajat.Location = new System.Drawing.Point(244, 10);
			this.Menu_JoukkueetTaiPelaajat.Name = "Menu_JoukkueetTaiPelaajat";
			this.Menu_JoukkueetTaiPelaajat.Size = new System.Drawing.Size(110, 21);
			this.Menu_JoukkueetTaiPelaajat.TabIndex = 2;
			// 
			// Menu_JoukkueenNimi
			// 
			this.Menu_JoukkueenNimi.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.Menu_JoukkueenNimi.Location = new System.Drawing.Point(362, 10);
			this.Menu_JoukkueenNimi.Name = "Menu_JoukkueenNimi";
			this.Menu_JoukkueenNimi.Size = new System.Drawing.Size(170, 21);
			this.Menu_JoukkueenNimi.TabIndex = 3;
			// 
			// Menu_Erikois
			// 
			this.Menu_Erikois.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.Menu_Erikois.Items.AddRange(new object[] {
				"Sarjataulukko",
				"Erikoistilanteet",
				"Maalit ja vedot",
				"Pelien maalit",
				"Pelien vedot",
				"Pelien vaaralliset"});
			this.Menu_Erikois.Location = new System.Drawing.Point(540, 10);
			this.Menu_Erikois.Name = "Menu_Erikois";
			this.Menu_Erikois.Size = new System.Drawing.Size(170, 21);
			this.Menu_Erikois.TabIndex = 4;
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.Home);
			this.groupBox1.Controls.Add(this.Away);
			this.groupBox1.Controls.Add(this.HomeJaAway);
			this.groupBox1.Location = new System.Drawing.Point(720, 2);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(250, 36);
			this.groupBox1.TabIndex = 5;
			this.groupBox1.TabStop = false;
			// 
			// Home
			// 
			this.Home.Location = new System.Drawing.Point(8, 12);
			this.Home.Name = "Home";
			this.Home.Size = new System.Drawing.Size(60, 20);
			this.Home.TabIndex = 0;
			this.Home.Text = "Koti";
			// 
			// Away
			// 
			this.Away.Location = new System.Drawing.Point(70, 12);
			this.Away.Name = "Away";
			this.Away.Size = new System.Drawing.Size(66, 20);
			this.Away.TabIndex = 1;
			this.Away.Text = "Vieras";
			// 
			// HomeJaAway
			// 
			this.HomeJaAway.Location = new System.Drawing.Point(138, 12);
			this.HomeJaAway.Name = "HomeJaAway";
			this.HomeJaAway.Size = new System.Drawing.Size(108, 20);
			this.HomeJaAway.TabIndex = 2;
			this.HomeJaAway.Text = "Koti ja vieras";
			// 
			// Ruksi_L
			// 
			this.Ruksi_L.Checked = true;
			this.Ruksi_L.CheckState = System.Windows.Forms.CheckState.Checked;
			this.Ruksi_L.Location = new System.Drawing.Point(8, 46);
			this.Ruksi_L.Name = "Ruksi_L";
			this.Ruksi_L.Size = new System.Drawing.Size(44, 24);
			this.Ruksi_L.TabIndex = 6;
			this.Ruksi_L.Text = "LW";
			// 
			// Ruksi_C
			// 
			this.Ruksi_C.Checked = true;
			this.Ruksi_C.CheckState = System.Windows.Forms.CheckState.Checked;
			this.Ruksi_C.Location = new System.Drawing.Point(54, 46);
			this.Ruksi_C.Name = "Ruksi_C";
			this.Ruksi_C.Size = new System.Drawing.Size(36, 24);
			this.Ruksi_C.TabIndex = 7;
			this.Ruksi_C.Text = "C";
			// 
			// Ruksi_R
			// 
			this.Ruksi_R.Checked = true;
			this.Ruksi_R.CheckState = System.Windows.Forms.CheckState.Checked;
			this.Ruksi_R.Location = new System.Drawing.Point(92, 46);
			this.Ruksi_R.Name = "Ruksi_R";
			this.Ruksi_R.Size = new System.Drawing.Size(44, 24);
			this.Ruksi_R.TabIndex = 8;
			this.Ruksi_R.Text = "RW";
			// 
			// Ruksi_D
			// 
			this.Ruksi_D.Checked = true;
			this.Ruksi_D.CheckState = System.Windows.Forms.CheckState.Checked;
			this.Ruksi_D.Location = new System.Drawing.Point(138, 46);
			this.Ruksi_D.Name = "Ruksi_D";
			this.Ruksi_D.Size = new System.Drawing.Size(36, 24);
			this.Ruksi_D.TabIndex = 9;
			this.Ruksi_D.Text = "D";
			// 
			// Kaikki
			// 
			this.Kaikki.Location = new System.Drawing.Point(180, 46);
			this.Kaikki.Name = "Kaikki";
			this.Kaikki.Size = new System.Drawing.Size(64, 24);
			this.Kaikki.TabIndex = 10;
			this.Kaikki.Text = "Kaikki";
			// 
			// KierrosKysytaan
			// 
			this.KierrosKysytaan.Location = new System.Drawing.Point(248, 46);
			this.KierrosKysytaan.Name = "KierrosKysytaan";
			this.KierrosKysytaan.Size = new System.Drawing.Size(104, 24);
			this.KierrosKysytaan.TabIndex = 11;
			this.KierrosKysytaan.Text = "Kysy kierros";
			// 
			// NappiBack
			// 
			this.NappiBack.Location = new System.Drawing.Point(362, 44);
			this.NappiBack.Name = "NappiBack";
			this.NappiBack.Size = new System.Drawing.Size(80, 26);
			this.NappiBack.TabIndex = 12;
			this.NappiBack.Text = "Edell.";
			// 
			// NappiForward
			// 
			this.NappiForward.Location = new System.Drawing.Point(446, 44);
			this.NappiForward.Name = "NappiForward";
			this.NappiForward.Size = new System.Drawing.Size(80, 26);
			this.NappiForward.TabIndex = 13;
			this.NappiForward.Text = "Seur.";
			// 
			// Nappi_LiitaTilasto
			// 
			this.Nappi_LiitaTilasto.Location = new System.Drawing.Point(540, 44);
			this.Nappi_LiitaTilasto.Name = "Nappi_LiitaTilasto";
			this.Nappi_LiitaTilasto.Size = new System.Drawing.Size(100, 26);
			this.Nappi_LiitaTilasto.TabIndex = 14;
			this.Nappi_LiitaTilasto.Text = "Liitä tilasto";
			// 
			// Nappi_Poista
			// 
			this.Nappi_Poista.Location = new System.Drawing.Point(644, 44);
			this.Nappi_Poista.Name = "Nappi_Poista";
			this.Nappi_Poista.Size = new System.Drawing.Size(100, 26);
			this.Nappi_Poista.TabIndex = 15;
			this.Nappi_Poista.Text = "Poista ottelu";
			// 
			// NappiHTML
			// 
			this.NappiHTML.Location = new System.Drawing.Point(760, 44);
			this.NappiHTML.Name = "NappiHTML";
			this.NappiHTML.Size = new System.Drawing.Size(100, 26);
			this.NappiHTML.TabIndex = 16;
			this.NappiHTML.Text = "HTML";
			// 
			// NappiHTML2
			// 
			this.NappiHTML2.Location = new System.Drawing.Point(864, 44);
			this.NappiHTML2.Name = "NappiHTML2";
			this.NappiHTML2.Size = new System.Drawing.Size(100, 26);
			this.NappiHTML2.TabIndex = 17;
			this.NappiHTML2.Text = "HTML (ruutu)";
			// 
			// Ruutu
			// 
			this.Ruutu.AllowUserToAddRows = false;
			this.Ruutu.AllowUserToDeleteRows = false;
			this.Ruutu.Dock = System.Windows.Forms.DockStyle.Fill;
			this.Ruutu.Location = new System.Drawing.Point(0, 0);
			this.Ruutu.Name = "Ruutu";
			this.Ruutu.TabIndex = 0;
			// 
			// Tilastoikkuna
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(1100, 680);
			this.Controls.Add(this.splitContainer1);
			this.Name = "Tilastoikkuna";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Tilastot";
			this.splitContainer1.Panel1.ResumeLayout(false);
			this.splitContainer1.Panel2.ResumeLayout(false);
			this.splitContainer1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.Ruutu)).EndInit();
			this.groupBox1.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
