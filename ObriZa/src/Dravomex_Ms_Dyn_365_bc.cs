/*
 * Reads a trial balance from an OData web service and turns it into ledger rows for the shared
 * package interface. The settings form is created lazily through Formulier. When the form reports
 * changed settings, GetAdministraties fetches the company list into administraties and
 * AdministratiesChanged notifies the base class. Inlezen maps the selected display name back to
 * its company key through AdministratieID and builds a date-filtered trialBalance request from the
 * form's URL and credentials. It returns one row per posting account, with the net amount in
 * either the Debet or the Credit column.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using System.Net;
using System.Runtime.Serialization;
using System.Data;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using BelvaRix;
using ObriZa.Forms;

namespace ObriZa
{
    public class Dravomex_Ms_Dyn_365_bc : PakketKoppelingBase
    {
        /// <summary>
        /// Maps each company key (Name) to the text shown to the user, built as "display name
        /// (key)"; only GetAdministraties fills it.
        /// </summary>
        private Dictionary<string, string> administraties = new Dictionary<string, string>();
        private FrmMs_Dyn_365_bc_OP_BA formulier;

        public string ConnectionString
        {
            get
            {
                return "";
            }
        }

        private string AdministratieID
        {
            get
            {
                // Reverse lookup: Administratie holds one of the display strings from
                // Administraties, so the key whose value equals it is the company placed in the
                // URL. The result is null when nothing matches, for example after a failed reload
                // has emptied the dictionary.
                return administraties.Where(admin => admin.Value.Equals(Administratie)).Select(admin => admin.Key).FirstOrDefault();
            }
        }
        
        public override System.Windows.Forms.Form Formulier
        {
            get
            {
                // The form and its two event subscriptions are created once per form instance;
                // formulier_Disposed resets the field so that the next read builds a new form.
                if (formulier == null)
                {
                    formulier = new FrmMs_Dyn_365_bc_OP_BA();
                    formulier.Disposed += formulier_Disposed;
                    formulier.OnSettingsChanged += formulier_OnSettingsChanged;
                }

                return formulier;
            }
        }

        private void formulier_OnSettingsChanged(object sender, EventArgs e)
        {
            // The list is reloaded before listeners are notified, so anything reading
            // Administraties sees the new companies.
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
                // The package is offered only when the license list contains this license type.
                return SettingsDBKoppeling.Licentie.Any(t => t == SettingsDBKoppeling.LicentieType.BRISAREN);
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
            get
            {
                // Display strings in alphabetical order; Administratie is expected to equal one of
                // them.
                return administraties.Values.OrderBy(naam => naam).ToList();
            }
        }

        public override string FinancieelPakket
        {
            get
            {
                return "Microsoft Dynamics 365 bc Dravomex";
            }
        }

        public override string PakketID
        {
            get
            {
                return "Dravomex_Ms_Dyn_365_bc";
            }
        }

        public override void VoorbereidenInlezen()
        {
        }

        public override DataTable Inlezen(int periode, int jaar)
        {
            DataTable dt = new DataTable();

            dt.Columns.AddRange(new DataColumn[] {
                    new DataColumn("GrootboekNr", typeof(string)),
                    new DataColumn("Omschrijving", typeof(string)),
                    new DataColumn("Debet", typeof(string)),
                    new DataColumn("Credit", typeof(string))
            });

            try
            {
                
                DateTime? van = null;
                DateTime? tot = null;

                // With fewer than 13 periods, each period is a calendar month and the range runs
                // cumulatively from the start of the year. For example, periode 3 gives 1 January
                // through the last day of March, and DaysInMonth accounts for February and leap
                // years. A periode above 12 throws here, and the catch turns that into an empty
                // table.
                if (KlantRelatie.AantalPeriodes.Key < 13)
                {
                    van = new DateTime(jaar, 1, 1);
                    tot = new DateTime(jaar, periode, DateTime.DaysInMonth(jaar, periode));
                }
                else
                {
                    // Otherwise the dates come from the customer's own period definition; if
                    // either stays null, the .Value reads below throw and the result is an empty
                    // table.
                    SettingsDBKoppeling.BepaalDatumsVanuitPeriode(KlantRelatie, periode, jaar, ref van, ref tot);
                }

                DateTime startPeriode = van.Value;
                DateTime eindePeriode = tot.Value;
                // formulier is only created through the Formulier property, so it is read here to
                // make sure the settings form exists before its values are used.
                formulier = (FrmMs_Dyn_365_bc_OP_BA)Formulier;
                // Both bounds are inclusive (ge/le) and written as yyyy-MM-dd date literals.
                string query = String.Format("{0}/Company('{1}')/trialBalance?$filter=dateFilter ge {2} and dateFilter le {3}",
                    formulier.ServerUrl, AdministratieID, startPeriode.ToString("yyyy-MM-dd"), eindePeriode.ToString("yyyy-MM-dd"));

                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(query);
                request.Method = "GET";
                request.Credentials = new NetworkCredential(formulier.Gebruikersnaam, formulier.Wachtwoord);
                request.Headers.Add("Accept-Language", "en-US,en;q=0.9");

                using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
                {
                    // GetResponse already throws WebException for error statuses, so this check
                    // handles any other non-200 result, which is logged and then handled by the
                    // same catch.
                    if (response.StatusCode != HttpStatusCode.OK)
                    {
                        Logger.Write(response.StatusDescription);
                        throw new Exception(response.StatusDescription);
                    }

                    StreamReader streamReader = new StreamReader(response.GetResponseStream(), Encoding.UTF8);
                    var json = streamReader.ReadToEnd();
                    TrialBalance results = Newtonsoft.Json.JsonConvert.DeserializeObject<TrialBalance>(json);
                    foreach (TrialBalanceLine line in results.value)
                    {
                        // Only lines of type "Posting" are kept; every other account type is
                        // skipped.
                        if (line.AccountType != "Posting")
                            continue;

                        // The net balance is debit minus credit. For example, 150 debit and 40.255
                        // credit give 109.745, which Math.Round on a decimal rounds to even
                        // (109.74); that goes in Debet with Credit "0". A net of -25 gives Debet
                        // "0" and Credit "25", and a zero net puts "0" in both. Amounts are
                        // formatted with the current culture.
                        decimal bedrag = DataConverter.ConvertTextToAmount(line.BalanceAtDateDebit) - DataConverter.ConvertTextToAmount(line.BalanceAtDateCredit);
                        bedrag = Math.Round(bedrag, 2);

                        string debet = (bedrag > 0) ? bedrag.ToString() : "0";
                        string credit = (bedrag > 0) ? "0" : Math.Abs(bedrag).ToString();

                        long grootboekNr = 0;
                        // Account numbers that do not parse as a long, or that parse to 0, are
                        // dropped; accounts with a zero amount are still added.
                        long.TryParse(line.Number, out grootboekNr);
                        if (grootboekNr != 0)
                        {
                            dt.Rows.Add(line.Number, line.Display, debet, credit);
                        }

                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure discards rows already added, so callers get either the full set or
                // an empty table with the four columns. Errors are only logged, never rethrown.
                dt.Rows.Clear();

                Logger.Write(ex);
            }

            return dt;
        }

        /// <summary>
        /// Fetches the company list from a fixed company path, using the form's URL and
        /// credentials. It relies on formulier being set, which is the case when the form's
        /// settings event calls it.
        /// </summary>
        private void GetAdministraties() 
        {
            administraties.Clear();
            try
            {
                var query = String.Format("{0}/Company('Dravomex Techniek')/Bedrijven", formulier.ServerUrl);
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(query);
                request.Method = "GET";
                request.Credentials = new NetworkCredential(formulier.Gebruikersnaam, formulier.Wachtwoord);
                using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
                {
                    if (response.StatusCode != HttpStatusCode.OK)
                    {
                        Logger.Write(response.StatusDescription);
                        throw new Exception(response.StatusDescription);
                    }

                    StreamReader streamReader = new StreamReader(response.GetResponseStream(), Encoding.UTF8);
                    var json = streamReader.ReadToEnd();
                    Companies results = Newtonsoft.Json.JsonConvert.DeserializeObject<Companies>(json);
                    foreach (Company comp in results.value)
                    {
                        // An empty display name falls back to Name, so such an entry reads as
                        // "Name (Name)".
                        var compName = comp.Display_Name;
                        if (string.IsNullOrEmpty(compName))
                            compName = comp.Name;
                        // Dictionary.Add throws on a repeated Name; like any other failure, that
                        // lands in the catch, which logs it and leaves the list empty rather than
                        // partly filled.
                        administraties.Add(comp.Name, String.Format("{0} ({1})", compName, comp.Name));
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Write(ex);
                administraties.Clear();
            }
        }

        #region JSON Schema

        [DataContract]
        public class Companies
        {
            [DataMember]
            public string odatacontext { get; set; }
            [DataMember]
            public Company[] value { get; set; }
        }

        [DataContract]
        public class Company
        {
            [DataMember]
            public string Odataetag { get; set; }
            [DataMember]
            public string Name { get; set; }
            [DataMember]
            public string Display_Name { get; set; }
        }

        [DataContract]
        public class TrialBalance
        {
            [DataMember]
            public string odatacontext { get; set; }
            [DataMember]
            public TrialBalanceLine[] value { get; set; }
        }

        [DataContract]
        public class TrialBalanceLine
        {
            [DataMember]
            public string Odataetag { get; set; }
            [DataMember]
            public string Number { get; set; }
            [DataMember]
            public string AccountId { get; set; }
            [DataMember]
            public string AccountType { get; set; }
            [DataMember]
            public string Display { get; set; }
            [DataMember]
            public string TotalDebit { get; set; }
            [DataMember]
            public string TotalCredit { get; set; }
            [DataMember]
            public string BalanceAtDateDebit { get; set; }
            [DataMember]
            public string BalanceAtDateCredit { get; set; }
            [DataMember]
            public string DateFilter { get; set; }
        }

        #endregion // JSON Schema

        public override string Validate()
        {
            return "";
        }


    }
}
