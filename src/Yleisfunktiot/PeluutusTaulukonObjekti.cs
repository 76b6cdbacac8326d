/*
 * Copies a DataGridView into plain lists that can be serialized. The constructor walks every row
 * except the new-row placeholder. For each row it adds, at the same index in three lists, the
 * header text, an ArrayList of cell values in column order, and the row height. The getters return
 * these same lists, not copies, and the two lineup arguments are kept as given.
 */
using System;
using System.Collections;
using System.Windows.Forms;

namespace Yleisfunktiot
{
	/// <summary>
	/// Peluutustaulukon tallennettava kopio (BinaryFormatter): rivien otsikot, kaikkien solujen
	/// arvot rivi kerrallaan, rivien korkeudet sekä pelien ja peruskokoonpanot.
	/// </summary>
	[Serializable]
	public class PeluutusTaulukonObjekti
	{
		public ArrayList Koksut;
		public Tallennuskokoonpanot PerusKoksu;
		private ArrayList Otsikot = new ArrayList();
		private ArrayList RiviArvot = new ArrayList();
		private ArrayList Korkeudet = new ArrayList();

		public PeluutusTaulukonObjekti(DataGridView Ruutu, Tallennuskokoonpanot perus, ArrayList koksut)
		{
			Koksut = koksut;
			PerusKoksu = perus;
			for (int i = 0; i < Ruutu.Rows.Count; i++)
			{
				DataGridViewRow Rivi = Ruutu.Rows[i];
				// Skipping the placeholder keeps the three lists to real rows only, with matching
				// indexes.
				if (Rivi.IsNewRow) continue;
				object Otsikko = Rivi.HeaderCell.Value;
				// A null header is stored as an empty string, so every entry is a string.
				Otsikot.Add(Otsikko == null ? "" : Otsikko.ToString());
				ArrayList Solut = new ArrayList();
				for (int k = 0; k < Ruutu.ColumnCount; k++)
				{
					object Arvo = Rivi.Cells[k].Value;
					// Ei-serialisoituva arvo tallennetaan tekstinä.
					if (Arvo != null && !Arvo.GetType().IsSerializable) Arvo = Arvo.ToString();
					Solut.Add(Arvo);
				}
				RiviArvot.Add(Solut);
				Korkeudet.Add(Rivi.Height);
			}
		}

		public ArrayList RivienOtsikot()
		{
			return Otsikot;
		}

		public ArrayList Rivit()
		{
			return RiviArvot;
		}

		public ArrayList RivienKorkeudet()
		{
			return Korkeudet;
		}
	}
}
