/*
 * Holds one match's statistics: both teams, season, round and game type, paired per-side counters,
 * lists of goals, penalties and injury lines, and one JoukkueenPeliTilasto per side.
 */
using System;
using System.Collections;

namespace Yleisfunktiot
{
	/// <summary>The statistics of one match (TallennusTiedosto.Tilasto).</summary>
	[Serializable]
	public class PelinTilasto
	{
		/// <summary>
		/// Both teams start as new Joukkue(), the "no team" EIJ entry, until they are set.
		/// </summary>
		public Joukkue Kotijoukkue = new Joukkue();
		public Joukkue Vierasjoukkue = new Joukkue();
		/// <summary>The season's first year.</summary>
		public int Kausi;
		public int Kierros, Osaottelu;
		public Pelityyppi Pelintyyppi;

		/// <summary>
		/// Counters come in H/V pairs, one for each side.
		/// </summary>
		public int MaalitH, MaalitV, VedotH, VedotV, VaaratH, VaaratV;
		public int YlivoimatH, YlivoimatV, Ylivoimat2H, Ylivoimat2V;
		public int YVMaalitH, YVMaalitV, AVMaalitH, AVMaalitV;
		/// <summary>Counter that links coincident penalties.</summary>
		public int ConnectionLuvut;

		/// <summary>MaaliTilasto items.</summary>
		public ArrayList Maalit = new ArrayList();
		/// <summary>PenaTilasto items.</summary>
		public ArrayList Penat = new ArrayList();
		/// <summary>Text lines.</summary>
		public ArrayList Loukkaantuneet = new ArrayList();

		/// <summary>
		/// The per-team statistics start as empty objects rather than null.
		/// </summary>
		public JoukkueenPeliTilasto JoukkueenPeliTilastoH = new JoukkueenPeliTilasto();
		public JoukkueenPeliTilasto JoukkueenPeliTilastoV = new JoukkueenPeliTilasto();

		public PelinTilasto()
		{
		}
	}
}
