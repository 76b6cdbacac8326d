using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Yleisfunktiot;

namespace Peli
{
	public partial class Peli
	{
		/// <summary>
		/// Uusi ottelu (Alkuvalikko). siirtoK ja siirtoV otetaan vastaan kutsujan vuoksi; mikään
		/// pelin osa ei lue niitä.
		/// </summary>
		public Peli(int vuosi, Joukkue jL, Joukkue jV, Kokoonpanot kKoti, Kokoonpanot kVieras, int kierros, int osaottelu, int[] siirtoK, int[] siirtoV, Pelityyppi tyyppi)
		{
			InitializeComponent();
			Perusasetukset(kKoti, kVieras);
			T = UusiTallennus(vuosi, jL, jV, kierros, osaottelu, tyyppi);
			GHmenu.Items.Add(T.GH);
			GHmenu.SelectedIndex = 0;
			GVmenu.Items.Add(T.GV);
			GVmenu.SelectedIndex = 0;

			AlkuMaaritelmat();
			Alkumaaritelmat2();

			KentallisetH.TaktiikkaMenu.SelectedIndex = 0;
			KentallisetV.TaktiikkaMenu.SelectedIndex = 0;
			EraBox.Text = T.Era.ToString();
			T.PelinNopeus = (int)PelinNopeus.Value;
			T.IkkunanViive = (int)IkkunanViive.Value;
			GMkooditext = Koodi(T.GMkoodi);
			Directory.CreateDirectory(Path.GetDirectoryName(Tiedostonimi));
			// Ensimmäinen aloitus: kentällisvaihdot sallittu ennen ensimmäistä heittoa.
			TilaOnAloitus();
			Nappi.Focus();
		}

		/// <summary>
		/// Tallennetun ottelun jatkaminen (Alkuvalikko, *.bin).
		/// </summary>
		public Peli(TallennusTiedosto a, Kokoonpanot H, Kokoonpanot V)
		{
			InitializeComponent();
			Perusasetukset(H, V);
			T = a;
			PalautaNaytto();

			AlkuMaaritelmat();
			Alkumaaritelmat2();

			int taktiikka = (int)T.TaktiikkaHpending;
			if (taktiikka >= 0 && taktiikka < KentallisetH.TaktiikkaMenu.Items.Count)
				KentallisetH.TaktiikkaMenu.SelectedIndex = taktiikka;
			taktiikka = (int)T.TaktiikkaVpending;
			if (taktiikka >= 0 && taktiikka < KentallisetV.TaktiikkaMenu.Items.Count)
				KentallisetV.TaktiikkaMenu.SelectedIndex = taktiikka;
			bool aloitus = T.Tila == Pelintila.Ennen;
			Nappi_Tallenna.Enabled = aloitus;
			KetjukutsuH.Enabled = aloitus;
			KetjukutsuV.Enabled = aloitus;
			KetjuNappiVarit();
			// AlkuMaaritelmat palauttaa aikaruutujen värit taustaväriin; ajat ja värit uudelleen.
			AjatLisaRuutuihin();
			if (!aloitus)
				NaytaKiekollinen();
			GMkooditext = Koodi(T.GMkoodi);
			Directory.CreateDirectory(Path.GetDirectoryName(Tiedostonimi));
			Selostusloppuun();
			Nappi.Focus();
		}

		/// <summary>
		/// Molempien konstruktorien yhteinen alku: kokoonpanot, värit, kansio ja kentällisikkunat.
		/// </summary>
		private void Perusasetukset(Kokoonpanot H, Kokoonpanot V)
		{
			KokoonpanoH = H;
			KokoonpanoV = V;
			TaustaVari = Color.White;
			LisaVarit = false;
			path = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
			// AlkuMaaritelmat luo fontin uudelleen; tämä on käytössä jo sitä ennen (AjatLisaRuutuihin).
			InfoFontti = new Font("Verdana", 9.0f, FontStyle.Regular);
			KentallisetH = new Kentalliset(KokoonpanoH);
			KentallisetV = new Kentalliset(KokoonpanoV);
		}

		/// <summary>
		/// Uuden ottelun tallennustiedosto. TallennusTiedosto on luotuna avausaloituksen tilassa
		/// (kello 50 ruutua, 5 vs 5, tyhjät kentälliset ja rangaistuspinot, koodit); tässä tulevat
		/// joukkueet, pelaajat, maalivahdit, jatkoaika ja ottelun tilaston tunnisteet.
		/// </summary>
		private TallennusTiedosto UusiTallennus(int vuosi, Joukkue jL, Joukkue jV, int kierros, int osaottelu, Pelityyppi tyyppi)
		{
			TallennusTiedosto t = new TallennusTiedosto();
			t.KotiJoukkue = jL;
			t.VierasJoukkue = jV;
			t.Pelintyyppi = tyyppi;
			// Pudotuspeleissä jatketaan täysin erin maaliin asti, muuten yksi lyhyt jatkoerä.
			if (tyyppi == Pelityyppi.PlayOffs)
				t.JatkoAjanTyyppi = JatkoAikaTyyppi.PelataanRunkosarjanSaannotMukaan;
			else
				t.JatkoAjanTyyppi = JatkoAikaTyyppi.PelataanErienMukaan;

			t.PelaajatH = new ArrayList(KokoonpanoH.Pelaajat);
			t.PelaajatV = new ArrayList(KokoonpanoV.Pelaajat);
			t.MaalivahditH = Maalivahdit(KokoonpanoH);
			t.MaalivahditV = Maalivahdit(KokoonpanoV);
			t.GH = KokoonpanoH.AloittavaMaalivahti;
			t.GV = KokoonpanoV.AloittavaMaalivahti;
			t.GH.Tilasto.Kentalla = true;
			t.GV.Tilasto.Kentalla = true;
			t.KokoonpanotH = Tiedostofunktiot.KokoonpanotToTallennuskokoonpanot(KokoonpanoH);
			t.KokoonpanotV = Tiedostofunktiot.KokoonpanotToTallennuskokoonpanot(KokoonpanoV);

			// Ottelun tilasto. Joukkueiden tilastot viittaavat pelaajien omiin tilasto-olioihin.
			t.Tilasto.Kausi = vuosi;
			t.Tilasto.Kierros = kierros;
			t.Tilasto.Osaottelu = osaottelu;
			t.Tilasto.Pelintyyppi = tyyppi;
			t.Tilasto.Kotijoukkue = jL;
			t.Tilasto.Vierasjoukkue = jV;
			OttelunTilastot(t.Tilasto.JoukkueenPeliTilastoH, t.PelaajatH, KokoonpanoH, jL, jV, true, kierros, osaottelu);
			OttelunTilastot(t.Tilasto.JoukkueenPeliTilastoV, t.PelaajatV, KokoonpanoV, jV, jL, false, kierros, osaottelu);
			return t;
		}

		private static ArrayList Maalivahdit(Kokoonpanot k)
		{
			ArrayList lista = new ArrayList();
			lista.Add(k.AloittavaMaalivahti);
			if (k.VaraMaalivahti != null)
				lista.Add(k.VaraMaalivahti);
			if (k.KolmasMaalivahti != null)
				lista.Add(k.KolmasMaalivahti);
			return lista;
		}

		/// <summary>
		/// Merkitsee joukkueen ja sen pelaajien ottelutilastoihin ottelun tunnisteet ja kokoaa
		/// pelaajien ja maalivahtien tilastot joukkueen tilastoon.
		/// </summary>
		private static void OttelunTilastot(JoukkueenPeliTilasto jt, ArrayList pelaajat, Kokoonpanot k, Joukkue oma, Joukkue vastustaja, bool koti, int kierros, int osaottelu)
		{
			jt.TamaJoukkue = oma;
			jt.Vastustaja = vastustaja;
			jt.Koti = koti;
			jt.Kierros = kierros;
			jt.Osaottelu = osaottelu;
			jt.GP = 1;
			jt.PelaajienTilastot = new ArrayList();
			for (int i = 0; i < pelaajat.Count; i++)
			{
				Player p = (Player)pelaajat[i];
				p.Tilasto.FirstName = p.FirstName;
				p.Tilasto.LastName = p.LastName;
				p.Tilasto.Joukkueessa = oma;
				p.Tilasto.Vastustaja = vastustaja;
				p.Tilasto.Koti = koti;
				p.Tilasto.Kierros = kierros;
				p.Tilasto.Osaottelu = osaottelu;
				p.Tilasto.GP = 1;
				jt.PelaajienTilastot.Add(p.Tilasto);
			}
			jt.AloittavanMokenTilasto = MaalivahdinTilasto(k.AloittavaMaalivahti, oma, vastustaja, koti, kierros, osaottelu);
			if (k.VaraMaalivahti != null)
				jt.VaraMokenTilasto = MaalivahdinTilasto(k.VaraMaalivahti, oma, vastustaja, koti, kierros, osaottelu);
			if (k.KolmasMaalivahti != null)
				jt.KolmannenMokenTilasto = MaalivahdinTilasto(k.KolmasMaalivahti, oma, vastustaja, koti, kierros, osaottelu);
		}

		private static MaalivahdinPeliTilasto MaalivahdinTilasto(Goalie g, Joukkue oma, Joukkue vastustaja, bool koti, int kierros, int osaottelu)
		{
			g.Tilasto.FirstName = g.FirstName;
			g.Tilasto.LastName = g.LastName;
			g.Tilasto.Joukkueessa = oma;
			g.Tilasto.Vastustaja = vastustaja;
			g.Tilasto.Koti = koti;
			g.Tilasto.Kierros = kierros;
			g.Tilasto.Osaottelu = osaottelu;
			g.Tilasto.GP = 1;
			return g.Tilasto;
		}

		/// <summary>
		/// Tallennetun ottelun näyttö ennen AlkuMaaritelmat-kutsua (tapahtumat eivät vielä ole
		/// kytkettyinä): kentälliset, pelaajamäärät, rangaistukset, selostus ja tulostaulu.
		/// </summary>
		private void PalautaNaytto()
		{
			PalautaValikko(LWHmenu, T.LWH);
			PalautaValikko(CHmenu, T.CH);
			PalautaValikko(RWHmenu, T.RWH);
			PalautaValikko(LDHmenu, T.LDH);
			PalautaValikko(RDHmenu, T.RDH);
			PalautaValikko(LWVmenu, T.LWV);
			PalautaValikko(CVmenu, T.CV);
			PalautaValikko(RWVmenu, T.RWV);
			PalautaValikko(LDVmenu, T.LDV);
			PalautaValikko(RDVmenu, T.RDV);
			if (T.KuudesH && OnPelaaja(T.SixthH))
				PalautaValikko(GHmenu, T.SixthH);
			else
			{
				GHmenu.Items.Add(T.GH);
				GHmenu.SelectedIndex = 0;
			}
			if (T.KuudesV && OnPelaaja(T.SixthV))
				PalautaValikko(GVmenu, T.SixthV);
			else
			{
				GVmenu.Items.Add(T.GV);
				GVmenu.SelectedIndex = 0;
			}

			// Pelaajamäärät ilman MuutaPlkmH/V:n pakotettua katkoa
			KentallisetH.MuutaPelaajienLKM(T.PlkmH);
			KentallisetV.MuutaPelaajienLKM(T.PlkmV);
			if (T.PlkmH == 4)
				MenunPoistoTaiPalautus(Paikka.C, true, false);
			else if (T.PlkmH == 3)
			{
				MenunPoistoTaiPalautus(Paikka.LW, true, false);
				MenunPoistoTaiPalautus(Paikka.RW, true, false);
			}
			if (T.PlkmV == 4)
				MenunPoistoTaiPalautus(Paikka.C, false, false);
			else if (T.PlkmV == 3)
			{
				MenunPoistoTaiPalautus(Paikka.LW, false, false);
				MenunPoistoTaiPalautus(Paikka.RW, false, false);
			}

			// Rangaistuslistat pidetään samassa järjestyksessä kuin T:n kopiot
			for (int i = 0; i < T.PenaBoxItemsH.Count; i++)
				PenaBoxH.Items.Add(T.PenaBoxItemsH[i]);
			for (int i = 0; i < T.PenaAjatItemsH.Count; i++)
				PenaAikaH.Items.Add(T.PenaAjatItemsH[i]);
			for (int i = 0; i < T.PenaBoxItemsV.Count; i++)
				PenaBoxV.Items.Add(T.PenaBoxItemsV[i]);
			for (int i = 0; i < T.PenaAjatItemsV.Count; i++)
				PenaAikaV.Items.Add(T.PenaAjatItemsV[i]);

			// Kentällisikkunoiden valinnat ja laskurit
			PalautaKentalliset(KentallisetH, T.KentallisetHLW, T.KentallisetHC, T.KentallisetHRW, T.KentallisetHLD, T.KentallisetHRD, T.KentallisetHSixth, T.KuudesH, T.GH, T.MokkeOnUlkonaH, T.PlkmH, T.MaalitH, T.MaalitV);
			PalautaKentalliset(KentallisetV, T.KentallisetVLW, T.KentallisetVC, T.KentallisetVRW, T.KentallisetVLD, T.KentallisetVRD, T.KentallisetVSixth, T.KuudesV, T.GV, T.MokkeOnUlkonaV, T.PlkmV, T.MaalitV, T.MaalitH);

			// Viivästetyn rangaistuksen ajaksi pois otettu maalivahti
			GVvaara.Checked = T.DelayedPenaOnTulossa && T.PenanSaavanJoukkueOnKoti && !T.DelayedinTapauksessaOlikoMokkeJoPoissa && T.KuudesV;
			GHvaara.Checked = T.DelayedPenaOnTulossa && !T.PenanSaavanJoukkueOnKoti && !T.DelayedinTapauksessaOlikoMokkeJoPoissa && T.KuudesH;

			if (T.PelinNopeus >= PelinNopeus.Minimum && T.PelinNopeus <= PelinNopeus.Maximum)
				PelinNopeus.Value = T.PelinNopeus;
			if (T.IkkunanViive >= IkkunanViive.Minimum && T.IkkunanViive <= IkkunanViive.Maximum)
				IkkunanViive.Value = T.IkkunanViive;

			// Jatketaan aina askel kerrallaan
			T.Pausentila = PausenTila.ONGOING;
			Nappi.Text = T.Odotus ? "OK" : "Heitä";

			Selostus.Text = T.SelostusTeksti;
			EraBox.Text = T.Era.ToString();
			Maalit.Text = T.MaalitH + "-" + T.MaalitV;
			Vedot.Text = T.VedotH + "-" + T.VedotV;
			Vaarat.Text = T.VaaratH + "-" + T.VaaratV;
			if (T.sin > 0)
			{
				Sininen.Text = T.sin.ToString();
				Valkoinen1.Text = T.val1.ToString();
				Valkoinen2.Text = T.val2.ToString();
				Punainen.Text = T.pun.ToString();
			}
		}

		private static void PalautaValikko(ComboBox menu, Player pelaaja)
		{
			menu.Items.Clear();
			if (OnPelaaja(pelaaja))
			{
				menu.Items.Add(pelaaja);
				menu.SelectedIndex = 0;
			}
		}

		private static void PalautaKentalliset(Kentalliset k, Player lw, Player c, Player rw, Player ld, Player rd, Player sixth, bool kuudes, Goalie g, bool varaMokke, int plkm, int omat, int toisen)
		{
			if (lw != null) k.LW = lw;
			if (c != null) k.C = c;
			if (rw != null) k.RW = rw;
			if (ld != null) k.LD = ld;
			if (rd != null) k.RD = rd;
			if (sixth != null) k.Sixth = sixth;
			k.Kuudes = kuudes;
			k.G = g;
			k.Gmenu.Items.Clear();
			k.Gmenu.Items.Add(g);
			k.Gmenu.SelectedIndex = 0;
			k.VaraMokkeOn = varaMokke;
			k.PLKM = plkm;
			k.MaalitItsella = omat;
			k.MaalitToisella = toisen;
		}

		private static string Koodi(int[] koodi)
		{
			if (koodi == null || koodi.Length < 3)
				return "";
			return koodi[0] + "-" + koodi[1] + "(" + koodi[2] + ")";
		}

		private static bool OnPelaaja(Player p)
		{
			return p != null && !string.IsNullOrEmpty(p.FirstName);
		}

		/// <summary>
		/// Kentällisten paikat järjestyksessä 0 LW, 1 C, 2 RW, 3 LD, 4 RD, 5 kuudes. Paikan muut
		/// nimet (Left, DefLeft ...) ovat samoja arvoja (Enums.cs).
		/// </summary>
		private static readonly Paikka[] Kentallispaikat = { Paikka.LW, Paikka.C, Paikka.RW, Paikka.LD, Paikka.RD, Paikka.Sixth };

		/// <summary>Paikan järjestysnumero kentällisissä, -1 muu (maalivahti tai ei ketään).</summary>
		private static int PaikanIndeksi(Paikka p)
		{
			return Array.IndexOf(Kentallispaikat, p);
		}

		private Player[] KentallaOlevat(bool koti)
		{
			if (koti)
				return new Player[] { T.LWH, T.CH, T.RWH, T.LDH, T.RDH, T.SixthH };
			return new Player[] { T.LWV, T.CV, T.RWV, T.LDV, T.RDV, T.SixthV };
		}

		private ComboBox[] Valikot(bool koti)
		{
			if (koti)
				return new ComboBox[] { LWHmenu, CHmenu, RWHmenu, LDHmenu, RDHmenu, GHmenu };
			return new ComboBox[] { LWVmenu, CVmenu, RWVmenu, LDVmenu, RDVmenu, GVmenu };
		}

		/// <summary>
		/// Onko paikka jäällä joukkueen nykyisellä pelaajamäärällä: kolmella ei laitureita,
		/// neljällä ei keskushyökkääjää, kuudes vain kun maalivahti on pois.
		/// </summary>
		private bool PaikkaKaytossa(int i, bool koti)
		{
			int plkm = koti ? T.PlkmH : T.PlkmV;
			bool kuudes = koti ? T.KuudesH : T.KuudesV;
			if (plkm == 3 && (i == 0 || i == 2))
				return false;
			if (plkm == 4 && i == 1)
				return false;
			if (i == 5 && !kuudes)
				return false;
			return i >= 0;
		}

		/// <summary>
		/// Kiekko siirtyy joukkueen (koti) pelaajalle paikassa p: asettaa T.Kiekollinen,
		/// T.KiekollisenPaikka ja T.KieJouKoti (viivästetyssä rangaistuksessa kiekko siirtyy
		/// toiselle joukkueelle, Peli.Eteneminen.cs), korostaa pelaajan valikon ja näyttää hänen
		/// korttinsa. Paikka, jota
		/// nykyisellä pelaajamäärällä ei ole, siirtyy lähimpään käytössä olevaan (laitahyökkääjä
		/// keskelle, keskushyökkääjä oikealle laidalle). Maalivahdin paikalla vain korostetaan
		/// maalivahti.
		/// </summary>
		private void PelaajanVaihto(Paikka p, bool koti)
		{
			int i = PaikanIndeksi(p);
			Taustavarinollaus();
			if (i < 0)
			{
				T.KiekollisenPaikka = Paikka.Goalie;
				Korosta(koti ? GHmenu : GVmenu);
				return;
			}
			Player[] pelaajat = KentallaOlevat(koti);
			int[] jarjestys = { i, i == 0 || i == 2 ? 1 : 2, 1, 2, 0, 3, 4 };
			for (int j = 0; j < jarjestys.Length; j++)
			{
				if (PaikkaKaytossa(jarjestys[j], koti) && OnPelaaja(pelaajat[jarjestys[j]]))
				{
					i = jarjestys[j];
					break;
				}
			}
			T.KieJouKoti = koti;
			T.Kiekollinen = pelaajat[i];
			T.KiekollisenPaikka = Kentallispaikat[i];
			Korosta(Valikot(koti)[i]);
			if (OnPelaaja(T.Kiekollinen))
				Korttimuutos(T.Kiekollinen);
		}

		/// <summary>
		/// Joukkueen (koti) jäällä oleva pelaaja paikassa p. Maalivahdin paikka tai "ei ketään"
		/// (EiPeno) antaa tyhjän pelaajan.
		/// </summary>
		private Player Pelaajapaikasta(Paikka p, bool koti)
		{
			int i = PaikanIndeksi(p);
			if (i < 0)
				return new Player();
			return KentallaOlevat(koti)[i];
		}

		private static void Korosta(ComboBox menu)
		{
			menu.BackColor = Color.Black;
			menu.ForeColor = Color.White;
		}

		/// <summary>
		/// Palauttaa kaikkien kentällisvalikoiden värit (kiekollisen ja maalivahdin korostus pois).
		/// </summary>
		private void Taustavarinollaus()
		{
			ComboBox[] valikot = { LWHmenu, CHmenu, RWHmenu, LDHmenu, RDHmenu, GHmenu, LWVmenu, CVmenu, RWVmenu, LDVmenu, RDVmenu, GVmenu };
			for (int i = 0; i < valikot.Length; i++)
			{
				valikot[i].BackColor = SystemColors.Window;
				valikot[i].ForeColor = SystemColors.WindowText;
			}
		}

		/// <summary>
		/// Poistaa edelliset korostukset taulukoista ja kortista. Loukkaantumistaulukko piiloutuu;
		/// erikoisrangaistustaulukko piiloutuu, kun sitä ei heitetä.
		/// </summary>
		private void Variennollaus()
		{
			RichTextBox[] taulut = { Aloitustaulukko, Aloitus_yla, Aloitus_vasen, Injurytaulukko, Injurytaulukko_yla,
				Erikoispena, Erikoispena_yla, Erikoispena_vasen, Kortti_Ruudukko, Kortti_Ruudukko_yla, Kortti_Ruudukko_vasen,
				Kortti_OE, Kortti_OEotsikko };
			for (int i = 0; i < taulut.Length; i++)
			{
				RichTextBox t = taulut[i];
				t.Select(0, t.TextLength);
				t.SelectionColor = t.ForeColor;
				t.SelectionBackColor = t.BackColor;
				t.SelectionFont = t.Font;
				t.Select(0, 0);
			}
			Injurytaulukko.Visible = false;
			Injurytaulukko_yla.Visible = false;
			if (T.Tila != Pelintila.RoughingPenaltyMisconduct)
			{
				Erikoispena.Visible = false;
				Erikoispena_yla.Visible = false;
				Erikoispena_vasen.Visible = false;
			}
		}

		/// <summary>
		/// Näyttää kiekollisen (tai maalivahtiheitossa torjuvan maalivahdin) kortin ja korostaa
		/// hänen valikkonsa.
		/// </summary>
		private void NaytaKiekollinen()
		{
			Taustavarinollaus();
			// Torjuva maalivahti on puolustavan joukkueen; maalivahdin rangaistuksessa KieJouKoti
			// on jo käännetty rangaistun puolelle.
			bool maalivahti = T.Tila == Pelintila.Goalie1TierShot || T.Tila == Pelintila.Goalie2TierShot;
			bool mokenPena = T.Tila == Pelintila.Penalty && T.KiekollisenPaikka == Paikka.Goalie;
			if (maalivahti || mokenPena)
			{
				bool koti = maalivahti ? !T.KieJouKoti : T.KieJouKoti;
				Korosta(koti ? GHmenu : GVmenu);
				Goalie g = koti ? T.GH : T.GV;
				if (g != null && !string.IsNullOrEmpty(g.FirstName))
					Korttimuutos(g);
				return;
			}
			if (!OnPelaaja(T.Kiekollinen))
				return;
			Player[] pelaajat = KentallaOlevat(T.KieJouKoti);
			for (int i = 0; i < pelaajat.Length; i++)
			{
				if (pelaajat[i] == T.Kiekollinen)
					Korosta(Valikot(T.KieJouKoti)[i]);
			}
			Korttimuutos(T.Kiekollinen);
		}

		/// <summary>
		/// OK-painallus (T.Odotus): ei heittoa. Päivittää näytön ja näyttää seuraavaksi heittävän
		/// kortin (aloituksessa vain korostukset pois).
		/// </summary>
		private void Odotustilantapahtuma()
		{
			AjatLisaRuutuihin();
			if (T.Tila == Pelintila.Ennen)
				Taustavarinollaus();
			else
				NaytaKiekollinen();
			Selostusloppuun();
			Nappi.Focus();
		}

		/// <summary>
		/// Katkolla: rangaistuksensa kärsineet, katkoa odottaneet pelaajat pääsevät kentälle.
		/// </summary>
		private void PenaStackTyhjennys()
		{
			VapautaKatkolla(T.PenaStackOdottaaKatkoaH);
			VapautaKatkolla(T.PenaStackOdottaaKatkoaV);
		}

		private void VapautaKatkolla(ArrayList pino)
		{
			for (int i = 0; i < pino.Count; i++)
			{
				Player pelaaja = (Player)pino[i];
				pelaaja.Tilasto.Rangaistukset.Penantyyppi = Penaluokka.Ei;
				pelaaja.Tilasto.ConnectedPena = false;
				pelaaja.Tilasto.ConnectedPenaNro = 0;
				pelaaja.Tilasto.ConnectedSaaKulua = true;
				LisaaTeksti(Environment.NewLine + pelaaja.LastName + " pääsee kentälle" + Environment.NewLine);
			}
			pino.Clear();
		}

		/// <summary>
		/// Aikalisä (KetjujenVaihtoTarkistus): kumpikin joukkue saa yhden ottelua kohden.
		/// </summary>
		private void AikaLisa(bool koti)
		{
			Joukkue joukkue;
			if (koti)
			{
				T.AikaLisaOtettuH = true;
				joukkue = T.KotiJoukkue;
			}
			else
			{
				T.AikaLisaOtettuV = true;
				joukkue = T.VierasJoukkue;
			}
			LisaaTeksti(Environment.NewLine + joukkue.KutsumaNimi() + ": aikalisä" + Environment.NewLine);
		}

		private void GHvaara_CheckedChanged(object sender, EventArgs e)
		{
			MaalivahtiPoisTaiTakaisin(true, GHvaara.Checked);
		}

		private void GVvaara_CheckedChanged(object sender, EventArgs e)
		{
			MaalivahtiPoisTaiTakaisin(false, GVvaara.Checked);
		}

		/// <summary>
		/// Viivästetty rangaistus: maalivahti pois ja kuudes kenttäpelaaja jäälle (pois = true),
		/// tai kuudes pois ja maalivahti takaisin (kuten Kentallistenvaihto tekee).
		/// </summary>
		private void MaalivahtiPoisTaiTakaisin(bool koti, bool pois)
		{
			bool kuudes = koti ? T.KuudesH : T.KuudesV;
			Goalie g = koti ? T.GH : T.GV;
			if (pois && !kuudes)
			{
				Player p = KuudesPelaaja(koti);
				if (p == null)
					return;
				g.Tilasto.Kentalla = false;
				PelaajaKentalle(p, Paikka.Sixth, koti);
			}
			else if (!pois && kuudes)
			{
				ComboBox menu = koti ? GHmenu : GVmenu;
				TextBox info = koti ? GHinfo : GVinfo;
				TextBox lisa = koti ? GHlisa : GVlisa;
				TextBox lisa2 = koti ? GHlisa2 : GVlisa2;
				PelaajaKentalta(koti ? T.SixthH : T.SixthV, Paikka.Sixth, koti);
				menu.Items.Clear();
				menu.Items.Add(g);
				menu.SelectedIndex = 0;
				info.Text = g.IRPC;
				info.BackColor = TaustaVari;
				info.ForeColor = Color.Black;
				lisa.BackColor = TaustaVari;
				lisa.ForeColor = Color.Black;
				lisa2.BackColor = TaustaVari;
				lisa2.ForeColor = Color.Black;
				lisa.Text = "";
				lisa2.Text = "";
				g.Tilasto.Kentalla = true;
			}
			AjatLisaRuutuihin();
		}

		/// <summary>
		/// Kuudes kenttäpelaaja: kentällisikkunan valinta tai kokoonpanon kuudes pelaaja, muuten
		/// ensimmäinen vaihdossa oleva terve ja rangaistukseton hyökkääjä (tai muu pelaaja).
		/// </summary>
		private Player KuudesPelaaja(bool koti)
		{
			Kentalliset k = koti ? KentallisetH : KentallisetV;
			Kokoonpanot koksu = koti ? KokoonpanoH : KokoonpanoV;
			Player[] valitut = { k.Sixth, koksu.KuudesPelaaja1, koksu.KuudesPelaaja2, koksu.KuudesPelaaja3 };
			for (int i = 0; i < valitut.Length; i++)
			{
				if (OnPelaaja(valitut[i]) && VoiTullaKentalle(valitut[i], koti))
					return valitut[i];
			}
			ArrayList pelaajat = koti ? T.PelaajatH : T.PelaajatV;
			Player muu = null;
			for (int i = 0; i < pelaajat.Count; i++)
			{
				Player p = (Player)pelaajat[i];
				if (!OnPelaaja(p) || !VoiTullaKentalle(p, koti))
					continue;
				if (p.LW() || p.C() || p.RW())
					return p;
				if (muu == null)
					muu = p;
			}
			return muu;
		}

		private bool VoiTullaKentalle(Player p, bool koti)
		{
			if (Array.IndexOf(KentallaOlevat(koti), p) >= 0)
				return false;
			return p.Tilasto.Rangaistukset.Penantyyppi == Penaluokka.Ei && p.Tilasto.Loukkaantumistyyppi == Loukkaantunut.Ei;
		}
	}
}
