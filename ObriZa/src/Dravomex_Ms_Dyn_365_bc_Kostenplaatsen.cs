/*
 * Reads general-ledger balances per cost center from a Business Central OData web service and
 * returns them as a DataTable of ledger rows for a period. The settings form supplies the server
 * URL and credentials; when its settings change, the company list is fetched into administraties,
 * and the chosen company is mapped back to its key for the queries. Inlezen first fetches amounts
 * grouped by account and cost center, then the trial balance. It splits each posting account's
 * balance into one row per cost center plus a remainder row. Any failure is logged and yields a
 * table with columns but no rows.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Data;

using ValbeVel;
using BelvaRix;
using TorroNia;
using System.Net;
using System.IO;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using Newtonsoft.Json;

namespace ObriZa
{
    public class Dravomex_Ms_Dyn_365_bc_Kostenplaatsen : PakketKoppelingBaseKostenplaatsen
    {
        private Forms.FrmMs_Dyn_365_bc_OP_BA formulier;
        /// <summary>
        /// Maps each company's key (the service's Name) to the label shown to the user, "display
        /// name (Name)"; filled by GetAdministraties and emptied on any load failure.
        /// </summary>
        private Dictionary<string, string> administraties = new Dictionary<string, string>();

        public Dravomex_Ms_Dyn_365_bc_Kostenplaatsen()
            : base()
        {
        }

        /// <summary>
        /// De connectiestring van de koppeling.
        /// In deze koppeling wordt er een ASP.NET service aangeroepen, daarom
        /// is er geen databaseconnectie nodig.
        /// </summary>
        public String ConnectionString
        {
            get { return ""; }
        }

        /// <summary>
        /// Reverse lookup from the selected label in Administratie to the company key used in the
        /// OData URLs; yields null when no label matches, for example while the list is empty.
        /// </summary>
        private string AdministratieID { get { return administraties.Where(admin => admin.Value.Equals(Administratie)).Select(admin => admin.Key).FirstOrDefault(); } }
        /// <summary>
        /// Builds the settings form on first access and hooks its events, so every later read
        /// returns the same instance until that form is disposed.
        /// </summary>
        public override Form Formulier
        {
            get
            {
                if (null == formulier)
                {
                    formulier = new Forms.FrmMs_Dyn_365_bc_OP_BA();
                    formulier.Disposed += new EventHandler(formulier_Disposed);
                    formulier.OnSettingsChanged += new EventHandler(formulier_OnSettingsChanged);
                }
                return formulier;
            }
        }

        /// <summary>
        /// Reloads the company list with the new server and credentials, then calls
        /// AdministratiesChanged so the base class can react to the new Administraties list.
        /// </summary>
        void formulier_OnSettingsChanged(object sender, EventArgs e)
        {
            GetAdministraties();
            AdministratiesChanged();
        }

        /// <summary>
        /// Dropping the reference makes the next Formulier read build a fresh form instead of
        /// returning a disposed one.
        /// </summary>
        void formulier_Disposed(object sender, EventArgs e)
        {
            formulier = null;
        }

        /// <summary>
        /// Deze methode geeft aan of deze pakketkoppeling beschikbaar is.
        /// </summary>
        public override Boolean Beschikbaar
        {
            get
            {
                // Offered only when the licence list contains the COVEBMSDYN type.
                return SettingsDBKoppeling.Licentie.Any(t => t == SettingsDBKoppeling.LicentieType.COVEBMSDYN);
            }
        }

        public override Boolean? RequieresLogin
        {
            get { return false; }
        }

        public override List<String> Administraties
        {
            // Exposes only the labels, sorted alphabetically; the keys stay internal and are
            // recovered through AdministratieID.
            get { return administraties.Values.OrderBy(naam => naam).ToList(); }
        }

        /// <summary>
        /// Retourneert de naam van het pakket.
        /// </summary>
        /// <returns>De naam van het pakket (max 40 tekens inclusief evt spaties).</returns>
        public override String FinancieelPakket
        {
            get { return "Microsoft Dynamics 365 bc Dravomex"; }
        }

        /// <summary>
        /// Retourneert de ID die dit pakket uniek identificeert.
        /// </summary>
        /// <returns>De ID (max 40 tekens inclusief evt spaties).</returns>
        public override String PakketID
        {
            get { return "Dravomex_Ms_Dyn_365_bc"; }
        }

        /// <summary>
        /// Deze methode haalt de benodigde informatie uit het pakket en geeft dit terug.
        /// De DataTable die teruggegeven wordt bestaat uit de volgende velden:
        ///
        /// GrootboekNr
        /// Omschrijving
        /// Kostenplaatscode
        /// Kostenplaatsomschrijving
        /// Debet
        /// Credit
        ///
        /// </summary>
        /// <returns></returns>
        public override DataTable Inlezen(int periode, int jaar)
        {
            DataTable dt = new DataTable();
            dt.Columns.AddRange(new DataColumn[] { new DataColumn("GrootboekNr", typeof(string))
                                                    , new DataColumn("Omschrijving", typeof(string))
                                                    , new DataColumn("Kostenplaatscode", typeof(string))
                                                    , new DataColumn("Kostenplaatsomschrijving", typeof(string))
                                                    , new DataColumn("Debet", typeof(string))
                                                    , new DataColumn("Credit", typeof(string))
                                                 });

            try
            {
                List<Kostensaldo> saldoLijst = new List<Kostensaldo>();

                DateTime? begin = null;
                DateTime? eind = null;
                // With at most 12 periods each period is a calendar month and the range is
                // cumulative from the start of the year, e.g. periode 4 runs from day 1 of month 1
                // to day 30 of month 4 of jaar; a periode above 12 here makes the DateTime
                // constructor throw, which ends in an empty table.
                if (KlantRelatie.AantalPeriodes.Key < 13)
                {
                    begin = new DateTime(jaar, 1, 1);
                    eind = new DateTime(jaar, periode, DateTime.DaysInMonth(jaar, periode));
                }
                else
                {
                    // Other period schemes are left to BepaalDatumsVanuitPeriode, which fills
                    // begin and end by reference.
                    SettingsDBKoppeling.BepaalDatumsVanuitPeriode(KlantRelatie, periode, jaar, ref begin, ref eind);
                }

                saldoLijst = new List<Kostensaldo>();
                // First query: amounts already summed per account and Global Dimension 1 code
                // within the date range; these become the cost-center parts of each account.
                string url = @"{0}/Company('{1}')/SpeedBook_GL_agg?$filter=Posting_Date_FilterOnly ge {2} and Posting_Date_FilterOnly le {3}";
                // formulier is only created through the Formulier property, so it is read here to
                // make sure the settings form exists before its values are used.
                formulier = (Forms.FrmMs_Dyn_365_bc_OP_BA)Formulier;
                // Dates go into the OData filter as yyyy-MM-dd; AdministratieID selects the
                // company in the path.
                string uri = string.Format(url, formulier.ServerUrl, AdministratieID, begin.Value.ToString("yyyy-MM-dd"), eind.Value.ToString("yyyy-MM-dd"));
                HttpWebRequest req = (HttpWebRequest)WebRequest.Create(uri);
                req.Method = "GET";
                req.Credentials = new NetworkCredential(formulier.Gebruikersnaam, formulier.Wachtwoord);
                req.Headers.Add("Accept-Language", "en-US,en;q=0.9");

                using (HttpWebResponse response = (HttpWebResponse)req.GetResponse())
                {
                    // GetResponse throws on error statuses itself, so this catches only other
                    // non-200 statuses it returns, turning them into an exception for the outer
                    // catch.
                    if (response.StatusCode != HttpStatusCode.OK)
                    {
                        Logger.Write(response.StatusDescription);
                        throw new Exception(response.StatusDescription);
                    }

                    StreamReader reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8);
                    SpeedBook_GL_Agg_Lines account_detail = JsonConvert.DeserializeObject<SpeedBook_GL_Agg_Lines>(reader.ReadToEnd());
                    foreach (SpeedBook_GL_Agg reg in account_detail.value)
                    {
                        // Only account number, cost-center code and amount are kept; the other
                        // Kostensaldo fields stay at their defaults.
                        saldoLijst.Add(new Kostensaldo() { Rekeningnummer = reg.G_L_Account_No, Kostenplaatscode = reg.Global_Dimension_1_Code, Bedrag = reg.Sum_Amount });
                    }
                }

                // Second query: the trial balance over the same range, which gives each account's
                // total balance at the end date.
                url = @"{0}/Company('{1}')/trialBalance?$filter=dateFilter ge {2} and dateFilter le {3}";
                uri = string.Format(url, formulier.ServerUrl, AdministratieID, begin.Value.ToString("yyyy-MM-dd"), eind.Value.ToString("yyyy-MM-dd"));
                req = (HttpWebRequest)WebRequest.Create(uri);
                req.Method = "GET";
                req.Credentials = new NetworkCredential(formulier.Gebruikersnaam, formulier.Wachtwoord);

                using (HttpWebResponse response = (HttpWebResponse)req.GetResponse())
                {
                    if (response.StatusCode != HttpStatusCode.OK)
                    {
                        Logger.Write(response.StatusDescription);
                        throw new Exception(response.StatusDescription);
                    }

                    StreamReader reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8);
                    TrialBalance account_detail = JsonConvert.DeserializeObject<TrialBalance>(reader.ReadToEnd());
                    foreach (TrialBalanceLine trialbalanceline in account_detail.value)
                    {
                        // Heading and total lines are skipped so only posting accounts produce
                        // rows and no amount is counted twice.
                        if (trialbalanceline.AccountType != "Posting") continue;
                        // Net balance is debit minus credit rounded to two decimals; positive
                        // amounts go to the Debet column, zero or negative ones to Credit as
                        // absolute values.
                        decimal saldo = Math.Round(DataConverter.ConvertTextToAmount(trialbalanceline.BalanceAtDateDebit) - DataConverter.ConvertTextToAmount(trialbalanceline.BalanceAtDateCredit), 2);
                        string debetbedrag = saldo > 0 ? saldo.ToString() : "0";
                        string creditbedrag = saldo > 0 ? "0" : Math.Abs(saldo).ToString();
                        string rekeningnummer = "", rekeningomschrijving = "", kostenplaatscode = "", kostenplaatsOmschrijving = "";
                        decimal totaal = saldo;
                        // Writes one row per cost-center amount booked on this account and
                        // subtracts it from totaal, so the remainder row below carries what no
                        // cost center explains. For example, a balance of 100 with cost-center
                        // amounts 60 and 30 gives rows 60, 30 and a remainder of 10.
                        foreach (Kostensaldo kp_saldo in saldoLijst.Where(x => x.Rekeningnummer == trialbalanceline.Number))
                        {
                            debetbedrag = kp_saldo.Bedrag > 0 ? kp_saldo.Bedrag.ToString() : "0";
                            creditbedrag = kp_saldo.Bedrag > 0 ? "0" : Math.Abs(kp_saldo.Bedrag).ToString();
                            // Codes a, b and c feed the customer's format strings, so account
                            // number, description and cost center can be combined into any output
                            // column.
                            List<Opmaakgegeven> opmaakgegeven = new List<Opmaakgegeven>();
                            opmaakgegeven.Add(new Opmaakgegeven() { Code = "a", Waarde = trialbalanceline.Number });
                            opmaakgegeven.Add(new Opmaakgegeven() { Code = "b", Waarde = trialbalanceline.Display });
                            opmaakgegeven.Add(new Opmaakgegeven() { Code = "c", Waarde = kp_saldo.Kostenplaatscode });
                            rekeningnummer = DataUtilities.BepaalWaardeViaOpmaakExtra(KlantRelatie.OpmaakRekeningnummer, opmaakgegeven);
                            rekeningomschrijving = DataUtilities.BepaalWaardeViaOpmaakExtra(KlantRelatie.OpmaakRekeningomschrijving, opmaakgegeven);
                            kostenplaatscode = DataUtilities.BepaalWaardeViaOpmaakExtra(KlantRelatie.OpmaakKostenplaatscode, opmaakgegeven);
                            kostenplaatsOmschrijving = DataUtilities.BepaalWaardeViaOpmaakExtra(KlantRelatie.OpmaakKostenplaatsomschrijving, opmaakgegeven);
                            dt.Rows.Add(new Object[] { rekeningnummer, rekeningomschrijving, kostenplaatscode, kostenplaatsOmschrijving, debetbedrag, creditbedrag });
                            totaal -= kp_saldo.Bedrag;
                        }
                        //iedere regel wordt minimaal 1 keer weggeschreven
                        List<Opmaakgegeven> opmaak = new List<Opmaakgegeven>();
                        opmaak.Add(new Opmaakgegeven() { Code = "a", Waarde = trialbalanceline.Number });
                        opmaak.Add(new Opmaakgegeven() { Code = "b", Waarde = trialbalanceline.Display});
                        rekeningnummer = DataUtilities.BepaalWaardeViaOpmaakExtra(KlantRelatie.OpmaakRekeningnummer, opmaak);
                        rekeningomschrijving = DataUtilities.BepaalWaardeViaOpmaakExtra(KlantRelatie.OpmaakRekeningomschrijving, opmaak);
                        kostenplaatscode = DataUtilities.BepaalWaardeViaOpmaakExtra(KlantRelatie.OpmaakKostenplaatscode, opmaak);
                        kostenplaatsOmschrijving = DataUtilities.BepaalWaardeViaOpmaakExtra(KlantRelatie.OpmaakKostenplaatsomschrijving, opmaak);
                        debetbedrag = totaal > 0 ? totaal.ToString() : "0";
                        creditbedrag = totaal > 0 ? "0" : Math.Abs(totaal).ToString();
                        dt.Rows.Add(new Object[] { rekeningnummer, rekeningomschrijving, kostenplaatscode, kostenplaatsOmschrijving, debetbedrag, creditbedrag });
                    }
                }
            }
            catch (Exception e)
            {
                // Rows already added before the failure are removed, so a partial result is never
                // returned.
                dt.Rows.Clear();
                Logger.Write(e);
            }

            return dt;
        }

        #region classes
        /// <summary>
        /// JSON shapes of the OData responses, deserialised by Newtonsoft.Json through matching
        /// property names; each response lists its records in value.
        /// </summary>
        public class Companies
        {
            public string odatacontext { get; set; }
            public Company[] value { get; set; }
        }

        public class Company
        {
            public string Odataetag { get; set; }
            public string Name { get; set; }
            public string Display_Name { get; set; }
        }

        public class TrialBalance
        {
            public string odatacontext { get; set; }
            public TrialBalanceLine[] value { get; set; }
        }

        /// <summary>
        /// Amounts arrive as text and are converted with DataConverter.ConvertTextToAmount before
        /// use.
        /// </summary>
        public class TrialBalanceLine
        {
            public string Odataetag { get; set; }
            public string Number { get; set; }
            public string AccountId { get; set; }
            public string AccountType { get; set; }
            public string Display { get; set; }
            public string TotalDebit { get; set; }
            public string TotalCredit { get; set; }
            public string BalanceAtDateDebit { get; set; }
            public string BalanceAtDateCredit { get; set; }
            public string DateFilter { get; set; }
        }

        public class SpeedBook_GL_Agg_Lines
        {
            public string odatacontext { get; set; }
            public SpeedBook_GL_Agg[] value { get; set; }
        }

        /// <summary>
        /// Sum_Amount is already a signed decimal: positive for debit, negative for credit, as
        /// Inlezen reads it.
        /// </summary>
        public class SpeedBook_GL_Agg
        {
            public string G_L_Account_No { get; set; }
            public string Global_Dimension_1_Code { get; set; }
            public decimal Sum_Amount { get; set; }
            public string G_L_Account_Name { get; set; }
        }

        /// <summary>
        /// Holds one cost-center amount from the first query for matching against trial-balance
        /// lines by Rekeningnummer.
        /// </summary>
        public class Kostensaldo
        {
            public int Jaar { get; set; }
            public int Maand { get; set; }
            public string Rekeningnummer { get; set; }
            public string Kostenplaatscode { get; set; }
            public string Kostendragercode { get; set; }
            public decimal Bedrag { get; set; }
        }
        #endregion

        /// <summary>
        /// Only called from the settings-changed handler, which the form raises, so formulier
        /// exists here. Clearing first means a failed load leaves an empty list instead of stale
        /// companies.
        /// </summary>
        private void GetAdministraties()
        {
            administraties.Clear();
            try
            {
                // The company list is read through a company endpoint named in the path, the same
                // for every selected administration.
                string url = String.Format(@"{0}/Company('Dravomex Techniek')/Bedrijven", formulier.ServerUrl);
                HttpWebRequest req = (HttpWebRequest)WebRequest.Create(url);
                req.Method = "GET";
                req.Credentials = new NetworkCredential(formulier.Gebruikersnaam, formulier.Wachtwoord);
                using (HttpWebResponse response = (HttpWebResponse)req.GetResponse())
                {
                    if (response.StatusCode != HttpStatusCode.OK)
                    {
                        Logger.Write(response.StatusDescription);
                        throw new Exception(response.StatusDescription);
                    }

                    StreamReader reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8);
                    Companies Companies = JsonConvert.DeserializeObject<Companies>(reader.ReadToEnd());
                    foreach (Company company in Companies.value)
                    {
                        string naam = company.Display_Name;
                        // Falls back to the key when a company has no display name, so every label
                        // is non-empty, e.g. "Name (Name)".
                        if (string.IsNullOrEmpty(naam)) naam = company.Name;
                        // Dictionary.Add throws on a repeated Name; the catch then clears
                        // everything, so one duplicate empties the whole list.
                        administraties.Add(company.Name, String.Format("{0} ({1})", naam, company.Name));
                    }
                }
            }
            catch (Exception e)
            {
                Logger.Write(e);
                administraties.Clear();
            }
        }
        public override String Validate()
        {
            return "";
        }
    }
}
