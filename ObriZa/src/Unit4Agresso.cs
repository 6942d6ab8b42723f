/*
 * Connects to the ledger database through an ODBC DSN taken from SettingsDBKoppeling, using a user
 * name and password entered on a settings form that is created on first use. When the form reports
 * changed settings, the credentials are copied back. The administration list is then reloaded from
 * the database, or cleared when either credential is empty, and listeners are told through
 * AdministratiesChanged. The selected administration name is mapped back to its code, and every
 * query passes that code as an ODBC parameter. Inlezen returns account totals and balance amounts
 * as text in four columns.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Windows.Forms;
using ValbeVel;
using System.Data.Odbc;
using TorroNia;
using BelvaRix;
using System.Data.Common;
using ObriZa.Forms;

namespace ObriZa
{
    public class Unit4Agresso : PakketKoppelingBase
    {
        /// <summary>
        /// Maps each administration code (cdadmin) to its name. GetAdministraties fills it, and it
        /// is replaced by an empty dictionary when credentials are missing.
        /// </summary>
        private Dictionary<string, string> administraties = new Dictionary<string, string>();

        private FrmUnit4Agresso formulier;

        /// <summary>
        /// Looks up the code for the selected name. Returns null when no entry has that name, and
        /// the first match found when names repeat.
        /// </summary>
        protected string AdministratieID
        {
            get
            {                
                return administraties.Where(admin => admin.Value.Equals(Administratie)).Select((admin) => admin.Key).FirstOrDefault();
            }
        }

        /// <summary>
        /// Empty when no DSN is configured; otherwise the DSN plus UID and PWD from the stored
        /// credentials. It is rebuilt on each read, so it follows credential changes.
        /// </summary>
        protected string ConnectionString
        {
            get
            {
                if (String.IsNullOrEmpty(SettingsDBKoppeling.AgressoODBCDsn))
                    return String.Empty;

                OdbcConnectionStringBuilder builder = new OdbcConnectionStringBuilder();

                builder.Dsn = SettingsDBKoppeling.AgressoODBCDsn;
                builder.Add("UID", Username);
                builder.Add("PWD", Password);

                return builder.ConnectionString;
            }
        }

        public override bool Beschikbaar
        {
            get { return SettingsDBKoppeling.Licentie.Any(t => t == SettingsDBKoppeling.LicentieType.DBU4AGR || t == SettingsDBKoppeling.LicentieType.DBALLES); }
        }

        /// <summary>
        /// Created on first access and reused until it is disposed. The Disposed handler clears the
        /// field, so the next access builds a new form, prefilled with the stored credentials.
        /// </summary>
        public override Form Formulier
        {
            get
            {
                if (formulier == null)
                {
                    formulier = new FrmUnit4Agresso();
                    formulier.Disposed += formulier_Disposed;
                    formulier.OnSettingsChanged += formulier_OnSettingsChanged;
                    
                    formulier.Gebruikersnaam = Username;
                    formulier.Wachtwoord = Password;
                }

                return formulier;
            }
        }

        void formulier_OnSettingsChanged(object sender, EventArgs e)
        {
            Username = formulier.Gebruikersnaam;
            Password = formulier.Wachtwoord;

            // Without both credentials no connection is attempted and the list is emptied;
            // AdministratiesChanged runs in either case.
            if (String.IsNullOrEmpty(formulier.Gebruikersnaam) || String.IsNullOrEmpty(formulier.Wachtwoord))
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
            get
            {
                return true;
            }
        }

        public override List<string> Administraties 
        {
            get 
            {
                return administraties.Select((admin) => admin.Value).ToList();
            }
        }

        public override string FinancieelPakket
        {
            get { return "Unit4 Agresso"; }
        }

        public override string PakketID
        {
            get { return "Unit4 Agresso"; }
        }

        public override DataTable Inlezen(int Periode, int Jaar)
        {
            // When the period equals KlantRelatie.AantalPeriodes.Key, the periode <= filter below
            // also takes in the next period number.
            if (KlantRelatie.AantalPeriodes.Key == Periode)
                Periode++;

            DataTable Result = new DataTable();
            Result.Columns.AddRange(new DataColumn[] {
                new DataColumn("GrootboekNr", typeof(String)),
                new DataColumn("Omschrijving", typeof(String)),
                new DataColumn("Debet", typeof(String)),
                new DataColumn("Credit", typeof(String))
            });

            // Three parts joined by UNION ALL. The first gives per-account sums of saldo-debet and
            // saldo-credit up to the period. The other two give each account's balans-bdrg for the
            // year, in the debit column when cddebcred is 'D' and in the credit column when it is
            // 'C'. One account can therefore appear in up to three rows, which callers must add
            // up.
            String strSQL = String.Format(@"SELECT ""ab-165"".grbreknr, ""ab-158"".""omschr-30"", SUM(""ab-165"".""saldo-debet""), SUM(""ab-165"".""saldo-credit"") " +
                                           @"FROM   DATA.PUB.""ab-165"" " +
                                           @"JOIN   DATA.PUB.""ab-158"" ON ""ab-165"".grbreknr = ""ab-158"".grbreknr " +
                                               @"AND ""ab-165"".boekjaar = ""ab-158"".boekjaar  " +
                                               @"AND ""ab-165"".cdadmin = ""ab-158"".cdadmin " +
                                            @"WHERE 	""ab-165"".periode<={0} " + // {0}: periode.
                                                @"AND ""ab-165"".boekjaar={1} " + // {1}: boekjaar.
                                                @"AND ""ab-165"".cdadmin = ? " + // ?: administratie.
                                           @"GROUP BY ""ab-165"".grbreknr , ""ab-158"".""omschr-30"" " +
                                           @"UNION ALL " +
                                             @"SELECT ""ab-158"".grbreknr, ""ab-158"".""omschr-30"", ""ab-158"".""balans-bdrg"", 0 " +
                                             @"FROM DATA.PUB.""ab-158"" WHERE ""ab-158"".""cddebcred"" = 'D' " +
                                                @"AND ""ab-158"".boekjaar= {1} " + // {1}: boekjaar.
                                                @"AND ""ab-158"".cdadmin = ? " + // ?: administratie.
                                           @"UNION ALL " +
                                           @"SELECT ""ab-158"".grbreknr, ""ab-158"".""omschr-30"",0, ""ab-158"".""balans-bdrg"" " +
                                           @"FROM DATA.PUB.""ab-158"" WHERE ""ab-158"".""cddebcred"" = 'C' " +
                                               @"AND ""ab-158"".boekjaar= {1} " + // {1}: boekjaar.
                                               @"AND ""ab-158"".cdadmin = ? ", // ?: administratie.
            Periode, Jaar);

            using (OdbcConnection Connection = new OdbcConnection(ConnectionString))
            {
                Connection.Open();

                OdbcCommand Query = new OdbcCommand(strSQL, Connection);
                // Adds one parameter for each ? placeholder, in order. ODBC binds them by
                // position, so the distinct names only keep them apart, and all three carry the
                // same administration code.
                for (int i = 0; i < 3; i++)
                    Query.Parameters.AddWithValue("cdadmin" + i, AdministratieID ?? String.Empty);
                OdbcDataReader Array = Query.ExecuteReader();

                while (Array.Read())
                {
                    // Values are copied as trimmed text, summed amounts included, in the order
                    // account, description, debit, credit.
                    Result.Rows.Add(new string[] { 
                            Array[0].ToString().Trim(),
                            Array[1].ToString().Trim(),
                            Array[2].ToString().Trim(),
                            Array[3].ToString().Trim(),
                        });
                }
            }

            return Result;
        }

        /// <summary>
        /// Returns a resource key naming the first missing setting, or null when the settings are
        /// usable. Reads the open form, or the stored user name when no form exists.
        /// </summary>
        public override string Validate()
        {
            if (String.IsNullOrEmpty(SettingsDBKoppeling.AgressoODBCDsn)) return "Agresso_ODBC_Requiered";
            // Reads the form's current user name when the form exists, because Username is updated
            // only when the form raises OnSettingsChanged; the password is not checked here.
            if (String.IsNullOrEmpty(formulier != null ? formulier.Gebruikersnaam : Username)) return "AccountRequiered";

            return null;  
        }

        private void GetAdministraties()
        {
            // Cleared first, so a missing DSN leaves the list empty.
            administraties.Clear();

            if (String.IsNullOrEmpty(ConnectionString))
                return;

            String query = @"SELECT cdadmin, naam FROM   DATA.PUB.""sb-02""";

            using (OdbcConnection Connection = new OdbcConnection(ConnectionString))
            {
                Connection.Open();

                OdbcCommand Query = new OdbcCommand(query, Connection);
                OdbcDataReader Reader = Query.ExecuteReader();

                while (Reader.Read())
                {
                    // Dictionary.Add throws on a repeated cdadmin code.
                    administraties.Add(Reader[0].ToString(), Reader[1].ToString());
                }
            }
            
            // Picks a default only when none is set: the first entry with a non-empty name. First
            // throws if every name is empty.
            if (administraties.Count > 0 && String.IsNullOrEmpty(Administratie))
            {
                Administratie = (administraties.First((a) => !String.IsNullOrEmpty(a.Value)).Value);                
            }
        }     
    }
}
