/*
 * Logs in to an OAuth2 web API and reads lists of records from it. To log in, the form builds an
 * authorization URL and lets a separate login program show the sign-in page. It then reads back
 * the redirect URL the program prints and exchanges it for tokens through the DotNetOpenAuth
 * UserAgentClient set up in the constructor. The tokens and their expiry live in hidden password
 * text boxes that serve as the form's state: Inlezen reads them to sign each GET request, and any
 * change of the access token switches which of the login, logout and refresh controls are visible.
 * Logout and refresh always call SettingChanged of the base form; login calls it only when it
 * produced a token.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Noogen.Validation;
using ValbeVel;
using MelveVik;
using BelvaRix;
using System.Data.OleDb;
using System.Net;
using System.Net.Http;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using DotNetOpenAuth.OAuth2;
using System.Diagnostics;
using System.IO;
using Newtonsoft.Json;

// Voor toegang tot de API is een ClientID en Client Key nodig.
// https://integration.galbemex.net/API-index/GL-API/Accountsv2
// https://integration.galbemex.net/API-index/GL-API/Accountsv2/#api-Accounts-GetAccounts          <-- Dit heb ik gebruikt!

namespace ObriZa.Forms
{
    public partial class FrmGalbemex_Net : BaseFormDatabase
    {
        /// <summary>
        /// Page size that Inlezen sends whenever a page number is asked for.
        /// </summary>
        private const int PAGESIZE = 200;

        /// <summary>
        /// Read from a hidden text box that Bepaal_AccessToken fills with Bearer after a successful
        /// login.
        /// </summary>
        public string TokenType
        {
            get { return txtTokenType.Text; }
        }

        /// <summary>
        /// Empty until a login succeeds, and empty again after logout or once ControleerAccessToken
        /// finds the token expired.
        /// </summary>
        public string AccessToken
        {
            get { return txtAccessToken.Text; }
        }

        public string NaamFormulier { get { return this.GetType().Name; } }

        #region 1. Validaties
        /// <summary>
        /// The form has no caption labels, so the map stays empty; ZetTeksten still receives a
        /// non-null dictionary.
        /// </summary>
        private Dictionary<Label, Control> KoppelLabelsAanControls()
        {
            Dictionary<Label, Control> dictLabels = new Dictionary<Label, Control>();
            return dictLabels;
        }
        #endregion

        #region Declarations
        private string CLIENT_ID = "YOUR_CLIENT_ID";
        private string CLIENT_SECRET = "YOUR_CLIENT_SECRET";
        private string REDIRECT_URI = "https://app.example/v1/oauthclient/vismadotnet";
        private string SCOPES = "vismanet_erp_interactive_api:read+offline_access";
        private string AUTHURI = @"https://connect.galbemex.com/connect/authorize";
        private string TOKENURI = @"https://integration.galbemex.net/API/security/api/v2/token";
        private string APIHOST = @"https://integration.galbemex.net/API/controller/api";
        private int PAGE_SIZE = 200;

        /// <summary>
        /// CONTEXTID starts empty and must be set by the caller, because Inlezen returns an empty
        /// list while it is empty.
        /// </summary>
        public string CONTEXTURI = "https://integration.galbemex.net/API/security/api/v1/token";
        public string CONTEXTID = "";

        private DotNetOpenAuth.OAuth2.AuthorizationServerDescription ServerDescription = null;
        private UserAgentClient Client = null;
        #endregion

        #region Constructor
        public FrmGalbemex_Net()
        {
            InitializeComponent();

            // Damit wordt het gedrag niet aangepast, maar is het flikkeren verwijdert.
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.DoubleBuffer, true);

            this.SetStyle(ControlStyles.ResizeRedraw, true);
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            // Voor de picturebox met de refresh.
            PCSchermLayout.ToonPlaatjeInPicturebox(this.GetType().Assembly, pctbRefreshConnection, "Symbol_Refresh", true, PCSchermLayout.GEEN_SCHALINGWAARDE);

            // Dit formulier heeft meteen na openen aandacht.
            // Aangezien dit het eerste is, kunnen we dit meteen doen.
            PCSchermLayout.ZetTeksten(this, null, KoppelLabelsAanControls());

            // Onze server erbij halen.
            ServerDescription = new AuthorizationServerDescription { AuthorizationEndpoint = new Uri(AUTHURI), TokenEndpoint = new Uri(TOKENURI) };

            Client = new UserAgentClient(ServerDescription, CLIENT_ID, CLIENT_SECRET);
            // The client secret is sent to the token endpoint as a POST parameter rather than in
            // an authorization header.
            Client.ClientCredentialApplicator = DotNetOpenAuth.OAuth2.ClientCredentialApplicator.PostParameter(CLIENT_SECRET);

            // The form starts in the logged-out state; from then on txtAccessToken_TextChanged
            // sets these flags whenever a token is set or cleared.
            butInloggen.Visible = true;
            butUitloggen.Visible = false;
            pctbRefreshConnection.Visible = false;

            // The proxy becomes the process-wide default for WebRequest, so it also applies to the
            // requests that Inlezen creates later.
            ProxyData proxyData = ProxyData.Instance;
            if (proxyData.UseProxy)
            {
                WebRequest.DefaultWebProxy = proxyData.Proxy;
            }
        }
        #endregion
        #region Methodes
        private void Bepaal_AccessToken()
        {
            // A token still valid for at least 30 seconds is kept and nothing else happens;
            // otherwise ControleerAccessToken has already cleared the token boxes before the new
            // login starts.
            if (!ControleerAccessToken())
            {
                // Access Token niet bekend, haal nieuwe op.
                // We maken gebruik van een externe exe om het inlogscherm van Galbemex In te laden.
                string authorization = string.Format("{0}?response_type=code&client_id={1}&redirect_uri={2}&scope={3}", AUTHURI, CLIENT_ID, REDIRECT_URI, SCOPES);
                string callback = "";

                using (Process p = new Process())
                {
                    p.StartInfo.FileName = "LoginForm.exe";
                    // The authorization URL is quoted as one argument, and the redirect address
                    // follows as a second one.
                    p.StartInfo.Arguments = string.Format("\"{0}\" {1}", authorization, REDIRECT_URI);

                    p.StartInfo.UseShellExecute = false;
                    p.StartInfo.RedirectStandardOutput = true;
                    p.Start();
                    // Only the first line of standard output is read, as the callback URL; reading
                    // it before WaitForExit keeps the child from blocking on a full output pipe.
                    using (StreamReader reader = p.StandardOutput) {
                        callback = reader.ReadLine();
                    }
                    p.WaitForExit();
                }

                // authState stays without an access token when the login program printed nothing,
                // and in that case no text box is changed.
                var authState = new DotNetOpenAuth.OAuth2.AuthorizationState();
                if (!string.IsNullOrEmpty(callback))
                {
                    try
                    {
                        // Exchanges the code carried in the callback URL for tokens and stores
                        // them in authState.
                        Client.ProcessUserAuthorization(new Uri(callback), authState);
                    }
                    catch (Exception ex)
                    {
                        Logger.Write(ex);
                        // On failure the error is logged and shown with the exception message, and
                        // the method returns without touching the token boxes.
                        MessageBox.Show(string.Format(Taalmodule.GetInstance().Foutmelding(NaamFormulier, "FoutmeldingInloggenExactOnline"), ex.Message), string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }

                }
                if (!string.IsNullOrEmpty(authState.AccessToken))
                {
                    // Setting the access token fires txtAccessToken_TextChanged, which hides the
                    // login button and shows logout and refresh.
                    txtAccessToken.Text = authState.AccessToken;
                    txtTokenType.Text = "Bearer";
                    txtRefreshToken.Text = authState.RefreshToken;
                    // The expiry is kept as text and parsed back by ControleerAccessToken.
                    txtAccessTokenExpire.Text = authState.AccessTokenExpirationUtc.ToString();
                }

            }
        }

        /// <summary>
        /// Returns true only when the stored expiry lies at least 30 seconds after the current UTC
        /// time; otherwise it clears the token boxes and returns false. Text that cannot be parsed,
        /// an empty box included, leaves validUntil at DateTime.MinValue and so counts as expired.
        /// </summary>
        public bool ControleerAccessToken()
        {
            if (txtAccessTokenExpire.Text == null)
                return false;

            DateTime validUntil;
            DateTime.TryParse(txtAccessTokenExpire.Text, out validUntil);
            bool result = true;

            // An expiry 20 seconds ahead gives 20, below 30, so the token counts as expired; 5
            // minutes ahead gives 300 and the token is kept.
            if (validUntil.Subtract(DateTime.UtcNow).TotalSeconds < 30)
            {
                result = false;
                try
                {
                }
                catch { }
            }

            if (result == false)
            {
                // Clearing the access token also switches the buttons back to the logged-out state
                // through TextChanged.
                txtAccessToken.Text = "";
                txtRefreshToken.Text = "";
                txtAccessTokenExpire.Text = "";
            }

            return result;
        }
        #endregion
        #region Events
        private void pctbRefreshConnection_Click(object sender, EventArgs e)
        {
            // Refresh only signals the base form; it does not renew the token.
            SettingChanged();
        }

        private void butInloggen_Click(object sender, EventArgs e)
        {
            Bepaal_AccessToken();
            // SettingChanged is raised only when the login produced a token.
            if (!string.IsNullOrEmpty(txtAccessToken.Text))
                SettingChanged();
        }

        private void butUitloggen_Click(object sender, EventArgs e)
        {
            // The token type box keeps its value; with an empty access token, Inlezen still
            // returns nothing.
            txtAccessToken.Text = "";
            txtRefreshToken.Text = "";
            txtAccessTokenExpire.Text = "";

            SettingChanged();
        }

        private void txtAccessToken_TextChanged(object sender, EventArgs e)
        {
            butInloggen.Visible = string.IsNullOrEmpty(txtAccessToken.Text);
            butUitloggen.Visible = !string.IsNullOrEmpty(txtAccessToken.Text);
            pctbRefreshConnection.Visible = !string.IsNullOrEmpty(txtAccessToken.Text);
        }
        #endregion

        /// <summary>
        /// Sends one GET to APIHOST plus action and deserialises the JSON body as a list of T. When
        /// the access token, token type or CONTEXTID is empty, it returns an empty list without
        /// sending any request.
        /// </summary>
        public List<T> Inlezen<T>(string action, string filter = "", int pagina = 0)
        {
            List<T> result = new List<T>();
            if ((string.IsNullOrEmpty(txtAccessToken.Text) || (string.IsNullOrEmpty(txtTokenType.Text) || (string.IsNullOrEmpty(CONTEXTID)))))
                return result;

            string apiActionUri = string.Format("{0}{1}", APIHOST, action);

            if (!string.IsNullOrEmpty(filter))
                apiActionUri += @"?" + filter;

            // pagina 0 means no paging parameters; otherwise they are added after ? or &. For
            // example, action /account with filter a=1 and pagina 2 gives
            // APIHOST/account?a=1&pageSize=200&pageNumber=2.
            if (pagina != 0)
                apiActionUri += (string.IsNullOrEmpty(filter) ? @"?" : @"&")
                                + string.Format("pageSize={0}&pageNumber={1}", PAGESIZE, pagina);

            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(apiActionUri);

            request.Method = "GET";
            request.Accept = "application/json";
            // The header value is the token type, a space, and then the token, such as Bearer
            // followed by the access token.
            request.Headers.Add("Authorization", txtTokenType.Text + " " + txtAccessToken.Text);
            if (!string.IsNullOrEmpty(CONTEXTID))
            {
                // The company id is sent in a header together with a fixed application type.
                request.Headers.Add("ipp-company-id", CONTEXTID);
                request.Headers.Add("ipp-application-type", "Galbemex.net Financials");
            }

            // Any exception from the request or from deserialising reaches the caller, so a failure
            // is not taken for an empty answer.
            try
            {
                string inhoud;
                using (WebResponse response = request.GetResponse())
                using (StreamReader sr = new StreamReader(response.GetResponseStream()))
                {
                    inhoud = sr.ReadToEnd();
                }

                result = JsonConvert.DeserializeObject<List<T>>(inhoud);
            }
            catch (Exception ex)
            {
                var x = ex.Message;
                // throw without an argument rethrows the exception with its original stack trace.
                throw;
            }

            return result;
        }
    }
}
