using System;
using System.Drawing;
using System.IO;
using System.Reflection;
using Yleisfunktiot;

namespace Peli
{
	/// <summary>
	/// Team logos, read from the exe folder: Logot\&lt;Lyhytnimi&gt;.png (goal box and line-up dialog),
	/// _H (home line-up dialog), _T (top bar) and _S (arena). A missing file gives a blank image.
	/// </summary>
	public static class Aputiedostot
	{
		public static Image Logo(Joukkue joukkue)
		{
			return Lataa(joukkue, "");
		}

		public static Image LogoH(Joukkue joukkue)
		{
			return Lataa(joukkue, "_H");
		}

		public static Image LogoT(Joukkue joukkue)
		{
			return Lataa(joukkue, "_T");
		}

		public static Image LogoS(Joukkue joukkue)
		{
			return Lataa(joukkue, "_S");
		}

		private static Image Lataa(Joukkue joukkue, string paate)
		{
			if (joukkue != null && !String.IsNullOrEmpty(joukkue.Lyhytnimi))
			{
				string kansio = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
				string tiedosto = Path.Combine(Path.Combine(kansio, "Logot"), joukkue.Lyhytnimi + paate + ".png");
				if (File.Exists(tiedosto))
				{
					// Copied so the file is not kept locked.
					using (Image kuva = Image.FromFile(tiedosto))
					{
						return new Bitmap(kuva);
					}
				}
			}
			Bitmap tyhja = new Bitmap(32, 32);
			using (Graphics g = Graphics.FromImage(tyhja))
			{
				g.Clear(Color.Transparent);
			}
			return tyhja;
		}
	}
}
