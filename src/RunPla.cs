/*
 * Modal chooser: each of the three buttons stores a game type in Tyyppi and sets DialogResult to
 * OK, which closes a dialog shown with ShowDialog so the caller can then read Tyyppi.
 */
using System;
using System.Windows.Forms;
using Yleisfunktiot;

namespace Peli
{
    public partial class RunPla : Form
    {
        /// <summary>
        /// Keeps the enum's default until a button is clicked, so callers should check for
        /// DialogResult.OK before reading it.
        /// </summary>
        internal Pelityyppi Tyyppi;

        public RunPla()
        {
            InitializeComponent();

            Nappi_P.Click += new EventHandler(Nappi_P_Click);
            Nappi_R.Click += new EventHandler(Nappi_R_Click);
            Nappi_H.Click += new EventHandler(Nappi_H_Click);
        }

        void Nappi_R_Click(object sender, EventArgs e)
        {
            Tyyppi = Pelityyppi.Runkosarja;
            this.DialogResult = DialogResult.OK;
        }

        void Nappi_P_Click(object sender, EventArgs e)
        {
            Tyyppi = Pelityyppi.Playoffs;
            this.DialogResult = DialogResult.OK;
        }

        void Nappi_H_Click(object sender, EventArgs e)
        {
            Tyyppi = Pelityyppi.Harjoitus;
            this.DialogResult = DialogResult.OK;
        }
    }
}
