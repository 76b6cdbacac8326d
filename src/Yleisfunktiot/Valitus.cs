/*
 * A base dialog that lays out a word-wrapped message above a row of buttons and sizes itself to
 * fit them. Subclasses pass in their buttons, made with Nappi, through the protected constructor.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Yleisfunktiot
{
	/// <summary>
	/// Valitus-ikkunoiden yhteinen runko: teksti ja sen alla napit rivissä, ikkuna tekstin ja nappien
	/// kokoinen. Ensimmäinen nappi on oletus; Cancel-nappi (tai ainoa nappi) vastaa Esc-näppäintä.
	/// </summary>
	public class Valitus : Form
	{
		private Label Teksti;

		protected Valitus(string otsikko, string teksti, params Button[] napit)
		{
			this.SuspendLayout();
			this.Teksti = new Label();
			this.Teksti.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.Teksti.Location = new Point(12, 12);
			this.Teksti.MaximumSize = new Size(420, 0);
			this.Teksti.Name = "Teksti";
			// In tab order the buttons come first, numbered from 0 upward, and the label comes
			// after them.
			this.Teksti.TabIndex = napit.Length;
			this.Teksti.Text = teksti;
			this.Controls.Add(this.Teksti);
			// The label width is capped at 420 pixels and its height is unlimited, so long text
			// wraps and grows downward.
			Size tekstinKoko = TextRenderer.MeasureText(teksti, Teksti.Font, new Size(Teksti.MaximumSize.Width, 0), TextFormatFlags.WordBreak);
			Teksti.Size = new Size(tekstinKoko.Width + 4, tekstinKoko.Height + 4);
			int y = Teksti.Top + Math.Max(Teksti.Height, 20) + 16;
			int x = Teksti.Left;
			// At least one button is required, since with none napit[0] throws. The first button
			// is the default, and it is also the Esc button unless some button has
			// DialogResult.Cancel, in which case the last such button wins.
			this.AcceptButton = napit[0];
			this.CancelButton = napit[0];
			for (int i = 0; i < napit.Length; i++)
			{
				napit[i].TabIndex = i;
				napit[i].Location = new Point(x, y);
				x += napit[i].Width + 8;
				if (napit[i].DialogResult == DialogResult.Cancel) this.CancelButton = napit[i];
				this.Controls.Add(napit[i]);
			}
			// The width is the wider of the text and the button row plus a 12 px margin, and at
			// least 200. Here x - 8 drops the gap after the last button: with two 90 px buttons, x
			// ends at 208, giving a width of 212.
			this.ClientSize = new Size(Math.Max(Math.Max(Teksti.Right, x - 8) + 12, 200), y + napit[0].Height + 12);
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.BackColor = SystemColors.GradientInactiveCaption;
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = GetType().Name;
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = otsikko;
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		protected static Button Nappi(string nimi, string teksti, DialogResult tulos, int leveys)
		{
			Button nappi = new Button();
			nappi.DialogResult = tulos;
			nappi.Name = nimi;
			nappi.Size = new Size(leveys, 28);
			nappi.Text = teksti;
			nappi.UseVisualStyleBackColor = true;
			return nappi;
		}
	}
}
