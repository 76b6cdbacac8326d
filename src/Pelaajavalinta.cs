/*
 * Lets the user pick one player from the given list in a modal dialog and confirm the choice with
 * the OK button. Every selection change stores the selected player and enables OK only when that
 * player's penalty type is Penaluokka.b. Clicking OK closes the dialog, and the caller then reads
 * the choice through Pelaaja().
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Yleisfunktiot;

namespace Peli
{
	public class Pelaajavalinta : Form
	{
		private IContainer components;

		private Player _Pelaaja;

		private Button Nappi;

		private ListBox Lista;

		internal TextBox Teksti;

		public Pelaajavalinta(ArrayList Pelaajat)
		{
			InitializeComponent();
			Nappi.Enabled = false;
			Lista.DataSource = Pelaajat;
			// Attached after DataSource, so the automatic first selection is checked explicitly here.
			Lista.SelectedValueChanged += Lista_SelectedValueChanged;
			Lista_SelectedValueChanged(Lista, EventArgs.Empty);
			// None keeps the dialog open until Nappi_Click sets OK.
			base.DialogResult = DialogResult.None;
			Nappi.Click += Nappi_Click;
		}

		private void Nappi_Click(object sender, EventArgs e)
		{
			// Setting DialogResult on a form shown with ShowDialog closes it and returns OK to the
			// caller.
			base.DialogResult = DialogResult.OK;
		}

		private void Lista_SelectedValueChanged(object sender, EventArgs e)
		{
			if (Lista.SelectedIndex != -1)
			{
				_Pelaaja = (Player)Lista.SelectedItem;
				if (_Pelaaja.Tilasto.Rangaistukset.Penantyyppi == Penaluokka.b)
				{
					Nappi.Enabled = true;
				}
				else
				{
					Nappi.Enabled = false;
				}
			}
			else
			{
				Nappi.Enabled = false;
			}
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Pelaajavalinta));
			this.Nappi = new System.Windows.Forms.Button();
			this.Lista = new System.Windows.Forms.ListBox();
			this.Teksti = new System.Windows.Forms.TextBox();
			base.SuspendLayout();
			this.Nappi.Location = new System.Drawing.Point(3, 465);
			this.Nappi.Name = "Nappi";
			this.Nappi.Size = new System.Drawing.Size(175, 23);
			this.Nappi.TabIndex = 0;
			this.Nappi.Text = "OK";
			this.Nappi.UseVisualStyleBackColor = true;
			this.Lista.FormattingEnabled = true;
			this.Lista.Location = new System.Drawing.Point(3, 78);
			this.Lista.Name = "Lista";
			this.Lista.Size = new System.Drawing.Size(175, 381);
			this.Lista.TabIndex = 1;
			this.Teksti.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
			this.Teksti.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.Teksti.Font = new System.Drawing.Font("Microsoft Sans Serif", 10f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.Teksti.Location = new System.Drawing.Point(3, 3);
			this.Teksti.Multiline = true;
			this.Teksti.Name = "Teksti";
			this.Teksti.Size = new System.Drawing.Size(175, 69);
			this.Teksti.TabIndex = 2;
			base.AcceptButton = this.Nappi;
			base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
			base.ClientSize = new System.Drawing.Size(181, 496);
			base.ControlBox = false;
			base.Controls.Add(this.Teksti);
			base.Controls.Add(this.Lista);
			base.Controls.Add(this.Nappi);
			base.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			base.Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
			base.MaximizeBox = false;
			base.MinimizeBox = false;
			base.Name = "Pelaajavalinta";
			base.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			base.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Valitse pelaaja";
			base.TopMost = true;
			base.ResumeLayout(false);
			base.PerformLayout();
		}

		/// <summary>
		/// Returns the last player selected in the list, even when OK stayed disabled for that
		/// player, or null if nothing was ever selected.
		/// </summary>
		public Player Pelaaja()
		{
			return _Pelaaja;
		}
	}
}
