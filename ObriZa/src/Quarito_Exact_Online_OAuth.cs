/*
 * Pulls bookkeeping data from a remote accounting service over HTTP, using a bearer token held by
 * the settings form, and turns it into report files and a trial-balance table. When the form
 * reports changed settings, the administraties map is reloaded from the Divisions endpoint.
 * Inlezen and ReadAccounts turn the chosen administration name back into its key through that map.
 * VoorbereidenInlezen pages through the JSON API for each selected administration, converts
 * amounts with rates from consolidation files, and writes project and cost-centre JSON files.
 * Inlezen uses the XML download endpoint to fix the financial year, loads RGS codes through
 * ReadAccounts, then pages through balances.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml.XPath;
using System.IO;
using System.Data;
using System.Xml;
using BelvaRix;
using ValbeVel;
using DotNetOpenAuth.OAuth2;
using System.Net;
using System.Web;
using System.Threading;
using System.Globalization;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using Newtonsoft.Json;
using ObriZa.Forms;

namespace ObriZa
{
    /// <summary>
    /// Plugs this connection into the import dialog through the PakketKoppelingBase overrides. The
    /// read methods use the formulier field directly for the base URL, token checks and requests,
    /// so Formulier must have created the form before any of them runs.
    /// </summary>
    public class Quarito_Exact_Online_OAuth : PakketKoppelingBase
    {
        #region "Velden"

        /// <summary>
        /// Holds the settings form created lazily by Formulier. It is set back to null when the
        /// form is disposed, so the next access builds and wires a new one.
        /// </summary>
        protected FrmExactOnline_OAuth_Quarito formulier;
        /// <summary>
        /// Filled by ReadAccounts with each ledger account code and its RGS classification links,
        /// then read by Inlezen to attach an RGS code to each balance row. It stays null until
        /// ReadAccounts has run, and it is replaced rather than appended to on every run.
        /// </summary>
        List<ExactAccount> ExactAccounts = null;
        /// <summary>
        /// Maps the division Code returned by the Divisions endpoint to a display text of the form
        /// "HID padded to six digits - description". GetAdministraties clears and rebuilds it, and
        /// both the Administraties list and the lookups in VoorbereidenInlezen read it.
        /// </summary>
        private Dictionary<long, string> administraties = new Dictionary<long, string>();
        private long AdministratieID
        {
            get
            {
                // Reverse lookup from the selected display name (Administratie from the base
                // class) to its division key. If no entry matches, FirstOrDefault on a long
                // sequence yields 0, and that 0 is then used as the division in the request URLs.
                return administraties.Where((admin) => admin.Value.Equals(Administratie)).Select((admin) => admin.Key).FirstOrDefault();
            }
        }
        #endregion

        #region "Properties"

        public override Form Formulier
        {
            get
            {
                // The event handlers are attached only when a new form is built. Because
                // formulier_Disposed clears the field, a form closed and reopened gets fresh
                // handlers and never a second set on the same instance.
                if (this.formulier == null)
                {
                    this.formulier = new FrmExactOnline_OAuth_Quarito();
                    this.formulier.Disposed += new EventHandler(this.formulier_Disposed);
                    this.formulier.OnSettingsChanged += new EventHandler(this.formulier_OnSettingsChanged);
                }

                return this.formulier;
            }
        }

        #endregion

        #region Events
        /// <summary>
        /// Reloads the division map first and only then raises AdministratiesChanged. With that
        /// order, anything that reacts to the change and reads Administraties sees the new list and
        /// not the old one.
        /// </summary>
        protected void formulier_OnSettingsChanged(object sender, EventArgs e)
        {
            this.GetAdministraties();
            this.AdministratiesChanged();
        }

        protected void formulier_Disposed(object sender, EventArgs e)
        {
            // Dropping the reference is what makes Formulier build and wire a new form the next
            // time it is read.
            this.formulier = null;
        }

        public override bool? RequieresLogin 
        { 
            get 
            {
                return true;
            } 
        }

        public override List<String> Administraties 
        { 
            get 
            {
                // Returns only the display texts, sorted as strings. Because each text starts with
                // the HID padded to six digits, the sort follows the HID first. For example,
                // "000012 - B" comes before "000100 - A".
                return administraties.OrderBy((admin) => admin.Value).Select((admin) => admin.Value).ToList();
            } 
        }

        public override String FinancieelPakket
        {
            get
            {
                return "Exact Online Quarito";
            }
        }

        public override String PakketID
        {
            get
            {
                return "exact_db";
            }
        }

        public override bool RGS_Beschikbaar
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Als deze property true waarde geeft zal de pakketkoppeling als beschikbaar worden opgenomen in het importdialoogvenster
        /// </summary>
        public override bool Beschikbaar
        {
            get
            {
                // The connection is offered only when the licence list holds the CALVIEXONL entry.
                // With an empty licence list, Any returns false and the connection is hidden.
                return SettingsDBKoppeling.Licentie.Any(t => t == SettingsDBKoppeling.LicentieType.CALVIEXONL);
            }
        }

        /// <summary>
        /// Envelope of every JSON page read by the Read methods. The payload sits under the "d"
        /// property.
        /// </summary>
        public class Rootobject
        {
            public D d { get; set; }
        }

        public class D
        {
            /// <summary>
            /// Each element is left as a loosely typed Json.NET token. The Read methods turn it
            /// back into JSON text with ToString and deserialize it again into the concrete row
            /// type.
            /// </summary>
            public object[] results { get; set; }
            /// <summary>
            /// Link to the next page of results. When it is null or empty, the paging loop in each
            /// Read method stops after the current page.
            /// </summary>
            public string __next { get; set; }
        }

        /// <summary>
        /// Project row fetched by ReadProjects. Code is the join key for
        /// TransactionLine.ProjectCode and TimeTransaction.ProjectCode, and the account and
        /// classification fields go into every Projectinfo row built from it.
        /// </summary>
        public class Project
        {
            public string AccountCode { get; set; }
            public string AccountName { get; set; }
            public string Code { get; set; }
            public string Description { get; set; }
            public string ClassificationDescription { get; set; }
        }
        /// <summary>
        /// Ledger account from ReadGLAccounts. Code joins with the GLAccountCode of transaction
        /// lines and reporting balances, and only accounts whose BalanceType is "W" take part.
        /// BalanceSide "C" decides the Volgorde tag. The cost-centre export also reuses this type
        /// as a column list with only Code and Description filled.
        /// </summary>
        public class GLAccount
        {
            public string Code { get; set; }
            public string Description { get; set; }
            public string BalanceSide { get; set; }
            public string BalanceType { get; set; }
        }
        /// <summary>
        /// Transaction line from ReadTransactionLines. AmountDC is summed per group in
        /// VoorbereidenInlezen and multiplied by the rate found for FinancialYear and
        /// FinancialPeriod. Fields in the $select that are absent here, such as CostCenter, are
        /// dropped by Json.NET's default missing-member handling.
        /// </summary>
        public class TransactionLine
        {
            public string AccountCode { get; set; }
            public string AccountName { get; set; }
            public decimal AmountDC { get; set; }
            public int FinancialPeriod { get; set; }
            public int FinancialYear { get; set; }
            public string GLAccountCode { get; set; }
            public string GLAccountDescription { get; set; }
            public string ProjectCode { get; set; }
            public int Type { get; set; }
            public int Status { get; set; }
        }

        /// <summary>
        /// Employee from ReadEmployees. ID is matched against TimeTransaction.Employee, and
        /// FullName becomes the Medewerker value of time rows.
        /// </summary>
        private class Employee
        {
            public Guid ID { get; set; }
            public string FullName { get; set; }
        }
        /// <summary>
        /// Internal rate period for one employee. A null EndDate is treated as open-ended by the
        /// match in VoorbereidenInlezen. A null StartDate never matches, because a lifted
        /// comparison with null gives false.
        /// </summary>
        private class EmploymentInternalRate
        {
            public Guid Employee { get; set; }
            public DateTime? StartDate { get; set; }
            public DateTime? EndDate { get; set; }
            public decimal? InternalRate { get; set; }
        }
        /// <summary>
        /// Time entry from ReadTimeTransactions. Price is overwritten with the matched internal
        /// rate before grouping, so the API's own price remains only where no rate period matches.
        /// </summary>
        private class TimeTransaction
        {
            public DateTime Date { get; set; }
            public string Project { get; set; }
            public string ProjectCode { get; set; }
            public string ProjectDescription { get; set; }
            public Guid Employee { get; set; }
            public string HourStatus { get; set; }
            public decimal? Price { get; set; }
            public decimal Quantity { get; set; }
        }
        /// <summary>
        /// One output row of the project overview file. Rows are tagged by Volgorde: "0" and "1"
        /// come from transaction lines, "2" from time entries and "9" from the per-project
        /// summaries. The tag is part of the grouping and sort keys.
        /// </summary>
        public class Projectinfo
        {
            public int Jaar { get; set; }
            public int Periode { get; set; }
            public string Projectcode { get; set; }
            public string Projectnaam { get; set; }
            public string Projectrelatiecode { get; set; }
            public string Projectrelatienaam { get; set; }
            public string Classificatie { get; set; }
            [System.Xml.Serialization.XmlIgnore]
            public string Volgorde { get; set; }
            public string Medewerker { get; set; }
            public decimal Aantal { get; set; }
            public decimal InternTarief { get; set; }
            public decimal GerealiseerdeKosten { get; set; }
            public string Relatiecode { get; set; }
            public string Relatienaam { get; set; }
            public decimal Kosten { get; set; }
            public decimal Opbrengsten { get; set; }
        }

        /// <summary>
        /// Balance per year, period, ledger account and cost centre from ReadReportingBalances. The
        /// debit and credit amounts are already converted with BepaalKoers when read. Groep stays
        /// null until VoorbereidenInlezen assigns the index of the cost-centre group.
        /// </summary>
        public class ReportingBalance
        {
            public int ReportingYear { get; set; }
            public int ReportingPeriod { get; set; }
            public string GLAccountCode { get; set; }
            public string GLAccountDescription { get; set; }
            public string CostCenterCode { get; set; }
            public string CostCenterDescription { get; set; }
            public int? Groep { get; set; }
            public decimal AmountDebit { get; set; }
            public decimal AmountCredit { get; set; }
        }

        /// <summary>
        /// Link between an administration number found in a client's source file and a division key
        /// from administraties (stored in AdminHID). The trade names tie it to consolidation rates
        /// and to progress captions.
        /// </summary>
        public class Koppeling
        {
            public long Adminnummer { get; set; }
            public long AdminHID { get; set; }
            public string Handelsnaam { get; set; }
            public string Handelsnaam_Rapportage { get; set; }
        }
        /// <summary>
        /// Conversion rate for one division key and one year and month, taken from a consolidation
        /// file. BepaalKoers looks these up.
        /// </summary>
        public class Koers
        {
            public long AdminHID { get; set; }
            public long Jaar { get; set; }
            public long Maand { get; set; }
            public decimal Waarde { get; set; }
        }

        /// <summary>
        /// One RGS classification link of a ledger account. Type holds the scheme code, which
        /// always starts with "RGS" because ReadAccounts filters on that prefix, and Code holds the
        /// classification code.
        /// </summary>
        public class ExactRGS
        {
            public string Type { get; set; }
            public string Code { get; set; }
        }
        /// <summary>
        /// Ledger account code with the RGS links gathered by ReadAccounts. Inlezen searches these
        /// by the undotted code as it appears in the XML.
        /// </summary>
        public class ExactAccount
        {
            public string Code { get; set; }
            public List<ExactRGS> RGSCodes { get; set; }
            /// <summary>
            /// Starting with an empty list lets Inlezen count the links of any account without a
            /// null check.
            /// </summary>
            public ExactAccount()
            {
                RGSCodes = new List<ExactRGS>();
            }
        }
#endregion

        #region "Methodes"

        /// <summary>
        /// Builds two kinds of report for the twelve-month window ending at period maandtm of year
        /// jaartm. First it links client relations to divisions and gathers conversion rates. Then,
        /// for each selected administration, it reads seven API sets in a fixed order and combines
        /// them. Next it writes the project overview JSON, and finally it writes one cost-centre
        /// JSON per configured group. Any read error throws and lands in the catch at the end, so
        /// no file is written for that run.
        /// </summary>
        public override void VoorbereidenInlezen(int maandstart, int jaarstart, int maandtm, int jaartm)
        {
            var Voortgang = new FrmProgress();
            // The progress dialog is parented to formulier, so the form must exist when this
            // method starts.
            Voortgang.Initialiseer(formulier, "Voortgang", false, false, true);
            try
            {
                var koppelingen = new List<Koppeling>();
                var koersen = new List<Koers>();
                var projectinfo = new List<Projectinfo>();
                var reportbalance = new List<ReportingBalance>();
                // Comma-separated administration numbers chosen on the form. Entries are trimmed
                // whenever they are compared, so "12, 34" selects 12 and 34.
                string[] selaccs = formulier.AdministratiesMaatwerk.Split(',');

                // Only top-level clients, with no parent and no consolidation, whose reporting
                // name contains "Quarito" are linked. The number before the first space in the
                // latest source file's administration name must appear in the selection.
                foreach (var klant in DataUtilities.Klantrelatielijst.Where(x=>x.Verwijderd == false && string.IsNullOrEmpty(x.Moederbedrijf_ID) && string.IsNullOrEmpty(x.Consolidatie_ID) && x.Handelsnaam_Rapportage.Contains("Quarito")))
                {
                    // Only the last entry of the client's source-file path list is read. Its
                    // administration name must have a numeric first word followed by at least one
                    // more word.
                    var bronlijstkli = new BronbestandPadLijst(klant);
                    bronlijstkli.Inlezen();
                    if (bronlijstkli.Count > 0)
                    {
                        Bronbestand bronbestandkli = new Bronbestand(bronlijstkli.Last().Value);
                        bronbestandkli.Inlezen();
                        string[] admin = bronbestandkli.Administratienaam.Split(' ');
                        if (admin.Count() > 1)
                        {
                            long bronadminnummer = 0;
                            // Worked example: a source name "12 Some name" gives 12. It passes
                            // only if a trimmed entry of the selection equals "12".
                            if (long.TryParse(admin[0], out bronadminnummer) && selaccs.Any((x) => x.Trim() == bronadminnummer.ToString()))
                            {
                                foreach (var administratie in administraties)
                                {
                                    // Display texts look like "000012 - name". Their first word
                                    // "000012" parses to 12 and so matches the source number 12
                                    // above, despite the padding.
                                    string[] selectie = administratie.Value.Split(' ');
                                    if (selectie.Count() > 1)
                                    {
                                        long selectie1 = 0;
                                        if (long.TryParse(selectie[0], out selectie1))
                                        {
                                            if (bronadminnummer == selectie1)
                                            {
                                                // Every division whose number matches adds a
                                                // Koppeling, so one source number can link to more
                                                // than one division. The loop further down uses only
                                                // the first link for each selection.
                                                koppelingen.Add(new Koppeling() { Adminnummer = bronadminnummer, AdminHID = administratie.Key, Handelsnaam = klant.Handelsnaam, Handelsnaam_Rapportage = klant.Handelsnaam_Rapportage });
                                            }
                                        }
                                    }

                                }
                            }
                        }
                    }
                }

                // Only consolidations that are not deleted and whose name contains the marker text
                // are scanned for rates.
                foreach (var consol in DataUtilities.Consolidatielijst.Where(x=>x.Verwijderd == false && x.ConsolidatieNaam.Contains("Quarito")))
                {
                    // Skips the remaining consolidations once every link has at least one rate.
                    // When there are no links at all, All returns true, so no consolidation is
                    // read.
                    if (koppelingen.All(x => koersen.Any(y => y.AdminHID == x.AdminHID))) continue;

                    var bronlijstconsol = new ConsolidatiebestandPadLijst(consol.ConsolidatieNaam);
                    bronlijstconsol.Inlezen();

                    foreach (var bronbestand in bronlijstconsol)
                    {
                        var cons = new ConsolidatieBestand(bronbestand.Value);
                        // The configuration flag chooses between reading only the rates from SQL
                        // and reading the whole consolidation file. Either way cons.Koersen is
                        // filled for the loop below.
                        if (ConfigMgr.LanlerixSQL)
                        {
                            cons.Inlezen_Koersen_SQL();
                        }
                        else
                        {
                            cons.Inlezen();
                        }
                        foreach (var koers in cons.Koersen)
                        {
                            // A rate of 0 or 1 is not stored. BepaalKoers already returns 1 when
                            // nothing is found, so 1 needs no entry, and 0 is left out as well.
                            if ((koers.Value.Balanskoers == 0) || (koers.Value.Balanskoers == 1))
                            {
                                continue;
                            }
                            // A rate is keyed by trade name, so it attaches to the first link
                            // whose Handelsnaam equals that key. Rates for names with no link are
                            // dropped.
                            var koppeling = koppelingen.FirstOrDefault(x => x.Handelsnaam == koers.Key);
                            if (koppeling == null)
                            {
                                continue;
                            }
                            // Year and month come from the consolidation file itself and not from
                            // the rate. Each file therefore supplies rates for its own period.
                            koersen.Add(new Koers() { AdminHID = koppeling.AdminHID, Jaar = cons.Jaar, Maand = cons.Maand, Waarde = koers.Value.Balanskoers });
                        }
                    }
                }

                // n counts selections that found a link, while selaccsl counts every entry. With
                // four entries, the third linked one shows 2/4 = 50%.
                double n = 0;
                double selaccsl = selaccs.Count();
                foreach (var selectie in selaccs)
                {
                    // An entry without a link is skipped without any message, and it does not
                    // advance the progress count.
                    var koppeling = koppelingen.FirstOrDefault((x) => x.Adminnummer.ToString() == selectie.Trim());

                    if(koppeling == null) continue;
                    // Counts the eight steps per administration. Each step shows result/8 before
                    // it runs, so the steps read 0%, 12%, 25% and so on up to 87% for Verwerken.
                    double result = 0;
                    {
                        if (Voortgang != null)
                        {
                            Voortgang.ToonProgressie(n/selaccsl, string.Format("{0}%", (int)(n / selaccsl * 100)), koppeling.Handelsnaam_Rapportage);
                            n++;
                        }
                        var errormsg = "";
                        var adminHID = koppeling.AdminHID;

                        {
                            //Rekeningschema
                            if (Voortgang != null)
                            {
                                Voortgang.ToonItemProgressie(result / 8, string.Format("{0}%", (int)(result / 8 * 100)), "Rekeningschema");
                                result++;
                            }
                            var glaccounts = ReadGLAccounts(adminHID, out errormsg);
                            if (!string.IsNullOrEmpty(errormsg))
                            {
                                // A read method reports failure through its error text and not by
                                // throwing. Throwing here sends control to the catch at the end,
                                // so no files are written for this run.
                                throw new Exception(errormsg);
                            }

                            //Medewerkers
                            if (Voortgang != null)
                            {
                                Voortgang.ToonItemProgressie(result / 8, string.Format("{0}%", (int)(result / 8 * 100)), "Medewerkers");
                                result++;
                            }
                            var employees = ReadEmployees(adminHID, out errormsg);
                            if (!string.IsNullOrEmpty(errormsg))
                            {
                                throw new Exception(errormsg);
                            }

                            //Projecten
                            if (Voortgang != null)
                            {
                                Voortgang.ToonItemProgressie(result / 8, string.Format("{0}%", (int)(result / 8 * 100)), "Projecten");
                                result++;
                            }
                            var projects = ReadProjects(adminHID, out errormsg);
                            if (!string.IsNullOrEmpty(errormsg))
                            {
                                throw new Exception(errormsg);
                            }
                            //Transacties
                            if (Voortgang != null)
                            {
                                Voortgang.ToonItemProgressie(result / 8, string.Format("{0}%", (int)(result / 8 * 100)), "Transacties");
                                result++;
                            }
                            // A null project code asks for every line that has a project code in
                            // the financial years jaartm-1 and jaartm. The narrower window is
                            // applied later, when the rows are grouped.
                            var transactionlines = ReadTransactionLines(null, adminHID, jaartm, out errormsg);
                            if (!string.IsNullOrEmpty(errormsg))
                            {
                                throw new Exception(errormsg);
                            }

                            //Interne tarieven
                            if (Voortgang != null)
                            {
                                Voortgang.ToonItemProgressie(result / 8, string.Format("{0}%", (int)(result / 8 * 100)), "Interne tarieven");
                                result++;
                            }
                            var employmentinternalrates = ReadEmploymentInternalRates(adminHID, out errormsg);
                            if (!string.IsNullOrEmpty(errormsg))
                            {
                                throw new Exception(errormsg);
                            }

                            //Tijdregistraties
                            if (Voortgang != null)
                            {
                                Voortgang.ToonItemProgressie(result / 8, string.Format("{0}%", (int)(result / 8 * 100)), "Tijdregistraties");
                                result++;
                            }
                            // Fetches time entries from the first day of month maandtm a year
                            // earlier to the last day of maandtm in jaartm.
                            var timetransactions = ReadTimeTransactions(null, adminHID, jaartm, maandtm, out errormsg);
                            if (!string.IsNullOrEmpty(errormsg))
                            {
                                throw new Exception(errormsg);
                            }

                            //Kostenplaatsgegevens
                            if (Voortgang != null)
                            {
                                Voortgang.ToonItemProgressie(result / 8, string.Format("{0}%", (int)(result / 8 * 100)), "Kostenplaatsgegevens");
                                result++;
                            }
                            // The rates list is passed in so that every balance's debit and credit
                            // come back already converted per year and period.
                            var reportingbalances = ReadReportingBalances(koersen, null, adminHID, jaartm, out errormsg);
                            if (!string.IsNullOrEmpty(errormsg))
                            {
                                throw new Exception(errormsg);
                            }
                            if (Voortgang != null)
                            {
                                Voortgang.ToonItemProgressie(result / 8, string.Format("{0}%", (int)(result / 8 * 100)), "Verwerken");
                                result++;
                            }
                            foreach (var timetransaction in timetransactions)
                            {
                                // Takes the first rate period of the same employee whose StartDate
                                // is on or before the entry date and whose EndDate is on or after
                                // it, or absent. If periods overlap, the one earlier in the API
                                // order wins.
                                var internalrate = employmentinternalrates.FirstOrDefault((x) => x.Employee == timetransaction.Employee && timetransaction.Date >= x.StartDate && (timetransaction.Date <= x.EndDate || x.EndDate == null));
                                if (internalrate == null)
                                {
                                    continue;
                                }
                                // A matched period without a rate sets the price to 0, while an
                                // entry with no matching period keeps the price it came with.
                                timetransaction.Price = internalrate.InternalRate ?? 0;
                            }


                            // Joins lines to ledger accounts and projects and keeps BalanceType
                            // "W". It groups per year, period, project, line relation and side,
                            // where Volgorde is "0" for BalanceSide "C" and "1" otherwise. A "1"
                            // group fills Kosten with its sum, and a "0" group fills Opbrengsten
                            // with the sum negated. Both are multiplied by the rate for that year
                            // and period. For example, a "0" group summing -200 at rate 1.1 gives
                            // Opbrengsten 220.
                            projectinfo.AddRange(transactionlines.Join(glaccounts, (a) => a.GLAccountCode, (b) => b.Code, (a, b) => new { a, b }).Join(projects, (a) => a.a.ProjectCode, (c) => c.Code, (a, c) => new { a, c }).Where((a) => a.a.b.BalanceType == "W").GroupBy((a) => new { Jaar = a.a.a.FinancialYear, Periode = a.a.a.FinancialPeriod, Projectcode = a.c.Code, Projectnaam = a.c.Description, Projectrelatiecode = a.c.AccountCode, Projectrelatienaam = a.c.AccountName, Classificatie = a.c.ClassificationDescription, Volgorde = a.a.b.BalanceSide == "C" ? "0" : "1", Relatiecode = a.a.a.AccountCode, Relatienaam = a.a.a.AccountName }, (a) => a.a.a).Select((g) => new Projectinfo() { Jaar = g.Key.Jaar, Periode = g.Key.Periode, Projectcode = g.Key.Projectcode, Projectnaam = g.Key.Projectnaam, Projectrelatiecode = g.Key.Projectrelatiecode, Projectrelatienaam = g.Key.Projectrelatienaam, Classificatie = g.Key.Classificatie, Volgorde = g.Key.Volgorde, Medewerker = "", Relatiecode = g.Key.Relatiecode, Relatienaam = g.Key.Relatienaam, Aantal = 0, InternTarief = 0, GerealiseerdeKosten = 0, Kosten = (g.Key.Volgorde == "0" ? 0 : g.Sum(x => x.AmountDC)) * BepaalKoers(koersen, adminHID, g.Key.Jaar, g.Key.Periode), Opbrengsten = (g.Key.Volgorde == "1" ? 0 : g.Sum(x => x.AmountDC) * -1) * BepaalKoers(koersen, adminHID, g.Key.Jaar, g.Key.Periode) }).ToList());
                            // Joins time entries to employees and projects and groups them per
                            // calendar year and month, project, employee and price, tagged "2".
                            // InternTarief is price times rate rounded to 2 decimals.
                            // GerealiseerdeKosten sums each quantity times that rounded figure.
                            // For example, price 50 at rate 1.1 gives 55.00, and entries of 3 and
                            // 5 hours give Aantal 8 and 440.00.
                            projectinfo.AddRange(timetransactions.Join(employees, (a) => a.Employee, (b) => b.ID, (a, b) => new { a, b }).Join(projects, (a) => a.a.ProjectCode, (c) => c.Code, (a, c) => new { a, c }).GroupBy((a) => new { Jaar = a.a.a.Date.Year, Periode = a.a.a.Date.Month, Projectcode = a.a.a.ProjectCode, Projectnaam = a.a.a.ProjectDescription, Projectrelatiecode = a.c.AccountCode, Projectrelatienaam = a.c.AccountName, Classificatie = a.c.ClassificationDescription, Volgorde = "2", Medewerker = a.a.b.FullName, Prijs = a.a.a.Price }, (a) => a.a.a).Select((g) => new Projectinfo() { Jaar = g.Key.Jaar, Periode = g.Key.Periode, Projectcode = g.Key.Projectcode, Projectnaam = g.Key.Projectnaam, Projectrelatiecode = g.Key.Projectrelatiecode, Projectrelatienaam = g.Key.Projectrelatienaam, Classificatie = g.Key.Classificatie, Volgorde = g.Key.Volgorde, Medewerker = g.Key.Medewerker, Aantal = g.Sum(x => x.Quantity), InternTarief = Math.Round(g.Max((x) => g.Key.Prijs ?? 0) * BepaalKoers(koersen, adminHID, g.Key.Jaar, g.Key.Periode), 2), GerealiseerdeKosten = g.Sum((x) => x.Quantity * Math.Round((g.Key.Prijs ?? 0) * BepaalKoers(koersen, adminHID, g.Key.Jaar, g.Key.Periode), 2)) }).ToList());
                            // Keeps balances that have a cost centre and whose ledger account has
                            // BalanceType "W", inside the twelve-month window. With maandtm 3,
                            // that is periods 4 and later of jaartm-1 plus periods 1 to 3 of
                            // jaartm.
                            reportbalance.AddRange(reportingbalances.Join(glaccounts, (a) => a.GLAccountCode, (b) => b.Code, (a, b) => new { a, b }).Where((a) => !String.IsNullOrEmpty(a.a.CostCenterCode) && (a.b.BalanceType == "W") && (((a.a.ReportingYear == jaartm - 1) && (a.a.ReportingPeriod > maandtm)) || ((a.a.ReportingYear == jaartm) && (a.a.ReportingPeriod <= maandtm)))).Select((a) => a.a).ToList());
                        }
                    }
                }
                // Adds a "9" summary row for each project and period across all administrations
                // read. Its Kosten combines the realised time cost with the booked costs, and its
                // Opbrengsten sums the revenues. It runs before the window filter, so the
                // summaries are trimmed by the same rule below.
                projectinfo.AddRange(projectinfo.GroupBy((x) => new { x.Jaar, x.Periode, x.Projectcode, x.Projectnaam, x.Projectrelatiecode, x.Projectrelatienaam, x.Classificatie }).Select((g) => new Projectinfo() { Jaar = g.Key.Jaar, Periode = g.Key.Periode, Projectcode = g.Key.Projectcode, Projectnaam = g.Key.Projectnaam, Projectrelatiecode = g.Key.Projectrelatiecode, Projectrelatienaam = g.Key.Projectrelatienaam, Classificatie = g.Key.Classificatie, Volgorde = "9", Medewerker = "", GerealiseerdeKosten = g.Sum(x => x.GerealiseerdeKosten), Kosten = g.Sum(x => x.GerealiseerdeKosten + x.Kosten), Opbrengsten = g.Sum(x => x.Opbrengsten) }).ToList());
                // Applies the twelve-month window and merges rows that share every key field. Rows
                // for the same project from different administrations are summed here into one
                // row.
                projectinfo = projectinfo.Where((a) => ((a.Jaar == jaartm - 1) && (a.Periode > maandtm)) || ((a.Jaar == jaartm) && (a.Periode <= maandtm))).GroupBy((x) => new { x.Jaar, x.Periode, x.Projectcode, x.Projectnaam, x.Projectrelatiecode, x.Projectrelatienaam, x.Classificatie, x.Volgorde, x.Medewerker, x.InternTarief, x.Relatiecode, x.Relatienaam }).Select((g) => new Projectinfo() { Jaar = g.Key.Jaar, Periode = g.Key.Periode, Projectcode = g.Key.Projectcode, Projectnaam = g.Key.Projectnaam, Projectrelatiecode = g.Key.Projectrelatiecode, Projectrelatienaam = g.Key.Projectrelatienaam, Classificatie = g.Key.Classificatie, Volgorde = g.Key.Volgorde, Medewerker = g.Key.Medewerker, InternTarief = g.Key.InternTarief, Relatiecode = g.Key.Relatiecode, Relatienaam = g.Key.Relatienaam, Aantal = g.Sum(x => x.Aantal), GerealiseerdeKosten = g.Sum(x => x.GerealiseerdeKosten), Kosten = g.Sum(x => x.Kosten), Opbrengsten = g.Sum(x => x.Opbrengsten) }).ToList();
                // Sort order of the file: year, period, project, then Volgorde so "0", "1", "2"
                // and "9" appear in that order, then employee and relation.
                projectinfo = projectinfo.OrderBy((x) => x.Jaar).ThenBy((x)=>x.Periode).ThenBy((x)=>x.Projectcode).ThenBy((x)=>x.Volgorde).ThenBy((x)=>x.Medewerker).ThenBy((x)=>x.Relatiecode).ToList();
                var serializerSettings = new JsonSerializerSettings();
                serializerSettings.Formatting = Newtonsoft.Json.Formatting.Indented;
                // Written as indented JSON into the client relation's administration-table folder.
                // Each run replaces the file.
                File.WriteAllText(DirectoryMgr.VolledigPadAdministratietabelKlantrelatie("ProjectenOverzichtQuarito.json", this.KlantRelatie), JsonConvert.SerializeObject(projectinfo, serializerSettings));


                string groeping = formulier.KostenplaatsenMaatwerk;
                List<string> groepen = new List<string>();
                // Each configured group gets a trailing "+". The group "AB+CD" becomes "AB+CD+",
                // so a two-character prefix followed by "+" can be searched for in it.
                groeping.Split(',').ToList().ForEach(x => 
                    {
                        string groep_ = x;
                        groepen.Add(groep_ + "+");
                    }
                );

                var perioden = reportbalance.Select(x => new { x.ReportingYear, x.ReportingPeriod }).Distinct().ToList();
                var kostenplaatsen = reportbalance.Select(x => new { x.CostCenterCode, x.CostCenterDescription }).Distinct().ToList();
                // Ledger accounts seen in the balances, ordered by code. They form the third axis
                // of the zero-filled grid below.
                var rekeningen = reportbalance.Select(x => new GLAccount() { Code = x.GLAccountCode, Description = x.GLAccountDescription }).Distinct().OrderBy(x => x.Code).ToList();
                foreach(var reportperiode in perioden)
                {
                    foreach(var kostenplaatsregel in kostenplaatsen)
                    {            
                        foreach(var rekening in rekeningen)
                        {
                            // Adds zero rows for every period, cost centre and account
                            // combination. Every account then has an entry in each cost-centre
                            // total, which ToevoegenTabel's indexer relies on. The grouping below
                            // merges these zero rows with the real ones.
                            reportbalance.Add(new ReportingBalance(){
                                ReportingYear = reportperiode.ReportingYear,
                                ReportingPeriod = reportperiode.ReportingPeriod,
                                GLAccountCode = rekening.Code,
                                GLAccountDescription = rekening.Description,
                                CostCenterCode = kostenplaatsregel.CostCenterCode,
                                CostCenterDescription = kostenplaatsregel.CostCenterDescription,
                                AmountDebit = 0,
                                AmountCredit = 0
                            });
                        }
                    }
                }
                foreach(var x in reportbalance)
                {
                    // Matches the first two characters of the cost-centre code plus "+". Cost
                    // centre "CD12" gives "CD+", which is found in "AB+CD+", so Groep becomes that
                    // group's index. Codes must have at least two characters for Substring to
                    // succeed.
                    string groep_ = groepen.FirstOrDefault(y => y.Contains(x.CostCenterCode.Substring(0,2) + "+"));
                    if (!String.IsNullOrEmpty(groep_))
                    {
                        x.Groep = groepen.IndexOf(groep_);
                    }
                    else
                    {
                        // Rows matching no group get 99. No group index reaches 99 unless there
                        // are at least a hundred groups, so these rows drop out of the export
                        // below.
                        x.Groep = 99;
                    }
                }
                // Collapses the rows per group, period, cost centre and account into one signed
                // Saldo, debit minus credit, after the zero-grid rows are added.
                var reportbalance2 = reportbalance.GroupBy(a => new { a.Groep, a.ReportingYear, a.ReportingPeriod, a.CostCenterCode, a.CostCenterDescription, a.GLAccountCode, a.GLAccountDescription }).Select(g => new { g.Key.Groep, g.Key.ReportingYear, g.Key.ReportingPeriod, g.Key.CostCenterCode, g.Key.CostCenterDescription, g.Key.GLAccountCode, g.Key.GLAccountDescription, Saldo = g.Sum(x => x.AmountDebit - x.AmountCredit) }).ToList();
                // The block writer below depends on this order. Within a group, all cost centres
                // of one period come together, so a change of period or cost centre shows up as a
                // change of key.
                reportbalance2 = reportbalance2.OrderBy(x => x.Groep).ThenBy(x => x.ReportingYear).ThenBy(x => x.ReportingPeriod).ThenBy(x => x.CostCenterCode).ThenBy(x => x.GLAccountCode).ToList();

                var builder = new StringBuilder();
                var periode = "";
                var lastperiode = "";
                var kostenplaats = "";
                var lastkostenplaats = "";
                var eerste = true;
                Dictionary<string, decimal> totaal = null;
                Dictionary<string, decimal> kptotaal = null;
                // Each group is written to its own file, so the writer state is reset at the start
                // of every group.
                foreach (var groep in groepen)
                {
                    builder = new StringBuilder();
                    builder.AppendLine("[");
                    periode = "";
                    lastperiode = "";
                    kostenplaats = "";
                    lastkostenplaats = "";
                    eerste = true;
                    totaal = new Dictionary<string, decimal>();
                    kptotaal = new Dictionary<string, decimal>();

                    // Columns for this group: accounts with a non-zero saldo somewhere in the
                    // group, in the order of first appearance. ToevoegenTabel writes one line per
                    // column.
                    rekeningen = reportbalance2.Where((a) => a.Groep == groepen.IndexOf(groep) && a.Groep != null && a.Saldo != 0).Select((a) => new {a.GLAccountCode, a.GLAccountDescription}).GroupBy((a) => new {a.GLAccountCode, a.GLAccountDescription}).Select((r) => new GLAccount() { Code = r.Key.GLAccountCode, Description = r.Key.GLAccountDescription }).ToList();
                    totaal = new Dictionary<string, decimal>();
                    kptotaal = new Dictionary<string, decimal>();
                    foreach (var rept in reportbalance2.Where((a) => a.Groep == groepen.IndexOf(groep) && a.Groep != null))
                    {
                        // Key built from the year and the period padded to two digits. A
                        // four-digit year therefore gives a six-character prefix, and the
                        // substrings taken when a block is closed rely on that length.
                        periode = rept.ReportingYear.ToString("00") + rept.ReportingPeriod.ToString("00");
                        // Adding the cost-centre code makes this key change both when the period
                        // changes and when the cost centre changes inside a period.
                        kostenplaats = rept.ReportingYear.ToString("00") + rept.ReportingPeriod.ToString("00") + rept.CostCenterCode;
                        // Closes the previous cost centre when the key changes. This check runs
                        // before the period check, so the last cost centre of a period is written
                        // before that period's "Totaal" block.
                        if (!String.IsNullOrEmpty(lastkostenplaats) && kostenplaats != lastkostenplaats)
                        {
                            var year = int.Parse(lastkostenplaats.Substring(0, 4));
                            var month = int.Parse(lastkostenplaats.Substring(4, 2));
                            var costCenterCode = lastkostenplaats.Substring(6);
                            var costCenter = kostenplaatsen.FirstOrDefault(x => x.CostCenterCode == costCenterCode);
                            // Each new block first closes the one before it with "},", so the
                            // first block must not emit that separator.
                            if (!eerste)
                            {
                                builder.AppendLine("  },");
                            }
                            eerste = false;
                            builder.AppendLine("  {");
                            ToevoegenWaarde(builder, "Jaar", year.ToString());
                            ToevoegenWaarde(builder, "Periode", month.ToString());
                            ToevoegenWaarde(builder, "Kostenplaats", costCenterCode + " - " + (costCenter == null? "" : costCenter.CostCenterDescription));
                            // kptotaal holds the current cost centre's per-account sums. If they
                            // total 0, ToevoegenTabel writes nothing more and the block keeps only
                            // its three value lines.
                            ToevoegenTabel(builder, rekeningen, kptotaal);
                            kptotaal = new Dictionary<string, decimal>();
                        }
                        // A new period writes a "Totaal" block for the previous period from
                        // totaal, which has gathered every cost centre of that period.
                        if (!String.IsNullOrEmpty(lastperiode) && periode != lastperiode)
                        {
                            if (!eerste)
                            {
                                builder.AppendLine("  },");
                            }
                            eerste = false;
                            var year = int.Parse(lastperiode.Substring(0, 4));
                            var month = int.Parse(lastperiode.Substring(4, 2));
                            builder.AppendLine("  {");
                            ToevoegenWaarde(builder, "Jaar", year.ToString());
                            ToevoegenWaarde(builder, "Periode", month.ToString());
                            ToevoegenWaarde(builder, "Kostenplaats", "Totaal");
                            ToevoegenTabel(builder, rekeningen, totaal);
                            totaal = new Dictionary<string, decimal>();
                        }
                        lastperiode = periode;
                        lastkostenplaats = kostenplaats;
                        // Both maps gather the same saldo. totaal is reset only when the period
                        // changes, and kptotaal also when the cost centre changes.
                        if (totaal.ContainsKey(rept.GLAccountCode))
                        {
                            totaal[rept.GLAccountCode] = totaal[rept.GLAccountCode] + rept.Saldo;
                        }
                        else
                        {
                            totaal.Add(rept.GLAccountCode, rept.Saldo);
                        }
                        if (kptotaal.ContainsKey(rept.GLAccountCode))
                        {
                            kptotaal[rept.GLAccountCode] = kptotaal[rept.GLAccountCode] + rept.Saldo;
                        }
                        else
                        {
                            kptotaal.Add(rept.GLAccountCode, rept.Saldo);
                        }
                    }
                    // Writes the last cost centre and the last period total, which the loop never
                    // closes. It starts with "}," only when an earlier block was written.
                    if (!String.IsNullOrEmpty(kostenplaats))
                    {
                        var year = int.Parse(kostenplaats.Substring(0, 4));
                        var month = int.Parse(kostenplaats.Substring(4, 2));
                        var costCenterCode = kostenplaats.Substring(6);
                        var costCenter = kostenplaatsen.FirstOrDefault(x => x.CostCenterCode == costCenterCode);
                        if (!eerste)
                        {
                            builder.AppendLine("  },");
                        }
                        builder.AppendLine("  {");
                        ToevoegenWaarde(builder, "Jaar", year.ToString());
                        ToevoegenWaarde(builder, "Periode", month.ToString());
                        ToevoegenWaarde(builder, "Kostenplaats", costCenterCode + " - " + (costCenter == null? "" : costCenter.CostCenterDescription));
                        ToevoegenTabel(builder, rekeningen, kptotaal);
                        builder.AppendLine("  },");
                        builder.AppendLine("  {");
                        ToevoegenWaarde(builder, "Jaar", year.ToString());
                        ToevoegenWaarde(builder, "Periode", month.ToString());
                        ToevoegenWaarde(builder, "Kostenplaats", "Totaal");
                        ToevoegenTabel(builder, rekeningen, totaal);
                        builder.AppendLine("  }");
                    }
                    builder.AppendLine("]");
                    // File name per group: the trailing "+" is trimmed and the inner ones become
                    // "_", so "AB+CD+" gives the suffix "AB_CD".
                    File.WriteAllText(DirectoryMgr.VolledigPadAdministratietabelKlantrelatie("KostenplaatsenOverzichtQuarito_" + groep.TrimEnd(new char[] {'+'}).Replace("+","_") + ".json", this.KlantRelatie), builder.ToString());
                }
            }
            catch (Exception ex)
            {
                // Any failure, including the error texts rethrown above, is logged and shown in a
                // message box. The method then continues to close the progress dialog.
                Logger.Write(ex);
                MessageBox.Show("Foutmelding: " + ex.Message);
            }
            // Runs after success and after a caught error alike, so the dialog is closed in both
            // cases.
            if (Voortgang != null) 
            {
                Voortgang.Afsluiten();
                Voortgang.Close();
            }
        }

        /// <summary>
        /// Looks up a rate for the division, year and month. If none exists, it takes the first
        /// rate for that year in list order. If there is none at all, it returns 1, so amounts stay
        /// unchanged. Given rates for months 3 and 6 and a request for month 4, it returns
        /// whichever of those two was added first.
        /// </summary>
        private decimal BepaalKoers(List<Koers> koersen, long adminHID, int jaar, int maand)
        {
            var koers = koersen.FirstOrDefault(x => x.AdminHID == adminHID && x.Jaar == jaar && x.Maand == maand);
            if (koers != null) return koers.Waarde;
            koers = koersen.FirstOrDefault(x => x.AdminHID == adminHID && x.Jaar == jaar);
            if (koers != null) return koers.Waarde;
            return 1;
        }
        /// <summary>
        /// Writes a "Totaal" line, then one line per column in rekeningen order, named "code -
        /// description". If the map is null or its values sum to 0, nothing is written. Every code
        /// in rekeningen must be a key in totaal, or the dictionary indexer throws.
        /// </summary>
        private void ToevoegenTabel(StringBuilder export, List<GLAccount> rekeningen, Dictionary<string, decimal> totaal)
        {
            if (totaal == null || totaal.Sum(x => x.Value) == 0) return;
            ToevoegenWaarde(export, "Totaal", null, totaal.Sum(x => x.Value));

            int i = 0;
            foreach (var rekening in rekeningen)
            {
                i++;
                string index = BepaalKolomnaam(i, rekening.Code, rekening.Description);
                ToevoegenWaarde(export, index, null, totaal[rekening.Code]);
            }
        }

        /// <summary>
        /// Same as ToevoegenTabel but with one column per group. Its label turns "AB+CD+" into
        /// "AB,CD", and totaal must hold a key for every group string.
        /// </summary>
        private void ToevoegenTabelGroep(StringBuilder export, List<string> groepen, Dictionary<string, decimal> totaal)
        {
            if (totaal == null || totaal.Sum(x => x.Value) == 0) return;
            ToevoegenWaarde(export, "Totaal", null, totaal.Sum(x => x.Value));

            int i = 0;
            foreach (var groep in groepen)
            {
                i++;
                ToevoegenWaarde(export, groep.Replace('+',',').TrimEnd(new char[]{','}), null, totaal[groep]);
            }
        }

        /// <summary>
        /// Appends one indented key-value line that always ends with a comma. Text values are
        /// trimmed and quoted. Numbers use "0.00" in en-US format, so 1234.5 becomes 1234.50
        /// whatever the current culture is. A null number selects the text form.
        /// </summary>
        private void ToevoegenWaarde(StringBuilder export, string code, string waarde, decimal? getal = null)
        {
            if(getal == null)
            {
                export.AppendLine("      \"" + code.Trim() + "\": \"" + waarde.Trim() + "\",");
            }
            else
            {
                decimal getal_ = getal ?? 0;
                export.AppendLine("      \"" + code.Trim() + "\": " + getal_.ToString("0.00",new CultureInfo("en-US")) + ",");
            }
        }

        /// <summary>
        /// Column label used in the cost-centre export, for example "4000 - Huur".
        /// </summary>
        private string BepaalKolomnaam(int index, string code, string naam)
        {
            return code + " - " + naam;
        }
        /// <summary>
        /// Reads all projects page by page. On each page it checks the token, sends a GET with the
        /// bearer token and JSON headers, turns each result element into a Project, and follows
        /// d.__next. The loop ends when no next link is left or when an exception sets error. Pages
        /// read before that failure stay in the result.
        /// </summary>
        private List<Project> ReadProjects(long admincode, out string error)
        {
            List<Project> result = new List<Project>();
            // $select limits the response to the fields that Project declares.
            string url = string.Format("{0}/api/v1/{1}/project/Projects?$select={2}", formulier.UrlExact, admincode, "AccountCode,AccountName,Code,Description,ClassificationDescription");
            error = "";
            while (!String.IsNullOrEmpty(url) && String.IsNullOrEmpty(error))
            {
                try
                {
                    //Eerst toegangssleutel controleren en vervangen indien verlopen
                    if (!formulier.ControleerAccessToken())
                    {
                        // A failed token check stops the read with this error text. The caller
                        // throws on any non-empty error.
                        error = "Token verlopen";
                        return result;
                    }
                    //Maak het request
                    HttpWebRequest httpRequest = (HttpWebRequest)WebRequest.Create(url);
                    httpRequest.Method = "GET";
                    httpRequest.ContentType = "application/json";
                    httpRequest.Accept = "application/json";
                    httpRequest.Headers.Add("Authorization", "Bearer " + formulier.Authorizationstate.AccessToken);

                    //Verstuur het bericht
                    var response = JsonConvert.DeserializeObject<Rootobject>(formulier.GetResponse(httpRequest));
                    foreach (var order in response.d.results)
                    {
                        result.Add(JsonConvert.DeserializeObject<Project>(order.ToString()));
                    }
                    // A null or empty link ends the while loop after this page.
                    url = response.d.__next;
                }
                catch (Exception ex)
                {
                    // The message is kept as the error, and the while condition then stops further
                    // paging.
                    error = ex.Message;
                }
            }
            return result;
        }

        /// <summary>
        /// Same paging and error handling as ReadProjects, for ledger accounts with only the four
        /// fields GLAccount declares.
        /// </summary>
        private List<GLAccount> ReadGLAccounts(long admincode, out string error)
        {
            List<GLAccount> result = new List<GLAccount>();
            string url = string.Format("{0}/api/v1/{1}/financial/GLAccounts?$select={2}", formulier.UrlExact, admincode, "Code,Description,BalanceSide,BalanceType");
            error = "";
            while (!String.IsNullOrEmpty(url) && String.IsNullOrEmpty(error))
            {
                try
                {
                    //Eerst toegangssleutel controleren en vervangen indien verlopen
                    if (!formulier.ControleerAccessToken())
                    {
                        error = "Token verlopen";
                        return result;
                    }
                    //Maak het request
                    HttpWebRequest httpRequest = (HttpWebRequest)WebRequest.Create(url);
                    httpRequest.Method = "GET";
                    httpRequest.ContentType = "application/json";
                    httpRequest.Accept = "application/json";
                    httpRequest.Headers.Add("Authorization", "Bearer " + formulier.Authorizationstate.AccessToken);

                    //Verstuur het bericht
                    var response = JsonConvert.DeserializeObject<Rootobject>(formulier.GetResponse(httpRequest));
                    foreach (var order in response.d.results)
                    {
                        result.Add(JsonConvert.DeserializeObject<GLAccount>(order.ToString()));
                    }
                    url = response.d.__next;
                }
                catch (Exception ex)
                {
                    error = ex.Message;
                }
            }
            return result;
        }

        /// <summary>
        /// Same paging as ReadProjects, filtered to financial years year-1 and year. Without a
        /// project code, it reads every line that has a non-empty ProjectCode.
        /// </summary>
        private List<TransactionLine> ReadTransactionLines(string projectcode, long admincode, int year, out string error)
        {
            List<TransactionLine> result = new List<TransactionLine>();
            string url = string.Format("{0}/api/v1/{1}/financialtransaction/TransactionLines?$filter={2}&$select={3}", formulier.UrlExact, admincode, String.Format("ProjectCode ne '' and FinancialYear ge {0} and FinancialYear le {1}",year-1,year), "AccountCode,AccountName,CostCenter,FinancialPeriod,FinancialYear,AmountDC,GLAccountCode,GLAccountDescription,ProjectCode,Type,Status");
            if (!String.IsNullOrEmpty(projectcode))
            {
                // With a project code, that code is filtered on directly. Single quotes are
                // doubled to follow OData string-literal syntax, so O'Neil becomes O''Neil.
                url = string.Format("{0}/api/v1/{1}/financialtransaction/TransactionLines?$filter={2}&$select={3}", formulier.UrlExact, admincode, String.Format("ProjectCode eq '{0}' and FinancialYear ge {1} and FinancialYear le {2}", projectcode.Replace("'", "''"), year - 1, year), "AccountCode,AccountName,CostCenter,FinancialPeriod,FinancialYear,AmountDC,GLAccountCode,GLAccountDescription,ProjectCode,Type,Status");
            }
            error = "";
            while (!String.IsNullOrEmpty(url) && String.IsNullOrEmpty(error))
            {
                try
                {
                    //Eerst toegangssleutel controleren en vervangen indien verlopen
                    if (!formulier.ControleerAccessToken())
                    {
                        error = "Token verlopen";
                        return result;
                    }
                    //Maak het request
                    HttpWebRequest httpRequest = (HttpWebRequest)WebRequest.Create(url);
                    httpRequest.Method = "GET";
                    httpRequest.ContentType = "application/json";
                    httpRequest.Accept = "application/json";
                    httpRequest.Headers.Add("Authorization", "Bearer " + formulier.Authorizationstate.AccessToken);

                    //Verstuur het bericht
                    var response = JsonConvert.DeserializeObject<Rootobject>(formulier.GetResponse(httpRequest));
                    foreach (var order in response.d.results)
                    {
                        result.Add(JsonConvert.DeserializeObject<TransactionLine>(order.ToString()));
                    }
                    url = response.d.__next;
                }
                catch (Exception ex)
                {
                    error = ex.Message;
                }
            }
            return result;
        }

        /// <summary>
        /// Same paging as ReadProjects for employees, reading ID and FullName. Exceptions are
        /// reported with the "Foutmelding maatwerk: " prefix.
        /// </summary>
        private List<Employee> ReadEmployees(long admincode, out string error)
        {
            List<Employee> result = new List<Employee>();
            string url = string.Format("{0}/api/v1/{1}/payroll/Employees?$select=ID,FullName", formulier.UrlExact, admincode);
            error = "";
            while (!String.IsNullOrEmpty(url) && String.IsNullOrEmpty(error))
            {
                try
                {
                    //Eerst toegangssleutel controleren en vervangen indien verlopen
                    if (!formulier.ControleerAccessToken())
                    {
                        error = "Token verlopen";
                        return result;
                    }
                    //Maak het request
                    HttpWebRequest httpRequest = (HttpWebRequest)WebRequest.Create(url);
                    httpRequest.Method = "GET";
                    httpRequest.ContentType = "application/json";
                    httpRequest.Accept = "application/json";
                    httpRequest.Headers.Add("Authorization", "Bearer " + formulier.Authorizationstate.AccessToken);

                    //Verstuur het bericht
                    var response = JsonConvert.DeserializeObject<Rootobject>(formulier.GetResponse(httpRequest));
                    foreach (var order in response.d.results)
                    {
                        result.Add(JsonConvert.DeserializeObject<Employee>(order.ToString()));
                    }
                    url = response.d.__next;
                }
                catch (Exception ex)
                {
                    error = "Foutmelding maatwerk: " + ex.Message;
                }
            }
            return result;
        }

        /// <summary>
        /// Same paging as ReadProjects for the internal rate periods of all employees, with no date
        /// filter. Exceptions carry the same prefix as ReadEmployees.
        /// </summary>
        private List<EmploymentInternalRate> ReadEmploymentInternalRates(long admincode, out string error)
        {
            List<EmploymentInternalRate> result = new List<EmploymentInternalRate>();
            string url = string.Format("{0}/api/v1/{1}/project/EmploymentInternalRates?$select={2}", formulier.UrlExact, admincode, "Employee,EndDate,InternalRate,StartDate");
            error = "";
            while (!String.IsNullOrEmpty(url) && String.IsNullOrEmpty(error))
            {
                try
                {
                    //Eerst toegangssleutel controleren en vervangen indien verlopen
                    if (!formulier.ControleerAccessToken())
                    {
                        error = "Token verlopen";
                        return result;
                    }
                    //Maak het request
                    HttpWebRequest httpRequest = (HttpWebRequest)WebRequest.Create(url);
                    httpRequest.Method = "GET";
                    httpRequest.ContentType = "application/json";
                    httpRequest.Accept = "application/json";
                    httpRequest.Headers.Add("Authorization", "Bearer " + formulier.Authorizationstate.AccessToken);

                    //Verstuur het bericht
                    var response = JsonConvert.DeserializeObject<Rootobject>(formulier.GetResponse(httpRequest));
                    foreach (var order in response.d.results)
                    {
                        result.Add(JsonConvert.DeserializeObject<EmploymentInternalRate>(order.ToString()));
                    }
                    url = response.d.__next;
                }
                catch (Exception ex)
                {
                    error = "Foutmelding maatwerk: " + ex.Message;
                }
            }
            return result;
        }

        private List<TimeTransaction> ReadTimeTransactions(string projectcode, long admincode, int year, int month, out string error)
        {
            // Window from the first day of month in year-1 to the last day of month in year. For
            // month 2, DaysInMonth gives 28 or 29, depending on the year.
            DateTime startDate = new DateTime(year - 1, month, 1);
            DateTime einddatum = new DateTime(year, month, DateTime.DaysInMonth(year, month));
            List<TimeTransaction> result = new List<TimeTransaction>();
            // The dates are written in yyyy-MM-dd as DateTime literals of the OData filter.
            // Entries without a project code are excluded.
            string url = string.Format("{0}/api/v1/{1}/project/TimeTransactions?$filter={2}&$select={3}", formulier.UrlExact, admincode, String.Format("ProjectCode ne '' and Date ge DateTime'{0}' and Date le DateTime'{1}'", startDate.ToString("yyyy-MM-dd"), einddatum.ToString("yyyy-MM-dd")), "Date,Project,ProjectCode,ProjectDescription,Employee,HourStatus,Price,Quantity");
            if (!String.IsNullOrEmpty(projectcode))
            {
                url = string.Format("{0}/api/v1/{1}/project/TimeTransactions?$filter={2}&$select={3}", formulier.UrlExact, admincode, String.Format("ProjectCode eq '{0}' and Date ge DateTime'{1}' and Date le DateTime'{2}'", projectcode.Replace("'", "''"), startDate.ToString("yyyy-MM-dd"), einddatum.ToString("yyyy-MM-dd")), "Date,Project,ProjectCode,ProjectDescription,Employee,HourStatus,Price,Quantity");
            }
            error = "";
            while (!String.IsNullOrEmpty(url) && String.IsNullOrEmpty(error))
            {
                try
                {
                    //Eerst toegangssleutel controleren en vervangen indien verlopen
                    if (!formulier.ControleerAccessToken())
                    {
                        error = "Token verlopen";
                        return result;
                    }
                    //Maak het request
                    HttpWebRequest httpRequest = (HttpWebRequest)WebRequest.Create(url);
                    httpRequest.Method = "GET";
                    httpRequest.ContentType = "application/json";
                    httpRequest.Accept = "application/json";
                    httpRequest.Headers.Add("Authorization", "Bearer " + formulier.Authorizationstate.AccessToken);

                    //Verstuur het bericht
                    var response = JsonConvert.DeserializeObject<Rootobject>(formulier.GetResponse(httpRequest));
                    foreach (var order in response.d.results)
                    {
                        result.Add(JsonConvert.DeserializeObject<TimeTransaction>(order.ToString()));
                    }
                    url = response.d.__next;
                }
                catch (Exception ex)
                {
                    error = "Foutmelding maatwerk: " + ex.Message;
                }
            }
            return result;
        }

        /// <summary>
        /// Same paging as ReadProjects for balances of reporting years jaar-1 and jaar. A
        /// cost-centre code narrows the filter, with quotes doubled as in ReadTransactionLines.
        /// </summary>
        private List<ReportingBalance> ReadReportingBalances(List<Koers> koersen, string costcentercode, long admincode, int jaar, out string error)
        {
            List<ReportingBalance> result = new List<ReportingBalance>();
            string url = string.Format("{0}/api/v1/{1}/financial/ReportingBalance?$filter={2}&$select={3}", formulier.UrlExact, admincode, String.Format("ReportingYear ge {0} and ReportingYear le {1}", jaar - 1, jaar), "ReportingYear,ReportingPeriod,GLAccountCode,GLAccountDescription,CostCenterCode,CostCenterDescription,AmountDebit,AmountCredit");
            if (!String.IsNullOrEmpty(costcentercode))
            {
                url = string.Format("{0}/api/v1/{1}/financial/ReportingBalance?$filter={2}&$select={3}", formulier.UrlExact, admincode, String.Format("ReportingYear ge {0} and ReportingYear le {1} and CostCenterCode eq '{2}'", jaar - 1, jaar, costcentercode.Replace("'", "''")), "ReportingYear,ReportingPeriod,GLAccountCode,GLAccountDescription,CostCenterCode,CostCenterDescription,AmountDebit,AmountCredit");
            }
            error = "";
            while (!String.IsNullOrEmpty(url) && String.IsNullOrEmpty(error))
            {
                try
                {
                    //Eerst toegangssleutel controleren en vervangen indien verlopen
                    if (!formulier.ControleerAccessToken())
                    {
                        error = "Token verlopen";
                        return result;
                    }
                    //Maak het request
                    HttpWebRequest httpRequest = (HttpWebRequest)WebRequest.Create(url);
                    httpRequest.Method = "GET";
                    httpRequest.ContentType = "application/json";
                    httpRequest.Accept = "application/json";
                    httpRequest.Headers.Add("Authorization", "Bearer " + formulier.Authorizationstate.AccessToken);

                    //Verstuur het bericht
                    var response = JsonConvert.DeserializeObject<Rootobject>(formulier.GetResponse(httpRequest));
                    foreach (var order in response.d.results)
                    {
                        var reportingbalance = JsonConvert.DeserializeObject<ReportingBalance>(order.ToString());
                        // Debit and credit are multiplied by the rate for the row's own year and
                        // period. Callers therefore receive converted amounts, and the raw values
                        // are not kept.
                        reportingbalance.AmountCredit *= BepaalKoers(koersen, admincode, reportingbalance.ReportingYear, reportingbalance.ReportingPeriod);
                        reportingbalance.AmountDebit *= BepaalKoers(koersen, admincode, reportingbalance.ReportingYear, reportingbalance.ReportingPeriod);
                        result.Add(reportingbalance);
                    }
                    url = response.d.__next;
                }
                catch (Exception ex)
                {
                    error = "Foutmelding maatwerk: " + ex.Message;
                }
            }
            return result;
        }
        /// <summary>
        /// Produces the trial balance for one period and year through the XML download endpoint.
        /// First it reads the financial years to translate jaar into the service's year number and
        /// to find its highest period. Then it loads RGS codes and pages through the balances. Each
        /// row holds an undotted account code, description, debit or credit text, and one RGS code.
        /// </summary>
        public override DataTable Inlezen(int periode, int jaar)
        {
            var result = new DataTable();
            result.Columns.AddRange(new DataColumn[] { new DataColumn("GrootboekNr", typeof(String)), new DataColumn("Omschrijving", typeof(String)), new DataColumn("Debet", typeof(String)), new DataColumn("Credit", typeof(String)), new DataColumn("RGSCode", typeof(String))});

            // Highest period used when the requested period equals the client's period count. It
            // stays 13 if no financial year matches.
            var maxPeriode = 13;

            //Bepalen startboekjaar lanlerix
            string untypedUriString = String.Format("{0}/Docs/XMLDownload.aspx?Topic=FinYears&_Division_={1}&output=1&Params_Year_From={2}&Params_Year_To={3}", formulier.UrlExact, AdministratieID, jaar, jaar + 1);
            formulier.ControleerAccessToken();
            HttpWebRequest httpRequest = (HttpWebRequest)WebRequest.Create(untypedUriString);
            httpRequest.Method = "GET";
            httpRequest.Headers.Add("Authorization", "Bearer " + formulier.Authorizationstate.AccessToken);
            {
                string responsetringFinyears = formulier.GetResponse(httpRequest);

                string errorFinyears;

                // The response is kept as bytes, because each helper below parses its own new
                // MemoryStream over them.
                var responseFinyears = System.Text.Encoding.UTF8.GetBytes(responsetringFinyears);

                // Any message text, whether warning or error, makes this method throw in the else
                // branch below.
                GetMessages(new MemoryStream(responseFinyears), out errorFinyears);

                int resultCountFinyears = GetResultCount(new MemoryStream(responseFinyears));
                if (String.IsNullOrEmpty(errorFinyears))
                {
                    if (resultCountFinyears > 0)
                    {
                        XPathDocument doc = LeesXPathDocument(new MemoryStream(responseFinyears));
                        XPathNavigator nav = doc.CreateNavigator();
                        XPathNodeIterator iteratorFinyears = nav.Select("/eExact/FinYears/FinYear");
                        if (iteratorFinyears != null && iteratorFinyears.Count > 0)
                        {
                            while (iteratorFinyears.MoveNext())
                            {
                                String number = iteratorFinyears.Current.GetAttribute("number", String.Empty);
                                String datumvan = iteratorFinyears.Current.Evaluate("string(FinPeriod[@number=\"1\"]/DateStart)").ToString();
                                String datumtot = iteratorFinyears.Current.Evaluate("string(FinPeriod[@number=\"13\"]/DateStart)").ToString();
                                DateTime datumvanobj = DateTime.MinValue;
                                int iNumber = 0;

                                if (DateTime.TryParse(datumvan, out datumvanobj) && int.TryParse(number, out iNumber))
                                {
                                    // If the client relation's period count is not 13, a year
                                    // whose period 1 starts in calendar year jaar and in month
                                    // StartPeriode+1 redefines jaar as that year's number. With
                                    // StartPeriode 6, a year starting in month 7 is taken. Later
                                    // years in the list are compared against the new jaar.
                                    if (this.KlantRelatie.AantalPeriodes.Key != 13 && datumvanobj.Year == jaar && datumvanobj.Month == this.KlantRelatie.StartPeriode + 1)
                                    {
                                        jaar = iNumber;
                                    }
                                    if (jaar == iNumber)
                                    {
                                        // Selects the FinPeriod number that no earlier sibling
                                        // equals or exceeds and no later sibling exceeds, which is
                                        // the highest number. With periods numbered 1 to 12, it
                                        // yields "12".
                                        var pers = iteratorFinyears.Current.Evaluate("string(FinPeriod[not(preceding-sibling::FinPeriod/@number >= @number) and not(following-sibling::FinPeriod/@number > @number)]/@number)").ToString();
                                        maxPeriode = int.Parse(pers);
                                    }
                                }
                                else
                                {
                                    // An unreadable start date or year number is logged with its
                                    // context and aborts the read.
                                    Logger.Write(string.Format("\r\nLanlerix boekjaar: {0}\r\nPeriode: {1}\r\nPeriodeDatum: {2}\r\nBoekjaar: {3}\r\n", jaar, periode, datumvan, number));
                                    throw new DBException(new FormatException("Kan datum of jaar niet converteren"), "Format_Datum_Jaar");
                                }
                            }
                        }
                    }
                }
                else
                {
                    Logger.Write(errorFinyears);
                    throw new DBException(new Exception(errorFinyears), "ExactOnlineMessage");
                }
            }

            // A request for the last period of the client's count is widened to the year's real
            // highest period. With a count of 12 and a year that has 13 periods, it reads through
            // period 13.
            if (KlantRelatie.AantalPeriodes.Key == periode)
            {
                periode = maxPeriode;
            }

            //Ophalen RGS codes
            this.ReadAccounts();


            //Inlezen saldibalans
            untypedUriString = String.Format("{0}/Docs/XMLDownload.aspx?Topic=Balances&_Division_={1}&output=1&Params_Year={2}&Params_Period_From={3}&Params_Period_To={4}&Params_AfterEntry=1", formulier.UrlExact, AdministratieID, jaar, 0, periode);
            string currentts = String.Empty;
            string lastts = String.Empty;
            var resultcount = 0;
            var pagesize = 1000; //de hoogte van een datapagina. Maximaal 1000
            // Sends the same URL on each pass. The loop stops when the returned timestamp equals
            // the one from the previous pass, when no timestamp comes back, or when a page holds
            // fewer rows than the page size.
            do
            {
                formulier.ControleerAccessToken();
                httpRequest = (HttpWebRequest)WebRequest.Create(untypedUriString);
                httpRequest.Method = "GET";
                httpRequest.Headers.Add("Authorization", "Bearer " + formulier.Authorizationstate.AccessToken);
                {
                    var responseString = formulier.GetResponse(httpRequest);

                    var response = System.Text.Encoding.UTF8.GetBytes(responseString);
                    string error = "";

                    GetMessages(new MemoryStream(response), out error);
                    currentts = GetTimeStamp(new MemoryStream(response));
                    // A repeated timestamp means the same data came back again, so the loop stops
                    // before adding rows a second time.
                    if (!String.IsNullOrEmpty(currentts) && currentts == lastts) break;
                    lastts = currentts;


                    resultcount = GetResultCount(new MemoryStream(response));
                    pagesize = GetPageSize(new MemoryStream(response));

                    if (String.IsNullOrEmpty(error))
                    {
                        if (resultcount > 0)
                        {
                            XPathDocument doc = LeesXPathDocument(new MemoryStream(response));
                            XPathNavigator nav = doc.CreateNavigator();
                            XPathNodeIterator iterator = nav.Select("/eExact/Balances/Balance");
                            if (iterator != null && iterator.Count > 0)
                            {
                                while (iterator.MoveNext())
                                {
                                    var account = new ExactAccount();
                                    nav = iterator.Current;
                                    account.Code = nav.GetAttribute("code", String.Empty);
                                    string name = nav.Evaluate("string(Description)").ToString();
                                    // Takes the Close value of the Year element whose
                                    // ReportingYear equals jaar, which may already be the
                                    // translated year number.
                                    string value = nav.Evaluate("string(Years/Year[@ReportingYear=\"" + jaar + "\"]/Close)").ToString();
                                    string rgscode = "";
                                    ExactAccount currentExactAccount = ExactAccounts.FirstOrDefault(x => x.Code == account.Code);
                                    if (currentExactAccount != null && currentExactAccount.RGSCodes.Count() > 0)
                                    {
                                        // With several RGS links, the one whose Type sorts last is
                                        // taken.
                                        rgscode = currentExactAccount.RGSCodes.OrderBy((x) => x.Type).Last().Code;
                                    }
                                    // Dots are removed only after the RGS lookup, because
                                    // ExactAccounts holds the codes as they appear in the XML.
                                    account.Code = account.Code.Replace(".", "");
                                    //Dan toevoegen aan de output
                                    if (!String.IsNullOrEmpty(value))
                                    {
                                        string debet = "0";
                                        string credit = "0";
                                        //value kan hier loos '.' bevatten en moet voor het Systeemformaat gewijzigd worden. Bijv Spaans
                                        value = value.Replace(".", Thread.CurrentThread.CurrentCulture.NumberFormat.NumberDecimalSeparator);
                                        //overige gevallen zoals 42E10 afbehandelen afhankelijk van de decimale waarde van het systeem
                                        decimal dvalue = decimal.Parse(value, NumberStyles.Float);
                                        // Rounds to two decimals, with halves going to the even
                                        // digit because that is the default of Math.Round.
                                        dvalue = Math.Round(dvalue, 2);
                                        // A negative balance goes to Credit as a positive number,
                                        // and any other value goes to Debet. For example, -250.50
                                        // gives Debet "0" and Credit "250.50" in the current
                                        // culture's format.
                                        if (dvalue < 0)
                                        {
                                            credit = (dvalue * -1).ToString();
                                        }
                                        else
                                        {
                                            debet = dvalue.ToString();
                                        }
                                        // Accounts whose rounded balance is 0 produce no row.
                                        if (dvalue != 0)
                                        {
                                            result.Rows.Add(account.Code, name, debet, credit, rgscode);
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        Logger.Write(error);
                        throw new DBException(new Exception(error), "ExactOnlineMessage");
                    }
                }
            } while (!String.IsNullOrEmpty(currentts) && (resultcount >= pagesize));

            return result;
        }


        /// <summary>
        /// Rebuilds ExactAccounts from the GLAccounts topic, keeping each account's links whose
        /// scheme code starts with "RGS". It uses the same repeated-request loop as Inlezen,
        /// returns on a repeated timestamp, and throws on any message text.
        /// </summary>
        private void ReadAccounts()
        {
            var untypedUriString = String.Format("{0}/Docs/XMLDownload.aspx?Topic=GLAccounts&_Division_={1}", formulier.UrlExact, AdministratieID);
            ExactAccounts = new List<ExactAccount>();

            string currentts = String.Empty;
            string lastts = String.Empty;
            var resultcount = 0;
            var pagesize = 1000; //de hoogte van een datapagina. Maximaal 1000
            do
            {
                formulier.ControleerAccessToken();
                HttpWebRequest httpRequest_ = (HttpWebRequest)WebRequest.Create(untypedUriString);
                httpRequest_.Method = "GET";
                httpRequest_.Headers.Add("Authorization", "Bearer " + formulier.Authorizationstate.AccessToken);
                {
                    string responsetring = formulier.GetResponse(httpRequest_);

                    var response = System.Text.Encoding.UTF8.GetBytes(responsetring);
                    string error;
                    XPathDocument doc = LeesXPathDocument(new MemoryStream(response));

                    GetMessages(new MemoryStream(response), out error);
                    currentts = GetTimeStamp(new MemoryStream(response));
                    // Returns without reading this response once the timestamp repeats, so
                    // accounts are not added twice.
                    if (!String.IsNullOrEmpty(currentts) && currentts == lastts) return;
                    lastts = currentts;
                    resultcount = GetResultCount(new MemoryStream(response));
                    pagesize = GetPageSize(new MemoryStream(response));

                    if (String.IsNullOrEmpty(error))
                    {
                        if (resultcount > 0)
                        {
                            XPathNavigator nav = doc.CreateNavigator();
                            XPathNodeIterator iterator = nav.Select("/eExact/GLAccounts/GLAccount");
                            if (iterator.Count > 0)
                            {
                                while (iterator.MoveNext())
                                {
                                    nav = iterator.Current;
                                    var account = new ExactAccount();
                                    ExactAccounts.Add(account);
                                    account.Code = nav.GetAttribute("code", String.Empty);
                                    var xpi = nav.Select("GLClassificationLinks/GLClassificationLink");
                                    if (xpi.Count > 0)
                                    {
                                        while (xpi.MoveNext())
                                        {
                                            var node = xpi.Current;
                                            string linkcode = node.Evaluate("string(GLAccountScheme/@code)").ToString();
                                            string classificationcode = node.Evaluate("string(GLClassification/@code)").ToString();
                                            // Evaluate with string() yields an empty string, not
                                            // null, for a missing attribute, so links without a
                                            // scheme code fail only the prefix test.
                                            if (linkcode != null && linkcode.StartsWith("RGS"))
                                            {
                                                account.RGSCodes.Add(new ExactRGS() { Type = linkcode, Code = classificationcode });
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        throw new Exception(error);
                    }
                }
            } while (!String.IsNullOrEmpty(currentts) && (resultcount >= pagesize));
        }

        public override String Validate()
        {
            // No validation message is given for this connection.
            return null;
        }

        /// <summary>
        /// Rebuilds the division map. It is left empty when there is no token or the token check
        /// fails. It reads every page of the Divisions feed by splitting the text on
        /// "&lt;m:properties&gt;" rather than parsing XML, and it follows the $skiptoken link found
        /// in the text until none is left.
        /// </summary>
        private void GetAdministraties()
        {
            administraties.Clear();
            if (String.IsNullOrEmpty(formulier.Authorizationstate.AccessToken)) return;
            if (!formulier.ControleerAccessToken()) return;
            string untypedUriString = String.Format("{0}/api/v1/1/system/Divisions", formulier.UrlExact);
            while (true)
            {
                HttpWebRequest httpRequest_ = (HttpWebRequest)WebRequest.Create(untypedUriString);
                httpRequest_.Method = "GET";
                httpRequest_.Headers.Add("Authorization", "Bearer " + formulier.Authorizationstate.AccessToken);
                string responsetring = formulier.GetResponse(httpRequest_);

                string[] propertylist = responsetring.Split(new string[] { "<m:properties>" }, StringSplitOptions.None);

                foreach (string property in propertylist)
                {
                    // The text before the first properties tag has no Code, so it parses as 0 and
                    // is skipped together with any entry whose Code is 0. Add throws if a code
                    // repeats across pages.
                    long code = long.Parse(GetProperty(property, "Code") ?? "0");
                    if (code == 0) continue;
                    long hid = long.Parse(GetProperty(property, "Hid") ?? "0");

                    string description = GetProperty(property, "Description");
                    // For example, HID 42 and description "Main" give "000042 - Main".
                    // VoorbereidenInlezen later parses the first word of this text back to 42.
                    string value = string.Format("{0} - {1}", hid.ToString().PadLeft(6, '0'), description);
                    administraties.Add(code, value);
                }
                //Bevat de xml de sleutel naar de volgende pagina? Zo niet dan afbreken.
                String skipUrl = string.Format("{0}/api/v1/1/system/Divisions?$skiptoken", formulier.UrlExact);
                if (!responsetring.Contains(skipUrl))
                {
                    break;
                }
                // The next-page URL runs from the skiptoken prefix up to the next double quote in
                // the response text.
                var indexOfNextUrl = responsetring.IndexOf(skipUrl);
                if (indexOfNextUrl > 0)
                {
                    var indexOfEndOfNextUrl = responsetring.IndexOf('"', indexOfNextUrl + 1);
                    if (indexOfEndOfNextUrl > 0)
                    {
                        untypedUriString = responsetring.Substring(indexOfNextUrl, indexOfEndOfNextUrl - indexOfNextUrl);
                    }
                }
            }
        }

        /// <summary>
        /// Extracts the text of the first element named "d:" plus name. It takes the first "&gt;"
        /// after the tag start and the next "&lt;" after that, then HTML-decodes the text between
        /// them. For example, "&lt;d:Description&gt;A &amp;amp; B&lt;/d:Description&gt;" gives "A
        /// &amp; B". It returns null when any of those markers is missing.
        /// </summary>
        private string GetProperty(string administration, string name)
        {
            int index = administration.IndexOf("<d:" + name);
            if (index < 0) return null;

            index = administration.IndexOf(">", index + 1);
            if (index < 0) return null;

            int index2 = administration.IndexOf("<", index + 1);
            if (index2 < 0) return null;

            return HttpUtility.HtmlDecode(administration.Substring(index + 1, index2 - index - 1));
        }

        /// <summary>
        /// Parses with DTD processing ignored and no resolver, so a DTD in the response is skipped
        /// and no external resources are fetched.
        /// </summary>
        private XPathDocument LeesXPathDocument(Stream stream)
        {
            var settings = new XmlReaderSettings();
            settings.DtdProcessing = DtdProcessing.Ignore;
            settings.XmlResolver = null;
            return new XPathDocument(XmlReader.Create(stream, settings));
        }

        /// <summary>
        /// Collects every Message element into one text. A type 1 message gets a "Warning: "
        /// prefix, a type other than 1 or 2 gets "Error: " and sets the return value, and type 2
        /// adds its description without a prefix. Callers test whether the text is empty, so any
        /// message at all counts as a failure for them.
        /// </summary>
        private bool GetMessages(Stream stream, out string message)
        {
            StringBuilder sbMessages = new StringBuilder();
            XPathDocument doc = LeesXPathDocument(stream);
            XPathNavigator nav = doc.CreateNavigator();
            XPathNodeIterator xpi = nav.Select("/eExact/Messages/Message");
            bool isFatal = false;
            if (xpi.Count > 0)
            {
                while (xpi.MoveNext())
                {
                    nav = xpi.Current;

                    string type = nav.GetAttribute("type", string.Empty);
                    string node = (string)nav.Evaluate("string(Topic/@node)");
                    string key = (string)nav.Evaluate("string(Topic/Data/@key)");
                    if (key.Length == 0)
                    {
                        // If there is no key attribute, keyAlt is used, and the location is shown
                        // as "node key: description".
                        key = (string)nav.Evaluate("string(Topic/Data/@keyAlt)");
                    }

                    // int.Parse throws if the type attribute is missing or not numeric.
                    switch (int.Parse(type))
                    {
                        case 2:
                            break;
                        case 1:
                            sbMessages.Append("Warning: ");
                            break;
                        default:
                            sbMessages.Append("Error: ");
                            isFatal = true;
                            break;
                    }

                    if (node.Length > 0 || key.Length > 0)
                    {
                        sbMessages.AppendLine(string.Format("{0} {1}: {2}", node, key, nav.Evaluate("string(Description)")));
                    }
                    else
                    {
                        sbMessages.AppendLine((string)nav.Evaluate("string(Description)"));
                    }
                }
            }

            message = sbMessages.ToString();
            return isFatal;
        }

        private string GetTimeStamp(Stream stream)
        {
            XPathDocument doc = LeesXPathDocument(stream);
            XPathNavigator nav = doc.CreateNavigator();
            // Timestamp of the first Topic. It is empty when absent, which ends the paging loops
            // in Inlezen and ReadAccounts.
            return (string)nav.Evaluate("string(/eExact/Topics/Topic/@ts_d)");
        }

        private int GetResultCount(MemoryStream stream)
        {
            XPathDocument doc = LeesXPathDocument(stream);
            XPathNavigator nav = doc.CreateNavigator();

            // A missing count is treated as 0 rows, so Inlezen adds nothing from that response.
            string resultcount = (string)nav.Evaluate("string(/eExact/Topics/Topic/@count)");
            if (string.IsNullOrEmpty(resultcount))
            {
                return 0;
            }
            else
            {
                return int.Parse(resultcount);
            }
        }

        private int GetPageSize(MemoryStream stream)
        {
            XPathDocument doc = LeesXPathDocument(stream);
            XPathNavigator nav = doc.CreateNavigator();

            // A missing page size gives 0, so the size test in the paging loops always passes and
            // only the timestamp checks end them.
            string resultcount = (string)nav.Evaluate("string(/eExact/Topics/Topic/@pagesize)");
            if (string.IsNullOrEmpty(resultcount))
            {
                return 0;
            }
            else
            {
                return int.Parse(resultcount);
            }
        }

        #endregion
    }
}
