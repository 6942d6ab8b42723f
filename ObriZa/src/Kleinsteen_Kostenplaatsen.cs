/*
 * Fetches cost-centre balances from a web service over HTTP using a cookie-based login. Changing
 * the credentials on the lazily created settings form triggers a login and a download of the
 * administrations. These are stored as id-to-display-name pairs and offered by name. Inlezen logs
 * in again, requests the financial data for the chosen administration from month 1 up to the given
 * period, and parses the response into debit and credit rows. Each request first posts the
 * credentials through Login, which resets the shared cookie container and returns the address the
 * server ended on; the following GET reuses those cookies.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Windows.Forms;
using ValbeVel;
using BelvaRix;
using ObriZa.Forms;


namespace ObriZa
{
    public class Kleinsteen_Kostenplaatsen : PakketKoppelingBaseKostenplaatsen
    {
        private string partnerkey = "{YOUR-PARTNER-KEY}";
        private string urlKleisteen = "https://app.claystone.com/vendors/lanlerix";
        private FrmKleisteen formulier;
        /// <summary>
        /// Replaced by every Login call and handed to the following GET, so the session cookies set
        /// by the login travel with the data request.
        /// </summary>
        private CookieContainer cookies = new CookieContainer();
        /// <summary>
        /// Maps administration id to its display name "name - id". Cleared and refilled by
        /// GetAdministraties, and emptied when the credentials are incomplete.
        /// </summary>
        private Dictionary<long, string> administraties = new Dictionary<long, string>();

        private long AdministratieID
        {
            get
            {
                // Reverse lookup of the selected display name; FirstOrDefault yields 0 when no
                // entry matches.
                return administraties.Where(admin => admin.Value.Equals(Administratie)).Select(admin => admin.Key).FirstOrDefault();

            }
        }

        #region Properties
        public override bool Beschikbaar
        {
            get
            {
                return SettingsDBKoppeling.Licentie.Any(t => t == SettingsDBKoppeling.LicentieType.DBKLEIST || t == SettingsDBKoppeling.LicentieType.DBALLES);
            }
        }

        public override Form Formulier
        {
            get
            {
                if (formulier == null)
                {
                    formulier = new FrmKleisteen();
                    formulier.Disposed += formulier_Disposed;
                    formulier.OnSettingsChanged += formulier_OnSettingsChanged;
                    // The form starts with the credentials stored in the base class;
                    // formulier_OnSettingsChanged copies edits back.
                    formulier.Gebruikersnaam = Username;
                    formulier.Wachtwoord = Password;
                }
                return formulier;
            }
        }

        private void formulier_OnSettingsChanged(object sender, EventArgs e)
        {
            Username = formulier.Gebruikersnaam;
            Password = formulier.Wachtwoord;
            // With either credential empty, the list is cleared without contacting the server.
            // Otherwise a login and administration download run synchronously inside this event.
            if (string.IsNullOrEmpty(formulier.Gebruikersnaam) || string.IsNullOrEmpty(formulier.Wachtwoord))
            {
                administraties = new Dictionary<long, string>();
            }
            else
                GetAdministraties();
            AdministratiesChanged();
        }

        private void formulier_Disposed(object sender, EventArgs e)
        {
            formulier = null;
        }

        public override bool? RequieresLogin
        {
            get
            {
                return true;
            }

        }

        public override List<string> Administraties
        {
            get
            {
                // Display names in dictionary order. GetRelIDFromAdministratieNaam later recovers
                // the id from the selected name.
                return administraties.Select(admin => admin.Value).ToList();
            }
        }

        public override string FinancieelPakket
        {
            get
            {
                return "Kleisteen";
            }
        }

        public override string PakketID
        {
            get
            {
                return "kleisteen_db";
            }
        }

        #endregion Properties

        public override DataTable Inlezen(int periode, int jaar)
        {
            DataTable dt = new DataTable();
            dt.Columns.AddRange(new[]{
                                         new DataColumn("GrootboekNr", typeof (string)),
                                         new DataColumn("Omschrijving", typeof (string)),
                                         new DataColumn("Kostenplaatscode", typeof (string)),
                                         new DataColumn("Kostenplaatsomschrijving", typeof (string)),
                                         new DataColumn("Debet", typeof (string)),
                                         new DataColumn("Credit", typeof (string)),
                                     });


            // Administratie is the chosen display name, so its trailing id is extracted for the
            // vp2 parameter.
            string adminID = GetRelIDFromAdministratieNaam(Administratie);
            // The same year fills both year_from and year_until, and month_until is the requested
            // period, so the request covers month 1 to periode of one year. Credentials are
            // escaped for the query string.
            string requestUri = string.Format("{0}/login.php?user_name={1}&password={2}&vp2={3}&vp3=sb&rt=fin_data&month_from=1&month_until={4}&year_from={5}&year_until={5}&group=month&spec=1",
                urlKleisteen, Uri.EscapeDataString(((FrmKleisteen)Formulier).Gebruikersnaam), Uri.EscapeDataString(((FrmKleisteen)Formulier).Wachtwoord), Uri.EscapeDataString(adminID), periode, jaar);

            string responseUri = string.Empty;

            // Login posts the credentials and, on a 200 response, returns the final address, which
            // is then fetched with the same cookies.
            if (Login(requestUri, ref responseUri))
            {
                #region Inlezen gegevens

                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(responseUri);
                request.CookieContainer = cookies;
                request.Method = "GET";
                request.KeepAlive = false;

                ProxyData proxyData = ProxyData.Instance;
                if (proxyData.UseProxy)
                {
                    request.Proxy = proxyData.Proxy;
                }

                using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
                {
                    // GetResponse throws a WebException for error status codes, so this check only
                    // sees the remaining non-200 statuses and turns them into a DBException.
                    if (response.StatusCode != HttpStatusCode.OK)
                    {
                        throw new DBException(new Exception(response.StatusCode + ": " + response.StatusDescription), "OphalenAdministratiesMislukt");
                    }
                    using (Stream responseStream = response.GetResponseStream())
                    {

                        // The body is decoded with the charset the server declares, falling back
                        // to UTF-8. Encoding.GetEncoding throws for an unknown charset name.
                        Encoding encoding = Encoding.UTF8;
                        if (!string.IsNullOrEmpty(response.CharacterSet))
                        {
                            encoding = Encoding.GetEncoding(response.CharacterSet);
                        }
                        using (StreamReader reader = new StreamReader(response.GetResponseStream(), encoding))
                        {
                            ProcessStream(ref dt, reader);
                        }
                    }
                }
                #endregion Inlezen gegevens
            }
            else
            {
                // On a failed login the user sees a localized error and the empty table is still
                // returned, so callers get no rows rather than an exception.
                string foutmelding = Taalmodule.GetInstance().Foutmelding(((FrmKleisteen)Formulier).NaamFormulier, "Login_Kleisteen_Failed");

                MessageBox.Show(foutmelding, string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            return dt;
        }

        #region ValidatieProperties
        public override string Validate()
        {


            string validatieFout = null;
            // Accessing Formulier creates the form if needed. A null result means valid; otherwise
            // the returned key names the missing account data.
            if (string.IsNullOrEmpty(((FrmKleisteen)Formulier).Gebruikersnaam) || string.IsNullOrEmpty(((FrmKleisteen)Formulier).Wachtwoord))
            {
                validatieFout = "AccountRequiered";
            }

            return validatieFout;
        }
        #endregion ValidatieProperties

        private string GetRelIDFromAdministratieNaam(string adminNaam)
        {
            // Display names are built as "name - id", so the text after the last dash is the id:
            // "Admin A - 1234" gives "1234". A name containing its own dashes still works because
            // only the last piece is taken.
            string[] adminElementen = adminNaam.Split(new[] { '-' });
            string relIdString = adminElementen.Count() == 0 ? string.Empty : adminElementen[adminElementen.Count() - 1].Trim();

            return relIdString;
        }

        private void ProcessAdministrationsStream(StreamReader reader)
        {
            string nr = reader.ReadToEnd();
            // The split is on the two-character text backslash plus n, as written escaped in the
            // response body, not on real line breaks. Real newlines left at the start of a field
            // are trimmed below.
            string[] regels = nr.Split(new string[] { "\\n" }, StringSplitOptions.None);
            foreach (string regel in regels)
            {
                // Fields are separated by a closing quote and a comma. A line "1234","Admin A"
                // splits into "1234 and "Admin A", and trimming backslashes and quotes leaves 1234
                // and Admin A.
                string[] items = regel.Split(new[] { "\",", }, StringSplitOptions.None);
                if (items.Count() < 2)
                    continue;

                long adminId = 0;
                string adId = items[0].Trim(new[] { '\\', '"', '\n' });
                string naam = items[1].Trim(new[] { '\\', '"' });

                if (string.IsNullOrEmpty(adId) || string.IsNullOrEmpty(naam))
                    continue;

                string adminIdStr = adId;
                string adminNaam = naam;

                // A numeric id is stored as "Admin A - 1234", and Dictionary.Add throws an
                // ArgumentException if the same id appears twice. A non-numeric id aborts the
                // whole load with a DBException.
                if (long.TryParse(adminIdStr, out adminId))
                {
                    adminNaam = string.Format("{0} - {1}", adminNaam, adminId);
                    administraties.Add(adminId, adminNaam);

                }
                else
                {
                    throw new DBException(new FormatException("Kan bedrag niet converteren"), "relId");
                }

            }
        }

        private void ProcessStream(ref DataTable dt, StreamReader reader)
        {
            string nr = reader.ReadToEnd();
            // Unlike the administration list, data lines are split on real newline characters.
            string[] regels = nr.Split(new string[] { "\n" }, StringSplitOptions.None);
            foreach (string regel in regels)
            {
                string[] items = regel.Split(new[] { "\",", }, StringSplitOptions.None);
                // Lines with fewer than nine fields are skipped; only fields 0 to 8 are read.
                if (items.Count() <= 8)
                    continue;

                string kostenplaatsCode = items[0].Trim(new[] { '\\', '"' });
                string kostenplaatsNaam = items[1].Trim(new[] { '\\', '"' });
                string grootboekNr = items[2].Trim(new[] { '\\', '"' });
                string grootboekNaam = items[3].Trim(new[] { '\\', '"' });
                string kostenplaatsbetrokkene = items[4].Trim(new[] { '\\', '"' });
                string grootboekBetrokkene = items[5].Trim(new[] { '\\', '"' });
                string kostenplaatsGrootboekBetrokkene = items[6].Trim(new[] { '\\', '"' });
                string periode = items[7].Trim(new[] { '\\', '"' });
                string bedragTekst = items[8].Trim(new[] { '\\', '"' });

                decimal bedrag = 0;
                decimal debet = 0;
                decimal credit = 0;

                // Parsing uses the invariant culture with NumberStyles.Any, so "-12.50" is read
                // with a dot separator and gives debit 0 and credit 12.50. Zero goes to debit. An
                // unparseable amount stops processing with a DBException.
                if (decimal.TryParse(bedragTekst, NumberStyles.Any, CultureInfo.InvariantCulture, out bedrag))
                {
                    if (bedrag >= 0)
                        debet = bedrag;
                    else
                        credit = bedrag * -1;
                }
                else
                {
                    throw new DBException(new FormatException("Kan bedrag niet converteren"), "Format_bedrag");
                }

                // Codes a and b carry the ledger number and name. Codes c and d carry the fields
                // read from positions 4 and 5. All four are passed to the client's format
                // settings.
                List<Opmaakgegeven> waarden = new List<Opmaakgegeven>();
                waarden.Add(new Opmaakgegeven() { Code = "a", Waarde = grootboekNr });
                waarden.Add(new Opmaakgegeven() { Code = "b", Waarde = grootboekNaam });
                waarden.Add(new Opmaakgegeven() { Code = "c", Waarde = kostenplaatsbetrokkene });
                waarden.Add(new Opmaakgegeven() { Code = "d", Waarde = grootboekBetrokkene });

                string grootboeknr = DataUtilities.BepaalWaardeViaOpmaakExtra(KlantRelatie.OpmaakRekeningnummer, waarden);
                string grootboekomschrijving = DataUtilities.BepaalWaardeViaOpmaakExtra(KlantRelatie.OpmaakRekeningomschrijving, waarden);
                string kostenplaatscode = DataUtilities.BepaalWaardeViaOpmaakExtra(KlantRelatie.OpmaakKostenplaatscode, waarden);
                string kostenplaatsomschrijving = DataUtilities.BepaalWaardeViaOpmaakExtra(KlantRelatie.OpmaakKostenplaatsomschrijving, waarden);

                // Every parsed line adds a row, including zero amounts. Nothing is summed here, so
                // repeated keys give repeated rows.
                dt.Rows.Add(grootboeknr, grootboekomschrijving, kostenplaatscode, kostenplaatsomschrijving, debet.ToString(), credit.ToString());

            }
        }

        private void GetAdministraties()
        {
            // The list is emptied first, so a failed login leaves no administrations.
            administraties.Clear();

            // The rt parameter here requests the administration list instead of financial data.
            string requestUri = string.Format("{0}/login.php?user_name={1}&password={2}&vp3=sb&rt=admin_data", urlKleisteen, Uri.EscapeDataString(formulier.Gebruikersnaam),
                Uri.EscapeDataString(formulier.Wachtwoord));
            string responseUri = string.Empty;

            if (Login(requestUri, ref responseUri))
            {
                #region Ophalen vendorpartners

                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(responseUri);
                request.CookieContainer = cookies;
                request.Method = "GET";
                request.KeepAlive = false;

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
                    using (Stream responseStream = response.GetResponseStream())
                    {
                        Encoding encoding = Encoding.UTF8;
                        if (!string.IsNullOrEmpty(response.CharacterSet))
                        {
                            encoding = Encoding.GetEncoding(response.CharacterSet);
                        }
                        using (StreamReader reader = new StreamReader(response.GetResponseStream(), encoding))
                        {
                            ProcessAdministrationsStream(reader);
                        }
                    }
                }
                #endregion Ophalen vendorpartners
            }
            else
            {
                // Uses formulier directly; this method runs from the form's settings event, so the
                // form exists at this point.
                string foutmelding = Taalmodule.GetInstance().Foutmelding(formulier.NaamFormulier, "Login_Kleisteen_Failed");

                MessageBox.Show(foutmelding, string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private bool Login(string requestUrl, ref string responseUri)
        {
            // A fresh container per login drops any previous session before the new one starts.
            cookies = new CookieContainer();
            // The credentials go both into the URL built by the caller and into this form-encoded
            // POST body.
            String reqString = String.Format("_UserName_={0}&_Password_={1}",
                Uri.EscapeDataString(((FrmKleisteen)Formulier).Gebruikersnaam), Uri.EscapeDataString(((FrmKleisteen)Formulier).Wachtwoord));

            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(requestUrl);
            request.ContentType = "application/x-www-form-urlencoded";
            request.Method = "POST";
            request.AllowWriteStreamBuffering = true;
            request.CookieContainer = cookies;
            request.KeepAlive = false;

            ProxyData proxyData = ProxyData.Instance;
            if (proxyData.UseProxy)
            {
                request.Proxy = proxyData.Proxy;
            }

            byte[] requestBytes = Encoding.UTF8.GetBytes(reqString);
            // The request stream is written and closed before GetResponse, which sends the body.
            Stream requestStream = request.GetRequestStream();
            requestStream.Write(requestBytes, 0, requestBytes.Length);
            requestStream.Close();

            using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
            {
                if (response.StatusCode == HttpStatusCode.OK)
                {
                    // ResponseUri is the address after any automatic redirects, so the caller's
                    // GET goes to wherever the login ended.
                    responseUri = response.ResponseUri.AbsoluteUri;
                    return true;
                }
                else
                {
                    // A non-200 result clears the cookies so no partial session is reused.
                    cookies = new CookieContainer();
                    return false;
                }
            }
        }
    }
}
