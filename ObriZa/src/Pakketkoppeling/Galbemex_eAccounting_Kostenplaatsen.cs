/*
 * Imports account balances and cost-center amounts from an online accounting API and turns them
 * into per-period trial balance tables for the package link. VoorbereidenInlezen runs first: it
 * pages through fiscal years, cost centers, accounts and vouchers, and caches them in instance
 * lists. Inlezen then uses those caches together with live account balances to build one table per
 * period. The settings form supplies the authorization state that every API call uses, and
 * GetAdministraties fills the administration list from the company settings.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Net;
using System.Data;
using Newtonsoft.Json;
using System.IO;
using Microsoft.Practices.EnterpriseLibrary.Logging;

namespace ObriZa.Pakketkoppeling
{
    /// <summary>
    /// Each period's table holds one row per account for the amount not assigned to a cost center,
    /// plus one row per account and cost-center pair.
    /// </summary>
    public class Galbemex_eAccounting_Kostenplaatsen : PakketKoppelingBaseKostenplaatsen
    {
        /// <summary>
        /// Deduplicated ledger account taken from voucher rows; the description is used later to
        /// label cost-center rows.
        /// </summary>
        private class Rekening
        {
            public string GrootboekNr {get; set;}
            public string Omschrijving {get; set;}
            public string RGSCode {get; set;}
        }

        /// <summary>
        /// Deduplicated cost-center item, keyed by the item's short name.
        /// </summary>
        private class Kostenplaats
        {
            public string Code {get; set;}
            public string Omschrijving { get; set; }
        }

        /// <summary>
        /// Net amount (debit minus credit) of one voucher row that carries a cost center, keyed by
        /// the voucher date's calendar year and month.
        /// </summary>
        private class Conversierecord
        {
            public int Jaar { get; set; }
            public int Periode { get; set; }
            public string GrootboekNr { get; set; }
            public string Kostenplaatscode { get; set; }
            public decimal Saldo { get; set; }
        }

        /// <summary>
        /// These three lists stay null until VoorbereidenInlezen fills them, so it must run before
        /// Inlezen reads them.
        /// </summary>
        private List<Galbemex_eAccounting_Kostenplaatsen.Rekening> rekeningschema = null;
        private List<Galbemex_eAccounting_Kostenplaatsen.Kostenplaats> kostenplaatsen = null;
        private List<Galbemex_eAccounting_Kostenplaatsen.Conversierecord> conversietabel = null;

        /// <summary>
        /// Created lazily by Formulier and set back to null when the form is disposed.
        /// </summary>
        private ObriZa.Forms.FrmGalbemex_eAccounting formulier;
        /// <summary>
        /// True when the licences include the dedicated licence type or the all-packages licence.
        /// </summary>
        public override bool Beschikbaar
        {
            get { return SettingsDBKoppeling.Licentie.Any(t => t == SettingsDBKoppeling.LicentieType.DBEACCOUNT || t == SettingsDBKoppeling.LicentieType.DBALLES); }
        }

        public override bool? RequieresLogin { get { return true; } }

        /// <summary>
        /// Reuses one form instance until it is disposed, after which the next access builds and
        /// wires a new one.
        /// </summary>
        public override System.Windows.Forms.Form Formulier
        {
            get
            {
                if (formulier == null)
                {
                    formulier = new Forms.FrmGalbemex_eAccounting();
                    // Clearing the field on dispose makes the next access build a fresh form
                    // instead of returning a disposed one.
                    formulier.Disposed += new EventHandler(formulier_Disposed);
                    formulier.OnSettingsChanged += new System.EventHandler(formulier_OnSettingsChanged);
                }
                return formulier;
            }
        }

        /// <summary>
        /// Reloads the administration name with the new settings, then notifies listeners that the
        /// list has changed.
        /// </summary>
        private void formulier_OnSettingsChanged(object sender, EventArgs e)
        {
            GetAdministraties();
            AdministratiesChanged();
        }

        void formulier_Disposed(object sender, EventArgs e)
        {
            formulier = null;
        }

        /// <summary>
        /// Replaced by a new list on each GetAdministraties call, so callers holding the old
        /// reference keep the old contents.
        /// </summary>
        private List<string> _Administraties = new List<string>();

        public override List<string> Administraties { get { return _Administraties; } }

        public override string FinancieelPakket { get { return "Galbemex eAccounting"; } }

        public override string PakketID { get { return "eAccounting"; } }

        public override bool RGS_Beschikbaar { get { return true; } }

        /// <summary>
        /// Cached by VoorbereidenInlezen and reused by Inlezen to find the fiscal year and the RGS
        /// reference codes.
        /// </summary>
        List<ObriZa.Galbemex_eAccounting.Models.FiscalYear> FiscalYears = null;
        List<ObriZa.Galbemex_eAccounting.Models.Account> Accounts = null;

        /// <summary>
        /// Only the year bounds are used; each fiscal year touching a year in that range is read in
        /// full.
        /// </summary>
        public override void VoorbereidenInlezen(int maandstart, int jaarstart, int maandtm, int jaartm)
        {
            rekeningschema = new List<Galbemex_eAccounting_Kostenplaatsen.Rekening>();
            kostenplaatsen = new List<Galbemex_eAccounting_Kostenplaatsen.Kostenplaats>();
            conversietabel = new List<Galbemex_eAccounting_Kostenplaatsen.Conversierecord>();

            //Progressie
            ValbeVel.FrmProgress f = new ValbeVel.FrmProgress();
            // Progress dialog owned by the settings form; it is updated per voucher page and
            // closed at the end.
            f.Initialiseer(formulier, "", false, false, false);

            //Routineklasse voor het inlezen via de API.
            ObriZa.Galbemex_eAccounting.GalbemexEAccountingRoutines RoutineClass = new ObriZa.Galbemex_eAccounting.GalbemexEAccountingRoutines(formulier.authorizationState);

            //Bijbehorende fiscale jaren inlezen.
            string apimethod = "/fiscalyears";
            // Every paged read follows one pattern: the routine class reports the page count after
            // each call, and the loop keeps going until the page index passes it.
            FiscalYears = new List<ObriZa.Galbemex_eAccounting.Models.FiscalYear>();
            int aantalpaginas = 1;
            int i = 1;
            while (i <= aantalpaginas)
            {
                var fiscalyears = RoutineClass.Inlezen<ObriZa.Galbemex_eAccounting.Models.FiscalYear>(apimethod, i);
                FiscalYears.AddRange(fiscalyears);
                aantalpaginas = RoutineClass.aantalpaginas;
                i++;
            }

            //Kostenplaatsen uitlezen.
            apimethod = "/costcenters";
            var costcenters = new List<ObriZa.Galbemex_eAccounting.Models.CostCenter>();
            aantalpaginas = 1;
            i = 1;
            while (i <= aantalpaginas)
            {
                var costcenterspagina = RoutineClass.Inlezen<ObriZa.Galbemex_eAccounting.Models.CostCenter>(apimethod, i);
                costcenters.AddRange(costcenterspagina);
                aantalpaginas = RoutineClass.aantalpaginas;
                i++;
            }

            Accounts = new List<ObriZa.Galbemex_eAccounting.Models.Account>();

            double eerste = 0, maximum = 1;
            var verwerkteFiscaleJaren = new List<ObriZa.Galbemex_eAccounting.Models.FiscalYear>();
            for(int j = jaarstart; j<= jaartm;j++)
            {
                // Picks the first fiscal year whose start or end calendar year covers j, so a
                // fiscal year spanning two calendar years can match twice.
                var fiscalyear = FiscalYears.FirstOrDefault(x => j >= x.StartDate.Year && j <= x.EndDate.Year);
                // The processed list stops a fiscal year matched by two calendar years from
                // loading its vouchers twice.
                if (fiscalyear == null || verwerkteFiscaleJaren.Contains(fiscalyear))
                    continue;
                verwerkteFiscaleJaren.Add(fiscalyear);

                //Rekeningschema
                if(Accounts.Any(x=>x.FiscalYearId == fiscalyear.Id) == false)
                {
                    // Accounts are fetched once per fiscal year, because each fiscal year has its
                    // own chart of accounts.
                    aantalpaginas = 1;
                    i = 1;
                    while (i <= aantalpaginas)
                    {
                        var accountspagina = RoutineClass.Inlezen<ObriZa.Galbemex_eAccounting.Models.Account>("/accounts/" + fiscalyear.Id, i);
                        Accounts.AddRange(accountspagina);
                        aantalpaginas = RoutineClass.aantalpaginas;
                        i++;
                    }
                }

                //Vouchers
                apimethod = "/vouchers/" + fiscalyear.Id;

                // Progress counters restart for each fiscal year, so the bar runs from 0 to 1
                // again for each one.
                eerste = 0;
                maximum = 1;
                aantalpaginas = 1;
                i = 1;
                while (i <= aantalpaginas)
                {
                    var vouchers = RoutineClass.Inlezen<ObriZa.Galbemex_eAccounting.Models.Voucher>(apimethod, i);

                    foreach (var voucher in vouchers)
                    {
                        var rows = voucher.Rows;
                        for(int k = 0; k < rows.Length; k++)
                        {
                            var row = rows[k];
                            // Rows that net to zero add nothing to any balance and are skipped.
                            if (row.DebitAmount - row.CreditAmount == 0)
                                continue;

                            // Only rows tagged with a first cost-center item are kept; the
                            // untagged part of each account comes from the account balance in
                            // Inlezen.
                            if (string.IsNullOrEmpty(row.CostCenterItemId1) == false)
                            {
                                // Finds the cost center that owns the item; items of unknown cost
                                // centers are ignored.
                                var costcenter = costcenters.FirstOrDefault(x => x.Items.Any(y => y.Id == row.CostCenterItemId1));
                                if (costcenter == null)
                                    continue;

                                var kostenplaatsitem = costcenter.Items.FirstOrDefault(x => x.Id == row.CostCenterItemId1);
                                if (kostenplaatsitem == null)
                                    continue;

                                // The account number is stored as a string so it can be compared
                                // with the balance account numbers in Inlezen.
                                var grootboeknr = row.AccountNumber.ToString();
                                var omschrijving = row.AccountDescription;
                                var kostenplaatscode = kostenplaatsitem.ShortName;
                                var kostenplaatsomsch = kostenplaatsitem.Name;

                                //Toevoegen grootboekrekening als deze nog niet in de lijst staat.
                                if (rekeningschema.Any(x => x.GrootboekNr == grootboeknr) == false)
                                {
                                    // The first description seen for an account number is kept.
                                    rekeningschema.Add(new Galbemex_eAccounting_Kostenplaatsen.Rekening() { GrootboekNr = grootboeknr, Omschrijving = omschrijving });
                                }

                                if (kostenplaatsen.Any(x => x.Code == kostenplaatscode) == false)
                                {
                                    kostenplaatsen.Add(new Galbemex_eAccounting_Kostenplaatsen.Kostenplaats() { Code = kostenplaatscode, Omschrijving = kostenplaatsomsch });
                                }

                                // Saldo is debit minus credit: a row with debit 100 and credit 40
                                // stores 60.
                                conversietabel.Add(new Galbemex_eAccounting_Kostenplaatsen.Conversierecord()
                                {
                                    Jaar = voucher.VoucherDate.Year,
                                    Periode = voucher.VoucherDate.Month,
                                    GrootboekNr = grootboeknr,
                                    Kostenplaatscode = kostenplaatscode,
                                    Saldo = row.DebitAmount - row.CreditAmount
                                });
                            }
                        }
                        
                    }
                    // Page count is refreshed after each page, then progress is set to pages done
                    // over total, e.g. after page 1 of 4 it shows 0.25.
                    aantalpaginas = RoutineClass.aantalpaginas;
                    eerste++;
                    maximum = aantalpaginas;
                    if (f != null)
                        f.ToonProgressie(eerste / maximum, "", "");
                    i++;
                }
            }

            if (f != null)
            {
                f.Afsluiten();
                f.Close();
            }
        }

        /// <summary>
        /// Cost-center amounts are year-to-date, covering months 1 to the given period of that
        /// year, while the account balance is taken at the period's end date.
        /// </summary>
        public override System.Data.DataTable Inlezen(int periode, int jaar)
        {
            System.Data.DataTable table = new System.Data.DataTable();
            table.Columns.AddRange(new DataColumn[] {
                new DataColumn("GrootboekNr", typeof(string)),
                new DataColumn("Omschrijving", typeof(string)),
                new DataColumn("Kostenplaatscode", typeof(string)),
                new DataColumn("Kostenplaatsomschrijving", typeof(string)),
                new DataColumn("Debet", typeof(string)),
                new DataColumn("Credit", typeof(string)),
                new DataColumn("RGSCode", typeof(string))
            });

            // Groups the year-to-date rows by account and cost center: amounts 30 and 20 for
            // account 4000 and cost center A become one entry of 50.
            var SaldiPerGrootboekKostenplaats = conversietabel.Where(x => x.Jaar == jaar && x.Periode <= periode)
                .GroupBy(x => new { x.GrootboekNr, x.Kostenplaatscode })
                .Select(g => new { g.Key.GrootboekNr, g.Key.Kostenplaatscode, Saldo = g.Sum(y => y.Saldo) })
                .ToList()
                .Select(x => new
                {
                    GrootboekNr = x.GrootboekNr,
                    Kostenplaatscode = x.Kostenplaatscode,
                    Saldo = x.Saldo
                })
                .ToList();

            // End date is the last day of the period-th month counted from the month after
            // StartPeriode; with StartPeriode 0 and periode 3 this gives 1 Jan to 31 Mar.
            DateTime? dtvanaf = new DateTime(jaar, KlantRelatie.StartPeriode + 1, 1);
            DateTime? dttm = dtvanaf.Value.AddMonths(periode).AddDays(-1);

            if(KlantRelatie.AantalPeriodes.Key > 12) //Als er alleen maand-perioden zijn.
            {
                // When there are more than 12 periods, the helper recomputes both dates and
                // replaces the month-based estimate.
                SettingsDBKoppeling.BepaalDatumsVanuitPeriode(KlantRelatie, periode, jaar, ref dtvanaf, ref dttm);
            }

            var RoutineClass = new ObriZa.Galbemex_eAccounting.GalbemexEAccountingRoutines(formulier.authorizationState);

            string apilink = "/accountbalances/{0}";
            // Balances are requested as of the period's end date.
            var apimethod = string.Format(apilink, dttm.Value.ToString("yyyy-MM-dd"));
            int aantalpaginas = 1;
            int i = 1;
            while (i <= aantalpaginas)
            {
                var balansen = RoutineClass.Inlezen<ObriZa.Galbemex_eAccounting.Models.AccountBalance>(apimethod, i);

                foreach (var accountbalance in balansen)
                {
                    // Uses the same calendar-year match as VoorbereidenInlezen to pick the fiscal
                    // year whose accounts provide the RGS code.
                    var fiscalyear = FiscalYears.FirstOrDefault(x => jaar >= x.StartDate.Year && jaar <= x.EndDate.Year);
                    if (fiscalyear == null)
                        continue;

                    // Stored account numbers may carry leading zeros, so the balance number is
                    // left-padded with zeros to each candidate's length before comparing.
                    var grootboekrecord = Accounts.FirstOrDefault(x => x.FiscalYearId == fiscalyear.Id && x.Number == accountbalance.AccountNumber.PadLeft(x.Number.Length, '0'));

                    // Stays empty when no matching account is cached.
                    string rgscode = "";

                    if (grootboekrecord != null)
                    {
                        rgscode = grootboekrecord.ReferenceCode;
                    }

                    // Subtracts all cost-center amounts of this account, leaving the unassigned
                    // remainder; a balance of 1000 with cost-center totals 300 and 200 gives 500
                    // on the debit side.
                    decimal algemeenSaldo = accountbalance.Balance  - SaldiPerGrootboekKostenplaats.Where(x => x.GrootboekNr == accountbalance.AccountNumber).Sum(x => x.Saldo);
                        //Toevoegen aan resultaatset
                        table.Rows.Add(accountbalance.AccountNumber, //GrootboekNr]
                            accountbalance.AccountName, //Omschrijving]
                            "", //Kostenplaatscode]
                            "", //Kostenplaatsomschrijving]
                            algemeenSaldo > 0 ? algemeenSaldo.ToString() : "0.00", //Debet]
                            algemeenSaldo < 0 ? (algemeenSaldo * -1).ToString() : "0.00", //Credit]
                            rgscode); //RGSCode]
                }
                
                // Same page-count pattern as the reads in VoorbereidenInlezen.
                aantalpaginas = RoutineClass.aantalpaginas;
                i++;
            }

            //Transacties
            foreach (var saldiitem in SaldiPerGrootboekKostenplaats)
            {
                // The description comes from the voucher rows; it is empty when the account number
                // is not in the chart.
                var grootboekrecord = rekeningschema.FirstOrDefault(x => x.GrootboekNr == saldiitem.GrootboekNr);
                string omsch = grootboekrecord == null ? "" : grootboekrecord.Omschrijving;

                var costcenterrecord = kostenplaatsen.FirstOrDefault(x => x.Code == saldiitem.Kostenplaatscode);
                string subomsch = costcenterrecord == null ? "" : costcenterrecord.Omschrijving;
                // Positive amounts go to Debet and negative ones to Credit as a positive number,
                // e.g. -75 becomes Credit 75. A zero amount gives "0.00" in both columns. The
                // RGSCode column is not supplied for these rows.
                table.Rows.Add(saldiitem.GrootboekNr,
                    omsch,
                    saldiitem.Kostenplaatscode,
                    subomsch,
                    saldiitem.Saldo > 0 ? saldiitem.Saldo.ToString() : "0.00",
                    saldiitem.Saldo < 0 ? (saldiitem.Saldo * -1).ToString() : "0.00");
            }
            return table;
        }

        /// <summary>
        /// Always returns null.
        /// </summary>
        public override string Validate()
        {
            return null;
        }

        private void GetAdministraties()
        {
            // The list is cleared first, so without a valid token the administration list stays
            // empty.
            _Administraties = new List<string>();

            // Lets the form check its access token first, so the null test below sees the form's
            // current token.
            formulier.ControleerAccessToken();

            if(formulier.authorizationState.AccessToken != null)
            {
                //Ophalen van API-url
                string companysettingsurl = string.Format("{0}/companysettings", "https://eaccountingapi.vismaonline.com/v2");

                //Webrequest opbouwen en de authorizatie toevoegen.
                HttpWebRequest companysettingsRequest = ((System.Net.HttpWebRequest)(WebRequest.Create(companysettingsurl)));
                companysettingsRequest.Method = "GET";

                // Adds the authorization from the form's current state to the request.
                ObriZa.Galbemex_eAccounting.GalbemexEAccountingService.Consumer.AuthorizeRequest(companysettingsRequest, formulier.authorizationState);

                System.Net.WebResponse getresponse = null;

                try
                {
                    // A failed call, including an authorization error, is handled by the catch
                    // block below.
                    getresponse = companysettingsRequest.GetResponse();
                    if (getresponse != null)
                    {
                        StreamReader responsereader = new StreamReader(getresponse.GetResponseStream());
                        string returnvalue = responsereader.ReadToEnd();
                        getresponse.Close();

                        // The company settings response holds a single company, so at most one
                        // administration name is added.
                        ObriZa.Galbemex_eAccounting.Models.Company c = JsonConvert.DeserializeObject<ObriZa.Galbemex_eAccounting.Models.Company>(returnvalue);
                        _Administraties.Add(c.Name);
                    }
                }
                catch (Exception ex)
                {
                    Logger.Write(ex);
                    // Dropping the authorization state means later calls that need a token will
                    // not reuse the failed one.
                    formulier.authorizationState = null;
                    // The message text comes from the language module for this package, with the
                    // exception message filled into it.
                    MessageBox.Show(string.Format(ValbeVel.Taalmodule.GetInstance().Melding(PakketID, "FoutmeldingWebservice"), ex.Message), string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }
    }
}
