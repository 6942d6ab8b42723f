/*
 * Reads cost-centre balances through a user-chosen ODBC DSN, logging in with the username and
 * password kept on the base class and entered on the settings form. Administrations come from the
 * "sb-02" table, keyed by cdadmin. Inlezen runs two queries on one connection: account totals
 * without a cost centre, then signed net mutations per account and branch. Each branch amount is
 * subtracted from its account's row and also added as a separate row. The result is sorted by
 * cost-centre code and then account. DataSourceNames lists DSN names from the registry, to offer
 * as choices.
 */
namespace ObriZa
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.Odbc;
    using System.Linq;
    using System.Windows.Forms;
    using Microsoft.Win32;
    using ObriZa.Forms;
    using BelvaRix;

    public class ValviRio_Unit4Agresso_Kostenplaatsen : PakketKoppelingBaseKostenplaatsen
    {
        /// <summary>
        /// Maps cdadmin to the administration name shown to the user.
        /// </summary>
        private Dictionary<string, string> administraties = new Dictionary<string, string>();

        /// <summary>
        /// Reverse lookup from the selected name to cdadmin. Returns null when nothing matches; if
        /// two administrations share a name, the first one wins.
        /// </summary>
        private string AdministratieID 
        { 
            get 
            { 
                return administraties.Where(admin => admin.Value.Equals(Administratie)).Select(admin => admin.Key).FirstOrDefault(); 
            } 
        }

        /// <summary>
        /// An empty result, when no DSN is configured, makes GetAdministraties skip querying.
        /// </summary>
        private string ConnectionString
        {
            get 
            {
                if (string.IsNullOrEmpty(SettingsDBKoppeling.AgressoODBCDsn))
                {
                    return string.Empty;
                }
                else
                {
                    var csb = new OdbcConnectionStringBuilder();
                    csb.Dsn = SettingsDBKoppeling.AgressoODBCDsn;
                    csb.Add("UID", Username);
                    csb.Add("PWD", Password);
                    return csb.ConnectionString;
                }
            }
        }

        private FrmUnit4Agresso formulier;

        public override bool Beschikbaar
        {
            get { return SettingsDBKoppeling.Licentie.Any(t => t == SettingsDBKoppeling.LicentieType.DBERPAGRES); }
        }

        public override Form Formulier
        {
            get 
            {
                if (formulier == null)
                {
                    formulier = new FrmUnit4Agresso();
                    formulier.Disposed += new EventHandler(formulier_Disposed);
                    formulier.OnSettingsChanged += new EventHandler(formulier_OnSettingsChanged);
                    // The new form is seeded with the stored credentials so they show when it
                    // opens.
                    formulier.Gebruikersnaam = Username;
                    formulier.Wachtwoord = Password;

                }
                return formulier;
            }
        }

        void formulier_OnSettingsChanged(object sender, EventArgs e)
        {
            // Credentials are copied back first, because ConnectionString reads Username and
            // Password. If either is missing, the list is emptied without touching the database.
            Username = formulier.Gebruikersnaam;
            Password = formulier.Wachtwoord;

            if (string.IsNullOrEmpty(formulier.Gebruikersnaam) || string.IsNullOrEmpty(formulier.Wachtwoord))
            {
                administraties = new Dictionary<string, string>();
            }
            else
            {
                GetAdministraties();
            }

            AdministratiesChanged();
        }

        void formulier_Disposed(object sender, EventArgs e)
        {
            formulier = null;
        }

        public override bool? RequieresLogin
        {
            get { return true; }
        }

        public override List<string> Administraties
        {
            get { return administraties.Select(admin => admin.Value).ToList(); }
        }

        public override string FinancieelPakket
        {
            get { return "Unit4 Agresso ValviRio"; }
        }

        public override string PakketID
        {
            get { return "ValviRio_Unit4_Agresso"; }
        }

        public override DataTable Inlezen(int periode, int jaar)
        {
            // When the requested period equals the key of KlantRelatie.AantalPeriodes, the filter
            // is widened by one. Example: with 12 periods and period 12 requested, both queries
            // use periode <= 13.
            if (KlantRelatie.AantalPeriodes.Key == periode) periode++;

            DataTable result = new DataTable();
            result.Columns.AddRange(new DataColumn[] { new DataColumn("GrootboekNr", typeof(string)),
                                                       new DataColumn("Omschrijving", typeof(string)),
                                                       new DataColumn("Kostenplaatscode", typeof(string)),
                                                       new DataColumn("Kostenplaatsomschrijving", typeof(string)),
                                                       new DataColumn("Debet", typeof(string)),
                                                       new DataColumn("Credit", typeof(string)) });

            // Sums debit and credit per account for the year up to the period. The administration
            // code binds to the positional '?' placeholder; with ODBC, the parameter name is not
            // used for matching.
            string query_balans = string.Format("SELECT \"ab-165\".grbreknr, \"ab-158\".\"omschr-30\", SUM(\"ab-165\".\"saldo-debet\"), SUM(\"ab-165\".\"saldo-credit\") FROM " +
                                         "  DATA.PUB.\"ab-165\" JOIN" +
                                         "  DATA.PUB.\"ab-158\" ON \"ab-165\".grbreknr = \"ab-158\".grbreknr AND \"ab-165\".boekjaar = \"ab-158\".boekjaar AND \"ab-165\".cdadmin = \"ab-158\".cdadmin" +
                                         " WHERE \t\"ab-165\".periode<={0} AND \"ab-165\".boekjaar={1} AND \"ab-165\".cdadmin = ?" +
                                         " GROUP BY \"ab-165\".grbreknr , \"ab-158\".\"omschr-30\" ORDER BY \"ab-165\".grbreknr ", periode, jaar);

            // Net amount per account and branch, where cddebcred 'D' counts positive and any other
            // code negative.
            string query_krekening = string.Format("SELECT \"ab-149\".grbreknr, \"ab-158\".\"omschr-30\", \"ab-149\".cdvestiging, \"af-601\".naam, SUM(\"ab-149\".\"mutatie-bdrg\" * (CASE WHEN \"ab-149\".cddebcred = 'D' THEN 1 ELSE -1 END)) FROM DATA.PUB.\"ab-149\" JOIN DATA.PUB.\"ab-158\" ON \"ab-149\".grbreknr = \"ab-158\".grbreknr AND \"ab-149\".boekjaar = \"ab-158\".boekjaar AND \"ab-149\".cdadmin = \"ab-158\".cdadmin JOIN DATA.PUB.\"af-601\" ON \"ab-149\".cdvestiging = \"af-601\".cdvestiging AND \"ab-149\".cdadmin = \"af-601\".cdadmin WHERE \"ab-149\".periode <= {0} AND \"ab-149\".boekjaar = {1} AND \"ab-149\".cdadmin = ? GROUP BY \"ab-149\".grbreknr, \"ab-158\".\"omschr-30\", \"ab-149\".cdvestiging, \"af-601\".naam ORDER BY \"ab-149\".grbreknr, \"ab-149\".cdvestiging", periode, jaar);

            using (OdbcConnection con = new OdbcConnection(ConnectionString))
            {
                con.Open();
                OdbcCommand cmd = new OdbcCommand(query_balans, con);
                // Each command gets its own parameter, since a parameter belongs to the command it
                // was added to.
                cmd.Parameters.AddWithValue("@cdadmin", AdministratieID ?? string.Empty);
                var reader = cmd.ExecuteReader();

                while (reader.Read())
                {
                    // Balance rows get an empty cost-centre code. The second loop finds them with
                    // Kostenplaatscode = ''.
                    result.Rows.Add(reader[0].ToString().Trim(), reader[1].ToString().Trim(), string.Empty, string.Empty, reader[2].ToString().Trim(), reader[3].ToString().Trim());
                }
                
                reader.Close();
                cmd = new OdbcCommand(query_krekening, con);
                cmd.Parameters.AddWithValue("@cdadmin", AdministratieID ?? string.Empty);
                reader = cmd.ExecuteReader();
                while (reader.Read())
                {
                    string grbnr = reader[0].ToString().Trim();

                    // A positive net goes to debit, a negative one to credit as its absolute
                    // value. Example: -40 gives debit 0 and credit 40.
                    decimal correctie_debet = Convert.ToDecimal(reader[4]);
                    decimal correctie_credit = 0;
                    if (correctie_debet < 0)
                    {
                        correctie_credit = Math.Abs(correctie_debet);
                        correctie_debet = 0;
                    }

                    // Single quotes are doubled so an account number containing one still forms a
                    // valid DataTable filter.
                    var filter = string.Format("GrootboekNr = '{0}' AND Kostenplaatscode = ''", grbnr.Replace("'", "''"));
                    var rows = result.Select(filter);
                    // Only the first matching balance row is adjusted. With no balance row, only
                    // the branch row is added.
                    if (rows.Count() > 0)
                    {
                        var row = rows[0];
                        try
                        {
                            row.BeginEdit();

                            // Subtracting the branch share leaves the account row holding the part
                            // not assigned to any branch. Example: balance debit 100 and branch
                            // debit 30 give an account row of 70 and a branch row of 30. A parse
                            // error cancels the edit, but the branch row is still added.
                            decimal debet = decimal.Parse(row["Debet"].ToString());
                            decimal credit = decimal.Parse(row["Credit"].ToString());

                            if (correctie_debet != 0)
                            {
                                debet = debet - correctie_debet;
                            }

                            if (correctie_credit != 0)
                            {
                                credit = credit - correctie_credit;
                            }

                            row["Debet"] = debet;
                            row["Credit"] = credit;

                            row.EndEdit();
                        }
                        catch (Exception)
                        {
                            row.CancelEdit();
                        }
                    }

                    result.Rows.Add(reader[0].ToString().Trim(), reader[1].ToString().Trim(), reader[2].ToString().Trim(), reader[3].ToString().Trim(), correctie_debet.ToString().Trim(), correctie_credit.ToString().Trim());
                }
            }

            DataView dv = result.DefaultView; 
            // Empty codes sort first, so the account remainder rows come before the branch rows.
            dv.Sort = "Kostenplaatscode, GrootboekNr";
            return dv.ToTable();
        }

        public override string Validate()
        {
            // Returns a message key on failure and null when the settings are complete.
            if (string.IsNullOrEmpty(SettingsDBKoppeling.AgressoODBCDsn))
            {
                return "Agresso_ODBC_Requiered";
            }

            if (string.IsNullOrEmpty(formulier.Gebruikersnaam))
            {
                return "AccountRequiered";
            }

            return null;
        }

        private void GetAdministraties()
        {
            // Clears in place, so the list exists even when the method returns early.
            administraties.Clear();

            if (string.IsNullOrEmpty(ConnectionString))
            {
                return;
            }

            string querystr = string.Format(@"SELECT cdadmin, naam FROM DATA.PUB.""sb-02""");

            using (OdbcConnection con = new OdbcConnection(ConnectionString))
            {
                con.Open();
                OdbcCommand cmd = new OdbcCommand(querystr, con);
                var reader = cmd.ExecuteReader();

                while (reader.Read())
                {
                    // A repeated cdadmin would make Add throw.
                    administraties.Add(reader[0].ToString(), reader[1].ToString());
                }
            }

            if (administraties.Count > 0 && string.IsNullOrEmpty(Administratie))
            {
                // Picks the first administration with a non-empty name. If every name is empty,
                // First throws InvalidOperationException.
                Administratie = administraties.First(a => !string.IsNullOrEmpty(a.Value)).Value;
            }
        }

        /// <summary>
        /// Walks Software\ODBC\ODBC.INI\ODBC Data Sources under the given root key. A missing key
        /// at any level gives an empty list. Otherwise each value name is one DSN, and every opened
        /// key is disposed.
        /// </summary>
        public static List<string> DataSourceNames(RegistryKey rootkey)
        {
            List<string> retval = new List<string>();

            using (RegistryKey softKey = rootkey.OpenSubKey("Software"))
            {
                if (softKey != null)
                {
                    using (RegistryKey odbcKey = softKey.OpenSubKey("ODBC"))
                    {
                        if (odbcKey != null)
                        {
                            using (RegistryKey odbcIniKey = odbcKey.OpenSubKey("ODBC.INI"))
                            {
                                if (odbcIniKey != null)
                                {
                                    using (RegistryKey datasourcesKey = odbcIniKey.OpenSubKey("ODBC Data Sources"))
                                    {
                                        if (datasourcesKey != null)
                                        {
                                            foreach (string name in datasourcesKey.GetValueNames())
                                            {
                                                retval.Add(name);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

            return retval;
        }
    }
}
