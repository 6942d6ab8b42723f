/*
 * A dialog for copying one consolidatie under a new name. The constructor receives the source name
 * and shows it in a disabled, read-only box, so only the target name can be typed. Akkoord checks
 * that target name against DataUtilities.Consolidatielijst and, if it passes, hands both names to
 * DataUtilities.ConsolidatieKopie and closes the form. Annuleren closes it without calling
 * anything.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using Noogen.Validation;
using ValbeVel;

using ElteNix;
using MelveVik;

using System.Reflection;

namespace MelveNia
{
    public partial class FrmConsolidatieKopie : Form
    {
        /// <summary>
        /// The runtime type name, used as the form key when the error text is looked up in
        /// Taalmodule.
        /// </summary>
        public string NaamFormulier { get { return this.GetType().Name; } }

        private Dictionary<Label, Control> KoppelLabelsAanControls()
        {
            return new Dictionary<Label, Control> { 
                { lblNaarConsolidatie, txtNaarConsolidatie }
            };
        }

        private void InitialiseerScherm()
        {
            PCSchermLayout.ZetTeksten(this, validationProvider, KoppelLabelsAanControls());
        }

        private void Annuleren_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void pctbAkkoord_Click(object sender, EventArgs e)
        {
            // The target is rejected when it is empty or matches an existing ConsolidatieNaam
            // case-insensitively. For example, "Groep A" is refused if "groep a" already exists.
            if (String.IsNullOrEmpty(txtNaarConsolidatie.Text) || DataUtilities.Consolidatielijst.Any(x => x.ConsolidatieNaam.ToLower() == txtNaarConsolidatie.Text.ToLower()))
            {
                MessageBox.Show(Taalmodule.GetInstance().Foutmelding(NaamFormulier, "ConsolidatienaamNietCorrect"), String.Empty, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            DataUtilities.ConsolidatieKopie(txtVanConsolidatie.Text, txtNaarConsolidatie.Text);

            Close();
        }

        public FrmConsolidatieKopie(String vanconsolidatie)
        {
            InitializeComponent();

            // This must come after InitializeComponent, because the text box only exists once that
            // has run.
            txtVanConsolidatie.Text = vanconsolidatie;

            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.DoubleBuffer, true);
            SetStyle(ControlStyles.ResizeRedraw, true);
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);

            Dictionary<Label, PictureBox> buttons = new Dictionary<Label, PictureBox>();
            buttons.Add(lblAkkoord, pctbAkkoord);
            buttons.Add(lblAnnuleren, pctbAnnuleren);

            PCSchermLayout.SchermInitialisatie(this, buttons, true);

            PCSchermLayout.ToonPlaatjeInPicturebox(this.GetType().Assembly, pctbAkkoord, Plaatjes.UniversalButton.ToString(), false, PCSchermLayout.GEEN_SCHALINGWAARDE);
            PCSchermLayout.ToonPlaatjeInPicturebox(this.GetType().Assembly, pctbAnnuleren, Plaatjes.UniversalButton.ToString(), false, PCSchermLayout.GEEN_SCHALINGWAARDE);

            // This runs last, once the controls are built; the only pair in the label map is
            // lblNaarConsolidatie with txtNaarConsolidatie.
            InitialiseerScherm();
        }
    }
}
