/*
 * Dialog that edits one line-up. The constructor fills a player check list, the goalie and
 * sixth-attacker menus and a 35-row line grid from the name lists of a stored line-up. Each group
 * of fields falls back to a base line-up when the match one is empty. Only the current players and
 * goalies of team J, matched on Lyhytnimi, are offered. On OK, the checked players become a new
 * Kokoonpanot and every chosen name is turned back into one of those players; if any name cannot
 * be, a message is shown and the dialog stays open.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace Yleisfunktiot
{
	/// <summary>
	/// Yhden ottelun (tai peruskokoonpanon) kokoonpano peluutustaulukosta: 19 kenttäpelaajaa,
	/// kolme maalivahtia, kolme kuudetta pelaajaa ja kentälliset (7 tilannetta x 5 kenttää).
	/// Ottelun tyhjät kohdat täytetään peruskokoonpanosta. OK:n jälkeen valinta on Koksu-kentässä.
	/// </summary>
	public class KokoonpanojenAsetusPeluutusTaulukkoon : Form
	{
		private System.ComponentModel.IContainer components = null;
		private Label Otsikko;
		private CheckedListBox Pelaajalista;
		private Label Maara;
		private Label Label_Aloittava;
		private ComboBox Menu_Aloittava;
		private Label Label_Vara;
		private ComboBox Menu_Vara;
		private Label Label_Kolmas;
		private ComboBox Menu_Kolmas;
		private Label Label_Kuudes1;
		private ComboBox Menu_Kuudes1;
		private Label Label_Kuudes2;
		private ComboBox Menu_Kuudes2;
		private Label Label_Kuudes3;
		private ComboBox Menu_Kuudes3;
		private DataGridView Kentat;
		private DataGridViewComboBoxColumn Sarake_LW;
		private DataGridViewComboBoxColumn Sarake_C;
		private DataGridViewComboBoxColumn Sarake_RW;
		private DataGridViewComboBoxColumn Sarake_LD;
		private DataGridViewComboBoxColumn Sarake_RD;
		private Button OK_nappi;
		private Button Peruuta_nappi;

		/// <summary>
		/// Read by the caller after the dialog closes; it stays a fresh empty line-up unless OK
		/// succeeds.
		/// </summary>
		public Kokoonpanot Koksu = new Kokoonpanot();
		private const int PelaajiaKokoonpanossa = 19;
		/// <summary>
		/// Kentät-ruudukon rivit: Kokoonpanot.KaikkiKetjut()-järjestyksessä viisi kenttää kustakin.
		/// </summary>
		private static readonly string[] Tilanteet = { "Tasa5", "Tasa4", "Tasa3", "Ylivoima5", "Ylivoima4", "Alivoima4", "Alivoima3" };
		/// <summary>
		/// Joukkueen kenttäpelaajat (Pelaajalistan järjestyksessä) ja maalivahdit.
		/// </summary>
		private ArrayList JoukkueenPelaajat = new ArrayList();
		private ArrayList JoukkueenMaalivahdit = new ArrayList();

		public KokoonpanojenAsetusPeluutusTaulukkoon(Joukkue J, Tallennuskokoonpanot koksu, Tallennuskokoonpanot perus, bool Peruskokoonpano, string Teksti)
		{
			InitializeComponent();
			this.Text = Teksti;
			Otsikko.Text = Teksti;
			if (koksu == null) koksu = new Tallennuskokoonpanot();
			// When the base line-up itself is edited, or no base is given, the fallbacks read the
			// same object, so empty fields stay empty.
			if (perus == null || Peruskokoonpano) perus = koksu;

			foreach (Player P in Tiedostofunktiot.Pelaajat())
			{
				// With J null nothing matches, so every list and menu holds only its empty entry.
				if (J != null && P.NykyinenJoukkue != null && P.NykyinenJoukkue.Lyhytnimi == J.Lyhytnimi) JoukkueenPelaajat.Add(P);
			}
			foreach (Goalie G in Tiedostofunktiot.Maalivahdit())
			{
				if (J != null && G.NykyinenJoukkue != null && G.NykyinenJoukkue.Lyhytnimi == J.Lyhytnimi) JoukkueenMaalivahdit.Add(G);
			}

			// The stored lists hold names: a player is checked when his name is in the match list,
			// or in the base list if every match entry is null or empty.
			ArrayList Valitut = Tyhja(koksu.Pelaajat) ? perus.Pelaajat : koksu.Pelaajat;
			foreach (Player P in JoukkueenPelaajat)
			{
				Pelaajalista.Items.Add(P.Name() + "  (" + P.Pelipaikka + ")", Valitut != null && Valitut.Contains(P.Name()));
			}
			foreach (ComboBox C in new ComboBox[] { Menu_Aloittava, Menu_Vara, Menu_Kolmas })
			{
				// Index 0 is the empty choice, so menu index k maps to list index k-1 (see
				// Maalivahti).
				C.Items.Add("");
				foreach (Goalie G in JoukkueenMaalivahdit) C.Items.Add(G.Name());
			}
			foreach (ComboBox C in new ComboBox[] { Menu_Kuudes1, Menu_Kuudes2, Menu_Kuudes3 })
			{
				C.Items.Add("");
				foreach (Player P in JoukkueenPelaajat) C.Items.Add(P.Name());
			}
			// Maalivahdit tulevat yhtenä joukkona: ilman ottelun aloittajaa kaikki kolme peruskokoonpanosta.
			bool OmatMaalivahdit = !string.IsNullOrEmpty(koksu.AloittavaMaalivahti);
			Valitse(Menu_Aloittava, koksu.AloittavaMaalivahti, perus.AloittavaMaalivahti);
			Valitse(Menu_Vara, OmatMaalivahdit ? koksu.VaraMaalivahti : null, perus.VaraMaalivahti);
			Valitse(Menu_Kolmas, OmatMaalivahdit ? koksu.KolmasMaalivahti : null, perus.KolmasMaalivahti);
			Valitse(Menu_Kuudes1, koksu.KuudesPelaaja1, perus.KuudesPelaaja1);
			Valitse(Menu_Kuudes2, koksu.KuudesPelaaja2, perus.KuudesPelaaja2);
			Valitse(Menu_Kuudes3, koksu.KuudesPelaaja3, perus.KuudesPelaaja3);

			foreach (DataGridViewComboBoxColumn Sarake in new DataGridViewComboBoxColumn[] { Sarake_LW, Sarake_C, Sarake_RW, Sarake_LD, Sarake_RD })
			{
				Sarake.Items.Add("");
				foreach (Player P in JoukkueenPelaajat) Sarake.Items.Add(P.Name());
			}
			ArrayList Nimet = Tyhja(koksu.Kentat) ? perus.Kentat : koksu.Kentat;
			// Seven situations times five lines gives 35 rows; row 7, for example, is headed
			// "Tasa4 3" (7/5 = 1, 7%5+1 = 3).
			Kentat.RowCount = Tilanteet.Length * 5;
			for (int r = 0; r < Kentat.RowCount; r++)
			{
				Kentat.Rows[r].HeaderCell.Value = Tilanteet[r / 5] + " " + (r % 5 + 1).ToString();
				for (int i = 0; i < 5; i++)
				{
					// Names are stored flat, five per row, so row 7 slot 2 (RW) reads entry 37; an
					// entry past the end gives null.
					string Nimi = Nimet != null && r * 5 + i < Nimet.Count ? Nimet[r * 5 + i] as string : null;
					// All five columns hold the same names, so checking Sarake_LW is enough; a
					// name that is not a current team player shows as empty.
					Kentat.Rows[r].Cells[i].Value = Nimi != null && Sarake_LW.Items.Contains(Nimi) ? Nimi : "";
				}
			}

			Pelaajalista.ItemCheck += new ItemCheckEventHandler(Pelaajalista_ItemCheck);
			OK_nappi.Click += new EventHandler(OK_nappi_Click);
			PaivitaMaara(Pelaajalista.CheckedIndices.Count);
		}

		/// <summary>
		/// True for null or when every entry is null or an empty string; a single non-empty name
		/// makes the list count as set.
		/// </summary>
		private static bool Tyhja(ArrayList Nimet)
		{
			if (Nimet == null) return true;
			foreach (object O in Nimet)
			{
				if (O != null && O.ToString() != "") return false;
			}
			return true;
		}

		/// <summary>
		/// An empty match name falls back to the base name; a name not in the menu, or no name at
		/// all, selects the empty entry at index 0.
		/// </summary>
		private static void Valitse(ComboBox C, string Nimi, string PerusNimi)
		{
			if (string.IsNullOrEmpty(Nimi)) Nimi = PerusNimi;
			int i = string.IsNullOrEmpty(Nimi) ? -1 : C.Items.IndexOf(Nimi);
			C.SelectedIndex = i < 0 ? 0 : i;
		}

		private void PaivitaMaara(int Lkm)
		{
			Maara.Text = "Pelaajia " + Lkm.ToString() + " / " + PelaajiaKokoonpanossa.ToString();
			// Red unless exactly 19 are checked; OK accepts any count.
			Maara.ForeColor = Lkm == PelaajiaKokoonpanossa ? Color.Black : Color.Red;
		}

		private void Pelaajalista_ItemCheck(object sender, ItemCheckEventArgs e)
		{
			// ItemCheck fires before the state changes, so CheckedIndices still holds the old
			// count and is adjusted by the change being made.
			int Lkm = Pelaajalista.CheckedIndices.Count;
			if (e.NewValue == CheckState.Checked && e.CurrentValue != CheckState.Checked) Lkm++;
			else if (e.NewValue != CheckState.Checked && e.CurrentValue == CheckState.Checked) Lkm--;
			PaivitaMaara(Lkm);
		}

		private Goalie Maalivahti(ComboBox C)
		{
			// Menu items after the leading empty one follow JoukkueenMaalivahdit order; index 0
			// gives null.
			return C.SelectedIndex > 0 ? (Goalie)JoukkueenMaalivahdit[C.SelectedIndex - 1] : null;
		}

		/// <summary>
		/// Kentän pelaaja nimen perusteella kokoonpanoon valituista; ei valittu antaa virheen.
		/// </summary>
		private Player Valittu(object Nimi, Kokoonpanot K, ref string Virhe)
		{
			// An empty cell or menu gives null without error; a name not among K's checked players
			// overwrites Virhe, so only the last such name is reported.
			if (Nimi == null || Nimi.ToString() == "") return null;
			foreach (Player P in K.Pelaajat)
			{
				if (P.Name() == Nimi.ToString()) return P;
			}
			Virhe = Nimi.ToString() + " ei ole kokoonpanossa.";
			return null;
		}

		private void OK_nappi_Click(object sender, EventArgs e)
		{
			// Commits a cell still being edited so that its chosen value is read below.
			Kentat.EndEdit();
			Kokoonpanot K = new Kokoonpanot();
			// Checked indices equal positions in JoukkueenPelaajat because the list was filled in
			// that order.
			foreach (int i in Pelaajalista.CheckedIndices) K.Pelaajat.Add(JoukkueenPelaajat[i]);
			K.AloittavaMaalivahti = Maalivahti(Menu_Aloittava);
			K.VaraMaalivahti = Maalivahti(Menu_Vara);
			K.KolmasMaalivahti = Maalivahti(Menu_Kolmas);
			string Virhe = null;
			// Sixth attackers must be among the checked players, so K.Pelaajat has to be filled
			// before these lookups.
			K.KuudesPelaaja1 = Valittu(Menu_Kuudes1.SelectedItem, K, ref Virhe);
			K.KuudesPelaaja2 = Valittu(Menu_Kuudes2.SelectedItem, K, ref Virhe);
			K.KuudesPelaaja3 = Valittu(Menu_Kuudes3.SelectedItem, K, ref Virhe);
			Ketjut[] Kaikki = K.KaikkiKetjut();
			for (int r = 0; r < Kentat.RowCount; r++)
			{
				// Row r maps to situation r/5 in KaikkiKetjut order, which matches Tilanteet, and
				// to line r%5; cell i is slot i (LW, C, RW, LD, RD).
				Kentta Kentta = Kaikki[r / 5].Kentat()[r % 5];
				for (int i = 0; i < 5; i++)
				{
					Kentta.AsetaPelaaja(i, Valittu(Kentat.Rows[r].Cells[i].Value, K, ref Virhe));
				}
			}
			// On any error the dialog stays open and Koksu keeps its previous value.
			if (Virhe != null)
			{
				MessageBox.Show(Virhe, "Kokoonpano");
				return;
			}
			Koksu = K;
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
			this.Otsikko = new Label();
			this.Pelaajalista = new CheckedListBox();
			this.Maara = new Label();
			this.Label_Aloittava = new Label();
			this.Menu_Aloittava = new ComboBox();
			this.Label_Vara = new Label();
			this.Menu_Vara = new ComboBox();
			this.Label_Kolmas = new Label();
			this.Menu_Kolmas = new ComboBox();
			this.Label_Kuudes1 = new Label();
			this.Menu_Kuudes1 = new ComboBox();
			this.Label_Kuudes2 = new Label();
			this.Menu_Kuudes2 = new ComboBox();
			this.Label_Kuudes3 = new Label();
			this.Menu_Kuudes3 = new ComboBox();
			this.Kentat = new DataGridView();
			this.Sarake_LW = new DataGridViewComboBoxColumn();
			this.Sarake_C = new DataGridViewComboBoxColumn();
			this.Sarake_RW = new DataGridViewComboBoxColumn();
			this.Sarake_LD = new DataGridViewComboBoxColumn();
			this.Sarake_RD = new DataGridViewComboBoxColumn();
			this.OK_nappi = new Button();
			this.Peruuta_nappi = new Button();
			((System.ComponentModel.ISupportInitialize)(this.Kentat)).BeginInit();
			this.SuspendLayout();
			// 
			// Otsikko
			// 
			this.Otsikko.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold);
			this.Otsikko.Location = new Point(12, 9);
			this.Otsikko.Name = "Otsikko";
			this.Otsikko.Size = new Size(1188, 20);
			this.Otsikko.TabIndex = 0;
			// 
			// Pelaajalista
			// 
			this.Pelaajalista.CheckOnClick = true;
			this.Pelaajalista.Location = new Point(12, 36);
			this.Pelaajalista.Name = "Pelaajalista";
			this.Pelaajalista.Size = new Size(255, 394);
			this.Pelaajalista.TabIndex = 1;
			// 
			// Maara
			// 
			this.Maara.Location = new Point(12, 436);
			this.Maara.Name = "Maara";
			this.Maara.Size = new Size(255, 18);
			this.Maara.TabIndex = 2;
			this.Maara.Text = "Pelaajia 0 / 19";
			// 
			// Label_Aloittava
			// 
			this.Label_Aloittava.Location = new Point(280, 36);
			this.Label_Aloittava.Name = "Label_Aloittava";
			this.Label_Aloittava.Size = new Size(235, 16);
			this.Label_Aloittava.TabIndex = 3;
			this.Label_Aloittava.Text = "Aloittava maalivahti";
			// 
			// Menu_Aloittava
			// 
			this.Menu_Aloittava.DropDownStyle = ComboBoxStyle.DropDownList;
			this.Menu_Aloittava.Location = new Point(280, 54);
			this.Menu_Aloittava.Name = "Menu_Aloittava";
			this.Menu_Aloittava.Size = new Size(235, 21);
			this.Menu_Aloittava.TabIndex = 4;
			// 
			// Label_Vara
			// 
			this.Label_Vara.Location = new Point(280, 86);
			this.Label_Vara.Name = "Label_Vara";
			this.Label_Vara.Size = new Size(235, 16);
			this.Label_Vara.TabIndex = 5;
			this.Label_Vara.Text = "Varamaalivahti";
			// 
			// Menu_Vara
			// 
			this.Menu_Vara.DropDownStyle = ComboBoxStyle.DropDownList;
			this.Menu_Vara.Location = new Point(280, 104);
			this.Menu_Vara.Name = "Menu_Vara";
			this.Menu_Vara.Size = new Size(235, 21);
			this.Menu_Vara.TabIndex = 6;
			// 
			// Label_Kolmas
			// 
			this.Label_Kolmas.Location = new Point(280, 136);
			this.Label_Kolmas.Name = "Label_Kolmas";
			this.Label_Kolmas.Size = new Size(235, 16);
			this.Label_Kolmas.TabIndex = 7;
			this.Label_Kolmas.Text = "Kolmas maalivahti";
			// 
			// Menu_Kolmas
			// 
			this.Menu_Kolmas.DropDownStyle = ComboBoxStyle.DropDownList;
			this.Menu_Kolmas.Location = new Point(280, 154);
			this.Menu_Kolmas.Name = "Menu_Kolmas";
			this.Menu_Kolmas.Size = new Size(235, 21);
			this.Menu_Kolmas.TabIndex = 8;
			// 
			// Label_Kuudes1
			// 
			this.Label_Kuudes1.Location = new Point(280, 196);
			this.Label_Kuudes1.Name = "Label_Kuudes1";
			this.Label_Kuudes1.Size = new Size(235, 16);
			this.Label_Kuudes1.TabIndex = 9;
			this.Label_Kuudes1.Text = "1. kuudes pelaaja";
			// 
			// Menu_Kuudes1
			// 
			this.Menu_Kuudes1.DropDownStyle = ComboBoxStyle.DropDownList;
			this.Menu_Kuudes1.Location = new Point(280, 214);
			this.Menu_Kuudes1.Name = "Menu_Kuudes1";
			this.Menu_Kuudes1.Size = new Size(235, 21);
			this.Menu_Kuudes1.TabIndex = 10;
			// 
			// Label_Kuudes2
			// 
			this.Label_Kuudes2.Location = new Point(280, 246);
			this.Label_Kuudes2.Name = "Label_Kuudes2";
			this.Label_Kuudes2.Size = new Size(235, 16);
			this.Label_Kuudes2.TabIndex = 11;
			this.Label_Kuudes2.Text = "2. kuudes pelaaja";
			// 
			// Menu_Kuudes2
			// 
			this.Menu_Kuudes2.DropDownStyle = ComboBoxStyle.DropDownList;
			this.Menu_Kuudes2.Location = new Point(280, 264);
			this.Menu_Kuudes2.Name = "Menu_Kuudes2";
			this.Menu_Kuudes2.Size = new Size(235, 21);
			this.Menu_Kuudes2.TabIndex = 12;
			// 
			// Label_Kuudes3
			// 
			this.Label_Kuudes3.Location = new Point(280, 296);
			this.Label_Kuudes3.Name = "Label_Kuudes3";
			this.Label_Kuudes3.Size = new Size(235, 16);
			this.Label_Kuudes3.TabIndex = 13;
			this.Label_Kuudes3.Text = "3. kuudes pelaaja";
			// 
			// Menu_Kuudes3
			// 
			this.Menu_Kuudes3.DropDownStyle = ComboBoxStyle.DropDownList;
			this.Menu_Kuudes3.Location = new Point(280, 314);
			this.Menu_Kuudes3.Name = "Menu_Kuudes3";
			this.Menu_Kuudes3.Size = new Size(235, 21);
			this.Menu_Kuudes3.TabIndex = 14;
			// 
			// Kentat
			// 
			this.Kentat.AllowUserToAddRows = false;
			this.Kentat.AllowUserToDeleteRows = false;
			this.Kentat.Columns.AddRange(new DataGridViewColumn[] { this.Sarake_LW, this.Sarake_C, this.Sarake_RW, this.Sarake_LD, this.Sarake_RD });
			this.Kentat.Location = new Point(530, 36);
			this.Kentat.Name = "Kentat";
			this.Kentat.RowHeadersWidth = 100;
			this.Kentat.Size = new Size(670, 394);
			this.Kentat.TabIndex = 17;
			// 
			// Sarake_LW
			// 
			this.Sarake_LW.HeaderText = "LW";
			this.Sarake_LW.Name = "Sarake_LW";
			this.Sarake_LW.Width = 110;
			// 
			// Sarake_C
			// 
			this.Sarake_C.HeaderText = "C";
			this.Sarake_C.Name = "Sarake_C";
			this.Sarake_C.Width = 110;
			// 
			// Sarake_RW
			// 
			this.Sarake_RW.HeaderText = "RW";
			this.Sarake_RW.Name = "Sarake_RW";
			this.Sarake_RW.Width = 110;
			// 
			// Sarake_LD
			// 
			this.Sarake_LD.HeaderText = "LD";
			this.Sarake_LD.Name = "Sarake_LD";
			this.Sarake_LD.Width = 110;
			// 
			// Sarake_RD
			// 
			this.Sarake_RD.HeaderText = "RD";
			this.Sarake_RD.Name = "Sarake_RD";
			this.Sarake_RD.Width = 110;
			// 
			// OK_nappi
			// 
			this.OK_nappi.Location = new Point(280, 398);
			this.OK_nappi.Name = "OK_nappi";
			this.OK_nappi.Size = new Size(112, 32);
			this.OK_nappi.TabIndex = 15;
			this.OK_nappi.Text = "OK";
			this.OK_nappi.UseVisualStyleBackColor = true;
			// 
			// Peruuta_nappi
			// 
			this.Peruuta_nappi.DialogResult = DialogResult.Cancel;
			this.Peruuta_nappi.Location = new Point(403, 398);
			this.Peruuta_nappi.Name = "Peruuta_nappi";
			this.Peruuta_nappi.Size = new Size(112, 32);
			this.Peruuta_nappi.TabIndex = 16;
			this.Peruuta_nappi.Text = "Peruuta";
			this.Peruuta_nappi.UseVisualStyleBackColor = true;
			// 
			// KokoonpanojenAsetusPeluutusTaulukkoon
			// 
			this.CancelButton = this.Peruuta_nappi;
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(1212, 464);
			this.Controls.Add(this.Otsikko);
			this.Controls.Add(this.Pelaajalista);
			this.Controls.Add(this.Maara);
			this.Controls.Add(this.Label_Aloittava);
			this.Controls.Add(this.Menu_Aloittava);
			this.Controls.Add(this.Label_Vara);
			this.Controls.Add(this.Menu_Vara);
			this.Controls.Add(this.Label_Kolmas);
			this.Controls.Add(this.Menu_Kolmas);
			this.Controls.Add(this.Label_Kuudes1);
			this.Controls.Add(this.Menu_Kuudes1);
			this.Controls.Add(this.Label_Kuudes2);
			this.Controls.Add(this.Menu_Kuudes2);
			this.Controls.Add(this.Label_Kuudes3);
			this.Controls.Add(this.Menu_Kuudes3);
			this.Controls.Add(this.Kentat);
			this.Controls.Add(this.OK_nappi);
			this.Controls.Add(this.Peruuta_nappi);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "KokoonpanojenAsetusPeluutusTaulukkoon";
			this.StartPosition = FormStartPosition.CenterParent;
			((System.ComponentModel.ISupportInitialize)(this.Kentat)).EndInit();
			this.ResumeLayout(false);
		}
	}
}
