using System;
using System.Drawing;
using System.Windows.Forms;

namespace Yleisfunktiot
{
	/// <summary>
	/// Kysymys sarjalle: OK = tämä, Cancel = ei tätä, Yes = kaikki (OK kaikille), No = ei mitään (Cancel kaikille).
	/// </summary>
	public class ValitusOKCancelKaikki : Form
	{
		private System.ComponentModel.IContainer components = null;
		private Label Teksti;
		private Button Nappi_OK;
		private Button Nappi_Cancel;
		private Button Nappi_OKKaikki;
		private Button Nappi_CancelKaikki;

		public ValitusOKCancelKaikki(string otsikko, string teksti)
		{
			InitializeComponent();
			Text = otsikko;
			Teksti.Text = teksti;
			Valitusasettelu.Asettele(this, Teksti, new Button[] { Nappi_OK, Nappi_Cancel, Nappi_OKKaikki, Nappi_CancelKaikki });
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
			this.Nappi_Cancel = new System.Windows.Forms.Button();
			this.Nappi_OKKaikki = new System.Windows.Forms.Button();
			this.Nappi_CancelKaikki = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// Teksti
			// 
			this.Teksti.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Teksti.Location = new System.Drawing.Point(12, 12);
			this.Teksti.MaximumSize = new System.Drawing.Size(420, 0);
			this.Teksti.Name = "Teksti";
			this.Teksti.TabIndex = 4;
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
			// Nappi_Cancel
			// 
			this.Nappi_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.Nappi_Cancel.Name = "Nappi_Cancel";
			this.Nappi_Cancel.Size = new System.Drawing.Size(90, 28);
			this.Nappi_Cancel.TabIndex = 1;
			this.Nappi_Cancel.Text = "Cancel";
			this.Nappi_Cancel.UseVisualStyleBackColor = true;
			// 
			// Nappi_OKKaikki
			// 
			this.Nappi_OKKaikki.DialogResult = System.Windows.Forms.DialogResult.Yes;
			this.Nappi_OKKaikki.Name = "Nappi_OKKaikki";
			this.Nappi_OKKaikki.Size = new System.Drawing.Size(110, 28);
			this.Nappi_OKKaikki.TabIndex = 2;
			this.Nappi_OKKaikki.Text = "OK kaikille";
			this.Nappi_OKKaikki.UseVisualStyleBackColor = true;
			// 
			// Nappi_CancelKaikki
			// 
			this.Nappi_CancelKaikki.DialogResult = System.Windows.Forms.DialogResult.No;
			this.Nappi_CancelKaikki.Name = "Nappi_CancelKaikki";
			this.Nappi_CancelKaikki.Size = new System.Drawing.Size(110, 28);
			this.Nappi_CancelKaikki.TabIndex = 3;
			this.Nappi_CancelKaikki.Text = "Cancel kaikille";
			this.Nappi_CancelKaikki.UseVisualStyleBackColor = true;
			// 
			// ValitusOKCancelKaikki
			// 
			this.AcceptButton = this.Nappi_OK;
			this.CancelButton = this.Nappi_Cancel;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
			this.Controls.Add(this.Teksti);
			this.Controls.Add(this.Nappi_OK);
			this.Controls.Add(this.Nappi_Cancel);
			this.Controls.Add(this.Nappi_OKKaikki);
			this.Controls.Add(this.Nappi_CancelKaikki);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ValitusOKCancelKaikki";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
