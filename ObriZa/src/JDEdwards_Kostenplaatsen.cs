using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using System.Data.Odbc;
using ObriZa;

namespace ObriZa
{
    /// <summary>
    /// Connector that reads JD Edwards ledger balances per cost center over a DSN and returns them
    /// as debit and credit rows.
    /// </summary>
    public class JDEdwards_Kostenplaatsen : PakketKoppelingBaseKostenplaatsen
    {
        private ObriZa.Forms.FrmJDEdwards formulier;
        private string administratie;
        private Dictionary<string, string> administraties = new Dictionary<string, string>();

        #region Form

        public override Form Formulier
        {
            get
            {
                // Als het formulier nog niet gecreerd is dan wel doen
                if (formulier == null)
                {
                    formulier = new ObriZa.Forms.FrmJDEdwards();
                    // De formulier verwijzingen instellen
                    formulier.Disposed += new EventHandler(formulier_Disposed);
                    formulier.OnSettingsChanged += new EventHandler(formulier_OnSettingsChanged);

                    // When an administration is already chosen, its label has the form
                    // "description (DSN/company)", so the DSN is recovered from between the last
                    // '(' and the last '/'.
                    if (!string.IsNullOrEmpty(Administratie))
                    {
                        int iDsn0 = Administratie.LastIndexOf('(');
                        int iDsn1 = Administratie.LastIndexOf('/');
                        // The label must contain '(' before '/' for a DSN to be found; a label
                        // without these leaves the form's DSN unchanged.
                        if (iDsn0 != 0 && iDsn1 > iDsn0)
                            formulier.JDEdwardsDSN = Administratie.Substring(iDsn0 + 1, iDsn1 - iDsn0 - 1);
                    }
                }

                // Het formulier teruggeven
                return formulier;
            }
        }

        /// <summary>
        /// Event om actie te ondernemen voor het opslaan van instellingen
        /// </summary>
        /// <param name="sender">De instantie die deze handeling vraagt</param>
        /// <param name="e">De event parameters</param>
        private void formulier_OnSettingsChanged(object sender, EventArgs e)
        {
            // De formulier waardes testen
            string error = Validate();
            // The administrations list is only rebuilt when the settings validate, so a bad
            // setting keeps the previous list.
            if (!String.IsNullOrEmpty(error))
            {
                System.Windows.Forms.MessageBox.Show(ValbeVel.Taalmodule.GetInstance().Melding(PakketID, error), string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                GetAdministraties();
                AdministratiesChanged();
            }
        }

        /// <summary>
        /// Formulier wordt aangegeven als disposed waardoor de verwijzing verwijderd wordt
        /// </summary>
        /// <param name="sender">De instantie die dit afhandelde</param>
        /// <param name="e">De event parameters</param>
        private void formulier_Disposed(object sender, EventArgs e)
        {
            // Op null instellen zodat deze bij een eventuele nieuwe aanroep opnieuw aangemaakt kan worden
            formulier = null;
        }

        /// <summary>
        /// Reads straight from the form, so the form must have been created through Formulier
        /// before any query or validation runs.
        /// </summary>
        private string ConnectionString
        {
            get {
                return "DSN=" + formulier.JDEdwardsDSN + ";" +
                    "UID=" + formulier.JDEdwardsGebruikersnaam + ";" + 
                    "PWD=" + formulier.JDEdwardsWachtwoord + ";"; 
            }
        }

        /// <summary>
        /// De administratie waarop de query betrekking moet hebben
        /// </summary>
        public override string Administratie
        {
            get { return administratie; }
            set { administratie = value; }
        }
        #endregion

        #region JD_Edwards

        /// <summary>
        /// Als de koppeling een login screen get geeft nodig heeft geeft dit dan aan
        /// Voor PravoPlan: true
        /// Voor Kompas: false
        /// Voor MidOffice: true
        /// </summary>
        public override bool? RequieresLogin
        {
            get { return true; }
        }

        /// <summary>
        /// De naam van het financiele pakket voor de titel van het login formulier                    
        /// </summary>
        public override string FinancieelPakket
        {
            get { return "JD Edwards"; }
        }

        /// <summary>
        /// De ID van het pakket gekoppeld
        /// Iedere mogelijk koppeling moet een unieke ID hebben
        /// Deze wordt gebruikt voor het bepalen van de koppeling en het opslaan van instellingen van iedere koppeling
        /// De suffix geeft het type databron aan welke gebruikt wordt voor deze koppeling
        /// *_fb = Firebird database
        /// *_xml = XML bestand voor de koppeling
        /// *_report = verslag bestand als leverancier van de koppeling
        /// </summary>
        public override string PakketID
        {
            get { return "JDEdwards_db"; }
        }

        /// <summary>
        /// Geeft aan of dit koppeling beschikbaar is of niet
        /// </summary>
        public override bool Beschikbaar
        {
            get { return SettingsDBKoppeling.Licentie.Any(t => t == SettingsDBKoppeling.LicentieType.DBJDE || t == SettingsDBKoppeling.LicentieType.DBALLES); }
        }

        /// <summary>
        /// Methode om het inlezen van de gegevens uit te voeren en om te zetten naar een intern formaat
        /// </summary>
        /// <param name="periode">De gevraagde periode</param>
        /// <param name="jaar">De gevraagde jaar</param>
        /// <returns>Een datatable met de gegevens</returns>
        public override DataTable Inlezen(int periode, int jaar)
        {
            DataTable dtResult = new DataTable();
            dtResult.Columns.AddRange(new DataColumn[] { 
                new DataColumn("GrootboekNr", typeof(string)), 
                new DataColumn("Omschrijving", typeof(string)), 
                new DataColumn("Kostenplaatscode", typeof(string)),                
                new DataColumn("Kostenplaatsomschrijving", typeof(string)),                
                new DataColumn("Debet", typeof(string)), 
                new DataColumn("Credit", typeof(string))
            });

            // First throws when no stored label equals Administratie, for example when
            // GetAdministraties has not run or found nothing.
            string sAdministratie = administraties.First(a => a.Value.Equals(Administratie)).Key;

            // The key is "DSN/company"; only the part after the single '/' is the company code,
            // and with any other number of parts the code stays empty.
            string[] parts = sAdministratie.Split('/');
            string sAdmCode = "";
            if (parts.Count() == 2) sAdmCode = parts[1];

            // The first two digits of the year, e.g. 2024 gives 20, are matched against gbctry;
            // the last two digits, e.g. 24, against gbfy.
            int iJaar = int.Parse(jaar.ToString().Substring(0, 2));
            int iBoekjaar = jaar % 100;

            // Looks up the GLG6 account boundary for this company or for the default company
            // '00000'; the company's own row is read first and only the first row read is used,
            // and with no row the boundary stays empty.
            string sQuery = "SELECT kgobj FROM f0012 WHERE kgitem = 'GLG6' AND (kgco = '00000' OR kgco = ?) ORDER BY CASE WHEN kgco = '00000' THEN 1 ELSE 0 END";
            string sValCorr = "";
            using (OdbcConnection conn = new OdbcConnection(ConnectionString))
            {
                conn.Open();
                OdbcCommand cmd = new OdbcCommand(sQuery, conn);
                cmd.CommandTimeout = SettingsDBKoppeling.ODBCCommandTimeout;
                cmd.Parameters.AddWithValue("@kgco", sAdmCode);
                OdbcDataReader rdr = cmd.ExecuteReader();

                if (rdr.Read()) sValCorr = rdr[0].ToString().Trim();
            }

            // Query maken
            sQuery = "SELECT t2.gmobj, t2.gmdl01, t1.gbmcu, t4.mcdc, SUM(t1.gbapyc), SUM(";
            // Adds the period columns from 01 up to the requested period, e.g. periode 3 gives
            // "SUM( + t1.gban01 + t1.gban02 + t1.gban03)", a year-to-date sum; periode 0 leaves
            // the SUM empty.
            for (int sQueryPeriode = 1; sQueryPeriode <= periode; sQueryPeriode++)
            {
                sQuery += " + t1.gban" + sQueryPeriode.ToString("00");
            }
            sQuery += ") " +
                "FROM f0902 t1 " +
                "JOIN f0901 t2 ON t2.gmaid = t1.gbaid " +
                "JOIN f0025 t3 ON t3.lhlt = t1.gblt " +
                "LEFT JOIN f0006 t4 ON t4.mcmcu = t1.gbmcu " +
                "WHERE t1.gbco = ? AND t1.gbctry = {0} AND t1.gbfy = {1} AND t3.lhglga = '1' " +
                "GROUP BY t2.gmobj, t2.gmdl01, t1.gbmcu, t4.mcdc " +
                "ORDER BY t2.gmobj, t1.gbmcu ";

            // Only the two computed integers are formatted into the text; the company code stays a
            // parameter.
            sQuery = string.Format(sQuery, iJaar, iBoekjaar);

            using (OdbcConnection conn = new OdbcConnection(ConnectionString))
            {
                conn.Open();
                OdbcCommand cmd = new OdbcCommand(sQuery, conn);
                // ODBC parameters bind by position, so this single value fills the one '?' in the
                // query.
                cmd.Parameters.AddWithValue("@gbco", sAdmCode);
                OdbcDataReader rdr = cmd.ExecuteReader();

                while (rdr.Read())
                {
                    string sGrootboekcode = rdr[0].ToString().Trim();
                    string sOmschrijving = rdr[1].ToString().Trim();
                    string sKstplcode = rdr[2].ToString().Trim();
                    string sKstpldesc = rdr[3].ToString().Trim();

                    List<ValbeVel.Opmaakgegeven> lstOpmaakData = new List<ValbeVel.Opmaakgegeven>();
                    lstOpmaakData.Add(new ValbeVel.Opmaakgegeven { Code = "a", Waarde = sGrootboekcode });
                    lstOpmaakData.Add(new ValbeVel.Opmaakgegeven { Code = "b", Waarde = sOmschrijving });
                    lstOpmaakData.Add(new ValbeVel.Opmaakgegeven { Code = "c", Waarde = sKstplcode });
                    lstOpmaakData.Add(new ValbeVel.Opmaakgegeven { Code = "d", Waarde = sKstpldesc });

                    var sRekeningnummer1 = ValbeVel.DataUtilities.BepaalWaardeViaOpmaakExtra(KlantRelatie.OpmaakRekeningnummer, lstOpmaakData);
                    var sRekeningomschrijving1 = ValbeVel.DataUtilities.BepaalWaardeViaOpmaakExtra(KlantRelatie.OpmaakRekeningomschrijving, lstOpmaakData);
                    var sKostenplaatscode1 = ValbeVel.DataUtilities.BepaalWaardeViaOpmaakExtra(KlantRelatie.OpmaakKostenplaatscode, lstOpmaakData);
                    var sKostenplaatsomschrijving1 = ValbeVel.DataUtilities.BepaalWaardeViaOpmaakExtra(KlantRelatie.OpmaakKostenplaatsomschrijving, lstOpmaakData);

                    decimal decSaldo1 = 0;
                    string sSaldo1 = rdr[4].ToString().Trim();
                    decimal.TryParse(sSaldo1, out decSaldo1);
                    // Amounts are divided by 100 and rounded to cents, e.g. 123456 becomes
                    // 1234.56; text that does not parse counts as 0.
                    decSaldo1 = Math.Round(decSaldo1 / 100, 2);

                    decimal decSaldo2 = 0;
                    string sSaldo2 = rdr[5].ToString().Trim();
                    decimal.TryParse(sSaldo2, out decSaldo2);
                    decSaldo2 = Math.Round(decSaldo2 / 100, 2);

                    decimal saldo = decSaldo2;
                    // Only accounts that sort below the boundary by ordinal string order also get
                    // the carried-forward balance added; with an empty boundary no account does.
                    if (string.Compare(sGrootboekcode, sValCorr) < 0) saldo += decSaldo1;

                    // A positive balance is debit and anything else is credit as an absolute
                    // value, e.g. -50.25 gives Debet "0" and Credit "50.25".
                    string sDebet = saldo > 0 ? saldo.ToString() : "0";
                    string sCredit = saldo > 0 ? "0" : Math.Abs(saldo).ToString();

                    // Accounts that net to exactly zero produce no row.
                    if (saldo != 0)
                    {
                        dtResult.Rows.Add(sRekeningnummer1, sRekeningomschrijving1, sKostenplaatscode1, sKostenplaatsomschrijving1, sDebet, sCredit);
                    }
                }
            }

            return dtResult;
        }

        /// <summary>
        /// Methode om te kijken of alle instelling voor de koppeling ingesteld zijn
        /// Hierbij kan ook gekeken worden of het bestand wel beschikbaar is
        /// maar deze methode wordt ook bij AccountSync component voor validatie gebruikt en dan kan het bestand
        /// nog niet aanwezig zijn
        /// </summary>
        /// <returns>Voor ieder probleem een foutcode</returns>
        public override string Validate()
        {
            // Geen fout codes
            string errorCodes = null;

            // De standaard validatie

            if (string.IsNullOrEmpty(errorCodes) && string.IsNullOrEmpty(formulier.JDEdwardsDSN))
            {
                // Without a DSN no connection is tried.
                errorCodes = "GeenJDEdwardsServer";
            }            
            
            if (string.IsNullOrEmpty(errorCodes))
            {
                try
                {
                    // A successful open and close is the connection test; any exception becomes
                    // one error code.
                    using (OdbcConnection conn = new OdbcConnection(ConnectionString))
                    {
                        conn.Open();
                        conn.Close();
                    }
                }
                catch (Exception)
                {
                    errorCodes = "GeenJDEdwardsVerbinding";
                }
            }

            // Geef de fout codes terug
            return errorCodes;
        }

        /// <summary>
        /// Rebuilds the company list from f0010, keyed "DSN/company" with the label "name
        /// (DSN/company)"; a duplicate key or a failure stops the load, keeping whatever rows came
        /// before.
        /// </summary>
        private void GetAdministraties()
        {
            administraties.Clear();

            try
            {
                using (OdbcConnection conn = new OdbcConnection(ConnectionString))
                {
                    conn.Open();
                    OdbcCommand cmd = new OdbcCommand("SELECT ccco, ccname FROM f0010", conn);
                    OdbcDataReader rdr = cmd.ExecuteReader();

                    while (rdr.Read())
                    {
                        string sCode = rdr[0].ToString().Trim();
                        string sOmschrijving = rdr[1].ToString().Trim();
                        string sAdministratie = string.Format("{0}/{1}", formulier.JDEdwardsDSN, sCode);
                        administraties.Add(sAdministratie, string.Format("{0} ({1})", sOmschrijving, sAdministratie));
                    }
                }
            }
            catch { }
        }

        public override List<string> Administraties
        {
            // Callers see the labels sorted, and Inlezen maps a label back to its key.
            get { return administraties.Values.OrderBy(naam => naam).ToList(); }
        }
        #endregion
    }

}
