/*
 * Loads team–manager pairs from Managerit.xml beside the executable into an editable grid, one row
 * per team from Tiedostofunktiot.Joukkueet(), and writes them back on save. The constructor
 * deserializes any existing Manageri[] and matches entries to teams by Lyhytnimi, leaving the name
 * empty for teams with no entry. Saving rebuilds the whole array from the grid in team order, so
 * entries for teams not in the list are dropped. Closing does not save.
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
	/// Liigan joukkueet ja niiden managerit. Managerit pidetään exe-kansion tiedostossa
	/// Managerit.xml (XmlSerializer, Manageri[]) ja muokataan tässä ikkunassa.
	/// </summary>
	public class AHFmanagerit : Form
	{
		public class Manageri
		{
			public string Joukkue;
			public string Nimi;
		}

		private System.ComponentModel.IContainer components = null;
		private DataGridView Ruutu;
		private DataGridViewTextBoxColumn Sarake_Joukkue;
		private DataGridViewTextBoxColumn Sarake_Manageri;
		private Button Nappi_Tallenna;
		private Button Nappi_Sulje;
		private string Tiedosto = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\Managerit.xml";
		private ArrayList Joukkueet = Tiedostofunktiot.Joukkueet();

		public AHFmanagerit()
		{
			InitializeComponent();
			Nappi_Tallenna.Click += new EventHandler(Nappi_Tallenna_Click);
			Nappi_Sulje.Click += new EventHandler(Nappi_Sulje_Click);

			Manageri[] Vanhat = new Manageri[0];
			if (File.Exists(Tiedosto))
			{
				XmlSerializer Serializer = new XmlSerializer(typeof(Manageri[]));
				StreamReader Reader = new StreamReader(Tiedosto);
				Vanhat = (Manageri[])Serializer.Deserialize(Reader);
				Reader.Close();
			}
			foreach (Joukkue J in Joukkueet)
			{
				string Nimi = "";
				foreach (Manageri M in Vanhat)
				{
					// If several entries share a short name, the last one in the file wins.
					if (M.Joukkue == J.Lyhytnimi) Nimi = M.Nimi;
				}
				int i = Ruutu.Rows.Add(J.ToString(), Nimi);
				Ruutu.Rows[i].HeaderCell.Value = J.Lyhytnimi;
			}
		}

		private void Nappi_Tallenna_Click(object sender, EventArgs e)
		{
			// Commits a cell still being edited so its text reaches Value before it is read.
			Ruutu.EndEdit();
			Manageri[] Lista = new Manageri[Joukkueet.Count];
			// Row i was added for Joukkueet[i] in the constructor, so the index pairs each row
			// with its team.
			for (int i = 0; i < Joukkueet.Count; i++)
			{
				Lista[i] = new Manageri();
				Lista[i].Joukkue = ((Joukkue)Joukkueet[i]).Lyhytnimi;
				object Arvo = Ruutu.Rows[i].Cells[1].Value;
				// Empty cells give null and are stored as an empty name.
				Lista[i].Nimi = Arvo == null ? "" : Arvo.ToString();
			}
			XmlSerializer Serializer = new XmlSerializer(typeof(Manageri[]));
			StreamWriter Writer = new StreamWriter(Tiedosto);
			Serializer.Serialize(Writer, Lista);
			Writer.Close();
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
			this.Ruutu = new DataGridView();
			this.Sarake_Joukkue = new DataGridViewTextBoxColumn();
			this.Sarake_Manageri = new DataGridViewTextBoxColumn();
			this.Nappi_Tallenna = new Button();
			this.Nappi_Sulje = new Button();
			((System.ComponentModel.ISupportInitialize)(this.Ruutu)).BeginInit();
			this.SuspendLayout();
			// 
			// Ruutu
			// 
			this.Ruutu.AllowUserToAddRows = false;
			this.Ruutu.AllowUserToDeleteRows = false;
			this.Ruutu.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
			this.Ruutu.Columns.AddRange(new DataGridViewColumn[] { this.Sarake_Joukkue, this.Sarake_Manageri });
			this.Ruutu.Location = new Point(12, 12);
			this.Ruutu.Name = "Ruutu";
			this.Ruutu.RowHeadersWidth = 60;
			this.Ruutu.Size = new Size(460, 500);
			this.Ruutu.TabIndex = 0;
			// 
			// Sarake_Joukkue
			// 
			this.Sarake_Joukkue.HeaderText = "Joukkue";
			this.Sarake_Joukkue.Name = "Sarake_Joukkue";
			this.Sarake_Joukkue.ReadOnly = true;
			this.Sarake_Joukkue.Width = 200;
			// 
			// Sarake_Manageri
			// 
			this.Sarake_Manageri.HeaderText = "Manageri";
			this.Sarake_Manageri.Name = "Sarake_Manageri";
			this.Sarake_Manageri.Width = 170;
			// 
			// Nappi_Tallenna
			// 
			this.Nappi_Tallenna.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
			this.Nappi_Tallenna.Location = new Point(12, 520);
			this.Nappi_Tallenna.Name = "Nappi_Tallenna";
			this.Nappi_Tallenna.Size = new Size(120, 30);
			this.Nappi_Tallenna.TabIndex = 1;
			this.Nappi_Tallenna.Text = "Tallenna";
			this.Nappi_Tallenna.UseVisualStyleBackColor = true;
			// 
			// Nappi_Sulje
			// 
			this.Nappi_Sulje.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
			this.Nappi_Sulje.DialogResult = DialogResult.Cancel;
			this.Nappi_Sulje.Location = new Point(352, 520);
			this.Nappi_Sulje.Name = "Nappi_Sulje";
			this.Nappi_Sulje.Size = new Size(120, 30);
			this.Nappi_Sulje.TabIndex = 2;
			this.Nappi_Sulje.Text = "Sulje";
			this.Nappi_Sulje.UseVisualStyleBackColor = true;
			// 
			// AHFmanagerit
			// 
			this.CancelButton = this.Nappi_Sulje;
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(484, 562);
			this.Controls.Add(this.Ruutu);
			this.Controls.Add(this.Nappi_Tallenna);
			this.Controls.Add(this.Nappi_Sulje);
			this.Name = "AHFmanagerit";
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "AHF managerit";
			((System.ComponentModel.ISupportInitialize)(this.Ruutu)).EndInit();
			this.ResumeLayout(false);
		}
	}
}
