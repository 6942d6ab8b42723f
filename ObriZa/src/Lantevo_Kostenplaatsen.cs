/*
 * Reads ledger totals per cost centre from a remote accounting web service into a DataTable. When
 * settings are saved on a lazily created form, the class logs on through the session service. It
 * then handles any password-change or SMS steps the server asks for and loads the list of offices
 * as the selectable administrations. The logon leaves three pieces of shared state that later
 * calls use: the session proxy, the session ID and the cluster address. Inlezen needs them to
 * select the company, send an XML column query for a period range and turn each returned row into
 * ledger, description, cost-centre, debit and credit values. Login must therefore succeed before
 * GetAdministraties or Inlezen can reach the right server.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Windows.Forms;
using BelvaRix;
using ValbeVel;
using System.Xml;
using System.Xml.XPath;
using ObriZa.Forms;
using ObriZa.LantevoServices;

namespace ObriZa
{
    public class Lantevo_Kostenplaatsen : PakketKoppelingBaseKostenplaatsen
    {
        /// <summary>
        /// The {0} placeholder is filled first with startUrl for the initial logon and then with
        /// the cluster returned by Logon, so later session calls go to that cluster.
        /// </summary>
        private string sessionServiceUrl = "{0}/webservices/session.asmx";
        /// <summary>
        /// Formatted with the cluster from the last logon; each ProcessXml proxy built in this
        /// class uses it together with sessionId.
        /// </summary>
        private string processXmlServiceUrl = "{0}/webservices/processxml.asmx";
        private string startUrl = "https://login.lantevo.com";
        /// <summary>
        /// Set through the out parameter of session.Logon; it stays null until a logon call
        /// returns.
        /// </summary>
        private string cluster;
        /// <summary>
        /// Copied from the session header only after every logon action is done; sent in the header
        /// of each processxml request.
        /// </summary>
        private string sessionId;
        private Session session;
        /// <summary>
        /// Maps office ID to the display text "name (ID)". Users see the values, while requests
        /// need the key, which AdministratieID looks up again.
        /// </summary>
        private Dictionary<string, string> administraties = new Dictionary<string, string>();
        private FrmLantevo formulier;
        private string efm;
        /// <summary>
        /// Copied to and from the form and passed as the third Logon argument.
        /// </summary>
        public string Organisation
        {
            get { return efm; }
            set { efm = value; }
        }

        private string AdministratieID
        {
            get
            {
                // Reverse lookup from the selected display text to the office ID. For example,
                // "Main (001)" gives "001". It returns null when no value matches, such as before
                // any offices are loaded.
                return (from admin in administraties
                        where admin.Value.Equals(Administratie)
                        select admin.Key).FirstOrDefault();
            }
        }

        public override Form Formulier
        {
            get
            {
                // Created on first access and again after disposal, because the Disposed handler
                // clears the field.
                if (formulier == null)
                {
                    formulier = new FrmLantevo();
                    formulier.Disposed += new EventHandler(formulier_Disposed);
                    formulier.OnSettingsChanged += new EventHandler(formulier_OnSettingsChanged);
                    // Prefilled with the stored credentials so the user edits the current settings
                    // rather than blank fields.
                    formulier.Gebruikersnaam = Username;
                    formulier.Wachtwoord = Password;
                    formulier.Organisation = Organisation;
                }
                return formulier;
            }
        }

        /// <summary>
        /// Copies the form values back into the stored settings, then rebuilds the administration
        /// list. If any credential is blank, the list is emptied. Otherwise it logs on and, only on
        /// success, fetches the offices. If Login fails, the previous list stays as it was.
        /// </summary>
        private void formulier_OnSettingsChanged(object sender, EventArgs e)
        {
            Username = formulier.Gebruikersnaam;
            Password = formulier.Wachtwoord;
            Organisation = formulier.Organisation;

            if (string.IsNullOrEmpty(formulier.Gebruikersnaam) || string.IsNullOrEmpty(formulier.Wachtwoord)
                || string.IsNullOrEmpty(formulier.Organisation))
            {
                administraties = new Dictionary<string, string>();
            }
            else
            {
                if (Login())
                {
                    GetAdministraties();
                }
            }

            // Raised on every path, including a failed logon, so listeners always re-read
            // Administraties.
            AdministratiesChanged(); 
        }

        private void formulier_Disposed(object sender, EventArgs e)
        {
            // Drops the reference so the next Formulier access builds a new form instead of
            // returning a disposed one.
            formulier = null;
        }

        public override bool? RequieresLogin { get { return true; } }
        public override List<string> Administraties
        {
            get
            {
                // Returns a new list of display texts in dictionary order; callers get back the
                // selected text, which AdministratieID maps to the ID.
                return administraties.Select(admin => admin.Value).ToList();
            }
        }

        public override string FinancieelPakket
        {
            get { return "Lantevo"; }
        }

        public override string PakketID
        {
            get { return "Lantevo"; }
        }

        public override bool Beschikbaar
        {
            get
            {
                // Available only when the license list contains at least one of these two license
                // types.
                return SettingsDBKoppeling.Licentie.Any(t => t == SettingsDBKoppeling.LicentieType.DBTWINFLD || t == SettingsDBKoppeling.LicentieType.DBALLES);
            }
        }

        /// <summary>
        /// Returns a table whose six columns are all strings, including the amounts. Every failure
        /// path shows a message and returns this table with no rows, so callers never get null. It
        /// depends on session, sessionId and cluster from a prior Login.
        /// </summary>
        public override DataTable Inlezen(int periode, int jaar)
        {
            DataTable tabel = new DataTable();
            tabel.Columns.AddRange(new DataColumn[] { 
                new DataColumn("GrootboekNr", typeof(string)),
                new DataColumn("Omschrijving", typeof(string)),
                new DataColumn("Kostenplaatscode", typeof(string)),
                new DataColumn("Kostenplaatsomschrijving", typeof(string)),
                new DataColumn("Debet", typeof(string)),
                new DataColumn("Credit", typeof(string))
            });

            //Select company
            SelectCompanyResult result = session.SelectCompany(AdministratieID);
            // The message is looked up by the enum name of the result, so each failure reason can
            // have its own text.
            if (result != SelectCompanyResult.Ok)
            {
                string selectMelding = Taalmodule.GetInstance().Melding(formulier.NaamFormulier, result.ToString());
                Microsoft.Practices.EnterpriseLibrary.Logging.Logger.Write(selectMelding);
                MessageBox.Show(selectMelding, string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return tabel;
            }

            //Create the proxy
            ProcessXml processXml = new ProcessXml();
            //Assign the header to the proxy object
            processXml.HeaderValue = new LantevoServices.Header()
            {
                SessionID = sessionId
            };
            //Assign the URL to the proxy object
            processXml.Url = string.Format(processXmlServiceUrl, cluster);
            //Als er en proxy wordt gebruikt
            if (ProxyData.Instance.UseProxy)
                processXml.Proxy = ProxyData.Instance.Proxy;

            //Create the XML
            XmlDocument xmlDocument = new XmlDocument();
            // The root element names the stored column set to run; each child column element below
            // adds a field, a filter or both.
            XmlElement XMLcolumns = xmlDocument.CreateElement("columns");
            XMLcolumns.SetAttribute("code", "040_1");
            xmlDocument.AppendChild(XMLcolumns);

            XmlElement XMLcolumn = xmlDocument.CreateElement("column");
            XMLcolumns.AppendChild(XMLcolumn);
            // First column: filter on the transaction year/period, from period 0 of the given year
            // up to the "to" value set below.
            XmlElement fieldPeriode = xmlDocument.CreateElement("field");
            fieldPeriode.InnerText = "fin.trs.head.yearperiod";
            XMLcolumn.AppendChild(fieldPeriode);
            XmlElement periodeTussen = xmlDocument.CreateElement("operator");
            periodeTussen.InnerText = "between";
            XMLcolumn.AppendChild(periodeTussen);
            XmlElement periodeVan = xmlDocument.CreateElement("from");
            // A year of Y gives "Y/0" as the lower bound.
            periodeVan.InnerText = jaar.ToString() + "/0";
            XMLcolumn.AppendChild(periodeVan);
            XmlElement periodeTot = xmlDocument.CreateElement("to");
            // When periode equals the client's configured number of periods, the upper bound is
            // the fixed suffix "/55". Otherwise it is the period itself, so periode 3 gives "Y/3".
            if (KlantRelatie.AantalPeriodes.Key == periode)
                periodeTot.InnerText = jaar.ToString() + "/55";
            else
                periodeTot.InnerText = jaar.ToString() + "/" + periode.ToString();
            XMLcolumn.AppendChild(periodeTot);

            // Hidden column that filters on regime equal to the value chosen on the form; it adds
            // no output field that is read back.
            XMLcolumn = xmlDocument.CreateElement("column");
            XMLcolumns.AppendChild(XMLcolumn);
            XmlElement XMLfield = xmlDocument.CreateElement("field");
            XMLfield.InnerText = "fin.trs.head.balanceregimeprompt";
            XMLcolumn.AppendChild(XMLfield);
            XmlElement XMLlabel = xmlDocument.CreateElement("label");
            XMLlabel.InnerText = "Regime";
            XMLcolumn.AppendChild(XMLlabel);
            XmlElement XMLVisible = xmlDocument.CreateElement("visible");
            XMLVisible.InnerText = "false";
            XMLcolumn.AppendChild(XMLVisible);

            XmlElement XMLOperator = xmlDocument.CreateElement("operator");
            XMLOperator.InnerText = "equal";
            XMLcolumn.AppendChild(XMLOperator);
            XmlElement XMLFrom = xmlDocument.CreateElement("from");
            XMLFrom.InnerText = formulier.Regime;
            XMLcolumn.AppendChild(XMLFrom);
            
            // The field names requested here must match the td field attributes read back in the
            // row loop, or those values come back empty.
            XMLcolumn = xmlDocument.CreateElement("column");
            XMLcolumns.AppendChild(XMLcolumn);
            XMLfield = xmlDocument.CreateElement("field");
            XMLfield.InnerText = "fin.trs.line.dim1";
            XMLcolumn.AppendChild(XMLfield);
            XMLVisible = xmlDocument.CreateElement("visible");
            XMLVisible.InnerText = "true";
            XMLcolumn.AppendChild(XMLVisible);

            XMLcolumn = xmlDocument.CreateElement("column");
            XMLcolumns.AppendChild(XMLcolumn);
            XMLfield = xmlDocument.CreateElement("field");
            XMLfield.InnerText = "fin.trs.line.dim1name";
            XMLcolumn.AppendChild(XMLfield);
            XMLVisible = xmlDocument.CreateElement("visible");
            XMLVisible.InnerText = "true";
            XMLcolumn.AppendChild(XMLVisible);
            
            // Dimension 2 is requested with its type, because the type decides below whether the
            // value counts as a cost centre.
            XMLcolumn = xmlDocument.CreateElement("column");
            XMLcolumns.AppendChild(XMLcolumn);
            XMLfield = xmlDocument.CreateElement("field");
            XMLfield.InnerText = "fin.trs.line.dim2";
            XMLcolumn.AppendChild(XMLfield);
            XMLVisible = xmlDocument.CreateElement("visible");
            XMLVisible.InnerText = "true";
            XMLcolumn.AppendChild(XMLVisible);

            XMLcolumn = xmlDocument.CreateElement("column");
            XMLcolumns.AppendChild(XMLcolumn);
            XMLfield = xmlDocument.CreateElement("field");
            XMLfield.InnerText = "fin.trs.line.dim2name";
            XMLcolumn.AppendChild(XMLfield);
            XMLVisible = xmlDocument.CreateElement("visible");
            XMLVisible.InnerText = "true";
            XMLcolumn.AppendChild(XMLVisible);

            XMLcolumn = xmlDocument.CreateElement("column");
            XMLcolumns.AppendChild(XMLcolumn);
            XMLfield = xmlDocument.CreateElement("field");
            XMLfield.InnerText = "fin.trs.line.dim2type";
            XMLcolumn.AppendChild(XMLfield);
            XMLVisible = xmlDocument.CreateElement("visible");
            XMLVisible.InnerText = "true";
            XMLcolumn.AppendChild(XMLVisible);

            // Dimension 3 is requested with its type for the same reason; it is only used when the
            // type marks a project.
            XMLcolumn = xmlDocument.CreateElement("column");
            XMLcolumns.AppendChild(XMLcolumn);
            XMLfield = xmlDocument.CreateElement("field");
            XMLfield.InnerText = "fin.trs.line.dim3";
            XMLcolumn.AppendChild(XMLfield);
            XMLVisible = xmlDocument.CreateElement("visible");
            XMLVisible.InnerText = "true";
            XMLcolumn.AppendChild(XMLVisible);

            XMLcolumn = xmlDocument.CreateElement("column");
            XMLcolumns.AppendChild(XMLcolumn);
            XMLfield = xmlDocument.CreateElement("field");
            XMLfield.InnerText = "fin.trs.line.dim3name";
            XMLcolumn.AppendChild(XMLfield);
            XMLVisible = xmlDocument.CreateElement("visible");
            XMLVisible.InnerText = "true";
            XMLcolumn.AppendChild(XMLVisible);

            XMLcolumn = xmlDocument.CreateElement("column");
            XMLcolumns.AppendChild(XMLcolumn);
            XMLfield = xmlDocument.CreateElement("field");
            XMLfield.InnerText = "fin.trs.line.dim3type";
            XMLcolumn.AppendChild(XMLfield);
            XMLVisible = xmlDocument.CreateElement("visible");
            XMLVisible.InnerText = "true";
            XMLcolumn.AppendChild(XMLVisible);

            // Signed amount per line; its sign decides whether the value lands in the debit or the
            // credit column.
            XMLcolumn = xmlDocument.CreateElement("column");
            XMLcolumns.AppendChild(XMLcolumn);
            XMLfield = xmlDocument.CreateElement("field");
            XMLfield.InnerText = "fin.trs.line.basevaluesigned";
            XMLcolumn.AppendChild(XMLfield);
            XMLVisible = xmlDocument.CreateElement("visible");
            XMLVisible.InnerText = "true";
            XMLcolumn.AppendChild(XMLVisible);

            // Header status, requested only so that draft transactions can be left out.
            XMLcolumn = xmlDocument.CreateElement("column");
            XMLcolumns.AppendChild(XMLcolumn);
            XMLfield = xmlDocument.CreateElement("field");
            XMLfield.InnerText = "fin.trs.head.status";
            XMLcolumn.AppendChild(XMLfield);
            XMLVisible = xmlDocument.CreateElement("visible");
            XMLVisible.InnerText = "true";
            XMLcolumn.AppendChild(XMLVisible);

            //Get the processXmlDocument that is stored on the server
            XmlNode node = null;
            try
            {
                // Sends the request through the proxy set up above, which carries the session
                // header and the cluster URL.
                node = processXml.ProcessXmlDocument(xmlDocument);
            }
            catch (Exception ex)
            {
                // Logs the whole exception chain from outer to inner before showing one generic
                // message.
                while (ex != null)
                {
                    Microsoft.Practices.EnterpriseLibrary.Logging.Logger.Write(ex);
                    ex = ex.InnerException;
                }

                string melding = Taalmodule.GetInstance().Melding(formulier.NaamFormulier, "ProcessXmlDocumentFailed");
                MessageBox.Show(melding, string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return tabel;
            }

            //Verwerk huidig document
            XPathNavigator navigator = node.CreateNavigator();
            // The service reports a rejected request through msgtype="error" on the response
            // rather than as an exception. Its msg text is logged and shown as is.
            if (navigator.GetAttribute("msgtype", "") == "error")
            {
                string melding = navigator.GetAttribute("msg", "");
                Microsoft.Practices.EnterpriseLibrary.Logging.Logger.Write(melding);
                MessageBox.Show(melding, string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return tabel;
            }
            // Each node matched by "/tr" is handled as one result row; with no matches the table
            // is returned with no rows.
            XPathNodeIterator trNodes = navigator.Select("/tr");
            if (trNodes != null && trNodes.Count > 0)
            {
                while (trNodes.MoveNext())
                {
                    // Moving the navigator onto the current row makes the relative td paths below
                    // resolve inside that row.
                    navigator = trNodes.Current;
                    // Defaults stay empty when a dimension is absent or of another type, so the
                    // layout helpers always get strings.
                    string dim1 = "";
                    string dim1naam = "";
                    string kostenplaatscode = "";
                    string kostenplaatsomschrijving = "";
                    string projectcode = "";
                    string projectomschrijving = "";

                    // XPath string() yields an empty string when the td is missing, so absent
                    // fields never throw here.
                    dim1 = navigator.Evaluate("string(td[@field='fin.trs.line.dim1'])").ToString();
                    dim1naam = navigator.Evaluate("string(td[@field='fin.trs.line.dim1name'])").ToString();

                    string XMLdim2Type = navigator.Evaluate("string(td[@field='fin.trs.line.dim2type'])").ToString();
                    // Dimension 2 is taken as the cost centre only when its type is KPL; any other
                    // type leaves the cost-centre values empty.
                    if (XMLdim2Type == "KPL")
                    {
                        kostenplaatscode = navigator.Evaluate("string(td[@field='fin.trs.line.dim2'])").ToString();
                        kostenplaatsomschrijving = navigator.Evaluate("string(td[@field='fin.trs.line.dim2name'])").ToString();
                    }
                    
                    string XMLdim3Type = navigator.Evaluate("string(td[@field='fin.trs.line.dim3type'])").ToString();
                    // Likewise, dimension 3 is kept only when its type is PRJ.
                    if (XMLdim3Type == "PRJ")
                    {
                        projectcode = navigator.Evaluate("string(td[@field='fin.trs.line.dim3'])").ToString();
                        projectomschrijving = navigator.Evaluate("string(td[@field='fin.trs.line.dim3name'])").ToString();
                    }

                    string basevaluesigned = navigator.Evaluate("string(td[@field='fin.trs.line.basevaluesigned'])").ToString();
                    string status = navigator.Evaluate("string(td[@field='fin.trs.head.status'])").ToString();
                    
                    decimal waarde = 0;
                    // The value is parsed with en-US rules, so the decimal point is "."; if
                    // parsing fails, waarde is 0 and the row gets 0 debit and 0 credit.
                    decimal.TryParse(basevaluesigned, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.GetCultureInfo("en-US"), out waarde);
                    // Rounds to two decimals with the default to-even rule, so 12.345 becomes
                    // 12.34.
                    waarde = Math.Round(waarde, 2);
                    // Positive amounts go to debit, while zero and negative amounts go to credit
                    // as absolute values. For example, 40 gives debit "40" and credit "0", and
                    // -12.5 gives debit "0" and credit "12.5". ToString uses the current culture.
                    string debet = (waarde > 0 ? waarde : 0).ToString();
                    string credit = (waarde > 0 ? 0 : Math.Abs(waarde)).ToString();

                    // Rows without a ledger account (dim1) or with status "draft" are skipped
                    // after parsing.
                    if (!string.IsNullOrEmpty(dim1) && (status != "draft"))
                    {
                        // All four output texts use the same six row values, each passed to
                        // DataUtilities.BepaalWaardeViaOpmaak with a different layout setting from
                        // KlantRelatie.
                        string grootboek = DataUtilities.BepaalWaardeViaOpmaak(KlantRelatie.OpmaakRekeningnummer, dim1, dim1naam, kostenplaatscode,
                                kostenplaatsomschrijving, projectcode, projectomschrijving);
                        string omschrijving = DataUtilities.BepaalWaardeViaOpmaak(KlantRelatie.OpmaakRekeningomschrijving, dim1, dim1naam,
                            kostenplaatscode, kostenplaatsomschrijving, projectcode, projectomschrijving);
                        string kstPlaatscode = DataUtilities.BepaalWaardeViaOpmaak(KlantRelatie.OpmaakKostenplaatscode, dim1, dim1naam, kostenplaatscode,
                                kostenplaatsomschrijving, projectcode, projectomschrijving);
                        string kstPlaatsomschrijving = DataUtilities.BepaalWaardeViaOpmaak(KlantRelatie.OpmaakKostenplaatsomschrijving, dim1, dim1naam,
                            kostenplaatscode, kostenplaatsomschrijving, projectcode, projectomschrijving);

                        // The value order must match the column order declared at the top of the
                        // method.
                        tabel.Rows.Add(new object[] { grootboek, omschrijving, kstPlaatscode, kstPlaatsomschrijving, debet, credit });
                    }
                }
            }
            
            return tabel;
        }

        /// <summary>
        /// Returns null when valid, or a message key; only the username is checked here.
        /// </summary>
        public override string Validate()
        {
            string res = null;
            if (string.IsNullOrEmpty(Username))
            {
                res = "AccountRequiered";
            }
            return res;
        }

        /// <summary>
        /// Clears the list first, so a failed request leaves no offices rather than stale ones.
        /// Each office's inner text becomes the key and its name attribute is used in the display
        /// text.
        /// </summary>
        private void GetAdministraties()
        {
            administraties.Clear();
            //Create the proxy
            ProcessXml processXml = new ProcessXml();
            //Assign the header to the proxy object
            processXml.HeaderValue = new LantevoServices.Header()
            {
                SessionID = sessionId
            };
            //Assign the URL to the proxy object
            processXml.Url = string.Format(processXmlServiceUrl, cluster);
            //Als er een proxy wordt gebruikt
            if (ProxyData.Instance.UseProxy)
                processXml.Proxy = ProxyData.Instance.Proxy;

            //Create the XML
            XmlDocument xmlDocument = new XmlDocument();
            // Builds the request <list><type>offices</type></list>.
            XmlElement XMLlist = xmlDocument.CreateElement("list");
            xmlDocument.AppendChild(XMLlist);
            XmlElement XMLtype = xmlDocument.CreateElement("type");
            XMLtype.InnerText = "offices";
            XMLlist.AppendChild(XMLtype);

            //Get the processXmlDocument that is stored on the server
            XmlNode node = null;
            try
            {
                node = processXml.ProcessXmlDocument(xmlDocument);
            }
            catch (Exception)
            {
                // The exception is not logged here; the list stays empty and the caller still
                // raises AdministratiesChanged.
                string melding = Taalmodule.GetInstance().Melding(formulier.NaamFormulier, "GetAdministratiesFailed");
                MessageBox.Show(melding, string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            foreach (XmlNode childNode in node.ChildNodes)
            {
                // The name comes from the child's name attribute and the ID from its text content.
                string administratieNaam = childNode.Attributes["name"].InnerText;
                string administratieID = childNode.InnerText;
                // Name "Main" and ID "001" give "Main (001)". Dictionary.Add throws if the same ID
                // appears twice in one response.
                administraties.Add(administratieID, administratieNaam + " (" + administratieID + ")");
            }
        }

        // Login
        private bool Login()
        {
            // A new session proxy is built on each call, with an empty header that the logon
            // fills. Older session state is replaced.
            session = new Session();
            session.HeaderValue = new LantevoServices.Header();
            session.Url = string.Format(sessionServiceUrl, startUrl);
            if (ProxyData.Instance.UseProxy)
                session.Proxy = ProxyData.Instance.Proxy;

            LogonAction logonAction;

            LogonResult res;
            try
            {
                // Logon returns the result plus the next action the server requires and the
                // cluster to use from now on.
                res = session.Logon(formulier.Gebruikersnaam, formulier.Wachtwoord, formulier.Organisation, out logonAction, out cluster);
            }
            catch (Exception)
            {
                string melding = Taalmodule.GetInstance().Melding(formulier.NaamFormulier, "LogonFailed");
                MessageBox.Show(melding, string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            // Points later session calls (password change, SMS, SelectCompany) at the returned
            // cluster; without a cluster they keep using the start address.
            if (!string.IsNullOrEmpty(cluster))
            {
                session.Url = string.Format(sessionServiceUrl, cluster);
            }

            string message;
            if (res == LogonResult.Ok)
            {
                // Repeats until the server reports no pending action. Each handled step replaces
                // logonAction through its out parameter.
                while (logonAction != LogonAction.None)
                {
                    switch (logonAction)
                    {
                        case LogonAction.ChangePassword:
                            //Toon change password formulier
                            FrmLantevoChangePassword frm = new FrmLantevoChangePassword();
                            DialogResult results = frm.ShowDialog();
                            // Shows the dialog again while the user confirms with OK but the two
                            // password entries differ.
                            while ((results == System.Windows.Forms.DialogResult.OK) && (frm.Wachtwoord != frm.BevestigWachtwoord))
                            {
                                results = frm.ShowDialog();
                            }
                            if (results == DialogResult.OK)
                            {
                                //Try to change password
                                ChangePasswordResult result = ChangePasswordResult.Ok;
                                try
                                {
                                    // The current password from the settings form is sent as the
                                    // old password.
                                    result = session.ChangePassword(formulier.Wachtwoord, frm.Wachtwoord, out logonAction);
                                }
                                catch (Exception)
                                {
                                    message = Taalmodule.GetInstance().Melding(formulier.NaamFormulier, "ChangePasswordFailed");
                                    MessageBox.Show(message, string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    return false;
                                }
                                // A rejected change only shows a message; the loop goes on with
                                // whatever action the call returned.
                                if (result != ChangePasswordResult.Ok)
                                {
                                    message = Taalmodule.GetInstance().Melding(formulier.NaamFormulier, result.ToString());
                                    MessageBox.Show(message, string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                }
                            }
                            else if (results == DialogResult.Cancel)
                            {
                                return false;
                            }
                            // Any dialog result other than OK or Cancel keeps the same action, so
                            // the dialog is shown again on the next pass.
                            break;
                        case LogonAction.SMSLogon:
                            int smsSendCode;
                            try
                            {
                                // Asks the server to send the code; a failure ends the logon with
                                // false.
                                smsSendCode = session.SmsSendCode();
                            }
                            catch (Exception)
                            {
                                message = Taalmodule.GetInstance().Melding(formulier.NaamFormulier, "RequestSmsSendCode");
                                MessageBox.Show(message, string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                return false;
                            }
                            FrmLantevoSMSLogon frmSms = new FrmLantevoSMSLogon();
                            DialogResult resultsmS = frmSms.ShowDialog();
                            if (resultsmS == DialogResult.OK)
                            {
                                string code = frmSms.Code;
                                //Try to log on with the SMS code
                                SMSLogonResult result = SMSLogonResult.Ok;
                                try
                                {
                                    // Submits the code the user typed; the server answers with the
                                    // next action.
                                    result = session.SmsLogon(code, out logonAction);
                                }
                                catch (Exception)
                                {
                                    message = Taalmodule.GetInstance().Melding(formulier.NaamFormulier, "ChangePasswordFailed");
                                    MessageBox.Show(message, string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    return false;
                                }
                                // Unlike a rejected password change, a rejected SMS code ends the
                                // logon with false.
                                if (result != SMSLogonResult.Ok)
                                {
                                    message = Taalmodule.GetInstance().Melding(formulier.NaamFormulier, result.ToString());
                                    MessageBox.Show(message, string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    return false;
                                }
                            }
                            else if (resultsmS == DialogResult.Cancel)
                            {
                                return false;
                            }
                            break;
                        default:
                            // Any other action is thrown, not caught here, so it reaches the
                            // caller of Login.
                            throw new Exception("Unknown Action");
                    }
                }
                // The session ID is read from the session header; copying it lets the separate
                // processxml proxies join the same session.
                sessionId = session.HeaderValue.SessionID;
                return true;
            }
            else
            {
                // The message text is looked up by the enum name of the logon result.
                message = Taalmodule.GetInstance().Melding(formulier.NaamFormulier, res.ToString());
                MessageBox.Show(message, string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }
    }
}
