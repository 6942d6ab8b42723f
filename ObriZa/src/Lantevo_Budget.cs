/*
 * Connects the accounting-package link to the Lantevo web services so that budget figures can be
 * read into a table. When the settings form reports a change, Login opens a session and stores the
 * session id and cluster. GetAdministraties then lists every office/administration pair the user
 * can reach. VoorbereidenInlezen uses the selected pair to load lookup lists of accounts, cost
 * centres and kostendragers. Inlezen then selects the office on the stored session, queries budget
 * totals and maps them to formatted rows. The session, sessionId, cluster and lookup lists are
 * shared state, so this call order must be kept.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using ValbeVel;
using ObriZa.Forms;
using ObriZa.LantevoServices;
using Session = ObriZa.LantevoServices.Session;

namespace ObriZa
{
    public class Lantevo_Budget : PakketKoppelingBaseBudget
    {
        #region --> Events
        #endregion

        #region --> Variabelen
        /// <summary>
        /// Each service URL is a template whose {0} is filled with startUrl for the first logon
        /// call and with the cluster returned by Logon for every later call.
        /// </summary>
        private string sessionServiceUrl = "{0}/webservices/session.asmx";//Geldige voorbeelden: https://login.lantevo.com | https://login.lantevo.com/ws/session.asmx | https://login.lantevo.com/webservices/session.asmx
        private string processXmlServiceUrl = "{0}/webservices/processxml.asmx";
        private string finderServiceUrl = "{0}/webservices/finder.asmx";
        private string budgetServiceUrl = "{0}/webservices/BudgetService.svc";
        /// <summary>
        /// Host used only for the first Logon request; after that every service address is built
        /// from cluster.
        /// </summary>
        private string startUrl = "https://login.lantevo.com";

        /// <summary>
        /// Set directly through the out parameter of session.Logon; the Finder, ProcessXml and
        /// budget endpoints are formatted with it even when it came back empty.
        /// </summary>
        private string cluster;
        /// <summary>
        /// Copied from the session header after a successful login and sent with every Finder and
        /// ProcessXml call and with the budget Query.
        /// </summary>
        private string sessionId;
        private string afz;
        /// <summary>
        /// Key is "office/code" and value is the display text "name (office/code)"; for example
        /// office "001", code "A1" and name "Main" give key "001/A1" and value "Main (001/A1)".
        /// </summary>
        private Dictionary<string, string> administraties = new Dictionary<string, string>();
        /// <summary>
        /// Kept after Login because Inlezen calls SelectCompany on this same session object.
        /// </summary>
        private LantevoServices.Session session;
        /// <summary>
        /// Created lazily by Formulier and set back to null when the form is disposed.
        /// </summary>
        private FrmLantevo formulier;

        #endregion

        #region --> Properties
        /// <summary>
        /// Passed as the third Logon argument together with the user name and password.
        /// </summary>
        public string Organisation
        {
            get { return afz; }
            set { afz = value; }
        }

        /// <summary>
        /// Reverse lookup from the selected display text to its "office/code" key. It returns null
        /// when no entry matches. Because every display value contains its own key, at most one
        /// entry can match.
        /// </summary>
        private string AdministratieID
        {
            get
            {
                var administratieId = administraties.Where(admin => admin.Value.Equals(this.Administratie)).Select(admin => admin.Key).FirstOrDefault();
                return administratieId;
            }
        }

        /// <summary>
        /// Builds the form on first access, hooks its two events once and copies the current
        /// credentials into it. After the form is disposed, the next access builds and wires a
        /// fresh one.
        /// </summary>
        public override Form Formulier
        {
            get
            {
                if (formulier == null)
                {
                    formulier = new FrmLantevo();
                    formulier.Disposed += formulier_Disposed;
                    formulier.OnSettingsChanged += formulier_OnSettingsChanged;
                    formulier.Gebruikersnaam = this.Username;
                    formulier.Wachtwoord = this.Password;
                    formulier.Organisation = this.Organisation;
                }
                return formulier;
            }
        }

        /// <summary>
        /// Writes the form values back to the properties. If any credential is empty, the
        /// administrations are cleared. Otherwise it logs in and reloads them; if Login fails, the
        /// previous list is kept. AdministratiesChanged is raised in every case.
        /// </summary>
        void formulier_OnSettingsChanged(object sender, System.EventArgs e)
        {
            this.Username = formulier.Gebruikersnaam;
            this.Password = formulier.Wachtwoord;
            this.Organisation = formulier.Organisation;
            if (string.IsNullOrEmpty(formulier.Gebruikersnaam) || string.IsNullOrEmpty(formulier.Wachtwoord) || string.IsNullOrEmpty(formulier.Organisation))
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
            AdministratiesChanged();
        }

        /// <summary>
        /// Clearing the reference makes Formulier build a new form the next time it is read.
        /// </summary>
        void formulier_Disposed(object sender, System.EventArgs e)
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

        /// <summary>
        /// Returns the display texts in dictionary order, and these are the values later matched by
        /// AdministratieID.
        /// </summary>
        public override List<string> Administraties
        {
            get { return administraties.Select(admin => admin.Value).ToList(); }
        }

        public override string FinancieelPakket
        {
            get
            {
                return "Lantevo";
            }
        }

        public override string PakketID
        {
            get
            {
                return "Lantevo";
            }
        }

        public override bool Beschikbaar
        {
            get
            {
                // Available only with the Lantevo licence or the all-packages licence.
                return SettingsDBKoppeling.Licentie.Any(t => t == SettingsDBKoppeling.LicentieType.DBTWINFLD || t == SettingsDBKoppeling.LicentieType.DBALLES);
            }
        }
        #endregion

        #region --> Functies
        /// <summary>
        /// Lookup lists filled by VoorbereidenInlezen and read by the query in Inlezen; they stay
        /// null until that method has run.
        /// </summary>
        private List<Item> rekeningschema = null;
        private List<Item> kostenplaatsen = null;
        private List<Item> kostendragers = null;

        /// <summary>
        /// Splits the selected key into office and code and runs four DIM searches for that office.
        /// The BAS and PNL results go together into rekeningschema, KPL into kostenplaatsen and PRJ
        /// into kostendragers. Each result row gives its code in element 0 and its description in
        /// element 1. Every call rebuilds all three lists.
        /// </summary>
        public override void VoorbereidenInlezen()
        {
            // Relies on the "office/code" key format built in GetAdministraties; key "001/A1"
            // gives office "001" and code "A1".
            var administratie = this.AdministratieID.Split('/');
            var office = administratie[0];
            var code = administratie[1];
            LantevoServices.Finder finderSessionService = new LantevoServices.Finder();
            finderSessionService.HeaderValue = new Header() {SessionID = this.sessionId};
            finderSessionService.Url = string.Format(this.finderServiceUrl, this.cluster);

            LantevoServices.FinderData financieRubriekResults = null;
            string[][] financieRubriekFilter = new string[][]
            {
                new string[] {"office", office},
                new string[] {"dimtype", "BAS"}
            };

            // Searches every entry ("*") of the DIM category that matches both filter pairs.
            finderSessionService.Search("DIM", "*", 0, 1, 99999, financieRubriekFilter, out financieRubriekResults);
            // The list is created only once here, so the PNL loop below appends to it and the
            // chart holds both dimension types.
            rekeningschema = new List<Item>();
            foreach (string[] item in financieRubriekResults.Items)
            {
                rekeningschema.Add(new Item() { Code = item[0], Omschrijving = item[1]});
            }

            financieRubriekResults = null;
            financieRubriekFilter = new string[][]
            {
                new string[] {"office", office},
                new string[] {"dimtype", "PNL"}
            };

            finderSessionService.Search("DIM", "*", 0, 1, 99999, financieRubriekFilter, out financieRubriekResults);
            foreach (string[] item in financieRubriekResults.Items)
            {
                rekeningschema.Add(new Item() { Code = item[0], Omschrijving = item[1] });
            }

            // We gebruiken hier gewoon een instantie van financieRubriekFilter en finderSessionService omdat het technisch hetzelfde is.
            // Voor kostenplaats alleen (KPL)
            finderSessionService = new LantevoServices.Finder();
            finderSessionService.HeaderValue = new Header() { SessionID = this.sessionId };
            finderSessionService.Url = string.Format(this.finderServiceUrl, this.cluster);

            financieRubriekResults = null;
            financieRubriekFilter = new string[][]
            {
                new string[] {"office", office},
                new string[] {"dimtype", "KPL"}
            };

            finderSessionService.Search("DIM", "*", 0, 1, 99999, financieRubriekFilter, out financieRubriekResults);

            kostenplaatsen = new List<Item>();
            // A search can return no Items; the list then stays empty and the lookups in Inlezen
            // fall back to an empty description.
            if (financieRubriekResults.Items != null)
            {
                foreach (string[] item in financieRubriekResults.Items)
                {
                    kostenplaatsen.Add(new Item() { Code = item[0], Omschrijving = item[1] });
                }
            }

            // Voor Kostendrager alleen (PRJ)
            finderSessionService = new LantevoServices.Finder();
            finderSessionService.HeaderValue = new Header() {SessionID = this.sessionId};
            finderSessionService.Url = string.Format(this.finderServiceUrl, this.cluster);

            financieRubriekResults = null;
            financieRubriekFilter = new string[][]
            {
                new string[] {"office", office},
                new string[] {"dimtype", "PRJ"}
            };

            finderSessionService.Search("DIM", "*", 0, 1, 99999, financieRubriekFilter, out financieRubriekResults);

            kostendragers = new List<Item>();
            if (financieRubriekResults.Items != null)
            {
                foreach (string[] item in financieRubriekResults.Items)
                {
                    kostendragers.Add(new Item() { Code = item[0], Omschrijving = item[1] });
                }
            }
        }

        /// <summary>
        /// Returns a table of six string columns. It selects the office on the logged-in session,
        /// then calls the budget service over WCF for periods 0 through periode of jaar. It then
        /// joins each total with the lookup lists, formats it through the customer's layouts and
        /// splits the net amount into debit and credit. It needs Login and VoorbereidenInlezen to
        /// have run first.
        /// </summary>
        public override System.Data.DataTable Inlezen(int periode, int jaar)
        {
            var resultaatTabel = new System.Data.DataTable();
            resultaatTabel.Columns.AddRange(new System.Data.DataColumn[] {
				new System.Data.DataColumn("GrootboekNr",typeof(string)),
				new System.Data.DataColumn("Omschrijving",typeof(string)), 
				new System.Data.DataColumn("Kostenplaatscode",typeof(string)),
				new System.Data.DataColumn("Kostenplaatsomschrijving",typeof(string)),
				new System.Data.DataColumn("Debet",typeof(string)),
				new System.Data.DataColumn("Credit",typeof(string))});

            var administratie = this.AdministratieID.Split('/');
            var office = administratie[0];
            var code = administratie[1];

            // On any result other than Ok, a localized message keyed by the result name is shown
            // and an empty table that still has its columns is returned.
            LantevoServices.SelectCompanyResult selectCompanyResult = session.SelectCompany(office);
            if (selectCompanyResult != LantevoServices.SelectCompanyResult.Ok)
            {
                string msgSelectCompanyFailed = Taalmodule.GetInstance().Melding(formulier.NaamFormulier, selectCompanyResult.ToString());
                MessageBox.Show(msgSelectCompanyFailed, string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return resultaatTabel;
            }

            System.ServiceModel.BasicHttpSecurity basSecurity = new System.ServiceModel.BasicHttpSecurity();
            // Transport mode makes the binding send over HTTPS, so the cluster address must use
            // https.
            basSecurity.Mode = System.ServiceModel.BasicHttpSecurityMode.Transport;
            System.ServiceModel.BasicHttpBinding basBinding = new System.ServiceModel.BasicHttpBinding();
            // Raises the largest accepted response above the WCF default of 65,536 bytes so that a
            // large budget result is not rejected.
            basBinding.MaxReceivedMessageSize = 100000000;
            basBinding.Security = basSecurity;
            System.ServiceModel.EndpointAddress endPointAddress = new System.ServiceModel.EndpointAddress(string.Format(budgetServiceUrl, cluster));
            BudgetServiceClient bsc = new BudgetServiceClient(basBinding, endPointAddress);
            // Code is the second half of the administration key; both final and provisional
            // budgets are included, from period 0 up to and including periode.
            var budgetRequest = new global::Lantevo.WebServices.BudgetService.GetBudgetByCostCenter
            {
                Code = code,
                Year = jaar,
                PeriodFrom = 0,
                PeriodTo = periode,
                IncludeFinal = true,
                IncludeProvisional = true
            };
            // The session id is passed as the second argument of Query, and the generic response
            // is cast to the totals result.
            var budgetResponse =
                (global::Lantevo.WebServices.BudgetService.GetBudgetTotalsResult)
                bsc.Query(null, this.sessionId, budgetRequest);
            // For each total, Dim1 is the account, Dim2 the cost centre and Dim3 the kostendrager.
            // Each code is looked up by a linear search for the first matching Item, and its
            // description becomes "" when none matches. All six values feed the four customer
            // layouts, so kostendrager fields can appear only through formatting and have no
            // column of their own.
            var query = from result in budgetResponse.BudgetTotals
                        let naam1 = rekeningschema.Where(x => x.Code == result.Dim1).FirstOrDefault()
                        let rekeningnummer = result.Dim1
                        let rekeningomschrijving = naam1==null? "": naam1.Omschrijving
                        let naam2 = kostenplaatsen.Where(x => x.Code == result.Dim2).FirstOrDefault()
                        let kostenplaatscode = result.Dim2
                        let kostenplaatsomschrijving = naam2==null? "": naam2.Omschrijving
                        let naam3 = kostendragers.Where(x => x.Code == result.Dim3).FirstOrDefault()
                        let kostendragercode = result.Dim3
                        let kostendragersomschrijving = naam3==null?"": naam3.Omschrijving
                        let OpmaakRekeningnummer = DataUtilities.BepaalWaardeViaOpmaak(KlantRelatie.OpmaakRekeningnummer, rekeningnummer, rekeningomschrijving,
                            kostenplaatscode, kostenplaatsomschrijving, kostendragercode, kostendragersomschrijving)
                        let OpmaakRekeningomschrijving = DataUtilities.BepaalWaardeViaOpmaak(KlantRelatie.OpmaakRekeningomschrijving, rekeningnummer, rekeningomschrijving,
                            kostenplaatscode, kostenplaatsomschrijving, kostendragercode, kostendragersomschrijving)
                        let OpmaakKostenplaatscode = DataUtilities.BepaalWaardeViaOpmaak(KlantRelatie.OpmaakKostenplaatscode, rekeningnummer, rekeningomschrijving,
                            kostenplaatscode, kostenplaatsomschrijving, kostendragercode, kostendragersomschrijving)
                        let OpmaakKostenplaatsomschrijving = DataUtilities.BepaalWaardeViaOpmaak(KlantRelatie.OpmaakKostenplaatsomschrijving, rekeningnummer, rekeningomschrijving,
                            kostenplaatscode, kostenplaatsomschrijving, kostendragercode, kostendragersomschrijving)
                        let finalbudgetvalue = Math.Round(result.BudgetDebit - Math.Abs(result.BudgetCredit), 2)
                        let debet = finalbudgetvalue > 0 ? finalbudgetvalue.ToString() : "0"
                        let credit = finalbudgetvalue > 0 ? "0" : Math.Abs(finalbudgetvalue).ToString()
                        where finalbudgetvalue != 0
                        select new {
                            // The net amount is debit minus the absolute credit, rounded to 2
                            // decimals. Debit 150.257 and credit -50 give 100.26, so debet
                            // "100.26" and credit "0". Debit 20 and credit 80 give -60, so debet
                            // "0" and credit "60". Zero totals are dropped, and ToString uses the
                            // current culture's decimal separator.
                            OpmaakRekeningnummer,
                            OpmaakRekeningomschrijving,
                            OpmaakKostenplaatscode,
                            OpmaakKostenplaatsomschrijving,
                            debet,
                            credit
                        };
            // The query is deferred, so the lookups and formatting actually run here; values are
            // added in the same order as the columns.
            foreach (var result in query)
            {
                resultaatTabel.Rows.Add(
                result.OpmaakRekeningnummer,
                result.OpmaakRekeningomschrijving,
                result.OpmaakKostenplaatscode,
                result.OpmaakKostenplaatsomschrijving,
                result.debet,
                result.credit);
            }
            return resultaatTabel;
        }

        /// <summary>
        /// Returns null when valid, or the message key "AccountRequiered" when no user name is set;
        /// the password and organisation are not checked.
        /// </summary>
        public override string Validate()
        {
            string melding = null;
            if (string.IsNullOrEmpty(Username))
            {
                melding = "AccountRequiered";
            }
            return melding;
        }

        /// <summary>
        /// Rebuilds administraties from scratch. One ProcessXml request lists the offices, and a
        /// BDS search for each office lists its administrations. A failed office list shows a
        /// message and leaves the dictionary empty. A failure for one office skips only that
        /// office.
        /// </summary>
        private void GetAdministraties()
        {
            administraties.Clear();

            // Nemen processxml.asmx als voorbeeld
            LantevoServices.ProcessXml serviceProcessXml = new LantevoServices.ProcessXml();
            serviceProcessXml.HeaderValue = new Header() { SessionID = sessionId };
            serviceProcessXml.Url = string.Format(processXmlServiceUrl, cluster);
            // The shared proxy settings are applied when a proxy is configured.
            if (BelvaRix.ProxyData.Instance.UseProxy) serviceProcessXml.Proxy = BelvaRix.ProxyData.Instance.Proxy;

            //Getting Administrations
            XmlDocument doc = new XmlDocument();
            // Builds the request document <list><type>offices</type></list>.
            XmlElement xmlList = doc.CreateElement("list");
            doc.AppendChild(xmlList);
            XmlElement xmlType = doc.CreateElement("type");
            xmlType.InnerText = "offices";
            xmlList.AppendChild(xmlType);

            XmlNode nd = null;
            try
            {
                // The dictionary was cleared above, so an exception here leaves no administrations
                // at all.
                nd = serviceProcessXml.ProcessXmlDocument(doc);
            }
            catch (Exception)
            {
                string msgGetAdministrationsFailed = Taalmodule.GetInstance().Melding(formulier.NaamFormulier, "GetAdministratiesFailed");
                MessageBox.Show(msgGetAdministrationsFailed, string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Per kantoor alle administraties ophalen
            foreach (XmlNode item in nd.ChildNodes)
            {
                string kantoorID = item.InnerText;
                // Each returned node carries the office id as its text and the office name in its
                // "name" attribute.
                string kantoorNaam = item.Attributes["name"].InnerText;

                try
                {
                    LantevoServices.Finder serviceFinder = new LantevoServices.Finder();
                    serviceFinder.HeaderValue = new Header() { SessionID = sessionId };
                    serviceFinder.Url = string.Format(finderServiceUrl, cluster);

                    LantevoServices.FinderData financieRubrieken = null;
                    string[][] financieRubriekFilter = new string[][]
            {
                new string[] {"office", kantoorID}
            };

                    // Only the office filter is used; element 0 of each result row is taken as the
                    // administration code.
                    serviceFinder.Search("BDS", "*", 0, 1, 0, financieRubriekFilter, out financieRubrieken);
                    foreach (string[] item2 in financieRubrieken.Items)
                    {
                        string administratieID = item2[0];
                        string administratieKey = string.Format("{0}/{1}", kantoorID, administratieID);
                        // Office "001", code "A1" and name "Main" are stored as key "001/A1" with
                        // display text "Main (001/A1)".
                        administraties.Add(administratieKey, string.Format("{0} ({1})", kantoorNaam, administratieKey));
                    }
                }
                catch
                {
                    //Gebruiker heeft geen rechten op het kantoor
                }
            }
        }

        /// <summary>
        /// Logs on with the form's user name, password and organisation, and stores the session and
        /// cluster. It then handles the follow-up actions the server asks for until none are left,
        /// saves the session id and returns true. Every failure shows a localized message and
        /// returns false, except an unknown action, which throws to the caller.
        /// </summary>
        private bool Login()
        {
            //Connecting to the webservice. This can take up to 2 seconds.
            session = new Session();
            session.HeaderValue = new Header();
            // The first Logon always goes to the fixed start host.
            session.Url = string.Format(sessionServiceUrl, startUrl);
            if (BelvaRix.ProxyData.Instance.UseProxy) session.Proxy = BelvaRix.ProxyData.Instance.Proxy;

            //Logging in. The Logon method returns a LogonResult. Depending on the LogonResult additional action is needed.
            LogonAction action;
            LogonResult result;
            try
            {
                // The out parameter writes the cluster field directly, which every later service
                // URL depends on.
                result = session.Logon(formulier.Gebruikersnaam, formulier.Wachtwoord, formulier.Organisation, out action, out cluster);
            }
            catch (Exception)
            {
                string msgLoginFailed = Taalmodule.GetInstance().Melding(formulier.NaamFormulier, "LogonFailed");
                MessageBox.Show(msgLoginFailed, string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            //The Cluster property tells us to which server we have next to connect to. We will reset the url of the Session webservice object. We are now ready to login.
            if (!string.IsNullOrEmpty(cluster))
            {
                // From here on, ChangePassword, SmsSendCode, SmsLogon and the later SelectCompany
                // all go to the cluster host.
                session.Url = string.Format(sessionServiceUrl, cluster);
            }

            if (result == LogonResult.Ok)
            {
                //Handle action if needed
                while (action != LogonAction.None)
                {
                    switch (action)
                    {
                        case LogonAction.ChangePassword:
                            FrmLantevoChangePassword frmChangePassword = new FrmLantevoChangePassword();
                            DialogResult dr = frmChangePassword.ShowDialog();
                            // Shows the dialog again until both password entries match or the user
                            // closes it with a result other than OK.
                            while (dr == DialogResult.OK && frmChangePassword.Wachtwoord != frmChangePassword.BevestigWachtwoord)
                            {
                                dr = frmChangePassword.ShowDialog();
                            }
                            if (dr == DialogResult.OK)
                            {
                                ChangePasswordResult resultPassword = ChangePasswordResult.Ok;
                                try
                                {
                                    // The current password is taken from the settings form, and
                                    // the server returns the next action.
                                    resultPassword = session.ChangePassword(formulier.Wachtwoord, frmChangePassword.Wachtwoord, out action);
                                }
                                catch (Exception)
                                {
                                    string msgChangePasswordFailed = Taalmodule.GetInstance().Melding(formulier.NaamFormulier, "ChangePasswordFailed");
                                    MessageBox.Show(msgChangePasswordFailed, string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    return false;
                                }

                                // A rejected change shows a message but does not end the login;
                                // the loop carries on with whatever action the server returned.
                                if (resultPassword != ChangePasswordResult.Ok)
                                {
                                    string msgChangePasswordFailed = Taalmodule.GetInstance().Melding(formulier.NaamFormulier, resultPassword.ToString());
                                    MessageBox.Show(msgChangePasswordFailed, string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                }
                            }
                            else if (dr == DialogResult.Cancel)
                            {
                                return false;
                            }
                            break;
                        case LogonAction.SMSLogon:
                            //Also here we have to connect to the returned server. Luckily the session webservice object still /has/ the cluster info. So we only need to call the RequestSmsSendCode method to request a code. Afterwards the customer is send an SMS.
                            int minutes;
                            try
                            {
                                // Asks the server to send the SMS code; an exception ends the
                                // login.
                                minutes = session.SmsSendCode();
                            }
                            catch (Exception)
                            {
                                string msgRequestSmsSendCodeFailed = Taalmodule.GetInstance().Melding(formulier.NaamFormulier, "RequestSmsSendCode");
                                MessageBox.Show(msgRequestSmsSendCodeFailed, string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                return false;
                            }
                            FrmLantevoSMSLogon frmSms = new FrmLantevoSMSLogon();
                            DialogResult drSms = frmSms.ShowDialog();
                            if (drSms == DialogResult.OK)
                            {
                                string code = frmSms.Code;

                                SMSLogonResult resultSms = SMSLogonResult.Ok;
                                try
                                {
                                    resultSms = session.SmsLogon(code, out action);
                                }
                                catch (Exception)
                                {
                                    string msgChangePasswordFailed = Taalmodule.GetInstance().Melding(formulier.NaamFormulier, "ChangePasswordFailed");
                                    MessageBox.Show(msgChangePasswordFailed, string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    return false;
                                }

                                // Unlike a rejected password change, a rejected SMS code ends the
                                // login with false.
                                if (resultSms != SMSLogonResult.Ok)
                                {
                                    string msgSMSLogonFailed = Taalmodule.GetInstance().Melding(formulier.NaamFormulier, resultSms.ToString());
                                    MessageBox.Show(msgSMSLogonFailed, string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    return false;
                                }
                            }
                            else if (drSms == DialogResult.Cancel)
                            {
                                return false;
                            }
                            break;
                        default:
                            // Any other action ends the login with an exception that reaches
                            // formulier_OnSettingsChanged.
                            throw new Exception("Unknown Action");
                    }
                }

                //In case HTTP communication is used we need to store the SessionID (which equals the incoming UR). In case Soap Header communication is used this step isn't necessary
                sessionId = session.HeaderValue.SessionID;

                return true;
            }
            else
            {
                // The message is looked up with the name of the LogonResult value as its key.
                string msgLoginResultFailed = Taalmodule.GetInstance().Melding(formulier.NaamFormulier, result.ToString());
                MessageBox.Show(msgLoginResultFailed, string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }
        #endregion
        
        #region --> Events
        #endregion

        /// <summary>
        /// Code and description pair taken from elements 0 and 1 of a Finder result row.
        /// </summary>
        private class Item
        {
            public string Code { get; set; }
            public string Omschrijving { get; set; }
        }

    }
}
