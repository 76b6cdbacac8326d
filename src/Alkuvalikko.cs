/*
 * Runs the main menu window, where each button hides the menu, opens another window modally and
 * shows the menu again once that window closes. The game button goes through a game-type dialog
 * and a match-selection dialog. It then loads and checks the saved lineups of both the home and
 * the away team for the chosen round, and starts a Peli window only when both sides pass. The
 * saved-games button deserializes a TallennusTiedosto chosen by the user and rebuilds both lineups
 * from the player and goalie lists stored in that file.
 */
using System;
using System.IO;
using System.Collections;
using System.Reflection;
using Yleisfunktiot;
using PelaajienSiirto;
using System.Windows.Forms;
using System.Runtime.Serialization.Formatters.Binary;

namespace Peli
{
	public class Alkuvalikko : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Button Nappi_Peli;
		private System.Windows.Forms.Button Nappi_Kauppa;
		private System.Windows.Forms.Button Nappi_Lopeta;
		private System.Windows.Forms.Button Nappi_Tallennetut;
		private System.Windows.Forms.Button Nappi_Tilastot;
		private System.Windows.Forms.Button Nappi_Arvot;
		private System.Windows.Forms.PictureBox AHFlogo;
		private System.Windows.Forms.Button PelTaulukko;
		private System.Windows.Forms.Button Nappi_Varaukset;
		private System.Windows.Forms.Button Nappi_Pelaajalistat;
		private System.Windows.Forms.Button button1;
		private System.Windows.Forms.Button Nappi_NHL;
		/// <summary>
		/// Folder of the running assembly, used only as the starting folder of the saved-game file
		/// dialog; lineup files are instead opened by relative paths, which resolve against the
		/// current working directory.
		/// </summary>
		private string path = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);


		private System.Windows.Forms.Button Nappi_KausienHallinta;
		private System.Windows.Forms.Button KorttiAnalysaattori;

		public Alkuvalikko()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			// Handlers are attached after InitializeComponent because the buttons exist only once
			// it has run; the other buttons, such as PelTaulukko and Nappi_NHL, get their handlers
			// inside InitializeComponent.
			Nappi_Peli.Click += new EventHandler(Nappi_Peli_Click);
			Nappi_Tilastot.Click += new EventHandler(Nappi_Tilastot_Click);
			Nappi_Kauppa.Click += new EventHandler(Nappi_Kauppa_Click);
			Nappi_Lopeta.Click += new EventHandler(Nappi_Lopeta_Click);
			Nappi_Tallennetut.Click += new System.EventHandler(this.Nappi_Tallennetut_Click);
			Nappi_Arvot.Click += new EventHandler(this.Nappi_Arvot_Click);
			Nappi_Varaukset.Click += new System.EventHandler(this.Nappi_Varaukset_Click);
			Nappi_KausienHallinta.Click += new System.EventHandler(this.Nappi_KausienHallinta_Click);
		}


		/// <summary>
		/// Starts a match: picks a game type, then a match, then validates both saved lineups
		/// before opening Peli, and returns to the menu on every path, including cancel and failed
		/// checks.
		/// </summary>
		private void Nappi_Peli_Click(object sender, EventArgs e)
		{
			this.Hide();
			RunPla runpla = new RunPla();

			runpla.Nappi_H.Enabled = false;
			runpla.ShowDialog();

			// If RunPla is not closed with OK, tyyppi stays Runkosarja and draftPeli stays false,
			// so the match selection still opens as a regular-season game.
			Pelityyppi tyyppi = Pelityyppi.Runkosarja;
			bool draftPeli = false;

			if (runpla.DialogResult == DialogResult.OK)
			{
				if (runpla.Tyyppi == Pelityyppi.Runkosarja)
				{
					tyyppi = Pelityyppi.Runkosarja;
					runpla.Dispose();
				}

				else if (runpla.Tyyppi == Pelityyppi.PlayOffs)
				{
					tyyppi = Pelityyppi.PlayOffs;
					runpla.Dispose();
				}

				else if (runpla.Tyyppi == Pelityyppi.Draft)
				{
					tyyppi = Pelityyppi.Draft;
					runpla.Dispose();
					draftPeli = true;
				}
			}

			// A Draft choice skips everything below and goes straight back to showing the menu.
			if (!draftPeli)
			{
				UusiJoukkuevalinta uj = new UusiJoukkuevalinta(tyyppi);
				uj.ShowDialog();
				// The current player and goalie lists are loaded once and used to turn both saved
				// lineups into Kokoonpanot.
				ArrayList pelaajat = Tiedostofunktiot.Pelaajat();
				ArrayList maalivahdit = Tiedostofunktiot.Maalivahdit();

				// A lineup must name exactly this many non-empty players.
				int maxMaara = 19;

				if (uj.DialogResult == DialogResult.OK) //Peli
				{
					string sHomeKokoonpano = "";
					if (tyyppi == Pelityyppi.Runkosarja)
					{
						// For a home team with short name X, this gives Kokoonpanot\X for the
						// regular season and Kokoonpanot\Playoffs_X for the playoffs; ".bin" is
						// added when the file is opened.
						sHomeKokoonpano = "Kokoonpanot\\" + uj.OttelunTiedot.KotiJoukkue.Lyhytnimi;
					}
					else
					{
						sHomeKokoonpano = "Kokoonpanot\\Playoffs_" + uj.OttelunTiedot.KotiJoukkue.Lyhytnimi;
					}
					Kokoonpanot kKotiKoksu = new Kokoonpanot();
					Kokoonpanot kVierasKoksu = new Kokoonpanot();
					bool kKotiOK = true;
					// Index of the matching saved lineup entry, or -1 while none has matched; the
					// away check below reuses it.
					int tk = -1;
					// The ".\" prefix in the existence check and the bare relative path in the
					// FileStream name the same file in the working directory.
					if (File.Exists(".\\" + sHomeKokoonpano + ".bin"))
					{
						BinaryFormatter bFormatter = new BinaryFormatter();
						Stream sKotiKoksu = new FileStream(sHomeKokoonpano + ".bin", FileMode.Open,
							FileAccess.Read, FileShare.Read);
						ArrayList tKotiKoksu = (ArrayList)bFormatter.Deserialize(sKotiKoksu);
						sKotiKoksu.Close();
						bool koodi = false;
						// An entry matches on round alone in the regular season, and on round plus
						// game number in the playoffs; a round match with a different opponent
						// shows an error and fails the home side, while a correct opponent records
						// the index.
						for (int i = 0; i < tKotiKoksu.Count; i++)
						{
							Tallennuskokoonpanot tall = (Tallennuskokoonpanot)tKotiKoksu[i];
							if (tyyppi == Pelityyppi.Runkosarja)
							{
								if (tall.Kierros == uj.OttelunTiedot.Kierros)
								{
									if (String.Compare(uj.OttelunTiedot.VierasJoukkue.Lyhytnimi,
										tall.Vastustaja.Lyhytnimi) == 0)
									{
										koodi = true;
										tk = i;
									}
									else
									{
										ValitusOK ilm = new ValitusOK("Joukkue ei täsmää!",
											"Vierasjoukkue ja kierros eivät täsmää!");
										ilm.ShowDialog();
										kKotiOK = false;
									}
								}
							}
							else
							{
								if (tall.Kierros == uj.OttelunTiedot.Kierros &&
									tall.OsaOttelu == uj.OttelunTiedot.OsaOttelu)
								{
									if (String.Compare(uj.OttelunTiedot.VierasJoukkue.Lyhytnimi,
										tall.Vastustaja.Lyhytnimi) == 0)
									{
										koodi = true;
										tk = i;
									}
									else
									{
										ValitusOK ilm = new ValitusOK("Joukkue ei täsmää!",
											"Vierasjoukkue ja kierros eivät täsmää!");
										ilm.ShowDialog();
										kKotiOK = false;
									}
								}
							}
						}
						// Only the last matching index is used, and TsekkaaKoksu is applied to
						// that entry before it is counted.
						if (koodi == true)
						{
							Tallennuskokoonpanot tKotikoksu = Tiedostofunktiot.TsekkaaKoksu(
								(Tallennuskokoonpanot)tKotiKoksu[tk]);
							int omaPelaajaLkm = 0;
							// Counts the non-empty player names. With 20 entries and one empty,
							// the count is 19 and the "some player is empty" message shows; with
							// 19 entries and one empty, the count is 18 and the "must be 19"
							// message shows instead.
							for (int a = 0; a < tKotikoksu.Pelaajat.Count; a++)
							{
								if (String.Compare((string)tKotikoksu.Pelaajat[a], "") == 0)
								{
									kKotiOK = false;
								}
								else
								{
									omaPelaajaLkm += 1;
								}
							}
							// The checks form one else-if chain, so only the first failing
							// condition gets a message, in this order: sixth players 1 to 3,
							// starting goalie, backup goalie, an empty player, then the player
							// count.
							if (String.Compare(tKotikoksu.KuudesPelaaja1, "") == 0)
							{
								ValitusOK ilm = new ValitusOK("Jokin ei täsmää!",
									"Kotijoukkueella ei ole 1. kuudetta pelaajaa merkittynä, tarkista kokoonpanot kiitos!");
								ilm.ShowDialog();
								kKotiOK = false;
							}
							else if (String.Compare(tKotikoksu.KuudesPelaaja2, "") == 0)
							{
								ValitusOK ilm = new ValitusOK("Jokin ei täsmää!",
									"Kotijoukkueella ei ole 2. kuudetta pelaajaa merkittynä, tarkista kokoonpanot kiitos!");
								ilm.ShowDialog();
								kKotiOK = false;
							}
							else if (String.Compare(tKotikoksu.KuudesPelaaja3, "") == 0)
							{
								ValitusOK ilm = new ValitusOK("Jokin ei täsmää!",
									"Kotijoukkueella ei ole 3. kuudetta pelaajaa merkittynä, tarkista kokoonpanot kiitos!");
								ilm.ShowDialog();
								kKotiOK = false;
							}
							else if (String.Compare(tKotikoksu.AloittavaMaalivahti, "") == 0)
							{
								ValitusOK ilm = new ValitusOK("Jokin ei täsmää!",
									"Kotijoukkueella ei ole aloittavaa maalivahtia, tarkista kokoonpanot kiitos!");
								ilm.ShowDialog();
								kKotiOK = false;
							}
							else if (String.Compare(tKotikoksu.VaraMaalivahti, "") == 0)
							{
								ValitusOK ilm = new ValitusOK("Jokin ei täsmää!",
									"Kotijoukkueella ei ole aloittavaa maalivahtia, tarkista kokoonpanot kiitos!");
								ilm.ShowDialog();
								kKotiOK = false;
							}
							else if (kKotiOK == false && omaPelaajaLkm == maxMaara)
							{
								ValitusOK ilm = new ValitusOK("Jokin ei täsmää!",
									"Joku kotijoukkueen pelaajista on 'tyhjä', tarkista koksut että pelaajat on oikein merkattu.");
								ilm.ShowDialog();
								kKotiOK = false;
							}
							else if (omaPelaajaLkm != maxMaara)
							{
								ValitusOK ilm = new ValitusOK("Jokin ei täsmää!",
									"Kotijoukkue: Pelaajia pitää olla " + maxMaara.ToString());
								ilm.ShowDialog();
								kKotiOK = false;
							}
							// The conversion runs even when a check above failed; whether the game
							// starts is decided only by the flags at the end.
							kKotiKoksu = Tiedostofunktiot.TallennuskokoonpanotToKokoonpanot(tKotikoksu, pelaajat, maalivahdit);
						}
						else if (kKotiOK == true)
						{
							// Reached when no entry matched both round and opponent and no
							// mismatch message has been shown yet.
							ValitusOK ilm = new ValitusOK("Ei ole kokoonpanoja",
								"Kotijoukkueella ei ole kokoonpanoa tälle kierrokselle");
							ilm.ShowDialog();
							kKotiOK = false;
						}
					}
					else
					{
						ValitusOK ilm = new ValitusOK("Ei ole kokoonpanoja",
							"Kotijoukkueella ei ole kokoonpanoja kansiossa");
						ilm.ShowDialog();
						kKotiOK = false;
					}

					// The away lineup is checked the same way, except that each entry's opponent
					// must equal the home team.
					string sVierasKoksu = "";
					if (tyyppi == Pelityyppi.Runkosarja)
					{
						sVierasKoksu = "Kokoonpanot\\" + uj.OttelunTiedot.VierasJoukkue.Lyhytnimi;
					}
					else
					{
						sVierasKoksu = "Kokoonpanot\\Playoffs_" + uj.OttelunTiedot.VierasJoukkue.Lyhytnimi;
					}
					bool kVierasOk = true;
					if (File.Exists(".\\" + sVierasKoksu + ".bin"))
					{
						BinaryFormatter bFormatter = new BinaryFormatter();
						Stream sVierasStream = new FileStream(sVierasKoksu + ".bin", FileMode.Open,
							FileAccess.Read, FileShare.Read);
						ArrayList tVierasKoksu = (ArrayList)bFormatter.Deserialize(sVierasStream);
						sVierasStream.Close();
						bool koodii = false;
						for (int i = 0; i < tVierasKoksu.Count; i++)
						{
							Tallennuskokoonpanot tall = (Tallennuskokoonpanot)tVierasKoksu[i];
							if (tyyppi == Pelityyppi.Runkosarja)
							{
								if (tall.Kierros == uj.OttelunTiedot.Kierros)
								{
									if (String.Compare(uj.OttelunTiedot.KotiJoukkue.Lyhytnimi,
										tall.Vastustaja.Lyhytnimi) == 0)
									{
										koodii = true;
										tk = i;
									}
									else
									{
										ValitusOK ilm = new ValitusOK("Joukkue ei täsmää!",
											"Kotijoukkue ja kierros eivät täsmää!");
										ilm.ShowDialog();
										kVierasOk = false;
									}
								}
							}
							else
							{
								if (tall.Kierros == uj.OttelunTiedot.Kierros && tall.OsaOttelu == uj.OttelunTiedot.OsaOttelu)
								{
									if (String.Compare(uj.OttelunTiedot.KotiJoukkue.Lyhytnimi, tall.Vastustaja.Lyhytnimi) == 0)
									{
										koodii = true;
										tk = i;
									}
									else
									{
										// For one hard-coded pairing in round 1, game 1, a playoff
										// opponent mismatch is passed over without a message or
										// failing the away side.
										if (!(uj.OttelunTiedot.KotiJoukkue.Lyhytnimi == "PIT" && tall.Kierros == 1
											&& tall.OsaOttelu == 1 && uj.OttelunTiedot.VierasJoukkue.Lyhytnimi == "TOR"))
										{
											ValitusOK ilm = new ValitusOK("Joukkue ei täsmää!",
												"Kotijoukkue ja kierros eivät täsmää!");
											ilm.ShowDialog();
											kVierasOk = false;
										}
									}
								}
							}
						}
						// As on the home side, the lineup at the last matching index is checked
						// and converted even if a check fails.
						if (koodii == true)
						{
							Tallennuskokoonpanot tVierasKoksuu = Tiedostofunktiot.TsekkaaKoksu(
								(Tallennuskokoonpanot)tVierasKoksu[tk]);
							int omaPelaajaLkm = 0;
							for (int a = 0; a < tVierasKoksuu.Pelaajat.Count; a++)
							{
								if (String.Compare((string)tVierasKoksuu.Pelaajat[a], "") == 0)
								{
									kVierasOk = false;
								}
								else
								{
									omaPelaajaLkm += 1;
								}
							}
							if (String.Compare(tVierasKoksuu.KuudesPelaaja1, "") == 0)
							{
								ValitusOK ilm = new ValitusOK("Jokin ei täsmää!",
									"Vierasjoukkueella ei ole 1. kuudetta pelaajaa merkittynä, tarkista kokoonpanot kiitos!");
								ilm.ShowDialog();
								kVierasOk = false;
							}
							else if (String.Compare(tVierasKoksuu.KuudesPelaaja2, "") == 0)
							{
								ValitusOK ilm = new ValitusOK("Jokin ei täsmää!",
									"Vierasjoukkueella ei ole 2. kuudetta pelaajaa merkittynä, tarkista kokoonpanot kiitos!");
								ilm.ShowDialog();
								kVierasOk = false;
							}
							else if (String.Compare(tVierasKoksuu.KuudesPelaaja3, "") == 0)
							{
								ValitusOK ilm = new ValitusOK("Jokin ei täsmää!",
									"Vierasjoukkueella ei ole 3. kuudetta pelaajaa merkittynä, tarkista kokoonpanot kiitos!");
								ilm.ShowDialog();
								kVierasOk = false;
							}
							else if (String.Compare(tVierasKoksuu.AloittavaMaalivahti, "") == 0)
							{
								ValitusOK ilm = new ValitusOK("Jokin ei täsmää!",
									"Vierasjoukkueella ei ole aloittavaa maalivahtia, tarkista kokoonpanot kiitos!");
								ilm.ShowDialog();
								kVierasOk = false;
							}
							else if (String.Compare(tVierasKoksuu.VaraMaalivahti, "") == 0)
							{
								ValitusOK ilm = new ValitusOK("Jokin ei täsmää!",
									"Vierasjoukkueella ei ole aloittavaa maalivahtia, tarkista kokoonpanot kiitos!");
								ilm.ShowDialog();
								kVierasOk = false;
							}
							else if (kVierasOk == false && omaPelaajaLkm == maxMaara)
							{
								ValitusOK ilm = new ValitusOK("Jokin ei täsmää!",
									"Joku vierasjoukkueen pelaajista on 'tyhjä', tarkista koksut että pelaajat on oikein merkattu.");
								ilm.ShowDialog();
								kVierasOk = false;
							}
							else if (omaPelaajaLkm != maxMaara)
							{
								ValitusOK ilm = new ValitusOK("Jokin ei täsmää!",
									"Vierasjoukkue: Pelaajia pitää olla " + maxMaara.ToString());
								ilm.ShowDialog();
								kVierasOk = false;
							}
							kVierasKoksu = Tiedostofunktiot.TallennuskokoonpanotToKokoonpanot(tVierasKoksuu, pelaajat, maalivahdit);
						}
						else if (kVierasOk == true)
						{
							ValitusOK ilm = new ValitusOK("Ei ole kokoonpanoja",
								"Vierasjoukkueella ei ole kokoonpanoa tälle kierrokselle");
							ilm.ShowDialog();
							kVierasOk = false;
						}
					}
					else if (kVierasOk == true)
					{
						ValitusOK ilm = new ValitusOK("Ei ole kokoonpanoja",
							"Vierasjoukkueella ei ole kokoonpanoja kansiossa");
						ilm.ShowDialog();
						kVierasOk = false;
					}

					// The game opens only when both sides passed every check; otherwise the menu
					// is shown again after the messages.
					if (kKotiOK == true && kVierasOk == true)
					{
						// Fixed three-element arrays passed to Peli for the home and the away
						// side; they differ only in their last element.
						int[] siirtoK = new int[3];
						siirtoK[0] = 1;
						siirtoK[1] = 5;
						siirtoK[2] = 2;
						int[] siirtoV = new int[3];
						siirtoV[0] = 1;
						siirtoV[1] = 5;
						siirtoV[2] = 3;

						// The season year comes from KausiVuosi.Vuosi1 and is passed to Peli with
						// the teams.
						int vuosi = KausiVuosi.Vuosi1();
						ArrayList joukkueet = Tiedostofunktiot.Joukkueet();

						Joukkue jL = new Joukkue();
						Joukkue jV = new Joukkue();

						// Full team records are looked up by short name; because of the else-if, a
						// team equal to the home name is never taken as away, and a name not found
						// leaves a new, empty Joukkue.
						for (int i = 0; i < joukkueet.Count; i++)
						{
							Joukkue jj = (Joukkue)joukkueet[i];
							if (jj.Lyhytnimi == uj.OttelunTiedot.KotiJoukkue.Lyhytnimi)
							{
								jL = jj;
							}
							else if (jj.Lyhytnimi == uj.OttelunTiedot.VierasJoukkue.Lyhytnimi)
							{
								jV = jj;
							}
						}
						int kierros = uj.OttelunTiedot.Kierros;
						// Regular-season games always pass game number 0; playoff games pass the
						// chosen game number.
						int osaottelu = 0;
						if (tyyppi == Pelityyppi.Runkosarja)
							osaottelu = 0;
						else
							osaottelu = uj.OttelunTiedot.OsaOttelu;
						// The lineups given to Peli are the converted ones built during the checks
						// above.
						Peli peli = new Peli(vuosi, jL, jV, kKotiKoksu, kVierasKoksu, kierros, osaottelu, siirtoK, siirtoV, tyyppi);
						peli.ShowDialog();
					}
				}
			}
			// Runs on every path, so the menu returns after cancel, draft, failed checks or a
			// finished game.
			Show();
		}


		private void Nappi_Tilastot_Click(object sender, EventArgs e)
		{
			this.Hide();
			Tilastoikkuna tilastot = new Tilastoikkuna();
			tilastot.ShowDialog();
			Show();
		}


		private void Nappi_Arvot_Click(object sender, System.EventArgs e)
		{
			this.Hide();
			Arvot arvot = new Arvot();
			arvot.ShowDialog();
			Show();
		}


		/// <summary>
		/// Opens a saved game chosen from .bin files, starting in the assembly folder, and shows
		/// the menu again whether or not a file was picked.
		/// </summary>
		private void Nappi_Tallennetut_Click(object sender, System.EventArgs e)
		{
			this.Hide();
			OpenFileDialog avaaTiedosto = new OpenFileDialog();

			avaaTiedosto.DefaultExt = ".bin";
			string t = "Tallennetut pelit (.bin) |*.bin";
			avaaTiedosto.Filter = t;
			avaaTiedosto.InitialDirectory = path;

			if (avaaTiedosto.ShowDialog() == System.Windows.Forms.DialogResult.OK)
			{
				BinaryFormatter bFormatter = new BinaryFormatter();
				FileStream aTiedosto = new FileStream(avaaTiedosto.FileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);

				// The saved file is read through DeserializeObj, which opens its own stream on the
				// same path.
				TallennusTiedosto a = DeserializeObj(avaaTiedosto.FileName);
				aTiedosto.Close();
				ArrayList joukke = Tiedostofunktiot.Joukkueet();
				ArrayList joukkueLinkki = new ArrayList();
				for (int i = 0; i < joukke.Count; i++)
				{
					joukkueLinkki.Add((Joukkue)joukke[i]);
				}
				// Lineups are rebuilt from the player and goalie lists stored in the saved file,
				// not from the current ones, so the game reflects the rosters as saved.
				Kokoonpanot kokoonpanotH = Tiedostofunktiot.TallennuskokoonpanotToKokoonpanot(a.KokoonpanotH, a.PelaajatH, a.MaalivahditH);
				Kokoonpanot kokoonpanotV = Tiedostofunktiot.TallennuskokoonpanotToKokoonpanot(a.KokoonpanotV, a.PelaajatV, a.MaalivahditV);
				Peli peli = new Peli(a, kokoonpanotH, kokoonpanotV);

				peli.ShowDialog();
			}
			Show();
		}

		/// <summary>
		/// Reads one TallennusTiedosto from the named file; the using block closes the stream even
		/// if deserialization throws, and the cast throws if the file holds another type.
		/// </summary>
		public static TallennusTiedosto DeserializeObj(string name)
		{
			using (Stream stream = new FileStream(name, System.IO.FileMode.Open))
			{
				stream.Position = 0;
				BinaryFormatter formatter = new BinaryFormatter();
				// The binder decides how type names stored in the file are mapped to types while
				// the file is read.
				formatter.Binder = new TallennusTiedostonTyypit();
				TallennusTiedosto obj = (TallennusTiedosto)formatter.Deserialize(stream);

				return obj;
			}
		}


		/// <summary>
		/// Opens KauppaValikko and picks the follow-up window from how it closed: OK opens the
		/// player transfer window, Yes opens Kaupat, and any other result returns straight to the
		/// menu.
		/// </summary>
		private void Nappi_Kauppa_Click(object sender, EventArgs e)
		{
			this.Hide();
			KauppaValikko valikko = new KauppaValikko();
			valikko.ShowDialog();
			if (valikko.DialogResult == DialogResult.OK)
			{
				PelaajienSiirto.PelaajienSiirto siirto = new PelaajienSiirto.PelaajienSiirto();
				siirto.ShowDialog();
			}
			else if (valikko.DialogResult == DialogResult.Yes)
			{
				Kaupat kaupat = new Kaupat();
				kaupat.ShowDialog();
			}
			Show();
		}

		private void Nappi_Varaukset_Click(object sender, System.EventArgs e)
		{
			this.Hide();
			DraftIkkuna draft = new DraftIkkuna();
			draft.ShowDialog();
			Show();
		}

		private void Nappi_Lopeta_Click(object sender, EventArgs e)
		{
			// The menu has no control box, so this button is how it is closed; disposing the form
			// tears it down.
			Dispose();
		}

		/// <summary>
		/// Like the game button, uses RunPla to choose a type and then opens the regular-season or
		/// the playoff table; a Draft choice or a cancel opens nothing.
		/// </summary>
		private void PelTaulukko_Click(object sender, System.EventArgs e)
		{
			this.Hide();
			RunPla runpla = new RunPla();
			runpla.Nappi_H.Enabled = false;
			runpla.ShowDialog();
			if (runpla.DialogResult == DialogResult.OK)
			{
				if (runpla.Tyyppi == Pelityyppi.Runkosarja)
				{
					PeluutusTaulukko ptk = new PeluutusTaulukko();
					runpla.Dispose();
					ptk.ShowDialog();
				}
				else if (runpla.Tyyppi == Pelityyppi.PlayOffs)
				{
					PlayoffTaulukko pot = new PlayoffTaulukko();
					runpla.Dispose();
					pot.ShowDialog();
				}
			}
			Show();
		}

		private void Nappi_PlayoffsPeluutus_Click(object sender, System.EventArgs e)
		{
			this.Hide();
			PlayoffTaulukko playoff = new PlayoffTaulukko();
			playoff.ShowDialog();
			Show();

		}

		private void pictureBox1_Click(object sender, System.EventArgs e)
		{
			this.Hide();
			PlayoffsSetup playoffsSetup = new PlayoffsSetup();
			playoffsSetup.ShowDialog();
			Show();
		}

		/// <summary>
		/// The only handler here that does not hide the menu while its window is open.
		/// </summary>
		private void button1_Click(object sender, System.EventArgs e)
		{
			AHFmanagerit managerit = new AHFmanagerit();
			managerit.ShowDialog();
		}

		private void Nappi_NHL_Click(object sender, System.EventArgs e)
		{
			this.Hide();
			NHLstats stats = new NHLstats();
			stats.ShowDialog();
			Show();
		}

		private void Nappi_KausienHallinta_Click(object sender, System.EventArgs e)
		{
			this.Hide();
			KausienHallinta kausi = new KausienHallinta();
			kausi.ShowDialog();
			Show();
		}

		private void Nappi_Pelaajalistat_Click(object sender, System.EventArgs e)
		{
			this.Hide();
			Pelaajalistat listat = new Pelaajalistat();
			listat.ShowDialog();
			Show();
		}

		private void Alkuvalikko_Load(object sender, System.EventArgs e)
		{

		}

		private void KorttiAnalysaattori_Click(object sender, System.EventArgs e)
		{
			this.Hide();
			var kortMatriisi = new KortMatriisi();
			kortMatriisi.ShowDialog();

			Show();

		}

		/// <summary>
		/// Disposes the designer component container, if one was created, before the base form
		/// releases its own resources.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the fixed-size menu: every size limit is 269 by 580, and there are no maximize,
		/// minimize or control-box buttons. The logo image doubles as a button that opens
		/// PlayoffsSetup, and two buttons start out hidden.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Alkuvalikko));
			this.Nappi_Peli = new System.Windows.Forms.Button();
			this.Nappi_Kauppa = new System.Windows.Forms.Button();
			this.Nappi_Lopeta = new System.Windows.Forms.Button();
			this.Nappi_Tallennetut = new System.Windows.Forms.Button();
			this.Nappi_Tilastot = new System.Windows.Forms.Button();
			this.Nappi_Arvot = new System.Windows.Forms.Button();
			this.PelTaulukko = new System.Windows.Forms.Button();
			this.Nappi_Varaukset = new System.Windows.Forms.Button();
			this.Nappi_Pelaajalistat = new System.Windows.Forms.Button();
			this.button1 = new System.Windows.Forms.Button();
			this.AHFlogo = new System.Windows.Forms.PictureBox();
			this.Nappi_NHL = new System.Windows.Forms.Button();
			this.Nappi_KausienHallinta = new System.Windows.Forms.Button();
			this.KorttiAnalysaattori = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.AHFlogo)).BeginInit();
			this.SuspendLayout();
			// 
			// Nappi_Peli
			// 
			this.Nappi_Peli.BackColor = System.Drawing.Color.FloralWhite;
			this.Nappi_Peli.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.Nappi_Peli.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Nappi_Peli.Location = new System.Drawing.Point(8, 168);
			this.Nappi_Peli.Name = "Nappi_Peli";
			this.Nappi_Peli.Size = new System.Drawing.Size(236, 54);
			this.Nappi_Peli.TabIndex = 0;
			this.Nappi_Peli.Text = "Peli";
			this.Nappi_Peli.UseVisualStyleBackColor = false;
			// 
			// Nappi_Kauppa
			// 
			this.Nappi_Kauppa.BackColor = System.Drawing.Color.FloralWhite;
			this.Nappi_Kauppa.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.Nappi_Kauppa.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Nappi_Kauppa.Location = new System.Drawing.Point(129, 228);
			this.Nappi_Kauppa.Name = "Nappi_Kauppa";
			this.Nappi_Kauppa.Size = new System.Drawing.Size(115, 43);
			this.Nappi_Kauppa.TabIndex = 2;
			this.Nappi_Kauppa.Text = "Kauppa";
			this.Nappi_Kauppa.UseVisualStyleBackColor = false;
			// 
			// Nappi_Lopeta
			// 
			this.Nappi_Lopeta.BackColor = System.Drawing.Color.FloralWhite;
			this.Nappi_Lopeta.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.Nappi_Lopeta.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Nappi_Lopeta.Location = new System.Drawing.Point(129, 424);
			this.Nappi_Lopeta.Name = "Nappi_Lopeta";
			this.Nappi_Lopeta.Size = new System.Drawing.Size(115, 40);
			this.Nappi_Lopeta.TabIndex = 3;
			this.Nappi_Lopeta.Text = "Lopeta";
			this.Nappi_Lopeta.UseVisualStyleBackColor = false;
			// 
			// Nappi_Tallennetut
			// 
			this.Nappi_Tallennetut.BackColor = System.Drawing.Color.FloralWhite;
			this.Nappi_Tallennetut.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.Nappi_Tallennetut.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Nappi_Tallennetut.Location = new System.Drawing.Point(8, 277);
			this.Nappi_Tallennetut.Name = "Nappi_Tallennetut";
			this.Nappi_Tallennetut.Size = new System.Drawing.Size(115, 43);
			this.Nappi_Tallennetut.TabIndex = 4;
			this.Nappi_Tallennetut.Text = "Tallennetut";
			this.Nappi_Tallennetut.UseVisualStyleBackColor = false;
			// 
			// Nappi_Tilastot
			// 
			this.Nappi_Tilastot.BackColor = System.Drawing.Color.FloralWhite;
			this.Nappi_Tilastot.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.Nappi_Tilastot.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Nappi_Tilastot.Location = new System.Drawing.Point(129, 277);
			this.Nappi_Tilastot.Name = "Nappi_Tilastot";
			this.Nappi_Tilastot.Size = new System.Drawing.Size(115, 43);
			this.Nappi_Tilastot.TabIndex = 5;
			this.Nappi_Tilastot.Text = "Tilastot";
			this.Nappi_Tilastot.UseVisualStyleBackColor = false;
			// 
			// Nappi_Arvot
			// 
			this.Nappi_Arvot.BackColor = System.Drawing.Color.FloralWhite;
			this.Nappi_Arvot.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.Nappi_Arvot.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Nappi_Arvot.Location = new System.Drawing.Point(8, 375);
			this.Nappi_Arvot.Name = "Nappi_Arvot";
			this.Nappi_Arvot.Size = new System.Drawing.Size(115, 43);
			this.Nappi_Arvot.TabIndex = 6;
			this.Nappi_Arvot.Text = "Arvot";
			this.Nappi_Arvot.UseVisualStyleBackColor = false;
			// 
			// PelTaulukko
			// 
			this.PelTaulukko.BackColor = System.Drawing.Color.FloralWhite;
			this.PelTaulukko.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.PelTaulukko.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.PelTaulukko.Location = new System.Drawing.Point(8, 228);
			this.PelTaulukko.Name = "PelTaulukko";
			this.PelTaulukko.Size = new System.Drawing.Size(115, 43);
			this.PelTaulukko.TabIndex = 8;
			this.PelTaulukko.Text = "Peluutus";
			this.PelTaulukko.UseVisualStyleBackColor = false;
			this.PelTaulukko.Click += new System.EventHandler(this.PelTaulukko_Click);
			// 
			// Nappi_Varaukset
			// 
			this.Nappi_Varaukset.BackColor = System.Drawing.Color.FloralWhite;
			this.Nappi_Varaukset.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.Nappi_Varaukset.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Nappi_Varaukset.Location = new System.Drawing.Point(8, 326);
			this.Nappi_Varaukset.Name = "Nappi_Varaukset";
			this.Nappi_Varaukset.Size = new System.Drawing.Size(115, 43);
			this.Nappi_Varaukset.TabIndex = 10;
			this.Nappi_Varaukset.Text = "Varaukset";
			this.Nappi_Varaukset.UseVisualStyleBackColor = false;
			// 
			// Nappi_Pelaajalistat
			// 
			this.Nappi_Pelaajalistat.BackColor = System.Drawing.Color.FloralWhite;
			this.Nappi_Pelaajalistat.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.Nappi_Pelaajalistat.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Nappi_Pelaajalistat.Location = new System.Drawing.Point(129, 326);
			this.Nappi_Pelaajalistat.Name = "Nappi_Pelaajalistat";
			this.Nappi_Pelaajalistat.Size = new System.Drawing.Size(115, 43);
			this.Nappi_Pelaajalistat.TabIndex = 11;
			this.Nappi_Pelaajalistat.Text = "Pelaajalistat";
			this.Nappi_Pelaajalistat.UseVisualStyleBackColor = false;
			this.Nappi_Pelaajalistat.Click += new System.EventHandler(this.Nappi_Pelaajalistat_Click);
			// 
			// button1
			// 
			this.button1.BackColor = System.Drawing.Color.FloralWhite;
			this.button1.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.button1.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.button1.Location = new System.Drawing.Point(8, 424);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(115, 40);
			this.button1.TabIndex = 12;
			this.button1.Text = "Managerit";
			this.button1.UseVisualStyleBackColor = false;
			this.button1.Click += new System.EventHandler(this.button1_Click);
			// 
			// AHFlogo
			// 
			this.AHFlogo.Image = global::Peli.Properties.Resources.alrodor_thumb;
			this.AHFlogo.InitialImage = global::Peli.Properties.Resources.alrodor_thumb;
			this.AHFlogo.Location = new System.Drawing.Point(63, 12);
			this.AHFlogo.Name = "AHFlogo";
			this.AHFlogo.Size = new System.Drawing.Size(127, 141);
			this.AHFlogo.TabIndex = 7;
			this.AHFlogo.TabStop = false;
			this.AHFlogo.Click += new System.EventHandler(this.pictureBox1_Click);
			// 
			// Nappi_NHL
			// 
			this.Nappi_NHL.BackColor = System.Drawing.Color.FloralWhite;
			this.Nappi_NHL.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.Nappi_NHL.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Nappi_NHL.Location = new System.Drawing.Point(129, 375);
			this.Nappi_NHL.Name = "Nappi_NHL";
			this.Nappi_NHL.Size = new System.Drawing.Size(115, 43);
			this.Nappi_NHL.TabIndex = 13;
			this.Nappi_NHL.Text = "NHL";
			this.Nappi_NHL.UseVisualStyleBackColor = false;
			this.Nappi_NHL.Click += new System.EventHandler(this.Nappi_NHL_Click);
			// 
			// Nappi_KausienHallinta
			// 
			this.Nappi_KausienHallinta.BackColor = System.Drawing.Color.FloralWhite;
			this.Nappi_KausienHallinta.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.Nappi_KausienHallinta.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Nappi_KausienHallinta.Location = new System.Drawing.Point(8, 470);
			this.Nappi_KausienHallinta.Name = "Nappi_KausienHallinta";
			this.Nappi_KausienHallinta.Size = new System.Drawing.Size(236, 40);
			this.Nappi_KausienHallinta.TabIndex = 14;
			this.Nappi_KausienHallinta.Text = "Kausien hallinta";
			this.Nappi_KausienHallinta.UseVisualStyleBackColor = false;
			this.Nappi_KausienHallinta.Visible = false;
			this.Nappi_KausienHallinta.Click += new System.EventHandler(this.Nappi_KausienHallinta_Click);
			// 
			// KorttiAnalysaattori
			// 
			this.KorttiAnalysaattori.Location = new System.Drawing.Point(8, 512);
			this.KorttiAnalysaattori.Name = "KorttiAnalysaattori";
			this.KorttiAnalysaattori.Size = new System.Drawing.Size(236, 22);
			this.KorttiAnalysaattori.TabIndex = 15;
			this.KorttiAnalysaattori.Text = "Korttianalysaattori";
			this.KorttiAnalysaattori.UseVisualStyleBackColor = true;
			this.KorttiAnalysaattori.Visible = false;
			this.KorttiAnalysaattori.Click += new System.EventHandler(this.KorttiAnalysaattori_Click);
			// 
			// Alkuvalikko
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BackColor = System.Drawing.Color.Plum;
			this.ClientSize = new System.Drawing.Size(249, 537);
			this.ControlBox = false;
			this.Controls.Add(this.KorttiAnalysaattori);
			this.Controls.Add(this.Nappi_KausienHallinta);
			this.Controls.Add(this.Nappi_NHL);
			this.Controls.Add(this.button1);
			this.Controls.Add(this.Nappi_Pelaajalistat);
			this.Controls.Add(this.Nappi_Varaukset);
			this.Controls.Add(this.PelTaulukko);
			this.Controls.Add(this.AHFlogo);
			this.Controls.Add(this.Nappi_Arvot);
			this.Controls.Add(this.Nappi_Tilastot);
			this.Controls.Add(this.Nappi_Tallennetut);
			this.Controls.Add(this.Nappi_Lopeta);
			this.Controls.Add(this.Nappi_Kauppa);
			this.Controls.Add(this.Nappi_Peli);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MaximumSize = new System.Drawing.Size(269, 580);
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(269, 580);
			this.Name = "Alkuvalikko";
			this.ShowIcon = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "ALRODOR 2025-2026";
			this.Load += new System.EventHandler(this.Alkuvalikko_Load);
			((System.ComponentModel.ISupportInitialize)(this.AHFlogo)).EndInit();
			this.ResumeLayout(false);
		}
	}
}
