/*
 * Shows the activation dialog: the user enters an activation code and optional proxy settings, the
 * proxy settings are written to the ProxyData singleton, and ActivatieMgr.ActiveerApplicatie is
 * called with the code. On success the form closes with DialogResult.OK; on failure it stays open.
 * The two click handlers talk to FrmActivatie_FormClosing through the shared formAfsluiten flag.
 * The two proxy checkboxes decide which proxy fields are enabled and which validation rules are
 * required, through SetProxyVelden.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Noogen.Validation;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using BelvaRix;
using ZenriMex;

namespace TalleTec
{
    public partial class FrmActivatie : Form
    {
        /// <summary>
        /// Read by FrmActivatie_FormClosing: a false value cancels exactly one closing attempt and
        /// is then reset to true, so closing with the title bar closes the form unless a handler
        /// has just set it to false.
        /// </summary>
        private bool formAfsluiten = true;
        /// <summary>
        /// Custom port rule: it replaces the designer's integer rule on txtPoort in
        /// InitialiseerScherm, and it also accepts an empty port.
        /// </summary>
        private ValidationRule vrPoort = new ValidationRule();

        #region Constructor

        /// <summary>
        /// Maakt het activatiescherm aan.
        /// </summary>
        public FrmActivatie()
        {
            // Must run first, because every control used below is created here.
            InitializeComponent();

            // Each label is paired with the picture box under it, and together they form one
            // clickable button for the shared screen setup.
            Dictionary<Label, PictureBox> knoppen = new Dictionary<Label, PictureBox>();
            knoppen.Add(lblActiveren, pctbActiveren);
            knoppen.Add(lblAnnuleren, pctbAnnuleren);
            PCSchermLayout.SchermInitialisatie(this, knoppen, true);

            // Both buttons use the same image; only the label on top tells them apart.
            PCSchermLayout.ToonPlaatjeInPicturebox(GetType().Assembly, pctbActiveren, Plaatjes.oranjebutton.ToString(), false, -1d);
            PCSchermLayout.ToonPlaatjeInPicturebox(GetType().Assembly, pctbAnnuleren, Plaatjes.oranjebutton.ToString(), false, -1d);

            PCSchermLayout.TekenVelden(this, "");
            // The proxy fields are children of grpbProxy, not of the form, so the group box is
            // passed separately.
            PCSchermLayout.TekenVelden(grpbProxy, "");

            Icon = GlobalResources.basisicon14;

            // Called last, once the controls, layout and icon are in place.
            InitialiseerScherm();
        }

        #endregion

        #region Properties

        /// <summary>
        /// Verkrijgt de naam van het formulier zoals deze is vastgelegd in de taal manager.
        /// </summary>
        public string NaamFormulier { get { return GetType().Name; } }

        #endregion

        #region Knoppen

        /// <summary>
        /// Verwerk de klok op de knop (Annuleren).
        /// </summary>
        /// <param name="sender">De knop waarop is geklikt.</param>
        /// <param name="e">De gebeurtenis (click etc.).</param>
        private void Annuleren_Click(object sender, EventArgs e)
        {
            // The confirmation defaults to No (Button2), so pressing Enter keeps the form open.
            string msg = Taalmodule.GetInstance().Melding(NaamFormulier, "btnAnnuleren_Click");
            if (MessageBox.Show(msg, string.Empty, MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) == DialogResult.No)
            {
                // Leaving the flag false without calling Close means the next close attempt, for
                // example the title bar, is cancelled once.
                formAfsluiten = false;
                return;
            }
            else
            {
                formAfsluiten = true;
                // With the flag true, FrmActivatie_FormClosing lets this close through.
                DialogResult = DialogResult.Cancel;
                Close();
            }
        }

        /// <summary>
        /// Verwerk de klok op de knop (Activeren).
        /// </summary>
        /// <param name="sender">De knop waarop is geklikt.</param>
        /// <param name="e">De gebeurtenis (click etc.).</param>
        private void Activeren_Click(object sender, EventArgs e)
        {
            // ValidatieControles uitvoeren.
            formAfsluiten = PCSchermLayout.ValideerControls(validationProvider);

            // Zo alles gevuld is, dan aktivering uitvoeren.
            if (formAfsluiten)
            {
                // A failed activation leaves formAfsluiten false, so the form stays open for
                // another attempt.
                formAfsluiten = Activeren();

                // Zo activering goed is, sluit het scherm.
                if (formAfsluiten)
                {
                    DialogResult = DialogResult.OK;
                    Close();
                }
            }
        }

        #endregion

        #region Methodes

        /// <summary>
        /// Koppel labels aan controls t.b.v het taalgebruik.
        /// </summary>
        /// <returns>De labelcontroldictionary</returns>
        private Dictionary<Label, Control> KoppelLabelsAanControls()
        {
            // Only the activation code is paired with a label; the proxy labels get no entry.
            Dictionary<Label, Control> lstLabelControl = new Dictionary<Label, Control>
                                                                 {
                                                                     { lblActivatiecode, txtActivatiecode },
                                                                 };
            return lstLabelControl;
        }

        /// <summary>
        /// Initialiseert alle schermonderdelen.
        /// </summary>
        protected void InitialiseerScherm()
        {
            // The handler is attached before the rule is set on txtPoort, and InitialiseerScherm
            // is only called once, from the constructor.
            vrPoort.CustomValidationMethod += vrPoort_CustomValidationMethod;
            validationProvider.SetValidationRule(txtPoort, vrPoort);

            // Stel de teksten voor het scherm in.
            PCSchermLayout.ZetTeksten(this, validationProvider, KoppelLabelsAanControls());
            txtActivatiecode.Focus();

            // Loading comes first so that SetProxyVelden reads the loaded checkbox states. The
            // explicit call is still needed, because CheckedChanged only fires when a value
            // actually changes.
            LaadProxySettings();
            SetProxyVelden();
        }

        /// <summary>
        /// Laat de proxy-gegevens zien.
        /// </summary>
        private void LaadProxySettings()
        {
            cbGebruikProxy.Checked = ProxyData.Instance.UseProxy;
            txtProxyServer.Text = ProxyData.Instance.ProxySettings.Server;
            // The port is nullable, and null shows as an empty box.
            txtPoort.Text = ProxyData.Instance.ProxySettings.Port != null ? ProxyData.Instance.ProxySettings.Port.ToString() : "";
            cbAndereGebruiker.Checked = !ProxyData.Instance.ProxySettings.UseLoggedInUser;
            // Shows domain and user joined by a backslash, e.g. Domain "CORP", Username "jan"
            // gives "CORP\jan". An empty domain gives "\jan", which SaveProxySetting splits back
            // into domain "" and user "jan".
            txtGebruikersnaam.Text = string.IsNullOrEmpty(ProxyData.Instance.ProxySettings.Credentials.Username) ? ""
                                         : string.Format("{0}\\{1}", ProxyData.Instance.ProxySettings.Credentials.Domain, ProxyData.Instance.ProxySettings.Credentials.Username);
            txtWachtwoord.Text = ProxyData.Instance.ProxySettings.Credentials.Password;
        }

        /// <summary>
        /// Maak de velden zichtbaar volgens Use Proxy en aktiveer/deaktiveer de velden.
        /// </summary>
        private void SetProxyVelden()
        {
            txtProxyServer.Enabled = cbGebruikProxy.Checked;
            // The server is required only while a proxy is used. The port is enabled but never
            // required; vrPoort only checks its format.
            validationProvider.GetValidationRule(txtProxyServer).IsRequired = cbGebruikProxy.Checked;
            txtPoort.Enabled = cbGebruikProxy.Checked;
            cbAndereGebruiker.Enabled = cbGebruikProxy.Checked;
            txtGebruikersnaam.Enabled = cbGebruikProxy.Checked && cbAndereGebruiker.Checked;
            // The user name and password are enabled and required only when both checkboxes are
            // checked.
            validationProvider.GetValidationRule(txtGebruikersnaam).IsRequired = cbGebruikProxy.Checked && cbAndereGebruiker.Checked;
            txtWachtwoord.Enabled = cbGebruikProxy.Checked && cbAndereGebruiker.Checked;
            validationProvider.GetValidationRule(txtWachtwoord).IsRequired = cbGebruikProxy.Checked && cbAndereGebruiker.Checked;
        }

        /// <summary>
        /// Slaat alle Proxy gegevens op.
        /// </summary>
        private void SaveProxySetting()
        {
            // All fields are written even when the proxy is off; disabled boxes keep their loaded
            // text and it is saved as is.
            ProxyData.Instance.UseProxy = cbGebruikProxy.Checked;
            ProxyData.Instance.ProxySettings.Server = txtProxyServer.Text;
            int iPoort = 0;
            // E.g. "8080" stores 8080, while "" or "abc" stores null.
            if (int.TryParse(txtPoort.Text, out iPoort))
            {
                ProxyData.Instance.ProxySettings.Port = int.Parse(txtPoort.Text);
            }
            else
            {
                ProxyData.Instance.ProxySettings.Port = null;
            }
            ProxyData.Instance.ProxySettings.UseLoggedInUser = !cbAndereGebruiker.Checked;
            ProxyData.Instance.ProxySettings.Credentials.Password = txtWachtwoord.Text;
            string gebruikersnaam = "";
            string domein = "";
            if (txtGebruikersnaam.Text.Contains("\\"))
            {
                string[] arr = txtGebruikersnaam.Text.Split(new[] { "\\" }, StringSplitOptions.None);
                if (arr.Length == 2)
                {
                    gebruikersnaam = arr[1];
                    domein = arr[0];
                }
            }
            else if (txtGebruikersnaam.Text.Contains("@"))
            {
                string[] arr = txtGebruikersnaam.Text.Split(new[] { "@" }, StringSplitOptions.None);
                if (arr.Length == 2)
                {
                    gebruikersnaam = arr[0];
                    domein = arr[1];
                }
            }
            else
            {
                gebruikersnaam = txtGebruikersnaam.Text;
            }
            ProxyData.Instance.ProxySettings.Credentials.Username = gebruikersnaam;
            ProxyData.Instance.ProxySettings.Credentials.Domain = domein;
            // Called only after every field of the singleton has been set.
            ProxyData.Instance.Save();
        }

        /// <summary>
        /// Activeer de applicatie.
        /// </summary>
        /// <returns>True zo aktivatie gelukt is.</returns>
        private bool Activeren()
        {
            bool aktivatieGelukt = false;
            bool dagenNaarBriefKolom = false;

            // The finally block restores the default cursor on every path.
            Cursor.Current = Cursors.WaitCursor;

            // Runs before the activation call and regardless of its outcome, so the entered proxy
            // settings stay saved even when activation fails.
            SaveProxySetting();

            try
            {
                // An empty or null message means success; any other text is the error shown to the
                // user.
                string message = ActivatieMgr.ActiveerApplicatie(txtActivatiecode.Text, out dagenNaarBriefKolom);
                if (string.IsNullOrEmpty(message))
                {
                    aktivatieGelukt = true;
                }
                else
                {
                    MessageBox.Show(message, string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception ex)
            {
                // Any exception is logged and replaced by a generic message from Taalmodule, and
                // the method returns false.
                Logger.Write(ex);
                string msg = Taalmodule.GetInstance().Foutmelding("PCActivatieEnUpdateMgr", "ControleerActivatie_ConnectionNeeded");
                MessageBox.Show(msg, string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }

            return aktivatieGelukt;
        }

        #endregion

        #region Gebeurtenissen

        /// <summary>
        /// Verwerk het formulier-closing event.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmActivatie_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The flag is reset after every check, so a false value blocks only a single close.
            e.Cancel = !formAfsluiten;
            formAfsluiten = true;
        }

        /// <summary>
        /// Check value of Proxy CheckBox and enable/disable controls
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cbGebruikProxy_CheckedChanged(object sender, EventArgs e)
        {
            SetProxyVelden();
        }

        /// <summary>
        /// Both checkboxes share SetProxyVelden, because the user and password fields depend on
        /// both of them.
        /// </summary>
        private void cbAndereGebruiker_CheckedChanged(object sender, EventArgs e)
        {
            SetProxyVelden();
        }

        /// <summary>
        /// Customvalidation for Proxy Port
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void vrPoort_CustomValidationMethod(object sender, CustomValidationEventArgs e)
        {
            string value = e.Value.ToString();
            int iResult;
            // An empty value or any value int.TryParse accepts passes, e.g. "8080" or "-5"; "80a"
            // or a number too large for int fails.
            e.IsValid = string.IsNullOrEmpty(value) || int.TryParse(value, out iResult);
            e.ErrorMessage = "";
        }

        #endregion
    }
}
