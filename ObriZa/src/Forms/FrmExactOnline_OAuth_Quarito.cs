/*
 * Gets an OAuth2 access token from a country-specific login host and adds it to outgoing web
 * requests. The chosen Land selects the host, client id and secret, and the constructor builds the
 * token endpoints and an empty AuthorizationState from them. To log in, the form runs
 * LoginForm.exe and reads the redirect URI from its standard output; the DotNetOpenAuth client
 * then exchanges that URI for tokens. Three hidden text boxes hold the access token, refresh token
 * and expiry, and their TextChanged handlers copy every change back into Authorizationstate, so
 * setting or clearing that text restores or drops the session. GetResponse checks or refreshes the
 * token before each call and waits when the server's per-minute call limit reaches zero.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using System.Diagnostics;
using BelvaRix;
using System.Text;
using System.IO;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using ValbeVel;
using MelveVik;

using System.Xml.Serialization;
using System.Net;
using DotNetOpenAuth.OAuth2;

namespace ObriZa.Forms
{
    public partial class FrmExactOnline_OAuth_Quarito : BaseFormDatabase
    {
        /// <summary>
        /// Values outside these seven, such as a cast integer, make UrlExact, ClientId and Secret
        /// fall to their default branch and return an empty string.
        /// </summary>
        public enum Land
        {
            Nederland, Belgie, USA, Duitsland, UnitedKingdom, Frankrijk, Spanje
        }
        /// <summary>
        /// Set only in the constructor, so the host and credentials stay fixed for the life of the
        /// form.
        /// </summary>
        Land land = Land.Nederland;
        string urlExactNL = "https://start.exactonline.nl";
        string urlExactUSA = "https://start.exactonline.com";
        string urlExactBE = "https://start.exactonline.be";
        string urlExactDE = "https://start.exactonline.de";
        string urlExactUK = "https://start.exactonline.co.uk";
        string urlExactFR = "https://start.exactonline.fr";
        string urlExactES = "https://start.exactonline.es";

        public string UrlExact
        {
            get {
                switch (this.land)
                {
                    case Land.Nederland:
                        return urlExactNL;

                    case Land.Belgie:
                        return urlExactBE;

                    case Land.USA:
                        return urlExactUSA;

                    case Land.Duitsland:
                        return urlExactDE;

                    case Land.UnitedKingdom:
                        return urlExactUK;

                    case Land.Frankrijk:
                        return urlExactFR;

                    case Land.Spanje:
                        return urlExactES;

                    default :
                        return "";
                }
            }
        }
        private string ClientId {
            get {
                switch (this.land)
                {
                    case Land.Nederland:
                        return "YOUR_CLIENT_ID_NL";

                    case Land.Belgie:
                        return "YOUR_CLIENT_ID_BE";

                    case Land.USA:
                        return "YOUR_CLIENT_ID_USA";

                    case Land.Duitsland:
                        return "YOUR_CLIENT_ID_DE";

                    case Land.UnitedKingdom:
                        return "YOUR_CLIENT_ID_UK";

                    case Land.Frankrijk:
                        return "YOUR_CLIENT_ID_FR";

                    case Land.Spanje:
                        return "YOUR_CLIENT_ID_ES";

                    default:
                        return "";
                }
            }
        }
        /// <summary>
        /// Passed both to the UserAgentClient and to a PostParameter applicator, so token requests
        /// carry the secret as a form field.
        /// </summary>
        private string Secret
        {
            get
            {
                switch (this.land)
                {
                    case Land.Nederland:
                        return "YOUR_CLIENT_SECRET_NL";

                    case Land.Belgie:
                        return "YOUR_CLIENT_SECRET_BE";

                    case Land.USA:
                        return "YOUR_CLIENT_SECRET_USA";

                    case Land.Duitsland:
                        return "YOUR_CLIENT_SECRET_DE";

                    case Land.UnitedKingdom:
                        return "YOUR_CLIENT_SECRET_UK";

                    case Land.Frankrijk:
                        return "YOUR_CLIENT_SECRET_FR";

                    case Land.Spanje:
                        return "YOUR_CLIENT_SECRET_ES";

                    default:
                        return "";
                }
            }
        }
        /// <summary>
        /// The same value is used as redirect_uri in the login URL, as the state's Callback and as
        /// LoginForm's second argument. OAuth2 requires the token exchange to use the same redirect
        /// URI as the authorization request, so all three must stay equal.
        /// </summary>
        private string Redirect = "http://www.exact.com";
        AuthorizationServerDescription ServerDescription = null;
        /// <summary>
        /// Created lazily by ControleerAccessToken, which must run before any token exchange or
        /// refresh.
        /// </summary>
        UserAgentClient Client = null;
        public AuthorizationState Authorizationstate = null;
        /// <summary>
        /// Set by GetResponse when the server reports that no calls are left this minute. The next
        /// GetResponse waits until this time has passed and then clears it.
        /// </summary>
        public DateTime? resetTime = null;

        private string ververstooltip;
        /// <summary>
        /// The token boxes' TextChanged handlers dereference Authorizationstate, so no token text
        /// may be assigned before the state is created further down.
        /// </summary>
        public FrmExactOnline_OAuth_Quarito(Land land)
        {
            this.land = land;

            InitializeComponent();

            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.DoubleBuffer, true);
            this.SetStyle(ControlStyles.ResizeRedraw, true);
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);

            PCSchermLayout.ToonPlaatjeInPicturebox(GetType().Assembly, this.pctbRefreshConnection, "Symbol_Refresh", true);

            // KoppelLabelsAanControls returns an empty map, so no label-to-control pairs are
            // passed.
            PCSchermLayout.ZetTeksten(this, null, KoppelLabelsAanControls());

            this.ServerDescription = new AuthorizationServerDescription
            {
                AuthorizationEndpoint = new Uri(this.UrlExact + "/api/oauth2/auth"),
                TokenEndpoint = new Uri(this.UrlExact + "/api/oauth2/token")
            };

            this.Authorizationstate = new AuthorizationState(null)
            {
                Callback = new Uri(this.Redirect)
            };

            // This is the logged-out layout; txtAccessToken_TextChanged switches it once a token
            // appears.
            this.butInloggen.Visible = true;
            this.butUitloggen.Visible = false;
            this.pctbRefreshConnection.Visible = false;
        }

        public FrmExactOnline_OAuth_Quarito()
            : this(Land.Nederland)
        { }

        /// <summary>
        /// ControleerAccessToken also creates Client, which the exchange below needs. If it finds a
        /// valid or refreshable token, no login window is opened.
        /// </summary>
        private void Bepaal_AccessToken()
        {
            if (ControleerAccessToken() == true) return;

            // response_type=code asks for the authorization-code flow, and force_login=1 is passed
            // along to the login host.
            string authorizationEndpoint = string.Format(this.UrlExact + "/api/oauth2/auth?client_id={0}&redirect_uri={1}&response_type=code&force_login=1", this.ClientId, this.Redirect);

            string result = "";
            using (Process prc = new Process())
            {
                prc.StartInfo.FileName = "LoginForm.exe";
                // The endpoint is quoted so that it reaches the child process as a single
                // argument.
                prc.StartInfo.Arguments = string.Format("\"{0}\" {1}", authorizationEndpoint, this.Redirect);
                prc.StartInfo.UseShellExecute = false;
                prc.StartInfo.RedirectStandardOutput = true;
                prc.Start();
                using (StreamReader streamRd = prc.StandardOutput)
                {
                    // Only the first output line is used, and it must be the full redirect URI
                    // carrying the code. Reading it before WaitForExit keeps the child from
                    // blocking on a full output pipe.
                    result = streamRd.ReadLine();
                }
                prc.WaitForExit();
            }
            // A fresh state drops any tokens held before. The text boxes keep their old values
            // unless a new access token arrives below.
            this.Authorizationstate = new AuthorizationState(null);
            this.Authorizationstate.Callback = new Uri(this.Redirect);
            if (string.IsNullOrEmpty(result) == false)
            {
                try
                {
                    // Parses the code from the redirect URI, posts it to the token endpoint and
                    // fills Authorizationstate with the tokens and expiry.
                    this.Client.ProcessUserAuthorization(new Uri(result), this.Authorizationstate);
                }
                catch (Exception ex)
                {
                    Logger.Write(ex);
                    MessageBox.Show(
                        string.Format(Taalmodule.GetInstance().Foutmelding("FrmExactOnline_OAuth", "FoutmeldingInloggenExactOnline"), ex.Message),
                        string.Empty,
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Error,
                        MessageBoxDefaultButton.Button1);
                    return;
                }
            }

            if (string.IsNullOrEmpty(this.Authorizationstate.AccessToken) == false)
            {
                this.txtAccessToken.Text = this.Authorizationstate.AccessToken;
                this.txtRefreshToken.Text = this.Authorizationstate.RefreshToken;
                // The expiry travels through text. It is formatted here and parsed back by
                // txtAccessTokenExpire_TextChanged, both in the current culture, so the stored
                // value has whole-second precision.
                this.txtAccessTokenExpire.Text = this.Authorizationstate.AccessTokenExpirationUtc.ToString();
            }
        }
        /// <summary>
        /// Returns false when no expiry is known and leaves the boxes untouched. With an expiry of
        /// 12:00:20 UTC at 12:00:00 the margin is 20 s, which is under 30, so a refresh is tried.
        /// An expiry of 12:05:00 gives 300 s and returns true without any network call.
        /// </summary>
        public bool ControleerAccessToken()
        {
            if (this.Client == null)
            {
                this.Client = new UserAgentClient(this.ServerDescription, this.ClientId, this.Secret);
                this.Client.ClientCredentialApplicator = ClientCredentialApplicator.PostParameter(this.Secret);
            }

            if (this.Authorizationstate.AccessTokenExpirationUtc.HasValue == false) return false;

            bool result = true;
            if (Authorizationstate.AccessTokenExpirationUtc.Value.Subtract(DateTime.UtcNow).TotalSeconds < 30)
            {
                result = false;
                try
                {
                    // If the refresh throws, result stays false and the else branch clears all
                    // three boxes. Through their handlers this empties the state and shows the
                    // login button again.
                    result = this.Client.RefreshAuthorization(this.Authorizationstate);
                }
                catch
                {
                }
            }

            if (result == true)
            {
                this.txtAccessToken.Text = this.Authorizationstate.AccessToken;
                this.txtRefreshToken.Text = this.Authorizationstate.RefreshToken;
                this.txtAccessTokenExpire.Text = this.Authorizationstate.AccessTokenExpirationUtc.ToString();
            }
            else
            {
                this.txtAccessToken.Text = "";
                this.txtRefreshToken.Text = "";
                this.txtAccessTokenExpire.Text = "";
            }

            return result;
        }


        public string VerversTooltip
        {
            get
            {
                return this.ververstooltip;
            }

            set
            {
                this.ververstooltip = value;
            }
        }

        /// <summary>
        /// Uses the runtime type, so a derived form reports its own name.
        /// </summary>
        public string NaamFormulier
        {
            get { return this.GetType().Name; }
        }

        /// <summary>
        /// Waits out any pending rate-limit pause, ensures a valid token and sends the request with
        /// a Bearer header. Returns the UTF-8 body, or an empty string when no valid token could be
        /// obtained.
        /// </summary>
        public string GetResponse(HttpWebRequest request)
        {
            string antwoord = string.Empty;

            // Controleren of exact op het moment max. calls heeft. als dit zo is dan een minuut wachten
            if (this.resetTime.HasValue == true)
            {
                // For example, a resetTime of 10:01:00 at 10:00:45 sleeps the calling thread for
                // 15000 ms; a time already past skips the sleep.
                TimeSpan sleeptime = (this.resetTime ?? DateTime.Now) - DateTime.Now;
                if (sleeptime > TimeSpan.Zero)
                    System.Threading.Thread.Sleep((int)sleeptime.TotalMilliseconds);
                this.resetTime = null;
            }
            // Drops a header left from an earlier call, so a reused request does not carry a stale
            // token.
            if (request.Headers["Authorization"] != null) request.Headers.Remove("Authorization");

            if (ControleerAccessToken() == false) return string.Empty;
            
            // The text box and Authorizationstate.AccessToken hold the same value because the
            // TextChanged handler keeps them in step.
            request.Headers.Add("Authorization", "Bearer " + this.txtAccessToken.Text);

            using (var response = (HttpWebResponse)request.GetResponse())
            {
                // HttpWebRequest raises WebException for error statuses itself. This check catches
                // any other status that is not 200, such as 204.
                if (response.StatusCode != HttpStatusCode.OK)
                {
                    Logger.Write(response.StatusDescription);
                    throw new Exception(response.StatusDescription);
                }

                // get the response stream
                using (var stream = response.GetResponseStream())
                {
                    if (stream != null)
                    {
                        var sr = new StreamReader(stream, Encoding.UTF8);
                        antwoord = sr.ReadToEnd();
                    }
                }
                // Controleren of we het max heeft bereikt
                int restCalls;
                // A missing or non-numeric header fails TryParse and causes no pause. A value of 0
                // makes the next call wait 60 s counted from now.
                if (int.TryParse(response.Headers.Get("X-RateLimit-Minutely-Remaining"), out restCalls) && restCalls == 0)
                {
                    this.resetTime = DateTime.Now.AddMilliseconds(60000);
                }
            }
            return antwoord;
        }

        public string AdministratiesMaatwerk
        {
            get
            {
                return txtAdministratiesMaatwerk.Text;
            }
        }

        public string KostenplaatsenMaatwerk
        {
            get
            {
                return txtKostenplaatsenMaatwerk.Text;
            }
        }

        private Dictionary<Label, Control> KoppelLabelsAanControls()
        {
            Dictionary<Label, Control> result = new Dictionary<Label, Control>();

            return result;
        }

        private void pctbRefreshConnection_Click(object sender, EventArgs e)
        {
            this.SettingChanged();
        }
        
        /// <summary>
        /// SettingChanged runs whenever the access-token box is non-empty afterwards, which
        /// includes the early return for an already valid token.
        /// </summary>
        private void butInloggen_Click(object sender, EventArgs e)
        {
            this.Bepaal_AccessToken();
            if (string.IsNullOrEmpty(this.txtAccessToken.Text) == false)        this.SettingChanged();
        }

        private void butUitloggen_Click(object sender, EventArgs e)
        {
            this.Uitloggen();
        }

        /// <summary>
        /// Clearing the boxes empties Authorizationstate through their TextChanged handlers and
        /// switches the buttons back to the logged-out layout.
        /// </summary>
        private void Uitloggen()
        {
            this.txtAccessToken.Text = "";
            this.txtRefreshToken.Text = "";
            this.txtAccessTokenExpire.Text = "";

            this.SettingChanged();
        }

        private void txtAccessToken_TextChanged(object sender, EventArgs e)
        {
            this.butInloggen.Visible = string.IsNullOrEmpty(this.txtAccessToken.Text);
            this.butUitloggen.Visible = string.IsNullOrEmpty(this.txtAccessToken.Text) == false;
            this.pctbRefreshConnection.Visible = string.IsNullOrEmpty(this.txtAccessToken.Text) == false;

            // Empty text stores null rather than an empty string, so "no token" has only one form
            // in the state.
            this.Authorizationstate.AccessToken = null;
            if (string.IsNullOrEmpty(this.txtAccessToken.Text) == false)
                this.Authorizationstate.AccessToken = this.txtAccessToken.Text;
        }

        private void txtRefreshToken_TextChanged(object sender, EventArgs e)
        {
            this.Authorizationstate.RefreshToken = null;
            if (string.IsNullOrEmpty(this.txtRefreshToken.Text) == false)
                this.Authorizationstate.RefreshToken = this.txtRefreshToken.Text;
        }

        private void txtAccessTokenExpire_TextChanged(object sender, EventArgs e)
        {
            // Empty or unparseable text leaves the expiry null, which makes ControleerAccessToken
            // return false until a new login.
            this.Authorizationstate.AccessTokenExpirationUtc = null;
            DateTime datumtijd;
            if (string.IsNullOrEmpty(this.txtAccessTokenExpire.Text) == false && DateTime.TryParse(this.txtAccessTokenExpire.Text, out datumtijd))
            {
                this.Authorizationstate.AccessTokenExpirationUtc = datumtijd;
            }
        }
    }
}
