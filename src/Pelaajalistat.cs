/*
 * Shows the players and goalies whose owner's short name matches the team picked in the combo box,
 * and exports every team to an HTML file. Both full lists are read once when the form is built,
 * and each change of selection refills the two grids from them. The export steps through every
 * team by changing the selection, so it relies on the selection handler filling the grids before
 * each table is read.
 */
using System;
using System.Collections;
using System.IO;
using System.Windows.Forms;
using Yleisfunktiot;

namespace Peli
{
	public class Pelaajalistat : System.Windows.Forms.Form
	{

		private System.ComponentModel.IContainer components;
		private SplitContainer splitContainer1;
		private ComboBox comboBox1;
		private DataGridView PEL;
		private Button Nappi_HTML;
		private DataGridView MOL;
		private SplitContainer splitContainer2;
		/// <summary>
		/// Read once here and only filtered afterwards; the handler never reloads them.
		/// </summary>
		private ArrayList Pelaajat = Tiedostofunktiot.AHFPelaajat();
		private ArrayList Maalivahdit = Tiedostofunktiot.AHFMoket();

		public Pelaajalistat()
		{
			InitializeComponent();
			comboBox1.DataSource = Tiedostofunktiot.Joukkueet();
			// Picking index 0 fills the grids for the first team on open; with no teams this
			// throws.
			comboBox1.SelectedIndex = 0;
		}
	
		private void ComboBox1_SelectedIndexChanged(object sender, EventArgs e)
		{
			PEL.Rows.Clear();
			// Dropping all columns lets setting RowCount below add one fresh text column, which
			// Cells[0] relies on.
			PEL.ColumnCount = 0;
			MOL.Rows.Clear();
			MOL.ColumnCount = 0;

			Joukkue j = (Joukkue)comboBox1.SelectedItem;
			string Lyhytnimi = j.Lyhytnimi;

			ArrayList Pelilista = new ArrayList();
			ArrayList Mokelista = new ArrayList();
			for (int i = 0; i < Pelaajat.Count; i++)
			{
				AHFpelaaja p = (AHFpelaaja)Pelaajat[i];
				if (Lyhytnimi == p.Omistaja.Lyhytnimi)
					Pelilista.Add(p);
			}
			// Sorted by the elements' own IComparable ordering.
			Pelilista.Sort();
			for (int i = 0; i < Maalivahdit.Count; i++)
			{
				AHFmokke m = (AHFmokke)Maalivahdit[i];
				if (Lyhytnimi == m.Omistaja.Lyhytnimi)
					Mokelista.Add(m);
			}
			Mokelista.Sort();

			PEL.RowCount = Pelilista.Count;
			for (int i = 0; i < Pelilista.Count; i++)
			{
				AHFpelaaja p = (AHFpelaaja)Pelilista[i];
				PEL.Rows[i].HeaderCell.Value = p.LastName + ", " + p.FirstName;
				PEL.Rows[i].Cells[0].Value = j.Lyhytnimi;
				string HP = "<a href=\"http://www.nhl.com/ice/player.htm?id=" + p.NHLID.ToString() + "\"target=\"_blank\">" + p.Name() + "</a>";
				// The grid shows "Last, First", while the tag keeps the player's NHL link as HTML.
				PEL.Rows[i].HeaderCell.Tag = HP;
			}

			MOL.RowCount = Mokelista.Count;
			for (int i = 0; i < Mokelista.Count; i++)
			{
				AHFmokke m = (AHFmokke)Mokelista[i];
				MOL.Rows[i].HeaderCell.Value = m.LastName + ", " + m.FirstName;
				MOL.Rows[i].Cells[0].Value = j.Lyhytnimi;
				string HM = "<a href=\"http://www.nhl.com/ice/player.htm?id=" + m.NHLID.ToString() + "\"target=\"_blank\">" + m.Name() + "</a>";
				MOL.Rows[i].HeaderCell.Tag = HM;
			}

			PEL.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.AutoSizeToAllHeaders;
			MOL.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.AutoSizeToAllHeaders;

		}

		private void Nappi_HTML_Click(object sender, EventArgs e)
		{
			DateTime dt = System.DateTime.Now;

			String pvm = "";

			if (dt.DayOfWeek == DayOfWeek.Monday)
				pvm = "MA";
			else if (dt.DayOfWeek == DayOfWeek.Tuesday)
				pvm = "TI";
			else if (dt.DayOfWeek == DayOfWeek.Wednesday)
				pvm = "KE";
			else if (dt.DayOfWeek == DayOfWeek.Thursday)
				pvm = "TO";
			else if(dt.DayOfWeek == DayOfWeek.Friday)
				pvm = "PE";
			else if (dt.DayOfWeek == DayOfWeek.Saturday)
				pvm = "LA";
			else
				pvm = "SU";

			string minuutti = dt.Minute.ToString();
			// Pads minutes to two digits, so 5 becomes "05"; the hour, day and month stay
			// unpadded.
			if (dt.Minute < 10)
				minuutti = "0" + minuutti;
			pvm = pvm + " " + dt.Day.ToString() + "." + dt.Month.ToString() + "." + dt.Year.ToString() + " klo " + dt.Hour.ToString() + ":" + minuutti + "<br><br>";

			String s = "Pelaajalistat paivitetty " + pvm;

			TableLibrary.HtmlTable h = new TableLibrary.HtmlTable();
			string tulokset = "";
			PEL.Visible = false;
			MOL.Visible = false;
			for (int i = 0; i < comboBox1.Items.Count; i++)
			{
				// Setting the index runs the selection handler synchronously, so PEL and MOL hold
				// this team's rows before they are turned into HTML. The last team stays selected
				// afterwards.
				comboBox1.SelectedIndex = i;
				tulokset = tulokset + "<br><font size=\"5\">" + comboBox1.SelectedItem.ToString() + "</font>";
				tulokset += h.GetHtmlWithRowHeaders(PEL, "<br>Players");
				tulokset += h.GetHtmlWithRowHeaders(MOL, "<br>Goalies");
			}
			PEL.Visible = true;
			MOL.Visible = true;

			s += tulokset;
			// A relative path, so the file lands in the current working directory and replaces any
			// earlier copy.
			StreamWriter sw = new StreamWriter("AHFpelaajalista.html");
			sw.Write(s);
			sw.Flush();
			sw.Close();
		}

		public string GetFileLocation(String path)
		{
			if (path == null)
				return null;

			// Return the part of the path preceding the last backslash
			int slashPos = path.LastIndexOf("\\");
			return path.Substring(0, slashPos);
		}


		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Pelaajalistat));
			this.splitContainer1 = new System.Windows.Forms.SplitContainer();
			this.Nappi_HTML = new System.Windows.Forms.Button();
			this.comboBox1 = new System.Windows.Forms.ComboBox();
			this.splitContainer2 = new System.Windows.Forms.SplitContainer();
			this.PEL = new System.Windows.Forms.DataGridView();
			this.MOL = new System.Windows.Forms.DataGridView();
			((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
			this.splitContainer1.Panel1.SuspendLayout();
			this.splitContainer1.Panel2.SuspendLayout();
			this.splitContainer1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).BeginInit();
			this.splitContainer2.Panel1.SuspendLayout();
			this.splitContainer2.Panel2.SuspendLayout();
			this.splitContainer2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.PEL)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.MOL)).BeginInit();
			this.SuspendLayout();
			// 
			// splitContainer1
			// 
			this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
			this.splitContainer1.IsSplitterFixed = true;
			this.splitContainer1.Location = new System.Drawing.Point(0, 0);
			this.splitContainer1.Name = "splitContainer1";
			this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
			// 
			// splitContainer1.Panel1
			// 
			this.splitContainer1.Panel1.Controls.Add(this.Nappi_HTML);
			this.splitContainer1.Panel1.Controls.Add(this.comboBox1);
			this.splitContainer1.Panel1MinSize = 10;
			// 
			// splitContainer1.Panel2
			// 
			this.splitContainer1.Panel2.Controls.Add(this.splitContainer2);
			this.splitContainer1.Size = new System.Drawing.Size(549, 723);
			this.splitContainer1.SplitterDistance = 30;
			this.splitContainer1.TabIndex = 0;
			// 
			// Nappi_HTML
			// 
			this.Nappi_HTML.Location = new System.Drawing.Point(287, 0);
			this.Nappi_HTML.Name = "Nappi_HTML";
			this.Nappi_HTML.Size = new System.Drawing.Size(75, 23);
			this.Nappi_HTML.TabIndex = 1;
			this.Nappi_HTML.Text = "Tee HTML";
			this.Nappi_HTML.UseVisualStyleBackColor = true;
			this.Nappi_HTML.Click += new System.EventHandler(this.Nappi_HTML_Click);
			// 
			// comboBox1
			// 
			this.comboBox1.FormattingEnabled = true;
			this.comboBox1.Location = new System.Drawing.Point(3, 3);
			this.comboBox1.Name = "comboBox1";
			this.comboBox1.Size = new System.Drawing.Size(278, 21);
			this.comboBox1.TabIndex = 0;
			this.comboBox1.SelectedIndexChanged += new System.EventHandler(this.ComboBox1_SelectedIndexChanged);
			// 
			// splitContainer2
			// 
			this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContainer2.Location = new System.Drawing.Point(0, 0);
			this.splitContainer2.Name = "splitContainer2";
			// 
			// splitContainer2.Panel1
			// 
			this.splitContainer2.Panel1.Controls.Add(this.PEL);
			// 
			// splitContainer2.Panel2
			// 
			this.splitContainer2.Panel2.Controls.Add(this.MOL);
			this.splitContainer2.Size = new System.Drawing.Size(549, 689);
			this.splitContainer2.SplitterDistance = 274;
			this.splitContainer2.TabIndex = 0;
			// 
			// PEL
			// 
			this.PEL.AllowUserToAddRows = false;
			this.PEL.AllowUserToDeleteRows = false;
			this.PEL.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
			this.PEL.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
			this.PEL.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.PEL.Dock = System.Windows.Forms.DockStyle.Fill;
			this.PEL.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
			this.PEL.Location = new System.Drawing.Point(0, 0);
			this.PEL.Name = "PEL";
			this.PEL.Size = new System.Drawing.Size(274, 689);
			this.PEL.TabIndex = 0;
			// 
			// MOL
			// 
			this.MOL.AllowUserToAddRows = false;
			this.MOL.AllowUserToDeleteRows = false;
			this.MOL.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.MOL.Dock = System.Windows.Forms.DockStyle.Fill;
			this.MOL.Location = new System.Drawing.Point(0, 0);
			this.MOL.Name = "MOL";
			this.MOL.Size = new System.Drawing.Size(271, 689);
			this.MOL.TabIndex = 0;
			// 
			// Pelaajalistat
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(549, 723);
			this.Controls.Add(this.splitContainer1);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "Pelaajalistat";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Pelaajalistat";
			this.splitContainer1.Panel1.ResumeLayout(false);
			this.splitContainer1.Panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
			this.splitContainer1.ResumeLayout(false);
			this.splitContainer2.Panel1.ResumeLayout(false);
			this.splitContainer2.Panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).EndInit();
			this.splitContainer2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.PEL)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.MOL)).EndInit();
			this.ResumeLayout(false);

		}
	}
}
