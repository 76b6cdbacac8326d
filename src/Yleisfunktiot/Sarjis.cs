using System;
using System.Collections;

namespace Yleisfunktiot
{
	/// <summary>
	/// The regular-season fixture list: Kierrokset[round-1] is an ArrayList of SarjisOttelu.
	/// </summary>
	[Serializable]
	public class Sarjis
	{
		public int Kierroksia = 44;
		public int PelejaKierroksella;
		public ArrayList Kierrokset = new ArrayList();

		/// <summary>
		/// Builds the season's fixtures from Tiedostofunktiot.Joukkueet() with the circle method:
		/// every team plays once a round, the round-robin repeats until Kierroksia rounds exist
		/// and home and away swap on every repeat. PIT is put first and TOR last so the first
		/// game of round 1 is PIT-TOR.
		/// </summary>
		public Sarjis()
		{
			ArrayList joukkueet = new ArrayList(Tiedostofunktiot.Joukkueet());
			if (joukkueet.Count % 2 == 1)
			{
				// Bye: whoever meets null sits the round out.
				joukkueet.Add(null);
			}
			Siirra(joukkueet, "PIT", 0);
			Siirra(joukkueet, "TOR", joukkueet.Count - 1);
			int n = joukkueet.Count;
			PelejaKierroksella = 0;
			for (int k = 0; k < Kierroksia; k++)
			{
				ArrayList ottelut = new ArrayList();
				if (n >= 2)
				{
					int r = k % (n - 1);
					bool kaanna = (k / (n - 1)) % 2 == 1;
					// Rotate every team but the first by r places.
					object[] jarjestys = new object[n];
					jarjestys[0] = joukkueet[0];
					for (int i = 1; i < n; i++)
					{
						jarjestys[i] = joukkueet[1 + (i - 1 + r) % (n - 1)];
					}
					for (int i = 0; i < n / 2; i++)
					{
						Joukkue a = (Joukkue)jarjestys[i];
						Joukkue b = (Joukkue)jarjestys[n - 1 - i];
						if (a == null || b == null)
						{
							continue;
						}
						bool aKotona = (i == 0) ? (r % 2 == 0) : true;
						if (kaanna)
						{
							aKotona = !aKotona;
						}
						ottelut.Add(aKotona ? new SarjisOttelu(a, b, k + 1) : new SarjisOttelu(b, a, k + 1));
					}
				}
				if (ottelut.Count > PelejaKierroksella)
				{
					PelejaKierroksella = ottelut.Count;
				}
				Kierrokset.Add(ottelut);
			}
		}

		private static void Siirra(ArrayList joukkueet, string lyhytnimi, int kohta)
		{
			for (int i = 0; i < joukkueet.Count; i++)
			{
				if (joukkueet[i] != null && ((Joukkue)joukkueet[i]).Lyhytnimi == lyhytnimi)
				{
					object j = joukkueet[i];
					joukkueet.RemoveAt(i);
					joukkueet.Insert(kohta, j);
					return;
				}
			}
		}

		/// <summary>
		/// Puts a played game in its round (ottelu.Kierros, 1-based) at slot paikka (1-based).
		/// </summary>
		public void LisaaOttelu(SarjisOttelu ottelu, int paikka)
		{
			ArrayList ottelut = (ArrayList)Kierrokset[ottelu.Kierros - 1];
			ottelut[paikka - 1] = ottelu;
		}
	}

	[Serializable]
	public class SarjisOttelu
	{
		public Joukkue Kotijoukkue;
		public Joukkue Vierasjoukkue;
		public int Kierros;
		public int MaalitH;
		public int MaalitV;
		public bool OT;
		public bool Pelattu;

		/// <summary>
		/// A scheduled game not yet played.
		/// </summary>
		public SarjisOttelu(Joukkue koti, Joukkue vieras, int kierros)
		{
			Kotijoukkue = koti;
			Vierasjoukkue = vieras;
			Kierros = kierros;
		}

		/// <summary>
		/// A played game with its result.
		/// </summary>
		public SarjisOttelu(Joukkue koti, Joukkue vieras, int kierros, int maalitH, int maalitV, bool ot)
		{
			Kotijoukkue = koti;
			Vierasjoukkue = vieras;
			Kierros = kierros;
			MaalitH = maalitH;
			MaalitV = maalitV;
			OT = ot;
			Pelattu = true;
		}
	}
}
