/*
 * A three-button choice. Each button carries its DialogResult: OK for transfers, Yes for trades
 * and Cancel to back out. Enter maps to the first button and Esc to the last.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Yleisfunktiot
{
	/// <summary>
	/// Valikko: pelaajien siirto (DialogResult.OK), kaupat (DialogResult.Yes) tai peruutus.
	/// </summary>
	public class KauppaValikko : Form
	{
		private System.ComponentModel.IContainer components = null;
		private Button Nappi_Siirto;
		private Button Nappi_Kaupat;
		private Button Nappi_Peruuta;

		public KauppaValikko()
		{
			InitializeComponent();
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
			this.Nappi_Siirto = new Button();
			this.Nappi_Kaupat = new Button();
			this.Nappi_Peruuta = new Button();
			this.SuspendLayout();
			// 
			// Nappi_Siirto
			// 
			this.Nappi_Siirto.DialogResult = DialogResult.OK;
			this.Nappi_Siirto.Font = new Font("Microsoft Sans Serif", 12F);
			this.Nappi_Siirto.Location = new Point(12, 12);
			this.Nappi_Siirto.Name = "Nappi_Siirto";
			this.Nappi_Siirto.Size = new Size(236, 40);
			this.Nappi_Siirto.TabIndex = 0;
			this.Nappi_Siirto.Text = "Pelaajien siirto";
			// 
			// Nappi_Kaupat
			// 
			this.Nappi_Kaupat.DialogResult = DialogResult.Yes;
			this.Nappi_Kaupat.Font = new Font("Microsoft Sans Serif", 12F);
			this.Nappi_Kaupat.Location = new Point(12, 58);
			this.Nappi_Kaupat.Name = "Nappi_Kaupat";
			this.Nappi_Kaupat.Size = new Size(236, 40);
			this.Nappi_Kaupat.TabIndex = 1;
			this.Nappi_Kaupat.Text = "Kaupat";
			// 
			// Nappi_Peruuta
			// 
			this.Nappi_Peruuta.DialogResult = DialogResult.Cancel;
			this.Nappi_Peruuta.Font = new Font("Microsoft Sans Serif", 12F);
			this.Nappi_Peruuta.Location = new Point(12, 104);
			this.Nappi_Peruuta.Name = "Nappi_Peruuta";
			this.Nappi_Peruuta.Size = new Size(236, 40);
			this.Nappi_Peruuta.TabIndex = 2;
			this.Nappi_Peruuta.Text = "Peruuta";
			// 
			// KauppaValikko
			// 
			this.AcceptButton = this.Nappi_Siirto;
			this.CancelButton = this.Nappi_Peruuta;
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(260, 156);
			this.Controls.Add(this.Nappi_Siirto);
			this.Controls.Add(this.Nappi_Kaupat);
			this.Controls.Add(this.Nappi_Peruuta);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "KauppaValikko";
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "Kauppa";
			this.ResumeLayout(false);
		}
	}
}
