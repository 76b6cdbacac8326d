/*
 * A lineup dialog where the user picks players for five forward lines, five defence pairs and a
 * goalie, for each of seven game situations: even strength 5, 4 and 3, power play 5 and 4, and
 * penalty kill 4 and 3. The constructor sorts the roster from the passed Kokoonpanot into position
 * lists and into the combo boxes for each slot, fills a grid of every player with two time
 * columns, and then wires all handlers. When a slot's combo box changes, its handler finds the
 * checked situation radio button and stores the chosen player in that situation's lineup inside
 * Koksu. It then calls Menumuutokset to refresh the slot's time boxes, info box and colours. Koksu
 * and the situation radio buttons are the state shared between handlers.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using Yleisfunktiot;

namespace Peli
{
	public partial class Kentalliset : System.Windows.Forms.Form
	{
		/// <summary>
		/// Standard designer container for components that need disposal along with the form.
		/// </summary>
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Each slot (LW, C, RW, LD, RD, numbered by line or pair 1–5) has four controls. The menu
		/// combo chooses the player, the lisa box shows the player's PelaajanPeliAika text, the
		/// info box shows Pelivarit's info text and colours, and the vaara check box has its own
		/// CheckedChanged handler.
		/// </summary>
		internal System.Windows.Forms.TextBox LWlisa1;
		internal System.Windows.Forms.CheckBox LWvaara1;
		internal System.Windows.Forms.TextBox LWinfo1;
		internal System.Windows.Forms.ComboBox LWmenu1;
		internal System.Windows.Forms.TextBox Clisa1;
		internal System.Windows.Forms.CheckBox Cvaara1;
		internal System.Windows.Forms.TextBox Cinfo1;
		internal System.Windows.Forms.ComboBox Cmenu1;
		internal System.Windows.Forms.TextBox RWlisa1;
		internal System.Windows.Forms.CheckBox RWvaara1;
		internal System.Windows.Forms.TextBox RWinfo1;
		internal System.Windows.Forms.ComboBox RWmenu1;
		internal System.Windows.Forms.TextBox RWlisa2;
		internal System.Windows.Forms.CheckBox RWvaara2;
		internal System.Windows.Forms.TextBox RWinfo2;
		internal System.Windows.Forms.ComboBox RWmenu2;
		internal System.Windows.Forms.TextBox Clisa2;
		internal System.Windows.Forms.CheckBox Cvaara2;
		internal System.Windows.Forms.TextBox Cinfo2;
		internal System.Windows.Forms.ComboBox Cmenu2;
		internal System.Windows.Forms.TextBox LWlisa2;
		internal System.Windows.Forms.CheckBox LWvaara2;
		internal System.Windows.Forms.TextBox LWinfo2;
		internal System.Windows.Forms.ComboBox LWmenu2;
		internal System.Windows.Forms.TextBox RWlisa3;
		internal System.Windows.Forms.CheckBox RWvaara3;
		internal System.Windows.Forms.TextBox RWinfo3;
		internal System.Windows.Forms.ComboBox RWmenu3;
		internal System.Windows.Forms.TextBox Clisa3;
		internal System.Windows.Forms.CheckBox Cvaara3;
		internal System.Windows.Forms.TextBox Cinfo3;
		internal System.Windows.Forms.ComboBox Cmenu3;
		internal System.Windows.Forms.TextBox LWlisa3;
		internal System.Windows.Forms.CheckBox LWvaara3;
		internal System.Windows.Forms.TextBox LWinfo3;
		internal System.Windows.Forms.ComboBox LWmenu3;
		internal System.Windows.Forms.TextBox RWlisa4;
		internal System.Windows.Forms.CheckBox RWvaara4;
		internal System.Windows.Forms.TextBox RWinfo4;
		internal System.Windows.Forms.ComboBox RWmenu4;
		internal System.Windows.Forms.TextBox Clisa4;
		internal System.Windows.Forms.CheckBox Cvaara4;
		internal System.Windows.Forms.TextBox Cinfo4;
		internal System.Windows.Forms.ComboBox Cmenu4;
		internal System.Windows.Forms.TextBox LWlisa4;
		internal System.Windows.Forms.CheckBox LWvaara4;
        internal System.Windows.Forms.TextBox LWinfo4;
        internal System.Windows.Forms.ComboBox LWmenu4;
        internal System.Windows.Forms.TextBox RWlisa5;
        internal System.Windows.Forms.CheckBox RWvaara5;
        internal System.Windows.Forms.TextBox RWinfo5;
        internal System.Windows.Forms.ComboBox RWmenu5;
        internal System.Windows.Forms.TextBox Clisa5;
        internal System.Windows.Forms.CheckBox Cvaara5;
        internal System.Windows.Forms.TextBox Cinfo5;
        internal System.Windows.Forms.ComboBox Cmenu5;
        internal System.Windows.Forms.TextBox LWlisa5;
        internal System.Windows.Forms.CheckBox LWvaara5;
        internal System.Windows.Forms.TextBox LWinfo5;
        internal System.Windows.Forms.ComboBox LWmenu5;
        internal System.Windows.Forms.TextBox RDlisa5;
        internal System.Windows.Forms.CheckBox RDvaara5;
        internal System.Windows.Forms.TextBox RDinfo5;
        internal System.Windows.Forms.ComboBox RDmenu5;
        internal System.Windows.Forms.TextBox LDlisa5;
        internal System.Windows.Forms.CheckBox LDvaara5;
        internal System.Windows.Forms.TextBox LDinfo5;
        internal System.Windows.Forms.ComboBox LDmenu5;
        internal System.Windows.Forms.TextBox RDlisa4;
        internal System.Windows.Forms.CheckBox RDvaara4;
        internal System.Windows.Forms.TextBox RDinfo4;
        internal System.Windows.Forms.ComboBox RDmenu4;
        internal System.Windows.Forms.TextBox LDlisa4;
        internal System.Windows.Forms.CheckBox LDvaara4;
        internal System.Windows.Forms.TextBox LDinfo4;
        internal System.Windows.Forms.ComboBox LDmenu4;
        internal System.Windows.Forms.TextBox RDlisa3;
        internal System.Windows.Forms.CheckBox RDvaara3;
        internal System.Windows.Forms.TextBox RDinfo3;
        internal System.Windows.Forms.ComboBox RDmenu3;
        internal System.Windows.Forms.TextBox LDlisa3;
        internal System.Windows.Forms.CheckBox LDvaara3;
        internal System.Windows.Forms.TextBox LDinfo3;
        internal System.Windows.Forms.ComboBox LDmenu3;
        internal System.Windows.Forms.TextBox RDlisa2;
        internal System.Windows.Forms.CheckBox RDvaara2;
        internal System.Windows.Forms.TextBox RDinfo2;
        internal System.Windows.Forms.ComboBox RDmenu2;
        internal System.Windows.Forms.TextBox LDlisa2;
        internal System.Windows.Forms.CheckBox LDvaara2;
        internal System.Windows.Forms.TextBox LDinfo2;
        internal System.Windows.Forms.ComboBox LDmenu2;
        internal System.Windows.Forms.TextBox RDlisa1;
        internal System.Windows.Forms.CheckBox RDvaara1;
        internal System.Windows.Forms.TextBox RDinfo1;
        internal System.Windows.Forms.ComboBox RDmenu1;
        internal System.Windows.Forms.TextBox LDlisa1;
        internal System.Windows.Forms.CheckBox LDvaara1;
        internal System.Windows.Forms.TextBox LDinfo1;
        internal System.Windows.Forms.ComboBox LDmenu1;
        /// <summary>
        /// The goalie slot uses the same four-control pattern. Gmenu only ever gets the starting
        /// goalie from the constructor.
        /// </summary>
        internal System.Windows.Forms.TextBox Glisa;
        internal System.Windows.Forms.CheckBox Gvaara;
        internal System.Windows.Forms.TextBox Ginfo;
        internal System.Windows.Forms.ComboBox Gmenu;
        /// <summary>
        /// Line selector radio buttons; their Click handlers are attached in the constructor.
        /// </summary>
        internal System.Windows.Forms.RadioButton Ketju1;
        private System.Windows.Forms.GroupBox groupBox1;
        internal System.Windows.Forms.RadioButton Ketju5;
        internal System.Windows.Forms.RadioButton Ketju4;
        internal System.Windows.Forms.RadioButton Ketju3;
        internal System.Windows.Forms.RadioButton Ketju2;
        private System.Windows.Forms.GroupBox groupBox2;
        internal System.Windows.Forms.RadioButton PakkiPari5;
        internal System.Windows.Forms.RadioButton PakkiPari4;
        internal System.Windows.Forms.RadioButton PakkiPari3;
        internal System.Windows.Forms.RadioButton PakkiPari2;
        internal System.Windows.Forms.RadioButton PakkiPari1;
        private System.Windows.Forms.GroupBox groupBox3;
        /// <summary>
        /// Situation radio buttons. The player-menu handlers test them in a fixed order, Tasa5,
        /// Tasa4, Tasa3, Ylivoima5, Ylivoima4, Alivoima4, Alivoima3, to choose which lineup in
        /// Koksu to write to.
        /// </summary>
        internal System.Windows.Forms.RadioButton Alivoima4;
        internal System.Windows.Forms.RadioButton Ylivoima5;
        internal System.Windows.Forms.RadioButton Tasa4;
        internal System.Windows.Forms.RadioButton Tasa5;
        internal System.Windows.Forms.Button OKnappi;
        internal System.Windows.Forms.Button Cancel;
		/// <summary>
		/// Per-position Player slots. The constructor fills the skater slots with new empty Players
		/// and sets G to Koksu.AloittavaMaalivahti.
		/// </summary>
		internal Player LW;
		internal Player C;
		internal Player RW;
		internal Player LD;
		internal Player RD;
		internal Player Sixth;
		internal Goalie G;
		internal bool Kuudes;
		internal Player Kiekollinen;
		internal bool KiekkoOnJoukkueenPelaajalla;
		internal Paikka KiekollisenPaikka = Paikka.EiMitaan;
		internal System.Windows.Forms.RadioButton Ylivoima4;
        internal System.Windows.Forms.RadioButton Alivoima3;
        internal System.Windows.Forms.RadioButton Tasa3;
		/// <summary>
		/// Roster buckets filled once in the constructor. Pt holds every player, Ft any player with
		/// LW, C or RW, and Dt any player with LD or RD. A player who qualifies for several
		/// positions is added to each matching list.
		/// </summary>
		internal ArrayList LWt = new System.Collections.ArrayList();
		internal ArrayList Ct = new System.Collections.ArrayList();
		internal ArrayList RWt = new System.Collections.ArrayList();
		internal ArrayList Dt = new System.Collections.ArrayList();
		internal ArrayList Ft = new System.Collections.ArrayList();
		internal ArrayList Pt = new System.Collections.ArrayList();
		/// <summary>
		/// Skater count for this team, set by MuutaPelaajienLKM; it starts at 5.
		/// </summary>
		internal int PLKM = 5;
        internal int PLKMvas = 5;
        private bool EiTehdaMuutoksia;
		/// <summary>
		/// One counter per situation for forward lines and another for defence pairs, each starting
		/// at 1.
		/// </summary>
		private int Ketju_5vs5 = 1;
		private int Ketju_4vs4 = 1;
		private int Ketju_3vs3 = 1;
		private int Ketju_YV5 = 1;
		private int Ketju_YV4 = 1;
		private int Ketju_AV4 = 1;
		private int Ketju_AV3 = 1;
		private int Pakkipari_5vs5 = 1;
		private int Pakkipari_4vs4 = 1;
		private int Pakkipari_3vs3 = 1;
		private int Pakkipari_YV5 = 1;
		private int Pakkipari_YV4 = 1;
		private int Pakkipari_AV4 = 1;
		private int Pakkipari_AV3 = 1;
		/// <summary>
		/// The constructor replaces this initial instance with the Kokoonpanot it is given, so the
		/// player menus write into the caller's object.
		/// </summary>
		internal Kokoonpanot Koksu = new Kokoonpanot();
		/// <summary>
		/// TaustaVari is passed to Pelivarit for slot colouring. NappiVari/NappiVariEtu colour the
		/// power-play label and PainettuVari/PainettuVariEtu colour the penalty-kill label in
		/// MuutaPLKMteksti.
		/// </summary>
		internal Color TaustaVari = Color.White;
		internal Color NappiVari = Color.White;
		internal Color PainettuVari = Color.White;
		internal Color NappiVariEtu = Color.Black;
		internal Color PainettuVariEtu = Color.Black;
		internal bool VaraMokkeOn = false;
		internal System.Windows.Forms.ComboBox TaktiikkaMenu;
		private System.Windows.Forms.TextBox TilanneKentta;
        internal System.Windows.Forms.TextBox AikaBox;
        private System.Windows.Forms.TextBox textBox16;
        private System.Windows.Forms.TextBox VastustajanMokke;
        private System.Windows.Forms.TextBox OmaMokke;
        internal System.Windows.Forms.TextBox Pelitilanne;
        internal System.Windows.Forms.TextBox Tarkennus;
        internal System.Windows.Forms.ListBox PenaAikaV;
        internal System.Windows.Forms.ListBox PenaBoxV;
        internal System.Windows.Forms.ListBox PenaAikaH;
        internal System.Windows.Forms.ListBox PenaBoxH;
        /// <summary>
        /// Roster grid: column 0 holds the Player object, column 1 the change-time text and column
        /// 2 the play-time text.
        /// </summary>
        internal System.Windows.Forms.DataGridView Pelaajalista2;
        /// <summary>
        /// The "b" boxes pair with each slot's lisa box and receive PelaajanVaihtoAika text from
        /// Menumuutokset.
        /// </summary>
        internal System.Windows.Forms.TextBox Glisab;
        internal System.Windows.Forms.TextBox RDlisa5b;
        internal System.Windows.Forms.TextBox LDlisa5b;
        internal System.Windows.Forms.TextBox RDlisa4b;
        internal System.Windows.Forms.TextBox LDlisa4b;
        internal System.Windows.Forms.TextBox RDlisa3b;
        internal System.Windows.Forms.TextBox LDlisa3b;
        internal System.Windows.Forms.TextBox RDlisa2b;
        internal System.Windows.Forms.TextBox LDlisa2b;
        internal System.Windows.Forms.TextBox RDlisa1b;
        internal System.Windows.Forms.TextBox LDlisa1b;
        internal System.Windows.Forms.TextBox RWlisa5b;
        internal System.Windows.Forms.TextBox Clisa5b;
        internal System.Windows.Forms.TextBox LWlisa5b;
        internal System.Windows.Forms.TextBox RWlisa4b;
        internal System.Windows.Forms.TextBox Clisa4b;
        internal System.Windows.Forms.TextBox LWlisa4b;
        internal System.Windows.Forms.TextBox RWlisa3b;
        internal System.Windows.Forms.TextBox Clisa3b;
        internal System.Windows.Forms.TextBox LWlisa3b;
        internal System.Windows.Forms.TextBox RWlisa2b;
        internal System.Windows.Forms.TextBox Clisa2b;
        internal System.Windows.Forms.TextBox LWlisa2b;
        internal System.Windows.Forms.TextBox RWlisa1b;
        internal System.Windows.Forms.TextBox Clisa1b;
        internal System.Windows.Forms.TextBox LWlisa1b;
        internal System.Windows.Forms.Button Nappi_arvot;
        internal System.Windows.Forms.PictureBox Logo;
        internal int Ruudut;
        internal int MaalitItsella;
        internal int MaalitToisella;



		/// <summary>
		/// Builds the dialog from a lineup set. Controls must exist before anything else, the
		/// roster is copied into the grid and the position menus, and only then are the event
		/// handlers attached. Items.Add and the SelectedIndex assignment at 236 therefore run
		/// before any handler is attached, so they do not trigger lineup writes or recolouring.
		/// </summary>
		public Kentalliset(Kokoonpanot Koksu)
		{
			InitializeComponent();

	    	this.Koksu = Koksu;

            // The goalie menu is seeded with the starting goalie only and selected at index 0, so
            // Gmenu always has exactly that one item at this point.
            G = Koksu.AloittavaMaalivahti;
	    	Gmenu.Items.Add(Koksu.AloittavaMaalivahti);
	    	Gmenu.SelectedIndex=0;

            
            LW = new Player();
            C = new Player();
            RW = new Player();
            LD = new Player();
            RD = new Player();
	        Sixth = new Player();

		    // One grid row per roster entry, three columns, matching the column layout described
		    // on the grid field.
		    Pelaajalista2.ColumnCount = 3;
		    Pelaajalista2.RowCount = Koksu.Pelaajat.Count;
            for (int i =0;i<Koksu.Pelaajat.Count;i++)
            {
                // The player placed in the lists and menus below is the one read back from the
                // PelaajaIsoNaytto wrapper's Pelaaja property.
                PelaajaIsoNaytto IsoNaytto = new PelaajaIsoNaytto((Player)Koksu.Pelaajat[i]);
				
			    Pelaajalista2.Rows[i].Cells[0].Value = (Player)Koksu.Pelaajat[i];
			    Pelaajalista2.Rows[i].Cells[2].Value = ((Player)Koksu.Pelaajat[i]).Tilasto.PelaajanPeliAika().Teksti();
			    Pelaajalista2.Rows[i].Cells[1].Value = ((Player)Koksu.Pelaajat[i]).Tilasto.PelaajanVaihtoAika().Teksti();
			    // Selection text is set to black, the same as normal text, so a selected row keeps
			    // its text colour.
			    Pelaajalista2.Rows[i].Cells[0].Style.SelectionForeColor = Color.Black;
			    Pelaajalista2.Rows[i].Cells[1].Style.SelectionForeColor = Color.Black;
			    Pelaajalista2.Rows[i].Cells[2].Style.SelectionForeColor = Color.Black;
			    Pelaajalista2.Rows[i].Cells[0].Style.ForeColor = Color.Black;
			    Pelaajalista2.Rows[i].Cells[1].Style.ForeColor = Color.Black;
			    Pelaajalista2.Rows[i].Cells[2].Style.ForeColor = Color.Black;
								
				Player Pelaaja = IsoNaytto.Pelaaja;
				Pt.Add(Pelaaja);
                // The position checks are separate ifs, not else-ifs. A player whose LW() and C()
                // are both true lands in LWt, Ct and Ft and in all ten LW and C menus.
                if (Pelaaja.LW())
                {
                    LWt.Add(Pelaaja);
                    LWmenu1.Items.Add(Pelaaja);
                    LWmenu2.Items.Add(Pelaaja);
                    LWmenu3.Items.Add(Pelaaja);
                    LWmenu4.Items.Add(Pelaaja);
                    LWmenu5.Items.Add(Pelaaja);
                }
                if (Pelaaja.C())
                {
                    Ct.Add(Pelaaja);
                    Cmenu1.Items.Add(Pelaaja);
                    Cmenu2.Items.Add(Pelaaja);
                    Cmenu3.Items.Add(Pelaaja);
                    Cmenu4.Items.Add(Pelaaja);
                    Cmenu5.Items.Add(Pelaaja);
                }
                if (Pelaaja.RW())
                {
                    RWt.Add(Pelaaja);
                    RWmenu1.Items.Add(Pelaaja);
                    RWmenu2.Items.Add(Pelaaja);
                    RWmenu3.Items.Add(Pelaaja);
                    RWmenu4.Items.Add(Pelaaja);
                    RWmenu5.Items.Add(Pelaaja);
                }
                if ((Pelaaja.LW())||(Pelaaja.C())||(Pelaaja.RW()))
                {
                    Ft.Add(Pelaaja);
                }
                // Defence is not split by side: anyone with LD() or RD() true goes into both the
                // left and right menus of all five pairs, ten menus in all.
                if (Pelaaja.LD()||Pelaaja.RD())
                {
                    Dt.Add(Pelaaja);
                    LDmenu1.Items.Add(Pelaaja);
                    LDmenu2.Items.Add(Pelaaja);
                    LDmenu3.Items.Add(Pelaaja);
                    LDmenu4.Items.Add(Pelaaja);
                    LDmenu5.Items.Add(Pelaaja);
                    
                    RDmenu1.Items.Add(Pelaaja);
                    RDmenu2.Items.Add(Pelaaja);
                    RDmenu3.Items.Add(Pelaaja);
                    RDmenu4.Items.Add(Pelaaja);
                    RDmenu5.Items.Add(Pelaaja);
                }
            }

		    // Fill mode shares the grid width by FillWeight. With weights 200, 40 and 50 out of
		    // 290, the player column gets about 69%, change time about 14% and play time about
		    // 17%.
		    Pelaajalista2.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
		    Pelaajalista2.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;

		    Pelaajalista2.Columns[0].FillWeight = 200;
		    Pelaajalista2.Columns[1].FillWeight = 40;
		    Pelaajalista2.Columns[2].FillWeight = 50;

			// Every handler is attached only after the menus and grid are filled, so filling them
			// does not run lineup writes.
			OKnappi.Click +=new System.EventHandler(this.OKnappi_Click);
			Cancel.Click +=new EventHandler(this.Cancel_Click);

			Tasa5.Click +=new EventHandler(this.Tasa5_Click);
			Tasa4.Click +=new EventHandler(this.Tasa4_Click);
			Tasa3.Click +=new EventHandler(this.Tasa3_Click);
			
			Ylivoima5.Click +=new EventHandler(this.Ylivoima5_Click);
			Ylivoima4.Click +=new EventHandler(this.Ylivoima4_Click);

			Alivoima4.Click +=new EventHandler(this.Alivoima4_Click);
			Alivoima3.Click +=new EventHandler(this.Alivoima3_Click);
		
			Ketju1.Click +=new EventHandler(this.Ketju1_Click);
			Ketju2.Click +=new EventHandler(this.Ketju2_Click);
			Ketju3.Click +=new EventHandler(this.Ketju3_Click);
			Ketju4.Click +=new EventHandler(this.Ketju4_Click);
			Ketju5.Click +=new EventHandler(this.Ketju5_Click);

			PakkiPari1.Click +=new EventHandler(this.PakkiPari1_Click);
			PakkiPari2.Click +=new EventHandler(this.PakkiPari2_Click);
			PakkiPari3.Click +=new EventHandler(this.PakkiPari3_Click);
	 		PakkiPari4.Click +=new EventHandler(this.PakkiPari4_Click);
			PakkiPari5.Click +=new EventHandler(this.PakkiPari5_Click);

			LWvaara1.CheckedChanged +=new EventHandler(this.LWvaara1_CheckedChanged);
			LWvaara2.CheckedChanged +=new EventHandler(this.LWvaara2_CheckedChanged);
			LWvaara3.CheckedChanged +=new EventHandler(this.LWvaara3_CheckedChanged);
			LWvaara4.CheckedChanged +=new EventHandler(this.LWvaara4_CheckedChanged);
			LWvaara5.CheckedChanged +=new EventHandler(this.LWvaara5_CheckedChanged);
			
			Cvaara1.CheckedChanged +=new EventHandler(this.Cvaara1_CheckedChanged);
			Cvaara2.CheckedChanged +=new EventHandler(this.Cvaara2_CheckedChanged);
			Cvaara3.CheckedChanged +=new EventHandler(this.Cvaara3_CheckedChanged);
			Cvaara4.CheckedChanged +=new EventHandler(this.Cvaara4_CheckedChanged);
			Cvaara5.CheckedChanged +=new EventHandler(this.Cvaara5_CheckedChanged);
			
			RWvaara1.CheckedChanged +=new EventHandler(this.RWvaara1_CheckedChanged);
			RWvaara2.CheckedChanged +=new EventHandler(this.RWvaara2_CheckedChanged);
			RWvaara3.CheckedChanged +=new EventHandler(this.RWvaara3_CheckedChanged);
			RWvaara4.CheckedChanged +=new EventHandler(this.RWvaara4_CheckedChanged);
			RWvaara5.CheckedChanged +=new EventHandler(this.RWvaara5_CheckedChanged);
			
			LDvaara1.CheckedChanged +=new EventHandler(this.LDvaara1_CheckedChanged);
			LDvaara2.CheckedChanged +=new EventHandler(this.LDvaara2_CheckedChanged);
			LDvaara3.CheckedChanged +=new EventHandler(this.LDvaara3_CheckedChanged);
			LDvaara4.CheckedChanged +=new EventHandler(this.LDvaara4_CheckedChanged);
			LDvaara5.CheckedChanged +=new EventHandler(this.LDvaara5_CheckedChanged);
			
			RDvaara1.CheckedChanged +=new EventHandler(this.RDvaara1_CheckedChanged);
			RDvaara2.CheckedChanged +=new EventHandler(this.RDvaara2_CheckedChanged);
			RDvaara3.CheckedChanged +=new EventHandler(this.RDvaara3_CheckedChanged);
			RDvaara4.CheckedChanged +=new EventHandler(this.RDvaara4_CheckedChanged);
			RDvaara5.CheckedChanged +=new EventHandler(this.RDvaara5_CheckedChanged);
			
			Gvaara.CheckedChanged +=new EventHandler(this.Gvaara_CheckedChanged);

			LWmenu1.SelectedValueChanged +=new EventHandler(this.LWmenu1_SelectedValueChanged);
			LWmenu2.SelectedValueChanged +=new EventHandler(this.LWmenu2_SelectedValueChanged);
			LWmenu3.SelectedValueChanged +=new EventHandler(this.LWmenu3_SelectedValueChanged);
			LWmenu4.SelectedValueChanged +=new EventHandler(this.LWmenu4_SelectedValueChanged);
			LWmenu5.SelectedValueChanged +=new EventHandler(this.LWmenu5_SelectedValueChanged);

			Cmenu1.SelectedValueChanged +=new EventHandler(this.Cmenu1_SelectedValueChanged);
			Cmenu2.SelectedValueChanged +=new EventHandler(this.Cmenu2_SelectedValueChanged);
			Cmenu3.SelectedValueChanged +=new EventHandler(this.Cmenu3_SelectedValueChanged);
			Cmenu4.SelectedValueChanged +=new EventHandler(this.Cmenu4_SelectedValueChanged);
			Cmenu5.SelectedValueChanged +=new EventHandler(this.Cmenu5_SelectedValueChanged);

			RWmenu1.SelectedValueChanged +=new EventHandler(this.RWmenu1_SelectedValueChanged);
			RWmenu2.SelectedValueChanged +=new EventHandler(this.RWmenu2_SelectedValueChanged);
			RWmenu3.SelectedValueChanged +=new EventHandler(this.RWmenu3_SelectedValueChanged);
			RWmenu4.SelectedValueChanged +=new EventHandler(this.RWmenu4_SelectedValueChanged);
			RWmenu5.SelectedValueChanged +=new EventHandler(this.RWmenu5_SelectedValueChanged);

			LDmenu1.SelectedValueChanged +=new EventHandler(this.LDmenu1_SelectedValueChanged);
			LDmenu2.SelectedValueChanged +=new EventHandler(this.LDmenu2_SelectedValueChanged);
			LDmenu3.SelectedValueChanged +=new EventHandler(this.LDmenu3_SelectedValueChanged);
			LDmenu4.SelectedValueChanged +=new EventHandler(this.LDmenu4_SelectedValueChanged);
			LDmenu5.SelectedValueChanged +=new EventHandler(this.LDmenu5_SelectedValueChanged);

			RDmenu1.SelectedValueChanged +=new EventHandler(this.RDmenu1_SelectedValueChanged);
			RDmenu2.SelectedValueChanged +=new EventHandler(this.RDmenu2_SelectedValueChanged);
			RDmenu3.SelectedValueChanged +=new EventHandler(this.RDmenu3_SelectedValueChanged);
			RDmenu4.SelectedValueChanged +=new EventHandler(this.RDmenu4_SelectedValueChanged);
			RDmenu5.SelectedValueChanged +=new EventHandler(this.RDmenu5_SelectedValueChanged);

			Nappi_arvot.Click +=new EventHandler(this.Nappi_arvot_Click);
			Pelaajalista2.Click +=new EventHandler(this.Pelaajalista2_Click);
			Gmenu.SelectedValueChanged +=new EventHandler(this.Gmenu_SelectedValueChanged);
			TaktiikkaMenu.SelectedValueChanged +=new EventHandler(this.TaktiikkaMenu_SelectedValueChanged);

            // Ylivoima5 is selected first and Tasa5 last, so the form opens with Tasa5 as the
            // selected situation button.
            Ylivoima5.Select();
            Tasa5.Select();
		}
		/// <summary>
		/// Records the team's skater count and passes one on/off flag per forward position group to
		/// MuutaMenunTila. With 5, or any value other than 4 or 3, all three flags are true. With 4
		/// only Keskikentat gets false. With 3 Hyokkaajat and Oikeat get false while Keskikentat
		/// stays true.
		/// </summary>
		internal void MuutaPelaajienLKM(int lukumaara)
		{
			PLKM = lukumaara;
			
			bool One = true;
			bool Two = true;
			bool Three = true;
			if (lukumaara == 4)
			{
				Two = false;
            }
			else if (lukumaara == 3)
			{
				One = false;
				Three = false;
			}

			MuutaMenunTila(Paikka.Hyokkaajat, One);
			MuutaMenunTila(Paikka.Keskikentat, Two);
			MuutaMenunTila(Paikka.Oikeat, Three);
            // Selects again whichever situation button is checked, testing them in the same order
            // the player menus use; if none is checked, nothing is selected.
            if (Tasa5.Checked){ Tasa5.Select(); }
            else if (Tasa4.Checked) {Tasa4.Select(); }
            else if (Tasa3.Checked) {Tasa3.Select(); }
            else if (Ylivoima5.Checked) { Ylivoima5.Select(); }
            else if (Ylivoima4.Checked) { Ylivoima4.Select(); }
            else if (Alivoima4.Checked) { Alivoima4.Select(); }
            else if (Alivoima3.Checked) { Alivoima3.Select(); }

		}
		
		/// <summary>
		/// Writes the strength label. The text comes from comparing our count with the opponent's:
		/// Tasakentät when equal, in the form's own colours; Ylivoima when we have more; Alivoima
		/// when we have fewer. The score-style numbers always put the home team first.
		/// </summary>
		internal void MuutaPLKMteksti(int lukumaara, int vastustaja, bool TamaOnKotiJoukkue)
		{
			if (lukumaara == vastustaja)
			{
				TilanneKentta.Text = "Tasakentät ";
				TilanneKentta.BackColor = BackColor;
				TilanneKentta.ForeColor = ForeColor;
			}
			else if (lukumaara > vastustaja)
			{
				TilanneKentta.Text = "Ylivoima ";
				TilanneKentta.BackColor = NappiVari;
				TilanneKentta.ForeColor = NappiVariEtu;
			}
			else
			{
				TilanneKentta.Text = "Alivoima ";
				TilanneKentta.BackColor = PainettuVari;
				TilanneKentta.ForeColor = PainettuVariEtu;
			}
			// Example: lukumaara 5 and vastustaja 4 gives "Ylivoima 5-4" for the home team and
			// "Ylivoima 4-5" for the away team.
			if (TamaOnKotiJoukkue)
			{
				TilanneKentta.Text += lukumaara.ToString() + "-" + vastustaja.ToString();
			}
			else
			{
				TilanneKentta.Text += vastustaja.ToString() + "-" + lukumaara.ToString();
			}
		}

		/// <summary>
		/// Colours the tactic menu by index: 0 red on white text, 1 white with black text, 2 light
		/// blue with black text. Any other index, including -1 when nothing is selected, gets dark
		/// blue with white text. Focus then moves to the goalie's lisa box.
		/// </summary>
		private void TaktiikkaMenu_SelectedValueChanged(Object sender, System.EventArgs e)
		{
			if (TaktiikkaMenu.SelectedIndex == 0)
			{
				TaktiikkaMenu.BackColor = Color.Red;
				TaktiikkaMenu.ForeColor = Color.White;
			}
			else if (TaktiikkaMenu.SelectedIndex == 1)
			{
				TaktiikkaMenu.BackColor = Color.White;
				TaktiikkaMenu.ForeColor = Color.Black;
			}
			else if (TaktiikkaMenu.SelectedIndex == 2)
			{
				TaktiikkaMenu.BackColor = Color.LightBlue;
				TaktiikkaMenu.ForeColor = Color.Black;
			}
			else
			{
				TaktiikkaMenu.BackColor = Color.DarkBlue;
				TaktiikkaMenu.ForeColor = Color.White;
			}
			Glisa.Focus();
		}
		/// <summary>
		/// Refreshes one slot's display after its menu changes. KysLisa gets play time, KysLisa2
		/// gets change time and KysInfo gets info text, and colours for all three come from
		/// Pelivarit. Pelipaikka sets which position test is used to flag a player who is out of
		/// position.
		/// </summary>
		private void Menumuutokset(ComboBox KysMenu, TextBox KysLisa, TextBox KysLisa2, TextBox KysInfo, Paikka Pelipaikka)
		{
			// SelectedItem may be null when nothing is selected. The cast then yields null, and
			// Pelivarit is still built and its colours still applied before the null check below.
			Player Pelaaja = (Player)KysMenu.SelectedItem;
			Pelivarit Varit = new Pelivarit(Pelaaja, TaustaVari, KysMenu.Font);
			KysLisa.BackColor = Varit.PeliAjanTaustaVari();
			KysLisa.ForeColor = Varit.PeliAjanTekstiVari();
			KysLisa2.BackColor = Varit.VaihtoAjanTaustaVari();
			KysInfo.BackColor = Varit.PelaajanTaustaVari();
			KysInfo.ForeColor = Varit.PelaajanTekstiVari();
			KysInfo.Text = Varit.PelaajanInfoTeksti();
			KysInfo.Font = Varit.OutputFontti();
			// && short-circuits, so FirstName is only read when a player is present. A player with
			// an empty FirstName is treated like an empty slot.
			if ((Pelaaja != null)&&(Pelaaja.FirstName != ""))
			{
				KysLisa.Text = Pelaaja.Tilasto.PelaajanPeliAika().Teksti();
				KysLisa2.Text = Pelaaja.Tilasto.PelaajanVaihtoAika().Teksti();

				// Flags a player whose position methods do not match the slot. Forward slots each
				// test only their own method: Hyokkaajat tests LW, Keskikentat tests C and Oikeat
				// tests RW. Puolustajat and Vartiopaikat accept either LD or RD. Any other Paikka
				// value is never flagged.
				bool Eipaikallaan = false;
				if ((Pelipaikka == Paikka.Hyokkaajat)&&(Pelaaja.LW()==false))
				{
					Eipaikallaan = true;
				}
				else if ((Pelipaikka == Paikka.Keskikentat)&&(Pelaaja.C()==false))
				{
					Eipaikallaan = true;
				}
				else if ((Pelipaikka == Paikka.Oikeat)&&(Pelaaja.RW()==false))
				{
					Eipaikallaan = true;
				}
				else if ((Pelipaikka == Paikka.Puolustajat)||(Pelipaikka == Paikka.Vartiopaikat))
				{
					if ((Pelaaja.LD()==false)&&(Pelaaja.RD()==false))
					{
						Eipaikallaan = true;
					}
				}
				// The warning colours override the normal info colours set above, but the info
				// text is kept.
				if (Eipaikallaan)
				{
					KysInfo.ForeColor = Varit.VaaranPaikanTekstiVari();
					KysInfo.BackColor = Varit.VaaranPaikanTaustaVari();
				}
			}
			else
			{
				// For an empty slot the texts are cleared, but the Pelivarit colours set above
				// stay on the boxes.
				KysLisa.Text ="";
				KysLisa2.Text ="";
			    KysInfo.Text ="";
			}
		}
        private void LWmenu1_SelectedValueChanged(Object sender, System.EventArgs e)
        {
            if (Tasa5.Checked)
            {
                Koksu.Tasa5.Kentta1.LW = (Player)LWmenu1.SelectedItem;
            }
            else if (Tasa4.Checked)
            {
                Koksu.Tasa4.Kentta1.LW = (Player)LWmenu1.SelectedItem;
            }
            else if (Tasa3.Checked)
            {
                Koksu.Tasa3.Kentta1.LW = (Player)LWmenu1.SelectedItem;
            }
            else if (Ylivoima5.Checked)
            {
                Koksu.Ylivoima5.Kentta1.LW = (Player)LWmenu1.SelectedItem;
            }
            else if (Ylivoima4.Checked)
            {
                Koksu.Ylivoima4.Kentta1.LW = (Player)LWmenu1.SelectedItem;
            }
            else if (Alivoima4.Checked)
            {
                Koksu.Alivoima4.Kentta1.LW = (Player)LWmenu1.SelectedItem;
            }
            else if (Alivoima3.Checked)
            {
                Koksu.Alivoima3.Kentta1.LW = (Player)LWmenu1.SelectedItem;
            }
            // Menumuutokset runs after the lineup write and only changes the display, using the
            // slot's own play-time, change-time and info boxes and the left-wing position test.
            Menumuutokset(LWmenu1, LWlisa1,LWlisa1b, LWinfo1, Paikka.Hyokkaajat);
        }
	}
}
