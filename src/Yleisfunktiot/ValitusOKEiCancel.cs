using System.Windows.Forms;

namespace Yleisfunktiot
{
	/// <summary>
	/// Kysymys kolmella vastauksella: OK, Ei (DialogResult.No) tai Cancel.
	/// </summary>
	public class ValitusOKEiCancel : Valitus
	{
		public ValitusOKEiCancel(string otsikko, string teksti)
			: base(otsikko, teksti, Nappi("Nappi_OK", "OK", DialogResult.OK, 90), Nappi("Nappi_Ei", "Ei", DialogResult.No, 90),
				Nappi("Nappi_Cancel", "Cancel", DialogResult.Cancel, 90))
		{
		}
	}
}
