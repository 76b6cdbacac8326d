/*
 * Holds two roster record types, a skater and a goalie, with identical fields: a name, alternative
 * spellings of the first and last names, an ID string, a numeric NHL ID and an owning team. Both
 * print as the first name, a space and the last name, and both sort by last name and then first
 * name using the current culture. DraftIkkuna lists the records whose owner short name equals
 * Joukkue.EIJ and writes a new owner back.
 */
using System;
using System.Collections;

namespace Yleisfunktiot
{
	/// <summary>
	/// A skater on an AHF roster (AHFPelaajat.xml). Omistaja is the owning team.
	/// </summary>
	public class AHFpelaaja : IComparable
	{
		public string FirstName = "";
		public string LastName = "";
		public string ID;
		public int NHLID;
		public Joukkue Omistaja = new Joukkue();
		public ArrayList FirstNamesAlternative = new ArrayList();
		public ArrayList LastNamesAlternative = new ArrayList();

		public AHFpelaaja()
		{
		}

		public string Name()
		{
			return FirstName + " " + LastName;
		}

		public override string ToString()
		{
			return Name();
		}

		// Sorted by last name, then first name.
		public int CompareTo(object obj)
		{
			// The cast throws if obj is another type; a last-name tie falls back to first names,
			// so Smith Adam sorts before Smith Bob.
			AHFpelaaja t = (AHFpelaaja)obj;
			int tulos = String.Compare(LastName, t.LastName, StringComparison.CurrentCulture);
			return tulos != 0 ? tulos : String.Compare(FirstName, t.FirstName, StringComparison.CurrentCulture);
		}
	}

	/// <summary>
	/// A goalie on an AHF roster (AHFMoket.xml).
	/// </summary>
	public class AHFmokke : IComparable
	{
		public string FirstName = "";
		public string LastName = "";
		public string ID;
		public int NHLID;
		public Joukkue Omistaja = new Joukkue();
		public ArrayList FirstNamesAlternative = new ArrayList();
		public ArrayList LastNamesAlternative = new ArrayList();

		public AHFmokke()
		{
		}

		public string Name()
		{
			return FirstName + " " + LastName;
		}

		public override string ToString()
		{
			return Name();
		}

		public int CompareTo(object obj)
		{
			AHFmokke t = (AHFmokke)obj;
			int tulos = String.Compare(LastName, t.LastName, StringComparison.CurrentCulture);
			return tulos != 0 ? tulos : String.Compare(FirstName, t.FirstName, StringComparison.CurrentCulture);
		}
	}
}
