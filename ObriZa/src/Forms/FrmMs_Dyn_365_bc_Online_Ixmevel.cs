/*
 * Signs the user in to an online accounting API through the OAuth 2 authorization code flow, keeps
 * the tokens in hidden text boxes and exposes two ledger settings the user types in. Sign-in runs
 * from the login click through Bepaal_AccessToken, which first asks ControleerAccessToken for a
 * usable token, then starts an external login process and exchanges the redirect URL it returns
 * for tokens. The hidden boxes and Authorizationstate are kept in step by the TextChanged
 * handlers: every write to a box rewrites the matching state field, and the access token box also
 * decides which buttons show. Client is created lazily in ControleerAccessToken, so that call has
 * to come before any other use of Client.
 */
using Microsoft.Practices.EnterpriseLibrary.Logging;
using Newtonsoft.Json;
using Noogen.Validation;
using ValbeVel;
using TorroNia;
using MelveVik;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Net.Http;
using System.Windows.Forms;
using DotNetOpenAuth.OAuth2;

namespace ObriZa.Forms
{
    public partial class FrmMs_Dyn_365_bc_Online_Ixmevel : BaseFormDatabase
    {
        private PictureBox pctbRefreshConnection;
        private Label lblWachtwoord;
        private Label lblGebruikersnaam;
        private TextBox txtWachtwoord;
        private TextBox txtGebruikersnaam;
        private Label lblWachtwoordVerplicht;
        private Label lblGebruikersnaamVerplicht;
        private TextBox txtRefreshToken;
        private TextBox txtAccessToken;
        private TextBox txtAccessTokenExpire;
        private Button butInloggen;
        private Button butUitloggen;
        private CheckBox chkGeforceerdInloggen;
        private Label lblchkGeforceerdInloggen;
        private Label lblReknrResultaatVorigJaar;
        private TextBox txtReknrResultaatVorigJaar;
        private TextBox txtOmschrResultaatVorigJaar;
        private Label lblOmschrResultaatVorigJaar;

        /// <summary>
        /// Runtime type name, used as the key when looking up the login error text.
        /// </summary>
        public string NaamFormulier {
            get {
                return this.GetType().Name;
            }
        }
        /// <summary>
        /// Returns the hidden box's text as it stands, with no expiry check; ControleerAccessToken
        /// is what refreshes it.
        /// </summary>
        public string AccessToken {
            get {
                return txtAccessToken.Text;
            }
        }
        public string ReknrResultaatVorigJaar {
            get {
                return txtReknrResultaatVorigJaar.Text;
            }
        }
        public string OmschrResultaatVorigJaar {
            get {
                return txtOmschrResultaatVorigJaar.Text;
            }
        }

        private Dictionary<Label, Control> KoppelLabelsAanControls()
        {
            Dictionary<Label, Control> lstLabelsAanControls = new Dictionary<Label, Control>();
            return lstLabelsAanControls;
        }

        private string Dynamics365LoginUrl = "https://login.microsoftonline.com";
        private string ClientId = "YOUR_CLIENT_ID";
        private string Secret = "YOUR_CLIENT_SECRET";
        /// <summary>
        /// offline_access is the scope under which the token endpoint issues a refresh token;
        /// without it RefreshAuthorization in ControleerAccessToken would have nothing to use.
        /// </summary>
        private string Scope = "https://api.businesscentral.dynamics.com/Financials.ReadWrite.All offline_access";
        private string Redirect = "https://start.ledgerportal.example/v1/oauthclient/dynamics365";
        public string Dynamics365ApiUrl = SettingsDBKoppeling.MS_Dyn_365_bc_Api;
        private AuthorizationServerDescription ServerDescription = null;
        private UserAgentClient Client = null;
        /// <summary>
        /// Shared with the token text boxes: their TextChanged handlers write into whichever
        /// instance this field holds at that moment.
        /// </summary>
        public AuthorizationState Authorizationstate = null;

        public FrmMs_Dyn_365_bc_Online_Ixmevel()
        {
            InitializeComponent();
            this.SetStyle(
                ControlStyles.UserPaint |
                ControlStyles.AllPaintingInWmPaint |
                ControlStyles.DoubleBuffer |
                ControlStyles.ResizeRedraw |
                ControlStyles.SupportsTransparentBackColor, true);

            // Toon afbeeldingen bij picturebox in form
            PCSchermLayout.ToonPlaatjeInPicturebox(GetType().Assembly, pctbRefreshConnection, "Symbol_Refresh");

            PCSchermLayout.ZetTeksten(this, null, KoppelLabelsAanControls());

            // Endpoints are fixed here from the login base; the Client built later in
            // ControleerAccessToken takes this description.
            ServerDescription = new AuthorizationServerDescription
            {
                AuthorizationEndpoint = new Uri($"{Dynamics365LoginUrl}/common/oauth2/v2.0/authorize"),
                TokenEndpoint = new Uri($"{Dynamics365LoginUrl}/common/oauth2/v2.0/token")
            };
            // Must exist before Setting runs or any token box changes, since the TextChanged
            // handlers dereference it.
            Authorizationstate = new AuthorizationState
            {
                Callback = new Uri(Redirect)
            };

            // Starts in the signed-out layout; txtAccessToken_TextChanged switches it once a token
            // text is set.
            butInloggen.Visible = true;
            butUitloggen.Visible = false;
            pctbRefreshConnection.Visible = false;

            //Settings ophalen
            Setting(chkGeforceerdInloggen);
        }

        /// <summary>
        /// Starts interactive sign-in only when ControleerAccessToken reports no usable token; that
        /// call also creates Client, which ProcessUserAuthorization below needs.
        /// </summary>
        private void Bepaal_AccessToken()
        {
            if (!ControleerAccessToken())
            {
                // prompt=consent is appended when forced login is ticked, so the consent page
                // shows even for an account that already consented.
                string strLoginUrl = String.Format("{0}?client_id={1}&redirect_uri={2}&response_type=code&scope={3}&state={4}" + (chkGeforceerdInloggen.Checked ? "&prompt=consent" : ""),
                    ServerDescription.AuthorizationEndpoint,
                    ClientId,
                    Redirect,
                    Scope,
                    "nvt");
                string strAntwoordUrl = "";

                using (var proc = new Process())
                {
                    proc.StartInfo.FileName = "LoginForm.exe";
                    // The login URL is quoted so it stays one argument; the redirect URL follows
                    // as the second.
                    proc.StartInfo.Arguments = string.Format("\"{0}\" {1}", strLoginUrl, Redirect);
                    proc.StartInfo.UseShellExecute = false;
                    proc.StartInfo.RedirectStandardOutput = true;
                    proc.Start();

                    // Only the first output line is taken as the redirect URL carrying the code;
                    // it is read before WaitForExit, because waiting first can block when the
                    // child fills the redirected output pipe.
                    using (var reader = proc.StandardOutput)
                    {
                        strAntwoordUrl = reader.ReadLine();
                    }
                    proc.WaitForExit();
                }

                // Fresh state so tokens from the earlier state do not carry into the exchange; the
                // boxes are rewritten below only if a new access token arrives.
                Authorizationstate = new AuthorizationState
                {
                    Callback = new Uri(Redirect)
                };

                // Null or empty output, for example when the login process ends without a
                // redirect, skips the exchange and leaves the new state empty.
                if (!String.IsNullOrEmpty(strAntwoordUrl))
                {
                    try
                    {
                        // Exchanges the code in the redirect URL for tokens, filling
                        // Authorizationstate.
                        Client.ProcessUserAuthorization(new Uri(strAntwoordUrl), Authorizationstate);
                    }
                    catch (Exception oException)
                    {
                        Logger.Write(oException);
                        MessageBox.Show(string.Format(Taalmodule.GetInstance().Foutmelding(NaamFormulier, "FoutmeldingInloggenLantevo"), oException.Message),
                                        string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Error,
                                        MessageBoxDefaultButton.Button1, (MessageBoxOptions)0);
                        return;
                    }
                }

                // Writing the boxes re-enters the TextChanged handlers, which copy the same values
                // back into Authorizationstate and show the logout and refresh controls.
                if (!String.IsNullOrEmpty(Authorizationstate.AccessToken))
                {
                    txtAccessToken.Text = Authorizationstate.AccessToken;
                    txtRefreshToken.Text = Authorizationstate.RefreshToken;
                    txtAccessTokenExpire.Text = Authorizationstate.AccessTokenExpirationUtc.ToString();
                }
            }
        }

        /// <summary>
        /// Returns true when a token is usable, refreshing it first if it expires within a minute;
        /// the outcome is mirrored into the text boxes.
        /// </summary>
        public bool ControleerAccessToken()
        {
            if (Client == null)
            {
                Client = new UserAgentClient(ServerDescription, ClientId, Secret);
                Client.ClientCredentialApplicator = ClientCredentialApplicator.PostParameter(Secret);
            }

            bool blnControle;

            // An unknown expiry, such as from empty or unparseable expiry text, counts as no token
            // and leaves the boxes untouched.
            if (Authorizationstate.AccessTokenExpirationUtc == null) return false;
            else
            {
                blnControle = true;
                // Example: expiry 30 seconds ahead gives 0.5 minutes, below 1, so a refresh is
                // tried; 5 minutes ahead skips it; an expiry already past gives a negative value
                // and also refreshes.
                if (Authorizationstate.AccessTokenExpirationUtc.Value.Subtract(DateTime.UtcNow).TotalMinutes < 1)
                {
                    blnControle = false;
                    try
                    {
                        // Any exception from the refresh is swallowed and leaves blnControle
                        // false.
                        blnControle = Client.RefreshAuthorization(Authorizationstate);
                    }
                    catch { }
                }

                if (blnControle)
                {
                    txtAccessToken.Text = Authorizationstate.AccessToken;
                    txtRefreshToken.Text = Authorizationstate.RefreshToken;
                    // The expiry is stored via ToString and parsed back in
                    // txtAccessTokenExpire_TextChanged, so it round-trips through the current
                    // culture's format and loses fractions of a second.
                    txtAccessTokenExpire.Text = Authorizationstate.AccessTokenExpirationUtc.ToString();
                }
                else
                {
                    // Clearing the boxes nulls the matching state fields through the handlers and
                    // brings back the login button.
                    txtAccessToken.Text = "";
                    txtRefreshToken.Text = "";
                    txtAccessTokenExpire.Text = "";
                }

                return blnControle;
            }
        }

        #region Events
        private void pctbRefreshConnection_Click(object sender, EventArgs e)
        {
            SettingChanged();
        }

        private void butInloggen_Click(object sender, EventArgs e)
        {
            // SettingChanged runs only when sign-in left an access token in the box.
            Bepaal_AccessToken();
            if (!String.IsNullOrEmpty(txtAccessToken.Text))
                SettingChanged();
        }

        private void butUitloggen_Click(object sender, EventArgs e)
        {
            Uitloggen();
        }

        /// <summary>
        /// Clearing the three boxes resets Authorizationstate through the handlers before
        /// SettingChanged is called.
        /// </summary>
        private void Uitloggen()
        {
            txtAccessToken.Text = "";
            txtRefreshToken.Text = "";
            txtAccessTokenExpire.Text = "";

            SettingChanged();
        }

        private void txtAccessToken_TextChanged(object sender, EventArgs e)
        {
            butInloggen.Visible = String.IsNullOrEmpty(txtAccessToken.Text);
            butUitloggen.Visible = !String.IsNullOrEmpty(txtAccessToken.Text);
            pctbRefreshConnection.Visible = !String.IsNullOrEmpty(txtAccessToken.Text);

            // Reset first so an empty box leaves null, not an empty string, in the state.
            Authorizationstate.AccessToken = null;
            if (!String.IsNullOrEmpty(txtAccessToken.Text)) Authorizationstate.AccessToken = txtAccessToken.Text;
        }

        private void txtRefreshToken_TextChanged(object sender, EventArgs e)
        {
            Authorizationstate.RefreshToken = null;
            if (!String.IsNullOrEmpty(txtRefreshToken.Text)) Authorizationstate.RefreshToken = txtRefreshToken.Text;
        }

        private void txtAccessTokenExpire_TextChanged(object sender, EventArgs e)
        {
            // Text that is empty or fails to parse leaves the expiry null, which
            // ControleerAccessToken treats as no valid token.
            Authorizationstate.AccessTokenExpirationUtc = null;
            DateTime dtmAccesTokenExpiratie;
            if (!String.IsNullOrEmpty(txtAccessTokenExpire.Text) && DateTime.TryParse(txtAccessTokenExpire.Text, out dtmAccesTokenExpiratie))
            {
                Authorizationstate.AccessTokenExpirationUtc = dtmAccesTokenExpiratie;
            }
        }
        #endregion
    }
}
