// Stands in for the designer-generated Properties.Resources: the original images are not in the repository, so simple drawn placeholders are returned.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Peli.Properties
{
	/// <summary>
	/// Ohjelman kuvat. Jokainen kutsu palauttaa uuden kuvan, kuten resursseista luettaessa.
	/// </summary>
	internal class Resources
	{
		internal static Bitmap alrodor_thumb
		{
			get { return Logo(127, 141); }
		}

		internal static Bitmap ahf_thumb
		{
			get { return Logo(127, 141); }
		}

		/// <summary>Shadow-merkki: musta pallo.</summary>
		internal static Bitmap Pallo_pieni
		{
			get
			{
				Bitmap kuva = new Bitmap(32, 33);
				using (Graphics g = Graphics.FromImage(kuva))
				{
					g.SmoothingMode = SmoothingMode.AntiAlias;
					g.FillEllipse(Brushes.Black, 4, 4, 24, 24);
				}
				return kuva;
			}
		}

		/// <summary>Tähtipelaajan merkki: viisisakarainen tähti.</summary>
		internal static Bitmap Tahti_pieni
		{
			get
			{
				Bitmap kuva = new Bitmap(32, 33);
				PointF[] pisteet = new PointF[10];
				for (int i = 0; i < 10; i++)
				{
					double kulma = -Math.PI / 2 + i * Math.PI / 5;
					float r = (i % 2 == 0) ? 15f : 6f;
					pisteet[i] = new PointF(16f + r * (float)Math.Cos(kulma), 17f + r * (float)Math.Sin(kulma));
				}
				using (Graphics g = Graphics.FromImage(kuva))
				{
					g.SmoothingMode = SmoothingMode.AntiAlias;
					g.FillPolygon(Brushes.Black, pisteet);
				}
				return kuva;
			}
		}

		/// <summary>FC-merkki: pystysuora nuoli.</summary>
		internal static Bitmap Nuoli_pieni1
		{
			get { return Nuoli(); }
		}

		internal static Bitmap Nuoli_pieni
		{
			get { return Nuoli(); }
		}

		private static Bitmap Nuoli()
		{
			Bitmap kuva = new Bitmap(23, 61);
			using (Graphics g = Graphics.FromImage(kuva))
			{
				g.SmoothingMode = SmoothingMode.AntiAlias;
				g.FillRectangle(Brushes.Black, 9, 16, 5, 42);
				g.FillPolygon(Brushes.Black, new Point[] { new Point(11, 2), new Point(21, 18), new Point(1, 18) });
			}
			return kuva;
		}

		private static Bitmap Logo(int leveys, int korkeus)
		{
			Bitmap kuva = new Bitmap(leveys, korkeus);
			using (Graphics g = Graphics.FromImage(kuva))
			using (Font fontti = new Font(FontFamily.GenericSansSerif, leveys / 5f, FontStyle.Bold, GraphicsUnit.Pixel))
			using (StringFormat keskitys = new StringFormat())
			{
				g.SmoothingMode = SmoothingMode.AntiAlias;
				g.FillEllipse(Brushes.Navy, 4, 4, leveys - 8, korkeus - 8);
				keskitys.Alignment = StringAlignment.Center;
				keskitys.LineAlignment = StringAlignment.Center;
				g.DrawString("AHF", fontti, Brushes.White, new RectangleF(0, 0, leveys, korkeus), keskitys);
			}
			return kuva;
		}
	}
}
