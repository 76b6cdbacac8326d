/*
 * Builds a fixed-size dialog of eight numeric spinners and seven check boxes, kept internal so the
 * calling code can preset and read them. The OK and Peruuta buttons carry DialogResult values and
 * are the accept and cancel buttons, so Enter or Esc ends ShowDialog with OK or Cancel.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Yleisfunktiot
{
	/// <summary>
	/// Arvojen laskennan asetukset (Arvot.cs button1_Click). Arvot näyttää saman ikkunan
	/// uudelleen, joten ikkuna vain piilotetaan suljettaessa (ShowDialog), eikä sitä hävitetä.
	/// </summary>
	public class ArvojenLaskenta : Form
	{
		private System.ComponentModel.IContainer components = null;
		internal NumericUpDown FD;
		internal NumericUpDown DD;
		internal NumericUpDown FC;
		internal NumericUpDown I;
		internal NumericUpDown Passit;
		/// <summary>
		/// Omia and Vastustajia range from 3 to 6 and start at 5; every other spinner starts at 0.
		/// </summary>
		internal NumericUpDown Omia;
		internal NumericUpDown Vastustajia;
		internal NumericUpDown Tahdet;
		private Label Label_FD;
		private Label Label_DD;
		private Label Label_FC;
		private Label Label_I;
		private Label Label_Passit;
		private Label Label_Omia;
		private Label Label_Vastustajia;
		private Label Label_Tahdet;
		internal CheckBox Shadow;
		internal CheckBox OmaP;
		internal CheckBox OmaC1;
		internal CheckBox OmaC2;
		internal CheckBox VasP;
		internal CheckBox VasC1;
		internal CheckBox VasC2;
		private Button OK_nappi;
		private Button Peruuta_nappi;

		public ArvojenLaskenta()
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
			this.FD = new NumericUpDown();
			this.Label_FD = new Label();
			this.DD = new NumericUpDown();
			this.Label_DD = new Label();
			this.FC = new NumericUpDown();
			this.Label_FC = new Label();
			this.I = new NumericUpDown();
			this.Label_I = new Label();
			this.Passit = new NumericUpDown();
			this.Label_Passit = new Label();
			this.Omia = new NumericUpDown();
			this.Label_Omia = new Label();
			this.Vastustajia = new NumericUpDown();
			this.Label_Vastustajia = new Label();
			this.Tahdet = new NumericUpDown();
			this.Label_Tahdet = new Label();
			this.Shadow = new CheckBox();
			this.OmaP = new CheckBox();
			this.OmaC1 = new CheckBox();
			this.OmaC2 = new CheckBox();
			this.VasP = new CheckBox();
			this.VasC1 = new CheckBox();
			this.VasC2 = new CheckBox();
			this.OK_nappi = new Button();
			this.Peruuta_nappi = new Button();
			((System.ComponentModel.ISupportInitialize)(this.FD)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.DD)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.FC)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.I)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.Passit)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.Omia)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.Vastustajia)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.Tahdet)).BeginInit();
			this.SuspendLayout();
			// 
			// Label_FD
			// 
			this.Label_FD.Location = new Point(12, 15);
			this.Label_FD.Name = "Label_FD";
			this.Label_FD.Size = new Size(180, 20);
			this.Label_FD.TabIndex = 0;
			this.Label_FD.Text = "Hyökkääjien D (vastustaja)";
			// 
			// FD
			// 
			this.FD.Location = new Point(200, 12);
			this.FD.Maximum = new decimal(new int[] { 10, 0, 0, 0 });
			this.FD.Minimum = new decimal(new int[] { 0, 0, 0, 0 });
			this.FD.Name = "FD";
			this.FD.Size = new Size(60, 20);
			this.FD.TabIndex = 1;
			this.FD.Value = new decimal(new int[] { 0, 0, 0, 0 });
			// 
			// Label_DD
			// 
			this.Label_DD.Location = new Point(12, 41);
			this.Label_DD.Name = "Label_DD";
			this.Label_DD.Size = new Size(180, 20);
			this.Label_DD.TabIndex = 2;
			this.Label_DD.Text = "Puolustajien D (vastustaja)";
			// 
			// DD
			// 
			this.DD.Location = new Point(200, 38);
			this.DD.Maximum = new decimal(new int[] { 10, 0, 0, 0 });
			this.DD.Minimum = new decimal(new int[] { 0, 0, 0, 0 });
			this.DD.Name = "DD";
			this.DD.Size = new Size(60, 20);
			this.DD.TabIndex = 3;
			this.DD.Value = new decimal(new int[] { 0, 0, 0, 0 });
			// 
			// Label_FC
			// 
			this.Label_FC.Location = new Point(12, 67);
			this.Label_FC.Name = "Label_FC";
			this.Label_FC.Size = new Size(180, 20);
			this.Label_FC.TabIndex = 4;
			this.Label_FC.Text = "FC-summa";
			// 
			// FC
			// 
			this.FC.Location = new Point(200, 64);
			this.FC.Maximum = new decimal(new int[] { 5, 0, 0, 0 });
			this.FC.Minimum = new decimal(new int[] { 0, 0, 0, 0 });
			this.FC.Name = "FC";
			this.FC.Size = new Size(60, 20);
			this.FC.TabIndex = 5;
			this.FC.Value = new decimal(new int[] { 0, 0, 0, 0 });
			// 
			// Label_I
			// 
			this.Label_I.Location = new Point(12, 93);
			this.Label_I.Name = "Label_I";
			this.Label_I.Size = new Size(180, 20);
			this.Label_I.TabIndex = 6;
			this.Label_I.Text = "Impakti-summa";
			// 
			// I
			// 
			this.I.Location = new Point(200, 90);
			this.I.Maximum = new decimal(new int[] { 10, 0, 0, 0 });
			this.I.Minimum = new decimal(new int[] { 0, 0, 0, 0 });
			this.I.Name = "I";
			this.I.Size = new Size(60, 20);
			this.I.TabIndex = 7;
			this.I.Value = new decimal(new int[] { 0, 0, 0, 0 });
			// 
			// Label_Passit
			// 
			this.Label_Passit.Location = new Point(12, 119);
			this.Label_Passit.Name = "Label_Passit";
			this.Label_Passit.Size = new Size(180, 20);
			this.Label_Passit.TabIndex = 8;
			this.Label_Passit.Text = "Syöttö-summa";
			// 
			// Passit
			// 
			this.Passit.Location = new Point(200, 116);
			this.Passit.Maximum = new decimal(new int[] { 20, 0, 0, 0 });
			this.Passit.Minimum = new decimal(new int[] { 0, 0, 0, 0 });
			this.Passit.Name = "Passit";
			this.Passit.Size = new Size(60, 20);
			this.Passit.TabIndex = 9;
			this.Passit.Value = new decimal(new int[] { 0, 0, 0, 0 });
			// 
			// Label_Omia
			// 
			this.Label_Omia.Location = new Point(12, 145);
			this.Label_Omia.Name = "Label_Omia";
			this.Label_Omia.Size = new Size(180, 20);
			this.Label_Omia.TabIndex = 10;
			this.Label_Omia.Text = "Omia kenttäpelaajia";
			// 
			// Omia
			// 
			this.Omia.Location = new Point(200, 142);
			this.Omia.Maximum = new decimal(new int[] { 6, 0, 0, 0 });
			this.Omia.Minimum = new decimal(new int[] { 3, 0, 0, 0 });
			this.Omia.Name = "Omia";
			this.Omia.Size = new Size(60, 20);
			this.Omia.TabIndex = 11;
			this.Omia.Value = new decimal(new int[] { 5, 0, 0, 0 });
			// 
			// Label_Vastustajia
			// 
			this.Label_Vastustajia.Location = new Point(12, 171);
			this.Label_Vastustajia.Name = "Label_Vastustajia";
			this.Label_Vastustajia.Size = new Size(180, 20);
			this.Label_Vastustajia.TabIndex = 12;
			this.Label_Vastustajia.Text = "Vastustajan kenttäpelaajia";
			// 
			// Vastustajia
			// 
			this.Vastustajia.Location = new Point(200, 168);
			this.Vastustajia.Maximum = new decimal(new int[] { 6, 0, 0, 0 });
			this.Vastustajia.Minimum = new decimal(new int[] { 3, 0, 0, 0 });
			this.Vastustajia.Name = "Vastustajia";
			this.Vastustajia.Size = new Size(60, 20);
			this.Vastustajia.TabIndex = 13;
			this.Vastustajia.Value = new decimal(new int[] { 5, 0, 0, 0 });
			// 
			// Label_Tahdet
			// 
			this.Label_Tahdet.Location = new Point(12, 197);
			this.Label_Tahdet.Name = "Label_Tahdet";
			this.Label_Tahdet.Size = new Size(180, 20);
			this.Label_Tahdet.TabIndex = 14;
			this.Label_Tahdet.Text = "Tähdet";
			// 
			// Tahdet
			// 
			this.Tahdet.Location = new Point(200, 194);
			this.Tahdet.Maximum = new decimal(new int[] { 5, 0, 0, 0 });
			this.Tahdet.Minimum = new decimal(new int[] { 0, 0, 0, 0 });
			this.Tahdet.Name = "Tahdet";
			this.Tahdet.Size = new Size(60, 20);
			this.Tahdet.TabIndex = 15;
			this.Tahdet.Value = new decimal(new int[] { 0, 0, 0, 0 });
			// 
			// Shadow
			// 
			this.Shadow.Location = new Point(12, 220);
			this.Shadow.Name = "Shadow";
			this.Shadow.Size = new Size(250, 20);
			this.Shadow.TabIndex = 16;
			this.Shadow.Text = "Varjostus (Shadow)";
			this.Shadow.UseVisualStyleBackColor = true;
			// 
			// OmaP
			// 
			this.OmaP.Location = new Point(12, 244);
			this.OmaP.Name = "OmaP";
			this.OmaP.Size = new Size(250, 20);
			this.OmaP.TabIndex = 17;
			this.OmaP.Text = "Oma: pitkä ulosajo";
			this.OmaP.UseVisualStyleBackColor = true;
			// 
			// OmaC1
			// 
			this.OmaC1.Location = new Point(12, 268);
			this.OmaC1.Name = "OmaC1";
			this.OmaC1.Size = new Size(250, 20);
			this.OmaC1.TabIndex = 18;
			this.OmaC1.Text = "Oma: lähetyssyöttötaktiikka";
			this.OmaC1.UseVisualStyleBackColor = true;
			// 
			// OmaC2
			// 
			this.OmaC2.Location = new Point(12, 292);
			this.OmaC2.Name = "OmaC2";
			this.OmaC2.Size = new Size(250, 20);
			this.OmaC2.TabIndex = 19;
			this.OmaC2.Text = "Oma: lyöntitaktiikka";
			this.OmaC2.UseVisualStyleBackColor = true;
			// 
			// VasP
			// 
			this.VasP.Location = new Point(12, 316);
			this.VasP.Name = "VasP";
			this.VasP.Size = new Size(250, 20);
			this.VasP.TabIndex = 20;
			this.VasP.Text = "Vastustaja: pitkä ulosajo";
			this.VasP.UseVisualStyleBackColor = true;
			// 
			// VasC1
			// 
			this.VasC1.Location = new Point(12, 340);
			this.VasC1.Name = "VasC1";
			this.VasC1.Size = new Size(250, 20);
			this.VasC1.TabIndex = 21;
			this.VasC1.Text = "Vastustaja: lähetyssyöttötaktiikka";
			this.VasC1.UseVisualStyleBackColor = true;
			// 
			// VasC2
			// 
			this.VasC2.Location = new Point(12, 364);
			this.VasC2.Name = "VasC2";
			this.VasC2.Size = new Size(250, 20);
			this.VasC2.TabIndex = 22;
			this.VasC2.Text = "Vastustaja: lyöntitaktiikka";
			this.VasC2.UseVisualStyleBackColor = true;
			// 
			// OK_nappi
			// 
			this.OK_nappi.DialogResult = DialogResult.OK;
			this.OK_nappi.Location = new Point(12, 394);
			this.OK_nappi.Name = "OK_nappi";
			this.OK_nappi.Size = new Size(120, 30);
			this.OK_nappi.TabIndex = 23;
			this.OK_nappi.Text = "OK";
			this.OK_nappi.UseVisualStyleBackColor = true;
			// 
			// Peruuta_nappi
			// 
			this.Peruuta_nappi.DialogResult = DialogResult.Cancel;
			this.Peruuta_nappi.Location = new Point(140, 394);
			this.Peruuta_nappi.Name = "Peruuta_nappi";
			this.Peruuta_nappi.Size = new Size(120, 30);
			this.Peruuta_nappi.TabIndex = 24;
			this.Peruuta_nappi.Text = "Peruuta";
			this.Peruuta_nappi.UseVisualStyleBackColor = true;
			// 
			// ArvojenLaskenta
			// 
			this.AcceptButton = this.OK_nappi;
			this.CancelButton = this.Peruuta_nappi;
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(274, 436);
			this.Controls.Add(this.Label_FD);
			this.Controls.Add(this.FD);
			this.Controls.Add(this.Label_DD);
			this.Controls.Add(this.DD);
			this.Controls.Add(this.Label_FC);
			this.Controls.Add(this.FC);
			this.Controls.Add(this.Label_I);
			this.Controls.Add(this.I);
			this.Controls.Add(this.Label_Passit);
			this.Controls.Add(this.Passit);
			this.Controls.Add(this.Label_Omia);
			this.Controls.Add(this.Omia);
			this.Controls.Add(this.Label_Vastustajia);
			this.Controls.Add(this.Vastustajia);
			this.Controls.Add(this.Label_Tahdet);
			this.Controls.Add(this.Tahdet);
			this.Controls.Add(this.Shadow);
			this.Controls.Add(this.OmaP);
			this.Controls.Add(this.OmaC1);
			this.Controls.Add(this.OmaC2);
			this.Controls.Add(this.VasP);
			this.Controls.Add(this.VasC1);
			this.Controls.Add(this.VasC2);
			this.Controls.Add(this.OK_nappi);
			this.Controls.Add(this.Peruuta_nappi);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ArvojenLaskenta";
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Arvojen laskenta";
			((System.ComponentModel.ISupportInitialize)(this.FD)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.DD)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.FC)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.I)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.Passit)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.Omia)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.Vastustajia)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.Tahdet)).EndInit();
			this.ResumeLayout(false);
		}
	}
}
