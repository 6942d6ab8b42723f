/*
 * Holds an API key for a remote B2B service, turns it into an access token and reads JSON data
 * from that service for other code. The key typed into txtSleutel is Base64-decoded into a user
 * name and password, which VerversAccessToken posts to LoginApi. The token type, token, lifetime
 * and fetch time are kept in hidden, masked text boxes that act as the form's only token state.
 * BepaalAccessToken decides whether that stored token may be reused or must be fetched again, and
 * is meant to run before ReadSingleData or ReadData, which send the token with every request and
 * return empty lists while none is held.
 */
using ObriZa;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Windows.Forms;

namespace ObriZa.Forms
{
    //==========================================================================================================
    public class FrmSnelstartOnlineApi : BaseFormDatabase
    //==========================================================================================================
    {
        /// <summary>
        /// Shows a "*" beside the key box and takes no part in the token or request logic.
        /// </summary>
        private Label lblGebruikersnaamVerplicht;
        private Label lblSleutel;
        private PictureBox pctbRefreshConnection;
        private TextBox txtSleutel;
        /// <summary>
        /// These four boxes are hidden and masked and serve as storage: VerversAccessToken fills
        /// them, txtSleutel_TextChanged and the refresh catch clear them, and the request methods
        /// read them.
        /// </summary>
        private TextBox txtAccessToken;
        private TextBox txtTokenType;
        private TextBox txtExpiresIn;
        /// <summary>
        /// Holds the moment the token was fetched as "yyyyMMddHHmmss", the only format
        /// BepaalAccessToken accepts when it reads the value back.
        /// </summary>
        private TextBox txtDateTime;

        /// <summary>
        /// Sent as the Ocp-Apim-Subscription-Key header on every API request, but not on the login
        /// post.
        /// </summary>
        private static readonly string SubscriptionKey = "<subscription-key>";
        /// <summary>
        /// Receives a form-encoded password grant and answers with the JSON read into
        /// SnelStartToken.
        /// </summary>
        public static readonly Uri LoginApi = new Uri("https://auth.snelstart.nl/b2b/token");
        public static readonly string ApiHost = "https://b2bapi.snelstart.nl/v2/";

        //////////////////////////////////////////////////////////////////////////
        public string NaamFormulier
        //////////////////////////////////////////////////////////////////////////
        {
            get
            {
                // Uses the runtime type, so a derived form reports its own class name rather than
                // this one.
                return GetType().Name;
            }
        }

        //////////////////////////////////////////////////////////////////////////
        public string Sleutel      { get { return txtSleutel.Text;      } }

        /// <summary>
        /// Read by callers that need the same "type token" pair these methods put in the
        /// Authorization header.
        /// </summary>
        public string TokenType    { get { return txtTokenType.Text;    } }
        public string AccessToken  { get { return txtAccessToken.Text;  } }

        #region Koppel labels aan text- en combobox


        //----------------------------------------------------------------------------------------------------------
        private Dictionary<Label, Control> KoppelLabelsAanControls()
        //----------------------------------------------------------------------------------------------------------
        {
            // ZetTeksten receives this map; only the key label and its text box are paired.
            return new Dictionary<Label, Control>
            {
                { lblSleutel,            txtSleutel },
            };
        }

        //----------------------------------------------------------------------------------------------------------
        private void VulVeldenVoor()
        //----------------------------------------------------------------------------------------------------------
        {
        }

        #endregion

        //----------------------------------------------------------------------------------------------------------
        public FrmSnelstartOnlineApi()
        //----------------------------------------------------------------------------------------------------------
        {
            InitializeComponent();
            // These styles make the form paint itself in WM_PAINT into a buffer and repaint fully
            // on resize.
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.DoubleBuffer, true);
            SetStyle(ControlStyles.ResizeRedraw, true);
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);

            // Loads the "Symbol_Refresh" image from this form's own assembly into the refresh
            // picture box.
            MelveVik.PCSchermLayout.ToonPlaatjeInPicturebox(GetType().Assembly, pctbRefreshConnection,  "Symbol_Refresh", true, -1d);
            MelveVik.PCSchermLayout.ZetTeksten(this, null, KoppelLabelsAanControls());

            VulVeldenVoor();

            // Forces TLS 1.2 for every later request in the process, since the setting is global
            // to ServicePointManager; the login and API hosts are reached over https.
            System.Net.ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
        }

        //----------------------------------------------------------------------------------------------------------
        private void pctbRefreshConnection_Click(object sender, EventArgs e)
        //----------------------------------------------------------------------------------------------------------
        {
            // Clicking the refresh picture only calls SettingChanged; nothing in this form fetches
            // a token on that click.
            SettingChanged();
        }

        //----------------------------------------------------------------------------------------------------------
        private void txtSleutel_TextChanged(object sender, EventArgs e)
        //----------------------------------------------------------------------------------------------------------
        {
            // A new key invalidates the stored token, so the next BepaalAccessToken always logs in
            // again.
            txtAccessToken.Text = "";
            txtTokenType.Text = "";
            txtExpiresIn.Text = "";
            txtDateTime.Text = "";
        }

        //----------------------------------------------------------------------------------------------------------
        public void BepaalAccessToken()
        //----------------------------------------------------------------------------------------------------------
        {
            // Defaults to now so that a missing or unreadable timestamp counts as a token fetched
            // this moment.
            DateTime datum = DateTime.Now;
            // TryParseExact sets the out value to DateTime.MinValue on failure, so the fallback
            // must be assigned again here.
            if (!DateTime.TryParseExact(txtDateTime.Text, "yyyyMMddHHmmss", System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out datum))
                datum = DateTime.Now;

            // The stored token is reused only while the seconds since it was fetched stay within
            // Expires_In, and even then a live request must succeed; e.g. fetched at 10:00:00 with
            // Expires_In 3600, it is checked against the service until 11:00:00 and refreshed
            // after that. An unreadable timestamp counts as fetched now.
            bool accesstokengeldig = (!string.IsNullOrEmpty(txtExpiresIn.Text) && (((TimeSpan)(DateTime.Now - datum)).TotalSeconds <= int.Parse(txtExpiresIn.Text)))
                                        ? IsAccessTokenGeldig() : false;

            // Reached when the lifetime is unknown, has elapsed, or the live check failed; each
            // case fetches a new token.
            if (!accesstokengeldig)
            {
                VerversAccessToken();
            }
        }

        //----------------------------------------------------------------------------------------------------------
        private bool IsAccessTokenGeldig()
        //----------------------------------------------------------------------------------------------------------
        {
            // A fresh client per check; .Result blocks the calling thread, and a network failure
            // throws out of here and out of BepaalAccessToken, since nothing here catches it.
            using (var client = new HttpClient())
            {
                client.DefaultRequestHeaders.Add("Ocp-Apim-Subscription-Key", SubscriptionKey);
                // Forms a header such as "bearer abc123" from the stored token type and token.
                client.DefaultRequestHeaders.Add("Authorization", txtTokenType.Text + " " + txtAccessToken.Text);

                // The request asks for relations of kind 'Eigen' only to test the token; any
                // success status counts as valid, any other status as expired.
                var result = client.GetAsync(new Uri(ApiHost + "/relaties?$filter=Relatiesoort/any(r:r eq \'Eigen\')")).Result;
                return result.IsSuccessStatusCode;
            }
        }

        //----------------------------------------------------------------------------------------------------------
        private void VerversAccessToken()
        //----------------------------------------------------------------------------------------------------------
        {
            try
            {
                // The key must be Base64 of UTF-8 text in the form "username:password"; a key that
                // is not Base64 or has no colon throws here or at parts[1] and ends in the catch
                // below.
                string decodedKey = Base64Decode(txtSleutel.Text);
                // Parts after the second are ignored, and a key without a colon gives one part, so
                // parts[1] throws.
                string[] parts = GetKoppelingKeyParts(decodedKey);

                string userName = parts[0];
                string password = parts[1];

                using (var client = new HttpClient())
                {
                    // Password grant: the decoded user name and password travel as form fields,
                    // not as a header.
                    var content = new Dictionary<string, string> { { "grant_type", "password" }, { "username", userName }, { "password", password } };

                    // The status code is not checked; the body is parsed whatever the login
                    // returned.
                    var result = client.PostAsync(LoginApi, new FormUrlEncodedContent(content)).Result;
                    var json = result.Content.ReadAsStringAsync().Result;
                    // A failed login returns a body without the token fields, so parsing may throw
                    // or yield empty values; either way the fields below are overwritten.
                    JObject jsonObj = JObject.Parse(json);
                    // If expires_in is absent, Expires_In stays 0, so the next BepaalAccessToken
                    // treats the token as expired as soon as any time has passed.
                    SnelStartToken token = jsonObj.ToObject<SnelStartToken>();

                    txtTokenType.Text = token.Token_Type;
                    txtAccessToken.Text = token.Access_Token;
                    // Written as a plain integer so int.Parse in BepaalAccessToken can read it.
                    txtExpiresIn.Text = token.Expires_In.ToString();
                    // Stored in the same format BepaalAccessToken parses, so the expiry check can
                    // read it back.
                    txtDateTime.Text = DateTime.Now.ToString("yyyyMMddHHmmss");
                }
            }
            catch
            {
                // Any failure leaves all token fields empty, which makes ReadSingleData and
                // ReadData return an empty list instead of calling the service.
                txtAccessToken.Text = "";
                txtTokenType.Text = "";
                txtExpiresIn.Text = "";
                txtDateTime.Text = "";
            }
        }

        //----------------------------------------------------------------------------------------------------------
        private string Base64Decode(string userKey)
        //----------------------------------------------------------------------------------------------------------
        {
            // Throws FormatException for text that is not valid Base64; VerversAccessToken's catch
            // turns that into empty token fields.
            var data = Convert.FromBase64String(userKey);
            // The bytes are read as UTF-8, so a key encoded in another charset decodes to
            // different text.
            string decodedString = Encoding.UTF8.GetString(data);

            return decodedString;
        }

        //----------------------------------------------------------------------------------------------------------
        private string[] GetKoppelingKeyParts(string userKey)
        //----------------------------------------------------------------------------------------------------------
        {
            // Splitting on every colon means a password that itself contains a colon is cut short
            // in the second element.
            return userKey.Split(new[] { ":" }, StringSplitOptions.None);
        }

        //////////////////////////////////////////////////////////////////////////
        public List<T> ReadSingleData<T>(string action)
        //////////////////////////////////////////////////////////////////////////
        {
            // Always returned, holding at most one item.
            var lijst = new List<T>();

            // Without a token no request is made and the caller gets an empty list, not an error.
            if (string.IsNullOrEmpty(txtAccessToken.Text))
                return lijst;

            //-------------------------
            // Vul de connectie-details
            //-------------------------
            HttpClient client = new HttpClient();
            try
            {
                client.DefaultRequestHeaders.Add("Ocp-Apim-Subscription-Key", SubscriptionKey);
                client.DefaultRequestHeaders.Add("Authorization", txtTokenType.Text + " " + txtAccessToken.Text);

                // The action is appended as is, so it may carry its own query string, e.g.
                // "relaties/{id}".
                var url = string.Format("{0}{1}", ApiHost, action);

                // Blocks until the response arrives; a network exception propagates to the caller
                // after the finally block disposes the client.
                var result = client.GetAsync(url).Result;
                // Only status 200 yields an item; any other status, or a body that is not a JSON
                // object of type T, returns an empty list.
                if (result.StatusCode == HttpStatusCode.OK)
                {
                    string output = result.Content.ReadAsStringAsync().Result;
                    try
                    {
                        JObject jsonObj = JObject.Parse(output);
                        // Expects a single JSON object; an array or primitive body throws and is
                        // swallowed by the empty catch below.
                        var item = jsonObj.ToObject<T>();
                        //---------------------------
                        // Voeg resultaat toe aan lijst
                        //---------------------------
                        lijst.Add(item);
                    } catch
                    {
                    }
                }
            }
            finally
            {
                // Runs on both success and exception, so the client is disposed even when GetAsync
                // throws.
                if (client != null) ((IDisposable)client).Dispose();
            }
            return lijst;
        }

        //////////////////////////////////////////////////////////////////////////
        public List<T> ReadData<T>(string action, bool paging, string filter = null, string apply = null)
        //////////////////////////////////////////////////////////////////////////
        {
            // Collects items from every page in request order.
            var lijst = new List<T>();

            if (string.IsNullOrEmpty(txtAccessToken.Text))
                return lijst;

            // Filter and apply are built once and appended unchanged to every page request.
            string query = GetQueryString(filter, apply);

            //-------------------------
            // Vul de connectie-details
            //-------------------------
            HttpClient client = new HttpClient();
            try
            {
                client.DefaultRequestHeaders.Add("Ocp-Apim-Subscription-Key", SubscriptionKey);
                client.DefaultRequestHeaders.Add("Authorization", txtTokenType.Text + " " + txtAccessToken.Text);

                int page = 0;
                // Fixed page size used both for $top and to detect the last page.
                int pagesize = 500;
                bool klaar = false;
                while (!klaar)
                {
                    // Tracks whether a "?" is already in the URL, so the filter query is joined
                    // with "?" or "&" correctly.
                    bool firstparameter = true;
                    var url = string.Format("{0}{1}", ApiHost, action);
                    // Without paging the loop runs once and the service decides how many records
                    // it returns.
                    if (paging)
                    {
                        firstparameter = false;
                        // Page n asks for records n*500 to n*500+499; e.g. page 2 gives
                        // "?$skip=1000&$top=500".
                        url = url + string.Format("?$skip={0}&$top={1}", page * pagesize, pagesize);
                    }
                    // E.g. paging off and filter "X eq 1" gives ".../action?$filter=X eq 1";
                    // paging on gives "...&$top=500&$filter=X eq 1".
                    if (!string.IsNullOrEmpty(query))
                        url = url + (firstparameter ? "?" : "&") + query;

                    // As in ReadSingleData, a network exception ends the method and discards the
                    // pages already collected.
                    var result = client.GetAsync(url).Result;
                    if (result.StatusCode == HttpStatusCode.OK)
                    {
                        string output = result.Content.ReadAsStringAsync().Result;
                        try
                        {
                            JArray jArray = JArray.Parse(output);
                            // Each page must be a JSON array of T; a single object throws and ends
                            // the loop.
                            var items = jArray.ToObject<T[]>();
                            //---------------------------
                            // Voeg resultaten toe aan lijst
                            //---------------------------
                            lijst.AddRange(items);
                            // A page shorter than 500 is taken as the last one; if the total is an
                            // exact multiple of 500 one more request is made and returns an empty
                            // page, which also stops the loop.
                            if (!paging || items.Count() < pagesize)
                                klaar = true;
                        }
                        catch
                        {
                            // A body that is not a JSON array stops paging but keeps the records
                            // already collected.
                            klaar = true;
                        }
                    }
                    else
                    {
                        // A non-200 response on a later page likewise returns the earlier pages
                        // rather than nothing.
                        klaar = true;
                    }
                    // Advanced even on the final pass; the value is not read after the loop ends.
                    page++;
                }
            }
            finally
            {
                if (client != null) ((IDisposable)client).Dispose();
            }
            return lijst;
        }

        /// <summary>
        /// Builds the shared part of the query from the optional OData-style filter and apply
        /// expressions.
        /// </summary>
        private string GetQueryString(string filter, string apply)
        {
            // Both arguments empty leave this empty, and the callers then add no query at all.
            var qs = string.Empty;
            if (!string.IsNullOrEmpty(filter))
                qs = qs + "$filter=" + filter;
            // The "&" is added only after a filter, so apply alone gives "$apply=..." while filter
            // alone leaves a trailing "&"; e.g. filter "A" and apply "B" give
            // "$filter=A&$apply=B".
            if (!string.IsNullOrEmpty(qs))
                qs += "&";
            if (!string.IsNullOrEmpty(apply))
                qs = qs + "$apply=" + apply;
            // E.g. only apply "B" returns "$apply=B"; only filter "A" returns "$filter=A&".
            return qs;
        }

        //////////////////////////////////////////////////////////////////////////
        protected override void Dispose(bool disposing)
        //////////////////////////////////////////////////////////////////////////
        {
            // Disposes designer components only on an explicit Dispose, then lets the base form
            // release its controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        //////////////////////////////////////////////////////////////////////////
        private System.ComponentModel.IContainer components = null;
        //////////////////////////////////////////////////////////////////////////

        //////////////////////////////////////////////////////////////////////////
        private void InitializeComponent()
        //////////////////////////////////////////////////////////////////////////
        {
            this.lblGebruikersnaamVerplicht = new System.Windows.Forms.Label();
            this.lblSleutel = new System.Windows.Forms.Label();
            this.pctbRefreshConnection = new System.Windows.Forms.PictureBox();
            this.txtSleutel = new System.Windows.Forms.TextBox();
            this.txtAccessToken = new System.Windows.Forms.TextBox();
            this.txtTokenType = new System.Windows.Forms.TextBox();
            this.txtExpiresIn = new System.Windows.Forms.TextBox();
            this.txtDateTime = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.pctbRefreshConnection)).BeginInit();
            this.SuspendLayout();
            // 
            // lblGebruikersnaamVerplicht
            // 
            this.lblGebruikersnaamVerplicht.AutoSize = true;
            this.lblGebruikersnaamVerplicht.Font = new System.Drawing.Font("Verdana", 9F);
            this.lblGebruikersnaamVerplicht.Location = new System.Drawing.Point(431, 6);
            this.lblGebruikersnaamVerplicht.Name = "lblGebruikersnaamVerplicht";
            this.lblGebruikersnaamVerplicht.Size = new System.Drawing.Size(15, 14);
            this.lblGebruikersnaamVerplicht.TabIndex = 171;
            this.lblGebruikersnaamVerplicht.Text = "*";
            // 
            // lblSleutel
            // 
            this.lblSleutel.AutoSize = true;
            this.lblSleutel.Font = new System.Drawing.Font("Verdana", 9F);
            this.lblSleutel.Location = new System.Drawing.Point(12, 9);
            this.lblSleutel.Name = "lblSleutel";
            this.lblSleutel.Size = new System.Drawing.Size(50, 14);
            this.lblSleutel.TabIndex = 169;
            this.lblSleutel.Text = "Sleutel";
            // 
            // pctbRefreshConnection
            // 
            this.pctbRefreshConnection.Location = new System.Drawing.Point(452, 6);
            this.pctbRefreshConnection.Name = "pctbRefreshConnection";
            this.pctbRefreshConnection.Size = new System.Drawing.Size(59, 50);
            this.pctbRefreshConnection.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pctbRefreshConnection.TabIndex = 165;
            this.pctbRefreshConnection.TabStop = false;
            this.pctbRefreshConnection.Click += new System.EventHandler(this.pctbRefreshConnection_Click);
            // 
            // txtSleutel
            // 
            this.txtSleutel.Font = new System.Drawing.Font("Verdana", 9F);
            this.txtSleutel.Location = new System.Drawing.Point(228, 6);
            this.txtSleutel.Name = "txtSleutel";
            this.txtSleutel.Size = new System.Drawing.Size(200, 22);
            this.txtSleutel.TabIndex = 163;
            this.txtSleutel.UseSystemPasswordChar = true;
            this.txtSleutel.TextChanged += new System.EventHandler(this.txtSleutel_TextChanged);
            // 
            // txtAccessToken
            // 
            this.txtAccessToken.Location = new System.Drawing.Point(139, 112);
            this.txtAccessToken.Name = "txtAccessToken";
            this.txtAccessToken.Size = new System.Drawing.Size(423, 22);
            this.txtAccessToken.TabIndex = 172;
            this.txtAccessToken.UseSystemPasswordChar = true;
            this.txtAccessToken.Visible = false;
            // 
            // txtTokenType
            // 
            this.txtTokenType.Location = new System.Drawing.Point(139, 84);
            this.txtTokenType.Name = "txtTokenType";
            this.txtTokenType.Size = new System.Drawing.Size(423, 22);
            this.txtTokenType.TabIndex = 173;
            this.txtTokenType.UseSystemPasswordChar = true;
            this.txtTokenType.Visible = false;
            // 
            // txtExpiresIn
            // 
            this.txtExpiresIn.Location = new System.Drawing.Point(139, 140);
            this.txtExpiresIn.Name = "txtExpiresIn";
            this.txtExpiresIn.Size = new System.Drawing.Size(423, 22);
            this.txtExpiresIn.TabIndex = 174;
            this.txtExpiresIn.UseSystemPasswordChar = true;
            this.txtExpiresIn.Visible = false;
            // 
            // txtDateTime
            // 
            this.txtDateTime.Location = new System.Drawing.Point(139, 168);
            this.txtDateTime.Name = "txtDateTime";
            this.txtDateTime.Size = new System.Drawing.Size(423, 22);
            this.txtDateTime.TabIndex = 175;
            this.txtDateTime.UseSystemPasswordChar = true;
            this.txtDateTime.Visible = false;
            // 
            // FrmSnelstartOnlineApi
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ClientSize = new System.Drawing.Size(700, 61);
            this.Controls.Add(this.txtDateTime);
            this.Controls.Add(this.txtExpiresIn);
            this.Controls.Add(this.txtTokenType);
            this.Controls.Add(this.txtAccessToken);
            this.Controls.Add(this.lblGebruikersnaamVerplicht);
            this.Controls.Add(this.lblSleutel);
            this.Controls.Add(this.pctbRefreshConnection);
            this.Controls.Add(this.txtSleutel);
            this.Font = new System.Drawing.Font("Verdana", 9F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FrmSnelstartOnlineApi";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "FrmMelviriaSMPWIN";
            ((System.ComponentModel.ISupportInitialize)(this.pctbRefreshConnection)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// Shape of the token response; JSON fields access_token, token_type and expires_in map
        /// onto these properties case-insensitively.
        /// </summary>
        public class SnelStartToken
        {
            public string Access_Token { get; set; }
            public string Token_Type { get; set; }
            /// <summary>
            /// Read as a number of seconds: BepaalAccessToken compares it with the elapsed
            /// TotalSeconds since txtDateTime.
            /// </summary>
            public Int32 Expires_In { get; set; }
            public string UserName { get; set; }
            public string Password { get; set; }
            public string LinkingKey { get; set; }
        }
    }
}
