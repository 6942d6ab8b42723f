/*
 * Imports budget figures from the first worksheet of an Excel file chosen in an import form and
 * serves them per period as general-ledger balances. The Formulier getter builds and caches that
 * form, which holds the file path and the cumulative-values switch. VoorbereidenInlezen then reads
 * every sheet row into Conversietabel, one record per account and period column. Inlezen
 * aggregates that list for a requested period into a table of formatted account, cost-centre,
 * debit and credit strings. Callers must read Formulier before the other two, and call
 * VoorbereidenInlezen before Inlezen, because both dereference the form and Inlezen reads the
 * list.
 */
using System;
using System.Collections.Generic;
using System.Data;
using JetOleDb;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using ObriZa.Forms;
using BelvaRix;

namespace ObriZa
{
    public class ExcelAlgemeen_xls_Budget : PakketKoppelingBaseBudget
    {
        /// <summary>
        /// One sheet cell's amount: the account and cost-centre texts of its row, the period taken
        /// from its column, and the amount placed in either Debet or Credit, with the other left at
        /// zero.
        /// </summary>
        public class Conversierecord
        {
            public int Jaar, Periode;
            public string GrootboekNr, Omschrijving, Kostenplaatscode, Kostenplaatsomschrijving;
            public decimal Debet, Credit;
        }

        /// <summary>
        /// Filled by VoorbereidenInlezen and read by Inlezen; it is null until the first
        /// preparation call.
        /// </summary>
        public List<Conversierecord> Conversietabel;

        #region Properties Algemene instellingen per koppeling (verplicht)

        public string ConnectionString => connectionstring;

        /// <summary>
        /// Opens the workbook through the ACE OLE DB provider. With hdr=No the first row comes back
        /// as data rather than as column names, and with IMEX=1 mixed-type columns are read as
        /// text.
        /// </summary>
        private const string connectionstring = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=@@;Extended Properties=\"Excel 12.0 Xml;hdr=No;IMEX=1\";Persist Security Info=False";

        private FrmImportExcelBudget formulier;

        public override Form Formulier
        {
            get
            {
                // The form is built once and then cached until it is disposed; its file path is
                // seeded from Administratie.
                if (formulier == null)
                {
                    formulier = new FrmImportExcelBudget();
                    // Aanlevering instellingen
                    formulier.ExtensiesImportbestand = ExtensiesImportbestand;

                    // Ophangen events
                    formulier.Disposed += formulier_Disposed;
                    formulier.OnSettingsChanged += formulier_OnSettingsChanged;

                    // Ontvangst instellingen
                    formulier.Importbestand = Administratie;
                }
                return formulier;
            }
        }

        void formulier_OnSettingsChanged(object sender, EventArgs e)
        {
            AdministratiesChanged();
        }
        /// <summary>
        /// Clearing the cache makes the next Formulier read build a new form; until then
        /// VolledigPadImportbestand, VoorbereidenInlezen and Inlezen would dereference null.
        /// </summary>
        void formulier_Disposed(object sender, EventArgs e)
        {
            formulier = null;

        }
        /// <summary>
        /// Available with either the Excel license or the all-packages license.
        /// </summary>
        public override bool Beschikbaar => SettingsDBKoppeling.Licentie.Any(t => t == SettingsDBKoppeling.LicentieType.DBEXCEL || t == SettingsDBKoppeling.LicentieType.DBALLES);
        #endregion

        #region Properties Algemene instellingen per koppeling (optioneel)
        public override bool? RequieresLogin => false;

        /// <summary>
        /// A new single-entry list is returned on each read.
        /// </summary>
        public override List<string> Administraties => new List<string>() { "Leeg" };

        public override string FinancieelPakket => "Excel Algemeen (.xlsx)";

        public override string PakketID => "ExcelAlgemeen_xls";

        /// <summary>
        /// Handed to the form as the text for its file filter.
        /// </summary>
        public string ExtensiesImportbestand => "Excelbestand,xlsx|Excel 97-2003,xls";

        #endregion

        #region Properties als bron van organisatie details
        public override bool Importbestand => true;

        /// <summary>
        /// Reads the path from the cached form, so Formulier must have been read first.
        /// </summary>
        public override string VolledigPadImportbestand => formulier.Importbestand;

        public override BronSoort BronSoort => BronSoort.Balans;

        #endregion

        #region Inlezen data uit financieel pakket
        /// <summary>
        /// Rebuilds Conversietabel from scratch on every call. Any error is logged and then
        /// rethrown to the caller.
        /// </summary>
        public override void VoorbereidenInlezen()
        {
            // The list is replaced before the try. A failed read therefore leaves only the records
            // read before the error, never those of an earlier call.
            Conversietabel = new List<Conversierecord>();

            try
            {
                // Only the first worksheet of the file is read.
                String SheetNaam = SettingsDBKoppeling.BepaalEersteWerkbladnaam(formulier.Importbestand); // "Sheet1$";
                String cs = SettingsDBKoppeling.ExcelVerbinding(connectionstring, formulier.Importbestand);

                using (OleDbConnection conn = new OleDbConnection(cs))
                {
                    conn.Open();
                    OleDbCommand command = new OleDbCommand(string.Format("SELECT * FROM [{0}]", SheetNaam), conn);

                    OleDbDataReader data = command.ExecuteReader();
                    while (data.Read())
                    {
                        // FieldCount is the column count of the whole result set. A sheet narrower
                        // than five columns (four text columns plus at least one period) therefore
                        // yields no records at all.
                        if (data.FieldCount < 5)
                        {
                            continue;
                        }

                        // Eerst kijken of we een geldig grootboekrekening hebben
                        // Grootboekrekening moet een numeriek zijn
                        long grootboeknummer = 0;
                        // A failed parse leaves 0, so header rows, blank rows and account 0 are
                        // all skipped alike. The original text, not the parsed number, is kept as
                        // the account, so leading zeros survive.
                        Int64.TryParse(data[0].ToString(), out grootboeknummer);
                        if (grootboeknummer == 0)
                        {
                            // Geen geldige rekening
                            continue;
                        }
                        String grootboekrekening = data[0].ToString();
                        String grootboeknaam = data[1].ToString();
                        String kostenplaatscode = data[2].ToString();
                        String kostenplaatsnaam = data[3].ToString();

                        // nu saldos inlezen per periode
                        for (int x = 4; x < data.FieldCount; x++)
                        {
                            string waardeDebet, waardeCredit;
                            // Quotes, dollar signs, euro signs and minus signs are stripped from
                            // both ends only; for example "-€1.250" becomes "1.250".
                            string temp = data[x].ToString().Trim(new Char[] { '"', '$', '€', '-' }).Trim();

                            // is er sprake van een negatief saldo ? dan moet de waarde naar Credit worden geschoven.
                            if (data[x].ToString().Contains('-'))
                            {
                                // A minus anywhere in the raw text moves the stripped amount to
                                // Credit. "-1.250" gives Debet 0 and Credit 1.250, while "1.250"
                                // gives Debet 1.250 and Credit 0.
                                waardeDebet = "0";
                                waardeCredit = temp; // Al een minnetje ervan afgehaald
                            }
                            else
                            {
                                waardeDebet = temp;
                                waardeCredit = "0";
                            }

                            // We hebben alle data, nu aan de Conversietabel toevoegen
                            int tempPeriode = x - 3;
                            decimal debet = BelvaRix.TypeHelper.TekstNaarBedrag(waardeDebet), credit = BelvaRix.TypeHelper.TekstNaarBedrag(waardeCredit);
                            // Column index x maps to period x - 3: the fifth column (index 4) is
                            // period 1 and the sixth is period 2. Every period cell of a valid row
                            // adds one record.
                            Conversietabel.Add(new Conversierecord() { Periode = tempPeriode, GrootboekNr = grootboekrekening, Omschrijving = grootboeknaam, Kostenplaatscode = kostenplaatscode, Kostenplaatsomschrijving = kostenplaatsnaam, Debet = debet, Credit = credit });
                        } // for x tm data.count		

                    } // while .read...

                } // using conn as...

            } // try
            catch (Exception e)
            {
                // The error is logged, and then the same exception is rethrown with its stack
                // trace intact.
                Logger.Write(e);
                throw;
            }
        }

        public override DataTable Inlezen(int periode, int jaar)
        {
            // All six columns are strings, so the amounts leave as text.
            DataTable tabel = new DataTable();
            tabel.Columns.AddRange(new DataColumn[] { new DataColumn("GrootboekNr", typeof(string)), new DataColumn("Omschrijving", typeof(string)), new DataColumn("Kostenplaatscode", typeof(string)), new DataColumn("Kostenplaatsomschrijving", typeof(string)), new DataColumn("Debet", typeof(string)), new DataColumn("Credit", typeof(string)) });

            // With WaardesCumulatief set, only the requested period is taken; otherwise every
            // period up to and including it is summed. For example, values 100, -30 and 50 in
            // periods 1 to 3 give a Saldo of 120 for period 3. Records are grouped by account
            // number together with both names and the cost centre, so one account under two names
            // yields two rows. Ordering is by string, so "10" sorts before "9".
            var oRet = from r in Conversietabel
                       where formulier.WaardesCumulatief ? r.Periode == periode : r.Periode <= periode
                       group r by new { r.GrootboekNr, r.Omschrijving, r.Kostenplaatscode, r.Kostenplaatsomschrijving } into g
                       orderby g.Key.GrootboekNr ascending
                       select new { g.Key.GrootboekNr, g.Key.Omschrijving, g.Key.Kostenplaatscode, g.Key.Kostenplaatsomschrijving, Saldo = g.Sum(x => x.Debet - x.Credit) };

            foreach (var sa in oRet)
            {
                // The trimmed values feed the formatting templates. Account number and name use
                // the KlantRelatie templates, while cost-centre code and name use the fixed
                // templates "[C]" and "[D]".
                string grootboekrekening = sa.GrootboekNr.Trim();
                string grootboeknaam = sa.Omschrijving.Trim();
                string kostenplaatscode = sa.Kostenplaatscode.Trim();
                string kostenplaatsnaam = sa.Kostenplaatsomschrijving.Trim();
                string opmaakrekeningnr = ValbeVel.DataUtilities.BepaalWaardeViaOpmaak(KlantRelatie.OpmaakRekeningnummer, grootboekrekening, grootboeknaam, kostenplaatscode, kostenplaatsnaam, string.Empty, string.Empty);
                string opmaakrekeningnaam = ValbeVel.DataUtilities.BepaalWaardeViaOpmaak(KlantRelatie.OpmaakRekeningomschrijving, grootboekrekening, grootboeknaam, kostenplaatscode, kostenplaatsnaam, string.Empty, string.Empty);
                string opmaakkostenplaatscode = ValbeVel.DataUtilities.BepaalWaardeViaOpmaak("[C]", grootboekrekening, grootboeknaam, kostenplaatscode, kostenplaatsnaam, string.Empty, string.Empty);
                string opmaakkostenplaatsnaam = ValbeVel.DataUtilities.BepaalWaardeViaOpmaak("[D]", grootboekrekening, grootboeknaam, kostenplaatscode, kostenplaatsnaam, string.Empty, string.Empty);

                // Omdraaien Saldo naar Debet Credit
                string debet = (sa.Saldo > 0) ? sa.Saldo.ToString() : "0";
                // A positive balance goes to Debet; a zero or negative balance goes to Credit as
                // its absolute value. So Saldo 120 gives 120/0, Saldo -45 gives 0/45 and zero
                // gives 0/0, each formatted with the current culture.
                string credit = (sa.Saldo > 0) ? "0" : Math.Abs(sa.Saldo).ToString();

                // We hebben alle data
                tabel.Rows.Add(opmaakrekeningnr, opmaakrekeningnaam, opmaakkostenplaatscode, opmaakkostenplaatsnaam, debet, credit);
            }
            return tabel;
        }
        #endregion

        #region Validatiefunctie
        /// <summary>
        /// Returns an empty string, so validation never reports a problem.
        /// </summary>
        public override string Validate()
        {
            return "";
        }

        /// <summary>
        /// Calls ReleaseComObject until the reference count reaches zero, then forces a garbage
        /// collection in the finally block even if releasing throws. Setting obj to null only
        /// clears the local parameter.
        /// </summary>
        private void ReleaseObject(object obj)
        {
            try
            {
                int iTemp = 0;

                // Deze do-loop gebruiken we om ervoor te zorgen dat er
                // werkelijk 1x van het Excel object wordt afgehaald.
                do
                {
                    iTemp = System.Runtime.InteropServices.Marshal.ReleaseComObject(obj);
                }
                while (iTemp > 0);
            }
            finally
            {
                obj = null;
                GC.Collect();
            }
        }
        #endregion
    }
}
