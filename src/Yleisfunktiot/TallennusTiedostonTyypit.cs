using System;
using System.Collections;
using System.Runtime.Serialization;

namespace Yleisfunktiot
{
	/// <summary>
	/// The binder of the BinaryFormatter that reads a match file picked by the user (a saved game
	/// in Alkuvalikko, a .Tilasto to import in Tilastoikkuna). It builds only the types such a file
	/// holds: this program's own classes and enums, ArrayList, strings, numbers and arrays of
	/// these. Any other type stops the read with a SerializationException.
	/// </summary>
	public class TallennusTiedostonTyypit : SerializationBinder
	{
		public override Type BindToType(string assemblyName, string typeName)
		{
			Type tyyppi = Type.GetType(typeName + ", " + assemblyName);
			Type osa = tyyppi;
			while (osa != null && osa.IsArray)
			{
				osa = osa.GetElementType();
			}
			if (osa != null && (osa.Assembly == typeof(TallennusTiedosto).Assembly || osa.IsPrimitive || osa == typeof(string) || osa == typeof(decimal) || osa == typeof(ArrayList)))
			{
				return tyyppi;
			}
			throw new SerializationException("Tiedostossa on tyyppi, jota ottelutiedostossa ei ole: " + typeName + ", " + assemblyName);
		}
	}
}
