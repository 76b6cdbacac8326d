/*
 * A Windows Forms window for planning, game by game, which players and goalies a chosen team
 * dresses in the playoffs, kept as a grid of marks. The constructor reads the season's playoff
 * bracket (XML) and season statistics (binary) from the executable's folder. It copies results of
 * played games into the bracket, cuts each decided series after its deciding game, and groups
 * players and goalies by team. Picking a team runs LyoPelaajat, which rebuilds the grid with one
 * column per game, and then LataaPeluutusTaulukko, which lays the team's saved marks over it. Each
 * edit passes through Ruutu_CellValueChanged into LaskeSarake (column totals and that game's
 * lineup) and LaskeRivi (per-player limits), and saving writes lineups, a dated backup and the
 * grid to binary files.
 */
using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using Yleisfunktiot;

namespace Peli
{
	/// <summary>
	/// The grid Ruutu has ValiSoluja fixed columns (position, the object whose Pelit() drives
	/// LaskeRivi, and minutes or IRPC), then one column per game. Its rows run: defenders, two
	/// summary rows, forwards, two summary rows, goalies, and one goalie-count row.
	/// </summary>
	public class PlayoffTaulukko: Form
	{
		// Vakiot 
		string path = Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location);
		/// <summary>
		/// One ArrayList of Player per team entry, indexed by NykyinenJoukkue.Jarjestysluku().
		/// Readers index it with Joukkuelista.SelectedIndex, so that number is treated as the
		/// team's position in the combo box.
		/// </summary>
		ArrayList Joukkueet = new ArrayList();
		/// <summary>
		/// Goalie counterpart of Joukkueet, filled and indexed the same way.
		/// </summary>
		ArrayList JoukkueetM = new ArrayList();
		KausiTilasto Tilasto = new KausiTilasto();
		/// <summary>
		/// Number of fixed columns before the first game column; everywhere a game's index in the
		/// Pelien lists is its column minus this, so column 5 is game index 2.
		/// </summary>
		int ValiSoluja = 3;
		/// <summary>
		/// Back colour of each row, taken from its last column at the end of LyoPelaajat; LaskeRivi
		/// puts it back on cells whose block drops under its limit, and skips this when the row has
		/// no entry.
		/// </summary>
		ArrayList Varit = new ArrayList();
		/// <summary>
		/// Columns of games already played. They are set read-only and light gray, and LaskeRivi
		/// leaves their colours alone.
		/// </summary>
		ArrayList LukittavatSarakkeet = new ArrayList();
		/// <summary>
		/// Parallel lists with one entry per game column in column order. This one holds the column
		/// index itself, so IndexOf maps a column back to the game index.
		/// </summary>
		ArrayList PelienSarakkeet = new ArrayList();
		ArrayList PelienKierrokset = new ArrayList();
		ArrayList PelienOsaOttelut = new ArrayList();
		ArrayList PelienVastustajat = new ArrayList();
		ArrayList PelienKotipelit = new ArrayList();
		/// <summary>
		/// Base lineup passed as the default to every per-game lineup dialog. A team change resets
		/// it, and a load replaces it with the saved one.
		/// </summary>
		Tallennuskokoonpanot PerusKoksuTal = new Tallennuskokoonpanot();
		/// <summary>
		/// Lineup of each game, at the same index as the Pelien lists. LyoPelaajat fills it,
		/// LaskeSarake and the header dialog update it, and a load replaces it.
		/// </summary>
		ArrayList PelienKoksutTal = new ArrayList();
		/// <summary>
		/// Index of the team whose grid is shown. Saving uses this rather than SelectedIndex,
		/// because when the selection changes the combo box already points at the new team while
		/// the save prompt for the old one runs.
		/// </summary>
		int JoukkueSelIdx = -1;
		/// <summary>
		/// With PelejaKierroksella, sizes the placeholder columns: a team with games in 2 rounds
		/// gets (4 - 2) × 7 = 14 columns, numbered as rounds 3 and 4.
		/// </summary>
		int Kierroksia = 4;
		bool Uusintapeli = true;
		int PelejaKierroksella = 7;
		/// <summary>
		/// Lets Joukkuelista_SelectedValueChanged ignore the one event raised when it puts a
		/// cancelled selection back.
		/// </summary>
		bool VaihtoBool = true;
		private System.ComponentModel.IContainer components;
		private ComboBox Joukkuelista;
		private Button Nappi_Tallenna;
		private SplitContainer splitContainer1;
		private Button Nappi_PerusKentat;
		private ArrayList Pelaajat;
		private ArrayList Maalivahdit;
		private NumericUpDown KausiLaatikko;
		private TextBox textBox3;
		private TextBox KausiTeksti;
		private NumericUpDown KenttapelaajiaSaaOlla;
		private TextBox textBox2;
		private Playoffs S;
		private DataGridView Ruutu;
		/// <summary>
		/// MuokkausMoodi gates the edit handlers so grid rebuilds and normalising writes are not
		/// treated as user edits. The Vari fields are row tints chosen in LyoPelaajat, and RiviD,
		/// RiviF and RiviG are the row indices of the defender, forward and goalie count rows.
		/// </summary>
		bool MuokkausMoodi = false; Color VariDH; Color VariDA; Color VariFH; Color VariFA; Color VariGH; Color VariGA; Color VariDHalt; Color VariDAalt; Color VariFHalt; Color VariFAalt; Color VariGHalt; Color VariGAalt; Color VariDO; Color VariDOalt; Color VariFO; Color VariFOalt; Color VariGO; Color VariGOalt; Color VariDU; Color VariFU; Color VariGU; Color VariDUalt; Color VariFUalt; Color VariGUalt; int RiviD; int RiviF; int RiviG; private NumericUpDown SarakeLeveysVal;
		private TextBox textBox1;
		private Button Nappi_Lataa;
		private Button Nappi_Tyhjenna;
		private ToolTip toolTip1;
		private Button Nappi_Rivit;
		/// <summary>
		/// Detaching from both events first makes the save prompt appear once, on whichever of
		/// closing or disposing happens first.
		/// </summary>
		void PeluutusTaulukko_Disposed(object sender, EventArgs e)
		{
			Disposed -= PeluutusTaulukko_Disposed;
			FormClosing -= PeluutusTaulukko_Disposed;
			if(Joukkuelista.SelectedIndex != -1)
			{
				// Cancelling the prompt closes without saving; only OK writes the files.
				ValitusOKCancel V = new ValitusOKCancel("Tallennatko?", "Haluatko tallentaa vielä?");
				V.VaihdaPeruutaTeksti("Ei");
				V.ShowDialog();
				if(V.DialogResult == DialogResult.OK)
				{
					TallennaPeluutusTaulukko();
					V.Dispose();
				}
				else
				{
					V.Dispose();
				}
			}
		}
		/// <summary>
		/// Constructor.
		/// </summary>
		public PlayoffTaulukko()
		{
			//
			// The InitializeComponent() call is required for Windows Forms designer support.
			//
			InitializeComponent();
			// The same team list feeds the combo box and the per-team grouping at the end of the
			// constructor, which keeps their positions aligned.
			ArrayList arraylist = Tiedostofunktiot.Joukkueet();
			Joukkuelista.DataSource = arraylist;
			// The selection is cleared before the change handler is attached, so startup neither
			// prompts nor builds a grid.
			Joukkuelista.SelectedIndex = -1;
			Joukkuelista.SelectedValueChanged += Joukkuelista_SelectedValueChanged;
			Ruutu.KeyDown += Ruutu_KeyDown;
			Ruutu.CellClick += Ruutu_CellClick;
			// Mono raises CellClick only for cells (.NET also for headers), so under Mono header clicks are passed on from here.
			if (Type.GetType("Mono.Runtime") != null) Ruutu.MouseClick += delegate (object s, MouseEventArgs m) { DataGridView.HitTestInfo h = Ruutu.HitTest(m.X, m.Y); if (h.RowIndex == -1 || h.ColumnIndex == -1) Ruutu_CellClick(s, new DataGridViewCellEventArgs(h.ColumnIndex, h.RowIndex)); };
			Ruutu.RowHeightChanged += Ruutu_RowHeightChanged;
			Ruutu.CellValueChanged += Ruutu_CellValueChanged;
			SarakeLeveysVal.ValueChanged += SarakeLeveysVal_ValueChanged;
			Nappi_Tallenna.Click += Nappi_Tallenna_Click;
			Nappi_Lataa.Click += Nappi_Lataa_Click;
			Nappi_Tyhjenna.Click += Nappi_Tyhjenna_Click;
			Nappi_PerusKentat.Click += Nappi_PerusKentat_Click;
			Disposed += PeluutusTaulukko_Disposed;
			// The same handler is attached to FormClosing and to Disposed, and runs only once, on
			// whichever comes first. It asks about saving only while a team is selected.
			FormClosing += PeluutusTaulukko_Disposed;
			// Fresh tooltips on the four buttons; Lataa's text warns that loading drops unsaved
			// edits.
			ToolTip T = new ToolTip();
			T.SetToolTip(Nappi_Lataa, "Lataa tallennetut peluutukset." + Environment.NewLine + "Huom. tallentamattomat muutokset häviävät.");
			T.SetToolTip(Nappi_Tallenna, "Tallenna peluutukset." + Environment.NewLine + "Myös ajankohdan mukainen varmuuskopio tallennetaan." + Environment.NewLine + "Jos haluat palauttaa aiemman varmuuskopion, kysy neuvoa Ollilta.");
			T.SetToolTip(Nappi_Tyhjenna, "Tyhjentää peluutukset." + Environment.NewLine + "Jo pelattuja pelejä ei voi tietenkään muuttaa.");
			T.SetToolTip(Nappi_PerusKentat, "Tällä napilla pääset tekemään peruskentällistä." + Environment.NewLine + "Peruskenttä kannattaa tehdä heti aluksi jotta" + Environment.NewLine + "jokaiseen peliin ei tarvitse tehdä kenttiä erikseen." + Environment.NewLine + "Peruskentällisestä kannattaa tehdä mahdollisimman täydelliset.");
			// Värejä
			int voimR = 15; int voimG = 25; int voimD = 30; int alvoimR = 15; int alvoimG = 40;
			Ruutu.EnableHeadersVisualStyles = false;
			VariDH = Color.FromArgb(255, 255 - voimR, 255 - voimR);
			VariDA = Color.FromArgb(255, 255 - voimG, 255 - voimG);
			VariFH = Color.FromArgb(255 - voimR, 255, 255 - voimR);
			VariFA = Color.FromArgb(255 - voimG, 255, 255 - voimG);
			VariGH = Color.FromArgb(255 - voimR, 255 - voimR, 255);
			VariGA = Color.FromArgb(255 - voimG, 255 - voimG, 255);
			VariDO = Color.FromArgb(255, 255 - alvoimG, 255 - alvoimG);
			VariFO = Color.FromArgb(255 - alvoimG, 255, 255 - alvoimG);
			VariGO = Color.FromArgb(255 - alvoimG, 255 - alvoimG, 255);
			VariDU = Color.FromArgb(255, 255 - voimD, 255 - voimD);
			VariFU = Color.FromArgb(255 - voimD, 255, 255 - voimD);
			VariGU = Color.FromArgb(255 - voimD, 255 - voimD, 255);
			VariDHalt = Color.FromArgb(255 - alvoimR, 255 - voimR-alvoimR, 255 - voimR - alvoimR);
			VariDAalt = Color.FromArgb(255 - alvoimR, 255 - voimG - alvoimR, 255 - voimG - alvoimR);
			VariFHalt = Color.FromArgb(255 - voimR - alvoimR, 255 - alvoimR, 255 - voimR - alvoimR);
			VariFAalt = Color.FromArgb(255 - voimG - alvoimR, 255 - alvoimR, 255 - voimG - alvoimR);
			VariGHalt = Color.FromArgb(255 - voimR - alvoimR, 255 - voimR - alvoimR, 255 - alvoimR);
			VariGAalt = Color.FromArgb(255 - voimG - alvoimR, 255 - voimG - alvoimR, 255 - alvoimR);
			VariDOalt = Color.FromArgb(255 - alvoimR, 255 - alvoimG - alvoimR, 255 - alvoimG - alvoimR);
			VariFOalt = Color.FromArgb(255 - alvoimG - alvoimR, 255 - alvoimR, 255 - alvoimG - alvoimR);
			VariGOalt = Color.FromArgb(255 - alvoimG - alvoimR, 255 - alvoimG - alvoimR, 255 - alvoimR);
			VariDUalt = Color.FromArgb(255 - alvoimR, 255 - voimD - alvoimR, 255 - voimD - alvoimR);
			VariFUalt = Color.FromArgb(255 - voimD - alvoimR, 255 - alvoimR, 255 - voimD - alvoimR);
			VariGUalt = Color.FromArgb(255 - voimD - alvoimR, 255 - voimD - alvoimR, 255 - alvoimR);
			// Kausi
			int Vuosi = KausiVuosi.Vuosi1();
			string P = "\\Playoffs";
			string V10 = Vuosi.ToString();
			string E = "-";
			string V11 = (Vuosi + 1).ToString();
			string PL = P + V10 + E + V11;
			XmlSerializer serializerP = new XmlSerializer(typeof(Playoffs));
			StreamReader sP = new StreamReader(path + PL + ".xml");
			S = (Playoffs)serializerP.Deserialize(sP);
			sP.Close();
			// The statistics file name is Vuosi, a hyphen and Vuosi + 1, with the .KausiTilasto
			// extension, read with BinaryFormatter.
			string T11 = path + "\\" + Vuosi.ToString() + "-" + (Vuosi + 1).ToString() + ".KausiTilasto";
			IFormatter kB = new BinaryFormatter();
			Stream sB = new FileStream(T11, FileMode.Open, FileAccess.Read, FileShare.Read);
			Tilasto = (KausiTilasto)kB.Deserialize(sB);
			sB.Close();
			// Clientsitysten merkkaus
			Tilasto.Vuosi = Vuosi;
			// Each playoff game statistic is matched to a bracket game by round number, the pair
			// of teams in either order, and the game's number within the series; goals, the played
			// flag and the overtime flag are then copied onto it.
			for (int I = 0; I < Tilasto.TilastoPlayOff.OtteluTilastot.Count; I++)
			{
				PelinTilasto TL = (PelinTilasto)Tilasto.TilastoPlayOff.OtteluTilastot[I];
				TL.Kausi = Vuosi;
				// The game counts as overtime when the home side's statistic has OTL or OTW equal
				// to 1.
				bool OT = false;
				if (TL.JoukkueenPeliTilastoH.OTL == 1) OT = true;
				else if (TL.JoukkueenPeliTilastoH.OTW == 1) OT = true;
				for (int K = 0; K < S.Kierrokset.Length; K++)
				{
					if (S.Kierrokset[K].Kierros == TL.Kierros)
					{
						for (int J = 0; J < S.Kierrokset[K].Sarjat.Length; J++)
						{
							// The series matches whether the game's home team is the series'
							// home-advantage team or the other one.
							if (S.Kierrokset[K].Sarjat[J].KotietuJoukkue.Lyhytnimi == TL.Kotijoukkue.Lyhytnimi && S.Kierrokset[K].Sarjat[J].ToinenJoukkue.Lyhytnimi == TL.Vierasjoukkue.Lyhytnimi || S.Kierrokset[K].Sarjat[J].ToinenJoukkue.Lyhytnimi == TL.Kotijoukkue.Lyhytnimi && S.Kierrokset[K].Sarjat[J].KotietuJoukkue.Lyhytnimi == TL.Vierasjoukkue.Lyhytnimi)
							{
								for (int O = 0; O < S.Kierrokset[K].Sarjat[J].Ottelut.Length; O++)
								{
									PlayoffOttelu P2 = S.Kierrokset[K].Sarjat[J].Ottelut[O];
									if (P2.OsaOttelu == TL.Osaottelu)
									{
										P2.MaalitH = TL.MaalitH;
										P2.MaalitV = TL.MaalitV;
										P2.Pelattu = true;
										P2.OT = OT;
									}
								}
							}
						}
					}
				}
			}
			// Tallies series wins from played games, marks a series finished when either side
			// reaches VoittojaJatkoon, and keeps only the games up to the deciding one.
			if (S.Kierrokset != null)
			{
				for (int J = 0; J < S.Kierrokset.Length; J++)
				{
					for (int K = 0; K < S.Kierrokset[J].Sarjat.Length; K++)
					{
						PlayoffSarja PS = S.Kierrokset[J].Sarjat[K];
						int OsaOttelu = 0;
						bool OsaOtteluBool = false;
						for (int O = 0; O < PS.Ottelut.Length; O++)
						{
							PlayoffOttelu PO = PS.Ottelut[O];
							if (PO.Pelattu && PO.Kotijoukkue.Lyhytnimi == PS.KotietuJoukkue.Lyhytnimi)
							{
								// A game not won by its home side (a tie included) counts for the
								// other team in the series.
								if (PO.MaalitH > PO.MaalitV) PS.KotietuJoukkueenVoitot++;
								else PS.ToisenJoukkueenVoitot++;
							}
							else if (PO.Pelattu && PO.Vierasjoukkue.Lyhytnimi == PS.KotietuJoukkue.Lyhytnimi)
							{
								// Here the home-advantage team played away, so a home win belongs
								// to the other team.
								if (PO.MaalitH > PO.MaalitV) PS.ToisenJoukkueenVoitot++;
								else PS.KotietuJoukkueenVoitot++;
							}
							// Checked after every game, so the series is decided at the first game
							// where a side reaches the needed wins.
							if (PS.KotietuJoukkueenVoitot >= PS.VoittojaJatkoon)
							{
								PS.SarjaOhi = true;
								PS.Voittaja = PS.KotietuJoukkue;
								PS.Haviaja = PS.ToinenJoukkue;
							}
							else if (PS.ToisenJoukkueenVoitot >= PS.VoittojaJatkoon)
							{
								PS.SarjaOhi = true;
								PS.Haviaja = PS.KotietuJoukkue;
								PS.Voittaja = PS.ToinenJoukkue;
							}
							// Records only the first game at which the series became decided;
							// later games cannot move it.
							if (PS.SarjaOhi && !OsaOtteluBool)
							{
								OsaOttelu = O;
								OsaOtteluBool = true;
							}
						}
						// A replacement series holds games 0..OsaOttelu. Example: with
						// VoittojaJatkoon 4, home wins in games 0, 1, 2 and 4 and a loss in game 3
						// decide it at index 4, so 5 games remain. Undecided series keep every
						// game.
						if (OsaOtteluBool)
						{
							PlayoffSarja TempPS = new PlayoffSarja();
							TempPS.Haviaja = PS.Haviaja;
							TempPS.Kierros = PS.Kierros;
							TempPS.KotietuJoukkue = PS.KotietuJoukkue;
							TempPS.KotietuJoukkueenVoitot = PS.KotietuJoukkueenVoitot;
							TempPS.SarjaOhi = true;
							TempPS.ToinenJoukkue = PS.ToinenJoukkue;
							TempPS.ToisenJoukkueenVoitot = PS.ToisenJoukkueenVoitot;
							TempPS.Voittaja = PS.Voittaja;
							TempPS.VoittojaJatkoon = PS.VoittojaJatkoon;
							TempPS.Ottelut = new PlayoffOttelu[OsaOttelu + 1];
							for (int O = 0; O < OsaOttelu + 1; O++)
							{
								TempPS.Ottelut[O] = PS.Ottelut[O];
							}
							S.Kierrokset[J].Sarjat[K] = TempPS;
						}
					}
				}
			}
			ArrayList A2 = new ArrayList();
			Varit = new ArrayList();
			for (int J = 0; J < arraylist.Count; J++)
			{
				A2.Add((Joukkue)arraylist[J]);
			}
			// Every player and goalie is loaded once here; LyoPelaajat later picks the selected
			// team's group.
			Pelaajat = Tiedostofunktiot.Pelaajat();
			Maalivahdit = Tiedostofunktiot.Maalivahdit();
			// One empty group per team entry, so each index in the combo box has a list.
			for (int I = 0; I < arraylist.Count; I++)
			{
				Joukkueet.Add(new ArrayList());
				JoukkueetM.Add(new ArrayList());
			}
			for (int I = 0; I < Pelaajat.Count; I++)
			{
				Player P2 = (Player)Pelaajat[I];
				// Players whose team position is at or beyond the number of groups are left out of
				// every group.
				int M = P2.NykyinenJoukkue.Jarjestysluku();
				if (M < Joukkueet.Count)
				{
					((ArrayList)Joukkueet[M]).Add(P2);
				}
			}
			for (int I = 0; I < Maalivahdit.Count; I++)
			{
				Goalie G = (Goalie)Maalivahdit[I];
				int M = G.NykyinenJoukkue.Jarjestysluku();
				if (M < Joukkueet.Count)
				{
					((ArrayList)JoukkueetM[M]).Add(G);
				}
			}
		}
		void Nappi_PerusKentat_Click(object sender, EventArgs e)
		{
			// The dialog receives the base lineup both as the lineup to edit and as its default,
			// with the flag true, unlike the per-game call in Ruutu_CellClick.
			KokoonpanojenAsetusPeluutusTaulukkoon K = new KokoonpanojenAsetusPeluutusTaulukkoon((Joukkue)Joukkuelista.SelectedItem, PerusKoksuTal, PerusKoksuTal, true, "Aseta peruskokoonpanot ja -kentälliset");
			K.ShowDialog();
			if (K.DialogResult == DialogResult.OK)
			{
				// OK stores the dialog's lineup after conversion and TsekkaaKoksu; Cancel leaves
				// the base lineup as it was.
				PerusKoksuTal = Tiedostofunktiot.TsekkaaKoksu(Tiedostofunktiot.KokoonpanotToTallennuskokoonpanot(K.Koksu));
				K.Dispose();
			}
			else if (K.DialogResult == DialogResult.Cancel)
			{
				K.Dispose();
			}
		}
		void Nappi_Tyhjenna_Click(object sender, EventArgs e)
		{
			if (Joukkuelista.SelectedIndex != -1)
			{
				ValitusOKCancel V = new ValitusOKCancel("Haluatko tyhjentää?", "Haluatko tyhjentää kaikki peluutukset?" + Environment.NewLine + "Voit mahdollisesti palauttaa tyhjennyksen varmuuskopiosta, mutta se ei ole 100% varmaa.");
				V.ShowDialog();
				if (V.DialogResult == DialogResult.OK)
				{
					// The rebuild marks only games found in the statistics and gives every game an
					// empty lineup. The base lineup stays, and nothing reaches disk until a save.
					LyoPelaajat();
				}
				V.Dispose();
			}
		}
		void Nappi_Lataa_Click(object sender, EventArgs e)
		{
			if (Joukkuelista.SelectedIndex != -1)
			{
				// Replaces the grid's marks for unlocked columns with the saved file's values.
				LataaPeluutusTaulukko();
			}
		}
		void Nappi_Tallenna_Click(object sender, EventArgs e)
		{
			if (Joukkuelista.SelectedIndex != -1)
			{
				TallennaPeluutusTaulukko();
			}
		}
		void SarakeLeveysVal_ValueChanged(object sender, EventArgs e)
		{
			// Only game columns take the chosen width; the fixed columns keep the widths set in
			// LyoPelaajat.
			for (int I = ValiSoluja; I < Ruutu.ColumnCount; I++)
			{
				Ruutu.Columns[I].Width = (int)SarakeLeveysVal.Value;
			}
		}
		void Ruutu_RowHeightChanged(object sender, DataGridViewRowEventArgs e)
		{
			// Dragging a row down to its minimum height hides it; button1_Click brings rows back
			// by giving them a larger height.
			if (e.Row.Height == e.Row.MinimumHeight)
			{
				e.Row.Visible = false;
			}
			else e.Row.Visible = true;
		}
		void Ruutu_CellClick(object sender, DataGridViewCellEventArgs e)
		{
			// A row header click with a team selected opens the card of the player or goalie whose
			// Name() equals the header text.
			if (Joukkuelista.SelectedIndex != -1 && e.ColumnIndex == -1 && e.RowIndex != -1 && Ruutu.Rows[e.RowIndex].HeaderCell.Value != null)
			{
				string S = Ruutu.Rows[e.RowIndex].HeaderCell.Value.ToString();
				bool XD = false;
				Player P = new Player();
				// Every player is compared, so with duplicate names the last match wins; the new
				// Player is only a placeholder until a match is found.
				foreach (Player p in (ArrayList)Joukkueet[Joukkuelista.SelectedIndex])
				{
					if (p.Name() == S)
					{
						P = p;
						XD = true;
					}
				}
				if (XD)
				{
					KorttiJaArvot K = new KorttiJaArvot(P);
					K.ShowDialog();
				}
				else
				{
					Goalie G = new Goalie();
					foreach (Goalie g in (ArrayList)JoukkueetM[Joukkuelista.SelectedIndex])
					{
						if (g.Name() == S)
						{
							G = g;
							XD = true;
						}
					}
					if (XD)
					{
						KorttiJaArvot K = new KorttiJaArvot(G);
						K.ShowDialog();
					}
				}
			}
			else if (e.ColumnIndex >= ValiSoluja && e.RowIndex == -1)
			{
				// A column header click on a game column opens the lineup dialog for that game,
				// using the lists at index column - ValiSoluja.
				Joukkue J = (Joukkue)Joukkuelista.SelectedItem;
				int Idx = e.ColumnIndex - ValiSoluja;
				int Kierro = (int)PelienKierrokset[Idx];
				int OsaO = (int)PelienOsaOttelut[Idx];
				Joukkue Vasta = (Joukkue)PelienVastustajat[Idx];
				bool Koti = (bool)PelienKotipelit[Idx];
				// Title example: the team's game 2 of round 3 at home reads "Aset kokoonpanot
				// otteluun 3/2. " then the team's and the opponent's short names, home side first.
				string T = "Aseta kokoonpanot otteluun " + Kierro.ToString() + "/" + OsaO.ToString() + ". ";
				if (Koti) T += J.Lyhytnimi + " - " + Vasta.Lyhytnimi;
				else T += Vasta.Lyhytnimi + " - " + J.Lyhytnimi;
				// The dialog gets the stored lineup after TsekkaaKoksu, plus the base lineup as
				// its default, with the flag false.
				Tallennuskokoonpanot T2 = Tiedostofunktiot.TsekkaaKoksu((Tallennuskokoonpanot)PelienKoksutTal[Idx]);
				KokoonpanojenAsetusPeluutusTaulukkoon K = new KokoonpanojenAsetusPeluutusTaulukkoon(J, T2, PerusKoksuTal, false, T);
				K.ShowDialog();
				if (K.DialogResult == DialogResult.OK)
				{
					PelienKoksutTal[Idx] = Tiedostofunktiot.KokoonpanotToTallennuskokoonpanot(K.Koksu);
					K.Dispose();
				}
				else if (K.DialogResult == DialogResult.Cancel)
				{
					K.Dispose();
				}
				// All column headers are recoloured, because the dialog can change the lineup's
				// completeness.
				TarkistaKoksut();
			}
		}
		/// <summary>
		/// Enforces the per-player limit from Cells[1].Pelit(): game columns are split into blocks
		/// of Matsit[1] columns, and a row may hold Matsit[0] marks in the block that contains the
		/// changed column.
		/// </summary>
		void LaskeRivi(int RowIndex, int ColumnIndex)
		{
			int A = ColumnIndex; int R = RowIndex;
			if (A >= ValiSoluja)
			{
				if (Ruutu.Rows[R].Cells[1].Value != null)
				{
					decimal P = 0;
					// 1-based position of the column among the game columns.
					P = A - ValiSoluja + 1;
					int[] Matsit = ((PlayOffSysteemi)Ruutu.Rows[R].Cells[1].Value).Pelit();
					decimal PH = Matsit[1];
					// Example: column 12 with ValiSoluja 3 gives P = 10; with Matsit[1] = 7, KLuku
					// = floor(9 / 7) = 1, so the block is columns 10 to 16.
					int KLuku = (int)Math.Floor((P - 1) / PH);
					int PKier = Matsit[1];
					int Matseja = 0;
					// Counts the marks in the block; columns past the end of the grid are skipped.
					for (int I = 0; I < PKier; I++)
					{
						int CIdx2 = ValiSoluja + KLuku * PKier + I;
						if (CIdx2 < Ruutu.ColumnCount)
						{
							if (Ruutu.Rows[R].Cells[CIdx2].Value != null) Matseja++;
						}
					}
					// Unlocked cells turn red over the limit, green at the limit, and editable
					// with the row colour from Varit under it.
					for (int I = 0; I < PKier; I++)
					{
						int CIdx2 = ValiSoluja + KLuku * PKier + I;
						bool Sisal = false;
						for (int J = 0; J < LukittavatSarakkeet.Count; J++)
						{
							if ((int)LukittavatSarakkeet[J] == CIdx2) Sisal = true;
						}
						if (CIdx2 < Ruutu.ColumnCount && !Sisal)
						{
							DataGridViewCell C2 = Ruutu.Rows[R].Cells[CIdx2];
							if (Matseja > Matsit[0]) Ruutu.Rows[R].Cells[CIdx2].Style.BackColor = Color.Red;
							else if (Matseja < Matsit[0])
							{
								if (Varit.Count > R) Ruutu.Rows[R].Cells[CIdx2].Style.BackColor = (Color)Varit[R];
								Ruutu.Rows[R].Cells[CIdx2].ReadOnly = false;
							}
							else Ruutu.Rows[R].Cells[CIdx2].Style.BackColor = Color.LightGreen;
						}
					}
					// Once the limit is met exactly, the empty cells of the block become gray and
					// read-only so no further mark fits.
					if (Matseja == Matsit[0])
					{
						for (int I = 0; I < PKier; I++)
						{
							int CIdx2 = ValiSoluja + KLuku * PKier + I;
							if (CIdx2 < Ruutu.ColumnCount)
							{
								DataGridViewCell C2 = Ruutu.Rows[R].Cells[CIdx2];
								if (C2.Value == null)
								{
									C2.ReadOnly = true;
									C2.Style.BackColor = Color.Gray;
								}
							}
						}
					}
					// The row header and minutes cell copy the back colour of Cells[1], which this
					// method does not set.
					Ruutu.Rows[R].HeaderCell.Style.BackColor = Ruutu.Rows[R].Cells[1].Style.BackColor;
					Ruutu.Rows[R].Cells[2].Style.BackColor = Ruutu.Rows[R].Cells[1].Style.BackColor;
				}
			}
		}
		/// <summary>
		/// Colours a game column's header light green when its lineup has a starting and a backup
		/// goalie, all three KuudesPelaaja names, and exactly 19 non-empty player names, otherwise
		/// light pink.
		/// </summary>
		void TarkistaKoksut(int Sarake)
		{
			// The column is mapped to its game index through PelienSarakkeet.
			int Idx2 = PelienSarakkeet.IndexOf(Sarake);
			if (Idx2 < PelienKoksutTal.Count)
			{
				Tallennuskokoonpanot T = (Tallennuskokoonpanot)PelienKoksutTal[Idx2];
				bool Ohi = true;
				if (T.AloittavaMaalivahti == null || T.AloittavaMaalivahti == "") Ohi = false;
				else if (T.VaraMaalivahti == null || T.VaraMaalivahti == "") Ohi = false;
				else if (T.KuudesPelaaja1 == null || T.KuudesPelaaja1 == "") Ohi = false;
				else if (T.KuudesPelaaja2 == null || T.KuudesPelaaja2 == "") Ohi = false;
				else if (T.KuudesPelaaja3 == null || T.KuudesPelaaja3 == "") Ohi = false;
				else if (T.Pelaajat.Count != 19) Ohi = false;
				else
				{
					for (int J = 0; J < T.Pelaajat.Count; J++)
					{
						string S = (string)T.Pelaajat[J];
						if (S == null || S == "") Ohi = false;
					}
				}
				if (Ohi) Ruutu.Columns[Sarake].HeaderCell.Style.BackColor = Color.LightGreen;
				else Ruutu.Columns[Sarake].HeaderCell.Style.BackColor = Color.LightPink;
			}
		}
		/// <summary>
		/// Rechecks every game column after changes that can touch any lineup.
		/// </summary>
		void TarkistaKoksut()
		{
			for (int K = ValiSoluja; K < Ruutu.Columns.Count; K++)
			{
				TarkistaKoksut(K);
			}
		}
		/// <summary>
		/// Recounts one game column: marked defenders and forwards with their summed minutes go
		/// into the summary rows. The skater names become that game's lineup, and the marked goalie
		/// and best other goalie become its starter and backup. Only the column argument is read.
		/// </summary>
		void LaskeSarake(int RowIndex, int ColumnIndex)
		{
			ArrayList A = new ArrayList();
			System.Globalization.CultureInfo en = new System.Globalization.CultureInfo("en-US");
			int A2 = ColumnIndex;
			if (A2 >= ValiSoluja)
			{
				int Idx = PelienSarakkeet.IndexOf(ColumnIndex);
				int Maalivahteja = 0;
				int MIN = 0;
				// Defender rows are 0 to RiviD - 1; Cells[2] holds each player's minutes as an
				// int.
				for (int I = 0; I < RiviD; I++)
				{
					if (Ruutu.Rows[I].Cells[A2].Value != null)
					{
						Maalivahteja++;
						MIN += (int)Ruutu.Rows[I].Cells[2].Value;
						A.Add(Ruutu.Rows[I].HeaderCell.Value);
					}
				}
				Ruutu.Rows[RiviD].Cells[A2].Value = Maalivahteja;
				Ruutu.Rows[RiviD + 1].Cells[A2].Value = MIN;
				int Hyokkaajia = 0;
				int MINH = 0;
				// Forward rows start after the defender count and minutes rows and stop before the
				// forward count row.
				for (int I = RiviD + 2; I < RiviF; I++)
				{
					if (Ruutu.Rows[I].Cells[A2].Value != null)
					{
						Hyokkaajia++;
						MINH += (int)Ruutu.Rows[I].Cells[2].Value;
						A.Add(Ruutu.Rows[I].HeaderCell.Value);
					}
				}
				Ruutu.Rows[RiviF].Cells[A2].Value = Hyokkaajia;
				Ruutu.Rows[RiviF + 1].Cells[A2].Value = MINH;
				((Tallennuskokoonpanot)PelienKoksutTal[Idx]).Pelaajat = A;
				// Goalie rows run from RiviF + 2 to RiviG - 1. The arrays are one longer than that
				// count and Laskuri is raised before use, so entries start at index 1 and index 0
				// stays 0 and null; 3 goalies give length 4.
				int D = 0;
				double[] Ds = new double[RiviG - RiviF - 1];
				string[] Ds2 = new string[RiviG - RiviF - 1];
				int Laskuri = 0;
				for (int I = RiviF + 2; I < RiviG; I++)
				{
					Laskuri++;
					Ds2[Laskuri] = Ruutu.Rows[I].HeaderCell.Value.ToString();
					// A goalie's Cells[2] holds IRPC, parsed with en-US so a dot is the decimal
					// separator.
					Ds[Laskuri] = Convert.ToDouble(Ruutu.Rows[I].Cells[2].Value.ToString(), en);
					// With several goalies marked, the last one down the grid becomes the starter.
					if (Ruutu.Rows[I].Cells[A2].Value != null)
					{
						D++;
						((Tallennuskokoonpanot)PelienKoksutTal[Idx]).AloittavaMaalivahti = Ruutu.Rows[I].HeaderCell.Value.ToString();
					}
				}
				// The backup is the unmarked-or-other goalie with the highest IRPC above 0;
				// without one, the previous backup name stays.
				double Ds3 = 0;
				for (int I = 0; I < Ds.Length; I++)
				{
					if (Ds[I] > Ds3 && Ds2[I] != ((Tallennuskokoonpanot)PelienKoksutTal[Idx]).AloittavaMaalivahti)
					{
						Ds3 = Ds[I];
						((Tallennuskokoonpanot)PelienKoksutTal[Idx]).VaraMaalivahti = Ds2[I];
					}
				}
				Ruutu.Rows[RiviG].Cells[A2].Value = D;
				// The skater total is compared to KenttapelaajiaSaaOlla (19 by default): fewer is
				// light green, more is salmon, equal is the default colour.
				if (Maalivahteja + Hyokkaajia < KenttapelaajiaSaaOlla.Value)
				{
					Ruutu.Rows[RiviD].Cells[A2].Style.BackColor = Color.LightGreen;
					Ruutu.Rows[RiviF].Cells[A2].Style.BackColor = Color.LightGreen;
				}
				else if (Maalivahteja + Hyokkaajia > KenttapelaajiaSaaOlla.Value)
				{
					Ruutu.Rows[RiviD].Cells[A2].Style.BackColor = Color.Salmon;
					Ruutu.Rows[RiviF].Cells[A2].Style.BackColor = Color.Salmon;
				}
				else
				{
					Ruutu.Rows[RiviD].Cells[A2].Style.BackColor = Ruutu.DefaultCellStyle.BackColor;
					Ruutu.Rows[RiviF].Cells[A2].Style.BackColor = Ruutu.DefaultCellStyle.BackColor;
				}
				// No goalie marked is light green and clears the starter; more than one is salmon.
				if (D < 1)
				{
					Ruutu.Rows[RiviG].Cells[A2].Style.BackColor = Color.LightGreen;
					((Tallennuskokoonpanot)PelienKoksutTal[Idx]).AloittavaMaalivahti = "";
				}
				else if (D > 1)
				{
					Ruutu.Rows[RiviG].Cells[A2].Style.BackColor = Color.Salmon;
				}
				else Ruutu.Rows[RiviG].Cells[A2].Style.BackColor = Ruutu.DefaultCellStyle.BackColor;
				// Summed defender minutes under 120, or forward minutes under 180, show light
				// pink.
				if (MIN < 120)
				{
					Ruutu.Rows[RiviD + 1].Cells[A2].Style.BackColor = Color.LightPink;
				}
				else Ruutu.Rows[RiviD + 1].Cells[A2].Style.BackColor = Ruutu.DefaultCellStyle.BackColor;
				if (MINH < 180)
				{
					Ruutu.Rows[RiviF + 1].Cells[A2].Style.BackColor = Color.LightPink;
				}
				else Ruutu.Rows[RiviF + 1].Cells[A2].Style.BackColor = Ruutu.DefaultCellStyle.BackColor;
				TarkistaKoksut(Ruutu.Columns[A2].Index);
			}
		}
		/// <summary>
		/// Reads Peluutustaulukot\Playoffs_ plus the team's short name, .bin, relative to the
		/// working directory; without that file only the headers are recoloured.
		/// </summary>
		void LataaPeluutusTaulukko()
		{
			if (Joukkuelista.SelectedIndex != -1)
			{
				string Tied = "Peluutustaulukot\\Playoffs_" + ((Joukkue)Joukkuelista.SelectedItem).Lyhytnimi;
				// Varsinainen load
				if (File.Exists(".\\" + Tied + ".bin"))
				{
					IFormatter F = new BinaryFormatter();
					Stream S = new FileStream(Tied + ".bin", FileMode.Open, FileAccess.Read, FileShare.Read);
					PeluutusTaulukonObjekti P = (PeluutusTaulukonObjekti)F.Deserialize(S);
					S.Close();
					// Duplicate names inside each saved lineup are blanked, keeping the first: a
					// backup equal to the starter becomes empty, and so on for the third goalie
					// and the KuudesPelaaja slots.
					for (int I = 0; I < P.Koksut.Count; I++)
					{
						Tallennuskokoonpanot Ts = (Tallennuskokoonpanot)P.Koksut[I];
						if (Ts.AloittavaMaalivahti == Ts.VaraMaalivahti) Ts.VaraMaalivahti = "";
						if (Ts.AloittavaMaalivahti == Ts.KolmasMaalivahti) Ts.KolmasMaalivahti = "";
						if (Ts.VaraMaalivahti == Ts.KolmasMaalivahti) Ts.KolmasMaalivahti = "";
						if (Ts.KuudesPelaaja1 == Ts.KuudesPelaaja2) Ts.KuudesPelaaja2 = "";
						if (Ts.KuudesPelaaja1 == Ts.KuudesPelaaja3) Ts.KuudesPelaaja3 = "";
						if (Ts.KuudesPelaaja2 == Ts.KuudesPelaaja3) Ts.KuudesPelaaja3 = "";
					}
					// Saved rows are matched to grid rows by header text, so a row keeps its marks
					// even if the player's position in the roster moved.
					for (int R = 0; R < Ruutu.RowCount; R++)
					{
						for (int I = 0; I < P.RivienOtsikot().Count; I++)
						{
							if (Ruutu.Rows[R].HeaderCell.Value.ToString() == P.RivienOtsikot()[I].ToString())
							{
								for (int J = ValiSoluja; J < Ruutu.ColumnCount; J++)
								{
									// Read-only columns, the fixed ones and games already played,
									// keep the marks built from the statistics.
									if (!Ruutu.Columns[J].ReadOnly)
									{
										ArrayList L = (ArrayList)P.Rivit()[I];
										if (J < L.Count)
										{
											// The saved row is indexed by grid column, fixed
											// columns included. Setting a value raises
											// Ruutu_CellValueChanged, which normalises non-null
											// marks and recounts.
											Ruutu.Rows[R].Cells[J].Value = L[J];
											if (L[J] == null)
											{
												// That handler ignores null values, so an emptied
												// cell is recounted here.
												LaskeSarake(R, J);
												LaskeRivi(R, J);
											}
										}
									}
								}
								// Restoring the height also raises Ruutu_RowHeightChanged, so rows
								// saved at minimum height come back hidden.
								Ruutu.Rows[R].Height = (int)P.RivienKorkeudet()[I];
							}
						}
					}
					// The saved lineups replace those built from the grid only when the file has
					// them; the base lineup is taken as stored.
					if (P.Koksut != null)
						PelienKoksutTal = P.Koksut;
					PerusKoksuTal = P.PerusKoksu;
				}
				TarkistaKoksut();
			}
		}
		/// <summary>
		/// Writes Kokoonpanot\Playoffs_ plus the shown team's short name, .bin, holding each game's
		/// lineup tagged with round, game number, opponent and the playoffs type.
		/// </summary>
		void TallennaKoksut()
		{
			if (Joukkuelista.SelectedIndex != -1)
			{
				IFormatter F = new BinaryFormatter();
				Stream S = new FileStream("Kokoonpanot\\Playoffs_" + ((Joukkue)Joukkuelista.Items[
				JoukkueSelIdx]).Lyhytnimi + ".bin", FileMode.Create, FileAccess.Write, FileShare.None);
				ArrayList A = new ArrayList();
				for (int I = ValiSoluja; I < Ruutu.ColumnCount; I++)
				{
					int II = I - ValiSoluja;
					int Kierros = (int)PelienKierrokset[II];
					int OsaOttelu = (int)PelienOsaOttelut[II];
					Joukkue Vastustaja = (Joukkue)PelienVastustajat[II];
					// Game columns without a lineup entry are left out of the file.
					if (II < PelienKoksutTal.Count)
					{
						Tallennuskokoonpanot Tallenne = (Tallennuskokoonpanot)PelienKoksutTal[II];
						Tallenne.Kierros = Kierros;
						Tallenne.Vastustaja = Vastustaja;
						Tallenne.Pelityyppi = Pelityyppi.playoffs;
						Tallenne.OsaOttelu = OsaOttelu;
						// The checked lineup replaces the entry in PelienKoksutTal, so memory and
						// file hold the same objects.
						Tallenne = Tiedostofunktiot.TsekkaaKoksu(Tallenne);
						PelienKoksutTal.RemoveAt(II);
						PelienKoksutTal.Insert(II, Tallenne);
						A.Add(Tallenne);
					}
				}
				// FileMode.Create overwrites the team's previous lineup file.
				F.Serialize(S, A);
				S.Close();
			}
		}
		void TallennaPeluutusTaulukko()
		{
			if (Joukkuelista.SelectedIndex != -1)
			{
				// The lineups are tagged and checked first, so the backup and main file below
				// serialise the updated list.
				TallennaKoksut();
				TallennaBackUp();
				IFormatter F = new BinaryFormatter();
				Stream S = new FileStream("Peluutustaulukot\\Playoffs_" + ((Joukkue)Joukkuelista.Items[
				JoukkueSelIdx]).Lyhytnimi + ".bin", FileMode.Create, FileAccess.Write, FileShare.None);
				PeluutusTaulukonObjekti P = new PeluutusTaulukonObjekti(Ruutu, PerusKoksuTal, PelienKoksutTal);
				F.Serialize(S, P);
				S.Close();
			}
		}
		/// <summary>
		/// Same content as the main file, under a name that carries the current year, month and
		/// day.
		/// </summary>
		void TallennaBackUp()
		{
			if (Joukkuelista.SelectedIndex != -1)
			{
				IFormatter F = new BinaryFormatter();
				string Tied = "Peluutustaulukot\\Playoffs_Backup_" + ((Joukkue)Joukkuelista.Items[
				JoukkueSelIdx]).Lyhytnimi;
				// Month and day are not zero-padded, and a second save on the same day overwrites
				// that day's backup.
				string Paiva = DateTime.Now.Year.ToString() + "-" + DateTime.Now.Month.ToString() + "-" + DateTime.Now.Day.ToString();
				Stream S = new FileStream(Tied + Paiva + ".bin", FileMode.Create, FileAccess.Write, FileShare.None);
				PeluutusTaulukonObjekti P = new PeluutusTaulukonObjekti(Ruutu, PerusKoksuTal, PelienKoksutTal);
				F.Serialize(S, P);
				S.Close();
			}
		}
		void Ruutu_KeyDown(object sender, KeyEventArgs e)
		{
			// Delete, Space and Backspace empty an editable cell while editing is on; the recount
			// runs here because the value-changed handler skips null values.
			if (MuokkausMoodi && !Ruutu.CurrentCell.ReadOnly)
			{
				if (e.KeyCode == Keys.Delete || e.KeyCode == Keys.Space || e.KeyCode == Keys.Back)
				{
					DataGridViewCell C = Ruutu.CurrentCell;
					C.Value = null;
					LaskeSarake(C.RowIndex, C.ColumnIndex);
					LaskeRivi(C.RowIndex, C.ColumnIndex);
				}
			}
		}
		void Ruutu_CellValueChanged(object sender, DataGridViewCellEventArgs e)
		{
			// User edits count only in game columns and outside the five summary rows.
			if (MuokkausMoodi && e.RowIndex != RiviD && e.RowIndex != RiviD + 1 && e.RowIndex != RiviF && e.RowIndex != RiviF + 1 && e.RowIndex != RiviG && e.ColumnIndex >= ValiSoluja)
			{
				DataGridViewCell C = Ruutu.Rows[e.RowIndex].Cells[e.ColumnIndex];
				if (C.Value != null)
				{
					// MuokkausMoodi is turned off while this and other cells are rewritten, so
					// those writes do not re-enter this handler.
					MuokkausMoodi = false;
					// An empty string or "0" clears the cell; any other entry becomes the mark 1.
					if (C.Value.ToString() == "" || C.Value.ToString() == "0") C.Value = null;
					else C.Value = 1;
					// A mark in a goalie row clears every goalie cell in that column and then sets
					// this one, so one goalie per game is marked this way.
					if (e.RowIndex > RiviF + 1 && e.RowIndex < RiviG && C.Value != null)
					{
						for (int I = RiviF + 2; I < RiviG; I++)
						{
							Ruutu.Rows[I].Cells[e.ColumnIndex].Value = null;
							LaskeRivi(I, e.ColumnIndex);
						}
						C.Value = 1;
					}
					// Turned back on before the recount; the summary-row writes inside it are
					// excluded by the row checks above.
					MuokkausMoodi = true;
					LaskeSarake(C.RowIndex, C.ColumnIndex);
					LaskeRivi(C.RowIndex, C.ColumnIndex);
				}

			}
		}
		void Joukkuelista_SelectedValueChanged(object sender, EventArgs e)
		{
			// A false flag means this event comes from restoring the previous selection; it is
			// consumed and the flag reset.
			if (VaihtoBool)
			{
				bool K = true;
				// The save prompt appears only once a grid has been built; OK saves the previous
				// team, No discards, anything else cancels the change.
				if (Ruutu.ColumnCount > 0)
				{
					ValitusOKEiCancel EV = new ValitusOKEiCancel("Tallennatko?", "Haluatko tallentaa vielä?");
					EV.ShowDialog();
					if (EV.DialogResult == DialogResult.OK)
					{
						TallennaPeluutusTaulukko();
						EV.Dispose();
					}
					else if (EV.DialogResult == DialogResult.No)
					{
						EV.Dispose();
					}
					else
					{
						K = false;
						EV.Dispose();
					}
				}
				if (K)
				{
					// The new team is recorded before the rebuild, so later saves target it.
					JoukkueSelIdx = Joukkuelista.SelectedIndex;
					if (Joukkuelista.SelectedIndex != -1)
					{
						// The base lineup is cleared so the new team starts without the previous
						// team's one, unless its saved file provides one.
						PerusKoksuTal = new Tallennuskokoonpanot();
						LyoPelaajat();
						LataaPeluutusTaulukko();
					}
				}
				else
				{
					// Putting the old index back raises this event again, and the false flag makes
					// that run do nothing.
					VaihtoBool = false;
					Joukkuelista.SelectedIndex = JoukkueSelIdx;
				}
			}
			else VaihtoBool = true;
		}
		/// <summary>
		/// Home cells get AliceBlue, others Beige.
		/// </summary>
		void SoluVariMuutos(DataGridViewCell Solu, bool Home)
		{
			if (Home) Solu.Style.BackColor = Color.AliceBlue;
			else Solu.Style.BackColor = Color.Beige;
		}
		/// <summary>
		/// Adds one column whose header reads round/game, then Hm or Aw, then the opponent, each on
		/// its own line in an 8-point monospace font; callers then set the width from
		/// SarakeLeveysVal.
		/// </summary>
		void Sarakeotsikot(DataGridView Ruudukko, int Kierrosnumero, int OsaOttelu, string HomeOrAway, string Vastustaja)
		{
			Ruudukko.ColumnCount = Ruudukko.ColumnCount + 1;
			Ruudukko.Columns[Ruutu.ColumnCount - 1].HeaderCell.Style.Font = new Font(FontFamily.GenericMonospace, 8);
			Ruudukko.Columns[Ruutu.ColumnCount - 1].Name = Kierrosnumero.ToString() + "/" +
			OsaOttelu.ToString() + Environment.NewLine + HomeOrAway + Environment.NewLine +
			Vastustaja;
			Ruudukko.Columns[Ruutu.ColumnCount - 1].HeaderCell.Style.Alignment = DataGridViewContentAlignment.BottomCenter;
			Ruudukko.Columns[Ruudukko.ColumnCount - 1].Width = 50;
		}
		/// <summary>
		/// Rebuilds the grid and every parallel game list from the bracket and statistics for the
		/// selected team. Saved marks are not read here; LataaPeluutusTaulukko adds them
		/// afterwards.
		/// </summary>
		void LyoPelaajat()
		{
			if (Joukkuelista.SelectedIndex != -1)
			{
				// Editing is off during the rebuild, so the many value writes do not run the edit
				// handler.
				MuokkausMoodi = false;
				Ruutu.Rows.Clear();
				Ruutu.Columns.Clear();
				Ruutu.ColumnCount = ValiSoluja;
				Ruutu.AllowUserToAddRows = false;
				if (Joukkuelista.SelectedIndex != -1)
				{
					ArrayList ARO = new ArrayList();
					ArrayList ARO2 = new ArrayList();
					ArrayList ARO3 = new ArrayList();
					ArrayList ARO4 = new ArrayList();
					ArrayList ARO5 = new ArrayList();
					Joukkue TempJoukkue = (Joukkue)Tiedostofunktiot.Joukkueet()[Joukkuelista.SelectedIndex];
					ArrayList PelaajienArrayList = (ArrayList)Joukkueet[Joukkuelista.SelectedIndex];
					ArrayList MaalivahtienArrayList = (ArrayList)JoukkueetM[Joukkuelista.SelectedIndex];
					// Per game column: true for a home game, false for away, null for a
					// placeholder; it picks each cell's tint.
					ArrayList DHarmaalit = new ArrayList();
					PelienSarakkeet.Clear();
					PelienVastustajat.Clear();
					PelienKotipelit.Clear();
					PelienKierrokset.Clear();
					PelienOsaOttelut.Clear();
					LukittavatSarakkeet.Clear();
					Varit.Clear();
					PelienKoksutTal = new ArrayList();
					int KierroksenOttelut = 0;
					int CurrentKierros = 0;
					// A replay game, when the team is in it, becomes the first column as round 0,
					// game 0.
					if (S.Uusinta != null)
					{
						if (S.Uusinta.Kotijoukkue.Lyhytnimi == TempJoukkue.Lyhytnimi)
						{
							Sarakeotsikot(Ruutu, 0, 0, "Hm", S.Uusinta.Vierasjoukkue.Lyhytnimi);
							DHarmaalit.Add(true);
							PelienSarakkeet.Add(Ruutu.ColumnCount - 1);
							PelienKierrokset.Add(0);
							PelienOsaOttelut.Add(0);
							Ruutu.Columns[Ruutu.ColumnCount - 1].Width = (int)SarakeLeveysVal.Value;
							if (S.Uusinta.Pelattu) LukittavatSarakkeet.Add(Ruutu.ColumnCount - 1);
							PelienKoksutTal.Add(new Tallennuskokoonpanot());
							PelienKotipelit.Add(true);
							PelienVastustajat.Add(S.Uusinta.Vierasjoukkue);
							KierroksenOttelut++;
						}
						else if (S.Uusinta.Vierasjoukkue.Lyhytnimi == TempJoukkue.Lyhytnimi)
						{
							Sarakeotsikot(Ruutu, 0, 0, "Aw", S.Uusinta.Kotijoukkue.Lyhytnimi);
							DHarmaalit.Add(false);
							PelienSarakkeet.Add(Ruutu.ColumnCount - 1);
							PelienKierrokset.Add(0);
							PelienOsaOttelut.Add(0);
							Ruutu.Columns[Ruutu.ColumnCount - 1].Width = (int)SarakeLeveysVal.Value;
							if (S.Uusinta.Pelattu) LukittavatSarakkeet.Add(Ruutu.ColumnCount - 1);
							PelienKoksutTal.Add(new Tallennuskokoonpanot());
							PelienKotipelit.Add(false);
							PelienVastustajat.Add(S.Uusinta.Kotijoukkue);
							KierroksenOttelut++;
						}
					}
					if (S.Kierrokset != null)
					{
						// Round and game numbers come from array positions plus one, not from the
						// Kierros field.
						for (int I2 = 0; I2 < S.Kierrokset.Length; I2++)
						{
							KierroksenOttelut = 0;
							PlayoffKierros Kierros = S.Kierrokset[I2];
							for (int J2 = 0; J2 < Kierros.Sarjat.Length; J2++)
							{
								PlayoffSarja Sarja = Kierros.Sarjat[J2];
								if (Sarja.KotietuJoukkue.Lyhytnimi == TempJoukkue.Lyhytnimi || Sarja.ToinenJoukkue.Lyhytnimi == TempJoukkue.Lyhytnimi)
								{
									for (int K = 0; K < Sarja.Ottelut.Length; K++)
									{
										PlayoffOttelu Ottelu = Sarja.Ottelut[K];
										if (Ottelu.Kotijoukkue.Lyhytnimi == TempJoukkue.Lyhytnimi)
										{
											Sarakeotsikot(Ruutu, I2 + 1, K + 1, "Hm", Ottelu.Vierasjoukkue.Lyhytnimi);
											DHarmaalit.Add(true);
											PelienSarakkeet.Add(Ruutu.ColumnCount - 1);
											PelienKierrokset.Add(I2 + 1);
											PelienOsaOttelut.Add(K + 1);
											Ruutu.Columns[Ruutu.ColumnCount - 1].Width = (int)SarakeLeveysVal.Value;
											if (Ottelu.Pelattu) LukittavatSarakkeet.Add(Ruutu.ColumnCount - 1);
											PelienKoksutTal.Add(new Tallennuskokoonpanot());
											PelienKotipelit.Add(true);
											PelienVastustajat.Add(Ottelu.Vierasjoukkue);
											KierroksenOttelut++;
										}
										else if (Ottelu.Vierasjoukkue.Lyhytnimi == TempJoukkue.Lyhytnimi)
										{
											Sarakeotsikot(Ruutu, I2 + 1, K + 1, "Aw", Ottelu.Kotijoukkue.Lyhytnimi);
											DHarmaalit.Add(false);
											PelienSarakkeet.Add(Ruutu.ColumnCount - 1);
											PelienKierrokset.Add(I2 + 1);
											PelienOsaOttelut.Add(K + 1);
											Ruutu.Columns[Ruutu.ColumnCount - 1].Width = (int)SarakeLeveysVal.Value;
											if (Ottelu.Pelattu) LukittavatSarakkeet.Add(Ruutu.ColumnCount - 1);
											PelienKoksutTal.Add(new Tallennuskokoonpanot());
											PelienKotipelit.Add(false);
											PelienVastustajat.Add(Ottelu.Kotijoukkue);
											KierroksenOttelut++;
										}
									}
								}
							}
							// CurrentKierros counts rounds where the team had at least one game,
							// and the placeholders below start after them.
							if (KierroksenOttelut > 0) CurrentKierros++;
						}
					}
					// Placeholder columns stand for rounds the team has no games in yet:
					// PelejaKierroksella columns per remaining round, with "??" and "???" headers
					// and empty opponents.
					for (int K = 0; K < Kierroksia - CurrentKierros; K++)
					{
						for (int J = 0; J < PelejaKierroksella; J++)
						{
							Sarakeotsikot(Ruutu, K + CurrentKierros + 1, J + 1, "??", "???"
							);
							DHarmaalit.Add(null);
							PelienSarakkeet.Add(Ruutu.ColumnCount - 1);
							PelienKierrokset.Add(K + CurrentKierros + 1);
							PelienOsaOttelut.Add(J + 1);
							Ruutu.Columns[Ruutu.ColumnCount - 1].Width = (int)SarakeLeveysVal.Value;
							PelienKoksutTal.Add(new Tallennuskokoonpanot());
							PelienKotipelit.Add(false);
							PelienVastustajat.Add(new Joukkue());
							KierroksenOttelut++;
						}
					}
					// RG tracks the last added row, and VaariV alternates the tint row by row
					// through all three sections.
					int RG = -1;
					bool VaariV = true;
					for (int I = 0; I < PelaajienArrayList.Count; I++)
					{
						Player P = (Player)PelaajienArrayList[I];
						// Any position containing "D" puts the player in the defender section.
						if (P.Pelipaikka.Contains("D"))
						{
							PelaajanKausiTilasto T = new PelaajanKausiTilasto();
							bool L = false;
							// The first statistics entry with the same first and last name is
							// used; without one the empty statistic leaves the row unmarked.
							for (int J = 0; J < Tilasto.TilastoPlayOff.PelaajienTilastot.Count; J++)
							{
								PelaajanKausiTilasto A = (PelaajanKausiTilasto)Tilasto.TilastoPlayOff.PelaajienTilastot[J];
								if (A.FirstName == P.FirstName && A.LastName == P.LastName && !L)
								{
									T = A;
									L = true;
								}
							}
							int S = 0;
							Ruutu.RowCount++;
							RG++;
							for (int J = 0; J < T.Ottelutilastot.Count; J++)
							{
								PelaajanPeliTilasto O = (PelaajanPeliTilasto)T.Ottelutilastot[J];
								if (O.Joukkueessa.Lyhytnimi != TempJoukkue.Lyhytnimi) S++;
								else
								{
									// A statistic marks the game column with the same round, game
									// number and opponent short name; games played for another
									// team are skipped.
									for (int K = 0; K < PelienKierrokset.Count; K++)
									{
										if (O.Kierros == (int)PelienKierrokset[K] && O.Osaottelu == (int)PelienOsaOttelut[K]
										&& O.Vastustaja.Lyhytnimi == ((Joukkue)PelienVastustajat[K]).Lyhytnimi)
										{
											Ruutu.Rows[RG].Cells[(int)PelienSarakkeet[K]].Value = 1;
										}
									}
								}
							}
							// ARO and ARO4 keep each skater's name and row for building the
							// lineups at the end.
							Ruutu.Rows[RG].HeaderCell.Value = P.Name(); ARO.Add(P.Name()); ARO4.Add(RG);
							Ruutu.Rows[RG].Cells[0].Value = P.Pelipaikka;
							Ruutu.Rows[RG].Cells[1].Value = P.PudotusPeliSysteemi();
							// Colours set by this call are replaced by the tint loop below; the
							// read-only state it gives unmarked cells remains.
							LaskeRivi(RG, ValiSoluja);
							Ruutu.Rows[RG].Cells[2].Value = P.MIN;
							Color L2 = new Color(); Color L3 = new Color(); Color L4 = new Color(); Color L5 = new Color();
							if (VaariV) { L2 = VariDH; L3 = VariDA; L4 = VariDO; L5 = VariDU; }
							else { L2 = VariDHalt; L3 = VariDAalt; L4 = VariDOalt; L5 = VariDUalt; }
							VaariV = !VaariV;
							// Game cells take the home, away or placeholder tint, and the fixed
							// cells and row header take the O tint.
							for (int I2 = 0; I2 < Ruutu.ColumnCount - ValiSoluja; I2++)
							{
								if (DHarmaalit[I2] == null) Ruutu.Rows[RG].Cells[I2 + ValiSoluja].Style.BackColor = L5;
								else if ((bool)DHarmaalit[I2])
									Ruutu.Rows[RG].Cells[I2 + ValiSoluja].Style.BackColor = L2;
								else Ruutu.Rows[RG].Cells[I2 + ValiSoluja].Style.BackColor = L3;
							}
							for (int I2 = 0; I2 < ValiSoluja; I2++)
							{
								Ruutu.Rows[RG].Cells[I2].Style.BackColor = L4;
							}
							Ruutu.Rows[RG].HeaderCell.Style.BackColor = L4;
						}
					}
					// Defender count and minutes rows follow the defenders; RiviD is the first of
					// them.
					Ruutu.RowCount++;
					RG++;
					Ruutu.Rows[RG].HeaderCell.Value = "Puolustajia"; Ruutu.Rows[RG].ReadOnly = true;
					RiviD = RG;
					Ruutu.RowCount++;
					RG++;
					Ruutu.Rows[RG].HeaderCell.Value = "MIN yht."; Ruutu.Rows[RG].ReadOnly = true;
					for (int I = 0; I < PelaajienArrayList.Count; I++)
					{
						Player P = (Player)PelaajienArrayList[I];
						// Positions with F, W or C and no D go to the forward section.
						if (P.Pelipaikka.Contains("F") || P.Pelipaikka.Contains("W") || P.Pelipaikka.Contains("C"))
						{
							if (!P.Pelipaikka.Contains("D"))
							{
								PelaajanKausiTilasto T = new PelaajanKausiTilasto();
								bool L = false;
								for (int J = 0; J < Tilasto.TilastoPlayOff.PelaajienTilastot.Count; J++)
								{
									PelaajanKausiTilasto A = (PelaajanKausiTilasto)Tilasto.TilastoPlayOff.PelaajienTilastot[J];
									if (A.FirstName == P.FirstName && A.LastName == P.LastName && !L)
									{
										T = A;
										L = true;
									}
								}
								int S = 0;
								Ruutu.RowCount++;
								RG++;
								for (int J = 0; J < T.Ottelutilastot.Count; J++)
								{
									PelaajanPeliTilasto O = (PelaajanPeliTilasto)T.Ottelutilastot[J];
									if (O.Joukkueessa.Lyhytnimi != TempJoukkue.Lyhytnimi) S++;
									else
									{
										for (int K = 0; K < PelienKierrokset.Count; K++)
										{
											if (O.Kierros == (int)PelienKierrokset[K] && O.Osaottelu == (int)PelienOsaOttelut[K]
											&& O.Vastustaja.Lyhytnimi == ((Joukkue)PelienVastustajat[K]).Lyhytnimi)
											{
												Ruutu.Rows[RG].Cells[(int)PelienSarakkeet[K]].Value = 1;
											}
										}
									}
								}
								Ruutu.Rows[RG].HeaderCell.Value = P.Name(); ARO.Add(P.Name()); ARO4.Add(RG);
								Ruutu.Rows[RG].Cells[0].Value = P.Pelipaikka;
								Ruutu.Rows[RG].Cells[1].Value = P.PudotusPeliSysteemi();
								LaskeRivi(RG, ValiSoluja);
								Ruutu.Rows[RG].Cells[2].Value = P.MIN;
								Color L2 = new Color(); Color L3 = new Color(); Color L4 = new Color(); Color L5 = new Color();
								if (VaariV) { L2 = VariFH; L3 = VariFA; L4 = VariFO; L5 = VariFU; }
								else { L2 = VariFHalt; L3 = VariFAalt; L5 = VariFUalt; L4 = VariFOalt; }
								VaariV = !VaariV;
								for (int I2 = 0; I2 < Ruutu.ColumnCount - ValiSoluja; I2++)
								{
									if (DHarmaalit[I2] == null) Ruutu.Rows[RG].Cells[I2 + ValiSoluja].Style.BackColor = L5;
									else if ((bool)DHarmaalit[I2])
										Ruutu.Rows[RG].Cells[I2 + ValiSoluja].Style.BackColor = L2;
									else Ruutu.Rows[RG].Cells[I2 + ValiSoluja].Style.BackColor = L3;
								}
								for (int I2 = 0; I2 < ValiSoluja; I2++)
								{
									Ruutu.Rows[RG].Cells[I2].Style.BackColor = L4;
								}
								Ruutu.Rows[RG].HeaderCell.Style.BackColor = L4;
							}
						}
					}
					Ruutu.RowCount++;
					RG++;
					Ruutu.Rows[RG].HeaderCell.Value = "Hyökkääjiä"; Ruutu.Rows[RG].ReadOnly = true;
					RiviF = RG;
					Ruutu.RowCount++;
					RG++;
					Ruutu.Rows[RG].HeaderCell.Value = "MIN yht."; Ruutu.Rows[RG].ReadOnly = true;
					for (int I = 0; I < MaalivahtienArrayList.Count; I++)
					{
						Goalie G = (Goalie)MaalivahtienArrayList[I];
						MaalivahdinKausiTilasto T = new MaalivahdinKausiTilasto();
						bool L = false;
						for (int J = 0; J < Tilasto.TilastoPlayOff.MaalivahtienTilastot.Count; J++)
						{
							MaalivahdinKausiTilasto A = (MaalivahdinKausiTilasto)Tilasto.TilastoPlayOff.MaalivahtienTilastot[J];
							if (A.FirstName == G.FirstName && A.LastName == G.LastName && !L)
							{
								T = A;
								L = true;
							}
						}
						int S = 0;
						Ruutu.RowCount++;
						RG++;
						for (int J = 0; J < T.Ottelutilastot.Count; J++)
						{
							MaalivahdinPeliTilasto O = (MaalivahdinPeliTilasto)T.Ottelutilastot[J];
							// Game statistics with GPvara equal to 1 do not mark a goalie's cell.
							if (O.GPvara != 1)
							{
								if (O.Joukkueessa.Lyhytnimi != TempJoukkue.Lyhytnimi) S++;
								else
								{
									for (int K = 0; K < PelienKierrokset.Count; K++)
									{
										if (O.Kierros == (int)PelienKierrokset[K] && O.Osaottelu == (int)PelienOsaOttelut[K]
										&& O.Vastustaja.Lyhytnimi == ((Joukkue)PelienVastustajat[K]).Lyhytnimi)
										{
											Ruutu.Rows[RG].Cells[(int)PelienSarakkeet[K]].Value = 1;
										}
									}
								}
							}
						}
						// ARO2, ARO5 and ARO3 keep each goalie's name, row and IRPC as a double
						// for picking starters and backups below.
						Ruutu.Rows[RG].HeaderCell.Value = G.Name(); ARO2.Add(G.Name()); ARO5.Add(RG);
						LaskeRivi(RG, ValiSoluja);
						Ruutu.Rows[RG].Cells[0].Value = "G";
						Ruutu.Rows[RG].Cells[1].Value = G.PudotusPeliSysteemi();
						Ruutu.Rows[RG].Cells[2].Value = G.IRPC;
						System.Globalization.CultureInfo en = new System.Globalization.CultureInfo("en-US");
						ARO3.Add(Convert.ToDouble(G.IRPC, en));
						Color L2 = new Color(); Color L3 = new Color(); Color L4 = new Color(); Color L5 = new Color();
						if (VaariV) { L2 = VariGH; L3 = VariGA; L4 = VariGO; L5 = VariGU; }
						else { L2 = VariGHalt; L3 = VariGAalt; L5 = VariGUalt; L4 = VariGOalt; }
						VaariV = !VaariV;
						for (int I2 = 0; I2 < Ruutu.ColumnCount - ValiSoluja; I2++)
						{
							if (DHarmaalit[I2] == null) Ruutu.Rows[RG].Cells[I2 + ValiSoluja].Style.BackColor = L5;
							else if ((bool)DHarmaalit[I2])
								Ruutu.Rows[RG].Cells[I2 + ValiSoluja].Style.BackColor = L2;
							else Ruutu.Rows[RG].Cells[I2 + ValiSoluja].Style.BackColor = L3;
						}
						for (int I2 = 0; I2 < ValiSoluja; I2++)
						{
							Ruutu.Rows[RG].Cells[I2].Style.BackColor = L4;
						}
						Ruutu.Rows[RG].HeaderCell.Style.BackColor = L4;
					}
					Ruutu.RowCount++;
					RG++;
					Ruutu.Rows[RG].HeaderCell.Value = "Maalivahteja"; Ruutu.Rows[RG].ReadOnly = true;
					RiviG = RG;
					// Freezing the last fixed column keeps all three in view while game columns
					// scroll.
					Ruutu.Columns[ValiSoluja - 1].Frozen = true;
					Ruutu.Columns[0].Width = 50; Ruutu.Columns[1].Width = 50; Ruutu.Columns[2].Width =
					50;
					Ruutu.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.AutoSizeToAllHeaders;
					Ruutu.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;
					// Fills the summary rows and lineups for every game column.
					for (int I = ValiSoluja; I < Ruutu.ColumnCount; I++)
					{ LaskeSarake(RiviD - 1, I); }
					Ruutu.Columns[0].Name = "Pos"; Ruutu.Columns[1].Name = "Saa"; Ruutu.Columns[2].Name = "Min";
					for (int I = 0; I < ValiSoluja; I++)
					{
						Ruutu.Columns[I].Width = 50;
						Ruutu.Columns[I].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
						Ruutu.Columns[I].HeaderCell.Style.Alignment = DataGridViewContentAlignment.BottomCenter;
						Ruutu.Columns[I].ReadOnly = true;

					}
					Ruutu.Columns[0].Width = 45;
					// Played games are read-only and shown light gray with black text.
					for (int I = 0; I < LukittavatSarakkeet.Count; I++)
					{
						Ruutu.Columns[(int)LukittavatSarakkeet[I]].ReadOnly = true;
					}
					for (int I = 0; I < Ruutu.RowCount; I++)
					{
						for (int J = 0; J < LukittavatSarakkeet.Count; J++)
						{
							Ruutu.Rows[I].Cells[(int)LukittavatSarakkeet[J]].Style.BackColor = Color.LightGray;
							Ruutu.Rows[I].Cells[(int)LukittavatSarakkeet[J]].Style.ForeColor = Color.Black;
						}
					}
					for (int I = 0; I < Ruutu.ColumnCount; I++)
					{
						Ruutu.Columns[I].SortMode = DataGridViewColumnSortMode.NotSortable;
					}
					//
					// Kokoonpanot
					//
					for (int I = 0; I < PelienKoksutTal.Count; I++)
					{
						// Each lineup is rebuilt from the marks: marked skaters in row order, the
						// last marked goalie as starter, and the highest-IRPC other goalie as
						// backup.
						int PelinNumero = I + ValiSoluja;
						ArrayList ARO6 = new ArrayList();
						for (int J = 0; J < ARO4.Count; J++)
						{
							int Rivi = (int)ARO4[J];
							if (Ruutu.Rows[Rivi].Cells[PelinNumero].Value != null)
							{
								ARO6.Add(ARO[J]);
							}
						}
						((Tallennuskokoonpanot)PelienKoksutTal[I]).Pelaajat = ARO6;
						for (int J = 0; J < ARO5.Count; J++)
						{
							int Rivi = (int)ARO5[J];
							if (Ruutu.Rows[Rivi].Cells[PelinNumero].Value != null)
							{
								((Tallennuskokoonpanot)PelienKoksutTal[I]).AloittavaMaalivahti = (string)ARO2[J];
							}
						}
						double MaaliV = 0;
						for (int J = 0; J < ARO3.Count; J++)
						{
							if ((double)ARO3[J] > MaaliV && (string)ARO2[J] != ((Tallennuskokoonpanot)PelienKoksutTal[I]).AloittavaMaalivahti)
							{
								MaaliV = (double)ARO3[J];
								((Tallennuskokoonpanot)PelienKoksutTal[I]).VaraMaalivahti = (string)ARO2[J];
							}
						}
					}
					// Editing is allowed only once the grid and lineups are complete.
					MuokkausMoodi = true;
				}
			}
			// Each row's last-column colour is stored for LaskeRivi; summary rows get whatever
			// colour that cell has.
			for (int I = 0; I < Ruutu.RowCount; I++)
			{
				Color KKK = Ruutu.Rows[I].Cells[Ruutu.ColumnCount - 1].Style.BackColor;
				Varit.Add(KKK);
			}
		}
		/// <summary>
		/// After confirmation every row gets height 22; each change raises Ruutu_RowHeightChanged,
		/// which shows the row again whenever 22 differs from its minimum height.
		/// </summary>
		private void button1_Click(object sender, EventArgs e)
		{
			if (Joukkuelista.SelectedIndex != -1)
			{
				ValitusOKCancel Va = new ValitusOKCancel("Rivien korkeuden muutos", "Tämä palauttaa kaikki rivit näkyviin & oletuskorkeudet. Ok?");
				Va.ShowDialog();
				if (Va.DialogResult == DialogResult.OK)
				{
					for (int I = 0; I < Ruutu.Rows.Count; I++)
					{
						Ruutu.Rows[I].Height = 22;
					}
				}
				Va.Dispose();
			}
		}
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Releases the designer's components container, which owns toolTip1.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
#region Windows Form Designer generated code
	/// <summary>
	/// Required method for Designer support - do not modify
	/// the contents of this method with the code editor.
	/// </summary>
	void InitializeComponent()
	{
			this.components = new System.ComponentModel.Container();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PlayoffTaulukko));
			this.Joukkuelista = new System.Windows.Forms.ComboBox();
			this.Nappi_Tallenna = new System.Windows.Forms.Button();
			this.splitContainer1 = new System.Windows.Forms.SplitContainer();
			this.Nappi_Rivit = new System.Windows.Forms.Button();
			this.Nappi_Tyhjenna = new System.Windows.Forms.Button();
			this.Nappi_Lataa = new System.Windows.Forms.Button();
			this.textBox1 = new System.Windows.Forms.TextBox();
			this.SarakeLeveysVal = new System.Windows.Forms.NumericUpDown();
			this.textBox2 = new System.Windows.Forms.TextBox();
			this.KenttapelaajiaSaaOlla = new System.Windows.Forms.NumericUpDown();
			this.KausiLaatikko = new System.Windows.Forms.NumericUpDown();
			this.textBox3 = new System.Windows.Forms.TextBox();
			this.KausiTeksti = new System.Windows.Forms.TextBox();
			this.Nappi_PerusKentat = new System.Windows.Forms.Button();
			this.Ruutu = new System.Windows.Forms.DataGridView();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
			this.splitContainer1.Panel1.SuspendLayout();
			this.splitContainer1.Panel2.SuspendLayout();
			this.splitContainer1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.SarakeLeveysVal)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.KenttapelaajiaSaaOlla)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.KausiLaatikko)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.Ruutu)).BeginInit();
			this.SuspendLayout();
			// 
			// Joukkuelista
			// 
			this.Joukkuelista.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
			this.Joukkuelista.DropDownHeight = 300;
			this.Joukkuelista.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.Joukkuelista.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.Joukkuelista.FormattingEnabled = true;
			this.Joukkuelista.IntegralHeight = false;
			this.Joukkuelista.Location = new System.Drawing.Point(3, 3);
			this.Joukkuelista.Name = "Joukkuelista";
			this.Joukkuelista.Size = new System.Drawing.Size(186, 21);
			this.Joukkuelista.TabIndex = 1;
			// 
			// Nappi_Tallenna
			// 
			this.Nappi_Tallenna.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
			this.Nappi_Tallenna.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.Nappi_Tallenna.Location = new System.Drawing.Point(333, 3);
			this.Nappi_Tallenna.Name = "Nappi_Tallenna";
			this.Nappi_Tallenna.Size = new System.Drawing.Size(73, 23);
			this.Nappi_Tallenna.TabIndex = 2;
			this.Nappi_Tallenna.Text = "Tallenna";
			this.Nappi_Tallenna.UseVisualStyleBackColor = false;
			// 
			// splitContainer1
			// 
			this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
			this.splitContainer1.Location = new System.Drawing.Point(0, 0);
			this.splitContainer1.Name = "splitContainer1";
			this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
			// 
			// splitContainer1.Panel1
			// 
			this.splitContainer1.Panel1.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
			this.splitContainer1.Panel1.Controls.Add(this.Nappi_Rivit);
			this.splitContainer1.Panel1.Controls.Add(this.Nappi_Tyhjenna);
			this.splitContainer1.Panel1.Controls.Add(this.Nappi_Lataa);
			this.splitContainer1.Panel1.Controls.Add(this.textBox1);
			this.splitContainer1.Panel1.Controls.Add(this.SarakeLeveysVal);
			this.splitContainer1.Panel1.Controls.Add(this.textBox2);
			this.splitContainer1.Panel1.Controls.Add(this.KenttapelaajiaSaaOlla);
			this.splitContainer1.Panel1.Controls.Add(this.KausiLaatikko);
			this.splitContainer1.Panel1.Controls.Add(this.textBox3);
			this.splitContainer1.Panel1.Controls.Add(this.KausiTeksti);
			this.splitContainer1.Panel1.Controls.Add(this.Nappi_PerusKentat);
			this.splitContainer1.Panel1.Controls.Add(this.Joukkuelista);
			this.splitContainer1.Panel1.Controls.Add(this.Nappi_Tallenna);
			this.splitContainer1.Panel2.Controls.Add(this.Ruutu);
			this.splitContainer1.Size = new System.Drawing.Size(1008, 764);
			this.splitContainer1.SplitterDistance = 30;
			this.splitContainer1.TabIndex = 3;
			// 
			// Nappi_Rivit
			// 
			this.Nappi_Rivit.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
			this.Nappi_Rivit.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.Nappi_Rivit.Location = new System.Drawing.Point(570, 3);
			this.Nappi_Rivit.Name = "Nappi_Rivit";
			this.Nappi_Rivit.Size = new System.Drawing.Size(73, 23);
			this.Nappi_Rivit.TabIndex = 69;
			this.Nappi_Rivit.Text = "Palauta rivit";
			this.Nappi_Rivit.UseVisualStyleBackColor = false;
			this.Nappi_Rivit.Click += new System.EventHandler(this.button1_Click);
			// 
			// Nappi_Tyhjenna
			// 
			this.Nappi_Tyhjenna.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
			this.Nappi_Tyhjenna.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.Nappi_Tyhjenna.Location = new System.Drawing.Point(491, 3);
			this.Nappi_Tyhjenna.Name = "Nappi_Tyhjenna";
			this.Nappi_Tyhjenna.Size = new System.Drawing.Size(73, 23);
			this.Nappi_Tyhjenna.TabIndex = 68;
			this.Nappi_Tyhjenna.Text = "Tyhjennä";
			this.Nappi_Tyhjenna.UseVisualStyleBackColor = false;
			// 
			// Nappi_Lataa
			// 
			this.Nappi_Lataa.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
			this.Nappi_Lataa.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.Nappi_Lataa.Location = new System.Drawing.Point(412, 3);
			this.Nappi_Lataa.Name = "Nappi_Lataa";
			this.Nappi_Lataa.Size = new System.Drawing.Size(73, 23);
			this.Nappi_Lataa.TabIndex = 67;
			this.Nappi_Lataa.Text = "Lataa";
			this.Nappi_Lataa.UseVisualStyleBackColor = false;
			// 
			// textBox1
			// 
			this.textBox1.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
			this.textBox1.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.textBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.textBox1.Location = new System.Drawing.Point(649, 7);
			this.textBox1.Name = "textBox1";
			this.textBox1.ReadOnly = true;
			this.textBox1.Size = new System.Drawing.Size(60, 14);
			this.textBox1.TabIndex = 66;
			this.textBox1.Text = "Sar. leveys";
			// 
			// SarakeLeveysVal
			// 
			this.SarakeLeveysVal.Location = new System.Drawing.Point(715, 5);
			this.SarakeLeveysVal.Name = "SarakeLeveysVal";
			this.SarakeLeveysVal.Size = new System.Drawing.Size(40, 20);
			this.SarakeLeveysVal.TabIndex = 65;
			this.SarakeLeveysVal.Value = new decimal(new int[] { 40, 0, 0, 0 });
			// 
			// textBox2
			// 
			this.textBox2.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
			this.textBox2.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.textBox2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.textBox2.Location = new System.Drawing.Point(760, 7);
			this.textBox2.Name = "textBox2";
			this.textBox2.ReadOnly = true;
			this.textBox2.Size = new System.Drawing.Size(65, 14);
			this.textBox2.TabIndex = 24;
			this.textBox2.Text = "K.pelaajia:";
			// 
			// KenttapelaajiaSaaOlla
			// 
			this.KenttapelaajiaSaaOlla.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.KenttapelaajiaSaaOlla.Location = new System.Drawing.Point(826, 4);
			this.KenttapelaajiaSaaOlla.Name = "KenttapelaajiaSaaOlla";
			this.KenttapelaajiaSaaOlla.Size = new System.Drawing.Size(35, 20);
			this.KenttapelaajiaSaaOlla.TabIndex = 23;
			this.KenttapelaajiaSaaOlla.Value = new decimal(new int[] { 19, 0, 0, 0 });
			// 
			// KausiLaatikko
			// 
			this.KausiLaatikko.Location = new System.Drawing.Point(985, 4);
			this.KausiLaatikko.Maximum = new decimal(new int[] { 9999, 0, 0, 0 });
			this.KausiLaatikko.Name = "KausiLaatikko";
			this.KausiLaatikko.Size = new System.Drawing.Size(18, 20);
			this.KausiLaatikko.TabIndex = 63;
			this.KausiLaatikko.Tag = "";
			this.KausiLaatikko.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.KausiLaatikko.Value = new decimal(new int[] { 9999, 0, 0, 0 });
			// 
			// textBox3
			// 
			this.textBox3.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
			this.textBox3.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.textBox3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.textBox3.Location = new System.Drawing.Point(872, 6);
			this.textBox3.Name = "textBox3";
			this.textBox3.ReadOnly = true;
			this.textBox3.Size = new System.Drawing.Size(39, 14);
			this.textBox3.TabIndex = 62;
			this.textBox3.Text = "Kausi:";
			// 
			// KausiTeksti
			// 
			this.KausiTeksti.Location = new System.Drawing.Point(912, 4);
			this.KausiTeksti.Name = "KausiTeksti";
			this.KausiTeksti.Size = new System.Drawing.Size(75, 20);
			this.KausiTeksti.TabIndex = 64;
			this.KausiTeksti.Text = "2025-2026";
			this.KausiTeksti.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// Nappi_PerusKentat
			// 
			this.Nappi_PerusKentat.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
			this.Nappi_PerusKentat.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.Nappi_PerusKentat.Location = new System.Drawing.Point(195, 3);
			this.Nappi_PerusKentat.Name = "Nappi_PerusKentat";
			this.Nappi_PerusKentat.Size = new System.Drawing.Size(132, 23);
			this.Nappi_PerusKentat.TabIndex = 3;
			this.Nappi_PerusKentat.Text = "Aseta peruskentälliset";
			this.Nappi_PerusKentat.UseVisualStyleBackColor = false;
			// 
			// Ruutu
			// 
			this.Ruutu.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.ColumnHeader;
			this.Ruutu.BackgroundColor = System.Drawing.SystemColors.GradientInactiveCaption;
			this.Ruutu.BorderStyle = System.Windows.Forms.BorderStyle.None;
			dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.Ruutu.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
			this.Ruutu.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
			dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
			dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
			this.Ruutu.DefaultCellStyle = dataGridViewCellStyle2;
			this.Ruutu.Dock = System.Windows.Forms.DockStyle.Fill;
			this.Ruutu.EnableHeadersVisualStyles = false;
			this.Ruutu.Location = new System.Drawing.Point(0, 0);
			this.Ruutu.Name = "Ruutu";
			dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.Ruutu.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
			this.Ruutu.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			this.Ruutu.RowTemplate.DefaultCellStyle.Format = "N0";
			this.Ruutu.RowTemplate.DefaultCellStyle.NullValue = null;
			this.Ruutu.RowTemplate.DefaultCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
			this.Ruutu.Size = new System.Drawing.Size(1008, 730);
			this.Ruutu.TabIndex = 0;
			// 
			// PlayoffTaulukko
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
			this.ClientSize = new System.Drawing.Size(1008, 764);
			this.Controls.Add(this.splitContainer1);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "PlayoffTaulukko";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Peluutustaulukko";
			this.splitContainer1.Panel1.ResumeLayout(false);
			this.splitContainer1.Panel1.PerformLayout();
			this.splitContainer1.Panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
			this.splitContainer1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.SarakeLeveysVal)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.KenttapelaajiaSaaOlla)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.KausiLaatikko)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.Ruutu)).EndInit();
			this.ResumeLayout(false);

	}
	#endregion
	}
}
