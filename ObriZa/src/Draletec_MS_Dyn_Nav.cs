/*
 * Reads a trial balance for one company out of a Microsoft Dynamics NAV SQL Server database for a
 * given period and year. Companies are read from the Company table into a dictionary, and the
 * selected display name in Administratie is matched back to its entry to get the prefix of the
 * per-company table names. Inlezen first walks the Accounting Period table to find the start of
 * the fiscal year and the end of the requested period. It then sums G/L entries per account and
 * splits each balance into debit or credit text. The settings form hands back credentials and
 * triggers a reload of the company list.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using ObriZa.Microsoft_Dynamics_Nav;

namespace ObriZa
{
    public class Draletec_MS_Dyn_Nav : SQLServerPakketkoppeling
    {
        /// <summary>
        /// Built lazily by Formulier and set back to null when the form is disposed.
        /// </summary>
        private Forms.FrmMS_Dyn_Nav_Draletec formulier;

        /// <summary>
        /// Key is the company record and value its display name. Entries carry their database, so
        /// readers filter on the current Database.
        /// </summary>
        private Dictionary<MS_Dyn_Nav_Administatie, string> administraties = new Dictionary<MS_Dyn_Nav_Administatie, string>();

        private MS_Dyn_Nav_Administatie AdministratieID
        {
            get
            {
                // The companies are matched on display name and the current database; null when no
                // match, and Inlezen then loads the list once more before it gives up.
                return administraties.Where(
                    admin => admin.Value.Equals(this.Administratie) &&
                        admin.Key.Database.Equals(this.Database))
                    .Select(admin => admin.Key).FirstOrDefault();
            }
        }

        public override Form Formulier
        {
            get
            {
                // The form is built once and reused until it is disposed.
                if (formulier == null)
                {
                    formulier = new Forms.FrmMS_Dyn_Nav_Draletec();
                    // Clearing the field on dispose makes the next access build a fresh form
                    // rather than return a disposed one.
                    formulier.Disposed += formulier_Disposed;
                    formulier.OnSettingsChanged += formulier_OnSettingsChanged;
                    // The form opens with the stored credentials so the user edits the current
                    // values.
                    formulier.Gebruikersnaam = base.Username;
                    formulier.Wachtwoord = base.Password;
                }
                return formulier;
            }
        }

        void formulier_OnDatabaseChanged(object sender, EventArgs e)
        {
            AdministratiesChanged();
        }

        void formulier_OnSettingsChanged(object sender, EventArgs e)
        {
            // Credentials are copied back before reloading, because GetAdministraties connects
            // with Username and Password.
            Username = formulier.Gebruikersnaam;
            Password = formulier.Wachtwoord;
            GetAdministraties();
            AdministratiesChanged();
        }

        void formulier_Disposed(object sender, EventArgs e)
        {
            formulier = null;
        }

        /// <summary>
        /// Needs a selected Administratie and a Server. Database is not checked here, and
        /// GetConnectionString returns null when it is empty.
        /// </summary>
        private string ConnectionString
        {
            get
            {
                if (string.IsNullOrEmpty(Administratie)) throw new Exception("Selecteer eerst een administratie");
                if (string.IsNullOrEmpty(Server)) throw new Exception("Er is geen Sql-server opgegeven");

                return GetConnectionString(Server, Database, Username, Password);
            }
        }

        private string Server
        {
            get
            {
                return SettingsDBKoppeling.MS_Dyn_Nav_Server;
            }
        }

        private string Database
        {
            get
            {
                return SettingsDBKoppeling.MS_Dyn_Nav_Database;
            }
        }

        public override bool Beschikbaar
        {
            get
            {
                // Only offered when the licence list contains SYRAVAN.
                return SettingsDBKoppeling.Licentie.Any(t => t == SettingsDBKoppeling.LicentieType.SYRAVAN);
            }
        }

        public override bool? RequieresLogin { get { return null; } }

        public override List<string> Administraties
        {
            get
            {
                // Only companies of the configured database are listed, sorted by display name.
                var administraties = from admin in this.administraties
                                     where admin.Key.Database.Equals(Database)
                                     select admin;

                return administraties.Select(naam => naam.Value)
                    .OrderBy(naam => naam).ToList();
            }
        }

        public override string FinancieelPakket
        {
            get
            {
                return "Microsoft Navision Draletec";
            }
        }

        public override string PakketID
        {
            get { return "Draletec_MS_Dyn_Nav"; }
        }

        /// <summary>
        /// Returns one row per G/L account with columns GrootboekNr, Omschrijving, Debet and
        /// Credit, all as strings. The first query fixes the date range and the second sums the
        /// entries within it. Both open their own connection through ConnectionString.
        /// </summary>
        public override DataTable Inlezen(int periode, int jaar)
        {
            DataTable dt = new DataTable();
            dt.Columns.AddRange(new DataColumn[] { 
				new DataColumn("GrootboekNr",typeof(string)),
				new DataColumn("Omschrijving",typeof(string)),
				new DataColumn("Debet",typeof(string)),
				new DataColumn("Credit",typeof(string)),
			});

            string sqlText;

            #region bepaal periode

            // A missing match triggers one reload of the company list before the method gives up.
            if (AdministratieID == null)
                GetAdministraties();
            if (AdministratieID == null)
                throw new Exception("Selecteer eerst een administratie");
            // Periods from the year before to the year after are read in date order. This lets the
            // loop see the earlier fiscal-year start and the start of the period that follows the
            // requested one.
            sqlText = string.Format("SELECT [Starting Date]"
                               + "        ,[New Fiscal Year] "
                       + "FROM   [{0}$Accounting Period] "
                            + "WHERE Year([Starting Date]) >= {1} AND Year([Starting Date]) <= {2} ORDER BY [Starting Date] ",
                            AdministratieID.BedrijfsnaamDB, (jaar - 1), (jaar + 1));
            // van becomes the start of the period after the requested one, and totMet the start of
            // the fiscal year.
            DateTime? van = null;
            DateTime? totMet = null;
            int curPeriode = 0;
            bool newYear = false;
            DateTime startingdate = DateTime.MinValue;
            try
            {
                using (var cn = new SqlConnection(this.ConnectionString))
                {
                    cn.Open();
                    var sql = new SqlCommand(sqlText, cn);
                    sql.CommandTimeout = SQLTimeout;
                    var dr = sql.ExecuteReader();
                    while (dr.Read())
                    {
                        startingdate = Convert.ToDateTime(dr[0]);
                        // newYear still holds the previous row's flag here. Counting therefore
                        // starts at the row after a New Fiscal Year row that falls in jaar.
                        // Example with monthly periods where Jan 2024 is flagged: Feb 2024 is
                        // counted as 1, so for periode 1 van is 1 Feb 2024.
                        if (curPeriode > 0 || (newYear && startingdate.Year == jaar))
                        {
                            curPeriode++;
                        }
                        if (curPeriode == periode)
                            van = startingdate;
                        // The flag is read only after the check above, so it applies to the next
                        // row.
                        newYear = Convert.ToBoolean(dr[1]);
                        // Each flagged row seen before counting starts overwrites totMet, so it
                        // ends on the last fiscal-year start before the counted periods.
                        if (newYear && curPeriode == 0)
                            totMet = startingdate;

                    }
                    cn.Close();
                }
                if (!van.HasValue)
                {
                    //niet: laatste periode => ok
                    if (curPeriode > 0 && curPeriode == (periode - 1))
                    {
                        switch (KlantRelatie.AantalPeriodes.Key)
                        {
                            case (int)PeriodeTypes.KWARTAAL:
                                van = startingdate.AddMonths(3);
                                break;
                            case (int)PeriodeTypes.MAND:
                                van = startingdate.AddMonths(1);
                                break;
                            case (int)PeriodeTypes.PER_4WEKEN:
                                van = startingdate.AddDays(28);
                                break;
                            default:
                                throw new DBException(new Exception(string.Format("Aantal periodes niet ondersteund voor berekening. Aantal: {0} Periode: {1} Jaar: {2}", KlantRelatie.AantalPeriodes.Key, periode, jaar)), "Bepalen_Periode");
                        }
                    }
                    else
                        throw new DBException(new Exception(string.Format("Periode niet gevonden in periodetabel. Periode: {0} Jaar: {1}", periode, jaar)), "Bepalen_Periode");
                    if (!totMet.HasValue)
                    {
                        throw new DBException(new Exception(string.Format("Kan begin van het boekjaar niet bepalen. Jaar: {0}", jaar)), "Bepalen_Start_Boekjaar");
                    }
                }
            }
            catch (Exception ex)
            {
                // Every failure in this region, including the DBExceptions thrown above, is
                // wrapped once more under Bepalen_Periode.
                throw new DBException(ex, "Bepalen_Periode");
            }
            #endregion

            // The upper bound is the end of the day before van, which is the last day of the
            // requested period. Accounts with Income_Balance 1 have no lower bound because the
            // CASE compares the posting date with itself. All other accounts start at totMet.
            // Style 121 in CONVERT reads the yyyy-MM-dd text.
            sqlText = string.Format("SELECT [{0}$G_L Account].[No_] AS [GrootboekNr]"
                               + "        ,[{0}$G_L Account].[Name] AS [Omschrijving]"
                               + "        ,SUM([{0}$G_L Entry].[Amount]) AS [Saldo] "
                       + "FROM   [{0}$G_L Entry] "
                    + "JOIN   [{0}$G_L Account] ON [{0}$G_L Entry].[G_L Account No_] = [{0}$G_L Account].[No_] "
                        + "WHERE  [{0}$G_L Entry].[Posting Date] >= CASE [{0}$G_L Account].[Income_Balance] WHEN 1 THEN [{0}$G_L Entry].[Posting Date] ELSE\tCONVERT(Datetime, '{2:yyyy-MM-dd}', 121) END"
                        + "        AND [{0}$G_L Entry].[Posting Date] < CONVERT(Datetime, '{1:yyyy-MM-dd} 23:59:59', 121) GROUP BY [{0}$G_L Account].[No_], "
                        + "[{0}$G_L Account].[Name] ORDER BY [{0}$G_L Account].[No_]",
                        AdministratieID.BedrijfsnaamDB, van.Value.AddDays(-1), totMet.Value);


            using (SqlConnection cn = new SqlConnection(this.ConnectionString))
            {
                cn.Open();
                SqlCommand sql = new SqlCommand(sqlText, cn);
                sql.CommandTimeout = SQLTimeout;
                SqlDataReader dr = sql.ExecuteReader();
                while (dr.Read())
                {
                    var saldoStr = dr[2].ToString();
                    var saldo = 0M;
                    // The amount is parsed with the current culture. A value that does not parse
                    // stops the whole read with Saldo_Error.
                    if (!decimal.TryParse(saldoStr, NumberStyles.Any, CultureInfo.CurrentCulture, out saldo))
                    {
                        throw new DBException(new Exception(string.Format("ongeldige conversie van bedrag: {0}", saldoStr)), "Saldo_Error");
                    }

                    // A positive balance goes to Debet and a negative one to Credit as an absolute
                    // value, both rounded to 2 decimals. A zero balance still adds a row with "0"
                    // in both.
                    dt.Rows.Add(dr[0].ToString().Trim(), dr[1].ToString().Trim(), (saldo > 0 ? System.Math.Round(saldo, 2).ToString() : "0"), (saldo < 0 ? (System.Math.Round(saldo, 2) * -1).ToString() : "0"));
                }
            }

            return dt;
        }

        public override string Validate()
        {
            // A null result means valid. Otherwise the result is a message key.
            string returnValue = null;
            if (string.IsNullOrEmpty(Server))
            {
                returnValue = "GeenMSDynamicsNavServer";
            }
            return returnValue;
        }

        private void GetAdministraties()
        {
            administraties.Clear();

            try
            {
                // This return leaves the method before a default company is picked.
                if (string.IsNullOrEmpty(Server) || string.IsNullOrEmpty(Database))
                    return;

                string admId = string.Empty, bedrijfsnaam = string.Empty;
                try
                {
                    using (SqlConnection cn = new SqlConnection(GetConnectionString(Server, Database, Username, Password)))
                    {
                        if (cn.State == ConnectionState.Closed)
                        {
                            cn.Open();
                        }

                        SqlCommand sql = new SqlCommand("SELECT * FROM Company", cn);
                        sql.CommandTimeout = SQLTimeout;
                        SqlDataReader dr = sql.ExecuteReader();
                        while(dr.Read())
                        {
                            bedrijfsnaam = dr["Name"].ToString().Trim();
                            // Relatienr_ is optional, and a failed read is ignored, so admId keeps
                            // its earlier value, empty for the first row.
                            try { admId = dr["Relatienr_"].ToString().Trim(); }catch {}

                            var key = new MS_Dyn_Nav_Administatie()
                            {
                                AdministratieNummer = admId,
                                Bedrijfsnaam = bedrijfsnaam,
                                Database = Database
                            };

                            // The display name is whatever the record's ToString gives, and
                            // Administratie is matched against it later.
                            administraties.Add(key, key.ToString());
                        }
                    }

                }
                catch (Exception ex)
                {
                    Microsoft.Practices.EnterpriseLibrary.Logging.Logger.Write(ex);
                }

            }
            catch (Exception ex)
            {
                // Formulier builds the form if none exists, so the warning always has an owner
                // window.
                MessageBox.Show(Formulier, ex.Message, string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                Microsoft.Practices.EnterpriseLibrary.Logging.Logger.Write(ex);
            }

            // Only picks a default when none is chosen yet: the first listed company.
            if (Administraties.Count > 0 && string.IsNullOrEmpty(Administratie)) Administratie = Administraties.First();
        }

        /// <summary>
        /// Returns null when server or database is empty. The credentials come from the Username
        /// and Password properties.
        /// </summary>
        private string GetConnectionString(string server, string database, string username = null, string password = null)
        {
            if (string.IsNullOrEmpty(server) || string.IsNullOrEmpty(database))
                return null;
            var connectionStringBuilder = new SqlConnectionStringBuilder();

            connectionStringBuilder.DataSource = server;
            connectionStringBuilder.InitialCatalog = database;
            connectionStringBuilder.PersistSecurityInfo = true;

            // A SQL login is used only when both values are set. Otherwise Windows integrated
            // security is used.
            if (!string.IsNullOrEmpty(Username) && !string.IsNullOrEmpty(Password))
            {
                connectionStringBuilder.UserID = Username;
                connectionStringBuilder.Password = Password;
            }
            else
            {
                connectionStringBuilder.IntegratedSecurity = true;
            }
            // The connect timeout uses the same SQLTimeout value as the commands.
            connectionStringBuilder.ConnectTimeout = SQLTimeout;

            return connectionStringBuilder.ConnectionString;
        }
    }
}
