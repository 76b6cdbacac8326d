namespace Yleisfunktiot
{
	/// <summary>
	/// Kenttäpelaajan kortti Arvot-ikkunasta: sama kortti kuin KorttiJaArvot(Player).
	/// </summary>
	public class PelaajaNaytto : Peli.KorttiJaArvot
	{
		public PelaajaNaytto(Player Pelaaja) : base(Pelaaja)
		{
		}
	}
}
