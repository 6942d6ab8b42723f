/*
 * Connects the application to a remote financial web service: it logs a user on, lists the
 * administrations the account can reach and reads ledger balances for a period into a DataTable.
 * The settings form is created lazily by Formulier; when its settings change,
 * formulier_OnSettingsChanged copies the credentials back, calls Login and then GetAdministraties,
 * and raises AdministratiesChanged. Login stores the session, the cluster and the session id that
 * GetAdministraties and Inlezen later use to reach the XML processing service, so a successful
 * Login must come first. Failures are shown in message boxes whose texts are looked up by key, and
 * the method then returns false or an empty result.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Windows.Forms;
using System.Xml;

using Microsoft.Practices.EnterpriseLibrary.Logging;

using BelvaRix;
using ObriZa.Forms;

using ObriZa.LantevoServices;

namespace ObriZa
{
    public class Lantevo : PakketKoppelingBase
    {
        /// <summary>
        /// The {0} placeholder takes startUrl for the first logon call and the cluster returned by
        /// the logon afterwards; the XML service address is only ever built from cluster.
        /// </summary>
        private string sessionServiceUrl			= "{0}/webservices/session.asmx";
        private string processXmlServiceUrl			= "{0}/webservices/processxml.asmx";
        private string startUrl						= "https://login.lantevo.com";

        /// <summary>
        /// Filled by Login through the out parameter of Session.Logon; GetAdministraties and
        /// Inlezen format processXmlServiceUrl with it.
        /// </summary>
        private string cluster;
        /// <summary>
        /// Copied from the session header only once every logon action has been handled; each
        /// ProcessXml request sends it in its header.
        /// </summary>
        private string sessionId;
        /// <summary>
        /// Created anew on every Login call; Inlezen calls SelectCompany on it, so Inlezen needs an
        /// earlier Login.
        /// </summary>
        private Session session;
        /// <summary>
        /// Maps administration code to the display text "name (code)"; Administraties exposes only
        /// the texts, and AdministratieID maps a chosen text back to its code.
        /// </summary>
        private Dictionary<string, string> administraties = new Dictionary<string, string>();

        public string Organisation { set; get; }
        
        /// <summary>
        /// Reverse lookup of the selected Administratie among the display texts; FirstOrDefault
        /// yields null when nothing matches, for example after the list was cleared, and that value
        /// is passed on to SelectCompany unchanged.
        /// </summary>
        private string AdministratieID
        {
            get
            {
                return (from admin in administraties
                        where admin.Value.Equals(Administratie)
                        select admin.Key).FirstOrDefault();
            }
        }

        private Forms.FrmLantevo formulier;
        /// <summary>
        /// Creates the form on first access and reuses it until it is disposed; the Disposed
        /// handler clears the field, so the next access builds a fresh form.
        /// </summary>
        public override Form Formulier
        {
            get
            {
                if (formulier == null)
                {
                    formulier = new FrmLantevo();
                    formulier.Disposed += new EventHandler(formulier_Disposed);
                    formulier.OnSettingsChanged += new EventHandler(formulier_OnSettingsChanged);

                    // Seeds the new form with the stored credentials so reopening the settings
                    // shows the current values.
                    formulier.Gebruikersnaam = Username;
                    formulier.Wachtwoord = Password;
                    formulier.Organisation = Organisation;
                }
                return formulier;
            }
        }

        /// <summary>
        /// Writes the form's values back to the stored settings before acting on them, so Login and
        /// later calls see what the user just entered.
        /// </summary>
        void formulier_OnSettingsChanged(object sender, EventArgs e)
        {
            Username = formulier.Gebruikersnaam;
            Password = formulier.Wachtwoord;
            Organisation = formulier.Organisation;

            // If any of the three values is null or empty, the administration list is emptied
            // without contacting the service.
            if (string.IsNullOrEmpty(formulier.Gebruikersnaam) ||
                string.IsNullOrEmpty(formulier.Wachtwoord) ||
                string.IsNullOrEmpty(formulier.Organisation))
            {
                administraties = new Dictionary<string, string>();
            }
            else
            {
                // When Login fails, administraties keeps its previous contents, because only
                // GetAdministraties clears it.
                if (Login())
                {
                    GetAdministraties();
                }
            }

            // Raised on every path, including a failed logon, so listeners always re-read
            // Administraties.
            AdministratiesChanged();
        }

        void formulier_Disposed(object sender, EventArgs e)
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

        /// <summary>
        /// True when any licence held is one of the two listed types.
        /// </summary>
        public override bool Beschikbaar
        {
            get
            {
                return SettingsDBKoppeling.Licentie.Any(t => t == (SettingsDBKoppeling.LicentieType.DBTWINFLD) || t == (SettingsDBKoppeling.LicentieType.DBALLES));
            }
        }

        /// <summary>
        /// Returns a table with ledger number, description, debit and credit as strings; on any
        /// failure it shows a message and returns the table with no rows, so callers cannot tell an
        /// error from an empty period.
        /// </summary>
        public override DataTable Inlezen(int periode, int jaar)
        {
            DataTable dTable = new DataTable();
            dTable.Columns.AddRange(new DataColumn[] {
                                                  new DataColumn("GrootboekNr",typeof(string)),
                                                  new DataColumn("Omschrijving",typeof(string)),
                                                  new DataColumn("Debet",typeof(string)),
                                                  new DataColumn("Credit",typeof(string)),
                                                 });

            // Switches the session to the selected administration; the query below runs against
            // it, so a non-Ok result stops here, and the enum name is used as the message key.
            SelectCompanyResult selectCompanieResult = session.SelectCompany(AdministratieID);
            if (selectCompanieResult != SelectCompanyResult.Ok)
            {
                string SelectCompanyFailed = ValbeVel.Taalmodule.GetInstance().Melding(formulier.NaamFormulier, selectCompanieResult.ToString());
                Logger.Write(SelectCompanyFailed);
                MessageBox.Show(SelectCompanyFailed, string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Stop);

                return dTable;
            }

            ProcessXml processXml = new ProcessXml();
            // The XML service is reached through the cluster from Login and authenticated only by
            // the stored session id.
            processXml.HeaderValue = new Header { SessionID = sessionId };
            processXml.Url = string.Format(processXmlServiceUrl, cluster);
            if (ProxyData.Instance.UseProxy) processXml.Proxy = ProxyData.Instance.Proxy;

            // Builds a "columns" request in which each "column" names a field; filter columns
            // carry operator/from/to, output columns carry visible.
            XmlDocument request = new XmlDocument();
            XmlElement columns = request.CreateElement("columns");
            columns.SetAttribute("code", "040_1");
            request.AppendChild(columns);

            XmlElement column = request.CreateElement("column");
            columns.AppendChild(column);
            XmlElement subelement = request.CreateElement("field");
            subelement.InnerText = "fin.trs.head.yearperiod";
            column.AppendChild(subelement);
            subelement = request.CreateElement("operator");
            subelement.InnerText = "between";
            column.AppendChild(subelement);
            subelement = request.CreateElement("from");
            subelement.InnerText = jaar + "/0";
            column.AppendChild(subelement);
            subelement = request.CreateElement("to");
            // When periode equals KlantRelatie.AantalPeriodes.Key the upper bound is the fixed
            // "/55"; otherwise it is the period number itself, so every range starts at jaar +
            // "/0" and runs up to the requested period.
            if (KlantRelatie.AantalPeriodes.Key == periode) 
                subelement.InnerText = jaar + "/55";
            else        
                subelement.InnerText = jaar + "/" + periode;
            column.AppendChild(subelement);

            column = request.CreateElement("column");
            columns.AppendChild(column);
            subelement = request.CreateElement("field");
            subelement.InnerText = "fin.trs.head.balanceregimeprompt";
            column.AppendChild(subelement);
            subelement = request.CreateElement("label");
            subelement.InnerText = "Regime";
            column.AppendChild(subelement);
            subelement = request.CreateElement("visible");
            subelement.InnerText = "false";
            column.AppendChild(subelement);
            subelement = request.CreateElement("operator");
            subelement.InnerText = "equal";
            column.AppendChild(subelement);
            subelement = request.CreateElement("from");
            // The regime filter comes from the form, so formulier must exist when Inlezen runs.
            subelement.InnerText = formulier.Regime;
            column.AppendChild(subelement);

            // The fields below are returned for each transaction line; only dim1, dim1name,
            // basevaluesigned and status are read from the answer.
            column = request.CreateElement("column");
            columns.AppendChild(column);
            subelement = request.CreateElement("field");
            subelement.InnerText = "fin.trs.line.dim1";
            column.AppendChild(subelement);
            subelement = request.CreateElement("visible");
            subelement.InnerText = "true";
            column.AppendChild(subelement);

            column = request.CreateElement("column");
            columns.AppendChild(column);
            subelement = request.CreateElement("field");
            subelement.InnerText = "fin.trs.line.dim1name";
            column.AppendChild(subelement);
            subelement = request.CreateElement("visible");
            subelement.InnerText = "true";
            column.AppendChild(subelement);

            column = request.CreateElement("column");
            columns.AppendChild(column);
            subelement = request.CreateElement("field");
            subelement.InnerText = "fin.trs.line.dim2";
            column.AppendChild(subelement);
            subelement = request.CreateElement("visible");
            subelement.InnerText = "true";
            column.AppendChild(subelement);

            column = request.CreateElement("column");
            columns.AppendChild(column);
            subelement = request.CreateElement("field");
            subelement.InnerText = "fin.trs.line.dim2name";
            column.AppendChild(subelement);
            subelement = request.CreateElement("visible");
            subelement.InnerText = "true";
            column.AppendChild(subelement);

            column = request.CreateElement("column");
            columns.AppendChild(column);
            subelement = request.CreateElement("field");
            subelement.InnerText = "fin.trs.line.dim2type";
            column.AppendChild(subelement);
            subelement = request.CreateElement("visible");
            subelement.InnerText = "true";
            column.AppendChild(subelement);

            column = request.CreateElement("column");
            columns.AppendChild(column);
            subelement = request.CreateElement("field");
            subelement.InnerText = "fin.trs.line.basevaluesigned";
            column.AppendChild(subelement);
            subelement = request.CreateElement("visible");
            subelement.InnerText = "true";
            column.AppendChild(subelement);

            column = request.CreateElement("column");
            columns.AppendChild(column);
            subelement = request.CreateElement("field");
            subelement.InnerText = "fin.trs.head.status";
            column.AppendChild(subelement);
            subelement = request.CreateElement("visible");
            subelement.InnerText = "true";
            column.AppendChild(subelement);

            XmlNode xmlNode = null;
            try
            {
                xmlNode = processXml.ProcessXmlDocument(request);
            }
            catch (Exception exc)
            {
                // Walks the InnerException chain so each nested cause is logged, not just the
                // outer exception.
                while (exc != null)
                {
                    Logger.Write(exc);
                    exc = exc.InnerException;
                }

                string ProcessXmlDocumentFailed = ValbeVel.Taalmodule.GetInstance().Melding(formulier.NaamFormulier, "ProcessXmlDocumentFailed");
                MessageBox.Show(ProcessXmlDocumentFailed, string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Stop);

                return dTable;
            }

            var xpath = xmlNode.CreateNavigator();

            // The service reports logical errors inside a normal answer, by a msgtype attribute of
            // "error" on the returned node, with the text in its msg attribute.
            if (xpath.GetAttribute("msgtype", "") == "error")
            {
                string logmessage = xpath.GetAttribute("msg", "");
                Logger.Write(logmessage);
                MessageBox.Show(logmessage, string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Stop);

                return dTable;
            }
            else
            {
                // Each tr element under the document root is one result line; its td children are
                // identified by their field attribute.
                var xpath_trs = xpath.Select("/tr");
                if (xpath_trs != null && xpath_trs.Count > 0)
                {
                    while (xpath_trs.MoveNext())
                    {
                        xpath = xpath_trs.Current;

                        // string() gives an empty text when a td is missing, so a missing value
                        // never throws here.
                        var Dim1 = xpath.Evaluate("string(td[@field='fin.trs.line.dim1'])").ToString();
                        var Dim1Name = xpath.Evaluate("string(td[@field='fin.trs.line.dim1name'])").ToString();
                        var Basevaluesigned = xpath.Evaluate("string(td[@field='fin.trs.line.basevaluesigned'])").ToString();
                        var Status = xpath.Evaluate("string(td[@field='fin.trs.head.status'])").ToString();

                        decimal balance = new decimal(); // positive is debet, negative is credit

                        // The amount is parsed with en-US rules, so "." is the decimal separator;
                        // if parsing fails, balance is 0 and the row gets "0" in both columns.
                        decimal.TryParse(Basevaluesigned, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.GetCultureInfo("en-US"), out balance);
                        balance = Math.Round(balance, 2);

                        // A positive balance goes to debit and any other value to credit as its
                        // absolute value; for example "-1234.567" rounds to -1234.57 and gives
                        // debit "0", credit "1234.57"; ToString uses the current culture, so the
                        // separator in the output can differ from the input.
                        string debitor  = (balance > 0 ? balance : 0).ToString();
                        string creditor = (balance > 0 ? 0 : Math.Abs(balance)).ToString();

                         // Lines without a ledger number and lines whose status is "draft" are
                         // left out.
                         if (!String.IsNullOrEmpty(Dim1) && Status != "draft") dTable.Rows.Add(Dim1, Dim1Name, debitor, creditor); 
                    }
                }

                return dTable;
            }
        }

        /// <summary>
        /// Returns null when valid, otherwise a message key; only Username is checked here.
        /// </summary>
        public override string Validate()
        {
            string validStap = null;
            if (string.IsNullOrEmpty(Username))
            {
                validStap = "AccountRequiered";
            }

            return validStap;
        }

        /// <summary>
        /// Fills administraties from an "offices" list request; it needs the cluster and session id
        /// set by Login.
        /// </summary>
        private void GetAdministraties()
        {
            // Cleared before the request, so on a failed request the list stays empty instead of
            // keeping stale entries.
            administraties.Clear();

            ProcessXml processXml = new ProcessXml();
            processXml.HeaderValue = new Header { SessionID = sessionId };
            processXml.Url = string.Format(processXmlServiceUrl, cluster);
            if (ProxyData.Instance.UseProxy) processXml.Proxy = ProxyData.Instance.Proxy;

            XmlDocument officesRequest = new XmlDocument();
            XmlElement offices = officesRequest.CreateElement("list");
            officesRequest.AppendChild(offices);

            XmlElement type = officesRequest.CreateElement("type");
            type.InnerText = "offices";
            offices.AppendChild(type);

            XmlNode companies = null;
            try
            {
                companies = processXml.ProcessXmlDocument(officesRequest);
            }
            catch (Exception)
            {
                string GetAdministratiesFailed = ValbeVel.Taalmodule.GetInstance().Melding(formulier.NaamFormulier, "GetAdministratiesFailed");
                MessageBox.Show(GetAdministratiesFailed, string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }

            // Each child node supplies its code as inner text and its name attribute; for example
            // code 001 named Demo is stored as key "001" with text "Demo (001)"; a repeated code
            // makes Dictionary.Add throw an ArgumentException.
            foreach (XmlNode company in companies.ChildNodes)
            {
                string companyName = company.Attributes["name"].InnerText;
                string companyCode = company.InnerText;
                administraties.Add(companyCode, companyName + " (" + companyCode + ")");
            }
        }

        /// <summary>
        /// Logs on with the credentials on the form, handles every follow-up action the service
        /// asks for, and returns true only when all actions are done; on success it leaves session,
        /// cluster and sessionId ready for later calls.
        /// </summary>
        private bool Login()
        {
            session = new Session();
            session.HeaderValue = new Header();
            // The first call goes to the start address; the service returns the cluster that all
            // later calls must use.
            session.Url = string.Format(sessionServiceUrl, startUrl);
            if (ProxyData.Instance.UseProxy) session.Proxy = ProxyData.Instance.Proxy;

            LogonAction logonAction;
            LogonResult logonResult;
            try
            {
                logonResult = session.Logon(formulier.Gebruikersnaam, formulier.Wachtwoord, formulier.Organisation, out logonAction, out cluster);
            }
            catch (Exception)
            {
                string LogonFailed = ValbeVel.Taalmodule.GetInstance().Melding(formulier.NaamFormulier, "LogonFailed");
                MessageBox.Show(LogonFailed, string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return false;
            }

            // Repointing the session URL before any follow-up action is needed because
            // ChangePassword and the SMS calls go to the cluster address.
            if (!string.IsNullOrEmpty(cluster))
            {
                session.Url = string.Format(sessionServiceUrl, cluster);
            }

            if (logonResult == LogonResult.Ok)
            {
                // Each follow-up call returns the next action through its out parameter; the loop
                // ends when the service reports None.
                while (logonAction != LogonAction.None)
                {
                    switch (logonAction)
                    {
                        case LogonAction.ChangePassword:

                            FrmLantevoChangePassword frmChangePassword = new FrmLantevoChangePassword();
                            DialogResult resultChangePassword = frmChangePassword.ShowDialog();

                            // Re-shows the dialog while OK is pressed but the two password fields
                            // differ.
                            while (resultChangePassword == DialogResult.OK && frmChangePassword.Wachtwoord != frmChangePassword.BevestigWachtwoord)
                            {
                                resultChangePassword = frmChangePassword.ShowDialog();
                            }

                            if (resultChangePassword == DialogResult.OK)
                            {
                                ChangePasswordResult changePasswordResult = ChangePasswordResult.Ok;
                                try { changePasswordResult = session.ChangePassword(formulier.Wachtwoord, frmChangePassword.Wachtwoord, out logonAction); }
                                catch (Exception)
                                {
                                    string ChangePasswordFailed = ValbeVel.Taalmodule.GetInstance().Melding(formulier.NaamFormulier, "ChangePasswordFailed");
                                    MessageBox.Show(ChangePasswordFailed, string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                                    return false;
                                }

                                // A rejected password change only shows a message; the loop then
                                // continues with the action returned by that call.
                                if (changePasswordResult != ChangePasswordResult.Ok)
                                {
                                    string melding = ValbeVel.Taalmodule.GetInstance().Melding(formulier.NaamFormulier, changePasswordResult.ToString());
                                    MessageBox.Show(melding, string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                                }
                            }
                            else if (resultChangePassword == DialogResult.Cancel)
                            {
                                return false;
                            }
                            // Any dialog result other than OK or Cancel leaves logonAction
                            // unchanged, so the same action is handled again.
                            break;
                        // Requests an SMS code from the service, then asks the user for the
                        // received code.
                        case LogonAction.SMSLogon:
                            int smsSendCode;
                            try { smsSendCode = (int)session.SmsSendCode(); }
                            catch (Exception)
                            {
                                string RequestSmsSendCode = ValbeVel.Taalmodule.GetInstance().Melding(formulier.NaamFormulier, "RequestSmsSendCode");
                                MessageBox.Show(RequestSmsSendCode, string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                                return false;
                            }

                            FrmLantevoSMSLogon frmSmsLogon = new FrmLantevoSMSLogon();
                            DialogResult resultSmsLogon = frmSmsLogon.ShowDialog();
                            if (resultSmsLogon == DialogResult.OK)
                            {
                                string smsCode = frmSmsLogon.Code;

                                SMSLogonResult smsLoginResult = SMSLogonResult.Ok;
                                try { smsLoginResult = session.SmsLogon(smsCode, out logonAction); }
                                catch (Exception)
                                {
                                    string ChangePasswordFailed = ValbeVel.Taalmodule.GetInstance().Melding(formulier.NaamFormulier, "ChangePasswordFailed");
                                    MessageBox.Show(ChangePasswordFailed, string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                                    return false;
                                }

                                // Unlike a failed password change, a rejected SMS code ends the
                                // logon.
                                if (smsLoginResult != SMSLogonResult.Ok)
                                {
                                    string melding = ValbeVel.Taalmodule.GetInstance().Melding(formulier.NaamFormulier, smsLoginResult.ToString());
                                    MessageBox.Show(melding, string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                                    return false;
                                }
                            }
                            else if (resultSmsLogon == DialogResult.Cancel)
                            {
                                return false;
                            }
                            break;
                        // An action this switch does not handle raises an exception that leaves
                        // Login uncaught and reaches the settings-changed handler.
                        default:
                            throw new Exception("Unknown Action");
                    }
                }
                sessionId = session.HeaderValue.SessionID;
                return true;
            }
            else
            {
                // A failed logon result is shown using its enum name as the message key.
                string melding = ValbeVel.Taalmodule.GetInstance().Melding(formulier.NaamFormulier, logonResult.ToString());
                MessageBox.Show(melding, string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return false;
            }
        }
    }
}
