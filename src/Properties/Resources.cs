// Stands in for the designer-generated Properties.Resources: the images are not in the repository, so each is a blank placeholder of the same size.
using System.Drawing;

namespace Peli.Properties
{
	internal class Resources
	{
		internal static Bitmap alrodor_thumb { get { return new Bitmap(127, 141); } }
		internal static Bitmap ahf_thumb { get { return new Bitmap(127, 141); } }
		internal static Bitmap Pallo_pieni { get { return new Bitmap(32, 33); } }
		internal static Bitmap Tahti_pieni { get { return new Bitmap(32, 33); } }
		internal static Bitmap Nuoli_pieni1 { get { return new Bitmap(23, 61); } }
	}
}
