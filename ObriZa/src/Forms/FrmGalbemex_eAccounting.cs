/*
 * Obtains and keeps an OAuth 2 authorization for an online accounting service and stores it as
 * JSON in a multiline text box. ControleerAccessToken is the entry point. With no state or no
 * refresh token it runs an interactive login through AuthorizeRequest. Otherwise it refreshes the
 * tokens and falls back to a login if the refresh throws. AuthorizeRequest starts an external
 * LoginForm.exe and reads the redirect URI that the helper prints. It passes that URI to
 * BepaalRefreshToken, which checks the request's state value, exchanges the code for tokens and
 * writes the serialized state to the text box.
 */
using DotNetOpenAuth.OAuth2;
using Newtonsoft.Json;
using Noogen.Validation;
using ValbeVel;
using ObriZa.Galbemex_eAccounting;
using BelvaRix;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Web;
using System.Windows.Forms;

namespace ObriZa.Forms
{
    public class FrmGalbemex_eAccounting : BaseFormDatabase
    {
        public string NaamFormulier => GetType().Name;

        /// <summary>
        /// Per-request value: 32 hex digits from a Guid in "N" format; BepaalRefreshToken rejects
        /// any redirect whose state differs from it.
        /// </summary>
        string state;

        private AuthorizationServerDescription serverDescription = GalbemexEAccountingService.AuthServerDescription;

        /// <summary>
        /// Null until it is restored from the text box or created by AuthorizeRequest;
        /// DotNetOpenAuth fills in and refreshes the tokens on this object in place.
        /// </summary>
        public AuthorizationState authorizationState = null;
        public string RequestToken = String.Empty;
        public string RequestTokenSecret = String.Empty;
        public string AccessToken = String.Empty;
        public string AccessTokenSecret = String.Empty;
        public string AdministatieId = String.Empty;
        private string ververstooltip;


        Form WebForm = null;
        WebBrowser Webbrowser = null;

        public string VerversTooltip
        {
            get => ververstooltip;
            set => ververstooltip = value;
        }

        /// <summary>
        /// Empty on purpose: this form has no label/control pairs for ZetTeksten to handle.
        /// </summary>
        Dictionary<Label, Control> KoppelLabelsAanControls() => new Dictionary<Label, Control>
        {
        };

        public FrmGalbemex_eAccounting()
        {
            InitializeComponent();
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.DoubleBuffer, true);
            SetStyle(ControlStyles.ResizeRedraw, true);
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);

            MelveVik.PCSchermLayout.ToonPlaatjeInPicturebox(GetType().Assembly, pctbInloggen, "Symbol_Refresh", true, MelveVik.PCSchermLayout.GEEN_SCHALINGWAARDE);


            MelveVik.PCSchermLayout.ZetTeksten(this, null, KoppelLabelsAanControls());


            pctbInloggen.Visible = true;



            // proxy
            var proxy = ProxyData.Instance;
            // Setting the process-wide default proxy here routes WebRequest-based calls made later
            // through the configured proxy; without UseProxy the existing default stays.
            if (proxy.UseProxy)
            {
                System.Net.WebRequest.DefaultWebProxy = proxy.Proxy;
            }
        }

        void AuthorizeRequest()
        {
            state = Guid.NewGuid().ToString("N");

            // An existing state object is reused, so the scopes and callback are fixed only when
            // it is first created.
            if (authorizationState == null)
            {
                authorizationState = new AuthorizationState(new[] { "ea:api", "offline_access", "ea:accounting_readonly", "ea:sales_readonly" })
                {
                    Callback = new Uri("https://auth.vismaonline.com/redirect_receiver")
                };
            }
            // Passing false requests an authorization-code response rather than the implicit mode,
            // and the fresh state value is embedded in the URI.
            var callUri = GalbemexEAccountingService.Consumer.RequestUserAuthorization(authorizationState, false, state).ToString();

            // The extra parameters are appended with '&', which relies on the built URI already
            // having a query string.
            var loginUriString = callUri + "&prompt=login&acr_values=service:YOUR-SERVICE-ID+forceselectcompany:true";

            var wachtOpUri = "";

            using (var process = new Process())
            {
                process.StartInfo.FileName = "LoginForm.exe";
                // The login URL is quoted so it stays one argument; the redirect address goes to
                // the helper as its second argument.
                process.StartInfo.Arguments = string.Format("\"{0}\" {1}", loginUriString, "https://auth.vismaonline.com/redirect_receiver");
                process.StartInfo.UseShellExecute = false;

                process.StartInfo.RedirectStandardOutput = true;

                process.Start();
                using (StreamReader reader = process.StandardOutput)
                {
                    // Output is read before WaitForExit, the required order with redirected
                    // output. Only the first line is taken as the redirect URI, and null or empty
                    // output means there is no login result.
                    wachtOpUri = reader.ReadLine();
                }
                process.WaitForExit();
            }

            // With no returned URI, no token exchange happens and authorizationState stays as it
            // was.
            if (!string.IsNullOrEmpty(wachtOpUri)) BepaalRefreshToken(new Uri(wachtOpUri));
        }

        void BepaalRefreshToken(Uri responseUri)
        {
            // For example, "?code=abc&state=9f1c" gives receivedState "9f1c" and a null error.
            var response = HttpUtility.ParseQueryString(responseUri.Query);
            var receivedState = response["state"];
            var error = response["error"];

            // A mismatch stops before any token exchange. Invoke marshals the message box to the
            // UI thread.
            if (!receivedState.Equals(state))
            {
                Microsoft.Practices.EnterpriseLibrary.Logging.Logger.Write($"Cross-site forgery attack detected!\r\nState: {state}\r\nResponse: {receivedState}");
                Invoke(new Action(() =>
                {
                    MessageBox.Show("Cross-site forgery attack detected!");
                }));
                return;
            }

            // The error is logged and then thrown as DBException, which propagates out of
            // ControleerAccessToken because neither AuthorizeRequest call there is caught.
            if (!String.IsNullOrEmpty(error))
            {
                var err = "eAccounting Error: " + error;
                Microsoft.Practices.EnterpriseLibrary.Logging.Logger.Write(err);
                throw new DBException(new Exception(err), error);
            }

            // Exchanges the code in the redirect URI for tokens. The 'as' cast yields null if the
            // returned object is another IAuthorizationState type.
            authorizationState = GalbemexEAccountingService.Consumer.ProcessUserAuthorization(responseUri, authorizationState) as AuthorizationState;

            // Writing the JSON back does not trigger a second deserialization, because
            // authorizationState is no longer null when TextChanged runs.
            txtAccessToken.Text = JsonConvert.SerializeObject(authorizationState);
        }

        public void ControleerAccessToken()
        {


            if (authorizationState == null || String.IsNullOrEmpty(authorizationState.RefreshToken))
            {
                AuthorizeRequest();
            }
            else
            {
                try
                {
                    // Refreshes only when the access token has less than 5 minutes of life left,
                    // and returns true only then, so the box is rewritten only after a real
                    // refresh.
                    if (GalbemexEAccountingService.Consumer.RefreshAuthorization(authorizationState, TimeSpan.FromMinutes(5)))
                    {
                        txtAccessToken.Text = JsonConvert.SerializeObject(authorizationState);
                    }
                }
                catch (Exception)
                {
                    // Any exception during the refresh falls back to a full interactive login.
                    AuthorizeRequest();
                }

            }

        }

        /// <summary>
        /// Only raises the inherited SettingChanged; it does not call ControleerAccessToken itself.
        /// </summary>
        private void pctbRefreshConnection_Click(object sender, EventArgs e) => SettingChanged();

        private void txtAccessToken_TextChanged(object sender, EventArgs e)
        {
            // Restores the state only while the field is null, for example when saved JSON is
            // first loaded into the box; later edits are ignored.
            if (!string.IsNullOrEmpty(txtAccessToken.Text) && authorizationState == null)
            {
                authorizationState = JsonConvert.DeserializeObject<AuthorizationState>(txtAccessToken.Text);
            }

        }

        private IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// A client height of 62 puts the text box (top 83) below the visible area, so the token
        /// JSON is held in the control while only the image shows.
        /// </summary>
        private void InitializeComponent()
        {
            txtAccessToken = new TextBox();
            pctbInloggen = new PictureBox();
            ((ISupportInitialize)pctbInloggen).BeginInit();
            SuspendLayout();
            // txtAccessToken
            txtAccessToken.Font = new Font("Verdana", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            txtAccessToken.Location = new Point(228, 83);
            txtAccessToken.Multiline = true;
            txtAccessToken.Name = "txtAccessToken";
            txtAccessToken.Size = new Size(445, 293);
            txtAccessToken.TabIndex = 2;
            txtAccessToken.Tag = "True";
            txtAccessToken.UseSystemPasswordChar = true;
            txtAccessToken.TextChanged += new EventHandler(txtAccessToken_TextChanged);
            // pctbInloggen
            pctbInloggen.Location = new Point(228, 6);
            pctbInloggen.Name = "pctbInloggen";
            pctbInloggen.Size = new Size(59, 50);
            pctbInloggen.SizeMode = PictureBoxSizeMode.StretchImage;
            pctbInloggen.TabIndex = 165;
            pctbInloggen.TabStop = false;
            pctbInloggen.Click += new EventHandler(pctbRefreshConnection_Click);
            // FrmGalbemex_eAccounting
            AutoScaleMode = AutoScaleMode.None;
            BackColor = SystemColors.ControlLight;
            ClientSize = new Size(700, 62);
            Controls.Add(txtAccessToken);
            Controls.Add(pctbInloggen);
            Font = new Font("Verdana", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            FormBorderStyle = FormBorderStyle.None;
            Name = "FrmGalbemex_eAccounting";
            StartPosition = FormStartPosition.CenterParent;
            Text = "FrmMelviriaSMPWIN";
            ((ISupportInitialize)pctbInloggen).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        private PictureBox pctbInloggen;
        private TextBox txtAccessToken;
    }
}
