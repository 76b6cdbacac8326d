/*
 * A read-only monospace text window that scrolls both ways without wrapping. Its single close
 * button is both the accept and the cancel button, so Enter or Esc closes it with OK.
 */
using System;
using System.Windows.Forms;

namespace Yleisfunktiot
{
	/// <summary>
	/// Tasalevyisellä fontilla näytettävä tekstiraportti (esim. ottelun pöytäkirja). Kutsuja täyttää Teksti.Text.
	/// </summary>
	public class TekstiIkkuna : Form
	{
		private System.ComponentModel.IContainer components = null;
		public TextBox Teksti;
		private Button Nappi_Sulje;

		public TekstiIkkuna()
		{
			InitializeComponent();
		}

		protected override void OnShown(EventArgs e)
		{
			base.OnShown(e);
			// Ei jätetä koko tekstiä valituksi.
			Teksti.SelectionStart = 0;
			Teksti.SelectionLength = 0;
			// With focus on the close button, Enter closes the window at once.
			Nappi_Sulje.Focus();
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
			this.Teksti = new System.Windows.Forms.TextBox();
			this.Nappi_Sulje = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// Teksti
			// 
			this.Teksti.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.Teksti.BackColor = System.Drawing.SystemColors.Window;
			this.Teksti.Font = new System.Drawing.Font("Courier New", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Teksti.Location = new System.Drawing.Point(12, 12);
			this.Teksti.MaxLength = 0;
			this.Teksti.Multiline = true;
			this.Teksti.Name = "Teksti";
			this.Teksti.ReadOnly = true;
			this.Teksti.ScrollBars = System.Windows.Forms.ScrollBars.Both;
			this.Teksti.Size = new System.Drawing.Size(776, 560);
			this.Teksti.TabIndex = 1;
			this.Teksti.WordWrap = false;
			// 
			// Nappi_Sulje
			// 
			this.Nappi_Sulje.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.Nappi_Sulje.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.Nappi_Sulje.Location = new System.Drawing.Point(698, 580);
			this.Nappi_Sulje.Name = "Nappi_Sulje";
			this.Nappi_Sulje.Size = new System.Drawing.Size(90, 28);
			this.Nappi_Sulje.TabIndex = 0;
			this.Nappi_Sulje.Text = "Sulje";
			this.Nappi_Sulje.UseVisualStyleBackColor = true;
			// 
			// TekstiIkkuna
			// 
			this.AcceptButton = this.Nappi_Sulje;
			this.CancelButton = this.Nappi_Sulje;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
			this.ClientSize = new System.Drawing.Size(800, 620);
			this.Controls.Add(this.Teksti);
			this.Controls.Add(this.Nappi_Sulje);
			this.MinimizeBox = false;
			this.Name = "TekstiIkkuna";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Tilasto";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
