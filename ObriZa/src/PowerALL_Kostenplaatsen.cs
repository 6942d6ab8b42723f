/*
 * Reads cost-centre ledger balances from an accounting database over ODBC, using a data source
 * name taken from a lazily created settings form. When the form reports changed settings, Validate
 * checks the name and opens a test connection, and only if that succeeds does GetAdministraties
 * probe the database and AdministratiesChanged notify listeners. Inlezen runs one aggregate query
 * over all periods of the year up to the requested one. It passes each row's six source values
 * through the customer's format templates and splits the rounded balance into debit and credit
 * strings. ConnectionString, Validate and GetAdministraties read the form's data source name, so
 * Formulier must have been accessed before them.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Odbc;
using System.Linq;
using System.Windows.Forms;
using ValbeVel;
using ObriZa.Forms;
using BelvaRix;

namespace ObriZa
{
    #region PowerALL_Kostenplaatsen

    public class PowerALL_Kostenplaatsen : PakketKoppelingBaseKostenplaatsen
    {
        #region Private Variables

        /// <summary>
        /// Key and value are both the data source name; GetAdministraties adds at most one entry,
        /// and only when the probe query returns a row.
        /// </summary>
        private Dictionary<string, string> administraties = new Dictionary<string, string>();
        /// <summary>
        /// Set by Formulier and reset to null when the form is disposed; every member that builds a
        /// connection dereferences it.
        /// </summary>
        private FrmPowerALL formulier = null;
        private string administratie;

        #endregion

        #region Private Properties

        /// <summary>
        /// Produces only "DSN=&lt;name&gt;;" with no user or password, so the data source itself
        /// must carry any credentials.
        /// </summary>
        private string ConnectionString
        {
            get
            {
                return "DSN=" + formulier.PowerALLDSN + ";";
            }
        }

        /// <summary>
        /// The event handlers are wired once per form instance; repeated access returns the same
        /// form until it is disposed.
        /// </summary>
        public override Form Formulier
        {
            get
            {
                if (formulier == null)
                {
                    formulier = new FrmPowerALL();
                    formulier.Disposed += new EventHandler(formulier_Disposed);
                    formulier.OnSettingsChanged += new EventHandler(formulier_OnSettingsChanged);
                }
                return formulier;
            }
        }

        #endregion

        #region Events

        /// <summary>
        /// Validate returns a message key, which is translated through Taalmodule under PakketID
        /// before it is shown. On failure the list is not reloaded and listeners are not notified,
        /// so the previous administrations stay in place.
        /// </summary>
        private void formulier_OnSettingsChanged(object sender, EventArgs e)
        {
            string validateMessage = this.Validate();
            if (!string.IsNullOrEmpty(validateMessage))
                System.Windows.Forms.MessageBox.Show(ValbeVel.Taalmodule.GetInstance().Melding(this.PakketID, validateMessage), string.Empty, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            else
            {
                GetAdministraties();
                AdministratiesChanged();
            }
        }

        private void formulier_Disposed(object sender, EventArgs e)
        {
            // Dropping the reference makes the next Formulier access build a fresh form instead of
            // returning a disposed one.
            formulier = null;
        }

        #endregion

        #region IPakketKoppeling Implementatie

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
                // Builds a new alphabetically sorted list on each call, so callers cannot change
                // the dictionary through it.
                return this.administraties.Values.OrderBy(naam => naam).ToList();
            }
        }

        public override string FinancieelPakket
        {
            get { return "PowerALL"; }
        }

        public override string PakketID
        {
            get { return "PowerALL_db"; }
        }

        public override bool InclusiefKostendragers
        {
            get
            {
                return true;
            }
        }

        public override bool Beschikbaar
        {
            get
            {
                // True when the licence list holds either the package-specific type or the
                // all-packages type.
                return SettingsDBKoppeling.Licentie.Any(t => t == SettingsDBKoppeling.LicentieType.DBPOWALL || t == SettingsDBKoppeling.LicentieType.DBALLES);
            }
        }

        public override DataTable Inlezen(int periode, int jaar)
        {
            DataTable dt = new DataTable();
            dt.Columns.AddRange(new DataColumn[] { new DataColumn("GrootboekNr", typeof(string)),
                                                   new DataColumn("Omschrijving", typeof(string)),
                                                   new DataColumn("Kostenplaatscode", typeof(string)),
                                                   new DataColumn("Kostenplaatsomschrijving", typeof(string)),
                                                   new DataColumn("Debet", typeof(string)),
                                                   new DataColumn("Credit", typeof(string))});

            // The period filter runs from the first period of jaar up to and including periode.
            // With periode 6, the bounds are jaar*100+1 and jaar*100+6.
            int startPeriode = (jaar * 100) + 1;
            int eindPeriode = (jaar * 100) + periode;

            // Debit minus credit is summed per account, cost centre and customer. The cost-centre
            // and customer joins only match when the account type is 'W'; for other accounts their
            // description and customer columns come back null but the row is kept.
            string sqlQuery = string.Format("SELECT quote(t1.fgc011_acctnr), " + // Grootboek ID: " (dubbele quotes voor excel)
                                                   "t2.fga120_acnam, " + // Grootboek Omschrijving:
                                                   "quote(t1.fgc130_cstctrcd), " + // Kostenplaats ID: " (dubbele quotes voor excel)
                                                   "t3.fgd120_cplnam, " + // Kostenplaats Omschrijving:
                                                   "quote(t4.mva011_servnr), " + // Klantnummer klant: " (dubbele quotes voor excel)
                                                   "mva130_shna2 || ' ' || mva290_custregcd, " + // Naam klant:
                                                   "SUM(t1.fgc230_dbamntlc - t1.fgc240_cramntlc) " +
                                             "FROM fgcmut t1 " +
                                             "JOIN fgabas t2 ON t2.fga011_acctnr = t1.fgc011_acctnr " +
                                             "LEFT JOIN fgdcpl t3 ON t3.fgd011_cplcd = t1.fgc130_cstctrcd AND t2.fga140_actyp = 'W' " +
                                             "LEFT JOIN mvaobj t4 ON t4.mva011_servnr = t1.fgc190_cstrefnr2 AND t2.fga140_actyp = 'W' " +
                                             "WHERE t1.fgc012_peri >= {0} AND t1.fgc012_peri <= {1} " +
                                             "GROUP BY t1.fgc011_acctnr, t2.fga120_acnam, t1.fgc130_cstctrcd, t3.fgd120_cplnam, t4.mva011_servnr , mva130_shna2 || ' ' || mva290_custregcd " +
                                             "ORDER BY t1.fgc011_acctnr, t1.fgc130_cstctrcd, t4.mva011_servnr", startPeriode, eindPeriode);

            using (OdbcConnection conn = new OdbcConnection(this.ConnectionString))
            {
                conn.Open();

                OdbcCommand cmd = new OdbcCommand(sqlQuery, conn);
                OdbcDataReader dr = cmd.ExecuteReader();

                while (dr.Read())
                {
                    // Reader columns follow the SELECT order: 0 account, 1 account name, 2
                    // cost-centre code, 3 cost-centre name, 4 customer number, 5 customer name, 6
                    // balance. Null columns become empty strings.
                    string rekeningAlgemeen = dr[0].ToString().Trim();
                    string rekeningOmschrijving = dr[1].ToString().Trim();
                    string kostenplaatscode = dr[2].ToString().Trim();
                    string kostenplaatsomschrijving = dr[3].ToString().Trim();
                    string klantnummer = dr[4].ToString().Trim();
                    string klantomschrijving = dr[5].ToString().Trim();

                    // Each output field applies its own customer template to the same six source
                    // values, so a template may combine account, cost-centre and customer data.
                    string rekeningnummer = DataUtilities.BepaalWaardeViaOpmaak(KlantRelatie.OpmaakRekeningnummer, rekeningAlgemeen, rekeningOmschrijving, kostenplaatscode, kostenplaatsomschrijving, klantnummer, klantomschrijving);
                    string rekeningOmschrijvingCalc = DataUtilities.BepaalWaardeViaOpmaak(KlantRelatie.OpmaakRekeningomschrijving, rekeningAlgemeen, rekeningOmschrijving, kostenplaatscode, kostenplaatsomschrijving, klantnummer, klantomschrijving);
                    string kostenplaatscodeCalc = DataUtilities.BepaalWaardeViaOpmaak(KlantRelatie.OpmaakKostenplaatscode, rekeningAlgemeen, rekeningOmschrijving, kostenplaatscode, kostenplaatsomschrijving, klantnummer, klantomschrijving);
                    string kostenplaatsomschrijvingCalc = DataUtilities.BepaalWaardeViaOpmaak(KlantRelatie.OpmaakKostenplaatsomschrijving, rekeningAlgemeen, rekeningOmschrijving, kostenplaatscode, kostenplaatsomschrijving, klantnummer, klantomschrijving);

                    decimal saldo = 0;
                    string saldoString = dr[6].ToString().Trim();
                    // A balance that cannot be parsed, such as an empty string from a null sum,
                    // leaves saldo at 0 and yields "0" in both columns.
                    decimal.TryParse(saldoString, out saldo);
                    saldo = Math.Round(saldo, 2);

                    // Only a positive balance is written as debit. Zero or a negative balance goes
                    // to credit as its absolute value: -12.345 rounds (to even) to -12.34 and
                    // becomes credit "12.34", debit "0".
                    string debet = saldo > 0 ? saldo.ToString() : "0";
                    string credit = saldo > 0 ? "0" : Math.Abs(saldo).ToString();

                    dt.Rows.Add(rekeningnummer, rekeningOmschrijvingCalc, kostenplaatscodeCalc, kostenplaatsomschrijvingCalc, debet, credit);
                }
            }
            return dt;
        }

        /// <summary>
        /// Returns null when usable, otherwise a message key. A missing data source name is
        /// reported before any connection attempt, and any exception while opening is mapped to the
        /// connection key.
        /// </summary>
        public override string Validate()
        {
            string result = null;

            if (string.IsNullOrEmpty(result) && string.IsNullOrEmpty(formulier.PowerALLDSN))
            {
                result = "GeenPowerALLServer";
            }

            if (string.IsNullOrEmpty(result))
            {
                try
                {
                    using (OdbcConnection conn = new OdbcConnection(this.ConnectionString))
                    {
                        // The connection is opened only to prove the data source is reachable;
                        // nothing is queried.
                        conn.Open();
                        conn.Close();
                    }
                }
                catch (Exception)
                {
                    result = "GeenPowerALLVerbinding";
                }
            }
            return result;
        }

        #endregion

        #region Private Functions

        /// <summary>
        /// Clears the list first, so any failure leaves it empty. Every exception is swallowed,
        /// which means the caller sees no error, only no administrations.
        /// </summary>
        private void GetAdministraties()
        {
            administraties.Clear();
            try
            {
                using (OdbcConnection conn = new OdbcConnection(this.ConnectionString))
                {
                    conn.Open();
                    OdbcCommand cmd = new OdbcCommand("SELECT * FROM fgabas LIMIT 1;", conn);
                    OdbcDataReader dr = cmd.ExecuteReader();
                    // A single row from fgabas is enough to treat the data source as one
                    // administration named after the data source itself.
                    if (dr.Read())
                    {
                        administraties.Add(formulier.PowerALLDSN, formulier.PowerALLDSN);
                    }
                }
            }
            catch
            { }
        }

        #endregion
    }

    #endregion
}
