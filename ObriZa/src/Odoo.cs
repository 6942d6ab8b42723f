/*
 * Reads companies, the chart of accounts and posted journal lines from an Odoo server through
 * Routines calls to its "common" and "object" services, and turns them into a cumulative trial
 * balance per ledger account. The settings form is created on demand; when its settings change and
 * pass Validate, GetAdministraties reloads the company list and AdministratiesChanged is raised.
 * VoorbereidenInlezen must run before Inlezen: it fills the shared rekeningschema and
 * conversietabel fields, which Inlezen then filters and sums for one period. Each preparation
 * replaces both lists.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.Linq;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using Newtonsoft.Json;
using ObriZa.Forms;
using ObriZa.OdooService;
using static ObriZa.SettingsDBKoppeling;
using ValbeVel;

namespace ObriZa
{
    public class Odoo : PakketKoppelingBase
    {
        /// <summary>
        /// Maps each company id, as text, to its name. Administraties exposes the names sorted, and
        /// VoorbereidenInlezen maps the chosen name back to its id.
        /// </summary>
        private Dictionary<string, string> administraties = new Dictionary<string, string>();
        /// <summary>
        /// Stays null until VoorbereidenInlezen has run, and Inlezen reads it, so that call order
        /// is required.
        /// </summary>
        private List<Rekening> rekeningschema = null;
        /// <summary>
        /// Holds one record per usable journal line. It is reset to an empty list when preparation
        /// fails, so Inlezen then returns no rows.
        /// </summary>
        private List<Conversierecord> conversietabel = null;

        #region PakketKoppeling inhoud
        FrmOdoo formulier = null;
        /// <summary>
        /// The form is created lazily and reused. The Disposed handler clears the field, so the
        /// next access builds a fresh form.
        /// </summary>
        public override Form Formulier
        {
            get
            {
                if (this.formulier == null)
                {
                    this.formulier = new FrmOdoo();
                    this.formulier.Disposed += new EventHandler(formulier_Disposed);
                    this.formulier.OnSettingsChanged += new EventHandler(formulier_OnSettingsChanged);
                }
                return this.formulier;
            }
        }

        /// <summary>
        /// The company list is reloaded only when the settings pass Validate. Otherwise the
        /// returned message key is translated through Taalmodule for this PakketID and shown.
        /// </summary>
        void formulier_OnSettingsChanged(object sender, EventArgs e)
        {
            string foutmelding = Validate();
            if (!String.IsNullOrEmpty(foutmelding))
            {
                MessageBox.Show(Taalmodule.GetInstance().Melding(this.PakketID, foutmelding), String.Empty, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                GetAdministraties();
                this.AdministratiesChanged();
            }
        }

        void formulier_Disposed(object sender, EventArgs e)
        {
            this.formulier = null;
        }

        public override bool Beschikbaar
        {
            // True when any licence is either the Odoo-specific type or the all-packages type.
            get { return Licentie.Any(t => t == LicentieType.DBODOO || t == LicentieType.DBALLES); }
        }

        public override bool? RequieresLogin
        {
            get { return null; }
        }

        public override List<string> Administraties
        {
            get { return administraties.Values.OrderBy(naam => naam).ToList(); }
        }

        public override string FinancieelPakket
        {
            get { return "Odoo"; }
        }

        public override string PakketID
        {
            get { return "Odoo_db"; }
        }

        public override void VoorbereidenInlezen(int maandstart, int jaarstart, int maandtm, int jaartm)
        {
            // This lookup sits outside the try, so a selected name that is not in the dictionary
            // throws to the caller instead of being logged.
            Int64 administratiesid = Int64.Parse(administraties.First(a => a.Value.Equals(Administratie)).Key);
            try
            {
                // Authenticates to get the uid. Every later execute_kw call passes that uid
                // together with the database and password.
                OdooParams par = new OdooParams { service = "common", method = "authenticate", args = new object[] { formulier.Database, formulier.Gebruikersnaam, formulier.Wachtwoord, "" } };
                int uid = Routines.Login(formulier.URL, par);

                List<OdooService.AccountType> accounttypes = new List<OdooService.AccountType>();
                // Failures here are swallowed and leave the list empty. An empty list then selects
                // the account_type field instead of user_type_id in the account query below.
                try
                {
                    par = new OdooParams { service = "object", method = "execute_kw", args = new object[] { formulier.Database, uid, formulier.Wachtwoord, "account.account.type", "search_read", new object[] { new object[] { new object[] { "type", "!=", "" } } }, new { fields = new string[] { "id", "type", "name", "include_initial_balance" } } } };
                    accounttypes = Routines.Get<OdooService.AccountType>(formulier.URL, par);
                }
                catch
                {
                }

                // Reads only the accounts of the chosen company, asking for whichever type field
                // matches the schema detected above.
                par = new OdooParams { service = "object", method = "execute_kw", args = new object[] { formulier.Database, uid, formulier.Wachtwoord, "account.account", "search_read", new object[] { new object[] { new object[] { "company_id", "=", administratiesid } } }, new { fields = new string[] { "id", "code", "name", accounttypes.Count() == 0 ? "account_type" : "user_type_id" } } } };
                this.rekeningschema = new List<Rekening>();
                List<Account> rekeningen = Routines.Get<Account>(formulier.URL, par);
                foreach (Account rekening in rekeningen)
                {
                    // Inlezen carries "B" accounts over from earlier years, while "R" accounts
                    // count only within the requested year.
                    string rekeningtype = "R";
                    if (accounttypes.Count() != 0)
                    {
                        // The first element of User_Type_Id is parsed as the type id. An account
                        // becomes "B" when that type includes the initial balance.
                        int typeid = Int32.Parse(rekening.User_Type_Id.First());
                        AccountType accounttype = accounttypes.FirstOrDefault(x => x.Id == typeid);
                        if (accounttype.Include_Initial_Balance)
                            rekeningtype = "B";
                    }
                    else
                    {
                        if (!String.IsNullOrEmpty(rekening.Account_Type))
                        {
                            // For example, "income_other" or "expense" stay "R", while
                            // "asset_current" becomes "B". An empty type stays "R".
                            if (!rekening.Account_Type.StartsWith("income") && !rekening.Account_Type.StartsWith("expense"))
                                rekeningtype = "B";
                        }
                    }

                    this.rekeningschema.Add(new Rekening
                    {
                        Id = rekening.Id,
                        GrootboekNr = rekening.Code,
                        Omschrijving = rekening.Name,
                        Type = rekeningtype
                    });
                }

                // Builds the last day of the end month with the month padded to two digits. For
                // example, month 2 of a leap year gives a string ending in "-02-29".
                string eindperiodeTm = jaartm.ToString() + "-" + maandtm.ToString("00") +
                    "-" + DateTime.DaysInMonth(jaartm, maandtm);

                // There is no lower date bound, so the full history up to the end period is
                // fetched. Balance accounts need that history for their carried-over totals.
                par = new OdooParams
                {
                    service = "object",
                    method = "execute_kw",
                    args = new object[]
                    {
                        formulier.Database,
                        uid,
                        formulier.Wachtwoord,
                        "account.move.line",
                        "search_read",
                        new object[]
                        {
                            new object[]
                            {
                                new object[] { "company_id", "=", administratiesid },
                                new object[] { "parent_state", "=", "posted" },
                                new object[] { "date", "<=", eindperiodeTm }
                            }
                        },
                        new { fields = new string[] { "date", "account_id", "balance" } }
                    }
                };

                this.conversietabel = new List<Conversierecord>();
                List<MoveLine> moveline = Routines.Get<MoveLine>(formulier.URL, par);
                foreach (MoveLine ml in moveline)
                {
                    // The initial value is overwritten by TryParseExact. Lines whose date is not
                    // in yyyy-MM-dd form are skipped.
                    DateTime datum = DateTime.Now;
                    if (!DateTime.TryParseExact(ml.Date, "yyyy-MM-dd", System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out datum))
                        continue;

                    // An Account_Id whose text is "False" marks a line with no account, and such
                    // lines are skipped.
                    if (ml.Account_Id.ToString() == "False")
                        continue;

                    // Account_Id holds a JSON array whose first element is matched as a string
                    // against Rekening.Id. Lines whose account is not in the loaded chart are
                    // dropped.
                    Rekening rekeningschemaitem = this.rekeningschema.FirstOrDefault(x => x.Id == JsonConvert.DeserializeObject<string[]>(ml.Account_Id.ToString()).First());
                    if (rekeningschemaitem == null)
                        continue;

                    decimal staldodecimaal = 0;
                    // The balance is parsed with en-US rules, so "." is the decimal separator.
                    // Math.Round on a decimal rounds half to even, so 12.345 becomes 12.34 and
                    // 12.355 becomes 12.36.
                    if (!Decimal.TryParse(ml.Balance, System.Globalization.NumberStyles.Any, new System.Globalization.CultureInfo("en-US"), out staldodecimaal))
                        continue;
                    staldodecimaal = System.Math.Round(staldodecimaal, 2);

                    this.conversietabel.Add(new Conversierecord
                    {
                        Jaar = datum.Year,
                        Periode = datum.Month,
                        GrootboekNr = rekeningschemaitem.GrootboekNr,
                        Type = rekeningschemaitem.Type,
                        Saldo = staldodecimaal
                    });
                }
            }
            catch (Exception ex)
            {
                Logger.Write(ex);
                // The chart of accounts may be partly filled at this point. Only the conversion
                // table is reset.
                this.conversietabel = new List<Conversierecord>();
            }
        }

        /// <summary>
        /// Returns one row per ledger code with its cumulative balance split into Debet and Credit
        /// text columns.
        /// </summary>
        public override DataTable Inlezen(int periode, int jaar)
        {
            DataTable result = new DataTable();
            result.Columns.AddRange(new DataColumn[]{
                new DataColumn("GrootboekNr", typeof(string)),
                new DataColumn("Omschrijving", typeof(string)),
                new DataColumn("Debet", typeof(string)),
                new DataColumn("Credit", typeof(string))
            });

            // For year Y and period P, this keeps "B" lines from any year before Y and lines of
            // both types from Y up to month P. Later months and earlier "R" years are excluded,
            // and the remaining lines are summed per ledger code.
            var saldi = 
                from h in this.conversietabel
                where (h.Type == "B" && h.Jaar < jaar) || (h.Jaar == jaar && h.Periode <= periode)
                group h by new
                {
                    n = h.GrootboekNr
                } into g
                orderby g.Key.n
                select new
                {
                    grootboekNr = g.Key.n,
                    saldo = g.Sum(x => x.Saldo)
                };

            foreach (var saldiregel in saldi)
            {
                String grootboeknr = saldiregel.grootboekNr;
                // The description comes from the chart of accounts and is empty when no account
                // has this code.
                Rekening conversieitem = this.rekeningschema.Where(x => x.GrootboekNr == saldiregel.grootboekNr).FirstOrDefault();
                String omschrijving = conversieitem == null ? "" : conversieitem.Omschrijving;
                // A positive sum goes to Debet and a zero or negative sum goes to Credit as its
                // absolute value. For example, -150.25 gives Debet "0" and Credit "150.25", and
                // zero gives "0" in both columns. Convert.ToString uses the current culture, so
                // that culture sets the decimal separator.
                String debet = saldiregel.saldo > 0 ? Convert.ToString(saldiregel.saldo) : "0";
                String credit = saldiregel.saldo > 0 ? "0" : Convert.ToString(Math.Abs(saldiregel.saldo));
                result.Rows.Add(new object[] { grootboeknr, omschrijving, debet, credit });
            }
            return result;
        }

        /// <summary>
        /// Returns a message key, or null when the form is valid. An empty URL and an empty
        /// database both yield the same key.
        /// </summary>
        public override string Validate()
        {
            string result = null;

            if (String.IsNullOrEmpty(formulier.URL))
            {
                result = "GeenOdooEnvironmentIDOpgegeven";
            }

            if (String.IsNullOrEmpty(formulier.Database))
            {
                result = "GeenOdooEnvironmentIDOpgegeven";
            }

            return result;
        }

        #endregion

        #region Algemene methoden

        /// <summary>
        /// The dictionary is cleared first, so a failure leaves an empty company list. The empty
        /// domain reads every res.company record.
        /// </summary>
        private void GetAdministraties()
        {
            this.administraties.Clear();
            try
            {
                OdooParams par = new OdooParams { service = "common", method = "authenticate", args = new object[] { formulier.Database, formulier.Gebruikersnaam, formulier.Wachtwoord, "" } };
                int uid = Routines.Login(formulier.URL, par);

                par = new OdooParams { service = "object", method = "execute_kw", args = new object[] { formulier.Database, uid, formulier.Wachtwoord, "res.company", "search_read", new object[] { new object[0] }, new { fields = new string[] { "id", "name" } } } };
                List<Company> companies = Routines.Get<Company>(formulier.URL, par);

                foreach (Company company in companies)
                {
                    this.administraties.Add(company.Id, company.Name);
                }
            }
            catch (Exception ex)
            {
                Logger.Write(ex);
            }
        }

        #endregion
        /// <summary>
        /// Id is the Odoo account id as text, used to match journal lines, and Type is "B" or "R".
        /// </summary>
        public class Rekening
        {
            public string Id { get; set; }
            public string GrootboekNr { get; set; }
            public string Omschrijving { get; set; }
            public string Type { get; set; }
        }

        /// <summary>
        /// Reduces one journal line to its year, month, ledger code, account type and rounded
        /// amount.
        /// </summary>
        public class Conversierecord
        {
            public int Jaar { get; set; }
            public int Periode { get; set; }
            public string GrootboekNr { get; set; }
            public string Type { get; set; }
            public decimal Saldo { get; set; }
        }
    }
}
