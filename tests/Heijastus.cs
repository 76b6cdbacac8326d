using System;
using System.Reflection;

namespace Peli.Tests
{
	/// <summary>Reaches a form's private controls and handlers, as the user's clicks do.</summary>
	static class Heijastus
	{
		const BindingFlags Kaikki = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

		public static object Kentta(object o, string nimi)
		{
			return o.GetType().GetField(nimi, Kaikki).GetValue(o);
		}

		/// <summary>Calls a method; with no arguments it is an event handler called as (null, EventArgs.Empty).</summary>
		public static void Kutsu(object o, string nimi, params object[] a)
		{
			o.GetType().GetMethod(nimi, Kaikki).Invoke(o, a.Length == 0 ? new object[] { null, EventArgs.Empty } : a);
		}
	}
}
