/*
 * Reads general-ledger balances from a FreshNG Melvora database through an ODBC data source whose
 * DSN, user and password are stored on the settings form. When the form reports changed settings,
 * Validate test-opens a connection. On success, GetAdministraties finds the schema holding the
 * ADMIN table and loads administration codes and names. Inlezen then uses that Schema and the code
 * behind the selected display name to add the opening balance to the period movements for each
 * account. ConnectionString and Validate read the form directly, so Formulier must have been
 * created before either runs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using Microsoft.Win32;
using ValbeVel;
using BelvaRix;
using MelveVik;
using ObriZa.Forms;
using System.Data.Odbc;
using Microsoft.Practices.EnterpriseLibrary.Logging;

namespace ObriZa
{
    /// <summary>
    /// Connector for FreshNG Melvora over ODBC. The table schema is found at run time and then
    /// used in every query.
    /// </summary>
    public class Melvora_FreshNG : PakketKoppelingBase
    {
        /// <summary>
        /// Holds the connection settings; after disposal it is null until Formulier is read again,
        /// and ConnectionString and Validate cannot be used in between.
        /// </summary>
        private FrmFreshNG_Melvora formulier;
        private string administratie;
        
        #region IPakketkoppeling realisatie
        /// <summary>
        /// Created lazily and wired to its events; no credentials are copied in because the form
        /// itself keeps them.
        /// </summary>
        public override Form Formulier
        {
            get
            {
                if (formulier == null)
                {
                    formulier = new Forms.FrmFreshNG_Melvora();
                    formulier.Disposed += formulier_Disposed;
                    formulier.OnSettingsChanged += formulier_OnSettingsChanged;
                }
                return formulier;
            }
        }

        /// <summary>
        /// Shows a localized message for the key Validate returned and leaves the list unchanged;
        /// only a passing validation reloads and notifies.
        /// </summary>
        void formulier_OnSettingsChanged(object sender, EventArgs e)
        {
            string foutmelding = Validate();
            if (!string.IsNullOrEmpty(foutmelding))
            {
                MessageBox.Show(Taalmodule.GetInstance().Melding(PakketID, foutmelding), string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, 0);
            }
            else
            {
                GetAdministraties();
                AdministratiesChanged();
            }
        }

        void formulier_Disposed(object sender, EventArgs e)
        {
            formulier = null;
        }

        /// <summary>
        /// Built from the form's current DSN, user and password on every read.
        /// </summary>
        private string ConnectionString
        {
            get
            {
                return string.Format("DSN={0};UID={1};PWD={2};", formulier.DSN, formulier.Gebruikersnaam, formulier.Wachtwoord);
            }
        }

        /// <summary>
        /// Stores the selected display name, not the administration code.
        /// </summary>
        public override string Administratie
        {
            get
            {
                return administratie; 
            }
            set
            {
                administratie = value;
            }
        }

        public override bool Beschikbaar
        {
            get
            {
                // Check licentie
                return (SettingsDBKoppeling.Licentie.Any(t => t == SettingsDBKoppeling.LicentieType.MELVORAFN));
            }
        }

        public override Boolean? RequieresLogin
        {
            get { return null; }
        }

        public override List<string> Administraties
        {
            get
            {
                return administraties.Values.OrderBy(x => x).ToList();
            }
        }

        /// <summary>
        /// Reverse lookup from the selected display name to its admcode; null when nothing matches,
        /// which Inlezen passes as an empty string.
        /// </summary>
        private string AdministratieID
        {
            get
            {
                return administraties.Where(admin => admin.Value.Equals(Administratie)).Select(admin => admin.Key).FirstOrDefault();
            }
        }

        /// <summary>
        /// Set by GetAdministraties from information_schema and inserted into every Inlezen query;
        /// keeps its previous value when no ADMIN table is found.
        /// </summary>
        private string Schema;

        public override string FinancieelPakket
        {
            get { return "FreshNG Melvora"; }
        }

        public override string PakketID
        {
            get { return "Melvora_FreshNG_db"; }
        }

        /// <summary>
        /// Returns one row per account for the given book year, limited to rows where kp1code,
        /// kp2code and kp3code are 0 and valcode is EUR; the balance covers the opening amount plus
        /// periods 1 to periode.
        /// </summary>
        public override DataTable Inlezen(Int32 periode, Int32 jaar)
        {
            DataTable dt = new DataTable();
            dt.Columns.AddRange(new DataColumn[] { new DataColumn("GrootboekNr", typeof(string)),
                                                   new DataColumn("Omschrijving", typeof(string)),
                                                   new DataColumn("Debet", typeof(string)),
                                                   new DataColumn("Credit", typeof(string))});
            string query = string.Format(
                "SELECT t1.gbrreknr, t3.gbroms, t1.jtmbsld, " +
                    "t1.jtmmp01, t1.jtmmp02, t1.jtmmp03, " +
                    "t1.jtmmp04, t1.jtmmp05, t1.jtmmp06, " +
                    "t1.jtmmp07, t1.jtmmp08, t1.jtmmp09, " +
                    "t1.jtmmp10, t1.jtmmp11, t1.jtmmp12, " +
                    "t1.jtmmp13 " +
                "FROM {0}.jnltmut t1 " +
                    "JOIN {0}.boekj t2 ON t2.admcode = t1.admcode AND t2.bkjcode = t1.bkjcode " +
                    "JOIN {0}.gbrek t3 ON t3.admcode = t1.admcode AND t3.gbrreknr = t1.gbrreknr " +
                "WHERE t1.admcode = ? AND t2.bkjacode = ? AND t1.kp1code = 0 AND t1.kp2code = 0 AND t1.kp3code = 0 " +
                    "AND t1.valcode = 'EUR'" 
                , Schema);
            
            using (OdbcConnection conn = new OdbcConnection(ConnectionString))
            {
                conn.Open();
                OdbcCommand comm = new OdbcCommand(query, conn);
                // ODBC binds ? markers by position, so these Add calls must stay in the order of
                // the query; the names are ignored.
                comm.Parameters.AddWithValue("admcode", AdministratieID ?? string.Empty);
                comm.Parameters.AddWithValue("bkjacode", jaar.ToString());
                OdbcDataReader dr = comm.ExecuteReader();

                while (dr.Read())
                {
                    // maak Opmaakgegevens
                    List<Opmaakgegeven> opmaakTokens = new List<Opmaakgegeven>();
                    opmaakTokens.Add(new Opmaakgegeven { Code = "a", Waarde = dr[0].ToString().Trim() });
                    opmaakTokens.Add(new Opmaakgegeven { Code = "b", Waarde = dr[1].ToString().Trim() });

                    // Tokens a (account number) and b (description) are substituted into the
                    // formats configured on KlantRelatie to build the displayed values.
                    string grootboek = DataUtilities.BepaalWaardeViaOpmaakExtra(KlantRelatie.OpmaakRekeningnummer, opmaakTokens);
                    string beschr = DataUtilities.BepaalWaardeViaOpmaakExtra(KlantRelatie.OpmaakRekeningomschrijving, opmaakTokens);

                    // initieel saldo
                    decimal bedrag = TypeHelper.TekstNaarBedrag(dr[2].ToString().Trim());
                    // periode saldo's optellen
                    for (int i = 1; i <= periode; i++)
                    {
                        // Column 2 + i holds period i, so periode 3 adds jtmmp01 to jtmmp03 to the
                        // opening balance. periode 0 leaves only the opening balance, and any
                        // value above 13 indexes past the last column and throws.
                        bedrag += TypeHelper.TekstNaarBedrag(dr[2 + i].ToString().Trim());
                    }
                    bedrag = Math.Round(bedrag, 2);
                    // Positive totals go to Debet and all others to Credit as an absolute value,
                    // so -75.5 gives Debet "0" and Credit "75.5".
                    string debet = (bedrag > 0 ? bedrag.ToString() : "0");
                    string credit = (bedrag > 0 ? "0" : Math.Abs(bedrag).ToString());

                    dt.Rows.Add(grootboek, beschr, debet, credit);
                }
            }
            return dt;
        }

        /// <summary>
        /// Returns null, "GeenODBC" when no DSN is set, or "GeenODBCVerbinding" when the test
        /// connection fails. No connection is attempted without a DSN.
        /// </summary>
        public override string Validate()
        {
            string foutmelding = null;

            if (string.IsNullOrEmpty(foutmelding) && string.IsNullOrEmpty(formulier.DSN))
            {
                foutmelding = "GeenODBC";
            }

            if (string.IsNullOrEmpty(foutmelding))
            {
                try
                {
                    using (OdbcConnection conn = new OdbcConnection(ConnectionString))
                    {
                        conn.Open();
                        conn.Close();
                    }
                }
                catch (Exception ex)
                {
                    // The exception is logged and only the message key reaches the caller.
                    Logger.Write(ex);
                    foutmelding = "GeenODBCVerbinding";
                }
            }

            return foutmelding;
        }
        #endregion

        /// <summary>
        /// Maps admcode to the display name "code (description)".
        /// </summary>
        Dictionary<string, string> administraties = new Dictionary<string, string>();

        /// <summary>
        /// Clears and reloads the list. Errors are only logged, and entries read before a failure
        /// remain. Unlike the selection list of other connectors, no default administratie is
        /// chosen here.
        /// </summary>
        private void GetAdministraties()
        {
            administraties.Clear();
            try
            {
                using (OdbcConnection conn = new OdbcConnection(ConnectionString))
                {
                    conn.Open();

                    // Finds the schema by locating a table named ADMIN; if several schemas have
                    // one, the first row returned wins.
                    string admQry = "SELECT table_schema FROM information_schema.tables WHERE table_name = 'ADMIN'";
                    OdbcCommand rec = new OdbcCommand(admQry, conn);
                    OdbcDataReader adr = rec.ExecuteReader();
                    if (adr.Read())
                        Schema = adr[0].ToString().Trim();
                    // The first reader is closed before the same connection runs the second
                    // command.
                    adr.Close();
                    admQry = string.Format("SELECT admcode, admoms FROM {0}.admin", Schema);
                    rec = new OdbcCommand(admQry, conn);
                    adr = rec.ExecuteReader();
                    while (adr.Read())
                    {
                        string administratieID = adr[0].ToString().Trim();
                        string bedrijfsnaam = adr[1].ToString().Trim();
                        // Add throws on a duplicate admcode, which ends the load through the outer
                        // catch while keeping the earlier entries.
                        administraties.Add(administratieID, string.Format("{0} ({1})", administratieID, bedrijfsnaam));
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Write(ex);
            }
        }
    }
}
