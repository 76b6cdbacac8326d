/*
 * Lets the user confirm or change a round and a game number. The public fields hold the numbers
 * the caller reads afterwards.
 */
using System;
using System.Windows.Forms;

namespace Yleisfunktiot
{
	/// <summary>
	/// Vahvistetaan tai korjataan tuotavan ottelun kierros ja ottelunumero. Kentät ovat valmiiksi
	/// täytetyt, joten kutsuja voi asettaa DialogResult = OK näyttämättä ikkunaa.
	/// </summary>
	public class KierrosVahvistus : Form
	{
		private System.ComponentModel.IContainer components = null;
		private Label Otsikko_Kierros;
		private Label Otsikko_Ottelu;
		private NumericUpDown Kierros;
		private NumericUpDown Ottelu;
		private Button Nappi_OK;
		private Button Nappi_Cancel;

		public int Kierrosnumero;
		public int Ottelunumero;

		public KierrosVahvistus(int kierros, int osaottelu)
		{
			InitializeComponent();
			Kierrosnumero = kierros;
			Ottelunumero = osaottelu;
			// The values are clamped into the spinners' 0-999 and 0-99 ranges, since setting Value
			// outside Minimum..Maximum throws. The fields keep the unclamped input.
			Kierros.Value = Math.Max(Kierros.Minimum, Math.Min(Kierros.Maximum, kierros));
			Ottelu.Value = Math.Max(Ottelu.Minimum, Math.Min(Ottelu.Maximum, osaottelu));
			Nappi_OK.Click += new EventHandler(Nappi_OK_Click);
		}

		private void Nappi_OK_Click(object sender, EventArgs e)
		{
			// Only OK copies the spinners back; Cancel leaves the fields as given. Setting
			// DialogResult closes a modal dialog.
			Kierrosnumero = (int)Kierros.Value;
			Ottelunumero = (int)Ottelu.Value;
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
			this.Otsikko_Kierros = new System.Windows.Forms.Label();
			this.Otsikko_Ottelu = new System.Windows.Forms.Label();
			this.Kierros = new System.Windows.Forms.NumericUpDown();
			this.Ottelu = new System.Windows.Forms.NumericUpDown();
			this.Nappi_OK = new System.Windows.Forms.Button();
			this.Nappi_Cancel = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.Kierros)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.Ottelu)).BeginInit();
			this.SuspendLayout();
			// 
			// Otsikko_Kierros
			// 
			this.Otsikko_Kierros.AutoSize = true;
			this.Otsikko_Kierros.Location = new System.Drawing.Point(12, 16);
			this.Otsikko_Kierros.Name = "Otsikko_Kierros";
			this.Otsikko_Kierros.TabIndex = 4;
			this.Otsikko_Kierros.Text = "Kierros";
			// 
			// Otsikko_Ottelu
			// 
			this.Otsikko_Ottelu.AutoSize = true;
			this.Otsikko_Ottelu.Location = new System.Drawing.Point(12, 46);
			this.Otsikko_Ottelu.Name = "Otsikko_Ottelu";
			this.Otsikko_Ottelu.TabIndex = 5;
			this.Otsikko_Ottelu.Text = "Ottelu";
			// 
			// Kierros
			// 
			this.Kierros.Location = new System.Drawing.Point(100, 14);
			this.Kierros.Maximum = new decimal(new int[] { 999, 0, 0, 0 });
			this.Kierros.Name = "Kierros";
			this.Kierros.Size = new System.Drawing.Size(80, 20);
			this.Kierros.TabIndex = 0;
			// 
			// Ottelu
			// 
			this.Ottelu.Location = new System.Drawing.Point(100, 44);
			this.Ottelu.Maximum = new decimal(new int[] { 99, 0, 0, 0 });
			this.Ottelu.Name = "Ottelu";
			this.Ottelu.Size = new System.Drawing.Size(80, 20);
			this.Ottelu.TabIndex = 1;
			// 
			// Nappi_OK
			// 
			this.Nappi_OK.Location = new System.Drawing.Point(12, 80);
			this.Nappi_OK.Name = "Nappi_OK";
			this.Nappi_OK.Size = new System.Drawing.Size(80, 28);
			this.Nappi_OK.TabIndex = 2;
			this.Nappi_OK.Text = "OK";
			this.Nappi_OK.UseVisualStyleBackColor = true;
			// 
			// Nappi_Cancel
			// 
			this.Nappi_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.Nappi_Cancel.Location = new System.Drawing.Point(100, 80);
			this.Nappi_Cancel.Name = "Nappi_Cancel";
			this.Nappi_Cancel.Size = new System.Drawing.Size(80, 28);
			this.Nappi_Cancel.TabIndex = 3;
			this.Nappi_Cancel.Text = "Cancel";
			this.Nappi_Cancel.UseVisualStyleBackColor = true;
			// 
			// KierrosVahvistus
			// 
			this.AcceptButton = this.Nappi_OK;
			this.CancelButton = this.Nappi_Cancel;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
			this.ClientSize = new System.Drawing.Size(194, 120);
			this.Controls.Add(this.Otsikko_Kierros);
			this.Controls.Add(this.Otsikko_Ottelu);
			this.Controls.Add(this.Kierros);
			this.Controls.Add(this.Ottelu);
			this.Controls.Add(this.Nappi_OK);
			this.Controls.Add(this.Nappi_Cancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "KierrosVahvistus";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Kierros ja ottelu";
			((System.ComponentModel.ISupportInitialize)(this.Kierros)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.Ottelu)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
