/*
 * Connects the program to three kinds of bookkeeping sources and turns each into the same
 * four-column trial balance table of account number, description, Debet and Credit, with amounts
 * held as text. Vakware reads over ODBC from a DSN, the ExcelAlgemeen family reads a workbook
 * through OLE DB, and MelbeVio_SapB1 reads from SQL Server. Each class builds its settings form on
 * first Formulier access. When the form raises OnSettingsChanged, the class reloads its
 * administraties and calls AdministratiesChanged; disposing the form clears the field, so the next
 * access builds a new one. For Excel, VoorbereidenInlezen must fill the record list before Inlezen
 * can total it.
 */
using FirebirdSql.Data.FirebirdClient;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using BelvaRix;
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Data;
using System.Data.Odbc;
using JetOleDb;
using System.Data.SqlClient;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace ObriZa
{
    /// <summary>
    /// Reads balances per company (org_bedrijf) through an ODBC DSN. Administraties are keyed as
    /// 'DSN/bedrijfscode' and shown as 'naam (DSN/bedrijfscode)'.
    /// </summary>
    public class Vakware : PakketKoppelingBase
    {
        /// <summary>
        /// Set back to null when the form is disposed. ConnectionString, Validate and
        /// GetAdministraties read it without a null check, so the form must have been built through
        /// Formulier first.
        /// </summary>
        private ObriZa.Forms.FrmVakware formulier;

        private string administratie;

        /// <summary>
        /// Builds the form once. When an administratie was already chosen, it restores the DSN from
        /// the display text, so ConnectionString works before the user touches the settings.
        /// </summary>
        public override Form Formulier
        {
            get
            {
                if (formulier == null)
                {
                    formulier = new ObriZa.Forms.FrmVakware();
                    formulier.Disposed += new EventHandler(formulier_Disposed);
                    formulier.OnSettingsChanged += new EventHandler(formulier_OnSettingsChanged);
                    // geen betere manier gevonden. Maar doet het wel :)
                    if (!String.IsNullOrEmpty(Administratie))
                    {
                        // For display text 'Alfa (VW1/003)', the last '(' and the last '/' bracket
                        // 'VW1', which becomes VakwareDSN. If the last '/' does not come after the
                        // last '(', the DSN is left unset.
                        int startPos = Administratie.LastIndexOf('(');
                        int endPos = Administratie.LastIndexOf('/');
                        if (startPos != 0 && endPos > startPos)
                        {
                            formulier.VakwareDSN = Administratie.Substring(startPos + 1, endPos - startPos - 1);
                        }
                    }
                }
                return formulier;
            }
        }

        /// <summary>
        /// Validate returns a message key rather than text. A key is translated through Taalmodule
        /// for this PakketID and shown. The list is reloaded only when the DSN is set and a test
        /// connection opens.
        /// </summary>
        private void formulier_OnSettingsChanged(object sender, EventArgs e)
        {
            string error = Validate();

            if(!string.IsNullOrEmpty(error))
            {
                MessageBox.Show(ValbeVel.Taalmodule.GetInstance().Melding(PakketID, error), string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
            }
            else
            {
                GetAdministraties();
                AdministratiesChanged();
            }
        }

        private void formulier_Disposed(object sender, EventArgs e)
        {
            formulier = null;
        }

        /// <summary>
        /// UID and PWD are left out when no user name is entered, so the DSN's own login settings
        /// apply. DSN 'VW1', user 'u' and password 'p' give 'DSN=VW1;UID=u;PWD=p;'.
        /// </summary>
        private string ConnectionString
        {
            get
            {
                if (string.IsNullOrEmpty(formulier.Gebruikersnaam))
                {
                    return "DSN=" + formulier.VakwareDSN + ";";
                }
                else
                {
                    return "DSN=" + formulier.VakwareDSN + ";UID=" + formulier.Gebruikersnaam + ";PWD=" + formulier.Wachtwoord + ";";
                }
            }
        }

        /// <summary>
        /// Key 'DSN/bedrijfscode' maps to display text 'naam (DSN/bedrijfscode)'. Administraties
        /// exposes only the values, sorted by text, and Inlezen maps the chosen text back to its
        /// key.
        /// </summary>
        private Dictionary<string, string> administraties = new Dictionary<string, string>();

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
                return new bool?(true);
            }
        }

        public override List<string> Administraties
        {
            get
            {
                return Enumerable.ToList<string>(Enumerable.OrderBy<string, string>(administraties.Values, (string naam) => naam));
            }
        }

        public override string FinancieelPakket
        {
            get
            {
                return "Vakware";
            }
        }

        public override string PakketID
        {
            get
            {
                return "Vakware_db";
            }
        }

        /// <summary>
        /// True when the licence list holds DBVAKWARE or DBALLES.
        /// </summary>
        public override bool Beschikbaar
        {
            get
            {
                return SettingsDBKoppeling.Licentie.Any<SettingsDBKoppeling.LicentieType>((SettingsDBKoppeling.LicentieType t) =>
                {
                    if (t != SettingsDBKoppeling.LicentieType.DBVAKWARE)
                    {
                        return t == SettingsDBKoppeling.LicentieType.DBALLES;
                    }
                    return true;
                });
            }
        }

        /// <summary>
        /// Returns one row per account with a nonzero cumulative balance for the year up to the
        /// given period. Period movements and the account's opening balance are added together in
        /// one query.
        /// </summary>
        public override DataTable Inlezen(int periode, int jaar)
        {
            DataTable result = new DataTable();
            result.Columns.AddRange(new DataColumn[4]
            {
                new DataColumn("GrootboekNr", typeof (string)),
                new DataColumn("Omschrijving", typeof (string)),
                new DataColumn("Debet", typeof (string)),
                new DataColumn("Credit", typeof (string))
            });
            // Finds the key whose display text equals Administratie. First throws
            // InvalidOperationException when no loaded entry matches.
            string key = Enumerable.First(administraties, (KeyValuePair<string, string> a) => a.Value.Equals(Administratie)).Key;
            // Key 'VW1/003' splits into two parts and gives company code '003'. A key with any
            // other number of parts leaves the code empty.
            string[] strArray = key.Split('/');
            string administratiecode1 = "";
            if(strArray.Count() == 2)
                administratiecode1 = strArray[1];
            int eindPeriode = periode;
            // When periode equals the AantalPeriodes key, the filter is widened so that periods up
            // to 14 of the year are counted.
            if (periode == KlantRelatie.AantalPeriodes.Key)
                eindPeriode = 14;
            // The first branch sums debet minus credit per account over all runs of the year up to
            // eindPeriode. The second adds each account's bok_begbal for the same year. The outer
            // GROUP BY then adds both per account number and description.
            string CommandText = "SELECT t.reknr, t.omschrijving, SUM(t.bedrag) FROM (SELECT t2.bok_rekening AS reknr, t2.bok_omschrijving AS omschrijving, SUM(t1.bov_debet - t1.bov_credit) AS bedrag FROM dba.boek_runreg t1 JOIN dba.boek_grbk t2 ON t2.root_id  = t1.refto_bov_bok JOIN dba.boek_run t3 ON t3.root_id = t1.refto_bov_bor JOIN dba.boek_per t4 ON t4.root_id = t3.refto_bor_bop JOIN dba.boek_jaar t5 ON t5.root_id = t4.refto_bop_boj WHERE t1.org_bedrijf = ? AND t5.boj_boekjr = ? AND t4.bop_periode <= ? GROUP BY t2.bok_rekening, t2.bok_omschrijving UNION ALL SELECT t1.bok_rekening AS reknr, t1.bok_omschrijving AS omschrijving, t1.bok_begbal AS bedrag FROM dba.boek_grbk t1 JOIN dba.boek_jaar t2 ON t2.root_id = t1.refto_bok_boj WHERE t1.org_bedrijf = ? AND t2.boj_boekjr = ?) t GROUP BY t.reknr, t.omschrijving ORDER BY t.reknr";
            using (OdbcConnection odbcConnection = new OdbcConnection(ConnectionString))
            {
                odbcConnection.Open();
                // ODBC binds the '?' placeholders by position, not by name. These five parameters
                // must therefore stay in the order company, year, period, company, year, matching
                // the query text.
                OdbcCommand odbcCommand = new OdbcCommand(CommandText, odbcConnection);
                odbcCommand.Parameters.AddWithValue("bedrijf1", administratiecode1);
                odbcCommand.Parameters.AddWithValue("jaar1", jaar);
                odbcCommand.Parameters.AddWithValue("periode", eindPeriode);
                odbcCommand.Parameters.AddWithValue("bedrijf2", administratiecode1);
                odbcCommand.Parameters.AddWithValue("jaar2", jaar);
                OdbcDataReader odbcDataReader = odbcCommand.ExecuteReader();
                while (odbcDataReader.Read())
                {
                    string grootboekNr = odbcDataReader[0].ToString().Trim();
                    string omschrijving = odbcDataReader[1].ToString().Trim();
                    Decimal saldo = new Decimal(0);
                    string saldoTekst = odbcDataReader[2].ToString().Trim();
                    // A value that fails to parse leaves saldo at zero, and such rows are dropped
                    // below together with true zero balances.
                    Decimal.TryParse(saldoTekst, out saldo);
                    // After rounding to two decimals, a positive balance goes to Debet and any
                    // other to Credit as an absolute value. For example, 150.456 gives Debet
                    // '150.46' and Credit '0', while -20.5 gives Debet '0' and Credit '20.5'. Both
                    // are written with the current culture's decimal separator.
                    Decimal bedrag = Math.Round(saldo, 2);
                    string debet = bedrag > new decimal(0) ? bedrag.ToString() : "0";
                    string credit = bedrag > new decimal(0) ? "0" : Math.Abs(bedrag).ToString();
                    // A balance that rounds to zero, such as 0.004, produces no row.
                    if (bedrag != new decimal(0))
                    {
                        result.Rows.Add(new object[4]
                        {
                            grootboekNr,
                            omschrijving,
                            debet,
                            credit
                        });
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Returns null when the DSN is set and a connection opens; otherwise it returns a message
        /// key for Taalmodule. The connection is opened only as a test and closed at once.
        /// </summary>
        public override string Validate()
        {
            string result = null;
            if (string.IsNullOrEmpty(result) && string.IsNullOrEmpty(formulier.VakwareDSN))
            {
                result = "GeenVakwareServer";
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
                catch (Exception)
                {
                    // Every failure to open is reported under this one key, whatever its cause.
                    result = "GeenVakwareVerbinding";
                }
            }
            return result;
        }
        /// <summary>
        /// Rebuilds the map from the active companies (ebd_passief = 0) of the DSN in the form. The
        /// map is cleared first, so a failed query leaves it empty, and a failure partway keeps the
        /// companies read so far.
        /// </summary>
        private void GetAdministraties()
        {
            administraties.Clear();
            try
            {
                using (OdbcConnection odbcConnection = new OdbcConnection(ConnectionString))
                {
                    odbcConnection.Open();
                    OdbcCommand odbcCommand = new OdbcCommand("SELECT root_bedrijf, ebd_naam FROM dba.eigen_bdr where ebd_passief = 0", odbcConnection);
                    OdbcDataReader odbcDataReader = odbcCommand.ExecuteReader();
                    while (odbcDataReader.Read())
                    {
                        string bedrijfscode = odbcDataReader[0].ToString().Trim();
                        string naam = odbcDataReader[1].ToString().Trim();

                        string administratieCode = string.Format("{0}/{1}", formulier.VakwareDSN, bedrijfscode);
                        // Dictionary.Add throws on a repeated bedrijfscode. The outer catch then
                        // ends the loop, so later companies are not listed.
                        administraties.Add(administratieCode, string.Format("{0} ({1})", naam, administratieCode));
                    }
                }
            }
            catch
            {
            }
        }
    }
    /// <summary>
    /// Reads a general ledger export from the first worksheet of an xlsx or xls file chosen in
    /// FrmImportbestand and totals it per account. There is a single fixed administratie, and the
    /// subclasses below change only names, ID and BronSoort.
    /// </summary>
    public class ExcelAlgemeenPer_xls : PakketKoppelingBase
    {
        /// <summary>
        /// Filled by VoorbereidenInlezen with one record per usable sheet row. It stays null until
        /// that method runs, and Inlezen reads it without a check.
        /// </summary>
        private List<ExcelAlgemeenPer_xls.Conversierecord> Conversietabel;
        private ObriZa.Forms.FrmImportbestand formulier;

        /// <summary>
        /// With hdr=No the first sheet row is an ordinary data row, and IMEX=1 has the driver read
        /// mixed columns as text. Header rows are then dropped by the numeric account check in
        /// VoorbereidenInlezen.
        /// </summary>
        public string ConnectionString
        {
            get
            {
                return "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=@@;Extended Properties=\"Excel 12.0 Xml;hdr=No;IMEX=1\";Persist Security Info=False";
            }
        }

        public override Form Formulier
        {
            get
            {
                if (formulier == null)
                {
                    formulier = new ObriZa.Forms.FrmImportbestand();
                    formulier.ExtensiesImportbestand = ExtensiesImportbestand;
                    formulier.Disposed += new EventHandler(formulier_Disposed);
                    formulier.OnSettingsChanged += new EventHandler(formulier_OnSettingsChanged);
                    // The stored Administratie is handed to the form as its import file, so the
                    // form opens with the earlier chosen path.
                    formulier.Importbestand = Administratie;
                }
                return formulier;
            }
        }

        /// <summary>
        /// Only notifies listeners, because the administratie list is fixed.
        /// </summary>
        private void formulier_OnSettingsChanged(object sender, EventArgs e)
        {
            AdministratiesChanged();
        }

        private void formulier_Disposed(object sender, EventArgs e)
        {
            formulier = null;
        }

        public override bool Beschikbaar
        {
            get
            {
                return SettingsDBKoppeling.Licentie.Any<SettingsDBKoppeling.LicentieType>((SettingsDBKoppeling.LicentieType t) => t == SettingsDBKoppeling.LicentieType.DBEXCEL || t == SettingsDBKoppeling.LicentieType.DBALLES);
            }
        }

        public override bool? RequieresLogin
        {
            get
            {
                return new bool?(false);
            }
        }

        public override List<string> Administraties
        {
            get
            {
                // In Excel heb je maar een administratie, dus hard coded
                return new List<string>() { "Leeg" };
            }
        }

        public override string FinancieelPakket
        {
            get
            {
                return "Excel Algemeen (.xlsx)";
            }
        }

        public override string PakketID
        {
            get
            {
                return "ExcelAlgemeen_xls";
            }
        }

        public string ExtensiesImportbestand
        {
            get
            {
                return "Excelbestand,xlsx|Excel 97-2003,xls";
            }
        }

        public override bool Importbestand
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Reads the path from the form, so Formulier must have built the form first.
        /// </summary>
        public override string VolledigPadImportbestand
        {
            get
            {
                return formulier.Importbestand;
            }
        }

        public override BronSoort BronSoort
        {
            get
            {
                return BronSoort.Balans;
            }
        }

        /// <summary>
        /// Must run before Inlezen, which reads Conversietabel; on any failure the error is logged
        /// and rethrown.
        /// </summary>
        public override void VoorbereidenInlezen()
        {
            // A fresh list keeps a second call from adding to the rows of an earlier file. A
            // failure leaves only the rows read before it.
            Conversietabel = new List<Conversierecord>();
            try
            {
                string werkbladNaam = SettingsDBKoppeling.BepaalEersteWerkbladnaam(formulier.Importbestand);
                string ws = SettingsDBKoppeling.ExcelVerbinding(ConnectionString, formulier.Importbestand);
                using (OleDbConnection conn = new OleDbConnection(ws))
                {
                    conn.Open();

                    // Only the first worksheet is read; its name is placed in brackets in the
                    // SELECT.
                    OleDbCommand command = new OleDbCommand(String.Format("SELECT * FROM [{0}]", werkbladNaam), conn);
                    OleDbDataReader reader = command.ExecuteReader();
                    while (reader.Read())
                    {
                        if (reader.FieldCount < 5)
                        {
                            // geen correct werkblad
                        }
                        else
                        {
                            // kolommen:                     jaar periode       Rekeningcode    Omschrijving     Debet             Credit
                            // retourneert:                   0          1         2               3                4  5

                            // controle op geldigheid van records m.b.v. grootboekrekening nummerieke waarde
                            long num = 0;
                            // A row counts only when column 2 parses as a nonzero whole number,
                            // which skips header, empty and text rows. An account such as
                            // '1000.10' or 'A100' fails the parse, and that row is dropped.
                            long.TryParse(reader[2].ToString(), out num);
                            if (num != 0)
                            {

                                string strJaar = reader[0].ToString();
                                string strPeriode = reader[1].ToString();
                                string strBedrijfsgrootboekkoppel = reader[2].ToString();
                                string strOmschrijving = reader[3].ToString();
                                // Quotes, currency signs and minus signs are trimmed from the ends
                                // only. '€ 1.250,00' becomes ' 1.250,00' and then '1.250,00',
                                // while a sign in the middle stays.
                                string strBedragDebet = reader[4].ToString().Trim(new char[4]
                                {
                                    '"',
                                    '$',
                                    '€',
                                    '-'
                                }).Trim();
                                string strBedragCredit;
                                // A sheet with exactly five columns has no Credit column, so
                                // credit amounts can then only come from a negative Debet value.
                                if (reader.FieldCount > 5)
                                {
                                    strBedragCredit = reader[5].ToString().Trim(new char[4]
                                    {
                                        '"',
                                        '$',
                                        '€',
                                        '-'
                                    }).Trim();
                                }
                                else
                                    strBedragCredit = "";
                                // A minus anywhere in the raw column 4 value moves that amount to
                                // Credit and replaces whatever column 5 held. For example, '-250'
                                // gives Debet '0' and Credit '250'.
                                if (reader[4].ToString().Contains('-'))
                                {
                                    strBedragDebet = "0";
                                    strBedragCredit = reader[4].ToString().Trim(new char[4]
                                    {
                                        '"',
                                        '$',
                                        '€',
                                        '-'
                                    }).Trim();
                                }
                                // Year or period text that does not parse gives 0.
                                int iJaar = 0;
                                int.TryParse(strJaar, out iJaar);

                                int iPeriode = 0;
                                int.TryParse(strPeriode, out iPeriode);
                               
                                Decimal bedragDebet = TypeHelper.TekstNaarBedrag(strBedragDebet);
                                Decimal bedragCredit = TypeHelper.TekstNaarBedrag(strBedragCredit);

                                // Rows whose two amounts add up to zero, including rows with no
                                // amounts at all, are not stored.
                                if (bedragDebet + bedragCredit != 0)
                                {
                                    Conversierecord conversierecord = new Conversierecord();
                                    conversierecord.Jaar = iJaar;
                                    conversierecord.Periode = iPeriode;
                                    conversierecord.GrootboekNr = strBedrijfsgrootboekkoppel;
                                    conversierecord.Omschrijving = strOmschrijving;
                                    conversierecord.Debet = bedragDebet;
                                    conversierecord.Credit = bedragCredit;
                                    Conversietabel.Add(conversierecord);
                                }
                            }
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                Logger.Write(ex);
                throw;
            }
        }
        /// <summary>
        /// Returns the cumulative balance per account and description up to the given period: all
        /// earlier years plus the given year up to periode. For jaar 10 and periode 3, it takes
        /// year 9 in every period and year 10 in periods 1 to 3.
        /// </summary>
        public override DataTable Inlezen(int periode, int jaar)
        {
            DataTable table1 = new DataTable();
            table1.Columns.AddRange(new DataColumn[4]
            {
                new DataColumn("GrootboekNr", typeof (string)),
                new DataColumn("Omschrijving", typeof (string)),
                new DataColumn("Debet", typeof (string)),
                new DataColumn("Credit", typeof (string))
            });
            // Grouping on number and description together gives separate lines when one account
            // number appears with two descriptions. Sums are neither rounded nor filtered, so an
            // account that nets to zero yields a row with Debet '0' and Credit '0'.
            var saldi = Conversietabel
                .Where(x => x.Jaar < jaar || (x.Jaar == jaar && x.Periode <= periode))
                .GroupBy(x => new { x.GrootboekNr, x.Omschrijving })
                .OrderBy(g => g.Key.GrootboekNr)
                .Select(g => new { g.Key.GrootboekNr, g.Key.Omschrijving, Saldo = g.Sum(x => x.Debet - x.Credit) });
            foreach (var regel in saldi)
            {
                string grootboekNr = regel.GrootboekNr;
                string omschrijving = regel.Omschrijving;
                // A positive balance goes to Debet; otherwise the absolute value goes to Credit,
                // as in Vakware.Inlezen.
                string debet = (regel.Saldo > new decimal(0) ? regel.Saldo.ToString() : "0");
                string credit = (regel.Saldo > new decimal(0) ? "0" : Math.Abs(regel.Saldo).ToString());
                table1.Rows.Add(new object[4]
                {
                    grootboekNr,
                    omschrijving,
                    debet,
                    credit
                });
            }
            return table1;
        }

        public override string Validate()
        {
            return ("");
        }
        private void ReleaseObject(object obj)
        {
            try
            {
                int num;
                do
                {
                    num = Marshal.ReleaseComObject(obj);
                }
                while (num > 0);
            }
            finally
            {
                obj = null;
                GC.Collect();
            }
        }

        /// <summary>
        /// One sheet row after parsing; Inlezen nets Debet minus Credit over all records of the
        /// same account and description.
        /// </summary>
        private class Conversierecord
        {
            public int Jaar;
            public int Periode;
            public string GrootboekNr;
            public string Omschrijving;
            public Decimal Debet;
            public Decimal Credit;
        }
    }
    /// <summary>
    /// The same reader under another name and ID, still marked as a Balans source.
    /// </summary>
    public class ExcelAlgemeenPerBalOper_xls : ExcelAlgemeenPer_xls
    {
        public override string FinancieelPakket
        {
            get
            {
                return "Excel Algemeen Financieel en Operationeel (.xlsx)";
            }
        }

        public override string PakketID
        {
            get
            {
                return "ExcelAlgemeenBalOper_xls";
            }
        }

        public override BronSoort BronSoort
        {
            get
            {
                return BronSoort.Balans;
            }
        }
    }
   
    /// <summary>
    /// Differs only in name and ID; BronSoort Balans comes from the base class.
    /// </summary>
    public class ExcelAlgemeenPerBal_xls : ExcelAlgemeenPer_xls
    {
        public override string FinancieelPakket
        {
            get
            {
                return "Excel Algemeen Financieel (.xlsx)";
            }
        }

        public override string PakketID
        {
            get
            {
                return "ExcelAlgemeenBal_xls";
            }
        }
   
    }
    
    /// <summary>
    /// The same reader, marked as an Operationeel source.
    /// </summary>
    public class ExcelAlgemeenPerOper_xls : ExcelAlgemeenPer_xls
    {
        public override string FinancieelPakket
        {
            get
            {
                return "Excel Algemeen Operationeel (.xlsx)";
            }
        }

        public override string PakketID
        {
            get
            {
                return "ExcelAlgemeenOper_xls";
            }
        }

        public override BronSoort BronSoort
        {
            get
            {
                return BronSoort.Operationeel;
            }
        }
    }
    /// <summary>
    /// Reads balances from company databases on the SQL Server named in
    /// SettingsDBKoppeling.SapSQLServer. Each administratie is one database, keyed by database name
    /// and shown as 'bedrijfsnaam (database)'.
    /// </summary>
    public class MelbeVio_SapB1 : SQLServerPakketkoppeling
    {
        private ObriZa.Forms.FrmSapB1 formulier;

        private Dictionary<string, string> administraties = new Dictionary<string, string>();

        public override System.Windows.Forms.Form Formulier
        {
            get
            {
                if (formulier == null)
                {
                    formulier = new ObriZa.Forms.FrmSapB1();
                    formulier.Disposed += new EventHandler(formulier_Disposed);
                    formulier.OnSettingsChanged += new EventHandler(formulier_OnSettingsChanged);
                    // Credentials live in the base class's Username and Password. The form starts
                    // from them, and OnSettingsChanged copies the edited values back before
                    // reloading.
                    formulier.Gebruikersnaam = Username;
                    formulier.Wachtwoord = Password;
                }
                return formulier;
            }
        }

        private void formulier_OnSettingsChanged(object sender, EventArgs e)
        {
            Username = formulier.Gebruikersnaam;
            Password = formulier.Wachtwoord;
            GetAdministraties();
            AdministratiesChanged();
        }

        private void formulier_Disposed(object sender, EventArgs e)
        {
            formulier = null;
        }

        /// <summary>
        /// Both checks throw a plain Exception with user text before any connection is tried. The
        /// catalog is the database whose display text matches Administratie, and First throws when
        /// the list lacks it.
        /// </summary>
        private string ConnectionString
        {
            get
            {
                if (string.IsNullOrEmpty(Administratie))
                {
                    throw new Exception("Selecteer eerst een administratie");
                }
                if (string.IsNullOrEmpty(DBServer))
                {
                    throw new Exception("Er is geen Sql-server opgegeven");
                }
                var builder = new SqlConnectionStringBuilder();
                builder.DataSource = DBServer;
                builder.InitialCatalog = Enumerable.First(administraties, (KeyValuePair<string, string> a) => a.Value.Equals(Administratie)).Key;
                builder.PersistSecurityInfo = true;
                // A SQL login is used only when both name and password are filled. With either one
                // empty, the Windows account of the running process is used.
                if (!string.IsNullOrEmpty(Username) && !string.IsNullOrEmpty(Password))
                {
                    builder.UserID = Username;
                    builder.Password = Password;
                }
                else
                {
                    builder.IntegratedSecurity = true;
                }
                builder.ConnectTimeout = SQLTimeout;
                return builder.ConnectionString;
            }
        }

        private string DBServer
        {
            get
            {
                return SettingsDBKoppeling.SapSQLServer;
            }
        }

        public override bool Beschikbaar
        {
            get
            {
                // Only the ARNSUHRSAP licence enables this package; DBALLES does not.
                return SettingsDBKoppeling.Licentie.Any<SettingsDBKoppeling.LicentieType>((SettingsDBKoppeling.LicentieType t) => t == SettingsDBKoppeling.LicentieType.ARNSUHRSAP);
            }
        }

        public override bool? RequieresLogin
        {
            get
            {
                return default(bool?);
            }
        }

        public override List<string> Administraties
        {
            get
            {
                return Enumerable.ToList<string>(Enumerable.OrderBy<string, string>(administraties.Values, (string naam) => naam));
            }
        }

        public override string FinancieelPakket
        {
            get
            {
                return "Sap B1 MelbeVio";
            }
        }

        public override string PakketID
        {
            get
            {
                return "MelbeVio_SapB1_sql";
            }
        }

        /// <summary>
        /// Returns nonzero balances per account. Codes below '40000' are summed over all periods up
        /// to the end code, regardless of year; codes from '40000' up are summed only within the
        /// year and for transtype above zero.
        /// </summary>
        public override DataTable Inlezen(int periode, int jaar)
        {
            DataTable result = new DataTable();
            result.Columns.AddRange(new DataColumn[4]
            {
                new DataColumn("GrootboekNr", typeof (string)),
                new DataColumn("Omschrijving", typeof (string)),
                new DataColumn("Debet", typeof (string)),
                new DataColumn("Credit", typeof (string))
            });
            int eindPeriode = periode;
            // The AantalPeriodes key widens the end to period 16.
            if (KlantRelatie.AantalPeriodes.Key == periode)
                eindPeriode = 16;
            // Period codes are compared as text in 'jaar-PP' form, so the period is padded to two
            // digits. Periode 3 of jaar 7 gives the range '7-01' to '7-03'; unpadded, '7-3' would
            // sort after '7-10'.
            string vanCode = jaar.ToString() + "-01";
            string totCode = jaar.ToString() + '-' + eindPeriode.ToString().PadLeft(2, '0');
            // Account codes are compared with '40000' as text, so '5000' counts as at or above it
            // and '100000' as below it.
            string CommandText = "SELECT t1.account,  t2.acctName, SUM(ISNULL(t1.debit, 0) - ISNULL(t1.credit, 0)) FROM jdt1 t1 JOIN oact t2 ON t2.acctcode = t1.Account JOIN ofpr t3 ON t3.absentry = t1.finncpriod WHERE (t1.account < '40000' AND t3.code <= @tot) OR (t1.account >= '40000' AND t3.code >= @van AND t3.code <= @tot AND t1.transtype > 0) GROUP BY t1.account, t2.acctname ORDER BY t1.account ";
            using (SqlConnection sqlConnection = new SqlConnection(ConnectionString))
            {
                sqlConnection.Open();
                SqlCommand sqlCommand = new SqlCommand(CommandText, sqlConnection);
                sqlCommand.CommandTimeout = SQLTimeout;
                sqlCommand.Parameters.AddWithValue("@van", vanCode);
                sqlCommand.Parameters.AddWithValue("@tot", totCode);
                SqlDataReader sqlDataReader = sqlCommand.ExecuteReader();
                while (sqlDataReader.Read())
                {
                    string grootboekNr = sqlDataReader[0].ToString().Trim();
                    string omschrijving = sqlDataReader[1].ToString().Trim();
                    Decimal saldo = new Decimal(0);
                    string saldoTekst = sqlDataReader[2].ToString().Trim();
                    // Uses the same parse, rounding and Debet/Credit split as Vakware.Inlezen.
                    // NULL sums and balances that round to zero give no row.
                    Decimal.TryParse(saldoTekst, out saldo);
                    Decimal bedrag = Math.Round(saldo, 2);
                    string debet = bedrag > new decimal(0) ? bedrag.ToString() : "0";
                    string credit = bedrag > new decimal(0) ? "0" : Math.Abs(bedrag).ToString();
                    if (bedrag != new decimal(0))
                    {
                        result.Rows.Add(new object[4]
                        {
                            grootboekNr,
                            omschrijving,
                            debet,
                            credit
                        });
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Only checks that a server name is configured; no connection is tried.
        /// </summary>
        public override string Validate()
        {
            string str = null;
            if (string.IsNullOrEmpty(DBServer))
            {
                str = "GeenSapServerOpgegeven";
            }
            return str;
        }

        /// <summary>
        /// Lists every non-system database through sp_databases on master, then opens each one and
        /// reads its company name from oadm. A database where that fails is logged and left out, so
        /// the list holds only databases with a readable oadm table.
        /// </summary>
        private void GetAdministraties()
        {
            administraties.Clear();
            try
            {
                if (!string.IsNullOrEmpty(DBServer))
                {
                    SqlConnectionStringBuilder sqlConnectionStringBuilder1 = new SqlConnectionStringBuilder();
                    // The first builder targets master for the listing. The second gets each
                    // candidate database as its catalog in turn, with the same login choice.
                    SqlConnectionStringBuilder sqlConnectionStringBuilder2 = new SqlConnectionStringBuilder();
                    sqlConnectionStringBuilder1.DataSource = DBServer;
                    sqlConnectionStringBuilder1.InitialCatalog = "master";
                    sqlConnectionStringBuilder1.PersistSecurityInfo = true;
                    sqlConnectionStringBuilder2.DataSource = DBServer;
                    sqlConnectionStringBuilder2.PersistSecurityInfo = true;
                    if (!string.IsNullOrEmpty(Username) && !string.IsNullOrEmpty(Password))
                    {
                        sqlConnectionStringBuilder1.UserID = Username;
                        sqlConnectionStringBuilder1.Password = Password;
                        sqlConnectionStringBuilder2.UserID = Username;
                        sqlConnectionStringBuilder2.Password = Password;
                    }
                    else
                    {
                        sqlConnectionStringBuilder1.IntegratedSecurity = true;
                        sqlConnectionStringBuilder2.IntegratedSecurity = true;
                    }
                    sqlConnectionStringBuilder1.ConnectTimeout = SQLTimeout;
                    sqlConnectionStringBuilder2.ConnectTimeout = SQLTimeout;
                    SqlConnection connection = new SqlConnection(sqlConnectionStringBuilder1.ConnectionString);
                    connection.Open();
                    SqlCommand sqlCommand = new SqlCommand("sp_databases", connection);
                    sqlCommand.CommandTimeout = SQLTimeout;
                    sqlCommand.CommandType = CommandType.StoredProcedure;
                    SqlDataReader sqlDataReader = sqlCommand.ExecuteReader();
                    while (sqlDataReader.Read())
                    {
                        string name = sqlDataReader[0].ToString();
                        if (!name.Equals("master", StringComparison.InvariantCultureIgnoreCase) && !name.Equals("model", StringComparison.InvariantCultureIgnoreCase) && (!name.Equals("msdb", StringComparison.InvariantCultureIgnoreCase) && !name.Equals("tempdb", StringComparison.InvariantCultureIgnoreCase)))
                        {
                            try
                            {
                                string bedrijfsnaam = string.Empty;
                                sqlConnectionStringBuilder2.InitialCatalog = name;
                                using (SqlConnection sqlConnection = new SqlConnection(sqlConnectionStringBuilder2.ConnectionString))
                                {
                                    if (sqlConnection.State == ConnectionState.Closed)
                                    {
                                        sqlConnection.Open();
                                    }
                                    SqlCommand sqlCommand1 = new SqlCommand("SELECT compnyname FROM oadm", sqlConnection);
                                    sqlCommand1.CommandTimeout = SQLTimeout;
                                    SqlDataReader sqlDataReader1 = sqlCommand1.ExecuteReader();
                                    while (sqlDataReader1.Read())
                                    {
                                        // If oadm holds several rows, the last name read is used.
                                        // With no rows, the name stays empty and the entry shows
                                        // as ' (database)'.
                                        bedrijfsnaam = sqlDataReader1[0].ToString().Trim();
                                    }
                                    administraties.Add(name, string.Format("{0} ({1})", bedrijfsnaam, name));
                                }
                            }
                            catch (Exception ex)
                            {
                                Logger.Write(ex);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Reading Formulier here builds the form if it does not exist, so the message
                // always has an owner window.
                MessageBox.Show(Formulier, ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                Logger.Write(ex);
            }
            // When nothing was chosen yet, the first value in dictionary order is selected. That
            // order need not match the sorted Administraties list.
            if (administraties.Count > 0 && string.IsNullOrEmpty(Administratie))
            {
                Administratie = administraties.Values.First();
            }
        }
    }
}
