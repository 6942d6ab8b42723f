/*
 * Start-up form that fills a docked picture box with a logo and centres a bottom label
 * horizontally whenever the form is resized. The logo is loaded once into a cached field,
 * preferring a JPEG beside the configured PSD path and falling back to decoding the PSD itself.
 * Every resize reapplies the cached image and rescales it. It also implements the form interface
 * used by the main screen, handing text setup to the shared layout helper.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using Noogen.Validation;
using SimplePsd;
using ValbeVel;
using MelveVik;
using BelvaRix;

namespace MelveNia
{
    public class FrmStart : Form, IFrmLanlerix
    {
        private const double SCHALING = 0.9;
        /// <summary>
        /// Cached logo; it stays null when neither file exists, so each later ToonLogo call looks
        /// for the files again and shows the error again.
        /// </summary>
        private Image logo;

        private IContainer components;
        private Label lblTekst;
        private ValidationProvider validationProvider;
        private PictureBox pctbLogo;

        /// <summary>
        /// Runtime type name, used as the key when looking up this form's localized messages.
        /// </summary>
        public string NaamFormulier
        {
            get { return GetType().Name; }
        }

        public Lanlerix Hoofdscherm
        {
            // Null when the form has no parent form or the parent is not a Lanlerix.
            get { return ParentForm as Lanlerix; }
        }

        private Dictionary<Label, Control> KoppelLabelsAanControls()
        {
            // Returns a new, empty dictionary, so ZetTeksten receives no label-to-control pairs
            // from this form.
            Dictionary<Label, Control> koppeling = new Dictionary<Label, Control>();
            return koppeling;
        }

        private void ToonLogo()
        {
            if (logo == null)
            {
                CPSD psd = new CPSD();
                string bestand = ConfigMgr.VerenigingsVersie ? DirectoryMgr.VolledigPadLogoVerenigingStartscherm() : DirectoryMgr.VolledigPadLogoStartscherm();

                // Replaces every "psd" in the path with "jpg", so logo.psd becomes logo.jpg; a
                // JPEG found there is used instead of the PSD.
                string bestandJpeg = bestand.Replace("psd", "jpg");
                if (File.Exists(bestandJpeg))
                {
                    logo = Image.FromFile(bestandJpeg);
                }
                else
                {
                    if (!File.Exists(bestand))
                    {
                        string tekst2 = Taalmodule.GetInstance().Foutmelding(NaamFormulier, "GeenLogo");
                        // The "@@" placeholder in the message template is replaced by the missing
                        // PSD path.
                        tekst2 = tekst2.Replace("@@", bestand);
                        MessageBox.Show(tekst2,
                            string.Empty,
                            MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                        // Returns before touching the picture box, so it keeps whatever image it
                        // already had.
                        return;
                    }

                    psd.Load(bestand);
                    // The PSD is turned into a drawable Image through a GDI bitmap handle.
                    logo = Image.FromHbitmap(psd.GetHBitmap());
                }
            }
            pctbLogo.Image = logo;

            // Runs on every call, including calls that reuse the cached image, so the picture is
            // refitted to the current size.
            PCSchermLayout.PasAfmetingenAfbeeldingAan(pctbLogo, true, -1);
        }


        private void FrmStart_Resize(object sender, EventArgs e)
        {
            Graphics gr = lblTekst.CreateGraphics();
            SizeF tekstAfmeting = gr.MeasureString(lblTekst.Text, lblTekst.Font);

            // Centres the label: with Width 893 and a measured text width of 200, (893 - 200) / 2
            // = 346.5, which Convert.ToInt32 rounds to the even value 346.
            lblTekst.Left = Convert.ToInt32((1.0 * Width - 1.0 * tekstAfmeting.Width) / 2);
            ToonLogo();
        }

        public FrmStart()
        {
            InitializeComponent();

            // Must follow InitializeComponent, because ToonLogo writes to pctbLogo, which is
            // created there.
            ToonLogo();

            lblTekst.BackColor = Color.Transparent;
        }

        #region IFrmLanlerix Members

        public void InitialiseerScherm()
        {
            PCSchermLayout.ZetTeksten(this, validationProvider, KoppelLabelsAanControls());
        }

        public bool ControleScherm()
        {
            // Always passes; this form has nothing to validate.
            return true;
        }

        #endregion

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmStart));
            this.lblTekst = new System.Windows.Forms.Label();
            this.validationProvider = new Noogen.Validation.ValidationProvider(this.components);
            this.pctbLogo = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pctbLogo)).BeginInit();
            this.SuspendLayout();
            // 
            // lblTekst
            // 
            this.lblTekst.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTekst.AutoSize = true;
            this.lblTekst.Font = new System.Drawing.Font("Arial Black", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTekst.ForeColor = System.Drawing.SystemColors.AppWorkspace;
            this.lblTekst.Location = new System.Drawing.Point(224, 323);
            this.lblTekst.Name = "lblTekst";
            this.lblTekst.Size = new System.Drawing.Size(0, 23);
            this.lblTekst.TabIndex = 0;
            // 
            // validationProvider
            // 
            this.validationProvider.Icon = ((System.Drawing.Icon)(resources.GetObject("validationProvider.Icon")));
            // 
            // pctbLogo
            // 
            this.pctbLogo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pctbLogo.Location = new System.Drawing.Point(0, 0);
            this.pctbLogo.Name = "pctbLogo";
            this.pctbLogo.Size = new System.Drawing.Size(893, 405);
            this.pctbLogo.TabIndex = 1;
            this.pctbLogo.TabStop = false;
            // 
            // FrmStart
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(893, 405);
            this.Controls.Add(this.lblTekst);
            this.Controls.Add(this.pctbLogo);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmStart";
            this.Text = "Logo";
            this.Resize += new System.EventHandler(this.FrmStart_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.pctbLogo)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
