using System;
using System.Drawing;
using System.Windows.Forms;

namespace Yleisfunktiot
{
	/// <summary>
	/// Viesti-ikkuna: otsikko, teksti ja OK-nappi.
	/// </summary>
	public class ValitusOK : Form
	{
		private System.ComponentModel.IContainer components = null;
		private Label Teksti;
		private Button Nappi_OK;

		public ValitusOK(string otsikko, string teksti)
		{
			InitializeComponent();
			Text = otsikko;
			Teksti.Text = teksti;
			Valitusasettelu.Asettele(this, Teksti, new Button[] { Nappi_OK });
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
			this.Teksti = new System.Windows.Forms.Label();
			this.Nappi_OK = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// Teksti
			// 
			this.Teksti.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Teksti.Location = new System.Drawing.Point(12, 12);
			this.Teksti.MaximumSize = new System.Drawing.Size(420, 0);
			this.Teksti.Name = "Teksti";
			this.Teksti.TabIndex = 1;
			// 
			// Nappi_OK
			// 
			this.Nappi_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.Nappi_OK.Name = "Nappi_OK";
			this.Nappi_OK.Size = new System.Drawing.Size(90, 28);
			this.Nappi_OK.TabIndex = 0;
			this.Nappi_OK.Text = "OK";
			this.Nappi_OK.UseVisualStyleBackColor = true;
			// 
			// ValitusOK
			// 
			this.AcceptButton = this.Nappi_OK;
			this.CancelButton = this.Nappi_OK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
			this.Controls.Add(this.Teksti);
			this.Controls.Add(this.Nappi_OK);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ValitusOK";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}

	/// <summary>
	/// Valitus-ikkunoiden yhteinen asettelu: napit rivissä tekstin alla, ikkuna tekstin ja nappien kokoinen.
	/// </summary>
	internal static class Valitusasettelu
	{
		internal static void Asettele(Form ikkuna, Label teksti, Button[] napit)
		{
			Size tekstinKoko = TextRenderer.MeasureText(teksti.Text, teksti.Font, teksti.MaximumSize.Width > 0 ? new Size(teksti.MaximumSize.Width, 0) : Size.Empty, TextFormatFlags.WordBreak);
			teksti.Size = new Size(tekstinKoko.Width + 4, tekstinKoko.Height + 4);
			int y = teksti.Top + Math.Max(teksti.Height, 20) + 16;
			int x = teksti.Left;
			for (int i = 0; i < napit.Length; i++)
			{
				napit[i].Location = new Point(x, y);
				x += napit[i].Width + 8;
			}
			int leveys = Math.Max(teksti.Right, x - 8) + 12;
			ikkuna.ClientSize = new Size(Math.Max(leveys, 200), y + napit[0].Height + 12);
		}
	}
}
