/*
 * Imports single-game statistics files into the season statistics held by this form. The click
 * handler lets the user pick one or more .Tilasto files and passes their names to LiitaTilastot.
 * For each file, LiitaTilastot deserializes it, checks its Kausi against the open Tilasto and
 * picks the per-game-type bucket of lists. It can renumber Kierros and Osaottelu, adjusts goalie
 * and team counts, and then replaces or adds the game in the bucket's game, player, team and
 * goalie lists. The KaikkiKorvataan and MitaanEiKorvata fields carry a replace-all or replace-none
 * answer from one file to the next, and the whole Tilasto is rewritten to the season file after
 * every file that is added.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using Yleisfunktiot;

namespace Peli
{
	public partial class Tilastoikkuna : Form
	{
		/// <summary>
		/// Button handler that starts an import batch. It does nothing but the final list refresh
		/// when no season is selected or the file dialog is not confirmed with OK.
		/// </summary>
		private void Nappi_LiitaTilasto_Click(object sender, System.EventArgs e)
		{
			// Clears the sticky answers from the previous batch. Without this reset, a replace-all
			// or replace-none choice made in an earlier import would silently apply to every
			// duplicate in this one.
			KaikkiKorvataan = false;
			MitaanEiKorvata = false;
			// An index of -1 means no season is selected, so no dialog is shown. Execution still
			// falls through to the index toggle below.
			if (Menu_Kausi.SelectedIndex != -1)
			{
				OpenFileDialog AvaaTiedosto = new OpenFileDialog();
				AvaaTiedosto.Title = "Etsi tilasto";
				AvaaTiedosto.Filter = "Tilastotiedostot|*.Tilasto";
				AvaaTiedosto.FilterIndex = 2;
				// Starts browsing in the Tilastot folder under the form's path field.
				AvaaTiedosto.InitialDirectory = path + @"\Tilastot";
				// With Multiselect on, several files come back in FileNames and are imported in
				// that order within one LiitaTilastot call. They share the same sticky replace
				// answers.
				AvaaTiedosto.Multiselect = true;
				if (AvaaTiedosto.ShowDialog() == DialogResult.OK)
				{
					// FileNames holds full paths. They are opened and may be rewritten in place,
					// so the selected files must be readable and, if renumbered, writable.
					LiitaTilastot(AvaaTiedosto.FileNames);
				}
			}
			// Setting SelectedIndex to its current value raises no change event. Passing through
			// index 2 first guarantees at least one change and leaves the selection at 0, so
			// index-change handling runs even when 0 was already selected. The list must hold at
			// least three entries or this assignment throws.
			Menu_JoukkueetTaiPelaajat.SelectedIndex = 2;
			Menu_JoukkueetTaiPelaajat.SelectedIndex = 0;
		}

		/// <summary>
		/// Imports the .Tilasto files picked in Nappi_LiitaTilasto_Click's dialog into the open season.
		/// </summary>
		private void LiitaTilastot(string[] Tiedostonimet)
		{
			{
				{
					// Each file is handled independently. A file from another season only shows a
					// message, while an added file causes the whole season object to be saved
					// before the next file is read.
					for (int i = 0; i < Tiedostonimet.Length; i++)
					{
						string Tilastotiedosto = Tiedostonimet[i];
						IFormatter VarastotiedostoFormatter = new BinaryFormatter();
						// The binder only affects deserialization. It controls which types the
						// BinaryFormatter resolves when reading the saved object graph.
						VarastotiedostoFormatter.Binder = new TallennusTiedostonTyypit();
						TallennusTiedosto LadattuTallennusTiedosto = new TallennusTiedosto();
						// Read access with FileShare.Read lets other readers open the file at the
						// same time. The stream is closed right after deserializing.
						Stream LadattavaPelaajaStream = new FileStream(Tilastotiedosto, FileMode.Open, FileAccess.Read, FileShare.Read);
						// The cast requires the file's root object to be a TallennusTiedosto. Any
						// other content throws here and stops the rest of the batch.
						LadattuTallennusTiedosto = (TallennusTiedosto)VarastotiedostoFormatter.Deserialize(LadattavaPelaajaStream);
						PelinTilasto LadattuTilasto = LadattuTallennusTiedosto.Tilasto;
						// The stream must be closed before the same path can be reopened with
						// FileMode.Create when the numbers are rewritten below.
						LadattavaPelaajaStream.Close();
						// The game's Kausi must equal the open Tilasto's Vuosi. Otherwise the else
						// branch at the end shows a message and nothing from this file is merged.
						if (LadattuTilasto.Kausi == Tilasto.Vuosi)
						{
							// These four lists start as fresh empty lists. If Pelintyyppi matches
							// none of the cases below, the merge works only on these throwaway
							// lists and the season buckets stay unchanged, although the season
							// file is still rewritten.
							ArrayList PelaajienTilastot = new ArrayList();
							ArrayList MaalivahtienTilastot = new ArrayList();
							ArrayList OttelunTilastot = new ArrayList();
							ArrayList JoukkueidenTilastot = new ArrayList();
							// Each case assigns references, not copies. Every later Add, Insert
							// and RemoveAt on these locals changes the chosen bucket inside
							// Tilasto, which is the object serialized at the end.
							switch (LadattuTilasto.Pelintyyppi)
							{
								case Pelityyppi.SuperCUP :
									OttelunTilastot = Tilasto.TilastoSuperCUP.OtteluTilastot;
									PelaajienTilastot = Tilasto.TilastoSuperCUP.PelaajienTilastot;
									MaalivahtienTilastot = Tilasto.TilastoSuperCUP.MaalivahtienTilastot;
									JoukkueidenTilastot = Tilasto.TilastoSuperCUP.JoukkueidenTilastot;
									break;
								// FinalCUP and Loppuottelu games share the TilastoCUP bucket, so
								// duplicates are detected across both types.
								case Pelityyppi.FinalCUP :
								case Pelityyppi.Loppuottelu :
									OttelunTilastot = Tilasto.TilastoCUP.OtteluTilastot;
									PelaajienTilastot = Tilasto.TilastoCUP.PelaajienTilastot;
									MaalivahtienTilastot = Tilasto.TilastoCUP.MaalivahtienTilastot;
									JoukkueidenTilastot = Tilasto.TilastoCUP.JoukkueidenTilastot;
									break;
								case Pelityyppi.PlayOffottelu :
									OttelunTilastot = Tilasto.TilastoPlayOff.OtteluTilastot;
									PelaajienTilastot = Tilasto.TilastoPlayOff.PelaajienTilastot;
									MaalivahtienTilastot = Tilasto.TilastoPlayOff.MaalivahtienTilastot;
									JoukkueidenTilastot = Tilasto.TilastoPlayOff.JoukkueidenTilastot;
									break;
								case Pelityyppi.Runkosarja :
									OttelunTilastot = Tilasto.TilastoRunkosarja.OtteluTilastot;
									PelaajienTilastot = Tilasto.TilastoRunkosarja.PelaajienTilastot;
									MaalivahtienTilastot = Tilasto.TilastoRunkosarja.MaalivahtienTilastot;
									JoukkueidenTilastot = Tilasto.TilastoRunkosarja.JoukkueidenTilastot;
									break;
								// AllStars games reuse the AllStar bucket's game, player and
								// goalie lists, but its team list is handled differently below.
								case Pelityyppi.AllStars :
									OttelunTilastot = Tilasto.TilastoAllStar.OtteluTilastot;
									PelaajienTilastot = Tilasto.TilastoAllStar.PelaajienTilastot;
									MaalivahtienTilastot = Tilasto.TilastoAllStar.MaalivahtienTilastot;
									ArrayList AllStarsJoukkueet = Tiedostofunktiot.AllStarsJoukkueet();
									// The AllStar team list is replaced on every AllStars import
									// by two new entries built from the first two items of
									// AllStarsJoukkueet(). Previously merged team games in this
									// bucket are dropped, and only the current game is merged into
									// the new entries.
									Tilasto.TilastoAllStar.JoukkueidenTilastot = new ArrayList();
									JoukkueenKausiTilasto KiekkoLiigaJoukkueenTilasto = new JoukkueenKausiTilasto(Tilasto.Vuosi);
									KiekkoLiigaJoukkueenTilasto.TamaJoukkue = (Joukkue)AllStarsJoukkueet[0];
									Tilasto.TilastoAllStar.JoukkueidenTilastot.Add(KiekkoLiigaJoukkueenTilasto);
									JoukkueenKausiTilasto TalviliigaJoukkueenTilasto = new JoukkueenKausiTilasto(Tilasto.Vuosi);
									TalviliigaJoukkueenTilasto.TamaJoukkue = (Joukkue)AllStarsJoukkueet[1];
									Tilasto.TilastoAllStar.JoukkueidenTilastot.Add(TalviliigaJoukkueenTilasto);
									JoukkueidenTilastot = Tilasto.TilastoAllStar.JoukkueidenTilastot;
									break;
								// Manageri and Harjoitus games share the TilastoHarjoitus bucket.
								case Pelityyppi.Manageri :
								case Pelityyppi.Harjoitus :
									OttelunTilastot = Tilasto.TilastoHarjoitus.OtteluTilastot;
									PelaajienTilastot = Tilasto.TilastoHarjoitus.PelaajienTilastot;
									MaalivahtienTilastot = Tilasto.TilastoHarjoitus.MaalivahtienTilastot;
									JoukkueidenTilastot = Tilasto.TilastoHarjoitus.JoukkueidenTilastot;
									break;
							}
							// The confirmation dialog is created with the file's own Kierros and
							// Osaottelu, so its fields start from the stored numbers.
							KierrosVahvistus Vahvistus = new KierrosVahvistus(LadattuTilasto.Kierros, LadattuTilasto.Osaottelu);
							// When KierrosKysytaan is unchecked, the dialog is never shown and its
							// DialogResult is forced to OK. The file's numbers are then kept
							// unless the dialog's number properties differ from the constructor
							// values.
							if (KierrosKysytaan.Checked)
							{
								Vahvistus.ShowDialog();
							}
							else
							{
								Vahvistus.DialogResult = DialogResult.OK;
							}
							// A result other than OK only skips the renumbering. The import
							// further down still runs with the numbers stored in the file.
							if (Vahvistus.DialogResult == DialogResult.OK)
							{
								// Renumbering happens only when at least one number changed, so an
								// unchanged confirmation does not rewrite the file.
								if (Vahvistus.Ottelunumero != LadattuTilasto.Osaottelu || Vahvistus.Kierrosnumero != LadattuTilasto.Kierros)
								{
									// The new numbers must be copied into every nested record.
									// Duplicate detection and removal below compare each record's
									// own Kierros and Osaottelu, and a record left with the old
									// numbers would no longer be found when the game is replaced
									// later.
									LadattuTilasto.Kierros = Vahvistus.Kierrosnumero;
									LadattuTilasto.Osaottelu = Vahvistus.Ottelunumero;
									LadattuTilasto.JoukkueenPeliTilastoH.Kierros = Vahvistus.Kierrosnumero;
									LadattuTilasto.JoukkueenPeliTilastoH.Osaottelu = Vahvistus.Ottelunumero;
									LadattuTilasto.JoukkueenPeliTilastoV.Kierros = Vahvistus.Kierrosnumero;
									LadattuTilasto.JoukkueenPeliTilastoV.Osaottelu = Vahvistus.Ottelunumero;
									LadattuTilasto.JoukkueenPeliTilastoH.AloittavanMokenTilasto.Kierros = Vahvistus.Kierrosnumero;
									LadattuTilasto.JoukkueenPeliTilastoH.AloittavanMokenTilasto.Osaottelu = Vahvistus.Ottelunumero;
									LadattuTilasto.JoukkueenPeliTilastoV.AloittavanMokenTilasto.Kierros = Vahvistus.Kierrosnumero;
									LadattuTilasto.JoukkueenPeliTilastoV.AloittavanMokenTilasto.Osaottelu = Vahvistus.Ottelunumero;
									LadattuTilasto.JoukkueenPeliTilastoH.VaraMokenTilasto.Kierros = Vahvistus.Kierrosnumero;
									LadattuTilasto.JoukkueenPeliTilastoH.VaraMokenTilasto.Osaottelu = Vahvistus.Ottelunumero;
									LadattuTilasto.JoukkueenPeliTilastoV.VaraMokenTilasto.Kierros = Vahvistus.Kierrosnumero;
									LadattuTilasto.JoukkueenPeliTilastoV.VaraMokenTilasto.Osaottelu = Vahvistus.Ottelunumero;
									// Only AllStars games carry KolmannenMokenTilasto records, so
									// only they get renumbered here.
									if (LadattuTilasto.Pelintyyppi == Pelityyppi.AllStars)
									{
										LadattuTilasto.JoukkueenPeliTilastoH.KolmannenMokenTilasto.Kierros = Vahvistus.Kierrosnumero;
										LadattuTilasto.JoukkueenPeliTilastoH.KolmannenMokenTilasto.Osaottelu = Vahvistus.Ottelunumero;
										LadattuTilasto.JoukkueenPeliTilastoV.KolmannenMokenTilasto.Kierros = Vahvistus.Kierrosnumero;
										LadattuTilasto.JoukkueenPeliTilastoV.KolmannenMokenTilasto.Osaottelu = Vahvistus.Ottelunumero;
									}
									// Every player game record on the H side is an element in this
									// list, and each one gets the new numbers in place.
									for (int c = 0; c < LadattuTilasto.JoukkueenPeliTilastoH.PelaajienTilastot.Count; c++)
									{
										PelaajanPeliTilasto Pelaajantila = (PelaajanPeliTilasto)LadattuTilasto.JoukkueenPeliTilastoH.PelaajienTilastot[c];
										Pelaajantila.Kierros = Vahvistus.Kierrosnumero;
										Pelaajantila.Osaottelu = Vahvistus.Ottelunumero;
									}
									for (int c = 0; c < LadattuTilasto.JoukkueenPeliTilastoV.PelaajienTilastot.Count; c++)
									{
										PelaajanPeliTilasto Pelaajantila = (PelaajanPeliTilasto)LadattuTilasto.JoukkueenPeliTilastoV.PelaajienTilastot[c];
										Pelaajantila.Kierros = Vahvistus.Kierrosnumero;
										Pelaajantila.Osaottelu = Vahvistus.Ottelunumero;
									}
									// The modified game object is stored back into the loaded
									// container. This replaces the .Tilasto file on disk, so the
									// next import of that file already carries the confirmed
									// numbers.
									LadattuTallennusTiedosto.Tilasto = LadattuTilasto;
									IFormatter PelaajatFormatter = new BinaryFormatter();
									LadattavaPelaajaStream = new FileStream(Tilastotiedosto, FileMode.Create, FileAccess.Write, FileShare.None);
									PelaajatFormatter.Serialize(LadattavaPelaajaStream, LadattuTallennusTiedosto);
									LadattavaPelaajaStream.Close();
								}
							}
							// LadattuOlemassa records whether the game is already in the bucket.
							// HetkellaKorvataan is the replace decision for this file alone.
							bool LadattuOlemassa = false;
							bool HetkellaKorvataan = false;
							// A VaraMokenTilasto with Ruudut of 0 gets GP set to 0, so it adds no
							// GP when merged. A nonzero Ruudut marks it with GPvara = 1 instead.
							if (LadattuTilasto.JoukkueenPeliTilastoH.VaraMokenTilasto.Ruudut == 0)
							{
								LadattuTilasto.JoukkueenPeliTilastoH.VaraMokenTilasto.GP = 0;
							}
							else
							{
								LadattuTilasto.JoukkueenPeliTilastoH.VaraMokenTilasto.GPvara = 1;
							}
							if (LadattuTilasto.JoukkueenPeliTilastoV.VaraMokenTilasto.Ruudut == 0)
							{
								LadattuTilasto.JoukkueenPeliTilastoV.VaraMokenTilasto.GP = 0;
							}
							else
							{
								LadattuTilasto.JoukkueenPeliTilastoV.VaraMokenTilasto.GPvara = 1;
							}
							// AllStars games apply the same Ruudut rule to the third goalie record
							// of each side.
							if (LadattuTilasto.Pelintyyppi == Pelityyppi.AllStars)
							{
								if (LadattuTilasto.JoukkueenPeliTilastoH.KolmannenMokenTilasto.Ruudut == 0)
								{
									LadattuTilasto.JoukkueenPeliTilastoH.KolmannenMokenTilasto.GP = 0;
								}
								else
								{
									LadattuTilasto.JoukkueenPeliTilastoH.KolmannenMokenTilasto.GPvara = 1;
								}
								if (LadattuTilasto.JoukkueenPeliTilastoV.KolmannenMokenTilasto.Ruudut == 0)
								{
									LadattuTilasto.JoukkueenPeliTilastoV.KolmannenMokenTilasto.GP = 0;
								}
								else
								{
									LadattuTilasto.JoukkueenPeliTilastoV.KolmannenMokenTilasto.GPvara = 1;
								}
							}
							// When OTW is at least 1, W is zeroed; otherwise, when OTL is at least
							// 1, L is zeroed. For example, OTW 1 and W 1 become OTW 1 and W 0, so
							// the merged season totals count that game only under OTW.
							if (LadattuTilasto.JoukkueenPeliTilastoH.AloittavanMokenTilasto.OTW >= 1)
							{
								LadattuTilasto.JoukkueenPeliTilastoH.AloittavanMokenTilasto.W = 0;
							}
							else if (LadattuTilasto.JoukkueenPeliTilastoH.AloittavanMokenTilasto.OTL >= 1)
							{
								LadattuTilasto.JoukkueenPeliTilastoH.AloittavanMokenTilasto.L = 0;
							}
							if (LadattuTilasto.JoukkueenPeliTilastoV.AloittavanMokenTilasto.OTW >= 1)
							{
								LadattuTilasto.JoukkueenPeliTilastoV.AloittavanMokenTilasto.W = 0;
							}
							else if (LadattuTilasto.JoukkueenPeliTilastoV.AloittavanMokenTilasto.OTL >= 1)
							{
								LadattuTilasto.JoukkueenPeliTilastoV.AloittavanMokenTilasto.L = 0;
							}
							// The same OTW/OTL rule is applied to the VaraMokenTilasto of each
							// side.
							if (LadattuTilasto.JoukkueenPeliTilastoH.VaraMokenTilasto.OTW >= 1)
							{
								LadattuTilasto.JoukkueenPeliTilastoH.VaraMokenTilasto.W = 0;
							}
							else if (LadattuTilasto.JoukkueenPeliTilastoH.VaraMokenTilasto.OTL >= 1)
							{
								LadattuTilasto.JoukkueenPeliTilastoH.VaraMokenTilasto.L = 0;
							}
							if (LadattuTilasto.JoukkueenPeliTilastoV.VaraMokenTilasto.OTW >= 1)
							{
								LadattuTilasto.JoukkueenPeliTilastoV.VaraMokenTilasto.W = 0;
							}
							else if (LadattuTilasto.JoukkueenPeliTilastoV.VaraMokenTilasto.OTL >= 1)
							{
								LadattuTilasto.JoukkueenPeliTilastoV.VaraMokenTilasto.L = 0;
							}
							// For the third goalie records, the test is equality with 1 rather
							// than at least 1, so an OTW of 2 leaves W unchanged here.
							if (LadattuTilasto.Pelintyyppi == Pelityyppi.AllStars)
							{
								if (LadattuTilasto.JoukkueenPeliTilastoH.KolmannenMokenTilasto.OTW == 1)
								{
									LadattuTilasto.JoukkueenPeliTilastoH.KolmannenMokenTilasto.W = 0;
								}
								else if (LadattuTilasto.JoukkueenPeliTilastoH.KolmannenMokenTilasto.OTL == 1)
								{
									LadattuTilasto.JoukkueenPeliTilastoH.KolmannenMokenTilasto.L = 0;
								}
								if (LadattuTilasto.JoukkueenPeliTilastoV.KolmannenMokenTilasto.OTW == 1)
								{
									LadattuTilasto.JoukkueenPeliTilastoV.KolmannenMokenTilasto.W = 0;
								}
								else if (LadattuTilasto.JoukkueenPeliTilastoV.KolmannenMokenTilasto.OTL == 1)
								{
									LadattuTilasto.JoukkueenPeliTilastoV.KolmannenMokenTilasto.L = 0;
								}
							}
							// A game counts as already present when Kierros, Osaottelu and both
							// teams' JoukkueenNimi() all match. Names are compared as strings, so
							// the same team under a different name is treated as a new game.
							for (int i2 = 0; i2 < OttelunTilastot.Count; i2++)
							{
								PelinTilasto TilastoKala = (PelinTilasto)OttelunTilastot[i2];
								if (TilastoKala.Kierros == LadattuTilasto.Kierros && TilastoKala.Osaottelu == LadattuTilasto.Osaottelu && TilastoKala.Kotijoukkue.JoukkueenNimi() == LadattuTilasto.Kotijoukkue.JoukkueenNimi() && TilastoKala.Vierasjoukkue.JoukkueenNimi() == LadattuTilasto.Vierasjoukkue.JoukkueenNimi())
								{
									LadattuOlemassa = true;
								}
							}
							// The question is asked only when no sticky answer exists. After
							// replace-all or replace-none is chosen, later duplicates in the batch
							// are decided without a dialog.
							if (LadattuOlemassa & !KaikkiKorvataan & !MitaanEiKorvata)
							{
								// OK and Cancel decide only this file. Yes also sets
								// KaikkiKorvataan, and any other result also sets MitaanEiKorvata,
								// so that answer is reused for the rest of the batch.
								ValitusOKCancelKaikki Kuittaus = new ValitusOKCancelKaikki("Tilasto on jo olemassa!", "Tämä tilasto on jo siellä, korvataanko olemassa oleva?" + Environment.NewLine + "OK = Korvataan" + Environment.NewLine + "Cancel = Ei korvata");
								Kuittaus.ShowDialog();
								if (Kuittaus.DialogResult == DialogResult.OK)
								{
									HetkellaKorvataan = true;
								}
								else if (Kuittaus.DialogResult == DialogResult.Cancel)
								{
									HetkellaKorvataan = false;
								}
								else if (Kuittaus.DialogResult == DialogResult.Yes)
								{
									HetkellaKorvataan = true;
									KaikkiKorvataan = true;
								}
								else
								{
									HetkellaKorvataan = false;
									MitaanEiKorvata = true;
								}
							}
							// The game is merged when it is new, when this duplicate was
							// confirmed, or when replace-all is in force. With replace-none set, a
							// duplicate falls through and the file is skipped.
							if (!LadattuOlemassa || HetkellaKorvataan || KaikkiKorvataan)
							{
								// Lisataan stays true for every type except Runkosarja, where the
								// lookup below can turn it off.
								bool Lisataan = true;
								// Each result count on both sides is capped at 1, because a single
								// game may add at most one to a season total. For example, W of 3
								// becomes 1, while 0 and negative values are left alone.
								if (LadattuTilasto.JoukkueenPeliTilastoH.W > 1)
								{
									LadattuTilasto.JoukkueenPeliTilastoH.W = 1;
								}
								if (LadattuTilasto.JoukkueenPeliTilastoV.W > 1)
								{
									LadattuTilasto.JoukkueenPeliTilastoV.W = 1;
								}
								if (LadattuTilasto.JoukkueenPeliTilastoH.L > 1)
								{
									LadattuTilasto.JoukkueenPeliTilastoH.L = 1;
								}
								if (LadattuTilasto.JoukkueenPeliTilastoV.L > 1)
								{
									LadattuTilasto.JoukkueenPeliTilastoV.L = 1;
								}
								if (LadattuTilasto.JoukkueenPeliTilastoH.T > 1)
								{
									LadattuTilasto.JoukkueenPeliTilastoH.T = 1;
								}
								if (LadattuTilasto.JoukkueenPeliTilastoV.T > 1)
								{
									LadattuTilasto.JoukkueenPeliTilastoV.T = 1;
								}
								if (LadattuTilasto.JoukkueenPeliTilastoH.OTW > 1)
								{
									LadattuTilasto.JoukkueenPeliTilastoH.OTW = 1;
								}
								if (LadattuTilasto.JoukkueenPeliTilastoV.OTW > 1)
								{
									LadattuTilasto.JoukkueenPeliTilastoV.OTW = 1;
								}
								if (LadattuTilasto.JoukkueenPeliTilastoH.OTL > 1)
								{
									LadattuTilasto.JoukkueenPeliTilastoH.OTL = 1;
								}
								if (LadattuTilasto.JoukkueenPeliTilastoV.OTL > 1)
								{
									LadattuTilasto.JoukkueenPeliTilastoV.OTL = 1;
								}
								// The same cap of 1 is applied to every count of both sides'
								// AloittavanMokenTilasto and VaraMokenTilasto. The
								// KolmannenMokenTilasto records are not capped.
								if (LadattuTilasto.JoukkueenPeliTilastoH.AloittavanMokenTilasto.W > 1)
								{
									LadattuTilasto.JoukkueenPeliTilastoH.AloittavanMokenTilasto.W = 1;
								}
								if (LadattuTilasto.JoukkueenPeliTilastoV.AloittavanMokenTilasto.W > 1)
								{
									LadattuTilasto.JoukkueenPeliTilastoV.AloittavanMokenTilasto.W = 1;
								}
								if (LadattuTilasto.JoukkueenPeliTilastoH.AloittavanMokenTilasto.T > 1)
								{
									LadattuTilasto.JoukkueenPeliTilastoH.AloittavanMokenTilasto.T = 1;
								}
								if (LadattuTilasto.JoukkueenPeliTilastoV.AloittavanMokenTilasto.T > 1)
								{
									LadattuTilasto.JoukkueenPeliTilastoV.AloittavanMokenTilasto.T = 1;
								}
								if (LadattuTilasto.JoukkueenPeliTilastoH.AloittavanMokenTilasto.L > 1)
								{
									LadattuTilasto.JoukkueenPeliTilastoH.AloittavanMokenTilasto.L = 1;
								}
								if (LadattuTilasto.JoukkueenPeliTilastoV.AloittavanMokenTilasto.L > 1)
								{
									LadattuTilasto.JoukkueenPeliTilastoV.AloittavanMokenTilasto.L = 1;
								}
								if (LadattuTilasto.JoukkueenPeliTilastoH.AloittavanMokenTilasto.OTW > 1)
								{
									LadattuTilasto.JoukkueenPeliTilastoH.AloittavanMokenTilasto.OTW = 1;
								}
								if (LadattuTilasto.JoukkueenPeliTilastoV.AloittavanMokenTilasto.OTW > 1)
								{
									LadattuTilasto.JoukkueenPeliTilastoV.AloittavanMokenTilasto.OTW = 1;
								}
								if (LadattuTilasto.JoukkueenPeliTilastoH.AloittavanMokenTilasto.OTL > 1)
								{
									LadattuTilasto.JoukkueenPeliTilastoH.AloittavanMokenTilasto.OTL = 1;
								}
								if (LadattuTilasto.JoukkueenPeliTilastoV.AloittavanMokenTilasto.OTL > 1)
								{
									LadattuTilasto.JoukkueenPeliTilastoV.AloittavanMokenTilasto.OTL = 1;
								}
								if (LadattuTilasto.JoukkueenPeliTilastoH.VaraMokenTilasto.W > 1)
								{
									LadattuTilasto.JoukkueenPeliTilastoH.VaraMokenTilasto.W = 1;
								}
								if (LadattuTilasto.JoukkueenPeliTilastoV.VaraMokenTilasto.W > 1)
								{
									LadattuTilasto.JoukkueenPeliTilastoV.VaraMokenTilasto.W = 1;
								}
								if (LadattuTilasto.JoukkueenPeliTilastoH.VaraMokenTilasto.OTW > 1)
								{
									LadattuTilasto.JoukkueenPeliTilastoH.VaraMokenTilasto.OTW = 1;
								}
								if (LadattuTilasto.JoukkueenPeliTilastoV.VaraMokenTilasto.OTW > 1)
								{
									LadattuTilasto.JoukkueenPeliTilastoV.VaraMokenTilasto.OTW = 1;
								}
								if (LadattuTilasto.JoukkueenPeliTilastoH.VaraMokenTilasto.L > 1)
								{
									LadattuTilasto.JoukkueenPeliTilastoH.VaraMokenTilasto.L = 1;
								}
								if (LadattuTilasto.JoukkueenPeliTilastoV.VaraMokenTilasto.L > 1)
								{
									LadattuTilasto.JoukkueenPeliTilastoV.VaraMokenTilasto.L = 1;
								}
								if (LadattuTilasto.JoukkueenPeliTilastoH.VaraMokenTilasto.OTL > 1)
								{
									LadattuTilasto.JoukkueenPeliTilastoH.VaraMokenTilasto.OTL = 1;
								}
								if (LadattuTilasto.JoukkueenPeliTilastoV.VaraMokenTilasto.OTL > 1)
								{
									LadattuTilasto.JoukkueenPeliTilastoV.VaraMokenTilasto.OTL = 1;
								}
								if (LadattuTilasto.JoukkueenPeliTilastoH.VaraMokenTilasto.T > 1)
								{
									LadattuTilasto.JoukkueenPeliTilastoH.VaraMokenTilasto.T = 1;
								}
								if (LadattuTilasto.JoukkueenPeliTilastoV.VaraMokenTilasto.T > 1)
								{
									LadattuTilasto.JoukkueenPeliTilastoV.VaraMokenTilasto.T = 1;
								}
								// Only Runkosarja games are also passed to S, and only they can be
								// refused when no matching pairing is found there.
								if (LadattuTilasto.Pelintyyppi == Pelityyppi.Runkosarja)
								{
									// LadattuOT is derived from the H side alone. It is true when
									// that side's capped OTL or OTW equals 1.
									bool LadattuOT = false;
									if (LadattuTilasto.JoukkueenPeliTilastoH.OTL == 1)
									{
										LadattuOT = true;
									}
									else if (LadattuTilasto.JoukkueenPeliTilastoH.OTW == 1)
									{
										LadattuOT = true;
									}
									// The object passed to S is built from the possibly renumbered
									// Kierros and the goals of both sides.
									SarjisOttelu Ottelu = new SarjisOttelu(LadattuTilasto.Kotijoukkue, LadattuTilasto.Vierasjoukkue, LadattuTilasto.Kierros, LadattuTilasto.MaalitH, LadattuTilasto.MaalitV, LadattuOT);
									int KierroksenIndex = LadattuTilasto.Kierros;
									bool SarjikselstaEiLoydyKierrosta = true;
									// The lookup runs only when S.Kierroksia is at least the
									// game's Kierros. A larger Kierros goes straight to the
									// not-found question.
									if (S.Kierroksia >= LadattuTilasto.Kierros)
									{
										// Kierros is used minus one as a list index, so Kierros 1
										// reads element 0 of S.Kierrokset.
										ArrayList KierroksenOttelut = (ArrayList)S.Kierrokset[KierroksenIndex - 1];
										for (int i3 = 0; i3 < KierroksenOttelut.Count; i3++)
										{
											SarjisOttelu KierroksenVertailtava = (SarjisOttelu)KierroksenOttelut[i3];
											// Pairings are matched by both teams' Lyhytnimi. Every
											// match in that round calls S.LisaaOttelu with the
											// 1-based position (i3 + 1), so a match at element 2
											// passes 3.
											if (KierroksenVertailtava.Kotijoukkue.Lyhytnimi == LadattuTilasto.Kotijoukkue.Lyhytnimi && KierroksenVertailtava.Vierasjoukkue.Lyhytnimi == LadattuTilasto.Vierasjoukkue.Lyhytnimi)
											{
												S.LisaaOttelu(Ottelu, i3 + 1);
												SarjikselstaEiLoydyKierrosta = false;
											}
										}
									}
									// When no pairing matched, the user decides whether to add the
									// statistics anyway. Choosing OK adds them to the bucket but
									// adds nothing to S.
									if (SarjikselstaEiLoydyKierrosta)
									{
										Form ValitusSarjalle = new ValitusOKCancel("Ei ole sarjiksessa!", "Kyseistä peliä ei ole sarjiksessa. Laitetaanko silti?" + Environment.NewLine + "OK = Laitetaan" + Environment.NewLine + "Cancel = Ei laiteta");
										ValitusSarjalle.ShowDialog();
										if (ValitusSarjalle.DialogResult == DialogResult.OK)
										{
											Lisataan = true;
										}
										else
										{
											Lisataan = false;
										}
									}
								}
								if (Lisataan)
								{
									// The game key is copied into locals so that the removal loops
									// below compare against fixed values while they scan the
									// lists.
									Joukkue TilastonKotijoukkue = LadattuTilasto.Kotijoukkue;
									Joukkue TilastonVierasjoukkue = LadattuTilasto.Vierasjoukkue;
									int TilastonKierros = LadattuTilasto.Kierros;
									int TilastonOsaottelu = LadattuTilasto.Osaottelu;
									if (LadattuOlemassa)
									{
										// All earlier copies of this game are removed before the
										// new one is added. The loop runs backwards so that
										// RemoveAt never shifts an element that has not been
										// visited yet.
										for (int i4 = OttelunTilastot.Count - 1; i4 >= 0; i4--)
										{
											PelinTilasto TarkastettavaPeliH = (PelinTilasto)OttelunTilastot[i4];
											if (TilastonKierros == TarkastettavaPeliH.Kierros && TilastonOsaottelu == TarkastettavaPeliH.Osaottelu && TilastonKotijoukkue.JoukkueenNimi() == TarkastettavaPeliH.Kotijoukkue.JoukkueenNimi() && TilastonVierasjoukkue.JoukkueenNimi() == TarkastettavaPeliH.Vierasjoukkue.JoukkueenNimi())
											{
												OttelunTilastot.RemoveAt(i4);
											}
										}
									}
									// The loaded game object itself is added to the bucket, so
									// later edits to it would show up in the saved season.
									OttelunTilastot.Add(LadattuTilasto);
									if (LadattuOlemassa)
									{
										// For a replacement, the old player game records are taken
										// out of every player's season list first, or the player
										// totals would count the game twice. A record matches on
										// Kierros and Osaottelu plus team and opponent names, and
										// the Koti flag decides which team is expected on which
										// side.
										for (int i5 = PelaajienTilastot.Count - 1; i5 >= 0; i5--)
										{
											PelaajanKausiTilasto Kausitilasto = (PelaajanKausiTilasto)PelaajienTilastot[i5];
											for (int i6 = Kausitilasto.Ottelutilastot.Count - 1; i6 >= 0; i6--)
											{
												PelaajanPeliTilasto PelaajanPelitilasto = (PelaajanPeliTilasto)Kausitilasto.Ottelutilastot[i6];
												if (TilastonKierros == PelaajanPelitilasto.Kierros && TilastonOsaottelu == PelaajanPelitilasto.Osaottelu)
												{
													if (PelaajanPelitilasto.Koti && PelaajanPelitilasto.Joukkueessa.JoukkueenNimi() == TilastonKotijoukkue.JoukkueenNimi() && PelaajanPelitilasto.Vastustaja.JoukkueenNimi() == TilastonVierasjoukkue.JoukkueenNimi() || !PelaajanPelitilasto.Koti && PelaajanPelitilasto.Joukkueessa.JoukkueenNimi() == TilastonVierasjoukkue.JoukkueenNimi() && PelaajanPelitilasto.Vastustaja.JoukkueenNimi() == TilastonKotijoukkue.JoukkueenNimi())
													{
														Kausitilasto.Ottelutilastot.RemoveAt(i6);
													}
												}
											}
										}
									}
									// Each H-side player game record is merged into every season
									// record with the exact same FirstName and LastName. A player
									// with no season record gets nothing from this game.
									for (int i7 = 0; i7 < LadattuTilasto.JoukkueenPeliTilastoH.PelaajienTilastot.Count; i7++)
									{
										PelaajanPeliTilasto LadattavaPeli = (PelaajanPeliTilasto)LadattuTilasto.JoukkueenPeliTilastoH.PelaajienTilastot[i7];
										string LadattuEtunimi = LadattavaPeli.FirstName;
										string LadattuSukunimi = LadattavaPeli.LastName;
										for (int i8 = 0; i8 < PelaajienTilastot.Count; i8++)
										{
											PelaajanKausiTilasto TarkastettavaKausiTilasto = (PelaajanKausiTilasto)PelaajienTilastot[i8];
											if (TarkastettavaKausiTilasto.FirstName == LadattuEtunimi && TarkastettavaKausiTilasto.LastName == LadattuSukunimi)
											{
												TarkastettavaKausiTilasto = Tiedostofunktiot.LisaaPelaajanPeliTilastoKausiTilastoon(LadattavaPeli, TarkastettavaKausiTilasto);
												// The returned season record replaces the old one in
												// place. Insert at i8 shifts the old entry to i8 +
												// 1, which RemoveAt then drops, so the list length
												// and order stay the same.
												PelaajienTilastot.Insert(i8, TarkastettavaKausiTilasto);
												PelaajienTilastot.RemoveAt(i8 + 1);
											}
										}
									}
									// The V-side player records are merged in the same way and
									// with the same name matching.
									for (int i9 = 0; i9 < LadattuTilasto.JoukkueenPeliTilastoV.PelaajienTilastot.Count; i9++)
									{
										PelaajanPeliTilasto LadattavaPeli = (PelaajanPeliTilasto)LadattuTilasto.JoukkueenPeliTilastoV.PelaajienTilastot[i9];
										string LadattuEtunimi = LadattavaPeli.FirstName;
										string LadattuSukunimi = LadattavaPeli.LastName;
										for (int i10 = 0; i10 < PelaajienTilastot.Count; i10++)
										{
											PelaajanKausiTilasto TarkastettavaKausiTilasto = (PelaajanKausiTilasto)PelaajienTilastot[i10];
											if (TarkastettavaKausiTilasto.FirstName == LadattuEtunimi && TarkastettavaKausiTilasto.LastName == LadattuSukunimi)
											{
												TarkastettavaKausiTilasto = Tiedostofunktiot.LisaaPelaajanPeliTilastoKausiTilastoon(LadattavaPeli, TarkastettavaKausiTilasto);
												PelaajienTilastot.Insert(i10, TarkastettavaKausiTilasto);
												PelaajienTilastot.RemoveAt(i10 + 1);
											}
										}
									}
									if (LadattuOlemassa)
									{
										// For a replacement, old team game records are removed
										// when their TamaJoukkue is either team and Kierros and
										// Osaottelu match. The opponent is not compared here.
										for (int i11 = JoukkueidenTilastot.Count - 1; i11 >= 0; i11--)
										{
											JoukkueenKausiTilasto Kausitilasto = (JoukkueenKausiTilasto)JoukkueidenTilastot[i11];
											for (int i12 = Kausitilasto.Ottelutilastot.Count - 1; i12 >= 0; i12--)
											{
												JoukkueenPeliTilasto Peli = (JoukkueenPeliTilasto)Kausitilasto.Ottelutilastot[i12];
												if (TilastonKotijoukkue.JoukkueenNimi() == Peli.TamaJoukkue.JoukkueenNimi() || TilastonVierasjoukkue.JoukkueenNimi() == Peli.TamaJoukkue.JoukkueenNimi())
												{
													if (TilastonKierros == Peli.Kierros && TilastonOsaottelu == Peli.Osaottelu)
													{
														Kausitilasto.Ottelutilastot.RemoveAt(i12);
													}
												}
											}
										}
									}
									// Team season records match on both JoukkueenNimi() and
									// Kaupunki(). Because of the else-if, a record that matches
									// the H side receives only the H-side game record.
									for (int i13 = JoukkueidenTilastot.Count - 1; i13 >= 0; i13--)
									{
										JoukkueenKausiTilasto TarkastettavaKausiTilasto = (JoukkueenKausiTilasto)JoukkueidenTilastot[i13];
										if (TarkastettavaKausiTilasto.TamaJoukkue.JoukkueenNimi() == LadattuTilasto.JoukkueenPeliTilastoH.TamaJoukkue.JoukkueenNimi() && TarkastettavaKausiTilasto.TamaJoukkue.Kaupunki() == LadattuTilasto.JoukkueenPeliTilastoH.TamaJoukkue.Kaupunki())
										{
											TarkastettavaKausiTilasto = Tiedostofunktiot.LisaaJoukkueenPeliTilastoKausiTilastoon(LadattuTilasto.JoukkueenPeliTilastoH, TarkastettavaKausiTilasto);
											// The same Insert-then-RemoveAt step keeps the
											// replaced team record at its index. The count does
											// not change, so the backward loop is not disturbed.
											JoukkueidenTilastot.Insert(i13, TarkastettavaKausiTilasto);
											JoukkueidenTilastot.RemoveAt(i13 + 1);
										}
										else if (TarkastettavaKausiTilasto.TamaJoukkue.JoukkueenNimi() == LadattuTilasto.JoukkueenPeliTilastoV.TamaJoukkue.JoukkueenNimi() && TarkastettavaKausiTilasto.TamaJoukkue.Kaupunki() == LadattuTilasto.JoukkueenPeliTilastoV.TamaJoukkue.Kaupunki())
										{
											TarkastettavaKausiTilasto = Tiedostofunktiot.LisaaJoukkueenPeliTilastoKausiTilastoon(LadattuTilasto.JoukkueenPeliTilastoV, TarkastettavaKausiTilasto);
											JoukkueidenTilastot.Insert(i13, TarkastettavaKausiTilasto);
											JoukkueidenTilastot.RemoveAt(i13 + 1);
										}
									}
									if (LadattuOlemassa)
									{
										// For a replacement, old goalie game records are removed
										// with the same Koti-based team and opponent test that was
										// used for players.
										for (int i14 = MaalivahtienTilastot.Count - 1; i14 >= 0; i14--)
										{
											MaalivahdinKausiTilasto Kausitilasto = (MaalivahdinKausiTilasto)MaalivahtienTilastot[i14];
											for (int i15 = Kausitilasto.Ottelutilastot.Count - 1; i15 >= 0; i15--)
											{
												MaalivahdinPeliTilasto MaalivahdinPelitilasto = (MaalivahdinPeliTilasto)Kausitilasto.Ottelutilastot[i15];
												if (TilastonKierros == MaalivahdinPelitilasto.Kierros && TilastonOsaottelu == MaalivahdinPelitilasto.Osaottelu)
												{
													if (MaalivahdinPelitilasto.Koti && MaalivahdinPelitilasto.Joukkueessa.JoukkueenNimi() == TilastonKotijoukkue.JoukkueenNimi() && MaalivahdinPelitilasto.Vastustaja.JoukkueenNimi() == TilastonVierasjoukkue.JoukkueenNimi() || !MaalivahdinPelitilasto.Koti && MaalivahdinPelitilasto.Joukkueessa.JoukkueenNimi() == TilastonVierasjoukkue.JoukkueenNimi() && MaalivahdinPelitilasto.Vastustaja.JoukkueenNimi() == TilastonKotijoukkue.JoukkueenNimi())
													{
														Kausitilasto.Ottelutilastot.RemoveAt(i15);
													}
												}
											}
										}
									}
									// Goalie season records match by exact first and last name.
									// The else-if chain gives each season record at most one game
									// record, checking the starting goalies first, then the
									// backups, then the AllStars third goalies.
									for (int i16 = 0; i16 < MaalivahtienTilastot.Count; i16++)
									{
										MaalivahdinKausiTilasto TarkastettavaKausiTilasto = (MaalivahdinKausiTilasto)MaalivahtienTilastot[i16];
										if (TarkastettavaKausiTilasto.FirstName == LadattuTilasto.JoukkueenPeliTilastoH.AloittavanMokenTilasto.FirstName && TarkastettavaKausiTilasto.LastName == LadattuTilasto.JoukkueenPeliTilastoH.AloittavanMokenTilasto.LastName)
										{
											TarkastettavaKausiTilasto = Tiedostofunktiot.LisaaMaalivahdinPeliTilastoKausiTilastoon(LadattuTilasto.JoukkueenPeliTilastoH.AloittavanMokenTilasto, TarkastettavaKausiTilasto);
											MaalivahtienTilastot.Insert(i16, TarkastettavaKausiTilasto);
											MaalivahtienTilastot.RemoveAt(i16 + 1);
										}
										else if (TarkastettavaKausiTilasto.FirstName == LadattuTilasto.JoukkueenPeliTilastoV.AloittavanMokenTilasto.FirstName && TarkastettavaKausiTilasto.LastName == LadattuTilasto.JoukkueenPeliTilastoV.AloittavanMokenTilasto.LastName)
										{
											TarkastettavaKausiTilasto = Tiedostofunktiot.LisaaMaalivahdinPeliTilastoKausiTilastoon(LadattuTilasto.JoukkueenPeliTilastoV.AloittavanMokenTilasto, TarkastettavaKausiTilasto);
											MaalivahtienTilastot.Insert(i16, TarkastettavaKausiTilasto);
											MaalivahtienTilastot.RemoveAt(i16 + 1);
										}
										else if (TarkastettavaKausiTilasto.FirstName == LadattuTilasto.JoukkueenPeliTilastoV.VaraMokenTilasto.FirstName && TarkastettavaKausiTilasto.LastName == LadattuTilasto.JoukkueenPeliTilastoV.VaraMokenTilasto.LastName && LadattuTilasto.JoukkueenPeliTilastoV.VaraMokenTilasto.Ruudut > 0)
										{
											TarkastettavaKausiTilasto = Tiedostofunktiot.LisaaMaalivahdinPeliTilastoKausiTilastoon(LadattuTilasto.JoukkueenPeliTilastoV.VaraMokenTilasto, TarkastettavaKausiTilasto);
											MaalivahtienTilastot.Insert(i16, TarkastettavaKausiTilasto);
											MaalivahtienTilastot.RemoveAt(i16 + 1);
										}
										else if (TarkastettavaKausiTilasto.FirstName == LadattuTilasto.JoukkueenPeliTilastoH.VaraMokenTilasto.FirstName && TarkastettavaKausiTilasto.LastName == LadattuTilasto.JoukkueenPeliTilastoH.VaraMokenTilasto.LastName && LadattuTilasto.JoukkueenPeliTilastoH.VaraMokenTilasto.Ruudut > 0)
										{
											TarkastettavaKausiTilasto = Tiedostofunktiot.LisaaMaalivahdinPeliTilastoKausiTilastoon(LadattuTilasto.JoukkueenPeliTilastoH.VaraMokenTilasto, TarkastettavaKausiTilasto);
											MaalivahtienTilastot.Insert(i16, TarkastettavaKausiTilasto);
											MaalivahtienTilastot.RemoveAt(i16 + 1);
										}
										else if (LadattuTilasto.Pelintyyppi == Pelityyppi.AllStars)
										{
											if (TarkastettavaKausiTilasto.FirstName == LadattuTilasto.JoukkueenPeliTilastoH.KolmannenMokenTilasto.FirstName && TarkastettavaKausiTilasto.LastName == LadattuTilasto.JoukkueenPeliTilastoH.KolmannenMokenTilasto.LastName && LadattuTilasto.JoukkueenPeliTilastoH.KolmannenMokenTilasto.Ruudut > 0)
											{
												TarkastettavaKausiTilasto = Tiedostofunktiot.LisaaMaalivahdinPeliTilastoKausiTilastoon(LadattuTilasto.JoukkueenPeliTilastoH.KolmannenMokenTilasto, TarkastettavaKausiTilasto);
												MaalivahtienTilastot.Insert(i16, TarkastettavaKausiTilasto);
												MaalivahtienTilastot.RemoveAt(i16 + 1);
											}
											else if (TarkastettavaKausiTilasto.FirstName == LadattuTilasto.JoukkueenPeliTilastoV.KolmannenMokenTilasto.FirstName && TarkastettavaKausiTilasto.LastName == LadattuTilasto.JoukkueenPeliTilastoV.KolmannenMokenTilasto.LastName && LadattuTilasto.JoukkueenPeliTilastoV.KolmannenMokenTilasto.Ruudut > 0)
											{
												TarkastettavaKausiTilasto = Tiedostofunktiot.LisaaMaalivahdinPeliTilastoKausiTilastoon(LadattuTilasto.JoukkueenPeliTilastoV.KolmannenMokenTilasto, TarkastettavaKausiTilasto);
												MaalivahtienTilastot.Insert(i16, TarkastettavaKausiTilasto);
												MaalivahtienTilastot.RemoveAt(i16 + 1);
											}
										}
									}
									IFormatter KausiTallennusFormatter = new BinaryFormatter();
									// The file name is derived from the selected season index
									// rather than from Tilasto.Vuosi. For example, index 2 gives
									// 2008 and the file 2008-2009.KausiTilasto in the path folder.
									int TallennusVuosi = Menu_Kausi.SelectedIndex + 2006;
									// FileMode.Create truncates the existing season file, so the
									// whole Tilasto object, with every bucket, is rewritten after
									// each added game.
									Stream KausiTallennusStream = new FileStream(path + @"\" + TallennusVuosi.ToString() + "-" + (TallennusVuosi + 1).ToString() + ".KausiTilasto", FileMode.Create, FileAccess.Write, FileShare.None);
									KausiTallennusFormatter.Serialize(KausiTallennusStream, Tilasto);
									KausiTallennusStream.Close();
								}
							}
						}
						else
						{
							// Shown when the file's Kausi differs from the open season. The file
							// is then skipped and the loop moves on to the next one.
							ValitusOK OSvalli = new ValitusOK("Hei mies!", "Kausi ei täsmää");
							OSvalli.ShowDialog();
						}
					}
				}
			}
		}
	}
}
