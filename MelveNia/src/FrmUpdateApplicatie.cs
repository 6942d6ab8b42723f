/*
 * Shows a yes/no dialog with one of two explanatory texts and hands DialogResult.Yes or No back to
 * the caller. The constructor sets the icon, pairs each label with its picture box, loads the
 * button images and then fills in the texts through InitialiseerScherm. The Ja and Nee picture
 * boxes act as buttons. Their click handlers set the formAfsluiten flag, which
 * FrmActivatie_FormClosing reads to allow or cancel the close.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace MelveNia
{
	public partial class FrmUpdateApplicatie : Form
	{
        #region Properties

        public string NaamFormulier
        {
            get
            {
                return this.GetType().Name;
            }
        }

        /// <summary>
        /// Both text boxes share the same location and size, so the setter shows exactly one of
        /// them: true shows the new-MSI text and false shows the updates text. The getter reports
        /// only the MSI box's visibility.
        /// </summary>
        public bool TekstNieuweVersieMSITonen
        {
            set
            {
                this.txtUitlegNieuweMsi.Visible = value;
                this.txtUitlegUpdates.Visible = !value;
            }
            get
            {
                return this.txtUitlegNieuweMsi.Visible;
            }
        }

        #endregion

        #region Constructor
        public FrmUpdateApplicatie()
		{
            InitializeComponent();

            if (BelvaRix.ConfigMgr.CynetoVersie)
            {
                this.Icon = ZenriMex.GlobalResources.Cyneto;
            }
            else
            {
                this.Icon = ZenriMex.GlobalResources.basisicon14;
            }

            // Each label is paired with its picture box, and SchermInitialisatie receives the
            // pairs together.
            Dictionary<Label, PictureBox> dicLabelKnop = new Dictionary<Label, PictureBox>();
            dicLabelKnop.Add(this.lblJa, this.pctbJa);
            dicLabelKnop.Add(this.lblNee, this.pctbNee);
            MelveVik.PCSchermLayout.SchermInitialisatie(this, dicLabelKnop, true);

            // Button images are looked up in the assembly that holds GlobalResources.
            System.Reflection.Assembly assem = typeof(ZenriMex.GlobalResources).Assembly;
            MelveVik.PCSchermLayout.ToonPlaatjeInPicturebox(
                assem,
                this.pctbJa,
                MelveVik.Plaatjes.Button_Ja.ToString(),
                false,
                -1d);
            MelveVik.PCSchermLayout.ToonPlaatjeInPicturebox(
                assem,
                this.pctbNee,
                MelveVik.Plaatjes.Button_Ja.ToString(),
                false,
                -1d);

            InitialiseerScherm();
		}
		#endregion

        #region Form functies
        /// <summary>
        /// Met deze teksten overschrijf je de defaulttekst van dit formulier
        /// </summary>
        protected void InitialiseerScherm()
        {
            // rest van teksten worden hier gezet
            MelveVik.PCSchermLayout.ZetTeksten(this, this.validationProvider, this.KoppelLabelsAanControls());

            // Giving the read-only boxes the form's colours makes them read as plain text. Moving
            // SelectionStart to the end keeps the text from showing as selected.
            this.txtUitlegNieuweMsi.BackColor = this.BackColor;
            this.txtUitlegNieuweMsi.ForeColor = this.ForeColor;
            this.txtUitlegNieuweMsi.SelectionStart = this.txtUitlegNieuweMsi.Text.Length;

            this.txtUitlegUpdates.BackColor = this.BackColor;
            this.txtUitlegUpdates.ForeColor = this.ForeColor;
            this.txtUitlegUpdates.SelectionStart = this.txtUitlegUpdates.Text.Length;

            this.pctbJa.Focus();
        }

        /// <summary>
        /// Links tussen labels en controls
        /// </summary>
        Dictionary<Label, Control> KoppelLabelsAanControls()
        {
            // Returned empty, so ZetTeksten gets no label-to-control links for this form.
            Dictionary<Label, Control> dicControlLabel = new Dictionary<Label, Control>();
            return dicControlLabel;
        }

        /// <summary>
        /// FormClosing reads this flag, and false cancels one close attempt.
        /// </summary>
        bool formAfsluiten = true;

        private void FrmActivatie_FormClosing(object sender, FormClosingEventArgs e)
        {
            // After a failed validation in Ja_Click, the next close, such as the title-bar button,
            // is cancelled once. The reset below lets the attempt after that through.
            e.Cancel = !this.formAfsluiten;

            // veiligheidsrotonde: zo kun je niet permanent in het formulier blijven
            this.formAfsluiten = true;
        }

        private void Nee_Click(object sender, EventArgs e)
        {
            this.formAfsluiten = true;
            this.DialogResult = System.Windows.Forms.DialogResult.No;
            this.Close();
        }

        private void Ja_Click(object sender, EventArgs e)
        {
            // If validation fails, the form stays open and no DialogResult is set.
            this.formAfsluiten = MelveVik.PCSchermLayout.ValideerControls(this.validationProvider);
            if (this.formAfsluiten)
            {
                this.DialogResult = System.Windows.Forms.DialogResult.Yes;
                this.Close();
            }
        }
        #endregion
	}

}
