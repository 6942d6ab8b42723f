/*
 * Shows a borderless panel that signs in to a remote web API with the OAuth authorization-code
 * flow and reads paged JSON data from it. Sign-in starts an external LoginForm.exe process to get
 * the redirect that carries an authorization code. That code is exchanged for tokens, and the
 * access token, refresh token and expiry are kept in hidden text boxes, which are the form's only
 * token state. ControleerAccessToken refreshes the token when it is near expiry and clears all
 * three boxes if the refresh fails; a change to the access-token box then switches which of the
 * login, logout and refresh controls are shown. Read<T> sends the access token as a bearer header
 * and collects pages of 500 records until a short or empty page arrives.
 */
#pragma warning disable CS1591

namespace ObriZa.Forms
{
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;
    using ValbeVel;
    using MelveVik;
    using Multivers;
    using System.Net;
    using System.Text;
    using System.IO;
    using Newtonsoft.Json;
    using System.Diagnostics;
    using System.Linq;
    using System.Drawing;
    using Microsoft.Practices.EnterpriseLibrary.Logging;
    using BelvaRix;

    public class FrmUnit4Multivers_OAuth : BaseFormDatabase
    {
        private PictureBox pctbRefreshConnection;
        private Label lblWachtwoord;
        private Label lblGebruikersnaam;
        private TextBox txtWachtwoord;
        private TextBox txtGebruikersnaam;
        private Label lblWachtwoordVerplicht;
        private Label lblGebruikersnaamVerplicht;
        /// <summary>
        /// Holds the refresh token between calls; it is hidden, so its text is the stored state
        /// rather than user input.
        /// </summary>
        private TextBox txtRefreshToken;
        private TextBox txtAccessToken;
        /// <summary>
        /// Holds the expiry as a DateTime string written with the current culture and read back by
        /// AccessTokenExpiration with the same culture.
        /// </summary>
        private TextBox txtAccessTokenExpire;

        /// <summary>
        /// Endpoint to which the user's browser login is sent; the token endpoint below serves both
        /// the code exchange and the refresh-token grant.
        /// </summary>
        private string AuthorizationUrl = @"https://api.boekhoudgemak.nl/V221/OAuth/Authorize";
        private string AccessTokenUrl = @"https://api.boekhoudgemak.nl/V221/OAuth/Token";
        private string Scope = @"http://UNIT4.Multivers.API/Web/WebApi/*";
        private string ClientId = @"YOUR_CLIENT_ID";
        private string Secret = @"YOUR_CLIENT_SECRET";
        private string Redirect = @"https://start.example/v1/oauthclient/multivers";

        public string MultiversApi = @"https://api.boekhoudgemak.nl/V221/api";

        private System.ComponentModel.IContainer components = null;

        public string NaamFormulier
        {
            get
            {
                return this.GetType().Name;
            }
        }

        public string RefreshToken
        {
            get { return txtRefreshToken.Text; }
        }

        /// <summary>
        /// Returns null when the expiry box is empty or its text does not parse, so callers can
        /// tell "no token" apart from a real time.
        /// </summary>
        public DateTime? AccessTokenExpiration
        {
            get
            {
                if (!string.IsNullOrEmpty(txtAccessTokenExpire.Text))
                {
                    DateTime expiration;
                    if (DateTime.TryParse(txtAccessTokenExpire.Text, out expiration))
                        return expiration;
                }
                return null;
            }
        }

        private System.Windows.Forms.Button butInloggen;
        private System.Windows.Forms.Button butUitloggen;
        private Label lblRubriceerschemaRGS;
        private ComboBox cmbRubriceerschemaRGS;
        /// <summary>
        /// Parses the selected item; the list holds only "0" to "3" in DropDownList style, and the
        /// constructor preselects "0", so the text is normally a digit.
        /// </summary>
        public int RubriceerschemaRGS { get { return int.Parse(cmbRubriceerschemaRGS.Text); } }

        private Dictionary<Label, Control> KoppelLabelsAanControls()
        {
            // Returns an empty map, so ZetTeksten receives no label-to-control pairs from this
            // form.
            return new Dictionary<Label, Control>();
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
        /// Lays out the controls; ClientSize is 89 pixels high, so the user name, password and
        /// token boxes placed at y 108 and below sit outside the visible area.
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
            this.lblRubriceerschemaRGS = new System.Windows.Forms.Label();
            this.cmbRubriceerschemaRGS = new System.Windows.Forms.ComboBox();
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
            // lblRubriceerschemaRGS
            // 
            this.lblRubriceerschemaRGS.AutoSize = true;
            this.lblRubriceerschemaRGS.Location = new System.Drawing.Point(12, 65);
            this.lblRubriceerschemaRGS.Name = "lblRubriceerschemaRGS";
            this.lblRubriceerschemaRGS.Size = new System.Drawing.Size(143, 14);
            this.lblRubriceerschemaRGS.TabIndex = 179;
            this.lblRubriceerschemaRGS.Text = "Rubriceerschema RGS";
            // 
            // cmbRubriceerschemaRGS
            // 
            this.cmbRubriceerschemaRGS.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbRubriceerschemaRGS.FormattingEnabled = true;
            this.cmbRubriceerschemaRGS.Items.AddRange(new object[] {
            "0",
            "1",
            "2",
            "3"});
            this.cmbRubriceerschemaRGS.Location = new System.Drawing.Point(228, 62);
            this.cmbRubriceerschemaRGS.Name = "cmbRubriceerschemaRGS";
            this.cmbRubriceerschemaRGS.Size = new System.Drawing.Size(46, 22);
            this.cmbRubriceerschemaRGS.TabIndex = 180;
            // 
            // FrmUnit4Multivers_OAuth
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ClientSize = new System.Drawing.Size(700, 89);
            this.Controls.Add(this.cmbRubriceerschemaRGS);
            this.Controls.Add(this.lblRubriceerschemaRGS);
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
            this.Name = "FrmUnit4Multivers_OAuth";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "FrmMelviriaSMPWIN";
            ((System.ComponentModel.ISupportInitialize)(this.pctbRefreshConnection)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #region Constructor

        /// <summary>
        /// Sets the initial button visibility directly, because txtAccessToken_TextChanged does not
        /// run until the access-token text first changes.
        /// </summary>
        public FrmUnit4Multivers_OAuth()
        {
            this.InitializeComponent();

            // These styles make the form paint itself, double-buffered and redrawn on resize,
            // which cuts flicker.
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.DoubleBuffer, true);
            this.SetStyle(ControlStyles.ResizeRedraw, true);
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);


            PCSchermLayout.ToonPlaatjeInPicturebox(this.GetType().Assembly, this.pctbRefreshConnection, "Symbol_Refresh", true);
            PCSchermLayout.ZetTeksten(this, null, this.KoppelLabelsAanControls());

            butInloggen.Visible = true;
            butUitloggen.Visible = false;
            pctbRefreshConnection.Visible = false;

            // On a DropDownList combo box, setting Text selects the matching item, here "0".
            cmbRubriceerschemaRGS.Text = "0";
        }
        #endregion







        /// <summary>
        /// Does nothing when ControleerAccessToken reports a usable token; otherwise it runs the
        /// full interactive login and code exchange.
        /// </summary>
        private void Bepaal_AccessToken()
        {
            if (!ControleerAccessToken())
            {
                // The query carries client id, redirect URI, scope and response_type=code, which
                // ask the server for an authorization code.
                string authorizationRequest = String.Format(@"{0}?client_id={1}&redirect_uri={2}&scope={3}&response_type=code", AuthorizationUrl, ClientId, Redirect, Scope);

                string redirectURI = "";
                // The helper gets the quoted authorization URL plus the redirect URI as arguments,
                // and its standard output is redirected so the final redirect URL can be read
                // back.
                using (var loginProcess = new Process()
                {
                    StartInfo =
                    {
                        FileName = "LoginForm.exe",
                        Arguments = string.Format(@"""{0}"" {1}", authorizationRequest, Redirect),
                        UseShellExecute = false,
                        RedirectStandardOutput = true
                    }
                })
                {
                    loginProcess.Start();

                    using (StreamReader processStandardOutput = loginProcess.StandardOutput)
                    {
                        // Only the first line of output is used; an empty line or no output leaves
                        // redirectURI empty, and the method then ends without changing any token.
                        redirectURI = processStandardOutput.ReadLine();
                    }
                    // Waits for the helper to exit after its output stream is read, so the process
                    // object is not disposed while it is still running.
                    loginProcess.WaitForExit();
                }

                if (!string.IsNullOrEmpty(redirectURI))
                {
                    try
                    {
                        string[] codeParts = redirectURI.Split(new string[] { "?code=" }, StringSplitOptions.None);
                        if (codeParts.Count() != 2) return;
                        String code = codeParts[1];

                        var httpWebRequest = (HttpWebRequest)WebRequest.Create(AccessTokenUrl);
                        httpWebRequest.Method = "POST";
                        httpWebRequest.Accept = "application/json";
                        httpWebRequest.ContentType = "application/x-www-form-urlencoded";

                        // Exchanges the code for tokens with the authorization_code grant, sending
                        // the client secret in the form body.
                        var httpBody = string.Format(@"code={0}&client_id={1}&client_secret={2}&redirect_uri={3}&grant_type=authorization_code", code, ClientId, Secret, Redirect);
                        byte[] encodedBodyBytes = new UTF8Encoding().GetBytes(httpBody);
                        Stream requestStream = httpWebRequest.GetRequestStream();
                        requestStream.Write(encodedBodyBytes, 0, encodedBodyBytes.Length);
                        requestStream.Close();

                        using (HttpWebResponse response = (HttpWebResponse)httpWebRequest.GetResponse())
                        {
                            if (response.StatusCode == HttpStatusCode.OK)
                            {
                                var streamReader = new StreamReader(response.GetResponseStream());
                                string accessToken = streamReader.ReadToEnd();
                                Unit4MultiversState state = JsonConvert.DeserializeObject<Unit4MultiversState>(accessToken);
                                txtAccessToken.Text = state.Access_Token;
                                txtRefreshToken.Text = state.Refresh_Token;
                                // Expiry is the current UTC time plus Expires_In seconds, so 3600
                                // gives one hour from now.
                                txtAccessTokenExpire.Text = DateTime.UtcNow.AddSeconds(state.Expires_In).ToString();
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // Logs the exception and shows a localized error message with the
                        // exception text substituted into it, leaving the token boxes as they
                        // were.
                        Logger.Write(ex);
                        MessageBox.Show(
                            string.Format(Taalmodule.GetInstance().Foutmelding(NaamFormulier, "FoutmeldingInloggenUnit4Multivers"), ex.Message),
                            string.Empty,
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Error,
                            MessageBoxDefaultButton.Button1,
                            0);
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Returns false when no expiry is stored, true when the token is still valid, and
        /// otherwise the result of a refresh attempt.
        /// </summary>
        public bool ControleerAccessToken()
        {
            if (string.IsNullOrEmpty(txtAccessTokenExpire.Text)) return false;
            Unit4MultiversState state = null;
            bool result = true;
            // A refresh is tried only when the minutes component of the remaining time is below
            // one, for example 30 seconds left gives 0.
            if (AccessTokenExpiration.Value.Subtract(DateTime.UtcNow).Minutes < 1)
            {
                result = false;
                try
                {
                    var httpWebRequest = (HttpWebRequest)WebRequest.Create(AccessTokenUrl);
                    httpWebRequest.Method = "POST";
                    httpWebRequest.Accept = "application/json";
                    httpWebRequest.ContentType = "application/x-www-form-urlencoded";

                    // Uses the refresh_token grant with the stored refresh token; the reply
                    // replaces both tokens.
                    var httpBody = string.Format(@"refresh_token={0}&client_id={1}&client_secret={2}&redirect_uri={3}&grant_type=refresh_token", txtRefreshToken.Text, ClientId, Secret, Redirect);
                    byte[] encodedBodyBytes = new UTF8Encoding().GetBytes(httpBody);
                    Stream requestStream = httpWebRequest.GetRequestStream();
                    requestStream.Write(encodedBodyBytes, 0, encodedBodyBytes.Length);
                    requestStream.Close();

                    using (HttpWebResponse response = (HttpWebResponse)httpWebRequest.GetResponse())
                    {
                        if (response.StatusCode == HttpStatusCode.OK)
                        {
                            var streamReader = new StreamReader(response.GetResponseStream());
                            string refreshToken = streamReader.ReadToEnd();
                            state = JsonConvert.DeserializeObject<Unit4MultiversState>(refreshToken);
                        }
                    }
                }
                catch { }

                if (state != null)
                {
                    result = true;
                    txtAccessToken.Text = state.Access_Token;
                    txtRefreshToken.Text = state.Refresh_Token;
                    txtAccessTokenExpire.Text = DateTime.UtcNow.AddSeconds(state.Expires_In).ToString();
                }
                else
                {
                    // Clearing all three boxes logs the user out; emptying the access token also
                    // brings back the login button through its TextChanged handler.
                    result = false;
                    txtAccessToken.Text = string.Empty;
                    txtRefreshToken.Text = string.Empty;
                    txtAccessTokenExpire.Text = string.Empty;

                }
            }
            return result;
        }

        /// <summary>
        /// Unescapes repeatedly until the text stops changing, so "%2520" becomes "%20" and then a
        /// space.
        /// </summary>
        private static string DecodeUrlString(string url)
        {
            string newUrl;
            while ((newUrl = Uri.UnescapeDataString(url)) != url)
                url = newUrl;
            return newUrl;
        }

        private void pctbRefreshConnection_Click(object sender, EventArgs e)
        {
            this.SettingChanged();
        }

        private void butInloggen_Click(object sender, EventArgs e)
        {
            Bepaal_AccessToken();

            // SettingChanged is called only when the login produced an access token, so a
            // cancelled or failed login reports no change.
            if (!string.IsNullOrEmpty(txtAccessToken.Text))
                this.SettingChanged();

        }

        private void butUitloggen_Click(object sender, EventArgs e)
        {
            Uitloggen();
        }

        /// <summary>
        /// Empties the stored token state without contacting the server and then reports the
        /// change.
        /// </summary>
        private void Uitloggen()
        {

            txtAccessToken.Text = "";
            txtRefreshToken.Text = "";
            txtAccessTokenExpire.Text = "";

            this.SettingChanged();
        }

        /// <summary>
        /// An empty access token shows only Inloggen; a non-empty one shows Uitloggen and the
        /// refresh icon instead.
        /// </summary>
        private void txtAccessToken_TextChanged(object sender, EventArgs e)
        {
            butInloggen.Visible = string.IsNullOrEmpty(txtAccessToken.Text);
            butUitloggen.Visible = !string.IsNullOrEmpty(txtAccessToken.Text);
            pctbRefreshConnection.Visible = !string.IsNullOrEmpty(txtAccessToken.Text);
        }


        /// <summary>
        /// Fetches all records of an action by paging with $skip and $top; the caller must have a
        /// valid access token, because this method does not check or refresh it.
        /// </summary>
        public List<T> Read<T>(string action, string select)
        {
            List<T> result = new List<T>();
            try
            {
                int page = 0;
                int pageSize = 500;
                while (true)
                {

                    // With 500 per page, page 2 gives skip 1000; for 1,234 records the pages hold
                    // 500, 500 and 234, and the short third page ends the loop.
                    int skip = page * pageSize;
                    string url = string.Format(@"{0}/{1}?$select={2}&$skip={3}&$top={4}", MultiversApi, action, select, skip, pageSize);

                    var httpWebRequest = (HttpWebRequest)WebRequest.Create(url);
                    httpWebRequest.Method = "GET";
                    httpWebRequest.Accept = "application/json";
                    httpWebRequest.Headers.Add("Authorization", "Bearer " + this.txtAccessToken.Text);

                    // Check proxy-settings
                    ProxyData proxyData = ProxyData.Instance;
                    // The request uses the shared proxy settings only when proxy use is switched
                    // on.
                    if (proxyData.UseProxy)
                    {
                        httpWebRequest.Proxy = proxyData.Proxy;
                    }

                    using (HttpWebResponse response = (HttpWebResponse)httpWebRequest.GetResponse())
                    {
                        if (response.StatusCode == HttpStatusCode.OK)
                        {
                            var streamReader = new StreamReader(response.GetResponseStream(), Encoding.UTF8);
                            string responsebody = streamReader.ReadToEnd();
                            // Each page must be a JSON array of T; an empty array ends the loop
                            // before anything is added.
                            T[] values = JsonConvert.DeserializeObject<T[]>(responsebody);
                            if (values.Count() == 0)
                                break; // Break out of loop

                            result.AddRange(values);

                            if (values.Count() < pageSize)
                                break; // Break out of loop
                            page += 1;
                        }
                        else
                        {
                            Logger.Write(response.StatusDescription);
                            // A non-OK status is logged here and thrown; the catch below logs
                            // again and rethrows, so the caller gets no partial list.
                            throw new Exception(response.StatusDescription);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Write(ex);
                throw;
            }
            return result;
        }
    }
}
