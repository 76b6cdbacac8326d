/*
 * Runs the timing of the game form, puts players on and off the ice, and counts down two kinds of
 * penalties for the home (H) and visitor (V) sides, all through the shared state object T.
 * NapinPainallus starts the Back background worker when automatic play is allowed, Back2_DoWork
 * sleeps for a delay chosen by the game speed, and Odota ends with NapinPainallus, so one call can
 * start the next cycle. PelaajaKentalle and PelaajaKentalta both go through
 * PelaajaKentalleTaiPois, which writes the player into a slot of T and shows it in a one-item menu
 * and an info label. The two penalty methods lower Penaruudut by one per call and keep four lists
 * in step: the penalty-box list, its copy in T, the time list, and its copy in T. Players whose
 * time reaches zero move to a stack of players waiting for a stoppage.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Yleisfunktiot;

namespace Peli
{
	#region Peli

	/// <summary>
	/// Pelin event-tiedostossa olevien tapahtumien perusteella muokkaaa
	/// joukkueiden tietoja.
	/// </summary>
	public partial class Peli : Form
	{
		/// <summary>
		/// Taustatyö: odotetaan pelinopeuden mukainen aika.
		/// </summary>
		/// <param name="sender">sender</param>
		/// <param name="e">event</param>
		private void Back2_DoWork(object sender, DoWorkEventArgs e)
		{
			// Delay in milliseconds for each game speed; a speed outside 1 to 5 keeps this default
			// of 1000.
			int Rivit = 1000;

			// Faster speeds give shorter waits: speed 1 waits 1000 ms and speed 5 waits 100 ms.
			switch ((int) PelinNopeus.Value)
			{
				case 1:
					Rivit = 1000;
					break;
				case 2:
					Rivit = 600;
					break;
				case 3:
					Rivit = 400;
					break;
				case 4:
					Rivit = 200;
					break;
				case 5:
					Rivit = 100;
					break;
			}
            
			// The worker thread sleeps for the whole delay before it checks for cancellation, so a
			// cancel requested mid-sleep still waits out the full delay.
			System.Threading.Thread.Sleep(Rivit);

			// Cancellation is read from the Back worker field, not from sender, and only after the
			// sleep has finished.
			if (Back.CancellationPending)
			{
				e.Cancel = true;
			}
		}

		/// <summary>
		/// Käynnistää taustatyön, jos peli saa edetä automaattisesti
		/// eikä peli ole ohi.
		/// </summary>
		private void NapinPainallus()
		{
			// All four conditions must hold: the pause state equals PausenTila.Paalla, automatic
			// play is allowed, the game is not over, and the worker is idle. The IsBusy check
			// matters because BackgroundWorker.RunWorkerAsync throws InvalidOperationException
			// when the worker is already running.
			if (T.Pausentila == PausenTila.Paalla && SaaEdetaAutomaattisesti && T.Tila != Pelintila.Peliohi && !Back.IsBusy)
			{
				Back.RunWorkerAsync();
			}
		}

		/// <summary>
		/// Tarkistaa paikat, odottaa asetetun viiveen ja tekee
		/// joukkueiden pyytämät kentällisten vaihdot.
		/// </summary>
		private void Odota()
		{
			// Positions are checked both before and after the line changes, so any changes are
			// made on checked positions and the next cycle starts from checked positions too.
			PaikkojenTarkistus();
            
			// Each step of IkkunanViive adds 300 ms of blocking sleep on the calling thread; for
			// example, a value of 2 waits 600 ms.
			System.Threading.Thread.Sleep((int) IkkunanViive.Value * 300);

			// The visitor change runs first. It then sets the home flag, so a home change always
			// follows a visitor change, even if the home team did not ask for one.
			if (T.VierasJoukkueHaluaaVaihtaa)
			{
				Kentallistenvaihto(false);
				T.KotiJoukkueHaluaaVaihtaa = true;
			}

			if (T.KotiJoukkueHaluaaVaihtaa)
			{
				// Kentallistenvaihto gets true for the home side here and false for the visitor
				// side above.
				Kentallistenvaihto(true);
			}

			PaikkojenTarkistus();
			// Calling NapinPainallus may start the background worker again, which keeps automatic
			// play going.
			NapinPainallus();
		}

		#endregion

		#region PelaajaKentalle, -Kentalta ja -KentalleTaiPois

		/// <summary>
		/// Laittaa pelaajan kentälle annettuun paikkaan.
		/// </summary>
		/// <param name="Pelaaja">Pelaaja</param>
		/// <param name="Pelipaikka">Paikka</param>
		/// <param name="Koti">Onko kyseessä koti vai vierasjoukkue</param>
		private void PelaajaKentalle(Player Pelaaja, Paikka Pelipaikka, bool Koti)
		{
			// Passes Kentalle = true: the player goes into the slot.
			PelaajaKentalleTaiPois(Pelaaja, Pelipaikka, Koti, true);
		}

		/// <summary>
		/// Ottaa pelaajan pois kentältä annetusta paikasta.
		/// </summary>
		/// <param name="Pelaaja">Pelaaja</param>
		/// <param name="Pelipaikka">Paikka</param>
		/// <param name="Koti">Onko kyseessä koti vai vierasjoukkue</param>
		private void PelaajaKentalta(Player Pelaaja, Paikka Pelipaikka, bool Koti)
		{
			// Passes Kentalle = false: the Pelaaja argument is ignored and the slot is reset to an
			// empty Player.
			PelaajaKentalleTaiPois(Pelaaja, Pelipaikka, Koti, false);
		}

		/// <summary>
		/// Laittaa pelaajan kentälle tai ottaa hänet pois kentältä
		/// ja päivittää paikan valikon ja tiedot.
		/// </summary>
		/// <param name="Pelaaja">Pelaaja</param>
		/// <param name="Pelipaikka">Paikka</param>
		/// <param name="Koti">Onko kyseessä koti vai vierasjoukkue</param>
		/// <param name="Kentalle">Laitetaanko kentalla taikka otetaanko kentalta</param>
		private void PelaajaKentalleTaiPois(Player Pelaaja, Paikka Pelipaikka, bool Koti, bool Kentalle)
		{
			// Each case clears its menu first, then either puts the player in the slot or resets
			// it to a new Player and blanks the info and extra labels. The menu therefore holds at
			// most the one current player.
			if (Koti)
			{
				switch (Pelipaikka)
				{
						#region Koti paikat
					case Paikka.Forward_Left:
						LWHmenu.Items.Clear();
						// Only the home left wing also checks PlkmH. When PlkmH is 3, even a
						// put-on request takes the empty-slot branch.
						if (Kentalle && T.PlkmH != 3)
						{
							T.LWH = Pelaaja;
							LWHmenu.Items.Add(T.LWH);
							// The info text is D(), a slash, Cl() and Arvorivi from its fourth
							// character on. Arvorivi needs at least three characters, or Substring
							// throws.
							LWHinfo.Text = T.LWH.D() + "/" + T.LWH.Cl() + T.LWH.Arvorivi.Substring(3);
							// Home labels show a player out of his natural position with blue
							// text; visitor labels do the same with the Info background colour.
							if (!T.LWH.LW())
							{
								LWHinfo.ForeColor = Color.Blue;
							}
							else
							{
								LWHinfo.ForeColor = Color.Black;
							}
							// Selecting index 0 selects the single item just added; -1 in the
							// other branch leaves the menu with no selection.
							LWHmenu.SelectedIndex = 0;
						}
						else
						{
							T.LWH = new Player();
							LWHinfo.Text = "";
							LWHlisa.Text = "";
							LWHlisa2.Text = "";
							LWHmenu.SelectedIndex = -1;
						}
						break;
					case Paikka.Forward_Center:
						CHmenu.Items.Clear();
						if (Kentalle)
						{
							T.CH = Pelaaja;
							CHmenu.Items.Add(T.CH);
							CHinfo.Text = T.CH.D() + "/" + T.CH.Cl() + T.CH.Arvorivi.Substring(3);
							if (!T.CH.C())
							{
								CHinfo.ForeColor = Color.Blue;
							}
							else
							{
								CHinfo.ForeColor = Color.Black;
							}
							CHmenu.SelectedIndex = 0;
						}
						else
						{
							T.CH = new Player();
							CHinfo.Text = "";
							CHlisa.Text = "";					
							CHmenu.SelectedIndex = -1;
						}
						break;
					case Paikka.Forward_Right:
						RWHmenu.Items.Clear();
						if (Kentalle)
						{
							T.RWH = Pelaaja;
							RWHmenu.Items.Add(T.RWH);
							RWHinfo.Text = T.RWH.D() + "/" + T.RWH.Cl() + T.RWH.Arvorivi.Substring(3);
							if (!T.RWH.RW())
							{
								RWHinfo.ForeColor = Color.Blue;
							}
							else
							{
								RWHinfo.ForeColor = Color.Black;
							}
							RWHmenu.SelectedIndex = 0;
						}
						else
						{
							T.RWH = new Player();
							RWHinfo.Text = "";
							RWHlisa.Text = "";				
							RWHmenu.SelectedIndex = -1;
						}
						break;
					case Paikka.Defence_Left:
						LDHmenu.Items.Clear();
						if (Kentalle)
						{
							T.LDH = Pelaaja;
							LDHmenu.Items.Add(T.LDH);
							LDHinfo.Text = T.LDH.D() + "/" + T.LDH.Cl() + T.LDH.Arvorivi.Substring(3);
							if (!T.LDH.LD())
							{
								LDHinfo.ForeColor = Color.Blue;
							}
							else
							{
								LDHinfo.ForeColor = Color.Black;
							}
							LDHmenu.SelectedIndex = 0;
						}
						else
						{
							T.LDH = new Player();
							LDHinfo.Text = "";
							LDHlisa.Text = "";						
							LDHmenu.SelectedIndex = -1;
						}
						break;
					case Paikka.Defence_Right:
						RDHmenu.Items.Clear();
						if (Kentalle)
						{
							T.RDH = Pelaaja;
							RDHmenu.Items.Add(T.RDH);
							RDHinfo.Text = T.RDH.D() + "/" + T.RDH.Cl() + T.RDH.Arvorivi.Substring(3);
							if (!T.RDH.RD())
							{
								RDHinfo.ForeColor = Color.Blue;
							}
							else
							{
								RDHinfo.ForeColor = Color.Black;
							}
							RDHmenu.SelectedIndex = 0;
						}
						else
						{
							T.RDH = new Player();
							RDHinfo.Text = "";
							RDHlisa.Text = "";
							RDHmenu.SelectedIndex = -1;
						}
						break;
					case Paikka.Sixth_Forward:
						GHmenu.Items.Clear();
						if (Kentalle)
						{
							// The sixth-forward slot is always drawn blue when filled, since no
							// position check is made, and it also sets the KuudesH flag in T.
							T.SixthH = Pelaaja;
							GHmenu.Items.Add(T.SixthH);
							GHinfo.Text = T.SixthH.D() + "/" + T.SixthH.Cl() + T.SixthH.Arvorivi.Substring(3);
							GHmenu.SelectedIndex = 0;
							GHinfo.ForeColor = Color.Blue;
							T.KuudesH = true;
						}
						else
						{
							// Emptying the sixth slot also resets the background colours that
							// other code may have changed, and it clears the KuudesH flag.
							T.SixthH = new Player();
							GHinfo.Text = "";
							GHlisa.Text = "";
							GHlisa2.Text = "";
							GHlisa.BackColor = TaustaVari;
							GHlisa2.BackColor = TaustaVari;
							GHinfo.BackColor = TaustaVari;
							GHmenu.SelectedIndex = -1;
							GHinfo.ForeColor = Color.Black;
							T.KuudesH = false;
						}
						break;
						#endregion
				}
			}
			else
			{
				switch (Pelipaikka)
				{
						#region Vieraspaikat
					case Paikka.Forward_Left:
						LWVmenu.Items.Clear();
						if (Kentalle)
						{
							T.LWV = Pelaaja;
							LWVmenu.Items.Add(T.LWV);
							LWVinfo.Text = T.LWV.D() + "/" + T.LWV.Cl() + T.LWV.Arvorivi.Substring(3);
							// Visitor side: an out-of-position player gets the Info background,
							// and a natural fit gets the form's TaustaVari background.
							if (!T.LWV.LW())
							{
								LWVinfo.BackColor = SystemColors.Info;
							}
							else
							{
								LWVinfo.BackColor = TaustaVari;
							}
							LWVmenu.SelectedIndex = 0;
						}
						else
						{
							T.LWV = new Player();
							LWVinfo.Text = "";
							LWVlisa.Text = "";						
							LWVmenu.SelectedIndex = -1;
						}
						break;
					case Paikka.Forward_Center:
						CVmenu.Items.Clear();
						if (Kentalle)
						{
							T.CV = Pelaaja;
							CVmenu.Items.Add(T.CV);
							CVinfo.Text = T.CV.D() + "/" + T.CV.Cl() + T.CV.Arvorivi.Substring(3);
							if (!T.CV.C())
							{
								CVinfo.BackColor = SystemColors.Info;
							}
							else
							{
								CVinfo.BackColor = TaustaVari;
							}
							CVmenu.SelectedIndex = 0;
						}
						else
						{
							T.CV = new Player();
							CVinfo.Text = "";
							CVlisa.Text = "";							
							CVmenu.SelectedIndex = -1;
						}
						break;
					case Paikka.Forward_Right:
						RWVmenu.Items.Clear();
						if (Kentalle)
						{
							T.RWV = Pelaaja;
							RWVmenu.Items.Add(T.RWV);
							RWVinfo.Text = T.RWV.D() + "/" + T.RWV.Cl() + T.RWV.Arvorivi.Substring(3);
							if (!T.RWV.RW())
							{
								RWVinfo.BackColor = SystemColors.Info;
							}
							else
							{
								RWVinfo.BackColor = TaustaVari;
							}
							RWVmenu.SelectedIndex = 0;
						}
						else
						{
							T.RWV = new Player();
							RWVinfo.Text = "";
							RWVlisa.Text = "";					
							RWVmenu.SelectedIndex = -1;
						}
						break;
					case Paikka.Defence_Left:
						LDVmenu.Items.Clear();
						if (Kentalle)
						{
							T.LDV = Pelaaja;
							LDVmenu.Items.Add(T.LDV);
							LDVinfo.Text = T.LDV.D() + "/" + T.LDV.Cl() + T.LDV.Arvorivi.Substring(3);
							if (!T.LDV.LD())
							{
								LDVinfo.BackColor = SystemColors.Info;
							}
							else
							{
								LDVinfo.BackColor = TaustaVari;
							}
							LDVmenu.SelectedIndex = 0;
						}
						else
						{
							T.LDV = new Player();
							LDVinfo.Text = "";
							LDVlisa.Text = "";							
							LDVmenu.SelectedIndex = -1;
						}
						break;
					case Paikka.Defence_Right:
						RDVmenu.Items.Clear();
						if (Kentalle)
						{
							T.RDV = Pelaaja;
							RDVmenu.Items.Add(T.RDV);
							RDVinfo.Text = T.RDV.D() + "/" + T.RDV.Cl() + T.RDV.Arvorivi.Substring(3);
							if (!T.RDV.RD())
							{
								RDVinfo.BackColor = SystemColors.Info;
							}
							else
							{
								RDVinfo.BackColor = TaustaVari;
							}
							RDVmenu.SelectedIndex = 0;
						}
						else
						{
							T.RDV = new Player();
							RDVinfo.Text = "";
							RDVlisa.Text = "";
							RDVmenu.SelectedIndex = -1;
						}
						break;
					case Paikka.Sixth_Forward:
						GVmenu.Items.Clear();
						if (Kentalle)
						{
							// Filling the visitor sixth slot sets KuudesV, just as the home case
							// sets KuudesH.
							T.SixthV = Pelaaja;
							GVmenu.Items.Add(T.SixthV);
							GVinfo.Text = T.SixthV.D() + "/" + T.SixthV.Cl() + T.SixthV.Arvorivi.Substring(3);
							GVmenu.SelectedIndex = 0;
							GVinfo.BackColor = SystemColors.Info;
							T.KuudesV = true;
						}
						else
						{
							T.SixthV = new Player();
							GVinfo.Text = "";
							GVlisa.Text = "";
							GVmenu.SelectedIndex = -1;
							GVinfo.BackColor = TaustaVari;
							T.KuudesV = false;
							GVlisa2.Text = "";
							GVlisa.BackColor = TaustaVari;
                            GVlisa2.BackColor = TaustaVari;
                            GVinfo.BackColor = TaustaVari;
                        }
                        break;
						#endregion
				}
			}
		}

		#endregion

		#region PenaruutuvahennysRetaliation ja PenaruutuvahennysRetMinorViisi

		/// <summary>
		/// Vähentää vastakatkolla odottavien pelaajien rangaistusaikaa ja siirtää
		/// ne pelaajat, joiden aika loppuu, odottamaan katkoa.
		/// </summary>
		private void PenaruutuvahennysRetaliation()
		{
			// Players whose time runs out are collected here and taken off PenaStackVastaKatkollaH
			// only after both loops finish. Removing them inside the index-based loop would shift
			// the list and skip entries.
			ArrayList PenaStackOdottaaKatkoa_PostipussiH = new ArrayList();
			ArrayList PenaStackOdottaaKatkoa_PostipussiV = new ArrayList();

			for (int i = 0; i < T.PenaStackVastaKatkollaH.Count; i++)
			{
				Player _Pelaaja = (Player) T.PenaStackVastaKatkollaH[i];

				// Set to true when another player with the same ConnectedPenaNro is still found in
				// any of the four other home penalty stacks.
				bool _ConnectedPenaOnJaAinaJatkuu = false;

				// A linked penalty that may not yet run looks for its partners. If none remain,
				// the player is unlinked and allowed to run.
				if (_Pelaaja.Tilasto.ConnectedPena && !_Pelaaja.Tilasto.ConnectedSaaKulua)
				{
					for (int j = 0; j < T.PenaStackTavallisetH.Count; j++)
					{
						Player _PelaajaJokaKulkee = (Player) T.PenaStackTavallisetH[j];

						if (_PelaajaJokaKulkee.Tilasto.ConnectedPena && _PelaajaJokaKulkee.Tilasto.ConnectedPenaNro == _Pelaaja.Tilasto.ConnectedPenaNro)
						{
							_ConnectedPenaOnJaAinaJatkuu = true;
						}
					}

					for (int j = 0; j < T.PenaStackOdottaaKatkoaH.Count; j++)
					{
						Player _PelaajaJokaOdottaaKatkoa = (Player) T.PenaStackOdottaaKatkoaH[j];

						if (_PelaajaJokaOdottaaKatkoa.Tilasto.ConnectedPena && _PelaajaJokaOdottaaKatkoa.Tilasto.ConnectedPenaNro == _Pelaaja.Tilasto.ConnectedPenaNro)
						{
							_ConnectedPenaOnJaAinaJatkuu = true;
						}
					}

					for (int j = 0; j < T.PenaStackAikaEiKuluH.Count; j++)
					{
						Player _PelaajaJokaEiSaaKulkea = (Player) T.PenaStackAikaEiKuluH[j];

						if (_PelaajaJokaEiSaaKulkea.Tilasto.ConnectedPena && _PelaajaJokaEiSaaKulkea.Tilasto.ConnectedPenaNro == _Pelaaja.Tilasto.ConnectedPenaNro)
						{
							_ConnectedPenaOnJaAinaJatkuu = true;
						}
					}

					for (int j = 0; j < T.PenaStackRetMinorViisiH.Count; j++)
					{
						Player _PelaajaJokaOdottaaRetM = (Player) T.PenaStackRetMinorViisiH[j];

						if (_PelaajaJokaOdottaaRetM.Tilasto.ConnectedPena && _PelaajaJokaOdottaaRetM.Tilasto.ConnectedPenaNro == _Pelaaja.Tilasto.ConnectedPenaNro)
						{
							_ConnectedPenaOnJaAinaJatkuu = true;
						}
					}

					// No partner was found, so the link is cleared and the time may run from now
					// on.
					if (!_ConnectedPenaOnJaAinaJatkuu)
					{
						_Pelaaja.Tilasto.ConnectedPena = false;
						_Pelaaja.Tilasto.ConnectedPenaNro = 0;
						_Pelaaja.Tilasto.ConnectedSaaKulua = true;
					}
				}

				// Time runs unless the penalty is linked, not allowed to run, and its partner is
				// still present.
				if (!_Pelaaja.Tilasto.ConnectedPena || _Pelaaja.Tilasto.ConnectedSaaKulua || !_ConnectedPenaOnJaAinaJatkuu)
				{
					// The index from the visible penalty-box list is also used for the three lists
					// kept in step with it. The player must be present in PenaBoxH, or RemoveAt
					// and the indexer fail on index -1.
					int index = PenaBoxH.Items.IndexOf(_Pelaaja);

					// The first call after PenaSaaKulua is false only sets the flag, so time
					// starts on the next call. Example: 2 with the flag false stays 2, then drops
					// to 1, then to 0.
					if (_Pelaaja.Tilasto.PenaSaaKulua)
					{
						_Pelaaja.Tilasto.Rangaistukset.Penaruudut -= 1;
					}
					else
					{
						_Pelaaja.Tilasto.PenaSaaKulua = true;
					}

					// Only exactly zero moves the player: he is added to the stack of players
					// waiting for a stoppage, and his row leaves all four lists at the same index.
					if (_Pelaaja.Tilasto.Rangaistukset.Penaruudut == 0)
					{
						T.PenaStackOdottaaKatkoaH.Add(_Pelaaja);
						PenaStackOdottaaKatkoa_PostipussiH.Add(_Pelaaja);
						PenaBoxH.Items.RemoveAt(index);
						T.PenaBoxItemsH.RemoveAt(index);
						PenaAikaH.Items.RemoveAt(index);
						T.PenaAjatItemsH.RemoveAt(index);
					}
					else
					{
						// Otherwise the row shows the remaining time, formatted by Aika. The same
						// text goes to the form list and to T's copy.
						PenaAikaH.Items[index] = new Aika(_Pelaaja.Tilasto.Rangaistukset.Penaruudut, false).Teksti();
						T.PenaAjatItemsH[index] = new Aika(_Pelaaja.Tilasto.Rangaistukset.Penaruudut, false).Teksti();
					}
				}
			}

            #region Vastapuoli

			// Mirror of the home loop for the visitor stacks and controls.
			for (int i = 0; i < T.PenaStackVastaKatkollaV.Count; i++)
			{
				Player _Pelaaja = (Player) T.PenaStackVastaKatkollaV[i];

				bool _ConnectedPenaOnJaAinaJatkuu = false;

				if (_Pelaaja.Tilasto.ConnectedPena && !_Pelaaja.Tilasto.ConnectedSaaKulua)
				{
					for (int j = 0; j < T.PenaStackTavallisetV.Count; j++)
					{
						Player _PelaajaJokaKulkee = (Player) T.PenaStackTavallisetV[j];

						if (_PelaajaJokaKulkee.Tilasto.ConnectedPena && _PelaajaJokaKulkee.Tilasto.ConnectedPenaNro == _Pelaaja.Tilasto.ConnectedPenaNro)
						{
							_ConnectedPenaOnJaAinaJatkuu = true;
						}
					}

					for (int j = 0; j < T.PenaStackOdottaaKatkoaV.Count; j++)
					{
						Player _PelaajaJokaOdottaaKatkoa = (Player) T.PenaStackOdottaaKatkoaV[j];

						if (_PelaajaJokaOdottaaKatkoa.Tilasto.ConnectedPena && _PelaajaJokaOdottaaKatkoa.Tilasto.ConnectedPenaNro == _Pelaaja.Tilasto.ConnectedPenaNro)
						{
							_ConnectedPenaOnJaAinaJatkuu = true;
						}
					}

					for (int j = 0; j < T.PenaStackAikaEiKuluV.Count; j++)
					{
						Player _PelaajaJokaEiSaaKulkea = (Player) T.PenaStackAikaEiKuluV[j];

						if (_PelaajaJokaEiSaaKulkea.Tilasto.ConnectedPena && _PelaajaJokaEiSaaKulkea.Tilasto.ConnectedPenaNro == _Pelaaja.Tilasto.ConnectedPenaNro)
						{
							_ConnectedPenaOnJaAinaJatkuu = true;
						}
					}

					for (int j = 0; j < T.PenaStackRetMinorViisiV.Count; j++)
					{
						Player _PelaajaJokaOdottaaRetM = (Player) T.PenaStackRetMinorViisiV[j];

						if (_PelaajaJokaOdottaaRetM.Tilasto.ConnectedPena && _PelaajaJokaOdottaaRetM.Tilasto.ConnectedPenaNro == _Pelaaja.Tilasto.ConnectedPenaNro)
						{
							_ConnectedPenaOnJaAinaJatkuu = true;
						}
					}

					if (!_ConnectedPenaOnJaAinaJatkuu)
					{
						_Pelaaja.Tilasto.ConnectedPena = false;
						_Pelaaja.Tilasto.ConnectedPenaNro = 0;
						_Pelaaja.Tilasto.ConnectedSaaKulua = true;
					}
				}

				if (!_Pelaaja.Tilasto.ConnectedPena || _Pelaaja.Tilasto.ConnectedSaaKulua || !_ConnectedPenaOnJaAinaJatkuu)
				{
					int index = PenaBoxV.Items.IndexOf(_Pelaaja);

					if (_Pelaaja.Tilasto.PenaSaaKulua)
					{
						_Pelaaja.Tilasto.Rangaistukset.Penaruudut -= 1;
					}
					else
					{
						_Pelaaja.Tilasto.PenaSaaKulua = true;
					}

					if (_Pelaaja.Tilasto.Rangaistukset.Penaruudut == 0)
					{
						T.PenaStackOdottaaKatkoaV.Add(_Pelaaja);
						PenaStackOdottaaKatkoa_PostipussiV.Add(_Pelaaja);
						PenaBoxV.Items.RemoveAt(index);
						T.PenaBoxItemsV.RemoveAt(index);
						PenaAikaV.Items.RemoveAt(index);
						T.PenaAjatItemsV.RemoveAt(index);
					}
					else
					{
						PenaAikaV.Items[index] = new Aika(_Pelaaja.Tilasto.Rangaistukset.Penaruudut, false).Teksti();
						T.PenaAjatItemsV[index] = new Aika(_Pelaaja.Tilasto.Rangaistukset.Penaruudut, false).Teksti();
					}
				}
			}

			// The deferred removals run now that neither loop is iterating over the stacks.
			for (int i = 0; i < PenaStackOdottaaKatkoa_PostipussiH.Count; i++)
			{
				T.PenaStackVastaKatkollaH.Remove((Player) PenaStackOdottaaKatkoa_PostipussiH[i]);
			}

			for (int i = 0; i < PenaStackOdottaaKatkoa_PostipussiV.Count; i++)
			{
				T.PenaStackVastaKatkollaV.Remove((Player) PenaStackOdottaaKatkoa_PostipussiV[i]);
			}

			#endregion			
		}

		/// <summary>
		/// Vähentää 3-5-tilanteen rangaistuksen aikaa ja palauttaa pelaajan
		/// kentälle tai siirtää hänet odottamaan katkoa, kun aika loppuu.
		/// </summary>
		private void PenaruutuvahennysRetMinorViisi()
		{
			// Acts only when exactly one player is in the stack; zero players, or two or more,
			// leave it untouched.
			if (T.PenaStackRetMinorViisiH.Count == 1)
			{
				Player _Pelaaja = (Player) T.PenaStackRetMinorViisiH[0];
				int index = PenaBoxH.Items.IndexOf(_Pelaaja);

				// As in PenaruutuvahennysRetaliation, a false PenaSaaKulua uses up one call
				// without lowering the time.
				if (_Pelaaja.Tilasto.PenaSaaKulua)
				{
					_Pelaaja.Tilasto.Rangaistukset.Penaruudut -= 1;
				}
				else
				{
					_Pelaaja.Tilasto.PenaSaaKulua = true;
				}

				// When time hits zero, the row leaves all four lists first, and then the outcome
				// depends on how many players the team has on the ice.
				if (_Pelaaja.Tilasto.Rangaistukset.Penaruudut == 0)
				{
					PenaAikaH.Items.RemoveAt(index);
					T.PenaAjatItemsH.RemoveAt(index);
					PenaBoxH.Items.RemoveAt(index);
					T.PenaBoxItemsH.RemoveAt(index);

					// With four players the team goes back to five, the center menu is restored,
					// and the penalty type and link flags are cleared.
					if (T.PlkmH == 4)
					{
						MuutaPlkmH(5);
						MenunPoistoTaiPalautus(Paikka.Forward_Center, true, true);
						_Pelaaja.Tilasto.Rangaistukset.Penantyyppi = Penaluokka.Ei;
						LisaaTeksti(Environment.NewLine + _Pelaaja.LastName + " pääsee kentälle" + Environment.NewLine);
						_Pelaaja.Tilasto.ConnectedPena = false;
						_Pelaaja.Tilasto.ConnectedPenaNro = 0;
						_Pelaaja.Tilasto.ConnectedSaaKulua = true;
					}
					else if (T.PlkmH == 3 && T.PenaStackAikaEiKuluH.Count == 0)
					{
						MuutaPlkmH(4);
						MenunPoistoTaiPalautus(Paikka.Forward_Center, true, false);
						MenunPoistoTaiPalautus(Paikka.Forward_Left, true, true);
						MenunPoistoTaiPalautus(Paikka.Forward_Right, true, true);
						_Pelaaja.Tilasto.Rangaistukset.Penantyyppi = Penaluokka.Ei;
						_Pelaaja.Tilasto.ConnectedPena = false;
						_Pelaaja.Tilasto.ConnectedPenaNro = 0;
						_Pelaaja.Tilasto.ConnectedSaaKulua = true;
						LisaaTeksti(Environment.NewLine + _Pelaaja.LastName + " pääsee kentälle" + Environment.NewLine);
					}
					else
					{
						// In all other cases the player waits for a stoppage, and the oldest
						// frozen penalty starts running. PenaStackAikaEiKuluH must hold at least
						// one player here, or index 0 throws.
						T.PenaStackOdottaaKatkoaH.Add(_Pelaaja);
						T.PenaStackTavallisetH.Add((Player) T.PenaStackAikaEiKuluH[0]);
						T.PenaStackAikaEiKuluH.RemoveAt(0);
					}

					// The stack is emptied whichever branch ran, so the next call does nothing
					// until another player is added.
					T.PenaStackRetMinorViisiH.Clear();
				}
				else
				{
					// The time is not yet up, so only the displayed time is refreshed, in both
					// lists.
					PenaAikaH.Items[index] = new Aika(_Pelaaja.Tilasto.Rangaistukset.Penaruudut, false).Teksti();
					T.PenaAjatItemsH[index] = new Aika(_Pelaaja.Tilasto.Rangaistukset.Penaruudut, false).Teksti();
				}
			}
			
			// Visitor mirror of the home block above, using PlkmV, MuutaPlkmV and false for the
			// side argument of MenunPoistoTaiPalautus.
			if (T.PenaStackRetMinorViisiV.Count == 1)
			{
				Player _Pelaaja = (Player) T.PenaStackRetMinorViisiV[0];
				int index = PenaBoxV.Items.IndexOf(_Pelaaja);

				if (_Pelaaja.Tilasto.PenaSaaKulua)
				{
					_Pelaaja.Tilasto.Rangaistukset.Penaruudut -= 1;
				}
				else
				{
					_Pelaaja.Tilasto.PenaSaaKulua = true;
				}

				if (_Pelaaja.Tilasto.Rangaistukset.Penaruudut == 0)
				{
					PenaAikaV.Items.RemoveAt(index);
					T.PenaAjatItemsV.RemoveAt(index);
					PenaBoxV.Items.RemoveAt(index);
					T.PenaBoxItemsV.RemoveAt(index);

					if (T.PlkmV == 4)
					{
						MuutaPlkmV(5);
						MenunPoistoTaiPalautus(Paikka.Forward_Center, false, true);
						_Pelaaja.Tilasto.Rangaistukset.Penantyyppi = Penaluokka.Ei;
						_Pelaaja.Tilasto.ConnectedPena = false;
						_Pelaaja.Tilasto.ConnectedPenaNro = 0;
						_Pelaaja.Tilasto.ConnectedSaaKulua = true;
						LisaaTeksti(Environment.NewLine + _Pelaaja.LastName + " pääsee kentälle" + Environment.NewLine);
					}
					else if (T.PlkmV == 3 && T.PenaStackAikaEiKuluV.Count == 0)
					{
						MuutaPlkmV(4);
						MenunPoistoTaiPalautus(Paikka.Forward_Center, false, false);
						MenunPoistoTaiPalautus(Paikka.Forward_Left, false, true);
						MenunPoistoTaiPalautus(Paikka.Forward_Right, false, true);
						_Pelaaja.Tilasto.Rangaistukset.Penantyyppi = Penaluokka.Ei;
						_Pelaaja.Tilasto.ConnectedPena = false;
						_Pelaaja.Tilasto.ConnectedPenaNro = 0;
						_Pelaaja.Tilasto.ConnectedSaaKulua = true;
						LisaaTeksti(Environment.NewLine + _Pelaaja.LastName + " pääsee kentälle" + Environment.NewLine);
					}
					else
					{
						// PenaStackAikaEiKuluV must be non-empty here for the same reason as on
						// the home side.
						T.PenaStackOdottaaKatkoaV.Add(_Pelaaja);
						T.PenaStackTavallisetV.Add((Player) T.PenaStackAikaEiKuluV[0]);
						T.PenaStackAikaEiKuluV.RemoveAt(0);
					}

					T.PenaStackRetMinorViisiV.Clear();
				}
				else
				{
					PenaAikaV.Items[index] = new Aika(_Pelaaja.Tilasto.Rangaistukset.Penaruudut, false).Teksti();
					T.PenaAjatItemsV[index] = new Aika(_Pelaaja.Tilasto.Rangaistukset.Penaruudut, false).Teksti();
				}
			}
		}

		#endregion
	}
}
