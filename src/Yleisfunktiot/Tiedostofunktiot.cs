using System;
using System.Collections;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Text;
using System.Xml.Serialization;

namespace Yleisfunktiot
{
	/// <summary>
	/// Team lists, the data files beside the exe, line-up conversions and adding one game's
	/// statistics to the season statistics.
	/// </summary>
	public static class Tiedostofunktiot
	{
		/// <summary>
		/// Every league team, index = Jarjestysluku().
		/// </summary>
		public static ArrayList Joukkueet()
		{
			ArrayList joukkueet = new ArrayList();
			for (int i = 0; i < Joukkue.JOUKKUEITA; i++)
			{
				joukkueet.Add(new Joukkue(i));
			}
			return joukkueet;
		}

		/// <summary>
		/// The league teams and, last, the "no team" entry (new Joukkue()) that unowned players get.
		/// </summary>
		public static ArrayList JoukkueetJaEIJ()
		{
			ArrayList joukkueet = Joukkueet();
			joukkueet.Add(new Joukkue());
			return joukkueet;
		}

		/// <summary>
		/// The two all-star teams: [0] KiekkoLiiga, [1] Talviliiga.
		/// </summary>
		public static ArrayList AllStarsJoukkueet()
		{
			ArrayList joukkueet = new ArrayList();
			joukkueet.Add(new Joukkue("KL", "", "KiekkoLiiga", ""));
			joukkueet.Add(new Joukkue("TL", "", "Talviliiga", ""));
			return joukkueet;
		}

		public static ArrayList Pelaajat()
		{
			return Lue("Pelaajat.xml", typeof(Player));
		}

		public static ArrayList Maalivahdit()
		{
			return Lue("Maalivahdit.xml", typeof(Goalie));
		}

		public static ArrayList AHFPelaajat()
		{
			return Lue("AHFPelaajat.xml", typeof(AHFpelaaja));
		}

		public static ArrayList AHFMoket()
		{
			return Lue("AHFMoket.xml", typeof(AHFmokke));
		}

		public static ArrayList NHLstatistics()
		{
			return Lue("NHLstats.xml", typeof(NHLTilasto));
		}

		public static ArrayList NHLstatisticsG()
		{
			return Lue("NHLstatsG.xml", typeof(NHLTilastoG));
		}

		/// <summary>
		/// Reads an XmlSerializer ArrayList of the given item type from the exe folder; a missing
		/// file gives an empty list.
		/// </summary>
		private static ArrayList Lue(string tiedosto, Type tyyppi)
		{
			string polku = Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), tiedosto);
			if (!File.Exists(polku))
			{
				return new ArrayList();
			}
			XmlSerializer serializer = new XmlSerializer(typeof(ArrayList), new Type[] { tyyppi });
			using (StreamReader lukija = new StreamReader(polku))
			{
				return (ArrayList)serializer.Deserialize(lukija);
			}
		}

		/// <summary>
		/// "#RRGGBB"; an unset colour is white.
		/// </summary>
		public static string HexConverter(Color c)
		{
			if (c.IsEmpty)
			{
				c = Color.White;
			}
			return "#" + c.R.ToString("X2") + c.G.ToString("X2") + c.B.ToString("X2");
		}

		/// <summary>
		/// "Stützle" gives "Stutzle".
		/// </summary>
		public static string RemoveDiacritics(string teksti)
		{
			if (teksti == null)
			{
				return null;
			}
			StringBuilder tulos = new StringBuilder();
			foreach (char c in teksti.Normalize(NormalizationForm.FormD))
			{
				if (CharUnicodeInfo.GetUnicodeCategory(c) != UnicodeCategory.NonSpacingMark)
				{
					tulos.Append(c);
				}
			}
			return tulos.ToString().Normalize(NormalizationForm.FormC);
		}

		/// <summary>
		/// Fills missing names with "" and clears a goalie or sixth skater named twice, so the
		/// callers' checks against "" work.
		/// </summary>
		public static Tallennuskokoonpanot TsekkaaKoksu(Tallennuskokoonpanot koksu)
		{
			if (koksu.Pelaajat == null)
			{
				koksu.Pelaajat = new ArrayList();
			}
			for (int i = 0; i < koksu.Pelaajat.Count; i++)
			{
				if (koksu.Pelaajat[i] == null)
				{
					koksu.Pelaajat[i] = "";
				}
			}
			koksu.AloittavaMaalivahti = koksu.AloittavaMaalivahti ?? "";
			koksu.VaraMaalivahti = koksu.VaraMaalivahti ?? "";
			koksu.KolmasMaalivahti = koksu.KolmasMaalivahti ?? "";
			koksu.KuudesPelaaja1 = koksu.KuudesPelaaja1 ?? "";
			koksu.KuudesPelaaja2 = koksu.KuudesPelaaja2 ?? "";
			koksu.KuudesPelaaja3 = koksu.KuudesPelaaja3 ?? "";
			if (koksu.VaraMaalivahti == koksu.AloittavaMaalivahti) koksu.VaraMaalivahti = "";
			if (koksu.KolmasMaalivahti == koksu.AloittavaMaalivahti || koksu.KolmasMaalivahti == koksu.VaraMaalivahti) koksu.KolmasMaalivahti = "";
			if (koksu.KuudesPelaaja2 == koksu.KuudesPelaaja1) koksu.KuudesPelaaja2 = "";
			if (koksu.KuudesPelaaja3 == koksu.KuudesPelaaja1 || koksu.KuudesPelaaja3 == koksu.KuudesPelaaja2) koksu.KuudesPelaaja3 = "";
			return koksu;
		}

		/// <summary>
		/// The storable form of a line-up: names (Name()) instead of Player and Goalie objects,
		/// "" for an empty place; the lines go to Kentat as Tallennuskokoonpanot describes.
		/// </summary>
		public static Tallennuskokoonpanot KokoonpanotToTallennuskokoonpanot(Kokoonpanot kokoonpanot)
		{
			Tallennuskokoonpanot koksu = new Tallennuskokoonpanot();
			foreach (Player p in kokoonpanot.Pelaajat)
			{
				koksu.Pelaajat.Add(p == null ? "" : p.Name());
			}
			koksu.AloittavaMaalivahti = kokoonpanot.AloittavaMaalivahti == null ? "" : kokoonpanot.AloittavaMaalivahti.Name();
			koksu.VaraMaalivahti = kokoonpanot.VaraMaalivahti == null ? "" : kokoonpanot.VaraMaalivahti.Name();
			koksu.KolmasMaalivahti = kokoonpanot.KolmasMaalivahti == null ? "" : kokoonpanot.KolmasMaalivahti.Name();
			koksu.KuudesPelaaja1 = kokoonpanot.KuudesPelaaja1 == null ? "" : kokoonpanot.KuudesPelaaja1.Name();
			koksu.KuudesPelaaja2 = kokoonpanot.KuudesPelaaja2 == null ? "" : kokoonpanot.KuudesPelaaja2.Name();
			koksu.KuudesPelaaja3 = kokoonpanot.KuudesPelaaja3 == null ? "" : kokoonpanot.KuudesPelaaja3.Name();
			foreach (Ketjut ketjut in kokoonpanot.KaikkiKetjut())
			{
				foreach (Kentta kentta in ketjut.Kentat())
				{
					for (int i = 0; i < 5; i++)
					{
						Player p = kentta.Pelaaja(i);
						koksu.Kentat.Add(p == null ? "" : p.Name());
					}
				}
			}
			return koksu;
		}

		/// <summary>
		/// Builds a line-up from stored names, taking the Player and Goalie objects from the lists
		/// (names not found are left out). Without stored lines the lines are made from the
		/// dressed skaters by position.
		/// </summary>
		public static Kokoonpanot TallennuskokoonpanotToKokoonpanot(Tallennuskokoonpanot koksu, ArrayList pelaajat, ArrayList maalivahdit)
		{
			Kokoonpanot kokoonpanot = new Kokoonpanot();
			foreach (object nimi in koksu.Pelaajat)
			{
				Player p = EtsiPelaaja(pelaajat, nimi as string);
				if (p != null && !kokoonpanot.Pelaajat.Contains(p))
				{
					kokoonpanot.Pelaajat.Add(p);
				}
			}
			kokoonpanot.AloittavaMaalivahti = EtsiMaalivahti(maalivahdit, koksu.AloittavaMaalivahti);
			kokoonpanot.VaraMaalivahti = EtsiMaalivahti(maalivahdit, koksu.VaraMaalivahti);
			kokoonpanot.KolmasMaalivahti = EtsiMaalivahti(maalivahdit, koksu.KolmasMaalivahti);
			kokoonpanot.KuudesPelaaja1 = EtsiPelaaja(kokoonpanot.Pelaajat, koksu.KuudesPelaaja1);
			kokoonpanot.KuudesPelaaja2 = EtsiPelaaja(kokoonpanot.Pelaajat, koksu.KuudesPelaaja2);
			kokoonpanot.KuudesPelaaja3 = EtsiPelaaja(kokoonpanot.Pelaajat, koksu.KuudesPelaaja3);
			Ketjut[] kaikki = kokoonpanot.KaikkiKetjut();
			if (koksu.Kentat != null && koksu.Kentat.Count >= kaikki.Length * 25)
			{
				int n = 0;
				foreach (Ketjut ketjut in kaikki)
				{
					foreach (Kentta kentta in ketjut.Kentat())
					{
						for (int i = 0; i < 5; i++)
						{
							kentta.AsetaPelaaja(i, EtsiPelaaja(kokoonpanot.Pelaajat, koksu.Kentat[n++] as string));
						}
					}
				}
			}
			else
			{
				PerusKetjut(kokoonpanot);
			}
			return kokoonpanot;
		}

		/// <summary>
		/// Default lines from the dressed skaters: each place takes the players of that position
		/// in roster order (a player is used once a situation while others are left). Even
		/// strength uses four forward lines and three defence pairs; 4 skaters play without the
		/// centre and 3 with the centre and the defence pair, as the match engine expects.
		/// </summary>
		private static void PerusKetjut(Kokoonpanot k)
		{
			ArrayList[] paikat = new ArrayList[5];
			for (int i = 0; i < 5; i++)
			{
				paikat[i] = new ArrayList();
			}
			foreach (Player p in k.Pelaajat)
			{
				if (p.C()) paikat[1].Add(p);
				else if (p.LW()) paikat[0].Add(p);
				else if (p.RW()) paikat[2].Add(p);
				else if (paikat[3].Count <= paikat[4].Count && p.LD()) paikat[3].Add(p);
				else paikat[4].Add(p);
			}
			bool[] kaikki = { true, true, true, true, true };
			bool[] ilmanKeskusta = { true, false, true, true, true };
			bool[] kolme = { false, true, false, true, true };
			TaytaKetjut(k.Tasa5, paikat, kaikki, 4);
			TaytaKetjut(k.Tasa4, paikat, ilmanKeskusta, 3);
			TaytaKetjut(k.Tasa3, paikat, kolme, 3);
			TaytaKetjut(k.Ylivoima5, paikat, kaikki, 2);
			TaytaKetjut(k.Ylivoima4, paikat, ilmanKeskusta, 2);
			TaytaKetjut(k.Alivoima4, paikat, ilmanKeskusta, 2);
			TaytaKetjut(k.Alivoima3, paikat, kolme, 2);
		}

		private static void TaytaKetjut(Ketjut ketjut, ArrayList[] paikat, bool[] kaytossa, int kenttia)
		{
			Kentta[] kentat = ketjut.Kentat();
			for (int i = 0; i < 5; i++)
			{
				if (!kaytossa[i] || paikat[i].Count == 0)
				{
					continue;
				}
				for (int k = 0; k < kenttia; k++)
				{
					kentat[k].AsetaPelaaja(i, (Player)paikat[i][k % paikat[i].Count]);
				}
			}
		}

		private static Player EtsiPelaaja(ArrayList pelaajat, string nimi)
		{
			if (String.IsNullOrEmpty(nimi) || pelaajat == null)
			{
				return null;
			}
			foreach (object o in pelaajat)
			{
				Player p = o as Player;
				if (p != null && p.Name() == nimi)
				{
					return p;
				}
			}
			return null;
		}

		private static Goalie EtsiMaalivahti(ArrayList maalivahdit, string nimi)
		{
			if (String.IsNullOrEmpty(nimi) || maalivahdit == null)
			{
				return null;
			}
			foreach (object o in maalivahdit)
			{
				Goalie g = o as Goalie;
				if (g != null && g.Name() == nimi)
				{
					return g;
				}
			}
			return null;
		}

		/// <summary>
		/// Adds one game to a skater's season and rebuilds the totals.
		/// </summary>
		public static PelaajanKausiTilasto LisaaPelaajanPeliTilastoKausiTilastoon(PelaajanPeliTilasto peli, PelaajanKausiTilasto kausi)
		{
			kausi.Ottelutilastot.Add(peli);
			kausi.TeeYhteisTilasto();
			return kausi;
		}

		public static MaalivahdinKausiTilasto LisaaMaalivahdinPeliTilastoKausiTilastoon(MaalivahdinPeliTilasto peli, MaalivahdinKausiTilasto kausi)
		{
			kausi.Ottelutilastot.Add(peli);
			kausi.TeeYhteisTilasto();
			return kausi;
		}

		public static JoukkueenKausiTilasto LisaaJoukkueenPeliTilastoKausiTilastoon(JoukkueenPeliTilasto peli, JoukkueenKausiTilasto kausi)
		{
			kausi.Ottelutilastot.Add(peli);
			kausi.TeeYhteisTilastot();
			return kausi;
		}
	}
}
