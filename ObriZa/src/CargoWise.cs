/*
 * Reads general ledger balances straight from a CargoWise One database over ODBC into a
 * four-column DataTable of account, description, debit and credit. Credentials typed on the form
 * are stored in Username and Password and combined with the configured DSN into the connection
 * string; each settings change reloads the company list that serves as administrations. Inlezen
 * runs four queries on one connection: it finds the appropriation account, sums P&L postings
 * through the previous year's period 52, reads the appropriation account's own balance, and lists
 * every other account for the year. The appropriation account is then written as one combined row
 * at the end.
 */
using ValbeVel;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Data.Odbc;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using static ObriZa.SettingsDBKoppeling;

namespace ObriZa
{
	public class CargoWise : PakketKoppelingBase
	{
		#region Declarations

        /// <summary>
        /// Created on first use of Formulier and reset when disposed; Validate reads the user name
        /// from it, so the form must exist first.
        /// </summary>
        ObriZa.Forms.FrmCargoWise formulier;

        #endregion

        /// <summary>
        /// Code van de geselecteerde administratie
        /// </summary>
        protected string AdministratieID
        {
            // Maps the selected display text back to its company code; yields null when nothing
            // matches, and the queries then filter on an empty code.
            get
            {
                return administraties.Where(admin => admin.Value.Equals(Administratie)).Select(admin => admin.Key)
                .FirstOrDefault();
            }
        }

        /// <summary>
        /// Connectionstring naar de database
        /// </summary>
        protected string ConnectionString
        {
            // Without a DSN this is empty, which GetAdministraties treats as not configured;
            // otherwise the stored user name and password are added as UID and PWD.
            get
            {
                if (string.IsNullOrEmpty(SettingsDBKoppeling.CargoWiseODBCDsn))
                {
                    return string.Empty;
                }
                else
                {
                    OdbcConnectionStringBuilder csb = new OdbcConnectionStringBuilder();
                    csb.Dsn = SettingsDBKoppeling.CargoWiseODBCDsn;
                    csb.Add("UID", Username);
                    csb.Add("PWD", Password);
                    return csb.ConnectionString;
                }
            }
        }
        
        public override bool Beschikbaar
        {
            get
            {
                return Licentie.Any(t => t == LicentieType.DBCARGO || t == LicentieType.DBALLES);
            }
        }

        public override Form Formulier
        {
            get
            {
                // A new form is filled from the stored credentials, so reopening it shows the last
                // values entered.
                if (formulier == null)
                {
                    formulier = new Forms.FrmCargoWise();
                    formulier.Disposed += new EventHandler(formulier_Disposed);
                    formulier.OnSettingsChanged += new EventHandler(formulier_OnSettingsChanged);
                    formulier.Gebruikersnaam = Username;
                    formulier.Wachtwoord = Password;
                }
                return formulier;
            }
        }

        /// <summary>
        /// Credentials are copied back before loading, so the connection string already uses them;
        /// with either one empty the list is cleared without connecting, and listeners are told in
        /// both cases.
        /// </summary>
        void formulier_OnSettingsChanged(object sender, EventArgs e)
        {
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

        /// <summary>
        /// Administraties
        /// </summary>
        public override List<string> Administraties
        {
            get
            {
                return administraties.Select(admin => admin.Value).ToList();
                
            }
        }

        #region Properties

        public override string FinancieelPakket
        {
            get
            {
                return "CargoWise One";
            }
        }
        public override string PakketID
        {
            get { return "CargoWiseOne_db"; }
        }

        #endregion

        #region Procedures

        /// <summary>
        /// Keyed by company code, with "name (code)" as the value shown to the user.
        /// </summary>
        private Dictionary<string, string> administraties = new Dictionary<string, string>();

		public override DataTable Inlezen(int periode, int jaar)
		{
			DataTable dt = new DataTable();
			dt.Columns.AddRange(new DataColumn[] { 
                new DataColumn("GrootboekNr", typeof(String)),
                new DataColumn("Omschrijving", typeof(String)),
                new DataColumn("Debet", typeof(String)),
                new DataColumn("Credit", typeof(String))
            });

            // Every query runs on this one connection, which the finally block disposes even when
            // a query throws.
            OdbcConnection cn = new OdbcConnection(ConnectionString);
            try 
            {
                // Period values are year times 100 plus period number; for jaar 2024 this gives
                // 202352, the cut-off for the closing sum below.
                int peridx = ((jaar - 1) * 100) + 52;
                decimal afsluitsaldo = 0;
                string code = "";
                string omschrijvingv = "";
                decimal saldov = 0;

                // For jaar 2024 and periode 3 these are 202401 and 202403.
                int tijdperiode_van = (jaar * 100) + 1;
                int tijdperiode_tm = (jaar * 100) + periode;

                cn.Open();

                //Ophalen grootboekkode resultaat op het balk
                string query = "SELECT ag_accountnum FROM accglheader WHERE ag_pk = (SELECT CONVERT(UNIQUEIDENTIFIER, CONVERT(NVARCHAR(4000), CONVERT(VARBINARY(8000), SD_BINARYVALUE))) FROM stmdata WHERE sd_name = 'GL_PL_APPROPRIATION_ACCOUNT')";

                // Reads a stored system value, converts its binary data to text and then to a
                // uniqueidentifier, and returns the account number of the header with that key.
                OdbcCommand command = new OdbcCommand(query, cn);

                OdbcDataReader reader = command.ExecuteReader();
                // Without a row the code stays empty, so the combined row below depends only on
                // saldov.
                if (reader.Read()) code = reader[0].ToString().Trim();
                reader.Close();


                //Ophalen afsluitposten (als de afsluitperiode gedaan is)
                query = string.Format(@"SELECT SUM(t1.aa_amount)
                    FROM accglaggregate t1
                    JOIN accglheader t2 ON t2.ag_pk = t1.aa_ag
                    JOIN glbbranch t3 ON t3.gb_pk = t1.aa_gb
                    JOIN glbcompany t4 ON t4.gc_pk = t3.gb_gc
                    WHERE t2.ag_accounttype = 'P&L' AND 
                        t1.aa_period <= {0}
                        AND t4.gc_code = ? ", peridx);

                // ODBC parameters are positional, so the order of AddWithValue calls must match
                // the order of the question marks; the names are not used for binding.
                command = new OdbcCommand(query, cn);
                command.Parameters.AddWithValue("gc_code", AdministratieID ?? string.Empty);
                reader = command.ExecuteReader();
                if (reader.Read())
                {
                    afsluitsaldo = 0;
                    // An empty SUM comes back as an empty string, TryParse then fails and the sum
                    // stays 0; parsing follows the current culture.
                    decimal.TryParse(reader[0].ToString().Trim(), out afsluitsaldo);

                }
                reader.Close();

                //Resultaa grootboeknr ophalen
                query = string.Format(@"SELECT t2.ag_accountnum, t2.ag_description, SUM(t1.aa_amount)
                    FROM accglaggregate t1
                    JOIN accglheader t2 ON t2.ag_pk = t1.aa_ag
                    JOIN glbbranch t3 ON t3.gb_pk = t1.aa_gb
                    JOIN glbcompany t4 ON t4.gc_pk = t3.gb_gc
                    WHERE ag_accountnum = ? AND t1.aa_period <= {0} AND t4.gc_code = ? 
                    GROUP BY t2.ag_accountnum, t2.ag_description 
                    ORDER BY t2.ag_accountnum", tijdperiode_tm);

                // The account number binds to the first question mark and the company code to the
                // second; this sum covers every period up to the end period, not only the current
                // year.
                command = new OdbcCommand(query, cn);
                command.Parameters.AddWithValue("ag_accountnum", code ?? string.Empty);
                command.Parameters.AddWithValue("gc_code", AdministratieID ?? string.Empty);
                reader = command.ExecuteReader();

                // Only the first row is read; with no postings on the account, the description
                // stays empty and the balance stays 0.
                if (reader.Read())
                {
                    omschrijvingv = reader[1].ToString().Trim();
                    saldov = 0;
                    decimal.TryParse(reader[2].ToString().Trim(), out saldov);

                }
                reader.Close();

                //Grootboeken ophalen
                query = string.Format(@"SELECT t2.ag_accountnum, t2.ag_description, SUM(t1.aa_amount)
                    FROM accglaggregate t1
                    JOIN accglheader t2 ON t2.ag_pk = t1.aa_ag
                    JOIN glbbranch t3 ON t3.gb_pk = t1.aa_gb
                    JOIN glbcompany t4 ON t4.gc_pk = t3.gb_gc
                    WHERE ((t2.ag_accounttype = 'P&L' AND 
                        t1.aa_period >= {0} AND t1.aa_period <= {1}) OR 
                        (t2.ag_accounttype = 'BSH' AND t1.aa_period <= {1}))
                        AND t4.gc_code = ? 
                    GROUP BY t2.ag_accountnum, t2.ag_description 
                    ORDER BY t2.ag_accountnum", tijdperiode_van, tijdperiode_tm);

                // P&L accounts are summed within the year, balance sheet accounts cumulatively:
                // for jaar 2024 and periode 3, P&L covers 202401 to 202403 and BSH everything up
                // to 202403.
                command = new OdbcCommand(query, cn);
                command.Parameters.AddWithValue("gc_code", AdministratieID ?? string.Empty);
                reader = command.ExecuteReader();
                while (reader.Read())
                {
                    string GLNr = reader[0].ToString().Trim();
                    string omschrijving = reader[1].ToString().Trim();
                    decimal saldo = 0;

                    string dbSaldo = reader[2].ToString().Trim();
                    decimal.TryParse(dbSaldo, out saldo);

                    string debet = "";
                    string credit = "";
                    // Rounds to two decimals with Math.Round's default to-even rule, so 10.005
                    // becomes 10.00 before the debit or credit split.
                    saldo = Math.Round(saldo, 2);
                    debet = saldo > 0 ? saldo.ToString() : "0";
                    credit = saldo > 0 ? "0" : Math.Abs(saldo).ToString();

                    // The appropriation account is skipped here and written once below; dots are
                    // stripped from account numbers, so "1000.10" becomes "100010".
                    if (GLNr != code)
                    {
                        dt.Rows.Add(new Object[] { GLNr.Replace(".", ""), omschrijving, debet, credit });
                    }
                }

                // The combined row is written when the account's own balance or, with an
                // appropriation account, the closing sum is not zero.
                if (saldov != 0 || (afsluitsaldo != 0 && code != ""))
                {
                    // The closing sum is added to the account's own balance: -5000 plus 1200 gives
                    // -3800, written as credit 3800.
                    decimal saldo = afsluitsaldo + saldov;
                    string debet = saldo > 0 ? saldo.ToString() : "0";
                    string credit = saldo > 0 ? "0" : Math.Abs(saldo).ToString();
                    dt.Rows.Add(new Object[] { code.Replace(".", ""), omschrijvingv, debet, credit });
                }

            }
            finally
            {
                if (cn != null) cn.Dispose();
            }

			return dt;
        }

        #endregion

        /// <summary>
        /// Validate
        /// </summary>
        public override string Validate()
        {
            // Returns a message key or null; the DSN is checked before the user name, and the
            // password is not checked here.
            if (string.IsNullOrEmpty(SettingsDBKoppeling.CargoWiseODBCDsn))
            {
                return "CargoWise_ODBC_Requiered";
            }
            else if(string.IsNullOrEmpty(formulier.Gebruikersnaam))
            {
                return "AccountRequiered";
            }

            return null;
        }

        /// <summary>
        /// Get beschikbare administraties
        /// </summary>
        private void GetAdministraties()
        {
            // Clearing keeps the same dictionary, so an early return below leaves the list empty.
            administraties.Clear();

            // Without a DSN no connection is tried and the list stays empty.
            if (string.IsNullOrEmpty(ConnectionString)) return;

            string query = "SELECT gc_code, gc_name FROM glbcompany ORDER BY gc_name";

            using (OdbcConnection cn = new OdbcConnection(ConnectionString))
            {
                cn.Open();

                OdbcCommand command = new OdbcCommand(query, cn);

                OdbcDataReader reader = command.ExecuteReader();
                while (reader.Read())
                {
                    string adminnr = reader[0].ToString();
                    string adminnaam = reader[1].ToString();
                    // A repeated company code makes Add throw; nothing here catches it, so the
                    // exception reaches the settings handler before it raises
                    // AdministratiesChanged.
                    administraties.Add(adminnr, String.Format("{0} ({1})",adminnaam,adminnr));
                }
            }

            // Every value has the form "name (code)" and so is never empty, which means First
            // always finds an entry whenever the list is not empty.
            if (administraties.Count > 0 && String.IsNullOrEmpty(Administratie))
            {
                Administratie = administraties.Where(a => !String.IsNullOrEmpty(a.Value)).First().Value;
            }
        }

    }
}
