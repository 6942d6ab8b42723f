/*
 * Reads a trial balance from Cash & Pay administrations that are stored as Pervasive databases.
 * When the settings form reports a change, GetAdministraties lists the databases on the configured
 * server and keeps those that yield an administration name, mapping each database name to a
 * display label. The label the user picks is stored in Administratie, and ConnectionString maps it
 * back to its database. Inlezen runs two SQL variants, one for each table layout, over the
 * requested year's ledger figures and merges the rows they return into one debit/credit table.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using Pervasive.Data.SqlClient;
using ObriZa.Forms;

namespace ObriZa
{
    public class CashAndPay : PakketKoppelingBase
    {
        private FrmCashAndPay formulier;
        public override bool? RequieresLogin
        {
            get { return true; }
        }
        public override Form Formulier
        {
            get
            {
                // The form is created lazily and reused; Disposed clears the field, so a later
                // access builds a new form.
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
            // The list is rebuilt before listeners are notified, so they read the new
            // administrations.
            GetAdministraties();
            AdministratiesChanged();
        }

        void formulier_Disposed(object sender, EventArgs e)
        {
            formulier = null;
        }

        private string administratie;
        /// <summary>
        /// Maps a database name to its display label "name (database)"; only GetAdministraties
        /// fills it.
        /// </summary>
        Dictionary<string, string> administraties = new Dictionary<string, string>();
        private string ConnectionString
        {
            get
            {
                // Both checks throw before any connection is attempted, with messages meant for
                // the user.
                if (string.IsNullOrEmpty(Administratie))
                {
                    throw new Exception("Selecteer eerst een administratie");
                }
                var frm = (FrmCashAndPay)Formulier;
                if (string.IsNullOrEmpty(frm.PervasiveServer))
                {
                    throw new Exception("Er is geen Pervasive-server opgegeven");
                }
                // The stored label is mapped back to its database key. Each label contains its
                // database name, so labels of different databases differ. First throws
                // InvalidOperationException when no label matches, for example after the list was
                // rebuilt without the selected administration.
                var connBuilder = new PsqlConnectionStringBuilder()
                {
                    Host = frm.PervasiveServer,
                    DatabaseName = administraties.Where(a => a.Value.Equals(Administratie)).First().Key
                };
                return connBuilder.ConnectionString;
            }
        }
        public override List<string> Administraties
        {
            // Returns the display labels sorted alphabetically; the database names stay internal.
            get { return administraties.OrderBy(admin => admin.Value).Select(admin => admin.Value).ToList(); }
        }

        public override string Administratie
        {
            get
            {
                return administratie;
            }
            set
            {
                // Holds a display label, not a database name; ConnectionString does the
                // translation.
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

        public override bool Beschikbaar
        {
            get
            {
                return SettingsDBKoppeling.Licentie.Any(t => (t == SettingsDBKoppeling.LicentieType.DBCASHPAY) || (t == SettingsDBKoppeling.LicentieType.DBALLES));
            }
        }

        public override System.Data.DataTable Inlezen(int periode, int jaar)
        {
            System.Data.DataTable saldibalansregels = new System.Data.DataTable();
            saldibalansregels.Columns.AddRange(new System.Data.DataColumn[] {
            new System.Data.DataColumn("GrootboekNr",typeof(string)),
            new System.Data.DataColumn("Omschrijving", typeof(string)),
            new System.Data.DataColumn("Debet", typeof(string)),
            new System.Data.DataColumn("Credit", typeof(string)) });

            // A period is encoded as a two-digit year followed by a two-digit period. For jaar
            // 2024 and periode 6, van is "2400" and tm is "2406", so period 00 is included and
            // only this year's figures count.
            string van = (jaar % 100).ToString().PadLeft(2, '0') + "00";
            string tm = (jaar % 100).ToString().PadLeft(2, '0') + periode.ToString().PadLeft(2, '0');
            // When the period equals the number of periods, the year is treated as undivided, and
            // tm becomes the year followed by "99" so that every period of the year is covered.
            if (KlantRelatie.AantalPeriodes.Key == periode)
            {
                //boekjaar is niet in periodes verdeeld
                tm = (jaar % 100).ToString().PadLeft(2, '0') + "99";
            }
            
            //Eerst de oude versie proberen
            string sql = string.Format(
                        "SELECT t2.rekeningnummer, t2.omschrijving, " +
                        "CAST(SUM(t1.mutaties_debet_bedra - t1.mutaties_credit_bedr) AS NUMERIC(13,4)) " +
                        "FROM grootboekcijfers t1 " +
                        "JOIN grootboekrekening t2 ON t2.rekeningnummer = t1.rekeningnummer " +
                        "WHERE t1.periode >= {0}  AND t1.periode <= {1} " +
                        "GROUP BY t2.rekeningnummer, t2.omschrijving " +
                        "ORDER BY t2.rekeningnummer", van, tm);

            // Remembers whether the first query failed, so the second catch can decide whether to
            // rethrow.
            Exception fout1 = null;
            //Cash & Pay versie 1.x
            try
            {   
                // Both schema versions are always tried, each on its own connection. A failing
                // query is swallowed unless both fail, and rows from any query that succeeds are
                // added to the same table.
                using (PsqlConnection conn = new PsqlConnection(ConnectionString))
                {
                    conn.Open();
                    
                    PsqlCommand cmd = new PsqlCommand(sql, conn);
                    PsqlDataReader rdr = cmd.ExecuteReader();
                    while (rdr.Read())
                    {
                        string rekening = rdr[0].ToString().Trim();
                        string omschrRek = rdr[1].ToString().Trim();
                        decimal saldo = 0;
                        string strsaldo = rdr[2].ToString().Trim();
                        // An unparsable value leaves saldo at 0. Rounding to cents happens before
                        // the zero test, so a sum of 0.004 rounds to 0 and the account is dropped.
                        decimal.TryParse(strsaldo, out saldo);
                        saldo = Math.Round(saldo, 2);
                        // A positive sum of debit minus credit is a debit balance; any other sum
                        // is written as an absolute credit amount.
                        string debet = saldo > 0 ? saldo.ToString() : "0";
                        string credit = saldo > 0 ? "0" : Math.Abs(saldo).ToString();
                        if (saldo != 0)
                        {
                            saldibalansregels.Rows.Add(new object[] { rekening, omschrRek, debet, credit });
                        }
                    }
                }
            }
            catch (Exception ex) { fout1 = ex; } //netjes afsluiten

            //  Cash & Pay versie 2.x
            sql = string.Format(
                         "SELECT t2.rekeningnummer, t2.omschrijving, " +
                         "CAST(SUM(t1.mutaties_debet_bedra - t1.mutaties_kredit_bedr) AS NUMERIC(13,4)) " +
                         "FROM f20_grootboekcijfers t1 " +
                         "JOIN f19_grootboekrekenin t2 ON t2.rekeningnummer = t1.rekeningnummer " +
                         "WHERE t1.periode >= {0}  AND t1.periode <= {1} " +
                         "GROUP BY t2.rekeningnummer, t2.omschrijving " +
                         "ORDER BY t2.rekeningnummer", van, tm);
            // Runs the same query shape against the renamed tables and the differently spelled
            // credit column of the second layout.
            try
            {
                using (PsqlConnection conn = new PsqlConnection(ConnectionString))
                {
                    conn.Open();
                    
                    PsqlCommand cmd = new PsqlCommand(sql, conn);
                    PsqlDataReader rdr = cmd.ExecuteReader();
                    while (rdr.Read())
                    {
                        string rekening = rdr[0].ToString().Trim();
                        string omschrRek = rdr[1].ToString().Trim();
                        decimal saldo = 0;
                        string strsaldo = rdr[2].ToString().Trim();
                        decimal.TryParse(strsaldo, out saldo);
                        saldo = Math.Round(saldo, 2);
                        string debet = saldo > 0 ? saldo.ToString() : "0";
                        string credit = saldo > 0 ? "0" : Math.Abs(saldo).ToString();
                        if (saldo != 0)
                        {
                            saldibalansregels.Rows.Add(new object[] { rekening, omschrRek, debet, credit });
                        }
                    }
                }
            }
            catch (Exception) { if (fout1 != null) throw; } //Netjes afsluiten

            // When both queries fail, the exception that propagates is the second query's; fout1
            // only signals that the first one failed.
            return saldibalansregels;
        }
    
        public override string Validate()
        {
            return null;
        }

        private void GetAdministraties()
        {
            // The list is cleared first, so a failure partway through leaves only the databases
            // read before it.
            administraties.Clear();
            string jetserver = formulier.PervasiveServer;

            try
            {
                //Cash& Pay 1.x koppelen met Pervasive server
                DTOLib2.DtoSession jetsession = new DTOLib2.DtoSession();
                // Connects without a user name or password; any result other than success is
                // wrapped and reported through the catch below.
                DTOLib2.dtoResult result = jetsession.Connect(jetserver, null, null);
                if (result != DTOLib2.dtoResult.Dto_Success)
                {
                    throw (new DBException(new Exception(result.ToString()), "Ophalen_Administraties_Pervasive"));
                }
                // The Databases collection is indexed from 1 up to and including its count.
                for (int i = 1, databasecount = jetsession.Databases.Count; i <= databasecount; i++)
                {
                    string database = jetsession.Databases[i].Name;
                    PsqlConnection conn = new PsqlConnection(string.Format("Server Name={0}; Database Name={1}", jetserver, database));
                    // The connection is opened outside the inner try blocks, so a database that
                    // cannot be opened ends the whole loop through the outer catch.
                    conn.Open();
                    string AdministratieNaam = "";
                    // A failing query is ignored here so that the alternative column spelling can
                    // still be tried.
                    try
                    {
                        PsqlCommand cmd = new PsqlCommand("SELECT naam_deel_1 FROM Systeemgegevens", conn);
                        PsqlDataReader rdr = cmd.ExecuteReader();
                        if (rdr.Read()) AdministratieNaam = rdr[0].ToString().Trim();
                    }
                    catch {}
                    // The second spelling is tried only when the first produced no name.
                    if (String.IsNullOrEmpty(AdministratieNaam))
                    {
                        // backquotes zijn alternatief voor double quotes
                        try
                        {
                            PsqlCommand cmd = new PsqlCommand("SELECT \"naam deel 1[s]\" FROM Systeemgegevens", conn);
                            PsqlDataReader rdr = cmd.ExecuteReader();
                            if (rdr.Read()) AdministratieNaam = rdr[0].ToString().Trim();
                        }
                        catch { }
                    }
                    // Only databases that yield a non-empty administration name are listed.
                    if (!String.IsNullOrEmpty(AdministratieNaam)) administraties.Add(database, string.Format("{0} ({1})", AdministratieNaam, database));
                    conn.Close();
                }
                jetsession.Disconnect();
            }
            catch (Exception ex)
            {
                // Errors are shown to the user and logged rather than thrown, so the caller
                // continues with whatever entries were added before the failure.
                MessageBox.Show(ex.Message, string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                Logger.Write(ex);
            }
        }
    }
}
