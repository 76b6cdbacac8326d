using System.Windows.Forms;

namespace Yleisfunktiot
{
	/// <summary>
	/// Kysymys: OK tai Cancel. Cancel-napin tekstin voi vaihtaa (esim. "Ei").
	/// </summary>
	public class ValitusOKCancel : Valitus
	{
		public ValitusOKCancel(string otsikko, string teksti)
			: base(otsikko, teksti, Nappi("Nappi_OK", "OK", DialogResult.OK, 90), Nappi("Nappi_Cancel", "Cancel", DialogResult.Cancel, 90))
		{
		}

		/// <summary>
		/// Vaihtaa Cancel-napin tekstin; napin tulos pysyy Cancel.
		/// </summary>
		public void VaihdaPeruutaTeksti(string teksti)
		{
			((Button)CancelButton).Text = teksti;
		}
	}
}
