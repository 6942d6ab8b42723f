/*
 * Reads cost-centre ledger balances from one Multivers Online administration over ODBC and returns
 * them as a six-column table of formatted account and cost-centre values with separate debit and
 * credit amounts. Formulier creates the settings form on first use. When the form's settings
 * change, the credentials are copied back and the administration list is either reloaded from the
 * MVLMAIN database or cleared, and then AdministratiesChanged is raised. The administraties
 * dictionary maps each database name to its display text, and ConnectionString uses it in reverse
 * to turn the selected display text back into a database name. Inlezen and Validate read values
 * from the form, so Formulier must have been accessed before either is called.
 */
#region Using Directives
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using Microsoft.Practices.EnterpriseLibrary.Logging;
using ObriZa.Forms;
using ValbeVel;
using BelvaRix;
using Noogen.Validation;
using System.Data.Odbc;
using System.Security.Principal;
using System.Data;
#endregion

namespace ObriZa
{
    /// <summary>
    /// 
    /// </summary>
    public class Stokvis_Unit4MultiversOnline_Kostenplaatsen : PakketKoppelingBaseKostenplaatsen
    {
        #region Private Properties
        /// <summary>
        /// Settings form, created by Formulier and set back to null when it is disposed, so the
        /// next access builds a new one.
        /// </summary>
        private FrmUnit4MultiversOnline formulier;
        /// <summary>
        /// Keys are DBNAME values and values are display texts of the form "[DBNAME] OMSCHRIJVING",
        /// filled by GetAdministraties. Keys must be unique, so a repeated DBNAME throws inside
        /// GetAdministraties, which then empties the dictionary.
        /// </summary>
        private Dictionary<string, string> administraties = new Dictionary<string, string>();
        
        /// <summary>
        /// Builds the ODBC connection string for the selected administration. It uses the DSN from
        /// settings, the optional service user and password, the database name found through
        /// AdministratieID and the ODBC password from the form. It throws when no administration is
        /// selected.
        /// </summary>
        private string ConnectionString
        {
            get
            {
                if (string.IsNullOrEmpty(Administratie))
                {
                    throw new Exception("Selecteer eerst een administratie");
                }

                OdbcConnectionStringBuilder b = new OdbcConnectionStringBuilder();
                b.Dsn = SettingsDBKoppeling.MultiversOnlineODBCDsn;

                // The service user and password are left out of the string when they are empty.
                if (!string.IsNullOrEmpty(Username))
                {
                    b.Add("SVCUID", Username);
                }

                if (!string.IsNullOrEmpty(Password))
                {
                    b.Add("SVCPWD", Password);
                }

                // DATABASE receives the DBNAME key, not the display text held in Administratie.
                b.Add("DATABASE", AdministratieID);
                b.Add("ODBCPWD", formulier.ODBCWachtwoord);

                return b.ConnectionString;
            }
        }

        private string AdministratieID
        {
            get
            {
                // Finds the first key whose display text equals Administratie, so selecting
                // "[ADM01] Demo" yields "ADM01". It returns null when nothing matches, for example
                // when the list has not been loaded.
                return administraties.Where(admin => admin.Value.Equals(Administratie)).Select(admin => admin.Key).FirstOrDefault();
            }
        }
        #endregion
        
        #region Public properties

        #region Beschikbaar
        /// <summary>
        /// Bepaalt of deze pakketkoppeling gebruikt kan worden.
        /// </summary>
        public override bool Beschikbaar
        {
            get
            {
                // The link is available only when the licence list contains STOKMLTONL.
                return SettingsDBKoppeling.Licentie.Any(t => t.Equals(SettingsDBKoppeling.LicentieType.STOKMLTONL));
            }
        }
        #endregion

        #region Formulier

        /// <summary>
        /// 
        /// </summary>
        public override Form Formulier
        {
            get
            {
                // The form is built only once per lifetime. Its Disposed and OnSettingsChanged
                // events are hooked, and it is pre-filled with the stored username and password.
                if (formulier == null)
                {
                    formulier = new FrmUnit4MultiversOnline();

                    formulier.Disposed += new EventHandler(formulier_Disposed);
                    formulier.OnSettingsChanged += new EventHandler(formulier_OnSettingsChanged);

                    formulier.Gebruikersnaam = Username;
                    formulier.Wachtwoord = Password;
                }

                return formulier;
            }
        }

        /// <summary>
        /// Copies the credentials from the form first, because GetAdministraties reads Username and
        /// Password. It then reloads or clears the list and finally notifies listeners, so they see
        /// the new list.
        /// </summary>
        private void formulier_OnSettingsChanged(object sender, EventArgs e)
        {
            Username = formulier.Gebruikersnaam;
            Password = formulier.Wachtwoord;

            // Without an ODBC password no connection is attempted, and the list becomes empty.
            if (string.IsNullOrEmpty(formulier.ODBCWachtwoord))
            {
                administraties = new Dictionary<string, string>();
            }
            else
            {
                GetAdministraties();
            }

            AdministratiesChanged();
        }

        private void formulier_Disposed(object sender, EventArgs e)
        {
            // Dropping the reference makes Formulier build a fresh form with its handlers on the
            // next access.
            formulier = null;
        }
        #endregion

        #region RequieresLogin
        /// <summary>
        /// 
        /// </summary>
        public override bool? RequieresLogin
        {
            get
            {
                return null;
            }
        }
        #endregion

        #region Administraties
        /// <summary>
        /// 
        /// </summary>
        public override List<String> Administraties
        {
            get
            {
                // Returns the display texts, or an empty list when nothing has been loaded.
                if (administraties != null && administraties.Count > 0)
                {
                    return administraties.Values.ToList();
                }
                else return new List<string>();
            }
        }
        #endregion

        #region Pakket
        /// <summary>
        /// 
        /// </summary>
        public override string FinancieelPakket
        {
            get
            {
                return "Unit4 Multivers Online Stokvis";
            }
        }
        #endregion

        #region PakketID
        /// <summary>
        /// 
        /// </summary>
        public override string PakketID
        {
            get
            {
                return "Stokvis Unit4 Multivers Online";
            }
        }
        #endregion

        #region Inlezen

        /// <summary>
        /// 
        /// </summary>
        /// <param name="periode"></param>
        /// <param name="jaar"></param>
        /// <returns></returns>
        public override System.Data.DataTable Inlezen(int periode, int jaar)
        {
            // TryParse leaves 0 when the correction text is empty or not a number. Example: jaar
            // 2023 with a correction of "-1" queries BOEKJAAR 2022.
            int correctieBoekjaar = 0;
            int.TryParse(formulier.CorrectieBoekjaar, out correctieBoekjaar);
            jaar += correctieBoekjaar;

            // When periode equals the customer's period count, it is raised by one so that the
            // PERIODE filter also takes in the next period number. For example, with 12 periods,
            // periode 12 becomes 13.
            if (KlantRelatie.AantalPeriodes.Key == periode)
            {
                periode++;
            }    

            DataTable result = new DataTable();
            result.Columns.AddRange(new DataColumn[] { new DataColumn("GrootboekNr", typeof(String)), 
                                                       new DataColumn("Omschrijving", typeof(String)),
                                                       new DataColumn("Kostenplaatscode", typeof(String)),
                                                       new DataColumn("Kostenplaatsomschrijving",typeof(String)),
                                                       new DataColumn("Debet", typeof(String)),
                                                       new DataColumn("Credit", typeof(String))});

            // Sums debit minus credit per account, cost centre and dossier for the fiscal year,
            // cumulative up to and including periode. The LEFT JOINs keep mutations whose account,
            // cost centre or dossier has no matching description row. Both numbers are formatted
            // straight into the SQL text.
            string query = string.Format("SELECT " +
                                            "GROOTBOEKMUTATIES.CDGRBREKENING, " + 
                                            "GROOTBOEK.OMSCHR, " + 
                                            "GROOTBOEKMUTATIES.CDKOSTENPLAATS, " +
                                            "KOSTENPLAATS.OMSCHR, " + 
                                            "GROOTBOEKMUTATIES.CDDOSSIER, " +
                                            "DOSSIER.OMSCHR, " + 
                                            "SUM(GROOTBOEKMUTATIES.DEBET - GROOTBOEKMUTATIES.CREDIT) " +
                                         "FROM GROOTBOEKMUTATIES " +
                                         "LEFT JOIN GROOTBOEK " + 
                                         "ON GROOTBOEK.BOEKJAAR = GROOTBOEKMUTATIES.BOEKJAAR " +
                                         "AND GROOTBOEK.CDGRBREKENING = GROOTBOEKMUTATIES.CDGRBREKENING " + 
                                         "LEFT JOIN KOSTENPLAATS " + 
                                         "ON KOSTENPLAATS.CDKOSTENPLAATS = GROOTBOEKMUTATIES.CDKOSTENPLAATS " +
                                         "LEFT JOIN DOSSIER " + 
                                         "ON DOSSIER.CDDOSSIER = GROOTBOEKMUTATIES.CDDOSSIER " +
                                         "WHERE GROOTBOEKMUTATIES.BOEKJAAR = {1} " +
                                         "AND GROOTBOEKMUTATIES.PERIODE <= {0} " +
                                         "GROUP BY GROOTBOEKMUTATIES.CDGRBREKENING, " +
                                         "GROOTBOEK.OMSCHR, GROOTBOEKMUTATIES.CDKOSTENPLAATS, " + 
                                         "KOSTENPLAATS.OMSCHR, GROOTBOEKMUTATIES.CDDOSSIER, " +
                                         "DOSSIER.OMSCHR ORDER BY GROOTBOEKMUTATIES.CDGRBREKENING, " + 
                                         "GROOTBOEKMUTATIES.CDKOSTENPLAATS, GROOTBOEKMUTATIES.CDDOSSIER",
                                        periode, jaar);

            using (OdbcConnection connection = new OdbcConnection(ConnectionString))
            {
                connection.Open();
                OdbcCommand command = new OdbcCommand(query, connection);
                OdbcDataReader reader = command.ExecuteReader();

                while (reader.Read())
                {
                    // Columns are read by position in SELECT order: 0 account, 1 account
                    // description, 2 cost centre, 3 its description, 4 dossier, 5 its description,
                    // 6 summed amount. A NULL from a LEFT JOIN becomes an empty string.
                    string rekeningnummer = reader[0].ToString().Trim();
                    string rekeningomschrijving = reader[1].ToString().Trim();

                    string kostenplaatscode = reader[2].ToString().Trim();
                    string kostenplaatsomschrijving = reader[3].ToString().Trim();

                    string dossiercode = reader[4].ToString().Trim();
                    string dossieromschrijving = reader[5].ToString().Trim();
                    // Dossier codes longer than six characters are cut to their first six. Shorter
                    // codes stay as they are.
                    if (dossiercode.Length >= 6) dossiercode = dossiercode.Substring(0, 6);

                    decimal bedrag = new decimal(0);

                    string bedragStr = reader[6].ToString().Trim();
                    // An amount that cannot be parsed counts as 0. The result is rounded to two
                    // decimals.
                    decimal.TryParse(bedragStr, out bedrag);
                    bedrag = Math.Round(bedrag, 2);

                    // A positive net goes to Debet and Credit gets "0". Otherwise Debet is "0" and
                    // Credit holds the absolute value, so a net of -40 gives Credit 40, and a net
                    // of zero puts "0" in both columns.
                    string debet = bedrag > 0 ? bedrag.ToString() : "0";
                    string credit = bedrag > 0 ? "0" : Math.Abs(bedrag).ToString();

                    // Each of the four output values passes the same six source values to
                    // BepaalWaardeViaOpmaak, using the customer's format for that column.
                    string waardeRekeningnummer = DataUtilities.BepaalWaardeViaOpmaak(KlantRelatie.OpmaakRekeningnummer,
                                                                rekeningnummer,
                                                                rekeningomschrijving,
                                                                kostenplaatscode,
                                                                kostenplaatsomschrijving,
                                                                dossiercode,
                                                                dossieromschrijving);

                    string waardeRekeningomschrijving = DataUtilities.BepaalWaardeViaOpmaak(KlantRelatie.OpmaakRekeningomschrijving,
                                                                rekeningnummer,
                                                                rekeningomschrijving,
                                                                kostenplaatscode,
                                                                kostenplaatsomschrijving,
                                                                dossiercode,
                                                                dossieromschrijving);

                    string waardeKostenplaatscode = DataUtilities.BepaalWaardeViaOpmaak(KlantRelatie.OpmaakKostenplaatscode,
                                                                rekeningnummer,
                                                                rekeningomschrijving,
                                                                kostenplaatscode,
                                                                kostenplaatsomschrijving,
                                                                dossiercode,
                                                                dossieromschrijving);

                    string waardeKostenplaatsomschrijving = DataUtilities.BepaalWaardeViaOpmaak(KlantRelatie.OpmaakKostenplaatsomschrijving,
                                                                rekeningnummer,
                                                                rekeningomschrijving,
                                                                kostenplaatscode,
                                                                kostenplaatsomschrijving,
                                                                dossiercode,
                                                                dossieromschrijving);

                    // Rows whose net amount is zero are added as well.
                    result.Rows.Add(new object[] { waardeRekeningnummer, 
                                                   waardeRekeningomschrijving, 
                                                   waardeKostenplaatscode,
                                                   waardeKostenplaatsomschrijving,
                                                   debet, 
                                                   credit });
                }
                                }
            return result;
        }

        #endregion

        #region Validate

        /// <summary>
        /// 
        /// </summary>
        /// <returns></returns>
        public override string Validate()
        {
            // Returns a message key when the form has no ODBC password. Null means valid.
            string ret = null;

            if (string.IsNullOrEmpty(formulier.ODBCWachtwoord))
            {
                ret = "ODBCPassRequiered";
            }
            return ret;
        }
        #endregion

        #endregion

        #region Private Methods

        /// <summary>
        /// Loads the administration list from the ADMINISTRATIES table in MVLMAIN, using the same
        /// DSN and credentials. Any failure is logged and leaves the list empty instead of
        /// throwing. The previous cursor is restored in finally, whatever the outcome.
        /// </summary>
        private void GetAdministraties()
        {
            administraties.Clear();

            Cursor origCursor = Cursor.Current;
            try
            {
                Cursor.Current = Cursors.WaitCursor;

                string query = "SELECT ADMINISTRATIES.OMSCHRIJVING, ADMINISTRATIES.DBNAME FROM PUBLIC.ADMINISTRATIES ADMINISTRATIES";

                OdbcConnectionStringBuilder b = new OdbcConnectionStringBuilder();
                b.Dsn = SettingsDBKoppeling.MultiversOnlineODBCDsn;

                if (!string.IsNullOrEmpty(Username))
                {
                    b.Add("SVCUID", Username);
                }

                if (!string.IsNullOrEmpty(Password))
                {
                    b.Add("SVCPWD", Password);
                }

                // Uses the fixed MVLMAIN database because the list is needed before any
                // administration is chosen, and ConnectionString would throw at that point.
                b.Add("DATABASE", "MVLMAIN");
                b.Add("ODBCPWD", formulier.ODBCWachtwoord);

                Dictionary<string, Exception> logging = new Dictionary<string, Exception>();

                using (OdbcConnection connection = new OdbcConnection(b.ConnectionString))
                {
                    connection.Open();
                    OdbcCommand command = new OdbcCommand(query, connection);

                    OdbcDataReader reader = command.ExecuteReader();

                    while (reader.Read())
                    {
                        // Example: DBNAME "ADM01" with OMSCHRIJVING "Demo" is stored under key
                        // "ADM01" as "[ADM01] Demo".
                        administraties.Add(reader[1].ToString(), string.Format("[{0}] {1}", reader[1], reader[0]));
                    }
                 }

            }
            catch (Exception ex)
            {
                Logger.Write(ex);
                // Clearing removes any entries added before the failure, so a partial list is
                // never kept.
                administraties.Clear();
            }
            finally
            {
                Cursor.Current = origCursor;
            }
        }       
        #endregion
    }
}
