using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.IO;
using Noogen.Validation;
using MelveVik;
using ValbeVel;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using DotNetOpenAuth.OAuth2;
using System.Net;
using System.Text;
using System.Threading;

namespace ObriZa.Forms
{
    public partial class FrmExactOnline_OAuth_Prirevia : BaseFormDatabase
    {
        #region Public Properties

        /// <summary>
        /// The numeric values may be stored or compared elsewhere, so changing them could alter
        /// which country a saved value points to.
        /// </summary>
        public enum Land {Nederland=0,Belgie=1,USA=2,Duitsland=3,UnitedKingdom=4,Frankrijk=5,Spanje=6};
        private Land land = Land.Nederland;

        public string UrlExact
        {
            get
            {
                // A value outside the enum returns an empty string. The Uri built from it in the
                // constructor would then throw.
                switch (land)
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
                    default:
                        return "";
                }
                
            }
        }
            
        private string urlExactNL = "https://start.exactonline.nl";
        private string urlExactUSA = "https://start.exactonline.com";
        private string urlExactBE = "https://start.exactonline.be";
        private string urlExactDE = "https://start.exactonline.de";
        private string urlExactUK = "https://start.exactonline.co.uk";
        private string urlExactFR = "https://start.exactonline.fr";
        private string urlExactES = "https://start.exactonline.es";

        private string ClientId // app-gegevens. Niet wijzigen !!
        {
            get
            {
                switch (land)
                {
                    case Land.Nederland:
                        return "<CLIENT_ID_NL>";
                    case Land.Belgie:
                        return "<CLIENT_ID_BE>";
                    case Land.USA:
                        return "<CLIENT_ID_USA>";
                    case Land.Duitsland:
                        return "<CLIENT_ID_DE>";
                    case Land.UnitedKingdom:
                        return "<CLIENT_ID_UK>";
                    case Land.Frankrijk:
                        return "<CLIENT_ID_FR>";
                    case Land.Spanje:
                        return "<CLIENT_ID_ES>";
                    default:
                        return "";
                }

            }
        }
        private string Secret
        {
            get
            {
                switch (land)
                {
                    case Land.Nederland:
                        return "<CLIENT_SECRET_NL>";
                    case Land.Belgie:
                        return "<CLIENT_SECRET_BE>";
                    case Land.USA:
                        return "<CLIENT_SECRET_USA>";
                    case Land.Duitsland:
                        return "<CLIENT_SECRET_DE>";
                    case Land.UnitedKingdom:
                        return "<CLIENT_SECRET_UK>";
                    case Land.Frankrijk:
                        return "<CLIENT_SECRET_FR>";
                    case Land.Spanje:
                        return "<CLIENT_SECRET_ES>";
                    default:
                        return "";
                }
            }
        }

        /// <summary>
        /// Returned exactly as typed, with no parsing or trimming.
        /// </summary>
        public string ExclusiefAdministraties
        {
            get { return txtExclusiefAdministraties.Text; }
        }
        #endregion
        #region Private Variables

        private string Redirect = "http://www.exact.com"; //callback-url. niet wijzigen 

        //interne variabelen voor het handhaven van de connectie met Exact
        private AuthorizationServerDescription ServerDescription = null;
        private UserAgentClient Client = null;
        public AuthorizationState Authorizationstate = null;        

        public DateTime? resetTime = null;

        #endregion

        #region FormData

        /// <summary>
        /// Geeft de naam van het formulier weer, waarop de instellingen betrekking hebben.
        /// </summary>
        public string NaamFormulier
        {
            get { return this.GetType().Name; }
        }

        #endregion

        #region Form Tooltip

        private string ververstooltip = "";

        public string VerversTooltip
        {
            get { return ververstooltip; }
            set { ververstooltip = value; }
        }
        #endregion


        #region Constructor



        #region Koppeling Textboxen met labels

        /// <summary>
        /// De eigenschappen is alleen nodig zodat de validatie (zie proptectie FormIsValid)
        /// of dat alle verplichte velden zijn ingevuld kunnen worden gedaan.
        /// </summary>
        private Dictionary<Label, Control> KoppelLabelsAanControls()
        {
            Dictionary<Label, Control> koppeling = new Dictionary<Label, Control>();

            return koppeling;
        }

        #endregion


        /// <summary>
        /// land picks the base URL, client id and secret. It is fixed for the life of the form.
        /// </summary>
        public FrmExactOnline_OAuth_Prirevia(Land land)
        {
            this.land = land;
            InitializeComponent();

            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor, true);
            
            PCSchermLayout.ToonPlaatjeInPicturebox(this.GetType().Assembly, pctbRefreshConnection, "Symbol_Refresh", true);
            PCSchermLayout.ZetTeksten(this, null, KoppelLabelsAanControls());

            // Endpoints are built from UrlExact, so land must be set before this point. The
            // constructor assigns it first for that reason.
            ServerDescription = new AuthorizationServerDescription
            {
                AuthorizationEndpoint = new Uri(UrlExact + "/api/oauth2/auth"),
                TokenEndpoint = new Uri(UrlExact + "/api/oauth2/token")
            };

            Authorizationstate = new AuthorizationState
            {
                Callback = new Uri(Redirect)
            };

            butInloggen.Visible = true;
            butUitloggen.Visible = false;
            pctbRefreshConnection.Visible = false;

            // Adds a hidden text box holding the land name, unless one already exists, so the
            // chosen country is available as a named control next to the token fields.
            if (!Controls.ContainsKey("txtLand"))
            {
                Controls.Add(new TextBox() { Name = "txtLand", Text = land.ToString(), Location = new System.Drawing.Point(228, 276), Visible = false });
            }
        }
        public FrmExactOnline_OAuth_Prirevia()
            : this(FrmExactOnline_OAuth_Prirevia.Land.Nederland)
        {
        }
        private void Bepaal_AccessToken()
        {
            // The login window opens only when no valid or refreshable token exists.
            if (!ControleerAccessToken())
            {
                // force_login=1 asks for a fresh sign-in every time. Redirect must match the
                // callback registered for the app and used in Authorizationstate.
                string url = string.Format(UrlExact + "/api/oauth2/auth?client_id={0}&redirect_uri={1}&response_type=code&force_login=1", ClientId, Redirect);
                //1. STAP HALEN CODE
                string Code = "";
                // LoginForm.exe must write the full redirect URL, containing the authorization
                // code, as its first line on standard output. Only that line is read. Empty output
                // or a closed window gives a null or empty Code, and step 2 is skipped.
                using (System.Diagnostics.Process Process = new System.Diagnostics.Process())
                {
                    Process.StartInfo.FileName = "LoginForm.exe";
                    Process.StartInfo.Arguments = string.Format("\"{0}\" {1}", url, Redirect);
                    Process.StartInfo.UseShellExecute = false;
                    Process.StartInfo.RedirectStandardOutput = true;
                    Process.Start();
                    using (StreamReader sOut = Process.StandardOutput)
                    {
                        Code = sOut.ReadLine(); //Hier haal je de redirect url met de authorization code op
                    }
                    Process.WaitForExit();
                }

                //2. STAP HAAL TOKEN
                // maak de tijdelijke authorizationstate aan met de callback (callback noodzakelijk bij het ophalen van de toke, je kunt er zelf verzinnen wat je wilt.)
                Authorizationstate = new AuthorizationState { Callback = new Uri(Redirect) };
                // Authorizationstate is replaced before the code is processed. If no code comes
                // back, it keeps no access token, so step 3 stores nothing and the text boxes keep
                // their old values.
                if (!string.IsNullOrEmpty(Code))
                {
                    // haal tokenresponse met tokens en verval e.d. op
                    try
                    {
                        // Client is set by the ControleerAccessToken call above, so that call must
                        // stay first. Code is the whole redirect URL, and ProcessUserAuthorization
                        // reads the code from it and swaps it for tokens.
                        Client.ProcessUserAuthorization(new Uri(Code), Authorizationstate);
                    }
                    catch (Exception e)
                    {
                        Logger.Write(e);
                        MessageBox.Show(string.Format(Taalmodule.GetInstance().Foutmelding("FrmExactOnline_OAuth", "FoutmeldingInloggenExactOnline"), e.Message), string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                }

                //3. Indien voorgaande gelukt is, door na het inloggen!
                if (!string.IsNullOrEmpty(Authorizationstate.AccessToken))
                {
                    txtAccessToken.Text = Authorizationstate.AccessToken;
                    txtRefreshToken.Text = Authorizationstate.RefreshToken;
                    txtAccessTokenExpire.Text = Authorizationstate.AccessTokenExpirationUtc.ToString();
                }
            }
        }

        /// <summary>
        /// Rechtstreeks aanroepen levert bij onjuiste combinatie van ClientId en Secret
        /// honderden regels foutcode op.
        /// Daarom wordt aangeraden roep deze eerst aan en daarna de functie: ControleerAccessToken
        /// </summary>
        /// <returns></returns>
        public bool ControleerAccessToken()
        {
            #region Controleer op null Client
            // Client is created lazily here rather than in the constructor. It depends on ClientId
            // and Secret, which follow the land chosen in the constructor. PostParameter sends the
            // secret in the POST body of token requests.
            if (Client == null)
            {
                Client = new UserAgentClient(ServerDescription, ClientId, Secret);
                Client.ClientCredentialApplicator = ClientCredentialApplicator.PostParameter(Secret);
            }
            #endregion
            bool GeldigeAccessToken;

            // indien de accesstoken is verlopen, kijken we of we refreshen kunnen vereisen.
            // deze eis is dat de originele callback die hierboven is aangemaakt, nog bestaat.
            // Zo niet, dan moeten we opnieuw inloggen

            if (Authorizationstate.AccessTokenExpirationUtc == null)
                return false;
            else
                GeldigeAccessToken = true;
            // Refreshes once fewer than 30 seconds remain, so a token that would expire
            // mid-request is renewed first. An already expired token gives a negative value and
            // also refreshes. A failed refresh leaves the result false, which clears all three
            // token fields below.
            if ((Authorizationstate.AccessTokenExpirationUtc.Value.Subtract(DateTime.UtcNow).TotalSeconds < 30)) // aangroeien bij 30 seconden verschil
            {
                GeldigeAccessToken = false;
                try
                {
                    GeldigeAccessToken = Client.RefreshAuthorization(Authorizationstate);
                }
                catch
                {
                    // verzwegen bewust want foutmeldingen staan elders ook in de logging 
                    //vb: invalid_grant : Refresh token has expired.
                }
            }

            if (GeldigeAccessToken)
            {
                txtAccessToken.Text = Authorizationstate.AccessToken;
                txtRefreshToken.Text = Authorizationstate.RefreshToken;
                txtAccessTokenExpire.Text = Authorizationstate.AccessTokenExpirationUtc.ToString();
            }
            else
            {
                txtAccessToken.Text = "";
                txtRefreshToken.Text = "";
                txtAccessTokenExpire.Text = "";
            }
            return GeldigeAccessToken;
        }

        /// <summary>
        /// Sends the request with a bearer token and returns the body as a UTF-8 string. If no
        /// valid token can be obtained, it returns an empty string without sending anything.
        /// </summary>
        public string GetResponse(HttpWebRequest request)
        {
            string responseFromServer = string.Empty;

            /// verwachte response: 
            /// statuscode: 200 (OK) 
            /// werkelijke response: 
            /// - foutmelding: The remote server returned an error: (429) Too Many Requests.
            /// - statuscode. 429
            /// - statusdescription: too many requests
            /// - header property met naam: X-RateLimit-Minutely-Limit  value: 60


            if (resetTime.HasValue)
            {
                DateTime Tijdstip = resetTime ?? DateTime.Now;
                var ms = (Tijdstip - DateTime.Now).TotalMilliseconds;
                if (ms > 0)
                    Thread.Sleep((int)ms);
                resetTime = null;
            }
            // The request may be reused after an earlier call, so an old bearer header is removed
            // before the current token is added. Otherwise Headers.Add would add a second
            // Authorization value.
            if (request.Headers["Authorization"] != null)
                request.Headers.Remove("Authorization");

            // Zorg eventueel om de AccessToken in orde te maken.

            if (!ControleerAccessToken())
                return String.Empty;

            // het gaat nu om het ophalen van de gegevens
            request.Headers.Add("Authorization", "Bearer " + txtAccessToken.Text);
            // GetResponse throws a WebException for error statuses such as 429, so the status
            // check only sees non-error codes other than 200.
            using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
            {
                // Get the stream containing content returned by the server.
                if (response.StatusCode != HttpStatusCode.OK)
                {
                    Logger.Write(response.StatusDescription);
                    throw new Exception(response.StatusDescription);
                }
                using (Stream dataStream = response.GetResponseStream())
                {
                    // Open the stream using a StreamReader for easy access.
                    if (dataStream != null)
                    {
                        StreamReader sr = new StreamReader(dataStream, Encoding.UTF8);
                        responseFromServer = sr.ReadToEnd();
                    }
                }

                /// wachten op de response van de server, kijken dus op de headers en het aantal
                /// resterende calls. Bij null de tijd opnemen en wachten tot de minuut verstreken is.
                /// Daarna weer verder doen, met de volgende call naar de server.
                int restCalls;
                // When the header reports 0 calls left, the next call waits until one minute after
                // this response. A missing header causes no wait.
                if (int.TryParse(response.Headers.Get("X-RateLimit-Minutely-Remaining"), out restCalls) && restCalls == 0)
                {
                    resetTime = DateTime.Now.AddMilliseconds(60000);
                }
            }
            return responseFromServer;
        }

        #endregion

        private void pctbRefreshConnection_Click(object sender, EventArgs e)
        {
            SettingChanged();
        }

        /// <summary>
        /// SettingChanged runs only after a successful login, so a cancelled login changes no
        /// settings.
        /// </summary>
        private void butInloggen_Click(object sender, EventArgs e)
        {
            Bepaal_AccessToken();
            if (!string.IsNullOrEmpty(txtAccessToken.Text))
                SettingChanged();
        }

        private void butUitloggen_Click(object sender, EventArgs e)
        {
            Uitloggen();
        }

        /// <summary>
        /// Clearing the boxes also clears Authorizationstate through the TextChanged handlers, so
        /// the next check fails and a new login is required.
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
            butInloggen.Visible = string.IsNullOrEmpty(txtAccessToken.Text);
            butUitloggen.Visible = !string.IsNullOrEmpty(txtAccessToken.Text);
            pctbRefreshConnection.Visible = !string.IsNullOrEmpty(txtAccessToken.Text);
            // The text boxes act as the stored copy of the tokens. Every edit, including loading
            // saved settings, is pushed into Authorizationstate. An empty box sets the field to
            // null, never to an empty string.
            Authorizationstate.AccessToken = null;
            if (!string.IsNullOrEmpty(txtAccessToken.Text))
                Authorizationstate.AccessToken = txtAccessToken.Text;

        }

        private void txtRefreshToken_TextChanged(object sender, EventArgs e)
        {
            Authorizationstate.RefreshToken = null;
            if (!string.IsNullOrEmpty(txtRefreshToken.Text))
                Authorizationstate.RefreshToken = txtRefreshToken.Text;
        }

        private void txtAccessTokenExpire_TextChanged(object sender, EventArgs e)
        {
            // The expiry is parsed back with DateTime.TryParse from the text written by ToString,
            // so both use the current culture. Text that does not parse leaves the expiry null,
            // and ControleerAccessToken then returns false.
            Authorizationstate.AccessTokenExpirationUtc = null;
            DateTime TokenDatum;
            if (!string.IsNullOrEmpty(txtAccessTokenExpire.Text)
                && DateTime.TryParse(txtAccessTokenExpire.Text, out TokenDatum))
            {
                Authorizationstate.AccessTokenExpirationUtc = TokenDatum;
            }
        }

    }
}
