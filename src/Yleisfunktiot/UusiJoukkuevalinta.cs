/*
 * A modal dialog for picking a new game: the same team list fills both combo boxes, the game type
 * sets the round and series-game ranges, and OK copies the choices into OttelunTiedot and closes
 * with DialogResult.OK. After Cancel, OttelunTiedot keeps its defaults of null teams and zeros.
 */
using System;
using System.Collections;
using System.Windows.Forms;

namespace Yleisfunktiot
{
	/// <summary>
	/// Uuden ottelun valinta: koti- ja vierasjoukkue, kierros ja pudotuspeleissä sarjan ottelu
	/// (kierros 0 ja ottelu 0 = uusinta). OK:n jälkeen valinta on OttelunTiedot-kentässä.
	/// </summary>
	public class UusiJoukkuevalinta : Form
	{
		/// <summary>
		/// Valitun ottelun tiedot.
		/// </summary>
		public class Tiedot
		{
			public Joukkue KotiJoukkue;
			public Joukkue VierasJoukkue;
			public int Kierros;
			public int OsaOttelu;
		}

		private System.ComponentModel.IContainer components = null;
		private Label Otsikko_Koti;
		private Label Otsikko_Vieras;
		private Label Otsikko_Kierros;
		private Label Otsikko_Ottelu;
		private ComboBox KotiMenu;
		private ComboBox VierasMenu;
		private NumericUpDown Kierros;
		private NumericUpDown Ottelu;
		private Button Nappi_OK;
		private Button Nappi_Cancel;

		/// <summary>
		/// The caller reads this after ShowDialog returns OK. It is created here, so it is never
		/// null, even after Cancel.
		/// </summary>
		public Tiedot OttelunTiedot = new Tiedot();
		private Pelityyppi Tyyppi;

		public UusiJoukkuevalinta(Pelityyppi tyyppi)
		{
			InitializeComponent();
			Tyyppi = tyyppi;
			ArrayList joukkueet = Tiedostofunktiot.Joukkueet();
			for (int i = 0; i < joukkueet.Count; i++)
			{
				KotiMenu.Items.Add(joukkueet[i]);
				VierasMenu.Items.Add(joukkueet[i]);
			}
			// In the regular season rounds run from 1 to 999 and there is no series game, so the
			// Ottelu spinner is hidden and OsaOttelu is stored as 0.
			if (tyyppi == Pelityyppi.Runkosarja)
			{
				Text = "Uusi ottelu: runkosarja";
				Kierros.Minimum = 1;
				Kierros.Maximum = 999;
				Kierros.Value = 1;
				Otsikko_Ottelu.Visible = false;
				Ottelu.Visible = false;
			}
			else
			{
				// Pudotuspeleissä kierros 0 ja ottelu 0 tarkoittavat uusintaottelua.
				Text = "Uusi ottelu: pudotuspelit";
				Kierros.Minimum = 0;
				Kierros.Maximum = 9;
				Kierros.Value = 1;
				Ottelu.Minimum = 0;
				Ottelu.Maximum = 9;
				Ottelu.Value = 1;
			}
			KotiMenu.SelectedIndexChanged += new EventHandler(Menu_SelectedIndexChanged);
			VierasMenu.SelectedIndexChanged += new EventHandler(Menu_SelectedIndexChanged);
			Nappi_OK.Click += new EventHandler(Nappi_OK_Click);
			// OK starts disabled because neither menu has a selection yet.
			Nappi_OK.Enabled = false;
		}

		/// <summary>
		/// Comparing indices is enough because both menus were filled from the same list in the
		/// same order. For example, index 2 in both menus is the same team, so OK stays off.
		/// </summary>
		private void Menu_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Joukkue ei voi pelata itseään vastaan.
			Nappi_OK.Enabled = KotiMenu.SelectedIndex != -1 && VierasMenu.SelectedIndex != -1 && KotiMenu.SelectedIndex != VierasMenu.SelectedIndex;
		}

		private void Nappi_OK_Click(object sender, EventArgs e)
		{
			OttelunTiedot.KotiJoukkue = (Joukkue)KotiMenu.SelectedItem;
			OttelunTiedot.VierasJoukkue = (Joukkue)VierasMenu.SelectedItem;
			OttelunTiedot.Kierros = (int)Kierros.Value;
			// The hidden Ottelu spinner is ignored in the regular season, so a leftover value
			// cannot reach OsaOttelu.
			OttelunTiedot.OsaOttelu = Tyyppi == Pelityyppi.Runkosarja ? 0 : (int)Ottelu.Value;
			DialogResult = DialogResult.OK;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.Otsikko_Koti = new System.Windows.Forms.Label();
			this.Otsikko_Vieras = new System.Windows.Forms.Label();
			this.Otsikko_Kierros = new System.Windows.Forms.Label();
			this.Otsikko_Ottelu = new System.Windows.Forms.Label();
			this.KotiMenu = new System.Windows.Forms.ComboBox();
			this.VierasMenu = new System.Windows.Forms.ComboBox();
			this.Kierros = new System.Windows.Forms.NumericUpDown();
			this.Ottelu = new System.Windows.Forms.NumericUpDown();
			this.Nappi_OK = new System.Windows.Forms.Button();
			this.Nappi_Cancel = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.Kierros)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.Ottelu)).BeginInit();
			this.SuspendLayout();
			// 
			// Otsikko_Koti
			// 
			this.Otsikko_Koti.AutoSize = true;
			this.Otsikko_Koti.Location = new System.Drawing.Point(12, 17);
			this.Otsikko_Koti.Name = "Otsikko_Koti";
			this.Otsikko_Koti.TabIndex = 6;
			this.Otsikko_Koti.Text = "Kotijoukkue";
			// 
			// Otsikko_Vieras
			// 
			this.Otsikko_Vieras.AutoSize = true;
			this.Otsikko_Vieras.Location = new System.Drawing.Point(12, 47);
			this.Otsikko_Vieras.Name = "Otsikko_Vieras";
			this.Otsikko_Vieras.TabIndex = 7;
			this.Otsikko_Vieras.Text = "Vierasjoukkue";
			// 
			// Otsikko_Kierros
			// 
			this.Otsikko_Kierros.AutoSize = true;
			this.Otsikko_Kierros.Location = new System.Drawing.Point(12, 77);
			this.Otsikko_Kierros.Name = "Otsikko_Kierros";
			this.Otsikko_Kierros.TabIndex = 8;
			this.Otsikko_Kierros.Text = "Kierros";
			// 
			// Otsikko_Ottelu
			// 
			this.Otsikko_Ottelu.AutoSize = true;
			this.Otsikko_Ottelu.Location = new System.Drawing.Point(12, 107);
			this.Otsikko_Ottelu.Name = "Otsikko_Ottelu";
			this.Otsikko_Ottelu.TabIndex = 9;
			this.Otsikko_Ottelu.Text = "Sarjan ottelu";
			// 
			// KotiMenu
			// 
			this.KotiMenu.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.KotiMenu.FormattingEnabled = true;
			this.KotiMenu.Location = new System.Drawing.Point(100, 14);
			this.KotiMenu.MaxDropDownItems = 20;
			this.KotiMenu.Name = "KotiMenu";
			this.KotiMenu.Size = new System.Drawing.Size(200, 21);
			this.KotiMenu.TabIndex = 0;
			// 
			// VierasMenu
			// 
			this.VierasMenu.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.VierasMenu.FormattingEnabled = true;
			this.VierasMenu.Location = new System.Drawing.Point(100, 44);
			this.VierasMenu.MaxDropDownItems = 20;
			this.VierasMenu.Name = "VierasMenu";
			this.VierasMenu.Size = new System.Drawing.Size(200, 21);
			this.VierasMenu.TabIndex = 1;
			// 
			// Kierros
			// 
			this.Kierros.Location = new System.Drawing.Point(100, 75);
			this.Kierros.Name = "Kierros";
			this.Kierros.Size = new System.Drawing.Size(80, 20);
			this.Kierros.TabIndex = 2;
			// 
			// Ottelu
			// 
			this.Ottelu.Location = new System.Drawing.Point(100, 105);
			this.Ottelu.Name = "Ottelu";
			this.Ottelu.Size = new System.Drawing.Size(80, 20);
			this.Ottelu.TabIndex = 3;
			// 
			// Nappi_OK
			// 
			this.Nappi_OK.Location = new System.Drawing.Point(12, 140);
			this.Nappi_OK.Name = "Nappi_OK";
			this.Nappi_OK.Size = new System.Drawing.Size(90, 28);
			this.Nappi_OK.TabIndex = 4;
			this.Nappi_OK.Text = "OK";
			this.Nappi_OK.UseVisualStyleBackColor = true;
			// 
			// Nappi_Cancel
			// 
			this.Nappi_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.Nappi_Cancel.Location = new System.Drawing.Point(210, 140);
			this.Nappi_Cancel.Name = "Nappi_Cancel";
			this.Nappi_Cancel.Size = new System.Drawing.Size(90, 28);
			this.Nappi_Cancel.TabIndex = 5;
			this.Nappi_Cancel.Text = "Cancel";
			this.Nappi_Cancel.UseVisualStyleBackColor = true;
			// 
			// UusiJoukkuevalinta
			// 
			this.AcceptButton = this.Nappi_OK;
			this.CancelButton = this.Nappi_Cancel;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
			this.ClientSize = new System.Drawing.Size(314, 180);
			this.Controls.Add(this.Otsikko_Koti);
			this.Controls.Add(this.Otsikko_Vieras);
			this.Controls.Add(this.Otsikko_Kierros);
			this.Controls.Add(this.Otsikko_Ottelu);
			this.Controls.Add(this.KotiMenu);
			this.Controls.Add(this.VierasMenu);
			this.Controls.Add(this.Kierros);
			this.Controls.Add(this.Ottelu);
			this.Controls.Add(this.Nappi_OK);
			this.Controls.Add(this.Nappi_Cancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "UusiJoukkuevalinta";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Uusi ottelu";
			((System.ComponentModel.ISupportInitialize)(this.Kierros)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.Ottelu)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
