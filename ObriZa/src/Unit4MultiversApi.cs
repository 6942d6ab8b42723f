/*
 * Reads ledger balances from a Unit4 Multivers online API through an OAuth settings form and
 * returns a five-column table that includes an optional RGS code. When the form reports changed
 * settings, the administration list is reloaded and listeners are notified. The selected
 * administration's display name is mapped back to its id, which prefixes every request path.
 * VoorbereidenInlezen downloads account info and per-period totals for each fiscal year in a
 * range. Inlezen sums those lists for one year up to a given period, so the preparation must cover
 * the requested year first.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DotNetOpenAuth.OAuth2;
using Newtonsoft.Json;
using Pervasive.Data.SqlClient;
using ValbeVel;
using ObriZa.Forms;
using ObriZa.Multivers;
using BelvaRix;

namespace ObriZa
{
    /// <summary>
    /// Unit4 Multivers
    /// </summary>
    public class Unit4MultiversApi : PakketKoppelingBase
    {
        /// <summary>
        /// Maps AdministrationId to a display string of the form "[id] description", as built in
        /// GetAdministraties.
        /// </summary>
        private Dictionary<string, string> administraties = new Dictionary<string, string>();
        /// <summary>
        /// Formulier
        /// </summary>
        protected FrmUnit4Multivers_OAuth formulier;
        /// <summary>
        /// Each display string contains its id, so a match is unambiguous. With no selection or no
        /// match this yields null, which interpolates as an empty path segment.
        /// </summary>
        private string AdministratieID => administraties.Where(admin => admin.Value.Equals(Administratie)).Select(admin => admin.Key).FirstOrDefault();

        /// <summary>
        /// Both lists are filled by VoorbereidenInlezen and read by Inlezen without a null check,
        /// so the preparation must run first.
        /// </summary>
        private List<AccountPeriodTotalInfo> AccountPeriodTotalInfoList = null;
        private List<AccountInfo> AccountInfoList = null;

        /// <summary>Get the Form used for settings and login</summary>
        public override Form Formulier
        {
            get
            {
                // Created lazily; a dispose resets it so the next call builds and subscribes a new
                // form.
                if (formulier == null)
                {
                    formulier = new FrmUnit4Multivers_OAuth();
                    formulier.Disposed += formulier_Disposed;
                    formulier.OnSettingsChanged += formulier_OnSettingsChanged;
                }

                return formulier;
            }
        }

        /// <summary>
        /// Event for the settings and accesstoken changes
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void formulier_OnSettingsChanged(object sender, EventArgs e)
        {
            // Reload comes before notification so listeners read the refreshed list.
            GetAdministraties();
            AdministratiesChanged();
        }

        /// <summary>
        /// Event for the form is disposed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void formulier_Disposed(object sender, EventArgs e)
        {
            formulier = null;
        }
        /// <summary>
        /// Login (OAuth) is required
        /// </summary>
        public override bool? RequieresLogin
        {
            get { return true; }
        }

        /// <summary>
        /// Retrieve the Administraties from API
        /// </summary>
        public override List<string> Administraties
        {
            get
            {
                // Sorts the display strings, which begin with "[id]", so ordering is by id text.
                // For example, "[10]" sorts before "[9]".
                return administraties.OrderBy(admin => admin.Value).Select(admin => admin.Value).ToList();
            }
        }

        /// <summary>
        /// Get the name of the FinancePackage to read
        /// </summary>
        public override string FinancieelPakket { get { return "Unit4 Multivers Online (Nieuw)"; } }

        /// <summary>
        /// ID to get the data in the correct language
        /// </summary>
        public override string PakketID { get { return "Unit4_Multivers_Api"; } }

        /// <summary>
        /// RGS könnte möglich sein
        /// </summary>
        public override bool RGS_Beschikbaar
        {
            // Enables the RGSCode column filled from the account categories in Inlezen.
            get { return true; }
        }
        /// <summary>
        /// Is the FinancePackage available in our Lanlerix license when reading the financial data
        /// </summary>
        public override bool Beschikbaar
        {
            get
            {
                // Available with the Multivers online license type or the all-packages type.
                return SettingsDBKoppeling.Licentie.Any(t => t == SettingsDBKoppeling.LicentieType.DBU4MLTONL
                     || t == SettingsDBKoppeling.LicentieType.DBALLES);
            }
        }

        /// <summary>
        /// Get the financial data in an application-wide global DataTable
        /// </summary>
        /// <param name="maandstart"></param>
        /// <param name="jaarstart"></param>
        /// <param name="maandtm"></param>
        /// <param name="jaartm"></param>
        public override void VoorbereidenInlezen(int maandstart, int jaarstart, int maandtm, int jaartm)
        {
            // Both lists are recreated on every call, so data from an earlier range is discarded.
            AccountInfoList = new List<AccountInfo>();
            AccountPeriodTotalInfoList = new List<AccountPeriodTotalInfo>();


            string voortgangmelding = ValbeVel.Taalmodule.GetInstance().Melding(PakketID, "Voortgang");

            FrmProgress frm = new FrmProgress();
            frm.Initialiseer(formulier, voortgangmelding, false, false, false);
            double progressie = 0;
            // Clamped to at least 1 to avoid dividing by zero for a single-year range. A
            // three-year range gives a maximum of 2 and shows 0%, 50% and 100% before each year.
            double progressiemax = Math.Max(jaartm - jaarstart, 1);
            // Doorloop alle jaren
            try
            {
            // For each year there are two reads: account definitions and period totals, each
            // limited to the listed fields.
            for (int jaartje = jaarstart; jaartje <= jaartm; jaartje++)
            {
                // Voortgang
                frm.ToonProgressie(progressie / progressiemax, string.Format("{0}%", (int)((progressie / progressiemax) * 100)), voortgangmelding);
                progressie = progressie + 1;

                string routine = $"{AdministratieID}/AccountInfoList/{jaartje}";
                string select = "AccountCategory1,AccountCategory2,AccountCategory3,AccountId,AccountType,Description,FiscalYear";
                AccountInfoList.AddRange(formulier.Read<AccountInfo>(routine, select));
                routine = $"{AdministratieID}/AccountPeriodTotalInfoList/{jaartje}";
                select = "AccountId,CreditAmount,DebitAmount,FiscalYear,PeriodId";
                AccountPeriodTotalInfoList.AddRange(formulier.Read<AccountPeriodTotalInfo>(routine, select));
            }
            }
            finally
            {
            // Runs even if a read throws, so the progress form is closed while the exception still
            // propagates.
            if (frm != null)
            {
                frm.Afsluiten();
                frm.Close();
            }
            }

        }

        /// <summary>
        /// Extract the financial data from the API
        /// </summary>
        /// <param name="periode"></param>
        /// <param name="jaar"></param>
        public override DataTable Inlezen(int periode, int jaar)
        {
            DataTable balanstabel = new DataTable();
            balanstabel.Columns.AddRange(
                new[] {
                    new DataColumn("GrootboekNr",typeof(string)),
                    new DataColumn("Omschrijving",typeof(string)),
                    new DataColumn("Debet",typeof(string)),
                    new DataColumn("Credit",typeof(string)),
                    new DataColumn("RGSCode",typeof(string)),
                }
            );

            // Without a valid token, an empty table that still has its columns is returned.
            if (!formulier.ControleerAccessToken())
                return balanstabel;

            int selPeriode = periode;
            // Erkennung der Sondebuchungsperiode (Betrifft VOF)
            if (KlantRelatie.AantalPeriodes.Key == 12 && periode == 12)
            {
                selPeriode = 13;
            }

            // Per account, sums DebitAmount minus CreditAmount over every period up to selPeriode,
            // which gives a year-to-date balance. For example, debit 100 in period 1 and credit 30
            // in period 2 give a Saldo of 70 for periode 2.
            var AccountTotalInfoList = (from x in AccountPeriodTotalInfoList
                                        where x.FiscalYear == jaar
                                          && x.PeriodId <= selPeriode
                                        group x by x.AccountId into g
                                        select new { AccountId = g.Key, Saldo = g.Sum(x => (x.DebitAmount - x.CreditAmount)) });

            foreach (var total in AccountTotalInfoList)
            {
                // Requires account info for the same fiscal year; totals without it are skipped.
                AccountInfo ai = AccountInfoList.FirstOrDefault(x => x.AccountId == total.AccountId && x.FiscalYear == jaar);
                // Accounts whose AccountType is 3 are left out of the table.
                if (ai == null || ai.AccountType == 3)
                {
                    continue;
                }
                decimal Saldo = total.Saldo;

                // No rounding is applied and zero balances are kept, so a zero Saldo yields a row
                // with "0" and "0".
                string debet = Saldo > 0 ? Saldo.ToString() : "0";
                string credit = Saldo > 0 ? "0" : Math.Abs(Saldo).ToString();
                string rgscode = "";
                // A RubriceerschemaRGS value of 1, 2 or 3 picks the matching category. Any other
                // value leaves the RGS code empty.
                switch (formulier.RubriceerschemaRGS)
                {
                    case 1:
                        rgscode = ai.AccountCategory1;
                        break;
                    case 2:
                        rgscode = ai.AccountCategory2;
                        break;
                    case 3:
                        rgscode = ai.AccountCategory3;
                        break;
                }
                balanstabel.Rows.Add(total.AccountId, ai.Description, debet, credit, rgscode);
            }
            return balanstabel;

        }

        /// <summary>
        /// No Validate used due to the preparingInlezen
        /// </summary>
        public override string Validate()
        {

            return null;
        }

        private void GetAdministraties()
        {
            administraties.Clear();
            // Cleared before the token check, so a failed check leaves the list empty.
            if (!formulier.ControleerAccessToken()) return;

            string routine = "AdministrationInfoList";
            string select = "AdministrationId,Description";

            // Read logs and rethrows a failed call; the list then stays empty.
            List<AdministrationInfo> adminlist = null;
            try
            {
                adminlist = formulier.Read<AdministrationInfo>(routine, select);
            }
            catch { }

            if (adminlist != null)
            {
                foreach (AdministrationInfo admin in adminlist)
                {
                    string key = admin.AdministrationId;
                    // For example, description "Main" with id "42" becomes "[42] Main".
                    string desc = string.Format("[{1}] {0}", admin.Description, key);
                    // Dictionary.Add throws if two entries share an AdministrationId.
                    administraties.Add(key, desc);
                }
            }
        }

    }
}
