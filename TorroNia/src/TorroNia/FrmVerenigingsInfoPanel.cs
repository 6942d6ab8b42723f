/*
 * Shows a client's trade name, address, postcode with place, country and province in a borderless
 * panel, or blank labels when no client is given.
 */
using System;
using System.Windows.Forms;
using Noogen.Validation;
using ValbeVel;
using MelveVik;

namespace TorroNia
{
    public partial class FrmVerenigingsInfoPanel : Form
    {
        public FrmVerenigingsInfoPanel(Klantrelatie klant)
        {
            InitializeComponent();
            // Turns on double-buffered user painting that redraws on resize and allows transparent
            // back colours.
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor, true);
            if (klant != null)
            {
                lblNaamVereniging.Text = klant.Handelsnaam;
                lblAdres.Text = klant.Adres;
                lblPCPlaats.Text = String.Format("{0} {1}", klant.Postcode, klant.Woonplaats);
                lblRegel4.Text = klant.Land;
                lblRegel5.Text = klant.Provincie;
            }
            else
            {
                // A null client blanks all five labels, so the designer's "label1" placeholder
                // never shows.
                lblNaamVereniging.Text = lblAdres.Text = lblPCPlaats.Text = lblRegel4.Text = lblRegel5.Text = String.Empty;
            }

            MelveVik.PCSchermLayout.ZetTeksten(this, null, null);
        }
    }
}
