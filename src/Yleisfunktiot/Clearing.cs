using System;

namespace Yleisfunktiot
{
	/// <summary>
	/// Siivousheitto paluukiekosta. Onnistuu (puolustajat saavat kiekon) jos summa on enintään
	/// 5 + puolustajien Cl-arvot (+1 jos puolustajia on enemmän, -1 jos vähemmän); muuten veto jos
	/// sininen on enintään 1 (3 kun hyökkääjillä on S-pelaaja), muuten kiekko jäätyy.
	/// </summary>
	public class Clearing
	{
		private Siivous tulos;
		private string teksti;

		public Clearing(int[] noppa, int puolustusCl, bool siivoaja, Paikka paikka, int puolustajaPlkm, int hyokkaajaPlkm)
		{
			int raja = 5 + puolustusCl + Math.Sign(puolustajaPlkm - hyokkaajaPlkm);
			teksti = "Siivous, onnistuu jos summa " + raja + " tai alle";
			if (noppa[1] <= raja)
			{
				tulos = Siivous.Onnistuu;
				teksti += " -> Onnistuu, kiekko " + paikka + ":lle";
			}
			else if (noppa[0] <= (siivoaja ? 3 : 1))
			{
				tulos = Siivous.Veto;
				teksti += " -> Paluukiekosta veto";
			}
			else
			{
				tulos = Siivous.Jaatyy;
				teksti += " -> Kiekko jäätyy, aloitus";
			}
		}

		public Siivous Siivoustulos() { return tulos; }
		public string Teksti() { return teksti; }
	}
}
