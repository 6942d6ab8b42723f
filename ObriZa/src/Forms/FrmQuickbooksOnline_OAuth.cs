/*
 * Links the program to QuickBooks Online through OAuth 2 and keeps the resulting access token,
 * refresh token, expiry time and realm id in hidden text boxes, which the public properties read
 * back. Logging in starts an external LoginForm.exe process with the authorization address, reads
 * the redirected address it prints on standard output, splits out the code and realm id, and
 * trades the code for tokens with a form-encoded POST. ControleerAccessToken runs first on that
 * path and can also be called from outside; it refreshes the tokens when the stored expiry is
 * close, or clears every field when that refresh fails. The text boxes are the shared state:
 * filling or emptying the access token box switches which buttons are shown, and changes are
 * reported through SettingChanged.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Windows.Forms;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using Newtonsoft.Json;
using Noogen.Validation;
using ValbeVel;
using ObriZa.Quickbooks_Online;
using MelveVik;
using BelvaRix;
using Process = System.Diagnostics.Process;

namespace ObriZa.Forms {
    /// <summary>
    /// Algemeen scherm voor het maken en bewerken van de koppeling met Quickbooks Online
    /// </summary>
    public class FrmQuickbooksOnline_OAuth : BaseFormDatabase {
        #region Objecten en Properties

        /// <summary>
        /// De picturebox die bij connecties gebruikt wordt voor data te verversen
        /// </summary>
        private PictureBox pctbRefreshConnection;

        /// <summary>
        /// De naam van het huidige wachtwoord label
        /// </summary>
        private Label lblWachtwoord;

        /// <summary>
        /// De naam van het huidige gebruikersnaam label
        /// </summary>
        private Label lblGebruikersnaam;

        /// <summary>
        /// Het wachtwoord dat bij de huidige koppeling gebruikt wordt
        /// </summary>
        private TextBox txtWachtwoord;

        /// <summary>
        /// De gebruikersnaam die bij de huidige koppeling gebruikt wordt
        /// </summary>
        private TextBox txtGebruikersnaam;

        /// <summary>
        /// Het label die aangeeft dat het wachtwoord van de huidige koppeling verplicht is
        /// </summary>
        private Label lblWachtwoordVerplicht;

        /// <summary>
        /// Het label die aangeeft dat de gebruikersnaam van de huidige koppeling verplicht is
        /// </summary>
        private Label lblGebruikersnaamVerplicht;

        /// <summary>
        /// De unieke naam van het huidige form
        /// </summary>
        public String NaamFormulier
        {
            // Uses the runtime type name, so a subclass reports its own name; it serves as the
            // form key when the localized login error text is looked up.
            get { return GetType().Name; }
        }

        /// <summary>
        /// Het Access Token van de huidige koppeling
        /// </summary>
        public string AccessToken {
            // Empty before login, after Uitloggen and after a failed refresh in
            // ControleerAccessToken.
            get { return txtAccessToken.Text; }
        }

        /// <summary>
        /// Het Refresh Token van de huidige koppeling
        /// </summary>
        public string RefreshToken {
            get { return txtRefreshToken.Text; }
        }

        /// <summary>
        /// Het Realm Id van de huidige koppeling
        /// </summary>
        public string RealmId
        {
            get { return txtRealmId.Text; }
        }


        /// <summary>
        /// De Expiration van het Access Token van de huidige koppeling
        /// </summary>
        public DateTime? AccessTokenExpiration {
            get
            {
                // The expiry is stored as text written by DateTime.ToString and read back here
                // with DateTime.TryParse under the current culture; null when the box is empty or
                // the text does not parse.
                if ( !string.IsNullOrEmpty( txtAccessTokenExpire.Text ) ) {
                    DateTime tokenExpire;
                    if ( DateTime.TryParse( txtAccessTokenExpire.Text, out tokenExpire ) ) return tokenExpire;
                }
                return null;
            }
        }

        /// <summary>
        /// De Api-Url van de huidige Quickbooks tenant
        /// </summary>
        public String QuickbooksUrl = "https://quickbooks.api.intuit.com/v3";

        /// <summary>
        /// AuthorizationUrl starts the interactive login; AccessTokenUrl serves both the code
        /// exchange and the refresh request.
        /// </summary>
        private readonly String AuthorizationUrl = "https://appcenter.intuit.com/connect/oauth2";
        private readonly String AccessTokenUrl = "https://oauth.platform.intuit.com/oauth2/v1/tokens/bearer";
        private readonly String Scope = "com.intuit.quickbooks.accounting";
        /// <summary>
        /// Client id and secret are joined with a colon and sent as a Basic authorization header in
        /// both token requests.
        /// </summary>
        private readonly String ClientId = "<CLIENT_ID>";
        private readonly String Secret = "<CLIENT_SECRET>";
        /// <summary>
        /// Redirect must be identical in the authorization address and in the code exchange body,
        /// and is also handed to LoginForm.exe as its second argument.
        /// </summary>
        private readonly String Redirect = "https://start.koppeling.example/v1/oauthclient/quickbooks_online";
        private readonly String TestRedirect = "https://start.koppeling.example/v1/oauthclient/quickbooks_online";

        public String QuickbooksApi = "https://quickbooks.api.intuit.com/v3";


        /// <summary>
        /// Mapt de labels aan de bijbehorende controles
        /// </summary>
        /// <remarks>
        /// Door de labels aan de controles te koppelen kan bij het initialiseren van het scherm de tekst aan de labels gekoppeld worden. Via de layout van de taalmodule
        /// </remarks>
        /// <returns>De controles die aan labels gekoppeld zijn</returns>
        private Dictionary<Label, Control> KoppelLabelsAanControls() {
            // Returns an empty map, so ZetTeksten receives no label-to-control pairs from this
            // form.
            return new Dictionary<Label, Control>();
        }

        private System.Windows.Forms.TextBox txtRefreshToken;

        private System.Windows.Forms.TextBox txtAccessToken;
        private System.Windows.Forms.TextBox txtAccessTokenExpire;
        private System.Windows.Forms.Button butInloggen;
        private System.Windows.Forms.Button butUitloggen;
        private System.Windows.Forms.TextBox txtRealmId;
        private System.ComponentModel.IContainer components = null;

        #endregion
        #region Constructieven
        /// <summary>
        /// Initialiseert een nieuw(e) instantie van de FrmQuickbooksOnline_OAuth class
        /// </summary>
        public FrmQuickbooksOnline_OAuth() {
            // Must run first, because every statement below uses controls that it creates.
            InitializeComponent();

            #region Object wordt geherdefinieerd om flikkeren te verminderen tijdens het vullen van het object
            SetStyle(ControlStyles.UserPaint,true);
            SetStyle(ControlStyles.AllPaintingInWmPaint,true);
            SetStyle(ControlStyles.DoubleBuffer,true);
            SetStyle(ControlStyles.ResizeRedraw,true);
            SetStyle(ControlStyles.SupportsTransparentBackColor,true);
            #endregion

            PCSchermLayout.ToonPlaatjeInPicturebox(GetType().Assembly, pctbRefreshConnection, "Symbol_Refresh");

            PCSchermLayout.ZetTeksten(this, null, KoppelLabelsAanControls());

            // Starts in the logged-out view, which matches the still empty access token box;
            // txtAccessToken_TextChanged keeps these three in step afterwards.
            butInloggen.Visible = true;
            butUitloggen.Visible = false;
            pctbRefreshConnection.Visible = false;
        }

        /// <summary>
        /// Opens the login window only when ControleerAccessToken reports no usable token; because
        /// that check may itself refresh the tokens, a valid or refreshable token skips the login.
        /// </summary>
        private void Bepaal_AccessToken() {
            if ( !ControleerAccessToken() ) {
                // The state value is fixed; the realm id is not requested here but comes back in
                // the redirected address.
                var url = string.Format("{0}?client_id={1}&redirect_uri={2}&response_type=code&scope={3}&state=astate", AuthorizationUrl, ClientId, Redirect, Scope);


                var auth = "";
                // Only the first line of the child's output is used; the output is read before
                // WaitForExit so the child cannot stall on a full output pipe while the parent
                // waits.
                using ( var loginForm = new Process() ) {
                    loginForm.StartInfo.FileName = "LoginForm.exe";
                    loginForm.StartInfo.Arguments = $"\"{url}\" {Redirect}";
                    loginForm.StartInfo.UseShellExecute = false;
                    loginForm.StartInfo.RedirectStandardOutput = true;
                    loginForm.Start();

                    using ( var sr = loginForm.StandardOutput ) {
                        auth = sr.ReadLine();
                    }
                    loginForm.WaitForExit();
                }


                // Null or empty output, such as when the window closes without writing anything,
                // leaves all fields unchanged.
                if ( !string.IsNullOrEmpty( auth ) ) {
                    try {
                        string url1 = DecodeUrlString( auth );

                        // For "X?code=AB&state=astate&realmId=123" the split gives "X", "AB",
                        // "astate" and "123"; parameters in another order or extra parameters give
                        // a different count, and then nothing is stored.
                        var results = url1.Split( new string[] { "?code=", "&state=", "&realmId=" }, StringSplitOptions.None );
                        if ( results.Count() == 4 ) {
                            var code = results[ 1 ];
                            var state = results[ 2 ];
                            var realmId = results[ 3 ];

                            var http =  ( HttpWebRequest ) WebRequest.Create( new Uri( AccessTokenUrl ) );
                            http.Method = "POST";
                            http.Accept = "application/json";
                            http.ContentType = "application/x-www-form-urlencoded";

                            http.Host = "oauth.platform.intuit.com";
                            // Builds the Basic credentials as the Base64 form of the UTF-8 bytes
                            // of "clientid:secret".
                            var credVal = Encoding.UTF8.GetBytes( ClientId + ":" + Secret );
                            http.Headers.Add( "Authorization", "Basic " + Convert.ToBase64String( credVal ) );


                            string body = string.Format( "grant_type=authorization_code&code={0}&redirect_uri={1}", code, Redirect );

                            byte[] bytes = new UTF8Encoding().GetBytes( body );
                            // The request stream is closed before GetResponse so the whole body
                            // has been sent.
                            Stream requestStream = http.GetRequestStream();
                            requestStream.Write( bytes, 0, bytes.Length );
                            requestStream.Close();


                            // HttpWebRequest throws a WebException for error status codes, so
                            // those failures land in the catch below; the fields are filled only
                            // on status OK.
                            using ( var response = ( HttpWebResponse ) http.GetResponse() ) {
                                if ( response.StatusCode == HttpStatusCode.OK ) {
                                    var sr = new StreamReader( response.GetResponseStream() );
                                    string responseObject = sr.ReadToEnd();
                                    QuickbooksState state1 = JsonConvert.DeserializeObject<QuickbooksState>( responseObject );

                                    txtAccessToken.Text = state1.Access_Token;
                                    txtRefreshToken.Text = state1.Refresh_Token;
                                    // Expiry is the current UTC time plus Expires_In seconds, so
                                    // 3600 means one hour from now, stored as culture-formatted
                                    // text.
                                    txtAccessTokenExpire.Text = DateTime.UtcNow.AddSeconds( state1.Expires_In ).ToString();
                                    // The realm id comes from the redirected address, not from the
                                    // token response.
                                    txtRealmId.Text = realmId;
                                }
                            }
                        }
                    }
                    catch ( Exception ex ) {
                        // Decoding, HTTP and JSON errors are all logged and then shown through the
                        // localized message template, with the exception message filled in.
                        Logger.Write( ex );
                        MessageBox.Show( string.Format( Taalmodule.GetInstance().Foutmelding( NaamFormulier, "FoutmeldingInloggenQuickbooksOnline" ), ex.Message ), string.Empty,
                                                                    MessageBoxButtons.OK, MessageBoxIcon.Error );
                    }
                }
            }
        }


        /// <summary>
        /// Returns false without changes when no expiry is stored; otherwise returns true unless a
        /// refresh is needed and fails.
        /// </summary>
        public bool ControleerAccessToken() {
            if ( string.IsNullOrEmpty( txtAccessTokenExpire.Text ) ) return false;
            var returnValue = true;
            
            // Minutes is the minutes component of the remaining TimeSpan: 1 hour 0 minutes 30
            // seconds left gives 0 and triggers a refresh, and an expiry 2 minutes in the past
            // gives -2, which also does.
            if ( AccessTokenExpiration.Value.Subtract( DateTime.UtcNow ).Minutes < 1 ) {
                returnValue = false;
                QuickbooksState state = null;
                try {
                    var http = ( HttpWebRequest ) WebRequest.Create( new Uri( AccessTokenUrl ) );
                    http.Method = "POST";
                    http.Accept = "application/json";
                    http.ContentType = "application/x-www-form-urlencoded";
                    http.Host = "oauth.platform.intuit.com";
                    var credVal = Encoding.UTF8.GetBytes( ClientId + ":" + Secret );
                    http.Headers.Add( "Authorization", "Basic " + Convert.ToBase64String( credVal ) );
                    // The refresh request sends the stored refresh token with grant type
                    // refresh_token and the same Basic credentials.
                    string body = string.Format( "grant_type=refresh_token&refresh_token={0}", txtRefreshToken.Text );
                    byte[] bytes = new UTF8Encoding().GetBytes( body );
                    Stream requestStream = http.GetRequestStream();
                    requestStream.Write( bytes, 0, bytes.Length );
                    requestStream.Close();
                    using ( var response = ( HttpWebResponse ) http.GetResponse() ) {
                        if ( response.StatusCode == HttpStatusCode.OK ) {
                            var sr = new StreamReader( response.GetResponseStream() );
                            string responseObject = sr.ReadToEnd();
                            state = JsonConvert.DeserializeObject<QuickbooksState>( responseObject );
                        }
                    }
                }
                catch {
                }
                // Any exception or non-OK reply leaves state null, so every field including the
                // realm id is cleared and the login button reappears; on success the realm id is
                // kept, because the refresh reply does not carry it.
                if ( state != null ) {
                    returnValue = true;
                    txtAccessToken.Text = state.Access_Token;
                    txtRefreshToken.Text = state.Refresh_Token;
                    txtAccessTokenExpire.Text = DateTime.UtcNow.AddSeconds( state.Expires_In ).ToString();
                } else {
                    returnValue = false;
                    txtAccessToken.Text = "";
                    txtRefreshToken.Text = "";
                    txtRealmId.Text = "";
                    txtAccessTokenExpire.Text = "";
                }
            }
            return returnValue;
        }

        /// <summary>
        /// Unescapes until the text stops changing, so a doubly encoded "%253D" becomes "%3D" and
        /// then "="; an empty string comes back unchanged.
        /// </summary>
        private static string DecodeUrlString( string url ) {
            string newUrl;
            while ( ( newUrl = Uri.UnescapeDataString( url ) ) != url )
                url = newUrl;
            return newUrl;
        }
        #endregion
        #region Control events

        /// <summary>
        /// Only reports a setting change; no request to the service is made here.
        /// </summary>
        private void pctbRefreshConnection_Click(object sender,EventArgs e) {
            SettingChanged();
        }

        /// <summary>
        /// SettingChanged fires when a token is present afterwards, which includes an existing or
        /// refreshed token that made the login window unnecessary.
        /// </summary>
        private void butInloggen_Click( object sender, EventArgs e ) {
            Bepaal_AccessToken();
            if ( !string.IsNullOrEmpty( txtAccessToken.Text ) )
                SettingChanged();
        }

        private void butUitloggen_Click( object sender, EventArgs e ) {
            Uitloggen();
        }

        /// <summary>
        /// Clears the tokens and expiry but keeps the realm id, then reports the change; emptying
        /// the access token box switches the view back to logged out.
        /// </summary>
        private void Uitloggen() {
            txtAccessToken.Text = "";
            txtRefreshToken.Text = "";
            txtAccessTokenExpire.Text = "";
            SettingChanged();
        }

        /// <summary>
        /// A non-empty access token shows the logout button and refresh icon and hides the login
        /// button; an empty one does the reverse.
        /// </summary>
        private void txtAccessToken_TextChanged( object sender, EventArgs e ) {
            butInloggen.Visible = string.IsNullOrEmpty( txtAccessToken.Text );
            butUitloggen.Visible = !string.IsNullOrEmpty( txtAccessToken.Text );
            pctbRefreshConnection.Visible = !string.IsNullOrEmpty( txtAccessToken.Text );
        }


        #endregion

        #region Windows generated code

        /// <summary>
        /// Opruimen van alle gebruikte bronnen.
        /// </summary>
        /// <param name="disposing">waar als beheerde bronnen moeten worden verwijderd; onwaar indien niet.</param>
        protected override void Dispose(bool disposing) {
            // Only the designer container is disposed here; the controls belong to the form and
            // are released by the base Dispose.
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Initialization methode
        /// </summary>
        /// <remarks>
        /// Bij de methode van de initialisatie is het niet toegestaan om wijzigingen aan te brengen
        /// </remarks>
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
            this.txtRealmId = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.pctbRefreshConnection)).BeginInit();
            this.SuspendLayout();
            // 
            // butUitloggen
            // 
            this.butUitloggen.Location = new System.Drawing.Point(334, 6);
            this.butUitloggen.Name = "butUitloggen";
            this.butUitloggen.Size = new System.Drawing.Size(95, 50);
            this.butUitloggen.TabIndex = 178;
            this.butUitloggen.Text = "Uitloggen";
            this.butUitloggen.UseVisualStyleBackColor = true;
            this.butUitloggen.Click += new System.EventHandler(this.butUitloggen_Click);
            // 
            // butInloggen
            // 
            this.butInloggen.Location = new System.Drawing.Point(228, 6);
            this.butInloggen.Name = "butInloggen";
            this.butInloggen.Size = new System.Drawing.Size(95, 50);
            this.butInloggen.TabIndex = 177;
            this.butInloggen.Text = "Inloggen";
            this.butInloggen.UseVisualStyleBackColor = true;
            this.butInloggen.Click += new System.EventHandler(this.butInloggen_Click);
            // 
            // txtAccessTokenExpire
            // 
            this.txtAccessTokenExpire.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtAccessTokenExpire.Location = new System.Drawing.Point(228, 276);
            this.txtAccessTokenExpire.Name = "txtAccessTokenExpire";
            this.txtAccessTokenExpire.Size = new System.Drawing.Size(160, 22);
            this.txtAccessTokenExpire.TabIndex = 4;
            this.txtAccessTokenExpire.UseSystemPasswordChar = true;
            this.txtAccessTokenExpire.Visible = false;
            // 
            // txtAccessToken
            // 
            this.txtAccessToken.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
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
            this.txtRefreshToken.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtRefreshToken.Location = new System.Drawing.Point(228, 248);
            this.txtRefreshToken.Name = "txtRefreshToken";
            this.txtRefreshToken.Size = new System.Drawing.Size(445, 22);
            this.txtRefreshToken.TabIndex = 3;
            this.txtRefreshToken.UseSystemPasswordChar = true;
            this.txtRefreshToken.Visible = false;
            // 
            // lblWachtwoordVerplicht
            // 
            this.lblWachtwoordVerplicht.AutoSize = true;
            this.lblWachtwoordVerplicht.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblWachtwoordVerplicht.Location = new System.Drawing.Point(446, 139);
            this.lblWachtwoordVerplicht.Name = "lblWachtwoordVerplicht";
            this.lblWachtwoordVerplicht.Size = new System.Drawing.Size(15, 14);
            this.lblWachtwoordVerplicht.TabIndex = 176;
            this.lblWachtwoordVerplicht.Text = "*";
            // 
            // lblGebruikersnaamVerplicht
            // 
            this.lblGebruikersnaamVerplicht.AutoSize = true;
            this.lblGebruikersnaamVerplicht.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblGebruikersnaamVerplicht.Location = new System.Drawing.Point(446, 111);
            this.lblGebruikersnaamVerplicht.Name = "lblGebruikersnaamVerplicht";
            this.lblGebruikersnaamVerplicht.Size = new System.Drawing.Size(15, 14);
            this.lblGebruikersnaamVerplicht.TabIndex = 175;
            this.lblGebruikersnaamVerplicht.Text = "*";
            // 
            // lblWachtwoord
            // 
            this.lblWachtwoord.AutoSize = true;
            this.lblWachtwoord.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblWachtwoord.Location = new System.Drawing.Point(27, 139);
            this.lblWachtwoord.Name = "lblWachtwoord";
            this.lblWachtwoord.Size = new System.Drawing.Size(86, 14);
            this.lblWachtwoord.TabIndex = 174;
            this.lblWachtwoord.Text = "Wachtwoord";
            // 
            // lblGebruikersnaam
            // 
            this.lblGebruikersnaam.AutoSize = true;
            this.lblGebruikersnaam.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblGebruikersnaam.Location = new System.Drawing.Point(27, 111);
            this.lblGebruikersnaam.Name = "lblGebruikersnaam";
            this.lblGebruikersnaam.Size = new System.Drawing.Size(110, 14);
            this.lblGebruikersnaam.TabIndex = 173;
            this.lblGebruikersnaam.Text = "Gebruikersnaam";
            // 
            // txtWachtwoord
            // 
            this.txtWachtwoord.Enabled = false;
            this.txtWachtwoord.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtWachtwoord.Location = new System.Drawing.Point(243, 136);
            this.txtWachtwoord.Name = "txtWachtwoord";
            this.txtWachtwoord.Size = new System.Drawing.Size(200, 22);
            this.txtWachtwoord.TabIndex = 1;
            this.txtWachtwoord.UseSystemPasswordChar = true;
            // 
            // txtGebruikersnaam
            // 
            this.txtGebruikersnaam.Enabled = false;
            this.txtGebruikersnaam.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtGebruikersnaam.Location = new System.Drawing.Point(243, 108);
            this.txtGebruikersnaam.Name = "txtGebruikersnaam";
            this.txtGebruikersnaam.Size = new System.Drawing.Size(200, 22);
            this.txtGebruikersnaam.TabIndex = 0;
            // 
            // pctbRefreshConnection
            // 
            this.pctbRefreshConnection.Location = new System.Drawing.Point(443, 6);
            this.pctbRefreshConnection.Name = "pctbRefreshConnection";
            this.pctbRefreshConnection.Size = new System.Drawing.Size(59, 50);
            this.pctbRefreshConnection.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pctbRefreshConnection.TabIndex = 165;
            this.pctbRefreshConnection.TabStop = false;
            this.pctbRefreshConnection.Click += new System.EventHandler(this.pctbRefreshConnection_Click);
            // 
            // txtRealmId
            // 
            this.txtRealmId.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtRealmId.Location = new System.Drawing.Point(228, 304);
            this.txtRealmId.Name = "txtRealmId";
            this.txtRealmId.Size = new System.Drawing.Size(160, 22);
            this.txtRealmId.TabIndex = 179;
            this.txtRealmId.UseSystemPasswordChar = true;
            this.txtRealmId.Visible = false;
            // 
            // FrmQuickbooksOnline_OAuth
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ClientSize = new System.Drawing.Size(700, 61);
            this.Controls.Add(this.txtRealmId);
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
            this.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FrmQuickbooksOnline_OAuth";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "FrmMelviriaSMPWIN";
            ((System.ComponentModel.ISupportInitialize)(this.pctbRefreshConnection)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
