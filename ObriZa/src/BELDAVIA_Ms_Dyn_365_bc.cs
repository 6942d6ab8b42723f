/*
 * Reads a trial balance for one company from a JSON web API and turns it into rows of ledger
 * account, description, debit and credit. The settings form supplies the server URL and
 * credentials. When its settings change, the company list is fetched into a dictionary from
 * company id to display name, and the base class is notified. Inlezen maps the selected display
 * name back to its id, requests balances as of the last day of the period's month, sums them per
 * account and splits each sum into a debit or credit column. The nested classes mirror the JSON
 * that Newtonsoft.Json deserializes. Inlezen reads settings from the form field, so Formulier must
 * have created the form first.
 */
using Microsoft.Practices.EnterpriseLibrary.Logging;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Windows.Forms;
using static ObriZa.SettingsDBKoppeling;
using ObriZa.Forms;
using Newtonsoft.Json;

namespace ObriZa
{
    public class BELDAVIA_Ms_Dyn_365_bc : PakketKoppelingBase
    {
        /// <summary>
        /// Company id to display name; only GetAdministraties fills it, and it is left empty after
        /// a failed fetch.
        /// </summary>
        private Dictionary<string, string> administraties = new Dictionary<string, string>();
        private FrmMs_Dyn_365_bc_OP_BA formulier;

        public string ConnectionString
        {
            // Always empty, because this package reads over HTTP with the form's URL and
            // credentials.
            get { return ""; }
        }
        private string AdministratieID
        {
            // Reverse lookup from the selected display name to its company id. If two companies
            // share a name, the first match in enumeration order wins; no match gives null, which
            // then goes into the request URL.
            get { return administraties.Where(admin => admin.Value.Equals(Administratie)).Select(admin => admin.Key).FirstOrDefault(); }
        }

        public override Form Formulier
        {
            get
            {
                // The form is built once and reused until it is disposed.
                if (formulier == null)
                {
                    formulier = new FrmMs_Dyn_365_bc_OP_BA();
                    // Clearing the field on dispose makes the next Formulier call build a new form
                    // instead of returning a disposed one.
                    formulier.Disposed += new EventHandler(formulier_Disposed);
                    formulier.OnSettingsChanged += new EventHandler(formulier_OnSettingsChanged);
                }
                return formulier;
            }
        }

        private void formulier_OnSettingsChanged(object sender, EventArgs e)
        {
            // The list is reloaded before listeners are notified, so they read the new names.
            GetAdministraties();
            AdministratiesChanged();
        }

        private void formulier_Disposed(object sender, EventArgs e)
        {
            formulier = null;
        }

        public override bool Beschikbaar
        {
            get
            {
                // Available only when the license list contains STAGDYN365.
                return Licentie.Any(t => t == LicentieType.STAGDYN365);
            }
        }

        public override bool? RequieresLogin
        {
            get
            {
                return false;
            }
        }

        public override List<string> Administraties
        {
            // Sorted by name, so the order shown does not follow the company ids.
            get { return administraties.Values.OrderBy(naam => naam).ToList(); }
        }

        public override string FinancieelPakket
        {
            get
            {
                return "Microsoft Dynamics 365 bc BELDAVIA Hotels";
            }
        }

        public override string PakketID
        {
            get
            {
                return "BELDAVIA_Ms_Dyn_365_bc";
            }
        }

        public BELDAVIA_Ms_Dyn_365_bc()
        {
        }

        /// <summary>
        /// Nothing needs preparing, because each Inlezen call does its own request.
        /// </summary>
        public override void VoorbereidenInlezen()
        {
            return;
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
                // The reference date is the last day of the period's month, for example periode 2
                // and jaar 2024 give 2024-02-29. An out-of-range period throws here and ends in
                // the catch with an empty table.
                var peildatum = new DateTime(jaar, periode, DateTime.DaysInMonth(jaar, periode));

                var adres = string.Format("{0}/companies({1})/trialBalances?$filter=dateFilter eq '{2}'",
                    formulier.ServerUrl,
                    AdministratieID,
                    peildatum.ToString("yyyy-MM-dd"));

                //Create webrequest
                var request = (HttpWebRequest)WebRequest.Create(adres);

                //Add credentials
                request.Method = "GET";
                request.Credentials = new System.Net.NetworkCredential(formulier.Gebruikersnaam, formulier.Wachtwoord);

                //Get Result
                using (var result = (HttpWebResponse)request.GetResponse())
                {
                    // A non-OK status is logged and rethrown, so the catch below empties the
                    // table.
                    if (result.StatusCode != HttpStatusCode.OK)
                    {
                        Logger.Write(result.StatusDescription);
                        throw new Exception(result.StatusDescription);
                    }

                    StreamReader reader = new StreamReader(result.GetResponseStream(), Encoding.UTF8);
                    var tb = JsonConvert.DeserializeObject<TrialBalance>(reader.ReadToEnd());

                    // Lines with the same account number and name are summed into one amount. For
                    // example, dimension-split lines of 100 and -30 for one account give 70.
                    var balancevalues = tb.Value
                        .GroupBy(x => new { x.AccountNo, x.AccountName })
                        .Select(g => new { g.Key.AccountNo, g.Key.AccountName, Amount = g.Sum(x => x.Amount) }).ToList();

                    foreach (var item in balancevalues)
                    {
                        // Math.Round uses banker's rounding by default, so 2.345 becomes 2.34.
                        var saldo = Math.Round(item.Amount, 2);

                        // A positive balance goes to debit. A zero or negative balance goes to
                        // credit as its absolute value, so 1250.456 gives debit "1250.46" and
                        // credit "0", and zero gives "0" in both. ToString uses the current
                        // culture's decimal separator.
                        var debet = saldo > 0 ? saldo.ToString() : "0";
                        var credit = saldo > 0 ? "0" : Math.Abs(saldo).ToString();

                        table.Rows.Add(item.AccountNo, item.AccountName, debet, credit);
                    }
                }
            }
            catch (Exception ex)
            {
                // On any failure the caller gets the columns with no rows rather than a partial
                // table, and the error is only logged.
                table.Rows.Clear();
                Logger.Write(ex);
            }
            return table;
        }

        private void GetAdministraties()
        {
            // Cleared first, so a failed request never leaves the previous list in place.
            administraties.Clear();
            try
            {
                var adres = string.Format("{0}/companies",
                    formulier.ServerUrl);

                //Create webrequest
                var request = (HttpWebRequest)WebRequest.Create(adres);

                //Add credentials
                request.Method = "GET";
                request.Credentials = new System.Net.NetworkCredential(formulier.Gebruikersnaam, formulier.Wachtwoord);

                //Get Result
                using (var result = (HttpWebResponse)request.GetResponse())
                {
                    if (result.StatusCode != HttpStatusCode.OK)
                    {
                        Logger.Write(result.StatusDescription);
                        throw new Exception(result.StatusDescription);
                    }

                    StreamReader reader = new StreamReader(result.GetResponseStream(), Encoding.UTF8);
                    var companies = JsonConvert.DeserializeObject<Companies>(reader.ReadToEnd());
                    foreach (var company in companies.value)
                    {
                        var displayname = company.DisplayName;
                        // Falls back to Name when the company has no display name.
                        if (string.IsNullOrEmpty(displayname)) displayname = company.Name; 

                        // A duplicate id makes Add throw, and the catch then clears the whole
                        // list.
                        administraties.Add(company.Id, displayname);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Write(ex);
                administraties.Clear();
            }
        }

        /// <summary>
        /// Shape of the companies response. Its value array is filled from the JSON key of the same
        /// name.
        /// </summary>
        public class Companies
        {
            private string _odatacontext;
            private Company[] _value;

            public string odatacontext
            {
                get { return _odatacontext; }
                set { _odatacontext = value; }
            }

            public Company[] value
            {
                get { return _value; }
                set { _value = value; }
            }
        }

        public class Company
        {
            private string _Id;
            private string _Name;
            private string _DisplayName;

            public string Id
            {
                get { return _Id; }
                set { _Id = value; }
            }

            public string Name
            {
                get { return _Name; }
                set { _Name = value; }
            }

            public string DisplayName
            {
                get { return _DisplayName; }
                set { _DisplayName = value; }
            }

        }

        /// <summary>
        /// Wrapper for the trial balance response, whose Value array receives the balance lines.
        /// </summary>
        public class TrialBalance
        {
            private Value[] tb;
            public Value[] Value
            {
                get { return tb; }
                set { tb = value; }
            }
        }

        /// <summary>
        /// One balance line. Inlezen uses only AccountNo, AccountName and Amount; the dimension
        /// fields are summed away by the grouping.
        /// </summary>
        public class Value
        {
            private string _AccountNo;
            private string _GlobalDimension1Code;
            private string _GlobalDimension1Name;
            private string _GlobalDimension2Code;
            private string _GlobalDimension2Name;
            private string _AccountName;
            private string _AccountType;
            private decimal _Amount;

            public string AccountNo
            {
                get { return _AccountNo; }
                set { _AccountNo = value; }
            }

            public string AccountName
            {
                get { return _AccountName; }
                set { _AccountName = value; }
            }

            public string AccountType
            {
                get { return _AccountType; }
                set { _AccountType = value; }
            }

            public string GlobalDimension1Code
            {
                get { return _GlobalDimension1Code; }
                set { _GlobalDimension1Code = value; }
            }

            public string GlobalDimension1Name
            {
                get { return _GlobalDimension1Name; }
                set { _GlobalDimension1Name = value; }
            }

            public string GlobalDimension2Code
            {
                get { return _GlobalDimension2Code; }
                set { _GlobalDimension2Code = value; }
            }

            public string GlobalDimension2Name
            {
                get { return _GlobalDimension2Name; }
                set { _GlobalDimension2Name = value; }
            }

            public decimal Amount
            {
                get { return _Amount; }
                set { _Amount = value; }
            }

        }


        /// <summary>
        /// Returns an empty string, so no validation message is reported.
        /// </summary>
        public override string Validate()
        {
            return "";
        }
    }
}
