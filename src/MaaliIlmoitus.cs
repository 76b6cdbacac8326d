/*
 * A 700 by 200 white panel with a zoomed 180-pixel picture on the left and two centered red labels
 * beside it, all left empty here.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Peli
{
	/// <summary>
	/// Maaliruutu: joukkueen logo, maalintekijä (YlaRivi) ja teksti (label1).
	/// Peli.MaaliBox täyttää kentät ja näyttää ruudun hetken.
	/// </summary>
	public class MaaliIlmoitus : UserControl
	{
		public PictureBox Kuva;
		public Label YlaRivi;
		public Label label1;

		public MaaliIlmoitus()
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.Kuva = new PictureBox();
			this.YlaRivi = new Label();
			this.label1 = new Label();
			((System.ComponentModel.ISupportInitialize)(this.Kuva)).BeginInit();
			this.SuspendLayout();
			// 
			// Kuva
			// 
			this.Kuva.Location = new Point(10, 10);
			this.Kuva.Name = "Kuva";
			this.Kuva.Size = new Size(180, 180);
			this.Kuva.SizeMode = PictureBoxSizeMode.Zoom;
			this.Kuva.TabStop = false;
			// 
			// YlaRivi
			// 
			this.YlaRivi.Font = new Font("Arial Black", 24F, FontStyle.Bold);
			this.YlaRivi.ForeColor = Color.Red;
			this.YlaRivi.Location = new Point(200, 30);
			this.YlaRivi.Name = "YlaRivi";
			this.YlaRivi.Size = new Size(490, 60);
			this.YlaRivi.TextAlign = ContentAlignment.MiddleCenter;
			// 
			// label1
			// 
			this.label1.Font = new Font("Arial Black", 24F, FontStyle.Bold);
			this.label1.ForeColor = Color.Red;
			this.label1.Location = new Point(200, 110);
			this.label1.Name = "label1";
			this.label1.Size = new Size(490, 60);
			this.label1.TextAlign = ContentAlignment.MiddleCenter;
			// 
			// MaaliIlmoitus
			// 
			this.BackColor = Color.White;
			this.BorderStyle = BorderStyle.FixedSingle;
			this.Controls.Add(this.Kuva);
			this.Controls.Add(this.YlaRivi);
			this.Controls.Add(this.label1);
			this.Name = "MaaliIlmoitus";
			this.Size = new Size(700, 200);
			((System.ComponentModel.ISupportInitialize)(this.Kuva)).EndInit();
			this.ResumeLayout(false);
		}
	}
}
