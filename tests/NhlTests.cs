using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using System.Xml.Linq;
using Peli;
using Xunit;
using Yleisfunktiot;
using static Peli.Tests.Heijastus;

namespace Peli.Tests
{
	/// <summary>
	/// End-to-end tests that run the forms on the shipped XML files and put back every file they
	/// rewrite.
	/// </summary>
	public class NhlTests
	{
		static readonly string ExeDir = Path.GetDirectoryName(typeof(NHLstats).Assembly.Location);

		/// <summary>
		/// CallerFilePath gives this source file's path at build time, so the data folder is found
		/// next to the sources, not the exe.
		/// </summary>
		static string StubDir([CallerFilePath] string tama = "")
		{
			return Path.Combine(Path.GetDirectoryName(tama), "..", "stubs", "nhlsite");
		}


		/// <summary>
		/// A plain comma split: fields may hold no commas, and every row needs at least as many
		/// fields as the header.
		/// </summary>
		static List<Dictionary<string, string>> Csv(string tiedosto)
		{
			string[] rivit = File.ReadAllLines(Path.Combine(StubDir(), tiedosto));
			string[] otsikot = rivit[0].Split(',');
			return rivit.Skip(1).Select(r => { string[] a = r.Split(','); return otsikot.Select((o, i) => new { o, v = a[i] }).ToDictionary(x => x.o, x => x.v); }).ToList();
		}

		/// <summary>
		/// Runs body, then puts the files given back as they were (deleting those that did not exist).
		/// </summary>
		static void Palauttaen(string[] tiedostot, Action body)
		{
			// A null value marks a file that did not exist, and the finally block deletes it.
			var talteen = tiedostot.ToDictionary(t => t, t => File.Exists(t) ? File.ReadAllBytes(t) : null);
			try
			{
				body();
			}
			finally
			{
				foreach (var t in talteen)
				{
					if (t.Value == null) File.Delete(t.Key);
					else File.WriteAllBytes(t.Key, t.Value);
				}
			}
		}

		/// <summary>
		/// Runs body with the stand-in serving on a free port and Peli.exe.config pointing at it.
		/// </summary>
		static void StandInPaalla(Action body)
		{
			// Port 0 lets the python server pick a free port; its first output line must be its
			// base address.
			Process p = Process.Start(new ProcessStartInfo("python3", "\"" + Path.Combine(StubDir(), "nhlsite.py") + "\" --port 0")
			{ UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true });
			try
			{
				string osoite = p.StandardOutput.ReadLine();
				Assert.StartsWith("http://127.0.0.1:", osoite);
				XDocument config = new XDocument(new XElement("configuration", new XElement("appSettings",
					new XElement("add", new XAttribute("key", "NHLTilastoSivusto"), new XAttribute("value", osoite)))));
				// Written beside the exe under NHLTilastoSivusto, so the form downloads from the
				// local server; Palauttaen puts the old file back.
				config.Save(Path.Combine(ExeDir, "Peli.exe.config"));
				body();
			}
			finally
			{
				// Killed in finally so a failing body does not leave the server running.
				p.Kill();
			}
		}

		[Fact]
		public void LatausTuoStandInSivustonTilastotJaKirjoittaaTiedostot()
		{
			// Owners are read before loading, because the load rewrites AHFPelaajat.xml and
			// AHFMoket.xml.
			var omistajat = Tiedostofunktiot.AHFPelaajat().Cast<AHFpelaaja>().ToDictionary(a => a.ID, a => a.Omistaja.Lyhytnimi);
			var mokkiOmistajat = Tiedostofunktiot.AHFMoket().Cast<AHFmokke>().ToDictionary(a => a.ID, a => a.Omistaja.Lyhytnimi);
			// The XML files are rewritten beside the exe, the HTML report in the current directory.
			string html = Path.Combine(Environment.CurrentDirectory, "NHLstatistics.html");
			string[] tiedostot = new[] { "Peli.exe.config", "NHLstats.xml", "NHLstatsG.xml", "AHFPelaajat.xml", "AHFMoket.xml" }.Select(t => Path.Combine(ExeDir, t)).Concat(new[] { html }).ToArray();
			Palauttaen(tiedostot, () => StandInPaalla(() =>
			{
				using (NHLstats f = new NHLstats())
				{
					f.Show();
					// Kutsu calls the private click handler by reflection, which runs the whole
					// download.
					Kutsu(f, "button1_Click");

					var pelaajat = Tiedostofunktiot.NHLstatistics().Cast<NHLTilasto>().ToList();
					var data = Csv("skaters.csv");
					// A traded player has several rows with one id, so the count is of distinct
					// ids.
					Assert.Equal(data.Select(d => d["id"]).Distinct().Count(), pelaajat.Count);
					// Only players with one row are checked field by field; the traded one is
					// checked below.
					foreach (var d in data.GroupBy(d => d["id"]).Where(g => g.Count() == 1).Select(g => g.First()))
					{
						NHLTilasto t = pelaajat.Single(x => x.ID == d["id"]);
						Assert.Equal(Tiedostofunktiot.RemoveDiacritics(d["name"]), t.Name());
						Assert.Equal(new object[] { d["team"], d["pos"], d["gp"], d["g"], d["a"], int.Parse(d["g"]) + int.Parse(d["a"]), d["plus_minus"], d["ppg"], d["shg"], d["pim"], d["fow"] },
							new object[] { t.NHLTeam, t.Position, t.GP.ToString(), t.G.ToString(), t.A.ToString(), t.P, t.PlusMinus.ToString(), t.PPG.ToString(), t.SHG.ToString(), t.PIM.ToString(), t.FO() });
						// The shot count is expected only for players who scored; with 0 goals it
						// must be 0.
						Assert.Equal(d["g"] == "0" ? 0 : int.Parse(d["shots"]), t.Shots);
						Assert.Equal(d["toi"], t.Aika());
						int fo = int.Parse(d["fow"]) + int.Parse(d["fol"]);
						// One decimal in the invariant culture, empty with no faceoffs; e.g. 30
						// won and 20 lost give "60.0".
						Assert.Equal(fo == 0 ? "" : (100.0 * int.Parse(d["fow"]) / fo).ToString("0.0", CultureInfo.InvariantCulture), t.FOpros());
						// A player with no owner gets the default Joukkue's short name.
						Assert.Equal(omistajat.ContainsKey(t.ID) ? omistajat[t.ID] : new Joukkue().Lyhytnimi, t.AHFTeam);
					}
					// A player traded during the season is kept once, from the site's "2TM" total row.
					NHLTilasto kaksi = pelaajat.Single(x => x.ID == "kelleky01");
					Assert.Equal(new object[] { "2TM", 67, 20, "STL" }, new object[] { kaksi.NHLTeam, kaksi.GP, kaksi.P, kaksi.AHFTeam });

					var mokit = Tiedostofunktiot.NHLstatisticsG().Cast<NHLTilastoG>().ToList();
					var gdata = Csv("goalies.csv");
					Assert.Equal(gdata.Count, mokit.Count);
					foreach (var d in gdata)
					{
						NHLTilastoG g = mokit.Single(x => x.ID == d["id"]);
						Assert.Equal(new object[] { d["name"], d["team"], d["gp"], d["w"], d["l"], d["otl"], d["sa"], d["ga"], d["so"], d["pim"], d["min"] },
							new object[] { g.Name(), g.NHLTeam, g.GP.ToString(), g.W.ToString(), g.L.ToString(), g.OTL.ToString(), g.SA.ToString(), g.GA.ToString(), g.SO.ToString(), g.PIM.ToString(), g.TOI });
						// Save share rounded to three places; e.g. 30 shots and 3 goals give
						// 0.900.
						Assert.Equal(Math.Round((decimal)(int.Parse(d["sa"]) - int.Parse(d["ga"])) / int.Parse(d["sa"]), 3), g.Pros);
						Assert.Equal(mokkiOmistajat.ContainsKey(g.ID) ? mokkiOmistajat[g.ID] : new Joukkue().Lyhytnimi, g.AHFTeam);
					}

					// The unknown players are added to the rosters with no owner.
					Assert.Contains(Tiedostofunktiot.AHFPelaajat().Cast<AHFpelaaja>(), a => a.ID == "korpeot01" && a.Omistaja.Lyhytnimi == new Joukkue().Lyhytnimi);
					Assert.Contains(Tiedostofunktiot.AHFMoket().Cast<AHFmokke>(), a => a.ID == "virtasa01" && a.Omistaja.Lyhytnimi == new Joukkue().Lyhytnimi);
					Assert.Contains("Jesse Lindqvist", File.ReadAllText(html));

					// Choosing PIT fills the defence grid, best points first and the totals row last.
					ComboBox lista = (ComboBox)Kentta(f, "JoukkueLista");
					lista.SelectedItem = lista.Items.Cast<Joukkue>().First(j => j.Lyhytnimi == "PIT");
					DataGridView puolustus = (DataGridView)Kentta(f, "Ruudukko2");
					Assert.Equal(new object[] { 8, "Lauri Hayes", "Total" },
						new object[] { puolustus.RowCount, puolustus.Rows[0].HeaderCell.Value, puolustus.Rows[7].HeaderCell.Value });
				}
			}));
		}

		[Fact]
		public void PelaajalistatNayttaaJoukkueenJarjestyksessaJaTekeeHtmln()
		{
			string tiedosto = Path.Combine(Environment.CurrentDirectory, "AHFpelaajalista.html");
			Palauttaen(new[] { tiedosto }, () =>
			{
				using (Pelaajalistat f = new Pelaajalistat())
				{
					ComboBox lista = (ComboBox)Kentta(f, "comboBox1");
					lista.SelectedItem = lista.Items.Cast<Joukkue>().First(j => j.Lyhytnimi == "PIT");
					var pel = ((DataGridView)Kentta(f, "PEL")).Rows.Cast<DataGridViewRow>().Select(r => (string)r.HeaderCell.Value).ToList();
					// Expected order is the ordinal order of "Last, First".
					var odotettu = Tiedostofunktiot.AHFPelaajat().Cast<AHFpelaaja>().Where(a => a.Omistaja.Lyhytnimi == "PIT")
						.Select(a => a.LastName + ", " + a.FirstName).OrderBy(s => s, StringComparer.Ordinal).ToList();
					Assert.Equal(odotettu, pel);
					Assert.Equal(new[] { "Brooks, Jesse", "Nash, Joonas", "Wolfe, Tyler" },
						((DataGridView)Kentta(f, "MOL")).Rows.Cast<DataGridViewRow>().Select(r => (string)r.HeaderCell.Value));

					Kutsu(f, "Nappi_HTML_Click");
					string html = File.ReadAllText(tiedosto);
					Assert.Contains(">Jesse Lindqvist</a>", html);
					Assert.Contains(">Tyler Wolfe</a>", html);
				}
			});
		}
	}
}
