/*
 * Declares the enums for positions, penalty classes, penalty codes and states, play events, game
 * and pause states, game types, tactics, injuries and several roll results. Ten of the sixteen
 * enums give one value several names, so different spellings parse to the same number and compare
 * equal afterwards.
 */
using System;

namespace Yleisfunktiot
{
	// The files use several spellings for one meaning; those are aliases (same value).
	// Enum.ToString() picks one alias by a binary search over the sorted names, so the order of
	// Paikka and Taktiikka below is chosen to show LW C RW LD RD Sixth Goalie and the menu names.

	/// <summary>Pelipaikka kentällä.</summary>
	[Serializable]
	public enum Paikka
	{
		/// <summary>
		/// Only the first seven names set new numbers, 0 to 6; all later names are literal aliases
		/// of them, so renumbering a position means changing every alias line as well.
		/// </summary>
		Left = 0,
		Kentallinen = 1,
		RW = 2,
		DefLeft = 3,
		DefRight = 4,
		Sixth = 5,
		skumpin_jalkeen_mokin_jalkeen = 6,

		Forward_Left = 0, Lw = 0, LW = 0, VasenHyokkays = 0, Vasenhyökkääjä = 0,
		vasenHyokkaaja = 0, Hyokkaajat = 0, Etutorjunta = 0,
		C = 1, Forward_Center = 1, Keskus = 1, Keskushyökkääjä = 1, keskushyokkaaja = 1,
		Keskikentat = 1, Penalkkari = 1,
		Right = 2, Rw = 2, Forward_Right = 2, OikeaHyokkays = 2, Oikeahyökkääjä = 2,
		oikeaHyokkaaja = 2, Oikeat = 2, TakaTorjunta = 2,
		Defence_Left = 3, Ld = 3, LD = 3, vasenPakki = 3, Puolustaja = 3,
		Puolustajat = 3,
		Rd = 4, RD = 4, Defence_Right = 4, oikeaPakki = 4, Vartiopaikat = 4,
		Sixth_Forward = 5, ERIKOISUUS = 5,
		/// <summary>
		/// EiPeno and EiMitaan share 6 with the goalie names, so after parsing they cannot be told
		/// apart from G.
		/// </summary>
		G = 6, Mokki = 6, MP = 6, Goalie = 6,
		EiPeno = 6, EiMitaan = 6,
	}

	/// <summary>Rangaistuksen luokka (boksiaika ja tilasto). Kolme sanastoa: moottori, Peli.Rangaistus ja Peli.Taustatyo.</summary>
	[Serializable]
	public enum Penaluokka
	{
		/// <summary>
		/// Numbers 0 to 20 and 22 to 30 are distinct classes; nothing is named 21, so a cast from
		/// 21 has no name and prints as a number.
		/// </summary>
		Ei = 0,
		Minor = 1,
		DoubleMinor = 2,
		Major = 3,
		MajorAndMinor = 4,
		Misco = 5,
		MinorAndMisconduct = 6,
		DoubleMinorAndMisconduct = 7,
		MajorAndMisconduct = 8,
		MajorMinorAndMisconduct = 9,
		gm = 10,
		TenPlusGameMisconduct = 11,
		SlashingMajorToMatch = 12,
		MisconductPlusBench = 13,
		DMatch = 14,
		BMinorToThreeMajors = 15,
		DMisconductAndMatch = 16,
		Match = 17,
		MisconductAndMatch = 18,
		Disqualification = 19,
		SlashingBoth = 20,
		// Omia arvojaan (Peli.Arvonnat:n valinnat ja ulosajot)
		MatchpenaII = 22,
		MatchpenaIII = 23,
		Poisuljettu = 24,
		PoisuljettuII = 25,
		PoisuljettuIII = 26,
		Ylikiekko = 27,
		GrossMisconduct = 28,
		MajorShotToHead = 29,
		IIDN = 30,

		/// <summary>
		/// These aliases point at constants rather than literals, so renumbering a class carries
		/// its aliases along; for example, TwoPlus10 follows MinorAndMisconduct at 6.
		/// </summary>
		noPEN = Ei, ei = Ei, eiMikaan = Ei, EiPenaa = Ei, b = Ei, Delay = Ei,
		minor = Minor, firstMinor = Minor, TwoMinutes = Minor, Pieni = Minor, Kaksi = Minor,
		Tönäisy = Minor, Benchminor = Minor, Minut2 = Minor,
		double_minor = DoubleMinor, doubleMinor = DoubleMinor, TwoPlus2 = DoubleMinor,
		Keskipena = DoubleMinor, KakkosTaMajorJatkuu = DoubleMinor,
		major = Major, firstMajor = Major, FiveMinutes = Major, Kooperointi = Major,
		major_minor = MajorAndMinor, fightFirst = MajorAndMinor, FivePlus2 = MajorAndMinor,
		MajorJatkuu = MajorAndMinor, MinorMajor = MajorAndMinor,
		DoubleMajor = Misco, misconduct = Misco, TenMinutees = Misco, Misconduct = Misco,
		doubleMinorPlusFirstMinor = MinorAndMisconduct, TwoPlus10 = MinorAndMisconduct,
		TönäisyMINORfollowingMISCO = MinorAndMisconduct, Minut2MisconduCt = MinorAndMisconduct,
		doubleMinorPlusMisconduct = DoubleMinorAndMisconduct, TwoPlus2Plus10 = DoubleMinorAndMisconduct,
		HeittoMINORfollowingMISCO = DoubleMinorAndMisconduct, MajorMisconduct = DoubleMinorAndMisconduct,
		misconductAndFirstMajor = MajorAndMisconduct, FivePlus10 = MajorAndMisconduct,
		KoopMINORfollowingMISCO = MajorAndMisconduct, MinorMisconduct = MajorAndMisconduct,
		fightThird = MajorMinorAndMisconduct, FivePlus2Plus10 = MajorMinorAndMisconduct,
		SoutaMINORfollowingMISCO = MajorMinorAndMisconduct, MinorMajorMisconduct = MajorMinorAndMisconduct,
		gameMisconduct = gm, GameMisconduct = gm, Jatkoaika = gm,
		gameMisconductPlusDoubleMinor = TenPlusGameMisconduct, TenMinutesPlusMF = TenPlusGameMisconduct,
		major_video_review = SlashingMajorToMatch, gameMisconductPlusFirstMajor = SlashingMajorToMatch,
		FivePlusMF = SlashingMajorToMatch, KoopMAJORonly = SlashingMajorToMatch,
		FivePlusMF2 = MisconductPlusBench,
		major_minor_video_review = DMatch, fightSecond = DMatch, FivePlus2PlusMF = DMatch, SoutaMAJORonly = DMatch,
		misconductPlus2FirstMajor = BMinorToThreeMajors, FivePlus10PlusMF = BMinorToThreeMajors,
		KoopMAJORminorfollowingMISCO = BMinorToThreeMajors,
		fightFourth = DMisconductAndMatch, FivePlus2Plus10PlusMF = DMisconductAndMatch,
		SoutaMAJORminorfollowingMISCO = DMisconductAndMatch,
		fightPEN = Match, MatchPenalty = Match, Matchpena = Match,
		misconductPlusPEN = MisconductAndMatch, TenMinutesPlusMP = MisconductAndMatch,
		fightNonPugilist = Disqualification, FivePlusMP = Disqualification,
		fightNonPugilistMisconducts = SlashingBoth, FivePlus10PlusMP = SlashingBoth,
	}

	/// <summary>Miten rangaistu pelaaja menee boksiin (Peli.Rangaistus).</summary>
	[Serializable]
	public enum PenanTila
	{
		/// <summary>
		/// There are four states, 0 to 3; vastaKatkolla (1) and Rangaistuna (3) have their own
		/// aliases, and RetMinor (2) has none.
		/// </summary>
		tavallinen = 0,
		vastaKatkolla = 1,
		RetMinor = 2,
		Rangaistuna = 3,

		SaaPenan = tavallinen, Ei = tavallinen, Toimii = tavallinen, Odottaa = tavallinen,
		PenaisEts = vastaKatkolla, Rikkojalla = vastaKatkolla, SaaOdottaaKatkoa = vastaKatkolla,
		Ulosajo = Rangaistuna,
	}

	/// <summary>Korttiin merkitty rangaistuskoodi (Penakoodit).</summary>
	[Serializable]
	public enum Pena
	{
		/// <summary>
		/// Numbered implicitly from 0, so inserting a member shifts every later code; ExtraPena is
		/// 11 and FightingMischief is 19, and the alias lines below name their targets so they keep
		/// up.
		/// </summary>
		Ei = 0,
		Minor,
		DMinor,
		Retaliation,
		MinorDelay,
		Roughing,
		MischiefMinor,
		SlashingMinor,
		TripMinor,
		HookMinor,
		MajorMisconduct,
		// Lisärangaistustaulukko
		ExtraPena,
		ExtraPena2min,
		MajorMatch,
		MischiefDouble,
		MischiefMajor,
		MischiefFighting,
		FightingMinor,
		FightingMajor,
		FightingMischief,

		// Arvot.cs:n nimet
		Maila_katkennut = MinorDelay,
		Työntö = Roughing,
		Lyönti = SlashingMinor,
		Pukkikadotus = TripMinor,
		Repäisy = HookMinor,
	}

	/// <summary>Hyökkäys- ja vetoheiton tulos.</summary>
	[Serializable]
	public enum Pelitapahtuma
	{
		/// <summary>
		/// Breakaway is 0 through Goal at 9, then Ei at 10; the aliases all have explicit targets,
		/// so they do not continue the count.
		/// </summary>
		Breakaway = 0,
		HalfBreaker,
		SecondTierShooting,
		Rebound,
		Provoking,
		Injury,
		Icing,
		NeutralZone,
		Shot,
		Goal,
		// ei tapahdu mitään: seuraava painallus heittää uudestaan
		Ei,

		// Arvot.cs:n nimet
		Onpaast = Breakaway,
		Plusmaalipassi = HalfBreaker,
		Maali = SecondTierShooting,
		Syöttö = Provoking,
		Kiekonmenetys = Injury,
		PukOTK = Icing,
		RepOTK = NeutralZone,
		Sakkohyökkäys = Shot,
	}

	/// <summary>Ottelun tila (Eteneminen).</summary>
	[Serializable]
	public enum Pelintila
	{
		/// <summary>
		/// Implicit values run 0 to 16 with GAMEFINISHED at 16; Peliohi and PeliOhi differ only in
		/// case and are both 15.
		/// </summary>
		StartingCheck_2 = 0,
		StartingCheck_1,
		OffensiveZone,
		SecondTierShooting,
		Goalie2TierShot,
		Goalie1TierShot,
		FaceoffRoll,
		EdgingSlide,
		Shooting,
		Delay,
		BreakAway,
		Penalty,
		PunainenDelay,
		RoughingPenaltyMisconduct,
		PausenJalkeen,
		PeliOhi,
		GAMEFINISHED,

		/// <summary>
		/// Four names, STOPPEDPERIODEND among them, parse to 0, the same state as StartingCheck_2.
		/// </summary>
		Ennen = StartingCheck_2, Aloitus = StartingCheck_2, TavallinenAlkutilanne = StartingCheck_2,
		STOPPEDPERIODEND = StartingCheck_2,
		Peli = OffensiveZone,
		Peliohi = PeliOhi,
		Lopputilasto = GAMEFINISHED,
	}

	/// <summary>PAUSED on automaattinen eteneminen, ONGOING askel kerrallaan.</summary>
	[Serializable]
	public enum PausenTila
	{
		/// <summary>
		/// ONGOING is 0 and so the default of an unset field; all four aliases mean PAUSED.
		/// </summary>
		ONGOING = 0,
		PAUSED = 1,

		Paalla = PAUSED, Aktiivinen = PAUSED, Hompantamassa = PAUSED,
		Lomakkeessaumassansaaettatuliikajoludis = PAUSED,
	}

	[Serializable]
	public enum Pelityyppi
	{
		/// <summary>
		/// Values run 0 to 12 in declaration order; Jatkoaika here is Turnaus at 11, while
		/// Penaluokka.Jatkoaika is 10, so the same name parses differently per type.
		/// </summary>
		Runkosarja = 0,
		PlayOffs,
		AllStar,
		SuperCUP,
		NELOS,
		LIGACUP,
		Harjoitus,
		HARJOITUS_VIERAS,
		Draft,
		Vanhat,
		DC,
		Turnaus,
		Jatkettavefinaali,

		RUNKOSARJA = Runkosarja,
		Playoffs = PlayOffs, playoffs = PlayOffs, PLAYOFF = PlayOffs, PlayOffottelu = PlayOffs,
		AS = AllStar, AllStars = AllStar, ALLSTAR = AllStar,
		SUPERCUP = SuperCUP,
		FinalCUP = NELOS,
		Loppuottelu = LIGACUP,
		HARJOITUS_KOTI = Harjoitus,
		Manageri = HARJOITUS_VIERAS,
		// Kolmen maalivahdin ottelu
		PeliSMVY = Turnaus, Jatkoaika = Turnaus,
	}

	/// <summary>Taktiikkavalikon järjestys (Peli.cs), luetaan (Taktiikka)SelectedIndex.</summary>
	[Serializable]
	public enum Taktiikka
	{
		/// <summary>
		/// The menu index is cast straight to this type, so the values must keep menu order 0 to 3;
		/// index 2 reads as Kurma, alias Lyöntitaktiikka.
		/// </summary>
		Normaali = 0, Rehti = 0, NORMAALI = 0, Antama = 0,
		Varma = 1, Lähetysssyöttötaktiikka = 1, KEILARYHMÄ = 1,
		Kurma = 2, Lyöntitaktiikka = 2, ENSEMSIJA = 2,
		Puolustava = 3, YHTEENLÄIESTY = 3, Pitkä_ulosajo = 3,
	}

	[Serializable]
	public enum Loukkaantunut
	{
		Ei = 0,
		Erasta = 1,
		Pelista = 2,

		/// <summary>
		/// Lowercase ei and Yksiosainen are aliases of Ei at 0; Tolppa and Poissa stand for 1 and
		/// 2.
		/// </summary>
		ei = Ei, Yksiosainen = Ei,
		Tolppa = Erasta,
		Poissa = Pelista,
	}

	[Serializable]
	public enum Loukkaantumistulos
	{
		/// <summary>
		/// Implicit values run 0 to 5, with Ei at 0 being the default of an unset field.
		/// </summary>
		Ei = 0,
		TuplaVahennys,
		Rusaus,
		Katkaisu,
		Erapoissa,
		Pelipoissa,
	}

	[Serializable]
	public enum LoukkaantumisTarkistusTila
	{
		SaaVaihtaa = 0,
		AlottaaKolmenTahden,
		EpaonnistuneetRusaukset,
	}

	[Serializable]
	public enum Maalivahtikooditulos
	{
		/// <summary>
		/// Seven results are numbered 0 to 6 in declaration order.
		/// </summary>
		Neutralzone_1 = 0,
		Goal_1,
		Faceoff_1,
		Breakaway_1,
		Penalty_1,
		EndPath_1,
		FreezenSlot_1,
	}

	[Serializable]
	public enum Rebound
	{
		Eka = 0,
		Kaksi,
		Kolme,
	}

	[Serializable]
	public enum Siivous
	{
		/// <summary>
		/// Jaatyy is 0, so an unset Siivous reads as a frozen puck; Clearing assigns one of the
		/// three in every branch.
		/// </summary>
		Jaatyy = 0,
		Onnistuu,
		Veto,
	}

	[Serializable]
	public enum JatkoAikaTyyppi
	{
		/// <summary>
		/// EiJatkoAikaa at 0 is the default when no overtime type is set.
		/// </summary>
		EiJatkoAikaa = 0,
		PelataanErienMukaan,
		PelataanRunkosarjanSaannotMukaan,
	}
}
