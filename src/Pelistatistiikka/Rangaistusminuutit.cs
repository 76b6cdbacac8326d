// Penalty minutes for the statistics (Peli.Rangaistus.cs: using Pelistatistiikka).
namespace Pelistatistiikka
{
	/// <summary>Penalty minutes from the counts of each penalty kind.</summary>
	public static class Rangaistusminuutit
	{
		/// <summary>Minor 2, double minor 4, major 5, misconduct 10, game misconduct 10, match 10.</summary>
		public static int Laske(int minor, int doubleMinor, int major, int misconduct, int gameMisconduct, int match)
		{
			return 2 * minor + 4 * doubleMinor + 5 * major + 10 * misconduct + 10 * gameMisconduct + 10 * match;
		}
	}
}
