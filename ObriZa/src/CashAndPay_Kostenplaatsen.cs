/*
 * Reads balances for one period range from a Pervasive database and returns them as a six-column
 * table of ledger account, cost centre, debit and credit. When the settings form raises
 * OnSettingsChanged, GetAdministraties connects to the server named on the form and maps each
 * database name to a display label. Administratie holds the chosen label, and ConnectionString
 * maps that label back to the database name. Inlezen merges per-account totals with
 * per-cost-centre totals, then reduces each account total by its cost-centre share, so a row
 * without a cost centre carries only the remainder.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using Pervasive.Data.SqlClient;
using ObriZa.Forms;
using BelvaRix;

namespace ObriZa
{
    public class CashAndPay_Kostenplaatsen : PakketKoppelingBaseKostenplaatsen
    {
        /// <summary>
        /// Created lazily by Formulier and set back to null when the form is disposed, so a later
        /// read builds a new form instead of returning a disposed one.
        /// </summary>
        private FrmCashAndPay formulier;
        private string administratie;

        public override bool? RequieresLogin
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
                // Available when the licence list contains either the Cash&Pay licence type or the
                // type covering all packages.
                return SettingsDBKoppeling.Licentie.Any(t => t == SettingsDBKoppeling.LicentieType.DBCASHPAY || t == SettingsDBKoppeling.LicentieType.DBALLES);
            }
        }

        public override Form Formulier
        {
            get
            {
                if (formulier == null)
                {
                    formulier = new FrmCashAndPay();
                    formulier.Disposed += new EventHandler(formulier_Disposed);
                    formulier.OnSettingsChanged += new EventHandler(formulier_OnSettingsChanged);
                }

                return formulier;
            }
        }

        private void formulier_OnSettingsChanged(object sender, EventArgs e)
        {
            // The list must be rebuilt from the server now set on the form before
            // AdministratiesChanged tells listeners to read Administraties again.
            this.GetAdministraties();
            this.AdministratiesChanged();
        }

        private void formulier_Disposed(object sender, EventArgs e)
        {
            formulier = null;
        }

        /// <summary>
        /// Throws if no administratie is chosen or no Pervasive server is set. The server is read
        /// through Formulier, so the form is created again if it was never opened or has been closed.
        /// </summary>
        private string ConnectionString
        {
            get
            {
                if (string.IsNullOrEmpty(Administratie))
                {
                    throw new Exception("Selecteer eerst een administratie");
                }

                FrmCashAndPay form = (FrmCashAndPay)Formulier;
                if (string.IsNullOrEmpty(form.PervasiveServer))
                {
                    throw new Exception("Er is geen Pervasive-server opgegeven");
                }

                // The database name is found by matching the chosen label against the dictionary
                // values; First throws when the label is not among them.
                PsqlConnectionStringBuilder pervasiveBuilder = new PsqlConnectionStringBuilder
                {
                    Host = form.PervasiveServer,
                    DatabaseName = administraties.First(a => a.Value.Equals(Administratie)).Key
                };

                return pervasiveBuilder.ConnectionString;
            }
        }

        public override List<string> Administraties
        {
            get
            {
                // Exposes only the display labels ("naam (database)"), sorted, and keeps the
                // database names that serve as keys internal.
                return administraties
                    .OrderBy(admin => admin.Value)
                    .Select(admin => admin.Value)
                    .ToList();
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
                // Stores a display label, not a database name; ConnectionString translates it
                // back.
                administratie = value;
            }
        }

        public override string FinancieelPakket
        {
            get
            {
                return "Cash&Pay";
            }
        }

        public override string PakketID
        {
            get
            {
                return "Cash_Pay_db";
            }
        }

        /// <summary>
        /// Key is the Pervasive database name, value is the display label built in
        /// GetAdministraties.
        /// </summary>
        private Dictionary<string, string> administraties = new Dictionary<string, string>();

        public override DataTable Inlezen(int periode, int jaar)
        {
            DataTable dataTable = new DataTable();
            dataTable.Columns.AddRange(new DataColumn[]
            {
                new DataColumn("GrootboekNr", typeof (string)),
                new DataColumn("Omschrijving", typeof (string)),
                new DataColumn("Kostenplaatscode", typeof (string)),
                new DataColumn("Kostenplaatsomschrijving", typeof (string)),
                new DataColumn("Debet", typeof (string)),
                new DataColumn("Credit", typeof (string))
            });

            // Periods are encoded as two-digit year plus two-digit period, and the range starts at
            // period 00. For jaar 2024 and periode 3, begin is "2400" and eind is "2403".
            string begin = (jaar % 100).ToString().PadLeft(2, '0') + "00";
            string eind = (jaar % 100).ToString().PadLeft(2, '0') + periode.ToString().PadLeft(2, '0');
            // When periode equals the period count in KlantRelatie.AantalPeriodes, eind becomes
            // "yy99" (for example "2499"), so any higher period numbers in that year are included.
            if (KlantRelatie.AantalPeriodes.Key == periode) eind = (jaar % 100).ToString().PadLeft(2, '0') + "99";

            // Ledger query returning one row per account with single-space strings in the two
            // cost-centre columns. After trimming these become empty, which marks the row as a
            // ledger row below. The amount is debit minus credit.
            string grootboekTabelStatement = string.Format("SELECT t2.rekeningnummer, t2.omschrijving, ' ', ' ', CAST(SUM(t1.mutaties_debet_bedra - t1.mutaties_credit_bedr) AS NUMERIC(13,4)) FROM grootboekcijfers t1 JOIN grootboekrekening t2 ON t2.rekeningnummer = t1.rekeningnummer WHERE t1.periode >= {0}  AND t1.periode <= {1} GROUP BY t2.rekeningnummer, t2.omschrijving ORDER BY t2.rekeningnummer, t2.omschrijving", new object[]
            {
                begin, eind
            });

            // Cost-centre query over the same period range, grouped per account and cost centre,
            // with the net amount cast to two decimals in SQL.
            string statement = string.Format("SELECT t2.rekeningnummer, t2.omschrijving, t3.kostenplaatscode, t3.omschrijving, CAST(SUM(t1.mutaties_debet_bedra - t1.mutaties_credit_bedr) AS NUMERIC(13,2)) FROM kostenplaatscijfers t1 JOIN grootboekrekening t2 ON t2.rekeningnummer = t1.grootboekrekening JOIN kostenplaatsen t3 ON t3.kostenplaatscode = t1.kostenplaats WHERE t1.periode >= {0} AND t1.periode <= {1} GROUP BY t2.rekeningnummer, t2.omschrijving, t3.kostenplaatscode, t3.omschrijving ORDER BY t2.rekeningnummer, t2.omschrijving, t3.kostenplaatscode, t3.omschrijving ", new object[]
            {
                begin, eind
            });
            using (PsqlConnection pervasiveConnection = new PsqlConnection(this.ConnectionString))
            {
                pervasiveConnection.Open();

                // Both result sets are collected in this untyped five-column table (account,
                // description, cost-centre code, cost-centre description, net amount) so they can
                // be sorted and matched together.
                DataTable procentDataTable = new DataTable();
                procentDataTable.Columns.Add();
                procentDataTable.Columns.Add();
                procentDataTable.Columns.Add();
                procentDataTable.Columns.Add();
                procentDataTable.Columns.Add();

                PsqlCommand grootboekCommand = new PsqlCommand(grootboekTabelStatement, pervasiveConnection);
                PsqlDataReader grootboekReader = grootboekCommand.ExecuteReader();
                while (grootboekReader.Read())
                {
                    // Values can contain NUL characters. Removing them and trimming turns the
                    // blank cost-centre columns into empty strings, which the empty-code test at
                    // the ledger step relies on.
                    procentDataTable.Rows.Add(new object[]{
                        grootboekReader[0].ToString().Replace("\0", "").Trim(),
                        grootboekReader[1].ToString().Replace("\0", "").Trim(),
                        grootboekReader[2].ToString().Replace("\0", "").Trim(),
                        grootboekReader[3].ToString().Replace("\0", "").Trim(),
                        grootboekReader[4].ToString().Replace("\0", "").Trim()
                    });
                }

                PsqlCommand pervasiveCommand = new PsqlCommand(statement, pervasiveConnection);
                PsqlDataReader reader = pervasiveCommand.ExecuteReader();

                while (reader.Read())
                {
                    procentDataTable.Rows.Add(new object[]{
                        reader[0].ToString().Replace("\0", "").Trim(),
                        reader[1].ToString().Replace("\0", "").Trim(),
                        reader[2].ToString().Replace("\0", "").Trim(),
                        reader[3].ToString().Replace("\0", "").Trim(),
                        reader[4].ToString().Replace("\0", "").Trim()
                    });
                }

                // Sorting by account, description and cost-centre code places each account's
                // ledger row (empty code) ahead of its cost-centre rows.
                foreach (DataRow procentRegel in procentDataTable.AsEnumerable()
                    .OrderBy(k => k[0])
                    .ThenBy(k => k[1])
                    .ThenBy(k => k[2])
                    .ToList())
                {
                    string grootboeknr = procentRegel[0].ToString();
                    string omschrijvinggb = procentRegel[1].ToString();
                    string kpLnr = procentRegel[2].ToString();
                    string kpLomschr = procentRegel[3].ToString();
                    decimal bedrag = 0;
                    string decBedragInString = procentRegel[4].ToString();
                    // An amount that does not parse leaves bedrag at 0, so the row is dropped by
                    // the zero check below.
                    decimal.TryParse(decBedragInString, out bedrag);
                    bedrag = Math.Round(bedrag, 2);

                    // For a ledger row, the sum of all cost-centre rows for the same account, each
                    // rounded to two decimals, is subtracted. Example: an account total of 1000.00
                    // with cost centres at 600.00 and 300.00 gives a ledger row of 100.00. If the
                    // cost centres add up to 1000.00, the result is 0 and no ledger row is
                    // written.
                    if (string.IsNullOrEmpty(kpLnr)) // grootboekrecord
                    {
                        decimal bedragKostenPlaatsen = procentDataTable.AsEnumerable().Where(x => x.Field<string>(0) == grootboeknr && !string.IsNullOrEmpty(x.Field<string>(2))).Sum(x =>
                        {
                            decimal debedragintotaal = 0;
                            decimal.TryParse(x[4].ToString(), out debedragintotaal);
                            debedragintotaal = Math.Round(debedragintotaal, 2);
                            return debedragintotaal;
                        });
                        bedrag = bedrag - bedragKostenPlaatsen;
                    }

                    // A positive amount goes to Debet, and a negative one goes to Credit as its
                    // absolute value. For example, -250.50 gives Debet "0" and Credit "250.50".
                    // Zero amounts are skipped, so exactly one side is non-zero.
                    var debet = (bedrag > 0) ? bedrag.ToString() : "0";
                    var credit = (bedrag > 0) ? "0" : Math.Abs(bedrag).ToString();
                    if (bedrag != 0 )
                    {
                        dataTable.Rows.Add(new object[]
                            {
                                grootboeknr,
                                omschrijvinggb,
                                kpLnr,
                                kpLomschr,
                                debet, 
                                credit
                            });
                    }
                }
            }

            return dataTable;
        }

        public override string Validate()
        {
            // Returns null, the same value Lodder's Validate returns when its check passes.
            return null;
        }

        private void GetAdministraties()
        {
            // Reads the field rather than Formulier, so it depends on the form already existing.
            // It is called from that form's OnSettingsChanged handler.
            string servername = this.formulier.PervasiveServer;

            try
            {
                // A DTO session lists the databases on the server; it connects with null user name
                // and password.
                DTOLib2.DtoSession session = new DTOLib2.DtoSession();
                DTOLib2.dtoResult result = session.Connect(servername, null, null);
                if (result != DTOLib2.dtoResult.Dto_Success)
                {
                    // A failed connect is wrapped in a DBException and reaches the outer catch,
                    // which shows and logs it.
                    throw new DBException(new Exception(result.ToString()), "Ophalen_Administraties_Pervasive");
                }

                int count = session.Databases.Count;
                // The Databases collection is indexed from 1 through Count here.
                for (int i = 1; i <= count; i++)
                {
                    var databasename = session.Databases[i].Name;
                    Pervasive.Data.SqlClient.PsqlConnection tempConnection = new Pervasive.Data.SqlClient.PsqlConnection(string.Format("Server Name={0}; Database Name={1}", servername, databasename));
                    // Open is outside the inner try, so a database that cannot be opened ends the
                    // whole scan through the outer catch.
                    tempConnection.Open();
                    try
                    {
                        // Only databases whose Systeemgegevens query returns a row are listed,
                        // labelled as "naam (database)". Any exception during the query is
                        // swallowed and that database is skipped.
                        var naamCommand = new PsqlCommand("SELECT naam_deel_1 FROM Systeemgegevens", tempConnection);
                        var naamCommandReader = naamCommand.ExecuteReader();
                        if (naamCommandReader.Read())
                        {
                            var naam = naamCommandReader[0].ToString().Trim();
                            administraties.Add(databasename, string.Format("{0} ({1})", naam, databasename));
                        }

                    }
                    catch (Exception)
                    {

                    }
                    tempConnection.Close();

                }

                session.Disconnect();
            }
            catch (Exception err)
            {
                // Shown with a Hand icon and logged. Entries added before the failure stay in the
                // dictionary.
                MessageBox.Show(err.Message, string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                Logger.Write(err);
            }
        }
    }
}
