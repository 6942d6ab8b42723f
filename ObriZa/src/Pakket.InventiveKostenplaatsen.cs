/*
 * Reads cumulative general-ledger balances per account and per cost centre from an Inventive
 * database over ODBC, for one administration, year and period. The settings form supplies DSN,
 * user, password and the journal option. When its settings change, the connection is tested, the
 * administrations are reloaded and the base class is notified. Inlezen needs the form to exist and
 * the dictionary to hold the selected display name, because it maps that name back to its key to
 * find the administration code. Ledger and optional journal rows are merged and sorted. Each
 * account's total without a cost centre is reduced by its cost-centre amounts before debit and
 * credit rows are written.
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
    public class Inventive_Kostenplaatsen : PakketKoppelingBaseKostenplaatsen
    {
        /// <summary>
        /// Created lazily by Formulier and set back to null when disposed. ConnectionString,
        /// Validate and Inlezen read it directly, so Formulier must have been read first.
        /// </summary>
        FrmInventive formulier;
        private string administratie;

        public override Form Formulier
        {
            get
            {
                if (formulier == null)
                {
                    formulier = new FrmInventive();
                    formulier.InventiveDSN = Administratie;
                    formulier.Disposed += new EventHandler(formulier_Disposed);
                    formulier.OnSettingsChanged += new EventHandler(formulier_OnSettingsChanged);
                }
                // Administratie has the form "name (DSN/code)", as built in GetAdministraties. The
                // DSN is the text between the last '(' and the last '/'. For example, "Demo
                // (INV/01)" gives beginpas 5 and slashpos 9, so Substring(6, 3) yields "INV".
                if (!string.IsNullOrEmpty(Administratie))
                {
                    int beginpas = Administratie.LastIndexOf('(');
                    int slashpos = Administratie.LastIndexOf('/');
                    if (beginpas != 0 && slashpos > beginpas)
                        formulier.InventiveDSN = Administratie.Substring(beginpas + 1, slashpos - beginpas - 1);
                }
                return formulier;
            }
        }

        void formulier_OnSettingsChanged(object sender, EventArgs e)
        {
            // Validate returns null on success or a message key. The key is translated through
            // Taalmodule with PakketID. On failure the method returns before reloading, so the
            // administrations list keeps its old contents.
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
            // Clearing the field makes the next Formulier read build and wire up a new form.
            formulier = null;
        }

        /// <summary>
        /// Built from the current form values. DSN "INV", user "u" and password "p" give
        /// "DSN=INV;UID=u;PWD=p;".
        /// </summary>
        string ConnectionString
        {
            get 
            {
                return
                    "DSN=" + formulier.InventiveDSN +
                    ";UID=" + formulier.Gebruiker +
                    ";PWD=" + formulier.Wachtwoord +
                    ";";
            }
        }

        public override string Administratie
        {
            get
            {
                return administratie;
            }
            set { administratie = value; }
        }

        /// <summary>
        /// Maps "DSN/code" to the display name "name (DSN/code)". Administraties exposes only the
        /// values, sorted by name.
        /// </summary>
        Dictionary<string, string> administraties = new Dictionary<string, string>();

        public override bool Beschikbaar
        {
            get
            {
                // Available when the licence list contains either DBINVENT or DBALLES.
                return SettingsDBKoppeling.Licentie.Any(t => t == SettingsDBKoppeling.LicentieType.DBINVENT || t == SettingsDBKoppeling.LicentieType.DBALLES);
            }
        }

        public override bool? RequieresLogin { get { return true; } }

        public override List<string> Administraties
        {
            get { return administraties.Values.OrderBy(naam => naam).ToList(); }
        }

        public override string FinancieelPakket { get { return "Inventive"; } }

        /// <summary>
        /// Also passed with message keys to Taalmodule when validation fails in
        /// formulier_OnSettingsChanged.
        /// </summary>
        public override string PakketID { get { return "Inventive_db"; } }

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

            // Enumerable.First throws InvalidOperationException when no display name equals
            // Administratie. The key "INV/01" splits into two parts, so org becomes "01". Any
            // other number of parts leaves org empty.
            string selected = administraties.First(a => a.Value.Equals(Administratie)).Key;
            string[] selectedSplit = selected.Split('/');
            string org = "";
            if (selectedSplit.Count() == 2)
                org = selectedSplit[1];
            int periodeString = periode;
            // When periode equals KlantRelatie.AantalPeriodes.Key, 13 is used instead. The
            // "periode <= 13" condition then takes in every period up to 13.
            if (KlantRelatie.AantalPeriodes.Key == periode)
                periodeString = 13;
            // All four queries sum debet minus credit over every period up to the chosen one, so
            // amounts are cumulative. Each query's single '?' marker is bound positionally to org
            // through the parameter added before it runs. The plain queries return every line of
            // an account, including lines that carry a cost centre. Inlezen subtracts those lines
            // later. The KPL variants join the cost-centre table and group per cost centre.
            string sql = string.Format("SELECT t1.grootboekrekening,  t2.omschrijving, '', '', SUM(t1.debet - t1.credit) FROM grootboekregel t1, grootboekrekening t2 WHERE t1.administratie = ? AND t1.boekjaar = {0} AND t1.periode <= {1} AND t2.administratie = t1.administratie AND t2.code = t1.grootboekrekening GROUP BY t1.grootboekrekening, t2.omschrijving ORDER BY t1.grootboekrekening ",
                    jaar, periodeString);
            string sqlKPL = string.Format("SELECT t1.grootboekrekening, t2.omschrijving, t1.kostenplaats, t3.omschrijving, SUM(t1.debet - t1.credit) FROM grootboekregel t1, grootboekrekening t2, kostenplaats t3 WHERE t1.administratie = ? AND t1.boekjaar = {0} AND t1.periode <= {1} AND t2.administratie = t1.administratie AND t2.code = t1.grootboekrekening AND t3.code = t1.kostenplaats GROUP BY t1.grootboekrekening, t2.omschrijving, t1.kostenplaats, t3.omschrijving ORDER BY t1.grootboekrekening, t1.kostenplaats ",
                    jaar, periodeString);
            string sqlJRNL = string.Format("SELECT t1.grootboekrekening,  t2.omschrijving, '', '', SUM(t1.debet - t1.credit) FROM journaalregel t1, grootboekrekening t2 WHERE t1.administratie = ? AND t1.boekjaar = {0} AND t1.periode <= {1} AND t2.administratie = t1.administratie AND t2.code = t1.grootboekrekening GROUP BY t1.grootboekrekening, t2.omschrijving ORDER BY t1.grootboekrekening ",
                    jaar, periodeString);
            string sqlKPLJRNL = string.Format("SELECT t1.grootboekrekening, t2.omschrijving, t1.kostenplaats, t3.omschrijving, SUM(t1.debet - t1.credit) FROM journaalregel t1, grootboekrekening t2, kostenplaats t3 WHERE t1.administratie = ? AND t1.boekjaar = {0} AND t1.periode <= {1} AND t2.administratie = t1.administratie AND t2.code = t1.grootboekrekening AND t3.code = t1.kostenplaats GROUP BY t1.grootboekrekening, t2.omschrijving, t1.kostenplaats, t3.omschrijving ORDER BY t1.grootboekrekening, t1.kostenplaats ",
                    jaar, periodeString);

            // Five untyped string columns hold, in order, account, account text, cost centre,
            // cost-centre text and amount. Every query fills them in that order. A sixth column
            // marks rows from the journal queries and stays empty for ledger rows.
            DataTable dtTemp = new DataTable();
            dtTemp.Columns.Add();
            dtTemp.Columns.Add();
            dtTemp.Columns.Add();
            dtTemp.Columns.Add();
            dtTemp.Columns.Add();
            dtTemp.Columns.Add();

            // One connection serves every query. Each reader is closed before the next command is
            // created.
            using (OdbcConnection connection = new OdbcConnection(ConnectionString))
            {
                connection.Open();

                OdbcCommand command = new OdbcCommand(sql, connection);
                command.Parameters.AddWithValue("administratie", org);
                OdbcDataReader reader = command.ExecuteReader();
                while (reader.Read())
                {
                    // NUL characters and padding are stripped from every value. Only five values
                    // are given, so the sixth column stays DBNull, which marks a ledger row.
                    dtTemp.Rows.Add(
                        reader[0].ToString().Replace("\0", "").Trim(), reader[1].ToString().Replace("\0", "").Trim(), reader[2].ToString().Replace("\0", "").Trim(), reader[3].ToString().Replace("\0", "").Trim(),
                        reader[4].ToString().Replace("\0", "").Trim()
                    );
                }
                reader.Close();
                OdbcCommand commandKPL = new OdbcCommand(sqlKPL, connection);
                commandKPL.Parameters.AddWithValue("administratie", org);
                OdbcDataReader readerKPL = commandKPL.ExecuteReader();
                while (readerKPL.Read())
                {
                    dtTemp.Rows.Add(
                        readerKPL[0].ToString().Replace("\0", "").Trim(), readerKPL[1].ToString().Replace("\0", "").Trim(), readerKPL[2].ToString().Replace("\0", "").Trim(), readerKPL[3].ToString().Replace("\0", "").Trim(),
                        readerKPL[4].ToString().Replace("\0", "").Trim()
                        );
                }
                readerKPL.Close();
                // Journal lines are read only when the form option is set. Their rows carry "J" in
                // the sixth column, so they are matched only with other journal rows below.
                if (formulier.JournaalregelsInlezen)
                {
                    OdbcCommand commandJRNL = new OdbcCommand(sqlJRNL, connection);
                    commandJRNL.Parameters.AddWithValue("administratie", org);
                    OdbcDataReader readerJRNL = commandJRNL.ExecuteReader();
                    while (readerJRNL.Read())
                    {
                        dtTemp.Rows.Add(
                            readerJRNL[0].ToString().Replace("\0", "").Trim(), readerJRNL[1].ToString().Replace("\0", "").Trim(), readerJRNL[2].ToString().Replace("\0", "").Trim(), readerJRNL[3].ToString().Replace("\0", "").Trim(),
                            readerJRNL[4].ToString().Replace("\0", "").Trim(), "J"
                        );
                    }
                    readerJRNL.Close();
                    OdbcCommand commandKPLJRNL = new OdbcCommand(sqlKPLJRNL, connection);
                    commandKPLJRNL.Parameters.AddWithValue("administratie", org);
                    OdbcDataReader readerKPLJRNL = commandKPLJRNL.ExecuteReader();
                    while (readerKPLJRNL.Read())
                    {
                        dtTemp.Rows.Add(
                            readerKPLJRNL[0].ToString().Replace("\0", "").Trim(), readerKPLJRNL[1].ToString().Replace("\0", "").Trim(), readerKPLJRNL[2].ToString().Replace("\0", "").Trim(), readerKPLJRNL[3].ToString().Replace("\0", "").Trim(),
                            readerKPLJRNL[4].ToString().Replace("\0", "").Trim(), "J"
                            );
                    }
                }
            }

            // The query orders rows by account, account text and cost centre. An account's row
            // without a cost centre sorts before that account's cost-centre rows. The query is
            // deferred and runs again each time gbr is evaluated.
            var sorted =
            from k in dtTemp.AsEnumerable()
            orderby k[0], k[1], k[2]
            select k;


            foreach (DataRow dr in sorted.ToList())
            {
                {
                    string grootboeknr = dr[0].ToString();
                    string grootboektekst = dr[1].ToString();
                    string kostenplaatsnr = dr[2].ToString();
                    string kostenplaatstekst = dr[3].ToString();
                    Decimal bedrag = 0;
                    string sbedrag = dr[4].ToString();
                    // An amount that does not parse under the current culture counts as 0. Amounts
                    // are rounded to two decimals.
                    Decimal.TryParse(sbedrag, out bedrag);
                    bedrag = Math.Round(bedrag, 2);

                    // The row without a cost centre holds the full account total, so the amount
                    // already booked to cost centres is removed. For example, a total of 1000.00
                    // with cost-centre rows of 600.00 and 300.00 leaves 100.00 without a cost
                    // centre. If the cost centres account for all of it, the result is 0 and no
                    // row is written.
                    if (string.IsNullOrEmpty(kostenplaatsnr))
                    {
                        // The sum runs over every row of the account that has a cost centre and
                        // comes from the same source, ledger or journal, as this total row.
                        var gbr = (from x in sorted where x.Field<string>(0) == grootboeknr && !string.IsNullOrEmpty(x.Field<string>(2)) && Equals(x[5], dr[5]) select x);
                        Decimal aantal = gbr.Sum(x =>
                            {
                                Decimal da = 0;
                                Decimal.TryParse(x[4].ToString(), out da);
                                da = Math.Round(da, 2);
                                return da;
                            });

                        bedrag = bedrag - aantal;
                    }

                    // Positive amounts go to debet and the rest to credit as an absolute value.
                    // For example, -250.50 gives debet "0" and credit "250.50".
                    string debet = bedrag > 0 ? bedrag.ToString() : "0";
                    string credit = bedrag > 0 ? "0" : Math.Abs(bedrag).ToString();

                    // Zero amounts produce no row. For a row without a cost centre, the
                    // description column becomes a single space.
                    if(bedrag != 0)
                        dt.Rows.Add(grootboeknr, grootboektekst, kostenplaatsnr, kostenplaatsnr + " " + kostenplaatstekst, debet, credit);
                }
            }

            return dt;
        }

        /// <summary>
        /// Returns null when the DSN is set and a test connection opens. Otherwise it returns the
        /// message key for the first failing check. Connection exceptions are logged rather than
        /// thrown.
        /// </summary>
        public override string Validate()
        {
            string result = null;
            if (string.IsNullOrEmpty(result) && string.IsNullOrEmpty(formulier.InventiveDSN))
            {
                result = "GeenInventiveServer";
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
                catch (Exception ex)
                {
                    result = "GeenInventiveVerbinding";
                    Logger.Write(ex);
                }
            }

            return result;
        }

        /// <summary>
        /// The dictionary is cleared first, so a failed connection leaves it empty. A duplicate key
        /// from Dictionary.Add throws ArgumentException, which the catch logs. Only the rows read
        /// before that point are kept.
        /// </summary>
        void GetAdministraties()
        {
            administraties.Clear();
            try
            {
                using (OdbcConnection connection = new OdbcConnection(ConnectionString))
                {
                    connection.Open();
                    OdbcCommand command = new OdbcCommand("SELECT code, omschrijving FROM administratie", connection);
                    OdbcDataReader reader = command.ExecuteReader();
                    while (reader.Read())
                    {
                        string id = reader[0].ToString().Trim();
                        string naam = reader[1].ToString().Trim();

                        // DSN "INV" with code "01" gives the key "INV/01" and the display name
                        // "Demo (INV/01)". Formulier and Inlezen parse this format back.
                        string recordId = string.Format("{0}/{1}", formulier.InventiveDSN, id);
                        administraties.Add(recordId, string.Format("{0} ({1})", naam, recordId));
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Write(ex);
            }
        }

        /// <summary>
        /// Plain holder for a code and a name.
        /// </summary>
        public class Bedrijf
        {
            public string Code;
            public string Naam;
        }
    }
}
