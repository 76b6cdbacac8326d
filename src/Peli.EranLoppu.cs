/*
 * Closes a finished game by turning the final score, skater counts and recorded goals into
 * power-play, tying-goal, winning-goal, goalie and team-result statistics. It then ends the game
 * in the UI, copies every player's and goalie's totals into their three-stars records for
 * evaluation, saves the final statistics and opens the statistics view. The order matters: results
 * are credited first so the three-stars copies include them, and saving comes last.
 * EranLoppuTilastot, with its helper ArrayListErittain, appends to each team's breakdown lists the
 * part of a running total that earlier entries do not yet cover.
 */
using Yleisfunktiot;

namespace Peli
{
	public partial class Peli
	{
		/// <summary>
		/// Tehdään tilastoihin muutokset pelin tuloksen mukaan
		/// =====================================================
		/// </summary>
		private void LoppuTapahtumat()
		{
			// Automatic advancing and the bounce flag are switched off first, so nothing moves the
			// game on while its statistics are being closed.
			SaaEdetaAutomaattisesti = false; //V1.9.4
			T.PitaaPompauttaa = false; //V1.9.4f
			// Holders for the starting and backup goalie of each side, whose three-stars records
			// are filled near the end of the method.
			Goalie	 H_G_Temp;
			Goalie	 H_G_Temp2;
			Goalie	 V_G_Temp;
			Goalie	 V_G_Temp2;
			int		Ero;
			// The side with more skaters at the end gets extra power plays: the difference plus
			// the number of entries in the other side's PenaStackAikaEiKulu stack. For example, 5
			// against 4 with one such entry gives Ero 2. Equal counts add nothing.
			if (T.PlkmH > T.PlkmV)
			{
				//Kotijoukkueen ylivoimaerot...
				Ero = T.PlkmH - T.PlkmV + T.PenaStackAikaEiKuluV.Count;
				// The same amount goes to the home team's power plays, the visitors' short-handed
				// count and the game-level home total.
				T.Tilasto.JoukkueenPeliTilastoH.Ylivoimien2Maara
					+= Ero;
				T.Tilasto.JoukkueenPeliTilastoV.Alivoimien2Maara
					+= Ero;
				T.Tilasto.Ylivoimat2H += Ero;
			}
			else if (T.PlkmH < T.PlkmV)
			{
				//Vierasjoukkueen ylivoimaerot...
				Ero = T.PlkmV - T.PlkmH + T.PenaStackAikaEiKuluH.Count;
				T.Tilasto.JoukkueenPeliTilastoV.Ylivoimien2Maara
					+= Ero;
				T.Tilasto.JoukkueenPeliTilastoH.Alivoimien2Maara
					+= Ero;
				T.Tilasto.Ylivoimat2V += Ero;
			}
			
			//Yksittäisten pelaajien maaliin osallistumiset...
			if ((T.MaalitH == T.MaalitV)
				&& (T.MaalitV != 0))
			{
				//Tasapeli, eli viimeinen maali on GT...
				bool NappasiSenLahden = false;

				// The goal list is read from its end, so this relies on it holding at least one
				// goal whenever the score is not 0-0.
				MaaliTilasto Maali
					= (MaaliTilasto)
					T.Tilasto.Maalit[T.Tilasto.Maalit.Count - 1];
				Maali.GT = true;
				//V1.9.2...
				string FN = Maali.FirstName;
				string LN = Maali.LastName;
				// The scorer is matched by first and last name, not by reference. The home roster
				// is searched first and the visitors only if no home player matched, so a name
				// found on both rosters is credited once, on the home side.
				for (int i = 0; i < T.PelaajatH.Count; i++)
				{
					Player P = (Player)T.PelaajatH[i];
					if (P.FirstName == FN
						&& P.LastName == LN)
					{
						NappasiSenLahden = true;
						P.Tilasto.GT++;
					}
				}
				if (!NappasiSenLahden)
				{
					for (int i = 0; i < T.PelaajatV.Count; i++)
					{
						Player P = (Player)T.PelaajatV[i];
						if (P.FirstName == FN
							&& P.LastName == LN)
						{
							NappasiSenLahden = true;
							P.Tilasto.GT++;
						}
					}
				}
				// Each goalie whose name matches either goalie recorded on the tying goal gets a
				// tie, on both teams. Third goalies are checked only in tournament games.
				if (Maali.MaalivahtiItsella
					== KokoonpanoH.AloittavaMaalivahti.Name()
					|| Maali.MaalivahtiVastustajalla
					== KokoonpanoH.AloittavaMaalivahti.Name())
					KokoonpanoH.AloittavaMaalivahti.Tilasto.T++;
				if (Maali.MaalivahtiItsella
					== KokoonpanoH.VaraMaalivahti.Name()
					|| Maali.MaalivahtiVastustajalla
					== KokoonpanoH.VaraMaalivahti.Name()) 
					KokoonpanoH.VaraMaalivahti.Tilasto.T++;
				if (T.Pelintyyppi == Pelityyppi.Turnaus)
					if (Maali.MaalivahtiItsella
						== KokoonpanoH.KolmasMaalivahti.Name()
						|| Maali.MaalivahtiVastustajalla
						== KokoonpanoH.KolmasMaalivahti.Name())
						KokoonpanoH.KolmasMaalivahti.Tilasto.T++;
				if (Maali.MaalivahtiItsella
					== KokoonpanoV.AloittavaMaalivahti.Name()
					|| Maali.MaalivahtiVastustajalla
					== KokoonpanoV.AloittavaMaalivahti.Name())
					KokoonpanoV.AloittavaMaalivahti.Tilasto.T++;
				if (Maali.MaalivahtiItsella
					== KokoonpanoV.VaraMaalivahti.Name()
					|| Maali.MaalivahtiVastustajalla
					== KokoonpanoV.VaraMaalivahti.Name())
					KokoonpanoV.VaraMaalivahti.Tilasto.T++;
				if (T.Pelintyyppi == Pelityyppi.Turnaus
					&& (Maali.MaalivahtiItsella
					== KokoonpanoV.KolmasMaalivahti.Name()
					|| Maali.MaalivahtiVastustajalla
					== KokoonpanoV.KolmasMaalivahti.Name()))
					KokoonpanoV.KolmasMaalivahti.Tilasto.T++;
			}

			else if (T.MaalitH > T.MaalitV)
			{
				//Kotijoukkue voitti, eli viimeinen maali on GW...
				bool NappasiSenLahden = false;
				// The winning goal is the first goal at which home's running count GH reaches the
				// visitors' final total plus one. For example, a 4-2 final marks the goal that
				// made GH 3. NappasiSenLahden stops any later goal from matching.
				for (int i = 0; i < T.Tilasto.Maalit.Count; i++)
				{
					MaaliTilasto Maali = (MaaliTilasto)T.Tilasto.Maalit[i];
					if (Maali.GH == T.MaalitV + 1 && !NappasiSenLahden)
					{
						NappasiSenLahden = true;
						Maali.GW = true;
						//V1.9.2...
						string FN = Maali.FirstName;
						string LN = Maali.LastName;
						for (int j = 0; j < T.PelaajatH.Count; j++)
						{
							Player P = (Player)T.PelaajatH[j];
							if (P.FirstName == FN
								&& P.LastName == LN)
								P.Tilasto.GW++;
						}

						// The scoring side's goalie is resolved as starter, then backup. If
						// neither name matches, a tournament game credits the third goalie without
						// a name check. An Era above 3 means the deciding goal came in overtime,
						// so it counts as OTW instead of W.
						if (Maali.MaalivahtiItsella
							== KokoonpanoH.AloittavaMaalivahti.Name())
						{
							if(Maali.Era>3)
								KokoonpanoH.AloittavaMaalivahti.Tilasto.OTW++;
							else
								KokoonpanoH.AloittavaMaalivahti.Tilasto.W++;
						}
						else if (Maali.MaalivahtiItsella
							== KokoonpanoH.VaraMaalivahti.Name())
						{
							if (Maali.Era > 3)
								KokoonpanoH.VaraMaalivahti.Tilasto.OTW++;
							else
								KokoonpanoH.VaraMaalivahti.Tilasto.W++;
						}
						else if (T.Pelintyyppi == Pelityyppi.Turnaus)
						{
							if (Maali.Era > 3)
								KokoonpanoH.KolmasMaalivahti.Tilasto.OTW++;
							else
								KokoonpanoH.KolmasMaalivahti.Tilasto.W++;
						}


						// The losing goalie is resolved the same way from the opposing-goalie
						// field and gets L, or OTL for an overtime goal.
						if (Maali.MaalivahtiVastustajalla
							== KokoonpanoV.AloittavaMaalivahti.Name())
						{
							if (Maali.Era > 3)
								KokoonpanoV.AloittavaMaalivahti.Tilasto.OTL++;
							else
								KokoonpanoV.AloittavaMaalivahti.Tilasto.L++;
						}
						else if (Maali.MaalivahtiVastustajalla
							== KokoonpanoV.VaraMaalivahti.Name())
						{
							if (Maali.Era > 3)
								KokoonpanoV.VaraMaalivahti.Tilasto.OTL++;
							else
								KokoonpanoV.VaraMaalivahti.Tilasto.L++;
						}
						else if (T.Pelintyyppi == Pelityyppi.Turnaus)
						{
							if (Maali.Era > 3)
								KokoonpanoV.KolmasMaalivahti.Tilasto.OTL++;
							else
								KokoonpanoV.KolmasMaalivahti.Tilasto.L++;
						}
					}
				}
			}

			else if(T.MaalitH < T.MaalitV)
			{
				//Vierasjoukkue voitti, eli viimeinen maali on GW...
				bool NappasiSenLahden = false;
				// This mirrors the home-win branch using GV and MaalitH. For example, a 2-5 final
				// marks the goal that made GV 3.
				for (int i = 0; i < T.Tilasto.Maalit.Count; i++)
				{

					MaaliTilasto Maali = (MaaliTilasto)T.Tilasto.Maalit[i];
					if (!NappasiSenLahden && Maali.GV == T.MaalitH+1)
					{
						NappasiSenLahden = true;
						Maali.GW = true;
						//V1.9.2...
						string FN = Maali.FirstName;
						string LN = Maali.LastName;
						for (int j = 0; j < T.PelaajatV.Count; j++)
						{
							Player P = (Player)T.PelaajatV[j];
							if (P.FirstName == FN
								&& P.LastName == LN)
								P.Tilasto.GW++;
						}

						if (Maali.MaalivahtiItsella
							== KokoonpanoV.AloittavaMaalivahti.Name())
						{
							if(Maali.Era>3)
								KokoonpanoV.AloittavaMaalivahti.Tilasto.OTW++;
							else
								KokoonpanoV.AloittavaMaalivahti.Tilasto.W++;
						}
						else if (Maali.MaalivahtiItsella
							== KokoonpanoV.VaraMaalivahti.Name())
						{
							if (Maali.Era > 3)
								KokoonpanoV.VaraMaalivahti.Tilasto.OTW++;
							else
								KokoonpanoV.VaraMaalivahti.Tilasto.W++;
						}
						else if (T.Pelintyyppi == Pelityyppi.Turnaus)
						{
							if (Maali.Era > 3)
								KokoonpanoV.KolmasMaalivahti.Tilasto.OTW++;
							else
								KokoonpanoV.KolmasMaalivahti.Tilasto.W++;
						}

						// The home loser's third goalie is chosen here by name match, not by game
						// type as in the other branches.
						if (Maali.MaalivahtiVastustajalla
							== KokoonpanoH.AloittavaMaalivahti.Name())
						{
							if (Maali.Era > 3)
								KokoonpanoH.AloittavaMaalivahti.Tilasto.OTL++;
							else
								KokoonpanoH.AloittavaMaalivahti.Tilasto.L++;
						}
						else if (Maali.MaalivahtiVastustajalla
							== KokoonpanoH.VaraMaalivahti.Name())
						{
							if (Maali.Era > 3)
								KokoonpanoH.VaraMaalivahti.Tilasto.OTL++;
							else
								KokoonpanoH.VaraMaalivahti.Tilasto.L++;
						}
						else if (Maali.MaalivahtiVastustajalla
							== KokoonpanoH.KolmasMaalivahti.Name())
						{
							if (Maali.Era > 3)
								KokoonpanoH.KolmasMaalivahti.Tilasto.OTL++;
							else
								KokoonpanoH.KolmasMaalivahti.Tilasto.L++;
						}
					}
				}
			}
			else
			{
				//Peli päättyi 0-0...
				T.GH.Tilasto.T++;
				// In a 0-0 game there is no goal to read goalies from, so the goalies held in T.GH
				// and T.GV both get a tie.
				T.GV.Tilasto.T++;
			}

			//Onko olemassa shutteja?
			if (T.MaalitH == 0)
			{
				//Vierailla on shuttaus...
				if (T.GV == KokoonpanoV.AloittavaMaalivahti)
					T.GV.Tilasto.SO++;
				else
					T.Tilasto.JoukkueenPeliTilastoV.TeamShutOuts++;
			}
			// For each side, the shutout goes to the goalie in net only when that is the same
			// object as the starting goalie; otherwise it counts as a team shutout. In a 0-0 game
			// both blocks run.
			if (T.MaalitV == 0)
			{
				//Kotijoukkueella on shuttaus...
				if (T.GH == KokoonpanoH.AloittavaMaalivahti)
					T.GH.Tilasto.SO++;
				else
					T.Tilasto.JoukkueenPeliTilastoH.TeamShutOuts++;
			}

			//Jos overtime pelattiin, muutetaan yks W uudeks OTW tai
			//uusi L uudeks OTL
			//Sama tietänkseni myös shootout-voiton kohdalla...

			if (T.MaalitV < T.MaalitH)
			{
				//OT kotijoukkueen voitto
				if (T.Era > 3)
				{
					// A period number above 3 at the end means overtime was played, so the team
					// results are OTW and OTL rather than W and L.
					T.Tilasto.JoukkueenPeliTilastoH.OTW++;
					T.Tilasto.JoukkueenPeliTilastoV.OTL++;
				} 
				else
				{
					T.Tilasto.JoukkueenPeliTilastoH.W++;
					T.Tilasto.JoukkueenPeliTilastoV.L++;
				}
			}
			else if (T.MaalitV > T.MaalitH)
			{
				//OT vierasjoukkueen voitto...
				if (T.Era > 3)
				{
					T.Tilasto.JoukkueenPeliTilastoV.OTW++;
					T.Tilasto.JoukkueenPeliTilastoH.OTL++;
				}
				else
				{
					T.Tilasto.JoukkueenPeliTilastoV.W++;
					T.Tilasto.JoukkueenPeliTilastoH.L++;
				}
			}
			else
			{
				// Any equal score, including 0-0, gives both teams a tie.
				T.Tilasto.JoukkueenPeliTilastoH.T++;
				T.Tilasto.JoukkueenPeliTilastoV.T++;
			}

			//Otetaan mukaan ruudut...

			T.Tilasto.JoukkueenPeliTilastoH.Ruudut = T.Kokonaisruudut;
			// Both teams get the same Kokonaisruudut total.
			T.Tilasto.JoukkueenPeliTilastoV.Ruudut = T.Kokonaisruudut;
			//V1.9.3...
			if (T.Era > 3)
			{
				// Only an overtime game with a decided score appends breakdown entries here; a
				// game still tied after overtime skips them.
				if (T.MaalitH != T.MaalitV)
				{
					EranLoppuTilastot();
				}
			}

			//V1.9 Menot katkolle pelin loputtua...
			Nappi.Enabled = false;
			// The game-over message shows the final score, home team first.
			LisaaTeksti(
				System.Environment.NewLine
				+ System.Environment.NewLine
				+ "Peli päättyy lukemiin "
				+ T.MaalitH + "-" + T.MaalitV + ".");
			// The state becomes PeliOhi before the closing line and commentary are written and the
			// controls are disabled.
			T.Tila = Pelintila.PeliOhi;
			RuutuViiva();
			//V1.9.3...suurpiirteinen selostuksen loppu...
			Selostusloppuun();
			SaaEdetaAutomaattisesti = false;
			// A game paused in the Hompantamassa state is released by simulating a Pause click,
			// and only then is the button disabled.
			if (T.Pausentila == PausenTila.Hompantamassa)
                Pause.PerformClick();
			Pause.Enabled = false;
			Nappi.Enabled = false;

			//Lopuksi vanhat 3StarsTiedot taysille...

			for (int i = 0; i < T.PelaajatH.Count; i++)
			{
				// Copies the finished player totals into the three-stars record and lets Evaluate
				// work from them. This must run after GT and GW were credited above so they are
				// included.
				Player P = (Player)T.PelaajatH[i];
				P.Tilasto.ThreeStarsPisteet.A = P.Tilasto.A;
				P.Tilasto.ThreeStarsPisteet.G = P.Tilasto.G;
				P.Tilasto.ThreeStarsPisteet.GTG = P.Tilasto.GT;
				P.Tilasto.ThreeStarsPisteet.GWG = P.Tilasto.GW;
				P.Tilasto.ThreeStarsPisteet.IRS = P.Tilasto.IRShots;
				P.Tilasto.ThreeStarsPisteet.Kierros = P.Tilasto.Kierros;
				P.Tilasto.ThreeStarsPisteet.Koti = P.Tilasto.Koti;
				P.Tilasto.ThreeStarsPisteet.Minus = P.Tilasto.Miinus;
				P.Tilasto.ThreeStarsPisteet.OTG = P.Tilasto.OT;
				P.Tilasto.ThreeStarsPisteet.PIM = P.Tilasto.PIM();
				P.Tilasto.ThreeStarsPisteet.Plus = P.Tilasto.Plus;
				P.Tilasto.ThreeStarsPisteet.PPG = P.Tilasto.PP;
				P.Tilasto.ThreeStarsPisteet.SHG = P.Tilasto.SH;
				P.Tilasto.ThreeStarsPisteet.SHT = P.Tilasto.Shots;
				P.Tilasto.ThreeStarsPisteet.WGG = P.Tilasto.WG;
				P.Tilasto.ThreeStarsPisteet.WGG = P.Tilasto.WG;
				P.Tilasto.ThreeStarsPisteet.Vastustaja
					= P.Tilasto.Vastustaja.Lyhytnimi;
				P.Tilasto.ThreeStarsPisteet.Evaluate();
				// The player is written back at the same index, so the list keeps its order and
				// count while the loop runs.
				T.PelaajatH.RemoveAt(i);
				T.PelaajatH.Insert(i, P);
			}
			for (int i = 0; i < T.PelaajatV.Count; i++)
			{
				// The visiting roster gets the same copy, evaluation and write-back as the home
				// roster.
				Player P = (Player)T.PelaajatV[i];
				P.Tilasto.ThreeStarsPisteet.A = P.Tilasto.A;
				P.Tilasto.ThreeStarsPisteet.G = P.Tilasto.G;
				P.Tilasto.ThreeStarsPisteet.GTG = P.Tilasto.GT;
				P.Tilasto.ThreeStarsPisteet.GWG = P.Tilasto.GW;
				P.Tilasto.ThreeStarsPisteet.IRS = P.Tilasto.IRShots;
				P.Tilasto.ThreeStarsPisteet.Kierros = P.Tilasto.Kierros;
				P.Tilasto.ThreeStarsPisteet.Koti = P.Tilasto.Koti;
				P.Tilasto.ThreeStarsPisteet.Minus = P.Tilasto.Miinus;
				P.Tilasto.ThreeStarsPisteet.OTG = P.Tilasto.OT;
				P.Tilasto.ThreeStarsPisteet.PIM = P.Tilasto.PIM();
				P.Tilasto.ThreeStarsPisteet.Plus = P.Tilasto.Plus;
				P.Tilasto.ThreeStarsPisteet.PPG = P.Tilasto.PP;
				P.Tilasto.ThreeStarsPisteet.SHG = P.Tilasto.SH;
				P.Tilasto.ThreeStarsPisteet.SHT = P.Tilasto.Shots;
				P.Tilasto.ThreeStarsPisteet.WGG = P.Tilasto.WG;
				P.Tilasto.ThreeStarsPisteet.Vastustaja
					= P.Tilasto.Vastustaja.Lyhytnimi;
				P.Tilasto.ThreeStarsPisteet.Evaluate();
				T.PelaajatV.RemoveAt(i);
				T.PelaajatV.Insert(i, P);
			}

			// Saves are shots against minus goals against: SA 30 and GA 2 give SV 28. IRSV is
			// derived the same way from IRSA. Only the starting and backup goalie of each side are
			// evaluated here.
			H_G_Temp = KokoonpanoH.AloittavaMaalivahti;
			H_G_Temp.Tilasto.ThreeStarsPisteet.A = H_G_Temp.Tilasto.A;
			H_G_Temp.Tilasto.ThreeStarsPisteet.GA = H_G_Temp.Tilasto.GA;
			H_G_Temp.Tilasto.ThreeStarsPisteet.IRSV
				= H_G_Temp.Tilasto.IRSA - H_G_Temp.Tilasto.GA;
			H_G_Temp.Tilasto.ThreeStarsPisteet.PIM = H_G_Temp.Tilasto.PIM();
			H_G_Temp.Tilasto.ThreeStarsPisteet.SO = H_G_Temp.Tilasto.SO;
			H_G_Temp.Tilasto.ThreeStarsPisteet.SV
				= H_G_Temp.Tilasto.SA - H_G_Temp.Tilasto.GA;
			H_G_Temp.Tilasto.ThreeStarsPisteet.Tie = H_G_Temp.Tilasto.T;
			H_G_Temp.Tilasto.ThreeStarsPisteet.Win = H_G_Temp.Tilasto.W;
			H_G_Temp.Tilasto.ThreeStarsPisteet.Kierros = H_G_Temp.Tilasto.Kierros;
			H_G_Temp.Tilasto.ThreeStarsPisteet.Koti = H_G_Temp.Tilasto.Koti;
			H_G_Temp.Tilasto.ThreeStarsPisteet.Vastustaja
				= H_G_Temp.Tilasto.Vastustaja.Lyhytnimi;
			H_G_Temp.Tilasto.ThreeStarsPisteet.Evaluate();
			// The updated goalie is stored back in the home lineup.
			KokoonpanoH.AloittavaMaalivahti = H_G_Temp;

			H_G_Temp2 = KokoonpanoH.VaraMaalivahti;
			H_G_Temp2.Tilasto.ThreeStarsPisteet.A = H_G_Temp2.Tilasto.A;
			H_G_Temp2.Tilasto.ThreeStarsPisteet.GA = H_G_Temp2.Tilasto.GA;
			H_G_Temp2.Tilasto.ThreeStarsPisteet.IRSV
				= H_G_Temp2.Tilasto.IRSA - H_G_Temp2.Tilasto.GA;
			H_G_Temp2.Tilasto.ThreeStarsPisteet.PIM = H_G_Temp2.Tilasto.PIM();
			H_G_Temp2.Tilasto.ThreeStarsPisteet.SO = H_G_Temp2.Tilasto.SO;
			H_G_Temp2.Tilasto.ThreeStarsPisteet.SV
				= H_G_Temp2.Tilasto.SA - H_G_Temp2.Tilasto.GA;
			H_G_Temp2.Tilasto.ThreeStarsPisteet.Tie = H_G_Temp2.Tilasto.T;
			H_G_Temp2.Tilasto.ThreeStarsPisteet.Win = H_G_Temp2.Tilasto.W;
			H_G_Temp2.Tilasto.ThreeStarsPisteet.Kierros = H_G_Temp2.Tilasto.Kierros;
			H_G_Temp2.Tilasto.ThreeStarsPisteet.Koti = H_G_Temp2.Tilasto.Koti;
			H_G_Temp2.Tilasto.ThreeStarsPisteet.Vastustaja
				= H_G_Temp2.Tilasto.Vastustaja.Lyhytnimi;
			H_G_Temp2.Tilasto.ThreeStarsPisteet.Evaluate();
			KokoonpanoH.VaraMaalivahti = H_G_Temp2;

			// The visiting starting and backup goalies get the same treatment as the home pair
			// above.
			V_G_Temp = KokoonpanoV.AloittavaMaalivahti;
			V_G_Temp.Tilasto.ThreeStarsPisteet.A = V_G_Temp.Tilasto.A;
			V_G_Temp.Tilasto.ThreeStarsPisteet.GA = V_G_Temp.Tilasto.GA;
			V_G_Temp.Tilasto.ThreeStarsPisteet.IRSV
				= V_G_Temp.Tilasto.IRSA - V_G_Temp.Tilasto.GA;
			V_G_Temp.Tilasto.ThreeStarsPisteet.PIM = V_G_Temp.Tilasto.PIM();
			V_G_Temp.Tilasto.ThreeStarsPisteet.SO = V_G_Temp.Tilasto.SO;
			V_G_Temp.Tilasto.ThreeStarsPisteet.SV
				= V_G_Temp.Tilasto.SA - V_G_Temp.Tilasto.GA;
			V_G_Temp.Tilasto.ThreeStarsPisteet.Tie = V_G_Temp.Tilasto.T;
			V_G_Temp.Tilasto.ThreeStarsPisteet.Win = V_G_Temp.Tilasto.W;
			V_G_Temp.Tilasto.ThreeStarsPisteet.Kierros = V_G_Temp.Tilasto.Kierros;
			V_G_Temp.Tilasto.ThreeStarsPisteet.Koti = V_G_Temp.Tilasto.Koti;
			V_G_Temp.Tilasto.ThreeStarsPisteet.Vastustaja
				= V_G_Temp.Tilasto.Vastustaja.Lyhytnimi;
			V_G_Temp.Tilasto.ThreeStarsPisteet.Evaluate();
			KokoonpanoV.AloittavaMaalivahti = V_G_Temp;

			V_G_Temp2 = KokoonpanoV.VaraMaalivahti;
			V_G_Temp2.Tilasto.ThreeStarsPisteet.A = V_G_Temp2.Tilasto.A;
			V_G_Temp2.Tilasto.ThreeStarsPisteet.GA = V_G_Temp2.Tilasto.GA;
			V_G_Temp2.Tilasto.ThreeStarsPisteet.IRSV
				= V_G_Temp2.Tilasto.IRSA - V_G_Temp2.Tilasto.GA;
			V_G_Temp2.Tilasto.ThreeStarsPisteet.PIM = V_G_Temp2.Tilasto.PIM();
			V_G_Temp2.Tilasto.ThreeStarsPisteet.SO = V_G_Temp2.Tilasto.SO;
			V_G_Temp2.Tilasto.ThreeStarsPisteet.SV
				= V_G_Temp2.Tilasto.SA - V_G_Temp2.Tilasto.GA;
			V_G_Temp2.Tilasto.ThreeStarsPisteet.Tie = V_G_Temp2.Tilasto.T;
			V_G_Temp2.Tilasto.ThreeStarsPisteet.Win = V_G_Temp2.Tilasto.W;
			V_G_Temp2.Tilasto.ThreeStarsPisteet.Kierros = V_G_Temp2.Tilasto.Kierros;
			V_G_Temp2.Tilasto.ThreeStarsPisteet.Koti = V_G_Temp2.Tilasto.Koti;
			V_G_Temp2.Tilasto.ThreeStarsPisteet.Vastustaja
				= V_G_Temp2.Tilasto.Vastustaja.Lyhytnimi;
			V_G_Temp2.Tilasto.ThreeStarsPisteet.Evaluate();
			KokoonpanoV.VaraMaalivahti = V_G_Temp2;

			// Saving and opening the statistics view come last, after every three-stars value has
			// been evaluated.
			TallennaLopputilasto();
			TilastoNappi.PerformClick();
		}


		/// <summary>
		/// V1.9.3
		/// Tekee otetussa arvokokonaisuudessa kertalukea vastaavat loput...
		/// </summary>
		private static System.Collections.ArrayList ArrayListErittain(
			System.Collections.ArrayList Alkuperainen, int Kokonaislukema)
		{
			// On an empty list the first entry is the whole total.
			if(Alkuperainen.Count==0)
			{
				Alkuperainen.Add(Kokonaislukema);
			} else
			{
				// Otherwise the new entry is the total minus the sum of the existing entries. For
				// example, [10, 8] with a total of 25 appends 7, bringing the sum to 25. Entries
				// must be boxed ints or the cast throws. The passed list is changed in place, and
				// the same object is returned.
				int Maara = 0;
				for (int i = 0; i < Alkuperainen.Count; i++)
				{
					Maara += (int)Alkuperainen[i];
				}
				Alkuperainen.Add(Kokonaislukema - Maara);
			}
			return Alkuperainen;
		}

        /// <summary>
        /// Appends one entry to each of the twelve breakdown lists, covering For and Ag lists for
        /// shots, Vaarat and goals on both teams. Each entry is the part of the current total not
        /// yet covered by earlier entries.
        /// </summary>
        private void EranLoppuTilastot()
        {
            // For lists take the team's own totals; Ag lists take the opponent's. For example,
            // home VedotAgErittain is filled from VedotV and the visitors' from VedotH.
            T.Tilasto.JoukkueenPeliTilastoH.VedotForErittain =
                ArrayListErittain(T.Tilasto.JoukkueenPeliTilastoH.VedotForErittain, T.Tilasto.VedotH);
            T.Tilasto.JoukkueenPeliTilastoH.VaaratForErittain =
                ArrayListErittain(T.Tilasto.JoukkueenPeliTilastoH.VaaratForErittain, T.Tilasto.VaaratH);
            T.Tilasto.JoukkueenPeliTilastoH.MaalitForErittain =
                ArrayListErittain(T.Tilasto.JoukkueenPeliTilastoH.MaalitForErittain, T.Tilasto.MaalitH);
            T.Tilasto.JoukkueenPeliTilastoV.VedotForErittain =
                ArrayListErittain(T.Tilasto.JoukkueenPeliTilastoV.VedotForErittain, T.Tilasto.VedotV);
            T.Tilasto.JoukkueenPeliTilastoV.VaaratForErittain =
                ArrayListErittain(T.Tilasto.JoukkueenPeliTilastoV.VaaratForErittain, T.Tilasto.VaaratV);
            T.Tilasto.JoukkueenPeliTilastoV.MaalitForErittain =
                ArrayListErittain(T.Tilasto.JoukkueenPeliTilastoV.MaalitForErittain, T.Tilasto.MaalitV);

            // The against side: each team's lists are fed from the other team's running totals.
            T.Tilasto.JoukkueenPeliTilastoH.VedotAgErittain =
                ArrayListErittain(T.Tilasto.JoukkueenPeliTilastoH.VedotAgErittain, T.Tilasto.VedotV);
            T.Tilasto.JoukkueenPeliTilastoH.VaaratAgErittain =
                ArrayListErittain(T.Tilasto.JoukkueenPeliTilastoH.VaaratAgErittain, T.Tilasto.VaaratV);
            T.Tilasto.JoukkueenPeliTilastoH.MaalitAgErittain =
                ArrayListErittain(T.Tilasto.JoukkueenPeliTilastoH.MaalitAgErittain, T.Tilasto.MaalitV);
            T.Tilasto.JoukkueenPeliTilastoV.VedotAgErittain =
                ArrayListErittain(T.Tilasto.JoukkueenPeliTilastoV.VedotAgErittain, T.Tilasto.VedotH);
            T.Tilasto.JoukkueenPeliTilastoV.VaaratAgErittain =
                ArrayListErittain(T.Tilasto.JoukkueenPeliTilastoV.VaaratAgErittain, T.Tilasto.VaaratH);
            T.Tilasto.JoukkueenPeliTilastoV.MaalitAgErittain =
                ArrayListErittain(T.Tilasto.JoukkueenPeliTilastoV.MaalitAgErittain, T.Tilasto.MaalitH);
        }
    }
}
