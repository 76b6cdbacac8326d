/*
 * Moves one skater or goalie to another team and saves the change. ListanOliot holds the shown
 * team's members in row order, so a selected row index picks the object; a transfer sets its
 * NykyinenJoukkue, rewrites the matching XML file through Tallenna and refills the list.
 */
using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Serialization;
using Yleisfunktiot;

namespace PelaajienSiirto
{
	/// <summary>
	/// Siirtää yhden kenttäpelaajan tai maalivahdin toiseen joukkueeseen ja tallentaa
	/// Pelaajat.xml:n tai Maalivahdit.xml:n.
	/// </summary>
	public class PelaajienSiirto : Form
	{
		private System.ComponentModel.IContainer components = null;
		private Label Label_Mista;
		private ComboBox Joukkue_Mista;
		private ListBox Pelaajalista;
		private Label Label_Minne;
		private ComboBox Joukkue_Minne;
		private Button Nappi_Siirra;
		private Button Nappi_Sulje;
		/// <summary>
		/// Loaded once per form; transfers change these objects in memory, and every save writes
		/// all of them back.
		/// </summary>
		private ArrayList Pelaajat = Tiedostofunktiot.Pelaajat();
		private ArrayList Maalivahdit = Tiedostofunktiot.Maalivahdit();
		/// <summary>
		/// Pelaajalistan rivien Player- ja Goalie-oliot samassa järjestyksessä.
		/// </summary>
		private ArrayList ListanOliot = new ArrayList();

		public PelaajienSiirto()
		{
			InitializeComponent();
			Joukkue_Mista.DataSource = Tiedostofunktiot.JoukkueetJaEIJ();
			Joukkue_Minne.DataSource = Tiedostofunktiot.JoukkueetJaEIJ();
			// Attached after both data sources are set, so the first fill comes from the explicit
			// call at the end.
			Joukkue_Mista.SelectedIndexChanged += new EventHandler(Joukkue_Mista_SelectedIndexChanged);
			Nappi_Siirra.Click += new EventHandler(Nappi_Siirra_Click);
			Nappi_Sulje.Click += new EventHandler(Nappi_Sulje_Click);
			TaytaLista();
		}

		private void TaytaLista()
		{
			TaytaLista(Joukkue_Mista.SelectedItem as Joukkue, Pelaajat, Maalivahdit, Pelaajalista, ListanOliot);
		}

		/// <summary>
		/// Joukkueen pelaajat ja maalivahdit listaan; Oliot saa rivien Player- ja Goalie-oliot
		/// samassa järjestyksessä (myös Kaupat käyttää tätä).
		/// </summary>
		public static void TaytaLista(Joukkue J, ArrayList Pelaajat, ArrayList Maalivahdit, ListBox Lista, ArrayList Oliot)
		{
			// Both are cleared before the null check, so no team leaves an empty list with no
			// stale row mapping.
			Lista.Items.Clear();
			Oliot.Clear();
			if (J == null) return;
			// Skaters come before goalies in both collections, keeping row i and Oliot[i] aligned;
			// teams match on Lyhytnimi, not on object identity.
			foreach (Player P in Pelaajat)
			{
				if (P.NykyinenJoukkue.Lyhytnimi == J.Lyhytnimi)
				{
					Oliot.Add(P);
					Lista.Items.Add(P.Name() + "  (" + P.Pelipaikka + ")");
				}
			}
			foreach (Goalie G in Maalivahdit)
			{
				if (G.NykyinenJoukkue.Lyhytnimi == J.Lyhytnimi)
				{
					Oliot.Add(G);
					Lista.Items.Add(G.Name() + "  (G)");
				}
			}
		}

		private void Joukkue_Mista_SelectedIndexChanged(object sender, EventArgs e)
		{
			TaytaLista();
		}

		private void Nappi_Siirra_Click(object sender, EventArgs e)
		{
			Joukkue Minne = Joukkue_Minne.SelectedItem as Joukkue;
			// With no row selected the index is -1, and nothing is moved or saved.
			if (Pelaajalista.SelectedIndex < 0 || Minne == null) return;
			object O = ListanOliot[Pelaajalista.SelectedIndex];
			if (O is Player)
			{
				((Player)O).NykyinenJoukkue = Minne;
				Tallenna("Pelaajat.xml", Pelaajat, typeof(Player));
			}
			else
			{
				((Goalie)O).NykyinenJoukkue = Minne;
				Tallenna("Maalivahdit.xml", Maalivahdit, typeof(Goalie));
			}
			// Refilling drops the moved player from the source team's list unless the destination
			// is the same team.
			TaytaLista();
		}

		private void Nappi_Sulje_Click(object sender, EventArgs e)
		{
			Close();
		}

		/// <summary>
		/// Kirjoittaa listan exe-kansion tiedostoon samalla XmlSerializer-asetuksella, jolla
		/// Tilastoikkuna ja Tiedostofunktiot sen lukevat.
		/// </summary>
		internal static void Tallenna(string Tiedosto, ArrayList Lista, Type Tyyppi)
		{
			string path = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
			// The element type is passed as an extra type because ArrayList items are serialized
			// as object.
			XmlSerializer Serializer = new XmlSerializer(typeof(ArrayList), new Type[] { Tyyppi });
			StreamWriter Writer = new StreamWriter(path + "\\" + Tiedosto);
			Serializer.Serialize(Writer, Lista);
			Writer.Close();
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
			this.Label_Mista = new Label();
			this.Joukkue_Mista = new ComboBox();
			this.Pelaajalista = new ListBox();
			this.Label_Minne = new Label();
			this.Joukkue_Minne = new ComboBox();
			this.Nappi_Siirra = new Button();
			this.Nappi_Sulje = new Button();
			this.SuspendLayout();
			// 
			// Label_Mista
			// 
			this.Label_Mista.Location = new Point(12, 12);
			this.Label_Mista.Name = "Label_Mista";
			this.Label_Mista.Size = new Size(260, 18);
			this.Label_Mista.TabIndex = 0;
			this.Label_Mista.Text = "Joukkue, josta siirretään";
			// 
			// Joukkue_Mista
			// 
			this.Joukkue_Mista.DropDownStyle = ComboBoxStyle.DropDownList;
			this.Joukkue_Mista.Location = new Point(12, 32);
			this.Joukkue_Mista.Name = "Joukkue_Mista";
			this.Joukkue_Mista.Size = new Size(260, 21);
			this.Joukkue_Mista.TabIndex = 1;
			// 
			// Pelaajalista
			// 
			this.Pelaajalista.Location = new Point(12, 60);
			this.Pelaajalista.Name = "Pelaajalista";
			this.Pelaajalista.Size = new Size(260, 329);
			this.Pelaajalista.TabIndex = 2;
			// 
			// Label_Minne
			// 
			this.Label_Minne.Location = new Point(12, 396);
			this.Label_Minne.Name = "Label_Minne";
			this.Label_Minne.Size = new Size(260, 18);
			this.Label_Minne.TabIndex = 3;
			this.Label_Minne.Text = "Joukkue, johon siirretään";
			// 
			// Joukkue_Minne
			// 
			this.Joukkue_Minne.DropDownStyle = ComboBoxStyle.DropDownList;
			this.Joukkue_Minne.Location = new Point(12, 416);
			this.Joukkue_Minne.Name = "Joukkue_Minne";
			this.Joukkue_Minne.Size = new Size(260, 21);
			this.Joukkue_Minne.TabIndex = 4;
			// 
			// Nappi_Siirra
			// 
			this.Nappi_Siirra.Location = new Point(12, 448);
			this.Nappi_Siirra.Name = "Nappi_Siirra";
			this.Nappi_Siirra.Size = new Size(125, 32);
			this.Nappi_Siirra.TabIndex = 5;
			this.Nappi_Siirra.Text = "Siirrä";
			this.Nappi_Siirra.UseVisualStyleBackColor = true;
			// 
			// Nappi_Sulje
			// 
			this.Nappi_Sulje.DialogResult = DialogResult.Cancel;
			this.Nappi_Sulje.Location = new Point(147, 448);
			this.Nappi_Sulje.Name = "Nappi_Sulje";
			this.Nappi_Sulje.Size = new Size(125, 32);
			this.Nappi_Sulje.TabIndex = 6;
			this.Nappi_Sulje.Text = "Sulje";
			this.Nappi_Sulje.UseVisualStyleBackColor = true;
			// 
			// PelaajienSiirto
			// 
			this.CancelButton = this.Nappi_Sulje;
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(284, 492);
			this.Controls.Add(this.Label_Mista);
			this.Controls.Add(this.Joukkue_Mista);
			this.Controls.Add(this.Pelaajalista);
			this.Controls.Add(this.Label_Minne);
			this.Controls.Add(this.Joukkue_Minne);
			this.Controls.Add(this.Nappi_Siirra);
			this.Controls.Add(this.Nappi_Sulje);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "PelaajienSiirto";
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "Pelaajien siirto";
			this.ResumeLayout(false);
		}
	}
}
