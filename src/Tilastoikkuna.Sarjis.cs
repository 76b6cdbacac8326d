/*
 * When a season is picked, the handler loads that season's schedule and statistics from two binary
 * files in the folder held in `path`, and creates and saves either file when it does not exist. It
 * then copies regular-season results into the schedule, and LyoSarjis draws that schedule into the
 * Ruutu grid. Both methods share the form's S field (the schedule) and Tilasto (the season
 * statistics). S is set only in the handler, so the handler must run before LyoSarjis draws
 * anything. An existing statistics file is refreshed with current teams only in memory; the file
 * is written only when it is created.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using Yleisfunktiot;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;

namespace Peli
{
    public partial class Tilastoikkuna : System.Windows.Forms.Form
    {

		/// <summary>
		///Luo valitun kauden sarjisohjelman
		/// </summary>
        
        private void Menu_Kausi_SelectedValueChanged(object sender, System.EventArgs e)
        {
            // One BinaryFormatter reads and writes both the schedule file and the statistics file.
            IFormatter formatter = new BinaryFormatter();
            // Players and goalies are loaded once. The same lists refresh existing statistics or
            // build new ones, depending on which catch path runs.
            ArrayList pelaajat = Tiedostofunktiot.Pelaajat();
            ArrayList maalivahdit = Tiedostofunktiot.Maalivahdit();
            // The menu index is turned into a starting year, with index 0 standing for 2006. For
            // example, index 3 gives i = 2009, so the files are named "2009-2010.SarjaOhjelma" and
            // "2009-2010.KausiTilasto".
            int i= Menu_Kausi.SelectedIndex+ 2006;
            // Both file names use the same year pair, so a season's statistics and schedule sit
            // side by side in the folder given by path.
            string kausifilepath = path + @"\" + i.ToString() + "-" + (i+1).ToString() + ".KausiTilasto";
            string sarjisfilepath = path + @"\" + i.ToString() + "-" + (i+1).ToString() + ".SarjaOhjelma";

            //Luo sarjiksen jos kauden sarjista ei ole vielä tehty.
            
            try
            {
                // Only FileNotFoundException is caught here. Any other IO error, or a failed
                // deserialization, leaves the handler with the exception.
                Stream stream = new FileStream(sarjisfilepath, FileMode.Open, FileAccess.Read, FileShare.Read);
                S = (Sarjis)formatter.Deserialize(stream);
                stream.Close();
            }

            catch  (FileNotFoundException)
            {
                // A new schedule is written to disk straight away, so the next time this season is
                // picked it is read back instead of built again.
                S = new Sarjis();
                // FileMode.Create replaces any file at that path.
                Stream stream = new FileStream(sarjisfilepath, FileMode.Create, FileAccess.Write, FileShare.None);
                formatter.Serialize(stream, S);
                stream.Close();
            }

            //Avaa kauden tilastot jos kaudelta ei löydy tilastoja niin luo uudet.

            try
            {
                Stream stream = new FileStream(kausifilepath, FileMode.Open, FileAccess.Read, FileShare.Read);
                // If this file exists, its entries are only refreshed with each player's current
                // team and the year. No entries are added for players who are missing from it.
                this.Tilasto = (KausiTilasto)formatter.Deserialize(stream);
                stream.Close();
                
                //Päivittää kauden. Eli vaihtaa pelaajat ja maalivahdit kausille.

                this.Tilasto.Vuosi = i;

                //Pelaajien päivitys
                //Käy läpi pelaajat ja antaa heille uuden joukkueen mikä on nykyinen joukkue

                for (int x=0;x<pelaajat.Count;x++)
                {
                    // Players are matched to statistics entries by first and last name, not by ID.
                    // If two players share a name, both match the same entries, and the later one
                    // in pelaajat sets the team last.
                    Player p = (Player)pelaajat[x];

                    // The regular-season list drives the loop. Vuosi is set on every
                    // regular-season entry, whether or not its name matches, while the other
                    // competitions are updated only on a match.
                    for (int z = 0; z < this.Tilasto.TilastoRunkosarja.PelaajienTilastot.Count; z++)
                    {
                        PelaajanKausiTilasto PKT = (PelaajanKausiTilasto)this.Tilasto.TilastoRunkosarja.PelaajienTilastot[z];
                        PKT.Vuosi = i;
                        if (p.FirstName == PKT.FirstName && p.LastName == PKT.LastName)
                        {
                            PKT.NykyinenJoukkue = p.NykyinenJoukkue;

                            // The same index z is used in every competition's list. This works
                            // only while all six lists hold the same players in the same order, as
                            // the creation path below builds them; a shorter list throws here.
                            PelaajanKausiTilasto PKTP = (PelaajanKausiTilasto)this.Tilasto.TilastoPlayOff.PelaajienTilastot[z];
                            PKTP.NykyinenJoukkue = p.NykyinenJoukkue;
                            PKTP.Vuosi = i;

                            PelaajanKausiTilasto PKTC = (PelaajanKausiTilasto)this.Tilasto.TilastoCUP.PelaajienTilastot[z];
                            PKTC.NykyinenJoukkue = p.NykyinenJoukkue;
                            PKTC.Vuosi = i;
                            
                            PelaajanKausiTilasto PKTS = (PelaajanKausiTilasto)this.Tilasto.TilastoSuperCUP.PelaajienTilastot[z];
                            PKTS.NykyinenJoukkue = p.NykyinenJoukkue;
                            PKTS.Vuosi = i;

                            PelaajanKausiTilasto PKTH = (PelaajanKausiTilasto)this.Tilasto.TilastoHarjoitus.PelaajienTilastot[z];
                            PKTH.NykyinenJoukkue = p.NykyinenJoukkue;
                            PKTH.Vuosi = i;

                            PelaajanKausiTilasto PKTA = (PelaajanKausiTilasto)this.Tilasto.TilastoAllStar.PelaajienTilastot[z];
                            PKTA.NykyinenJoukkue = p.NykyinenJoukkue;
                            PKTA.Vuosi = i;

                        }
                    }
                }

                //Maalivahtien päivitys

                for (int x = 0; x < maalivahdit.Count; x++)
                {
                    Goalie m = (Goalie)maalivahdit[x];

                    // Goalies are refreshed like players, and SaaPelata is also taken again from
                    // AHFGP() for each competition.
                    for (int z = 0; z < this.Tilasto.TilastoRunkosarja.MaalivahtienTilastot.Count; z++)
                    {
                        MaalivahdinKausiTilasto MKRS = (MaalivahdinKausiTilasto)this.Tilasto.TilastoRunkosarja.MaalivahtienTilastot[z];
                        MKRS.Vuosi = i;
                        if (m.FirstName == MKRS.FirstName && m.LastName == MKRS.LastName)
                        {
                            MKRS.NykyinenJoukkue = m.NykyinenJoukkue;
                            MKRS.SaaPelata = m.AHFGP();

                            MaalivahdinKausiTilasto MKPO = (MaalivahdinKausiTilasto)this.Tilasto.TilastoPlayOff.MaalivahtienTilastot[z];
                            MKPO.NykyinenJoukkue = m.NykyinenJoukkue;
                            MKPO.Vuosi = i;
                            MKPO.SaaPelata = m.AHFGP();

                            MaalivahdinKausiTilasto MKC = (MaalivahdinKausiTilasto)this.Tilasto.TilastoCUP.MaalivahtienTilastot[z];
                            MKC.NykyinenJoukkue = m.NykyinenJoukkue;
                            MKC.Vuosi = i;
                            MKC.SaaPelata = m.AHFGP();

                            MaalivahdinKausiTilasto MKS = (MaalivahdinKausiTilasto)this.Tilasto.TilastoSuperCUP.MaalivahtienTilastot[z];
                            MKS.NykyinenJoukkue = m.NykyinenJoukkue;
                            MKS.Vuosi = i;
                            MKS.SaaPelata = m.AHFGP();

                            MaalivahdinKausiTilasto MKH = (MaalivahdinKausiTilasto)this.Tilasto.TilastoHarjoitus.MaalivahtienTilastot[z];
                            MKH.NykyinenJoukkue = m.NykyinenJoukkue;
                            MKH.Vuosi = i;
                            MKH.SaaPelata = m.AHFGP();

                            MaalivahdinKausiTilasto MKA = (MaalivahdinKausiTilasto)this.Tilasto.TilastoAllStar.MaalivahtienTilastot[z];
                            MKA.NykyinenJoukkue = m.NykyinenJoukkue;
                            MKA.Vuosi = i;
                            MKA.SaaPelata = m.AHFGP();
                        }
                    }
                }
            }

            //Luo uudet pelaaja, maalimies ja joukkue tilastot kaudelle

            catch (FileNotFoundException)
            {
                // This path builds a whole season from scratch: player, goalie and team entries
                // for each competition, then one save.
                this.Tilasto = new KausiTilasto();
                this.Tilasto.Vuosi = i;
                
                //Luo pelaajan tilastot

                for(int x=0;x<pelaajat.Count;x++)
                {
                    Player p = (Player)pelaajat[x]; 
                    
                    //Luo pelaajille tilastot
                    
                    PelaajanKausiTilasto PKS = new PelaajanKausiTilasto(i);
                    // Vuosi is set explicitly after construction as well, so every entry ends up
                    // with the chosen year.
                    PKS.Vuosi = i;
                    PKS.NykyinenJoukkue = p.NykyinenJoukkue;
                    PKS.FirstName = p.FirstName;
                    PKS.LastName = p.LastName;
                    PKS.ID = p.ID;
                    PKS.LW = p.LW();
                    PKS.C = p.C();
                    PKS.RW = p.RW();
                    // D is true when the player can play either left or right defence.
                    PKS.D = p.LD() || p.RD();
                    PKS.SaaPelata = p.AHFGP();
                    // NHLGP is taken from the player's GP value at the moment the season is
                    // created.
                    PKS.NHLGP = p.GP;
                    
                    PelaajanKausiTilasto PKSP = new PelaajanKausiTilasto(i);
                    PKSP.Vuosi = i;
                    PKSP.NykyinenJoukkue = p.NykyinenJoukkue;
                    PKSP.FirstName = p.FirstName;
                    PKSP.LastName = p.LastName;   
                    PKSP.ID = p.ID;
                    PKSP.LW = p.LW();
                    PKSP.C = p.C();
                    PKSP.RW = p.RW();
                    PKSP.D = p.LD() || p.RD();
                    PKSP.SaaPelata = p.AHFGP();
                    PKSP.NHLGP = p.GP;

                    PelaajanKausiTilasto PKSC = new PelaajanKausiTilasto(i);
                    PKSC.Vuosi = i;
                    PKSC.NykyinenJoukkue = p.NykyinenJoukkue;
                    PKSC.FirstName = p.FirstName;
                    PKSC.LastName = p.LastName;
                    PKSC.ID = p.ID;
                    PKSC.LW = p.LW();
                    PKSC.C = p.C();
                    PKSC.RW = p.RW();
                    PKSC.D = p.LD() || p.RD();
                    PKSC.SaaPelata = p.AHFGP();
                    PKSC.NHLGP = p.GP;

                    PelaajanKausiTilasto PKSS = new PelaajanKausiTilasto(i);
                    PKSS.Vuosi = i;
                    PKSS.NykyinenJoukkue = p.NykyinenJoukkue;
                    PKSS.FirstName = p.FirstName;
                    PKSS.LastName = p.LastName;
                    PKSS.ID = p.ID;
                    PKSS.LW = p.LW();
                    PKSS.C = p.C();
                    PKSS.RW = p.RW();
                    PKSS.D = p.LD() || p.RD();
                    PKSS.SaaPelata = p.AHFGP();
                    PKSS.NHLGP = p.GP;

                    // The practice and all-star entries use the parameterless constructor, unlike
                    // the other four; Vuosi is still set on the next line.
                    PelaajanKausiTilasto PKSH = new PelaajanKausiTilasto();
                    PKSH.Vuosi = i;
                    PKSH.NykyinenJoukkue = p.NykyinenJoukkue;
                    PKSH.FirstName = p.FirstName;
                    PKSH.LastName = p.LastName;
                    PKSH.ID = p.ID;
                    PKSH.LW = p.LW();
                    PKSH.C = p.C();
                    PKSH.RW = p.RW();
                    PKSH.D = p.LD() || p.RD();
                    PKSH.SaaPelata = p.AHFGP();
                    PKSH.NHLGP = p.GP;

                    PelaajanKausiTilasto PKSA = new PelaajanKausiTilasto();
                    PKSA.Vuosi = i;
                    PKSA.NykyinenJoukkue = p.NykyinenJoukkue;
                    PKSA.FirstName = p.FirstName;
                    PKSA.LastName = p.LastName;
                    PKSA.ID = p.ID;
                    PKSA.LW = p.LW();
                    PKSA.C = p.C();
                    PKSA.RW = p.RW();
                    PKSA.D = p.LD() || p.RD();
                    PKSA.SaaPelata = p.AHFGP();
                    PKSA.NHLGP = p.GP;

                    // Each player adds one entry to each of the six lists, in the order of
                    // pelaajat. This keeps index z pointing at the same player in every
                    // competition, which the refresh loop above depends on.
                    this.Tilasto.TilastoRunkosarja.PelaajienTilastot.Add(PKS);
                    this.Tilasto.TilastoCUP.PelaajienTilastot.Add(PKSC);
                    this.Tilasto.TilastoPlayOff.PelaajienTilastot.Add(PKSP);
                    this.Tilasto.TilastoSuperCUP.PelaajienTilastot.Add(PKSS);
                    this.Tilasto.TilastoHarjoitus.PelaajienTilastot.Add(PKSH);
                    this.Tilasto.TilastoAllStar.PelaajienTilastot.Add(PKSA);

                }
                //Luo maalivahtien tilastot

                for (int x=0;x<maalivahdit.Count;x++)
                {
                    Goalie m = (Goalie)maalivahdit[x];
                    
                    //Luo maalivahtien tilastot kausille
                    MaalivahdinKausiTilasto MKS = new MaalivahdinKausiTilasto(i);
                    MKS.Vuosi = i;
                    MKS.NykyinenJoukkue = m.NykyinenJoukkue;
                    MKS.FirstName = m.FirstName;
                    MKS.LastName = m.LastName;
                    MKS.ID = m.ID;
                    MKS.SaaPelata = m.AHFGP();
                    MKS.NHLGP = m.GP;
                    
                    MaalivahdinKausiTilasto MKSP = new MaalivahdinKausiTilasto(i);
                    MKSP.Vuosi = i;
                    MKSP.NykyinenJoukkue = m.NykyinenJoukkue;
                    MKSP.FirstName = m.FirstName;
                    MKSP.LastName = m.LastName;
                    MKSP.ID=m.ID;
                    MKSP.SaaPelata = m.AHFGP();
                    MKSP.NHLGP = m.GP;

                    MaalivahdinKausiTilasto MKSC = new MaalivahdinKausiTilasto(i);
                    MKSC.Vuosi = i;
                    MKSC.NykyinenJoukkue = m.NykyinenJoukkue;
                    MKSC.FirstName = m.FirstName;
                    MKSC.LastName = m.LastName;
                    MKSC.ID = m.ID;
                    MKSC.SaaPelata = m.AHFGP();
                    MKSC.NHLGP = m.GP;

                    MaalivahdinKausiTilasto MKSS = new MaalivahdinKausiTilasto(i);
                    MKSS.Vuosi = i;
                    MKSS.NykyinenJoukkue = m.NykyinenJoukkue;
                    MKSS.FirstName = m.FirstName;
                    MKSS.LastName = m.LastName;
                    MKSS.ID = m.ID;
                    MKSS.SaaPelata = m.AHFGP();
                    MKSS.NHLGP = m.GP;

                    MaalivahdinKausiTilasto MKSH = new MaalivahdinKausiTilasto(i);
                    MKSH.Vuosi = i;
                    MKSH.NykyinenJoukkue = m.NykyinenJoukkue;
                    MKSH.FirstName = m.FirstName;
                    MKSH.LastName = m.LastName;
                    MKSH.ID = m.ID;
                    MKSH.SaaPelata = m.AHFGP();
                    MKSH.NHLGP = m.GP;

                    MaalivahdinKausiTilasto MKSA = new MaalivahdinKausiTilasto(i);
                    MKSA.Vuosi = i;
                    MKSA.NykyinenJoukkue = m.NykyinenJoukkue;
                    MKSA.FirstName = m.FirstName;
                    MKSA.LastName = m.LastName;
                    MKSA.ID = m.ID;
                    MKSA.SaaPelata = m.AHFGP();
                    MKSA.NHLGP = m.GP;

                    // Goalies are added in the same fixed order, for the same index alignment as
                    // the players.
                    this.Tilasto.TilastoRunkosarja.MaalivahtienTilastot.Add(MKS);
                    this.Tilasto.TilastoCUP.MaalivahtienTilastot.Add(MKSC);
                    this.Tilasto.TilastoPlayOff.MaalivahtienTilastot.Add(MKSP);
                    this.Tilasto.TilastoSuperCUP.MaalivahtienTilastot.Add(MKSS);
                    this.Tilasto.TilastoHarjoitus.MaalivahtienTilastot.Add(MKSH);
                    this.Tilasto.TilastoAllStar.MaalivahtienTilastot.Add(MKSA);
                    
                }
                //Luodaan joukkueiden tilastot

                ArrayList joukkueet = Tiedostofunktiot.Joukkueet();
                // Every team gets a fresh, empty statistics entry for each competition, tied to
                // the Joukkue object through TamaJoukkue.
                for(int x=0;x< joukkueet.Count;x++)
                {
                    Joukkue j = (Joukkue)joukkueet[x];

                    JoukkueenKausiTilasto JKS = new JoukkueenKausiTilasto(i);
                    JKS.TamaJoukkue = j;
                    JKS.Vuosi = i;

                    JoukkueenKausiTilasto JKSC = new JoukkueenKausiTilasto(i);
                    JKSC.TamaJoukkue = j;
                    JKSC.Vuosi = i;
                    
                    JoukkueenKausiTilasto JKSP = new JoukkueenKausiTilasto(i);
                    JKSP.TamaJoukkue = j;
                    JKSP.Vuosi = i;
                    
                    JoukkueenKausiTilasto JKSS = new JoukkueenKausiTilasto(i);
                    JKSS.Vuosi = i;
                    JKSS.TamaJoukkue = j;
                    
                    JoukkueenKausiTilasto JKSH = new JoukkueenKausiTilasto(i);
                    JKSH.Vuosi = i;
                    JKSH.TamaJoukkue = j;

                    // Team entries go into only five lists; TilastoAllStar gets no team
                    // statistics.
                    this.Tilasto.TilastoRunkosarja.JoukkueidenTilastot.Add(JKS);
                    this.Tilasto.TilastoCUP.JoukkueidenTilastot.Add(JKSC);
                    this.Tilasto.TilastoPlayOff.JoukkueidenTilastot.Add(JKSP);
                    this.Tilasto.TilastoSuperCUP.JoukkueidenTilastot.Add(JKSS);
                    this.Tilasto.TilastoHarjoitus.JoukkueidenTilastot.Add(JKSH);

                }

                // The new statistics are saved only here. Later changes made in memory are not
                // written by this handler.
                Stream stream = new FileStream(kausifilepath, FileMode.Create, FileAccess.Write, FileShare.None);
                formatter.Serialize(stream, this.Tilasto);
                stream.Close();
            }

            //Vie pelattujen otteluiden tulokset sarjaohjelmaan

            for (int x=0;x<this.Tilasto.TilastoRunkosarja.OtteluTilastot.Count;x++)
            {
                // Only regular-season games are put into the schedule, because the loop reads only
                // TilastoRunkosarja.OtteluTilastot.
                PelinTilasto PT = (PelinTilasto)this.Tilasto.TilastoRunkosarja.OtteluTilastot[x]; 
                // Kausi is overwritten in memory with the game's position in the list, so the
                // first stored game gets 0.
                PT.Kausi = x;
                bool OT = false;
                // The game counts as overtime when the home team's line shows an overtime loss or
                // an overtime win equal to 1. Only the home side is checked.
                if (PT.JoukkueenPeliTilastoH.OTL == 1)
                {
                    OT = true;
                }
                else if (PT.JoukkueenPeliTilastoH.OTW == 1)
                {
                    OT = true;
                }
                // The same result object is passed to every matching slot below.
                SarjisOttelu SO = new SarjisOttelu(PT.Kotijoukkue, PT.Vierasjoukkue, PT.Kierros, PT.MaalitH, PT.MaalitV, OT);
                int kierros = PT.Kierros; 
                // Kierros is 1-based: a game of round 1 is looked up in Kierrokset[0]. A Kierros
                // of 0 or one past the last round throws here.
                ArrayList kierroksenOttelut = (ArrayList)this.S.Kierrokset[kierros - 1];
                for (int y=0;y<kierroksenOttelut.Count;y++)
                {
                    SarjisOttelu x2 = (SarjisOttelu)kierroksenOttelut[y];
                    // A slot is found by matching both the home and the away short names, so a
                    // reversed pairing is a different game. The loop does not stop at the first
                    // match, so a pairing repeated within a round gets the result in every such
                    // slot.
                    if(x2.Kotijoukkue.Lyhytnimi == PT.Kotijoukkue.Lyhytnimi && x2.Vierasjoukkue.Lyhytnimi==PT.Vierasjoukkue.Lyhytnimi)
                    {
                        // LisaaOttelu gets a 1-based slot number. For example, a match at
                        // kierroksenOttelut[2] is passed as slot 3.
                        S.LisaaOttelu(SO, y+1);
                    }
                }
            }
		}
        //Piirtää sarjikset

        private void LyoSarjis() 
        {
            // Rows and columns are cleared first, so a redraw does not leave cells or styles from
            // an earlier season or team choice.
            Ruutu.Rows.Clear();
            Ruutu.Columns.Clear();
            // There is one row per round, and the row headers count from 1.
            this.Ruutu.RowCount = S.Kierroksia;
            
            for (int x = 0; x < Ruutu.RowCount; x++)
            {
                this.Ruutu.Rows[x].HeaderCell.Value =(x + 1).ToString();
            }

            // There is one column per game slot in a round, and the column headers also count from
            // 1.
            this.Ruutu.ColumnCount = this.S.PelejaKierroksella;
            
            for (int x = 0; x < Ruutu.ColumnCount; x++)
            {
                this.Ruutu.Columns[x].HeaderText = (x + 1).ToString() ;
            }  

            // Rows are filled from Kierrokset. There must be no more rounds than Kierroksia and no
            // more games in a round than PelejaKierroksella, or Rows[x] or rivi[y] throws.
            for (int x = 0; x < this.S.Kierrokset.Count; x++)
            {
                ArrayList ottelut = (ArrayList)this.S.Kierrokset[x];
                DataGridViewCellCollection rivi = this.Ruutu.Rows[x].Cells;
                
                for (int y = 0; y < ottelut.Count; y++)
                {
                    // Empty slots hold null and are left as blank cells.
                    if (ottelut[y] != null)
                    {
                        // Inside this block S is the local game, which hides the form's S field.
                        SarjisOttelu S = (SarjisOttelu)ottelut[y];
                        DataGridViewCell Solu = rivi[y];               
                        // The cell text starts as the home and away short names joined by a dash.
                        // A played game then gets its score, for example "A-B 3-2", and overtime
                        // adds " (OT)".
                        string ottelu = S.Kotijoukkue.Lyhytnimi + "-" + S.Vierasjoukkue.Lyhytnimi;
                        
                        //Jos ottelu on pelattu niin piiretään tulos.
                        
                        if (S.Pelattu == true)
                        {

                            ottelu = ottelu + " " + S.MaalitH.ToString() + "-" + S.MaalitV.ToString();
                            
                            if (S.OT)
                            {
                                ottelu = ottelu + " (OT)";
                            }
                            
                            //Jos joukkue on valittu niin korostetaan sen joukkueen ottelut.

                            if (this.Menu_JoukkueenNimi.SelectedIndex > 0)
                            {
                                // When a team is chosen, its played games are blue and everyone
                                // else's played games are Snow. SelectionBackColor is given the
                                // same colour, so selecting a cell does not change how it looks.
                                if (((Joukkue)this.Menu_JoukkueenNimi.SelectedItem).Lyhytnimi == S.Kotijoukkue.Lyhytnimi || ((Joukkue)this.Menu_JoukkueenNimi.SelectedItem).Lyhytnimi == S.Vierasjoukkue.Lyhytnimi)
                                {
                                    Solu.Style.BackColor = Color.LightSkyBlue;
                                    Solu.Style.SelectionBackColor = Color.LightSkyBlue;
                                }
                                else
                                {
                                    Solu.Style.BackColor = Color.Snow;
                                    Solu.Style.SelectionBackColor = Color.Snow;
                                }
                            }
                            
                            //Jos ei ole valittu joukkuetta niin piirretään pelatut ottelut.
                            
                            else if (this.Menu_JoukkueenNimi.SelectedIndex == 0)
                            {
                                // Index 0 is treated as no team chosen, and then every played game
                                // is blue, so played games stand out from unplayed ones.
                                Solu.Style.BackColor = Color.LightSkyBlue;
                                Solu.Style.SelectionBackColor = Color.LightSkyBlue;
                            }
                            else
                            {
                                // This branch is reached only with a negative index, meaning
                                // nothing is selected in the menu, and played games are then shown
                                // as Snow.
                                Solu.Style.BackColor = Color.Snow;
                                Solu.Style.SelectionBackColor = Color.Snow;
                            }
                        }

                        //Jos ei ole pelattu
                        else
                        {
                            // Unplayed games are highlighted only for a chosen team.
                            if (this.Menu_JoukkueenNimi.SelectedIndex > 0)
                            {
                                if (((Joukkue)this.Menu_JoukkueenNimi.SelectedItem).Lyhytnimi == S.Kotijoukkue.Lyhytnimi || ((Joukkue)this.Menu_JoukkueenNimi.SelectedItem).Lyhytnimi == S.Vierasjoukkue.Lyhytnimi)
                                {
                                    // An unplayed game of the chosen team is LightSalmon, while
                                    // its played games are blue, so the two stand apart.
                                    Solu.Style.BackColor = Color.LightSalmon;
                                    Solu.Style.SelectionBackColor = Color.LightSalmon;
                                }
                                else
                                {
                                    Solu.Style.BackColor = Color.Snow;
                                    Solu.Style.SelectionBackColor = Color.Snow;
                                }
                            }
                            else
                            {
                                // With no team chosen, at index 0 or with nothing selected,
                                // unplayed games stay Snow.
                                Solu.Style.BackColor = Color.Snow;
                                Solu.Style.SelectionBackColor = Color.Snow;
                            }
                        }
                        
                        // The text is set after the colour for both played and unplayed games.
                        Solu.Value = ottelu;
                        

                    }
                }
            }

            // Fill shares the grid's width among all game columns, and the row header is set to 50
            // pixels for the round number.
            Ruutu.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            Ruutu.RowHeadersWidth = 50;
		}
    
    }
}
