/*
 * Lets the user connect to Business Central online through OAuth 2 with Microsoft's login service,
 * and keeps the resulting tokens in three hidden, masked text boxes. Login runs a separate
 * LoginForm.exe with the authorize URL and reads back the redirect URL it prints, which
 * DotNetOpenAuth then exchanges for tokens. ControleerAccessToken checks the expiry, refreshes the
 * token when less than a minute remains, and writes the outcome back into the boxes. The boxes'
 * TextChanged handlers copy every change into the shared Authorizationstate and switch between the
 * login and logout controls. Setting the box text is therefore the way token state is changed.
 */
using DotNetOpenAuth.OAuth2;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using Noogen.Validation;
using ValbeVel;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.IO.Ports;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace ObriZa.Forms
{
    public class FrmMs_Dyn_365_bc_Online_kp : BaseFormDatabase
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
        private Label lblDimensieKostendragers;
        private Label lblDimensieKostenplaatsen;
        private TextBox txtDimensieKostenplaatsen;
        private TextBox txtDimensieKostendragers;
        private Label lblGeforceerdInloggen;
        /// <summary>
        /// Used as the form key when Bepaal_AccessToken looks up the translated error text.
        /// </summary>
        public string NaamFormulier { get { return GetType().Name; } }
        /// <summary>
        /// Reads the box, so after logout or a failed refresh it returns empty text rather than
        /// null.
        /// </summary>
        public string AccessToken { get { return txtAccessToken.Text; } }
        public string DimensieKostenplaatsen { get { return txtDimensieKostenplaatsen.Text; } }
        public string DimensieKostendragers { get { return txtDimensieKostendragers.Text; } }

        private Dictionary<Label, Control> KoppelLabelsAanControls()
        {
            Dictionary<Label, Control> dictLabelControl = new Dictionary<Label, Control>();


            return dictLabelControl;
        }

        /// <summary>
        /// Base of both OAuth endpoints built in the constructor, which appends the /common tenant
        /// and the v2.0 paths.
        /// </summary>
        private string Dynamics365LoginUrl = "https://login.microsoftonline.com";
        private string ClientId = "YOUR_CLIENT_ID";
        private string Secret = "YOUR_CLIENT_SECRET";
        /// <summary>
        /// offline_access is what requests a refresh token, and ControleerAccessToken depends on
        /// that token to renew access.
        /// </summary>
        private string Scope = "https://api.businesscentral.dynamics.com/Financials.ReadWrite.All offline_access";
        /// <summary>
        /// One value serves as the redirect_uri in the authorize URL, as the second argument to
        /// LoginForm.exe and as the state Callback, so all three stay the same.
        /// </summary>
        private string Redirect = "https://start.example/v1/oauthclient/dynamics365";

        /// <summary>
        /// Field initializer, so the setting is read once for each form instance, when it is
        /// constructed.
        /// </summary>
        public string Dynamics365ApiUrl = SettingsDBKoppeling.MS_Dyn_365_bc_Api;

        /// <summary>
        /// ServerDescription is built in the constructor and Client is built lazily in
        /// ControleerAccessToken. Authorizationstate is replaced on each interactive login, so a
        /// reference held from before does not see the new tokens.
        /// </summary>
        private AuthorizationServerDescription ServerDescription = null;
        private UserAgentClient Client = null;
        public AuthorizationState Authorizationstate = null;

        public FrmMs_Dyn_365_bc_Online_kp()
        {
            InitializeComponent();
            // These styles make the form paint itself double-buffered and repaint fully on resize.
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.DoubleBuffer, true);
            SetStyle(ControlStyles.ResizeRedraw, true);
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);

            MelveVik.PCSchermLayout.ToonPlaatjeInPicturebox(GetType().Assembly, pctbRefreshConnection, "Symbol_Refresh", true);

            MelveVik.PCSchermLayout.ZetTeksten(this, null, KoppelLabelsAanControls());

            ServerDescription = new AuthorizationServerDescription
            {
                AuthorizationEndpoint = new Uri(Dynamics365LoginUrl + "/common/oauth2/v2.0/authorize"),
                TokenEndpoint = new Uri(Dynamics365LoginUrl + "/common/oauth2/v2.0/token"),
            };

            // Authorizationstate must exist before any token box text is set, because all three
            // TextChanged handlers dereference it; the Setting call below runs after it.
            Authorizationstate = new AuthorizationState(null)
            {
                Callback = new Uri(Redirect)
            };

            // The initial buttons assume no token; txtAccessToken_TextChanged switches them once
            // the token box gets text.
            butInloggen.Visible = true;
            butUitloggen.Visible = false;

            pctbRefreshConnection.Visible = false;

            Setting(chkGeforceerdInloggen);
        }

        /// <summary>
        /// Opens the separate login window only when no valid or refreshable token exists.
        /// </summary>
        private void Bepaal_AccessToken()
        {
            if (!ControleerAccessToken())
            {
                // When the check box is set, "&prompt=consent" makes the login page ask for
                // consent again. The state value is fixed.
                var URI = string.Format("{0}?client_id={1}&redirect_uri={2}&response_type=code&scope={3}&state={4}" +
                                (chkGeforceerdInloggen.Checked ? "&prompt=consent" : ""),
                                ServerDescription.AuthorizationEndpoint,
                                ClientId,
                                Redirect,
                                Scope,
                                "nvt");

                string UrlReturn = "";

                // Aanroepen inlogscherm
                using (var p = new Process())
                {
                    // The helper gets the full authorize URL and the redirect URI as two
                    // arguments, and its first printed line is taken as the URL it was redirected
                    // to.
                    p.StartInfo.FileName = "LoginForm.exe";
                    // The URI is quoted because its '&' separators would otherwise split it into
                    // several arguments.
                    p.StartInfo.Arguments = string.Format(@"""{0}"" {1}", URI, Redirect);
                    // Redirecting standard output requires UseShellExecute to be false; otherwise
                    // Start throws.
                    p.StartInfo.UseShellExecute = false;
                    p.StartInfo.RedirectStandardOutput = true;
                    p.Start();
                    using (StreamReader reader = p.StandardOutput)
                    {
                        // Only the first line of output is used, and it is read before
                        // WaitForExit. An empty or missing line means no code came back, so no
                        // tokens are stored.
                        UrlReturn = reader.ReadLine();
                    }
                    p.WaitForExit();
                }

                // A fresh state keeps tokens from an earlier session out of the result of this
                // login.
                Authorizationstate = new AuthorizationState(null);
                Authorizationstate.Callback = new Uri(Redirect);

                if (!string.IsNullOrEmpty(UrlReturn))
                {
                    try
                    {
                        // ProcessUserAuthorization reads the authorization code from the returned
                        // URL, posts it to the token endpoint and fills the fresh state with the
                        // access token, refresh token and expiry.
                        Client.ProcessUserAuthorization(new Uri(UrlReturn), Authorizationstate);
                    }
                    catch (Exception ex)
                    {
                        Logger.Write(ex);

                        // The translated text is a format string whose placeholder receives the
                        // exception message.
                        MessageBox.Show(
                            string.Format(Taalmodule.GetInstance().Foutmelding(NaamFormulier, "FoutmeldingInloggenLantevo"), ex.Message),
                            string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Error);

                        // On failure the existing token boxes stay untouched.
                        return;
                    }
                }

                // Writing the boxes fires their TextChanged handlers, which copy the values back
                // into Authorizationstate. The expiry goes through ToString and is parsed back, so
                // fractional seconds are dropped.
                if (!string.IsNullOrEmpty(Authorizationstate.AccessToken))
                {
                    txtAccessToken.Text = Authorizationstate.AccessToken;
                    txtRefreshToken.Text = Authorizationstate.RefreshToken;
                    txtAccessTokenExpire.Text = Authorizationstate.AccessTokenExpirationUtc.ToString();
                }
            }
        }

        /// <summary>
        /// Returns true when the stored access token is still valid or could be refreshed, and
        /// writes the result back into the token boxes.
        /// </summary>
        public bool ControleerAccessToken()
        {
            var isOk = false;

            // The client is only created here, so Bepaal_AccessToken must call this method before
            // it uses Client.
            if (Client == null)
            {
                // Built once and then kept for all later checks, refreshes and logins.
                Client = new UserAgentClient(ServerDescription, ClientId, Secret);
                // PostParameter sends the client secret in the body of both token and refresh
                // requests.
                Client.ClientCredentialApplicator = ClientCredentialApplicator.PostParameter(Secret);
            }

            // With no expiry known, this returns false without clearing the text boxes.
            if (!Authorizationstate.AccessTokenExpirationUtc.HasValue)
                return false;

            // Controle of de access token nog geldig is, gebruik UTCNow omdat de AccessTokenExpirationUtc ook UTC is
            isOk = true;
            // Refreshes once less than one minute of validity is left, so a token is never handed
            // out just before it lapses. Example: expiry 10:00:30 UTC and now 10:00:00 UTC gives
            // 0.5, which is below 1. An already expired token gives a negative value.
            if (Authorizationstate.AccessTokenExpirationUtc.Value.Subtract(DateTime.UtcNow).TotalMinutes < 1)
            {
                isOk = false;
                try
                {
                    // Any failure, thrown or returned, counts as not valid, and the boxes below
                    // are then cleared.
                    isOk = Client.RefreshAuthorization(Authorizationstate);
                }
                catch { }
            }

            if (isOk)
            {
                // After a refresh the state already holds the new tokens, and copying them into
                // the boxes keeps the stored form in step.
                txtAccessToken.Text = Authorizationstate.AccessToken;
                txtRefreshToken.Text = Authorizationstate.RefreshToken;
                txtAccessTokenExpire.Text = Authorizationstate.AccessTokenExpirationUtc.ToString();
            }
            else
            {
                // Clearing the boxes also nulls the tokens and expiry in Authorizationstate
                // through the handlers and shows the login button again. The next
                // ControleerAccessToken call then returns false at once.
                txtAccessToken.Text = "";
                txtRefreshToken.Text = "";
                txtAccessTokenExpire.Text = "";
            }

            return isOk;
        }

        /// <summary>
        /// Only marks the settings changed; no token check or refresh happens here.
        /// </summary>
        private void pctbRefreshConnection_Click(object sender, EventArgs e)
        {
            SettingChanged();
        }

        private void butInloggen_Click(object sender, EventArgs e)
        {
            Bepaal_AccessToken();

            // Settings are only marked changed when the login actually produced a token.
            if (!string.IsNullOrEmpty(txtAccessToken.Text))
                SettingChanged();
        }

        private void butUitloggen_Click(object sender, EventArgs e)
        {
            Uitloggen();
        }

        /// <summary>
        /// Clears only the locally stored tokens.
        /// </summary>
        private void Uitloggen()
        {
            // Clearing the access token box first hides the logout and refresh controls and shows
            // the login button. Nothing is sent to the login service.
            txtAccessToken.Text = "";
            txtRefreshToken.Text = "";
            txtAccessTokenExpire.Text = "";
            SettingChanged();
        }

        private void txtAccessToken_TextChanged(object sender, EventArgs e)
        {
            // Which of login, logout and refresh is shown depends only on whether an access token
            // is present.
            butInloggen.Visible = string.IsNullOrEmpty(txtAccessToken.Text);
            butUitloggen.Visible = !string.IsNullOrEmpty(txtAccessToken.Text);
            pctbRefreshConnection.Visible = !string.IsNullOrEmpty(txtAccessToken.Text);

            // The token text boxes are the stored form of the token state. Writing or clearing
            // them updates Authorizationstate through these handlers, and empty text becomes null.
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
            // Without this reset, clearing the box would keep the previous expiry, and
            // ControleerAccessToken would still try to refresh.
            Authorizationstate.AccessTokenExpirationUtc = null;

            if (!string.IsNullOrEmpty(txtAccessTokenExpire.Text))
            {
                DateTime dte;
                // The text comes from AccessTokenExpirationUtc.ToString(), and both directions use
                // the current culture. Text that cannot be parsed leaves the expiry null, which
                // forces a new login.
                if (DateTime.TryParse(txtAccessTokenExpire.Text, out dte))
                {
                    // The parsed value has Kind Unspecified. ControleerAccessToken subtracts
                    // DateTime.UtcNow from it directly, which treats it as UTC.
                    Authorizationstate.AccessTokenExpirationUtc = dte;
                }
            }
        }

		private IContainer components = null;

		/// <summary>
		/// Releases the designer components only when disposing explicitly, then lets the base form
		/// dispose its controls.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Wires the three token TextChanged handlers. No Text is set on the token boxes here, so
		/// none of the handlers fires before Authorizationstate exists. The token boxes start
		/// hidden and masked, and the user name and password boxes are disabled.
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
            this.lblWachtwoordVerplicht.Location = new System.Drawing.Point(457, 241);
            this.lblWachtwoordVerplicht.Name = "lblWachtwoordVerplicht";
            this.lblWachtwoordVerplicht.Size = new System.Drawing.Size(15, 14);
            this.lblWachtwoordVerplicht.TabIndex = 176;
            this.lblWachtwoordVerplicht.Text = "*";
            // 
            // lblGebruikersnaamVerplicht
            // 
            this.lblGebruikersnaamVerplicht.AutoSize = true;
            this.lblGebruikersnaamVerplicht.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblGebruikersnaamVerplicht.Location = new System.Drawing.Point(457, 213);
            this.lblGebruikersnaamVerplicht.Name = "lblGebruikersnaamVerplicht";
            this.lblGebruikersnaamVerplicht.Size = new System.Drawing.Size(15, 14);
            this.lblGebruikersnaamVerplicht.TabIndex = 175;
            this.lblGebruikersnaamVerplicht.Text = "*";
            // 
            // lblWachtwoord
            // 
            this.lblWachtwoord.AutoSize = true;
            this.lblWachtwoord.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblWachtwoord.Location = new System.Drawing.Point(38, 241);
            this.lblWachtwoord.Name = "lblWachtwoord";
            this.lblWachtwoord.Size = new System.Drawing.Size(86, 14);
            this.lblWachtwoord.TabIndex = 174;
            this.lblWachtwoord.Text = "Wachtwoord";
            // 
            // lblGebruikersnaam
            // 
            this.lblGebruikersnaam.AutoSize = true;
            this.lblGebruikersnaam.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblGebruikersnaam.Location = new System.Drawing.Point(38, 213);
            this.lblGebruikersnaam.Name = "lblGebruikersnaam";
            this.lblGebruikersnaam.Size = new System.Drawing.Size(110, 14);
            this.lblGebruikersnaam.TabIndex = 173;
            this.lblGebruikersnaam.Text = "Gebruikersnaam";
            // 
            // txtWachtwoord
            // 
            this.txtWachtwoord.Enabled = false;
            this.txtWachtwoord.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtWachtwoord.Location = new System.Drawing.Point(254, 238);
            this.txtWachtwoord.Name = "txtWachtwoord";
            this.txtWachtwoord.Size = new System.Drawing.Size(200, 22);
            this.txtWachtwoord.TabIndex = 1;
            this.txtWachtwoord.UseSystemPasswordChar = true;
            // 
            // txtGebruikersnaam
            // 
            this.txtGebruikersnaam.Enabled = false;
            this.txtGebruikersnaam.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtGebruikersnaam.Location = new System.Drawing.Point(254, 210);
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
            // lblGeforceerdInloggen
            // 
            this.lblGeforceerdInloggen.AutoSize = true;
            this.lblGeforceerdInloggen.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblGeforceerdInloggen.Location = new System.Drawing.Point(12, 62);
            this.lblGeforceerdInloggen.Name = "lblGeforceerdInloggen";
            this.lblGeforceerdInloggen.Size = new System.Drawing.Size(134, 14);
            this.lblGeforceerdInloggen.TabIndex = 184;
            this.lblGeforceerdInloggen.Text = "Geforceerd inloggen";
            // 
            // FrmMs_Dyn_365_bc_Online_kp
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ClientSize = new System.Drawing.Size(700, 143);
            this.Controls.Add(this.lblGeforceerdInloggen);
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
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FrmMs_Dyn_365_bc_Online_kp";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "FrmMelviriaSMPWIN";
            ((System.ComponentModel.ISupportInitialize)(this.pctbRefreshConnection)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
	}
}
