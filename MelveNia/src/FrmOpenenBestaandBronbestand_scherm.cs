/*
 * Lets the user pick a customer and one of that customer's existing source files, read the file
 * in, and then move on to the next sub-screen of the hosting Lanlerix window. The constructor sets
 * up painting and button images, and InitialiseerScherm must run once the form has a Lanlerix
 * parent, because it fills the customer list from Hoofdscherm. Picking a customer fills
 * bronbestanden and cmbBestanden through ToonBeschikbareBestanden. Inlezen reads the chosen entry,
 * enables the Verder button and stores the customer on Hoofdscherm. Verder_Click then chooses the
 * next sub-screen from Hoofdscherm's state.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using ValbeVel;
using DalviVan;
using BelvaRix;
using MelveVik;
using Noogen.Validation;

namespace MelveNia
{
    public partial class FrmOpenenBestaandBronbestand : Form, IFrmLanlerix
    {
        /// <summary>
        /// The customers for this form; InitialiseerScherm binds its list straight to
        /// cmbKlantrelaties.DataSource without filling this field.
        /// </summary>
        KlantrelatieLijst klantrelaties;

        /// <summary>
        /// Files found for the selected customer, keyed by the same strings shown in cmbBestanden,
        /// so Inlezen can look up an entry by the combo's text.
        /// </summary>
        BronbestandPadLijst bronbestanden;

        #region implementatie IFrmLanlerix

        public string NaamFormulier
        {
            // The runtime type name is the key Taalmodule uses to find this form's error messages.
            get { return this.GetType().Name; }
        }

        public Lanlerix Hoofdscherm
        {
            // This is null when the form is not hosted inside an Lanlerix parent.
            get { return this.ParentForm as Lanlerix; }
        }

        /// <summary>
        /// Koppel aan de labels de bijbehorende controls.
        /// Deze worden gebruikt voor het bepalen van de labelkolom. 
        /// Op basis hiervan wordt de rechterkant van de controls uitgelijnd.
        /// </summary>
        /// <returns></returns>
        private Dictionary<Label, Control> KoppelLabelsAanControls()
        {
            return new Dictionary<Label, Control>
                {
                    {lblBestanden, cmbBestanden},
                    {lblKlantrelatie, cmbKlantrelaties}
                };
        }

        #endregion

        #region private events

        /// <summary>
        /// Toon beschikbare bestanden
        /// </summary>
        private void ToonBeschikbareBestanden()
        {
            cmbBestanden.Items.Clear();
            if(bronbestanden != null)
                bronbestanden.Clear();

            // With no customer selected, the file list stays empty and bronbestanden keeps its
            // cleared instance rather than going back to null.
            if (string.IsNullOrEmpty(cmbKlantrelaties.Text))
                return;

            bronbestanden = new BronbestandPadLijst((cmbKlantrelaties.SelectedItem as Klantrelatie).Handelsnaam);
            bronbestanden.Inlezen();


            // Only the keys are shown; Inlezen turns the chosen text back into an entry through
            // the bronbestanden indexer.
            cmbBestanden.Items.AddRange(bronbestanden.Keys.ToArray());
        }

        /// <summary>
        /// Voer de inleesroutine uit
        /// </summary>
        private void Inlezen()
        {
            Cursor cursor = Cursor.Current;
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                lblTekstBestandIsIngelezen.Visible = false;
                pctbStatusBestandIsIngelezen.Visible = false;
                // Verder is disabled before reading starts, and the catch block does not re-enable
                // it, so a failed read leaves Verder unavailable until a later read succeeds.
                PCSchermLayout.ToonPlaatjeInPicturebox(GetType().Assembly, this.pctbVerder, Plaatjes.IconLBU01.ToString());
                pctbVerder.Enabled = false;


                Klantrelatie klantrelatie = cmbKlantrelaties.SelectedItem as Klantrelatie;
                PCBronbestand.InlezenBestaandBestand(Hoofdscherm, klantrelatie, bronbestanden[cmbBestanden.Text]);
               
                lblTekstBestandIsIngelezen.Visible = true;
                pctbStatusBestandIsIngelezen.Visible = true;
                PCSchermLayout.ToonPlaatjeInPicturebox(GetType().Assembly, this.pctbVerder, Plaatjes.Button_Verder_32_512.ToString());
                pctbVerder.Enabled = true;

                // This runs only after a read succeeds, so a failure leaves the previous customer
                // on Hoofdscherm.
                Hoofdscherm.Klantrelatie = klantrelatie;
            }
            catch (Exception ex)
            {
                // The full exception is logged, while the user sees only the translated message
                // stored under "Inlezen_Exception" for this form.
                Microsoft.Practices.EnterpriseLibrary.Logging.Logger.Write(ex.ToString());
                string mesg = Taalmodule.GetInstance().Foutmelding(NaamFormulier, "Inlezen_Exception");
                MessageBox.Show(mesg, string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Error,
                             MessageBoxDefaultButton.Button1, 0);
            }
            finally
            {
                // Restores the cursor saved at the start, whether the read succeeded or failed.
                Cursor.Current = cursor;
            }
           
            
        }
      
        /// <summary>
        /// Inlezen knop wordt aangeklikt
        /// </summary>
        private void Inlezen_Click(object sender, EventArgs e)
        {
            // Reads only when both required combo boxes pass validation.
            if(PCSchermLayout.ValideerControls(validationProvider))
                Inlezen();            
        }

        /// <summary>
        /// Naar het journaal
        /// </summary>
        private void Verder_Click(object sender, EventArgs e)
        {
            // Hoofdscherm.Bronbestand is expected to have been set by a successful read, so this
            // stops navigation until a file has been read.
            if (Hoofdscherm.Bronbestand == null)
            {
                string mesg = Taalmodule.GetInstance().Foutmelding(NaamFormulier, "Verder_Click_GeenBronbestand");
                MessageBox.Show(mesg, string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Error,
                            MessageBoxDefaultButton.Button1, 0);
                return;
            }

            if (Hoofdscherm.IdSubschermBestaandBronbestand.Equals(Lanlerix.MdiSubSchermen.FrmJournaliseren))
            {
                // With no journal entries yet, the user goes to FrmKeuzeJournaalposten instead of
                // FrmJournaliseren.
                if (Hoofdscherm.Journaalposten.Count == 0)
                {
                    Hoofdscherm.OpenSubscherm(Lanlerix.MdiSubSchermen.FrmKeuzeJournaalposten, true);
                    return;
                }
                Hoofdscherm.OpenSubscherm(Lanlerix.MdiSubSchermen.FrmJournaliseren, true);
                return;
                
            }
            Hoofdscherm.OpenSubscherm(Hoofdscherm.IdSubschermBestaandBronbestand, true);

        }

        private void cmbKlantrelaties_SelectedIndexChanged(object sender, EventArgs e)
        {
            ToonBeschikbareBestanden();
        }

        /// <summary>
        /// Pakket is veranderd, toon de bijbehorende bestanden
        /// </summary>
        private void cmbFinancielePakketten_SelectedIndexChanged(object sender, EventArgs e)
        {
           
            ToonBeschikbareBestanden();
        }

        /// <summary>
        /// A customer can be selected only if it has no parent company ID, no consolidation ID, is
        /// not deleted, and the current user's rights on it are not GEEN.
        /// </summary>
        private static Func<Klantrelatie, bool> isSelecteerbareKlantrelatie = x => string.IsNullOrEmpty(x.Moederbedrijf_ID)
           && string.IsNullOrEmpty(x.Consolidatie_ID)
           && !x.Verwijderd
           && ConfigMgr.BepaalRechtenGebruiker(x.Gebruikersrechten) != ConfigMgr.Rechten.GEEN;
            
        #endregion

        public FrmOpenenBestaandBronbestand()
        {
            InitializeComponent();

            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.DoubleBuffer, true);
            SetStyle(ControlStyles.ResizeRedraw, true);
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
           
             // Pairs each button caption with its picture box so SchermInitialisatie can lay them
             // out together.
             Dictionary<Label, PictureBox> koppelschermTakenAanPictureboxes = new Dictionary<Label, PictureBox>();
            koppelschermTakenAanPictureboxes.Add(lblInlezen, pctbInlezen);
            koppelschermTakenAanPictureboxes.Add(lblVerder, pctbVerder);
            PCSchermLayout.SchermInitialisatie(this, koppelschermTakenAanPictureboxes, true); 

            PCSchermLayout.ToonPlaatjeInPicturebox(GetType().Assembly, pctbInlezen, Plaatjes.Button_Verder_32_512.ToString());
            // Uses the same image that Inlezen shows on pctbVerder while Verder is disabled.
            PCSchermLayout.ToonPlaatjeInPicturebox(GetType().Assembly, pctbVerder, Plaatjes.IconLBU01.ToString());
            // The read-status label and icon stay hidden until the first successful read.
            lblTekstBestandIsIngelezen.Visible = false;
            pctbStatusBestandIsIngelezen.Visible = false;
            PCSchermLayout.ToonPlaatjeInPicturebox(GetType().Assembly, pctbStatusBestandIsIngelezen, Plaatjes.IconStatusBestandIngelezen.ToString(), true);
        }

        #region interface implementaties

        /// <summary>
        /// Initialiseer alle controls
        /// </summary>
        public void InitialiseerScherm()
        {
            PCSchermLayout.ZetTeksten(this, validationProvider, KoppelLabelsAanControls());
            // Filtering happens every time this runs, so a change in Hoofdscherm.KlantrelatieLijst
            // appears the next time the screen is initialised.
            cmbKlantrelaties.DataSource = Hoofdscherm.KlantrelatieLijst.Where(isSelecteerbareKlantrelatie).ToList();
            cmbKlantrelaties.DisplayMember = "Handelsnaam_Rapportage";
            cmbKlantrelaties.Focus();
        }

        public Boolean ControleScherm()
        {           
            // This screen has no checks of its own, so it always reports that it is valid.
            return true;
        }

        #endregion          
        
    }
}
