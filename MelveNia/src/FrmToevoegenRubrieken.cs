/*
 * Dialog that asks for a rubric name, a debet-or-credit choice and a count, and gives them to the
 * caller through read-only properties after it closes. The constructor sets up the designer
 * controls, the icon, the paint styles and the picture-box buttons, then calls InitialiseerScherm
 * for the localized texts, the two combo items and the defaults. The debet and credit descriptions
 * are fetched in InitialiseerScherm and shared by the combo items and IsDebet. Opslaan_Click
 * checks the count before closing with OK.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using Noogen.Validation;

using ValbeVel;
using ZenriMex;
using MelveVik;
using BelvaRix;

namespace MelveNia
{
    public partial class FrmToevoegenRubrieken : Form
    {
        /// <summary>
        /// Localized debet text. It stays empty until InitialiseerScherm runs, and IsDebet compares
        /// the combo text against it.
        /// </summary>
        private string debetomschrijving = "";
        private string creditomschrijving = "";

        public string NaamFormulier
        {
            get { return this.GetType().Name; }
        }
        public string Rubrieknaam
        {
            get { return txtRubrieknaam.Text; }
        }
        public bool IsDebet
        {
            // True only when the selected text equals the debet description, so the credit text or
            // any other text gives false.
            get { return cmbDebetCredit.Text == debetomschrijving; }
            set
            {
                // Selection works by text, so it picks whichever combo item matches the chosen
                // description.
                cmbDebetCredit.Text = value ? debetomschrijving : creditomschrijving;
            }
        }

        public int Aantal
        {
            get
            {
                int returnWaarde = 0;
                // Empty or unparsable text leaves 0, so "abc" gives an Aantal of 0.
                int.TryParse(txtAantal.Text, out returnWaarde);
                return returnWaarde;
            }
        }

        /// <summary>
        /// Only the name label and text box are paired. The pairs go to ZetTeksten together with
        /// the validation provider.
        /// </summary>
        private Dictionary<Label, Control> KoppelLabelsAanControls()
        {
            return new Dictionary<Label, Control>()
            {
                { lblRubrieknaam, txtRubrieknaam },
            };
        }
        private void InitialiseerScherm()
        {
            PCSchermLayout.ZetTeksten(this, validationProvider, KoppelLabelsAanControls());
            // Both descriptions are read before the items are added and before the default
            // selection, because that selection matches by this text.
            debetomschrijving = Taalmodule.GetInstance().ControlTekst(this.NaamFormulier, "DEBET", "");
            creditomschrijving = Taalmodule.GetInstance().ControlTekst(this.NaamFormulier, "CREDIT", "");
            cmbDebetCredit.Items.Add(debetomschrijving);
            cmbDebetCredit.Items.Add(creditomschrijving);

            // Het rubriek krijgt een example naam mee
            txtRubrieknaam.Text = Taalmodule.GetInstance().ControlTekst(this.NaamFormulier,"NIEUW","");
            // Debet is the default choice and 1 the default count, which lies inside the range
            // Opslaan_Click accepts.
            cmbDebetCredit.Text = debetomschrijving;
            txtAantal.Text = "1";
            txtRubrieknaam.Focus();
        }

        #region GUI Events
        public FrmToevoegenRubrieken()
        {
            InitializeComponent();

            #region Setting the icon
            if (ConfigMgr.CynetoVersie)
                Icon = ZenriMex.GlobalResources.Cyneto;
            else
                Icon = ZenriMex.GlobalResources.basisicon14;
            #endregion

            #region Make label and picturebox reactive
            this.SetStyle( ControlStyles.UserPaint, true );
            this.SetStyle( ControlStyles.AllPaintingInWmPaint, true );
            this.SetStyle( ControlStyles.DoubleBuffer, true );
            this.SetStyle( ControlStyles.ResizeRedraw, true );
            this.SetStyle( ControlStyles.SupportsTransparentBackColor, true );
            #endregion

            #region Schermplaatjes
            // Each button label is paired with its picture box, and the pairs are handed to
            // SchermInitialisatie together.
            Dictionary<Label, PictureBox> hddLblpctb = new Dictionary<Label, PictureBox>();
            hddLblpctb.Add( lblOpslaan, pctbOpslaan );
            hddLblpctb.Add( lblAnnuleren, pctbAnnuleren );
            PCSchermLayout.SchermInitialisatie( this, hddLblpctb, true );

            PCSchermLayout.ToonPlaatjeInPicturebox( this.GetType().Assembly, pctbOpslaan, Plaatjes.mmagnifier_zoom_in.ToString(), false, -1 );
            PCSchermLayout.ToonPlaatjeInPicturebox( this.GetType().Assembly, pctbAnnuleren, Plaatjes.mmagnifier_zoom_in.ToString(), false, -1 );
            PCSchermLayout.TekenVelden(this);
            #endregion
            // Runs after InitializeComponent, so the controls it fills and focuses already exist.
            this.InitialiseerScherm();
        }

        // Dit event wordt uitgevoerd na het klikken op de knop 'opslaan'
        private void Opslaan_Click( object sender, EventArgs e )
        {
            int aantal = 0;
            int.TryParse( txtAantal.Text, out aantal );
            // Counts of 0, which is also what empty or unparsable text gives, and counts above 20
            // show the localized error and keep the dialog open. For example, 25 is refused and 5
            // closes the dialog with OK.
            if ( aantal == 0 || aantal > 20 )
            {
                string melding = Taalmodule.GetInstance().Foutmelding( NaamFormulier, "WaardeFoutief" );
                MessageBox.Show( melding, "", MessageBoxButtons.OK, MessageBoxIcon.Error );
                return;
            }
            this.Close();
            this.DialogResult = DialogResult.OK;
        }
        private void Annuleren_Click( object sender, EventArgs e )
        {
            // The caller can tell from DialogResult Cancel that the entered values are not meant
            // to be used.
            this.Close();
            this.DialogResult = DialogResult.Cancel;
        }
        #endregion

    }
}
