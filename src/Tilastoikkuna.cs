/*
 * Shows season statistics in a grid, chosen by season, game type, team or player view and a
 * special-table menu, and exports them to HTML or deletes a recorded game. The constructor loads
 * the player and goalie lists from XML files next to the executable, sets default menu values and
 * then wires the handlers. It then sets the season and view so the handlers fill the grid. In
 * player view, the rows come from one of four DataTables, shown 25 at a time with back and forward
 * buttons. Column sorts are applied to that whole table. Deleting a game removes it from the
 * player, team and goalie lists of one game type and writes the whole season object back to its
 * binary file.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Reflection;
using System.Data;
using System.Windows.Forms;
using System.IO;
using System.Xml.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using Yleisfunktiot;
using TableLibrary;

namespace Peli
{
	/// <summary>
	/// Summary description for Tilastoikkuna.
	/// </summary>
	public partial class Tilastoikkuna : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.DataGridView Ruutu;
		private System.Windows.Forms.ComboBox Menu_Kausi;
		private System.Windows.Forms.ComboBox Menu_JoukkueetTaiPelaajat;
		private System.Windows.Forms.ComboBox Menu_JoukkueenNimi;
		private System.Windows.Forms.ComboBox Menu_PelinTyyppi;
		private System.Windows.Forms.SplitContainer splitContainer1;
		private System.Windows.Forms.Button Nappi_LiitaTilasto;
		private System.Windows.Forms.ComboBox Menu_Erikois;
		private System.Windows.Forms.CheckBox Ruksi_D;
		private System.Windows.Forms.CheckBox Ruksi_L;
		private System.Windows.Forms.CheckBox Kaikki;
		private System.Windows.Forms.Button Nappi_Poista;
		private Sarjis S;
		private System.Windows.Forms.CheckBox Ruksi_R;
		private System.Windows.Forms.CheckBox Ruksi_C;
		private System.Windows.Forms.Button NappiHTML;
		private System.Windows.Forms.Button NappiHTML2;
		private bool KaikkiKorvataan=false;
		private bool MitaanEiKorvata = false;
		private System.Windows.Forms.CheckBox KierrosKysytaan;

        /// <summary>
        /// Directory of the running assembly. The XML lists and the season file are read from and
        /// written to this directory, but the HTML exports are not.
        /// </summary>
        string path = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location); 
        /// <summary>
        /// Season statistics with one sub-object per game type. Deletion edits its lists in place
        /// and then serializes the whole object.
        /// </summary>
        KausiTilasto Tilasto = new KausiTilasto();
		ArrayList Pelaajat = new ArrayList();
		ArrayList Maalivahdit = new ArrayList();

		bool SaaPaivittaa = true;

		/// <summary>
		/// Backing tables for player view, chosen by Menu_Erikois: index 0 uses Taulukko, 1 uses
		/// TaulukkoErikois, 2 uses TaulukkoMaalit and any other index uses TaulukkoPelit.
		/// </summary>
		DataTable Taulukko = new DataTable();
		DataTable TaulukkoErikois = new DataTable();
		DataTable TaulukkoMaalit = new DataTable();  
		DataTable TaulukkoPelit = new DataTable();

		private System.Windows.Forms.Button NappiForward;
		private System.Windows.Forms.Button NappiBack;
		/// <summary>
		/// PelTaulukkoAlku is the 1-based table row at the top of the page. PelTaulukkoLKM is the
		/// page size. PelTaulukkoPit is the row count of the current table, as set when sorting.
		/// </summary>
		private int PelTaulukkoAlku = 1;
		private int PelTaulukkoLKM = 25;
		private int PelTaulukkoPerus = 25;
		private int PelTaulukkoPit;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.RadioButton Away;
		private System.Windows.Forms.RadioButton Home;
		private System.Windows.Forms.RadioButton HomeJaAway;

		public Tilastoikkuna()
		{
			InitializeComponent();

			// Cells enter edit mode only when F2 is pressed, so clicking a header or cell does not
			// start an edit.
			Ruutu.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnF2;
			Ruutu.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.AutoSizeToDisplayedHeaders;
				
			// The extra type lets the serializer read Player elements inside the untyped
			// ArrayList. If the file is missing, StreamReader throws and the window is not
			// created.
			XmlSerializer mySerializer1 = new XmlSerializer(typeof(ArrayList),new Type[]{(typeof(Player))});
			StreamReader myReader1 = new StreamReader(path + "\\Pelaajat.xml");
			Pelaajat = (ArrayList)mySerializer1.Deserialize(myReader1);
			myReader1.Close();

			XmlSerializer mySerializer2 = new XmlSerializer(typeof(ArrayList),new Type[]{(typeof(Goalie))});
			StreamReader myReader2 = new StreamReader(path + "\\Maalivahdit.xml");
			Maalivahdit = (ArrayList)mySerializer2.Deserialize(myReader2);
			myReader2.Close();

			Nappi_LiitaTilasto.Click += new EventHandler(Nappi_LiitaTilasto_Click);
			Nappi_Poista.Click += new EventHandler(Nappi_Poista_Click);
            NappiHTML.Click += new EventHandler(NappiHTML_Click);
            NappiHTML2.Click += new EventHandler(NappiHTML2_Click);

			// Default indexes are set before the handlers are attached, so these assignments run
			// no handler code.
			Menu_Erikois.SelectedIndex = 0;
			Menu_JoukkueetTaiPelaajat.SelectedIndex = 0;
			Menu_PelinTyyppi.SelectedIndex = 0;

			// The list holds one entry per season from 2006 up to, but not including, Vuosi2().
			// For example, 2009 gives "2006-2007", "2007-2008" and "2008-2009". Item index i
			// therefore means season start 2006+i, and the save path in the delete handler relies
			// on that.
			for (int i = 2006; i < KausiVuosi.Vuosi2(); i++) 
			{
				Menu_Kausi.Items.Add(i.ToString() + "-" + (i+1).ToString());
			}

			Menu_Kausi.SelectedValueChanged += new EventHandler(Menu_Kausi_SelectedValueChanged);
			Menu_JoukkueetTaiPelaajat.SelectedValueChanged += new EventHandler(Menu_JoukkueTaiPelaaja);
			Menu_Erikois.SelectedValueChanged += new EventHandler(Menu_SelectedValueChanged);
			Menu_JoukkueenNimi.SelectedValueChanged += new EventHandler(Menu_SelectedValueChanged);
			Menu_PelinTyyppi.SelectedValueChanged += new EventHandler(Menu_PelinTyyppi_SelectedValueChanged);

			Ruksi_L.CheckedChanged += new EventHandler(Menu_SelectedValueChanged);
			Ruksi_C.CheckedChanged += new EventHandler(Menu_SelectedValueChanged);
			Ruksi_R.CheckedChanged += new EventHandler(Menu_SelectedValueChanged);
			Ruksi_D.CheckedChanged += new EventHandler(Menu_SelectedValueChanged);
			Kaikki.CheckedChanged += new EventHandler(Menu_SelectedValueChanged);

			Home.CheckedChanged += new EventHandler(Menu_JoukkueTaiPelaaja);
			Away.CheckedChanged += new EventHandler(Menu_JoukkueTaiPelaaja);
			HomeJaAway.CheckedChanged += new EventHandler(Menu_JoukkueTaiPelaaja);  

			NappiBack.Click += new EventHandler(NappiBack_Click);
			NappiForward.Click += new EventHandler(NappiForward_Click);
			Ruutu.Sorted += new System.EventHandler(this.Ruutu_Sorted);

			// Both paging buttons start disabled. Their labels show the page size, for example
			// "Edell. 25".
			NappiForward.Enabled = false;
			NappiBack.Enabled = false;
			NappiBack.Text = "Edell. " + PelTaulukkoLKM;
			NappiForward.Text = "Seur. " + PelTaulukkoLKM;
			
			// Checking this raises Menu_JoukkueTaiPelaaja through the handler attached just above.
			HomeJaAway.Checked = true;
			// Selects the newest season, which is the last item added, and raises
			// Menu_Kausi_SelectedValueChanged.
			Menu_Kausi.SelectedIndex = Menu_Kausi.Items.Count - 1;

			// Varmistetaan että tämä metodi suoritetaan.
			Menu_JoukkueetTaiPelaajat.SelectedIndex = -1;
			// The index is already 0 from the defaults, so assigning 0 again would raise no change
			// event. Passing through -1 first makes the value really change.
			Menu_JoukkueetTaiPelaajat.SelectedIndex = 0;

			Ruutu.Sorted += new System.EventHandler(this.Ruutu_Sorted);

			// If any playoff games are recorded for the season, the view opens on playoffs instead
			// of the regular season.
			if (Tilasto.TilastoPlayOff.OtteluTilastot.Count > 0) 
			{
				Menu_PelinTyyppi.SelectedIndex = 1;
			} 
		}

		private void NappiBack_Click(object sender, EventArgs e)
		{
			// Moves back one page and clamps at row 1. For example, start 26 becomes 1, and start
			// 10 becomes -15 and is clamped to 1.
			PelTaulukkoAlku -= PelTaulukkoLKM;
			if (PelTaulukkoAlku < 1) PelTaulukkoAlku = 1;
			LyoPelaajaOtsikot();
		}

		private void NappiForward_Click(object sender, EventArgs e)
		{
			// Advances only if the next page would start inside the table. With 60 rows, start 26
			// becomes 51, but from 51 the next start would be 76, which is past 60, so it stays.
			if (PelTaulukkoAlku + PelTaulukkoLKM <= PelTaulukkoPit) PelTaulukkoAlku += PelTaulukkoLKM;
			LyoPelaajaOtsikot();
		}
	
		private void Ruutu_Sorted(object sender, System.EventArgs e)
		{
			// Runs only in player view. There the grid holds just one page, so the sort is
			// reapplied to the full backing table and the first page is redrawn.
			if (Menu_JoukkueetTaiPelaajat.SelectedIndex == 1) 
			{
				Ruutu.Rows.Clear();

				// Sorting always returns to the first page.
				PelTaulukkoAlku = 1;
				if (Menu_Erikois.SelectedIndex == 0) 
				{
					PelTaulukkoPit = Taulukko.Rows.Count;
				}
				else if (Menu_Erikois.SelectedIndex == 1) 
				{
					PelTaulukkoPit = TaulukkoErikois.Rows.Count;
				}
				else if (Menu_Erikois.SelectedIndex == 2) 
				{
					PelTaulukkoPit = TaulukkoMaalit.Rows.Count;
				}
				else 
				{
					PelTaulukkoPit = TaulukkoPelit.Rows.Count;
				}

				if (Menu_Erikois.SelectedIndex == 0) 
				{
					// The sort string uses the grid column's Name, so each grid column name must
					// match a column name in the backing DataTable. ToTable replaces the field
					// with a sorted copy, and later paging reads rows in that order.
					DataView view = Taulukko.DefaultView;
					if (Ruutu.SortOrder == SortOrder.Descending) 
					{
						view.Sort = Ruutu.SortedColumn.Name + " DESC";
					}
					else 
					{
						view.Sort = Ruutu.SortedColumn.Name + " ASC";
					}
					Taulukko = view.ToTable();
				}
				else if (Menu_Erikois.SelectedIndex == 1) 
				{
					DataView view = TaulukkoErikois.DefaultView;
					if (Ruutu.SortOrder == SortOrder.Descending) 
					{
						view.Sort = Ruutu.SortedColumn.Name + " DESC";
					}
					else 
					{
						view.Sort = Ruutu.SortedColumn.Name + " ASC";
					}
					TaulukkoErikois = view.ToTable();
				}
				else if (Menu_Erikois.SelectedIndex == 2) 
				{
					DataView view = TaulukkoMaalit.DefaultView;
					if (Ruutu.SortOrder == SortOrder.Descending) 
					{
						view.Sort = Ruutu.SortedColumn.Name + " DESC";
					}
					else 
					{
						view.Sort = Ruutu.SortedColumn.Name + " ASC";
					}
					TaulukkoMaalit = view.ToTable();
				}
				else 
				{
					DataView view = TaulukkoPelit.DefaultView;
					if (Ruutu.SortOrder == SortOrder.Descending) 
					{
						view.Sort = Ruutu.SortedColumn.Name + " DESC";
					}
					else 
					{
						view.Sort = Ruutu.SortedColumn.Name + " ASC";
					}
					TaulukkoPelit = view.ToTable();
				}

				// Copies at most one page, table rows PelTaulukkoAlku to PelTaulukkoAlku+24
				// (1-based). Index i maps to row PelTaulukkoAlku+i-1, and rows past the table end
				// are skipped.
				for (int i = 0; i < PelTaulukkoLKM; i++) 
				{
					if (PelTaulukkoAlku + i <= PelTaulukkoPit) 
					{
						if (Menu_Erikois.SelectedIndex == 0) 
						{
							Ruutu.Rows.Add(Taulukko.Rows[PelTaulukkoAlku + i - 1].ItemArray);
						}
						else if (Menu_Erikois.SelectedIndex == 1) 
						{
							Ruutu.Rows.Add(TaulukkoErikois.Rows[PelTaulukkoAlku + i - 1].ItemArray);
						}
						else if (Menu_Erikois.SelectedIndex == 2) 
						{
							Ruutu.Rows.Add(TaulukkoMaalit.Rows[PelTaulukkoAlku + i - 1].ItemArray);
						}
						else 
						{
							Ruutu.Rows.Add(TaulukkoPelit.Rows[PelTaulukkoAlku + i - 1].ItemArray);
						}
						
					}
				}

				// Row headers show the 1-based position in the whole table, not in the page, so
				// the second page is numbered from 26.
				for (int i = 0; i < Ruutu.RowCount; i++) 
				{
					if (PelTaulukkoAlku + i <= PelTaulukkoPit) 
					{
						Ruutu.Rows[i].HeaderCell.Value = (i + PelTaulukkoAlku).ToString();
					}
				}

				Ruutu.RowHeadersWidth = 50;
			}
		}

		private void NappiHTML_Click(object sender, System.EventArgs e) 
		{
			DateTime now = DateTime.Now;
			string s1 = "";
			// Builds a timestamp with Finnish weekday abbreviations. Minutes are padded to two
			// digits, for example 14:05, while hour, day and month are not padded.
			if (now.DayOfWeek == DayOfWeek.Monday) 
			{
				s1 = "MA";
			}
			else if (now.DayOfWeek == DayOfWeek.Tuesday) 
			{
				s1 = "TI";
			}
			else if (now.DayOfWeek == DayOfWeek.Wednesday) 
			{
				s1 = "KE";
			}
			else if (now.DayOfWeek == DayOfWeek.Thursday) 
			{
				s1 = "TO";
			}
			else if (now.DayOfWeek == DayOfWeek.Friday) 
			{
				s1 = "PE";
			}
			else if (now.DayOfWeek == DayOfWeek.Saturday) 
			{
				s1 = "LA";
			}
			else 
			{
				s1 = "SU";
			}
			string s2 = now.Minute.ToString();
			if (now.Minute < 10) s2 = "0" + s2;
			s1 = s1  + " " + now.Day + "." + now.Month + "." + now.Year + " klo " + now.Hour + ":" + s2 + "<br><br>";
			string temp = "Tilastot paivitetty " + s1;
			// Links to a zip file named by KausiVuosi.VuosiRange().
			temp += "<A HREF=\"" + KausiVuosi.VuosiRange(); 
			temp += ".zip\"" + ">Uusin kausitilasto</A><br><br>";
			HtmlTable T = new HtmlTable();
			string sh1="";
			// Each menu assignment raises the handler attached in the constructor, and the grid is
			// captured after each change. The order matters because every GetHtml call reads
			// whatever the grid shows at that moment.
			if (Tilasto.TilastoPlayOff.OtteluTilastot.Count > 0) 
			{
				Menu_PelinTyyppi.SelectedIndex = 1;
				Menu_JoukkueetTaiPelaajat.SelectedIndex = 0;
				// Playoffs use special-table index 6 for their main table, then 1 and 2, the same
				// as the regular season below.
				Menu_Erikois.SelectedIndex = 6;
				sh1 = T.GetHtml(Ruutu,"Playoffs");
				Menu_JoukkueetTaiPelaajat.SelectedIndex = 0;
				Menu_Erikois.SelectedIndex = 1;
				sh1 += T.GetHtml(Ruutu,"<br>Erikoistilanteet");
				Menu_JoukkueetTaiPelaajat.SelectedIndex = 0;
				Menu_Erikois.SelectedIndex = 2;
				sh1 += T.GetHtml(Ruutu,"<br>Maalit ja vedot");
				Menu_Erikois.SelectedIndex = 0;
			}
			// Regular-season captures follow. This leaves the window on regular season, index 0 in
			// both menus, whatever was shown before.
			Menu_PelinTyyppi.SelectedIndex = 0;
			Menu_JoukkueetTaiPelaajat.SelectedIndex = 0;
			Menu_Erikois.SelectedIndex = 0;
			string sh2 = T.GetHtml(Ruutu,"<br>Sarjataulukko");
			Menu_JoukkueetTaiPelaajat.SelectedIndex = 0;
			Menu_Erikois.SelectedIndex = 1;
			string sh3 = T.GetHtml(Ruutu,"<br>Erikoistilanteet");
			Menu_JoukkueetTaiPelaajat.SelectedIndex = 0;
			Menu_Erikois.SelectedIndex = 2;
			string sh4 = T.GetHtml(Ruutu,"<br>Maalit ja vedot");
			Menu_Erikois.SelectedIndex = 0;
			temp += sh1 + sh2 + sh3 + sh4;
			// Relative path: the file lands in the process's current directory, not in path, and
			// any earlier file is overwritten.
			StreamWriter writer = new StreamWriter("Joukkueet.html");
			writer.Write(temp);
			writer.Flush();
			writer.Close();
		}
		
		private void NappiHTML2_Click(object sender, System.EventArgs e) 
		{ 
			HtmlTable T = new HtmlTable();
			// Captures whatever the grid shows now, including only the current page in player
			// view.
			string temp = T.GetHtml(Ruutu,"Tilasto");
			StreamWriter writer = new StreamWriter("Capture.html");
			writer.Write(temp);
			writer.Flush();
			writer.Close();
		}

		/// <summary>
		/// Returns the text before the last backslash, for example "C:\a\b.txt" gives "C:\a". A
		/// path with no backslash gives -1 from LastIndexOf, and Substring then throws
		/// ArgumentOutOfRangeException.
		/// </summary>
		public string GetFileLocation(String path)
		{
			if (path == null)
			{
					return null;
			}

			int lastSlash = path.LastIndexOf("\\");

			return path.Substring(0, lastSlash);
		}

		private void Nappi_Poista_Click(object sender, System.EventArgs e)
		{
			// First dialog: choose the game type. A result that matches none of the branches below
			// falls through to the practice-game lists.
			Valinta Otteluvalinta = new Valinta(new ArrayList{"Runkosarja", "PlayOffs", "CUP", "SuperCUP", "AllStar", "Harjoitus" });
			Otteluvalinta.ShowDialog();
			string Tyyppi = "";
			if (Otteluvalinta.DialogResult == DialogResult.OK) 
			{ 
				// Valitaan se otteluiden taulukko josta poistetaan ottelu jne...
				Tyyppi = (string)Otteluvalinta.Valittu;
				Otteluvalinta.Dispose();
				ArrayList PelaajienTilastot = new ArrayList();
				ArrayList MaalivahtienTilastot = new ArrayList();
				ArrayList Ottelutilastot = new ArrayList();
				ArrayList JoukkueidenTilastot = new ArrayList();
				// ArrayList is a reference type, so these locals refer to the lists inside
				// Tilasto. The removals below change the season object itself.
				if (Tyyppi=="SuperCUP") 
				{
					Ottelutilastot = Tilasto.TilastoSuperCUP.OtteluTilastot;
					PelaajienTilastot = Tilasto.TilastoSuperCUP.PelaajienTilastot;
					MaalivahtienTilastot = Tilasto.TilastoSuperCUP.MaalivahtienTilastot;
					JoukkueidenTilastot = Tilasto.TilastoSuperCUP.JoukkueidenTilastot;
				}
				else if (Tyyppi=="PlayOffs")
				{
					Ottelutilastot = Tilasto.TilastoPlayOff.OtteluTilastot;
					PelaajienTilastot = Tilasto.TilastoPlayOff.PelaajienTilastot;
					MaalivahtienTilastot = Tilasto.TilastoPlayOff.MaalivahtienTilastot;
					JoukkueidenTilastot = Tilasto.TilastoPlayOff.JoukkueidenTilastot;
				}
				else if (Tyyppi=="Runkosarja")
				{
					Ottelutilastot = Tilasto.TilastoRunkosarja.OtteluTilastot;
					PelaajienTilastot = Tilasto.TilastoRunkosarja.PelaajienTilastot;
					MaalivahtienTilastot = Tilasto.TilastoRunkosarja.MaalivahtienTilastot;
					JoukkueidenTilastot = Tilasto.TilastoRunkosarja.JoukkueidenTilastot;
				}
				else if (Tyyppi=="CUP")
				{
					Ottelutilastot = Tilasto.TilastoCUP.OtteluTilastot;
					PelaajienTilastot = Tilasto.TilastoCUP.PelaajienTilastot;
					MaalivahtienTilastot = Tilasto.TilastoCUP.MaalivahtienTilastot;
					JoukkueidenTilastot = Tilasto.TilastoCUP.JoukkueidenTilastot;
				}
				else if (Tyyppi=="AllStar")
				{
					Ottelutilastot = Tilasto.TilastoAllStar.OtteluTilastot;
					PelaajienTilastot = Tilasto.TilastoAllStar.PelaajienTilastot;
					MaalivahtienTilastot = Tilasto.TilastoAllStar.MaalivahtienTilastot;
					JoukkueidenTilastot = Tilasto.TilastoAllStar.JoukkueidenTilastot;
				}
				else 
				{
					Ottelutilastot = Tilasto.TilastoHarjoitus.OtteluTilastot;
					PelaajienTilastot = Tilasto.TilastoHarjoitus.PelaajienTilastot;
					MaalivahtienTilastot = Tilasto.TilastoHarjoitus.MaalivahtienTilastot;
					JoukkueidenTilastot = Tilasto.TilastoHarjoitus.JoukkueidenTilastot;
				}

				// Builds one label per game, in list order, for example "Kierros 3, ottelu 2
				// AAA-BBB 3-2" for playoffs. The label index is the game index used after the
				// second dialog.
				ArrayList Valintalista = new ArrayList();
				// itemit listaan ottelun tunnisteella
				for (int i = 0; i < Ottelutilastot.Count; i++) 
				{
					PelinTilasto Otteluvari = (PelinTilasto)Ottelutilastot[i];
					string Vari = "";
					string Tulos = Otteluvari.Kotijoukkue.Lyhytnimi + "-" + Otteluvari.Vierasjoukkue.Lyhytnimi + " " + Otteluvari.MaalitH + "-" + Otteluvari.MaalitV;
					if (Tyyppi == "PlayOffs") 
					{
						Vari = "Kierros " + Otteluvari.Kierros + ", ottelu " + Otteluvari.Osaottelu + " " + Tulos;
					}
					else if (Tyyppi == "Runkosarja" || Tyyppi == "CUP") 
					{
						Vari = "Kierros " + Otteluvari.Kierros + " " + Tulos;
					}
					else 
					{
						Vari = Tulos;
					}
					Valintalista.Add(Vari);
				}
				Otteluvalinta = new Valinta(Valintalista);
				Otteluvalinta.ShowDialog();
				if (Otteluvalinta.DialogResult == DialogResult.OK)
				{
					// The picked game is identified by round, sub-game number and the two teams'
					// names. These keys are matched against every per-game entry below.
					PelinTilasto Otteluvari = (PelinTilasto)Ottelutilastot[Otteluvalinta.ValitunIndeksi];
					int Kierros = Otteluvari.Kierros;
					int Osaottelu = Otteluvari.Osaottelu;
					Joukkue IsantaJoukkue = Otteluvari.Kotijoukkue;
					Joukkue VieraatJoukkue = Otteluvari.Vierasjoukkue;
					//Pelaajat
					for (int i = PelaajienTilastot.Count-1; i >= 0; i-- )
					{
						PelaajanKausiTilasto Kaveri = (PelaajanKausiTilasto)PelaajienTilastot[i];
						for (int j = Kaveri.Ottelutilastot.Count-1; j >= 0; j--) 
						{
							PelaajanPeliTilasto hepp = (PelaajanPeliTilasto)Kaveri.Ottelutilastot[j];
							if (Kierros == hepp.Kierros && Osaottelu == hepp.Osaottelu) 
							{
								// Poistetaan pelaajan tilasto, jos joukkueet matsaa koti-vieras järjestyksessä...
								if (hepp.Koti && hepp.Joukkueessa.JoukkueenNimi() == IsantaJoukkue.JoukkueenNimi() && hepp.Vastustaja.JoukkueenNimi() == VieraatJoukkue.JoukkueenNimi() ||
									!hepp.Koti && hepp.Joukkueessa.JoukkueenNimi() == VieraatJoukkue.JoukkueenNimi() && hepp.Vastustaja.JoukkueenNimi() == IsantaJoukkue.JoukkueenNimi())  
								{
									Kaveri.Ottelutilastot.RemoveAt(j);
								}
							}
						}
						// Called for every player after the inner loop, whether or not any entry
						// was removed.
						Kaveri.TeeYhteisTilasto();
					}
					// Joukkueet
					for (int i = JoukkueidenTilastot.Count-1; i >= 0; i-- )
					{
						JoukkueenKausiTilasto Kaveri = (JoukkueenKausiTilasto)JoukkueidenTilastot[i];
						for (int j = Kaveri.Ottelutilastot.Count-1; j >= 0; j--) 
						{
							JoukkueenPeliTilasto hepp = (JoukkueenPeliTilasto)Kaveri.Ottelutilastot[j];
							// Team entries are matched only by being one of the two teams plus
							// round and sub-game. The opponent is not checked here.
							if (IsantaJoukkue.JoukkueenNimi() == hepp.TamaJoukkue.JoukkueenNimi() || VieraatJoukkue.JoukkueenNimi() == hepp.TamaJoukkue.JoukkueenNimi()) 
							{
								if (Kierros == hepp.Kierros && Osaottelu == hepp.Osaottelu) 
								{
									Kaveri.Ottelutilastot.RemoveAt(j);
								}
							}
						}
						Kaveri.TeeYhteisTilastot();
					}
					// Maalivahdit
					for (int i = MaalivahtienTilastot.Count-1; i >= 0; i-- )
					{
						MaalivahdinKausiTilasto Kaveri = (MaalivahdinKausiTilasto)MaalivahtienTilastot[i];
						for (int j = Kaveri.Ottelutilastot.Count-1; j >= 0; j--) 
						{
							MaalivahdinPeliTilasto hepp = (MaalivahdinPeliTilasto)Kaveri.Ottelutilastot[j];
							if (Kierros == hepp.Kierros && Osaottelu == hepp.Osaottelu) 
							{
								// Poistetaan pelaajan tilasto, jos joukkueet matsaa koti-vieras järjestyksessä...
								if (hepp.Koti && hepp.Joukkueessa.JoukkueenNimi() == IsantaJoukkue.JoukkueenNimi() && hepp.Vastustaja.JoukkueenNimi() == VieraatJoukkue.JoukkueenNimi() ||
									!hepp.Koti && hepp.Joukkueessa.JoukkueenNimi() == VieraatJoukkue.JoukkueenNimi() && hepp.Vastustaja.JoukkueenNimi() == IsantaJoukkue.JoukkueenNimi())  
								{
									Kaveri.Ottelutilastot.RemoveAt(j);
								}
							}
						}
						Kaveri.TeeYhteisTilasto();
					}

					// poistetaan itse ottelu
					Ottelutilastot.RemoveAt(Otteluvalinta.ValitunIndeksi);
					Otteluvalinta.Dispose();

					// Kirjoitetaan ja serialisoidaan tiedostoon takasin jne...
					BinaryFormatter formatter  = new BinaryFormatter();
					// Rebuilds the season name from the menu index, for example index 3 gives
					// "2009-2010.KausiTilasto". FileMode.Create overwrites the existing file with
					// the whole Tilasto, covering every game type, not only the edited one.
					int hep = Menu_Kausi.SelectedIndex+2006;
					Stream stream = new FileStream(path + "\\" + hep.ToString() + "-" + (hep + 1).ToString() + ".KausiTilasto",
												   FileMode.Create,
												   FileAccess.Write, FileShare.None);

					formatter.Serialize(stream,Tilasto);
					stream.Close();
				}
			}
		}
	}
}
