using System;
using System.Collections;
using System.Runtime.Serialization;

namespace Yleisfunktiot
{
	/// <summary>
	/// The whole state of a match (Peli.T). Stored by BinaryFormatter as the mid-game save
	/// (*.bin) and, at the end, as the match statistics file (*.Tilasto).
	/// A new instance is a match at the opening faceoff: teams, rosters and Tilasto's
	/// identification are set by Peli.
	/// </summary>
	[Serializable]
	public class TallennusTiedosto
	{
		// Teams, type, rosters, line-ups
		public Joukkue KotiJoukkue = new Joukkue();
		public Joukkue VierasJoukkue = new Joukkue();
		public Pelityyppi Pelintyyppi;
		public JatkoAikaTyyppi JatkoAjanTyyppi = JatkoAikaTyyppi.PelataanErienMukaan;
		/// <summary>Player items of each team.</summary>
		public ArrayList PelaajatH = new ArrayList();
		public ArrayList PelaajatV = new ArrayList();
		/// <summary>Goalie items of each team.</summary>
		public ArrayList MaalivahditH = new ArrayList();
		public ArrayList MaalivahditV = new ArrayList();
		public Tallennuskokoonpanot KokoonpanotH = new Tallennuskokoonpanot();
		public Tallennuskokoonpanot KokoonpanotV = new Tallennuskokoonpanot();
		public PelinTilasto Tilasto = new PelinTilasto();

		// Players on the ice
		public Player LWH = new Player(), CH = new Player(), RWH = new Player(), LDH = new Player(), RDH = new Player(), SixthH = new Player();
		public Player LWV = new Player(), CV = new Player(), RWV = new Player(), LDV = new Player(), RDV = new Player(), SixthV = new Player();
		public Goalie GH = new Goalie();
		public Goalie GV = new Goalie();
		public bool KuudesH, KuudesV;
		public int PlkmH = 5, PlkmV = 5, PlkmHvanha = 5, PlkmVvanha = 5;
		/// <summary>The lines last chosen in the line-up dialogs (for resuming).</summary>
		public Player KentallisetHLW, KentallisetHC, KentallisetHRW, KentallisetHLD, KentallisetHRD, KentallisetHSixth;
		public Player KentallisetVLW, KentallisetVC, KentallisetVRW, KentallisetVLD, KentallisetVRD, KentallisetVSixth;
		public Taktiikka TaktiikkaH = Taktiikka.NORMAALI, TaktiikkaV = Taktiikka.NORMAALI;
		public Taktiikka TaktiikkaHpending = Taktiikka.NORMAALI, TaktiikkaVpending = Taktiikka.NORMAALI;

		// Puck
		public Player Kiekollinen = new Player();
		public Paikka KiekollisenPaikka = Paikka.EiMitaan;
		/// <summary>True when the home team has the puck.</summary>
		public bool KieJouKoti;
		public bool KiekollisenSaaVaihtaa = true;
		public bool KiekollinenOnVaihdettava;
		public Paikka VaihdettavanPaikka;
		public bool VaihdettavanJoukkueOnKoti;
		public bool OffZoneH, OffZoneV;
		public bool NVeto;
		public int YVsyotto;
		public Rebound Reboundindex = Rebound.Eka;
		public bool MokkeOnUlkonaH, MokkeOnUlkonaV;

		// Flow
		public Pelintila Tila = Pelintila.Ennen;
		public PausenTila Pausentila = PausenTila.ONGOING;
		public bool Odotus;
		public bool SaaEdeta;
		public bool PitaaPompauttaa;
		public bool AloitusUusiksi;
		public bool KotiJoukkueHaluaaVaihtaa, VierasJoukkueHaluaaVaihtaa;
		public bool AikaLisaOtettuH, AikaLisaOtettuV;
		public string Valitusteksti = "";
		public string SelostusTeksti = "";
		public int PelinNopeus = 1;
		public int IkkunanViive = 1;

		// Clock and score
		public int Era = 1;
		public int Eraruudut = 50;
		public int Kokonaisruudut;
		public Aika Kellonaika = new Aika(50, false);
		public int MaalitH, MaalitV, VedotH, VedotV, VaaratH, VaaratV;

		// Dice
		/// <summary>Not stored (Mono's Random is not serializable); a loaded match gets a new one.</summary>
		[NonSerialized]
		public Random Luku = new Random();
		/// <summary>{blue, white sum, red}.</summary>
		public int[] Noppakoodi = new int[3];
		public int sin, val1, val2, pun;
		public bool NoppienValintaOnKaytossa;
		/// <summary>Dice codes (blue, sum, red) for game misconduct, bench minor and penalty shot goal.</summary>
		public int[] GMkoodi = new int[] { 1, 3, 0 };
		public int[] BMkoodi = new int[] { 1, 4, 0 };
		public int[] PSkoodi = new int[] { 3, 6, 0 };
		/// <summary>Probabilities of a goal with no assist and with one assist.</summary>
		public double EiSyottojaTN = 0.1;
		public double YksiSyottoTN = 0.3;

		// Penalties
		public ArrayList PenaStackTavallisetH = new ArrayList(), PenaStackTavallisetV = new ArrayList();
		public ArrayList PenaStackAikaEiKuluH = new ArrayList(), PenaStackAikaEiKuluV = new ArrayList();
		public ArrayList PenaStackVastaKatkollaH = new ArrayList(), PenaStackVastaKatkollaV = new ArrayList();
		public ArrayList PenaStackOdottaaKatkoaH = new ArrayList(), PenaStackOdottaaKatkoaV = new ArrayList();
		public ArrayList PenaStackRetMinorViisiH = new ArrayList(), PenaStackRetMinorViisiV = new ArrayList();
		/// <summary>Copies of the penalty list boxes (items) of Peli.</summary>
		public ArrayList PenaBoxItemsH = new ArrayList(), PenaBoxItemsV = new ArrayList();
		public ArrayList PenaAjatItemsH = new ArrayList(), PenaAjatItemsV = new ArrayList();
		public bool DelayedPenaOnTulossa;
		public Penaluokka DelayedPenaLuokka;
		public bool DelayedinTapauksessaOlikoMokkeJoPoissa;
		public int DelayedinTapaukasessaMokenIndeksi;
		public Player Penansaava = new Player();
		public Paikka PenanSaavanPaikka;
		public bool PenanSaavanJoukkueOnKoti;
		public Paikka ExtraPenaArvontaPaikka;
		public bool KiekolliselleMisconduct;
		public bool JokuPenaLoppui;
		public bool BenchOnTulossaH, BenchOnTulossaV;
		public int BenchinRuudutH, BenchinRuudutV;
		public bool BenchTuleeNyt;

		// Injuries
		public LoukkaantumisTarkistusTila LoukkaantumisTila;
		public Paikka Loukkaantumistarkistuspaikka;

		public TallennusTiedosto()
		{
		}

		[OnDeserialized]
		private void Ladattu(StreamingContext context)
		{
			Luku = new Random();
		}
	}
}
