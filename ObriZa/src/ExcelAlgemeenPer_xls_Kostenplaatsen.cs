/*
 * Imports ledger rows with cost centres from the first worksheet of an Excel file and turns them
 * into cumulative balances per account and cost centre. VoorbereidenInlezen runs first. It opens
 * the file chosen on the import form through OLE DB and keeps rows whose third column parses as a
 * non-zero number and whose amounts are not zero. It formats the account and cost-centre fields
 * from columns A to D and stores the results in Conversietabel. Inlezen then filters that table up
 * to a period, groups it, and writes one signed balance per group as debit or credit text. The
 * form is created lazily and both steps depend on it, since the file path is read from it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using JetOleDb;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using ValbeVel;
using BelvaRix;

namespace ObriZa
{
    /// <summary>
    /// Reads a first-sheet Excel export with columns year, period, A to D, then debit and
    /// optionally credit. Accounts and cost centres are built from A to D through the customer's
    /// format strings.
    /// </summary>
    public class ExcelAlgemeenPer_xls_Kostenplaatsen : PakketKoppelingBaseKostenplaatsen
    {
        /// <summary>
        /// Replaced by a new list on each VoorbereidenInlezen call and read by Inlezen, which
        /// throws if it is still null because VoorbereidenInlezen never ran.
        /// </summary>
        public List<Conversierecord> Conversietabel;

        /// <summary>
        /// Stays null until Formulier is read; VoorbereidenInlezen and VolledigPadImportbestand
        /// dereference it, so Formulier must be read before either.
        /// </summary>
        private Forms.FrmImportbestand formulier = null;

        /// <summary>
        /// "@@" is replaced by the file path when the file is read. hdr=No makes columns
        /// positional, and IMEX=1 reads mixed columns as text.
        /// </summary>
        public string ConnectionString
        {
            // string.Format is called without arguments, so the text is returned unchanged;
            // SettingsDBKoppeling.ExcelVerbinding receives it together with the file path.
            get { return string.Format(@"Provider=Microsoft.ACE.OLEDB.12.0;Data Source=@@;Extended Properties=""Excel 12.0 Xml;hdr=No;IMEX=1"";Persist Security Info=False"); }
        }

        public override Form Formulier
        {
            get
            {
                // Built on first access only, so settings typed into the form survive repeated
                // reads of this property.
                if (formulier == null)
                {
                    formulier = new Forms.FrmImportbestand();
                    formulier.ExtensiesImportbestand = this.ExtensiesImportbestand;
                    // Resetting the field on dispose makes the next access build a fresh form
                    // instead of returning a disposed one.
                    formulier.Disposed += formulier_Disposed;

                    formulier.OnSettingsChanged += formulier_OnSettingsChanged;

                    // The form starts with the Administratie value as its file path.
                    formulier.Importbestand = Administratie;
                }

                return formulier;
            }
        }

        private void formulier_OnSettingsChanged(object sender, EventArgs e)
        {
            // A changed file choice is passed on so listeners reload the administrations list.
            AdministratiesChanged();
        }

        private void formulier_Disposed(object sender, EventArgs e)
        {
            formulier = null;
        }

        public override bool Beschikbaar
        {
            // Available when the licence list holds either the Excel licence or the licence that
            // covers all packages.
            get { return SettingsDBKoppeling.Licentie.Any(t => t == SettingsDBKoppeling.LicentieType.DBEXCEL || t == SettingsDBKoppeling.LicentieType.DBALLES); }
        }

        public override bool? RequieresLogin
        {
            get { return false; }
        }

        public override List<string> Administraties
        {
            // A file import has no administrations to choose from, so a single fixed entry is
            // returned.
            get { return new List<string> { "Leeg" }; }
        }

        public override string FinancieelPakket
        {
            get { return "Excel Algemeen (.xlsx)"; }
        }

        public override string PakketID
        {
            get { return "ExcelAlgemeen_xls"; }
        }

        public string ExtensiesImportbestand
        {
            // Passed to the form in Formulier; each entry pairs a description with an extension,
            // and entries are separated by "|".
            get { return "Excelbestand,xlsx|Excel 97-2003,xls"; }
        }

        public override bool Importbestand
        {
            get { return true; }
        }

        public override string VolledigPadImportbestand
        {
            // Reads the path straight from the form, so this throws if Formulier was never read.
            get { return formulier.Importbestand; }
        }

        public override BronSoort BronSoort
        {
            get { return BronSoort.Beide; }
        }

        /// <summary>
        /// Fills Conversietabel with one record per usable row. Any failure is logged and rethrown.
        /// </summary>
        public override void VoorbereidenInlezen()
        {
            // Created before the try block, so a failed import leaves the rows read so far in the
            // list.
            Conversietabel = new List<Conversierecord>();

            try
            {
                var sheet1 = SettingsDBKoppeling.BepaalEersteWerkbladnaam(formulier.Importbestand);
                // Builds the final connection string from ConnectionString and the chosen file
                // path.
                var cs = SettingsDBKoppeling.ExcelVerbinding(ConnectionString, formulier.Importbestand);

                using (var conn = new OleDbConnection(cs))
                {
                    conn.Open();
                    // The sheet name goes in brackets because Excel sheet names used as table
                    // names may contain spaces or a trailing "$".
                    OleDbCommand cmd = new OleDbCommand(string.Format("SELECT * FROM [{0}]", sheet1), conn);
                    OleDbDataReader r = cmd.ExecuteReader();

                    while (r.Read())
                    {
                        // Rows with fewer than 7 columns cannot hold a debit amount, so they are
                        // skipped.
                        if (r.FieldCount < 7)
                            continue;

                        long grootboekNr = 0;

                        // Column A must parse as a non-zero whole number. This filters out
                        // headers, blanks and text rows.
                        long.TryParse(r[2].ToString(), out grootboekNr);

                        if (grootboekNr != 0)
                        {
                            var jaarCode = r[0].ToString();
                            var periodecode = r[1].ToString();
                            var kolomA = r[2].ToString();
                            var kolomB = r[3].ToString();
                            var kolomC = r[4].ToString();
                            var kolomD = r[5].ToString();
                            // Trim only strips these characters at the ends, so "€ 75" becomes
                            // "75" while an inner character stays.
                            var debet = r[6].ToString().Trim('"', '$', '€', '-').Trim();
                            // Rows with exactly seven columns have no credit column, so the credit
                            // is left empty.
                            var credit = r.FieldCount <= 7 ? "" : r[7].ToString().Trim('"', '$', '€', '-').Trim();
                            // Working copies, so the minus rule below can override them without
                            // touching the trimmed originals.
                            var debetTemp = debet;
                            var creditTemp = credit;

                            // A minus sign in the debit column turns it into a credit of the same
                            // absolute amount, and any credit column is ignored. For example, "-€
                            // 120" gives debit 0 and credit 120.
                            if (r[6].ToString().Contains('-'))
                            {
                                debetTemp = "0";
                                creditTemp = r[6].ToString().Trim('"', '$', '€', '-').Trim();
                            }

                            // A failed parse leaves 0, so an unreadable year counts as year 0 and
                            // Inlezen includes it for any positive jaar.
                            int jaar = 0;
                            int.TryParse(jaarCode, out jaar);

                            int periode = 0;
                            int.TryParse(periodecode, out periode);

                            decimal mDebet = BelvaRix.TypeHelper.TekstNaarBedrag(debetTemp);
                            decimal mCredit = BelvaRix.TypeHelper.TekstNaarBedrag(creditTemp);

                            // Rows whose debit plus credit is zero are dropped. A row with debit
                            // 50 and credit -50 would also be dropped.
                            if (mDebet + mCredit != 0)
                            {
                                // The codes "a" to "d" are how the customer's format strings refer
                                // to columns A to D.
                                var gegevens = new List<Opmaakgegeven>();
                                gegevens.Add(new Opmaakgegeven{ Code = "a", Waarde = kolomA});
                                gegevens.Add(new Opmaakgegeven { Code = "b", Waarde = kolomB });
                                gegevens.Add(new Opmaakgegeven { Code = "c", Waarde = kolomC });
                                gegevens.Add(new Opmaakgegeven { Code = "d", Waarde = kolomD });

                                // All four fields use the same column values, each through its own
                                // format from KlantRelatie.
                                var rekeningnummer = DataUtilities.BepaalWaardeViaOpmaakExtra(this.KlantRelatie.OpmaakRekeningnummer, gegevens);
                                var rekeningomschrijving = DataUtilities.BepaalWaardeViaOpmaakExtra(this.KlantRelatie.OpmaakRekeningomschrijving, gegevens);
                                var kostenplaatscode = DataUtilities.BepaalWaardeViaOpmaakExtra(this.KlantRelatie.OpmaakKostenplaatscode, gegevens);
                                var kostenplaatsomschrijving = DataUtilities.BepaalWaardeViaOpmaakExtra(this.KlantRelatie.OpmaakKostenplaatsomschrijving, gegevens);

                                // Debit and credit are stored separately; they are only netted per
                                // group in Inlezen.
                                var conversierecord = new Conversierecord
                                {
                                    Jaar = jaar,
                                    Periode = periode,
                                    GrootboekNr = rekeningnummer,
                                    Omschrijving = rekeningomschrijving,
                                    Kostenplaatscode = kostenplaatscode,
                                    Kostenplaatsomschrijving = kostenplaatsomschrijving,
                                    Debet = mDebet,
                                    Credit = mCredit
                                };

                                Conversietabel.Add(conversierecord);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Write(ex);
                // A bare throw keeps the original stack trace after logging.
                throw;
            }
        }

        /// <summary>
        /// Cumulative up to the chosen period: all earlier years count, plus periods 1 to periode
        /// of jaar. Call VoorbereidenInlezen first.
        /// </summary>
        public override DataTable Inlezen(int periode, int jaar)
        {
            // Same six text columns as the other cost-centre imports, so callers can handle every
            // result the same way.
            var result = new DataTable();
            result.Columns.AddRange(new[] {
                                              new DataColumn("GrootboekNr", typeof(string)),
                                              new DataColumn("Omschrijving", typeof(string)),
                                              new DataColumn("Kostenplaatscode", typeof(string)),
                                              new DataColumn("Kostenplaatsomschrijving", typeof(string)),
                                              new DataColumn("Debet", typeof(string)),
                                              new DataColumn("Credit", typeof(string))});

            // With jaar 2024 and periode 3, rows from 2023 and earlier plus 2024 periods 1 to 3
            // are kept. Grouping uses all four formatted fields, so one account with two
            // descriptions gives two rows. The sort is by string, so "100" comes before "20".
            var query = from
                        r in Conversietabel
                        where
                        r.Jaar < jaar ||
                        (r.Jaar == jaar && r.Periode <= periode)
                        group r by new {r.GrootboekNr, r.Omschrijving, r.Kostenplaatscode, r.Kostenplaatsomschrijving} into g
                        orderby g.Key.GrootboekNr
                        select new
                        {
                            GrootboekNr = g.Key.GrootboekNr,
                            Omschrijving = g.Key.Omschrijving,
                            Kostenplaatscode = g.Key.Kostenplaatscode,
                            Kostenplaatsomschrijving = g.Key.Kostenplaatsomschrijving,
                            Saldo = g.Sum(x => x.Debet - x.Credit)
                        };

            foreach (var q in query)
            {
                var grootboekNr = q.GrootboekNr.Trim();
                var grootboekOmschrijving = q.Omschrijving.Trim();
                var kostenplaatscode = q.Kostenplaatscode.Trim();
                var kostenplaatsomschrijving = q.Kostenplaatsomschrijving.Trim();

                // The keys have already been formatted once on import, so fixed formats take them
                // over as they are.
                string rekeningnummer = DataUtilities.BepaalWaardeViaOpmaak("[A]", grootboekNr, grootboekOmschrijving, kostenplaatscode, kostenplaatsomschrijving,string.Empty, string.Empty);
                string rekeningomschrijving = DataUtilities.BepaalWaardeViaOpmaak("[B]", grootboekNr, grootboekOmschrijving, kostenplaatscode, kostenplaatsomschrijving, string.Empty, string.Empty);
                string kostenplaatscodeTemp = DataUtilities.BepaalWaardeViaOpmaak("[C]", grootboekNr, grootboekOmschrijving, kostenplaatscode, kostenplaatsomschrijving, string.Empty, string.Empty);
                string kostenplaatsomschrijvingTemp = DataUtilities.BepaalWaardeViaOpmaak("[D]", grootboekNr, grootboekOmschrijving, kostenplaatscode, kostenplaatsomschrijving, string.Empty, string.Empty);

                // Saldo 150 gives debit "150" and credit "0", and Saldo -40 gives debit "0" and
                // credit "40"; decimal.ToString uses the current culture.
                var debetWaarde = q.Saldo > 0 ? q.Saldo.ToString() : "0";
                // A zero balance gives "0" in both columns.
                var creditWaarde = q.Saldo > 0 ? "0" : Math.Abs(q.Saldo).ToString();

                result.Rows.Add(new[] { rekeningnummer, rekeningomschrijving, kostenplaatscodeTemp, kostenplaatsomschrijvingTemp, debetWaarde, creditWaarde });
            }
            return result;
        }

        public override string Validate()
        {
            return "";
        }

        /// <summary>
        /// Calls ReleaseComObject until the returned reference count is zero, then forces a garbage
        /// collection, even when the release throws.
        /// </summary>
        private void ReleaseObject(object obj)
        {
            try
            {
                Int32 iRetVal;
                do
                {
                    iRetVal = System.Runtime.InteropServices.Marshal.ReleaseComObject(obj);
                }
                while (iRetVal > 0);
            }
            finally
            {
                obj = null;
                GC.Collect();
            }
        }

        /// <summary>
        /// One usable spreadsheet row after formatting. Jaar and Periode are 0 when their text did
        /// not parse.
        /// </summary>
        public class Conversierecord
        {
            public int Jaar;
            public int Periode;
            public string GrootboekNr;
            public string Omschrijving;
            public string Kostenplaatscode;
            public string Kostenplaatsomschrijving;
            public decimal Debet;
            public decimal Credit;
        }
    }
}
