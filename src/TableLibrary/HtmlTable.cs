// Renders a DataGridView as an HTML table (headers, cells and their colours).
using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace TableLibrary
{
	/// <summary>
	/// Builds an HTML fragment from a DataGridView: a bold title paragraph, then a table with one
	/// header row of the visible column headers and one row per visible data row. Both public
	/// methods call Taulukko, which differs between them only in whether a leading row-header
	/// column is written. Each cell's background is resolved from its own style, the row default,
	/// the grid default or white, and is converted to hex by
	/// Yleisfunktiot.Tiedostofunktiot.HexConverter.
	/// </summary>
	public class HtmlTable
	{
		/// <summary>
		/// Each cell draws only its bottom and right borders, and the table itself draws the top
		/// and left, so adjoining cells never draw the same border twice.
		/// </summary>
		private const string Reuna = "border-top:none;border-left:none;border-bottom:solid gray 1.0pt;border-right:solid gray 1.0pt;padding:1.5pt 1.5pt 1.5pt 1.5pt;";

		/// <summary>
		/// The title, then a table of the column headers and every row's cell texts and colours.
		/// </summary>
		public string GetHtml(DataGridView ruutu, string otsikko)
		{
			return Taulukko(ruutu, otsikko, false);
		}

		/// <summary>
		/// As GetHtml, with a first column of row headers; a header's Tag (e.g. a link) is
		/// written in place of its value.
		/// </summary>
		public string GetHtmlWithRowHeaders(DataGridView ruutu, string otsikko)
		{
			return Taulukko(ruutu, otsikko, true);
		}

		private static string Taulukko(DataGridView ruutu, string otsikko, bool riviOtsikot)
		{
			StringBuilder s = new StringBuilder();
			s.Append("<p style='font-family:tahoma;font-size:11pt;font-weight:bold'>" + otsikko + "</p>" + Environment.NewLine);
			s.Append("<table border=0 cellspacing=0 cellpadding=0 style='border-top:solid gray 1.0pt;border-left:solid gray 1.0pt;border-bottom:none;border-right:none;font-family:tahoma;font-size:9pt;'>" + Environment.NewLine);
			s.Append("<tr>" + Environment.NewLine);
			if (riviOtsikot)
			{
				// An empty corner cell keeps the column headers aligned above the data cells when
				// a row-header column is written.
				s.Append("<th style='" + Reuna + "background: #FFFFE0'></th>" + Environment.NewLine);
			}
			foreach (DataGridViewColumn c in ruutu.Columns)
			{
				if (c.Visible)
				{
					s.Append("<th align=Center style='" + Reuna + "background: #F0F8FF'>" + c.HeaderText + "</th>" + Environment.NewLine);
				}
			}
			s.Append("</tr>" + Environment.NewLine);
			foreach (DataGridViewRow rivi in ruutu.Rows)
			{
				// Skipped rows still keep their grid Index, so the striping follows the grid and
				// not the output. If row 1 is hidden, rows 0 and 2 are both white.
				if (rivi.IsNewRow || !rivi.Visible)
				{
					continue;
				}
				s.Append("<tr>" + Environment.NewLine);
				if (riviOtsikot)
				{
					// A non-null Tag is written even when the header cell also has a Value.
					object arvo = rivi.HeaderCell.Tag ?? rivi.HeaderCell.Value;
					s.Append("<td align=Left style='" + Reuna + "background: " + (rivi.Index % 2 == 0 ? "#FFFFFF" : "#F5F5F5") + "'>"
						+ (arvo == null ? "" : arvo.ToString()) + "</td>" + Environment.NewLine);
				}
				foreach (DataGridViewCell solu in rivi.Cells)
				{
					if (!solu.OwningColumn.Visible)
					{
						continue;
					}
					Color tausta = solu.Style.BackColor;
					// An empty colour means unset, so each level falls back to the next.
					if (tausta.IsEmpty) tausta = rivi.DefaultCellStyle.BackColor;
					if (tausta.IsEmpty) tausta = ruutu.DefaultCellStyle.BackColor;
					if (tausta.IsEmpty) tausta = Color.White;
					// CRLF is replaced first, so "\r\n" becomes a single <br> and no stray "\r" is
					// left.
					string teksti = solu.Value == null ? "" : solu.Value.ToString().Replace(Environment.NewLine, "<br>").Replace("\n", "<br>");
					s.Append("<td align=Center style='" + Reuna + "background: " + Yleisfunktiot.Tiedostofunktiot.HexConverter(tausta) + "'>"
						+ teksti + "</td>" + Environment.NewLine);
				}
				s.Append("</tr>" + Environment.NewLine);
			}
			s.Append("</table>" + Environment.NewLine);
			return s.ToString();
		}
	}
}
