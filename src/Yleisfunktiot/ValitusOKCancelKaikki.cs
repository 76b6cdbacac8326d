using System.Windows.Forms;

namespace Yleisfunktiot
{
	/// <summary>
	/// Kysymys sarjalle: OK = tämä, Cancel = ei tätä, Yes = kaikki (OK kaikille), No = ei mitään (Cancel kaikille).
	/// </summary>
	public class ValitusOKCancelKaikki : Valitus
	{
		public ValitusOKCancelKaikki(string otsikko, string teksti)
			: base(otsikko, teksti, Nappi("Nappi_OK", "OK", DialogResult.OK, 90), Nappi("Nappi_Cancel", "Cancel", DialogResult.Cancel, 90),
				Nappi("Nappi_OKKaikki", "OK kaikille", DialogResult.Yes, 110), Nappi("Nappi_CancelKaikki", "Cancel kaikille", DialogResult.No, 110))
		{
		}
	}
}
