/*
 * Shows one skater's name, positions and card rows in a fixed dialog in 18-point Courier New, so
 * the card columns line up. The constructor only stores the player and hooks Load, and Load fills
 * the texts.
 */
using System;
using System.Windows.Forms;

namespace Yleisfunktiot
{
	/// <summary>
	/// Pelaajan iso näyttö: nimi ja kortin ruudukko suurella fontilla. Pelaaja on näytettävä pelaaja.
	/// </summary>
	public class PelaajaIsoNaytto : Form
	{
		private System.ComponentModel.IContainer components = null;
		private Label Nimi;
		private TextBox Ruudukko;
		private Button Nappi_OK;

		public Player Pelaaja;

		public PelaajaIsoNaytto(Player pelaaja)
		{
			InitializeComponent();
			Pelaaja = pelaaja;
			Load += new EventHandler(PelaajaIsoNaytto_Load);
		}

		private void PelaajaIsoNaytto_Load(object sender, EventArgs e)
		{
			// Teksti täytetään vasta näytettäessä, koska ikkunoita luodaan paljon näyttämättä.
			if (Pelaaja != null)
			{
				Text = Pelaaja.FirstName + " " + Pelaaja.LastName;
				Nimi.Text = Pelaaja.FirstName + " " + Pelaaja.LastName + "   " + Pelaaja.Pelipaikka;
				if (Pelaaja.Kortti != null)
				{
					// Each card string becomes one line of the read-only, non-wrapping box; a null
					// card leaves the box empty.
					Ruudukko.Lines = Pelaaja.Kortti;
				}
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// OK is both AcceptButton and CancelButton, so Enter and Esc both close with
		/// DialogResult.OK.
		/// </summary>
		private void InitializeComponent()
		{
			this.Nimi = new System.Windows.Forms.Label();
			this.Ruudukko = new System.Windows.Forms.TextBox();
			this.Nappi_OK = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// Nimi
			// 
			this.Nimi.Font = new System.Drawing.Font("Courier New", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Nimi.Location = new System.Drawing.Point(12, 12);
			this.Nimi.Name = "Nimi";
			this.Nimi.Size = new System.Drawing.Size(560, 32);
			this.Nimi.TabIndex = 2;
			// 
			// Ruudukko
			// 
			this.Ruudukko.BackColor = System.Drawing.SystemColors.Window;
			this.Ruudukko.Font = new System.Drawing.Font("Courier New", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Ruudukko.Location = new System.Drawing.Point(12, 50);
			this.Ruudukko.Multiline = true;
			this.Ruudukko.Name = "Ruudukko";
			this.Ruudukko.ReadOnly = true;
			this.Ruudukko.Size = new System.Drawing.Size(560, 330);
			this.Ruudukko.TabIndex = 1;
			this.Ruudukko.TabStop = false;
			this.Ruudukko.WordWrap = false;
			// 
			// Nappi_OK
			// 
			this.Nappi_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.Nappi_OK.Location = new System.Drawing.Point(482, 390);
			this.Nappi_OK.Name = "Nappi_OK";
			this.Nappi_OK.Size = new System.Drawing.Size(90, 28);
			this.Nappi_OK.TabIndex = 0;
			this.Nappi_OK.Text = "OK";
			this.Nappi_OK.UseVisualStyleBackColor = true;
			// 
			// PelaajaIsoNaytto
			// 
			this.AcceptButton = this.Nappi_OK;
			this.CancelButton = this.Nappi_OK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
			this.ClientSize = new System.Drawing.Size(584, 430);
			this.Controls.Add(this.Nimi);
			this.Controls.Add(this.Ruudukko);
			this.Controls.Add(this.Nappi_OK);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "PelaajaIsoNaytto";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Pelaaja";
			this.ResumeLayout(false);
		}
	}
}
