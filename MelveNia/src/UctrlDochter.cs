/*
 * Shows one band of a table of subsidiaries in a consolidation, chosen by the type given to the
 * constructor: a header, a data row with name, percentage, two rates and a checkbox, or a footer
 * with an add button. Row values are read and written through decimal and bool properties that
 * format and parse the text boxes. The delete, up and down buttons change
 * Hoofdscherm.Consolidatie.Dochters and the container panel pnlDochters together, keeping the
 * panel's child order equal to the list order. Hoofdscherm, pnlDochters and Handelsnaam must be
 * set before those buttons are used.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Reflection;
using BelvaRix;
using DalviVan;
using System.Drawing;
using ValbeVel;
using MelveVik;

namespace MelveNia
{
    public partial class UctrlDochter : UserControl
    {
        private uctrlType uctrltype;
        public uctrlType UctrlType { get { return uctrltype; } set { uctrltype = value; } }

        /// <summary>
        /// Identifies this row's entry in Dochters: the buttons take the first entry whose key has
        /// this Handelsnaam, so names need to be unique there.
        /// </summary>
        private string handelsnaam;
        public string Handelsnaam { get { return handelsnaam; } set { handelsnaam = value; } }

        public string Naam
        {
            get { return lblNaam.Text; }
            set { lblNaam.Text = value;
            // Centres the label vertically in the row. With a row height of 40 and a preferred
            // height of 14: (40 - 14 - 4) / 2 + 2 = 13, which is the designer's position.
            lblNaam.Location = new Point(lblNaam.Location.X, ((pnlRij.Height - lblNaam.PreferredHeight-4)/2)+2);
            }
        }

        public decimal Percentage
        {
            // Parsed with the current culture, so empty or non-numeric text throws a
            // FormatException.
            get { return Decimal.Parse(txtPercentage.Text); }
            // Shows at least two and at most fifteen decimals: 5 becomes "5.00" and 12.345 stays
            // "12.345".
            set { txtPercentage.Text = value.ToString("0.00#############"); }
        }

        public decimal Balanskoers
        {
            get { return Decimal.Parse(txtBalanskoers.Text); }
            // Shows at least six decimals, so 1.2 becomes "1.200000".
            set { txtBalanskoers.Text = value.ToString("0.000000#########"); }
        }

        public decimal Resultaatkoers
        {
            get { return Decimal.Parse(txtResultaatkoers.Text); }
            set { txtResultaatkoers.Text = value.ToString("0.000000#########"); }
        }

        public bool Omschrijving
        {
            get { return chkOmschrijving.Checked; }
            set { chkOmschrijving.Checked = value; }
        }

        public bool Consolidatie
        {
            // Only true changes the colour. False leaves the current colour as it is.
            set { if (value) { this.lblNaam.ForeColor = System.Drawing.Color.Blue; } }
        }

        private Panel pnldochters;
        public Panel pnlDochters { get { return pnldochters; } set { pnldochters = value; } }

        public bool Verwijderd
        {
            // Red overrides the blue set by Consolidatie when both are set to true.
            set { if (value) { this.lblNaam.ForeColor = System.Drawing.Color.Red; } }
        }

        /// <summary>
        /// Its parity decides the alternating row shading in the constructor.
        /// </summary>
        int RegelNr;

        private Lanlerix hoofdscherm;
        public Lanlerix Hoofdscherm
        {
            get { return hoofdscherm; }
            set { hoofdscherm = value; }
        }


        private Dictionary<Label, Control> KoppelLabelsAanControls()
        {
            Dictionary<Label, Control> Labelcontroldictionary = new Dictionary<Label, Control>();
            return Labelcontroldictionary;
        }


        private void Verwijderen_Click(object sender, EventArgs e)
        {
            // The entry is removed from Dochters only if a matching Handelsnaam is found. The row
            // control is removed from the panel in either case.
            Klantrelatie KR = Hoofdscherm.Consolidatie.Dochters.FirstOrDefault(x => x.Key.Handelsnaam == Handelsnaam).Key;
            if (KR != null)
            {
                Hoofdscherm.Consolidatie.Dochters.Remove(KR);
            }

            // The row is removed from the panel, so the panel's children keep matching the
            // order of Dochters.
            int i = pnldochters.Controls.GetChildIndex(this);

            pnldochters.Controls.RemoveAt(i);
        }

        public UctrlDochter()
        {
            InitializeComponent();
        }

        public UctrlDochter(uctrlType uctrlType, int regelNr)
        {
            InitializeComponent();

            // The header gets rounded corners from the first two values and the footer from the
            // last two, so the three bands together form one rounded table.
            pnlKop.BorderRadius = string.Format("{0};{1};{2};{3}", PCSchermLayout.CornerRadiusPanel, PCSchermLayout.CornerRadiusPanel, 0, 0);
            pnlRij.BorderRadius = string.Format("{0};{1};{2};{3}", 0, 0, 0, 0);
            pnlVoet.BorderRadius = string.Format("{0};{1};{2};{3}", 0, 0, PCSchermLayout.CornerRadiusPanel, PCSchermLayout.CornerRadiusPanel);
            
            PCSchermLayout.TekenVelden(pnlKop);
            PCSchermLayout.TekenVelden(pnlRij);
            PCSchermLayout.TekenVelden(pnlVoet);
            
            //De volgende regels maken het mogelijk dat de achtergrond transparant kan zijn.
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.DoubleBuffer, true);
            SetStyle(ControlStyles.ResizeRedraw, true);
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            
            Dictionary<Label, PictureBox> dicKnoppen = new Dictionary<Label, PictureBox>();
            dicKnoppen.Add(lblToevoegen, pctbToevoegen);
            PCSchermLayout.SchermInitialisatie(null, dicKnoppen, true);

            PCSchermLayout.ToonPlaatjeInPicturebox(this.GetType().Assembly, pctbToevoegen, Plaatjes.OverLijn.ToString(), false, PCSchermLayout.GEEN_SCHALINGWAARDE);

            RegelNr = regelNr;
            UctrlType = uctrlType;

            this.pctbVerwijderen.Image = PCSchermLayout.OpvragenPlaatje(Plaatjes.weg);
            this.pctbUp.Image = PCSchermLayout.OpvragenPlaatje(Plaatjes.Arrow_Up);
            this.pctbDown.Image = PCSchermLayout.OpvragenPlaatje(Plaatjes.Arrow_Down);

            PCSchermLayout.ZetTeksten(this);

            // Only the panel for the given type is visible.
            pnlKop.Visible = uctrlType == uctrlType.Kop;
            pnlRij.Visible = uctrlType == uctrlType.Rij;
            pnlVoet.Visible = uctrlType == uctrlType.Voet;

            pnlKop.BackColor = PCSchermLayout.kleur_tabelkop_achtergrond;
            if (uctrlType == uctrlType.Rij)
            {
                // The visible row or footer panel is moved to the header's position at the top, so
                // every type is drawn in the same 40-pixel band.
                pnlRij.Location = new Point(pnlKop.Location.X, pnlKop.Location.Y);
                if (RegelNr %2 != 0)
                {
                    pnlRij.BackColor = PCSchermLayout.kleur_tabelrijomenom;   
                }
            }
            if (uctrlType == uctrlType.Voet)
            {
                pnlVoet.Location = new Point(pnlKop.Location.X,
                                             pnlKop.Location.Y);
            }

            // Cuts the control down to the height of the first band, which hides the space the
            // designer reserved for the other two panels.
            this.Height = this.pnlKop.Bottom;
        }

        private void pctbToevoegen_Click(object sender, EventArgs e)
        {
            // The flag and the return information are set before OpenSubscherm, so they are in
            // place when the customer relations screen opens.
            DataUtilities.KlantrelatiesConsolidatie = true;
            Hoofdscherm.VorigeMenuKnop = "4";
                    Hoofdscherm.IdVorigSubscherm = Lanlerix.MdiSubSchermen.FrmInlezenConsolidatie;
                    Hoofdscherm.OpenSubscherm(Lanlerix.MdiSubSchermen.FrmKlantrelaties, true);

        }

        private void pctbUp_Click(object sender, EventArgs e)
        {
            if (Hoofdscherm.Consolidatie.Dochters.Count <= 1)
            {
                return;
            }

            Klantrelatie KR = Hoofdscherm.Consolidatie.Dochters.FirstOrDefault(x => x.Key.Handelsnaam == Handelsnaam).Key;

            // The list index is also used as the child index in pnlDochters, so the two orders
            // must match.
            int i = Hoofdscherm.Consolidatie.Dochters.Keys.IndexOf(KR);

            //Is dit de eerste in de rij dan kan je niet nog hoger
            if (i == 0)
            {
                return;
            }

            KeyValueComb<Klantrelatie, decimal> TempKV = Hoofdscherm.Consolidatie.Dochters[i];
            KeyValueComb<Klantrelatie, decimal> TempKVVoor = Hoofdscherm.Consolidatie.Dochters[i - 1];

            Hoofdscherm.Consolidatie.Dochters[i] = TempKVVoor;
            Hoofdscherm.Consolidatie.Dochters[i - 1] = TempKV;

            // The neighbour's row is read before this row is moved, because afterwards index i - 1
            // holds this control. Example: with [A, B, C] and B at i = 1, the list becomes [B, A,
            // C], B's row moves to index 0 and A's row moves to index 1.
            UctrlDochter UctrlDochtertemp = pnlDochters.Controls[i - 1] as UctrlDochter;

            pnlDochters.Controls.SetChildIndex(this, i - 1);
            pnlDochters.Controls.SetChildIndex(UctrlDochtertemp, i);
        }

        private void pctbDown_Click(object sender, EventArgs e)
        {
            if (Hoofdscherm.Consolidatie.Dochters.Count <= 1)
            {
                return;
            }

            Klantrelatie KR = Hoofdscherm.Consolidatie.Dochters.FirstOrDefault(x => x.Key.Handelsnaam == Handelsnaam).Key;

            int i = Hoofdscherm.Consolidatie.Dochters.Keys.IndexOf(KR);

            //Is dit de laatste in de rij dan kan je niet nog lager
            if (i == Hoofdscherm.Consolidatie.Dochters.Count -1)
            {
                return;
            }

            KeyValueComb<Klantrelatie, decimal> TempKV = Hoofdscherm.Consolidatie.Dochters[i];
            KeyValueComb<Klantrelatie, decimal> TempKVAchter = Hoofdscherm.Consolidatie.Dochters[i + 1];

            Hoofdscherm.Consolidatie.Dochters[i] = TempKVAchter;
            Hoofdscherm.Consolidatie.Dochters[i + 1] = TempKV;

            // Read before the move for the same reason as in pctbUp_Click: afterwards index i + 1
            // holds this control.
            UctrlDochter UctrlDochtertemp = pnldochters.Controls[i + 1] as UctrlDochter;

            pnlDochters.Controls.SetChildIndex(this, i + 1);
            pnlDochters.Controls.SetChildIndex(UctrlDochtertemp, i);
        }
    }
}
