/*
 * A modal list picker. The options appear in their given order with the first one preselected, and
 * OK or a double-click stores the chosen item and its index, which matches its position in the
 * given ArrayList.
 */
using System;
using System.Collections;
using System.Windows.Forms;

namespace Yleisfunktiot
{
	/// <summary>
	/// Valitaan yksi listan alkio. OK:n jälkeen Valittu on alkio ja ValitunIndeksi sen indeksi listassa.
	/// </summary>
	public class Valinta : Form
	{
		private System.ComponentModel.IContainer components = null;
		private ListBox Lista;
		private Button Nappi_OK;
		private Button Nappi_Cancel;

		public object Valittu = null;
		public int ValitunIndeksi = -1;

		public Valinta(ArrayList vaihtoehdot)
		{
			InitializeComponent();
			for (int i = 0; i < vaihtoehdot.Count; i++)
			{
				Lista.Items.Add(vaihtoehdot[i]);
			}
			// An empty list leaves nothing selected, so OK stays disabled. Only Cancel can then
			// close the dialog, leaving Valittu null and ValitunIndeksi -1.
			if (Lista.Items.Count > 0)
			{
				Lista.SelectedIndex = 0;
			}
			Nappi_OK.Enabled = Lista.SelectedIndex != -1;
			Lista.SelectedIndexChanged += new EventHandler(Lista_SelectedIndexChanged);
			Lista.DoubleClick += new EventHandler(Lista_DoubleClick);
			Nappi_OK.Click += new EventHandler(Nappi_OK_Click);
		}

		private void Lista_SelectedIndexChanged(object sender, EventArgs e)
		{
			Nappi_OK.Enabled = Lista.SelectedIndex != -1;
		}

		private void Lista_DoubleClick(object sender, EventArgs e)
		{
			if (Lista.SelectedIndex != -1)
			{
				// The double-click goes through the OK button, so Valittu and ValitunIndeksi are
				// filled the same way as with OK.
				Nappi_OK.PerformClick();
			}
		}

		private void Nappi_OK_Click(object sender, EventArgs e)
		{
			Valittu = Lista.SelectedItem;
			ValitunIndeksi = Lista.SelectedIndex;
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
			this.Lista = new System.Windows.Forms.ListBox();
			this.Nappi_OK = new System.Windows.Forms.Button();
			this.Nappi_Cancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// Lista
			// 
			this.Lista.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Lista.FormattingEnabled = true;
			this.Lista.HorizontalScrollbar = true;
			this.Lista.IntegralHeight = false;
			this.Lista.Location = new System.Drawing.Point(12, 12);
			this.Lista.Name = "Lista";
			this.Lista.Size = new System.Drawing.Size(300, 300);
			this.Lista.TabIndex = 0;
			// 
			// Nappi_OK
			// 
			this.Nappi_OK.Location = new System.Drawing.Point(12, 322);
			this.Nappi_OK.Name = "Nappi_OK";
			this.Nappi_OK.Size = new System.Drawing.Size(90, 28);
			this.Nappi_OK.TabIndex = 1;
			this.Nappi_OK.Text = "OK";
			this.Nappi_OK.UseVisualStyleBackColor = true;
			// 
			// Nappi_Cancel
			// 
			this.Nappi_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.Nappi_Cancel.Location = new System.Drawing.Point(222, 322);
			this.Nappi_Cancel.Name = "Nappi_Cancel";
			this.Nappi_Cancel.Size = new System.Drawing.Size(90, 28);
			this.Nappi_Cancel.TabIndex = 2;
			this.Nappi_Cancel.Text = "Cancel";
			this.Nappi_Cancel.UseVisualStyleBackColor = true;
			// 
			// Valinta
			// 
			this.AcceptButton = this.Nappi_OK;
			this.CancelButton = this.Nappi_Cancel;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
			this.ClientSize = new System.Drawing.Size(324, 362);
			this.Controls.Add(this.Lista);
			this.Controls.Add(this.Nappi_OK);
			this.Controls.Add(this.Nappi_Cancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "Valinta";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Valinta";
			this.ResumeLayout(false);
		}
	}
}
