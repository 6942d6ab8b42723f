/*
 * Embeds an OAuth 2 login for a per-country server in a settings form, keeps the resulting bearer
 * token alive, and uses it to send HTTP requests. The constructor fixes the country, and from it
 * the endpoints, client id and secret. Logging in starts an external LoginForm.exe, takes the
 * callback URI it prints, and lets the DotNetOpenAuth client exchange the code for tokens. The
 * tokens are kept in three hidden text boxes whose TextChanged handlers copy every change back
 * into Authorizationstate, so the boxes and the state stay in step. GetResponse checks or
 * refreshes the token before each request and pauses a minute once the per-minute request budget
 * reaches zero.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Net;
using DotNetOpenAuth.OAuth2;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using ValbeVel;
using MelveVik;
using Noogen.Validation;

namespace ObriZa.Forms
{
    public class FrmExactOnline_OAuth_Valvoro : BaseFormDatabase
    {
        /// <summary>
        /// Selects the host, client id and secret together, and all three switches use the same
        /// cases; Nederland is the default.
        /// </summary>
        public enum Land { Nederland, Belgie, USA, Duitsland, UnitedKingdom, Frankrijk, Spanje }
        private string ververstooltip;

        /// <summary>
        /// Base host for the chosen country; a value outside the enum gives an empty string.
        /// </summary>
        public string UrlExact
        {
            get
            {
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

        /// <summary>
        /// Sent in the authorization URL and handed to the UserAgentClient, so it must belong to
        /// the same country as UrlExact.
        /// </summary>
        private string ClientId
        {
            get
            {
                switch (land)
                {
                    case Land.Nederland:
                        return "YOUR_CLIENT_ID_NL"; //NL
                    case Land.Belgie:
                        return "YOUR_CLIENT_ID_BE"; //BE
                    case Land.USA:
                        return "YOUR_CLIENT_ID_USA"; //USA
                    case Land.Duitsland:
                        return "YOUR_CLIENT_ID_DE"; //DE
                    case Land.UnitedKingdom:
                        return "YOUR_CLIENT_ID_UK"; //UK
                    case Land.Frankrijk:
                        return "YOUR_CLIENT_ID_FR"; //FR
                    case Land.Spanje:
                        return "YOUR_CLIENT_ID_ES"; //ES
                    default:
                        return "";
                }
            }
        }

        /// <summary>
        /// Read twice when the client is created: once for the client itself and once for the
        /// applicator that posts it as a form parameter on token requests.
        /// </summary>
        private string Secret
        {
            get
            {
                switch (land)
                {
                    case Land.Nederland:
                        return "YOUR_CLIENT_SECRET_NL";//NL
                    case Land.Belgie:
                        return "YOUR_CLIENT_SECRET_BE";//BE
                    case Land.USA:
                        return "YOUR_CLIENT_SECRET_USA";//USA
                    case Land.Duitsland:
                        return "YOUR_CLIENT_SECRET_DE";//DE
                    case Land.UnitedKingdom:
                        return "YOUR_CLIENT_SECRET_UK";//UK
                    case Land.Frankrijk:
                        return "YOUR_CLIENT_SECRET_FR";//FR
                    case Land.Spanje:
                        return "YOUR_CLIENT_SECRET_ES";//ES
                    default:
                        return "";
                }
            }
        }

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
        private TextBox txtProjectcodes;
        private Label lblProjectcodes;

        /// <summary>
        /// Uses the runtime type, so a derived form reports its own class name.
        /// </summary>
        public string NaamFormulier => GetType().Name;
        public string VerversTooltip { get => ververstooltip; set => ververstooltip = value; }
        /// <summary>
        /// Returned as typed; nothing here splits or checks the comma list.
        /// </summary>
        public string Projectcodes => txtProjectcodes.Text;

        private Dictionary<Label, Control> KoppelLabelsAanControls()
        {
            Dictionary<Label, Control> koppelLabelsAanControls = new Dictionary<Label, Control>
            {
            };

            return koppelLabelsAanControls;
        }

        /// <summary>
        /// Assigned only in the constructor, before the endpoints are built from it.
        /// </summary>
        private Land land = Land.Nederland;
        private string urlExactNL = "https://start.exactonline.nl";
        private string urlExactUSA = "https://start.exactonline.com";
        private string urlExactBE = "https://start.exactonline.be";
        private string urlExactDE = "https://start.exactonline.de";
        private string urlExactUK = "https://start.exactonline.co.uk";
        private string urlExactFR = "https://start.exactonline.fr";
        private string urlExactES = "https://start.exactonline.es";
        /// <summary>
        /// Used as the state callback, the redirect_uri in the authorization URL and the second
        /// argument to LoginForm.exe, so all three always carry the same value.
        /// </summary>
        private string Redirect = "http://www.exact.com";
        private AuthorizationServerDescription ServerDescription = null;
        /// <summary>
        /// Stays null until the first ControleerAccessToken call creates it.
        /// </summary>
        private UserAgentClient Client = null;
        public AuthorizationState Authorizationstate = null;
        /// <summary>
        /// Set when the minute budget is used up, and cleared by the next GetResponse after it has
        /// waited.
        /// </summary>
        public DateTime? resetTime = null;
        private IContainer components = null;


        #region initialisatie
        public FrmExactOnline_OAuth_Valvoro() : this(Land.Nederland)
        {
        }

        /// <summary>
        /// Authorizationstate must exist before any token box changes text, because the TextChanged
        /// handlers write into it. InitializeComponent sets no text on those boxes, so creating the
        /// state afterwards is enough.
        /// </summary>
        public FrmExactOnline_OAuth_Valvoro(Land land)
        {
            this.land = land;
            InitializeComponent();
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.DoubleBuffer, true);
            this.SetStyle(ControlStyles.ResizeRedraw, true);
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            PCSchermLayout.ToonPlaatjeInPicturebox(GetType().Assembly, this.pctbRefreshConnection, "Symbol_Refresh", true);
            PCSchermLayout.ZetTeksten(this, null, KoppelLabelsAanControls());

            ServerDescription = new AuthorizationServerDescription
            {
                AuthorizationEndpoint = new Uri(UrlExact + "/api/oauth2/auth"),
                TokenEndpoint = new Uri(UrlExact + "/api/oauth2/token")
            };

            Authorizationstate = new AuthorizationState
            {
                Callback = new Uri(Redirect)
            };
            // Starts in the logged-out layout; txtAccessToken_TextChanged switches it once a token
            // arrives.
            butInloggen.Visible = true;
            butUitloggen.Visible = false;
            pctbRefreshConnection.Visible = false;
        }
        #endregion


        #region authenticatie
        // PROCEDURE Bepaal_AccessToken
        private void Bepaal_AccessToken()
        {
            // Also creates Client on first use, so Client is set by the time it is used below. A
            // false result means there is no known expiry or the refresh failed, and only then
            // does the interactive login run.
            if (!ControleerAccessToken())
            {
                // Authorization-code request; force_login=1 asks the server to prompt for
                // credentials even if a session exists.
                string url = string.Format(UrlExact + "/api/oauth2/auth?client_id={0}&redirect_uri={1}&response_type=code&force_login=1", ClientId, Redirect);

                string rcode = "";
                // Blocks until the external process exits. Only the first line of its standard
                // output is read; if it writes nothing, ReadLine returns null and no code exchange
                // is attempted.
                using (Process loginFormExe = new Process())
                {
                    loginFormExe.StartInfo.FileName = "LoginForm.exe";
                    loginFormExe.StartInfo.Arguments = $"\"{url}\" {Redirect}";
                    loginFormExe.StartInfo.UseShellExecute = false;
                    loginFormExe.StartInfo.RedirectStandardOutput = true;
                    loginFormExe.Start();

                    using (StreamReader reader = loginFormExe.StandardOutput)
                    {
                        rcode = reader.ReadLine();
                    }
                    loginFormExe.WaitForExit();
                }

                // A fresh state drops any earlier tokens. The text boxes are not touched here and
                // change only when a new access token arrives.
                Authorizationstate = new AuthorizationState();
                Authorizationstate.Callback = new Uri(Redirect);
                if (!string.IsNullOrEmpty(rcode))
                {
                    try
                    {
                        // Parses the code from the callback URI and calls the token endpoint,
                        // filling Authorizationstate. On an exception the error is logged and
                        // shown, and the method returns with the text boxes unchanged.
                        Client.ProcessUserAuthorization(new Uri(rcode), Authorizationstate);
                    }
                    catch (Exception ex)
                    {
                        Logger.Write(ex);
                        MessageBox.Show(string.Format(Taalmodule.GetInstance().Foutmelding("FrmExactOnline_OAuth", "FoutmeldingInloggenExactOnline"), ex.Message), string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return;
                    }
                }
                // Writing the boxes fires their TextChanged handlers, which copy the same values
                // back into Authorizationstate and switch to the logged-in buttons. The expiry is
                // stored as text in the current culture and parsed back in
                // txtAccessTokenExpire_TextChanged.
                if (!string.IsNullOrEmpty(Authorizationstate.AccessToken))
                {
                    txtAccessToken.Text = Authorizationstate.AccessToken;
                    txtRefreshToken.Text = Authorizationstate.RefreshToken;
                    txtAccessTokenExpire.Text = Authorizationstate.AccessTokenExpirationUtc.ToString();
                }
            }
        }
        #endregion


        #region AccessToken / Refreshtoken
        /// <summary>
        /// Returns true while the token has at least 30 seconds left or a refresh succeeds.
        /// Example: with 20 seconds left, 20 &lt; 30, so a refresh is attempted; any exception from
        /// it counts as failure. On failure the boxes are cleared, and their handlers null the
        /// tokens and the expiry, so later calls stop at the HasValue check.
        /// </summary>
        public bool ControleerAccessToken()
        {
            if (Client == null)
            {
                Client = new UserAgentClient(ServerDescription, ClientId, Secret);
                Client.ClientCredentialApplicator = ClientCredentialApplicator.PostParameter(Secret);
            }
            // No expiry means no token has been obtained or restored, so the boxes are left as
            // they are.
            if (!Authorizationstate.AccessTokenExpirationUtc.HasValue) return false;
            bool gelukt = true;
            if (Authorizationstate.AccessTokenExpirationUtc.Value.Subtract(DateTime.UtcNow).TotalSeconds < 30)
            {
                gelukt = false;
                try
                {
                    gelukt = Client.RefreshAuthorization(Authorizationstate);
                }
                catch
                {
                }
            }
            if (gelukt)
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
            return gelukt;
        }
        #endregion

        #region Get
        /// <summary>
        /// Waits out any pending pause, makes sure the token is valid, then sends the request with
        /// a bearer header. Without a valid token it returns an empty string and the request is
        /// never sent. A non-OK response that does not already raise an exception is logged and
        /// rethrown as an exception.
        /// </summary>
        public string GetResponse(HttpWebRequest request)
        {
            string s = string.Empty;
            if (resetTime.HasValue)
            {
                // Example: a reset 45 seconds ahead sleeps the calling thread for about 45000 ms;
                // a reset already in the past gives a negative value and no sleep.
                DateTime tijd = resetTime ?? DateTime.Now;
                double forceSleep = (tijd - DateTime.Now).TotalMilliseconds;
                if (forceSleep > 0) System.Threading.Thread.Sleep((int)forceSleep);
                resetTime = null;
            }

            // Removes any earlier header so the request carries only the current token.
            if (request.Headers["Authorization"] != null) request.Headers.Remove("Authorization");
            if (!ControleerAccessToken()) return string.Empty;
            // Reads the box that ControleerAccessToken has just refreshed or confirmed.
            request.Headers.Add("Authorization", "Bearer " + txtAccessToken.Text);
            using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
            {
                if (response.StatusCode != HttpStatusCode.OK)
                {
                    Logger.Write(response.StatusDescription);
                    throw new Exception(response.StatusDescription);
                }
                using (Stream stream = response.GetResponseStream())
                {
                    if (stream != null)
                    {
                        // Decodes as UTF-8 whatever charset the response declares.
                        StreamReader streamreader = new StreamReader(stream, Encoding.UTF8);
                        s = streamreader.ReadToEnd();
                    }
                }
                // The minute budget is read from the X-RateLimit-Minutely-Remaining header; an
                // absent header causes no pause. Only the value 0
                // triggers the pause, so the last allowed call of a minute schedules the wait for
                // the next call.
                int a;
                if (int.TryParse(response.Headers.Get("X-RateLimit-Minutely-Remaining"), out a) && a == 0)
                {
                    // One minute from now, not from the start of the server's minute window.
                    resetTime = DateTime.Now.AddMilliseconds(60000);
                }
            }
            return s;
        }
        #endregion

        private void pctbRefreshConnection_Click(object sender, EventArgs e)
        {
            SettingChanged();
        }

        private void butInloggen_Click(object sender, EventArgs e)
        {
            Bepaal_AccessToken();
            // The change is reported only when a token was actually obtained.
            if (!string.IsNullOrEmpty(txtAccessToken.Text)) SettingChanged();
        }

        private void butUitloggen_Click(object sender, EventArgs e)
        {
            Uitloggen();
        }
        /// <summary>
        /// Only local state is cleared and no request goes to the server. Emptying the boxes nulls
        /// the tokens in Authorizationstate through the handlers and brings back the login button.
        /// </summary>
        private void Uitloggen()
        {
            txtAccessToken.Text = "";
            txtRefreshToken.Text = "";
            txtAccessTokenExpire.Text = "";
            SettingChanged();
        }

        /// <summary>
        /// Token presence alone decides which buttons show. An empty box is stored as null, so
        /// checks elsewhere treat empty and missing alike.
        /// </summary>
        private void txtAccessToken_TextChanged(object sender, EventArgs e)
        {
            butInloggen.Visible = string.IsNullOrEmpty(txtAccessToken.Text);
            butUitloggen.Visible = !string.IsNullOrEmpty(txtAccessToken.Text);
            pctbRefreshConnection.Visible = !string.IsNullOrEmpty(txtAccessToken.Text);

            Authorizationstate.AccessToken = null;
            if (!string.IsNullOrEmpty(txtAccessToken.Text)) Authorizationstate.AccessToken = txtAccessToken.Text;
        }

        private void txtRefreshToken_TextChanged(object sender, EventArgs e)
        {
            Authorizationstate.RefreshToken = null;
            if (!string.IsNullOrEmpty(txtRefreshToken.Text)) Authorizationstate.RefreshToken = txtRefreshToken.Text;
        }

        private void txtAccessTokenExpire_TextChanged(object sender, EventArgs e)
        {
            // Text that cannot be parsed leaves the expiry null, so ControleerAccessToken then
            // reports no valid token.
            Authorizationstate.AccessTokenExpirationUtc = null;
            if (!string.IsNullOrEmpty(txtAccessTokenExpire.Text) && DateTime.TryParse(txtAccessTokenExpire.Text, out var datum))
            {
                Authorizationstate.AccessTokenExpirationUtc = datum;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The token boxes are hidden and masked, and the credential fields are hidden and
        /// disabled. At a client height of 90 only the project codes and the login row are visible.
        /// </summary>
        private void InitializeComponent()
        {
            this.butUitloggen = new System.Windows.Forms.Button();
            this.butInloggen = new System.Windows.Forms.Button();
            this.txtAccessTokenExpire = new System.Windows.Forms.TextBox();
            this.txtAccessToken = new System.Windows.Forms.TextBox();
            this.txtRefreshToken = new System.Windows.Forms.TextBox();
            this.lblWachtwoordVerplicht = new System.Windows.Forms.Label();
            this.lblGebruikersnaamVerplicht = new System.Windows.Forms.Label();
            this.lblWachtwoord = new System.Windows.Forms.Label();
            this.lblGebruikersnaam = new System.Windows.Forms.Label();
            this.txtWachtwoord = new System.Windows.Forms.TextBox();
            this.txtGebruikersnaam = new System.Windows.Forms.TextBox();
            this.pctbRefreshConnection = new System.Windows.Forms.PictureBox();
            this.txtProjectcodes = new System.Windows.Forms.TextBox();
            this.lblProjectcodes = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pctbRefreshConnection)).BeginInit();
            this.SuspendLayout();
            // 
            // butUitloggen
            // 
            this.butUitloggen.Location = new System.Drawing.Point(334, 34);
            this.butUitloggen.Name = "butUitloggen";
            this.butUitloggen.Size = new System.Drawing.Size(95, 50);
            this.butUitloggen.TabIndex = 2;
            this.butUitloggen.Text = "Uitloggen";
            this.butUitloggen.UseVisualStyleBackColor = true;
            this.butUitloggen.Click += new System.EventHandler(this.butUitloggen_Click);
            // 
            // butInloggen
            // 
            this.butInloggen.Location = new System.Drawing.Point(228, 34);
            this.butInloggen.Name = "butInloggen";
            this.butInloggen.Size = new System.Drawing.Size(95, 50);
            this.butInloggen.TabIndex = 1;
            this.butInloggen.Text = "Inloggen";
            this.butInloggen.UseVisualStyleBackColor = true;
            this.butInloggen.Click += new System.EventHandler(this.butInloggen_Click);
            // 
            // txtAccessTokenExpire
            // 
            this.txtAccessTokenExpire.Font = new System.Drawing.Font("Verdana", 9F);
            this.txtAccessTokenExpire.Location = new System.Drawing.Point(228, 276);
            this.txtAccessTokenExpire.Name = "txtAccessTokenExpire";
            this.txtAccessTokenExpire.Size = new System.Drawing.Size(160, 22);
            this.txtAccessTokenExpire.TabIndex = 4;
            this.txtAccessTokenExpire.UseSystemPasswordChar = true;
            this.txtAccessTokenExpire.Visible = false;
            this.txtAccessTokenExpire.TextChanged += new System.EventHandler(this.txtAccessTokenExpire_TextChanged);
            // 
            // txtAccessToken
            // 
            this.txtAccessToken.Font = new System.Drawing.Font("Verdana", 9F);
            this.txtAccessToken.Location = new System.Drawing.Point(228, 220);
            this.txtAccessToken.Name = "txtAccessToken";
            this.txtAccessToken.Size = new System.Drawing.Size(445, 22);
            this.txtAccessToken.TabIndex = 2;
            this.txtAccessToken.UseSystemPasswordChar = true;
            this.txtAccessToken.Visible = false;
            this.txtAccessToken.TextChanged += new System.EventHandler(this.txtAccessToken_TextChanged);
            // 
            // txtRefreshToken
            // 
            this.txtRefreshToken.Font = new System.Drawing.Font("Verdana", 9F);
            this.txtRefreshToken.Location = new System.Drawing.Point(228, 248);
            this.txtRefreshToken.Name = "txtRefreshToken";
            this.txtRefreshToken.Size = new System.Drawing.Size(445, 22);
            this.txtRefreshToken.TabIndex = 3;
            this.txtRefreshToken.UseSystemPasswordChar = true;
            this.txtRefreshToken.Visible = false;
            this.txtRefreshToken.TextChanged += new System.EventHandler(this.txtRefreshToken_TextChanged);
            // 
            // lblWachtwoordVerplicht
            // 
            this.lblWachtwoordVerplicht.AutoSize = true;
            this.lblWachtwoordVerplicht.Font = new System.Drawing.Font("Verdana", 9F);
            this.lblWachtwoordVerplicht.Location = new System.Drawing.Point(446, 139);
            this.lblWachtwoordVerplicht.Name = "lblWachtwoordVerplicht";
            this.lblWachtwoordVerplicht.Size = new System.Drawing.Size(15, 14);
            this.lblWachtwoordVerplicht.TabIndex = 176;
            this.lblWachtwoordVerplicht.Text = "*";
            this.lblWachtwoordVerplicht.Visible = false;
            // 
            // lblGebruikersnaamVerplicht
            // 
            this.lblGebruikersnaamVerplicht.AutoSize = true;
            this.lblGebruikersnaamVerplicht.Font = new System.Drawing.Font("Verdana", 9F);
            this.lblGebruikersnaamVerplicht.Location = new System.Drawing.Point(446, 111);
            this.lblGebruikersnaamVerplicht.Name = "lblGebruikersnaamVerplicht";
            this.lblGebruikersnaamVerplicht.Size = new System.Drawing.Size(15, 14);
            this.lblGebruikersnaamVerplicht.TabIndex = 175;
            this.lblGebruikersnaamVerplicht.Text = "*";
            this.lblGebruikersnaamVerplicht.Visible = false;
            // 
            // lblWachtwoord
            // 
            this.lblWachtwoord.AutoSize = true;
            this.lblWachtwoord.Font = new System.Drawing.Font("Verdana", 9F);
            this.lblWachtwoord.Location = new System.Drawing.Point(27, 139);
            this.lblWachtwoord.Name = "lblWachtwoord";
            this.lblWachtwoord.Size = new System.Drawing.Size(86, 14);
            this.lblWachtwoord.TabIndex = 174;
            this.lblWachtwoord.Text = "Wachtwoord";
            this.lblWachtwoord.Visible = false;
            // 
            // lblGebruikersnaam
            // 
            this.lblGebruikersnaam.AutoSize = true;
            this.lblGebruikersnaam.Font = new System.Drawing.Font("Verdana", 9F);
            this.lblGebruikersnaam.Location = new System.Drawing.Point(27, 111);
            this.lblGebruikersnaam.Name = "lblGebruikersnaam";
            this.lblGebruikersnaam.Size = new System.Drawing.Size(110, 14);
            this.lblGebruikersnaam.TabIndex = 173;
            this.lblGebruikersnaam.Text = "Gebruikersnaam";
            this.lblGebruikersnaam.Visible = false;
            // 
            // txtWachtwoord
            // 
            this.txtWachtwoord.Enabled = false;
            this.txtWachtwoord.Font = new System.Drawing.Font("Verdana", 9F);
            this.txtWachtwoord.Location = new System.Drawing.Point(243, 136);
            this.txtWachtwoord.Name = "txtWachtwoord";
            this.txtWachtwoord.Size = new System.Drawing.Size(200, 22);
            this.txtWachtwoord.TabIndex = 1;
            this.txtWachtwoord.UseSystemPasswordChar = true;
            this.txtWachtwoord.Visible = false;
            // 
            // txtGebruikersnaam
            // 
            this.txtGebruikersnaam.Enabled = false;
            this.txtGebruikersnaam.Font = new System.Drawing.Font("Verdana", 9F);
            this.txtGebruikersnaam.Location = new System.Drawing.Point(243, 108);
            this.txtGebruikersnaam.Name = "txtGebruikersnaam";
            this.txtGebruikersnaam.Size = new System.Drawing.Size(200, 22);
            this.txtGebruikersnaam.TabIndex = 0;
            this.txtGebruikersnaam.Visible = false;
            // 
            // pctbRefreshConnection
            // 
            this.pctbRefreshConnection.Location = new System.Drawing.Point(443, 34);
            this.pctbRefreshConnection.Name = "pctbRefreshConnection";
            this.pctbRefreshConnection.Size = new System.Drawing.Size(59, 50);
            this.pctbRefreshConnection.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pctbRefreshConnection.TabIndex = 165;
            this.pctbRefreshConnection.TabStop = false;
            this.pctbRefreshConnection.Click += new System.EventHandler(this.pctbRefreshConnection_Click);
            // 
            // txtProjectcodes
            // 
            this.txtProjectcodes.Location = new System.Drawing.Point(228, 6);
            this.txtProjectcodes.Name = "txtProjectcodes";
            this.txtProjectcodes.Size = new System.Drawing.Size(383, 22);
            this.txtProjectcodes.TabIndex = 0;
            // 
            // lblProjectcodes
            // 
            this.lblProjectcodes.AutoSize = true;
            this.lblProjectcodes.Location = new System.Drawing.Point(12, 9);
            this.lblProjectcodes.Name = "lblProjectcodes";
            this.lblProjectcodes.Size = new System.Drawing.Size(182, 14);
            this.lblProjectcodes.TabIndex = 181;
            this.lblProjectcodes.Text = "Projectcodes (code,code,...)";
            // 
            // FrmExactOnline_OAuth_Valvoro
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ClientSize = new System.Drawing.Size(700, 90);
            this.Controls.Add(this.txtProjectcodes);
            this.Controls.Add(this.lblProjectcodes);
            this.Controls.Add(this.butUitloggen);
            this.Controls.Add(this.butInloggen);
            this.Controls.Add(this.txtAccessTokenExpire);
            this.Controls.Add(this.txtAccessToken);
            this.Controls.Add(this.txtRefreshToken);
            this.Controls.Add(this.lblWachtwoordVerplicht);
            this.Controls.Add(this.lblGebruikersnaamVerplicht);
            this.Controls.Add(this.lblWachtwoord);
            this.Controls.Add(this.lblGebruikersnaam);
            this.Controls.Add(this.txtWachtwoord);
            this.Controls.Add(this.txtGebruikersnaam);
            this.Controls.Add(this.pctbRefreshConnection);
            this.Font = new System.Drawing.Font("Verdana", 9F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FrmExactOnline_OAuth_Valvoro";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "FrmMelviriaSMPWIN";
            ((System.ComponentModel.ISupportInitialize)(this.pctbRefreshConnection)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
