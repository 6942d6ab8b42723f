/*
 * Turns an Acto .xls export into a six-column string DataTable with the columns GrootboekNr,
 * Omschrijving, Kostenplaatscode, Kostenplaatsomschrijving, Debet and Credit.
 * ConverteerExportBestand first calls Converteer, which opens the workbook in a hidden Excel
 * instance and saves it as text to a temporary file. It then reads that file back line by line and
 * cuts each line into eleven fixed-width fields whose widths come from Kolombreedte. Numbered
 * lines set the GrootboekNr and Kostenplaatscode values that later rows carry, and each line
 * ending in '<' adds one row from its PeriodeSaldo field.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Excel = Microsoft.Office.Interop.Excel;
using System.Runtime.InteropServices;
using System.Data;
using System.Threading;
using System.Globalization;
using System.IO;
using System.Reflection;

namespace MireRen
{
    public class Acto_Kostenplaatsen_xls : PreConverterKostenplaatsen
    {
        public override string FinancieelPakketEnType
        {
            get { return "Acto (.xls)"; }
        }
        public override string IdFinancieelPakket
        {
            get { return "Acto_Kostenplaatsen_xls"; }
        }

        /// <summary>
        /// Widths in characters of the eleven fields of a line. The order of the calls in
        /// ConverteerExportBestand, not the enum order, decides where each field is cut.
        /// </summary>
        private enum Kolombreedte
        {
            Nummer = 11,
            Omschrijving = 41,
            Dagboek = 5,
            Boekdatum = 7,
            Boekstuknummer = 9,
            RelNummer = 7,
            Volgnummer = 9,
            OmsBoeking = 26,
            Debet = 12,
            Credit = 13,
            PeriodeSaldo = 12
        }

        /// <summary>
        /// Cache for TotaleRegelBreedte; 0 means not yet computed.
        /// </summary>
        private int totaleRegelBreedte = 0;

        /// <summary>
        /// Sum of all Kolombreedte values, computed on first read and cached:
        /// 11+41+5+7+9+7+9+26+12+13+12 = 152. Because the sum is positive, later reads skip the
        /// loop.
        /// </summary>
        private int TotaleRegelBreedte
        {
            get
            {
                if (this.totaleRegelBreedte <= 0)
                {
                    foreach (Kolombreedte kolombreedte in Enum.GetValues(typeof(Kolombreedte)))
                    {
                        totaleRegelBreedte += (int)kolombreedte;
                    }
                }
                return this.totaleRegelBreedte;
            }
        }

        /// <summary>
        /// Opens the source workbook in an invisible Excel instance with alerts off and saves it
        /// under volledigPadTijdelijkBestand in the xlCurrentPlatformText format. The en-US culture
        /// is set for the Excel calls only.
        /// </summary>
        private void Converteer(string volledigpadTeConvBestand, string volledigPadTijdelijkBestand)
        {
            Excel.Application excelApplication = null;
            Excel.Workbooks workbooks = null;
            Excel.Workbook workbook = null;

            // Store the current culture so we can set it back later
            CultureInfo oldCI = Thread.CurrentThread.CurrentCulture;

            try
            {
                // Set the culture to the American one
                Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-US");

                // Each COM object (application, Workbooks collection, workbook) is kept in its own
                // variable so the finally block can close and release it, even if Open or SaveAs
                // throws.
                excelApplication = new Excel.Application();
                excelApplication.Visible = false;
                excelApplication.ScreenUpdating = false;
                // With alerts off, the hidden instance never waits on a dialog box that no one can
                // see.
                excelApplication.DisplayAlerts = false;
                workbooks = excelApplication.Workbooks;
                workbook = workbooks.Open(volledigpadTeConvBestand, Type.Missing, Type.Missing, Type.Missing, Type.Missing,
                    Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);

                // Opslaan in prutsversie met vaste breedtes
                workbook.SaveAs(volledigPadTijdelijkBestand, Excel.XlFileFormat.xlCurrentPlatformText,
                    Type.Missing, Type.Missing, false, false, Excel.XlSaveAsAccessMode.xlNoChange,
                    Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);

            }
            finally
            {
                // Cleanup runs innermost first: the workbook is closed without saving, then the
                // Workbooks collection, then Excel itself, and each is released after closing. The
                // null checks cover a failure before that object existed. The culture is restored
                // last, even when Excel fails.
                if (workbook != null) ((Excel._Workbook)workbook).Close(false, Missing.Value, Missing.Value);
                ReleaseObject(workbook);
                if (workbooks != null) workbooks.Close();
                ReleaseObject(workbooks);
                if (excelApplication != null) excelApplication.Quit();
                ReleaseObject(excelApplication);

                // Reset the culture to the stored one
                Thread.CurrentThread.CurrentCulture = oldCI;
            }
        }

        /// <summary>
        /// Calls Marshal.ReleaseComObject until the wrapper's reference count reaches 0, so no .NET
        /// reference keeps the Excel object alive. A non-COM object ends the loop at once, and
        /// GC.Collect runs in every case, including a null argument.
        /// </summary>
        private void ReleaseObject(object obj)
        {
            try
            {
                if (obj == null) return;
                int leftReleaseObjectCount = 0;
                do
                {
                    leftReleaseObjectCount = Marshal.IsComObject(obj) ? Marshal.ReleaseComObject(obj) : 0;
                } while (leftReleaseObjectCount > 0);
            }
            finally
            {
                obj = null;
                GC.Collect();
            }
        }

        public override DataTable ConverteerExportBestand(string volledigpadTeConvBestand)
        {
            DataTable dt = new DataTable();

            #region Structuur dt (lege DataTable)
            dt.Columns.AddRange(new DataColumn[]{
                new DataColumn("GrootboekNr", typeof(String)),
                new DataColumn("Omschrijving", typeof(String)),
                new DataColumn("Kostenplaatscode", typeof(String)),
                new DataColumn("Kostenplaatsomschrijving", typeof(String)),
                new DataColumn("Debet", typeof(String)),
                new DataColumn("Credit", typeof(String))
            });
            #endregion

            // GetTempFileName creates an empty file with a unique name, and Converteer writes the
            // text version into it before the reader opens it.
            String bestandsnaam = Path.GetTempFileName();
            Converteer(volledigpadTeConvBestand, bestandsnaam);

            #region Tijdelijk bestand inlezen en omzetten in dt

            String grootboekNrWaarde = string.Empty;
            String omschrijvingWaarde = string.Empty;
            String kostenplaatscodeWaarde = string.Empty;
            String kostenplaatsomschrijvingWaarde = string.Empty;
            // Toggle for numbered lines. True means the next numbered line sets GrootboekNr and
            // Omschrijving; false means it sets Kostenplaatscode and Kostenplaatsomschrijving.
            // These values persist across lines until the next numbered line replaces them.
            bool isEersteRegel = true;

            using (StreamReader sr = new StreamReader(bestandsnaam, System.Text.Encoding.GetEncoding(1252)))
            {
                while (!sr.EndOfStream)
                {
                    int positieVeldInRegel = 0;
                    string regel = sr.ReadLine();
                    // Verwijder aanhalingstekens.
                    regel = regel.Trim('\"');

                    // Lege invoer opschonen.
                    if (regel.Length < TotaleRegelBreedte)
                    {
                        // Padding to 152 characters makes every slice below fit, so each field
                        // gets a value, empty when blank. A padded line ends in spaces, so only a
                        // line that was already at least 152 characters long can pass the
                        // EndsWith("<") test below.
                        regel = regel.PadRight(TotaleRegelBreedte);
                    }

                    String nummer = string.Empty;
                    String omschrijving = string.Empty;
                    String dagBoek = string.Empty;
                    String boekdatum = string.Empty;
                    String boekstuknummer = string.Empty;
                    String relatienummer = string.Empty;
                    String volgnummer = string.Empty;
                    String omschrBoeking = string.Empty;
                    String debet = string.Empty;
                    String credit = string.Empty;
                    String periodeSaldo = string.Empty;


                    // Fields are cut in this fixed order: Nummer takes characters 0-10,
                    // Omschrijving 11-51, Dagboek 52-56, and so on to PeriodeSaldo at 140-151.
                    // Only nummer, omschrijving and periodeSaldo are used afterward.
                    positieVeldInRegel = VoegKolomAanRegelToe(regel, (int)Kolombreedte.Nummer, positieVeldInRegel, out nummer);
                    positieVeldInRegel = VoegKolomAanRegelToe(regel, (int)Kolombreedte.Omschrijving, positieVeldInRegel, out omschrijving);
                    positieVeldInRegel = VoegKolomAanRegelToe(regel, (int)Kolombreedte.Dagboek, positieVeldInRegel, out dagBoek);
                    positieVeldInRegel = VoegKolomAanRegelToe(regel, (int)Kolombreedte.Boekdatum, positieVeldInRegel, out boekdatum);
                    positieVeldInRegel = VoegKolomAanRegelToe(regel, (int)Kolombreedte.Boekstuknummer, positieVeldInRegel, out boekstuknummer);
                    positieVeldInRegel = VoegKolomAanRegelToe(regel, (int)Kolombreedte.RelNummer, positieVeldInRegel, out relatienummer);
                    positieVeldInRegel = VoegKolomAanRegelToe(regel, (int)Kolombreedte.Volgnummer, positieVeldInRegel, out volgnummer);
                    positieVeldInRegel = VoegKolomAanRegelToe(regel, (int)Kolombreedte.OmsBoeking, positieVeldInRegel, out omschrBoeking);
                    positieVeldInRegel = VoegKolomAanRegelToe(regel, (int)Kolombreedte.Debet, positieVeldInRegel, out debet);
                    positieVeldInRegel = VoegKolomAanRegelToe(regel, (int)Kolombreedte.Credit, positieVeldInRegel, out credit);
                    positieVeldInRegel = VoegKolomAanRegelToe(regel, (int)Kolombreedte.PeriodeSaldo, positieVeldInRegel, out periodeSaldo);

                    // A line counts as numbered only when its trimmed Nummer parses as Int32. For
                    // example, "4410" on one numbered line sets GrootboekNr to "4410", "2" on the
                    // next sets Kostenplaatscode to "2", and the toggle is then back at
                    // GrootboekNr.
                    int nummerWaarde = 0;
                    //controle voor kostenplaats (1..n)
                    if (nummer.Length > 0 && Int32.TryParse(nummer, out nummerWaarde))
                    {
                        if (isEersteRegel)
                        {
                            grootboekNrWaarde = nummer;
                            omschrijvingWaarde = omschrijving;
                            isEersteRegel = false;
                        }
                        else
                        {
                            kostenplaatscodeWaarde = nummer;
                            kostenplaatsomschrijvingWaarde = omschrijving;
                            isEersteRegel = true;
                        }
                    }

                    // Opname in output dt.
                    if (regel.EndsWith("<"))
                    {
                        // A minus anywhere in PeriodeSaldo sends the amount to Credit with every
                        // minus removed and Debet "0", so "125.00-" gives Credit "125.00".
                        // Otherwise the field goes to Debet as read, with Credit "0".
                        if (periodeSaldo.Contains("-"))
                        {
                            // The row uses the values last set by numbered lines, which may come
                            // from several lines back, or be empty if none has been seen yet.
                            dt.Rows.Add(new object[]{
                                grootboekNrWaarde,
                                omschrijvingWaarde,
                                kostenplaatscodeWaarde,
                                kostenplaatsomschrijvingWaarde,
                                "0",
                                periodeSaldo.Replace("-", "").Trim()
                            });
                        }
                        else
                        {
                            dt.Rows.Add(new object[]{
                                grootboekNrWaarde,
                                omschrijvingWaarde,
                                kostenplaatscodeWaarde,
                                kostenplaatsomschrijvingWaarde,
                                periodeSaldo,
                                "0"
                            });
                        }
                    }
                }

            }

            #endregion

            return dt;
        }

        /// <summary>
        /// Returns the trimmed slice of kolomBreedte characters at startIndex, plus the index just
        /// past it, so the caller can chain calls. If the slice would run past the end of the line,
        /// the value is empty and startIndex comes back unchanged. The caller's padding keeps that
        /// branch from being reached.
        /// </summary>
        private int VoegKolomAanRegelToe(string regel, int kolomBreedte, int startIndex, out String kolomwaarde)
        {
            if (regel.Length < startIndex + kolomBreedte)
            {
                // Geen uitvoer van kolom omdat kolom buiten de mogelijke lengte valt. 
                // De velden zijn gevuld met spaties zodat een foutmelding
                // wordt voorkomen.
                kolomwaarde = string.Empty;
            }
            else
            {
                // nieuw samengestelde regel
                kolomwaarde = regel.Substring(startIndex, kolomBreedte).Trim();
                startIndex += kolomBreedte;
            }
            return startIndex;
        }
    }
}
