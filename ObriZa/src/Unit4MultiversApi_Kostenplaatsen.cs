/*
 * Reads ledger balances per account and per cost centre and cost unit from the Unit4 Multivers API
 * and returns them as a DataTable for one period. The Formulier getter lazily builds the OAuth
 * form that holds the token and performs every API read; changing its settings reloads the
 * administrations. VoorbereidenInlezen must run first: it fills in-memory lists for a span of
 * years, and each Inlezen call then only filters and sums those lists for one year and period. The
 * administration used in every API path is found by matching the Administratie display string back
 * to its id.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using ValbeVel;
using ObriZa.Multivers;
using Taalmodule = ValbeVel.Taalmodule;

namespace ObriZa
{
    public abstract class PakketKoppelingBaseKostenplaatsen : PakketKoppelingMainBase
    {
        protected PakketKoppelingBaseKostenplaatsen() { }
    }

    public class Unit4MultiversApi_Kostenplaatsen : PakketKoppelingBaseKostenplaatsen
    {
        protected Forms.FrmUnit4Multivers_OAuth formulier;
        /// <summary>
        /// Maps administration id to its display string "[id] description"; filled by
        /// GetAdministraties.
        /// </summary>
        private Dictionary<string, string> administraties = new Dictionary<string, string>();

        /// <summary>
        /// Reverse lookup from the chosen display string to its id; yields null when nothing
        /// matches, which string.Format turns into an empty first path segment.
        /// </summary>
        private string AdministratieID
        {
            get { return administraties.Where(admin => admin.Value.Equals(Administratie)).Select(admin => admin.Key).FirstOrDefault(); }
        }

        /// <summary>
        /// Creates the form on first access and reuses it; disposing it clears the field so the
        /// next access builds a new one. VoorbereidenInlezen, Inlezen and GetAdministraties use the
        /// field directly, so this getter must have been read first.
        /// </summary>
        public override Form Formulier
        {
            get
            {
                if (formulier == null)
                {
                    formulier = new Forms.FrmUnit4Multivers_OAuth();
                    formulier.Disposed += formulier_Disposed;
                    formulier.OnSettingsChanged += formulier_OnSettingsChanged;
                }
                return formulier;
            }
        }

        /// <summary>
        /// Reloads the administrations before AdministratiesChanged runs, so it sees the refreshed
        /// list.
        /// </summary>
        protected void formulier_OnSettingsChanged(object sender, EventArgs e)
        {
            GetAdministraties();
            AdministratiesChanged();
        }

        protected void formulier_Disposed(object sender, EventArgs e)
        {
            formulier = null;
        }

        public override bool? RequieresLogin
        {
            get { return true; }
        }

        #region API-related

        /// <summary>
        /// All five lists stay null until VoorbereidenInlezen; Inlezen reads them without a null
        /// check.
        /// </summary>
        private List<AccountInfo> AccountInfoList = null;
        private List<CostCentreInfo> CostCentreInfoList = null;
        private List<CostUnitInfo> CostUnitInfoList = null;
        private List<AccountPeriodTotalInfo> AccountPeriodTotalInfoList = null;
        private List<JournalEntryLineInfo> JournalEntryLineInfoList = null;

        public override List<string> Administraties
        {
            get
            {
                // Sorted by display string, so the order follows the bracketed id first.
                return administraties.OrderBy(admin => admin.Value).Select(admin => admin.Value).ToList();
            }
        }

        public override string FinancieelPakket
        {
            get { return "Unit4 Multivers Online (Nieuw)"; }
        }

        public override string PakketID
        {
            get { return "Unit4_Multivers_Api"; }
        }

        public override bool RGS_Beschikbaar
        {
            get { return true; }
        }

        public override bool Beschikbaar
        {
            get { return SettingsDBKoppeling.Licentie.Any(t => t == SettingsDBKoppeling.LicentieType.DBU4MLTONL || t == SettingsDBKoppeling.LicentieType.DBALLES); }
        }

        public override void VoorbereidenInlezen(int maandstart, int jaarstart, int maandtm, int jaartm)
        {
            // Every call starts from fresh lists, so data from an earlier year range never mixes
            // in.
            AccountInfoList = new List<AccountInfo>();
            CostCentreInfoList = new List<CostCentreInfo>();
            CostUnitInfoList = new List<CostUnitInfo>();
            AccountPeriodTotalInfoList = new List<AccountPeriodTotalInfo>();
            JournalEntryLineInfoList = new List<JournalEntryLineInfo>();

            string path;
            string fields;

            // Cost centres and cost units are read once, not per year; the lookups in Inlezen
            // ignore the year for them.
            path = string.Format("{0}/CostCentreInfoList", AdministratieID);
            fields = "CostCentreId,Description";
            CostCentreInfoList.AddRange(formulier.Read<CostCentreInfo>(path, fields));

            path = string.Format("{0}/CostUnitInfoList", AdministratieID);
            fields = "CostUnitId,Description";
            CostUnitInfoList.AddRange(formulier.Read<CostUnitInfo>(path, fields));

            var melding = Taalmodule.GetInstance().Melding(PakketID, "Voortgang");
            var progressvenster = new FrmProgress();
            progressvenster.Initialiseer(formulier, melding, false, false, false);

            double i = 0;
            // With a single year this is raised to 1, so the progress step shows 0%.
            var aantaljaren = Math.Max(1, jaartm - jaarstart);

            try
            {
            // Each step is shown before that year's reads start: for 2021 to 2023 the divisor is 2
            // and the steps show 0%, 50% and 100%.
            for (var jaar = jaarstart; jaar <= jaartm; jaar++)
            {
                progressvenster.ToonProgressie(i / aantaljaren, string.Format("{0}%", (int)((i / aantaljaren) * 100)), melding);
                i++;

                path = string.Format("{0}/AccountInfoList/{1}", AdministratieID, jaar);
                fields = "AccountCategory1,AccountCategory2,AccountCategory3,AccountId,AccountType,Description,FiscalYear";
                AccountInfoList.AddRange(formulier.Read<AccountInfo>(path, fields));

                path = string.Format("{0}/AccountPeriodTotalInfoList/{1}", AdministratieID, jaar);
                fields = "AccountId,CreditAmount,DebitAmount,FiscalYear,PeriodId";
                AccountPeriodTotalInfoList.AddRange(formulier.Read<AccountPeriodTotalInfo>(path, fields));

                // Journal lines are requested for periods 1 through 12 of the year; Inlezen groups
                // them to split account balances over cost centres and units.
                path = string.Format("{0}/JournalEntryLineInfoList/ByPeriod/{1}/{2}/{3}", AdministratieID, jaar, 1, 12);
                fields = "AccountId,CostCentreId,CostUnitId,CreditAmount,DebitAmount,FiscalYear,PeriodNumber";
                JournalEntryLineInfoList.AddRange(formulier.Read<JournalEntryLineInfo>(path, fields));
            }
            }
            finally
            {
            if (progressvenster != null)
            {
                progressvenster.Afsluiten();
                progressvenster.Close();
            }
            }
        }

        #endregion API-related

        /// <summary>
        /// Builds a table for one period of one year from the lists loaded by VoorbereidenInlezen,
        /// with one row per account followed by one row per cost centre and cost unit combination
        /// booked on it. Amounts are year-to-date: every period up to the requested one is summed.
        /// </summary>
        public override System.Data.DataTable Inlezen(int periode, int jaar)
        {
            DataTable dt = new DataTable();
            dt.Columns.AddRange(new[] { new DataColumn("GrootboekNr", typeof(string)),
                new DataColumn("Omschrijving", typeof(string)),
                new DataColumn("Kostenplaatscode", typeof(string)),
                new DataColumn("Kostenplaatsomschrijving", typeof(string)),
                new DataColumn("Debet", typeof(string)),
                new DataColumn("Credit", typeof(string)),
                new DataColumn("RGSCode", typeof(string)) });

            int selPeriode = periode;
            // When the relation's period count key is 12, asking for period 12 also takes in
            // period 13 totals.
            if (KlantRelatie.AantalPeriodes.Key == 12 && periode == 12)
                selPeriode = 13;

            // Without a valid token the table is returned with columns but no rows.
            if (!formulier.ControleerAccessToken()) return dt;

            // Both queries are deferred LINQ, so totalsKp is evaluated again each time it is
            // enumerated below. Saldo is debit minus credit, summed per account and per account,
            // cost centre and cost unit.
            var totals = AccountPeriodTotalInfoList.Where(x => x.FiscalYear == jaar && x.PeriodId <= selPeriode).GroupBy(x => x.AccountId).Select(g => new { AccountId = g.Key, Saldo = g.Sum(x => x.DebitAmount - x.CreditAmount) });
            var totalsKp = JournalEntryLineInfoList.Where(x => x.FiscalYear == jaar && x.PeriodNumber <= selPeriode).GroupBy(x => new { x.AccountId, x.CostCentreId, x.CostUnitId }).Select(g => new { g.Key.AccountId, g.Key.CostCentreId, g.Key.CostUnitId, Saldo = g.Sum(x => x.DebitAmount - x.CreditAmount) });

            foreach (var total in totals)
            {
                var account = AccountInfoList.FirstOrDefault(x => x.AccountId == total.AccountId && x.FiscalYear == jaar);

                // Accounts missing for this year, or with AccountType 3, get no rows at all, not
                // even their cost centre rows.
                if (account == null || account.AccountType == 3) continue;

                string rgs = "";

                // The form setting picks which account category holds the RGS code; any value
                // other than 1, 2 or 3 leaves it empty.
                switch (formulier.RubriceerschemaRGS)
                {
                    case 1:
                        rgs = account.AccountCategory1;
                        break;
                    case 2:
                        rgs = account.AccountCategory2;
                        break;
                    case 3:
                        rgs = account.AccountCategory3;
                        break;
                    default:
                        break;
                }

                decimal saldo = total.Saldo;

                // The account row keeps only what the grouped journal lines do not explain: a
                // total of 1000 with groups of 600 and 300 gives 100 here, followed by rows of 600
                // and 300.
                if (totalsKp != null && totalsKp.Count() > 0)
                    saldo -= totalsKp.Where(x => x.AccountId == total.AccountId).Sum(x => x.Saldo);

                // Positive balances go to Debet and the rest to Credit as an absolute value: -250
                // gives Debet "0" and Credit "250", and zero gives "0" twice.
                string debet = saldo > 0 ? saldo.ToString() : "0";
                string credit = saldo > 0 ? "0" : Math.Abs(saldo).ToString();

                dt.Rows.Add(new object[] { total.AccountId, account.Description, "", "", debet, credit, rgs });

                foreach (var totalkp in totalsKp.Where(x => x.AccountId == total.AccountId))
                {
                    var costCentre = CostCentreInfoList.FirstOrDefault(x => x.CostCentreId == totalkp.CostCentreId);
                    var costUnit = CostUnitInfoList.FirstOrDefault(x => x.CostUnitId == totalkp.CostUnitId);

                    // Codes a to f are the values the relation's format templates can refer to; a
                    // cost centre or unit not found in the lists gets an empty description.
                    List<Opmaakgegeven> gegevens = new List<Opmaakgegeven>();
                    gegevens.Add(new Opmaakgegeven() { Code = "a", Waarde = total.AccountId });
                    gegevens.Add(new Opmaakgegeven() { Code = "b", Waarde = account.Description });
                    gegevens.Add(new Opmaakgegeven() { Code = "c", Waarde = totalkp.CostCentreId });
                    gegevens.Add(new Opmaakgegeven() { Code = "d", Waarde = costCentre != null ? costCentre.Description : "" });
                    gegevens.Add(new Opmaakgegeven() { Code = "e", Waarde = totalkp.CostUnitId });
                    gegevens.Add(new Opmaakgegeven() { Code = "f", Waarde = costUnit != null ? costUnit.Description : "" });

                    var rekeningnr = DataUtilities.BepaalWaardeViaOpmaakExtra(KlantRelatie.OpmaakRekeningnummer, gegevens);
                    var rekeningomschrijving = DataUtilities.BepaalWaardeViaOpmaakExtra(KlantRelatie.OpmaakRekeningomschrijving, gegevens);
                    var kostenplaatscode = DataUtilities.BepaalWaardeViaOpmaakExtra(KlantRelatie.OpmaakKostenplaatscode, gegevens);
                    var kostenplaatsomschrijving = DataUtilities.BepaalWaardeViaOpmaakExtra(KlantRelatie.OpmaakKostenplaatsomschrijving, gegevens);

                    saldo = totalkp.Saldo;

                    debet = saldo > 0 ? saldo.ToString() : "0";
                    credit = saldo > 0 ? "0" : Math.Abs(saldo).ToString();

                    // Sub-rows carry the parent account's RGS code.
                    dt.Rows.Add(new object[] { rekeningnr, rekeningomschrijving, kostenplaatscode, kostenplaatsomschrijving, debet, credit, rgs });
                }
            }

            return dt;
        }

        public override string Validate()
        {
            return null;
        }

        #region API-related

        private void GetAdministraties()
        {
            // Cleared first, so a failed token check or read leaves no stale administrations
            // behind.
            administraties.Clear();

            if (!formulier.ControleerAccessToken()) return;

            string path = "AdministrationInfoList";
            string fields = "AdministrationId,Description";
            // Read logs and rethrows a failed call; the list then stays empty.
            List<AdministrationInfo> adminInfo = null;
            try
            {
                adminInfo = formulier.Read<AdministrationInfo>(path, fields);
            }
            catch { }

            if (adminInfo != null)
            {
                foreach (var obj in adminInfo)
                {
                    string id = obj.AdministrationId;
                    // The id goes in brackets before the description, for example id 12 with
                    // description Demo gives "[12] Demo".
                    string description = string.Format("[{1}] {0}", obj.Description, id);

                    // Dictionary.Add throws on a repeated id, ending the load with the entries
                    // added so far.
                    administraties.Add(id, description);
                }
            }
        }

        #endregion API-related
    }

    /// <summary>
    /// Same API connector under another package name and ID; since PakketID keys the progress
    /// message lookup, that text is looked up under its own ID.
    /// </summary>
    public class BoekhoudGemak_Kostenplaatsen : Unit4MultiversApi_Kostenplaatsen
    {
        public override string FinancieelPakket
        {
            get { return "Boekhoud Gemak"; }
        }

        public override string PakketID
        {
            get { return "BoekhoudGemak_Api"; }
        }
    }
}
