namespace ObriZa {
    using System;
    using System.Collections.Generic;
    using System.Data;
    using JetOleDb;
    using System.Linq;
    using System.Windows.Forms;

    using Microsoft.Practices.EnterpriseLibrary.Logging;

    using ObriZa.Forms;

    using BelvaRix;

    using LicentieType = SettingsDBKoppeling.LicentieType;

    /// <inheritdoc cref="PakketKoppelingBase" />
    public class ExcelAlgemeenKol_xls : PakketKoppelingBase
    {
        /// <summary>In deze tabel wordt de inlezen data (uit het ExcelBestand) opgeslagen</summary>
        private List<Conversierecord> Conversietabel;

        /// <summary>
        ///     Dit wordt het formulier dat gebruikt wordt om het Excel-bestand te selecteren en de "offset" op te
        ///     geven
        /// </summary>
        private FrmImportbestand formulier = null;

        /// <summary>
        ///     De connectiestring van de koppeling naar het Excel Bestand. Voor meer informatie over de mogelijke
        ///     connectie-strings zie [een site met beschikbare connecties] http://www.connectionstrings.com/excel/
        /// </summary>
        public string ConnectionString
        {
            get
            {
                // The "@@" placeholder is replaced by the full path of the chosen file. With
                // hdr=No the first sheet row is read as data, not as column names. IMEX=1 makes
                // the provider return mixed-type columns as text.
                return @"Provider=Microsoft.ACE.OLEDB.12.0;Data Source=@@;Extended Properties=""Excel 12.0 Xml;hdr=No;IMEX=1"";" +
                       @"Persist Security Info=False";
            }
        }

        /// <inheritdoc />
        public override Form Formulier
        {
            get
            {
                // The form is created on first access and then reused. Every member that reads
                // this.formulier depends on this getter having run first.
                if (this.formulier == null)
                {
                    this.formulier = new FrmImportbestand();

                    // Vertel het formulier welke extensies erbij moeten vanwege dit pakket
                    this.formulier.ExtensiesImportbestand = this.ExtensiesImportbestand;

                    // Als het formulier verdwijnt moet de verwijzing ook weg
                    this.formulier.Disposed += this.formulier_Disposed;

                    // Als iets verandert aan  bijvoorbeeld de gebruikersnaam moet PakketKoppeling dit weten
                    this.formulier.OnSettingsChanged += formulier_OnSettingsChanged;

                    // The previously stored Administratie is handed to the form as the import file
                    // path.
                    this.formulier.Importbestand = this.Administratie;
                }

                return this.formulier;
            }
        }

        /// <summary>
        ///     Als iets verandert aan de Administratie zorgt dit er voor dat AdministratiesChanged (een Eventhandler) wordt
        ///     aangeroepen)
        /// </summary>
        /// <param name="sender">
        ///     Het object dat de aanroep heeft veroordzaakt (altijd FrmImportbestand)
        /// </param>
        /// <param name="e">De parameters van de verandering (altijd een Eventargs)</param>
        private void formulier_OnSettingsChanged(object sender, EventArgs e)
        {
            this.AdministratiesChanged();
        }

        /// <summary>
        ///     Als het formulier wordt gedisposed (weg is) moet deze klasse de verwijzing weghalen (i.v.m. de
        ///     geheugenhuishouding)
        ///     Het formulier moet recht evredig met deze klasse wegvallen. Maar als het formulier iets langer duurt dan deze
        ///     klasse moet de verwijzing hier ook weg
        /// </summary>
        /// <param name="sender">Het object dat de aanroep heeft veroordzaakt (altijd FrmImportbestand)</param>
        /// <param name="e">De parameters van het object dat is weggevallen (altijd Eventargs)</param>
        private void formulier_Disposed(object sender, EventArgs e)
        {
            this.formulier = null;
        }

        /// <inheritdoc />
        public override bool Beschikbaar
        {
            get
            {
                // This package is available only with the Excel licence or the all-packages
                // licence.
                return SettingsDBKoppeling.Licentie.Any(t => t == LicentieType.DBEXCEL || t == LicentieType.DBALLES);
            }
        }

        /// <inheritdoc />
        public override bool? RequieresLogin
        {
            get
            {
                return false;
            }
        }

        /// <inheritdoc />
        public override List<string> Administraties
        {
            get
            {
                // A file-based source has no list of administrations, so a single fixed entry is
                // returned.
                return new List<string>
                {
                    "Leeg"
                };
            }
        }

        /// <inheritdoc />
        public override string FinancieelPakket
        {
            get
            {
                return "Excel Algemeen Kolom (.xlsx)";
            }
        }

        /// <inheritdoc />
        public override string PakketID
        {
            get
            {
                return "ExcelAlgemeenKol_xls";
            }
        }

        /// <summary>Verzorgt dat bij de standaard FileOpen dialog ook de extensies van dit pakket inbegrepen zijn</summary>
        public string ExtensiesImportbestand
        {
            get
            {
                return "Excelbestand,xlsx|Excel 97-2003,xls";
            }
        }

        /// <inheritdoc />
        public override bool Importbestand
        {
            get
            {
                return true;
            }
        }

        /// <inheritdoc />
        public override string VolledigPadImportbestand
        {
            get
            {
                // This reads from the form, so Formulier must have been accessed first; otherwise
                // this.formulier is null here.
                return this.formulier.Importbestand;
            }
        }

        /// <inheritdoc />
        public override BronSoort BronSoort
        {
            get
            {
                return BronSoort.Beide;
            }
        }

        ///<inheritdoc />
        public override void VoorbereidenInlezen()
        {
            // The table is rebuilt on every call, so reading twice never doubles the rows.
            this.Conversietabel = new List<Conversierecord>();

            #region Openen excelbestand

            // Open het Excel-bestand
            const string myConnectionString = @"Provider=Microsoft.ACE.OLEDB.12.0;Data Source=@@;Extended Properties=""Excel 12.0 Xml;hdr=No;IMEX=1"";Persist Security Info=False";

            try
            {
                // Only the first worksheet of the workbook is read.
                var sheetname = SettingsDBKoppeling.BepaalEersteWerkbladnaam(this.formulier.Importbestand);

                var connectionstring = SettingsDBKoppeling.ExcelVerbinding(myConnectionString, this.formulier.Importbestand);
                using (var db = new OleDbConnection(connectionstring))
                {
                    db.Open();
                    var mycommand = new OleDbCommand($"SELECT * FROM [{sheetname}]", db);

                    var myReader = mycommand.ExecuteReader();
                    while (myReader.Read())
                    {
                        // A usable row needs four reference columns plus at least one period
                        // column, so five columns is the minimum.
                        if (myReader.FieldCount < 5)
                        {
                            // Te weinig kolommen op de regel
                            continue;
                        }

                        // Is kolom 1 numeriek (Grootboeknummer)
                        long periode;
                        // TryParse leaves 0 when the text is not a whole number. Header rows,
                        // blank rows and a ledger number of 0 are therefore all skipped.
                        long.TryParse(myReader[0].ToString(), out periode);
                        if (periode == 0)
                        {
                            continue;
                        }

                        // De eerste twee kolommen zijn het grootboek (nr en omschrijving) en de volgende 2 zijn kostenetiket (nr en omschrijving)
                        var nr = myReader[0].ToString();
                        var grootboekomschrijving = myReader[1].ToString();
                        var kostenplaatscode = myReader[2].ToString();
                        var kostenplaatsomschrijving = myReader[3].ToString();

                        // De verschillende perioden staan in aparte kolommen
                        for (var kolomNr = 4; kolomNr < myReader.FieldCount; kolomNr++)
                        {
                            string debetStr, creditStr;
                            // Quotes, currency signs and minus signs are stripped from both ends,
                            // then whitespace is trimmed. For example, "-€ 1.250,00" becomes
                            // "1.250,00".
                            var bedragStr = myReader[kolomNr].ToString().Trim(new[] { '"', '$', '€', '-' }).Trim();

                            // Een negatief aantal staat voor een credit, en positief voor debet
                            if (myReader[kolomNr].ToString().Contains('-'))
                            {
                                debetStr = "0";
                                creditStr = bedragStr;
                            }
                            else
                            {
                                debetStr = bedragStr;
                                creditStr = "0";
                            }

                            // De eerste 4 kolommen zijn referenties naar de grootdata (boeking). De eerste
                            // boekingskolom moet als periode 1 gerekend worden.
                            var mijnPeriode = kolomNr - 3;

                            decimal d = TypeHelper.TekstNaarBedrag(debetStr);
                            decimal c = TypeHelper.TekstNaarBedrag(creditStr);

                            var row = new Conversierecord
                            {
                                Periode = mijnPeriode,
                                GrootboekNr = nr,
                                Omschrijving = grootboekomschrijving,
                                Kostenplaatscode = kostenplaatscode,
                                Kostenplaatsomschrijving = kostenplaatsomschrijving,
                                Debet = d,
                                Credit = c
                            };
                            this.Conversietabel.Add(row);
                        }
                    }
                }
            }
            catch (Exception err)
            {
                Logger.Write(err);
                throw;
            }

            #endregion
        }

        ///<inheritdoc />
        public override DataTable Inlezen(int periode, int jaar)
        {
            var result = new DataTable();

            result.Columns.AddRange(
                new[]
                {
                    new DataColumn("GrootboekNr"),
                    new DataColumn("Omschrijving"),
                    new DataColumn("Debet"),
                    new DataColumn("Credit")
                });

            // Balances are cumulative: all periods up to and including the requested one are
            // summed. The cost-centre columns are not part of the key, so cost-centre rows of one
            // ledger collapse into one line. The same number with two different descriptions still
            // gives two lines. Example: debit 100 in period 1 and credit 30 in period 2, read for
            // period 2, gives a saldo of 70.
            var groupedData = from rec in this.Conversietabel.Where(x => x.Periode <= periode)
                              group rec by new { rec.GrootboekNr, rec.Omschrijving } into g
                              orderby g.Key.GrootboekNr
                              select new
                              {
                                  g.Key.GrootboekNr,
                                  g.Key.Omschrijving,
                                  Saldo = g.Sum(x => x.Debet - x.Credit)
                              };

            foreach (var row in groupedData)
            {
                var grootboeknr = row.GrootboekNr;
                var omschrijving = row.Omschrijving;
                // A positive saldo goes to debit and anything else to credit as an absolute value.
                // A zero saldo is still added, as "0" and "0".
                var debet = row.Saldo > 0 ? row.Saldo.ToString() : "0";
                var credit = row.Saldo > 0 ? "0" : Math.Abs(row.Saldo).ToString();

                result.Rows.Add(grootboeknr, omschrijving, debet, credit);
            }

            return result;
        }

        /// <inheritdoc />
        public override string Validate()
        {
            // This source has no settings to check, so an empty string always means valid.
            return string.Empty;
        }

        /// <summary>
        ///     Een methode om de verwijzing naar het oleobject aan het COM (OleControl) pakket te releasen. Iedere
        ///     verwijzing moet na gebruik worden 'vrijgegeven'
        /// </summary>
        /// <param name="obj">Het object waarnaar verwezen wordt</param>
        private void ReleaseObject(object obj)
        {
            try
            {
                int i;

                do
                {
                    // ReleaseComObject returns the remaining reference count, so the loop repeats
                    // until the count reaches zero.
                    i = System.Runtime.InteropServices.Marshal.ReleaseComObject(obj);
                }
                while (i > 0);
            }
            finally
            {
                obj = null;
                GC.Collect();
            }
        }

        #region Nested type: Conversierecord

        /// <summary>
        ///     In deze tabel kunnen de ingelezen gegevens worden opgeslagen. Deze worden in een Linq-query als memory table
        ///     gebruikt (ivm snelheid)
        /// </summary>
        private class Conversierecord
        {
            #region Velden

            /// <summary>De periode waarop de boeking betrekking heeft</summary>
            public int Periode;

            /// <summary>Het grootboeknummer van de boeking</summary>
            public string GrootboekNr;

            /// <summary>De omschrijving van de boeking</summary>
            public string Omschrijving;

            /// <summary>De code die aan de boeking is gekoppeld</summary>
            public string Kostenplaatscode;

            /// <summary>De omschrijving van de aan de boeking gekoppelde code</summary>
            public string Kostenplaatsomschrijving;

            /// <summary>Het bedrag van de boeking als debet</summary>
            public decimal Debet;

            /// <summary>Het bedrag van de boeking als credit</summary>
            public decimal Credit;

            #endregion
        }

        #endregion
    }

    /// <summary>
    /// The variants differ only in display name, ID and BronSoort. ExcelAlgemeenKolBal_xls keeps
    /// the inherited OperEnBal.
    /// </summary>
    public class ExcelAlgemeenKolOper_xls : ExcelAlgemeenKol_xls
    {
        /// <inheritdoc />
        public override string FinancieelPakket
        {
            get
            {
                return "Excel Algemeen Kolom Operationeel (.xlsx)";
            }
        }

        /// <inheritdoc />
        public override string PakketID
        {
            get
            {
                return "ExcelAlgemeenKolOper_xls";
            }
        }

        /// <inheritdoc />
        public override BronSoort BronSoort
        {
            get
            {
                return BronSoort.Operationeel;
            }
        }
    }

    public class ExcelAlgemeenKolBal_xls : ExcelAlgemeenKol_xls
    {
        /// <inheritdoc />
        public override string FinancieelPakket
        {
            get
            {
                return "Excel Algemeen Kolom Financieel (.xlsx)";
            }
        }

        /// <inheritdoc />
        public override string PakketID
        {
            get
            {
                return "ExcelAlgemeenKolBal_xls";
            }
        }
    }

    public class ExcelAlgemeenKolBalOper_xls : ExcelAlgemeenKol_xls
    {
        /// <inheritdoc />
        public override string FinancieelPakket
        {
            get
            {
                return "Excel Algemeen Kolom Financieel en Operationeel (.xlsx)";
            }
        }

        /// <inheritdoc />
        public override string PakketID
        {
            get
            {
                return "ExcelAlgemeenKolBalOper_xls";
            }
        }

        /// <inheritdoc />
        public override BronSoort BronSoort
        {
            get
            {
                return BronSoort.Beide;
            }
        }
    }
}
