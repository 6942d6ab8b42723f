/*
 * Links the Kleisteen web service to the accounting package framework. The settings form is built
 * lazily. When its settings change, the code logs in with the entered credentials and loads the
 * available administrations into a shared dictionary. Inlezen logs in again and downloads the
 * yearly figures for the administration whose id is taken from the selected display name. Each
 * request first POSTs through Login, which replaces the shared cookie container. It then sends a
 * GET to the URI the login ended on, using those cookies and the proxy if one is set.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using BelvaRix;
using ValbeVel;
using ObriZa.Forms;
using System.IO;
using System.Windows.Forms;
using System.Net;
using System.Data;
using System.Globalization;

namespace ObriZa
{
    public class Kleinsteen : PakketKoppelingBase
    {
        private FrmKleisteen formulier;

        private string partnerkey = "{PARTNER-KEY-PLACEHOLDER}";

        private string urlKleisteen = "https://app.claystone.com/vendors/lanlerix";
        private CookieContainer cookies = new CookieContainer();
        /// <summary>
        /// Holds parsed administration ids mapped to display names of the form "name - id".
        /// ProcessAdministrationsStream fills it, and Administraties exposes only the names.
        /// </summary>
        private Dictionary<long, string> administraties = new Dictionary<long, string>();

        /// <summary>
        /// Looks up the id for the selected name; returns 0 if no name matches, because that is the
        /// default for long.
        /// </summary>
        private long AdministratieID
        {
            get
            {
                return administraties
                    .Where(admin => admin.Value.Equals(Administratie))
                    .Select(admin => admin.Key).FirstOrDefault();
            }
        }
        public override bool Beschikbaar
        {
            get { return SettingsDBKoppeling.Licentie.Any(t => t == SettingsDBKoppeling.LicentieType.DBKLEIST || t == SettingsDBKoppeling.LicentieType.DBALLES); }
        }
        /// <summary>
        /// Subscribes to the events only when the form is created. Username and Password are copied
        /// into the form only at that point.
        /// </summary>
        public override Form Formulier
        {
            get
            {
                if (formulier == null)
                {
                    formulier = new FrmKleisteen();
                    formulier.Disposed += new EventHandler(formulier_Disposed);
                    formulier.OnSettingsChanged += new EventHandler(formulier_OnSettingsChanged);
                    formulier.Gebruikersnaam = Username;
                    formulier.Wachtwoord = Password;
                }
                return formulier;
            }
        }

        /// <summary>
        /// Stores the credentials first. If either one is empty, the list is cleared without a
        /// network call. AdministratiesChanged is raised in both cases.
        /// </summary>
        void formulier_OnSettingsChanged(object sender, EventArgs e)
        {
            Username = formulier.Gebruikersnaam;
            Password = formulier.Wachtwoord;

            if (string.IsNullOrEmpty(formulier.Gebruikersnaam) || string.IsNullOrEmpty(formulier.Wachtwoord))
            {
                administraties = new Dictionary<long, string>();
            }
            else
            {
                GetAdministraties();
            }
            AdministratiesChanged();
        }

        void formulier_Disposed(object sender, EventArgs e)
        {
            // Clearing the field lets the next Formulier access build and subscribe a new form.
            formulier = null;
        }

        public override bool? RequieresLogin
        {
            get { return true; }
        }
        public override List<string> Administraties
        {
            get
            {
                return administraties.Select(admin => admin.Value).ToList();
            }
        }
        public override string FinancieelPakket
        {
            get { return "Kleisteen"; }
        }
        public override string PakketID
        {
            get { return "kleisteen_db"; }
        }
        /// <summary>
        /// Each row gets four string columns. month_from is fixed at 1 and month_until is the
        /// period, so periode 3 asks for months 1 to 3 of the given year.
        /// </summary>
        public override DataTable Inlezen(int periode, int jaar)
        {
            DataTable dt = new DataTable();
            dt.Columns.AddRange(new DataColumn[] { 
                new DataColumn("GrootboekNr", typeof(string)), 
                new DataColumn("Omschrijving", typeof(string)), 
                new DataColumn("Debet", typeof(string)), 
                new DataColumn("Credit",typeof(string)) 
            });

            // Uses the id after the last dash, so the name must match the "name - id" format built
            // in ProcessAdministrationsStream.
            string admId = GetRelIDFromAdministratieNaam(Administratie);
            

            string queryString = string.Format(@"{0}/login.php?user_name={1}&password={2}&vp2={3}&vp3=sb&rt=fin_data&month_from=1&month_until={4}&year_from={5}&year_until={5}&group=month", urlKleisteen, Uri.EscapeDataString(((FrmKleisteen)Formulier).Gebruikersnaam), Uri.EscapeDataString(((FrmKleisteen)Formulier).Wachtwoord), admId, periode, jaar);

            string responseUri = string.Empty;
            // Login replaces the cookies. The GET below reuses them on the URI the POST ended on.
            if (Login(queryString, ref responseUri))
            {
               

                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(responseUri);
                request.CookieContainer = cookies;
                request.Method = "GET";
                request.KeepAlive = false;

                // Proxy toevoegen
                ProxyData proxyData = ProxyData.Instance;
                if (proxyData.UseProxy)
                {
                    request.Proxy = proxyData.Proxy;
                }

                using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
                {
                    if (response.StatusCode != HttpStatusCode.OK)
                    {
                        throw new DBException(new Exception(response.StatusCode + ": " + response.StatusDescription), "OphalenAdministratiesMislukt");
                    }

                    using (Stream stream = response.GetResponseStream())
                    {
                        Encoding enc = Encoding.UTF8;
                        // Uses the charset from the response header, or UTF-8 if none is given.
                        if (!string.IsNullOrEmpty(response.CharacterSet))
                        {
                            enc = Encoding.GetEncoding(response.CharacterSet);
                        }

                        using (StreamReader reader = new StreamReader(response.GetResponseStream(), enc))
                        {
                            ProcessStream(ref dt, reader);
                        }
                    }
                }
            }
            else
            {
                // If login fails, the user sees the localized message and an empty table with only
                // its columns is returned.
                string foutmelding = ValbeVel.Taalmodule.GetInstance().Foutmelding(((FrmKleisteen)Formulier).NaamFormulier, "Login_Kleisteen_Failed");
                MessageBox.Show(foutmelding, string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }

            return dt;
        }

        public override string Validate()
        {
            // Returns null when both credentials are present, otherwise the key
            // "AccountRequiered".
            string validatieFout = null;

            if (string.IsNullOrEmpty(((FrmKleisteen)Formulier).Gebruikersnaam) || string.IsNullOrEmpty(((FrmKleisteen)Formulier).Wachtwoord))
            {
                validatieFout = "AccountRequiered";
            }

            return validatieFout;
        }

        private string GetRelIDFromAdministratieNaam(string adminNaam)
        {
            // Example: "Shop - 42" splits into "Shop " and " 42", giving "42". A name without a
            // dash is returned whole, trimmed.
            string[] admindata = adminNaam.Split('-');
            string admId = admindata.Count() == 0 ? string.Empty : admindata[admindata.Count() - 1].Trim();
            return admId;
        }
        private void ProcessAdministrationsStream(StreamReader reader)
        {
            string gelezenStream = reader.ReadToEnd();
            // Splits on the two-character sequence backslash plus n, not on a real newline.
            string[] lines = gelezenStream.Split(new string[] { "\\n" }, StringSplitOptions.None);
            foreach (string line in lines)
            {
                // Example: the line "12","Shop" splits on quote-comma into "12 and "Shop". After
                // trimming quotes and backslashes it adds key 12 with the value "Shop - 12".
                string[] items = line.Split(new string[] { "\"," }, StringSplitOptions.None);
                // Lines with fewer than two fields, such as empty ones, are skipped.
                if (items.Count() >= 2)
                {
                    long relID = 0;
                    string rel = items[0].Trim(new char[] { '\\', '"', '\n' });
                    string admNaam = items[1].Trim(new char[] { '\\', '"' });
                    if (!string.IsNullOrEmpty(rel) && !string.IsNullOrEmpty(admNaam))
                    {
                        string relIDString = rel;
                        string relAdmNaam = admNaam;
                        if (long.TryParse(relIDString, out relID))
                        {
                            relAdmNaam = string.Format("{0} - {1}", relAdmNaam, relID);
                            // A repeated id makes Dictionary.Add throw ArgumentException.
                            administraties.Add(relID,relAdmNaam);
                        }
                        else
                        {
                            // A name whose id is not numeric stops the whole load.
                            throw new DBException(new FormatException("Kan bedrag niet converteren"), "relId");
                        }
                    }
                }
            }
        }

        private void ProcessStream(ref DataTable dt, StreamReader reader)
        {
            string gelezenStream = reader.ReadToEnd();
            string[] lines = gelezenStream.Split(new string[] { "\n" }, StringSplitOptions.None);
            foreach (string line in lines)
            {
                string[] items = line.Split(new string[] { "\"," }, StringSplitOptions.None);
                // At least five fields are needed, so short lines and the empty text after a
                // trailing newline are skipped.
                if (items.Count() > 4)
                {
                    string gbsNr = items[0].Trim(new char[] { '\\', '"' });
                    string relNaam = items[1].Trim(new char[] { '\\', '"' });
                    string gbsNaam = items[2].Trim(new char[] { '\\', '"' });
                    string sJuiste = items[3].Trim(new char[] { '\\', '"' });
                    string bedrag = items[4].Trim(new char[] { '\\', '"' });
                    decimal juisteBedrag = 0;
                    decimal debet = 0;
                    decimal credit = 0;
                    // Parsed with the invariant culture, so a dot is the decimal separator.
                    if (decimal.TryParse(bedrag, System.Globalization.NumberStyles.Any, CultureInfo.InvariantCulture, out juisteBedrag))
                    {
                        // Zero and positive amounts go to debit, negative ones to credit as a
                        // positive number. Example: -250.50 becomes debit 0 and credit 250.50.
                        if (juisteBedrag >= 0)
                        {
                            debet = juisteBedrag;
                        }
                        else
                        {
                            credit = juisteBedrag * -1;
                        }
                    }
                    else
                    {
                        // One unparseable amount throws and aborts the whole read.
                        throw new DBException(new FormatException("Kan bedrag niet converteren"), "Format_bedrag");
                    }
                    // decimal.ToString() uses the current culture, so the stored text may use a
                    // comma.
                    dt.Rows.Add(gbsNaam, sJuiste, debet.ToString(), credit.ToString());
                }
            }
        }

        private void GetAdministraties()
        {
            // Clearing first means a failed login or request leaves the list empty.
            administraties.Clear();
            string queryString = string.Format(@"{0}/login.php?user_name={1}&password={2}&vp3=sb&rt=admin_data", urlKleisteen, Uri.EscapeDataString(formulier.Gebruikersnaam), Uri.EscapeDataString(formulier.Wachtwoord));
            string responseUri = string.Empty;
            if (Login(queryString, ref responseUri))
            {
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(responseUri);
                request.CookieContainer = cookies;
                request.Method = "GET";
                request.KeepAlive = false;

                // Proxy toevoegen
                ProxyData proxyData = ProxyData.Instance;
                if (proxyData.UseProxy)
                {
                    request.Proxy = proxyData.Proxy;
                }

                using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
                {
                    if (response.StatusCode != HttpStatusCode.OK)
                    {
                        throw new DBException(new Exception(response.StatusCode + ": " + response.StatusDescription), "OphalenAdministratiesMislukt");
                    }

                    using (Stream stream = response.GetResponseStream())
                    {
                        Encoding enc = Encoding.UTF8;
                        if (!string.IsNullOrEmpty(response.CharacterSet))
                        {
                            enc = Encoding.GetEncoding(response.CharacterSet);
                        }

                        using (StreamReader reader = new StreamReader(response.GetResponseStream(), enc))
                        {
                            ProcessAdministrationsStream(reader);
                        }
                    }
                }
            }
            else
            {
                string foutmelding = ValbeVel.Taalmodule.GetInstance().Foutmelding(formulier.NaamFormulier, "Login_Kleisteen_Failed");
                MessageBox.Show(foutmelding, string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }

        }

        /// <summary>
        /// Reads the credentials through Formulier, which creates the form if none exists. Every
        /// call starts a new cookie container, so any earlier session is dropped.
        /// </summary>
        private bool Login(string requestUrl, ref string responseUri)
        {
            this.cookies = new CookieContainer();
            string loginPostData = string.Format("_UserName_={0}&_Password_={1}", Uri.EscapeDataString(((FrmKleisteen)Formulier).Gebruikersnaam), Uri.EscapeDataString(((FrmKleisteen)Formulier).Wachtwoord));

            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(requestUrl);
            request.ContentType = "application/x-www-form-urlencoded";
            request.Method = "POST";
            request.AllowWriteStreamBuffering = true;
            request.CookieContainer = this.cookies;
            request.KeepAlive = false;

            // Proxy toevoegen
            ProxyData proxyData = ProxyData.Instance;
            if (proxyData.UseProxy)
            {
                request.Proxy = proxyData.Proxy;
            }

            byte[] requestData = Encoding.UTF8.GetBytes(loginPostData);

            Stream requestStream = request.GetRequestStream();
            requestStream.Write(requestData, 0, requestData.Length);
            requestStream.Close();

            using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
            {
                if (response.StatusCode == HttpStatusCode.OK)
                {
                    // Returns the final URI after any redirects; callers send their GET there.
                    responseUri = response.ResponseUri.AbsoluteUri;
                    return true;
                }
                // Drops any cookies received so a failed login leaves no session behind.
                this.cookies = new CookieContainer();

                return false;
            }
        }
    }
}
