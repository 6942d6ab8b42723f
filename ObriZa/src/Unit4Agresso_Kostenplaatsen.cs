/*
 * Reads ledger and cost-centre balances for one administration through an ODBC data source and
 * returns them as a table of strings, sorted by cost-centre code and then account. The settings
 * form supplies the user name and password. When they change, the administration list is reloaded
 * from the database and a default administration is picked. ConnectionString combines the
 * configured DSN with those credentials and is used by both GetAdministraties and Inlezen. Inlezen
 * maps the selected administration name back to its code through the dictionary filled by
 * GetAdministraties; if that dictionary holds no match, the queries run with an empty code.
 */
namespace ObriZa
{
    using Microsoft.Win32;
    using ObriZa.Forms;
    using BelvaRix;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.Odbc;
    using System.Linq;
    using System.Windows.Forms;

    public class Unit4Agresso_Kostenplaatsen : PakketKoppelingBaseKostenplaatsen
    {
        private ObriZa.Forms.FrmUnit4Agresso formulier;
        /// <summary>
        /// Maps administration code (key) to name (value); the selected Administratie is stored as
        /// a name, not as a code.
        /// </summary>
        private Dictionary<string, string> administraties = new Dictionary<string, string>();

        /// <summary>
        /// Reverse lookup from the selected name to its code. It returns null when nothing matches,
        /// and the first match in dictionary order when names repeat.
        /// </summary>
        private string AdministratieID
        {
            get
            {
                return (from admin in this.administraties
                        where admin.Value.Equals(Administratie)
                        select admin.Key).FirstOrDefault();
            }
        }

        /// <summary>
        /// Returns empty when no DSN is configured, which GetAdministraties treats as the signal to
        /// skip loading. Otherwise the builder sets the DSN and adds UID and PWD from the stored
        /// credentials.
        /// </summary>
        private string ConnectionString
        {
            get
            {
                if (string.IsNullOrEmpty(SettingsDBKoppeling.AgressoODBCDsn))
                {
                    return string.Empty;
                }
                OdbcConnectionStringBuilder builder = new OdbcConnectionStringBuilder();
                builder.Dsn = SettingsDBKoppeling.AgressoODBCDsn;
                builder.Add("UID", Username);
                builder.Add("PWD", Password);
                return builder.ConnectionString;
            }
        }

        /// <summary>
        /// Available when the licence list contains this package's own licence type or the
        /// all-packages type.
        /// </summary>
        public override bool Beschikbaar =>
            SettingsDBKoppeling.Licentie.Any(t => (t == SettingsDBKoppeling.LicentieType.DBU4AGR) || (t == SettingsDBKoppeling.LicentieType.DBALLES));

        /// <summary>
        /// Built lazily. The stored credentials are copied into the form only when it is created,
        /// and the Disposed handler clears the field so the next access builds a new form.
        /// </summary>
        public override Form Formulier
        {
            get
            {
                if (this.formulier == null)
                {
                    this.formulier = new ObriZa.Forms.FrmUnit4Agresso();
                    this.formulier.Disposed += new EventHandler(this.formulier_Disposed);
                    this.formulier.OnSettingsChanged += new EventHandler(this.formulier_OnSettingsChanged);
                    this.formulier.Gebruikersnaam = Username;
                    this.formulier.Wachtwoord = Password;
                }
                return this.formulier;
            }
        }

        /// <summary>
        /// Writes the form's credentials back to the stored ones. It then either replaces the
        /// administration list with an empty one (if either field is blank) or reloads it. Finally
        /// it calls AdministratiesChanged, after the list has been updated.
        /// </summary>
        private void formulier_OnSettingsChanged(object sender, EventArgs e)
        {
            Username = this.formulier.Gebruikersnaam;
            Password = this.formulier.Wachtwoord;
            if (string.IsNullOrEmpty(this.formulier.Gebruikersnaam) || string.IsNullOrEmpty(this.formulier.Wachtwoord))
            {
                this.administraties = new Dictionary<string, string>();
            }
            else
            {
                this.GetAdministraties();
            }
            this.AdministratiesChanged();
        }

        private void formulier_Disposed(object sender, EventArgs e)
        {
            this.formulier = null;
        }

        /// <summary>
        /// Always reports that a login is needed, in line with the user name check in Validate.
        /// </summary>
        public override bool? RequieresLogin =>
            true;

        /// <summary>
        /// Exposes only the names, in dictionary order; the codes stay internal.
        /// </summary>
        public override List<string> Administraties =>
            (from admin in this.administraties select admin.Value).ToList();

        public override string FinancieelPakket =>
            "Unit4 Agresso";

        public override string PakketID =>
            "Unit4 Agresso";

        public override DataTable Inlezen(int periode, int jaar)
        {
            // When the requested period equals the key of KlantRelatie.AantalPeriodes, it is
            // raised by one, so the periode <= filter in both queries also takes in the next
            // period. For example, with a key of 12, asking for period 12 reads periods up to 13.
            if (KlantRelatie.AantalPeriodes.Key == periode)
            {
                periode++;
            }
            DataTable table = new DataTable();
            // All six columns are strings; Debet and Credit are parsed back to decimal further on,
            // when cost-centre amounts are subtracted.
            table.Columns.AddRange(new DataColumn[] { new DataColumn("GrootboekNr", typeof(string)), new DataColumn("Omschrijving", typeof(string)), new DataColumn("Kostenplaatscode", typeof(string)), new DataColumn("Kostenplaatsomschrijving", typeof(string)), new DataColumn("Debet", typeof(string)), new DataColumn("Credit", typeof(string)) });
            string administratieID = AdministratieID ?? string.Empty;
            // First query: per account, it sums debit and credit up to the period for the year and
            // administration. Via UNION ALL it adds the same administration's balans-bdrg per
            // account, placed in the debit column when cddebcred is 'D' and in the credit column
            // when it is 'C'. One account can therefore yield more than one row.
            string queryGrootboek = $"SELECT \"ab-165\".grbreknr, \"ab-158\".\"omschr-30\", SUM(\"ab-165\".\"saldo-debet\"), SUM(\"ab-165\".\"saldo-credit\") FROM   DATA.PUB.\"ab-165\" JOIN   DATA.PUB.\"ab-158\" ON \"ab-165\".grbreknr = \"ab-158\".grbreknr AND \"ab-165\".boekjaar = \"ab-158\".boekjaar AND \"ab-165\".cdadmin = \"ab-158\".cdadmin WHERE \t\"ab-165\".periode<={periode} AND \"ab-165\".boekjaar={jaar} AND \"ab-165\".cdadmin = ? GROUP BY \"ab-165\".grbreknr , \"ab-158\".\"omschr-30\" UNION ALL SELECT \"ab-158\".grbreknr, \"ab-158\".\"omschr-30\", \"ab-158\".\"balans-bdrg\", 0 FROM DATA.PUB.\"ab-158\" WHERE \"ab-158\".\"cddebcred\" = 'D' AND \"ab-158\".boekjaar= {jaar} AND \"ab-158\".cdadmin = ? UNION ALL SELECT \"ab-158\".grbreknr, \"ab-158\".\"omschr-30\",0, \"ab-158\".\"balans-bdrg\" FROM DATA.PUB.\"ab-158\" WHERE \"ab-158\".\"cddebcred\" = 'C' AND \"ab-158\".boekjaar= {jaar} AND \"ab-158\".cdadmin = ? ";
            // Second query: debit and credit sums per account and cost centre for the same period
            // range, year and administration, with the account and cost-centre descriptions joined
            // in.
            string queryKostenplaatsen = $"SELECT \"ab-162\".grbreknr, \"ab-158\".\"omschr-30\", \"ab-162\".kostenplaats, \"ab-142\".\"omschr-30\", SUM(\"ab-162\".\"saldo-debet\"), SUM(\"ab-162\".\"saldo-credit\") FROM   DATA.PUB.\"ab-162\" JOIN\t  DATA.PUB.\"ab-142\" ON \"ab-162\".kostenplaats = \"ab-142\".kostenplaats AND \"ab-162\".boekjaar = \"ab-142\".boekjaar AND \"ab-162\".cdadmin = \"ab-142\".cdadmin JOIN\t  DATA.PUB.\"ab-158\" ON \"ab-162\".grbreknr = \"ab-158\".grbreknr AND \"ab-162\".boekjaar = \"ab-158\".boekjaar AND \"ab-162\".cdadmin = \"ab-158\".cdadmin WHERE  \"ab-162\".periode <= {periode}  AND \"ab-162\".boekjaar = {jaar}  AND \"ab-162\".cdadmin = ? GROUP BY \"ab-162\".grbreknr, \"ab-158\".\"omschr-30\", \"ab-162\".kostenplaats, \"ab-142\".\"omschr-30\"";
            OdbcConnection connection = new OdbcConnection(ConnectionString);
            try
            {
                connection.Open();
                OdbcCommand command = new OdbcCommand(queryGrootboek, connection);
                // ODBC binds "?" markers by position, not by name, so exactly three parameters are
                // added in the same order as the markers in queryGrootboek.
                command.Parameters.AddWithValue("@cdadmin1", administratieID);
                command.Parameters.AddWithValue("@cdadmin2", administratieID);
                command.Parameters.AddWithValue("@cdadmin3", administratieID);
                OdbcDataReader reader = command.ExecuteReader();
                while (reader.Read())
                {
                    // Account-level rows get an empty cost-centre code and description, which is
                    // what the lookup for cost-centre rows matches on.
                    table.Rows.Add(new object[] { reader[0].ToString().Trim(), reader[1].ToString().Trim(), string.Empty, string.Empty, reader[2].ToString().Trim(), reader[3].ToString().Trim() });
                }
                reader.Close();
                OdbcCommand command2 = new OdbcCommand(queryKostenplaatsen, connection);
                command2.Parameters.AddWithValue("@cdadmin", administratieID);
                OdbcDataReader reader2 = command2.ExecuteReader();
                while (reader2.Read())
                {
                    string grootboekNr = reader2[0].ToString().Trim();
                    decimal kostenplaatsDebet = Convert.ToDecimal(reader2[4]);
                    decimal kostenplaatsCredit = Convert.ToDecimal(reader2[5]);
                    // Finds the account-level row for this account. When the first query produced
                    // several rows for it, only the first match is adjusted.
                    string expression = $"GrootboekNr = '{grootboekNr}' AND Kostenplaatscode = ''";
                    DataRow[] rowArray = table.Select(expression);
                    if (rowArray.Count<DataRow>() > 0)
                    {
                        DataRow row = rowArray[0];
                        try
                        {
                            row.BeginEdit();
                            // Subtracts the cost-centre amounts so the account-level row keeps
                            // only the unallocated part. For example, debit 1000 with a
                            // cost-centre debit of 300 leaves 700 on the account row, and a
                            // separate 300 row is added for the cost centre. If either stored
                            // value does not parse as a decimal, the edit is cancelled and the row
                            // keeps its values.
                            decimal debet = decimal.Parse(row["Debet"].ToString());
                            decimal credit = decimal.Parse(row["Credit"].ToString());
                            if (kostenplaatsDebet != 0M)
                            {
                                debet -= kostenplaatsDebet;
                            }
                            if (kostenplaatsCredit != 0M)
                            {
                                credit -= kostenplaatsCredit;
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
                    // Every cost-centre row is added, whether or not an account-level row was
                    // found for it.
                    table.Rows.Add(new object[] { reader2[0].ToString().Trim(), reader2[1].ToString().Trim(), reader2[2].ToString().Trim(), reader2[3].ToString().Trim(), kostenplaatsDebet.ToString().Trim(), kostenplaatsCredit.ToString().Trim() });
                }
            }
            finally
            {
                // Disposing closes the connection whether or not a query threw; any exception
                // still reaches the caller.
                if (connection != null)
                {
                    connection.Dispose();
                }
            }
            // Sorting by cost-centre code puts the account-level rows, whose code is empty, before
            // all cost-centre rows. ToTable copies the rows, in view order, into a new table.
            DataView defaultView = table.DefaultView;
            defaultView.Sort = "Kostenplaatscode, GrootboekNr";
            return defaultView.ToTable();
        }

        /// <summary>
        /// Returns a message key for the first missing setting, or null when both the DSN and a
        /// user name are present; the password is not checked.
        /// </summary>
        public override string Validate()
        {
            if (string.IsNullOrEmpty(SettingsDBKoppeling.AgressoODBCDsn))
            {
                return "Agresso_ODBC_Requiered";
            }
            // The open form is checked when present; otherwise the stored user name is checked.
            if (string.IsNullOrEmpty(this.formulier != null ? this.formulier.Gebruikersnaam : this.Username))
            {
                return "AccountRequiered";
            }
            return null;
        }

        /// <summary>
        /// Refills the code-to-name dictionary from the database; nothing is loaded when no DSN is
        /// configured.
        /// </summary>
        private void GetAdministraties()
        {
            this.administraties.Clear();
            if (!string.IsNullOrEmpty(this.ConnectionString))
            {
                using (OdbcConnection connection = new OdbcConnection(this.ConnectionString))
                {
                    connection.Open();
                    OdbcDataReader reader = new OdbcCommand("SELECT cdadmin, naam FROM DATA.PUB.\"sb-02\"", connection).ExecuteReader();
                    while (reader.Read())
                    {
                        // Dictionary.Add throws ArgumentException if the query returns the same
                        // code twice.
                        this.administraties.Add(reader[0].ToString(), reader[1].ToString());
                    }
                }
                // Only when no administration is selected yet does the first entry with a
                // non-empty name become the default; First throws if every name is empty.
                if ((this.administraties.Count > 0) && string.IsNullOrEmpty(Administratie))
                {
                    Administratie = (from a in this.administraties where !string.IsNullOrEmpty(a.Value) select a).First<KeyValuePair<string, string>>().Value;
                }
            }
        }

        /// <summary>
        /// Lists the ODBC data source names registered under Software\ODBC\ODBC.INI\ODBC Data
        /// Sources of the given root key, such as the current-user or local-machine hive. Each
        /// level is opened and disposed in turn, and a missing key at any level leaves the list
        /// empty.
        /// </summary>
        public static List<string> DataSourceNames(RegistryKey rootkey)
        {
            List<string> list = new List<string>();
            using (RegistryKey key = rootkey.OpenSubKey("Software"))
            {
                if (key != null)
                {
                    using (RegistryKey key2 = key.OpenSubKey("ODBC"))
                    {
                        if (key2 != null)
                        {
                            using (RegistryKey key3 = key2.OpenSubKey("ODBC.INI"))
                            {
                                if (key3 != null)
                                {
                                    using (RegistryKey key4 = key3.OpenSubKey("ODBC Data Sources"))
                                    {
                                        if (key4 != null)
                                        {
                                            foreach (string str in key4.GetValueNames())
                                            {
                                                list.Add(str);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return list;
        }
    }
}
