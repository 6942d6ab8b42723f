/*
 * Asks a yes/no question about an application update, showing one of two explanation boxes that
 * share the same place. The Ja and Nee picture boxes set DialogResult to Yes or No and close the
 * form; Ja validates first through the validation provider. The formAfsluiten flag links the click
 * handlers to FormClosing so a failed validation cancels the next close attempt.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace TalleTec
{
    /// <summary>
    /// Formulier FrmUpdateApplicatie.
    /// </summary>
    public partial class FrmUpdateApplicatie : Form
    {
        #region Private member-variabelen
        /// <summary>
        /// True lets the next close go ahead; FormClosing resets it to true after each attempt.
        /// </summary>
        private bool formAfsluiten = true;
        #endregion

        #region Eigenschappen
        /// <summary>
        /// Naam van het formulier. Gevuld met bijvoorbeeld "frmFormulier".
        /// </summary>
        public string NaamFormulier
        {
            get { return this.GetType().Name; }
        }

        /// <summary>
        /// Toont de tekst van de MSI met de nieuwe versie.
        /// </summary>
        public bool TekstNieuweVersieMSITonen
        {
            get { return this.txtUitlegNieuweMsi.Visible; }
            // The two boxes have the same location and size, so after a set exactly one of them is
            // visible.
            set 
            { 
                this.txtUitlegNieuweMsi.Visible = value;
                this.txtUitlegUpdates.Visible = !value;
            }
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
        /// Initialiseert het scherm.
        /// </summary>
        protected void InitialiseerScherm()
        {
            PCSchermLayout.ZetTeksten(this, this.validationProvider, this.KoppelLabelsAanControls());
            // The read-only boxes take the form's colours so they read as plain text on the form.
            this.txtUitlegNieuweMsi.BackColor = this.BackColor;
            this.txtUitlegNieuweMsi.ForeColor = this.ForeColor;
            this.txtUitlegNieuweMsi.SelectionStart = this.txtUitlegNieuweMsi.Text.Length;
            this.txtUitlegUpdates.BackColor = this.BackColor;
            this.txtUitlegUpdates.ForeColor = this.ForeColor;
            this.txtUitlegUpdates.SelectionStart = this.txtUitlegUpdates.Text.Length;
            this.pctbJa.Focus();
        }
        #endregion

        #region Events van formulier
        private void FrmActivatie_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Worked case: Ja with invalid input sets the flag to false, so one close through the
            // title bar is cancelled and the flag reset; a second attempt closes.
            e.Cancel = !this.formAfsluiten;
            this.formAfsluiten = true;
        }
        private void Nee_Click(object sender, EventArgs e)
        {
            this.formAfsluiten = true;
            this.DialogResult = DialogResult.No;
            this.Close();
        }
        private void Ja_Click(object sender, EventArgs e)
        {
            // On failed validation the form stays open and the flag stays false until the next
            // closing attempt.
            this.formAfsluiten = PCSchermLayout.ValideerControls(this.validationProvider);
            if (this.formAfsluiten)
            {
                this.DialogResult = DialogResult.Yes;
                this.Close();
            }
        }
        #endregion

        #region Constructies
        public FrmUpdateApplicatie()
        {
            InitializeComponent();

            // Both labels are paired with their picture boxes before SchermInitialisatie, and both
            // buttons get the same image.
            Dictionary<Label, PictureBox> linkControlsAanPictureBox = new Dictionary<Label, PictureBox>();
            linkControlsAanPictureBox.Add(this.lblJa, this.pctbJa);
            linkControlsAanPictureBox.Add(this.lblNee, this.pctbNee);
            PCSchermLayout.SchermInitialisatie(this, linkControlsAanPictureBox, true);
            PCSchermLayout.ToonPlaatjeInPicturebox(this.GetType().Assembly, this.pctbJa, Plaatjes.oranjebutton.ToString(), false);
            PCSchermLayout.ToonPlaatjeInPicturebox(this.GetType().Assembly, this.pctbNee, Plaatjes.oranjebutton.ToString(), false);
            this.InitialiseerScherm();
        }
        #endregion
    }
}
