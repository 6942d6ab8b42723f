/*
 * Reads ledger balances from an ODBC data source chosen by its DSN and turns them into a
 * cumulative trial-balance table per account. The settings form supplies DSN, user and password.
 * When those settings change, Validate opens a test connection and, if it works, GetAdministraties
 * registers the DSN itself as the only selectable administration. VoorbereidenInlezen must run
 * before Inlezen: it fills the two cached lists from one query, and Inlezen then totals those
 * records up to a period without going back to the database. ConnectionString and Validate read
 * the form, so Formulier must have created it first.
 */
namespace ObriZa
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.Odbc;
    using System.Linq;
    using System.Windows.Forms;
    using Microsoft.Practices.EnterpriseLibrary.Logging;
    using ValbeVel;
    using Forms;


    public class AGP : PakketKoppelingBase
    {
        #region private field

        /// <summary>
        /// Built lazily by Formulier and set back to null when disposed, so the next Formulier call
        /// builds a fresh form.
        /// </summary>
        private FrmAGP formulier;
        private string administratie;
        /// <summary>
        /// Both lists stay null until VoorbereidenInlezen fills them, and Inlezen joins over them,
        /// so calling Inlezen first makes the LINQ join throw on a null source.
        /// </summary>
        private List<Rekening> rekeningschema = null;
        private List<Conversierecord> conversietabel = null;
        /// <summary>
        /// Holds at most one entry, with the DSN as both key and value.
        /// </summary>
        private Dictionary<String, string> administraties = new Dictionary<string, string>();


        #endregion

        #region property

        public override Form Formulier
        {
            get
            {
                if (formulier == null)
                {
                    formulier = new FrmAGP();
                    formulier.Disposed += new EventHandler(formulier_Disposed);
                    formulier.OnSettingsChanged += new EventHandler(formulier_OnSettingsChanged);
                    // Prefills the DSN on a new form from an administration that was set earlier.
                    if (!String.IsNullOrEmpty(Administratie))
                    {
                        formulier.AGPDSN = Administratie;
                    }
                }
                return formulier;
            }
        }

        private void formulier_OnSettingsChanged(object sender, EventArgs e)
        {
            // A null or empty result means the settings passed; any other result is a message key
            // that Taalmodule translates for this package.
            string validationResult = Validate();

            if (!String.IsNullOrEmpty(validationResult))
            {
                MessageBox.Show(Taalmodule.GetInstance().Melding(this.PakketID, validationResult),
                                String.Empty, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, 0);
            }
            else
            {
                GetAdministraties();
                AdministratiesChanged();
            }
        }

        private void formulier_Disposed(object sender, EventArgs e)
        {
            formulier = null;
        }

        /// <summary>
        /// Reads the form's fields, so this throws NullReferenceException if the form was never
        /// created or has been disposed.
        /// </summary>
        private string ConnectionString
        {
            get
            {
                OdbcConnectionStringBuilder csBuilder = new OdbcConnectionStringBuilder();
                csBuilder["DSN"] = formulier.AGPDSN;
                csBuilder["UID"] = formulier.Gebruiker;
                csBuilder["PWD"] = formulier.Wachtwoord;
                return csBuilder.ConnectionString;
            }
        }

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

        public override Boolean? RequieresLogin
        {
            get { return true; }
        }

        public override List<string> Administraties
        {
            get
            {
                // Returns a new list sorted alphabetically on each call.
                return administraties.Values.OrderBy(naam => naam).ToList();
            }
        }

        public override string FinancieelPakket
        {
            get
            {
                return "AGP";
            }
        }

        public override string PakketID
        {
            get
            {
                return "AGP_db";
            }
        }

        public override Boolean Beschikbaar
        {
            get
            {
                // True when the licence list holds the AGP licence or the licence that covers all
                // packages.
                return SettingsDBKoppeling.Licentie.Any(t => t == SettingsDBKoppeling.LicentieType.DBAGP || t == SettingsDBKoppeling.LicentieType.DBALLES);
            }
        }

        #endregion
		
		#region public methods

        public override void VoorbereidenInlezen(int maandstart, int jaarstart, int maandtm, int jaartm)
        {
            // Only jaartm is used. For years before jaartm, only accounts of soort A or P are
            // read; for jaartm itself, every account is read; later years are excluded. For
            // example, jaartm 2023 yields A/P balances for 2022 and earlier plus all accounts for
            // 2023, each as a net debit minus credit per year, period and account.
            string sSQLString = string.Format("SELECT t1.jaar, t1.periode, t1.rekening_nr, t2.omschrijving, t2.soort, SUM(t1.debet - t1.kredit) FROM financieelsaldos t1 JOIN rekeningschema t2 ON t2.reknr = t1.rekening_nr WHERE ((t2.soort = 'A' OR t2.soort = 'P') AND t1.jaar < {0}) OR t1.jaar = {0} GROUP BY t1.jaar, t1.periode, t1.rekening_nr, t2.omschrijving, t2.soort ORDER BY t1.jaar, t1.periode, t1.rekening_nr", jaartm);

            // Both lists are replaced, so a second call discards data read by the first.
            rekeningschema = new List<Rekening>();
            conversietabel = new List<Conversierecord>();

            using (OdbcConnection connection = new OdbcConnection(ConnectionString))
            {
                connection.Open();
                OdbcCommand command = new OdbcCommand(sSQLString, connection);
                OdbcDataReader reader = command.ExecuteReader();
                while (reader.Read())
                {
                    // int.Parse throws if year or period is not numeric, which aborts the whole
                    // read.
                    int year = int.Parse(reader[0].ToString().Trim());
                    int period = int.Parse(reader[1].ToString().Trim());
                    string grootboek = reader[2].ToString().Trim();
                    string omschrijving = reader[3].ToString().Trim();
                    string grootboekSoort = reader[4].ToString().Trim();

                    decimal saldo = 0;
                    string saldoString = reader[5].ToString().Trim();
                    // A failed parse leaves saldo at 0, so that row is skipped below. Parsing uses
                    // the current culture.
                    decimal.TryParse(saldoString, out saldo);
                    // Rounds to cents first, so a sum such as 0.004 counts as zero and is left
                    // out.
                    saldo = Math.Round(saldo, 2);
                    if (saldo != 0)
                    {
                        // The description and soort from the first row seen for an account are
                        // kept.
                        if (!rekeningschema.Any(x => x.GrootboekNr == grootboek))
                            rekeningschema.Add(new Rekening() { GrootboekNr = grootboek, Omschrijving = omschrijving, Soort = grootboekSoort });
                        conversietabel.Add(new Conversierecord() { Jaar = year, Periode = period, GrootboekNr = grootboek, Saldo = saldo });
                    }
                }
            }
        }

        public override System.Data.DataTable Inlezen(int periode, int jaar)
        {   
            DataTable dtSaldi = new DataTable();
            dtSaldi.Columns.AddRange(new DataColumn[] 
                { new DataColumn("GrootboekNr", typeof(string)), 
                  new DataColumn("Omschrijving", typeof(string)), 
                  new DataColumn("Debet", typeof(string)), 
                  new DataColumn("Credit", typeof(string)) });

            // Keeps records up to and including the given period and totals them per account. For
            // jaar 2023 and periode 3, that covers every period of 2022 and earlier plus periods 1
            // to 3 of 2023. Because earlier years hold only A/P accounts, other accounts add up
            // only within the current year.
            var query = from a in (from x in conversietabel
                                   join j1 in rekeningschema on x.GrootboekNr equals j1.GrootboekNr
                                   where ((x.Jaar < jaar ||
                                           (x.Jaar == jaar && x.Periode <= periode)))
                                   select new { x, j1 })
                                    group a.x by new { GrootboekNr = a.x.GrootboekNr } into g
                        select new { GrootboekNr = g.Key.GrootboekNr,
                                     Saldo = g.Sum(x => x.Saldo)};

            foreach (var saldiregel in query.OrderBy(g => g.GrootboekNr))
            {
                String sGrootboekNr = saldiregel.GrootboekNr;
                Rekening rekening = rekeningschema.Where(x => x.GrootboekNr == saldiregel.GrootboekNr).FirstOrDefault();
                String sOmschrijving = rekening != null ? rekening.Omschrijving : "";
                // A positive total goes to Debet, and zero or negative totals go to Credit as an
                // absolute value. For example, -125.50 gives Debet "0" and Credit "125.50",
                // formatted in the current culture.
                String sDebet = saldiregel.Saldo > 0 ? saldiregel.Saldo.ToString() : "0";
                String sCredit = saldiregel.Saldo > 0 ? "0" : Math.Abs(saldiregel.Saldo).ToString();

                // Accounts whose periods cancel out, such as +100 and -100, get no row.
                if (saldiregel.Saldo != 0)
                {
                   dtSaldi.Rows.Add(new Object[] { sGrootboekNr, sOmschrijving, sDebet, sCredit });                    
                }
            }

            return dtSaldi;
        }

        public override string Validate()
        {
            string resultaat = null;
            
            if (string.IsNullOrEmpty(resultaat))
            {
                // A missing DSN is reported before any connection attempt.
                if (string.IsNullOrEmpty(formulier.AGPDSN))
                {
                    resultaat = "GeenAGPServer";
                }
            }
            if (string.IsNullOrEmpty(resultaat))
            {
                try
                {
                    // A trial query on actiecodes checks that the DSN, login and expected table
                    // all work. Any exception becomes the key GeenAGPVerbinding and is logged.
                    using (OdbcConnection connection = new OdbcConnection(ConnectionString))
                    {
                        connection.Open();
                        var command = new OdbcCommand("SELECT COUNT(*) FROM actiecodes", connection);
                        var reader = command.ExecuteReader();
                    }
                }
                catch (Exception x)
                {
                    resultaat = "GeenAGPVerbinding";
                    Logger.Write(x);
                }
            }

            return resultaat;
        }

        private void GetAdministraties()
        {
            // Cleared first, so a failed connection leaves the list empty, and the only sign of
            // failure is the log entry.
            administraties.Clear();

            try
            {
                using (OdbcConnection connection = new OdbcConnection(ConnectionString))
                {
                    connection.Open();
                    var command = new OdbcCommand("SELECT COUNT(*) FROM actiecodes", connection);
                    var reader = command.ExecuteReader();
                    
                    administraties.Add(formulier.AGPDSN, formulier.AGPDSN);
                }
            }
            catch (Exception e)
            {
                Logger.Write(e);
            }
        }

        #endregion

        #region hulpklassen

        /// <summary>
        /// One entry per account number, used for descriptions in Inlezen.
        /// </summary>
        private class Rekening
        {
            public String GrootboekNr {get;set;}
            public String Omschrijving {get;set;}
            public String Soort { get; set; }
        }

        /// <summary>
        /// One net balance for each year, period and account.
        /// </summary>
        private class Conversierecord
        {
            public int Jaar { get; set; }
            public int Periode { get; set; }
            public String GrootboekNr { get; set; }
            public decimal Saldo { get; set; }    
        }

        #endregion
    }
}
