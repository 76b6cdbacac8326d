/*
 * Records one goal for the team that has the puck (home when T.KieJouKoti is true). The goal
 * updates the scores, the team and player statistics and the plus/minus counts, and a random draw
 * picks zero to two assisters, who may include the scoring team's goalie. It appends one
 * MaaliTilasto record, tags it with the goal's special types and writes the narration through
 * LisaaTeksti. It then either runs the delayed-penalty checks and sets up a centre-ice faceoff,
 * or, from period four on, hands off to LoppuTapahtumat. The assist candidates are gathered in the
 * fixed order LW, C, RW, LD, RD, sixth skater, and the draw helpers return 1-based positions into
 * that list.
 */
using System;
using System.Collections;
using Yleisfunktiot;
using TableLibrary;

namespace Peli
{
	public partial class Peli : System.Windows.Forms.Form
	{
		/// <summary>
		/// Itse maalitapahtumat
		/// </summary>
		private void Maali()
		{
			T.KiekollisenSaaVaihtaa = true; 
			// The goal time is built from T.Kokonaisruudut plus one and is reused for the
			// narration and for every MaaliTilasto record below.
			Aika MaaliAika = new Aika((decimal)T.Kokonaisruudut+1,false);
			LisaaTeksti(Environment.NewLine + "Maalintekijänä "+T.Kiekollinen.FirstName+" "+T.Kiekollinen.LastName+
				" ajassa "+MaaliAika.Teksti().ToString()+Environment.NewLine);
			// Holds the on-ice teammates who may assist, in the order they are added, because the
			// draw helpers return indexes into this order.
			ArrayList Syottajat = new ArrayList(5);
			int SyottajienLkm = 0;
			// The scorer is credited before any branching, so a goal always counts for
			// T.Kiekollinen whichever side scored.
			T.Kiekollinen.Tilasto.G++;
			bool PelinJohtomaali=false;
			bool Takaisintulomaali = false;
			bool Ylivoimamaali = false;
			bool Alivoimamaali = false;
			bool EmptyNetGoal = false;
			bool WithGoalie = false;

			// The scores are tested before either is incremented, so this flags the goal that
			// breaks a 0-0 score.
			if(T.MaalitH == 0 && T.MaalitV == 0)
			{
				T.Kiekollinen.Tilasto.FG++;
				PelinJohtomaali = true;
			}
			// Any period above three counts here, so every goal from period four onward sets OT
			// and Takaisintulomaali.
			if(T.Era >3)
			{
				T.Kiekollinen.Tilasto.OT++;
				Takaisintulomaali = true;
			}
			// The home-team branch. The else branch mirrors it with H and V swapped, so a change
			// to one side must be copied to the other.
			if(T.KieJouKoti)
			{
				KentallisetH.MaalitItsella++;
				KentallisetV.MaalitToisella++;
				T.MaalitH++;
				T.Tilasto.MaalitH++;
				T.Tilasto.JoukkueenPeliTilastoH.MaalitFor++;
				T.Tilasto.JoukkueenPeliTilastoV.MaalitAg++;
				//Syöttäjäarpa
				if(T.Kiekollinen != T.LWH && T.LWH.AS > 0 && T.PlkmH != 3) {Syottajat.Add(T.LWH);}
				if(T.Kiekollinen != T.CH && T.CH.AS > 0 && T.PlkmH != 4) {Syottajat.Add(T.CH);}
				if(T.Kiekollinen != T.RWH && T.RWH.AS > 0 && T.PlkmH != 3) {Syottajat.Add(T.RWH);}
				if(T.Kiekollinen != T.LDH && T.LDH.AS > 0) {Syottajat.Add(T.LDH);}
				if(T.Kiekollinen != T.RDH && T.RDH.AS > 0) {Syottajat.Add(T.RDH);}
				if(T.KuudesH && T.Kiekollinen != T.SixthH && T.SixthH.AS > 0) { Syottajat.Add(T.SixthH);} 
				// Plus/miinus -statistiikka
				if(T.PlkmH <= T.PlkmV)
				{
					if(T.PlkmH != 3) {T.LWH.Tilasto.Plus++; T.RWH.Tilasto.Plus++;} else{}
					if(T.PlkmV != 3) {T.LWV.Tilasto.Miinus++; T.RWV.Tilasto.Miinus++;} else{}
					if(T.PlkmH != 4){ T.CH.Tilasto.Plus++; } else { }
					if(T.PlkmV != 4){ T.CV.Tilasto.Miinus++;} else { }
					T.LDH.Tilasto.Plus++; T.RDH.Tilasto.Plus++; T.LDV.Tilasto.Miinus++; T.RDV.Tilasto.Miinus++;
					if(T.KuudesH) {T.SixthH.Tilasto.Plus++;} else { }
					if(T.KuudesV) {T.SixthV.Tilasto.Miinus++;} else { }
				}
				else{}
				//Ylivoima- ja alivoimatilastoille
				if(T.PlkmH > T.PlkmV)
				{ 
					T.Kiekollinen.Tilasto.PP++; 
					T.Tilasto.YVMaalitH++;
					T.Tilasto.JoukkueenPeliTilastoH.YlivoimamaalitFor++;
					T.Tilasto.JoukkueenPeliTilastoV.YlivoimamaalitAg++;
					Ylivoimamaali = true;
				}
				else if(T.PlkmH < T.PlkmV)
					 {
						T.Kiekollinen.Tilasto.SH++; 
						T.Tilasto.AVMaalitH++;
						T.Tilasto.JoukkueenPeliTilastoH.AlivoimamaalitFor++;
						T.Tilasto.JoukkueenPeliTilastoV.AlivoimamaalitAg++;
						Alivoimamaali = true;
				     }
				else{}
				// KuudesH means the scoring side had its extra skater on, so the goal is tagged
				// WG.
				if(T.KuudesH)
				{
					T.Kiekollinen.Tilasto.WG++;
					WithGoalie = true;
				}
				// If the opponent had its sixth skater on, its goal was empty: the goal counts as
				// EN for both scorer and goalie. Otherwise the opposing goalie takes a goal
				// against.
				if(T.KuudesV)
				{
					T.Kiekollinen.Tilasto.EN++;
					T.GV.Tilasto.EN++;
					EmptyNetGoal = true;
				}
				else
				{
					T.GV.Tilasto.GA++;
					EmptyNetGoal = false;
				}
			}
			else
			{
				KentallisetV.MaalitItsella++;
				KentallisetH.MaalitToisella++;
				T.MaalitV++;
				T.Tilasto.MaalitV++;
				T.Tilasto.JoukkueenPeliTilastoV.MaalitFor++;
				T.Tilasto.JoukkueenPeliTilastoH.MaalitAg++;
				//Syöttäjäarpa
				if(T.Kiekollinen != T.LWV && T.LWV.AS > 0 && T.PlkmV != 3) {Syottajat.Add(T.LWV);}
				if(T.Kiekollinen != T.CV && T.CV.AS > 0 && T.PlkmV != 4) {Syottajat.Add(T.CV);}
				if(T.Kiekollinen != T.RWV && T.RWV.AS > 0 && T.PlkmV != 3) {Syottajat.Add(T.RWV);}
				if(T.Kiekollinen != T.LDV && T.LDV.AS > 0) {Syottajat.Add(T.LDV);}
				if(T.Kiekollinen != T.RDV && T.RDV.AS > 0) {Syottajat.Add(T.RDV);}
				if(T.KuudesV && T.Kiekollinen != T.SixthV && T.SixthV.AS > 0) { Syottajat.Add(T.SixthV);} 
				// Plus/miinus -statistiikka
				if(T.PlkmV <= T.PlkmH)
				{
					if(T.PlkmV != 3) {T.LWV.Tilasto.Plus++; T.RWV.Tilasto.Plus++;} else{}
					if(T.PlkmH != 3) {T.LWH.Tilasto.Miinus++; T.RWH.Tilasto.Miinus++;} else{}
					if(T.PlkmV != 4){ T.CV.Tilasto.Plus++; } else { }
					if(T.PlkmH != 4){ T.CH.Tilasto.Miinus++;} else { }
					T.LDV.Tilasto.Plus++; T.RDV.Tilasto.Plus++; T.LDH.Tilasto.Miinus++; T.RDH.Tilasto.Miinus++;
					if(T.KuudesV) {T.SixthV.Tilasto.Plus++;} else { }
					if(T.KuudesH) {T.SixthH.Tilasto.Miinus++;} else { }
				}
				else{}
				//Ylivoima- ja alivoimatilastoille
				if(T.PlkmH < T.PlkmV)
				{
					T.Kiekollinen.Tilasto.PP++; 
					T.Tilasto.YVMaalitV++;
					T.Tilasto.JoukkueenPeliTilastoV.YlivoimamaalitFor++;
					T.Tilasto.JoukkueenPeliTilastoH.YlivoimamaalitAg++;
					Ylivoimamaali = true;
				}
				else if(T.PlkmH > T.PlkmV)
					{
						T.Kiekollinen.Tilasto.SH++; 
						T.Tilasto.AVMaalitV++;
						T.Tilasto.JoukkueenPeliTilastoV.AlivoimamaalitFor++;
						T.Tilasto.JoukkueenPeliTilastoH.AlivoimamaalitAg++;
						Alivoimamaali = true;
					}
				else{}
				if(T.KuudesV)
				{
					T.Kiekollinen.Tilasto.WG++;	// Maali maalivahdittomalta joukkueelta kuudella kentälläolevalla
					WithGoalie = true;
				}
				if(T.KuudesH)
				{
					T.Kiekollinen.Tilasto.EN++;	// Maali maalivahdittomaan joukkueeseen kuudella kentälläolevalla
					T.GH.Tilasto.EN++;
					EmptyNetGoal = true;
				}
				else
				{
					T.GH.Tilasto.GA++;
					EmptyNetGoal = false;
				}
			}

			//Syöttäjät arvotaan
			double RandomDouble = T.Luku.NextDouble();
			// One draw is checked against cumulative thresholds. With EiSyottojaTN 0.1 and
			// YksiSyottoTN 0.3, a draw of 0.05 gives no assists, 0.25 gives one and 0.6 gives two.
			// An empty candidate list or a penalty-shot goal forces zero, and a single candidate
			// caps the count at one.
			if(RandomDouble < T.EiSyottojaTN || Syottajat.Count==0 || MaaliOliPSG)
			{
				SyottajienLkm = 0;
			}
			else if(RandomDouble < T.EiSyottojaTN+T.YksiSyottoTN || Syottajat.Count==1)
			{
				SyottajienLkm = 1;
			}
			else
			{
				SyottajienLkm=2;
			}

			if(SyottajienLkm>0) //Syöttäjiä on siis maalissa
			{
				// Valitaan maalivahti syöttäjäksi
				bool ViimeisenaJaloissa = false;
				// Random.Next(1,7) yields 1 to 6, so arvo and arvo3 are single dice and arvo2 is a
				// two-dice sum from 2 to 12. All three are passed together to
				// KoodiMuunnokset.Inrange.
				int arvo = T.Luku.Next(1,7);
				int arvo2 = T.Luku.Next(1,7) + T.Luku.Next(1,7);
				int arvo3 = T.Luku.Next(1,7);
				int[] ArvontaArray = new int[3] {arvo,arvo2,arvo3};
				string Maalivahti="";
				// The scoring team's goalie is considered only while its own sixth skater is off,
				// and only if the first element of its ASkoodiNum is above zero.
				if(T.KieJouKoti && T.KuudesH == false)
				{
					int[] Sitaattikoodi = T.GH.ASkoodiNum();
					if(Sitaattikoodi[0]>0)
					{ViimeisenaJaloissa = KoodiMuunnokset.Inrange(Sitaattikoodi,ArvontaArray);}
					if(ViimeisenaJaloissa)
					{
						T.GH.Tilasto.A++;
						// The goalie's power-play or shorthanded assist follows the same
						// player-count comparison as the goal itself. Equal counts add neither.
						if(T.PlkmH > T.PlkmV)
						{
							T.GH.Tilasto.APP++;
						}
						else if(T.PlkmH < T.PlkmV)
							{
								T.GH.Tilasto.ASH++;
							}
						Maalivahti = T.GH.FirstName+" "+T.GH.LastName;
					}
				}
 				else if(!T.KieJouKoti && T.KuudesV == false)
 				{
					 int[] Sitaattikoodi = T.GV.ASkoodiNum();
					 if(Sitaattikoodi[0]>0)
					 {ViimeisenaJaloissa = KoodiMuunnokset.Inrange(Sitaattikoodi,ArvontaArray);}
					 if(ViimeisenaJaloissa)
					 {
						 T.GV.Tilasto.A++;
						 if(T.PlkmH < T.PlkmV)
						 {
							 T.GV.Tilasto.APP++;
						 }
						 else if(T.PlkmH > T.PlkmV)
						 {
							 T.GV.Tilasto.ASH++;
						 }
						 Maalivahti = T.GV.FirstName+" "+T.GV.LastName;
					 }
 				}
				// When the goalie was drawn and only one assist was rolled, the goalie takes it
				// alone and no skater is credited.
				if(ViimeisenaJaloissa && SyottajienLkm == 1)
				{
					LisaaTeksti("Syöttäjä "+Maalivahti);
					if(T.KieJouKoti)
					{
						T.Tilasto.Maalit.Add(new MaaliTilasto(T.Era,T.MaalitH,T.MaalitV,T.Kiekollinen,
							T.GH,MaaliAika));
					}
					else
					{
						T.Tilasto.Maalit.Add(new MaaliTilasto(T.Era,T.MaalitH,T.MaalitV,T.Kiekollinen,
							T.GV,MaaliAika));
					}
				}
				else
				{
					// A single candidate already capped the assist count at one above, so this
					// skater takes the assist whenever the goalie did not.
					if(Syottajat.Count==1)
					{
						if(!ViimeisenaJaloissa || (ViimeisenaJaloissa && SyottajienLkm == 2))
						{
							//Yksi kentällä oleva syöttäjä
							Player EnsimmainenSyottaja = ((Player) Syottajat[0]);
							EnsimmainenSyottaja.Tilasto.A++;
							// A home team with more players earns APP and one with fewer earns
							// ASH. For an away scorer the same comparisons map the other way.
							if(T.KieJouKoti && T.PlkmH > T.PlkmV)
							{
								EnsimmainenSyottaja.Tilasto.APP++;
							}
							else if(T.KieJouKoti && T.PlkmH < T.PlkmV)
							{
								EnsimmainenSyottaja.Tilasto.ASH++;
							}
							else if(!T.KieJouKoti && T.PlkmH > T.PlkmV)
							{
								EnsimmainenSyottaja.Tilasto.ASH++;
							}
							else if(!T.KieJouKoti && T.PlkmH < T.PlkmV)
							{
								EnsimmainenSyottaja.Tilasto.APP++;
							}
							if(ViimeisenaJaloissa)
							{
								LisaaTeksti("Syöttäjät "+EnsimmainenSyottaja.FirstName+" "+
									EnsimmainenSyottaja.LastName+" ja "+Maalivahti);
								if(T.KieJouKoti)
								{
									T.Tilasto.Maalit.Add(new MaaliTilasto(T.Era,T.MaalitH,T.MaalitV,
										T.Kiekollinen,EnsimmainenSyottaja,T.GH,MaaliAika));
								}
								else
								{
									T.Tilasto.Maalit.Add(new MaaliTilasto(T.Era,T.MaalitH,T.MaalitV,
										T.Kiekollinen,EnsimmainenSyottaja,T.GV,MaaliAika));
								}
							}
							else
							{
								LisaaTeksti("Syöttäjä "+EnsimmainenSyottaja.FirstName+" "+EnsimmainenSyottaja.LastName);
								if(T.KieJouKoti)
								{
									T.Tilasto.Maalit.Add(new MaaliTilasto(T.Era,T.MaalitH,T.MaalitV,
										T.Kiekollinen,EnsimmainenSyottaja,MaaliAika));
								}
								else
								{
									T.Tilasto.Maalit.Add(new MaaliTilasto(T.Era,T.MaalitH,T.MaalitV,
										T.Kiekollinen,EnsimmainenSyottaja,MaaliAika));
								}
							}
						}
					}
					else if((SyottajienLkm == 1) || (SyottajienLkm ==2 && ViimeisenaJaloissa))
					{
						/* Yksi syöttäjä joko kentällä exclusiivisenä tai sitten yhdessä maalivahdin kanssa */
						Player EnsimmainenSyottaja = ((Player) Syottajat[0]);
						// With two to five candidates, their AS values go to SyottoArvontaYksi.
						// Its 1-based result minus one indexes Syottajat; for example, a result of
						// 2 picks Syottajat[1].
						if(Syottajat.Count == 2)
						{
							// Kaksi syöttäjää kentällä
							Player TokaSyottaja = ((Player) Syottajat[0]); 
							Player KolmasSyottaja = ((Player) Syottajat[1]); 
							int Syottaja3 = SyottoArvontaYksi(TokaSyottaja.AS,KolmasSyottaja.AS,T.Luku)-1;
							EnsimmainenSyottaja = ((Player) Syottajat[Syottaja3]);
						}
						else if(Syottajat.Count == 3)
						{
							// Kolme syöttäjää kentällä
							Player TokaSyottaja = ((Player) Syottajat[0]); 
							Player KolmasSyottaja = ((Player) Syottajat[1]); 
							Player NelosSyottaja = ((Player) Syottajat[2]); 
							int Syottaja3 = SyottoArvontaYksi(TokaSyottaja.AS,KolmasSyottaja.AS,NelosSyottaja.AS,T.Luku)-1;
							EnsimmainenSyottaja = ((Player) Syottajat[Syottaja3]);
						}
						else if(Syottajat.Count == 4)
						{
							// Neljä syöttäjää kentällä
							Player TokaSyottaja = ((Player) Syottajat[0]); 
							Player KolmasSyottaja = ((Player) Syottajat[1]); 
							Player NelosSyottaja = ((Player) Syottajat[2]); 
							Player ViitosSyottaja = ((Player) Syottajat[3]); 
							int Syottaja3 = SyottoArvontaYksi(TokaSyottaja.AS,KolmasSyottaja.AS,NelosSyottaja.AS,
								ViitosSyottaja.AS,T.Luku)-1;
							EnsimmainenSyottaja = ((Player) Syottajat[Syottaja3]);
						}
						else
						{
							// Viisi syöttäjää kentällä
							Player TokaSyottaja = ((Player) Syottajat[0]); 
							Player KolmasSyottaja = ((Player) Syottajat[1]); 
							Player NelosSyottaja = ((Player) Syottajat[2]); 
							Player ViitosSyottaja = ((Player) Syottajat[3]); 
							Player KuudesSyottaja = ((Player) Syottajat[4]); 
							int Syottaja3 = SyottoArvontaYksi(TokaSyottaja.AS,KolmasSyottaja.AS,NelosSyottaja.AS,
								ViitosSyottaja.AS,KuudesSyottaja.AS,T.Luku)-1;
							EnsimmainenSyottaja = ((Player) Syottajat[Syottaja3]);
						}
						// The chosen skater gets the assist and the same power-play/shorthanded
						// split as above. If the goalie was also drawn, the goalie becomes the
						// second assister in the record and the text.
						EnsimmainenSyottaja.Tilasto.A++;
						if(T.KieJouKoti && T.PlkmH > T.PlkmV)
						{
							EnsimmainenSyottaja.Tilasto.APP++;
						}
						else if(T.KieJouKoti && T.PlkmH < T.PlkmV)
						{
							EnsimmainenSyottaja.Tilasto.ASH++;
						}
						else if(!T.KieJouKoti && T.PlkmH > T.PlkmV)
						{
							EnsimmainenSyottaja.Tilasto.ASH++;
						}
						else if(!T.KieJouKoti && T.PlkmH < T.PlkmV)
						{
							EnsimmainenSyottaja.Tilasto.APP++;
						}
						if(ViimeisenaJaloissa)
						{
							LisaaTeksti("Syöttäjät "+EnsimmainenSyottaja.FirstName+" "+
								EnsimmainenSyottaja.LastName+" ja "+Maalivahti);
							if(T.KieJouKoti)
							{
								T.Tilasto.Maalit.Add(new MaaliTilasto(T.Era,T.MaalitH,T.MaalitV,
									T.Kiekollinen,EnsimmainenSyottaja,T.GH,MaaliAika));
							}
							else
							{
								T.Tilasto.Maalit.Add(new MaaliTilasto(T.Era,T.MaalitH,T.MaalitV,
									T.Kiekollinen,EnsimmainenSyottaja,T.GV,MaaliAika));
							}
						}
						else
						{
							LisaaTeksti("Syöttäjä "+EnsimmainenSyottaja.FirstName+" "+EnsimmainenSyottaja.LastName);
							if(T.KieJouKoti)
							{
								T.Tilasto.Maalit.Add(new MaaliTilasto(T.Era,T.MaalitH,T.MaalitV,
									T.Kiekollinen,EnsimmainenSyottaja,MaaliAika));
							}
							else
							{
								T.Tilasto.Maalit.Add(new MaaliTilasto(T.Era,T.MaalitH,T.MaalitV,
									T.Kiekollinen,EnsimmainenSyottaja,MaaliAika));
							}
						}
					}
					else if(Syottajat.Count==2)
					{
						// 2 syöttäjää
						Player KaksiSyottajaa1 = ((Player) Syottajat[1]);
						// With exactly two candidates both are credited, and a coin flip only
						// decides which one is named and recorded first.
						Player KaksiSyottajaa2 = ((Player) Syottajat[0]);
						if(T.Luku.NextDouble() < 0.5) 
						{
							KaksiSyottajaa1 = ((Player) Syottajat[0]);
							KaksiSyottajaa2 = ((Player) Syottajat[1]);
						}
						LisaaTeksti("Syöttäjät "+KaksiSyottajaa1.FirstName+" "+KaksiSyottajaa1.LastName+
							" ja "+KaksiSyottajaa2.FirstName+" "+KaksiSyottajaa2.LastName);
						KaksiSyottajaa1.Tilasto.A++;
						KaksiSyottajaa2.Tilasto.A++;
						T.Tilasto.Maalit.Add(new MaaliTilasto(T.Era,T.MaalitH,T.MaalitV,T.Kiekollinen,
							KaksiSyottajaa1,KaksiSyottajaa2,MaaliAika));
						if(T.KieJouKoti && T.PlkmH > T.PlkmV)
						{
							KaksiSyottajaa1.Tilasto.APP++;
							KaksiSyottajaa2.Tilasto.APP++;
						}
						else if(T.KieJouKoti && T.PlkmH < T.PlkmV)
						{
							KaksiSyottajaa1.Tilasto.ASH++;
							KaksiSyottajaa2.Tilasto.ASH++;
						}
						else if(!T.KieJouKoti && T.PlkmH > T.PlkmV)
						{
							KaksiSyottajaa1.Tilasto.ASH++;
							KaksiSyottajaa2.Tilasto.ASH++;
						}
						else if(!T.KieJouKoti && T.PlkmH < T.PlkmV)
						{
							KaksiSyottajaa1.Tilasto.APP++;
							KaksiSyottajaa2.Tilasto.APP++;
						}
					}
					else // Kolme syöttäjää
					{
						// With three or more candidates, SyottoArvonta returns two 1-based
						// positions. Subtracting one from each maps them onto Syottajat.
						Player KolmeSyottajaa1 = ((Player) Syottajat[0]);
						Player KolmeSyottajaa2 = ((Player) Syottajat[0]);
						if(Syottajat.Count == 3)
						{
							//Kolme kentällä
							Player S1 = ((Player) Syottajat[0]);
							Player S2 = ((Player) Syottajat[1]);
							Player S3 = ((Player) Syottajat[2]);
							int[] syottokaksikko = SyottoArvonta(S1.AS,S2.AS,S3.AS,T.Luku);
							KolmeSyottajaa1 = ((Player) Syottajat[syottokaksikko[0]-1]);
							KolmeSyottajaa2 = ((Player) Syottajat[syottokaksikko[1]-1]);
						}
						else if(Syottajat.Count == 4)
						{
							// Neljä kentällä
							Player S1 = ((Player) Syottajat[0]);
							Player S2 = ((Player) Syottajat[1]);
							Player S3 = ((Player) Syottajat[2]);
							Player S4 = ((Player) Syottajat[3]);
							int[] syottokaksikko = SyottoArvonta(S1.AS,S2.AS,S3.AS,S4.AS,T.Luku);
							KolmeSyottajaa1 = ((Player) Syottajat[syottokaksikko[0]-1]);
							KolmeSyottajaa2 = ((Player) Syottajat[syottokaksikko[1]-1]);
						}
						else
						{
							// Viisi kentällä
							Player S1 = ((Player) Syottajat[0]);
							Player S2 = ((Player) Syottajat[1]);
							Player S3 = ((Player) Syottajat[2]);
							Player S4 = ((Player) Syottajat[3]);
							Player S5 = ((Player) Syottajat[4]);
							int[] syottokaksikko = SyottoArvonta(S1.AS,S2.AS,S3.AS,S4.AS,S5.AS,T.Luku);
							KolmeSyottajaa1 = ((Player) Syottajat[syottokaksikko[0]-1]);
							KolmeSyottajaa2 = ((Player) Syottajat[syottokaksikko[1]-1]);
						}
						LisaaTeksti("Syöttäjät "+KolmeSyottajaa1.FirstName+" "+KolmeSyottajaa1.LastName+
							" ja "+KolmeSyottajaa2.FirstName+" "+KolmeSyottajaa2.LastName);
						KolmeSyottajaa1.Tilasto.A++;
						KolmeSyottajaa2.Tilasto.A++;
						T.Tilasto.Maalit.Add(new MaaliTilasto(T.Era,T.MaalitH,T.MaalitV,T.Kiekollinen,
							KolmeSyottajaa1,KolmeSyottajaa2,MaaliAika));
						if(T.KieJouKoti && T.PlkmH > T.PlkmV)
						{
							KolmeSyottajaa1.Tilasto.APP++; KolmeSyottajaa2.Tilasto.APP++; 
						}
						else if(T.KieJouKoti && T.PlkmH < T.PlkmV)
						{
							KolmeSyottajaa1.Tilasto.ASH++; KolmeSyottajaa2.Tilasto.ASH++; 
						}
						else if(!T.KieJouKoti && T.PlkmH > T.PlkmV)
						{
							KolmeSyottajaa1.Tilasto.ASH++; KolmeSyottajaa2.Tilasto.ASH++; 
						}
						else if(!T.KieJouKoti && T.PlkmH < T.PlkmV)
						{
							KolmeSyottajaa1.Tilasto.APP++; KolmeSyottajaa2.Tilasto.APP++; 
						}
					}
				}
			}
			else
			{
				// No assist: the record holds only the period, the score after the goal, the
				// scorer and the time.
				LisaaTeksti("Ei syöttäjiä");
				T.Tilasto.Maalit.Add(new MaaliTilasto(T.Era,T.MaalitH,T.MaalitV,T.Kiekollinen,MaaliAika));
			}
			// Each path above adds exactly one record, so the last entry is this goal's, and the
			// tags below are applied to it.
			MaaliTilasto ViimeisinMaali = (MaaliTilasto) T.Tilasto.Maalit[T.Tilasto.Maalit.Count-1];
			if(T.KieJouKoti)
			{
				// The goalie names are stored from the scoring team's point of view: own goalie
				// first, then the opponent's.
				ViimeisinMaali.MaalivahtiItsella = T.GH.Name();
				ViimeisinMaali.MaalivahtiVastustajalla = T.GV.Name();
			}
			else
			{
				ViimeisinMaali.MaalivahtiItsella = T.GV.Name();
				ViimeisinMaali.MaalivahtiVastustajalla = T.GH.Name();
			}
			if(EmptyNetGoal)
			{
				ViimeisinMaali.EN = true;
				LisaaTeksti(Environment.NewLine+"Maali tyhjiin"+Environment.NewLine);
			}
			if(PelinJohtomaali)
			{
				ViimeisinMaali.FG = true;
			}
			if(Takaisintulomaali)
			{
				ViimeisinMaali.OT = true;
			}
			if(Ylivoimamaali)
			{
				ViimeisinMaali.PP = true;
				LisaaTeksti(Environment.NewLine+"Ylivoimamaali"+Environment.NewLine);
			}
			// MaaliOliPSG is cleared after tagging, so the next goal is not marked as a penalty
			// shot or forced to have no assists.
			if(MaaliOliPSG)
			{
				ViimeisinMaali.PS = true;
				LisaaTeksti(Environment.NewLine + "Maali rangaistuslaukauksesta" + Environment.NewLine);
				MaaliOliPSG = false;
			}
			if(Alivoimamaali)
			{
				ViimeisinMaali.SH = true;
				LisaaTeksti(Environment.NewLine+"Alivoimamaali"+Environment.NewLine);
			}
			if(WithGoalie)
			{
				ViimeisinMaali.WG = true;
				LisaaTeksti(Environment.NewLine+"Maali kuudella kenttäpelaajalla"+Environment.NewLine);
			}
			// The score label and MaaliBox are refreshed before the period test, so they also show
			// the final score when the game ends here.
			Maalit.Text = T.MaalitH+"-"+T.MaalitV;
			MaaliBox();
			// Only periods one to three continue with penalty checks and a faceoff. Any later goal
			// goes straight to LoppuTapahtumat.
			if(T.Era<4)
			{
				LisaaTeksti(Environment.NewLine+"Lukemat "+T.MaalitH+"-"+T.MaalitV);
				// Odotus and the OK button text make the flow wait for the user after a goal.
				T.Odotus = true;
				Nappi.Text = "OK";
				// With no delayed penalty pending, penalty expiry is checked for the scoring side
				// and the time is then reduced.
				if(T.DelayedPenaOnTulossa==false) 
				{
					MaaliPenaTarkistus(T.KieJouKoti);
					Ruutuvahennys();
				}
				else
				{
					// A goal by the side with more players goes through MaaliPenaTarkistus first.
					// If it ended a penalty, the delayed penalty is applied at once; otherwise
					// SiirrettyPenaMaaliTarkistus decides whether it still applies.
					if((T.KieJouKoti && T.PlkmH > T.PlkmV)||(!T.KieJouKoti && T.PlkmH < T.PlkmV))
					{
						MaaliPenaTarkistus(T.KieJouKoti);
						if(T.JokuPenaLoppui)
						{
							SiirrettyPenaTodeksi();
						}
						else
						{
							SiirrettyPenaMaaliTarkistus();
							if(T.DelayedPenaOnTulossa)
							{
								SiirrettyPenaTodeksi();
							}
							else
							{
								Ruutuvahennys();
							}
						}
					}
					else
					{
						// For any other goal, only the delayed-penalty check runs before the time
						// reduction or the penalty application.
						SiirrettyPenaMaaliTarkistus();
						if(T.DelayedPenaOnTulossa)
						{
							SiirrettyPenaTodeksi();
						}
						else
						{
							Ruutuvahennys();
						}
						// Setting the flag here makes the goalie-menu block below run for this
						// path. The flag is cleared again right after that block.
						T.DelayedPenaOnTulossa = true; //Vain yhden maalin jälkeen tarkistetaan
					}
				}
				// KiekollisenSaaVaihtaa is set again before KorvaaKiekollinen picks a new puck
				// carrier for the faceoff.
				T.KiekollisenSaaVaihtaa=true;
				KorvaaKiekollinen();
				TilaOnAloitus();
				LisaaTeksti(Environment.NewLine+"Aloitus keskialueelta"+Environment.NewLine);
				// While a delayed penalty is pending and the flagged goalie was not already out,
				// the opposing pull checkbox is cleared. The stored goalie menu index is restored
				// unless the penalty class is Jatkoaika and the puck is at MP.
				if(T.DelayedPenaOnTulossa)
				{
					if(T.PenanSaavanJoukkueOnKoti && !T.DelayedinTapauksessaOlikoMokkeJoPoissa)
					{
						GVvaara.Checked = false;
						if(T.DelayedPenaLuokka != Penaluokka.Jatkoaika || T.KiekollisenPaikka != Paikka.MP)
						{
							GVmenu.SelectedIndex = T.DelayedinTapaukasessaMokenIndeksi;
						}
					}
					else if(!T.PenanSaavanJoukkueOnKoti && !T.DelayedinTapauksessaOlikoMokkeJoPoissa)
					{
						GHvaara.Checked = false;
						if(T.DelayedPenaLuokka != Penaluokka.Jatkoaika || T.KiekollisenPaikka != Paikka.MP)
						{
							GHmenu.SelectedIndex = T.DelayedinTapaukasessaMokenIndeksi;
						}
					}
				}
				// Cleared on every path, so a pending delayed penalty never carries over to the
				// next goal.
				T.DelayedPenaOnTulossa = false;
				KetjujenVaihtoTarkistus();
			}
			else
			{
				LoppuTapahtumat();
			}
		}
	}
}
