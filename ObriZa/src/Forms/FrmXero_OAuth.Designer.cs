using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Windows.Forms;
using Newtonsoft.Json;

namespace ObriZa.Forms
{
    public class FrmXero_OAuth : BaseFormDatabase
    {
        private System.Windows.Forms.PictureBox pctbRefreshConnection;
        private System.Windows.Forms.Label lblWachtwoord;
        private System.Windows.Forms.Label lblGebruikersnaam;
        private System.Windows.Forms.TextBox txtWachtwoord;
        private System.Windows.Forms.TextBox txtGebruikersnaam;
        private System.Windows.Forms.Label lblWachtwoordVerplicht;
        private System.Windows.Forms.Label lblGebruikersnaamVerplicht;
        private System.Windows.Forms.TextBox txtRefreshToken;
        private System.Windows.Forms.TextBox txtAccessToken;
        private System.Windows.Forms.TextBox txtAccessTokenExpire;
        private System.Windows.Forms.Button butInloggen;

        private System.Windows.Forms.Button butUitloggen;
        private System.Windows.Forms.TextBox txtTokenType;

        public string NaamFormulier
        {
            get
            {
                return GetType().Name;
            }
        }

        public DateTime? AccessTokenExpiration
        {
            get
            {
                if (string.IsNullOrEmpty(txtAccessTokenExpire.Text) == false)
                {
                    DateTime result;
                    if (DateTime.TryParse(txtAccessTokenExpire.Text, out result))
                        return result;
                }
                return null;
            }
        }

        private Dictionary<Label, Control> KoppelLabelsAanControls()
        {
            Dictionary<Label, Control> dictionary = new Dictionary<Label, Control>();

            return dictionary;
        }

        private readonly string LoginUrl = "https://login.xero.com";
        private readonly string ClientId = "YOUR_CLIENT_ID";
        private readonly string Secret = "YOUR_CLIENT_SECRET";
        private readonly string AccessTokenUrl = "https://identity.xero.com/connect/token";
        private readonly string BaseUrlApi = "https://api.xero.com/api.xro/2.0/";
        private readonly string Redirect = "https://start.example/v1/oauthclient/xero";

        public int HuidigeAdmin = 0;

        private System.ComponentModel.IContainer components = null;

        public FrmXero_OAuth()
        {
            InitializeComponent();

            // XP-Styling 'laag 1'
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.DoubleBuffer, true);
            SetStyle(ControlStyles.ResizeRedraw, true);
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);

            MelveVik.PCSchermLayout.ToonPlaatjeInPicturebox(this.GetType().Assembly, pctbRefreshConnection, "Symbol_Refresh", true, MelveVik.PCSchermLayout.GEEN_SCHALINGWAARDE);
            MelveVik.PCSchermLayout.ZetTeksten(this, (Noogen.Validation.ValidationProvider)null, KoppelLabelsAanControls());

            butInloggen.Visible = true;
            butUitloggen.Visible = false;
            pctbRefreshConnection.Visible = false;
        }

        private void Bepaal_AccessToken()
        {
            if (!ControleerAccessToken())
            {
                string url = $"{LoginUrl}/identity/connect/authorize?response_type=code&client_id={ClientId}&redirect_uri={Redirect}&scope=openid profile email accounting.settings accounting.reports.read offline_access&state=123";


                string redirectUri = "";



                using (System.Diagnostics.Process process = new System.Diagnostics.Process())
                {
                    process.StartInfo.FileName = "LoginForm.exe";
                    process.StartInfo.Arguments = string.Format("\"{0}\" {1}", url, Redirect);
                    process.StartInfo.UseShellExecute = false;
                    process.StartInfo.RedirectStandardOutput = true;
                    process.Start();
                    using (System.IO.StreamReader sr = process.StandardOutput) redirectUri = sr.ReadLine();

                    process.WaitForExit();
                }


                if (string.IsNullOrEmpty(redirectUri) == false)
                {
                    try
                    {
                        //Extract code
                        var parts = redirectUri.Split(new string[] { "?code=", "&scope=", "&state=", "&session_state=" }, StringSplitOptions.None);
                        if (parts.Count() != 5)
                            return;

                        var code = parts[1];


                        HttpWebRequest httpRequest = (HttpWebRequest)System.Net.WebRequest.Create(AccessTokenUrl);
                        httpRequest.Method = "POST";
                        httpRequest.ContentType = "application/x-www-form-urlencoded";

                        var secretAndClientId = System.Text.Encoding.UTF8.GetBytes(ClientId + ":" + Secret);
                        httpRequest.Headers.Add("Authorization", "Basic " + Convert.ToBase64String(secretAndClientId));

                        var body = $"grant_type=authorization_code&code={code}&redirect_uri={Redirect}";
                        var bytes = (new System.Text.UTF8Encoding()).GetBytes(body);

                        System.IO.Stream stream = httpRequest.GetRequestStream();
                        stream.Write(bytes, 0, bytes.Length);
                        stream.Close();

                        using (var httpResponse = (HttpWebResponse)httpRequest.GetResponse())
                        {
                            if (httpResponse.StatusCode == HttpStatusCode.OK)// Returns 200 if success
                            {
                                var streamReader = new System.IO.StreamReader(httpResponse.GetResponseStream());
                                var result = streamReader.ReadToEnd();

                                ObriZa.Xero_Model.XeroState objOAuth = JsonConvert.DeserializeObject<ObriZa.Xero_Model.XeroState>(result);

                                txtAccessToken.Text = objOAuth.Access_Token;
                                txtRefreshToken.Text = objOAuth.Refresh_Token;
                                txtAccessTokenExpire.Text = DateTime.UtcNow.AddSeconds(objOAuth.Expires_In).ToString();
                                txtTokenType.Text = objOAuth.Token_Type;
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        Microsoft.Practices.EnterpriseLibrary.Logging.Logger.Write(ex);
                        MessageBox.Show(string.Format(ValbeVel.Taalmodule.GetInstance().Foutmelding(this.NaamFormulier, "FoutmeldingInloggenXero"), ex.Message), string.Empty, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand, System.Windows.Forms.MessageBoxDefaultButton.Button1, 0);
                    }
                }
            }
        }

        public bool ControleerAccessToken()
        {
            if (string.IsNullOrEmpty(txtAccessToken.Text))
                return false;

            if (string.IsNullOrEmpty(txtAccessTokenExpire.Text))
                return false;



            ObriZa.Xero_Model.XeroState objOAuth = null;
            bool valide = true;

            if ((this.AccessTokenExpiration.Value.Subtract(DateTime.UtcNow).Minutes < 1) )
            {
                valide = false;

                try
                {
                    HttpWebRequest httpRequest = (HttpWebRequest)System.Net.WebRequest.Create(AccessTokenUrl);
                    httpRequest.Method = "POST";
                    httpRequest.ContentType = "application/x-www-form-urlencoded";

                    var secretAndClientId = System.Text.Encoding.UTF8.GetBytes(ClientId + ":" + Secret);
                    httpRequest.Headers.Add("Authorization", "Basic " + Convert.ToBase64String(secretAndClientId));

                    var body = $"grant_type=refresh_token&refresh_token={txtRefreshToken.Text}";
                    var bytes = (new System.Text.UTF8Encoding()).GetBytes(body);

                    System.IO.Stream stream = httpRequest.GetRequestStream();
                    stream.Write(bytes, 0, bytes.Length);
                    stream.Close();

                    using (var httpResponse = (HttpWebResponse)httpRequest.GetResponse())
                    {
                        if (httpResponse.StatusCode == HttpStatusCode.OK)// Returns 200 if success
                        {
                            var streamReader = new System.IO.StreamReader(httpResponse.GetResponseStream());
                            var result = streamReader.ReadToEnd();

                            objOAuth = JsonConvert.DeserializeObject<ObriZa.Xero_Model.XeroState>(result);
                        }
                    }
                }
                catch
                {

                }

                if (objOAuth != null)
                {
                    valide = true;
                    txtAccessToken.Text = objOAuth.Access_Token;
                    txtRefreshToken.Text = objOAuth.Refresh_Token;
                    txtAccessTokenExpire.Text = DateTime.UtcNow.AddSeconds(objOAuth.Expires_In).ToString();
                    txtTokenType.Text = objOAuth.Token_Type;
                }
                else
                {
                    valide = false;
                    txtAccessToken.Text = "";
                    txtRefreshToken.Text = "";
                    txtAccessTokenExpire.Text = "";
                    txtTokenType.Text = "";
                }
            }


            return valide;
        }


        public void BepaalAdministraties(ValbeVel.Klantrelatie klantrelatie, Dictionary<string, string> administraties)
        {
            ControleerAccessToken();

            if (string.IsNullOrEmpty(txtAccessToken.Text))
                return;

            List<ObriZa.Xero_Model.Connection> objT = new List<ObriZa.Xero_Model.Connection>();
            HttpWebRequest httpRequest = (HttpWebRequest)System.Net.WebRequest.Create("https://api.xero.com/connections");
            httpRequest.Method = "GET";

            httpRequest.Accept = "application/json";

            httpRequest.Headers.Add("Authorization", txtTokenType.Text + " " + txtAccessToken.Text);

            try
            {
                using (WebResponse objresponse = httpRequest.GetResponse())
                {
                    var streamReader = new System.IO.StreamReader(objresponse.GetResponseStream());
                    var result = streamReader.ReadToEnd();

                    objT = JsonConvert.DeserializeObject<List<ObriZa.Xero_Model.Connection>>(result);
                }
            }
            catch
            {
            }

            foreach (var item in objT)
                administraties.Add(item.TenantId, item.TenantName);
        }

        private static string DecodeUrlString(string url)
        {
            string newUrl;
            while ((newUrl = Uri.UnescapeDataString(url)) != url)
                url = newUrl;
            return newUrl;
        }

        


        public string GetResponse(HttpWebRequest request)
        {
            string result = string.Empty;

            WebResponse response = request.GetResponse();

            using (System.IO.Stream responseStream = response.GetResponseStream())
            {
                if (responseStream != null)
                {
                    System.IO.StreamReader reader = new System.IO.StreamReader(responseStream);
                    result = reader.ReadToEnd();
                }
            }

            return result;
        }

        private void pctbRefreshConnection_Click(object sender, EventArgs e)
        {
            SettingChanged();
        }


        private void butInloggen_Click(object sender, EventArgs e)
        {
            Bepaal_AccessToken();
            if (string.IsNullOrEmpty(txtAccessToken.Text) == false)
                SettingChanged();
        }

        private void butUitloggen_Click(object sender, EventArgs e)
        {
            Uitloggen();
        }

        private void Uitloggen()
        {
            txtAccessToken.Text = "";
            txtRefreshToken.Text = "";
            txtAccessTokenExpire.Text = "";
            txtTokenType.Text = "";
            SettingChanged();
        }

        private void txtAccessToken_TextChanged(object sender, EventArgs e)
        {
            butInloggen.Visible = string.IsNullOrEmpty(txtAccessToken.Text);
            butUitloggen.Visible = !string.IsNullOrEmpty(txtAccessToken.Text);
            pctbRefreshConnection.Visible = !string.IsNullOrEmpty(txtAccessToken.Text);
        }

        public T Inlezen<T>(string tenantid, string action)
        {
            T objT = default(T);

            if (string.IsNullOrEmpty(txtAccessToken.Text))
                return objT;

            string url = BaseUrlApi + action;

            HttpWebRequest httpRequest = (HttpWebRequest)System.Net.WebRequest.Create(url);
            httpRequest.Method = "GET";

            httpRequest.Accept = "application/json";

            httpRequest.Headers.Add("Authorization", txtTokenType.Text + " " + txtAccessToken.Text);

            httpRequest.Headers.Add("Xero-tenant-id", tenantid);


            try
            {
                using (WebResponse objresponse = httpRequest.GetResponse())
                {
                    var streamReader = new System.IO.StreamReader(objresponse.GetResponseStream());
                    var result = streamReader.ReadToEnd();

                    objT = JsonConvert.DeserializeObject<T>(result);
                }
            }
            catch
            {
            }

            return objT;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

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
            this.txtTokenType = new System.Windows.Forms.TextBox();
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
            // txtTokenType
            // 
            this.txtTokenType.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTokenType.Location = new System.Drawing.Point(228, 304);
            this.txtTokenType.Name = "txtTokenType";
            this.txtTokenType.Size = new System.Drawing.Size(160, 22);
            this.txtTokenType.TabIndex = 179;
            this.txtTokenType.UseSystemPasswordChar = true;
            this.txtTokenType.Visible = false;
            // 
            // FrmXero_OAuth
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ClientSize = new System.Drawing.Size(700, 61);
            this.Controls.Add(this.txtTokenType);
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
            this.Name = "FrmXero_OAuth";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "FrmMelviriaSMPWIN";
            ((System.ComponentModel.ISupportInitialize)(this.pctbRefreshConnection)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
