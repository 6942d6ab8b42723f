/*
 * Connects the package link to a remote bookkeeping API that takes XML posted as a form field: it
 * lists the administrations a login can see and reads ledger balances for one of them. Credentials
 * are entered on a settings form that is built on demand. When they change, GetAdministraties
 * refills the administraties map, which pairs each administration record with its display name,
 * and the base class is told that the list changed. Inlezen later maps the selected name back to a
 * record through AdministratieID, posts a GETDATA request whose date range comes from that
 * record's fiscal-year start, and turns each ledger account with a non-zero balance into a
 * DataTable row. Both requests use the same envelope and proxy setting, and both show server ERROR
 * elements in message boxes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Web;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;
using System.Xml.XPath;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using ValbeVel;
using ObriZa.Forms;
using BelvaRix;
using ObriZa.eBoekhouden;

namespace ObriZa
{
    public class EBoekhoudenAccountants : PakketKoppelingBase
    {
        /// <summary>
        /// Written only in Inlezen's catch block, where it is reset to an empty string.
        /// </summary>
        private String SessionID;
        /// <summary>
        /// Maps each administration record to its display name. GetAdministraties clears and
        /// refills it, and the settings handler replaces it with an empty map when credentials are
        /// blank.
        /// </summary>
        private Dictionary<eBoekhoudenAdministratie, String> administraties = new Dictionary<eBoekhoudenAdministratie, string>();

        /// <summary>
        /// The endpoint for both requests. Each response's final URI is compared with it, so a
        /// response that ends at any other address is not parsed.
        /// </summary>
        private String urlApi = "https://secure.e-boekhouden.nl/bh/api.asp";

        /// <summary>
        /// Null until Formulier is first read, and null again once the form is disposed.
        /// </summary>
        private FrmeBoekhoudenAccountants formulier;

        /// <summary>
        /// The administration is looked up by its display name. When two share a name the first
        /// match wins. When none matches the result is null, which Inlezen checks first.
        /// </summary>
        private eBoekhoudenAdministratie AdministratieID { get { return administraties.Where(admin => admin.Value.Equals(Administratie)).Select(admin => admin.Key).FirstOrDefault(); } }

        /// <summary> Interface voor de invoer van formulierspecifieke gegevens. </summary>
        public override Form Formulier
        {
            get
            {
                // The form is built only when none is open. Each new form starts with the stored
                // Username and Password, so credentials survive after the form is closed.
                if (this.formulier == null)
                {
                    this.formulier = new FrmeBoekhoudenAccountants();
                    this.formulier.Disposed += this.formulier_Disposed;
                    this.formulier.OnSettingsChanged += this.formulier_OnSettingsChanged;

                    this.formulier.Gebruikersnaam = this.Username;
                    this.formulier.Wachtwoord = this.Password;
                }

                return this.formulier;
            }
        }

        /// <summary>
        /// Copies the form's credentials into the base properties and then reloads the
        /// administration list. AdministratiesChanged runs in both branches, so listeners also see
        /// the list being emptied.
        /// </summary>
        private void formulier_OnSettingsChanged(object sender, EventArgs e)
        {
            this.Username = this.formulier.Gebruikersnaam;
            this.Password = this.formulier.Wachtwoord;

            // Without both a username and a password the API is not called, and the list becomes
            // empty.
            if (String.IsNullOrEmpty(this.formulier.Gebruikersnaam) || String.IsNullOrEmpty(this.formulier.Wachtwoord))
            {
                this.administraties = new Dictionary<eBoekhoudenAdministratie, string>();
            }
            else
            {
                this.GetAdministraties();
            }

            this.AdministratiesChanged();
        }

        /// <summary>
        /// Clearing the field makes the next Formulier read build a fresh form instead of returning
        /// a disposed one.
        /// </summary>
        private void formulier_Disposed(object sender, EventArgs e)
        {
            this.formulier = null;
        }

        public override Boolean? RequieresLogin => true;

        /// <summary>
        /// Returns only the names, sorted alphabetically. AdministratieID maps the chosen name back
        /// to its record.
        /// </summary>
        public override List<String> Administraties => this.administraties.OrderBy(admin => admin.Value).Select(admin => admin.Value).ToList();

        public override String FinancieelPakket => "e-Boekhouden.nl (Accountants)";

        public override String PakketID => "eBoekhouden";

        /// <summary>
        /// Available when the licence list holds either of the two licence types.
        /// </summary>
        public override Boolean Beschikbaar => SettingsDBKoppeling.Licentie.Any(t => t == SettingsDBKoppeling.LicentieType.DBEBOEK || t == SettingsDBKoppeling.LicentieType.DBALLES);

        /// <summary>
        /// Returns one row per ledger account whose left or right balance is non-zero. Both
        /// balances stay as the server's text, in the Debet and Credit columns. A redirected or
        /// non-OK response, or an error-only reply, gives an empty table.
        /// </summary>
        public override DataTable Inlezen(Int32 periode, Int32 jaar)
        {
            var dt = new DataTable();
            dt.Columns.AddRange(new[]
            {
                new DataColumn("GrootboekNr", typeof(String)),
                new DataColumn("Omschrijving", typeof(String)),
                new DataColumn("Debet", typeof(String)),
                new DataColumn("Credit", typeof(String))
            });

            var webrequest = (HttpWebRequest)WebRequest.Create(this.urlApi);
            webrequest.Method = "POST";
            webrequest.ContentType = "application/x-www-form-urlencoded";

            ProxyData proxy = ProxyData.Instance;
            if (proxy.UseProxy)
            {
                webrequest.Proxy = proxy.Proxy;
            }

            // This check must come before any use of AdministratieID, because the lookup runs
            // again on every access and gives null when no name matches.
            if (AdministratieID == null) { throw new Exception("Selecteer eerst een administratie"); }
            // periode is used as the month. Example: with Startdag 1 and Startmaand 1, periode 3
            // gives day 1 of month 3; adding one month gives day 1 of month 4, and subtracting a
            // day gives the last day of month 3.
            var datumEind = new DateTime(jaar, periode, AdministratieID.Startdag).AddMonths(AdministratieID.Startmaand).AddDays(-1);

            StringWriter sw = new Utf8StringWriter();
            XmlTextWriter writer = new XmlTextWriter(sw);

            writer.WriteStartElement("API");
                writer.WriteElementString("ACTION", "GETDATA");
                writer.WriteElementString("VERSION", "1.0");
                writer.WriteElementString("SOURCE", "LANLERIX");
            writer.WriteStartElement("AUTH");
                // Credentials come from the form; Formulier rebuilds a closed form with the stored
                // credentials.
                writer.WriteElementString("GEBRUIKERSNAAM", ((FrmeBoekhoudenAccountants)this.Formulier).Gebruikersnaam);
                writer.WriteElementString("WACHTWOORD", ((FrmeBoekhoudenAccountants)this.Formulier).Wachtwoord);
            writer.WriteEndElement();
            writer.WriteStartElement("FILTER");
                writer.WriteElementString("GUID", AdministratieID.Id.ToString().ToUpper() );
                // The range starts at the fiscal-year start in jaar. Both dates are sent as
                // day-month-year.
                var datumStart = new DateTime(jaar, AdministratieID.Startmaand, AdministratieID.Startdag);
                writer.WriteElementString("STARTDATUM", datumStart.ToString("dd-MM-yyyy"));
                writer.WriteElementString("EINDDATUM", datumEind.ToString("dd-MM-yyyy"));
            writer.WriteEndElement();
            writer.WriteEndElement();

            String requestdata = sw.ToString();
            // The XML travels URL-encoded in a single form field named XML, and the resulting text
            // is then sent as UTF-8 bytes.
            String data = "XML=" + HttpUtility.UrlEncode(requestdata);

            byte[] byteArray = Encoding.UTF8.GetBytes(data);
            // The request body is written outside the try block, so a connection failure here
            // reaches the caller without the DBException wrapper.
            Stream dataStream = webrequest.GetRequestStream();
            dataStream.Write(byteArray, 0, byteArray.Length);
            dataStream.Close();

            try
            {
                using (var response = (HttpWebResponse)webrequest.GetResponse())
                {
                    // A response is parsed only when it is OK and was not redirected. Otherwise
                    // the empty table is returned without any message.
                    if (response.StatusCode == HttpStatusCode.OK && String.Equals(response.ResponseUri.AbsoluteUri, this.urlApi, StringComparison.InvariantCultureIgnoreCase))
                    {
                        var xmldoc = new XPathDocument(response.GetResponseStream());
                        var nav = xmldoc.CreateNavigator();
                        var nsmgr = new XmlNamespaceManager(nav.NameTable);
                        // Each GB element is one ledger account. Elements without CODE are
                        // skipped. A missing OMSCHRIJVING falls back to the code, and a missing
                        // balance counts as 0.00.
                        var nodeiter = nav.Select("//GB", nsmgr);
                        if (nodeiter != null && nodeiter.Count > 0)
                        {
                            while (nodeiter.MoveNext())
                            {
                                nav = nodeiter.Current;
                                var codenav = nav.SelectSingleNode("CODE");
                                if (codenav != null)
                                {
                                    var code = codenav.Value;
                                    var omschrijvingnav = nav.SelectSingleNode("OMSCHRIJVING");
                                    var omschrijving = omschrijvingnav != null ? omschrijvingnav.Value : code;
                                    var tegoednav = nav.SelectSingleNode("SALDOL");
                                    var tegoed = tegoednav != null ? tegoednav.Value : "0.00";
                                    var verschuldignav = nav.SelectSingleNode("SALDOR");
                                    var verschuldigd = verschuldignav != null ? verschuldignav.Value : "0.00";
                                    // Accounts whose two balances both parse to zero are left out.
                                    if (TypeHelper.TekstNaarBedrag(verschuldigd) != 0m || TypeHelper.TekstNaarBedrag(tegoed) != 0m)
                                    {
                                        dt.Rows.Add(code, omschrijving, tegoed, verschuldigd);
                                    }
                                }
                            }
                        }
                        else
                        {
                            // When there are no GB elements, every ERROR element is shown in its
                            // own message box. If there is no DESCRIPTION, a generic text is shown
                            // instead.
                            nodeiter = nav.Select("//ERROR");
                            if (nodeiter != null && nodeiter.Count > 0)
                            {
                                while (nodeiter.MoveNext())
                                {
                                    nav = nodeiter.Current;
                                    var descrnav = nav.SelectSingleNode("DESCRIPTION");
                                    String descr = descrnav != null ? descrnav.Value : "Onbekende fout van eBoekhouden.nl";
                                    MessageBox.Show(descr, "eBoekhouden.nl", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure while reading or parsing the response resets SessionID and is
                // rethrown as a DBException with the Unknown_Error key.
                this.SessionID = String.Empty;
                throw new DBException(ex, "Unknown_Error");
            }

            return dt;
        }

        /// <summary>
        /// Returns a message key when the form has no username, and null when validation passes.
        /// </summary>
        public override String Validate()
        {
            String result = null;

            if (String.IsNullOrEmpty(this.formulier.Gebruikersnaam))
            {
                result = "AccountRequiered";
            }

            return result;
        }

        /// <summary>
        /// Fills administraties from a LIST_ADMINISTRATIES request. Every failure, including the
        /// DBExceptions thrown inside this method, is caught below: it is logged and shown as a
        /// localized message. Entries added before a failure remain in the map.
        /// </summary>
        private void GetAdministraties()
        {
            this.administraties.Clear();
            String url = this.urlApi;
            var webrequest = (HttpWebRequest)WebRequest.Create(url);
            webrequest.Method = "POST";
            webrequest.ContentType = "application/x-www-form-urlencoded";

            ProxyData proxy = ProxyData.Instance;
            if (proxy.UseProxy)
            {
                webrequest.Proxy = proxy.Proxy;
            }

            StringWriter sw = new Utf8StringWriter();
            XmlTextWriter writer = new XmlTextWriter(sw);

            writer.WriteStartElement("API");
                writer.WriteElementString("ACTION", "LIST_ADMINISTRATIES");
                writer.WriteElementString("VERSION", "1.0");
                writer.WriteElementString("SOURCE", "LANLERIX");
            writer.WriteStartElement("AUTH");
                writer.WriteElementString("GEBRUIKERSNAAM", this.formulier.Gebruikersnaam);
                writer.WriteElementString("WACHTWOORD", this.formulier.Wachtwoord);
            writer.WriteEndElement();
            writer.WriteEndElement();

            String requestdata = sw.ToString();
            String data = "XML=" + HttpUtility.UrlEncode(requestdata);

            byte[] byteArray = Encoding.UTF8.GetBytes(data);
            try
            {
                Stream dataStream = webrequest.GetRequestStream();
                dataStream.Write(byteArray, 0, byteArray.Length);
                dataStream.Close();

                using (var response = (HttpWebResponse)webrequest.GetResponse())
                {
                    // The DBException thrown here is caught by this method's own catch block, so
                    // callers never receive it.
                    if (response.StatusCode != HttpStatusCode.OK || !String.Equals(response.ResponseUri.AbsoluteUri, url, StringComparison.InvariantCultureIgnoreCase))
                    {
                        throw new DBException(new Exception($"{response.StatusCode}: {response.StatusDescription}"), "OphalenAdministratiesMislukt");
                    }
                    else
                    {
                        var xmldoc = new XPathDocument(response.GetResponseStream());
                        var nav = xmldoc.CreateNavigator();
                        var nsmgr = new XmlNamespaceManager(nav.NameTable);

                        // Each ADMINISTRATIE element without a GUID is skipped. The GUID text is
                        // parsed by the Guid constructor, so a malformed value ends the loop
                        // through the catch block.
                        var nodeiter = nav.Select("//ADMINISTRATIE");
                        if (nodeiter != null && nodeiter.Count > 0)
                        {
                            while (nodeiter.MoveNext())
                            {
                                nav = nodeiter.Current;
                                var guidnav = nav.SelectSingleNode("GUID");
                                if (guidnav != null)
                                {
                                    var newadmin = new eBoekhoudenAdministratie();
                                    newadmin.Id = new Guid(guidnav.Value);

                                    //Bepaal de naam van de administratie, bedrijfsnaam of anders de GUID
                                    var bedrijfnav = nav.SelectSingleNode("BEDRIJF");
                                    // Without a company name, the upper-case GUID becomes the
                                    // display name.
                                    newadmin.Administratienaam = bedrijfnav != null ? bedrijfnav.Value : newadmin.Id.ToString().ToUpper();

                                    var startdagnav = nav.SelectSingleNode("STARTBOEKJAAR");
                                    // A missing STARTBOEKJAAR element defaults to day 1 of month
                                    // 1, and so does an empty one in the branch below.
                                    var startdag = startdagnav != null ? startdagnav.Value : "01-01";

                                    if (String.IsNullOrEmpty(startdag))
                                    {
                                        newadmin.Startdag = 1;
                                        newadmin.Startmaand = 1;
                                    }
                                    else
                                    {
                                        try
                                        {
                                            // Day comes before month. For example, "15-07" gives
                                            // Startdag 15 and Startmaand 7. A value without a dash
                                            // fails on dateparts[1] and is rethrown as
                                            // Ongeldige_Startdatum.
                                            var dateparts = startdag.Split(new[] { "-" }, StringSplitOptions.RemoveEmptyEntries);
                                            newadmin.Startdag = Int32.Parse(dateparts[0]);
                                            newadmin.Startmaand = Int32.Parse(dateparts[1]);                                            
                                        }
                                        catch (Exception exc)
                                        {
                                            throw new DBException(exc, "Ongeldige_Startdatum");
                                        }
                                    }

                                    // The value stored here is the display name that
                                    // Administraties lists and AdministratieID matches against.
                                    this.administraties.Add(newadmin, newadmin.Administratienaam);
                                }
                            }
                        }
                        else
                        {
                            nodeiter = nav.Select("//ERROR");
                            if (nodeiter != null && nodeiter.Count > 0)
                            {
                                while (nodeiter.MoveNext())
                                {
                                    nav = nodeiter.Current;
                                    var descrnav = nav.SelectSingleNode("DESCRIPTION");
                                    String descr = descrnav != null ? descrnav.Value : "Onbekende fout van eBoekhouden.nl";
                                    MessageBox.Show(descr, "eBoekhouden.nl", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Write(ex);
                // The message text is looked up by the form's name, which assumes the form still
                // exists.
                String melding = Taalmodule.GetInstance().Foutmelding(this.formulier.NaamFormulier, "ErrorOphalenAdministraties");
                MessageBox.Show(melding, String.Empty, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            // When nothing has been selected yet, the first entry the dictionary enumerates
            // becomes the current administration. An existing selection is kept, even if that name
            // is no longer in the list.
            if (this.administraties.Count > 0 && String.IsNullOrEmpty(this.Administratie))
            {
                this.Administratie = this.administraties.First().Value;
            }
        }
    }
}
