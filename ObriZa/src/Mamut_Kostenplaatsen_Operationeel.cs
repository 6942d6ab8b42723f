/*
 * Turns Mamut invoice lines into ledger-style rows for one company database. For each customer and
 * product it emits three rows carrying quantity, revenue and cost, keyed by a prefixed product
 * code and tagged with the customer as cost centre. BronSoort reports it as an operational source.
 * Credentials come from the settings form. GetAdministraties loads database and company names from
 * System0001, and ConnectionString resolves the selected company to its database, so that list
 * must be filled before Inlezen runs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using System.Data;
using System.Data.SqlClient;
using ValbeVel;
using DotNetOpenAuth.OAuth2;
using ObriZa.Forms;

namespace ObriZa
{
    public class Mamut_Kostenplaatsen_Operationeel : SQLServerPakketkoppelingKostenplaatsen
    {
        /// <summary>
        /// Maps database name (key) to company name (value). ConnectionString looks up the first
        /// key whose value equals the selected Administratie.
        /// </summary>
        Dictionary<string, string> administraties = new Dictionary<string, string>();
        FrmMamut formulier;
        public override Form Formulier
        {
            get
            {
                // The form is created lazily and reused. Disposing it clears this field, so a
                // later access builds a new form with the current credentials.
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
        /// Stores the edited credentials, then reloads the company list with them before the
        /// inherited AdministratiesChanged is called.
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
                // An empty selection or server name throws with a message. A selected name absent
                // from administraties makes First below throw InvalidOperationException.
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
                // User name and password are used only when both are filled; otherwise integrated
                // Windows security is used.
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
            get { return "Mamut operationeel"; }
        }

        public override string PakketID
        {
            get { return "Mamut_sql_op"; }
        }

        public override BelvaRix.BronSoort BronSoort
        {
            get { return BelvaRix.BronSoort.Operationeel; }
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


            // Only orders with STATUSID 5600 or higher are summed, invoiced in year jaar in a
            // month up to periode, with a product and a non-zero invoiced quantity. Lines group
            // under the order's main contact when MAINCONTID finds one, else under the ordering
            // contact. The description is the largest PRODDESC in the group. Revenue and cost are
            // summed as price or cost times quantity, then rounded to two decimals.
            string query = String.Format(@"SELECT ISNULL(C2.CONTID, C.CONTID) CONTACTID 
      ,ISNULL(C2.CUSTID, C.CUSTID) CUSTID 
      ,ISNULL(C2.NAME, C.NAME) CONTNAME --Contactpersoon 
      ,[PRODID] --productcode 
      ,MAX([PRODDESC]) PRODDESC --Productomschrijving (willekeurig indien meerdere met zelfde nummer) 
      ,SUM([QTYINV]) QTY -- aantal op facturen 
      ,ROUND(SUM([PRODPRICE]*QTYINV),2) TOTALREV -- totaal omzet 
      ,ROUND(SUM([PRODCOST]*QTYINV),2) TOTALCOST -- totaal inkoop 
FROM [G_ORDERL] L 
JOIN [G_ORDER] O on L.LINKID = O.LINKID 
JOIN [G_CONTAC] C on O.CONTID = C.CONTID 
LEFT JOIN [G_CONTAC] C2 on C2.CONTID = O.MAINCONTID 
WHERE O.STATUSID >= 5600  -- facturen 
AND YEAR(O.DATEINVOICE) = {0} 
AND MONTH(O.DATEINVOICE) <= {1}  
AND PRODID IS NOT NULL 
AND QTYINV <> 0  
GROUP BY 
ISNULL(C2.CONTID, C.CONTID) --CONTID 
,ISNULL(C2.CUSTID, C.CUSTID) 
,ISNULL(C2.NAME, C.NAME) --CONTNAME 
,[PRODID] 
ORDER BY ISNULL(C2.CUSTID, C.CUSTID) ,[PRODID]", jaar, periode);

            using (SqlConnection conn = new SqlConnection(this.ConnectionString))
            {
                conn.Open();
                SqlCommand cmd = new SqlCommand(query, conn) { CommandTimeout = SQLTimeout };
                SqlDataReader reader = cmd.ExecuteReader();
                while (reader.Read())
                {
                    // Each sum falls back to "0" when NULL, for example when every cost in the
                    // group is NULL, before TekstNaarBedrag converts it to a decimal.
                    string sAantal = reader[5] != DBNull.Value ? reader[5].ToString() : "0";
                    decimal aantal = BelvaRix.TypeHelper.TekstNaarBedrag(sAantal);
                    string sBedrag = reader[6] != DBNull.Value ? reader[6].ToString() : "0";
                    decimal bedrag = BelvaRix.TypeHelper.TekstNaarBedrag(sBedrag);
                    string sKost = reader[7] != DBNull.Value ? reader[7].ToString() : "0";
                    decimal kost = BelvaRix.TypeHelper.TekstNaarBedrag(sKost);
                    // The product code is trimmed and left-padded with zeros to eight characters,
                    // then prefixed with 1, 2 or 3 below. Product "123" yields 100000123 for
                    // units, 200000123 for revenue and 300000123 for cost. Codes longer than eight
                    // characters are not cut.
                    string relnr = reader[3].ToString().Trim().PadLeft(8,'0');
                    // A positive value goes to Debet, a negative one to Credit without its sign,
                    // and zero puts "0" in both. For example, quantity -4 gives Debet "0" and
                    // Credit "4". The customer id and contact name fill the cost-centre columns.
                    table.Rows.Add("1" + relnr, "Units: " + reader[4].ToString().Trim(), reader[1].ToString().Trim(), reader[2].ToString().Trim(), aantal > 0 ? aantal.ToString() : "0", aantal < 0 ? (aantal * -1).ToString() : "0");
                    table.Rows.Add("2" + relnr, reader[4].ToString().Trim(), reader[1].ToString().Trim(), reader[2].ToString().Trim(), bedrag > 0 ? bedrag.ToString() : "0", bedrag < 0 ? (bedrag * -1).ToString() : "0");
                    table.Rows.Add("3" + relnr, "Cost of Sales: " + reader[4].ToString().Trim(), reader[1].ToString().Trim(), reader[2].ToString().Trim(), kost > 0 ? kost.ToString() : "0", kost < 0 ? (kost * -1).ToString() : "0");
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
            // The list is emptied first, so a failed load or a missing server name leaves no
            // companies.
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

                    // Each row of G_CLIENT adds a database-to-company pair. A repeated database
                    // name makes Add throw; the catch reports it, and the pairs read before it are
                    // kept.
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
                // Showing the error with Formulier as owner creates the form if needed. The
                // exception is then logged and swallowed.
                MessageBox.Show(Formulier, ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                Logger.Write(ex);
            }
            // A default is chosen only when none is selected: the first company in dictionary
            // order.
            if (administraties.Count > 0 && string.IsNullOrEmpty(this.Administratie))
            {
                Administratie = administraties.Values.First();
            }
        }
    }
}
