/*
 * A borderless Windows Forms panel that gets an OAuth2 access token through the client-credentials
 * grant and keeps it in a hidden, masked text box, which the AccessToken property reads.
 * ControleerAccessToken posts the client id, secret and scope as a form-encoded body to the token
 * endpoint, deserializes the JSON reply into AuthorizationTest and writes Access_Token into that
 * text box. The constructor builds the controls, turns on double-buffered painting, loads the
 * refresh image and sets texts through PCSchermLayout. The refresh picture's click and Uitloggen
 * both end in the inherited SettingChanged, and Uitloggen clears the token first.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Noogen.Validation;
using MelveVik;
using System.Net;
using DotNetOpenAuth.OAuth2;
using System.Net.Http;
using System.Net.Http.Headers;
using ValbeVel;
using Microsoft.SqlServer.Server;
using Newtonsoft.Json;
using System.Text;
using System.IO;

namespace ObriZa.Forms
{
    public class FrmMs_Dyn_365_bc_OP_LorreRio : BaseFormDatabase
    {
        #region private members

        /// Required designer variable.
        private IContainer components = null;

        private PictureBox pctbRefreshConnection;
        private TextBox txtAccessToken;

        #endregion

        public string NaamFormulier
        {
            // Uses the runtime type, so a derived form reports its own class name.
            get { return GetType().Name; }
        }

        /// <summary>
        /// Een AccessToken om de koppeling met het Ms_Dyn_365_bc_OP systeem tot stand te brengen.
        /// </summary>
        public string AccessToken {
            // Empty until ControleerAccessToken succeeds, and empty again after Uitloggen.
            get { return txtAccessToken.Text; }
        }

        private Dictionary<Label, Control> KoppelLabelsAanControls()
        {
            // The map is returned empty, so ZetTeksten gets no label-to-control pairs from this
            // form.
            Dictionary<System.Windows.Forms.Label, System.Windows.Forms.Control> dictionary = new Dictionary<System.Windows.Forms.Label, System.Windows.Forms.Control>();
            return dictionary;
        }

        private string ClientId = "YOUR_CLIENT_ID";
        private string Secret = "YOUR_CLIENT_SECRET";
        private string Scope = " https://api.businesscentral.dynamics.com/.default";
        private string AuthorizationUrl = "https://login.microsoftonline.com/YOUR_TENANT_ID/oauth2/v2.0/token";
        public string ApiUrl = "https://erp.example:7048/BCNL/api/v2.0";
        public AuthorizationState Authorizationstate = null;
        private Button butUitloggen;
        private Button butInloggen;

        /// <summary>
        /// Matches the token endpoint's JSON reply; Json.NET matches property names
        /// case-insensitively by default, so a field such as access_token fills Access_Token.
        /// </summary>
        public class AuthorizationTest
        {
            public string Token_Type { get; set; }
            public int Expires_In { get; set; }
            public int Ext_Expires_In { get; set; }
            public string Access_Token { get; set; }
        }


        /// <summary>
        /// Een AccessToken om de koppeling met het Ms_Dyn_365_bc_OP systeem tot stand te brengen.
        /// </summary>
        public bool ControleerAccessToken()
        {
            try
            {
            var request = (HttpWebRequest)WebRequest.Create(AuthorizationUrl);
            request.Method = "POST";
            request.ContentType = "application/x-www-form-urlencoded";
            // The four fields are placed into the body as they stand.
            var data = $"grant_type=client_credentials&scope={Scope}&client_id={ClientId}&client_secret={Secret}";
            byte[] formItems = new System.Text.UTF8Encoding().GetBytes(data);
            Stream stream = request.GetRequestStream();
            stream.Write(formItems, 0, formItems.Length);
            stream.Close();
            // GetResponse throws on HTTP error statuses, so those end in the catch and a false
            // result; only a 200 reply stores a token.
            using (var webResponse = (HttpWebResponse)request.GetResponse())
            {
                if (webResponse.StatusCode == HttpStatusCode.OK)
                {
                    var objReader = new StreamReader(webResponse.GetResponseStream());
                    AuthorizationTest authorizationTest = JsonConvert.DeserializeObject<AuthorizationTest>(objReader.ReadToEnd());
                    txtAccessToken.Text = authorizationTest.Access_Token;
                    return true;
                }
            }


        }
            catch
            {
            }

            // Reached after any exception or a non-200 success status; the text box keeps whatever
            // token it held before.
            return false;
        }

        #region Constructors/destructors

        public FrmMs_Dyn_365_bc_OP_LorreRio()
        {
            InitializeComponent();
            // Together these styles make the form paint itself, double-buffered, and repaint fully
            // on every resize.
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.DoubleBuffer, true);
            SetStyle(ControlStyles.ResizeRedraw, true);
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);

            // Loads the image named "Symbol_Refresh" from this form's own assembly into the
            // refresh picture box.
            PCSchermLayout.ToonPlaatjeInPicturebox(GetType().Assembly, pctbRefreshConnection, "Symbol_Refresh", true, -1d);

            PCSchermLayout.ZetTeksten(this, null, KoppelLabelsAanControls());
        }

        #endregion

        #region Private event handler methods

        private void pctbRefreshConnection_Click(object sender, EventArgs e)
        {
            // The click does not request a token itself; it only calls the inherited
            // SettingChanged.
            SettingChanged();
        }

        private void Uitloggen()
        {
            // Clearing the text first means AccessToken already returns an empty string when
            // SettingChanged runs.
            txtAccessToken.Text = "";
            SettingChanged();
        } 
        #endregion

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components is only non-null if the designer created one, and only then is it
            // disposed.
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
            this.txtAccessToken = new System.Windows.Forms.TextBox();
            this.pctbRefreshConnection = new System.Windows.Forms.PictureBox();
            this.butUitloggen = new System.Windows.Forms.Button();
            this.butInloggen = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.pctbRefreshConnection)).BeginInit();
            this.SuspendLayout();
            // 
            // txtAccessToken
            // 
            this.txtAccessToken.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtAccessToken.Location = new System.Drawing.Point(228, 126);
            this.txtAccessToken.Name = "txtAccessToken";
            this.txtAccessToken.Size = new System.Drawing.Size(445, 22);
            this.txtAccessToken.TabIndex = 2;
            this.txtAccessToken.UseSystemPasswordChar = true;
            this.txtAccessToken.Visible = false;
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
            // butUitloggen
            // 
            this.butUitloggen.Location = new System.Drawing.Point(334, 6);
            this.butUitloggen.Name = "butUitloggen";
            this.butUitloggen.Size = new System.Drawing.Size(95, 50);
            this.butUitloggen.TabIndex = 180;
            this.butUitloggen.Text = "Uitloggen";
            this.butUitloggen.UseVisualStyleBackColor = true;
            this.butUitloggen.Visible = false;
            // 
            // butInloggen
            // 
            this.butInloggen.Location = new System.Drawing.Point(228, 6);
            this.butInloggen.Name = "butInloggen";
            this.butInloggen.Size = new System.Drawing.Size(95, 50);
            this.butInloggen.TabIndex = 179;
            this.butInloggen.Text = "Inloggen";
            this.butInloggen.UseVisualStyleBackColor = true;
            this.butInloggen.Visible = false;
            // 
            // FrmMs_Dyn_365_bc_OP_LorreRio
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ClientSize = new System.Drawing.Size(700, 62);
            this.Controls.Add(this.butUitloggen);
            this.Controls.Add(this.butInloggen);
            this.Controls.Add(this.txtAccessToken);
            this.Controls.Add(this.pctbRefreshConnection);
            this.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FrmMs_Dyn_365_bc_OP_LorreRio";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "FrmMelviriaSMPWIN";
            ((System.ComponentModel.ISupportInitialize)(this.pctbRefreshConnection)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
