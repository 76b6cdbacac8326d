/*
 * A dialog that loads the season's bracket into S, shows one round's pairings as short team names
 * in a two-column grid, and on save rebuilds that round as new, unplayed series and writes the
 * whole bracket back. The constructor fills both combo columns before loading, so stored teams can
 * be matched to items. It attaches the ValueChanged and Click handlers only after the first
 * TaytaKierros, so that initial fill fires none of them.
 */
using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace Yleisfunktiot
{
	/// <summary>
	/// Pudotuspelien asetus (päävalikon AHF-logo). Kierroksen parit valitaan, ja kukin sarja saa
	/// 7 ottelua (kotietu peleissä 1, 2, 5 ja 7), 4 voittoa jatkoon. Tallennetaan
	/// Playoffs&lt;V1&gt;-&lt;V1+1&gt;.xml exe-kansioon (XmlSerializer, Playoffs), jonka PlayoffTaulukko
	/// lukee. Aiemmat kierrokset säilyvät, valittu kierros korvataan ja myöhemmät poistetaan.
	/// </summary>
	public class PlayoffsSetup : Form
	{
		private System.ComponentModel.IContainer components = null;
		private Label Label_Kierros;
		private NumericUpDown KierrosVal;
		private Label Label_Sarjoja;
		private NumericUpDown SarjojaVal;
		private DataGridView Ruutu;
		private DataGridViewComboBoxColumn Sarake_Kotietu;
		private DataGridViewComboBoxColumn Sarake_Toinen;
		private Button Nappi_Tallenna;
		private Button Nappi_Peruuta;
		/// <summary>
		/// Computed once per dialog, so load and save use the same file even if the season changes
		/// while it is open.
		/// </summary>
		private string Tiedosto = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\Playoffs" + KausiVuosi.Vuosi1().ToString() + "-" + (KausiVuosi.Vuosi1() + 1).ToString() + ".xml";
		private ArrayList Joukkueet = Tiedostofunktiot.Joukkueet();
		/// <summary>
		/// Stays a Playoffs with null Kierrokset when no file exists, which Kierroksia counts as
		/// zero rounds.
		/// </summary>
		private Playoffs S = new Playoffs();

		public PlayoffsSetup()
		{
			InitializeComponent();
			foreach (Joukkue J in Joukkueet)
			{
				Sarake_Kotietu.Items.Add(J.Lyhytnimi);
				Sarake_Toinen.Items.Add(J.Lyhytnimi);
			}
			if (File.Exists(Tiedosto))
			{
				XmlSerializer Serializer = new XmlSerializer(typeof(Playoffs));
				StreamReader Reader = new StreamReader(Tiedosto);
				S = (Playoffs)Serializer.Deserialize(Reader);
				Reader.Close();
			}
			TaytaKierros();
			KierrosVal.ValueChanged += new EventHandler(KierrosVal_ValueChanged);
			SarjojaVal.ValueChanged += new EventHandler(SarjojaVal_ValueChanged);
			Nappi_Tallenna.Click += new EventHandler(Nappi_Tallenna_Click);
		}

		private int Kierroksia()
		{
			return S.Kierrokset == null ? 0 : S.Kierrokset.Length;
		}

		/// <summary>
		/// Näyttää valitun kierroksen tallennetut parit, tai tyhjät rivit (ensimmäisellä
		/// kierroksella puolet joukkueista, myöhemmin puolet edellisen kierroksen sarjoista).
		/// </summary>
		private void TaytaKierros()
		{
			int K = (int)KierrosVal.Value;
			Ruutu.Rows.Clear();
			if (K <= Kierroksia())
			{
				PlayoffSarja[] Sarjat = S.Kierrokset[K - 1].Sarjat;
				// A saved round is clamped into SarjojaVal's 1..16 range, so a round with more
				// series than that shows only its first 16.
				SarjojaVal.Value = Math.Max(1, Math.Min(Sarjat.Length, (int)SarjojaVal.Maximum));
				Ruutu.RowCount = (int)SarjojaVal.Value;
				for (int i = 0; i < Ruutu.RowCount; i++)
				{
					Ruutu.Rows[i].Cells[0].Value = Lyhenne(Sarjat[i].KotietuJoukkue);
					Ruutu.Rows[i].Cells[1].Value = Lyhenne(Sarjat[i].ToinenJoukkue);
				}
			}
			else
			{
				// For an unsaved round, round 1 offers half the teams (16 teams give 8 rows), and
				// a later round offers half the last saved round's series (8 give 4). Max(1, ...)
				// keeps at least one row when halving gives 0.
				int N = K == 1 || Kierroksia() == 0 ? Joukkueet.Count / 2 : S.Kierrokset[Kierroksia() - 1].Sarjat.Length / 2;
				SarjojaVal.Value = Math.Max(1, Math.Min(N, (int)SarjojaVal.Maximum));
				Ruutu.RowCount = (int)SarjojaVal.Value;
			}
		}

		private string Lyhenne(Joukkue J)
		{
			// A combo cell whose value is not in Items makes the grid report a data error, so
			// unknown teams show as an empty cell.
			if (J == null || !Sarake_Kotietu.Items.Contains(J.Lyhytnimi)) return null;
			return J.Lyhytnimi;
		}

		private Joukkue Haejoukkue(object Lyhytnimi)
		{
			foreach (Joukkue J in Joukkueet)
			{
				// A null cell or an unmatched name gives null, which the save treats as an
				// unfilled slot.
				if (Lyhytnimi != null && J.Lyhytnimi == Lyhytnimi.ToString()) return J;
			}
			return null;
		}

		private void KierrosVal_ValueChanged(object sender, EventArgs e)
		{
			TaytaKierros();
		}

		private void SarjojaVal_ValueChanged(object sender, EventArgs e)
		{
			// Lowering the count drops rows from the end along with their choices, and raising it
			// adds empty rows.
			Ruutu.RowCount = (int)SarjojaVal.Value;
		}

		private void Nappi_Tallenna_Click(object sender, EventArgs e)
		{
			// Commits the cell still in edit so its choice is in Value before it is read.
			Ruutu.EndEdit();
			int K = (int)KierrosVal.Value;
			// Rounds must be saved in order: with two saved rounds, K may be 1 to 3, and K = 4 is
			// refused.
			if (K > Kierroksia() + 1)
			{
				MessageBox.Show("Kierros " + (Kierroksia() + 1).ToString() + " on asetettava ensin.", "Pudotuspelit");
				return;
			}
			ArrayList Kaytetyt = new ArrayList();
			PlayoffSarja[] Sarjat = new PlayoffSarja[Ruutu.RowCount];
			for (int i = 0; i < Ruutu.RowCount; i++)
			{
				Joukkue A = Haejoukkue(Ruutu.Rows[i].Cells[0].Value);
				Joukkue B = Haejoukkue(Ruutu.Rows[i].Cells[1].Value);
				// Each row needs two different teams, and no team may appear in any earlier row.
				// The first bad row stops the save before anything is written.
				if (A == null || B == null || Kaytetyt.Contains(A.Lyhytnimi) || Kaytetyt.Contains(B.Lyhytnimi) || A.Lyhytnimi == B.Lyhytnimi)
				{
					MessageBox.Show("Sarja " + (i + 1).ToString() + ": valitse kaksi joukkuetta, joista kumpikaan ei ole muissa sarjoissa.", "Pudotuspelit");
					return;
				}
				Kaytetyt.Add(A.Lyhytnimi);
				Kaytetyt.Add(B.Lyhytnimi);
				PlayoffSarja PS = new PlayoffSarja();
				PS.Kierros = K;
				PS.VoittojaJatkoon = 4;
				PS.KotietuJoukkue = A;
				PS.ToinenJoukkue = B;
				PS.Ottelut = new PlayoffOttelu[7];
				for (int o = 0; o < 7; o++)
				{
					PlayoffOttelu PO = new PlayoffOttelu();
					bool KotietuKotona = o == 0 || o == 1 || o == 4 || o == 6;
					PO.Kotijoukkue = KotietuKotona ? A : B;
					PO.Vierasjoukkue = KotietuKotona ? B : A;
					PO.OsaOttelu = o + 1;
					PS.Ottelut[o] = PO;
				}
				Sarjat[i] = PS;
			}
			// The order check above keeps K - 1 at or below the saved round count, so copying from
			// S.Kierrokset stays in range.
			PlayoffKierros[] Kierrokset = new PlayoffKierros[K];
			for (int i = 0; i < K - 1; i++)
			{
				Kierrokset[i] = S.Kierrokset[i];
			}
			Kierrokset[K - 1] = new PlayoffKierros();
			Kierrokset[K - 1].Kierros = K;
			Kierrokset[K - 1].Sarjat = Sarjat;
			S.Kierrokset = Kierrokset;

			XmlSerializer Serializer = new XmlSerializer(typeof(Playoffs));
			StreamWriter Writer = new StreamWriter(Tiedosto);
			Serializer.Serialize(Writer, S);
			Writer.Close();
			// Setting DialogResult closes the modal dialog with OK, which tells the caller the
			// file was written.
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
			this.Label_Kierros = new Label();
			this.KierrosVal = new NumericUpDown();
			this.Label_Sarjoja = new Label();
			this.SarjojaVal = new NumericUpDown();
			this.Ruutu = new DataGridView();
			this.Sarake_Kotietu = new DataGridViewComboBoxColumn();
			this.Sarake_Toinen = new DataGridViewComboBoxColumn();
			this.Nappi_Tallenna = new Button();
			this.Nappi_Peruuta = new Button();
			((System.ComponentModel.ISupportInitialize)(this.KierrosVal)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.SarjojaVal)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.Ruutu)).BeginInit();
			this.SuspendLayout();
			// 
			// Label_Kierros
			// 
			this.Label_Kierros.Location = new Point(12, 15);
			this.Label_Kierros.Name = "Label_Kierros";
			this.Label_Kierros.Size = new Size(60, 18);
			this.Label_Kierros.TabIndex = 0;
			this.Label_Kierros.Text = "Kierros";
			// 
			// KierrosVal
			// 
			this.KierrosVal.Location = new Point(78, 12);
			this.KierrosVal.Maximum = new decimal(new int[] { 4, 0, 0, 0 });
			this.KierrosVal.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
			this.KierrosVal.Name = "KierrosVal";
			this.KierrosVal.Size = new Size(50, 20);
			this.KierrosVal.TabIndex = 1;
			this.KierrosVal.Value = new decimal(new int[] { 1, 0, 0, 0 });
			// 
			// Label_Sarjoja
			// 
			this.Label_Sarjoja.Location = new Point(150, 15);
			this.Label_Sarjoja.Name = "Label_Sarjoja";
			this.Label_Sarjoja.Size = new Size(60, 18);
			this.Label_Sarjoja.TabIndex = 2;
			this.Label_Sarjoja.Text = "Sarjoja";
			// 
			// SarjojaVal
			// 
			this.SarjojaVal.Location = new Point(216, 12);
			this.SarjojaVal.Maximum = new decimal(new int[] { 16, 0, 0, 0 });
			this.SarjojaVal.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
			this.SarjojaVal.Name = "SarjojaVal";
			this.SarjojaVal.Size = new Size(50, 20);
			this.SarjojaVal.TabIndex = 3;
			this.SarjojaVal.Value = new decimal(new int[] { 1, 0, 0, 0 });
			// 
			// Ruutu
			// 
			this.Ruutu.AllowUserToAddRows = false;
			this.Ruutu.AllowUserToDeleteRows = false;
			this.Ruutu.Columns.AddRange(new DataGridViewColumn[] { this.Sarake_Kotietu, this.Sarake_Toinen });
			this.Ruutu.Location = new Point(12, 42);
			this.Ruutu.Name = "Ruutu";
			this.Ruutu.RowHeadersWidth = 30;
			this.Ruutu.Size = new Size(300, 330);
			this.Ruutu.TabIndex = 4;
			// 
			// Sarake_Kotietu
			// 
			this.Sarake_Kotietu.HeaderText = "Kotietu";
			this.Sarake_Kotietu.Name = "Sarake_Kotietu";
			this.Sarake_Kotietu.Width = 120;
			// 
			// Sarake_Toinen
			// 
			this.Sarake_Toinen.HeaderText = "Vastustaja";
			this.Sarake_Toinen.Name = "Sarake_Toinen";
			this.Sarake_Toinen.Width = 120;
			// 
			// Nappi_Tallenna
			// 
			this.Nappi_Tallenna.Location = new Point(12, 380);
			this.Nappi_Tallenna.Name = "Nappi_Tallenna";
			this.Nappi_Tallenna.Size = new Size(145, 30);
			this.Nappi_Tallenna.TabIndex = 5;
			this.Nappi_Tallenna.Text = "Tallenna";
			this.Nappi_Tallenna.UseVisualStyleBackColor = true;
			// 
			// Nappi_Peruuta
			// 
			this.Nappi_Peruuta.DialogResult = DialogResult.Cancel;
			this.Nappi_Peruuta.Location = new Point(167, 380);
			this.Nappi_Peruuta.Name = "Nappi_Peruuta";
			this.Nappi_Peruuta.Size = new Size(145, 30);
			this.Nappi_Peruuta.TabIndex = 6;
			this.Nappi_Peruuta.Text = "Peruuta";
			this.Nappi_Peruuta.UseVisualStyleBackColor = true;
			// 
			// PlayoffsSetup
			// 
			this.CancelButton = this.Nappi_Peruuta;
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(324, 422);
			this.Controls.Add(this.Label_Kierros);
			this.Controls.Add(this.KierrosVal);
			this.Controls.Add(this.Label_Sarjoja);
			this.Controls.Add(this.SarjojaVal);
			this.Controls.Add(this.Ruutu);
			this.Controls.Add(this.Nappi_Tallenna);
			this.Controls.Add(this.Nappi_Peruuta);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "PlayoffsSetup";
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "Pudotuspelien asetus";
			((System.ComponentModel.ISupportInitialize)(this.KierrosVal)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.SarjojaVal)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.Ruutu)).EndInit();
			this.ResumeLayout(false);
		}
	}
}
