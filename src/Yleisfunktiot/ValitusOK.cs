using System.Windows.Forms;

namespace Yleisfunktiot
{
	/// <summary>
	/// Viesti-ikkuna: otsikko, teksti ja OK-nappi.
	/// </summary>
	public class ValitusOK : Valitus
	{
		public ValitusOK(string otsikko, string teksti)
			: base(otsikko, teksti, Nappi("Nappi_OK", "OK", DialogResult.OK, 90))
		{
		}
	}
}
