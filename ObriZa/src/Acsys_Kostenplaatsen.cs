/*
 * Reads ledger balances and cost-centre amounts for one period from an Acsys database over ODBC
 * and turns them into debit/credit rows per ledger account and cost centre. A settings form,
 * created on demand by Formulier, holds the DSN, user name, password and dimension filter that
 * ConnectionString and Inlezen read, so Formulier must have been fetched before Validate,
 * GetAdministraties or Inlezen run. When the form reports changed settings, the connection is
 * tested with Validate, and only on success is the administratie list reloaded through
 * GetAdministraties. Inlezen maps the chosen administratie back to a company number through the
 * key built in GetAdministraties.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.Odbc;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using ObriZa.Forms;
using System.Windows.Forms;
using System.Data;
using ValbeVel;

namespace ObriZa
{
    public class Acsys_Kostenplaatsen : PakketKoppelingBaseKostenplaatsen
    {
        /// <summary>
        /// Builds the form only once per lifetime; disposal clears the field, so the next get
        /// creates and wires a fresh form. On every get the DSN is recovered from the chosen
        /// display value, for example "Bedrijf (ACSYS/3)" gives the text between the last '(' and
        /// the last '/', which is "ACSYS".
        /// </summary>
        public override Form Formulier
        {
            get
            {
                if (formulier == null)
                {
                    formulier = new FrmAcsys_Kostenplaatsen();
                    formulier.AcsysDSN = Administratie;
                    formulier.Disposed += new EventHandler(formulier_Disposed);
                    formulier.OnSettingsChanged += new EventHandler(formulier_OnSettingsChanged);
                }
                if (!string.IsNullOrEmpty(Administratie))
                {
                    var startIndex = Administratie.LastIndexOf('(');
                    var endIndex = Administratie.LastIndexOf('/');
                    if (startIndex != 0 && endIndex > startIndex)
                        formulier.AcsysDSN = Administratie.Substring(startIndex + 1, endIndex - startIndex - 1);
                }
                return formulier;
            }
        }

        #region -= Events =-

        /// <summary>
        /// Message keys from Validate are passed through Taalmodule for the user. The list is
        /// reloaded and AdministratiesChanged raised only when the connection test succeeds.
        /// </summary>
        void formulier_OnSettingsChanged(object sender, EventArgs e)
        {
            var melding = Validate();
            if (!string.IsNullOrEmpty(melding))
            {
                MessageBox.Show(Taalmodule.GetInstance().Melding(PakketID, melding), string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Hand);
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

        #endregion

        #region -= Properties =-

        /// <summary>
        /// Reads the form directly, so it throws if no form exists yet.
        /// </summary>
        private string ConnectionString
        {
            get
            {
                return "DSN=" + formulier.AcsysDSN + ";UserID=" + formulier.Gebruikersnaam + ";Password=" + formulier.Wachtwoord + ";";
            }
        }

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

        /// <summary>
        /// True when the licence list holds either the Acsys licence or the licence that covers all
        /// packages.
        /// </summary>
        public override bool Beschikbaar
        {
            get
            {
                return SettingsDBKoppeling.Licentie.Any(t => t == SettingsDBKoppeling.LicentieType.DBACSYS || t == SettingsDBKoppeling.LicentieType.DBALLES);
            }
        }

        public override bool? RequieresLogin
        { get { return null; } }

        /// <summary>
        /// Returns only the display values, sorted by name; their keys stay internal and are looked
        /// up again in Inlezen.
        /// </summary>
        public override List<string> Administraties
        {
            get
            {
                return administraties.Values.OrderBy(naam => naam).ToList();
            }
        }

        public override string FinancieelPakket
        {
            get { return "Acsys"; }
        }

        public override string PakketID
        {
            get { return "Acsys_db"; }
        }

        #endregion

        /// <summary>
        /// Runs two queries on one connection: account totals with empty cost-centre columns, and
        /// per-cost-centre amounts. It then gives each account's unallocated rest its own row.
        /// Amounts are returned as strings.
        /// </summary>
        public override DataTable Inlezen(int periode, int jaar)
        {
            var tabel = new DataTable();
            tabel.Columns.AddRange(new DataColumn[] 
            {
                new DataColumn("GrootboekNr", typeof (string)),
                new DataColumn("Omschrijving", typeof (string)),
                new DataColumn("Kostenplaatscode", typeof (string)),
                new DataColumn("Kostenplaatsomschrijving", typeof (string)),
                new DataColumn("Debet", typeof (string)),
                new DataColumn("Credit", typeof (string)),
            });

            // The database stores a two-digit booking year, so 2024 becomes 24.
            var jaarDb = jaar % 100;
            var periodeDb = periode;
            // When the requested period is the customer's last period, all 14 period columns are
            // summed instead.
            if (KlantRelatie.AantalPeriodes.Key == periode)
                periodeDb = 14;

            // Throws if the current Administratie is not among the loaded display values. The key
            // "ACSYS/3" splits into company number 3; a key without exactly one '/' leaves the
            // company at 0.
            var bedrijf = administraties.First(a => a.Value.Equals(Administratie)).Key;
            var bedrijfString = bedrijf.Split(new[] { '/' });
            var bedrijfId = 0;
            if (bedrijfString.Count() == 2)
                int.TryParse(bedrijfString[1], out bedrijfId);

            // Sums debit minus credit per period column up to periodeDb. For periodeDb 2 this
            // reads "SUM(0 + t1.dp01pd - t1.cp01pd + t1.dp02pd - t1.cp02pd )". The two empty
            // literals keep the column layout equal to the cost-centre query.
            var queryString = "SELECT t1.reknpd, t2.oms1rk, '', '', SUM(0 ";
            for (var i = 1; i <= periodeDb; i++)
            {
                queryString += "+ t1.dp" + i.ToString().PadLeft(2, '0')
                                    + "pd - t1.cp" + i.ToString().PadLeft(2, '0') + "pd ";
            }
            queryString += ") FROM perdx t1 "
                       + "LEFT JOIN rkgax t2 ON t2.firmrk = t1.firmpd AND t2.typerk = t1.typepd AND t2.reknrk = t1.reknpd "
                       + "WHERE t1.firmpd = {0} AND t1.typepd = 'A' AND t1.bkjrpd = {1} AND t1.srtppd = 0 "
                       + "GROUP BY t1.reknpd, t2.oms1rk ORDER BY t1.reknpd";
            queryString = String.Format(queryString, bedrijfId, jaarDb);

            var filter = formulier.Dimensie;

            // Only accounts whose balance flag is 'N' are read, up to and including periodeDb.
            // Without a dimension filter, dimension code 'VA' is left out. With a filter, the '?'
            // placeholder is bound positionally below.
            var queryStringKostenplaats = "SELECT t1.reknab, t2.oms1rk, t1.dmwdab, t3.fonmdm, ";

            queryStringKostenplaats += "SUM(t1.netsab) FROM bewdm1 t1 "
                                    + "LEFT JOIN rkgax t2 ON t2.firmrk = t1.firmab AND t2.typerk = t1.typeab AND t2.reknrk = t1.reknab "
                                    + "LEFT JOIN rkdmx t3 ON t3.firmdm = t1.firmab AND t3.dmkddm = t1.dmkdab AND t3.dmwddm = t1.dmwdab "
                                    + "WHERE t1.firmab = {0} AND t1.typeab = 'A' AND t1.bkjrab = {1} AND t2.blnsrk ='N' "
                                    + "AND t1.perdab <= {2} AND " 
                                    + (String.IsNullOrEmpty(filter) ? "t1.dmkdab <> 'VA' " : "t1.dmkdab = ? ") 
                                    + "GROUP BY t1.reknab,t2.oms1rk,t1.dmwdab,t3.fonmdm "
                                    + "ORDER BY t1.reknab,t1.dmwdab";
            queryStringKostenplaats = String.Format(queryStringKostenplaats, bedrijfId, jaarDb, periodeDb);

            using (var connection = new OdbcConnection(ConnectionString))
            {
                connection.ConnectionTimeout = SettingsDBKoppeling.ODBCConnectionTimeout;
                connection.Open();
                // Both result sets go into one table of five default string columns, so
                // Field<string> can read them later. NUL characters and padding are removed from
                // each value.
                var dataTable = new DataTable();
                dataTable.Columns.Add();
                dataTable.Columns.Add();
                dataTable.Columns.Add();
                dataTable.Columns.Add();
                dataTable.Columns.Add();

                var command = new OdbcCommand(queryString, connection);
                command.CommandTimeout = SettingsDBKoppeling.ODBCCommandTimeout;
                var reader = command.ExecuteReader();
                while (reader.Read())
                {
                    dataTable.Rows.Add(new object[]
                                           {
                                               reader[0].ToString().Replace("\0", "").Trim(),
                                               reader[1].ToString().Replace("\0", "").Trim(),
                                               reader[2].ToString().Replace("\0", "").Trim(),
                                               reader[3].ToString().Replace("\0", "").Trim(),
                                               reader[4].ToString().Replace("\0", "").Trim()
                                           });
                }

                var commandKostenplaats = new OdbcCommand(queryStringKostenplaats, connection);
                commandKostenplaats.CommandTimeout = SettingsDBKoppeling.ODBCCommandTimeout;
                if (!String.IsNullOrEmpty(filter))
                    commandKostenplaats.Parameters.AddWithValue("dimensie", filter);
                var readerKostenplaats = commandKostenplaats.ExecuteReader();
                while (readerKostenplaats.Read())
                {
                    dataTable.Rows.Add(new object[]
                                           {
                                               readerKostenplaats[0].ToString().Replace("\0", "").Trim(),
                                               readerKostenplaats[1].ToString().Replace("\0", "").Trim(),
                                               readerKostenplaats[2].ToString().Replace("\0", "").Trim(),
                                               readerKostenplaats[3].ToString().Replace("\0", "").Trim(),
                                               readerKostenplaats[4].ToString().Replace("\0", "").Trim()
                                           });
                }

                // The ordering is lazy: each Where below re-runs over the whole combined table.
                var bulkCodingType = dataTable.AsEnumerable().OrderBy(k => k[0]).ThenBy(k => k[1]).ThenBy(k => k[2]);
                foreach (var row in bulkCodingType.ToList())
                {
                    var grootboekNr = row[0].ToString();
                    var grootboekOmschrijving = row[1].ToString();
                    var kostenplaatscode = row[2].ToString();
                    var kostenplaatsOmschrijving = row[3].ToString();
                    var bedrag = new Decimal(0);
                    var bedragString = row[4].ToString();
                    // A value that fails to parse stays 0 and the row is skipped further down.
                    // Parsing uses the current culture, and Math.Round rounds midpoints to even.
                    Decimal.TryParse(bedragString, out bedrag);
                    bedrag = Math.Round(bedrag, 2);

                    // A row without a cost-centre code holds the account total. Subtracting that
                    // account's cost-centre rows leaves the unallocated rest. For example, a total
                    // of 1000.00 with cost centres of 600.00 and 300.00 leaves 100.00.
                    if (String.IsNullOrEmpty(kostenplaatscode))
                    {
                        var bedragKostenplaats = bulkCodingType.Where(x => x.Field<string>(0) == grootboekNr
                                                                      && !String.IsNullOrEmpty(x.Field<string>(2)))
                                                            .Sum(x =>
                                                                     {
                                                                         var test = new Decimal(0);
                                                                         Decimal.TryParse(x[4].ToString(), out test);
                                                                         test = Math.Round(test, 2);
                                                                         return test;
                                                                     });
                        bedrag -= bedragKostenplaats;
                    }

                    // Positive amounts go to debit; negative ones go to credit as their absolute
                    // value, for example -45.50 gives credit "45.50".
                    var debet = bedrag > 0 ? bedrag.ToString() : "0";
                    var credit = bedrag > 0 ? "0" : Math.Abs(bedrag).ToString();

                    if (bedrag == 0)
                        continue;

                    tabel.Rows.Add(new object[]
                                       {
                                           grootboekNr,
                                           grootboekOmschrijving,
                                           kostenplaatscode,
                                           kostenplaatscode + " " + kostenplaatsOmschrijving,
                                           debet,
                                           credit
                                       });
                }
            }
            return tabel;
        }


        /// <summary>
        /// Returns null when the form has a DSN and a connection opens and closes. Otherwise it
        /// returns a message key for Taalmodule: a missing DSN is reported before any connection
        /// attempt.
        /// </summary>
        public override string Validate()
        {
            var melding = (string)null;
            if (string.IsNullOrEmpty(melding) && string.IsNullOrEmpty(formulier.AcsysDSN))
            {
                melding = "GeenAcsysServer";
            }

            if (string.IsNullOrEmpty(melding))
            {
                try
                {
                    using (var connection = new OdbcConnection(ConnectionString))
                    {
                        connection.ConnectionTimeout = SettingsDBKoppeling.ODBCConnectionTimeout;
                        connection.Open();
                        connection.Close();
                    }
                }
                catch (Exception ex)
                {
                    // Connection errors are logged and turned into a message key instead of being
                    // thrown.
                    Logger.Write(ex);
                    melding = "GeenAcsysVerbinding";
                }
            }
            return melding;
        }

        /// <summary>
        /// Clears the list first, so a failed reload leaves it empty or partly filled. Any
        /// exception, including a duplicate key from Add, ends loading without a message. A
        /// non-numeric company number becomes 0.
        /// </summary>
        private void GetAdministraties()
        {
            administraties.Clear();
            try
            {
                using (var connection = new OdbcConnection(ConnectionString))
                {
                    connection.ConnectionTimeout = SettingsDBKoppeling.ODBCConnectionTimeout;
                    connection.Open();
                    var command = new OdbcCommand("SELECT reknrk, omscrk FROM rkgf", connection);
                    command.CommandTimeout = SettingsDBKoppeling.ODBCCommandTimeout;
                    var reader = command.ExecuteReader();
                    while (reader.Read())
                    {
                        var administratieKey = reader[0].ToString().Trim();
                        var administratieValue = reader[1].ToString().Trim();

                        var a0Nummer = 0;
                        int.TryParse(administratieKey, out a0Nummer);

                        // The key "DSN/number" is what Inlezen splits on '/'. The display value
                        // wraps the key in parentheses, which the Formulier getter parses to
                        // recover the DSN.
                        var key = String.Format("{0}/{1}", formulier.AcsysDSN, a0Nummer);
                        administraties.Add(key, String.Format("{0} ({1})", administratieValue, key));
                    }
                }
            }
            catch { }
        }

        #region -= Variables =-

        /// <summary>
        /// Maps "DSN/number" keys to display values of the form "name (DSN/number)".
        /// </summary>
        private Dictionary<string, string> administraties = new Dictionary<string, string>();

        private FrmAcsys_Kostenplaatsen formulier;
        /// <summary>
        /// Holds a display value from Administraties, not a key.
        /// </summary>
        private string administratie;

        #endregion

        public class Bedrijf
        {
            public string Code;
            public string Naam;
        }
    }
}
