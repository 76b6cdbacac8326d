/*
 * An empty window with no controls or handlers. It only sets its size, title and centred start
 * position.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Yleisfunktiot
{
	/// <summary>
	/// Tyhjä ikkuna: päävalikon nappi on piilotettu (Alkuvalikko.cs), joten toimintoa ei ole.
	/// </summary>
	public class KausienHallinta : Form
	{
		private System.ComponentModel.IContainer components = null;

		public KausienHallinta()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Standard form disposal; components is never assigned here.
		/// </summary>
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
			this.SuspendLayout();
			// 
			// KausienHallinta
			// 
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(400, 300);
			this.Name = "KausienHallinta";
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "Kausien hallinta";
			this.ResumeLayout(false);
		}
	}
}
