/*
 * Reads cost-centre trial balances from Minox databases on a SQL Server. Changing settings on the
 * login form copies its credentials into Username and Password and calls GetAdministraties. That
 * method scans the server's databases and fills a map from database name to a display name built
 * from the company name stored in each. Administraties exposes those display names, and
 * ConnectionString maps the selected one back to its database. Inlezen runs one aggregate query
 * over the booking table for the year up to the chosen period and formats each row through the
 * client's format settings.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using static ObriZa.SettingsDBKoppeling;
using ValbeVel;
using System.Data;
using ObriZa.Forms;

namespace ObriZa
{
    public class RADVenture_Minox_Kostenplaatsen : SQLServerPakketkoppelingKostenplaatsen
    {
		private FrmMinox_RADVenture formulier;
        /// <summary>
        /// Maps each database name to display text "company (database)"; it is filled only by
        /// GetAdministraties and searched by value in ConnectionString.
        /// </summary>
        private Dictionary<string, string> administraties = new Dictionary<string, string>();

        /// <summary>
        /// The form is created lazily and seeded with the stored credentials; its Disposed handler
        /// clears the field, so a later access builds a new one.
        /// </summary>
        public override Form Formulier
        {
            get
            {

                if (formulier == null)
                {
                    formulier = new FrmMinox_RADVenture();
                    formulier.Disposed += formulier_Disposed;
                    formulier.OnSettingsChanged += formulier_OnSettingsChanged;
                    formulier.Gebruikersnaam = Username;
                    formulier.Wachtwoord = Password;
                }

                return formulier;
            }
        }

        /// <summary>
        /// Order matters here. Credentials are copied back before GetAdministraties, so the
        /// database scan uses the values just entered. The list is rebuilt before listeners are
        /// told it changed.
        /// </summary>
        void formulier_OnSettingsChanged(object sender, EventArgs e)
        {
            Username = formulier.Gebruikersnaam;
            Password = formulier.Wachtwoord;
            GetAdministraties();
            AdministratiesChanged();
        }

        // Release object when form is disposed
        void formulier_Disposed(object sender, EventArgs e)
        {
            formulier = null;
        }

        /// <summary>
        /// Throws when no administration or server is set. The selected administration is a display
        /// name, so it is resolved back to its database by value; if it is not in the current map,
        /// First throws. Username and password are used only when both are filled; otherwise
        /// Windows integrated security applies.
        /// </summary>
        private string ConnectionString
        {
            get
            {
                if (String.IsNullOrEmpty(Administratie))
                    throw new Exception("Selecteer eerst een administratie");
                if (String.IsNullOrEmpty(DBServer))
                    throw new Exception("Er is geen Sql-server opgegeven");

                System.Data.SqlClient.SqlConnectionStringBuilder sqlBuilder = new System.Data.SqlClient.SqlConnectionStringBuilder();

                sqlBuilder.DataSource = DBServer;
                sqlBuilder.InitialCatalog = administraties.First(a => a.Value.Equals(Administratie)).Key;
                sqlBuilder.PersistSecurityInfo = true;

                if (!String.IsNullOrEmpty(Username) && !String.IsNullOrEmpty(Password))
                {
                    sqlBuilder.UserID = Username;
                    sqlBuilder.Password = Password;
                }
                else
                {
                    sqlBuilder.IntegratedSecurity = true;
                }

                sqlBuilder.ConnectTimeout = SQLTimeout;

                return sqlBuilder.ConnectionString;
            }
        }

        /// <summary>
        /// De aangegeven database server
        /// </summary>
        private string DBServer
        {
            get
            {
                return SettingsDBKoppeling.MinoxSQLServer;
            }
        }

        public override bool? RequieresLogin
        {
            get { return null; }
        }

        public override List<string> Administraties
        {
            // Sorted by display name, which begins with the company name.
            get { return administraties.Values.OrderBy(naam => naam).ToList(); }
        }

		public override string FinancieelPakket
		{
			get { return "Minox RADVenture"; }
        }

        public override string PakketID
        {
            get { return "RADVenture_Minox_sql"; }
        }

		public override bool Beschikbaar
		{ get { return Licentie.Any(t => t == LicentieType.RADVRMINOX); } }

        public override DataTable Inlezen(int periode, int jaar)
        {
            DataTable dt = new DataTable();
            dt.Columns.AddRange(new DataColumn[] { new DataColumn("GrootboekNr", typeof(String)),
                                    new DataColumn("Omschrijving", typeof(String)),
                                    new DataColumn("Kostenplaatscode", typeof(String)),
									new DataColumn("Kostenplaatsomschrijving", typeof(String)),
                                    new DataColumn("Debet", typeof(String)),
                                    new DataColumn("Credit", typeof(String))});
            var van = new DateTime(jaar, 1, 1);
            // The range runs from 1 January to the last day of the period's month, e.g. jaar 2024
            // and periode 2 give 2024-01-01 to 2024-02-29. A periode outside 1 to 12 makes the
            // DateTime constructor throw.
            var tot = new DateTime(jaar, periode, DateTime.DaysInMonth(jaar, periode));

            // Bookings with reknr 0 are attributed to their verzamelreknr and that account's
            // description. Rows whose chosen description is NULL, with no matching grootbk row,
            // are left out. Totals are grouped per account, cost centre and cost type, so one
            // account and cost centre can yield several rows.
            String sqlStr = string.Format(@"SELECT CASE WHEN t1.reknr = 0 THEN t1.verzamelreknr ELSE t1.reknr END,
CASE WHEN t1.reknr = 0 THEN t3.omschrijving ELSE t2.omschrijving END, t1.kostenplaatsnr, t4.omschrijving,
t1.kostensoortnr, t5.omschrijving, SUM (t1.debetbedrag - t1.creditbedrag)
FROM mutboek t1 LEFT JOIN grootbk t2 ON t2.grbreknr = t1.reknr LEFT JOIN grootbk t3 ON t3.GRBREKNR = t1.verzamelreknr LEFT JOIN kostplts t4 ON
t4.kostenplaatsnr = t1.kostenplaatsnr LEFT JOIN kostsrt t5 ON t5.kostensoortnr = t1.kostensoortnr
WHERE NOT (CASE WHEN t1.reknr = 0 THEN t3.omschrijving ELSE t2.omschrijving END IS NULL) AND t1.boekdatum >= '{0}' AND t1.boekdatum <= '{1}'
GROUP BY CASE WHEN t1.reknr = 0 THEN t1.verzamelreknr ELSE t1.reknr END, CASE WHEN t1.reknr = 0 THEN t3.omschrijving ELSE t2.omschrijving END,
t1.kostenplaatsnr, t4.omschrijving, t1.kostensoortnr, t5.omschrijving ORDER BY CASE WHEN t1.reknr = 0 THEN t1.verzamelreknr ELSE t1.reknr END,
t1.kostenplaatsnr, t1.kostensoortnr", van.ToString("yyyy-MM-dd"), tot.ToString("yyyy-MM-dd"));

            using (System.Data.SqlClient.SqlConnection sqlConnection = new System.Data.SqlClient.SqlConnection(ConnectionString))
            {
                sqlConnection.Open();
                var sqlCommand = new System.Data.SqlClient.SqlCommand(sqlStr, sqlConnection) { CommandTimeout = SQLTimeout };
                System.Data.SqlClient.SqlDataReader rdr = sqlCommand.ExecuteReader();

                while (rdr.Read())
                {
                    // Besides codes a to d for account and cost centre, codes e and f make the
                    // cost type number and description available to the format settings, though
                    // they get no column of their own.
                    List<Opmaakgegeven> lijstOpmaakgegevens = new List<Opmaakgegeven>();
                    lijstOpmaakgegevens.Add(new Opmaakgegeven { Code = "a", Waarde = rdr[0].ToString().Trim() });
                    lijstOpmaakgegevens.Add(new Opmaakgegeven { Code = "b", Waarde = rdr[1].ToString().Trim() });
                    lijstOpmaakgegevens.Add(new Opmaakgegeven { Code = "c", Waarde = rdr[2].ToString().Trim() });
					lijstOpmaakgegevens.Add(new Opmaakgegeven { Code = "d", Waarde = rdr[3].ToString().Trim() });
					lijstOpmaakgegevens.Add(new Opmaakgegeven { Code = "e", Waarde = rdr[4].ToString().Trim() });
					lijstOpmaakgegevens.Add(new Opmaakgegeven { Code = "f", Waarde = rdr[5].ToString().Trim() });

                    string grootboekOpmaak = DataUtilities.BepaalWaardeViaOpmaakExtra(KlantRelatie.OpmaakRekeningnummer, lijstOpmaakgegevens);
                    string omschrijvingOpmaak = DataUtilities.BepaalWaardeViaOpmaakExtra(KlantRelatie.OpmaakRekeningomschrijving, lijstOpmaakgegevens);
                    string kostenplaatsOpmaak = DataUtilities.BepaalWaardeViaOpmaakExtra(KlantRelatie.OpmaakKostenplaatscode, lijstOpmaakgegevens);
                    string kostenplaatsOmschrijvingOpmaak = DataUtilities.BepaalWaardeViaOpmaakExtra(KlantRelatie.OpmaakKostenplaatsomschrijving, lijstOpmaakgegevens);

                    // The sum is turned into text and parsed back with the current culture. An
                    // empty or unparseable value, as when the SUM is NULL, raises DBException with
                    // code Saldo_Error and stops the read.
                    string saldoStr = rdr[6].ToString();
                    decimal saldo = 0;
                    if (!decimal.TryParse(saldoStr, NumberStyles.Any, CultureInfo.CurrentCulture, out saldo))
                        throw new DBException(new Exception(string.Format("ongeldige conversie van bedrag: {0}", saldoStr)), "Saldo_Error");

                    // Positive balances go to Debet and negative ones to Credit as positive
                    // amounts, both rounded to cents, e.g. -12.345 gives Debet "0" and Credit
                    // "12.34".
                    dt.Rows.Add(new object[] { grootboekOpmaak, omschrijvingOpmaak, kostenplaatsOpmaak, kostenplaatsOmschrijvingOpmaak, saldo > 0 ? Math.Round(saldo, 2).ToString() : "0", saldo < 0 ? (Math.Round(saldo, 2) * -1).ToString() : "0" });
                }
            }
            return dt;
        }

        /// <summary>
        /// Returns null when a server is configured, and otherwise the error code
        /// GeenMinoxServerOpgegeven.
        /// </summary>
        public override string Validate()
        {
            string errorCode = null;

            if (string.IsNullOrEmpty(DBServer))
            {
                errorCode = "GeenMinoxServerOpgegeven";
            }

            return errorCode;
        }

        /// <summary>
        /// The map is cleared first, so any failure leaves it empty or partial rather than holding
        /// the previous contents. Two builders share server and credentials: one targets master for
        /// the database list, the other is repointed at each user database to read its company
        /// name.
        /// </summary>
        private void GetAdministraties()
        {
            administraties.Clear();

            try
            {
                if (!String.IsNullOrEmpty(DBServer))
                {
                    System.Data.SqlClient.SqlConnectionStringBuilder sqlBuilder = new System.Data.SqlClient.SqlConnectionStringBuilder();
                    System.Data.SqlClient.SqlConnectionStringBuilder metaBuilder = new System.Data.SqlClient.SqlConnectionStringBuilder();

                    sqlBuilder.DataSource = DBServer;
                    sqlBuilder.InitialCatalog = "master";
                    sqlBuilder.PersistSecurityInfo = true;

                    metaBuilder.DataSource = DBServer;
                    metaBuilder.PersistSecurityInfo = true;

                    if (!String.IsNullOrEmpty(Username) && !String.IsNullOrEmpty(Password))
                    {
                        sqlBuilder.UserID = Username;
                        sqlBuilder.Password = Password;
                        metaBuilder.UserID = Username;
                        metaBuilder.Password = Password;
                    }
                    else
                    {
                        sqlBuilder.IntegratedSecurity = true;
                        metaBuilder.IntegratedSecurity = true;
                    }

                    sqlBuilder.ConnectTimeout = SQLTimeout;
                    metaBuilder.ConnectTimeout = SQLTimeout;

                    using (System.Data.SqlClient.SqlConnection con = new System.Data.SqlClient.SqlConnection(sqlBuilder.ConnectionString))
                    {
                        con.Open();
                        var cmd = new System.Data.SqlClient.SqlCommand("sp_databases", con) { CommandTimeout = SQLTimeout };
                        cmd.CommandType = CommandType.StoredProcedure;
                        var reader = cmd.ExecuteReader();

                        int nrDatabases = 0;
                        string strLogging = "gevonden databases: ";

                        while (reader.Read())
                        {
                            nrDatabases++;
                            string databaseNaam = reader[0].ToString();
                            strLogging += databaseNaam + ", ";

                            // The four SQL Server system databases are skipped.
                            if (!databaseNaam.Equals("master", StringComparison.InvariantCultureIgnoreCase) &&
                                    !databaseNaam.Equals("model", StringComparison.InvariantCultureIgnoreCase) &&
                                        !databaseNaam.Equals("msdb", StringComparison.InvariantCultureIgnoreCase) &&
                                            !databaseNaam.Equals("tempdb", StringComparison.InvariantCultureIgnoreCase))
                            {
                                // Each database is probed separately and failures are only logged,
                                // so a database without a basgadm table or without access is left
                                // out without stopping the scan.
                                try
                                {
                                    var administratieNaam = string.Empty;

                                    metaBuilder.InitialCatalog = databaseNaam;
                                    using (var con2 = new System.Data.SqlClient.SqlConnection(metaBuilder.ConnectionString))
                                    {
                                        if (con2.State == ConnectionState.Closed)
                                            con2.Open();
                                        var cmd2 = new System.Data.SqlClient.SqlCommand("SELECT bedrijfsnaam FROM basgadm", con2) { CommandTimeout = SQLTimeout };
                                        using (var reader2 = cmd2.ExecuteReader())
                                        {
                                            // If basgadm has several rows, the last name read
                                            // wins; with none, the display text is a blank
                                            // followed by the database name in parentheses.
                                            while (reader2.Read())
                                            {
                                                administratieNaam = reader2[0].ToString().Trim();
                                            }
                                        }
                                    }

                                    administraties.Add(databaseNaam, string.Format("{0} ({1})", administratieNaam, databaseNaam));
                                }
                                catch (Exception exAdm)
                                {
                                    Logger.Write(exAdm);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any connection or listing error is shown with the form as owner, which creates
                // the form if it does not exist yet, and is then logged.
                MessageBox.Show(Formulier, ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                Logger.Write(ex);
            }

            // When nothing is selected yet, the first entry in dictionary enumeration order is
            // chosen, which need not be the first in the sorted Administraties list.
            if (administraties.Count > 0 && string.IsNullOrEmpty(Administratie))
            {
                Administratie = administraties.Values.First();
            }
        }
    }
}
