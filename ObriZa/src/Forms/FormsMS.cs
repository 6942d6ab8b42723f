/*
 * Two borderless settings panels derive from BaseFormDatabase and gather credentials for a web
 * service. The first holds a server URL, a user name and a password. Its constructor loads the URL
 * from SettingsDBKoppeling, a click on the refresh picture writes it back, and ToevoegenHeader
 * builds a Basic Authorization header from the current text box values. The second holds a user
 * key and gets an OAuth client-credentials access token by POST, keeping it in a hidden text box
 * that its AccessToken property reads. In both panels the refresh click ends with SettingChanged
 * from the base class.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Drawing;
using System.Collections.Generic;
using TorroNia;
using BelvaRix;
using System.Net;
using System.Text;
using Noogen.Validation;

namespace ObriZa.Forms
{
    /// <summary>
    /// Panel for the URL, user name and password. Of these, only the URL goes through
    /// SettingsDBKoppeling. The user name and password exist only in the text boxes while the form
    /// lives.
    /// </summary>
    public class FrmMS_Dyn_Nav_BA : BaseFormDatabase
    {
        private PictureBox pctbRefreshConnection;
        private Label lblWachtwoord;
        private Label lblGebruikersnaam;
        private TextBox txtWachtwoord;
        private TextBox txtGebruikersnaam;
        private Label lblGebruikersnaamVerplicht;
        private Label lblServerUrl;
        private TextBox txtServerUrl;
        private Label label1;
        private Label label2;

        /// <summary>
        /// Uses the runtime type, so a subclass reports its own name; here it yields
        /// "FrmMS_Dyn_Nav_BA".
        /// </summary>
        public string NaamFormulier
        {
            get { return GetType().Name; }
        }

        public string Gebruikersnaam
        {
            get { return txtGebruikersnaam.Text; }
        }

        public string Wachtwoord
        {
            get { return txtWachtwoord.Text; }
        }

        public string ServerUrl
        {
            get { return txtServerUrl.Text; }
        }

        /// <summary>
        /// Only the server URL label is paired with its control for ZetTeksten.
        /// </summary>
        private Dictionary<Label, Control> KoppelLabelsAanControls()
        {
            return new Dictionary<Label, Control>
            {
                {lblServerUrl, txtServerUrl},
            };
        }

        private void VulVeldenVoor()
        {
            // The stored value is assigned before the box is passed to Setting, so that call sees
            // the loaded URL rather than an empty box.
            txtServerUrl.Text = SettingsDBKoppeling.MS_Dyn_365_bc_ServerUrl;
            Setting(txtServerUrl);
        }

        private System.ComponentModel.IContainer components = null;

        #region Constructor

        public FrmMS_Dyn_Nav_BA()
        {
            // Must come first: every control field is null until InitializeComponent creates it.
            InitializeComponent();

            #region Double Buffer instellingen

            // UserPaint, AllPaintingInWmPaint and DoubleBuffer together draw off-screen to reduce
            // flicker. ResizeRedraw repaints the whole client area on every size change.
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.DoubleBuffer, true);
            SetStyle(ControlStyles.ResizeRedraw, true);
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);

            #endregion

            MelveVik.PCSchermLayout.ToonPlaatjeInPicturebox(GetType().Assembly, pctbRefreshConnection, "Symbol_Refresh", true, -1d);
            // Passes the single label-to-control pair built by KoppelLabelsAanControls.
            MelveVik.PCSchermLayout.ZetTeksten(this, null, KoppelLabelsAanControls());
            // Runs last, after the controls exist and the texts are set, so the stored URL is what
            // the user sees on opening.
            VulVeldenVoor();
        }

        #endregion      

        private void pctbRefreshConnection_Click(object sender, EventArgs e)
        {
            // The URL is stored before SettingChanged so that whatever reacts to the change sees
            // the new value.
            SettingsDBKoppeling.MS_Dyn_365_bc_ServerUrl = txtServerUrl.Text;
            SettingChanged();
        }

        /// <summary>
        /// Reads the user name and password straight from the text boxes on each call. Only the
        /// server URL is written to the settings.
        /// </summary>
        public void ToevoegenHeader(HttpWebRequest request)
        {
            // Basic authentication splits at the first colon, so the user name must not contain
            // one. The password may.
            string authInfo = txtGebruikersnaam.Text + ":" + txtWachtwoord.Text;
            // Encoding.ASCII turns every non-ASCII character into '?', so a user name or password
            // with accented letters is sent altered. Example: "a:b" becomes "YTpi".
            authInfo = Convert.ToBase64String(Encoding.ASCII.GetBytes(authInfo));
            // Call this once per request. A second Add with the same header name appends another
            // value instead of replacing the first.
            request.Headers.Add("Authorization", "Basic " + authInfo);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            // The base Dispose runs whether disposing is true or false.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The three "*" labels sit next to the URL, user name and password boxes.
        /// The password box masks input through UseSystemPasswordChar.
        /// </summary>
        private void InitializeComponent()
        {
            lblGebruikersnaamVerplicht = new Label();
            lblWachtwoord = new Label();
            lblGebruikersnaam = new Label();
            txtWachtwoord = new TextBox();
            txtGebruikersnaam = new TextBox();
            pctbRefreshConnection = new PictureBox();
            lblServerUrl = new Label();
            txtServerUrl = new TextBox();
            label1 = new Label();
            label2 = new Label();
            ((System.ComponentModel.ISupportInitialize)pctbRefreshConnection).BeginInit();
            SuspendLayout();
            // 
            // lblGebruikersnaamVerplicht
            // 
            lblGebruikersnaamVerplicht.AutoSize = true;
            lblGebruikersnaamVerplicht.Font = new Font("Verdana", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblGebruikersnaamVerplicht.Location = new Point(431, 62);
            lblGebruikersnaamVerplicht.Name = "lblGebruikersnaamVerplicht";
            lblGebruikersnaamVerplicht.Size = new Size(15, 14);
            lblGebruikersnaamVerplicht.TabIndex = 175;
            lblGebruikersnaamVerplicht.Text = "*";
            // 
            // lblWachtwoord
            // 
            lblWachtwoord.AutoSize = true;
            lblWachtwoord.Font = new Font("Verdana", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblWachtwoord.Location = new Point(12, 65);
            lblWachtwoord.Name = "lblWachtwoord";
            lblWachtwoord.Size = new Size(86, 14);
            lblWachtwoord.TabIndex = 174;
            lblWachtwoord.Text = "Wachtwoord";
            // 
            // lblGebruikersnaam
            // 
            lblGebruikersnaam.AutoSize = true;
            lblGebruikersnaam.Font = new Font("Verdana", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblGebruikersnaam.Location = new Point(12, 37);
            lblGebruikersnaam.Name = "lblGebruikersnaam";
            lblGebruikersnaam.Size = new Size(110, 14);
            lblGebruikersnaam.TabIndex = 173;
            lblGebruikersnaam.Text = "Gebruikersnaam";
            // 
            // txtWachtwoord
            // 
            txtWachtwoord.Font = new Font("Verdana", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            txtWachtwoord.Location = new Point(228, 62);
            txtWachtwoord.Name = "txtWachtwoord";
            txtWachtwoord.Size = new Size(200, 22);
            txtWachtwoord.TabIndex = 2;
            txtWachtwoord.UseSystemPasswordChar = true;
            // 
            // txtGebruikersnaam
            // 
            txtGebruikersnaam.Font = new Font("Verdana", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            txtGebruikersnaam.Location = new Point(228, 34);
            txtGebruikersnaam.Name = "txtGebruikersnaam";
            txtGebruikersnaam.Size = new Size(200, 22);
            txtGebruikersnaam.TabIndex = 1;
            // 
            // pctbRefreshConnection
            // 
            pctbRefreshConnection.Location = new Point(452, 34);
            pctbRefreshConnection.Name = "pctbRefreshConnection";
            pctbRefreshConnection.Size = new Size(59, 50);
            pctbRefreshConnection.SizeMode = PictureBoxSizeMode.StretchImage;
            pctbRefreshConnection.TabIndex = 165;
            pctbRefreshConnection.TabStop = false;
            pctbRefreshConnection.Click += new EventHandler(pctbRefreshConnection_Click);
            // 
            // lblServerUrl
            // 
            lblServerUrl.AutoSize = true;
            lblServerUrl.Font = new Font("Verdana", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblServerUrl.Location = new Point(12, 9);
            lblServerUrl.Name = "lblServerUrl";
            lblServerUrl.Size = new Size(68, 14);
            lblServerUrl.TabIndex = 179;
            lblServerUrl.Text = "Server url";
            // 
            // txtServerUrl
            // 
            txtServerUrl.Font = new Font("Verdana", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            txtServerUrl.Location = new Point(228, 6);
            txtServerUrl.Name = "txtServerUrl";
            txtServerUrl.Size = new Size(385, 22);
            txtServerUrl.TabIndex = 0;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Font = new Font("Verdana", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            label1.Location = new Point(431, 34);
            label1.Name = "label1";
            label1.Size = new Size(15, 14);
            label1.TabIndex = 180;
            label1.Text = "*";
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Font = new Font("Verdana", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            label2.Location = new Point(616, 6);
            label2.Name = "label2";
            label2.Size = new Size(15, 14);
            label2.TabIndex = 181;
            label2.Text = "*";
            // 
            // FrmMS_Dyn_Nav_BA
            // 
            AutoScaleMode = AutoScaleMode.None;
            BackColor = SystemColors.ControlLight;
            ClientSize = new Size(700, 90);
            Controls.Add(label2);
            Controls.Add(label1);
            Controls.Add(lblServerUrl);
            Controls.Add(txtServerUrl);
            Controls.Add(lblGebruikersnaamVerplicht);
            Controls.Add(lblWachtwoord);
            Controls.Add(lblGebruikersnaam);
            Controls.Add(txtWachtwoord);
            Controls.Add(txtGebruikersnaam);
            Controls.Add(pctbRefreshConnection);
            Font = new Font("Verdana", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            FormBorderStyle = FormBorderStyle.None;
            Name = "FrmMS_Dyn_Nav_BA";
            StartPosition = FormStartPosition.CenterParent;
            Text = "FrmMelviriaSMPWIN";
            ((System.ComponentModel.ISupportInitialize)pctbRefreshConnection).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }

    /// <summary>
    /// Panel with a visible user key box and a hidden token box. The token request uses ClientID
    /// and Secret, not the user key.
    /// </summary>
    public class FrmBjornLunden : BaseFormDatabase
    {
        private Label lblUserKeyVerplicht;
        private Label lblUserKey;
        private PictureBox pctbRefreshConnection;
        private TextBox txtUserKey;
        private TextBox txtAccessToken;

        public string NaamFormulier
        {
            get { return GetType().Name; }
        }

        public string UserKey
        {
            get { return txtUserKey.Text; }
        }

        public string AccessToken
        {
            get { return txtAccessToken.Text; }
        }

        private Dictionary<Label, Control> KoppelLabelsAanControls() {
            return new Dictionary<Label, Control>();
        }

        /// <summary>
        /// Sent as the client_id form field by Bepaal_AccessToken; Secret is sent as client_secret.
        /// </summary>
        private string ClientID = "YOUR_CLIENT_ID";
        private string Secret = "YOUR_CLIENT_SECRET";
        private string AuthorizationUrl = "https://apigateway.blinfo.se/auth/oauth/v2/token";
        public string ApiUrl = "https://apigateway.blinfo.se/bla-api/v1/sp";

        private System.ComponentModel.IContainer components = null;

        #region Constructor

        public FrmBjornLunden()
        {
            InitializeComponent();

            #region Double Buffer instellingen

            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.DoubleBuffer, true);
            SetStyle(ControlStyles.ResizeRedraw, true);
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);

            #endregion

            MelveVik.PCSchermLayout.ToonPlaatjeInPicturebox(GetType().Assembly, pctbRefreshConnection, "Symbol_Refresh", true, -1d);
            // The map is empty, and unlike the other panel no stored value is loaded into a field.
            MelveVik.PCSchermLayout.ZetTeksten(this, null, KoppelLabelsAanControls());
        }

        #endregion

        #region Events

        private void pctbRefreshConnection_Click(object sender, EventArgs e)
        {
            // Unlike the other panel, this only signals a change and stores nothing itself.
            SettingChanged();
        }

        #endregion

        #region IPlugin_MD_Boekhoudpakketten_2017

        /// <summary>
        /// Returns true only on HTTP 200 with a body that parses. Non-success statuses make
        /// GetResponse throw, and the empty catch turns that, a network failure or a body without
        /// an object into false. In those cases txtAccessToken keeps its previous value.
        /// </summary>
        public bool Bepaal_AccessToken()
        {
            try
            {
                // An invalid AuthorizationUrl makes Create throw, which the catch below turns into
                // false.
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(AuthorizationUrl);
                request.Method = "POST";
                request.ContentType = "application/x-www-form-urlencoded";
                // The client id and secret are inserted unescaped, so they must not contain '&',
                // '=' or other form-reserved characters. The scope is sent empty.
                var data = string.Format("grant_type=client_credentials&scope=&client_id={0}&client_secret={1}", ClientID, Secret);
                var encoding = new UTF8Encoding();
                var bytes = encoding.GetBytes(data);
                // The body has to be written to the request stream before GetResponse, which sends
                // the request.
                using (var newStream = request.GetRequestStream())
                    newStream.Write(bytes, 0, bytes.Length);
                using (HttpWebResponse httpResponse = (HttpWebResponse)request.GetResponse())
                {
                    // Any other success status, for example 201, does not throw in GetResponse and
                    // falls through to return false.
                    if (httpResponse.StatusCode == HttpStatusCode.OK)
                    {
                        Stream resStream = httpResponse.GetResponseStream();
                        StreamReader reader = new StreamReader(resStream);
                        var objResult = Newtonsoft.Json.JsonConvert.DeserializeObject<Authorization>(reader.ReadToEnd());
                        // The token lives only in the hidden text box, and the AccessToken
                        // property reads it from there. It stays empty until a call succeeds.
                        txtAccessToken.Text = objResult.access_token;
                        return true;
                    }
                }
            }
            catch
            {}
            return false;
        }

        /// <summary>
        /// Property names match the snake_case JSON keys, so Json.NET binds them without
        /// attributes.
        /// </summary>
        public class Authorization
        {
            public string access_token { get; set; }
            public string token_type   { get; set; }
            /// <summary>
            /// Lifetime of the token in seconds, as given in an OAuth 2.0 token response.
            /// </summary>
            public int expires_in      { get; set; }
            public string scope        { get; set; }
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// txtAccessToken is invisible and placed at y 185, below the 61-pixel client height, so it
        /// only holds the token.
        /// </summary>
        private void InitializeComponent()
        {
            lblUserKeyVerplicht = new Label();
            lblUserKey = new Label();
            pctbRefreshConnection = new PictureBox();
            txtUserKey = new TextBox();
            txtAccessToken = new TextBox();
            ((System.ComponentModel.ISupportInitialize)pctbRefreshConnection).BeginInit();
            SuspendLayout();
            // 
            // lblUserKeyVerplicht
            // 
            lblUserKeyVerplicht.AutoSize = true;
            lblUserKeyVerplicht.Font = new Font("Verdana", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblUserKeyVerplicht.Location = new Point(479, 9);
            lblUserKeyVerplicht.Name = "lblUserKeyVerplicht";
            lblUserKeyVerplicht.Size = new Size(15, 14);
            lblUserKeyVerplicht.TabIndex = 171;
            lblUserKeyVerplicht.Text = "*";
            // 
            // lblUserKey
            // 
            lblUserKey.AutoSize = true;
            lblUserKey.Font = new Font("Verdana", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblUserKey.Location = new Point(12, 9);
            lblUserKey.Name = "lblUserKey";
            lblUserKey.Size = new Size(63, 14);
            lblUserKey.TabIndex = 169;
            lblUserKey.Text = "User Key";
            // 
            // pctbRefreshConnection
            // 
            pctbRefreshConnection.Location = new Point(503, 6);
            pctbRefreshConnection.Name = "pctbRefreshConnection";
            pctbRefreshConnection.Size = new Size(59, 50);
            pctbRefreshConnection.SizeMode = PictureBoxSizeMode.StretchImage;
            pctbRefreshConnection.TabIndex = 165;
            pctbRefreshConnection.TabStop = false;
            pctbRefreshConnection.Click += new EventHandler(pctbRefreshConnection_Click);
            // 
            // txtUserKey
            // 
            txtUserKey.Font = new Font("Verdana", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            txtUserKey.Location = new Point(228, 6);
            txtUserKey.Name = "txtUserKey";
            txtUserKey.Size = new Size(250, 22);
            txtUserKey.TabIndex = 2;
            // 
            // txtAccessToken
            // 
            txtAccessToken.Location = new Point(204, 185);
            txtAccessToken.Name = "txtAccessToken";
            txtAccessToken.PasswordChar = '*';
            txtAccessToken.Size = new Size(416, 22);
            txtAccessToken.TabIndex = 182;
            txtAccessToken.Visible = false;
            // 
            // FrmBjornLunden
            // 
            AutoScaleMode = AutoScaleMode.None;
            BackColor = SystemColors.ControlLight;
            ClientSize = new Size(700, 61);
            Controls.Add(txtAccessToken);
            Controls.Add(lblUserKeyVerplicht);
            Controls.Add(lblUserKey);
            Controls.Add(pctbRefreshConnection);
            Controls.Add(txtUserKey);
            Font = new Font("Verdana", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            FormBorderStyle = FormBorderStyle.None;
            Name = "FrmBjornLunden";
            StartPosition = FormStartPosition.CenterParent;
            Text = "FrmMelviriaSMPWIN";
            ((System.ComponentModel.ISupportInitialize)pctbRefreshConnection).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
