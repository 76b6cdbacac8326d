/*
 * Builds a fixed dialog showing one team's city and name, its logo, two check boxes and an OK
 * button; OK is the accept button with DialogResult.OK, so Enter or a click closes the dialog.
 */
using System;
using System.Windows.Forms;
using Yleisfunktiot;

namespace Peli
{
	/// <summary>
	/// Katkolla joukkueelta kysytään ketjunvaihto ja aikalisä. Peli lukitsee ruksit tarpeen mukaan,
	/// siirtää vierasjoukkueen napin ja logon ja lukee ruksit OK:n jälkeen.
	/// </summary>
	public class KetjuKysymys : Form
	{
		private System.ComponentModel.IContainer components = null;
		public TextBox Teksti;
		public CheckBox Ketjunvaihto;
		public CheckBox Aikalisa;
		public Button Nappi_OK;
		public PictureBox pictureBox1;

		public KetjuKysymys(Joukkue joukkue, bool koti)
		{
			// Must run first: it creates the controls that the lines below fill in.
			InitializeComponent();
			Text = koti ? "Kotijoukkue" : "Vierasjoukkue";
			Teksti.Text = joukkue.Kaupunki() + " " + joukkue.JoukkueenNimi();
			pictureBox1.Image = Aputiedostot.Logo(joukkue);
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
			this.Ketjunvaihto = new System.Windows.Forms.CheckBox();
			this.Aikalisa = new System.Windows.Forms.CheckBox();
			this.Nappi_OK = new System.Windows.Forms.Button();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			this.SuspendLayout();
			// 
			// Teksti
			// 
			this.Teksti.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
			this.Teksti.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.Teksti.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Teksti.Location = new System.Drawing.Point(13, 12);
			this.Teksti.Name = "Teksti";
			this.Teksti.ReadOnly = true;
			this.Teksti.Size = new System.Drawing.Size(274, 19);
			this.Teksti.TabIndex = 3;
			this.Teksti.TabStop = false;
			// 
			// Ketjunvaihto
			// 
			this.Ketjunvaihto.AutoSize = true;
			this.Ketjunvaihto.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Ketjunvaihto.Location = new System.Drawing.Point(13, 44);
			this.Ketjunvaihto.Name = "Ketjunvaihto";
			this.Ketjunvaihto.TabIndex = 1;
			this.Ketjunvaihto.Text = "Ketjunvaihto";
			this.Ketjunvaihto.UseVisualStyleBackColor = true;
			// 
			// Aikalisa
			// 
			this.Aikalisa.AutoSize = true;
			this.Aikalisa.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Aikalisa.Location = new System.Drawing.Point(160, 44);
			this.Aikalisa.Name = "Aikalisa";
			this.Aikalisa.TabIndex = 2;
			this.Aikalisa.Text = "Aikalisä";
			this.Aikalisa.UseVisualStyleBackColor = true;
			// 
			// Nappi_OK
			// 
			this.Nappi_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.Nappi_OK.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Nappi_OK.Location = new System.Drawing.Point(13, 77);
			this.Nappi_OK.Name = "Nappi_OK";
			this.Nappi_OK.Size = new System.Drawing.Size(80, 48);
			this.Nappi_OK.TabIndex = 0;
			this.Nappi_OK.Text = "OK";
			this.Nappi_OK.UseVisualStyleBackColor = true;
			// 
			// pictureBox1
			// 
			this.pictureBox1.Location = new System.Drawing.Point(207, 77);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(80, 48);
			this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.pictureBox1.TabIndex = 4;
			this.pictureBox1.TabStop = false;
			// 
			// KetjuKysymys
			// 
			this.AcceptButton = this.Nappi_OK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
			this.ClientSize = new System.Drawing.Size(300, 137);
			this.Controls.Add(this.Teksti);
			this.Controls.Add(this.Ketjunvaihto);
			this.Controls.Add(this.Aikalisa);
			this.Controls.Add(this.Nappi_OK);
			this.Controls.Add(this.pictureBox1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "KetjuKysymys";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "Ketjunvaihto";
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
