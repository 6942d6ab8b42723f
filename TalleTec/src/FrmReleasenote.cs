/*
 * Shows release notes in a resizable rich text box with an OK picture-box button that closes the
 * window. A caller sets Releasenote and shows the form; the constructor pairs the OK label with
 * its picture box, loads the button image and applies texts before the window opens.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using ZenriMex;

namespace TalleTec
{
    public partial class FrmReleasenote : Form
    {
        #region Constructies
        public FrmReleasenote()
        {
            this.InitializeComponent();

            // Randen en knoppen
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.DoubleBuffer, true);
            this.SetStyle(ControlStyles.ResizeRedraw, true);
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);

            // Aanmelding linkcontrols (labels) aan picturebox
            Dictionary<Label, PictureBox> linkControlsAanPictureBox = new Dictionary<Label,PictureBox>();
            linkControlsAanPictureBox.Add(this.lblOK, this.pctbOK);

            PCSchermLayout.SchermInitialisatie(this, linkControlsAanPictureBox, true);
            PCSchermLayout.ToonPlaatjeInPicturebox(this.GetType().Assembly, this.pctbOK, Plaatjes.oranjebutton.ToString(), false);

            this.InitialiseerScherm();

            this.Icon = GlobalResources.basisicon14;
            this.CenterToScreen();
        }
        #endregion

        #region Eigenschappen

        /// <summary>
        /// Write-only: each set replaces the whole text of the box.
        /// </summary>
        public string Releasenote
        {
            set { this.txtReleasenote.Text = value; }
        }


        #endregion

        #region Private methodes
        /// <summary>
        /// Koppelt labels aan de bijbehorende controls.
        /// </summary>
        private Dictionary<Label, Control> KoppelLabelsAanControls()
        {
            // Always empty, so ZetTeksten gets no label-to-control pairs for this form.
            Dictionary<Label, Control> linkControlsAanWerkelijkeControl = new Dictionary<Label, Control> { };

            return linkControlsAanWerkelijkeControl;
        }

        /// <summary>
        /// Initialiseert het scherm.
        /// </summary>
        protected void InitialiseerScherm()
        {
            PCSchermLayout.ZetTeksten(this, this.validationProvider, this.KoppelLabelsAanControls());
        }
        #endregion

        #region Events van OK-picturebox en -label
        private void pctbOK_Click(object sender, EventArgs e)
        {
            // Closes without setting a DialogResult, so ShowDialog returns Cancel.
            this.Close();
        }
        #endregion

    }
}
