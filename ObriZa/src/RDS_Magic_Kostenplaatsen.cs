/*
 * Reads general-ledger balances, split by cost centre, from Magic RDS databases on a Pervasive
 * server and returns them as debit/credit rows. The settings form supplies the server name, and
 * its settings event rebuilds the list of databases that belong to a known company. The
 * administraties dictionary maps a database name to its display text, and ConnectionString maps
 * the selected text back to that database. Inlezen merges per-account totals with per-cost-centre
 * totals and turns each account total into the part not booked on any cost centre.
 */
using DTOLib2;
using Pervasive.Data.SqlClient;
using ValbeVel;
using ObriZa.Forms;
using BelvaRix;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace ObriZa
{
    public class RDS_Magic_Kostenplaatsen : PakketKoppelingBaseKostenplaatsen
    {
        #region Private variabelen

        private FrmMagic_RDS formulier;
        /// <summary>
        /// Keyed by database name, valued by display text "company name (database)".
        /// </summary>
        Dictionary<string, string> administraties = new Dictionary<string, string>();
        private string administratie;

        #endregion

        #region PakketKoppelingBase implementatie

        public override bool? RequieresLogin
        {
            get { return true; }
        }

        /// <summary>
        /// Available only when the licence list contains the RDSMAGIC licence type.
        /// </summary>
        public override bool Beschikbaar
        {
            get { return SettingsDBKoppeling.Licentie.Any(t => t == SettingsDBKoppeling.LicentieType.RDSMAGIC); }
        }

        /// <summary>
        /// Builds the form lazily; disposal clears the field, so the next access creates and wires
        /// a new form.
        /// </summary>
        public override System.Windows.Forms.Form Formulier
        {
            get
            {
                if (formulier == null)
                {
                    formulier = new FrmMagic_RDS();
                    formulier.Disposed += formulier_Disposed;
                    formulier.OnSettingsChanged += formulier_OnSettingsChanged;
                }
                return formulier;
            }
        }

        /// <summary>
        /// The list is rebuilt before listeners are notified, so they read the new companies.
        /// </summary>
        void formulier_OnSettingsChanged(object sender, EventArgs e)
        {
            GetAdministraties();
            AdministratiesChanged();
        }

        void formulier_Disposed(object sender, EventArgs e)
        {
            formulier = null;
        }

        #endregion

        #region Magic_RDS_PakketKoppelingBase implementatie

        /// <summary>
        /// Throws when no company is selected or no server is set, and First throws when the
        /// selected text is no longer in the dictionary.
        /// </summary>
        private string ConnectionString
        {
            get
            {
                if (String.IsNullOrEmpty(Administratie))
                {
                    throw new Exception("Selecteer eerst een administratie");
                }
                // The server is read from the form, which is created again if it has been
                // closed.
                FrmMagic_RDS form = (FrmMagic_RDS)Formulier;
                if (String.IsNullOrEmpty(form.PervasiveServer))
                {
                    throw new Exception("Er is geen Pervasive-server opgegeven");
                }
                return new PsqlConnectionStringBuilder()
                {
                    Host = form.PervasiveServer,
                    DatabaseName = administraties.First(a => a.Value.Equals(Administratie)).Key
                }.ConnectionString;
            }
        }

        public override List<string> Administraties
        {
            get
            {
                // Display texts sorted alphabetically, which is the order the user chooses from.
                return administraties
                    .OrderBy(admin => admin.Value)
                    .Select(admin => admin.Value)
                    .ToList<string>();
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

        public override string FinancieelPakket
        {
            get { return "Magic RDS"; }
        }

        public override string PakketID
        {
            get { return "RDS_Magic_db"; }
        }

        /// <summary>
        /// Produces the same six-column table as the other cost-centre links, with amounts as
        /// strings.
        /// </summary>
        public override DataTable Inlezen(int periode, int jaar)
        {
            DataTable data = new DataTable();
            data.Columns.AddRange(new DataColumn[] {
                new DataColumn("GrootboekNr", typeof(string)),
                new DataColumn("Omschrijving", typeof(string)),
                new DataColumn("Kostenplaatscode", typeof(string)),
                new DataColumn("Kostenplaatsomschrijving", typeof(string)),
                new DataColumn("Debet", typeof(string)),
                new DataColumn("Credit", typeof(string)),
            });
            // Account totals for the year up to and including the period; the two blank string
            // columns stand in for cost centre fields and become empty after trimming, which marks
            // these rows as account totals.
            string saldoQuery = String.Format("SELECT t1.gs_rekeningnummer, t2.rs_omschrijving, ' ', ' ', "
                + "SUM(t1.gs_mutatiedebet - t1.gs_mutatiecredit) "
                + "FROM saldiperrekening t1 "
                + "JOIN rekeningschema t2 ON t2.rs_rekeningnummer = t1.gs_rekeningnummer "
                + "WHERE YEAR(gs_boekjaar) = {0} AND gs_boekperiode <= {1} "
                + "GROUP BY t1.gs_rekeningnummer, t2.rs_omschrijving "
                + "ORDER BY t1.gs_rekeningnummer ", jaar, periode);
            // The same cumulative totals broken down per account and cost centre, with the cost
            // centre name.
            string saldoKostenplaatsenQuery = String.Format(
                "SELECT t1.gr_rekeningnummer, t2.rs_omschrijving, t1.gr_kostenplaats, t3.kp_omschrijving, "
                + "SUM(t1.gr_mutatiedebet - t1.gr_mutatiecredit) "
                + "FROM saldiperrekeningkpl t1 "
                + "JOIN rekeningschema t2 ON t2.rs_rekeningnummer = t1.gr_rekeningnummer "
                + "JOIN kostenplaatsen t3 ON t3.kp_kostenplaats = t1.gr_kostenplaats "
                + "WHERE YEAR(gr_boekjaar) = {0} AND gr_boekperiode <= {1} "
                + "GROUP BY t1.gr_rekeningnummer, t2.rs_omschrijving, t1.gr_kostenplaats, t3.kp_omschrijving "
                + "ORDER BY t1.gr_rekeningnummer, t1.gr_kostenplaats",
                jaar, periode);

            using (PsqlConnection conn = new PsqlConnection(ConnectionString))
            {
                conn.Open();

                // Untyped columns default to string, which the Field<string> reads further down
                // rely on.
                DataTable temp = new DataTable();

                temp.Columns.Add();
                temp.Columns.Add();
                temp.Columns.Add();
                temp.Columns.Add();
                temp.Columns.Add();

                PsqlCommand saldoCommand = new PsqlCommand(saldoQuery, conn);
                PsqlDataReader saldoReader = saldoCommand.ExecuteReader();
                while (saldoReader.Read())
                {
                    // NUL characters are removed before trimming, so padded fixed-length fields
                    // compare as plain text.
                    temp.Rows.Add(
                         saldoReader[0].ToString().Replace("\0", "").Trim(), // Gb.Rek
                         saldoReader[1].ToString().Replace("\0", "").Trim(), // Naam
                         saldoReader[2].ToString().Replace("\0", "").Trim(), // Kostenplaatscode
                         saldoReader[3].ToString().Replace("\0", "").Trim(), // Kostenplaatsomschr.
                         saldoReader[4].ToString().Replace("\0", "").Trim()); //saldo
                }
                PsqlCommand saldoKostenplCommand = new PsqlCommand(saldoKostenplaatsenQuery, conn);
                PsqlDataReader saldoKostenplReader = saldoKostenplCommand.ExecuteReader();
                while (saldoKostenplReader.Read())
                {
                    temp.Rows.Add(
                         saldoKostenplReader[0].ToString().Replace("\0", "").Trim(),//gr. Rek.
                         saldoKostenplReader[1].ToString().Replace("\0", "").Trim(), //naam
                         saldoKostenplReader[2].ToString().Replace("\0", "").Trim(), //kpl
                         saldoKostenplReader[3].ToString().Replace("\0", "").Trim(), // kpl. omschrijving
                         saldoKostenplReader[4].ToString().Replace("\0", "").Trim());//saldo
                }

                // Sorting puts each account's total row, with its empty cost centre, before that
                // account's cost-centre rows.
                var records = temp.AsEnumerable().OrderBy(k => k[0]).ThenBy(k => k[1]).ThenBy(k => k[2]);

                foreach (DataRow rekening in records.ToList<DataRow>())
                {
                    var GrootboekNr = rekening[0].ToString();
                    var Naam = rekening[1].ToString();
                    string kostenplaatsCode = rekening[2].ToString();
                    string kostenplaatsOmschr = rekening[3].ToString();
                    decimal saldo = 0;
                    string saldoString = rekening[4].ToString();
                    // An unparsable amount silently counts as zero.
                    decimal.TryParse(saldoString, out saldo);
                    saldo = Math.Round(saldo, 2);

                    // For an account total, the rounded amounts of all its cost-centre rows are
                    // subtracted, leaving only what is not on a cost centre; a total of 1000.00
                    // with cost-centre rows 600.00 and 300.00 leaves 100.00.
                    if (String.IsNullOrEmpty(kostenplaatsCode))
                    {
                        var drRecord = records
                            .Where(x => x.Field<string>(0) == GrootboekNr
                            && !String.IsNullOrEmpty(x.Field<string>(2)))
                            .Sum(x =>
                            {
                                decimal bedrag = 0;
                                decimal.TryParse(x[4].ToString(), out bedrag);
                                bedrag = Math.Round(bedrag, 2);
                                return bedrag;
                            });
                        saldo = saldo - drRecord;
                    }
                    // A positive amount goes to Debet and anything else to Credit as an absolute
                    // value, so zero gives "0" in both.
                    string debete = (saldo > 0 ? saldo.ToString() : "0");
                    string credit = (saldo > 0 ? "0" : Math.Abs(saldo).ToString());
                    // Rows that come out at zero, such as an account booked entirely on cost
                    // centres, are left out.
                    if (saldo != 0)
                    {
                        data.Rows.Add(new object[] {
                            GrootboekNr,
                            Naam,
                            kostenplaatsCode,
                            kostenplaatsOmschr,
                            debete,
                            credit
                        });
                    }
                }
            }
            return data;
        }

        /// <summary>
        /// Valideer de configuratie op de koppeling
        /// </summary>
        public override string Validate()
        {
            // No settings are checked, so the link always counts as configured.
            return null;
        }

        /// <summary>
        /// Opvragen van Administraties
        /// </summary>
        private void GetAdministraties()
        {
            // Reads the server from the form field directly, so it runs only while a form exists,
            // as it does from the form's settings event.
            administraties.Clear();
            string sqlServer = formulier.PervasiveServer;
            try
            {
                DtoSession sessie = new DtoSession();
                // Connects without user name and password; any result other than success is raised
                // and then shown in the error box below.
                dtoResult result = sessie.Connect(sqlServer, null, null);
                if (result != dtoResult.Dto_Success)
                {
                    throw new DBException(new Exception(result.ToString()), "Ophalen_Administraties_Pervasive");
                }
                int dbCount = sessie.Databases.Count;
                // The DTO database collection is read from index 1 up to and including Count.
                for (int i = 1; i <= dbCount; i++)
                {
                    string sqlDatabase = sessie.Databases[i].Name.Trim();
                    PsqlConnection conn = new PsqlConnection(String.Format("Server Name={0}; Database Name={1}", sqlServer, sqlDatabase));
                    conn.Open();

                    string internAdmnr = "";

                    // ophalen naam administratie via fa_id, administraties die niet in de tabel staan worden niet getoond

                    try
                    {
                        PsqlCommand admCommand = new PsqlCommand("SELECT fa_id, fa_naam FROM administraties ", conn);
                        PsqlDataReader admReader = admCommand.ExecuteReader();
                        while (admReader.Read())
                        {

                            // Removes '&', '-' and '_' from fa_id and compares the rest
                            // case-insensitively with the database name, so an fa_id of "AB-01"
                            // matches a database called "ab01".
                            string ofAdminNr = String.Join("",
                                admReader[0].ToString().Split(new char[] { '&', '-', '_' })).Trim();

                            if (sqlDatabase.ToLower() == ofAdminNr.ToLower())
                            {
                                internAdmnr = admReader[1].ToString().Trim();
                                break;
                            }
                        }
                    }
                    catch
                    {
                    }

                    // Databases without a matching fa_id, or whose administraties table cannot be
                    // read, are left out of the list.
                    if (!String.IsNullOrEmpty(internAdmnr))
                        administraties.Add(sqlDatabase, String.Format("{0} ({1})", internAdmnr, sqlDatabase));

                    conn.Close();
                }
                sessie.Disconnect();
            }
            catch (Exception ex)
            {
                // An error on any database, such as a failed connection, ends the whole scan;
                // companies added before it stay in the list.
                MessageBox.Show(ex.Message, String.Empty, MessageBoxButtons.OK, MessageBoxIcon.Error);
                Microsoft.Practices.EnterpriseLibrary.Logging.Logger.Write(ex);
            }
        }

        #endregion
    }
}
