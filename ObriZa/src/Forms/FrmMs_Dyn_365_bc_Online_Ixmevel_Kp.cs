/*
 * A settings form that signs in to Business Central online with OAuth 2 and keeps the resulting
 * tokens in three hidden text boxes, alongside plain settings fields that public properties
 * expose. The constructor builds the authorization server description and an empty
 * AuthorizationState. Pressing login first asks ControleerAccessToken whether the current token
 * can be kept or refreshed. If it cannot, an external LoginForm.exe process performs the browser
 * login, and the redirect URL it prints is turned into tokens by the UserAgentClient. The text
 * boxes and Authorizationstate are kept in step through the TextChanged handlers, so writing a
 * token box also updates the state object.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using Noogen.Validation;
using ValbeVel;
using TorroNia;
using MelveVik;
using BelvaRix;
using DotNetOpenAuth.OAuth2;

namespace ObriZa.Forms
{
    /// <summary>
    /// Formulier voor de koppeling met Dynamics 365 Business Central online
    /// </summary>
    public class FrmMs_Dyn_365_bc_Online_Ixmevel_Kp : BaseFormDatabase
    {
        /// <summary>
        /// Refresh icon; it is shown only while an access token is present and calls SettingChanged
        /// when clicked.
        /// </summary>
        private System.Windows.Forms.PictureBox pctbRefreshConnection;
        private System.Windows.Forms.Label lblWachtwoord;
        private System.Windows.Forms.Label lblGebruikersnaam;
        private System.Windows.Forms.TextBox txtWachtwoord;
        private System.Windows.Forms.TextBox txtGebruikersnaam;
        private System.Windows.Forms.Label lblWachtwoordVerplicht;
        private System.Windows.Forms.Label lblGebruikersnaamVerplicht;
        /// <summary>
        /// These three boxes are hidden, and their text is the token state that Authorizationstate
        /// mirrors through their TextChanged handlers.
        /// </summary>
        private System.Windows.Forms.TextBox txtRefreshToken;
        private System.Windows.Forms.TextBox txtAccessToken;
        private System.Windows.Forms.TextBox txtAccessTokenExpire;
        private System.Windows.Forms.Button butInloggen;
        private System.Windows.Forms.Button butUitloggen;
        /// <summary>
        /// When checked, the authorize URL gets prompt=consent appended.
        /// </summary>
        private System.Windows.Forms.CheckBox chkGeforceerdInloggen;
        private System.Windows.Forms.Label lblDimensieKostendragers;
        private System.Windows.Forms.Label lblDimensieKostenplaatsen;
        private System.Windows.Forms.TextBox txtDimensieKostenplaatsen;
        private System.Windows.Forms.TextBox txtDimensieKostendragers;
        private System.Windows.Forms.TextBox txtReknrResultaatVorigJaar;
        private System.Windows.Forms.Label lblReknrResultaatVorigJaar;
        private System.Windows.Forms.TextBox txtOmschrResultaatVorigJaar;
        private System.Windows.Forms.Label lblOmschrResultaatVorigJaar;
        private System.Windows.Forms.Label lblGeforceerdInloggen;
        /// <summary>
        /// Used as the form key when Taalmodule looks up the login error message.
        /// </summary>
        public string NaamFormulier { get { return GetType().Name; } }
        //

        // PRIVATE

        private string Dynamics365LoginUrl = "https://login.microsoftonline.com";

        /*
         * BC clientid
         */
        private string ClientId = "YOUR_CLIENT_ID";

        /*
         * BC secret
         */
        private string Secret = "YOUR_CLIENT_SECRET";

        /*
         * Scopes / claims om aan te vragen
         * Context: https://api.businesscentral.dynamics.com
         */
        private string Scope = "https://api.businesscentral.dynamics.com/Financials.ReadWrite.All offline_access";

        /*
         * Waar willen we als resultaat ons OAuth paar token terug
         */
        private string Redirect = "https://start.oauthportal.example/v1/oauthclient/dynamics365";
        /// <summary>
        /// Read from SettingsDBKoppeling once, by the field initializer, when the form is
        /// constructed.
        /// </summary>
        public string Dynamics365ApiUrl = SettingsDBKoppeling.MS_Dyn_365_bc_Api;
        //
        #region Koppelings-instellingen
        /// <summary>Geeft het AccessToken terug</summary>
        public string AccessToken { get { return txtAccessToken.Text; } }
        /// <summary>Geeft het Dimensie Kostenplaatsen terug</summary>
        public string DimensieKostenplaatsen { get { return txtDimensieKostenplaatsen.Text; } }
        /// <summary>Geeft het Dimensie Kostendragers terug</summary>
        public string DimensieKostendragers { get { return txtDimensieKostendragers.Text; } }
        /// <summary>Geeft het Rek.nr. Resultaat vorig jaar terug</summary>
        public string ReknrResultaatVorigJaar { get { return txtReknrResultaatVorigJaar.Text; } }
        /// <summary>Geeft de Omschrijving Resultaat vorig jaar terug</summary>
        public string OmschrResultaatVorigJaar { get { return txtOmschrResultaatVorigJaar.Text; } }
        #endregion Koppelings-instellingen
        #region KoppelLabelsAanControls
        /// <summary>
        /// Koppelt labels aan controls voor het zetten van de teksten.
        /// </summary>
        private Dictionary<Label, Control> KoppelLabelsAanControls()
        {
            // Returned empty, so ZetTeksten receives no label-to-control pairs from this form.
            Dictionary<Label, Control> koppelLabel = new Dictionary<Label, Control>();
            return koppelLabel;
        }
        #endregion KoppelLabelsAanControls

        /// <summary>
        /// Serverbeschrijving - staat de instellingen voor het inloggen in
        /// </summary>
        AuthorizationServerDescription ServerDescription = null;
        /// <summary>
        /// De User-client - HTTP-client die in het geval van authenticatie zal wachten op een autorisatie van de gebruiker 
        /// </summary>
        UserAgentClient Client = null;
        /// <summary>
        /// De verkregen toestand met daarin onder andere het AccessToken
        /// </summary>
        public AuthorizationState Authorizationstate = null;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Init
        /// <summary>
        /// Default constructor for the class.
        /// </summary>
        public FrmMs_Dyn_365_bc_Online_Ixmevel_Kp()
        {
            InitializeComponent();

            // UserPaint with AllPaintingInWmPaint and DoubleBuffer paints the form off-screen in
            // one pass, which reduces flicker on resize.
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.DoubleBuffer, true);
            this.SetStyle(ControlStyles.ResizeRedraw, true);
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);

            PCSchermLayout.ToonPlaatjeInPicturebox(this.GetType().Assembly, this.pctbRefreshConnection, "Symbol_Refresh", true);

            // koppelt labels en controls
            PCSchermLayout.ZetTeksten(this, null, KoppelLabelsAanControls());

            #region Inlogcode
            // Must exist before ControleerAccessToken first runs, because the lazily created
            // Client is built from this description.
            ServerDescription = new AuthorizationServerDescription
            {
                AuthorizationEndpoint = new Uri(Dynamics365LoginUrl + "/common/oauth2/v2.0/authorize"),
                TokenEndpoint = new Uri(Dynamics365LoginUrl + "/common/oauth2/v2.0/token"),
            };

            // Must be set before any token box gets text, because all three TextChanged handlers
            // write into this object without a null check.
            Authorizationstate = new AuthorizationState(null) { Callback = new Uri(Redirect) };

            // Matches the empty access token at start; from here on txtAccessToken_TextChanged
            // controls these three.
            butInloggen.Visible = true;
            butUitloggen.Visible = false;
            pctbRefreshConnection.Visible = false;
            Setting(chkGeforceerdInloggen);
            #endregion Inlogcode
        }
        #endregion Init
        /// <summary>
        /// Dynamics 365 inloggen en tokens ophalen
        /// </summary>
        void Bepaal_AccessToken()
        {
            // A token that is still valid, or that was refreshed, skips the interactive login
            // altogether.
            if (!ControleerAccessToken())
            {
                // Values go into the query unencoded and state is fixed. With the checkbox ticked
                // the URL ends in "&prompt=consent"; unticked, it ends right after the state
                // value.
                string Url = $"{ServerDescription.AuthorizationEndpoint}?client_id={ClientId}&redirect_uri={Redirect}" +
                            $"&response_type=code&scope={Scope}&state={"nvt"}" +
                            (chkGeforceerdInloggen.Checked ? "&prompt=consent" : ""); // 04-11-2024 geforceerd inloggen is om te forceren

                //Microsoft Login window//

                string html = ""; // resultaat
                using (var LoginProcess = new Process())
                {
                    LoginProcess.StartInfo.FileName = "LoginForm.exe";
                    // The URL is quoted because Scope contains a space, so unquoted it would split
                    // into two arguments; the redirect is passed unquoted as the second argument.
                    LoginProcess.StartInfo.Arguments = $"\"{Url}\" {Redirect}";
                    LoginProcess.StartInfo.UseShellExecute = false;
                    LoginProcess.StartInfo.RedirectStandardOutput = true;
                    LoginProcess.Start();
                    // Only the first output line is read, which is the redirect URL carrying the
                    // result. If the process writes nothing, ReadLine returns null, and the
                    // IsNullOrEmpty test below covers that.
                    using (StreamReader ReadHtml = LoginProcess.StandardOutput)
                    {
                        html = ReadHtml.ReadLine();
                    }
                    // Reading output before waiting keeps the child from blocking on a full stdout
                    // pipe while this thread waits for it to exit.
                    LoginProcess.WaitForExit();
                }
                // 14-05-2024 altijd nieuwe Authorizationstate voor juiste AccessToken bij (meerdere) nieuwe inlog
                Authorizationstate = new AuthorizationState(null);
                Authorizationstate.Callback = new Uri(Redirect);
                if (!String.IsNullOrEmpty(html))
                {
                    try
                    {
                        // The client reads the authorization response from the returned URI and
                        // completes it into Authorizationstate, filling the access token, refresh
                        // token and expiry on success.
                        Client.ProcessUserAuthorization(new Uri(html), Authorizationstate);
                    }
                    catch (Exception ex)
                    {
                        Logger.Write(ex);
                        // Taalmodule's message gets the exception text as its first argument;
                        // returning here leaves the text boxes as they were.
                        MessageBox.Show(string.Format(Taalmodule.GetInstance().Foutmelding(NaamFormulier, "FoutmeldingInloggenLantevo"), ex.Message),
                            string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1, 0);
                        // einde verwerking
                        return;
                    }
                }
                // An empty html line (for example, a login window closed without a result) or a
                // failed exchange leaves the boxes unchanged.
                if (!String.IsNullOrEmpty(Authorizationstate.AccessToken))
                {
                    // These assignments fire the TextChanged handlers, which copy the values back
                    // into Authorizationstate and swap the login and logout buttons. The expiry is
                    // stored as the parsed form of this ToString text.
                    txtAccessToken.Text = Authorizationstate.AccessToken;
                    txtRefreshToken.Text = Authorizationstate.RefreshToken;
                    txtAccessTokenExpire.Text = Authorizationstate.AccessTokenExpirationUtc.ToString();
                }
            }
        }
        
        #region ControleerAccessToken
        /// <summary>
        /// Deze routine controleert of de Access Token nog geldig is, zo ja wordt [true] geretourneerd.
        /// Indien de Access Token niet meer geldig is wordt deze vernieuwd dmv gebruik van de Refresh Token in combinatie met het opstarten van de
        /// UserAgentClient Client en het eveneens herladen van de AuthorizationState Authorizationstate met de waarden zoals momenteel gedefinieerd
        /// in deze klasse.
        /// </summary>
        /// <returns></returns>
        public bool ControleerAccessToken()
        {
            #region Controleer of Client al bestaat, indien niet, nieuwe maken.
            if (Client is null)
            {
                // Created once, on first use, and reused for every later refresh and login.
                Client = new UserAgentClient(ServerDescription, ClientId, Secret);
                // Client credentials are sent as POST parameters with the token request.
                Client.ClientCredentialApplicator = ClientCredentialApplicator.PostParameter(Secret);
            }
            #endregion Controleer of Client al bestaat, indien niet, nieuwe maken.

            #region Controleer
            bool retour;
            // Returns without refreshing or touching the boxes when no expiry is known. A token
            // pasted without an expiry, or with unparseable expiry text, therefore never counts as
            // valid.
            if (!Authorizationstate.AccessTokenExpirationUtc.HasValue) return false;
            retour = true;
            // Indien nog minder dan 1 minuut te gaan, dan vernieuwen.
            if (Authorizationstate.AccessTokenExpirationUtc.Value.Subtract(DateTime.UtcNow).TotalMinutes < 1)
            {
                retour = false;
                try
                {
                    // Uses the refresh token held in Authorizationstate; any exception is
                    // swallowed and leaves retour false.
                    retour = Client.RefreshAuthorization(Authorizationstate);
                }
                catch { }
            }
            if (retour)
            {
                txtAccessToken.Text = Authorizationstate.AccessToken;
                txtRefreshToken.Text = Authorizationstate.RefreshToken;
                txtAccessTokenExpire.Text = Authorizationstate.AccessTokenExpirationUtc.ToString();
            }
            else
            {
                // Clearing goes through the TextChanged handlers, which null the matching
                // Authorizationstate fields, so the next call returns false at the expiry check.
                txtAccessToken.Text = "";
                txtRefreshToken.Text = "";
                txtAccessTokenExpire.Text = "";

            }
            return retour;
            #endregion Controleer
        }
        #endregion ControleerAccessToken

        #region events
        /// <summary>
        /// Vernieuw verbinding, nieuwe URL aanmaken.
        /// </summary>
        private void pctbRefreshConnection_Click(object sender, EventArgs e)
        {
            SettingChanged();
        }
        private void butInloggen_Click(object sender, EventArgs e)
        {
            // 13-05-2024 pas inloggen, wanneer er geen AccessToken aanwezig is
            Bepaal_AccessToken();
            // SettingChanged runs only when the login left an access token in the box.
            if (!String.IsNullOrEmpty(txtAccessToken.Text)) SettingChanged();

        }
        private void butUitloggen_Click(object sender, EventArgs e)
        {
            Uitloggen();
        }
        /// <summary>
        /// Tokens terugzetten naar lege velden
        /// </summary>
        void Uitloggen()
        {
            // lege tekst wegschrijven om te verwijderen
            txtAccessToken.Text = "";
            txtRefreshToken.Text = "";
            // Clearing the expiry nulls AccessTokenExpirationUtc through its handler, so a later
            // ControleerAccessToken returns false straight away.
            txtAccessTokenExpire.Text = "";
            // wijzigingen opslaan
            SettingChanged();
        }
        #endregion

        #region TOKENS
        /// <summary>
        /// Every change of the access token text, whether typed, loaded or set by code,
        /// re-evaluates the button visibility and Authorizationstate.AccessToken.
        /// </summary>
        private void txtAccessToken_TextChanged(object sender, EventArgs e)
        {
            // 04-08-2022  verberg inlog knop, wanneer Access Token gevuld is
            butInloggen.Visible = String.IsNullOrEmpty(txtAccessToken.Text);
            butUitloggen.Visible = !String.IsNullOrEmpty(txtAccessToken.Text);
            pctbRefreshConnection.Visible = !String.IsNullOrEmpty(txtAccessToken.Text);
            //
            Authorizationstate.AccessToken = null;
            if (!String.IsNullOrEmpty(txtAccessToken.Text))
                // Normaliter is Access Token en Expiry synchroon en alleen bekend bij het ophalen door de client.
                // als er een token geplakt wordt dan moet Expiry ook
                Authorizationstate.AccessToken = txtAccessToken.Text;
        }
        private void txtRefreshToken_TextChanged(object sender, EventArgs e)
        {
            // Resetting first means empty text leaves a null refresh token rather than an empty
            // string.
            Authorizationstate.RefreshToken = null;
            if (!String.IsNullOrEmpty(txtRefreshToken.Text))
                Authorizationstate.RefreshToken = txtRefreshToken.Text;
        }
        private void txtAccessTokenExpire_TextChanged(object sender, EventArgs e)
        {
            // Text that is empty or that DateTime.TryParse rejects leaves the expiry null, which
            // makes ControleerAccessToken report an invalid token.
            Authorizationstate.AccessTokenExpirationUtc = null;
            if (!String.IsNullOrEmpty(txtAccessTokenExpire.Text)
                && DateTime.TryParse(txtAccessTokenExpire.Text, out DateTime value))
            {
                // Parsed with the current culture, which matches the ToString text that
                // ControleerAccessToken and Bepaal_AccessToken write into this box.
                Authorizationstate.AccessTokenExpirationUtc = value;
            }
        }
        #endregion TOKENS


        #region Dispose
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes designer components only on explicit disposal; the base class then releases
            // the form itself.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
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
            this.chkGeforceerdInloggen = new System.Windows.Forms.CheckBox();
            this.lblDimensieKostendragers = new System.Windows.Forms.Label();
            this.lblDimensieKostenplaatsen = new System.Windows.Forms.Label();
            this.txtDimensieKostenplaatsen = new System.Windows.Forms.TextBox();
            this.txtDimensieKostendragers = new System.Windows.Forms.TextBox();
            this.txtReknrResultaatVorigJaar = new System.Windows.Forms.TextBox();
            this.lblReknrResultaatVorigJaar = new System.Windows.Forms.Label();
            this.txtOmschrResultaatVorigJaar = new System.Windows.Forms.TextBox();
            this.lblOmschrResultaatVorigJaar = new System.Windows.Forms.Label();
            this.lblGeforceerdInloggen = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pctbRefreshConnection)).BeginInit();
            this.SuspendLayout();
            // 
            // butUitloggen
            // 
            this.butUitloggen.Location = new System.Drawing.Point(334, 6);
            this.butUitloggen.Name = "butUitloggen";
            this.butUitloggen.Size = new System.Drawing.Size(95, 50);
            this.butUitloggen.TabIndex = 1;
            this.butUitloggen.Text = "Uitloggen";
            this.butUitloggen.UseVisualStyleBackColor = true;
            this.butUitloggen.Click += new System.EventHandler(this.butUitloggen_Click);

            // 
            // butInloggen
            // 
            this.butInloggen.Location = new System.Drawing.Point(228, 6);
            this.butInloggen.Name = "butInloggen";
            this.butInloggen.Size = new System.Drawing.Size(95, 50);
            this.butInloggen.TabIndex = 0;
            this.butInloggen.Text = "Inloggen";
            this.butInloggen.UseVisualStyleBackColor = true;
            this.butInloggen.Click += new System.EventHandler(this.butInloggen_Click);
            // 
            // txtAccessTokenExpire
            // 
            this.txtAccessTokenExpire.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtAccessTokenExpire.Location = new System.Drawing.Point(239, 378);
            this.txtAccessTokenExpire.Name = "txtAccessTokenExpire";
            this.txtAccessTokenExpire.Size = new System.Drawing.Size(160, 22);
            this.txtAccessTokenExpire.TabIndex = 4;
            this.txtAccessTokenExpire.UseSystemPasswordChar = true;
            this.txtAccessTokenExpire.Visible = false;
            this.txtAccessTokenExpire.TextChanged += new System.EventHandler(this.txtAccessTokenExpire_TextChanged);
            // 
            // txtAccessToken
            // 
            this.txtAccessToken.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtAccessToken.Location = new System.Drawing.Point(239, 322);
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
            this.txtRefreshToken.Location = new System.Drawing.Point(239, 350);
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
            this.lblWachtwoordVerplicht.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblWachtwoordVerplicht.Location = new System.Drawing.Point(442, 298);
            this.lblWachtwoordVerplicht.Name = "lblWachtwoordVerplicht";
            this.lblWachtwoordVerplicht.Size = new System.Drawing.Size(15, 14);
            this.lblWachtwoordVerplicht.TabIndex = 176;
            this.lblWachtwoordVerplicht.Text = "*";
            // 
            // lblGebruikersnaamVerplicht
            // 
            this.lblGebruikersnaamVerplicht.AutoSize = true;
            this.lblGebruikersnaamVerplicht.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblGebruikersnaamVerplicht.Location = new System.Drawing.Point(442, 270);
            this.lblGebruikersnaamVerplicht.Name = "lblGebruikersnaamVerplicht";
            this.lblGebruikersnaamVerplicht.Size = new System.Drawing.Size(15, 14);
            this.lblGebruikersnaamVerplicht.TabIndex = 175;
            this.lblGebruikersnaamVerplicht.Text = "*";
            // 
            // lblWachtwoord
            // 
            this.lblWachtwoord.AutoSize = true;
            this.lblWachtwoord.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblWachtwoord.Location = new System.Drawing.Point(23, 298);
            this.lblWachtwoord.Name = "lblWachtwoord";
            this.lblWachtwoord.Size = new System.Drawing.Size(86, 14);
            this.lblWachtwoord.TabIndex = 174;
            this.lblWachtwoord.Text = "Wachtwoord";
            // 
            // lblGebruikersnaam
            // 
            this.lblGebruikersnaam.AutoSize = true;
            this.lblGebruikersnaam.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblGebruikersnaam.Location = new System.Drawing.Point(23, 270);
            this.lblGebruikersnaam.Name = "lblGebruikersnaam";
            this.lblGebruikersnaam.Size = new System.Drawing.Size(110, 14);
            this.lblGebruikersnaam.TabIndex = 173;
            this.lblGebruikersnaam.Text = "Gebruikersnaam";
            // 
            // txtWachtwoord
            // 
            this.txtWachtwoord.Enabled = false;
            this.txtWachtwoord.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtWachtwoord.Location = new System.Drawing.Point(239, 295);
            this.txtWachtwoord.Name = "txtWachtwoord";
            this.txtWachtwoord.Size = new System.Drawing.Size(200, 22);
            this.txtWachtwoord.TabIndex = 1;
            this.txtWachtwoord.UseSystemPasswordChar = true;
            // 
            // txtGebruikersnaam
            // 
            this.txtGebruikersnaam.Enabled = false;
            this.txtGebruikersnaam.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtGebruikersnaam.Location = new System.Drawing.Point(239, 267);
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
            // chkGeforceerdInloggen
            // 
            this.chkGeforceerdInloggen.AutoSize = true;
            this.chkGeforceerdInloggen.Location = new System.Drawing.Point(228, 63);
            this.chkGeforceerdInloggen.Name = "chkGeforceerdInloggen";
            this.chkGeforceerdInloggen.Size = new System.Drawing.Size(15, 14);
            this.chkGeforceerdInloggen.TabIndex = 2;
            this.chkGeforceerdInloggen.UseVisualStyleBackColor = true;
            // 
            // lblDimensieKostendragers
            // 
            this.lblDimensieKostendragers.AutoSize = true;
            this.lblDimensieKostendragers.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDimensieKostendragers.Location = new System.Drawing.Point(12, 118);
            this.lblDimensieKostendragers.Name = "lblDimensieKostendragers";
            this.lblDimensieKostendragers.Size = new System.Drawing.Size(161, 14);
            this.lblDimensieKostendragers.TabIndex = 183;
            this.lblDimensieKostendragers.Text = "Dimensie Kostendragers";
            // 
            // lblDimensieKostenplaatsen
            // 
            this.lblDimensieKostenplaatsen.AutoSize = true;
            this.lblDimensieKostenplaatsen.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDimensieKostenplaatsen.Location = new System.Drawing.Point(12, 90);
            this.lblDimensieKostenplaatsen.Name = "lblDimensieKostenplaatsen";
            this.lblDimensieKostenplaatsen.Size = new System.Drawing.Size(167, 14);
            this.lblDimensieKostenplaatsen.TabIndex = 182;
            this.lblDimensieKostenplaatsen.Text = "Dimensie Kostenplaatsen";
            // 
            // txtDimensieKostenplaatsen
            // 
            this.txtDimensieKostenplaatsen.Location = new System.Drawing.Point(228, 87);
            this.txtDimensieKostenplaatsen.Name = "txtDimensieKostenplaatsen";
            this.txtDimensieKostenplaatsen.Size = new System.Drawing.Size(200, 22);
            this.txtDimensieKostenplaatsen.TabIndex = 3;
            // 
            // txtDimensieKostendragers
            // 
            this.txtDimensieKostendragers.Location = new System.Drawing.Point(228, 115);
            this.txtDimensieKostendragers.Name = "txtDimensieKostendragers";
            this.txtDimensieKostendragers.Size = new System.Drawing.Size(200, 22);
            this.txtDimensieKostendragers.TabIndex = 4;
            // 
            // txtReknrResultaatVorigJaar
            // 
            this.txtReknrResultaatVorigJaar.Location = new System.Drawing.Point(228, 143);
            this.txtReknrResultaatVorigJaar.Name = "txtReknrResultaatVorigJaar";
            this.txtReknrResultaatVorigJaar.Size = new System.Drawing.Size(95, 22);
            this.txtReknrResultaatVorigJaar.TabIndex = 5;
            // 
            // lblReknrResultaatVorigJaar
            // 
            this.lblReknrResultaatVorigJaar.AutoSize = true;
            this.lblReknrResultaatVorigJaar.Location = new System.Drawing.Point(12, 146);
            this.lblReknrResultaatVorigJaar.Name = "lblReknrResultaatVorigJaar";
            this.lblReknrResultaatVorigJaar.Size = new System.Drawing.Size(172, 14);
            this.lblReknrResultaatVorigJaar.TabIndex = 186;
            this.lblReknrResultaatVorigJaar.Text = "Rek.nr resultaat vorig jaar";
            // 
            // txtOmschrResultaatVorigJaar
            // 
            this.txtOmschrResultaatVorigJaar.Location = new System.Drawing.Point(228, 171);
            this.txtOmschrResultaatVorigJaar.Name = "txtOmschrResultaatVorigJaar";
            this.txtOmschrResultaatVorigJaar.Size = new System.Drawing.Size(274, 22);
            this.txtOmschrResultaatVorigJaar.TabIndex = 6;
            // 
            // lblOmschrResultaatVorigJaar
            // 
            this.lblOmschrResultaatVorigJaar.AutoSize = true;
            this.lblOmschrResultaatVorigJaar.Location = new System.Drawing.Point(12, 174);
            this.lblOmschrResultaatVorigJaar.Name = "lblOmschrResultaatVorigJaar";
            this.lblOmschrResultaatVorigJaar.Size = new System.Drawing.Size(212, 14);
            this.lblOmschrResultaatVorigJaar.TabIndex = 188;
            this.lblOmschrResultaatVorigJaar.Text = "Omschrijving resultaat vorig jaar";
            // 
            // lblGeforceerdInloggen
            // 
            this.lblGeforceerdInloggen.AutoSize = true;
            this.lblGeforceerdInloggen.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblGeforceerdInloggen.Location = new System.Drawing.Point(12, 62);
            this.lblGeforceerdInloggen.Name = "lblGeforceerdInloggen";
            this.lblGeforceerdInloggen.Size = new System.Drawing.Size(134, 14);
            this.lblGeforceerdInloggen.TabIndex = 189;
            this.lblGeforceerdInloggen.Text = "Geforceerd inloggen";
            // 
            // FrmMs_Dyn_365_bc_Online_Ixmevel_Kp
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ClientSize = new System.Drawing.Size(700, 199);
            this.Controls.Add(this.lblGeforceerdInloggen);
            this.Controls.Add(this.txtOmschrResultaatVorigJaar);
            this.Controls.Add(this.lblOmschrResultaatVorigJaar);
            this.Controls.Add(this.txtReknrResultaatVorigJaar);
            this.Controls.Add(this.lblReknrResultaatVorigJaar);
            this.Controls.Add(this.txtDimensieKostendragers);
            this.Controls.Add(this.txtDimensieKostenplaatsen);
            this.Controls.Add(this.lblDimensieKostendragers);
            this.Controls.Add(this.lblDimensieKostenplaatsen);
            this.Controls.Add(this.chkGeforceerdInloggen);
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
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "FrmMs_Dyn_365_bc_Online_Ixmevel_Kp";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "FrmMelviriaSMPWIN";
            ((System.ComponentModel.ISupportInitialize)(this.pctbRefreshConnection)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
