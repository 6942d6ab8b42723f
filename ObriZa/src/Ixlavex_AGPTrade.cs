/*
 * Connects over ODBC to a trade accounting database and turns its ledger totals and per-department
 * postings into year-to-date balance rows. The settings form is created lazily; each settings
 * change validates the connection and reloads the list of administrations, keyed by subsystem
 * code. VoorbereidenInlezen must run before Inlezen: it loads account names, per-period account
 * totals and department postings for a year range into three in-memory lists. Inlezen then only
 * filters and sums those lists for one period and year, and it adds no database queries of its
 * own. ConnectionString reads the form, so Formulier must have been accessed first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.Odbc;
using System.Windows.Forms;
using System.Diagnostics;
using Noogen.Validation;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using MelveVik;
using ValbeVel;
using BelvaRix;
using ObriZa.Forms;
using System.ServiceModel.Security;
namespace ObriZa
{
    public class Ixlavex_AGPTrade : PakketKoppelingBaseKostenplaatsen
    {
        private FrmAGPTrade_Ixlavex formulier;
        /// <summary>
        /// Builds the form on first access and wires its events once; after disposal the next
        /// access creates a fresh form.
        /// </summary>
        public override Form Formulier
        {
            get
            {
                if (formulier == null)
                {
                    formulier = new FrmAGPTrade_Ixlavex();
                    formulier.Disposed += new EventHandler(formulier_Disposed);
                    formulier.OnSettingsChanged += formulier_OnSettingsChanged;
                }
                return formulier;
            }
        }

        /// <summary>
        /// Validate returns a message key rather than text, which Taalmodule translates for this
        /// package. Administrations are only reloaded and announced once the connection test has
        /// passed.
        /// </summary>
        void formulier_OnSettingsChanged(object sender, EventArgs e)
        {
            string fout = Validate();
            if (!string.IsNullOrEmpty(fout))
            {
                MessageBox.Show(Taalmodule.GetInstance().Melding(PakketID, fout), string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1, 0);
            }
            else
            {
                GetAdministraties();
                AdministratiesChanged();
            }
        }

        /// <summary>
        /// Clearing the field lets the Formulier getter build and wire a new form the next time it
        /// is read.
        /// </summary>
        void formulier_Disposed(object sender, EventArgs e)
        {
            formulier = null;
        }

        /// <summary>
        /// Holds the display name chosen by the user, in the "naam (id)" form stored in the
        /// administraties values.
        /// </summary>
        private string administratie;

        private string ConnectionString
        {
            get
            {
                // Uses the DSN, user and password exactly as typed in the form, so every query
                // depends on the form still existing.
                return "DSN=" + formulier.AGPTradeDSN + ";UID=" + formulier.Gebruiker + ";PWD=" + formulier.Wachtwoord + ";";
            }
        }

        public override string Administratie
        {
            get { return administratie; }
            set { administratie = value; }
        }

        public override bool? RequieresLogin
        {
            get { return true; }
        }

        /// <summary>
        /// Maps subsystem code to display text "naam (id)", filled by GetAdministraties.
        /// </summary>
        private Dictionary<string, string> administraties = new Dictionary<string, string>();
        public override List<string> Administraties
        {
            // Exposes only the display texts, sorted alphabetically; VoorbereidenInlezen maps the
            // chosen text back to its key.
            get { return administraties.Values.OrderBy(naam => naam).ToList(); }
        }

        public override string FinancieelPakket
        {
            get { return "AGP Trade Ixlavex"; }
        }

        public override string PakketID
        {
            get { return "Ixlavex_AGPTrade_db"; }
        }

        public override bool Beschikbaar
        {
            // The package is available only when the licence list contains DELFTAGPTD. An empty
            // list gives false.
            get { return SettingsDBKoppeling.Licentie.Any(t => t == SettingsDBKoppeling.LicentieType.DELFTAGPTD); }
        }

        private class Rekening
        {
            public string GrootboekNr { get; set; }
            public string Omschrijving { get; set; }
            public string Soort { get; set; }
        }

        private class Kostenplaats
        {
            public string Code { get; set; }
            public string Omschrijving { get; set; }
        }

        /// <summary>
        /// One balance for a year, period and account. An empty Kostenplaats marks an account-wide
        /// total from the period totals table, not a department amount.
        /// </summary>
        private class Conversierecord
        {
            public int Jaar { get; set; }
            public int Periode { get; set; }
            public string GrootboekNr { get; set; }
            public string Kostenplaats { get; set; }
            public Decimal Saldo { get; set; }
        }

        /// <summary>
        /// These caches stay null until VoorbereidenInlezen has run, and each run replaces them
        /// with new lists.
        /// </summary>
        List<Rekening> rekeningschema = null;
        List<Kostenplaats> kostenplaatsen = null;
        List<Conversierecord> conversietabel = null;

        public override void VoorbereidenInlezen(int maandstart, int jaarstart, int maandtm, int jaartm)
        {
            rekeningschema = new List<Rekening>();
            kostenplaatsen = new List<Kostenplaats>();
            conversietabel = new List<Conversierecord>();

            string selectstatement = "";
            // Reverse lookup from the chosen display text to its subsystem code; First throws
            // InvalidOperationException when no administration has that text.
            string beheerstichting = administraties.First(x => x.Value == Administratie).Key; // uit naam rekenen

            Stopwatch sw = new Stopwatch();
            sw.Start();

            selectstatement = @"SELECT grootboek-nr, omschrijving FROM _go_grootboek_omschrijving WHERE subsystem = ?";
            using (OdbcConnection conn = new OdbcConnection(ConnectionString))
            {
                conn.Open();
                OdbcCommand cmd = new OdbcCommand(selectstatement, conn);
                cmd.Parameters.AddWithValue("subsystem", beheerstichting);
                OdbcDataReader reader = cmd.ExecuteReader();
                while (reader.Read())
                {
                    rekeningschema.Add(new Rekening { GrootboekNr = reader[0].ToString(), Omschrijving = reader[1].ToString() });
                }
                reader.Close();
            }

            // Column layout: 0 year, 1 account, 2 and 3 opening debit and credit, then a
            // debit/credit pair per period from index 4 for periods 1 to 15. The year bounds are
            // formatted integers, and the subsystem is a parameter.
            selectstatement = String.Format(@"SELECT boekjaar, grootboek-nr, begin-bal-db,  begin-bal-cr,  per-tot-dbx001x, per-tot-crx001x, per-tot-dbx002x, per-tot-crx002x, per-tot-dbx003x, per-tot-crx003x, per-tot-dbx004x, per-tot-crx004x, per-tot-dbx005x, per-tot-crx005x, per-tot-dbx006x, per-tot-crx006x, per-tot-dbx007x, per-tot-crx007x, per-tot-dbx008x, per-tot-crx008x, per-tot-dbx009x, per-tot-crx009x, per-tot-dbx010x, per-tot-crx010x, per-tot-dbx011x, per-tot-crx011x, per-tot-dbx012x, per-tot-crx012x, per-tot-dbx013x, per-tot-crx013x, per-tot-dbx014x, per-tot-crx014x, per-tot-dbx015x, per-tot-crx015x  FROM _gt_grootboek_periode_totalen WHERE subsystem = ? AND boekjaar >= {0} AND boekjaar <= {1}", jaarstart, jaartm);
            using (OdbcConnection conn = new OdbcConnection(ConnectionString))
            {
                conn.Open();
                OdbcCommand cmd = new OdbcCommand(selectstatement, conn);
                cmd.Parameters.AddWithValue("subsystem", beheerstichting);
                OdbcDataReader reader = cmd.ExecuteReader();
                string jaar;
                string grootboeknr;
                decimal saldo;
                while (reader.Read())
                {
                    jaar = reader[0].ToString();
                    grootboeknr = reader[1].ToString();
                    // Period i+1 reads columns 4+2i and 5+2i. For example, i = 2 reads 8 and 9,
                    // the period-3 pair. Only period 1 also adds the opening balance, so summing
                    // periods 1..n gives the balance up to period n.
                    for (int i = 0; i < KlantRelatie.AantalPeriodes.Key; i++)
                    {
                        saldo = new decimal();
                        if (i == 0)
                        {
                            saldo += Decimal.Parse(reader[2].ToString());
                            saldo -= Decimal.Parse(reader[3].ToString());
                        }
                        saldo += Decimal.Parse(reader[4 + (i * 2)].ToString());
                        saldo -= Decimal.Parse(reader[5 + (i * 2)].ToString());
                        // The empty department marks this as the account-wide total, which Inlezen
                        // later splits against the department amounts.
                        conversietabel.Add(new Conversierecord { Jaar = Int32.Parse(jaar), Periode = i + 1, GrootboekNr = grootboeknr, Kostenplaats = "", Saldo = saldo });
                    }
                }
                reader.Close();
            }

            // Department '000' is left out, so it never gets its own rows. Its amounts stay inside
            // the account-wide remainder.
            selectstatement = @"SELECT afdeling, omschrijving FROM _ao_afdeling_omschrijving WHERE subsystem = ? AND afdeling <> '000'";
            using (OdbcConnection conn = new OdbcConnection(ConnectionString))
            {
                conn.Open();
                OdbcCommand cmd = new OdbcCommand(selectstatement, conn);
                cmd.Parameters.AddWithValue("subsystem", beheerstichting);
                OdbcDataReader reader = cmd.ExecuteReader();
                while (reader.Read())
                {
                    kostenplaatsen.Add(new Kostenplaats { Code = reader[0].ToString(), Omschrijving = reader[1].ToString() });
                }
                reader.Close();
            }



            // Voor elke kostenplaats de waarden ophalen
            FrmProgress pgs = new FrmProgress();
            // Progress is reported per department, as the fraction of departments processed so
            // far.
            pgs.Initialiseer(formulier, "Afdelingen", false, false, false);
            double teller = 0;
            double aantal = kostenplaatsen.Count();
            double p;
            foreach (Kostenplaats item in kostenplaatsen)
            {
                teller++;
                // A count of zero departments means the loop never runs, so the division by aantal
                // never sees zero.
                p = teller / aantal;
                pgs.ToonProgressie(p, string.Format("{0}%", (int)(p * 100)), item.Omschrijving);
                // Postings are fetched per department for the same year range. Accounts are
                // compared as strings, so '4000' and up uses text ordering.
                selectstatement = String.Format(@"SELECT boekjaar, periode-nr, grootboek-nr, bedrag-db, bedrag-cr FROM _gm_grootboek_mutatie WHERE subsystem = ? AND afdeling = ? AND boekjaar >= {0} AND boekjaar <= {1} ", jaarstart, jaartm);
                var rekeningnummers = string.IsNullOrEmpty(formulier.Rekeningnummers) ? new List<string>() : SplitsRekeningnummers(formulier.Rekeningnummers);
                if (rekeningnummers.Count == 0)
                    selectstatement += @"AND grootboek-nr >= '4000'";
                else
                    selectstatement += String.Format(@"AND (grootboek-nr >= '4000' OR grootboek-nr IN ({0}))", string.Join(", ", rekeningnummers.Select(x => "?")));
                var t = new List<Conversierecord>();
                using (OdbcConnection conn = new OdbcConnection(ConnectionString))
                {
                    conn.Open();
                    OdbcCommand cmd = new OdbcCommand(selectstatement, conn);
                    cmd.Parameters.AddWithValue("subsystem", beheerstichting);
                    cmd.Parameters.AddWithValue("afdeling", item.Code);
                    for (int n = 0; n < rekeningnummers.Count; n++)
                    {
                        cmd.Parameters.AddWithValue("grootboeknr" + n, rekeningnummers[n]);
                    }
                    OdbcDataReader reader = cmd.ExecuteReader();
                    while (reader.Read())
                    {
                        t.Add(new Conversierecord { Jaar = Int32.Parse(reader[0].ToString()), Periode = Int32.Parse(reader[1].ToString()), GrootboekNr = reader[2].ToString(), Kostenplaats = item.Code, Saldo = Decimal.Parse(reader[3].ToString()) - Decimal.Parse(reader[4].ToString()) });
                    }
                    reader.Close();
                    // Several postings with the same year, period, account and department are
                    // collapsed into one summed record before being added to the shared table.
                    conversietabel.AddRange(t.GroupBy(x => new { x.Jaar, x.Periode, x.GrootboekNr, x.Kostenplaats }).Select(y => new Conversierecord { Jaar = y.Key.Jaar, Periode = y.Key.Periode, GrootboekNr = y.Key.GrootboekNr, Kostenplaats = y.Key.Kostenplaats, Saldo = y.Sum(z => z.Saldo) }));
                }
            }
            pgs.Afsluiten();
            pgs.Close();
        }

        private static List<string> SplitsRekeningnummers(string tekst)
        {
            // Splits on commas and strips spaces and single quotes, dropping empty parts. For
            // example, "'1200', 1300,," becomes ["1200", "1300"].
            return tekst.Split(',').Select(x => x.Trim().Trim('\'').Trim()).Where(x => x.Length > 0).ToList();
        }

        // Inlezen
        public override DataTable Inlezen(int periode, int jaar)
        {
            DataTable returnValue = new DataTable();
            returnValue.Columns.AddRange(new DataColumn[]{
                new DataColumn("GrootboekNr", typeof(string)),
                new DataColumn("Omschrijving", typeof(string)),
                new DataColumn("Kostenplaatscode", typeof(string)),
                new DataColumn("Kostenplaatsomschrijving", typeof(string)),
                new DataColumn("Debet", typeof(string)),
                new DataColumn("Credit", typeof(string))
            });

            // Keeps the records of the requested year up to and including the requested period and
            // sums them per account and department. For period 3 this adds periods 1 to 3,
            // including the opening balance carried in period 1.
            var conversietabel2 = conversietabel.Where(x => x.Jaar == jaar && x.Periode <= periode).GroupBy(x => new { x.GrootboekNr, x.Kostenplaats }).Select(y => new Conversierecord { GrootboekNr = y.Key.GrootboekNr, Kostenplaats = y.Key.Kostenplaats, Saldo = y.Sum(z => z.Saldo) });

            foreach (Conversierecord cr in conversietabel2)
            {
                var r = rekeningschema.FirstOrDefault(x => x.GrootboekNr == cr.GrootboekNr);
                var afd = cr.Kostenplaats;
                var a = kostenplaatsen.FirstOrDefault(x => x.Code == cr.Kostenplaats);
                var saldo = cr.Saldo;
                // For the account-wide record, the department amounts of the same account are
                // subtracted, leaving what is booked to no department. For example, a total of
                // 1000 with departments at 300 and 200 leaves 500.
                if (string.IsNullOrEmpty(afd))
                {
                    var som = conversietabel2.Where(x => x.GrootboekNr == cr.GrootboekNr && !string.IsNullOrEmpty(x.Kostenplaats)).Sum(x => x.Saldo);
                    saldo -= som;
                }
                var opmaakgegevens = new List<Opmaakgegeven>();
                opmaakgegevens.Add(new Opmaakgegeven { Code = "a", Waarde = cr.GrootboekNr }); // A = GrootboekNr
                opmaakgegevens.Add(new Opmaakgegeven { Code = "b", Waarde = (r != null) ? r.Omschrijving : "" }); // B = Rekeningomschrijving
                opmaakgegevens.Add(new Opmaakgegeven { Code = "c", Waarde = cr.Kostenplaats }); // C – Kostenplaatscode
                opmaakgegevens.Add(new Opmaakgegeven { Code = "d", Waarde = (a != null) ? a.Omschrijving : "" }); // D = Kostenplaatsomschrijving

                // Each output field is built from a customer-defined template that may refer to
                // codes a to d above.
                var rekeningnummer = DataUtilities.BepaalWaardeViaOpmaakExtra(KlantRelatie.OpmaakRekeningnummer, opmaakgegevens);
                var omschrijving = DataUtilities.BepaalWaardeViaOpmaakExtra(KlantRelatie.OpmaakRekeningomschrijving, opmaakgegevens);
                var kostenplaatscode = DataUtilities.BepaalWaardeViaOpmaakExtra(KlantRelatie.OpmaakKostenplaatscode, opmaakgegevens);
                var kostenplaatsomschrijving = DataUtilities.BepaalWaardeViaOpmaakExtra(KlantRelatie.OpmaakKostenplaatsomschrijving, opmaakgegevens);
                // A positive balance goes to Debet; zero or negative goes to Credit as its
                // absolute value. Zero balances are then skipped entirely.
                var debet = (saldo > 0) ? saldo.ToString() : "0";
                var credit = (saldo > 0) ? "0" : Math.Abs(saldo).ToString();

                if (saldo != 0)
                {
                    returnValue.Rows.Add(rekeningnummer, omschrijving, kostenplaatscode, kostenplaatsomschrijving, debet, credit);
                }
            }

            return returnValue;
        }

        /// <summary>
        /// Returns null when the settings work. Otherwise it returns a message key: first for a
        /// missing DSN, then for a failed test query.
        /// </summary>
        public override string Validate()
        {
            string returnValue = null;
            if (string.IsNullOrEmpty(returnValue) && string.IsNullOrEmpty(formulier.AGPTradeDSN))
            {
                returnValue = "GeenAGPTradeServer";
            }

            if (string.IsNullOrEmpty(returnValue))
            {
                try
                {
                    // Opening a connection and running a trivial count on fil_filiaal serves as
                    // the connection test. Any exception counts as failure and is logged.
                    using (OdbcConnection conn = new OdbcConnection(ConnectionString))
                    {
                        conn.Open();
                        OdbcCommand cmd = new OdbcCommand("SELECT COUNT(*) FROM fil_filiaal", conn);
                        OdbcDataReader reader = cmd.ExecuteReader();
                    }
                }
                catch (Exception ex)
                {
                    returnValue = "GeenAGPTradeVerbinding";
                    Logger.Write(ex);
                }
            }

            return returnValue;
        }

        /// <summary>
        /// Rebuilds the administration list from scratch. Only rows with filid '000' count, and
        /// codes and names are trimmed.
        /// </summary>
        private void GetAdministraties()
        {
            administraties.Clear();
            try
            {
                using (OdbcConnection conn = new OdbcConnection(ConnectionString))
                {
                    conn.Open();
                    OdbcCommand cmd = new OdbcCommand("SELECT subsystem, naam FROM fil_filiaal WHERE filid = '000'", conn);
                    OdbcDataReader reader = cmd.ExecuteReader();
                    while (reader.Read())
                    {
                        var id = reader[0].ToString().Trim();
                        var naam = reader[1].ToString().Trim();
                        // Dictionary.Add throws on a repeated subsystem code. The catch below then
                        // logs it and keeps the entries read so far.
                        administraties.Add(id, string.Format("{0} ({1})", naam, id));
                    }
                }
            }
            catch (Exception ex)
            {
                // Failures are only logged, so callers get an empty or partial list instead of an
                // exception.
                Logger.Write(ex);
            }
        }
    }
}
