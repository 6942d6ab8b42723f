/*
 * Reads cumulative ledger balances per account, cost centre and cost unit from an Exact Financials
 * database over ODBC, and returns them as a six-column table of debit and credit strings. Reading
 * Formulier creates the settings form, and every connection string is built from that live form,
 * so the form must exist before the other members run. A settings change runs Validate and then
 * GetAdministraties. GetAdministraties fills the company dictionary and, by trying queries in
 * turn, detects the database layout. Inlezen then maps the chosen display text back to its company
 * code and runs the query that fits the detected layout.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using System.Data.Odbc;
using System.ServiceModel.Syndication;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using Noogen.Validation;
using ValbeVel;
using ObriZa.Forms;

namespace ObriZa
{
    /// <summary>
    /// Connector for Exact Financials. Its SQL dialect and table names depend on which layout was
    /// detected by GetAdministraties.
    /// </summary>
    public class Exact_Financials_Kostenplaatsen : PakketKoppelingBaseKostenplaatsen
    {
        /// <summary>
        /// Null until Formulier is first read, and set back to null when the form is disposed;
        /// ConnectionString, Validate, GetAdministraties and Inlezen all read their settings from
        /// it.
        /// </summary>
        FrmExactFinancials formulier;
        /// <summary>
        /// Holds a display text of the shape "name (DSN/code)" as built in GetAdministraties, and
        /// Inlezen looks this text up among the dictionary values.
        /// </summary>
        private string administratie;

        /// <summary>
        /// The form is created lazily, and because the Disposed handler clears the field, the next
        /// read after disposal builds a fresh form.
        /// </summary>
        public override Form Formulier
        {
            get
            {
                if (formulier == null)
                {
                    formulier = new FrmExactFinancials();
                    formulier.Disposed += new EventHandler(formulier_Disposed);
                    formulier.OnSettingsChanged += new EventHandler(formulier_OnSettingsChanged);
                    // Unlike Inventive, the DSN is taken from Administratie only when the form is
                    // first created, so later edits on the form are kept.
                    if (!string.IsNullOrEmpty(Administratie))
                    {
                        // For "Sales (EFIN/1)" the last '(' and the last '/' bracket the DSN, so
                        // the substring gives "EFIN"; with no '(' LastIndexOf returns -1, which
                        // passes the test against 0.
                        int beginpas = Administratie.LastIndexOf('(');
                        int slashpos = Administratie.LastIndexOf('/');
                        if (beginpas != 0 && slashpos > beginpas)
                            formulier.ExactFinancialsDSN = Administratie.Substring(beginpas + 1, slashpos - beginpas - 1);
                    }
                }
                return formulier;
            }
        }

        /// <summary>
        /// When validation fails, a localized message is shown and the handler returns, so the
        /// company list and the detected layout keep their previous values; on success both are
        /// rebuilt before AdministratiesChanged is raised.
        /// </summary>
        void formulier_OnSettingsChanged(object sender, EventArgs e)
        {
            string valResult = Validate();
            if (!string.IsNullOrEmpty(valResult))
            {
                MessageBox.Show(Taalmodule.GetInstance().Melding(PakketID, valResult), string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            GetAdministraties();
            AdministratiesChanged();
        }

        void formulier_Disposed(object sender, EventArgs e)
        {
            formulier = null;
        }

        /// <summary>
        /// Rebuilt from the form fields on each read, so it throws a NullReferenceException while
        /// formulier is null.
        /// </summary>
        string ConnectionString
        {
            get
            {
                // UID is left out entirely when no user name is given, so the DSN can fall back on
                // its own stored login.
                return string.IsNullOrEmpty(formulier.ExactFinancialsGebruikersnaam) ?
                    "DSN=" +
                    formulier.ExactFinancialsDSN +
                    ";PWD=" +
                    formulier.ExactFinancialsWachtwoord +
                    ";" :
                    "DSN=" +
                    formulier.ExactFinancialsDSN +
                    ";UID=" +
                    formulier.ExactFinancialsGebruikersnaam +
                    ";PWD=" +
                    formulier.ExactFinancialsWachtwoord +
                    ";";
            }
        }

        /// <summary>
        /// Holds the detected layout, from 0 to 4. It is set only by GetAdministraties, and Inlezen
        /// builds no query while it is still 0.
        /// </summary>
        int ExactFinancialsVersie = 0;

        public override string Administratie
        {
            get
            {
                return administratie;
            }
            set { administratie = value; }
        }

        /// <summary>
        /// The key is "DSN/code" with the code normalised to an int, and the value is the display
        /// text "name (DSN/code)".
        /// </summary>
        Dictionary<string, string> administraties = new Dictionary<string, string>();

        /// <summary>
        /// True when the licence list holds either the Exact Financials database licence or the
        /// licence for all database connectors.
        /// </summary>
        public override bool Beschikbaar
        {
            get
            {
                return SettingsDBKoppeling.Licentie.Any(t => t == SettingsDBKoppeling.LicentieType.DBEXACTFIN || t == SettingsDBKoppeling.LicentieType.DBALLES);
            }
        }

        public override bool? RequieresLogin { get { return true; } }

        /// <summary>
        /// Returns the display texts sorted by name, not the keys, so callers choose and store a
        /// display text.
        /// </summary>
        public override List<string> Administraties
        {
            get { return administraties.Values.OrderBy(naam => naam).ToList(); }
        }

        public override string FinancieelPakket { get { return "Exact Financials"; } }

        public override string PakketID { get { return "ExactFinancials_db"; } }

        public override bool InclusiefKostendragers { get { return true; } }

        /// <summary>
        /// Returns one row per account and cost centre (plus cost unit for layouts 2 to 4) with the
        /// balance summed over all periods up to periodeString; a positive amount goes to Debet,
        /// any other amount to Credit, and zero amounts are dropped.
        /// </summary>
        public override DataTable Inlezen(int periode, int jaar)
        {
            DataTable dt = new DataTable();
            dt.Columns.AddRange(
            new[] 
                    { 
                        new DataColumn("GrootboekNr", typeof(string)),
                        new DataColumn("Omschrijving", typeof(string)),
                        new DataColumn("Kostenplaatscode", typeof(string)),
                        new DataColumn("Kostenplaatsomschrijving", typeof(string)),
                        new DataColumn("Debet", typeof(string)),
                        new DataColumn("Credit", typeof(string))
                    }
            );
            // tweejaar is not passed to any query. For the last period periodeString is 14, so the
            // queries take in the closing periods as well.
            int tweejaar = jaar % 100;
            int periodeString = periode;
            // Example: with AantalPeriodes.Key 12 and periode 12, the queries filter on period <=
            // 14 rather than 12.
            if (KlantRelatie.AantalPeriodes.Key == periode)
                periodeString = 14;
            // First throws an InvalidOperationException when no loaded company has this display
            // text, for example before GetAdministraties has run.
            string selected = administraties.First(a => a.Value.Equals(Administratie)).Key;
            // The key "EFIN/1" splits into "EFIN" and "1", so org becomes 1 and is written
            // straight into the WHERE clause.
            string[] selectedSplit = selected.Split('/');
            int org = 0;
            // Company codes are numeric here. A code that does not parse leaves org at 0.
            if (selectedSplit.Count() == 2)
                int.TryParse(selectedSplit[1], out org);
            string sql = "";
            // Each layout has its own table qualifiers and column spelling. Layout 1 has no
            // cost-unit columns, so it selects empty literals in positions five and six to keep
            // the amount at index 6 for every layout.
            switch (ExactFinancialsVersie)
            {
                case 1:
                    sql = string.Format("SELECT t1.\"acc-nr\", t2.\"description\", t1.\"cost-center\", t3.\"descr\", '', '', SUM(t1.\"amt-def-cur\") FROM exactcs.pub.ledtrs t1 JOIN exactcs.pub.ledger t2 ON t1.\"adm-nr\" = t2.\"adm-nr\" AND t1.\"acc-nr\" = t2.\"acc-nr\" LEFT JOIN exactcs.pub.ccent t3 ON t1.\"adm-nr\" = t3.\"adm-nr\" AND t1.\"cost-center\" = t3.\"cost-center\" WHERE t1.\"adm-nr\" = {0} AND t1.\"fin-yr\" = {1} AND t1.\"period\" <= {2} GROUP BY t1.\"acc-nr\", t2.\"description\", t1.\"cost-center\", t3.\"descr\" ORDER BY t1.\"acc-nr\", t1.\"cost-center\"", org, jaar, periodeString);
                    break;
                case 2:
                    sql = string.Format("SELECT t1.acc_nr, t2.description, t3.cost_center, t3.descr, t4.cost_unit, t4.descr, SUM(t1.amt_def_cur) FROM ledtrs t1 JOIN ledger t2 ON t1.adm_nr = t2.adm_nr AND t1.acc_nr = t2.acc_nr LEFT JOIN ccent t3 ON t1.adm_nr = t3.adm_nr AND t1.cost_center = t3.cost_center LEFT JOIN cunit t4 ON t1.adm_nr = t4.adm_nr AND t1.cost_unit = t4.cost_unit WHERE t1.adm_nr = {0} AND t1.fin_yr = {1} AND t1.period <= {2} GROUP BY t1.acc_nr, t2.description, t3.cost_center, t3.descr, t4.cost_unit, t4.descr ORDER BY t1.acc_nr, t3.cost_center, t4.cost_unit", org, jaar, periodeString);
                    break;
                case 3:
                    sql = string.Format("SELECT t1.acc_nr, t2.description, t3.cost_center, t3.descr, t4.cost_unit, t4.descr, SUM(t1.amt_def_cur) FROM exactcs.pub.ledtrs t1 JOIN exactcs.pub.ledger t2 ON t1.adm_nr = t2.adm_nr AND t1.acc_nr = t2.acc_nr LEFT JOIN exactcs.pub.ccent t3 ON t1.adm_nr = t3.adm_nr AND t1.cost_center = t3.cost_center LEFT JOIN exactcs.pub.cunit t4 ON t1.adm_nr = t4.adm_nr AND t1.cost_unit = t4.cost_unit WHERE t1.adm_nr = {0} AND t1.fin_yr = {1} AND t1.period <= {2} GROUP BY t1.acc_nr, t2.description, t3.cost_center, t3.descr, t4.cost_unit, t4.descr ORDER BY t1.acc_nr, t3.cost_center, t4.cost_unit", org, jaar, periodeString);
                    break;
                case 4:
                    sql = string.Format("SELECT t1.acc_nr, t2.description, t3.cost_center, t3.descr, t4.cost_unit, t4.descr, SUM(t1.amt_def_cur) FROM finance.pub.ledtrs t1 JOIN finance.pub.ledger t2 ON t1.adm_nr = t2.adm_nr AND t1.acc_nr = t2.acc_nr LEFT JOIN finance.pub.ccent t3 ON t1.adm_nr = t3.adm_nr AND t1.cost_center = t3.cost_center LEFT JOIN finance.pub.cunit t4 ON t1.adm_nr = t4.adm_nr AND t1.cost_unit = t4.cost_unit WHERE t1.adm_nr = {0} AND t1.fin_yr = {1} AND t1.period <= {2} GROUP BY t1.acc_nr, t2.description, t3.cost_center, t3.descr, t4.cost_unit, t4.descr ORDER BY t1.acc_nr, t3.cost_center, t4.cost_unit", org, jaar, periodeString);
                    break;
            }

            // A new connection is opened for each call and closed by the using block; the reader
            // is read to the end inside it.
            using (OdbcConnection connection = new OdbcConnection(ConnectionString))
            {
                connection.Open();

                OdbcCommand command = new OdbcCommand(sql, connection);
                // Longer than the default timeout, because these sums run over the full
                // transaction table.
                command.CommandTimeout = 120;
                // Columns 0 to 5 are the six text fields and column 6 is the summed amount, in
                // that order for every layout.
                OdbcDataReader reader = command.ExecuteReader();
                while (reader.Read())
                {
                    string ag1 = reader[0].ToString().Trim();
                    string ag2 = reader[1].ToString().Trim();
                    string ag3 = reader[2].ToString().Trim();
                    string ag4 = reader[3].ToString().Trim();
                    string ag5 = reader[4].ToString().Trim();
                    string ag6 = reader[5].ToString().Trim();
                    // The customer-defined formats choose how the six fields (account, text, cost
                    // centre, text, cost unit, text) combine into each output column.
                    string rekening = DataUtilities.BepaalWaardeViaOpmaak(KlantRelatie.OpmaakRekeningnummer, ag1, ag2, ag3, ag4, ag5, ag6);
                    string omschrijving = DataUtilities.BepaalWaardeViaOpmaak(KlantRelatie.OpmaakRekeningomschrijving, ag1, ag2, ag3, ag4, ag5, ag6);
                    string kostenplaatscode = DataUtilities.BepaalWaardeViaOpmaak(KlantRelatie.OpmaakKostenplaatscode, ag1, ag2, ag3, ag4, ag5, ag6);
                    string omschrijvingKP = DataUtilities.BepaalWaardeViaOpmaak(KlantRelatie.OpmaakKostenplaatsomschrijving, ag1, ag2, ag3, ag4, ag5, ag6);

                    // An amount that does not parse leaves bedrag at 0, so that row is skipped
                    // below.
                    Decimal bedrag = 0;
                    string sbedrag = reader[6].ToString().Trim();
                    Decimal.TryParse(sbedrag, out bedrag);
                    // Rounding comes before the zero test, so a sum such as 0.004 rounds to 0 and
                    // produces no row, and 1234.567 becomes 1234.57.
                    bedrag = Math.Round(bedrag, 2);

                    string debet = bedrag > 0 ? bedrag.ToString() : "0";
                    // Example: -80.25 gives debet "0" and credit "80.25"; a positive amount gives
                    // credit "0".
                    string credit = bedrag > 0 ? "0" : Math.Abs(bedrag).ToString();

                    if (bedrag != 0)
                    {
                        dt.Rows.Add(rekening, omschrijving, kostenplaatscode, omschrijvingKP, debet, credit);
                    }
                }
            }

            return dt;
        }

        /// <summary>
        /// Returns null when the DSN is filled in and a connection opens, otherwise a message key
        /// for Taalmodule; a failed connection yields the key without the exception being logged.
        /// </summary>
        public override string Validate()
        {
            string result = null;
            if (string.IsNullOrEmpty(result) && string.IsNullOrEmpty(formulier.ExactFinancialsDSN))
            {
                result = "GeenExactFinancialsServer";
            }

            if (string.IsNullOrEmpty(result))
            {
                try
                {
                    using (OdbcConnection connection = new OdbcConnection(ConnectionString))
                    {
                        connection.Open();
                        connection.Close();
                    }
                }
                catch
                {
                    result = "GeenExactFinancialsVerbinding";
                }
            }

            return result;
        }

        /// <summary>
        /// Rebuilds the company list and redetects ExactFinancialsVersie from the DSN and login
        /// currently on the form.
        /// </summary>
        void GetAdministraties()
        {
            // Cleared first, so any failure below leaves an empty or partly filled list rather
            // than companies from an earlier DSN.
            administraties.Clear();
            try
            {
                using (OdbcConnection connection = new OdbcConnection(ConnectionString))
                {
                    // The layout is found by trial. Each admdat query is tried in turn, and the
                    // first one that succeeds fixes ExactFinancialsVersie for Inlezen. Keep this
                    // order in step with the switch in Inlezen.
                    ExactFinancialsVersie = 0;
                    OdbcCommand command = null;
                    OdbcDataReader reader = null;
                    connection.Open();
                    try
                    {
                        // Each attempt sets the version before executing, so the value left behind
                        // belongs to the query that succeeded; when all four fail it stays at 4.
                        ExactFinancialsVersie = 1;
                        // Layout 1 uses quoted hyphenated column names under exactcs.pub, layout 2
                        // unqualified underscore names, layout 3 underscore names under
                        // exactcs.pub and layout 4 underscore names under finance.pub.
                        command = new OdbcCommand(
                            "SELECT \"adm-nr\", \"adm-name\" FROM exactcs.pub.admdat"
                            , connection
                            );
                        reader = command.ExecuteReader();
                    }
                    catch
                    {
                        try
                        {
                            ExactFinancialsVersie = 2;
                            command = new OdbcCommand(
                                "SELECT adm_nr, adm_name FROM admdat"
                                , connection
                                );
                            reader = command.ExecuteReader();
                        }
                        catch
                        {
                            try
                            {
                                ExactFinancialsVersie = 3;
                                command = new OdbcCommand(
                                    "SELECT adm_nr, adm_name FROM exactcs.pub.admdat"
                                    , connection
                                    );
                                reader = command.ExecuteReader();
                            }
                            catch
                            {
                                try
                                {
                                    ExactFinancialsVersie = 4;
                                    command = new OdbcCommand(
                                        "SELECT adm_nr, adm_name FROM finance.pub.admdat"
                                        , connection
                                        );
                                    reader = command.ExecuteReader();
                                }
                                catch (Exception e)
                                {
                                    // Only the exception from the last attempt is logged; the
                                    // earlier failures are swallowed as part of the detection.
                                    Logger.Write(e);
                                }
                            }
                        }
                    }

                    // When every query failed, reader is still null. The resulting exception is
                    // caught and logged by the outer handler, and the list stays empty.
                    while (reader.Read())
                    {
                        string id = reader[0].ToString().Trim();
                        string naam = reader[1].ToString().Trim();

                        int idnummer = 0;
                        // The code is stored as an int, so a code like "001" becomes "1". This
                        // matches how Inlezen parses it back.
                        int.TryParse(id, out idnummer);
                        // Example: DSN "EFIN" and code "007" give the key "EFIN/7" and a value
                        // such as "Head office (EFIN/7)".
                        string recordId = string.Format("{0}/{1}", formulier.ExactFinancialsDSN, idnummer);
                        // Add throws an ArgumentException on a duplicate key, for instance when
                        // codes "01" and "1" both normalise to 1, and the outer handler then ends
                        // the fill with a partial list.
                        administraties.Add(recordId, string.Format("{0} ({1})", naam, recordId));
                    }
                }
            }
            catch (Exception ex)
            {
                // Connection and read failures end up here and are only logged, so the caller sees
                // an empty or shortened company list rather than an exception.
                Logger.Write(ex);
            }
        }
    }
}
