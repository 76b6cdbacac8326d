/*
 * Checks both teams' on-ice lineups before play may continue, and refreshes one position slot's
 * text boxes from the player chosen for it. PaikkojenTarkistus first calls AjatLisaRuutuihin. It
 * then walks the home slots (left wing, centre, right wing, both defence slots, then goalie or
 * sixth skater) and the visitor slots in the same order. For each slot problem it appends a line
 * to T.Valitusteksti and clears T.SaaEdeta. Only when no slot fails does it look for one player
 * placed in two slots, and any failure ends in a single ValitusOK dialog. Menumuutokset uses
 * Pelivarit to colour and fill a slot's play-time, shift-time and info boxes, and marks a player
 * put at a position he is not flagged for.
 */
namespace Peli
{
    using System;
    using System.Collections;
    using System.Drawing;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;
    using TableLibrary;
    using Yleisfunktiot;

    public partial class Peli : Form
    {
        /// <summary>
        /// Leaves T.SaaEdeta true only when every visible, enabled slot holds a named player who
        /// has no penalty, no injury and no blocking Pullassa state, and no player fills two slots
        /// of one team. Otherwise T.SaaEdeta ends false and a dialog shows the collected lines.
        /// </summary>
        private void PaikkojenTarkistus()
        {
            // Runs before the flag and the text are reset. Anything it writes to T.SaaEdeta or
            // T.Valitusteksti is overwritten on the next two lines.
            this.AjatLisaRuutuihin();
            // T.SaaEdeta does two jobs. It is the result, and while it is still true no message
            // line has been written yet. Each check below relies on that: it adds a newline before
            // its text only when the flag is already false, so the first line never starts with a
            // separator.
            this.T.SaaEdeta = true;
            this.T.Valitusteksti = "";
            // A slot is checked only when its combo box is both visible and enabled. A hidden or
            // disabled slot adds no text and cannot clear the flag.
            if (this.LWHmenu.Visible && this.LWHmenu.Enabled)
            {
                // For this slot the four checks form one else-if chain, so at most one line is
                // added. The order decides which one: a penalized player with an empty first name
                // reports only the "pois kentältä" line, not the "Vasen laita?" question.
                if (this.T.LWH.Tilasto.Rangaistukset.Penantyyppi != Penaluokka.eiMikaan)
                {
                    // Separator example: the first failing check writes "Name pois kentältä" with
                    // no prefix. A second failure finds the flag false, so the text becomes "Name
                    // pois kentältä" + newline + "Vasen laita?".
                    if (!this.T.SaaEdeta)
                    {
                        this.T.Valitusteksti = this.T.Valitusteksti + Environment.NewLine;
                    }

                    this.T.SaaEdeta = false;
                    this.T.Valitusteksti = this.T.Valitusteksti + this.T.LWH.LastName + " pois kentältä";
                }
                else if (this.T.LWH.FirstName == "")
                {
                    // Reached when there is no penalty and FirstName is empty, which is how this
                    // method recognises a slot with no real player in it.
                    if (!this.T.SaaEdeta)
                    {
                        this.T.Valitusteksti = this.T.Valitusteksti + Environment.NewLine;
                    }

                    this.T.SaaEdeta = false;
                    this.T.Valitusteksti = this.T.Valitusteksti + "Vasen laita?";
                }
                else if (this.T.LWH.Tilasto.Loukkaantumistyyppi != Loukkaantunut.ei)
                {
                    // Injury is tested only after the penalty and empty-name checks have not
                    // matched.
                    if (!this.T.SaaEdeta)
                    {
                        this.T.Valitusteksti = this.T.Valitusteksti + Environment.NewLine;
                    }

                    this.T.SaaEdeta = false;
                    this.T.Valitusteksti = this.T.Valitusteksti + this.T.LWH.LastName + " pois kentältä";
                }
                else if (this.T.LWH.Tilasto.Pullassa && !this.T.DelayedPenaOnTulossa && (this.T.KiekollisenSaaVaihtaa || this.T.Kiekollinen != this.T.LWH))
                {
                    // Reached for a player marked Pullassa only when no delayed penalty is pending
                    // and either the puck holder may be changed or this player is not
                    // T.Kiekollinen. Example: with Pullassa true, no delayed penalty,
                    // KiekollisenSaaVaihtaa false and this player holding the puck, nothing is
                    // reported.
                    if (!this.T.SaaEdeta)
                    {
                        this.T.Valitusteksti = this.T.Valitusteksti + Environment.NewLine;
                    }

                    this.T.SaaEdeta = false;
                    this.T.Valitusteksti = this.T.Valitusteksti + this.T.LWH.LastName + " pois kentältä";
                }
            }

            // The centre slot uses the same single else-if chain as the left wing, so it also adds
            // at most one line.
            if (this.CHmenu.Visible && this.CHmenu.Enabled)
            {
                if (this.T.CH.Tilasto.Rangaistukset.Penantyyppi != Penaluokka.eiMikaan)
                {
                    if (!this.T.SaaEdeta)
                    {
                        this.T.Valitusteksti = this.T.Valitusteksti + Environment.NewLine;
                    }

                    this.T.SaaEdeta = false;
                    this.T.Valitusteksti = this.T.Valitusteksti + this.T.CH.LastName + " pois kentältä";
                }
                else if (this.T.CH.FirstName == "")
                {
                    if (!this.T.SaaEdeta)
                    {
                        this.T.Valitusteksti = this.T.Valitusteksti + Environment.NewLine;
                    }

                    this.T.SaaEdeta = false;
                    this.T.Valitusteksti = this.T.Valitusteksti + "Keskushyökkääjä?";
                }
                else if (this.T.CH.Tilasto.Loukkaantumistyyppi != Loukkaantunut.ei)
                {
                    if (!this.T.SaaEdeta)
                    {
                        this.T.Valitusteksti = this.T.Valitusteksti + Environment.NewLine;
                    }

                    this.T.SaaEdeta = false;
                    this.T.Valitusteksti = this.T.Valitusteksti + this.T.CH.LastName + " pois kentältä";
                }
                else if (this.T.CH.Tilasto.Pullassa && !this.T.DelayedPenaOnTulossa && (this.T.KiekollisenSaaVaihtaa || this.T.Kiekollinen != this.T.CH))
                {
                    if (!this.T.SaaEdeta)
                    {
                        this.T.Valitusteksti = this.T.Valitusteksti + Environment.NewLine;
                    }

                    this.T.SaaEdeta = false;
                    this.T.Valitusteksti = this.T.Valitusteksti + this.T.CH.LastName + " pois kentältä";
                }
            }

            if (this.RWHmenu.Visible && this.RWHmenu.Enabled)
            {
                // From this slot on, the penalty check and the empty-name check are separate ifs,
                // not part of one chain. Only injury and the Pullassa test exclude each other. A
                // penalized and injured player therefore adds his name twice.
                if (this.T.RWH.Tilasto.Rangaistukset.Penantyyppi != Penaluokka.eiMikaan)
                {
                    if (!this.T.SaaEdeta)
                    {
                        this.T.Valitusteksti = this.T.Valitusteksti + Environment.NewLine;
                    }

                    this.T.SaaEdeta = false;
                    this.T.Valitusteksti = this.T.Valitusteksti + this.T.RWH.LastName + " pois kentältä";
                }

                // Runs even when the penalty line was just added. Either way the newline logic
                // keeps the lines separated.
                if (this.T.RWH.FirstName == "")
                {
                    if (!this.T.SaaEdeta)
                    {
                        this.T.Valitusteksti = this.T.Valitusteksti + Environment.NewLine;
                    }

                    this.T.SaaEdeta = false;
                    this.T.Valitusteksti = this.T.Valitusteksti + "Oikea laita?";
                }

                // Injury and the Pullassa test stay an if/else-if pair here. An injured player is
                // never also reported for Pullassa.
                if (this.T.RWH.Tilasto.Loukkaantumistyyppi != Loukkaantunut.ei)
                {
                    if (!this.T.SaaEdeta)
                    {
                        this.T.Valitusteksti = this.T.Valitusteksti + Environment.NewLine;
                    }

                    this.T.SaaEdeta = false;
                    this.T.Valitusteksti = this.T.Valitusteksti + this.T.RWH.LastName + " pois kentältä";
                }
                else if (this.T.RWH.Tilasto.Pullassa && !this.T.DelayedPenaOnTulossa && (this.T.KiekollisenSaaVaihtaa || this.T.Kiekollinen != this.T.RWH))
                {
                    if (!this.T.SaaEdeta)
                    {
                        this.T.Valitusteksti = this.T.Valitusteksti + Environment.NewLine;
                    }

                    this.T.SaaEdeta = false;
                    this.T.Valitusteksti = this.T.Valitusteksti + this.T.RWH.LastName + " pois kentältä";
                }
            }

            if (this.LDHmenu.Visible && this.LDHmenu.Enabled)
            {
                // The left defence slot follows the right-wing layout: separate penalty and
                // empty-name checks, then the injury/Pullassa pair.
                if (this.T.LDH.Tilasto.Rangaistukset.Penantyyppi != Penaluokka.eiMikaan)
                {
                    if (!this.T.SaaEdeta)
                    {
                        this.T.Valitusteksti = this.T.Valitusteksti + Environment.NewLine;
                    }

                    this.T.SaaEdeta = false;
                    this.T.Valitusteksti = this.T.Valitusteksti + this.T.LDH.LastName + " pois kentältä";
                }

                if (this.T.LDH.FirstName == "")
                {
                    if (!this.T.SaaEdeta)
                    {
                        this.T.Valitusteksti = this.T.Valitusteksti + Environment.NewLine;
                    }

                    this.T.SaaEdeta = false;
                    this.T.Valitusteksti = this.T.Valitusteksti + "Vasen pakki?";
                }

                if (this.T.LDH.Tilasto.Loukkaantumistyyppi != Loukkaantunut.ei)
                {
                    if (!this.T.SaaEdeta)
                    {
                        this.T.Valitusteksti = this.T.Valitusteksti + Environment.NewLine;
                    }

                    this.T.SaaEdeta = false;
                    this.T.Valitusteksti = this.T.Valitusteksti + this.T.LDH.LastName + " pois kentältä";
                }
                else if (this.T.LDH.Tilasto.Pullassa && !this.T.DelayedPenaOnTulossa && (this.T.KiekollisenSaaVaihtaa || this.T.Kiekollinen != this.T.LDH))
                {
                    if (!this.T.SaaEdeta)
                    {
                        this.T.Valitusteksti = this.T.Valitusteksti + Environment.NewLine;
                    }

                    this.T.SaaEdeta = false;
                    this.T.Valitusteksti = this.T.Valitusteksti + this.T.LDH.LastName + " pois kentältä";
                }
            }

            if (this.RDHmenu.Visible && this.RDHmenu.Enabled)
            {
                // The right defence slot uses the same layout as the left defence slot.
                if (this.T.RDH.Tilasto.Rangaistukset.Penantyyppi != Penaluokka.eiMikaan)
                {
                    if (!this.T.SaaEdeta)
                    {
                        this.T.Valitusteksti = this.T.Valitusteksti + Environment.NewLine;
                    }

                    this.T.SaaEdeta = false;
                    this.T.Valitusteksti = this.T.Valitusteksti + this.T.RDH.LastName + " pois kentältä";
                }

                if (this.T.RDH.FirstName == "")
                {
                    if (!this.T.SaaEdeta)
                    {
                        this.T.Valitusteksti = this.T.Valitusteksti + Environment.NewLine;
                    }

                    this.T.SaaEdeta = false;
                    this.T.Valitusteksti = this.T.Valitusteksti + "Oikea pakki?";
                }

                if (this.T.RDH.Tilasto.Loukkaantumistyyppi != Loukkaantunut.ei)
                {
                    if (!this.T.SaaEdeta)
                    {
                        this.T.Valitusteksti = this.T.Valitusteksti + Environment.NewLine;
                    }

                    this.T.SaaEdeta = false;
                    this.T.Valitusteksti = this.T.Valitusteksti + this.T.RDH.LastName + " pois kentältä";
                }
                else if (this.T.RDH.Tilasto.Pullassa && !this.T.DelayedPenaOnTulossa && (this.T.KiekollisenSaaVaihtaa || this.T.Kiekollinen != this.T.RDH))
                {
                    if (!this.T.SaaEdeta)
                    {
                        this.T.Valitusteksti = this.T.Valitusteksti + Environment.NewLine;
                    }

                    this.T.SaaEdeta = false;
                    this.T.Valitusteksti = this.T.Valitusteksti + this.T.RDH.LastName + " pois kentältä";
                }
            }

            // The goalie marker colour is reset on every call, so a colour from an earlier check
            // does not remain. It stays at the background colour when the slot is skipped or a
            // sixth skater is in use.
            this.GHlisa.BackColor = this.TaustaVari;
            // The goalie branch applies only when no sixth skater is in use. It has no Pullassa
            // test, and besides adding text it colours GHlisa.
            if (this.GHmenu.Visible && this.GHmenu.Enabled && !this.T.KuudesH)
            {
                if (this.T.GH.Tilasto.Rangaistukset.Penantyyppi != Penaluokka.eiMikaan)
                {
                    if (!this.T.SaaEdeta)
                    {
                        this.T.Valitusteksti = this.T.Valitusteksti + Environment.NewLine;
                    }

                    this.T.SaaEdeta = false;
                    this.T.Valitusteksti = this.T.Valitusteksti + this.T.GH.LastName + " pois kentältä";
                    // Lime marks a penalty. The two later checks set Red and run afterwards, so
                    // when both apply the marker ends up red.
                    this.GHlisa.BackColor = Color.Lime;
                }

                if (this.T.GH.FirstName == "")
                {
                    if (!this.T.SaaEdeta)
                    {
                        this.T.Valitusteksti = this.T.Valitusteksti + Environment.NewLine;
                    }

                    this.T.SaaEdeta = false;
                    this.T.Valitusteksti = this.T.Valitusteksti + "Maalivahti?";
                    // Red marks an empty goalie slot. The injury check below can set the same
                    // colour again.
                    this.GHlisa.BackColor = Color.Red;
                }

                if (this.T.GH.Tilasto.Loukkaantumistyyppi != Loukkaantunut.ei)
                {
                    if (!this.T.SaaEdeta)
                    {
                        this.T.Valitusteksti = this.T.Valitusteksti + Environment.NewLine;
                    }

                    this.T.SaaEdeta = false;
                    this.T.Valitusteksti = this.T.Valitusteksti + this.T.GH.LastName + " pois kentältä";
                    this.GHlisa.BackColor = Color.Red;
                }
            }
            else if (this.GHmenu.Visible && this.GHmenu.Enabled && this.T.KuudesH)
            {
                // With a sixth skater in use, the goalie combo box's visibility and enabled state
                // govern the check, but the player tested is T.SixthH. This branch includes the
                // Pullassa test and leaves GHlisa at the background colour.
                if (this.T.SixthH.Tilasto.Rangaistukset.Penantyyppi != Penaluokka.eiMikaan)
                {
                    if (!this.T.SaaEdeta)
                    {
                        this.T.Valitusteksti = this.T.Valitusteksti + Environment.NewLine;
                    }

                    this.T.SaaEdeta = false;
                    this.T.Valitusteksti = this.T.Valitusteksti + this.T.SixthH.LastName + " pois kentältä";
                }

                if (this.T.SixthH.FirstName == "")
                {
                    if (!this.T.SaaEdeta)
                    {
                        this.T.Valitusteksti = this.T.Valitusteksti + Environment.NewLine;
                    }

                    this.T.SaaEdeta = false;
                    this.T.Valitusteksti = this.T.Valitusteksti + "6. kenttäpelaaja?";
                }

                if (this.T.SixthH.Tilasto.Loukkaantumistyyppi != Loukkaantunut.ei)
                {
                    if (!this.T.SaaEdeta)
                    {
                        this.T.Valitusteksti = this.T.Valitusteksti + Environment.NewLine;
                    }

                    this.T.SaaEdeta = false;
                    this.T.Valitusteksti = this.T.Valitusteksti + this.T.SixthH.LastName + " pois kentältä";
                }
                else if (this.T.SixthH.Tilasto.Pullassa && !this.T.DelayedPenaOnTulossa && (this.T.KiekollisenSaaVaihtaa || this.T.Kiekollinen != this.T.SixthH))
                {
                    if (!this.T.SaaEdeta)
                    {
                        this.T.Valitusteksti = this.T.Valitusteksti + Environment.NewLine;
                    }

                    this.T.SaaEdeta = false;
                    this.T.Valitusteksti = this.T.Valitusteksti + this.T.SixthH.LastName + " pois kentältä";
                }
            }

            if (this.LWVmenu.Visible && this.LWVmenu.Enabled)
            {
                // The visitor slots repeat the home checks in the same order. Every visitor slot,
                // including left wing and centre, uses separate penalty and empty-name checks.
                if (this.T.LWV.Tilasto.Rangaistukset.Penantyyppi != Penaluokka.eiMikaan)
                {
                    if (!this.T.SaaEdeta)
                    {
                        this.T.Valitusteksti = this.T.Valitusteksti + Environment.NewLine;
                    }

                    this.T.SaaEdeta = false;
                    this.T.Valitusteksti = this.T.Valitusteksti + this.T.LWV.LastName + " pois kentältä";
                }

                if (this.T.LWV.FirstName == "")
                {
                    if (!this.T.SaaEdeta)
                    {
                        this.T.Valitusteksti = this.T.Valitusteksti + Environment.NewLine;
                    }

                    this.T.SaaEdeta = false;
                    this.T.Valitusteksti = this.T.Valitusteksti + "Vasen laita?";
                }

                if (this.T.LWV.Tilasto.Loukkaantumistyyppi != Loukkaantunut.ei)
                {
                    if (!this.T.SaaEdeta)
                    {
                        this.T.Valitusteksti = this.T.Valitusteksti + Environment.NewLine;
                    }

                    this.T.SaaEdeta = false;
                    this.T.Valitusteksti = this.T.Valitusteksti + this.T.LWV.LastName + " pois kentältä";
                }
                else if (this.T.LWV.Tilasto.Pullassa && !this.T.DelayedPenaOnTulossa && (this.T.KiekollisenSaaVaihtaa || this.T.Kiekollinen != this.T.LWV))
                {
                    if (!this.T.SaaEdeta)
                    {
                        this.T.Valitusteksti = this.T.Valitusteksti + Environment.NewLine;
                    }

                    this.T.SaaEdeta = false;
                    this.T.Valitusteksti = this.T.Valitusteksti + this.T.LWV.LastName + " pois kentältä";
                }
            }

            if (this.CVmenu.Visible && this.CVmenu.Enabled)
            {
                // Visitor centre slot, with the same separate penalty, empty-name and
                // injury/Pullassa checks as the other visitor skater slots.
                if (this.T.CV.Tilasto.Rangaistukset.Penantyyppi != Penaluokka.eiMikaan)
                {
                    if (!this.T.SaaEdeta)
                    {
                        this.T.Valitusteksti = this.T.Valitusteksti + Environment.NewLine;
                    }

                    this.T.SaaEdeta = false;
                    this.T.Valitusteksti = this.T.Valitusteksti + this.T.CV.LastName + " pois kentältä";
                }

                if (this.T.CV.FirstName == "")
                {
                    if (!this.T.SaaEdeta)
                    {
                        this.T.Valitusteksti = this.T.Valitusteksti + Environment.NewLine;
                    }

                    this.T.SaaEdeta = false;
                    this.T.Valitusteksti = this.T.Valitusteksti + "Keskushyökkääjä?";
                }

                if (this.T.CV.Tilasto.Loukkaantumistyyppi != Loukkaantunut.ei)
                {
                    if (!this.T.SaaEdeta)
                    {
                        this.T.Valitusteksti = this.T.Valitusteksti + Environment.NewLine;
                    }

                    this.T.SaaEdeta = false;
                    this.T.Valitusteksti = this.T.Valitusteksti + this.T.CV.LastName + " pois kentältä";
                }
                else if (this.T.CV.Tilasto.Pullassa && !this.T.DelayedPenaOnTulossa && (this.T.KiekollisenSaaVaihtaa || this.T.Kiekollinen != this.T.CV))
                {
                    if (!this.T.SaaEdeta)
                    {
                        this.T.Valitusteksti = this.T.Valitusteksti + Environment.NewLine;
                    }

                    this.T.SaaEdeta = false;
                    this.T.Valitusteksti = this.T.Valitusteksti + this.T.CV.LastName + " pois kentältä";
                }
            }

            if (this.RWVmenu.Visible && this.RWVmenu.Enabled)
            {
                // Visitor right wing slot, with the same layout as the visitor centre slot.
                if (this.T.RWV.Tilasto.Rangaistukset.Penantyyppi != Penaluokka.eiMikaan)
                {
                    if (!this.T.SaaEdeta)
                    {
                        this.T.Valitusteksti = this.T.Valitusteksti + Environment.NewLine;
                    }

                    this.T.SaaEdeta = false;
                    this.T.Valitusteksti = this.T.Valitusteksti + this.T.RWV.LastName + " pois kentältä";
                }

                if (this.T.RWV.FirstName == "")
                {
                    if (!this.T.SaaEdeta)
                    {
                        this.T.Valitusteksti = this.T.Valitusteksti + Environment.NewLine;
                    }

                    this.T.SaaEdeta = false;
                    this.T.Valitusteksti = this.T.Valitusteksti + "Oikea laita?";
                }

                if (this.T.RWV.Tilasto.Loukkaantumistyyppi != Loukkaantunut.ei)
                {
                    if (!this.T.SaaEdeta)
                    {
                        this.T.Valitusteksti = this.T.Valitusteksti + Environment.NewLine;
                    }

                    this.T.SaaEdeta = false;
                    this.T.Valitusteksti = this.T.Valitusteksti + this.T.RWV.LastName + " pois kentältä";
                }
                else if (this.T.RWV.Tilasto.Pullassa && !this.T.DelayedPenaOnTulossa && (this.T.KiekollisenSaaVaihtaa || this.T.Kiekollinen != this.T.RWV))
                {
                    if (!this.T.SaaEdeta)
                    {
                        this.T.Valitusteksti = this.T.Valitusteksti + Environment.NewLine;
                    }

                    this.T.SaaEdeta = false;
                    this.T.Valitusteksti = this.T.Valitusteksti + this.T.RWV.LastName + " pois kentältä";
                }
            }

            if (this.LDVmenu.Visible && this.LDVmenu.Enabled)
            {
                // Visitor left defence slot.
                if (this.T.LDV.Tilasto.Rangaistukset.Penantyyppi != Penaluokka.eiMikaan)
                {
                    if (!this.T.SaaEdeta)
                    {
                        this.T.Valitusteksti = this.T.Valitusteksti + Environment.NewLine;
                    }

                    this.T.SaaEdeta = false;
                    this.T.Valitusteksti = this.T.Valitusteksti + this.T.LDV.LastName + " pois kentältä";
                }

                if (this.T.LDV.FirstName == "")
                {
                    if (!this.T.SaaEdeta)
                    {
                        this.T.Valitusteksti = this.T.Valitusteksti + Environment.NewLine;
                    }

                    this.T.SaaEdeta = false;
                    this.T.Valitusteksti = this.T.Valitusteksti + "Vasen pakki?";
                }

                if (this.T.LDV.Tilasto.Loukkaantumistyyppi != Loukkaantunut.ei)
                {
                    if (!this.T.SaaEdeta)
                    {
                        this.T.Valitusteksti = this.T.Valitusteksti + Environment.NewLine;
                    }

                    this.T.SaaEdeta = false;
                    this.T.Valitusteksti = this.T.Valitusteksti + this.T.LDV.LastName + " pois kentältä";
                }
                else if (this.T.LDV.Tilasto.Pullassa && !this.T.DelayedPenaOnTulossa && (this.T.KiekollisenSaaVaihtaa || this.T.Kiekollinen != this.T.LDV))
                {
                    if (!this.T.SaaEdeta)
                    {
                        this.T.Valitusteksti = this.T.Valitusteksti + Environment.NewLine;
                    }

                    this.T.SaaEdeta = false;
                    this.T.Valitusteksti = this.T.Valitusteksti + this.T.LDV.LastName + " pois kentältä";
                }
            }

            if (this.RDVmenu.Visible && this.RDVmenu.Enabled)
            {
                // Visitor right defence slot.
                if (this.T.RDV.Tilasto.Rangaistukset.Penantyyppi != Penaluokka.eiMikaan)
                {
                    if (!this.T.SaaEdeta)
                    {
                        this.T.Valitusteksti = this.T.Valitusteksti + Environment.NewLine;
                    }

                    this.T.SaaEdeta = false;
                    this.T.Valitusteksti = this.T.Valitusteksti + this.T.RDV.LastName + " pois kentältä";
                }

                if (this.T.RDV.FirstName == "")
                {
                    if (!this.T.SaaEdeta)
                    {
                        this.T.Valitusteksti = this.T.Valitusteksti + Environment.NewLine;
                    }

                    this.T.SaaEdeta = false;
                    this.T.Valitusteksti = this.T.Valitusteksti + "Oikea pakki??";
                }

                if (this.T.RDV.Tilasto.Loukkaantumistyyppi != Loukkaantunut.ei)
                {
                    if (!this.T.SaaEdeta)
                    {
                        this.T.Valitusteksti = this.T.Valitusteksti + Environment.NewLine;
                    }

                    this.T.SaaEdeta = false;
                    this.T.Valitusteksti = this.T.Valitusteksti + this.T.RDV.LastName + " pois kentältä";
                }
                else if (this.T.RDV.Tilasto.Pullassa && !this.T.DelayedPenaOnTulossa && (this.T.KiekollisenSaaVaihtaa || this.T.Kiekollinen != this.T.RDV))
                {
                    if (!this.T.SaaEdeta)
                    {
                        this.T.Valitusteksti = this.T.Valitusteksti + Environment.NewLine;
                    }

                    this.T.SaaEdeta = false;
                    this.T.Valitusteksti = this.T.Valitusteksti + this.T.RDV.LastName + " pois kentältä";
                }
            }

            // Resets the visitor goalie marker, as is done for GHlisa above, before the visitor
            // goalie or sixth-skater checks run.
            this.GVlisa.BackColor = this.TaustaVari;
            // The visitor goalie branch has the same colour rules as the home one: Lime for a
            // penalty, Red for an empty slot or an injury, and Red wins when both apply.
            if (this.GVmenu.Visible && this.GVmenu.Enabled && !this.T.KuudesV)
            {
                if (this.T.GV.Tilasto.Rangaistukset.Penantyyppi != Penaluokka.eiMikaan)
                {
                    if (!this.T.SaaEdeta)
                    {
                        this.T.Valitusteksti = this.T.Valitusteksti + Environment.NewLine;
                    }

                    this.T.SaaEdeta = false;
                    this.T.Valitusteksti = this.T.Valitusteksti + this.T.GV.LastName + " pois kentältä";
                    this.GVlisa.BackColor = Color.Lime;
                }

                if (this.T.GV.FirstName == "")
                {
                    if (!this.T.SaaEdeta)
                    {
                        this.T.Valitusteksti = this.T.Valitusteksti + Environment.NewLine;
                    }

                    this.T.SaaEdeta = false;
                    this.T.Valitusteksti = this.T.Valitusteksti + "Maalivahti??";
                    this.GVlisa.BackColor = Color.Red;
                }

                if (this.T.GV.Tilasto.Loukkaantumistyyppi != Loukkaantunut.ei)
                {
                    if (!this.T.SaaEdeta)
                    {
                        this.T.Valitusteksti = this.T.Valitusteksti + Environment.NewLine;
                    }

                    this.T.SaaEdeta = false;
                    this.T.Valitusteksti = this.T.Valitusteksti + this.T.GV.LastName + " pois kentältä";
                    this.GVlisa.BackColor = Color.Red;
                }
            }
            else if (this.GVmenu.Visible && this.GVmenu.Enabled && this.T.KuudesV)
            {
                // The visitor sixth skater is checked under the visitor goalie combo box and
                // leaves GVlisa at the background colour.
                if (this.T.SixthV.Tilasto.Rangaistukset.Penantyyppi != Penaluokka.eiMikaan)
                {
                    if (!this.T.SaaEdeta)
                    {
                        this.T.Valitusteksti = this.T.Valitusteksti + Environment.NewLine;
                    }

                    this.T.SaaEdeta = false;
                    this.T.Valitusteksti = this.T.Valitusteksti + this.T.SixthV.LastName + " pois kentältä";
                }

                if (this.T.SixthV.FirstName == "")
                {
                    if (!this.T.SaaEdeta)
                    {
                        this.T.Valitusteksti = this.T.Valitusteksti + Environment.NewLine;
                    }

                    this.T.SaaEdeta = false;
                    this.T.Valitusteksti = this.T.Valitusteksti + "6. kenttäpelaaja?";
                }

                if (this.T.SixthV.Tilasto.Loukkaantumistyyppi != Loukkaantunut.ei)
                {
                    if (!this.T.SaaEdeta)
                    {
                        this.T.Valitusteksti = this.T.Valitusteksti + Environment.NewLine;
                    }

                    this.T.SaaEdeta = false;
                    this.T.Valitusteksti = this.T.Valitusteksti + this.T.SixthV.LastName + " pois kentältä";
                }
                else if (this.T.SixthV.Tilasto.Pullassa && !this.T.DelayedPenaOnTulossa && (this.T.KiekollisenSaaVaihtaa || this.T.Kiekollinen != this.T.SixthV))
                {
                    if (!this.T.SaaEdeta)
                    {
                        this.T.Valitusteksti = this.T.Valitusteksti + Environment.NewLine;
                    }

                    this.T.SaaEdeta = false;
                    this.T.Valitusteksti = this.T.Valitusteksti + this.T.SixthV.LastName + " pois kentältä";
                }
            }

            // The duplicate check runs only when no slot check failed. It only clears the flag and
            // adds no text, which is why the fallback message below exists.
            if (this.T.SaaEdeta)
            {
                // The same player in both defence slots fails at once. The list below is then not
                // built for this team.
                if (this.T.LDH == this.T.RDH)
                {
                    this.T.SaaEdeta = false;
                }
                else
                {
                    // Collects the players already seen so that each later slot can be tested
                    // against all earlier ones. ArrayList.Contains compares with Equals.
                    ArrayList kotiPelaajat = new ArrayList();
                    kotiPelaajat.Add(this.T.LDH);
                    kotiPelaajat.Add(this.T.RDH);
                    // The centre is included unless PlkmH is 4. With PlkmH 4 the list becomes LDH,
                    // RDH, LWH, RWH; with PlkmH 3 it becomes LDH, RDH, CH. Any other value uses
                    // all five.
                    if (this.T.PlkmH != 4)
                    {
                        if (kotiPelaajat.Contains(this.T.CH))
                        {
                            // The duplicate is not added to the list, but checking continues with
                            // the remaining slots.
                            this.T.SaaEdeta = false;
                        }
                        else
                        {
                            kotiPelaajat.Add(this.T.CH);
                        }
                    }

                    // The wings are included unless PlkmH is 3.
                    if (this.T.PlkmH != 3)
                    {
                        if (kotiPelaajat.Contains(this.T.LWH))
                        {
                            this.T.SaaEdeta = false;
                        }
                        else
                        {
                            kotiPelaajat.Add(this.T.LWH);
                        }

                        // The list already holds LWH by this point, so the same player on both
                        // wings is caught here.
                        if (kotiPelaajat.Contains(this.T.RWH))
                        {
                            this.T.SaaEdeta = false;
                        }
                        else
                        {
                            kotiPelaajat.Add(this.T.RWH);
                        }
                    }

                    // The sixth skater joins the comparison only when one is in use. The goalie is
                    // never compared with the skaters.
                    if (this.T.KuudesH)
                    {
                        if (kotiPelaajat.Contains(this.T.SixthH))
                        {
                            this.T.SaaEdeta = false;
                        }
                        else
                        {
                            kotiPelaajat.Add(this.T.SixthH);
                        }
                    }
                }

                // The visitor check runs even if the home check already cleared the flag. It can
                // only clear it, never set it back.
                if (this.T.LDV == this.T.RDV)
                {
                    this.T.SaaEdeta = false;
                }
                else
                {
                    ArrayList vierasPelaajat = new ArrayList();
                    vierasPelaajat.Add(this.T.LDV);
                    vierasPelaajat.Add(this.T.RDV);
                    // Same rule for the visitor count PlkmV: 4 leaves out the centre and 3 leaves
                    // out the wings.
                    if (this.T.PlkmV != 4)
                    {
                        if (vierasPelaajat.Contains(this.T.CV))
                        {
                            this.T.SaaEdeta = false;
                        }
                        else
                        {
                            vierasPelaajat.Add(this.T.CV);
                        }
                    }

                    if (this.T.PlkmV != 3)
                    {
                        if (vierasPelaajat.Contains(this.T.LWV))
                        {
                            this.T.SaaEdeta = false;
                        }
                        else
                        {
                            vierasPelaajat.Add(this.T.LWV);
                        }

                        if (vierasPelaajat.Contains(this.T.RWV))
                        {
                            this.T.SaaEdeta = false;
                        }
                        else
                        {
                            vierasPelaajat.Add(this.T.RWV);
                        }
                    }

                    // The visitor sixth skater is compared only when KuudesV is set.
                    if (this.T.KuudesV)
                    {
                        if (vierasPelaajat.Contains(this.T.SixthV))
                        {
                            this.T.SaaEdeta = false;
                        }
                        else
                        {
                            vierasPelaajat.Add(this.T.SixthV);
                        }
                    }
                }
            }
            else
            {
                // This branch is reached only after some slot check has fired.
                this.T.SaaEdeta = false;
            }

            // A single dialog reports all problems at once. The fallback text keeps it from
            // opening with an empty or newline-only message (a duplicate player appends no text).
            if (!this.T.SaaEdeta)
            {
                if (this.T.Valitusteksti == "" || this.T.Valitusteksti == Environment.NewLine)
                {
                    this.T.Valitusteksti = "Siellä on jotain häikkää pelaajien kanssa";
                }

                // The dialog gets the title "Pelaajat!" and all collected lines. The created
                // instance is not kept in a variable.
                new ValitusOK("Pelaajat!", this.T.Valitusteksti);
            }
        }

        /// <summary>
        /// Updates one slot's three boxes from the player selected in KysMenu. KysLisa shows play
        /// time, KysLisa2 shows shift time and KysInfo shows player info. Lisa2Vari forces the
        /// play-time highlight, and Pelipaikka is the position the slot represents.
        /// </summary>
        private void Menumuutokset(ComboBox KysMenu, TextBox KysLisa, TextBox KysLisa2, TextBox KysInfo, bool Lisa2Vari, Paikka Pelipaikka)
        {
            // A null SelectedItem gives a null player, and the code below handles that case. An
            // item that is not a Player would make this cast throw.
            Player player = (Player)KysMenu.SelectedItem;
            // Pelivarit is built even when the player is null, because the colours and font below
            // are always taken from it.
            Pelivarit pelivarit = new Pelivarit(player, this.TaustaVari, this.InfoFontti);
            // The shift-time colour is applied whether or not a real player is selected.
            KysLisa2.BackColor = pelivarit.VaihtoAjanTaustaVari();
            // Play-time colours go back to the defaults first, so a highlight from the previously
            // selected player does not remain.
            KysLisa.BackColor = this.TaustaVari;
            KysLisa.ForeColor = Color.Black;
            // Because && binds tighter than ||, Lisa2Vari alone turns the highlight on. Otherwise
            // the player must be real (non-null with a non-empty first name) and Ruudut() must be
            // zero or less. Example: a named player whose play time gives 0 is highlighted, and
            // one with a positive value is not.
            if (Lisa2Vari || player != null && player.FirstName != "" && player.Tilasto.PelaajanPeliAika().Ruudut() <= 0m)
            {
                KysLisa.BackColor = pelivarit.PeliAjanTaustaVari();
                KysLisa.ForeColor = pelivarit.PeliAjanTekstiVari();
            }
            else
            {
                // Only the background is reset here. The foreground stays black from the reset
                // above.
                KysLisa.BackColor = this.TaustaVari;
            }

            // The info box always takes Pelivarit's colours, text and font first. The
            // wrong-position check below can replace the colours, and the empty-slot branch clears
            // the text.
            KysInfo.BackColor = pelivarit.PelaajanTaustaVari();
            KysInfo.ForeColor = pelivarit.PelaajanTekstiVari();
            KysInfo.Text = pelivarit.PelaajanInfoTeksti();
            KysInfo.Font = pelivarit.OutputFontti();
            // Uses the same real-player test as the highlight condition: not null and a non-empty
            // first name.
            if (player != null && player.FirstName != "")
            {
                // Both time boxes are filled only for a real player. For an empty slot they are
                // blanked below.
                KysLisa.Text = player.Tilasto.PelaajanPeliAika().Teksti();
                KysLisa2.Text = player.Tilasto.PelaajanVaihtoAika().Teksti();
                // Only wing, centre and defence slots can set this flag. Any other Pelipaikka
                // value leaves it false and keeps the normal info colours.
                bool vaaraPaikka = false;
                if (Pelipaikka == Paikka.vasenHyokkaaja && !player.LW())
                {
                    vaaraPaikka = true;
                }
                else if (Pelipaikka == Paikka.keskushyokkaaja && !player.C())
                {
                    vaaraPaikka = true;
                }
                else if (Pelipaikka == Paikka.oikeaHyokkaaja && !player.RW())
                {
                    vaaraPaikka = true;
                }
                else if (Pelipaikka == Paikka.vasenPakki || Pelipaikka == Paikka.oikeaPakki)
                {
                    // Either defence flag is accepted for either defence slot. A player is marked
                    // only when he has neither LD nor RD.
                    if (!player.LD() && !player.RD())
                    {
                        vaaraPaikka = true;
                    }
                }

                if (vaaraPaikka)
                {
                    // These colours replace the info colours set from Pelivarit above, so a
                    // misplaced player stands out in KysInfo.
                    KysInfo.ForeColor = pelivarit.VaaranPaikanTekstiVari();
                    KysInfo.BackColor = pelivarit.VaaranPaikanTaustaVari();
                }
            }
            else
            {
                // For an empty or null selection all three boxes are cleared. KysInfo still keeps
                // the colours and font set above.
                KysLisa.Text = "";
                KysLisa2.Text = "";
                KysInfo.Text = "";
            }
        }
    }
}
