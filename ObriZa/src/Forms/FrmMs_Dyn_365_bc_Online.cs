/*
 * Signs a user in to a Business Central API with OAuth2 and keeps the resulting tokens. It builds
 * an authorization URL, runs an external login executable, reads the redirect URL from its
 * standard output and hands it to a DotNetOpenAuth UserAgentClient. Three hidden text boxes hold
 * the access token, refresh token and expiry, and their TextChanged handlers copy every change
 * back into Authorizationstate, so writing a box also updates the state. ControleerAccessToken
 * creates the client on first call and refreshes a token that expires within one minute.
 * Bepaal_AccessToken calls it first, which is what makes Client non-null before it is used.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Runtime.Serialization.Json;
using System.Windows.Forms;
using DotNetOpenAuth.OAuth2;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using Newtonsoft.Json;
using ValbeVel;
using System.Net.Http.Headers;
using System.Net.Http;
using System.Web;


namespace ObriZa.Forms
{
    public partial class FrmMs_Dyn_365_bc_Online : BaseFormDatabase
    {
        #region PROPERTIES

        public string NaamFormulier
        {
            get
            {
                // Returns the runtime type name, which is used as the form key when looking up the
                // login error text in Taalmodule.
                return this.GetType().Name;
            }
        }

        public string AccessToken
        {
            // Reads the hidden text box, so it is empty after logout or a failed refresh and holds
            // the latest token otherwise.
            get { return txtAccessToken.Text; }
        }
        #endregion

        #region PRIVATE ATTRIBUTES

        #region Environment
        private string Dynamics365LoginUrl = "https://login.microsoftonline.com";
        private string ClientId = "<client-id>";
        private string Secret = "<client-secret>";
        private string Scope = "https://api.businesscentral.dynamics.com/Financials.ReadWrite.All offline_access";
        private string Redirect = "https://start.example/v1/oauthclient/dynamics365";

        /// <summary>
        /// Read once from SettingsDBKoppeling when the form is constructed.
        /// </summary>
        public string Dynamics365ApiUrl = SettingsDBKoppeling.MS_Dyn_365_bc_Api;
        private AuthorizationServerDescription ServerDescription = null;
        private UserAgentClient Client = null;
        public AuthorizationState Authorizationstate = null;
        #endregion
        #endregion

        #region CONTRUCTORS

        public FrmMs_Dyn_365_bc_Online()
        {
            InitializeComponent();

            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.DoubleBuffer, true);
            SetStyle(ControlStyles.ResizeRedraw, true);
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);


            MelveVik.PCSchermLayout.ToonPlaatjeInPicturebox(GetType().Assembly, pctbRefreshConnection, "Symbol_Refresh", true);
            MelveVik.PCSchermLayout.ZetTeksten(this, null, KoppelLabelsAanControls());

            // Both endpoints use the common tenant path of the v2.0 OAuth2 protocol under the
            // login URL.
            ServerDescription = new AuthorizationServerDescription
            {
                AuthorizationEndpoint = new Uri($"{Dynamics365LoginUrl}/common/oauth2/v2.0/authorize"),
                TokenEndpoint = new Uri($"{Dynamics365LoginUrl}/common/oauth2/v2.0/token")
            };

            Authorizationstate = new AuthorizationState()
            {
                Callback = new Uri(Redirect)
            };
            // Starts in the logged-out look; after this, txtAccessToken_TextChanged sets these
            // three controls from whether a token is present.
            butInloggen.Visible = true;
            butUitloggen.Visible = false;
            pctbRefreshConnection.Visible = false;

            Setting(chkGeforceerdInloggen);
        }
        #endregion

        #region PRIVATE METHODS
        private Dictionary<Label, Control> KoppelLabelsAanControls()
        {
            // Empty, so ZetTeksten gets no label-to-control pairs.
            Dictionary<Label, Control> lijstKoppel = new Dictionary<Label, Control>
            {
            };
            return lijstKoppel;
        }
        #endregion


        private void Bepaal_AccessToken()
        {
            if (!ControleerAccessToken())
            {
                // With the checkbox ticked the URL ends in "&prompt=consent" after the state
                // parameter; unticked, it ends at the state parameter.
                string webUrl = $"{ServerDescription.AuthorizationEndpoint}?client_id={ClientId}&redirect_uri={Redirect}&response_type=code&scope={Scope}&state={"nvt"}" + (chkGeforceerdInloggen.Checked ? "&prompt=consent" : "");

                string returnUrl = "";

                using (Process webServerInloggen = new Process())
                {
                    webServerInloggen.StartInfo.FileName = "LoginForm.exe";
                    // Passes the authorization URL in quotes, since it contains '&' and spaces,
                    // followed by the redirect address.
                    webServerInloggen.StartInfo.Arguments = $@"""{webUrl}"" {Redirect}";

                    webServerInloggen.StartInfo.UseShellExecute = false;
                    webServerInloggen.StartInfo.RedirectStandardOutput = true;
                    webServerInloggen.Start();

                    using (StreamReader reader = webServerInloggen.StandardOutput)
                    {
                        // Only the first output line is read; if the stream ends first, ReadLine
                        // returns null and the exchange below is skipped.
                        returnUrl = reader.ReadLine();
                    }


                    // Waiting only after the output has been read avoids a deadlock if the child
                    // fills the redirected output pipe.
                    webServerInloggen.WaitForExit();
                }

                // A fresh state replaces the one ControleerAccessToken used, so the code exchange
                // starts without any earlier tokens.
                Authorizationstate = new AuthorizationState()
                {
                    Callback = new Uri(Redirect)
                };


                // retrieve access token
                if (!string.IsNullOrEmpty(returnUrl))
                {
                    try
                    {
                        // Client is non-null here because ControleerAccessToken, called above,
                        // creates it.
                        Client.ProcessUserAuthorization(new Uri(returnUrl), Authorizationstate);
                    }
                    catch (Exception ex)
                    {
                        Logger.Write(ex);
                        // Shows the exception message formatted into the translated login error
                        // text, then returns with the text boxes unchanged.
                        MessageBox.Show(string.Format(Taalmodule.GetInstance().Foutmelding(this.NaamFormulier, "FoutmeldingInloggenLantevo"), ex.Message), string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, 0);
                        return;
                    };

                }

                // If the exchange produced no access token, the text boxes keep their previous
                // values.
                if (!string.IsNullOrEmpty(Authorizationstate.AccessToken))
                {
                    txtAccessToken.Text = Authorizationstate.AccessToken;
                    txtRefreshToken.Text = Authorizationstate.RefreshToken;
                    // Uses the same current-culture format that txtAccessTokenExpire_TextChanged
                    // parses back.
                    txtAccessTokenExpire.Text = Authorizationstate.AccessTokenExpirationUtc.ToString();
                }

            }

        }

        public bool ControleerAccessToken()
        {
            // niet geconnecteerd;
            if (Client == null)
            {
                Client = new UserAgentClient(ServerDescription, ClientId, Secret);
                // Sends the client secret as a form field in the token request.
                Client.ClientCredentialApplicator = ClientCredentialApplicator.PostParameter(Secret);
            }

            // Indien access token niet gevuld met een datum, dan doorgaan met authenticate.
            if (!Authorizationstate.AccessTokenExpirationUtc.HasValue)
                return false;

            // Starts true, so a token with more than one minute left is treated as valid and
            // written back to the boxes unchanged.
            bool tokenRefreshed = true;

            // Access token verlopen
            if (Authorizationstate.AccessTokenExpirationUtc.Value.Subtract(DateTime.UtcNow).TotalMinutes < 1)
            {
                tokenRefreshed = false;

                try
                {
                    // Any exception leaves tokenRefreshed false, so the boxes below are cleared.
                    tokenRefreshed = Client.RefreshAuthorization(Authorizationstate);
                }
                catch
                {
                    // Token refresh niet mogelkj
                }
            }

            if (tokenRefreshed)
            {
                txtAccessToken.Text = Authorizationstate.AccessToken;
                txtRefreshToken.Text = Authorizationstate.RefreshToken;
                txtAccessTokenExpire.Text = Authorizationstate.AccessTokenExpirationUtc.ToString();
            }
            else
            {
                // invalid, so clean up
                txtAccessToken.Text = "";
                txtRefreshToken.Text = "";
                txtAccessTokenExpire.Text = "";
            }

            return tokenRefreshed;
        }

        private void pctbRefreshConnection_Click(object sender, EventArgs e)
        {
            SettingChanged();
        }

        private void butInloggen_Click(object sender, EventArgs e)
        {
            Bepaal_AccessToken();

            // SettingChanged is called only when login left a token in the box.
            if(!String.IsNullOrEmpty(txtAccessToken.Text)) SettingChanged();
        }

        private void butUitloggen_Click(object sender, EventArgs e)
        {
            Uitloggen();
        }

        private void Uitloggen()
        {
            // Clearing the boxes also clears the matching Authorizationstate values through their
            // TextChanged handlers.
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

            // Cleared first so that an empty box leaves null rather than the previous token.
            Authorizationstate.AccessToken = null;

            if (!String.IsNullOrEmpty(txtAccessToken.Text))
                Authorizationstate.AccessToken = txtAccessToken.Text;
        }

        private void txtRefreshToken_TextChanged(object sender, EventArgs e)
        {
            Authorizationstate.RefreshToken = null;

            if (!String.IsNullOrEmpty(txtRefreshToken.Text))
                Authorizationstate.RefreshToken = txtRefreshToken.Text;
        }

        private void txtAccessTokenExpire_TextChanged(object sender, EventArgs e)
        {
            Authorizationstate.AccessTokenExpirationUtc = null;

            if (!String.IsNullOrEmpty(txtAccessTokenExpire.Text))
            {
                DateTime tempdatetime;

                // Text that does not parse leaves the expiry null, which makes
                // ControleerAccessToken return false at its HasValue check.
                if (DateTime.TryParse(txtAccessTokenExpire.Text, out tempdatetime))
                {
                    Authorizationstate.AccessTokenExpirationUtc = tempdatetime;
                }
            }
        }

        /// <summary>Bareinigde alle gebruikte bronnen.</summary>
        /// <param name="disposing">waneer true, alle genutte resources verwijderen.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
