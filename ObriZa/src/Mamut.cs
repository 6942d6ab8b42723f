/*
 * Reads account balances from a Mamut SQL Server. The settings form is seeded with the stored
 * Username and Password and writes them back when its settings change. GetAdministraties then
 * reads the client list from the System0001 database. Each client is stored under its database
 * name with the client name as the shown text, and ConnectionString turns the selected name back
 * into that database for Inlezen. SQL login is used when both username and password are set,
 * otherwise Windows authentication.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using System.Data.SqlClient;
using BelvaRix;
using ObriZa.Forms;
using static ObriZa.SettingsDBKoppeling;
using ValbeVel;

namespace ObriZa
{
    public class Mamut : SQLServerPakketkoppeling
    {
        ObriZa.Forms.FrmMamut formulier = null;

        /// <summary>
        /// Maps each client's database name to its client name. The selection holds the name, and
        /// the key is used as the catalog.
        /// </summary>
        private Dictionary<string, string> administraties = new Dictionary<string, string>();

        #region Terugleverwaarden
        public override Form Formulier
        {
            get
            {
                if (formulier == null)
                {
                    // The credentials are copied into the form only here, when it is created.
                    formulier = new ObriZa.Forms.FrmMamut();
                    formulier.Disposed += new EventHandler(formulier_Disposed);
                    formulier.OnSettingsChanged += new EventHandler(formulier_OnSettingsChanged);
                    formulier.Gebruikersnaam = Username;
                    formulier.Wachtwoord = Password;
                }
                return formulier;
            }
        }

        /// <summary>
        /// The form's credentials are saved before the list is reloaded, because GetAdministraties
        /// builds its connection from Username and Password.
        /// </summary>
        void formulier_OnSettingsChanged(object sender, EventArgs e)
        {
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
        /// Throws when no administration is selected or no server is set. First also throws when
        /// the selected name is not in the list.
        /// </summary>
        private String ConnectionString
        {
            get
            {
                if (String.IsNullOrEmpty(Administratie))
                {
                    throw new Exception("Selecteer eerst een administratie");
                }

                if (String.IsNullOrEmpty(DBServer))
                {
                    throw new Exception("Er is geen Sql-server opgegeven");
                }
                
                SqlConnectionStringBuilder builder = new SqlConnectionStringBuilder();
                builder.DataSource = DBServer;
                builder.InitialCatalog = administraties.First(a => a.Value.Equals(Administratie)).Key;
                builder.PersistSecurityInfo = true;
                // SQL authentication needs both a user name and a password; if either is empty,
                // integrated security is used.
                if (!String.IsNullOrEmpty(Username) && !String.IsNullOrEmpty(Password))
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

        private String DBServer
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

        public override List<String> Administraties
        {
            get
            {
                return administraties.Values.OrderBy(naam => naam).ToList();
            }
        }

        public override String FinancieelPakket
        {
            get
            {
                return "Mamut";
            }
        }

        public override String PakketID
        {
            get
            {
                return "Mamut_sql";
            }
        }

        public override bool Beschikbaar
        {
            get
            {
                return SettingsDBKoppeling.Licentie.Any(t => t == LicentieType.DBMAMUT || t == LicentieType.DBALLES);
            }
        }

        /// <summary>
        /// Builds one row per account, holding debit minus credit summed over the year's lines up
        /// to the given period.
        /// </summary>
        public override System.Data.DataTable Inlezen(int periode, int jaar)
        {
            System.Data.DataTable t = new System.Data.DataTable();
            t.Columns.AddRange(new System.Data.DataColumn[] {
                new System.Data.DataColumn("GrootboekNr", typeof(String))
               ,new System.Data.DataColumn("Omschrijving", typeof(String))
               ,new System.Data.DataColumn("Debet", typeof(String))
               ,new System.Data.DataColumn("Credit", typeof(String))
               });

            var CurPeriode = periode;
            // When periode is the last period of the client relation, the filter widens to period
            // 13. For example, with AantalPeriodes.Key 12, asking for period 12 sums the periods
            // up to 13, while asking for period 5 sums those up to 5.
            if (KlantRelatie.AantalPeriodes.Key == periode)
                CurPeriode = 13;


            // The year and period filters sit in the join condition, so accounts without matching
            // lines still appear, with a NULL sum.
            String sqlbalans = String.Format(@"SELECT ACC.[ACCID] 
    ,ACC.[DESC] 
    ,SUM(Debet-KREDIT) as SALDO 
FROM [G_ACC] ACC 
LEFT JOIN [G_MAINL] L  ON ACC.ACCID = L.ACCID and L.accyear = {0} and L.period <= {1} 
GROUP BY ACC.ACCID, ACC.[DESC] 
ORDER BY ACC.accid 
", jaar
 , CurPeriode
);

            using (SqlConnection link = new SqlConnection(ConnectionString))
            {
                link.Open();

                SqlCommand commandBalans = new SqlCommand(sqlbalans, link);
                commandBalans.CommandTimeout = SQLTimeout;
                var readerBalans = commandBalans.ExecuteReader();
                while (readerBalans.Read())
                {
                    // A NULL sum is passed on as the text 0.
                    String szSaldo = readerBalans[2] != DBNull.Value ? readerBalans[2].ToString() : "0";
                    Decimal dSaldo = BelvaRix.TypeHelper.TekstNaarBedrag(szSaldo);
                    // A positive balance goes to Debet, and a negative one, negated, goes to
                    // Credit; for -250, Debet is "0" and Credit "250". Zero balances are still
                    // added, with "0" in both columns.
                    t.Rows.Add(new Object[] { readerBalans[0].ToString().Trim(), readerBalans[1].ToString().Trim(), dSaldo > 0 ? dSaldo.ToString() : "0", dSaldo < 0 ? (dSaldo * -1).ToString() : "0" });

                }

            }
            return t;
        }

        public override string Validate()
        {
            string retval = null;
                
            // Only the server name is checked. A missing administration shows up later, as an
            // exception from ConnectionString when Inlezen runs.
            if (string.IsNullOrEmpty(DBServer))
            {
                retval = "GeenMamutServerOpgegeven";
            }

            return retval;
        }

        /// <summary>
        /// Clears the list and, when a server is set, connects to the System0001 database using the
        /// same credential rule as ConnectionString.
        /// </summary>
        private void GetAdministraties()
        {
            administraties.Clear();
            try
            {
                if (!String.IsNullOrEmpty(DBServer))
                {
                    SqlConnectionStringBuilder builder = new SqlConnectionStringBuilder();
                    builder.DataSource = DBServer;
                    builder.InitialCatalog = "System0001";
                    builder.PersistSecurityInfo = true;
                    if (!String.IsNullOrEmpty(Username) && !String.IsNullOrEmpty(Password))
                    {
                        builder.UserID = Username;
                        builder.Password = Password;
                    }
                    else
                    {
                        builder.IntegratedSecurity = true;
                    }
                    builder.ConnectTimeout = SQLTimeout;

                    String sql = "SELECT [ClientID] ,[ClientName] ,[Database] FROM [G_CLIENT]";

                    using (SqlConnection link = new SqlConnection(builder.ConnectionString))
                    {
                        link.Open();
                        SqlCommand command = new SqlCommand(sql, link);
                        command.CommandTimeout = SQLTimeout;
                        var reader = command.ExecuteReader();

                        while (reader.Read())
                        {
                            String sid = reader[2].ToString();
                            String snaam = reader[1].ToString();
                            // A repeated database name makes Add throw, which ends the loop and
                            // goes to the catch below.
                            administraties.Add(sid, snaam);
                        }
                    }

                }
            }
            catch (Exception exc)
            {
                // Errors are shown over the settings form and logged. The list keeps the clients
                // read before the failure.
                MessageBox.Show(Formulier, exc.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                Logger.Write(exc);
            }

            // When nothing is selected yet, the first loaded client name is chosen, in the
            // dictionary's enumeration order.
            if (administraties.Count > 0 && String.IsNullOrEmpty(Administratie))
            {
                Administratie = administraties.Values.First();
            }
        }
        #endregion

    }
}
