using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Net;
using System.IO;
using ObriZa.Galbemex_eAccounting.Models;
using ObriZa.Galbemex_eAccounting;
using BelvaRix;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using Newtonsoft.Json;
using ValbeVel;

namespace ObriZa.Pakketkoppeling
{
    /// <summary>
    /// Connector for the online accounting service. VoorbereidenInlezen must run before Inlezen,
    /// because Inlezen looks up FiscalYears and Accounts without a null check.
    /// </summary>
    public class Galbemex_eAccounting : PakketKoppelingBase
    {
        // verwijzing naar de formulier
        private Forms.FrmGalbemex_eAccounting formulier = null;

        private List<string> _Administraties = new List<string>();

        private List<FiscalYear> FiscalYears = null;
        private List<ObriZa.Galbemex_eAccounting.Models.Account> Accounts = null;

        /// <summary>
        /// Geeft aan dat deze koppeling beschikbaar is
        /// </summary>
        public override bool Beschikbaar
        {
            get { return (SettingsDBKoppeling.Licentie.Any(t => t == SettingsDBKoppeling.LicentieType.DBEACCOUNT || t == SettingsDBKoppeling.LicentieType.DBALLES)); }
        }

        /// <summary>
        /// Aangeven of deze koppeling een login scherm heeft
        /// </summary>
        public override bool? RequieresLogin
        {
            get { return true; }
        }

        /// <summary>
        /// Het scherm voor deze koppeling
        /// </summary>
        public override Form Formulier
        {
            get
            {
                if (formulier == null)
                {
                    formulier = new Forms.FrmGalbemex_eAccounting();
                    formulier.Disposed += formulier_Disposed;
                    formulier.OnSettingsChanged += formulier_OnSettingsChanged;
                }
                return formulier;
            }
        }

        // verwerken na het wijzigen van een settings
        private void formulier_OnSettingsChanged(object sender, EventArgs e)
        {
            // Eerst administraties ophalen
            GetAdministraties();

            AdministratiesChanged();
        }

        // verwerken als het scherm wordt gesloten
        private void formulier_Disposed(object sender, EventArgs e)
        {
            formulier = null;
        }

        /// <summary>
        /// Alle administraties die bij de geselecteerde server en gebruikersnaam horen
        /// </summary>
        public override List<string> Administraties
        {
            get
            {
                return _Administraties;
            }
        }

        /// <summary>
        /// De naam van het financiële KoppelProgramma
        /// </summary>
        public override string FinancieelPakket
        {
            get { return "Galbemex eAccounting"; }
        }

        /// <summary>
        /// De ID van de pakketkoppeling
        /// </summary>
        public override string PakketID
        {
            get { return "eAccounting"; }
        }

        /// <summary>
        /// Relatie-instellingen voor rgs-koppeling
        /// </summary>
        public override bool RGS_Beschikbaar
        {
            get
            {
                return true;
            }
        }


        /// <summary>
        /// Voor het inlezen wordt eerst de bestaande data opgehaald. Dat gaat makkelijker in 1 klap dan per accountbalance het jaar zoeken e.d.
        /// In lanlerix verwerken we per jaargang, maar we moeten wel rekening houden met overjarige gegevens in eAccounting.
        /// </summary>
        /// <param name="maandstart"></param>
        /// <param name="jaarstart"></param>
        /// <param name="maandtm"></param>
        /// <param name="jaartm"></param>
        public override void VoorbereidenInlezen(int maandstart, int jaarstart, int maandtm, int jaartm)
        {
            // Uses the form's authorization state, so the form must still be open. After a dispose
            // the field is null and this line throws.
            GalbemexEAccountingRoutines eaccounting = new GalbemexEAccountingRoutines(formulier.authorizationState);

            // haal eerst alle fiscalyears eens op, voor het vervolg.
            var endpoint = "/fiscalyears";
            FiscalYears = new List<FiscalYear>();
            int pagenumber = 1;
            // The page count is only known after the first page has been read. The loop bound is
            // updated from aantalpaginas after each call, so one page is read even when the
            // service reports zero pages.
            for (int i = 1; i <= pagenumber; i++)
            {
                FiscalYears.AddRange(eaccounting.Inlezen<FiscalYear>(endpoint, i));
                pagenumber = eaccounting.aantalpaginas;
            }

            // nu alle bijbehorende rekeningen ophalen.
            Accounts = new List<ObriZa.Galbemex_eAccounting.Models.Account>();
            // A fiscal year that spans two calendar years matches both years. The check on
            // FiscalYearId stops its accounts being fetched twice. Years with no matching fiscal
            // year are skipped.
            for (int jaar = jaarstart; jaar <= jaartm; jaar++)
            {
                // FirstOrDefault takes the earliest listed match. When two fiscal years both touch
                // this calendar year, only the first one is used.
                var fiscalyear = FiscalYears.FirstOrDefault(x => jaar >= x.StartDate.Year && jaar <= x.EndDate.Year);
                if (fiscalyear == null) continue;
                if (Accounts.Any(x => x.FiscalYearId == fiscalyear.Id)) continue;
                pagenumber = 1;
                for (int i = 1; i <= pagenumber; i++)
                {
                    // The accounts are fetched per fiscal year, because the account list can
                    // differ between years.
                    Accounts.AddRange(eaccounting.Inlezen<ObriZa.Galbemex_eAccounting.Models.Account>(string.Format(@"/accounts/{0}", fiscalyear.Id), i));
                    pagenumber = eaccounting.aantalpaginas;
                }
            }
        }

        /// <summary>
        /// Ophalen alle rekeningsaldos van de eAccounting-koppeling
        /// </summary>
        /// <param name="periode">periode</param>
        /// <param name="jaar">jaar</param>
        public override DataTable Inlezen(int periode, int jaar)
        {
            DataTable Resultaat = new DataTable();
            Resultaat.Columns.AddRange(new DataColumn[] { new DataColumn("GrootboekNr", typeof(string)),new DataColumn("Omschrijving", typeof(string)),new DataColumn("Debet", typeof(string)),new DataColumn("Credit", typeof(string)),new DataColumn("RGSCode", typeof(string))});

            // vind de beginperiode over het huidige boekjaar
            DateTime? periode_start = null;
            DateTime? periode_stop = null;
            // StartPeriode is zero-based, so a value of 0 starts in January. For example, jaar
            // 2014 with StartPeriode 3 gives a start of 2014-04-01.
            periode_start = new DateTime(jaar, KlantRelatie.StartPeriode + 1, 1);
            // The end is the last day of the requested period. For example, a start of 2014-04-01
            // with periode 2 gives 2014-05-31.
            periode_stop = periode_start.Value.AddMonths(periode).AddDays(-1);
            // With more than 12 periods a period no longer equals a month, so the dates come from
            // the shared settings instead.
            if (KlantRelatie.AantalPeriodes.Key > 12)
            {
                SettingsDBKoppeling.BepaalDatumsVanuitPeriode(KlantRelatie, periode, jaar, ref periode_start, ref periode_stop);
            }
            // toegang 
            GalbemexEAccountingRoutines eaccounting = new GalbemexEAccountingRoutines(formulier.authorizationState);
            // inlezen URL samenstellen
            string inlezen_url = "/accountbalances/{0}";
            // The balances are cumulative up to this end date. Only the stop date goes into the
            // request.
            string url = string.Format(inlezen_url, periode_stop.Value.ToString("yyyy-MM-dd"));

            int pagenumber = 1;
            for (int i = 1; i <= pagenumber; i++)
            {
                var accountbalance = eaccounting.Inlezen<AccountBalance>(url, i);

                foreach (var ab in accountbalance)
                {
                    // The fiscal year depends only on jaar, not on the balance row. When no fiscal
                    // year matches, every row is skipped and the table stays empty.
                    var fiscalyear = this.FiscalYears.FirstOrDefault(x => jaar >= x.StartDate.Year && jaar <= x.EndDate.Year);
                    if (fiscalyear == null) continue;

                    var RGSPostcode = "";
                    // The balance's account number is padded with zeros to the stored number's
                    // length before comparing. For example, "800" matches "0800". When there is no
                    // match, the RGS code stays empty.
                    var account = Accounts.FirstOrDefault(x => x.FiscalYearId == fiscalyear.Id && x.Number == ab.AccountNumber.PadLeft(x.Number.Length, '0'));
                    if (account != null)
                    {
                        RGSPostcode = account.ReferenceCode;
                    }
                    // A positive balance becomes debit and a negative one becomes credit, with its
                    // sign flipped. A zero balance gives "0.00" in both columns and is still
                    // added.
                    Resultaat.Rows.Add(new object[] { ab.AccountNumber, ab.AccountName, ab.Balance > 0 ? ab.Balance.ToString() : "0.00", ab.Balance < 0 ? (ab.Balance * -1).ToString() : "0.00", RGSPostcode });
                }

                pagenumber = eaccounting.aantalpaginas;
            }

            return Resultaat;
        }

        /// <summary>
        /// Controle op de invoergegevens. Hier wordt niets gecontroleerd...
        /// </summary>
        /// <returns></returns>
        public override string Validate()
        {
            return null;
        }

        /// <summary>
        /// Inlezen van alle administraties die bij de ingevoerde settings horen. Dat is alleen mogelijk als de connectie tot stand kan worden gebracht.
        /// </summary>
        private void GetAdministraties()
        {
            _Administraties = new List<string>();

            // Refreshes the token first. A null token after this step means there is no
            // connection, and the list stays empty.
            formulier.ControleerAccessToken();

            // als niet verbonden is er niets te halen.
            if (formulier.authorizationState.AccessToken != null)
            {
                string url = string.Format(@"{0}/companysettings", "https://eaccountingapi.vismaonline.com/v2");
                HttpWebRequest request = (HttpWebRequest)HttpWebRequest.Create(url);
                request.Method = "GET";

                GalbemexEAccountingService.Consumer.AuthorizeRequest(request, formulier.authorizationState);

                WebResponse response = null;
                try
                {
                    response = request.GetResponse();
                    if (response != null)
                    {
                        StreamReader sr = new StreamReader(response.GetResponseStream());
                        var jsonresponse = sr.ReadToEnd();
                        response.Close();

                        var company = JsonConvert.DeserializeObject<Company>(jsonresponse);
                        // The company settings describe a single company, so the list never holds
                        // more than one administration.
                        _Administraties.Add(company.Name);

                    }
                }
                catch (Exception ex)
                {
                    // als er in de connectie iets misgaat willen we dat de gebruiker in ieder geval weet wat er mis is gegaan.
                    Logger.Write(ex);
                    // accestoken weggooien
                    formulier.authorizationState = null;
                    MessageBox.Show(string.Format(Taalmodule.GetInstance().Melding(PakketID, "FoutmeldingWebservice"), ex.Message), string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                }

            }
        }
    }
}
