/*
 * Entry point: runs the Alkuvalikko form until that window closes.
 */
using System;
using System.Windows.Forms;

namespace Peli
{
	static class Kaynnistys
	{
		[STAThread]
		static void Main()
		{
			Application.Run(new Alkuvalikko());
		}
	}
}
