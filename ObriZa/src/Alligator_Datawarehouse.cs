/*
 * Connects to an Alligator data warehouse on SQL Server and turns its general-ledger entries into
 * per-account debit/credit balances. GetAdministraties scans the server's databases and reads each
 * one's setup.company rows to build the list of selectable administrations, keyed as
 * "database/companyid". VoorbereidenInlezen then loads the chart of accounts and the monthly
 * posting totals for the chosen administration into memory. Inlezen builds the table for one
 * period from that cached data alone, so it must be called after VoorbereidenInlezen. Credentials
 * typed in the settings form are copied back and trigger a fresh administration scan.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using ObriZa.Forms;
using BelvaRix;

namespace ObriZa
{
    /// <summary>
    /// Package link for the Alligator data warehouse, with credentials and the server name taken
    /// from the base class and the settings.
    /// </summary>
    public class Alligator_Datawarehouse : SQLServerPakketkoppeling
    {
        #region "Klassen"
        /// <summary>
        /// One ledger account as read from stage.glaccount, with number and description trimmed.
        /// </summary>
        public class Rekening
        {
            public string Nummer { get; set; }
            public string Omschrijving { get; set; }
        }
        /// <summary>
        /// Sum of all postings for one account in one calendar month, as grouped by the glentry
        /// query.
        /// </summary>
        public class Saldo
        {
            public string Rekeningnummer { get; set; }
            public int Jaar { get; set; }
            public int Maand { get; set; }
            public decimal Bedrag { get; set; }
        }
        #endregion

        /// <summary>
        /// Filled by VoorbereidenInlezen; Inlezen uses it only to look up account descriptions.
        /// </summary>
        private List<Rekening> Rekeningschema = null;
        /// <summary>
        /// Monthly totals up to and including the last requested year, filled by
        /// VoorbereidenInlezen and summed by Inlezen.
        /// </summary>
        private List<Saldo> Saldi = null;
        /// <summary>
        /// Maps "database/companyid" to the display name "companyname (database/companyid)";
        /// Administratie holds a display name, so lookups search by value.
        /// </summary>
        private Dictionary<string, string> administraties = new Dictionary<string, string>();

        #region "Formulier"
        FrmDatawarehouse_Alligator formulier;
        public override Form Formulier
        {
            get
            {
                // The form is created lazily and recreated after disposal, because the Disposed
                // handler resets the field to null.
                if (formulier == null)
                {
                    formulier = new FrmDatawarehouse_Alligator();
                    formulier.Disposed += formulier_Disposed;
                    formulier.OnSettingsChanged += formulier_OnSettingsChanged;
                    // Seeds the form with the current credentials so the user edits the stored
                    // values.
                    formulier.Gebruikersnaam = Username;
                    formulier.Wachtwoord = Password;
                }
                return formulier;
            }
        }
        void formulier_OnSettingsChanged(object sender, EventArgs e)
        {
            Username = formulier.Gebruikersnaam;
            Password = formulier.Wachtwoord;
            // The list is rebuilt before AdministratiesChanged is called, so anything reacting to
            // that call sees the administrations reachable with the new credentials.
            GetAdministraties();
            AdministratiesChanged();
        }
        void formulier_Disposed(object sender, EventArgs e)
        {
            formulier = null;
        }
        #endregion
        #region "Databases"
        private string ConnectionString
        {
            get
            {
                if (string.IsNullOrEmpty(Administratie))
                    throw new Exception("Selecteer eerst een administratie");
                if (string.IsNullOrEmpty(DBServer))
                    throw new Exception("Er is geen Sql-server opgegeven");
                var cb = new SqlConnectionStringBuilder();
                // First throws if no entry's display name equals Administratie, for example when
                // the list was rebuilt without that company.
                var database = administraties.First(a => a.Value.Equals(Administratie)).Key;
                // The key's part before the slash is the database, e.g. "Fin/01" gives catalog
                // "Fin".
                var tmp = database.Split('/').First();
                cb.DataSource = DBServer;
                cb.InitialCatalog = tmp;
                cb.PersistSecurityInfo = true;
                // SQL authentication is used only when both user name and password are filled;
                // otherwise the Windows account of the process connects.
                if (!string.IsNullOrEmpty(Username) && !string.IsNullOrEmpty(Password))
                {
                    cb.UserID = Username;
                    cb.Password = Password;
                }
                else
                    cb.IntegratedSecurity = true;
                cb.ConnectTimeout = SQLTimeout;
                return cb.ConnectionString;
            }
        }
        #endregion
        #region "Eigenschappen"
        private string DBServer
        {
            get { return SettingsDBKoppeling.Datawarehouse_SQLServer; }
        }
        public override bool? RequieresLogin
        {
            get { return null; }
        }

        public override List<string> Administraties
        {
            get
            {
                // Exposes display names only, sorted alphabetically.
                return administraties.Values.OrderBy(naam => naam).ToList();
            }
        }
        public override string FinancieelPakket
        {
            get
            {
                return "Datawarehouse Alligator";
            }
        }
        public override string PakketID
        {
            get { return "Alligator_Datawarehouse_sql"; }
        }
        public override bool Beschikbaar
        {
            // Available only when the licence list contains the Alligator data warehouse licence
            // type.
            get { return SettingsDBKoppeling.Licentie.Any(t => t == SettingsDBKoppeling.LicentieType.ALLIGDATAW); }
        }
        #endregion

        #region "Publieke procedures"
        public override void VoorbereidenInlezen(int maandstart, int jaarstart, int maandtm, int jaartm)
        {
            // Same lookup as ConnectionString, but the part after the last slash is the company,
            // e.g. "Fin/01" gives companyid "01".
            var database = administraties.First(a => a.Value.Equals(Administratie)).Key;
            var companyid = database.Split('/').Last();
            using (var cn = new SqlConnection(ConnectionString))
            {
                cn.Open();

                // Bloken/rekeningen opslaan
                var sql = "SELECT no, name FROM stage.glaccount WHERE companyid = @companyid";
                var cmd = new SqlCommand(sql, cn) { CommandTimeout = SQLTimeout };
                cmd.Parameters.AddWithValue("@companyid", companyid);
                var reader = cmd.ExecuteReader();
                Rekeningschema = new List<Rekening>();
                while (reader.Read())
                {
                    Rekeningschema.Add(new Rekening
                    {
                        Nummer = reader[0].ToString().Trim(),
                        Omschrijving = reader[1].ToString().Trim()
                    });
                }
                reader.Close();

                // Alle transacties opslaan 
                sql = string.Format("SELECT glaccountno, YEAR(postingdate), MONTH(postingdate), SUM(amount) FROM stage.glentry WHERE companyid = @companyid AND YEAR(postingdate) <= {0} GROUP BY glaccountno, YEAR(postingdate), MONTH(postingdate) ORDER BY glaccountno, YEAR(postingdate), MONTH(postingdate)", jaartm);
                cmd = new SqlCommand(sql, cn) { CommandTimeout = SQLTimeout };
                cmd.Parameters.AddWithValue("@companyid", companyid);
                reader = cmd.ExecuteReader();
                Saldi = new List<Saldo>();
                while (reader.Read())
                {
                    Saldi.Add(new Saldo
                    {
                        Rekeningnummer = reader[0].ToString().Trim(),
                        Jaar = int.Parse(reader[1].ToString().Trim()),
                        Maand = int.Parse(reader[2].ToString().Trim()),
                        Bedrag = decimal.Parse(reader[3].ToString().Trim())
                    });
                }
                reader.Close();
            }
        }

        public override DataTable Inlezen(int periode, int jaar)
        {
            var tabel = new DataTable();
            tabel.Columns.AddRange(new DataColumn[] { 
                new DataColumn("GrootboekNr", typeof(string)),
                new DataColumn("Omschrijving", typeof(string)),
                new DataColumn("Debet", typeof(string)),
                new DataColumn("Credit", typeof(string))
            });
            try
            {
                // Accounts starting with 0, 1, 2 or 3 are treated as balance-sheet accounts.
                var balans = "0,1,2,3";
                var saldos = from x in Saldi
                             where balans.Split(',').Any(y => x.Rekeningnummer.StartsWith(y)) && x.Jaar < jaar || x.Jaar == jaar && x.Maand <= periode
                             group x by x.Rekeningnummer into g
                             select new { Rekeningnummer = g.Key, Saldo = g.Sum(x => x.Bedrag) };
                foreach (var saldo in saldos)
                {
                    // An account missing from the chart still gets a row, with an empty
                    // description.
                    var rekening = Rekeningschema.FirstOrDefault(x => x.Nummer == saldo.Rekeningnummer);
                    // The sign decides the column: 150 gives debit "150" and credit "0", -80 gives
                    // debit "0" and credit "80", and zero gives "0" in both.
                    var debet = saldo.Saldo > 0 ? saldo.Saldo.ToString() : "0";
                    var credit = saldo.Saldo > 0 ? "0" : Math.Abs(saldo.Saldo).ToString();
                    tabel.Rows.Add(saldo.Rekeningnummer, rekening == null ? "" : rekening.Omschrijving, debet, credit);
                }
            }
            catch (Exception ex)
            {
                Logger.Write(ex);
                MessageBox.Show(ex.Message);
            }
            return tabel;
        }

        public override string Validate()
        {
            // Returns null when valid; otherwise a message key naming the missing server.
            string validationResult = null;
            if (string.IsNullOrEmpty(DBServer))
                validationResult = "GeenDatawarehouseServerOpgegeven";

            return validationResult;
        }
        #endregion

        #region "Private procedures"
        /// <summary>
        /// Benodigde data ophalen
        /// </summary>
        private void GetAdministraties()
        {
            // Cleared first, so a failed scan leaves an empty list rather than stale entries.
            administraties.Clear();
            try
            {
                if (!string.IsNullOrEmpty(DBServer))
                {
                    // Two builders share the same credentials: one for master, to list databases,
                    // and one whose catalog is switched per database.
                    var mastercb = new SqlConnectionStringBuilder();
                    var cb = new SqlConnectionStringBuilder();
                    mastercb.DataSource = DBServer;
                    mastercb.InitialCatalog = "master";
                    mastercb.PersistSecurityInfo = true;
                    cb.DataSource = DBServer;
                    cb.PersistSecurityInfo = true;
                    if (!string.IsNullOrEmpty(Username) && !string.IsNullOrEmpty(Password))
                    {
                        mastercb.UserID = Username;
                        mastercb.Password = Password;
                        cb.UserID = Username;
                        cb.Password = Password;
                    }
                    else
                    {
                        mastercb.IntegratedSecurity = true;
                        cb.IntegratedSecurity = true;
                    }
                    mastercb.ConnectTimeout = SQLTimeout;
                    cb.ConnectTimeout = SQLTimeout;

                    using (var cn = new SqlConnection(mastercb.ConnectionString))
                    {
                    cn.Open();
                    // sp_databases lists every database on the server; system databases are
                    // skipped below.
                    var cmd = new SqlCommand("sp_databases", cn) { CommandTimeout = SQLTimeout };
                    cmd.CommandType = CommandType.StoredProcedure;
                    var reader = cmd.ExecuteReader();
                    int aantal = 0;
                    string loglst = "gevonden databases: ";
                    while (reader.Read())
                    {
                        aantal++;
                        var database = reader[0].ToString();
                        loglst += database + ", ";
                        if (!database.Equals("master", StringComparison.InvariantCultureIgnoreCase) &&
                            !database.Equals("model", StringComparison.InvariantCultureIgnoreCase) &&
                            !database.Equals("msdb", StringComparison.InvariantCultureIgnoreCase) &&
                            !database.Equals("tempdb", StringComparison.InvariantCultureIgnoreCase))
                        {
                            // Each database is tried separately, so one without a readable
                            // setup.company table is only logged and the scan continues with the
                            // next.
                            try
                            {
                                //wijzig de administraties naar de aparte databases
                                string companyid = string.Empty;
                                string companyname = string.Empty;
                                cb.InitialCatalog = database;
                                using (var cn2 = new SqlConnection(cb.ConnectionString))
                                {
                                if (cn2.State == ConnectionState.Closed)
                                {
                                    cn2.Open();
                                }
                                var cmd2 = new SqlCommand("SELECT companyid, companyname FROM setup.company", cn2) { CommandTimeout = SQLTimeout };
                                var reader2 = cmd2.ExecuteReader();
                                while (reader2.Read())
                                {
                                    companyid = reader2[0].ToString().Trim();
                                    companyname = reader2[1].ToString().Trim();
                                    var administratieid = string.Format("{0}/{1}", database, companyid);
                                    // Add throws on a repeated key, which ends the reading of that
                                    // database's remaining companies through the inner catch.
                                    administraties.Add(administratieid, string.Format("{0} ({1})", companyname, administratieid));
                                }
                                }
                            }
                            catch (Exception ex)
                            {
                                Logger.Write(ex);
                            }
                        }
                    }
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors reaching master are shown as a warning over the settings form and logged.
                MessageBox.Show(Formulier, ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                Logger.Write(ex);
            }
            // When nothing was selected yet, the first display name found becomes the current
            // administration.
            if (administraties.Count > 0 && string.IsNullOrEmpty(Administratie))
            {
                Administratie = administraties.Values.First();
            }
        }
        #endregion
    }
}
