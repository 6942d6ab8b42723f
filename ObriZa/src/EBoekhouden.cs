/*
 * Connects the export module to a bookkeeping SOAP service. It lists the account's
 * administrations, loads the ledger accounts of the selected one, and reads their saldi into a
 * table of ledger number, description, debit and credit. Each of the three reading steps opens its
 * own session through RequestSessionId and builds fresh clients through GetEboekhoudenService,
 * which share one HTTPS binding. The settings form supplies the username and two security codes,
 * and the selected administration is found again by its company name. VoorbereidenInlezen must run
 * before Inlezen, since Inlezen takes descriptions and account kinds from the list it loads.
 */
namespace ObriZa
{
    using Microsoft.Practices.EnterpriseLibrary.Logging;
    using ValbeVel;
    using ObriZa.EBoekhoudenServices;
    using ObriZa.Forms;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Linq;
    using System.Net;
    using System.Reflection;
    using System.ServiceModel;
    using System.ServiceModel.Channels;
    using System.Windows.Forms;

    /// <summary>
    /// Exportmodule Lanlerix voor e-Boekhouden.nl
    /// </summary>
    public class EBoekhouden : PakketKoppelingBase
    {
        /// <summary>
        /// One ledger account as loaded by VoorbereidenInlezen; Balance decides which of the two
        /// saldi queries in Inlezen reports the account.
        /// </summary>
        public class LedgerAccount
        {
            public string Code { get; set; }
            public string Description { get; set; }
            public bool Balance { get; set; }
        }

        /// <summary>
        /// URL van de API
        /// </summary>
        private string urlApi = "https://soap.e-boekhouden.nl/soap.asmx";

        /// <summary>
        /// Session id
        /// </summary>
        private string SessionID;

        /// <summary>
        /// De lijst met administraties
        /// </summary>
        private Dictionary<cAdministratie, string> administraties = new Dictionary<cAdministratie, string>();

        /// <summary>
        /// Null until VoorbereidenInlezen runs, which replaces it with a new list each time;
        /// Inlezen searches it without a null check as soon as a saldo comes back.
        /// </summary>
        private List<LedgerAccount> LedgerAccounts = null;

        /// <summary>
        /// De geselecteerde administratie
        /// </summary>
        private cAdministratie AdministratieID
        {
            // Finds the key whose company name equals the selected Administratie. With duplicate
            // names the first match in dictionary order wins, and with no match or no selection
            // the result is null, which both reading methods check.
            get { return administraties.Where(admin => admin.Value.Equals(Administratie)).Select(admin => admin.Key).FirstOrDefault(); }
        }

        /// <summary>
        /// Formuliertje
        /// </summary>
        private FrmeBoekhouden formulier;

        #region Proporties
        /// <summary>
        /// Formulier door pakketkoppeling
        /// </summary>
        public override Form Formulier
        {
            get
            {
                // The form is created lazily and its handlers are attached only at creation, so
                // repeated access never attaches them twice.
                if (formulier == null)
                {
                    formulier = new FrmeBoekhouden();
                    formulier.Disposed += new EventHandler(formulier_Disposed);
                    formulier.OnSettingsChanged += new EventHandler(formulier_OnSettingsChanged);
                }

                return formulier;
            }
        }

        /// <summary>
        /// On settings changed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void formulier_OnSettingsChanged(object sender, EventArgs e)
        {
            // All three credentials are needed to open a session; if any is missing the list is
            // emptied without contacting the service.
            if (string.IsNullOrEmpty(formulier.Gebruikersnaam) || string.IsNullOrEmpty(formulier.Beveiligingscode1) || string.IsNullOrEmpty(formulier.Beveiligingscode2))
            {
                administraties = new Dictionary<cAdministratie, string>();
            }
            else
            {
                GetAdministraties();
            }
            // Runs in both branches, so listeners hear of the change even when the list was just
            // emptied.
            AdministratiesChanged();
        }

        /// <summary>
        /// Formulier dispossed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void formulier_Disposed(object sender, EventArgs e)
        {
            // Dropping the reference makes the next Formulier access build a new form with fresh
            // handlers.
            formulier = null;
        }

        /// <summary>
        /// Geef aan of het pakket is ingesteld
        /// </summary>
        public override bool? RequieresLogin
        {
            get { return true; }
        }

        /// <summary>
        /// Administraties
        /// </summary>
        public override List<string> Administraties
        {
            // Names are sorted only here; the default choice in GetAdministraties takes the first
            // dictionary entry, not the first sorted name.
            get { return administraties.OrderBy(admin => admin.Value).Select(admin => admin.Value).ToList(); }
        }

        /// <summary>
        /// Naam van het financiele pakket
        /// </summary>
        public override string FinancieelPakket
        {
            get { return "e-Boekhouden.nl"; }
        }

        public override string PakketID { get { return "eBoekhouden"; } }

        /// <summary>
        /// Available when the license list holds DBEBOEK or DBALLES.
        /// </summary>
        public override bool Beschikbaar { get { return SettingsDBKoppeling.Licentie.Any(t => t == SettingsDBKoppeling.LicentieType.DBEBOEK || t == SettingsDBKoppeling.LicentieType.DBALLES); } }
        #endregion

        /// <summary>
        /// Ophalen grootboekrekeningen
        /// </summary>
        public override void VoorbereidenInlezen()
        {
            // Reset before the selection check, so without a selected administration the list is
            // empty rather than left over from a previous administration.
            LedgerAccounts = new List<LedgerAccount>();

            string sessionId = string.Empty;
            if (AdministratieID == null) { return; }
            // The session is opened for the selected administration's Guid; if the service refuses
            // it, the list stays empty.
            if (RequestSessionId(formulier.Gebruikersnaam, formulier.Beveiligingscode1, formulier.Beveiligingscode2, AdministratieID.Guid, out sessionId))
            {
                soapAppSoapClient service = GetEboekhoudenService();
                cResultGetGrootboekrekeningen result = service.GetGrootboekrekeningen(sessionId, formulier.Beveiligingscode2, new cGrootboekrekeningFilter());
                if (result != null)
                {
                    if (result.Rekeningen != null)
                    {
                        foreach (cGrootboekrekening rekening in result.Rekeningen)
                        {
                            // An account with Categorie "VW" gets Balance false and is read by
                            // Inlezen from the period query; any other category, null included,
                            // gets Balance true and is read from the query up to the end date.
                            this.LedgerAccounts.Add(new LedgerAccount() { Code = rekening.Code, Description = rekening.Omschrijving, Balance = rekening.Categorie != "VW" }); 
                        }
                    }
                }
                // Closes the session opened for this read; it is not reached if an exception
                // escapes earlier.
                service.CloseSession(sessionId);
            }
        }

        /// <summary>
        /// Inlezen van het databestand
        /// </summary>
        /// <param name="periode">Periode</param>
        /// <param name="jaar">Jaar</param>
        /// <returns></returns>
        public override DataTable Inlezen(int periode, int jaar)
        {
            DataTable tb = new DataTable();
            tb.Columns.AddRange(new DataColumn[] { new DataColumn("GrootboekNr", typeof(string)), new DataColumn("Omschrijving", typeof(string)), new DataColumn("Debet", typeof(string)), new DataColumn("Credit", typeof(string)) });

            string sessionId;
            // Unlike VoorbereidenInlezen, which returns quietly, reading without a selection
            // raises an exception to the caller.
            if (AdministratieID == null) { throw new Exception("Selecteer eerst een administratie"); }
            if (RequestSessionId(formulier.Gebruikersnaam, formulier.Beveiligingscode1, formulier.Beveiligingscode2, AdministratieID.Guid, out sessionId))
            {
                soapAppSoapClient service = GetEboekhoudenService();

                int startDay = 1;
                int startMonth = 1;
                // StartBoekjaar is split on '-' with the first part as day and the last as month,
                // so "1-7" gives day 1 and month 7; without the field the year starts on day 1 of
                // month 1.
                if (!string.IsNullOrEmpty(AdministratieID.StartBoekjaar))
                {
                    startDay = int.Parse(AdministratieID.StartBoekjaar.Split('-').First());
                    startMonth = int.Parse(AdministratieID.StartBoekjaar.Split('-').Last());
                }
                
                DateTime fromDate = new DateTime(jaar, startMonth, startDay);

                // With start day 1, start month 1 and periode 3, toDate starts at day 1 of month
                // 3, AddMonths(1) moves it to day 1 of month 4, and minus one day gives the last
                // day of month 3.
                DateTime toDate = new DateTime(jaar, periode, startDay);
                toDate = toDate.AddMonths(startMonth);
                toDate = toDate.AddDays(-1);

                // This first query has no start date and feeds only accounts whose Balance is
                // true.
                cSaldiFilter toFilter = new cSaldiFilter() { DatumTot = toDate };
                var toResult = service.GetSaldi(sessionId, formulier.Beveiligingscode2, toFilter);

                foreach(cSaldo saldo in toResult.Saldi)
                {
                    LedgerAccount ledgerAccount = LedgerAccounts.FirstOrDefault(x => x.Code == saldo.Code);
                    // A code missing from LedgerAccounts gets an empty account whose Balance is
                    // false, so it is skipped here and reported by the second loop with a null
                    // description.
                    if(ledgerAccount == null)
                    {
                        ledgerAccount = new LedgerAccount();
                    }

                    if (!ledgerAccount.Balance) { continue; }

                    string grootboeknr = saldo.Code;
                    string omschrijving = ledgerAccount.Description;
                    // Positive saldi go to debit and the rest to credit as an absolute value: 250
                    // gives debit 250 and credit 0, -80 gives debit 0 and credit 80, and 0 gives 0
                    // on both sides.
                    string debet = saldo.Saldo > 0 ? saldo.Saldo.ToString() : "0";
                    string credit = saldo.Saldo > 0 ? "0" : Math.Abs(saldo.Saldo).ToString();

                    tb.Rows.Add(grootboeknr, omschrijving, debet, credit);
                }

                // The second query spans fromDate to toDate and feeds only accounts whose Balance
                // is false.
                cSaldiFilter fromFilter = new cSaldiFilter() { DatumVan = fromDate, DatumTot = toDate };
                var fromResult = service.GetSaldi(sessionId, formulier.Beveiligingscode2, fromFilter);

                foreach (cSaldo saldo in fromResult.Saldi)
                {
                    LedgerAccount ledgerAccount = LedgerAccounts.FirstOrDefault(x => x.Code == saldo.Code);
                    if (ledgerAccount == null)
                    {
                        ledgerAccount = new LedgerAccount();
                    }

                    if (ledgerAccount.Balance) { continue; }

                    // The sign is flipped before the same debit/credit split, so a saldo of 120
                    // becomes -120 and is written as credit 120, while -45 becomes debit 45.
                    saldo.Saldo = saldo.Saldo * -1;

                    string grootboeknr = saldo.Code;
                    string omschrijving = ledgerAccount.Description;
                    string debet = saldo.Saldo > 0 ? saldo.Saldo.ToString() : "0";
                    string credit = saldo.Saldo > 0 ? "0" : Math.Abs(saldo.Saldo).ToString();

                    tb.Rows.Add(grootboeknr, omschrijving, debet, credit);
                }
            }
            // If the session is refused, the table comes back with its four columns and no rows.
            return tb;
        }

        /// <summary>
        /// Valideer de instellingen
        /// </summary>
        /// <returns></returns>
        public override string Validate()
        {
            // Returns null when valid and otherwise a resource key; only the username is checked
            // here.
            string errorresourcekey = null;

            if (string.IsNullOrEmpty(formulier.Gebruikersnaam))
            {
                errorresourcekey = "AccountRequiered";
            }

            return errorresourcekey;
        }

        /// <summary>
        /// Ophalen administraties
        /// </summary>
        private void GetAdministraties()
        {
            // Cleared first, so a failure below leaves only the entries added before it.
            administraties.Clear();

            try
            {
                string sessionId = string.Empty;
                // A null administration id makes RequestSessionId use OpenSession instead of
                // OpenSessionSub.
                if (RequestSessionId(formulier.Gebruikersnaam, formulier.Beveiligingscode1, formulier.Beveiligingscode2, null, out sessionId))
                {
                    soapAppSoapClient service = GetEboekhoudenService();

                    cResultGetAdministraties result = service.GetAdministraties(sessionId, formulier.Beveiligingscode2);

                    if (result != null)
                    {
                        foreach (cAdministratie boekhoudenAdministratie in result.Administraties)
                        {
                            // Keyed by the administration object with its company name as value; a
                            // duplicate key makes Add throw into the catch below.
                            administraties.Add(boekhoudenAdministratie, boekhoudenAdministratie.Bedrijf);
                        }
                    }
                }
            }
            catch(Exception e)
            {
                // Errors are logged and shown in a message box, not rethrown, so
                // formulier_OnSettingsChanged still goes on to call AdministratiesChanged.
                Logger.Write(e);
                string msg = Taalmodule.GetInstance().Foutmelding(formulier.NaamFormulier, "ErrorOphalenAdministraties");
                MessageBox.Show(msg, string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }

            // An existing selection is kept; otherwise the first dictionary entry becomes the
            // default.
            if (administraties.Count > 0 && string.IsNullOrEmpty(Administratie))
            {
                Administratie = administraties.First().Value;
            }
        }

        /// <summary>
        /// Maak een nieuwe instantie van de webservice
        /// </summary>
        /// <returns></returns>
        private soapAppSoapClient GetEboekhoudenService()
        {
            // The shared binding's limit is set to int.MaxValue bytes before each client is built,
            // so large account or saldi replies are accepted.
            m_Binding.MaxReceivedMessageSize = 2147483647;
            soapAppSoapClient service = new soapAppSoapClient(m_Binding, GetEndpoint());
            return service;
        }

        /// <summary>
        /// The _Binding
        /// </summary>
        private BasicHttpsBinding m_Binding = new BasicHttpsBinding();

        /// <summary>
        /// Haal het webservice EndPoint op
        /// </summary>
        /// <returns></returns>
        public EndpointAddress GetEndpoint()
        {
            Uri uri = new Uri(urlApi);
            // Existing pooled connections to the service are released before each new client is
            // created, using a non-public ServicePoint method through reflection; where the running
            // framework lacks that method (Mono) nothing is released.
            ReleaseConnections(uri);
            return new EndpointAddress(uri);
        }

        /// <summary>
        /// Close all connections
        /// </summary>
        /// <param name="uri"></param>
        public static void ReleaseConnections(Uri uri)
        {
            // FindServicePoint returns the ServicePoint that manages connections for the service's
            // URI.
            ServicePoint origPoint = ServicePointManager.FindServicePoint(uri);
            MethodInfo mi = origPoint.GetType().GetMethod("ReleaseAllConnectionGroups", BindingFlags.Instance | BindingFlags.NonPublic);
            mi?.Invoke(origPoint, null);
        }

        /// <summary>
        /// Request a session id
        /// </summary>
        /// <param name="username"></param>
        /// <param name="securityCode1"></param>
        /// <param name="securityCode2"></param>
        /// <param name="administrationId"></param>
        /// <param name="sessionId"></param>
        /// <returns></returns>
        private bool RequestSessionId(string username, string securityCode1, string securityCode2, string administrationId, out string sessionId)
        {
            // Set first so the out value is empty whenever false is returned.
            sessionId = string.Empty;
            try
            {
                //gebruik altijd het nieuwe exemplaar van de proxy voor elk referentieverzoek in je toepassing
                soapAppSoapClient service = GetEboekhoudenService();

                cResultOpenSession result = null;
                // An empty id opens a session on the account itself; otherwise OpenSessionSub
                // opens one for that administration.
                if (string.IsNullOrEmpty(administrationId))
                {
                    result = service.OpenSession(username, securityCode1, securityCode2, "");
                }
                else
                {
                    result = service.OpenSessionSub(username, securityCode1, securityCode2, "", administrationId);
                }

                //Info over de resultaten waaruit lastErrorCode afgeleid is:
                //https://api.e-boekhouden.nl/soap/help/operation/OpenSessionSub.html

                if (string.IsNullOrEmpty(result.ErrorMsg.LastErrorCode))
                {
                    // An empty LastErrorCode is the only success signal read here.
                    sessionId = result.SessionID;
                    return true;
                }
                else if (string.IsNullOrEmpty(administrationId))
                {
                    // A failed main-account session is tried once more; a failed sub-administration
                    // session is never replaced by a main-account session.
                    result = service.OpenSession(username, securityCode1, securityCode2, "");
                    if (string.IsNullOrEmpty(result.ErrorMsg.LastErrorCode))
                    {
                        sessionId = result.SessionID;
                        return true;
                    }
                }
            }
            catch { throw; }
            // Only a session the service refuses ends up here as false with an empty session id;
            // an exception, including a null result or ErrorMsg, reaches the caller.
            return false;
        }
    }
}
