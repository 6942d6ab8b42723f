/*
 * Reads general ledger balances for one company from SQL Server staging tables and returns them as
 * rows with the balance split into Debet or Credit. When the settings form reports a change,
 * credentials are copied from it and GetAdministraties scans every non-system database on the
 * server for a dimBedrijf table, filling the administraties map. The selected Administratie holds
 * a display name from that map; ConnectionString and Inlezen look its key back up, so a name from
 * the current map must be selected before reading. Inlezen fills a SQL template with dates and a
 * table suffix, runs it and converts each summed amount.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using System.Data;
using System.Data.SqlClient;
using ObriZa.Forms;

namespace ObriZa
{
    public class ZALTALIA_MS_Dyn_365_bc : SQLServerPakketkoppeling
    {
        /// <summary>
        /// Key is "databaseName/bedrijfsId", value is "bedrijfsNaam (databaseName/bedrijfsId)".
        /// Because the value embeds the key, two keys never share a display name, which the reverse
        /// lookups by value depend on.
        /// </summary>
        Dictionary<string, string> administraties = new Dictionary<string, string>();

        #region Properties

        private FrmMS_Dyn_365_bc_ZALTALIA formulier;
        /// <summary>
        /// Creates the form on first access and hooks its events; the Disposed handler clears the
        /// field so the next access builds a new form.
        /// </summary>
        public override Form Formulier
        {
            get
            {
                if (formulier == null)
                {
                    formulier = new FrmMS_Dyn_365_bc_ZALTALIA();
                    formulier.Disposed += new EventHandler(formulier_Disposed);
                    formulier.OnSettingsChanged += new EventHandler(formulier_OnSettingsChanged);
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
            // Credentials must be copied before GetAdministraties runs, because it connects using
            // Username and Password.
            Username = formulier.Gebruikersnaam;
            Password = formulier.Wachtwoord;
            GetAdministraties();
            AdministratiesChanged();
        }
        void formulier_Disposed(object sender, EventArgs e)
        {
            formulier = null;
        }

        private string ConnectionString
        {
            get
            {
                // Controleer of de gebruiker successol heeft ingelogt, een administratie heeft geselecteerd
                if (String.IsNullOrEmpty(Administratie))
                {
                    throw new Exception("Selecteer eerst een administratie");
                }

                // Controleer of de connectiegegevens correct zijn
                if (String.IsNullOrEmpty(Server))
                {
                    throw new Exception("Er is geen Sql-server opgegeven");
                }

                // First throws InvalidOperationException when the selected name is not in the map,
                // for example before any scan has filled it.
                string database = administraties.First(a => a.Value.Equals(Administratie)).Key;
                // For the key "Fin/3" this takes "Fin", the database name, which becomes the
                // initial catalog.
                string bedrijfsId = database.Split('/').First();
                return GetConnectionString(Server, bedrijfsId, Username, Password);
            }
        }

        private string Server
        {
            get { return SettingsDBKoppeling.MS_Dyn_365_bc_Server; }
        }

        private string Database
        {
            get { return SettingsDBKoppeling.MS_Dyn_365_bc_Database; }
        }

        public override bool Beschikbaar
        {
            get
            {
                return SettingsDBKoppeling.Licentie.Any(t => t == SettingsDBKoppeling.LicentieType.MSQNAV);
            }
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
            get { return "Microsoft Dynamics 365 bc ZALTALIA"; }
        }

        public override string PakketID
        {
            get { return "ZALTALIA_MS_Dyn_365_bc"; }
        }
        #endregion

        public override DataTable Inlezen(int periode, int jaar)
        {
            DataTable tempTable = new DataTable();
            tempTable.Columns.AddRange(new DataColumn[] {
                new DataColumn("GrootboekNr", typeof(string)),
                new DataColumn("Omschrijving", typeof(string)),
                new DataColumn("Debet", typeof(string)),
                new DataColumn("Credit", typeof(string))});

            string database = administraties.First(a => a.Value.Equals(Administratie)).Key;
            // For the key "Fin/3" this takes "3", the company id used as the @bedrijfsId filter
            // rather than as a database.
            string bedrijfsId = database.Split('/').Last();

            DateTime FromDate = new DateTime(jaar, 1, 1);
            // ToDate is the last day of month periode, so periode 2 in a leap year gives day 29; a
            // periode outside 1 to 12 makes the DateTime constructor throw
            // ArgumentOutOfRangeException.
            DateTime ToDate = new DateTime(jaar, periode, DateTime.DaysInMonth(jaar, periode));

            // For accounts whose Income_Balance is 1 the CASE compares Posting Date with itself,
            // so they have no lower bound and sum every entry up to ToDate; all other accounts
            // only sum entries from January 1 of jaar. The upper bound includes ToDate up to
            // 23:59:59.
            string SQL = @"SELECT 
		                        [stagingG_L Account{3}].[No_] AS [GrootboekNr]
		                        ,[stagingG_L Account{3}].[Name] AS [Omschrijving]
		                        ,SUM([stagingG_L Entry].[Amount]) AS [Saldo] 
                        FROM [stagingG_L Entry]
                        JOIN [stagingG_L Account{3}] ON [stagingG_L Entry].[bedrijfsId] = [stagingG_L Account{3}].[bedrijfsId] AND [stagingG_L Entry].[G_L Account No_] = [stagingG_L Account{3}].[No_]
                        WHERE [stagingG_L Entry].[bedrijfsId] = @bedrijfsId
                            AND [stagingG_L Entry].[Posting Date] >= CASE [stagingG_L Account{3}].[Income_Balance] 
                                WHEN 1 THEN [stagingG_L Entry].[Posting Date] 
			                    ELSE	CONVERT(Datetime, '{1:yyyy-MM-dd}', 121)
			                    END
                            AND [stagingG_L Entry].[Posting Date] < CONVERT(Datetime, '{2:yyyy-MM-dd} 23:59:59', 121)
                        GROUP BY [stagingG_L Account{3}].[No_], [stagingG_L Account{3}].[Name]
                        ORDER BY [stagingG_L Account{3}].[No_]";

            // Placeholders 1 and 2 are written as yyyy-MM-dd into the SQL text, and placeholder 3
            // is a fixed suffix appended to the account table name; only the company id travels as
            // a parameter.
            string temp = string.Format(SQL, bedrijfsId, FromDate, ToDate, "$d809cdc6-44fd-485c-b9ed-2841276bbf32");

            using (SqlConnection conn = new SqlConnection(ConnectionString))
            {
                conn.Open();
                SqlCommand cmd = new SqlCommand(temp, conn) { CommandTimeout = SQLTimeout };
                cmd.Parameters.AddWithValue("@bedrijfsId", bedrijfsId);

                var reader = cmd.ExecuteReader();

                while (reader.Read())
                {

                    // Column 2 is Saldo. ToString on a decimal uses the current culture, so
                    // parsing back with the same culture keeps the decimal separator consistent.
                    string SaldoString = reader[2].ToString();
                    decimal SaldoVal = 0;

                    // Example: a Saldo of -1234.567 gives Debet "0" and Credit "1234.57"; a zero
                    // Saldo gives "0" in both. Math.Round rounds midpoints to even by default, so
                    // 2.345 becomes 2.34.
                    if (!Decimal.TryParse(SaldoString, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.CurrentCulture, out SaldoVal))
                    {
                        throw new DBException(new Exception(String.Format("ongeldige conversie van bedrag: {0}", SaldoString)), "Saldo_Error");
                    }

                    // Lijn Toevoegen
                    tempTable.Rows.Add(
                        reader[0].ToString().Trim(),
                        reader[1].ToString().Trim(),
                        SaldoVal > 0 ? Math.Round(SaldoVal, 2).ToString() : "0",
                        SaldoVal < 0 ? (Math.Round(SaldoVal, 2) * -1).ToString() : "0");
                }
            }
            return tempTable;
        }


        /// <summary>
        /// Returns null when the settings are usable, otherwise a message key.
        /// </summary>
        public override string Validate()
        {
            string bericht = null;

            if (String.IsNullOrEmpty(Server))
            {
                bericht = "GeenMSDynamicsNavServer";
            }

            return bericht;
        }

        private void GetAdministraties()
        {
            // Clearing first means a failed scan leaves an empty list instead of stale entries.
            administraties.Clear();

            try
            {
                if (!String.IsNullOrEmpty(Server))
                {
                    using (SqlConnection conn = new SqlConnection(GetConnectionString(Server, "master", Username, Password)))
                    {
                        conn.Open();
                        // sp_databases returns one row per database, with its name in column 0.
                        SqlCommand cmd = new SqlCommand("sp_databases", conn) { CommandTimeout = SQLTimeout };
                        cmd.CommandType = CommandType.StoredProcedure;
                        var dr = cmd.ExecuteReader();
                        while (dr.Read())
                        {
                            String databaseNaam = dr[0].ToString();

                            // System databases are skipped because they hold no dimBedrijf table.
                            if (!databaseNaam.Equals("master", StringComparison.InvariantCultureIgnoreCase) &&
                                !databaseNaam.Equals("model", StringComparison.InvariantCultureIgnoreCase) &&
                                !databaseNaam.Equals("msdb", StringComparison.InvariantCultureIgnoreCase) &&
                                !databaseNaam.Equals("tempdb", StringComparison.InvariantCultureIgnoreCase))
                            {
                                // Each database is tried on its own; one without dimBedrijf or
                                // refusing the login is only logged and the scan moves on.
                                try
                                {
                                    using (SqlConnection conn2 = new SqlConnection(GetConnectionString(Server, databaseNaam, Username, Password)))
                                    {
                                        if (conn2.State == ConnectionState.Closed)
                                        {
                                            conn2.Open();
                                        }
                                        var cmd2 = new SqlCommand("SELECT bedrijfsId, bedrijfsNaam, bedrijfsNaamImport FROM dimBedrijf", conn2) { CommandTimeout = SQLTimeout };
                                        var dr2 = cmd2.ExecuteReader();

                                        while (dr2.Read())
                                        {
                                            string database = String.Format("{0}/{1}", databaseNaam, dr2[0].ToString().Trim());
                                            string naam = String.Format("{0} ({1})", dr2[1].ToString().Trim(), database);
                                            // Add throws on a repeated bedrijfsId within one
                                            // database; the inner catch then logs it and drops the
                                            // rest of that database, keeping rows already added.
                                            administraties.Add(database, naam);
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
                // Only a failure to reach master or list databases reaches this catch and is shown
                // to the user.
                MessageBox.Show(Formulier, ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                Logger.Write(ex);
            }

            // A name is picked automatically only when none is selected; an existing selection is
            // kept even if it is no longer in the map.
            if (administraties.Count > 0 && String.IsNullOrEmpty(Administratie))
            {
                Administratie = administraties.Values.First();
            }
        }
        private string GetConnectionString(string server, string database, string username = null, string password = null)
        {
            // Returns null when server or database is empty, leaving the caller to fail on an
            // unusable connection string.
            if (String.IsNullOrEmpty(server) || String.IsNullOrEmpty(database))
            {
                return null;
            }
            
            SqlConnectionStringBuilder scb = new SqlConnectionStringBuilder();
            scb.DataSource = server;
            scb.InitialCatalog = database;
            scb.PersistSecurityInfo = true;

            // SQL Server authentication is used only when both Username and Password are set;
            // otherwise the connection falls back to Windows integrated security.
            if (!String.IsNullOrEmpty(Username) && !String.IsNullOrEmpty(Password))
            {
                scb.UserID = Username;
                scb.Password = Password;
            }
            else
            {
                scb.IntegratedSecurity = true;

            }

            // The connect timeout reuses the same SQLTimeout value as the command timeouts.
            scb.ConnectTimeout = SQLTimeout;

            return scb.ConnectionString;
        }
    }
}
