using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

namespace TableLibrary
{
	/// <summary>
	/// Orders DataGridView rows by the values of one column through their own CompareTo (e.g.
	/// TilastoOlio's keys), as DataGridView.Sort(column, direction) does on .NET; Mono's
	/// DataGridView compares the shown text instead.
	/// </summary>
	public class SarakeVertailu : IComparer
	{
		private int Sarake;
		private ListSortDirection Suunta;

		public SarakeVertailu(int sarake, ListSortDirection suunta)
		{
			Sarake = sarake;
			Suunta = suunta;
		}

		public int Compare(object x, object y)
		{
			int tulos = Comparer.Default.Compare(((DataGridViewRow)x).Cells[Sarake].Value, ((DataGridViewRow)y).Cells[Sarake].Value);
			return Suunta == ListSortDirection.Descending ? -tulos : tulos;
		}
	}
}
