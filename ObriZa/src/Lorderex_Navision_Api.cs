/*
 * Reads cumulative ledger balances for one company from a SOAP web service and turns them into
 * rows of account, description, debit and credit. The settings form supplies the base URL and
 * credentials. When its settings change, the credentials are copied into Username and Password,
 * the company list is read through a Companies page service into a key-to-name dictionary, and the
 * base class is notified. Inlezen builds the codeunit URL from the form URL and the selected
 * company name, and asks for balances from January 1 through the end of the period. Amounts arrive
 * as strings and are parsed with en-US number rules.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using static ObriZa.SettingsDBKoppeling;
using System.Windows.Forms;
using ObriZa.Forms;
using System.Data.OleDb;
using ObriZa.LordenoServices;
using System.Globalization;

namespace ObriZa
{
    public class Lorderex_Navision_Api : PakketKoppelingBase
    {

        /// <summary>
        /// Company key to name. Inlezen puts the selected name, not the key, into the service URL.
        /// </summary>
        private Dictionary<string, string> administraties = new Dictionary<string, string>();
        private FrmNavisionLordeno formulier;

        public override bool Beschikbaar
        {
            get
            {
                // Available only when the license list contains INTCELNAVA.
                return Licentie.Any(t => t == LicentieType.INTCELNAVA);
            }
        }

        public override List<string> Administraties
        {
            get { return administraties.Values.OrderBy(naam => naam).ToList(); }
        }

        public override Form Formulier
        {
            get
            {
                if (formulier == null)
                {
                    formulier = new FrmNavisionLordeno();
                    formulier.Disposed += new EventHandler(formulier_Disposed);
                    formulier.OnSettingsChanged += new EventHandler(formulier_settingsChanged);
                }
                return formulier;
            }
        }

        private void formulier_settingsChanged(object sender, EventArgs e)
        {
            // Kept here, because a form built again after a dispose has the stored URL but no
            // credentials.
            Username = formulier.Gebruikersnaam;
            Password = formulier.Wachtwoord;
            // The list is reloaded before listeners are notified, so they read the new names.
            GetAdministraties();
            AdministratiesChanged();
        }

        private void formulier_Disposed(object sender, EventArgs e)
        {
            formulier = null;
        }

        public override string FinancieelPakket
        {
            get
            {
                return "Microsoft Navision Lordeno";
            }
        }

        public override string PakketID
        {
            get
            {
                return "Lordeno_Navision_api";
            }
        }

        public override bool? RequieresLogin
        {
            get
            {
                return true;
            }
        }

        public Lorderex_Navision_Api()
        {
        }

        public override DataTable Inlezen(int periode, int jaar)
        {
            DataTable table = new DataTable();
            table.Columns.AddRange(new DataColumn[]
            {
                new DataColumn("GrootboekNr", typeof(string)),
                new DataColumn("Omschrijving", typeof(string)),
                new DataColumn("Debet",typeof(string)),
                new DataColumn("Credit", typeof(string))
            });

            try
            {
                WS_Lordeno ws_Lordeno = new WS_Lordeno();
                // Going through Formulier creates the form if needed, so its stored URL is
                // available even when the form is not open.
                var frm = (FrmNavisionLordeno)Formulier;
                ws_Lordeno.Url = string.Format("{0}/{1}/Codeunit/WS_Lordeno", frm.URL, Administratie);

                // Username and Password are filled by the settings-changed handler.
                ws_Lordeno.Credentials = new System.Net.NetworkCredential(Username, Password);

                // The range runs from January 1 to the last day of the period. For example,
                // periode 3 and jaar 2024 give "2024-01-01" to "2024-03-31".
                var startboekingsdatum = jaar.ToString() + "-01-01";
                var eindboekingsdatum = jaar.ToString() + "-" + periode.ToString("00") + "-" + DateTime.DaysInMonth(jaar,periode);
                var arrResult = new LordenoServices.Root();
                ws_Lordeno.SpeedBookExport(ref startboekingsdatum, ref eindboekingsdatum, ref arrResult);
                var debug = Newtonsoft.Json.JsonConvert.SerializeObject(arrResult.Data);
                // A null Data array is treated as no rows.
                foreach (Data balans in arrResult.Data ?? new Data[0])
                {
                    var GrootboekNr = balans.GrootboekNr;
                    var Omschrijving = balans.Omschrijving;

                    var saldo = new decimal(0);
                    // NumberStyles.Any with en-US rules reads "1,234.50" as 1234.50. A string that
                    // does not parse leaves saldo at 0, which gives a row with "0" in both
                    // columns.
                    Decimal.TryParse(balans.Saldo,
                            NumberStyles.Any,
                            new CultureInfo("en-US"), out saldo);
                    saldo = Math.Round(saldo, 2);

                    var debet = saldo > 0 ? saldo.ToString() : "0";
                    var credit = saldo > 0 ? "0" : Math.Abs(saldo).ToString();

                    // A positive balance goes to debit and a negative one goes to credit with its
                    // sign flipped. Zero gives "0" in both columns.
                    table.Rows.Add(GrootboekNr, Omschrijving, saldo > 0 ? saldo.ToString() : "0",
                            saldo < 0 ? (saldo * -1).ToString() : "0");
                }

            }
            catch
            {
                // Errors reach the caller, and the partly filled table is discarded.
                throw;
            }
            return table;
        }

        public override string Validate()
        {
            return "";
        }

        private void GetAdministraties()
        {
            administraties.Clear();
            try
            {
                Companies_Service companiesservice = new Companies_Service();
                // The company list is always read through the fixed instance LORDENO LIVE,
                // independent of the selected company.
                companiesservice.Url = string.Format("{0}/{1}/Page/Companies", formulier.URL, "LORDENO LIVE");
                // Uses the form's credentials directly, because it runs inside the
                // settings-changed handler.
                companiesservice.Credentials = new System.Net.NetworkCredential(formulier.Gebruikersnaam, formulier.Wachtwoord);

                LordenoServices.Root rootCompanies = new LordenoServices.Root();
                var companies = companiesservice.ReadMultiple(null, null, 0);

                foreach (var company in companies)
                {
                    // A duplicate key makes Add throw, and the empty catch keeps only the
                    // companies added before it.
                    administraties.Add(company.Key, company.Name);
                }
            }
            catch
            {
            }
        }
    }
}
