using System;
using System.Windows.Forms;
using System.Drawing;
using Yleisfunktiot;
using TableLibrary;

namespace Peli
{
	[Serializable()]
	public partial class Peli : System.Windows.Forms.Form
	{
		ComboBox LWHmenu;
		ComboBox CHmenu;
		ComboBox RWHmenu;
		TextBox LWHinfo;
		TextBox CHinfo;
		TextBox RWHinfo;
		TextBox LWVinfo;
		TextBox CVinfo;
		TextBox RWVinfo;
		ComboBox LWVmenu;
		ComboBox CVmenu;
		ComboBox RWVmenu;
		TextBox GHinfo;
		ComboBox GHmenu;
		TextBox GVinfo;
		ComboBox GVmenu;
		RichTextBox Selostus;
		TextBox RWVlisa;
		TextBox CVlisa;
		TextBox LWVlisa;
		TextBox LWHlisa;
		TextBox CHlisa;
		TextBox RWHlisa;
		ListBox PenaBoxH;
		ListBox PenaAikaH;
		ListBox PenaBoxV;
		ListBox PenaAikaV;
		TextBox GHlisa;
		TextBox GVlisa;
		Button KetjukutsuV;
		Button KetjukutsuH;
		Kentalliset KentallisetV;
		Kentalliset KentallisetH;
		Button Nappi_Tallenna;
		CheckBox Ketjunvaihto;
		TextBox GVlisa2;
		TextBox RWVlisa2;
		TextBox CVlisa2;
		TextBox LWVlisa2;
		TextBox LWHlisa2;
		TextBox CHlisa2;
		TextBox RWHlisa2;
		TextBox GHlisa2;
		Font InfoFontti;
		Kokoonpanot KokoonpanoH;
		Kokoonpanot KokoonpanoV;
		internal TallennusTiedosto T;
		System.ComponentModel.BackgroundWorker Back;
		Color TaustaVari;

		/// <summary>
		/// Kentällisten vaihto KetjukutsuH- tai KetjukutsuV-napilla
		/// </summary>
		/// <param name="Koti">Onko kotijoukkueen kentällinen</param>
		private void Kentallistenvaihto(bool Koti)
		{
			AjatLisaRuutuihin();
			Back.CancelAsync();
			Selostusloppuun();
			if (T.KieJouKoti == Koti)
				T.KiekollinenOnVaihdettava = false;
			if (Koti)
			{
				// Kentällisten asetukset
				if (T.Tila == Pelintila.Peli && T.KieJouKoti)
				{
					KentallisetH.KiekkoOnJoukkueenPelaajalla = true;
					KentallisetH.Kiekollinen = T.Kiekollinen;
					KentallisetH.KiekollisenPaikka = T.KiekollisenPaikka;
				}
				else
					KentallisetH.KiekkoOnJoukkueenPelaajalla = false;
				KentallisetH.DesktopLocation = new Point(50, 50);
				KentallisetH.MuutaVastustajanKuudes(T.KuudesV);
				KentallisetH.MuutaPLKMteksti(T.PlkmH, T.PlkmV, true);
				if (KentallisetH.Gvaara.Checked && T.Tila != Pelintila.Ennen)
					KentallisetH.Gvaara.Enabled = false;
				else
					KentallisetH.Gvaara.Enabled = true;
				KentallisetH.PenaAikaH.Items.Clear();
				KentallisetH.PenaAikaV.Items.Clear();
				KentallisetH.PenaBoxH.Items.Clear();
				KentallisetH.PenaBoxV.Items.Clear();
				for (int i = 0; i < PenaAikaH.Items.Count; i++)
					KentallisetH.PenaAikaH.Items.Add(PenaAikaH.Items[i]);
				for (int i = 0; i < PenaAikaV.Items.Count; i++)
					KentallisetH.PenaAikaV.Items.Add(PenaAikaV.Items[i]);
				for (int i = 0; i < PenaBoxH.Items.Count; i++)
					KentallisetH.PenaBoxH.Items.Add(PenaBoxH.Items[i]);
				for (int i = 0; i < PenaBoxV.Items.Count; i++)
					KentallisetH.PenaBoxV.Items.Add(PenaBoxV.Items[i]);
			}
			else // Vieras
			{
				// Kentällisten asetukset
				if (T.Tila == Pelintila.Peli && !T.KieJouKoti)
				{
					KentallisetV.KiekkoOnJoukkueenPelaajalla = true;
					KentallisetV.Kiekollinen = T.Kiekollinen;
					KentallisetV.KiekollisenPaikka = T.KiekollisenPaikka;
				}
				else
					KentallisetV.KiekkoOnJoukkueenPelaajalla = false;
				KentallisetV.DesktopLocation = new Point(50, 50);
				KentallisetV.MuutaVastustajanKuudes(T.KuudesH);
				KentallisetV.MuutaPLKMteksti(T.PlkmV, T.PlkmH, false);
				if (KentallisetV.Gvaara.Checked && T.Tila != Pelintila.Ennen)
					KentallisetV.Gvaara.Enabled = false;
				else
					KentallisetV.Gvaara.Enabled = true;
				KentallisetV.PenaAikaH.Items.Clear();
				KentallisetV.PenaAikaV.Items.Clear();
				KentallisetV.PenaBoxH.Items.Clear();
				KentallisetV.PenaBoxV.Items.Clear();
				for (int i = 0; i < PenaAikaH.Items.Count; i++)
					KentallisetV.PenaAikaH.Items.Add(PenaAikaH.Items[i]);
				for (int i = 0; i < PenaAikaV.Items.Count; i++)
					KentallisetV.PenaAikaV.Items.Add(PenaAikaV.Items[i]);
				for (int i = 0; i < PenaBoxH.Items.Count; i++)
					KentallisetV.PenaBoxH.Items.Add(PenaBoxH.Items[i]);
				for (int i = 0; i < PenaBoxV.Items.Count; i++)
					KentallisetV.PenaBoxV.Items.Add(PenaBoxV.Items[i]);
			}
			MuutaKentallisetInfoTekstit(Koti);
			AjatLisaRuutuihin();
			if (Koti) // Koti
			{
				T.KentallisetHLW = KentallisetH.LW;
				T.KentallisetHC = KentallisetH.C;
				T.KentallisetHRW = KentallisetH.RW;
				T.KentallisetHLD = KentallisetH.LD;
				T.KentallisetHRD = KentallisetH.RD;
				T.KentallisetHSixth = KentallisetH.Sixth;

				T.KentallisetVLW = KentallisetV.LW;
				T.KentallisetVC = KentallisetV.C;
				T.KentallisetVRW = KentallisetV.RW;
				T.KentallisetVLD = KentallisetV.LD;
				T.KentallisetVRD = KentallisetV.RD;
				T.KentallisetVSixth = KentallisetV.Sixth;

				KentallisetH.PLKM = T.PlkmH;

				KentallistenvaihtoApufunktio(KentallisetH);
				if (T.KuudesH)
				{
					Player pl = T.SixthH;
					Pelivarit PV = new Pelivarit(pl, TaustaVari, InfoFontti);
					KentallisetH.Ginfo.BackColor = PV.PelaajanTaustaVari();
					KentallisetH.Ginfo.ForeColor = PV.PelaajanTekstiVari();
					KentallisetH.Ginfo.Text = PV.PelaajanInfoTeksti();
					KentallisetH.Glisa.BackColor = PV.PeliAjanTaustaVari();
					KentallisetH.Glisa.ForeColor = PV.PeliAjanTekstiVari();
					KentallisetH.Glisab.BackColor = PV.VaihtoAjanTaustaVari();

					if (pl != null && pl.FirstName != "")
					{
						KentallisetH.Glisa.Text = pl.Tilasto.PelaajanPeliAika().Teksti();
						KentallisetH.Glisab.Text = pl.Tilasto.PelaajanVaihtoAika().Teksti();
					}
					else
					{
						KentallisetH.Glisa.Text = "";
						KentallisetH.Glisab.Text = "";
					}
				}
				else if (T.GH != null && T.GH.FirstName != "")
				{
					KentallisetH.Glisa.BackColor = TaustaVari;
					KentallisetH.Glisab.BackColor = TaustaVari;
					KentallisetH.Glisa.Text = "";
					KentallisetH.Glisab.Text = "";
					KentallisetH.Ginfo.BackColor = TaustaVari;
					KentallisetH.Ginfo.Text = T.GH.IRPC;
				}
				KentallisetH.ShowDialog();
				if (KentallisetH.DialogResult == DialogResult.OK) // OK jolla korvataan nykyiset kentällisvalinnat kentällisten valinnoilla
				{
					if (T.PlkmH != 4 && T.CH != KentallisetH.C)
						if (T.KiekollisenPaikka != Paikka.C || !T.KieJouKoti || T.KiekollisenSaaVaihtaa)
						{
							PelaajaKentalta(T.CH, Paikka.C, Koti);
							PelaajaKentalle(KentallisetH.C, Paikka.C, Koti);
						}
						else
						{
							T.KiekollinenOnVaihdettava = true;
							T.VaihdettavanJoukkueOnKoti = true;
							T.VaihdettavanPaikka = Paikka.C;
						}
					if (T.PlkmH != 3)
					{
						if (T.LWH != KentallisetH.LW)
							if (T.KiekollisenPaikka != Paikka.LW || !T.KieJouKoti || T.KiekollisenSaaVaihtaa)
							{
								PelaajaKentalta(T.LWH, Paikka.LW, Koti);
								PelaajaKentalle(KentallisetH.LW, Paikka.LW, Koti);
							}
							else
							{
								T.KiekollinenOnVaihdettava = true;
								T.VaihdettavanJoukkueOnKoti = true;
								T.VaihdettavanPaikka = Paikka.LW;
							}
						if (T.RWH != KentallisetH.RW)
							if (T.KiekollisenPaikka != Paikka.RW || !T.KieJouKoti || T.KiekollisenSaaVaihtaa)
							{
								PelaajaKentalta(T.RWH, Paikka.RW, Koti);
								PelaajaKentalle(KentallisetH.RW, Paikka.RW, Koti);
							}
							else
							{
								T.KiekollinenOnVaihdettava = true;
								T.VaihdettavanJoukkueOnKoti = true;
								T.VaihdettavanPaikka = Paikka.RW;
							}
					}
					if (T.LDH != KentallisetH.LD)
						if (T.KiekollisenPaikka != Paikka.LD || !T.KieJouKoti || T.KiekollisenSaaVaihtaa)
						{
							PelaajaKentalta(T.LDH, Paikka.LD, Koti);
							PelaajaKentalle(KentallisetH.LD, Paikka.LD, Koti);
						}
						else
						{
							T.KiekollinenOnVaihdettava = true;
							T.VaihdettavanJoukkueOnKoti = true;
							T.VaihdettavanPaikka = Paikka.LD;
						}
					if (T.RDH != KentallisetH.RD)
						if (T.KiekollisenPaikka != Paikka.RD || !T.KieJouKoti || T.KiekollisenSaaVaihtaa)
						{
							PelaajaKentalta(T.RDH, Paikka.RD, Koti);
							PelaajaKentalle(KentallisetH.RD, Paikka.RD, Koti);
						}
						else
						{
							T.KiekollinenOnVaihdettava = true;
							T.VaihdettavanJoukkueOnKoti = true;
							T.VaihdettavanPaikka = Paikka.RD;
						}
					if (KentallisetH.Kuudes)
					{
						if (T.SixthH != KentallisetH.Sixth)
							if (T.KiekollisenPaikka != Paikka.Sixth || !T.KieJouKoti || T.KiekollisenSaaVaihtaa)
							{
								PelaajaKentalta(T.SixthH, Paikka.Sixth, Koti);
								PelaajaKentalle(KentallisetH.Sixth, Paikka.Sixth, Koti);
							}
							else
							{
								T.KiekollinenOnVaihdettava = true;
								T.VaihdettavanJoukkueOnKoti = true;
								T.VaihdettavanPaikka = Paikka.Sixth;
							}
						T.GH.Tilasto.Kentalla = false;
					}
					else if (T.KuudesH)
					{
						PelaajaKentalta(T.SixthH, Paikka.Sixth, true);
						GHmenu.Items.Add(T.GH);
						GHmenu.SelectedIndex = 0;
						GHinfo.Text = T.GH.IRPC;
						T.GH.Tilasto.Kentalla = true;
						GHinfo.BackColor = TaustaVari;
						GHlisa.BackColor = TaustaVari;
						GHlisa2.BackColor = TaustaVari;
						GHinfo.ForeColor = Color.Black;
						GHlisa.ForeColor = Color.Black;
						GHlisa2.ForeColor = Color.Black;
						GHlisa.Text = "";
						GHlisa2.Text = "";
					}
					T.KuudesH = KentallisetH.Kuudes;
				}
			}
			else // Vieras
			{
				KentallisetV.PLKM = T.PlkmV;
				KentallistenvaihtoApufunktio(KentallisetV);
				if (T.KuudesV)
				{
					Player pl = T.SixthV;
					Pelivarit PV = new Pelivarit(pl, TaustaVari, InfoFontti);
					KentallisetV.Ginfo.BackColor = PV.PelaajanTaustaVari();
					KentallisetV.Glisa.BackColor = PV.PeliAjanTaustaVari();
					KentallisetV.Glisa.ForeColor = PV.PeliAjanTekstiVari();
					KentallisetV.Glisab.BackColor = PV.VaihtoAjanTaustaVari();
					KentallisetV.Ginfo.Text = PV.PelaajanInfoTeksti();
					KentallisetV.Ginfo.ForeColor = PV.PelaajanTekstiVari();
					if (pl != null && pl.FirstName != "")
					{
						KentallisetV.Glisa.Text = pl.Tilasto.PelaajanPeliAika().Teksti();
						KentallisetV.Glisab.Text = pl.Tilasto.PelaajanVaihtoAika().Teksti();
					}
					else
					{
						KentallisetV.Glisa.Text = "";
						KentallisetV.Glisab.Text = "";
					}
				}
				else if (T.GV != null && T.GV.FirstName != "")
				{
					KentallisetV.Glisa.BackColor = TaustaVari;
					KentallisetV.Glisab.BackColor = TaustaVari;
					KentallisetV.Glisa.Text = "";
					KentallisetV.Glisab.Text = "";
					KentallisetV.Ginfo.BackColor = TaustaVari;
					KentallisetV.Ginfo.Text = T.GV.IRPC;
				}
				KentallisetV.ShowDialog();
				if (KentallisetV.DialogResult == DialogResult.OK)
				{
					if (T.PlkmV != 4 && T.CV != KentallisetV.C)
						if (T.KiekollisenPaikka != Paikka.C || T.KieJouKoti || T.KiekollisenSaaVaihtaa)
						{
							PelaajaKentalta(T.CV, Paikka.C, Koti);
							PelaajaKentalle(KentallisetV.C, Paikka.C, Koti);
						}
						else
						{
							T.KiekollinenOnVaihdettava = true;
							T.VaihdettavanJoukkueOnKoti = false;
							T.VaihdettavanPaikka = Paikka.C;
						}
					if (T.PlkmV != 3)
					{
						if (T.LWV != KentallisetV.LW)
							if (T.KiekollisenPaikka != Paikka.LW || T.KieJouKoti || T.KiekollisenSaaVaihtaa)
							{
								PelaajaKentalta(T.LWV, Paikka.LW, Koti);
								PelaajaKentalle(KentallisetV.LW, Paikka.LW, Koti);
							}
							else
							{
								T.KiekollinenOnVaihdettava = true;
								T.VaihdettavanJoukkueOnKoti = false;
								T.VaihdettavanPaikka = Paikka.LW;
							}
						if (T.RWV != KentallisetV.RW)
							if (T.KiekollisenPaikka != Paikka.RW || T.KieJouKoti || T.KiekollisenSaaVaihtaa)
							{
								PelaajaKentalta(T.RWV, Paikka.RW, Koti);
								PelaajaKentalle(KentallisetV.RW, Paikka.RW, Koti);
							}
							else
							{
								T.KiekollinenOnVaihdettava = true;
								T.VaihdettavanJoukkueOnKoti = false;
								T.VaihdettavanPaikka = Paikka.RW;
							}
					}
					if (T.LDV != KentallisetV.LD)
						if (T.KiekollisenPaikka != Paikka.LD || T.KieJouKoti || T.KiekollisenSaaVaihtaa)
						{
							PelaajaKentalta(T.LDV, Paikka.LD, Koti);
							PelaajaKentalle(KentallisetV.LD, Paikka.LD, Koti);
						}
						else
						{
							T.KiekollinenOnVaihdettava = true;
							T.VaihdettavanJoukkueOnKoti = false;
							T.VaihdettavanPaikka = Paikka.LD;
						}
					if (T.RDV != KentallisetV.RD)
						if (T.KiekollisenPaikka != Paikka.RD || T.KieJouKoti || T.KiekollisenSaaVaihtaa)
						{
							PelaajaKentalta(T.RDV, Paikka.RD, Koti);
							PelaajaKentalle(KentallisetV.RD, Paikka.RD, Koti);
						}
						else
						{
							T.KiekollinenOnVaihdettava = true;
							T.VaihdettavanJoukkueOnKoti = false;
							T.VaihdettavanPaikka = Paikka.RD;
						}
					if (KentallisetV.Kuudes)
					{
						if (T.SixthV != KentallisetV.Sixth)
							if (T.KiekollisenPaikka != Paikka.Sixth || T.KieJouKoti || T.KiekollisenSaaVaihtaa)
							{
								PelaajaKentalta(T.SixthV, Paikka.Sixth, Koti);
								PelaajaKentalle(KentallisetV.Sixth, Paikka.Sixth, Koti);
							}
							else
							{
								T.KiekollinenOnVaihdettava = true;
								T.VaihdettavanJoukkueOnKoti = false;
								T.VaihdettavanPaikka = Paikka.Sixth;
							}
						T.GV.Tilasto.Kentalla = false;
					}
					else if (T.KuudesV)
					{
						PelaajaKentalta(T.SixthV, Paikka.Sixth, false);
						GVmenu.Items.Add(T.GV);
						GVmenu.SelectedIndex = 0;
						GVinfo.Text = T.GV.IRPC;
						GVinfo.ForeColor = Color.Black;
						GVinfo.BackColor = TaustaVari;
						GVlisa.BackColor = TaustaVari;
						GVlisa2.BackColor = TaustaVari;
						GVlisa.ForeColor = Color.Black;
						GVlisa2.ForeColor = Color.Black;
						GVlisa.Text = "";
						GVlisa2.Text = "";
						T.GV.Tilasto.Kentalla = true;
					}
					T.KuudesV = KentallisetV.Kuudes;
				}
			}
			if (Koti)
			{
				T.KokoonpanotH = Tiedostofunktiot.KokoonpanotToTallennuskokoonpanot(KentallisetH.Koksu);
				T.TaktiikkaHpending = (Taktiikka)KentallisetH.TaktiikkaMenu.SelectedIndex;
				if (T.Tila == Pelintila.Ennen)
					T.TaktiikkaH = T.TaktiikkaHpending;
			}
			else
			{
				T.KokoonpanotV = Tiedostofunktiot.KokoonpanotToTallennuskokoonpanot(KentallisetV.Koksu);
				T.TaktiikkaVpending = (Taktiikka)KentallisetV.TaktiikkaMenu.SelectedIndex;
				if (T.Tila == Pelintila.Ennen)
					T.TaktiikkaV = T.TaktiikkaVpending;
			}
			AjatLisaRuutuihin();
			KetjuNappiVarit();
		}

		private void MenunPoistoTaiPalautus(Paikka Pelipaikka, bool Koti, bool Palautus)
		{
			ComboBox CB = new ComboBox();
			TextBox Info = new TextBox();
			TextBox Lisa = new TextBox();
			TextBox Lisa2 = new TextBox();
			CheckBox Acebox = new System.Windows.Forms.CheckBox();
			if (Koti && Pelipaikka == Paikka.LW)
			{
				CB = LWHmenu;
				Info = LWHinfo;
				Lisa = LWHlisa;
				Lisa2 = LWHlisa2;
			}
			else if (Koti && Pelipaikka == Paikka.C)
			{
				CB = CHmenu;
				Info = CHinfo;
				Lisa = CHlisa;
				Lisa2 = CHlisa2;
			}
			else if (Koti && Pelipaikka == Paikka.RW)
			{
				CB = RWHmenu;
				Info = RWHinfo;
				Lisa = RWHlisa;
				Lisa2 = RWHlisa2;
			}
			else if (!Koti && Pelipaikka == Paikka.LW)
			{
				CB = LWVmenu;
				Info = LWVinfo;
				Lisa = LWVlisa;
				Lisa2 = LWVlisa2;
			}
			else if (!Koti && Pelipaikka == Paikka.C)
			{
				CB = CVmenu;
				Info = CVinfo;
				Lisa = CVlisa;
				Lisa2 = CVlisa2;
			}
			else if (!Koti && Pelipaikka == Paikka.RW)
			{
				CB = RWVmenu;
				Info = RWVinfo;
				Lisa = RWVlisa;
				Lisa2 = RWVlisa2;
			}
			CB.Visible = Palautus;
			Info.Visible = Palautus;
			Acebox.Visible = Palautus;
			Lisa.Visible = Palautus;
			Lisa2.Visible = Palautus;
		}

		private void LisaaTeksti(string Teksti)
		{
			Selostus.Text += Teksti;
			T.SelostusTeksti += Teksti;
			Selostusloppuun();
		}

		private void MaalivahtiUlos(bool Koti)
		{
			T.KiekollisenSaaVaihtaa = true;
			if (T.Pelintyyppi != Pelityyppi.AllStar)
			{
				if (Koti)
					if (!T.MokkeOnUlkonaH)
					{
						GHmenu.Items.Add(KokoonpanoH.VaraMaalivahti);
						GHmenu.SelectedItem = KokoonpanoH.VaraMaalivahti;
						GHmenu.Items.Remove(KokoonpanoH.AloittavaMaalivahti);
						T.MokkeOnUlkonaH = true;
						T.GH = KokoonpanoH.VaraMaalivahti;
						KentallisetH.Gmenu.Items.Add(KokoonpanoH.VaraMaalivahti);
						KentallisetH.Gmenu.SelectedItem = KokoonpanoH.VaraMaalivahti;
						KentallisetH.Gmenu.Items.Remove(KokoonpanoH.AloittavaMaalivahti);
						KentallisetH.VaraMokkeOn = true;
					}
					else
						LisaaTeksti(Environment.NewLine + T.GH.LastName + " on varamokke -> ei lennä ulos!" + Environment.NewLine);
				else if (!T.MokkeOnUlkonaV)
				{
					GVmenu.Items.Add(KokoonpanoV.VaraMaalivahti);
					GVmenu.SelectedItem = KokoonpanoV.VaraMaalivahti;
					GVmenu.Items.Remove(KokoonpanoV.AloittavaMaalivahti);
					T.MokkeOnUlkonaV = true;
					T.GV = KokoonpanoV.VaraMaalivahti;
					KentallisetV.Gmenu.Items.Add(KokoonpanoV.VaraMaalivahti);
					KentallisetV.Gmenu.SelectedItem = KokoonpanoV.VaraMaalivahti;
					KentallisetV.Gmenu.Items.Remove(KokoonpanoV.AloittavaMaalivahti);
					KentallisetV.VaraMokkeOn = true;
				}
				else
					LisaaTeksti(Environment.NewLine + T.GV.LastName + " on varamokke -> ei lennä ulos!" + Environment.NewLine);
			}
			else
				LisaaTeksti(Environment.NewLine + "Moket eivät lennä pihalle AllStar-pelistä ;)" + Environment.NewLine);
		}

		private void BenchHeitto()
		{
			int heitto = T.Luku.Next(1, 7);
			int Kond1 = T.Luku.Next(1, 7);
			int Kond2 = T.Luku.Next(1, 7);
			int Kond3 = T.Luku.Next(1, 7);
			int[] testaa = { heitto, Kond1 + Kond2, Kond3 };
			T.BenchOnTulossaH = KoodiMuunnokset.Inrange(T.BMkoodi, testaa);

			heitto = T.Luku.Next(1, 7);
			Kond1 = T.Luku.Next(1, 7);
			Kond2 = T.Luku.Next(1, 7);
			Kond3 = T.Luku.Next(1, 7);
			int[] testaa2 = { heitto, Kond1 + Kond2, Kond3 };
			T.BenchOnTulossaV = KoodiMuunnokset.Inrange(T.BMkoodi, testaa2);

			if (T.BenchOnTulossaH)
				T.BenchinRuudutH = T.Luku.Next(0, 50);
			if (T.BenchOnTulossaV)
				T.BenchinRuudutV = T.Luku.Next(0, 50);
		}

		/// <summary>
		/// Ketjunvaihtonappien värien vaihto
		/// </summary>
		private void KetjuNappiVarit()
		{
			if (T.PlkmH == 5 && T.PlkmV == 5)
			{
				if (T.TaktiikkaH == Taktiikka.Varma)
				{
					KetjukutsuH.BackColor = Color.White;
					KetjukutsuH.ForeColor = Color.Black;
				}
				else if (T.TaktiikkaH == Taktiikka.Rehti)
				{
					KetjukutsuH.BackColor = Color.Red;
					KetjukutsuH.ForeColor = Color.White;
				}
				else if (T.TaktiikkaH == Taktiikka.Kurma)
				{
					KetjukutsuH.BackColor = Color.LightBlue;
					KetjukutsuH.ForeColor = Color.Black;
				}
				else
				{
					KetjukutsuH.BackColor = Color.DarkBlue;
					KetjukutsuH.ForeColor = Color.White;
				}
				if (T.TaktiikkaV == Taktiikka.Varma)
				{
					KetjukutsuV.BackColor = Color.White;
					KetjukutsuV.ForeColor = Color.Black;
				}
				else if (T.TaktiikkaV == Taktiikka.Rehti)
				{
					KetjukutsuV.BackColor = Color.Red;
					KetjukutsuV.ForeColor = Color.White;
				}
				else if (T.TaktiikkaV == Taktiikka.Kurma)
				{
					KetjukutsuV.BackColor = Color.LightBlue;
					KetjukutsuV.ForeColor = Color.Black;
				}
				else
				{
					KetjukutsuV.BackColor = Color.DarkBlue;
					KetjukutsuV.ForeColor = Color.White;
				}
			}
			else
			{
				KetjukutsuH.BackColor = Color.DarkGray;
				KetjukutsuH.ForeColor = Color.White;
				KetjukutsuV.BackColor = Color.DarkGray;
				KetjukutsuV.ForeColor = Color.White;
			}
		}

		private void TilaOnAloitus()
		{
			T.Tila = Pelintila.Ennen;
			KorvaaKiekollinen();
			T.KiekollisenSaaVaihtaa = true;
			T.TaktiikkaH = T.TaktiikkaHpending;
			T.TaktiikkaV = T.TaktiikkaVpending;
			KetjuNappiVarit();
			Nappi_Tallenna.Enabled = true;
			KetjukutsuH.Enabled = true;
			KetjukutsuV.Enabled = true;
			PenaStackTyhjennys();
		}

		private void Ketjunvaihto_CheckStateChanged(object sender, System.EventArgs e)
		{
			if (Ketjunvaihto.Checked)
				T.PitaaPompauttaa = true;
			else
				T.PitaaPompauttaa = false;
		}

		private void BenchTarkistus()
		{
			T.BenchTuleeNyt = false;
			if (T.BenchOnTulossaH && T.BenchinRuudutH == T.Eraruudut)
			{
				LisaaTeksti(Environment.NewLine + T.KotiJoukkue.KutsumaNimi() + ": liikaa ukkoja jäällä - penalttia penalttia! Aloitus." + Environment.NewLine);
				RangaistusSijainen(true, Penaluokka.Benchminor, PenanTila.Odottaa, 0, true);
				T.Tilasto.Penat.Add(new PenaTilasto(T.Era, T.KotiJoukkue, new Aika(T.Kokonaisruudut + 1, false)));
				T.Tilasto.JoukkueenPeliTilastoH.BenchMinors++;
				T.BenchOnTulossaH = false;
				TilaOnAloitus();
				T.OffZoneH = false;
				T.OffZoneV = false;
				T.BenchTuleeNyt = true;
			}
			if (T.BenchOnTulossaV && T.BenchinRuudutV == T.Eraruudut)
			{
				LisaaTeksti(Environment.NewLine + T.VierasJoukkue.KutsumaNimi() + ": liikaa ukkoja jäällä - penalttia penalttia! Aloitus." + Environment.NewLine);
				RangaistusSijainen(false, Penaluokka.Benchminor, PenanTila.Odottaa, 0, true);
				T.Tilasto.Penat.Add(new PenaTilasto(T.Era, T.VierasJoukkue, new Aika(T.Kokonaisruudut + 1, false)));
				T.Tilasto.JoukkueenPeliTilastoV.BenchMinors++;
				T.BenchOnTulossaV = false;
				TilaOnAloitus();
				T.OffZoneH = false;
				T.OffZoneV = false;
				T.BenchTuleeNyt = true;
			}
		}
	}
}
