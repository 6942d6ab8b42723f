/*
 * Shows a start window filled by a logo picture, with a text label centred near the bottom. The
 * logo is loaded once into a field, from a JPG beside the configured path or else by decoding the
 * PSD file itself, and reused on each resize, where the label is re-centred and the picture
 * resized again. If neither file exists an error box is shown and the picture stays empty.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using ValbeVel;
using ZenriMex;

namespace TalleTec
{
    /// <summary>
    /// Startscherm met logo van de vereniging of de defaultafbeelding
    /// </summary>
    public partial class FrmStart : System.Windows.Forms.Form
    {
        #region Constanten

        private const Double SCHALING = 0.9;

        #endregion

        #region Private member-variabelen
        /// <summary>
        /// Cached logo; while it is null each ToonLogo call looks for the files again.
        /// </summary>
        private Image logo = null;
        #endregion

        #region Eigenschappen

        /// <summary>
        /// Naam van het formulier. Gevuld met bijvoorbeeld "frmStart".
        /// </summary>
        public string NaamFormulier
        {
            get { return this.GetType().Name; }
        }
        #endregion

        #region Private methodes
        /// <summary>
        /// Koppelt labels aan de bijbehorende controls.
        /// </summary>
        private Dictionary<Label, Control> KoppelLabelsAanControls()
        {
            Dictionary<Label, Control> linkControlsAanWerkelijkeControl = new Dictionary<Label, Control> { };

            return linkControlsAanWerkelijkeControl;
        }

        /// <summary>
        /// Toont het logo onderaan het scherm.
        /// </summary>
        private void ToonLogo()
        {
            if (this.logo == null)
            {
                SimplePsd.CPSD psd = new SimplePsd.CPSD();
                string pathLogo = ConfigMgr.VerenigingsVersie ? DirectoryMgr.VolledigPadLogoVerenigingStartscherm() : DirectoryMgr.VolledigPadLogoStartscherm();
                // Plain string replace over the whole path, e.g. "logo.psd" becomes "logo.jpg"; a
                // JPG there is preferred over decoding the PSD.
                string psdNaarJpg = pathLogo.Replace("psd", "jpg");
                if (System.IO.File.Exists(psdNaarJpg))
                {
                    // Image.FromFile keeps the file locked as long as the image lives.
                    logo = System.Drawing.Image.FromFile(psdNaarJpg);
                }
                else
                {
                    if (System.IO.File.Exists(pathLogo))
                    {
                        psd.Load(pathLogo);
                        logo = Image.FromHbitmap(psd.GetHBitmap());
                        psd = null; // release resources
                        GC.Collect();
                        GC.WaitForPendingFinalizers();
                    }
                    else
                    {
                        // The "@@" marker is replaced by the path looked for; returning early
                        // leaves logo null, so each later resize shows this message again.
                        string bericht = Taalmodule.Tekst("GeenLogo");
                        bericht = bericht.Replace("@@", pathLogo);
                        MessageBox.Show(bericht, string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, 0);
                        return;
                    }
                }
            }

            pctbLogo.Image = logo;
            PCSchermLayout.PasAfmetingenAfbeeldingAan(this.pctbLogo, true, -1);
        }
        #endregion

        #region Constructie
        /// <summary>
        /// Constructor.
        /// </summary>
        public FrmStart()
        {
            // InitializeComponent must run before ToonLogo, which fills pctbLogo.
            InitializeComponent();
            this.Icon = GlobalResources.basisicon14;
            this.ToonLogo();
            this.lblTekst.BackColor = Color.Transparent;
        }
        #endregion

        #region Events van scherm en besturingselementen
        private void FrmStart_Resize(object sender, EventArgs e)
        {
            using (Graphics g = this.lblTekst.CreateGraphics())
            {
                SizeF lblTekstBreedte = g.MeasureString(this.lblTekst.Text, this.lblTekst.Font);
                // Centres on the outer form width, rounding half to even: a 909-pixel form and
                // 200-pixel text give 354.5, stored as 354.
                this.lblTekst.Left = Convert.ToInt32((1 * this.Width - 1 * lblTekstBreedte.Width) / 2);
            }
            ToonLogo();
        }
        #endregion

        /// <summary>
        /// Initialiseert het scherm.
        /// </summary>
        public void InitialiseerScherm()
        {
            // Not called from the constructor; the texts are applied only when a caller runs this.
            PCSchermLayout.ZetTeksten(this, this.validationProvider, this.KoppelLabelsAanControls());
        }
    }
}
