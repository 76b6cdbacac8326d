using System;
using System.Collections;
using System.Reflection;

namespace Yleisfunktiot
{
	/// <summary>
	/// Sums per-game statistics (PelaajanPeliTilasto, MaalivahdinPeliTilasto, JoukkueenPeliTilasto)
	/// into totals for the season classes.
	/// </summary>
	internal static class Tilastosumma
	{
		/// <summary>
		/// koti 0 = all games, 1 = home games, 2 = away games.
		/// </summary>
		public static ArrayList Valitse(ArrayList pelit, int koti)
		{
			ArrayList valitut = new ArrayList();
			foreach (object peli in pelit)
			{
				if (peli == null)
				{
					continue;
				}
				if (koti == 0 || (koti == 1) == (bool)Arvo(peli, "Koti"))
				{
					valitut.Add(peli);
				}
			}
			return valitut;
		}

		/// <summary>
		/// One summed entry per team the games were played for (Joukkueessa), ordered by each
		/// team's latest game, so the current team is last.
		/// </summary>
		public static ArrayList Joukkueittain(ArrayList pelit, int koti, bool gpPeleista)
		{
			ArrayList avaimet = new ArrayList();
			Hashtable ryhmat = new Hashtable();
			foreach (object peli in Valitse(pelit, koti))
			{
				Joukkue j = (Joukkue)Arvo(peli, "Joukkueessa");
				string avain = j == null ? "" : (j.Lyhytnimi ?? "");
				if (!ryhmat.ContainsKey(avain))
				{
					ryhmat[avain] = new ArrayList();
				}
				((ArrayList)ryhmat[avain]).Add(peli);
				avaimet.Remove(avain);
				avaimet.Add(avain);
			}
			ArrayList tulos = new ArrayList();
			foreach (string avain in avaimet)
			{
				tulos.Add(Summaa((ArrayList)ryhmat[avain], gpPeleista));
			}
			return tulos;
		}

		/// <summary>
		/// A copy of the latest game with every number summed over the games and every list
		/// joined (so e.g. penalties add up); round and game number stay the latest game's.
		/// With gpPeleista, GP is the number of games.
		/// </summary>
		public static object Summaa(ArrayList pelit, bool gpPeleista)
		{
			object viimeinen = pelit[pelit.Count - 1];
			object summa = typeof(object).GetMethod("MemberwiseClone", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(viimeinen, null);
			for (Type t = summa.GetType(); t != null && t != typeof(object); t = t.BaseType)
			{
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					string nimi = f.Name.ToLowerInvariant();
					if (nimi == "kierros" || nimi == "osaottelu" || f.IsInitOnly)
					{
						continue;
					}
					if (f.FieldType == typeof(int))
					{
						int s = 0;
						foreach (object p in pelit) s += (int)f.GetValue(p);
						f.SetValue(summa, s);
					}
					else if (f.FieldType == typeof(decimal))
					{
						decimal s = 0;
						foreach (object p in pelit) s += (decimal)f.GetValue(p);
						f.SetValue(summa, s);
					}
					else if (f.FieldType == typeof(double))
					{
						double s = 0;
						foreach (object p in pelit) s += (double)f.GetValue(p);
						f.SetValue(summa, s);
					}
					else if (f.FieldType == typeof(ArrayList))
					{
						ArrayList s = new ArrayList();
						foreach (object p in pelit)
						{
							ArrayList osa = (ArrayList)f.GetValue(p);
							if (osa != null) s.AddRange(osa);
						}
						f.SetValue(summa, s);
					}
				}
			}
			if (gpPeleista)
			{
				FieldInfo gp = summa.GetType().GetField("GP");
				if (gp != null && gp.FieldType == typeof(int))
				{
					gp.SetValue(summa, pelit.Count);
				}
			}
			return summa;
		}

		private static object Arvo(object o, string nimi)
		{
			FieldInfo f = o.GetType().GetField(nimi);
			if (f != null)
			{
				return f.GetValue(o);
			}
			PropertyInfo p = o.GetType().GetProperty(nimi);
			return p == null ? null : p.GetValue(o, null);
		}
	}
}
