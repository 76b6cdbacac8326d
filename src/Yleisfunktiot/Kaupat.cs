/*
 * Trades players and goalies between two teams picked in two drop-downs. Both rosters are read
 * once, and each checked list shows one team while a parallel object list holds the matching
 * Player or Goalie. A trade sets the checked entries' NykyinenJoukkue to the other team, saves
 * both rosters to XML and refills the lists.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace Yleisfunktiot
{
	/// <summary>
	/// Kauppa kahden joukkueen välillä: kummaltakin puolelta valitut pelaajat vaihtavat
	/// joukkuetta, ja Pelaajat.xml sekä Maalivahdit.xml tallennetaan.
	/// </summary>
	public class Kaupat : Form
	{
		private System.ComponentModel.IContainer components = null;
		private ComboBox JoukkueA;
		private ComboBox JoukkueB;
		private CheckedListBox ListaA;
		private CheckedListBox ListaB;
		private Button Nappi_Kauppa;
		private Button Nappi_Sulje;
		/// <summary>
		/// These lists are loaded once. A trade edits these objects in place, and both saves write
		/// the complete lists.
		/// </summary>
		private ArrayList Pelaajat = Tiedostofunktiot.Pelaajat();
		private ArrayList Maalivahdit = Tiedostofunktiot.Maalivahdit();
		/// <summary>
		/// These lists must stay aligned item by item with ListaA and ListaB, because a checked
		/// index is used directly as an index here.
		/// </summary>
		private ArrayList OliotA = new ArrayList();
		private ArrayList OliotB = new ArrayList();

		public Kaupat()
		{
			InitializeComponent();
			JoukkueA.DataSource = Tiedostofunktiot.Joukkueet();
			JoukkueB.DataSource = Tiedostofunktiot.Joukkueet();
			// The second team is preselected before the handlers are attached, so this does not
			// trigger a refill. TaytaListat then fills both lists once.
			if (JoukkueB.Items.Count > 1) JoukkueB.SelectedIndex = 1;
			JoukkueA.SelectedIndexChanged += new EventHandler(Joukkue_SelectedIndexChanged);
			JoukkueB.SelectedIndexChanged += new EventHandler(Joukkue_SelectedIndexChanged);
			Nappi_Kauppa.Click += new EventHandler(Nappi_Kauppa_Click);
			Nappi_Sulje.Click += new EventHandler(Nappi_Sulje_Click);
			TaytaListat();
		}

		private void TaytaLista(ComboBox Valinta, CheckedListBox Lista, ArrayList Oliot)
		{
			global::PelaajienSiirto.PelaajienSiirto.TaytaLista(Valinta.SelectedItem as Joukkue, Pelaajat, Maalivahdit, Lista, Oliot);
		}

		private void TaytaListat()
		{
			TaytaLista(JoukkueA, ListaA, OliotA);
			TaytaLista(JoukkueB, ListaB, OliotB);
		}

		private void Joukkue_SelectedIndexChanged(object sender, EventArgs e)
		{
			TaytaListat();
		}

		private static void Siirra(object O, Joukkue Minne)
		{
			if (O is Player) ((Player)O).NykyinenJoukkue = Minne;
			else ((Goalie)O).NykyinenJoukkue = Minne;
		}

		private void Nappi_Kauppa_Click(object sender, EventArgs e)
		{
			Joukkue A = JoukkueA.SelectedItem as Joukkue;
			Joukkue B = JoukkueB.SelectedItem as Joukkue;
			// Both sides move before the two saves, and the refill afterwards rebuilds the lists
			// from the changed teams.
			foreach (int i in ListaA.CheckedIndices) Siirra(OliotA[i], B);
			foreach (int i in ListaB.CheckedIndices) Siirra(OliotB[i], A);
			global::PelaajienSiirto.PelaajienSiirto.Tallenna("Pelaajat.xml", Pelaajat, typeof(Player));
			global::PelaajienSiirto.PelaajienSiirto.Tallenna("Maalivahdit.xml", Maalivahdit, typeof(Goalie));
			TaytaListat();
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
			this.JoukkueA = new ComboBox();
			this.JoukkueB = new ComboBox();
			this.ListaA = new CheckedListBox();
			this.ListaB = new CheckedListBox();
			this.Nappi_Kauppa = new Button();
			this.Nappi_Sulje = new Button();
			this.SuspendLayout();
			// 
			// JoukkueA
			// 
			this.JoukkueA.DropDownStyle = ComboBoxStyle.DropDownList;
			this.JoukkueA.Location = new Point(12, 12);
			this.JoukkueA.Name = "JoukkueA";
			this.JoukkueA.Size = new Size(260, 21);
			this.JoukkueA.TabIndex = 0;
			// 
			// JoukkueB
			// 
			this.JoukkueB.DropDownStyle = ComboBoxStyle.DropDownList;
			this.JoukkueB.Location = new Point(284, 12);
			this.JoukkueB.Name = "JoukkueB";
			this.JoukkueB.Size = new Size(260, 21);
			this.JoukkueB.TabIndex = 1;
			// 
			// ListaA
			// 
			this.ListaA.CheckOnClick = true;
			this.ListaA.Location = new Point(12, 40);
			this.ListaA.Name = "ListaA";
			this.ListaA.Size = new Size(260, 379);
			this.ListaA.TabIndex = 2;
			// 
			// ListaB
			// 
			this.ListaB.CheckOnClick = true;
			this.ListaB.Location = new Point(284, 40);
			this.ListaB.Name = "ListaB";
			this.ListaB.Size = new Size(260, 379);
			this.ListaB.TabIndex = 3;
			// 
			// Nappi_Kauppa
			// 
			this.Nappi_Kauppa.Location = new Point(12, 430);
			this.Nappi_Kauppa.Name = "Nappi_Kauppa";
			this.Nappi_Kauppa.Size = new Size(260, 32);
			this.Nappi_Kauppa.TabIndex = 4;
			this.Nappi_Kauppa.Text = "Tee kauppa";
			this.Nappi_Kauppa.UseVisualStyleBackColor = true;
			// 
			// Nappi_Sulje
			// 
			this.Nappi_Sulje.DialogResult = DialogResult.Cancel;
			this.Nappi_Sulje.Location = new Point(284, 430);
			this.Nappi_Sulje.Name = "Nappi_Sulje";
			this.Nappi_Sulje.Size = new Size(260, 32);
			this.Nappi_Sulje.TabIndex = 5;
			this.Nappi_Sulje.Text = "Sulje";
			this.Nappi_Sulje.UseVisualStyleBackColor = true;
			// 
			// Kaupat
			// 
			this.CancelButton = this.Nappi_Sulje;
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(556, 474);
			this.Controls.Add(this.JoukkueA);
			this.Controls.Add(this.JoukkueB);
			this.Controls.Add(this.ListaA);
			this.Controls.Add(this.ListaB);
			this.Controls.Add(this.Nappi_Kauppa);
			this.Controls.Add(this.Nappi_Sulje);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "Kaupat";
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "Kaupat";
			this.ResumeLayout(false);
		}
	}
}
