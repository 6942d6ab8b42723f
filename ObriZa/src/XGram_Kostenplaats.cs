/*
 * Reads cost-centre balances from an accounting database over ODBC, where each administration is a
 * code appended to the table names. The settings form is created lazily and seeded with a data
 * source name from the shared settings. When its settings change, Validate checks that name and
 * GetAdministraties lists the administrations from FASFAN. Inlezen opens one connection and reads
 * ledger names, cost-centre names and summed debit and credit per account and cost centre up to
 * the requested period. It then combines them in memory, falling back to the codes where no name
 * is found, and formats each row through the customer's templates.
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
using ObriZa.Xgram;
using BelvaRix;

namespace ObriZa
{
    #region Xgram_Kostenplaats

    public class XGram_Kostenplaats : PakketKoppelingBaseKostenplaatsen
    {
        #region Private Variables

        /// <summary>
        /// Key is the display text "code - description", value the code used as the table-name
        /// suffix. Inlezen indexes by Administratie, so the selected administration must be one of
        /// the keys.
        /// </summary>
        private Dictionary<string, string> administraties = new Dictionary<string, string>();
        private FrmXGram formulier = null;


        #endregion

        #region Private Properties

        private string ConnectionString
        {
            get
            {
                // Reads the form through Formulier rather than the field, so the form is created
                // here if it does not exist yet.
                FrmXGram formulier = (FrmXGram)Formulier;
                string result = "DSN=" + formulier.XGramDSN + ";";
                // UID and PWD are added only when a user name is set; otherwise only the data
                // source name and the driver option follow.
                if (!string.IsNullOrEmpty(formulier.Gebruiker))
                {
                    result += "UID=" + formulier.Gebruiker + ";";
                    result += "PWD=" + formulier.Wachtwoord + ";";
                }
                result += "EnforceDouble=0;";

                return result;
            }
        }

        public override Form Formulier
        {
            get
            {
                if (formulier == null)
                {
                    formulier = new FrmXGram();
                    formulier.Disposed += new EventHandler(formulier_Disposed);
                    formulier.OnSettingsChanged += new EventHandler(formulier_OnSettingsChanged);
                    // The data source name is seeded from the shared settings only when the form
                    // is created.
                    formulier.XGramDSN = SettingsDBKoppeling.XgramDns;
                }
                return formulier;
            }
        }

        #endregion

        #region Events

        private void formulier_OnSettingsChanged(object sender, EventArgs e)
        {
            // A validation key is translated through Taalmodule under PakketID and shown as an
            // error. Only when validation passes are the administrations reloaded and listeners
            // notified.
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

        public override bool Beschikbaar
        {
            get
            {
                // True when the licence list holds either the package-specific type or the
                // all-packages type.
                return SettingsDBKoppeling.Licentie.Any(t => t == SettingsDBKoppeling.LicentieType.DBXGRAM || t == SettingsDBKoppeling.LicentieType.DBALLES);
            }
        }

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
                // Returns the display keys sorted alphabetically, and these are the values callers
                // assign to Administratie.
                return this.administraties.Keys.OrderBy(naam => naam).ToList();
            }
        }

        public override string FinancieelPakket
        {
            get { return "Xgram"; }
        }

        public override string PakketID
        {
            get { return "Xgram_db"; }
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

            // The administration code is appended to the table name, so code "01" reads table
            // FASGBR01. The year is compared as a quoted string.
            string queryGrootboek = string.Format("SELECT FASGBR.GBR, FASGBR.OMS FROM FASGBR{0} FASGBR WHERE (FASGBR.BJR = '{1}')",
                                                           administraties[Administratie], jaar);
            string queryKostenplaats = string.Format("SELECT FASKPL.KPL, FASKPL.OMS FROM FASKPL{0} FASKPL WHERE (FASKPL.BJR = '{1}')",
                                                           administraties[Administratie], jaar);

            // {2:00} pads the period to two digits, so periode 3 becomes '03' and the text
            // comparison PER <= '03' orders correctly against two-digit periods such as '10'.
            string queryMutatie = string.Format("SELECT FABGBRM.GBR, FABGBRM.KPL, SUM(FABGBRM.BDR_DEB), SUM(FABGBRM.BDR_CRE) FROM FABGBRM{0} FABGBRM " +
                                                           "WHERE (FABGBRM.BJR = '{1}' AND FABGBRM.PER <= '{2:00}') GROUP BY FABGBRM.GBR, FABGBRM.KPL",
                                                          administraties[Administratie], jaar, periode);

            List<Grootboek> grootboeken = new List<ObriZa.Xgram.Grootboek>();
            List<Kostenplaats> kostenplaatsen = new List<ObriZa.Xgram.Kostenplaats>();
            List<Mutatie> mutaties = new List<ObriZa.Xgram.Mutatie>();

            using (OdbcConnection conn = new OdbcConnection(this.ConnectionString))
            {
                // Connection and command timeouts are applied only when ODBCUtil provides them;
                // otherwise the driver defaults stay in effect.
                if (ODBCUtil.ConnectionTimeout.HasValue)
                {
                    conn.ConnectionTimeout = ODBCUtil.ConnectionTimeout.Value;
                }

                conn.Open();

                Logger.Write(string.Format("Inlezen Grootboek: {0}", queryGrootboek));

                OdbcCommand cmd = new OdbcCommand(queryGrootboek, conn);
                if (ODBCUtil.CommandTimeout.HasValue)
                {
                    cmd.CommandTimeout = ODBCUtil.CommandTimeout.Value;
                }
                // The three result sets are read one after another on the same connection, each
                // fully loaded into a list before the next command runs.
                OdbcDataReader dr = cmd.ExecuteReader();
                while (dr.Read())
                {
                    grootboeken.Add(new Grootboek
                    {
                        Id = dr[0].ToString().Trim(),
                        Omschrijving = dr[1].ToString().Trim()
                    });
                }

                Logger.Write(string.Format("Inlezen Kostenplaatsen: {0}", queryKostenplaats));

                OdbcCommand cmdKpl = new OdbcCommand(queryKostenplaats, conn);
                if (ODBCUtil.CommandTimeout.HasValue)
                {
                    cmdKpl.CommandTimeout = ODBCUtil.CommandTimeout.Value;
                }
                OdbcDataReader drKpl = cmdKpl.ExecuteReader();
                while (drKpl.Read())
                {
                    kostenplaatsen.Add(new Kostenplaats
                    {
                        Id = drKpl[0].ToString().Trim(),
                        Omschrijving = drKpl[1].ToString().Trim()
                    });
                }

                Logger.Write(string.Format("Inlezen Mutaties: {0}", queryMutatie));

                OdbcCommand cmdMut = new OdbcCommand(queryMutatie, conn);
                if (ODBCUtil.CommandTimeout.HasValue)
                {
                    cmdMut.CommandTimeout = ODBCUtil.CommandTimeout.Value;
                }
                OdbcDataReader drMut = cmdMut.ExecuteReader();
                while (drMut.Read())
                {
                    mutaties.Add(new Mutatie
                    {
                        Grootboek_ID = drMut[0].ToString().Trim(),
                        Kostenplaats_ID = drMut[1].ToString().Trim(),
                        Debet = drMut[2].ToString().Trim(),
                        Credit = drMut[3].ToString().Trim()
                    });
                }

                Logger.Write("Combineren gegeves");

                // Each mutation is matched to its ledger and cost centre with a linear, exact,
                // case-sensitive search on the trimmed codes, so the first match wins. When no
                // match is found, the code itself serves as the description.
                foreach (var mutatie in mutaties)
                {
                    string rekeningAlgemeen = mutatie.Grootboek_ID;
                    string rekeningOmschrijving = mutatie.Grootboek_ID;
                    var grootboek = grootboeken.FirstOrDefault(gbr => gbr.Id.Equals(mutatie.Grootboek_ID));

                    if (grootboek != null)
                    {
                        rekeningOmschrijving = grootboek.Omschrijving;
                    }

                    string kostenplaatscode = mutatie.Kostenplaats_ID;
                    string kostenplaatsomschrijving = mutatie.Kostenplaats_ID;

                    var kostenplaats = kostenplaatsen.FirstOrDefault(kpl => kpl.Id.Equals(mutatie.Kostenplaats_ID));
                    if (kostenplaats != null)
                    {
                        kostenplaatsomschrijving = kostenplaats.Omschrijving;
                    }

                    // Leading zeros are removed only after the ledger lookup, so matching still
                    // uses the full code. "000450" becomes "450" and "000" becomes an empty
                    // string.
                    if (formulier.VoorloopnullenWeghalen)
                    {
                        rekeningAlgemeen = rekeningAlgemeen.TrimStart(new char[] { '0' });
                    }

                    // The customer slots of the templates receive empty strings because these
                    // queries return no customer data.
                    string rekeningnummer = DataUtilities.BepaalWaardeViaOpmaak(KlantRelatie.OpmaakRekeningnummer, rekeningAlgemeen, rekeningOmschrijving, kostenplaatscode, kostenplaatsomschrijving, string.Empty, string.Empty);
                    string rekeningOmschrijvingCalc = DataUtilities.BepaalWaardeViaOpmaak(KlantRelatie.OpmaakRekeningomschrijving, rekeningAlgemeen, rekeningOmschrijving, kostenplaatscode, kostenplaatsomschrijving, string.Empty, string.Empty);
                    string kostenplaatscodeCalc = DataUtilities.BepaalWaardeViaOpmaak(KlantRelatie.OpmaakKostenplaatscode, rekeningAlgemeen, rekeningOmschrijving, kostenplaatscode, kostenplaatsomschrijving, string.Empty, string.Empty);
                    string kostenplaatsomschrijvingCalc = DataUtilities.BepaalWaardeViaOpmaak(KlantRelatie.OpmaakKostenplaatsomschrijving, rekeningAlgemeen, rekeningOmschrijving, kostenplaatscode, kostenplaatsomschrijving, string.Empty, string.Empty);

                    // Debit and credit are the driver's summed text, passed through without
                    // parsing, rounding or netting, so one row can carry non-zero values in both
                    // columns.
                    string debet = mutatie.Debet;
                    string credit = mutatie.Credit;

                    dt.Rows.Add(rekeningnummer, rekeningOmschrijvingCalc, kostenplaatscodeCalc, kostenplaatsomschrijvingCalc, debet, credit);
                }
            }
            return dt;
        }

        /// <summary>
        /// Only checks that a data source name is set, going through Formulier so the form exists.
        /// No test connection is opened.
        /// </summary>
        public override string Validate()
        {
            string result = null;
            FrmXGram formulier = (FrmXGram)Formulier;
            if (string.IsNullOrEmpty(result) && string.IsNullOrEmpty(formulier.XGramDSN))
            {
                result = "GeenServer";
            }
            return result;
        }

        #endregion

        #region Private Functions

        /// <summary>
        /// Clears the list, then adds each FASFAN row as "code - description" mapped to the code,
        /// so code 01 described as "Main" appears as "01 - Main". Every exception is swallowed, and
        /// entries added before a failure, such as a duplicate display text rejected by Add, remain
        /// in the list.
        /// </summary>
        private void GetAdministraties()
        {
            administraties.Clear();
            try
            {
                using (OdbcConnection conn = new OdbcConnection(this.ConnectionString))
                {
                    conn.Open();
                    OdbcCommand cmd = new OdbcCommand("SELECT FASFAN.FAN, FASFAN.OMS FROM FASFAN FASFAN ", conn);
                    OdbcDataReader dr = cmd.ExecuteReader();
                    while (dr.Read())
                    {
                        administraties.Add(string.Format("{0} - {1}", dr[0], dr[1]), dr[0].ToString());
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
