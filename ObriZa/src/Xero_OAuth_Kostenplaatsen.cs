/*
 * Reads a Xero administration's trial balance and profit-and-loss reports through the settings
 * form and turns them into a DataTable of ledger balances split by cost centre.
 * VoorbereidenInlezen must run before Inlezen, since it loads the tracking categories and accounts
 * that Inlezen and both report methods read. Both work through the formulier field, so Formulier
 * must have been read first to create it. Inlezen fills conversietabel with trial-balance totals,
 * then with profit-and-loss amounts per tracking option. It then writes each record out through
 * the customer's format templates, lowering untagged totals by their tagged parts.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Linq;
using ObriZa.Xero_Model;
using ObriZa.Forms;
using ValbeVel;
using static ObriZa.SettingsDBKoppeling;
using System.Globalization;

namespace ObriZa
{
    public class Xero_OAuth_Kostenplaatsen : PakketKoppelingBaseKostenplaatsen
    {
        /// <summary>
        /// Keys are the administration IDs sent with each report request; values are the names
        /// shown to the user and compared with Administratie.
        /// </summary>
        private Dictionary<string, string> administraties = new Dictionary<string, string>();

        /// <summary>
        /// One amount for a ledger account: with an empty Kostenplaats it is the account's
        /// trial-balance total, otherwise the share booked on that cost centre (and on Kostendrager
        /// when two tracking categories are in use).
        /// </summary>
        private class Conversierecord
        {
            public string GrootboekNr { get; set; }
            public string Kostenplaats { get; set; }
            public string Kostendrager { get; set; }
            public decimal Saldo { get; set; }
        }

        /// <summary>
        /// Set by VoorbereidenInlezen; Inlezen and Verwerk_VenW_Rapport read the categories and
        /// options from it.
        /// </summary>
        private RootobjectTrackingCategories RootTrackingCategories;

        /// <summary>
        /// Set by VoorbereidenInlezen; used to find account names by code and accounts by name.
        /// </summary>
        private RootobjectAccounts RootAccounts;

        /// <summary>
        /// Recreated at the start of every Inlezen so amounts from an earlier period do not carry
        /// over.
        /// </summary>
        private List<Conversierecord> conversietabel;

        private FrmXero_OAuth formulier;

        /// <summary>
        /// Creates the form on first use and hooks its events; the Disposed handler clears the
        /// field, so the next access after closing builds a fresh form.
        /// </summary>
        public override System.Windows.Forms.Form Formulier
        {
            get
            {
                if (formulier == null)
                {
                    formulier = new FrmXero_OAuth();

                    formulier.Disposed += new EventHandler(formulier_Disposed);
                    formulier.OnSettingsChanged += new EventHandler(formulier_OnSettingsChanged);
                }

                return formulier;
            }
        }

        /// <summary>
        /// Validate in this class returns null, so in practice every settings change reloads the
        /// administrations and reports the change.
        /// </summary>
        private void formulier_OnSettingsChanged(object sender, EventArgs e)
        {
            string validateString = Validate();

            if (!string.IsNullOrEmpty(validateString))
            {
                MessageBox.Show(Taalmodule.GetInstance().Melding(PakketID, validateString), string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Hand);

                return;
            }

            GetAdministraties();

            AdministratiesChanged();
        }

        private void formulier_Disposed(object sender, EventArgs e)
        {
            formulier = null;
        }

        #region Properties

        /// <summary>
        /// Reverse lookup from the chosen name to its ID; gives null when nothing matches, and the
        /// first match in dictionary order when two administrations share a name.
        /// </summary>
        private string AdministratieID
        {
            get
            {
                return administraties.Where(admin => admin.Value.Equals(Administratie)).Select(admin => admin.Key).FirstOrDefault();
            }
        }

        #region Administratie

        private string administratie;
        public override string Administratie
        {
            get
            {
                return administratie;
            }
            set
            {
                administratie = value;
            }
        }

        #endregion

        #region Beschikbaar

        public override bool Beschikbaar
        {
            get
            {
                // Available when the licence list holds either the Xero licence or the
                // all-packages licence.
                return SettingsDBKoppeling.Licentie.Any(t => t == LicentieType.DBXERO || t == LicentieType.DBALLES);
            }
        }

        #endregion

        #region RequieresLogin

        public override bool? RequieresLogin
        {
            get
            {
                return null;
            }
        }

        #endregion

        #region Administraties

        public override List<string> Administraties
        {
            get
            {
                // Only the names are exposed, sorted alphabetically; the IDs stay internal.
                return administraties.Values.OrderBy(naam => naam).ToList();
            }
        }

        #endregion

        #region FinancieelPakket

        public override string FinancieelPakket
        {
            get
            {
                return "Xero";
            }
        }

        #endregion

        #region PakketID

        public override string PakketID
        {
            get
            {
                return "Xero_db";
            }
        }

        #endregion

        #endregion

        #region Methods

        /// <summary>
        /// Both calls use formulier directly, so the form must already exist; with no matching
        /// administration the ID passed is null.
        /// </summary>
        public override void VoorbereidenInlezen()
        {
            RootTrackingCategories = formulier.Inlezen<RootobjectTrackingCategories>(AdministratieID, "TrackingCategories");
            RootAccounts = formulier.Inlezen<RootobjectAccounts>(AdministratieID, "Accounts");
        }

        public override DataTable Inlezen(int periode, int jaar)
        {
            DataTable Tabel = new DataTable();

            Tabel.Columns.AddRange(new[] { new DataColumn("GrootboekNr", typeof(string)),
                                            new DataColumn("Omschrijving", typeof(string)), 
                                            new DataColumn("Kostenplaatscode", typeof(string)),
                                            new DataColumn("Kostenplaatsomschrijving", typeof(string)),
                                            new DataColumn("Debet", typeof(string)), 
                                            new DataColumn("Credit", typeof(string))});

            // Trial-balance records are added first, so the profit-and-loss records that follow
            // can be netted against them below.
            conversietabel = new List<Conversierecord>();

            Verwerk_Proefbalans_Rapport(jaar, periode);

            // No tracking categories gives trial-balance totals only; one category gives a report
            // split by its options; with two or more, one report is made per option of the first
            // category, split by the last category.
            if (RootTrackingCategories.TrackingCategories.Count() != 0)
            {
                if (RootTrackingCategories.TrackingCategories.Count() == 1)
                {
                    Verwerk_VenW_Rapport(jaar, periode, null);
                }
                else
                {
                    foreach (Option option in RootTrackingCategories.TrackingCategories.First().Options)
                    {
                        Verwerk_VenW_Rapport(jaar, periode, option);
                    }
                }
            }

            foreach (var gevonden in conversietabel)
            {
                // The account name is looked up by code and left empty when the code is unknown.
                var grootboek = RootAccounts.Accounts.Where(x => x.Code == gevonden.GrootboekNr).FirstOrDefault();
                var kostenplaats = gevonden.Kostenplaats;
                var saldo = gevonden.Saldo;

                // A trial-balance record keeps only what is not already on a cost centre: a total
                // of 1000 with cost-centre records of 600 and 300 leaves 100 here.
                if (string.IsNullOrEmpty(kostenplaats))
                {
                    var bedragToe = conversietabel.Where(x => x.GrootboekNr == gevonden.GrootboekNr && !string.IsNullOrEmpty(x.Kostenplaats)).Sum(x => x.Saldo);

                    saldo = saldo - bedragToe;
                }

                // Templates refer to these codes; c and d both carry the cost centre, and e and f
                // both carry the cost carrier.
                List<Opmaakgegeven> opmaakgegevens = new List<Opmaakgegeven>();
                opmaakgegevens.Add(new Opmaakgegeven() { Code = "a", Waarde = gevonden.GrootboekNr });
                opmaakgegevens.Add(new Opmaakgegeven() { Code = "b", Waarde = grootboek != null ? grootboek.Name : "" });
                opmaakgegevens.Add(new Opmaakgegeven() { Code = "c", Waarde = gevonden.Kostenplaats });
                opmaakgegevens.Add(new Opmaakgegeven() { Code = "d", Waarde = gevonden.Kostenplaats });
                opmaakgegevens.Add(new Opmaakgegeven() { Code = "e", Waarde = gevonden.Kostendrager });
                opmaakgegevens.Add(new Opmaakgegeven() { Code = "f", Waarde = gevonden.Kostendrager });

                var rekeningNr = DataUtilities.BepaalWaardeViaOpmaakExtra(KlantRelatie.OpmaakRekeningnummer, opmaakgegevens);
                var rekeningOms = DataUtilities.BepaalWaardeViaOpmaakExtra(KlantRelatie.OpmaakRekeningomschrijving, opmaakgegevens);
                var kostenPlaatsCode = DataUtilities.BepaalWaardeViaOpmaakExtra(KlantRelatie.OpmaakKostenplaatscode, opmaakgegevens);
                var kostenPlaatsOmsch = DataUtilities.BepaalWaardeViaOpmaakExtra(KlantRelatie.OpmaakKostenplaatsomschrijving, opmaakgegevens);

                // A positive balance goes to debit and anything else to credit as an absolute
                // value, so -250.5 gives debet "0" and credit "250.5"; the text follows the
                // current culture.
                var debet = saldo > 0 ? saldo.ToString() : "0";
                var credit = saldo > 0 ? "0" : Math.Abs(saldo).ToString();

                // Balances that net to zero, such as a total fully spread over cost centres,
                // produce no row.
                if (saldo != 0)
                {
                    Tabel.Rows.Add(rekeningNr, rekeningOms, kostenPlaatsCode, kostenPlaatsOmsch, debet, credit);
                }
            }

            return Tabel;
        }

        private void Verwerk_Proefbalans_Rapport(int jaar, int periode)
        {
            // Last day of the period's month, so period 2 of a leap year gives the 29th; a period
            // outside 1 to 12 makes the DateTime constructor throw.
            string lastDateString = new DateTime(jaar, periode, DateTime.DaysInMonth(jaar, periode)).ToString("yyyy-MM-dd");
            RootobjectReports RootReports = formulier.Inlezen<RootobjectReports>(AdministratieID, string.Format("Reports/TrialBalance?date={0}", lastDateString));

            // Without a report the table gets no trial-balance records, and only the
            // profit-and-loss amounts remain.
            if (RootReports != null && RootReports.Reports != null && RootReports.Reports.Count() != 0)
            {
                // Only the first report is read; section rows without nested rows carry no account
                // lines and are skipped.
                foreach (Row row in RootReports.Reports.First().Rows)
                {
                    if (row.Rows == null)
                        continue;

                    foreach (Row1 row1 in row.Rows)
                    {
                        // The account cell holds the name with the code in brackets: "Sales (200)"
                        // gives code "200", and with several brackets the last part wins; text
                        // without a bracket is skipped.
                        var account = row1.Cells[0].Value;
                        var splittedCode = account.Split('(');

                        if (splittedCode.Count() < 2)
                            continue;

                        var code = splittedCode.Last().Replace(")", "").Trim();

                        // Columns 3 and 4 hold debit and credit; en-US parsing reads "1,234.56" as
                        // 1234.56, and text that fails to parse counts as 0.
                        var debitString = row1.Cells[3].Value;
                        decimal debit = 0;
                        decimal.TryParse(debitString, NumberStyles.Any, new CultureInfo("en-US"), out debit);

                        debit = Math.Round(debit, 2);

                        var creditString = row1.Cells[4].Value;
                        decimal credit = 0;
                        decimal.TryParse(creditString, NumberStyles.Any, new CultureInfo("en-US"), out credit);

                        credit = Math.Round(credit, 2);


                        // The balance stored is debit minus credit; a line with 100 on both sides
                        // is kept here with balance 0 and dropped later by Inlezen.
                        if (debit + credit != 0)
                        {
                            conversietabel.Add(new Conversierecord() { GrootboekNr = code, Saldo = debit - credit });
                        }
                    }
                }
            }
        }

        private void Verwerk_VenW_Rapport(int jaar, int periode, Option option)
        {
            RootobjectReports RootReports = null;

            // One category: the year-to-date report gets a column for each option of that
            // category.
            if (option == null)
            {
                string firstDateString = new DateTime(jaar, 1, 1).ToString("yyyy-MM-dd");
                string lastDateString = new DateTime(jaar, periode, DateTime.DaysInMonth(jaar, periode)).ToString("yyyy-MM-dd");

                string trackingCategoryID = RootTrackingCategories.TrackingCategories.First().TrackingCategoryID;

                RootReports = formulier.Inlezen<RootobjectReports>(AdministratieID, string.Format("Reports/ProfitAndLoss?fromDate={0}&toDate={1}&trackingCategoryID={2}", firstDateString, lastDateString, trackingCategoryID));
            }
            else
            {
                string firstDateString = new DateTime(jaar, 1, 1).ToString("yyyy-MM-dd");
                string lastDateString = new DateTime(jaar, periode, DateTime.DaysInMonth(jaar, periode)).ToString("yyyy-MM-dd");

                string trackingCategoryID = RootTrackingCategories.TrackingCategories.Last().TrackingCategoryID;
                string trackingCategoryID2 = RootTrackingCategories.TrackingCategories.First().TrackingCategoryID;
                string trackingOptionID2 = option.TrackingOptionID;

                RootReports = formulier.Inlezen<RootobjectReports>(AdministratieID, string.Format("Reports/ProfitAndLoss?fromDate={0}&toDate={1}&trackingCategoryID={2}&trackingCategoryID2={3}&trackingOptionID2={4}", firstDateString, lastDateString, trackingCategoryID, trackingCategoryID2, trackingOptionID2));
            }

            // Header rows have no nested rows; their cell texts name the columns and are matched
            // to data cells by position.
            List<string> headers = new List<string>();

            foreach (Row row in RootReports.Reports.First().Rows)
            {
                if (row.Rows == null)
                {
                    foreach (Cell cell in row.Cells)
                    {
                        headers.Add(cell.Value);
                    }
                }

                if (row.Rows != null)
                {
                    foreach (Row1 row1 in row.Rows)
                    {
                        Account foundAccount = null;

                        foreach (Cell cell in row1.Cells)
                        {
                            var index = Array.IndexOf(row1.Cells, cell);

                            // The Unassigned and Total columns are skipped, so only named options
                            // become cost-centre records.
                            if (headers[index] == "Unassigned" || headers[index] == "Total")
                                continue;


                            // Column 0 holds the account name, matched by name rather than code;
                            // an empty or unknown name ends the row, which skips summary lines.
                            if (index == 0)
                            {
                                var omschrijving = row1.Cells[0].Value;

                                if (string.IsNullOrEmpty(omschrijving))
                                    break;

                                foundAccount = RootAccounts.Accounts.Where(x => x.Name == omschrijving).FirstOrDefault();

                                if (foundAccount == null)
                                {
                                    break;
                                }
                            }
                            else
                            {
                                // Normally the column header is the cost centre; with an option,
                                // the option name becomes the cost centre and the header the cost
                                // carrier.
                                var kostenplaats = headers[index];
                                var kostendrager = "";

                                if (option != null)
                                {
                                    kostenplaats = option.Name;
                                    kostendrager = headers[index];
                                }

                                var saldoString = row1.Cells[index].Value;

                                decimal saldo = 0;
                                decimal.TryParse(saldoString, NumberStyles.Any, new CultureInfo("en-US"), out saldo);

                                saldo = Math.Round(saldo, 2);

                                // Revenue is negated so it comes out as credit, in line with the
                                // debit-minus-credit sign of the trial balance: revenue of 500
                                // becomes -500.
                                if (foundAccount.Class == "REVENUE")
                                    saldo *= -1;

                                if (saldo != 0)
                                {
                                    conversietabel.Add(new Conversierecord() { GrootboekNr = foundAccount.Code, Kostenplaats = kostenplaats, Kostendrager = kostendrager, Saldo = saldo });
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Always returns null, so every settings change passes the check in
        /// formulier_OnSettingsChanged.
        /// </summary>
        public override string Validate()
        {
            return null;
        }

        /// <summary>
        /// The old list is cleared first; any exception from the form is caught and shown as a
        /// warning, so it never reaches the caller.
        /// </summary>
        private void GetAdministraties()
        {
            administraties.Clear();

            try
            {
                formulier.BepaalAdministraties(KlantRelatie, administraties);
            }
            catch
            {
                MessageBox.Show(Formulier, Taalmodule.GetInstance().Melding(PakketID, "GeenXeroVerbinding"),
                                "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        #endregion
    }
}
