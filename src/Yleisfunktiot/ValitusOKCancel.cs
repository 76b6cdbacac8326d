using System;
using System.Drawing;
using System.Windows.Forms;

namespace Yleisfunktiot
{
	/// <summary>
	/// Kysymys: OK tai Cancel. Cancel-napin tekstin voi vaihtaa (esim. "Ei").
	/// </summary>
	public class ValitusOKCancel : Form
	{
		private System.ComponentModel.IContainer components = null;
		private Label Teksti;
		private Button Nappi_OK;
		private Button Nappi_Cancel;

		public ValitusOKCancel(string otsikko, string teksti)
		{
			InitializeComponent();
			Text = otsikko;
			Teksti.Text = teksti;
			Valitusasettelu.Asettele(this, Teksti, new Button[] { Nappi_OK, Nappi_Cancel });
		}

		/// <summary>
		/// Vaihtaa Cancel-napin tekstin; napin tulos pysyy Cancel.
		/// </summary>
		public void VaihdaPeruutaTeksti(string teksti)
		{
			Nappi_Cancel.Text = teksti;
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
			this.SuspendLayout();
			// 
			// Teksti
			// 
			this.Teksti.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Teksti.Location = new System.Drawing.Point(12, 12);
			this.Teksti.MaximumSize = new System.Drawing.Size(420, 0);
			this.Teksti.Name = "Teksti";
			this.Teksti.TabIndex = 2;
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
			// ValitusOKCancel
			// 
			this.AcceptButton = this.Nappi_OK;
			this.CancelButton = this.Nappi_Cancel;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
			this.Controls.Add(this.Teksti);
			this.Controls.Add(this.Nappi_OK);
			this.Controls.Add(this.Nappi_Cancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ValitusOKCancel";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
