/*
 * Reads cost-centre balances from a multi-database accounting service over ODBC, using a data
 * source name from the shared settings. The settings form supplies user name, password and ODBC
 * password. On a settings change the handler copies the credentials back, lists the administration
 * databases from the main database when an ODBC password is present, and notifies listeners.
 * Callers select an administration by its display text; AdministratieID maps that text back to a
 * database name, which ConnectionString puts into DATABASE. Inlezen shifts the year by a
 * correction from the form, widens the last period, sums balances per account, cost centre and
 * dossier, and formats each row through the customer's templates.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Odbc;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using ValbeVel;
using ObriZa.Forms;
using BelvaRix;

namespace ObriZa
{
    #region Unit4MultiversOnline_Kostenplaatsen

    public class Unit4MultiversOnline_Kostenplaatsen : PakketKoppelingBaseKostenplaatsen
    {
        #region Private Variables

        /// <summary>
        /// Key is the database name, value the display text "[database] description".
        /// Administraties exposes the values, and AdministratieID looks them up in reverse.
        /// </summary>
        private Dictionary<string, string> administraties = new Dictionary<string, string>();
        private FrmUnit4MultiversOnline formulier = null;

        #endregion

        #region Private Properties

        /// <summary>
        /// Throws when no administration is selected, before anything else is built. User name and
        /// password are added only when non-empty, while the ODBC password comes from the form, so
        /// the form must already exist.
        /// </summary>
        private string ConnectionString
        {
            get
            {
                if (string.IsNullOrEmpty(Administratie))
                {
                    throw new Exception("Selecteer eerst een administratie");
                }

                OdbcConnectionStringBuilder sb = new OdbcConnectionStringBuilder();
                sb.Dsn = SettingsDBKoppeling.MultiversOnlineODBCDsn;
                if (!string.IsNullOrEmpty(Username))
                {
                    sb.Add("SVCUID", Username);
                }
                if (!string.IsNullOrEmpty(Password))
                {
                    sb.Add("SVCPWD", Password);
                }

                sb.Add("DATABASE", AdministratieID);
                sb.Add("ODBCPWD", formulier.ODBCWachtwoord);
                return sb.ConnectionString;
            }
        }

        /// <summary>
        /// Returns the key of the first entry whose display text equals Administratie, or null when
        /// none matches, for example after a reload emptied the list.
        /// </summary>
        private string AdministratieID
        {
            get
            {
                return this.administraties.Where(admin => admin.Value.Equals(this.Administratie)).Select(admin => admin.Key).FirstOrDefault();
            }
        }

        public override bool Beschikbaar
        {
            get
            {
                // True when the licence list holds either the package-specific type or the
                // all-packages type.
                return SettingsDBKoppeling.Licentie.Any(t => t == SettingsDBKoppeling.LicentieType.DBU4MLTONL || t == SettingsDBKoppeling.LicentieType.DBALLES);
            }
        }

        /// <summary>
        /// Username and Password are copied into the form only when it is created; later changes
        /// flow back through the settings-changed handler.
        /// </summary>
        public override Form Formulier
        {
            get
            {
                if (formulier == null)
                {
                    formulier = new FrmUnit4MultiversOnline();
                    formulier.Disposed += new EventHandler(formulier_Disposed);
                    formulier.OnSettingsChanged += new EventHandler(formulier_OnSettingsChanged);
                    formulier.Gebruikersnaam = this.Username;
                    formulier.Wachtwoord = this.Password;
                }
                return formulier;
            }
        }

        #endregion

        #region Events

        /// <summary>
        /// Credentials are copied before the reload because GetAdministraties builds its connection
        /// string from Username and Password. Without an ODBC password the list is replaced by an
        /// empty one instead of being queried. Listeners are notified in both cases, and Validate
        /// is not called here.
        /// </summary>
        private void formulier_OnSettingsChanged(object sender, EventArgs e)
        {
            this.Username = formulier.Gebruikersnaam;
            this.Password = formulier.Wachtwoord;
            if (string.IsNullOrEmpty(formulier.ODBCWachtwoord))
            {
                this.administraties = new Dictionary<string, string>();
            }
            else
            {
                GetAdministraties();
            }
            AdministratiesChanged();
        }

        private void formulier_Disposed(object sender, EventArgs e)
        {
            formulier = null;
        }

        #endregion

        #region IPakketKoppeling Implementatie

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
                // Values come back in dictionary insertion order, not sorted; an empty or missing
                // dictionary yields a new empty list.
                if (this.administraties != null && this.administraties.Count > 0)
                {
                    return this.administraties.Values.ToList();
                }
                else return new List<string>();
            }
        }

        public override string FinancieelPakket
        {
            get { return "Unit4 Multivers Online"; }
        }

        public override string PakketID
        {
            get { return "Unit4 Multivers Online"; }
        }

        public override bool InclusiefKostendragers
        {
            get
            {
                return true;
            }
        }

        public override DataTable Inlezen(int periode, int jaar)
        {
            // The correction is parsed from the form's text. An empty or non-numeric value gives
            // 0, and "-1" makes the query read boekjaar jaar-1.
            int correctieBoekjaar = 0;
            int.TryParse(this.formulier.CorrectieBoekjaar, out correctieBoekjaar);
            jaar += correctieBoekjaar;

            // When periode equals the configured number of periods it is raised by one, so the
            // PERIODE <= filter also takes in mutations booked in the next period number. With 12
            // periods, periode 12 becomes 13.
            if (KlantRelatie.AantalPeriodes.Key == periode)
            {
                periode += 1;
            }

            DataTable dt = new DataTable();
            dt.Columns.AddRange(new DataColumn[] { new DataColumn("GrootboekNr", typeof(string)),
                                                   new DataColumn("Omschrijving", typeof(string)),
                                                   new DataColumn("Kostenplaatscode", typeof(string)),
                                                   new DataColumn("Kostenplaatsomschrijving", typeof(string)),
                                                   new DataColumn("Debet", typeof(string)),
                                                   new DataColumn("Credit", typeof(string))});

            // Placeholder {0} is the period and {1} the year, the reverse of their order in the
            // WHERE clause. The LEFT JOINs keep mutations whose ledger, cost-centre or dossier
            // record is missing; their descriptions then read as empty strings.
            string sqlQuery = string.Format("SELECT GROOTBOEKMUTATIES.CDGRBREKENING, " +
                                                   "GROOTBOEK.OMSCHR, " +
                                                   "GROOTBOEKMUTATIES.CDKOSTENPLAATS, " +
                                                   "KOSTENPLAATS.OMSCHR, " +
                                                   "GROOTBOEKMUTATIES.CDDOSSIER, " +
                                                   "DOSSIER.OMSCHR, " +
                                                   "SUM(GROOTBOEKMUTATIES.DEBET - GROOTBOEKMUTATIES.CREDIT) " +
                                            "FROM GROOTBOEKMUTATIES " +
                                            "LEFT JOIN GROOTBOEK ON GROOTBOEK.BOEKJAAR = GROOTBOEKMUTATIES.BOEKJAAR AND GROOTBOEK.CDGRBREKENING = GROOTBOEKMUTATIES.CDGRBREKENING " +
                                            "LEFT JOIN KOSTENPLAATS ON KOSTENPLAATS.CDKOSTENPLAATS = GROOTBOEKMUTATIES.CDKOSTENPLAATS " +
                                            "LEFT JOIN DOSSIER ON DOSSIER.CDDOSSIER = GROOTBOEKMUTATIES.CDDOSSIER " +
                                            "WHERE GROOTBOEKMUTATIES.BOEKJAAR = {1} AND GROOTBOEKMUTATIES.PERIODE <= {0} " +
                                            "GROUP BY GROOTBOEKMUTATIES.CDGRBREKENING, GROOTBOEK.OMSCHR, GROOTBOEKMUTATIES.CDKOSTENPLAATS, KOSTENPLAATS.OMSCHR, GROOTBOEKMUTATIES.CDDOSSIER, DOSSIER.OMSCHR " +
                                            "ORDER BY GROOTBOEKMUTATIES.CDGRBREKENING, GROOTBOEKMUTATIES.CDKOSTENPLAATS, GROOTBOEKMUTATIES.CDDOSSIER", periode, jaar);

            // ConnectionString throws here if no administration has been selected, so nothing is
            // opened.
            using (OdbcConnection conn = new OdbcConnection(this.ConnectionString))
            {
                conn.Open();

                OdbcCommand cmd = new OdbcCommand(sqlQuery, conn);
                OdbcDataReader dr = cmd.ExecuteReader();

                while (dr.Read())
                {
                    string rekeningAlgemeen = dr[0].ToString().Trim();
                    string rekeningOmschrijving = dr[1].ToString().Trim();
                    string kostenplaatscode = dr[2].ToString().Trim();
                    string kostenplaatsomschrijving = dr[3].ToString().Trim();
                    string klantnummer = dr[4].ToString().Trim();
                    string klantomschrijving = dr[5].ToString().Trim();

                    // An unparsable or null sum leaves saldo at 0. A positive balance goes to
                    // debit; zero or a negative one goes to credit as an absolute value rounded to
                    // two decimals, so -5.678 becomes credit "5.68".
                    decimal saldo = 0;
                    string saldoString = dr[6].ToString().Trim();
                    decimal.TryParse(saldoString, out saldo);
                    saldo = Math.Round(saldo, 2);

                    string debet = saldo > 0 ? saldo.ToString() : "0";
                    string credit = saldo > 0 ? "0" : Math.Abs(saldo).ToString();

                    // Dossier code and description fill the customer-number and customer-name
                    // slots of the template arguments.
                    string rekeningnummer = DataUtilities.BepaalWaardeViaOpmaak(KlantRelatie.OpmaakRekeningnummer, rekeningAlgemeen, rekeningOmschrijving, kostenplaatscode, kostenplaatsomschrijving, klantnummer, klantomschrijving);
                    string rekeningOmschrijvingCalc = DataUtilities.BepaalWaardeViaOpmaak(KlantRelatie.OpmaakRekeningomschrijving, rekeningAlgemeen, rekeningOmschrijving, kostenplaatscode, kostenplaatsomschrijving, klantnummer, klantomschrijving);
                    string kostenplaatscodeCalc = DataUtilities.BepaalWaardeViaOpmaak(KlantRelatie.OpmaakKostenplaatscode, rekeningAlgemeen, rekeningOmschrijving, kostenplaatscode, kostenplaatsomschrijving, klantnummer, klantomschrijving);
                    string kostenplaatsomschrijvingCalc = DataUtilities.BepaalWaardeViaOpmaak(KlantRelatie.OpmaakKostenplaatsomschrijving, rekeningAlgemeen, rekeningOmschrijving, kostenplaatscode, kostenplaatsomschrijving, klantnummer, klantomschrijving);

                    dt.Rows.Add(rekeningnummer, rekeningOmschrijvingCalc, kostenplaatscodeCalc, kostenplaatsomschrijvingCalc, debet, credit);
                }
            }
            return dt;
        }

        /// <summary>
        /// Only checks that an ODBC password has been entered. It opens no connection, so wrong
        /// credentials surface later, in GetAdministraties or Inlezen.
        /// </summary>
        public override string Validate()
        {
            string result = null;

            if (string.IsNullOrEmpty(formulier.ODBCWachtwoord))
            {
                result = "ODBCPassRequiered";
            }

            return result;
        }

        #endregion

        #region Private Functions

        /// <summary>
        /// Lists administrations from the main database, using a fixed database name and ODBC
        /// password rather than the form's ODBC password. Each row adds key DBNAME and value
        /// "[DBNAME] OMSCHRIJVING", so database "AB" described as "Test" shows as "[AB] Test".
        /// </summary>
        private void GetAdministraties()
        {
            administraties.Clear();
            var currentCursor = Cursor.Current;
            try
            {
                // The wait cursor is restored in finally, so it is reset even when the query
                // fails.
                Cursor.Current = Cursors.WaitCursor;
                string sqlQuery = "SELECT ADMINISTRATIES.OMSCHRIJVING, ADMINISTRATIES.DBNAME FROM PUBLIC.ADMINISTRATIES ADMINISTRATIES";
                OdbcConnectionStringBuilder sb = new OdbcConnectionStringBuilder();
                sb.Dsn = SettingsDBKoppeling.MultiversOnlineODBCDsn;
                if (!string.IsNullOrEmpty(Username))
                {
                    sb.Add("SVCUID", Username);
                }
                if (!string.IsNullOrEmpty(Password))
                {
                    sb.Add("SVCPWD", Password);
                }
                sb.Add("DATABASE", "MVLMAIN");
                sb.Add("ODBCPWD", "ODBC");

                Dictionary<string, Exception> dicErrors = new Dictionary<string, Exception>();

                using (OdbcConnection conn = new OdbcConnection(sb.ConnectionString))
                {
                    conn.Open();
                    OdbcCommand cmd = new OdbcCommand(sqlQuery, conn);
                    OdbcDataReader dr = cmd.ExecuteReader();
                    while (dr.Read())
                    {
                        administraties.Add(dr[1].ToString(), string.Format("[{0}] {1}", dr[1], dr[0]));
                    }

                }
            }
            catch (Exception ex)
            {
                // Any failure, including a duplicate database name rejected by Add, is logged and
                // the list is emptied so partial results are never exposed.
                Logger.Write(ex);
                administraties.Clear();
            }
            finally
            {
                Cursor.Current = currentCursor;
            }
        }

        #endregion
    }

    #endregion
}
