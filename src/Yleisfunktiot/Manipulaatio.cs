/*
 * Modal dialog for entering dice by hand. OK and Cancel close it through their DialogResult, and
 * Enter and Esc trigger them.
 */
using System;
using System.Windows.Forms;

namespace Yleisfunktiot
{
	/// <summary>
	/// Nopat käsin: sininen (1-6), valkoisten summa (2-12) ja punainen (1-6). Koodi() palauttaa
	/// samassa järjestyksessä kuin arvonta: { sininen, valkoisten summa, punainen }.
	/// </summary>
	public class Manipulaatio : Form
	{
		private System.ComponentModel.IContainer components = null;
		private Label Otsikko_Sininen;
		private Label Otsikko_Valkoinen;
		private Label Otsikko_Punainen;
		private NumericUpDown Sininen;
		private NumericUpDown Valkoinen;
		private NumericUpDown Punainen;
		private Button Nappi_OK;
		private Button Nappi_Cancel;

		public Manipulaatio()
		{
			InitializeComponent();
		}

		public int[] Koodi()
		{
			// NumericUpDown values are whole numbers within the set ranges, so the casts lose
			// nothing; the defaults give {1, 7, 1}.
			return new int[] { (int)Sininen.Value, (int)Valkoinen.Value, (int)Punainen.Value };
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
			this.Otsikko_Sininen = new System.Windows.Forms.Label();
			this.Otsikko_Valkoinen = new System.Windows.Forms.Label();
			this.Otsikko_Punainen = new System.Windows.Forms.Label();
			this.Sininen = new System.Windows.Forms.NumericUpDown();
			this.Valkoinen = new System.Windows.Forms.NumericUpDown();
			this.Punainen = new System.Windows.Forms.NumericUpDown();
			this.Nappi_OK = new System.Windows.Forms.Button();
			this.Nappi_Cancel = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.Sininen)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.Valkoinen)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.Punainen)).BeginInit();
			this.SuspendLayout();
			// 
			// Otsikko_Sininen
			// 
			this.Otsikko_Sininen.AutoSize = true;
			this.Otsikko_Sininen.Location = new System.Drawing.Point(12, 12);
			this.Otsikko_Sininen.Name = "Otsikko_Sininen";
			this.Otsikko_Sininen.TabIndex = 5;
			this.Otsikko_Sininen.Text = "Sininen";
			// 
			// Otsikko_Valkoinen
			// 
			this.Otsikko_Valkoinen.AutoSize = true;
			this.Otsikko_Valkoinen.Location = new System.Drawing.Point(82, 12);
			this.Otsikko_Valkoinen.Name = "Otsikko_Valkoinen";
			this.Otsikko_Valkoinen.TabIndex = 6;
			this.Otsikko_Valkoinen.Text = "Valkoiset";
			// 
			// Otsikko_Punainen
			// 
			this.Otsikko_Punainen.AutoSize = true;
			this.Otsikko_Punainen.Location = new System.Drawing.Point(152, 12);
			this.Otsikko_Punainen.Name = "Otsikko_Punainen";
			this.Otsikko_Punainen.TabIndex = 7;
			this.Otsikko_Punainen.Text = "Punainen";
			// 
			// Sininen
			// 
			this.Sininen.BackColor = System.Drawing.Color.LightSkyBlue;
			this.Sininen.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Sininen.Location = new System.Drawing.Point(12, 30);
			this.Sininen.Maximum = new decimal(new int[] { 6, 0, 0, 0 });
			this.Sininen.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
			this.Sininen.Name = "Sininen";
			this.Sininen.Size = new System.Drawing.Size(60, 29);
			this.Sininen.TabIndex = 0;
			this.Sininen.Value = new decimal(new int[] { 1, 0, 0, 0 });
			// 
			// Valkoinen
			// 
			this.Valkoinen.BackColor = System.Drawing.Color.White;
			this.Valkoinen.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Valkoinen.Location = new System.Drawing.Point(82, 30);
			this.Valkoinen.Maximum = new decimal(new int[] { 12, 0, 0, 0 });
			this.Valkoinen.Minimum = new decimal(new int[] { 2, 0, 0, 0 });
			this.Valkoinen.Name = "Valkoinen";
			this.Valkoinen.Size = new System.Drawing.Size(60, 29);
			this.Valkoinen.TabIndex = 1;
			this.Valkoinen.Value = new decimal(new int[] { 7, 0, 0, 0 });
			// 
			// Punainen
			// 
			this.Punainen.BackColor = System.Drawing.Color.LightCoral;
			this.Punainen.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Punainen.Location = new System.Drawing.Point(152, 30);
			this.Punainen.Maximum = new decimal(new int[] { 6, 0, 0, 0 });
			this.Punainen.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
			this.Punainen.Name = "Punainen";
			this.Punainen.Size = new System.Drawing.Size(60, 29);
			this.Punainen.TabIndex = 2;
			this.Punainen.Value = new decimal(new int[] { 1, 0, 0, 0 });
			// 
			// Nappi_OK
			// 
			this.Nappi_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.Nappi_OK.Location = new System.Drawing.Point(12, 72);
			this.Nappi_OK.Name = "Nappi_OK";
			this.Nappi_OK.Size = new System.Drawing.Size(90, 28);
			this.Nappi_OK.TabIndex = 3;
			this.Nappi_OK.Text = "OK";
			this.Nappi_OK.UseVisualStyleBackColor = true;
			// 
			// Nappi_Cancel
			// 
			this.Nappi_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.Nappi_Cancel.Location = new System.Drawing.Point(122, 72);
			this.Nappi_Cancel.Name = "Nappi_Cancel";
			this.Nappi_Cancel.Size = new System.Drawing.Size(90, 28);
			this.Nappi_Cancel.TabIndex = 4;
			this.Nappi_Cancel.Text = "Cancel";
			this.Nappi_Cancel.UseVisualStyleBackColor = true;
			// 
			// Manipulaatio
			// 
			this.AcceptButton = this.Nappi_OK;
			this.CancelButton = this.Nappi_Cancel;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
			this.ClientSize = new System.Drawing.Size(224, 112);
			this.Controls.Add(this.Otsikko_Sininen);
			this.Controls.Add(this.Otsikko_Valkoinen);
			this.Controls.Add(this.Otsikko_Punainen);
			this.Controls.Add(this.Sininen);
			this.Controls.Add(this.Valkoinen);
			this.Controls.Add(this.Punainen);
			this.Controls.Add(this.Nappi_OK);
			this.Controls.Add(this.Nappi_Cancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "Manipulaatio";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Nopat";
			((System.ComponentModel.ISupportInitialize)(this.Sininen)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.Valkoinen)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.Punainen)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
