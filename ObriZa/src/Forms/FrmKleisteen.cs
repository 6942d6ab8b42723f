using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Noogen.Validation;
using MelveVik;

namespace ObriZa.Forms
{
    public partial class FrmKleisteen : BaseFormDatabase
    {
        /// <summary>
        /// Door deze toe te voegen wordt op alle settings-formulieren het logo Lanlerix afgebeeld en kan
        /// men credits bekijken. Is versieonafhankelijk doordat ook NaamFormulier met GetType().Name is ingegeven.
        /// </summary>
        public string NaamFormulier
        {
            get { return this.GetType().Name; }
        }

        /// <summary>
        /// Gebruikersnaam
        /// </summary>
        public string Gebruikersnaam
        {
            // Reads the text box directly, so the value is whatever is typed now, not a saved
            // copy.
            get { return txtGebruikersnaam.Text; }
            set { txtGebruikersnaam.Text = value; }
        }

        /// <summary>
        /// Wachtwoord
        /// </summary>
        public string Wachtwoord
        {
            get { return txtWachtwoord.Text; }
            set { txtWachtwoord.Text = value; }
        }

        /// <summary>
        /// Pairs each caption label with its input box; the pairs go to PCSchermLayout.ZetTeksten
        /// in the constructor.
        /// </summary>
        private Dictionary<Label, Control> KoppelLabelsAanControls()
        {
            var labelsControls = new Dictionary<Label, Control>
            {
                { lblGebruikersnaam, txtGebruikersnaam },
                { lblWachtwoord, txtWachtwoord },
            };
            return labelsControls;
        }

        private void VulVeldenVoor()
        {
        }

        public FrmKleisteen()
        {
            InitializeComponent();

            // Laat alle custom painting afhandelen door de control zelf, gebruik van double buffering
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.DoubleBuffer, true);
            this.SetStyle(ControlStyles.ResizeRedraw, true);
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            // Runs after InitializeComponent, because the picture box and labels must exist before
            // the image and texts are set.
            PCSchermLayout.ToonPlaatjeInPicturebox(GetType().Assembly, pctbRefreshConnection, "Symbol_Refresh");
            PCSchermLayout.ZetTeksten(this, null, KoppelLabelsAanControls());

            VulVeldenVoor();
        }

        /// <summary>
        /// The refresh image acts as the apply button: it reports the typed credentials as a
        /// changed setting.
        /// </summary>
        private void pctbRefreshConnection_Click(object sender, EventArgs e)
        {
            SettingChanged();
        }
    }
}
