/*
 * Runs the activation dialog, which asks for an activation code and optional proxy settings. The
 * constructor builds the controls, applies shared layout helpers and then calls
 * InitialiseerScherm, which loads the stored proxy values from the ProxyData singleton and sets
 * which fields are enabled and required. On Activeren, validation runs first, then the proxy
 * values are written back and saved, and ActivatieMgr.ActiveerApplicatie is called. The dialog
 * closes with OK only when that call returns an empty message. The formAfsluiten flag is shared by
 * the click handlers and FormClosing, so a failed or declined action can veto one close attempt.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using DalviVan.BPC;
using ValbeVel;
using ZenriMex;
using MelveVik;
using BelvaRix;

namespace MelveNia
{
    public partial class FrmActivatie : Form
    {
        #region Layout

        /// <summary>
        /// When false, FormClosing cancels the next close attempt and resets this to true, so only
        /// that one attempt is blocked.
        /// </summary>
        private bool formAfsluiten = true;

        /// <summary>
        /// Returns the runtime type name, which Annuleren_Click uses as the form key for Taalmodule
        /// message lookups.
        /// </summary>
        public string NaamFormulier
        {
            get { return this.GetType().Name; }
        }

        private Dictionary<Label, Control> KoppelLabelsAanControls()
        {
            return new Dictionary<Label, Control> { { lblActivatiecode, txtActivatiecode } };
        }

        /// <summary>
        /// Adds the handler to vrPoort before attaching the rule to txtPoort, replacing the
        /// designer's Integer rule so an empty port passes. Settings are loaded before
        /// SetProxyVelden so the enabled and required states match the loaded checkboxes.
        /// </summary>
        protected void InitialiseerScherm()
        {
            vrPoort.CustomValidationMethod += new Noogen.Validation.CustomValidationEventHandler(vrPoort_CustomValidationMethod);
            validationProvider.SetValidationRule(txtPoort,vrPoort);
            PCSchermLayout.ZetTeksten(this, validationProvider, KoppelLabelsAanControls());

            // De focus terug naar het tekstvak met activatiecode zetten.
            txtActivatiecode.Focus();

            LaadProxySettings();
            SetProxyVelden();
        }

        private void LaadProxySettings()
        {
            cbGebruikProxy.Checked = ProxyData.Instance.UseProxy;

            txtProxyServer.Text = ProxyData.Instance.ProxySettings.Server;
            // Port is nullable, and no stored port shows as an empty box.
            txtPoort.Text = ProxyData.Instance.ProxySettings.Port.HasValue ? ProxyData.Instance.ProxySettings.Port.ToString() : "";

            // The checkbox means "use other credentials", so it is the inverse of UseLoggedInUser.
            cbAndereGebruiker.Checked = !ProxyData.Instance.ProxySettings.UseLoggedInUser;
            // Shown as Domain\User, e.g. domain CORP and user jan give "CORP\jan". An empty domain
            // gives "\jan", which SaveProxySetting splits back into domain "" and user "jan".
            txtGebruikersnaam.Text = string.IsNullOrEmpty(ProxyData.Instance.ProxySettings.Credentials.Username) ? "" : string.Format("{0}\\{1}", ProxyData.Instance.ProxySettings.Credentials.Domain, ProxyData.Instance.ProxySettings.Credentials.Username) ;

            txtWachtwoord.Text = ProxyData.Instance.ProxySettings.Credentials.Password;
        }

        /// <summary>
        /// Server and port are enabled and required only with the proxy checkbox set, and username
        /// and password only when both checkboxes are set.
        /// </summary>
        private void SetProxyVelden()
        {
            txtProxyServer.Enabled = cbGebruikProxy.Checked;
            validationProvider.GetValidationRule(txtProxyServer).IsRequired = cbGebruikProxy.Checked;
            txtPoort.Enabled = cbGebruikProxy.Checked;
            cbAndereGebruiker.Enabled = cbGebruikProxy.Checked;

            txtGebruikersnaam.Enabled = cbGebruikProxy.Checked && cbAndereGebruiker.Checked;
            validationProvider.GetValidationRule(txtGebruikersnaam).IsRequired = cbGebruikProxy.Checked && cbAndereGebruiker.Checked;

            txtWachtwoord.Enabled = cbGebruikProxy.Checked && cbAndereGebruiker.Checked;
            validationProvider.GetValidationRule(txtWachtwoord).IsRequired = cbGebruikProxy.Checked && cbAndereGebruiker.Checked;
        }

        /// <summary>
        /// Writes every field back even when it is disabled, so earlier entries are kept in the
        /// saved settings.
        /// </summary>
        private void SaveProxySetting()
        {
            ProxyData.Instance.UseProxy = cbGebruikProxy.Checked;

            ProxyData.Instance.ProxySettings.Server = txtProxyServer.Text;
            int getalPoort = 0;
            // "8080" stores 8080, while an empty, non-numeric or out-of-range value such as
            // "99999999999" stores null.
            if (int.TryParse(txtPoort.Text, out getalPoort))
            {
                ProxyData.Instance.ProxySettings.Port =  int.Parse(txtPoort.Text);
            }
            else
            {
                ProxyData.Instance.ProxySettings.Port = null;
            }
            
            ProxyData.Instance.ProxySettings.UseLoggedInUser = !cbAndereGebruiker.Checked;

            ProxyData.Instance.ProxySettings.Credentials.Password = txtWachtwoord.Text;

            // The backslash test runs first, so "CORP\jan" gives domain CORP and user jan, and
            // "jan@corp" gives user jan and domain corp. Input with more than one separator, such
            // as "a\b\c", leaves both values empty.
            string gebruikersnaam = "";
            string domein = "";

            // Gebruikersnaam bevat een backslash, formaat: Domain\User
            if (txtGebruikersnaam.Text.Contains("\\"))
            {
                string[] textParts = txtGebruikersnaam.Text.Split(new string[] { "\\" }, StringSplitOptions.None);
                if (textParts.Length == 2)
                {
                    gebruikersnaam = textParts[1];
                    domein = textParts[0];
                }
            }

            // Gebruikersnaam gebruikt een @, formaat: User@Domain
            else if (txtGebruikersnaam.Text.Contains("@"))
            {
                string[] textParts = txtGebruikersnaam.Text.Split(new string[] { "@" }, StringSplitOptions.None);
                if (textParts.Length == 2)
                {
                    gebruikersnaam = textParts[0];
                    domein = textParts[1];
                }
            }

            // Gebruikersnaam is in formaat: User (geen domein gespecificeerd)
            else
            {
                gebruikersnaam = txtGebruikersnaam.Text;
            }

            ProxyData.Instance.ProxySettings.Credentials.Username = gebruikersnaam;
            ProxyData.Instance.ProxySettings.Credentials.Domain = domein;

            // Persists the updated singleton; Activeren calls this before activation, so settings
            // are saved even if activation fails.
            ProxyData.Instance.Save();
        }

        #endregion Layout

        #region Eventhandling

        /// <summary>
        /// The label–picture pairs must exist before SchermInitialisatie, and InitialiseerScherm
        /// runs last, after all layout work.
        /// </summary>
        public FrmActivatie()
        {
            InitializeComponent();

            Dictionary<Label, PictureBox> koppelLabelsAanPictureBoxes = new Dictionary<Label, PictureBox>();
            koppelLabelsAanPictureBoxes.Add(lblActiveren, pctbActiveren);
            koppelLabelsAanPictureBoxes.Add(lblAnnuleren, pctbAnnuleren);

            PCSchermLayout.SchermInitialisatie(this, koppelLabelsAanPictureBoxes, true);
            PCSchermLayout.ToonPlaatjeInPicturebox(this.GetType().Assembly, pctbActiveren, MelveVik.Plaatjes.knopspaarsgroot.ToString(), false, PCSchermLayout.GEEN_SCHALINGWAARDE);
            PCSchermLayout.ToonPlaatjeInPicturebox(this.GetType().Assembly, pctbAnnuleren, MelveVik.Plaatjes.knopspaarsgroot.ToString(), false, PCSchermLayout.GEEN_SCHALINGWAARDE);

            PCSchermLayout.TekenVelden(this);
            PCSchermLayout.TekenVelden(grpbProxy);

            Icon = GlobalResources.basisicon14;

            InitialiseerScherm();
        }

        private void FrmActivatie_FormClosing(object sender, FormClosingEventArgs e)
        {
            e.Cancel = !formAfsluiten;
            formAfsluiten = true;
        }

        /// <summary>
        /// The confirmation defaults to No. Choosing No keeps the dialog open, and choosing Yes
        /// closes it with Cancel.
        /// </summary>
        private void Annuleren_Click(object sender, EventArgs e)
        {
            string tekstMelding = Taalmodule.GetInstance().Melding(NaamFormulier, "btnAnnuleren_Click");
            if (MessageBox.Show(tekstMelding, string.Empty, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2) == DialogResult.No)
            {
                formAfsluiten = false;
                return;
            }

            formAfsluiten = true;
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// Only when validation and activation both succeed is DialogResult set to OK and the form
        /// closed. Otherwise the flag stays false, so the next close attempt is cancelled once.
        /// </summary>
        private void Activeren_Click(object sender, EventArgs e)
        {
            //Eerst de controls valideren
            formAfsluiten = PCSchermLayout.ValideerControls(validationProvider);
            if (formAfsluiten)
            {
                formAfsluiten = Activeren();
                if (formAfsluiten)
                {
                    this.DialogResult = DialogResult.OK;
                    this.Close();
                }
            }
        }

        /// <summary>
        /// An empty returned message means success, and a non-empty one is shown to the user. Any
        /// exception is logged and reported with the connection-needed error text, and the cursor
        /// is always restored in finally.
        /// </summary>
        private bool Activeren()
        {
            bool activatieGelukt = false;
            bool validatieOnlineGelukt = false;

            Cursor.Current = Cursors.WaitCursor;

            SaveProxySetting();

            try
            {
                string melding = ActivatieMgr.ActiveerApplicatie(txtActivatiecode.Text, out validatieOnlineGelukt);

                if ( string.IsNullOrEmpty(melding))
                {
                    activatieGelukt = true;
                }
                else
                {
                    MessageBox.Show(melding, string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                }
            }
            catch(Exception ex)
            {
                Logger.Write(ex);

                string tekstFout = Taalmodule.GetInstance().Foutmelding("PCActivatieEnUpdateMgr", "ControleerActivatie_ConnectionNeeded");
                
                MessageBox.Show(tekstFout, string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }

            return activatieGelukt;
        }

        private Noogen.Validation.ValidationRule vrPoort = new Noogen.Validation.ValidationRule();

        private void cbGebruikProxy_CheckedChanged(object sender, EventArgs e)
        {
            SetProxyVelden();
        }

        private void cbAndereGebruiker_CheckedChanged(object sender, EventArgs e)
        {
            SetProxyVelden();
        }

        /// <summary>
        /// An empty value or an integer passes, so "" and "80" are valid and "abc" is not.
        /// </summary>
        void vrPoort_CustomValidationMethod(object sender, Noogen.Validation.CustomValidationEventArgs e)
        {
            string value = e.Value.ToString();
            int x;
            e.IsValid = string.IsNullOrEmpty(value) || int.TryParse(value, out x);
            e.ErrorMessage = "";
        }

        #endregion Eventhandling
    }
}
