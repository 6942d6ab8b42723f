/*
 * Reads one month's trial balance from an OData-style REST service and turns it into a DataTable
 * of rows with account, cost centre, debit and credit. The settings form is created lazily by
 * Formulier and supplies the server URL and credentials. When the form raises its settings-changed
 * event, GetAdministraties reloads the company list into an id-to-name map. Inlezen maps the
 * selected administration name back to its company id to build the trial balance URL. Inlezen
 * reads the formulier field directly, so any failure there, including a form that was never
 * created, ends in the catch and yields an empty table.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using System.Windows.Forms;
using BelvaRix;
using ValbeVel;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using System.Net;
using System.IO;
using Newtonsoft.Json;

namespace ObriZa
{
    public class BELDAVIA_Ms_Dyn_365_bc_Kostenplaatsen : PakketKoppelingBaseKostenplaatsen
    {
        public string ConnectionString { get {
            return "" ;
            } }

        private Forms.FrmMs_Dyn_365_bc_OP_BA formulier;

        #region Administraties
        /// <summary>
        /// Maps company id to display name. GetAdministraties fills it and clears it on any
        /// failure, so it can be empty.
        /// </summary>
        Dictionary<string, string> administraties = new Dictionary<string, string>();

        private string AdministratieID
        {
            get {
                // Reverse lookup by display name. It returns null when no company has that name,
                // and when names are duplicated it returns whichever key the dictionary enumerates
                // first.
                return administraties.Where(admin => admin.Value.Equals(Administratie)).Select(admin => admin.Key).FirstOrDefault();
            }
        }
        #endregion

        public override System.Windows.Forms.Form Formulier {
            get {
                // The form is built once and reused. The Disposed handler resets the field, so the
                // next access builds a new form with fresh event subscriptions.
                if (formulier == null)
                {
                    formulier = new ObriZa.Forms.FrmMs_Dyn_365_bc_OP_BA();
                    formulier.Disposed += new EventHandler(formulier_Disposed);
                    formulier.OnSettingsChanged += new EventHandler(formulier_OnSettingsChanged);
                }

                return formulier;
            }
        }

        void formulier_OnSettingsChanged(object sender, EventArgs e)
        {
            // The list is reloaded before AdministratiesChanged is raised so that listeners see
            // the new companies.
            GetAdministraties();
            AdministratiesChanged();
        }

        void formulier_Disposed(object sender, EventArgs e)
        {
            formulier = null;
        }

        public override bool Beschikbaar { get {
            // The link is only available when the licence list contains STAGDYN365.
            return SettingsDBKoppeling.Licentie.Any(t => t == SettingsDBKoppeling.LicentieType.STAGDYN365);
        } }


        public override bool? RequieresLogin
        {
            get
            {
                return false;
            }
        }

        public override List<string> Administraties
        {
            get
            {
                // Exposes only the sorted display names; AdministratieID turns the chosen name
                // back into an id.
                return administraties.Values.OrderBy(naam => naam).ToList();
            }
        }

        public override string FinancieelPakket { get { return "Microsoft Dynamics 365 bc Voorbeeldklant"; } }
        public override string PakketID { get { return "BELDAVIA_Ms_Dyn_365_bc"; } }


        public override DataTable Inlezen(int periode, int jaar)
        {
            DataTable dt = new DataTable();
            dt.Columns.AddRange(
                new DataColumn[]
                {
                    new DataColumn("GrootboekNr", typeof(string)),
                    new DataColumn("Omschrijving", typeof(string)),
                    new DataColumn("Kostenplaatscode", typeof(string)),
                    new DataColumn("Kostenplaatsomschrijving", typeof(string)),
                    new DataColumn("Debet", typeof(string)),
                    new DataColumn("Credit", typeof(string))
                }
                );

            try
            {
                // periode is a month from 1 to 12, and end is the last day of that month, so
                // periode 2 in a leap year gives day 29. A month outside that range throws here
                // and, through the catch, returns an empty table.
                var end = new DateTime(jaar, periode, DateTime.DaysInMonth(jaar, periode));
                // Asks for balances as of that end date, formatted yyyy-MM-dd.
                string url = string.Format("{0}/companies({1})/trialBalances?$filter=dateFilter eq '{2}'", formulier.ServerUrl, AdministratieID, end.ToString("yyyy-MM-dd"));
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
                request.Method = "GET";
                request.Credentials = new NetworkCredential(formulier.Gebruikersnaam, formulier.Wachtwoord);

                using (var response = (HttpWebResponse)request.GetResponse())
                {
                    // GetResponse itself throws on error status codes, so this only catches
                    // success codes other than 200; both routes end in the catch below.
                    if (response.StatusCode != HttpStatusCode.OK)
                    {
                        Logger.Write(response.StatusDescription);
                        throw new Exception(response.StatusDescription);
                    }

                    var s = new StreamReader(response.GetResponseStream(), System.Text.Encoding.UTF8);
                    var trialBalance = JsonConvert.DeserializeObject<TrialBalance>(s.ReadToEnd());

                    foreach (Value value in trialBalance.Value)
                    {
                        // Rounds to two decimals using the default to-even midpoint rule. A
                        // positive amount goes to Debet and a zero or negative one to Credit as
                        // its absolute value. For example, -12.345 gives Debet "0" and Credit
                        // "12.34", and zero gives "0" for both. ToString uses the current
                        // culture's decimal separator.
                        decimal a = Math.Round(value.Amount, 2);
                        string debet = a > 0 ? a.ToString() : "0";
                        string credit = a > 0 ? "0" : Math.Abs(a).ToString();

                        // Codes a to d expose the account number, account name and dimension-1
                        // code and name to the customer's format templates. Each of the four
                        // output columns is built from its own template in KlantRelatie.
                        List<Opmaakgegeven> opmaakgegevens = new List<Opmaakgegeven>();
                        opmaakgegevens.Add(new Opmaakgegeven() { Code = "a", Waarde = value.AccountNo });
                        opmaakgegevens.Add(new Opmaakgegeven() { Code = "b", Waarde = value.AccountName });
                        opmaakgegevens.Add(new Opmaakgegeven() { Code = "c", Waarde = value.GlobalDimension1Code });
                        opmaakgegevens.Add(new Opmaakgegeven() { Code = "d", Waarde = value.GlobalDimension1Name });

                        string nummer = DataUtilities.BepaalWaardeViaOpmaakExtra(KlantRelatie.OpmaakRekeningnummer, opmaakgegevens);
                        string omschrijving = DataUtilities.BepaalWaardeViaOpmaakExtra(KlantRelatie.OpmaakRekeningomschrijving, opmaakgegevens);
                        string kostenplaatscode = DataUtilities.BepaalWaardeViaOpmaakExtra(KlantRelatie.OpmaakKostenplaatscode, opmaakgegevens);
                        string kostenplaaatsomschrijving = DataUtilities.BepaalWaardeViaOpmaakExtra(KlantRelatie.OpmaakKostenplaatsomschrijving, opmaakgegevens);

                        dt.Rows.Add(nummer, omschrijving, kostenplaatscode, kostenplaaatsomschrijving, debet, credit);
                    }
                }
            }
            catch (Exception er)
            {
                // A failure partway through the loop would leave partial rows, so they are
                // dropped. The caller then gets the column schema with no rows.
                dt.Rows.Clear();
                Logger.Write(er);
            }
            return dt;

        }

        private void GetAdministraties()
        {
            // Cleared first so that companies from an earlier load never survive a refresh.
            administraties.Clear();

            try
            {
                string url = string.Format("{0}/companies", formulier.ServerUrl);
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
                request.Method = "GET";
                request.Credentials = new NetworkCredential(formulier.Gebruikersnaam, formulier.Wachtwoord);

                using (var response = (HttpWebResponse)request.GetResponse())
                {
                    if (response.StatusCode != HttpStatusCode.OK)
                    {
                        Logger.Write(response.StatusDescription);
                        throw new Exception(response.StatusDescription);
                    }

                    var s = new StreamReader(response.GetResponseStream(), System.Text.Encoding.UTF8);
                    var companies = JsonConvert.DeserializeObject<Companies>(s.ReadToEnd());

                    foreach (Company comp in companies.value)
                    {
                        string name = comp.DisplayName;
                        // The display name is preferred and Name is the fallback when it is null
                        // or empty.
                        if (string.IsNullOrEmpty(name))
                            name = comp.Name;
                        // Add throws on a duplicate id, and the catch then empties the whole map.
                        administraties.Add(comp.Id, name);
                    }
                }
            }
            catch (Exception er)
            {
                Logger.Write(er);
                administraties.Clear();
            }
        }

        /// <summary>
        /// JSON shape of the company list. Json.NET matches property names case-insensitively, so
        /// value and Id bind regardless of casing.
        /// </summary>
        public class Companies
        {
            public string odatacontext { get; set; }
            public Company[] value { get; set; }


        }

        public class Company
        {
            public string Id { get; set; }
            public string Name { get; set; }
            public string DisplayName { get; set; }

        }

        public class TrialBalance
        {
            public Value[] Value { get; set; }
        }
        /// <summary>
        /// One trial balance line. Inlezen reads only the account, the dimension-1 fields and
        /// Amount; the type and dimension-2 fields are deserialized but not used.
        /// </summary>
        public class Value
        {
            public string AccountNo { get; set; }
            public string AccountName { get; set; }
            public string AccountType { get; set; }
            public string GlobalDimension1Code { get; set; }
            public string GlobalDimension1Name { get; set; }
            public string GlobalDimension2Code { get; set; }
            public string GlobalDimension2Name { get; set; }
            public decimal Amount { get; set; }
        }

        public class Kostensaldo
        {
            public int Jaar { get; set; }
            public int Maand { get; set; }
            public string Rekeningnummer { get; set; }
            public string Kostenplaatscode { get; set; }
            public string Kostendragercode { get; set; }
            public decimal Bedrag { get; set; }

        }

        public override string Validate()
        {
            return "";
        }
    }


}
