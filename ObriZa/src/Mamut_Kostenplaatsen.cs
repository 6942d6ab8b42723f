/*
 * Reads cumulative ledger balances from one Mamut company database on SQL Server and returns them
 * as rows of account, description and a debit or credit amount. Credentials come from the settings
 * form behind Formulier. When that form reports changed settings, the class stores the
 * credentials, reloads the company list from the System0001 database and picks a default.
 * ConnectionString then maps the chosen company name back to its database, so the list must be
 * loaded before Inlezen runs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using System.Data;
using System.Data.SqlClient;
using DotNetOpenAuth.OAuth2;
using ObriZa.Forms;

namespace ObriZa
{
    public class Mamut_Kostenplaatsen : SQLServerPakketkoppelingKostenplaatsen
    {
        /// <summary>
        /// Maps database name (key) to company name (value). Keys are unique but values may repeat;
        /// ConnectionString takes the first key whose value equals Administratie.
        /// </summary>
        Dictionary<string, string> administraties = new Dictionary<string, string>();
        FrmMamut formulier;
        public override Form Formulier
        {
            get
            {
                // The form is built on first access and reused until it is disposed. The Disposed
                // handler clears this field, so the next access builds a new form seeded with the
                // current Username and Password.
                if (formulier == null)
                {
                    formulier = new FrmMamut();
                    formulier.Disposed += new EventHandler(formulier_Disposed);
                    formulier.OnSettingsChanged += new EventHandler(formulier_OnSettingsChanged);
                    formulier.Gebruikersnaam = Username;
                    formulier.Wachtwoord = Password;
                }
                return formulier;
            }
        }


        /// <summary>
        /// Copies the credentials from the form, then reloads the company list with them. The
        /// inherited AdministratiesChanged is called only after that reload, so it fires with the
        /// new list in place.
        /// </summary>
        private void formulier_OnSettingsChanged(object sender, EventArgs e)
        {
            Username = formulier.Gebruikersnaam;
            Password = formulier.Wachtwoord;
            GetAdministraties();
            AdministratiesChanged();
        }

        private void formulier_Disposed(object sender, EventArgs e)
        {
            this.formulier = null;
        }

        private string ConnectionString
        {
            get
            {
                // An empty Administratie or server name stops here with a message. A company name
                // that is set but missing from administraties makes First below throw
                // InvalidOperationException.
                if (string.IsNullOrEmpty(this.Administratie))
                {
                    throw new Exception("Selecteer eerst een administratie");
                }
                if (string.IsNullOrEmpty(DBServer))
                {
                    throw new Exception("Er is geen Sql-server opgegeven");
                }
                SqlConnectionStringBuilder connStringBuilder = new SqlConnectionStringBuilder();
                connStringBuilder.DataSource = DBServer;
                connStringBuilder.InitialCatalog = this.administraties.First(a => a.Value.Equals(this.Administratie)).Key;
                connStringBuilder.PersistSecurityInfo = true;
                // SQL authentication is used only when both user name and password are filled;
                // otherwise the connection uses Windows integrated security.
                if (!string.IsNullOrEmpty(this.Username) && !string.IsNullOrEmpty(this.Password))
                {
                    connStringBuilder.UserID = Username;
                    connStringBuilder.Password = Password;
                }
                else
                {
                    connStringBuilder.IntegratedSecurity = true;
                }
                connStringBuilder.ConnectTimeout = SQLTimeout;
                return connStringBuilder.ConnectionString;
            }
        }

        private string DBServer
        {
            get
            {
                return SettingsDBKoppeling.MamutSQLServer;
            }
        }

        public override bool? RequieresLogin
        {
            get { return null; }
        }

        public override List<string> Administraties
        {
            get { return this.administraties.Values.OrderBy(naam => naam).ToList(); }
        }

        public override string FinancieelPakket
        {
            get { return "Mamut"; }
        }

        public override string PakketID
        {
            get { return "Mamut_sql_fin"; }
        }

        public override bool Beschikbaar
        {
            get { return SettingsDBKoppeling.Licentie.Any(t => t == SettingsDBKoppeling.LicentieType.QNTXMAMU); }
        }

        public override DataTable Inlezen(int periode, int jaar)
        {
            DataTable table = new DataTable();
            table.Columns.AddRange(new DataColumn[] { new DataColumn("GrootboekNr", typeof(string)),
                                                      new DataColumn("Omschrijving"),
                                                      new DataColumn("Kostenplaatscode", typeof(string)),
                                                      new DataColumn("Kostenplaatsomschrijving", typeof(string)),
                                                      new DataColumn("Debet", typeof(string)),
                                                      new DataColumn("Credit", typeof(string)) });


            // The year and period filters sit in the join condition, so accounts without matching
            // lines still appear with a NULL sum. The period <= test makes the balance cumulative:
            // periode 3 sums periods 1 to 3. Both values are ints, so formatting adds only digits
            // to the query text.
            string query = String.Format(@"SELECT ACC.[ACCID] 
    ,ACC.[DESC] 
    ,SUM(Debet-KREDIT) as SALDO 
FROM [G_ACC] ACC 
LEFT JOIN [G_MAINL] L  ON ACC.ACCID = L.ACCID and L.accyear = {0} and L.period <= {1} 
GROUP BY ACC.ACCID, ACC.[DESC] 
ORDER BY ACC.accid 
", jaar, periode);

            using (SqlConnection conn = new SqlConnection(this.ConnectionString))
            {
                conn.Open();
                SqlCommand cmd = new SqlCommand(query, conn) { CommandTimeout = SQLTimeout };
                SqlDataReader reader = cmd.ExecuteReader();
                while (reader.Read())
                {
                    // A NULL sum becomes "0". The sign then picks the column: 150.25 gives Debet
                    // "150.25" and Credit "0", -80 gives Debet "0" and Credit "80", and zero
                    // writes "0" to both. The cost-centre columns stay empty.
                    string sSaldo = reader[2] != DBNull.Value ? reader[2].ToString() : "0";
                    decimal saldo = BelvaRix.TypeHelper.TekstNaarBedrag(sSaldo);
                    table.Rows.Add(reader[0].ToString().Trim(), reader[1].ToString().Trim(), string.Empty, string.Empty, saldo > 0 ? saldo.ToString() : "0", saldo < 0 ? (saldo * -1).ToString() : "0");
                }
            }

            return table;
        }

        public override string Validate()
        {
            string ret = null;
            if (string.IsNullOrEmpty(DBServer))
            {
                ret = "GeenMamutServerOpgegeven";
            }
            return ret;
        }

        private void GetAdministraties()
        {
            // The list is cleared first, so a failed or skipped load leaves it empty. Without a
            // server name nothing is queried.
            administraties.Clear();
            try
            {
                if (!string.IsNullOrEmpty(DBServer))
                {
                    SqlConnectionStringBuilder builder = new SqlConnectionStringBuilder();
                    builder.DataSource = DBServer;
                    builder.InitialCatalog = "System0001";
                    builder.PersistSecurityInfo = true;
                    if (!string.IsNullOrEmpty(this.Username) && !string.IsNullOrEmpty(this.Password))
                    {
                        builder.UserID = Username;
                        builder.Password = Password;
                    }
                    else
                    {
                        builder.IntegratedSecurity = true;
                    }
                    builder.ConnectTimeout = SQLTimeout;

                    // Each G_CLIENT row adds one database-to-company pair. A repeated database
                    // name makes Add throw; the catch below reports it, and the rows read before
                    // it are kept.
                    string query = "SELECT [ClientID] ,[ClientName] ,[Database] FROM [G_CLIENT]";

                    using (SqlConnection conn = new SqlConnection(builder.ConnectionString))
                    {
                        conn.Open();
                        SqlCommand cmd = new SqlCommand(query, conn) { CommandTimeout = SQLTimeout };
                        SqlDataReader reader = cmd.ExecuteReader();
                        while (reader.Read())
                        {
                            string databasenaam = reader[2].ToString();
                            string omschrijving = reader[1].ToString();
                            administraties.Add(databasenaam, omschrijving);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The error is shown with the settings form as owner, which creates that form if
                // none exists. It is then logged and not rethrown.
                MessageBox.Show(Formulier, ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                Logger.Write(ex);
            }
            // A default is picked only when nothing is selected yet. It is the first entry in
            // dictionary order, not the first of the sorted Administraties list.
            if (administraties.Count > 0 && string.IsNullOrEmpty(this.Administratie))
            {
                Administratie = administraties.Values.First();
            }
        }
    }
}
