/*
 * Reads ledger amounts and volumes per cost centre from a SQL Server database and returns them in
 * a six-column debit/credit table. The server comes from SettingsDBKoppeling.LodderSQLServer, and
 * the credentials come from the settings form. When the form raises OnSettingsChanged, the handler
 * copies the credentials, GetAdministraties rebuilds the database list via sp_databases, and
 * listeners are notified. ConnectionString turns the chosen label back into a database name. It
 * uses SQL authentication when both user name and password are set, and Windows authentication
 * otherwise. Inlezen writes an amount row and, for a non-zero volume, an extra row under a
 * prefixed account number.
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
    public class Lodder_Kostenplaatsen : SQLServerPakketkoppelingKostenplaatsen
    {
        /// <summary>
        /// Created lazily by Formulier and set to null when the form is disposed, so the next read
        /// builds a new one.
        /// </summary>
        private FrmLodder formulier;

        public override Form Formulier
        {
            get
            {
                if (formulier == null)
                {
                    formulier = new FrmLodder();
                    formulier.Disposed += new EventHandler(formulier_Disposed);
                    formulier.OnSettingsChanged += new EventHandler(formulier_OnSettingsChanged);
                    // A new form is filled with the stored credentials. The settings handler
                    // copies them back when the user changes them.
                    formulier.Gebruikersnaam = Username;
                    formulier.Wachtwoord = Password;
                }

                return formulier;
            }
        }

        private void formulier_OnSettingsChanged(object sender, EventArgs e)
        {
            // Copied before GetAdministraties runs, because its connection strings read Username
            // and Password.
            this.Username = formulier.Gebruikersnaam;
            this.Password = formulier.Wachtwoord;

            this.GetAdministraties();
            this.AdministratiesChanged();
        }

        private void formulier_Disposed(object sender, EventArgs e)
        {
            formulier = null;
        }

        /// <summary>
        /// Throws when no administratie is chosen or no server is configured. Like the Cash&amp;Pay
        /// version, it maps the chosen label back to its database key with First, which throws if
        /// the label is missing.
        /// </summary>
        private string ConnectionString
        {
            get
            {
                if (string.IsNullOrEmpty(this.Administratie))
                {
                    throw new Exception("Selecteer eerst een administratie");
                }

                if (string.IsNullOrEmpty(this.DBServer))
                {
                    throw new Exception("Er is geen Sql-server opgegeven");
                }

                SqlConnectionStringBuilder builder = new SqlConnectionStringBuilder();
                builder.DataSource = this.DBServer;
                builder.InitialCatalog = administraties.First(a => a.Value.Equals(this.Administratie)).Key;
                // Keeps the password readable in the connection's ConnectionString after the
                // connection is opened.
                builder.PersistSecurityInfo = true;

                // SQL authentication applies only when both values are non-empty. If either is
                // missing, integrated security is used and the other value is ignored.
                if (!string.IsNullOrEmpty(Username) && !string.IsNullOrEmpty(Password))
                {
                    builder.UserID = Username;
                    builder.Password = Password;
                }
                else
                {
                    builder.IntegratedSecurity = true;
                }

                builder.ConnectTimeout = SQLTimeout;

                return builder.ConnectionString;
            }
        }

        private string DBServer
        {
            get
            {
                // The server name is read from the shared settings, not from the form.
                return SettingsDBKoppeling.LodderSQLServer;
            }
        }

        public override bool Beschikbaar
        {
            get
            {
                return SettingsDBKoppeling.Licentie.Any(t => t == SettingsDBKoppeling.LicentieType.DBLODDER || t == SettingsDBKoppeling.LicentieType.DBALLES);
            }
        }

        public override bool? RequieresLogin
        {
            get
            {
                return null;
            }
        }

        public override List<string> Administraties
        {
            get
            {
                // Returns the display labels sorted; the database names used as keys are not
                // exposed.
                return this.administraties.Values.OrderBy(naam => naam).ToList();
            }
        }

        public override string FinancieelPakket
        {
            get
            {
                return "Lodder";
            }
        }

        public override string PakketID
        {
            get
            {
                return "Lodder_sql";
            }
        }

        public override BelvaRix.BronSoort BronSoort
        {
            get
            {
                return BelvaRix.BronSoort.Beide;
            }
        }

        /// <summary>
        /// Key is the database name as returned by sp_databases, value is "licentiehouder
        /// (database)".
        /// </summary>
        private Dictionary<string, string> administraties = new Dictionary<string, string>();

        public override DataTable Inlezen(int periode, int jaar)
        {
            DataTable dataTable = new DataTable();
            dataTable.Columns.AddRange(new DataColumn[]
            {
                new DataColumn("GrootboekNr", typeof (string)),
                new DataColumn("Omschrijving", typeof (string)),
                new DataColumn("Kostenplaatscode", typeof (string)),
                new DataColumn("Kostenplaatsomschrijving", typeof (string)),
                new DataColumn("Debet", typeof (string)),
                new DataColumn("Credit", typeof (string))
            });

            // Returns the longest account number length in boek, used to left-pad account numbers
            // on volume rows.
            string maxLenStatement = "SELECT MAX(LEN(nummer)) FROM boek";

            // Here the period is a plain number and the year selects the tables. For jaar 2024 the
            // query reads greg24 and gros24. For the last period of KlantRelatie.AantalPeriodes,
            // eind becomes 99 to cover any higher periods.
            int eind = periode;
            if (KlantRelatie.AantalPeriodes.Key == periode) eind = 99;

            // Sums bedrag and volume per account and cost centre for periods 0 through eind. The
            // LEFT JOIN and ISNULL keep bookings without a cost centre, giving them an empty code
            // and name.
            string statement = string.Format("SELECT tab1.grootboeknummer AS GrootboekNr, tab2.rekeningnaam AS Omschrijving , ISNULL(tab1.kostenplaats, '') AS Kostenplaatscode, ISNULL(tab4.naam, '') AS Kostenplaatsomschrijving, CAST(SUM(ISNULL(tab1.bedrag, 0)) AS NUMERIC(13,2)) as Saldo, CAST(SUM(ISNULL(tab1.volume, 0)) AS NUMERIC(13,2)) as Volume FROM greg{0} tab1 JOIN boek tab2 ON tab2.nummer = tab1.grootboeknummer JOIN gros{0} tab3 ON tab3.journaalnr = tab1.journaalnr LEFT JOIN kplt tab4 ON tab4.nummer = tab1.kostenplaats WHERE tab3.periode >= 0 AND tab3.periode <= {1} GROUP BY tab1.grootboeknummer, tab2.rekeningnaam, ISNULL(tab1.kostenplaats, ''), ISNULL(tab4.naam, '') ORDER BY tab1.grootboeknummer, tab2.rekeningnaam, ISNULL(tab1.kostenplaats, ''), ISNULL(tab4.naam, '') ", (jaar % 100).ToString().PadLeft(2, '0'), eind.ToString());

            using (SqlConnection pathConnection = new SqlConnection(this.ConnectionString))
            {
                pathConnection.Open();

                SqlCommand maxLenCommand = new SqlCommand(maxLenStatement, pathConnection)
                {
                    CommandTimeout = SQLTimeout
                };
                SqlDataReader maxLenReader = maxLenCommand.ExecuteReader();
                maxLenReader.Read();
                int maxLen = int.Parse(maxLenReader[0].ToString());
                // Closed before the next command runs on the same connection, since a connection
                // without multiple active result sets allows only one open reader.
                maxLenReader.Close();

                SqlCommand pathCommand = new SqlCommand(statement, pathConnection)
                {
                    CommandTimeout = SQLTimeout
                };
                SqlDataReader reader = pathCommand.ExecuteReader();

                while (reader.Read())
                {
                    decimal bedrag = 0;
                    decimal.TryParse(reader[4].ToString(), out bedrag);
                    // Written only for a non-zero amount. For example, 75.00 gives Debet "75.00",
                    // and -12.50 gives Credit "12.50".
                    if (bedrag != 0)
                    {
                        string debet = (bedrag > 0) ? bedrag.ToString() : "0";
                        string credit = (bedrag > 0) ? "0" : Math.Abs(bedrag).ToString();

                        dataTable.Rows.Add(new object[]{
                            reader[0].ToString().Trim(),
                            reader[1].ToString().Trim(),
                            reader[2].ToString().Trim(),
                            reader[3].ToString().Trim(),
                            debet,
                            credit
                        });
                    }

                    decimal volume = 0;
                    decimal.TryParse(reader[5].ToString(), out volume);
                    // Independent of the amount row, so an account with volume but a zero amount
                    // produces only this row.
                    if (volume != 0)
                    {
                        string grootboeknr = reader[0].ToString().Trim();
                        // Example: with maxLen 4, account "80" becomes "0080", the row's account
                        // number becomes "10080", and its description gets a "V:" prefix.
                        grootboeknr = grootboeknr.PadLeft(maxLen, '0');

                        string debet = (volume > 0) ? volume.ToString() : "0";
                        string credit = (volume > 0) ? "0" : Math.Abs(volume).ToString();
                        dataTable.Rows.Add(new object[]{
                            "1" + grootboeknr, // voor ondersteuning met Speedinzage (Volume moet ingelezen worden op grootboekrekeningnummers i.p.v. 'dummy'-rekeningen)
                            "V:" + reader[1].ToString().Trim(),
                            reader[2].ToString().Trim(),
                            reader[3].ToString().Trim(),
                            debet,
                            credit
                        });
                    }
                }

                reader.Close();

                pathConnection.Close();
            }

            return dataTable;
        }

        public override string Validate()
        {
            string errorMessage = null;
            // Only the server setting is checked; the result is a message key, or null when a
            // server is set.
            if (string.IsNullOrEmpty(this.DBServer))
            {
                errorMessage = "GeenLodderServerOpgegeven";
            }
            return errorMessage;
        }

        private void GetAdministraties()
        {
            // Cleared first so that a rebuild after a settings change keeps nothing from the
            // previous server. Without a server the list stays empty.
            administraties.Clear();
            if (!string.IsNullOrEmpty(this.DBServer))
            {
                try
                {
                    SqlConnectionStringBuilder masterConnectionBuilder = new SqlConnectionStringBuilder();
                    // The master builder is used to list databases. The other builder is reused
                    // with InitialCatalog changed for each database.
                    SqlConnectionStringBuilder nonMasterConnectionBuilder = new SqlConnectionStringBuilder();

                    masterConnectionBuilder.DataSource = this.DBServer;
                    masterConnectionBuilder.InitialCatalog = "master";
                    masterConnectionBuilder.PersistSecurityInfo = true;

                    nonMasterConnectionBuilder.DataSource = this.DBServer;
                    nonMasterConnectionBuilder.PersistSecurityInfo = true;


                    if (!string.IsNullOrEmpty(Username) && !string.IsNullOrEmpty(Password))
                    {
                        masterConnectionBuilder.UserID = Username;
                        masterConnectionBuilder.Password = Password;

                        nonMasterConnectionBuilder.UserID = Username;
                        nonMasterConnectionBuilder.Password = Password;
                    }
                    else
                    {
                        masterConnectionBuilder.IntegratedSecurity = true;
                        nonMasterConnectionBuilder.IntegratedSecurity = true;
                    }

                    masterConnectionBuilder.ConnectTimeout = SQLTimeout;
                    nonMasterConnectionBuilder.ConnectTimeout = SQLTimeout;

                    using (SqlConnection masterConnection = new SqlConnection(masterConnectionBuilder.ConnectionString))
                    {
                        masterConnection.Open();
                        SqlCommand databaseListCommand = new SqlCommand("sp_databases", masterConnection)
                        {
                            CommandTimeout = SQLTimeout
                        };
                        databaseListCommand.CommandType = CommandType.StoredProcedure;

                        SqlDataReader databaseListReader = databaseListCommand.ExecuteReader();

                        while (databaseListReader.Read())
                        {
                            // Databasenamen zijn inconsistent in kleine/hoofdletters
                            string databasename = databaseListReader[0].ToString();

                            // System databases are skipped, compared case-insensitively.
                            if (!databasename.Equals("master", StringComparison.InvariantCultureIgnoreCase) &&
                                !databasename.Equals("model", StringComparison.InvariantCultureIgnoreCase) &&
                                !databasename.Equals("msdb", StringComparison.InvariantCultureIgnoreCase) &&
                                !databasename.Equals("tempdb", StringComparison.InvariantCultureIgnoreCase))
                            {
                                try
                                {

                                    string adminName = string.Empty;
                                    nonMasterConnectionBuilder.InitialCatalog = databasename;
                                    using (SqlConnection tempConnection = new SqlConnection(nonMasterConnectionBuilder.ConnectionString))
                                    {
                                        if (tempConnection.State == ConnectionState.Closed)
                                        {
                                            tempConnection.Open();
                                        }

                                        SqlCommand adminNameCommand = new SqlCommand(@"SELECT licentiehouder FROM lice", tempConnection)
                                        {
                                            CommandTimeout = SQLTimeout
                                        };
                                        SqlDataReader adminNameReader = adminNameCommand.ExecuteReader();
                                        // If lice has several rows, the last licentiehouder read
                                        // is used. If it has none, the name stays empty and the
                                        // label becomes " (database)".
                                        while (adminNameReader.Read())
                                        {
                                            adminName = adminNameReader[0].ToString().Trim();
                                        }

                                        // A database whose connection or lice query throws never
                                        // reaches this line; the exception is logged and the
                                        // database is left out.
                                        administraties.Add(databasename, string.Format("{0} ({1})", adminName, databasename));
                                    }

                                }
                                catch (Exception ex) // lege databases niet laden
                                {
                                    Logger.Write(ex);
                                }

                            }
                        }
                    }
                }
                catch (Exception err)
                {
                    // Failures at server level, such as reaching master, are shown as a warning
                    // owned by the settings form, which Formulier creates if needed.
                    MessageBox.Show(Formulier, err.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    Logger.Write(err);
                }
            }

            // When nothing is chosen yet, the first value in dictionary enumeration order becomes
            // the selection. This is not necessarily the first label in the sorted Administraties
            // list.
            if (administraties.Count > 0 && string.IsNullOrEmpty(this.Administratie))
            {
                Administratie = administraties.Values.First();
            }
        }
    }
}
