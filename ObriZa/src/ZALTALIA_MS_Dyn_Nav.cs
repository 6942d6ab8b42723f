/*
 * Reads general-ledger balances for a year up to the end of a given month from SQL Server staging
 * tables and returns them as debit and credit rows. Administrations are found by scanning each
 * non-system database on the configured server for a dimBedrijf table; each company row becomes a
 * key "database/companyId" mapped to a display name. The settings form's change event copies the
 * credentials, rebuilds that list and notifies the base class. The selected display name is later
 * mapped back to its key, which supplies both the database for the connection and the company
 * filter for the query.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using MelveVik;
using BelvaRix;

namespace ObriZa
{
    public class ZALTALIA_MS_Dyn_Nav
        : SQLServerPakketkoppeling
    {
        private Forms.FrmMS_Dyn_Nav_ZALTALIA formulier;
        private Dictionary<string, string> administraties = new Dictionary<string, string>();


        public override Form Formulier
        {
            get
            {
                if (formulier == null)
                {
                    formulier = new Forms.FrmMS_Dyn_Nav_ZALTALIA();
                    formulier.Disposed += formulier_Disposed;
                    formulier.OnSettingsChanged += formulier_OnSettingsChanged;
                }

                return formulier;
            }
        }
        /// <summary>
        /// Only tells the base class the list changed, without reading it again.
        /// </summary>
        private void formulier_OnDatabaseChanged(object sender, EventArgs e)
        {
            AdministratiesChanged();
        }


        private void formulier_OnSettingsChanged(object sender, EventArgs e)
        {
            // Credentials are copied first because GetConnectionString reads the Username and
            // Password properties while GetAdministraties runs.
            Username = formulier.Gebruikersnaam;
            Password = formulier.Wachtwoord;

            GetAdministraties();
            AdministratiesChanged();
        }


        private void formulier_Disposed(object sender, EventArgs e)
        {
            formulier = null;
        }



        /// <summary>
        /// Throws when no administration is selected or no server is set; First also throws when
        /// the selected name has no key. The part before the first '/' is the database, e.g. key
        /// "Fin/03" gives catalog "Fin".
        /// </summary>
        private string ConnectionString
        {
            get
            {
                if (String.IsNullOrEmpty(Administratie))
                    throw new Exception("Selecteer eerst een administratie");

                if (String.IsNullOrEmpty(Server))
                    throw new Exception("Er is geen Sql-server opgegeven");

                string database = administraties
                                    .First(a => a.Value.Equals(Administratie))
                                    .Key;
                string initialCatalog = database
                                    .Split('/')
                                    .First();

                return GetConnectionString(Server, initialCatalog, Username, Password);
            }
        }


        private string Server
        {
            get { return SettingsDBKoppeling.MS_Dyn_Nav_Server; }
        }

        private string Database
        {
            get { return SettingsDBKoppeling.MS_Dyn_Nav_Database; }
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
            get
            {
                // Display names are returned sorted, independent of the dictionary's order.
                return administraties
                            .Values
                            .OrderBy(naam => naam)
                            .ToList();
            }
        }

        public override string FinancieelPakket
        {
            get { return "Microsoft Navision ZALTALIA"; }
        }

        public override string PakketID
        {
            get { return "ZALTALIA_MS_Dyn_Nav"; }
        }


        public override DataTable Inlezen(int periode, int jaar)
        {
            DataTable tabInlezen = new DataTable();
            tabInlezen.Columns.AddRange(
                            new DataColumn[]
                                {
                                    new DataColumn("GrootboekNr", typeof(string)),
                                    new DataColumn("Omschrijving", typeof(string)),
                                    new DataColumn("Debet", typeof(string)),
                                    new DataColumn("Credit", typeof(string))
                                });
                
            string database = administraties
                                    .First(a => a.Value.Equals(Administratie))
                                    .Key;
            // The part after the last '/' is the company id used as @bedrijfsId, e.g. "Fin/03"
            // gives "03".
            string initialCatalog = database
                                .Split('/')
                                .Last();

            // The range runs from 1 January to the last day of month periode, so periode must be 1
            // to 12 or the DateTime constructor throws; periode 2 in a non-leap year ends on the
            // 28th.
            DateTime startDate = new DateTime(jaar, 1, 1);
            DateTime endDate = new DateTime(jaar, periode, DateTime.DaysInMonth(jaar, periode));

            // For accounts with Income_Balance 1 the lower bound compares the posting date with
            // itself, so all entries up to the end date count; other accounts count only from the
            // start of the year. Dates are embedded as yyyy-MM-dd text and read with style 121.
            string sql = String.Format(
@"SELECT 
    [stagingG_L Account].[No_] AS [GrootboekNr]
    ,[stagingG_L Account].[Name] AS [Omschrijving]
    ,SUM([stagingG_L Entry].[Amount]) AS [Saldo]
FROM [stagingG_L Entry]
JOIN [stagingG_L Account] ON [stagingG_L Entry].[bedrijfsId] = [stagingG_L Account].[bedrijfsId]
        AND [stagingG_L Entry].[G_L Account No_] = [stagingG_L Account].[No_]
WHERE [stagingG_L Entry].[bedrijfsId] = @bedrijfsId
    AND [stagingG_L Entry].[Posting Date] >= CASE [stagingG_L Account].[Income_Balance]
                                                WHEN 1 THEN [stagingG_L Entry].[Posting Date]
                                                ELSE CONVERT(Datetime, '{0:yyyy-MM-dd}', 121) END
    AND [stagingG_L Entry].[Posting Date] < CONVERT(Datetime, '{1:yyyy-MM-dd} 23:59:59', 121)
GROUP BY [stagingG_L Account].[No_]
        ,[stagingG_L Account].[Name]
ORDER BY [stagingG_L Account].[No_]",
                                            startDate,
                                            endDate);

            using (SqlConnection con = new SqlConnection(ConnectionString))
            {
                con.Open();

                SqlCommand cmd = new SqlCommand(sql, con)
                    {
                        CommandTimeout = SQLTimeout
                    };
                // The company id goes in as a parameter, while the dates are formatted into the
                // SQL text.
                cmd.Parameters.AddWithValue("@bedrijfsId", initialCatalog);
                SqlDataReader reader = cmd.ExecuteReader();
                while (reader.Read())
                {
                    // The summed amount is read as text and parsed with the current culture; any
                    // value that fails to parse aborts the whole read with a DBException keyed
                    // "Saldo_Error".
                    string value = reader[2].ToString();
                    decimal dValue = new decimal(0);
                    if (!decimal.TryParse(
                                    value,
                                    NumberStyles.Any,
                                    CultureInfo.CurrentCulture,
                                    out dValue)
                        )
                        throw new DBException(new Exception(String.Format("ongeldige conversie van bedrag: {0}", value)), "Saldo_Error");

                    // Positive balances go to Debet, negative ones go to Credit as positive
                    // amounts, and a zero balance gives "0" in both; e.g. -150.456 gives Debet "0"
                    // and Credit "150.46".
                    tabInlezen.Rows.Add(reader[0].ToString().Trim(),
                                        reader[1].ToString().Trim(),
                                        (dValue > 0 ? Math.Round(dValue, 2).ToString() : "0"),
                                        (dValue < 0 ? (Math.Round(dValue, 2) * -1).ToString() : "0"));
                }
            }

            return tabInlezen;
        }


        public override string Validate()
        {
            string retValue = null;
            if (String.IsNullOrEmpty(Server))
                retValue = "GeenMSDynamicsNavServer";

            return retValue;
        }

        private void GetAdministraties()
        {
            // The list is cleared before the scan, so a failed or empty scan leaves no
            // administrations.
            administraties.Clear();
            try
            {
                if (!String.IsNullOrEmpty(Server))
                {
                    // Database names come from sp_databases run against master with the current
                    // credentials.
                    using (SqlConnection conn = new SqlConnection(GetConnectionString(Server, "master", Username, Password)))
                    {
                        conn.Open();
                        SqlCommand sqlCmd = new SqlCommand("sp_databases", conn)
                            {
                                CommandTimeout = SQLTimeout
                            };
                        sqlCmd.CommandType = CommandType.StoredProcedure;
                        SqlDataReader reader = sqlCmd.ExecuteReader();
                        while (reader.Read())
                        {
                            string database = reader[0].ToString();
                            // System databases are skipped; every other database is probed for
                            // company rows.
                            if (!database.Equals("master", StringComparison.InvariantCultureIgnoreCase)
                                && !database.Equals("model", StringComparison.InvariantCultureIgnoreCase)
                                && !database.Equals("msdb", StringComparison.InvariantCultureIgnoreCase)
                                && !database.Equals("tempdb", StringComparison.InvariantCultureIgnoreCase))
                            {
                                // A database that cannot be opened or queried is logged and
                                // skipped, and the scan goes on with the next one; a duplicate key
                                // also lands here and ends that database's rows.
                                try
                                {
                                    using (SqlConnection sub = new SqlConnection(GetConnectionString(Server, database, Username, Password)))
                                    {
                                        if (sub.State == ConnectionState.Closed)
                                        {
                                            sub.Open();
                                        }
                                        SqlCommand sqlSub = new SqlCommand("SELECT bedrijfsId, bedrijfsNaam, bedrijfsNaamImport FROM dimBedrijf", sub)
                                            {
                                                CommandTimeout = SQLTimeout
                                            };
                                        SqlDataReader subReader = sqlSub.ExecuteReader();
                                        while (subReader.Read())
                                        {
                                            // E.g. database "Fin", company id "03", name "Shop"
                                            // give key "Fin/03" and value "Shop (Fin/03)".
                                            string key = String.Format("{0}/{1}", database, subReader[0].ToString().Trim());
                                            string value = String.Format("{0} ({1})", subReader[1].ToString().Trim(), key);

                                            administraties.Add(key, value);
                                        }
                                    };
                                }
                                catch (System.Exception ex)
                                {
                                    Logger.Write(ex);
                                }
                            }
                        }
                    };
                }
            }
            catch (Exception ex)
            {
                // Failures outside the per-database block are shown in a warning box over the
                // settings form and logged.
                MessageBox.Show(Formulier, ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                Logger.Write(ex);
            }
            
            // When nothing is selected yet, the first value in dictionary order is chosen, not the
            // first in the sorted list.
            if (administraties.Count > 0 && String.IsNullOrEmpty(Administratie))
                Administratie = administraties.Values.First();            
        }


        /// <summary>
        /// Returns null when server or database is empty. SQL login is used only when both the
        /// Username and Password properties are set; otherwise integrated security is used.
        /// SQLTimeout serves as the connect timeout.
        /// </summary>
        private string GetConnectionString(string server, string database, string username = null, string password = null)
        {
            if (String.IsNullOrEmpty(server) || String.IsNullOrEmpty(database))
                return null;

            SqlConnectionStringBuilder builder = new SqlConnectionStringBuilder();
            builder.DataSource = server;
            builder.InitialCatalog = database;
            builder.PersistSecurityInfo = true;
            if (!String.IsNullOrEmpty(Username) && !String.IsNullOrEmpty(Password))
            {
                builder.UserID = Username;
                builder.Password = Password;
            }
            else
                builder.IntegratedSecurity = true;
            builder.ConnectTimeout = SQLTimeout;

            return builder.ConnectionString;
        }

    }
}
