/*
 * Lets the user give unowned AHF skaters and goalies to a team. Both rosters load when the form is
 * created, and the list shows only entries whose owner short name equals Joukkue.EIJ. Varaa sets
 * the selected entry's owner, saves its whole roster file and rebuilds the list.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace Yleisfunktiot
{
	/// <summary>
	/// Varaukset: omistajaton AHF-kenttäpelaaja tai -maalivahti (Omistaja on tyhjä Joukkue)
	/// varataan joukkueelle. Tallennetaan AHFPelaajat.xml:ään tai AHFMoket.xml:ään.
	/// </summary>
	public class DraftIkkuna : Form
	{
		private System.ComponentModel.IContainer components = null;
		private Label Label_Vapaat;
		private ListBox Vapaat;
		private Label Label_Joukkue;
		private ComboBox Joukkuelista;
		private Button Nappi_Varaa;
		private Button Nappi_Sulje;
		private ArrayList AHFPelaajat = Tiedostofunktiot.AHFPelaajat();
		private ArrayList AHFMoket = Tiedostofunktiot.AHFMoket();
		/// <summary>
		/// Vapaat-listan rivien AHFpelaaja- ja AHFmokke-oliot samassa järjestyksessä.
		/// </summary>
		private ArrayList ListanOliot = new ArrayList();

		public DraftIkkuna()
		{
			InitializeComponent();
			Joukkuelista.DataSource = Tiedostofunktiot.Joukkueet();
			Nappi_Varaa.Click += new EventHandler(Nappi_Varaa_Click);
			Nappi_Sulje.Click += new EventHandler(Nappi_Sulje_Click);
			TaytaLista();
		}

		/// <summary>
		/// Both lists are cleared first, so each refill after a pick starts afresh; skaters come
		/// before goalies, whose rows get a (G) suffix.
		/// </summary>
		private void TaytaLista()
		{
			Vapaat.Items.Clear();
			ListanOliot.Clear();
			foreach (AHFpelaaja A in AHFPelaajat)
			{
				if (A.Omistaja.Lyhytnimi != Joukkue.EIJ) continue;
				ListanOliot.Add(A);
				Vapaat.Items.Add(A.Name());
			}
			foreach (AHFmokke A in AHFMoket)
			{
				if (A.Omistaja.Lyhytnimi != Joukkue.EIJ) continue;
				ListanOliot.Add(A);
				Vapaat.Items.Add(A.Name() + "  (G)");
			}
		}

		private void Nappi_Varaa_Click(object sender, EventArgs e)
		{
			Joukkue J = Joukkuelista.SelectedItem as Joukkue;
			// Returns without a selected row or team; the as cast also ends here if the selected
			// item is not a Joukkue.
			if (Vapaat.SelectedIndex < 0 || J == null) return;
			object O = ListanOliot[Vapaat.SelectedIndex];
			if (O is AHFpelaaja)
			{
				((AHFpelaaja)O).Omistaja = J;
				// The whole skater list is written back, and the refill that follows drops the
				// newly owned player from the list.
				global::PelaajienSiirto.PelaajienSiirto.Tallenna("AHFPelaajat.xml", AHFPelaajat, typeof(AHFpelaaja));
			}
			else
			{
				((AHFmokke)O).Omistaja = J;
				global::PelaajienSiirto.PelaajienSiirto.Tallenna("AHFMoket.xml", AHFMoket, typeof(AHFmokke));
			}
			TaytaLista();
		}

		private void Nappi_Sulje_Click(object sender, EventArgs e)
		{
			Close();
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
			this.Label_Vapaat = new Label();
			this.Vapaat = new ListBox();
			this.Label_Joukkue = new Label();
			this.Joukkuelista = new ComboBox();
			this.Nappi_Varaa = new Button();
			this.Nappi_Sulje = new Button();
			this.SuspendLayout();
			// 
			// Label_Vapaat
			// 
			this.Label_Vapaat.Location = new Point(12, 12);
			this.Label_Vapaat.Name = "Label_Vapaat";
			this.Label_Vapaat.Size = new Size(260, 18);
			this.Label_Vapaat.TabIndex = 0;
			this.Label_Vapaat.Text = "Vapaat pelaajat";
			// 
			// Vapaat
			// 
			this.Vapaat.Location = new Point(12, 32);
			this.Vapaat.Name = "Vapaat";
			this.Vapaat.Size = new Size(260, 355);
			this.Vapaat.TabIndex = 1;
			// 
			// Label_Joukkue
			// 
			this.Label_Joukkue.Location = new Point(12, 396);
			this.Label_Joukkue.Name = "Label_Joukkue";
			this.Label_Joukkue.Size = new Size(260, 18);
			this.Label_Joukkue.TabIndex = 2;
			this.Label_Joukkue.Text = "Varaava joukkue";
			// 
			// Joukkuelista
			// 
			this.Joukkuelista.DropDownStyle = ComboBoxStyle.DropDownList;
			this.Joukkuelista.Location = new Point(12, 416);
			this.Joukkuelista.Name = "Joukkuelista";
			this.Joukkuelista.Size = new Size(260, 21);
			this.Joukkuelista.TabIndex = 3;
			// 
			// Nappi_Varaa
			// 
			this.Nappi_Varaa.Location = new Point(12, 448);
			this.Nappi_Varaa.Name = "Nappi_Varaa";
			this.Nappi_Varaa.Size = new Size(125, 32);
			this.Nappi_Varaa.TabIndex = 4;
			this.Nappi_Varaa.Text = "Varaa";
			this.Nappi_Varaa.UseVisualStyleBackColor = true;
			// 
			// Nappi_Sulje
			// 
			this.Nappi_Sulje.DialogResult = DialogResult.Cancel;
			this.Nappi_Sulje.Location = new Point(147, 448);
			this.Nappi_Sulje.Name = "Nappi_Sulje";
			this.Nappi_Sulje.Size = new Size(125, 32);
			this.Nappi_Sulje.TabIndex = 5;
			this.Nappi_Sulje.Text = "Sulje";
			this.Nappi_Sulje.UseVisualStyleBackColor = true;
			// 
			// DraftIkkuna
			// 
			this.CancelButton = this.Nappi_Sulje;
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(284, 492);
			this.Controls.Add(this.Label_Vapaat);
			this.Controls.Add(this.Vapaat);
			this.Controls.Add(this.Label_Joukkue);
			this.Controls.Add(this.Joukkuelista);
			this.Controls.Add(this.Nappi_Varaa);
			this.Controls.Add(this.Nappi_Sulje);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "DraftIkkuna";
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "Varaukset";
			this.ResumeLayout(false);
		}
	}
}
