/*
 * Builds a trial balance from an XML audit file. For each ledgerAccount it nets the trLine amounts
 * booked on that account and writes one semicolon row to import.txt, with the balance in either
 * the Debet or the Credit column. ConverteerExportBestand checks the .xaf path, calls Converteer
 * and then writes schema.ini, so that Jet can run Sql over the result. Every element name is
 * qualified with the root element's namespace.
 */
using Microsoft.Office.Interop.Excel;
using BelvaRix;
using System;
using System.Xml.Linq;
using System.IO;
using System.Linq;
using System.Text;
using System.Collections.Generic;
using System.Data.OleDb;

namespace MireRen
{
    public class AuditFile31_xaf : PreConverter
    {
        private const string KOLOM_SCHEIDER = ";";

        public override string ConnectionString
        {
            //configuratie:CONVERSIECONFIGURATIES_DATAKOLOMMEN_LOOKUP
            get { return @"Provider=Microsoft.Jet.OLEDB.4.0;Data Source=@@;Extended Properties=TEXT;Persist Security Info=False"; }
                      //PROVIDER=Microsoft.Jet.OLEDB.4.0;DATA SOURCE=C:\...;Extended Properties="TEXT;IMEX=1;HDR=No"
        }

        public override bool ExportbestandIsDataSource
        {
            get { return false; ; }
        }

        public override string FinancieelPakketEnType
        {
            //configuratie:FINANCIEEL_PAKKETTEN
            get { return "Auditfile 3.1 (.xaf)"; }
        }

        public override string IdFinancieelPakket
        {
            //configuratie:FINANCIEEL_PAKKETTEN
            get { return "AuditFile31_xaf"; }
        }

        public override string Schema
        {
            get {
                var sb = new StringBuilder();

                sb.AppendLine(@"[IMPORT.TXT]");
                sb.AppendLine(@"ColNameHeader=True");
                sb.AppendLine(@"CharacterSet=1252");
                sb.AppendLine(@"DecimalSymbol=,");
                sb.AppendLine(@"Format=DELIMITED(;)");
                sb.AppendLine(@"DateTimeFormat=yyyy-mm-dd hh:nn");
                // Col1 is TEXT here, so the zero padding added by Converteer is kept as written.
                sb.AppendLine(@"Col1=GrootboekNr TEXT");
                sb.AppendLine(@"Col2=Omschrijving TEXT");
                sb.AppendLine(@"Col3=Debet TEXT");
                sb.AppendLine(@"Col4=Credit TEXT");

                return sb.ToString();
            }
        }

        public override string Sql
        {
            get {
                    return @"SELECT   Trim( GrootboekNr ) As GrootboekNr
                ,        Trim( Omschrijving ) As Omschrijving
                ,        Trim( Debet ) As Debet
                ,        Trim( Credit ) As Credit
                FROM     [IMPORT#TXT]
                WHERE    NOT GrootboekNr IS NULL
                ORDER BY GrootboekNr";
            }
        }

        public AuditFile31_xaf()
        {
            KolommenOverTeSlaan = new List<string>();
        }

        private void Converteer(string volledigpadTeConvBestand, string volledigPadTijdelijkBestand)
        {
            XDocument auditfileBestand = null;

            // The first load decodes the file the way the file itself declares. On an
            // XmlException, such as bytes that are not valid for that encoding, the file is read
            // again through a StreamReader that forces code page 1252 whatever the declaration
            // says.
            try
            {
                auditfileBestand = XDocument.Load(volledigpadTeConvBestand);
            }
            catch (System.Xml.XmlException enc1252)
            {
                StreamReader srTe = new StreamReader(volledigpadTeConvBestand, Encoding.GetEncoding(1252));
                auditfileBestand = XDocument.Load(srTe);
            }

            // Elements are looked up only in the root's namespace, so accounts or lines in any
            // other namespace are not found.
            XNamespace nsSys = auditfileBestand.Root.Name.Namespace.ToString();
            // The query is deferred: Max and the foreach below each run it again over the
            // document. LengteGrootboekNr is 0 for an account without accID, so such an account
            // never raises the maximum.
            var ledgerAccounts = from ledgerAccountNode in auditfileBestand.Descendants(nsSys + "ledgerAccount")
                                 select new { GrootboekNr = ledgerAccountNode.Element(nsSys + "accID"), Omschrijving = ledgerAccountNode.Element(nsSys + "accDesc"), LengteGrootboekNr = ledgerAccountNode.Element(nsSys + "accID") == null ? 0 : ledgerAccountNode.Element(nsSys + "accID").Value.Length };

            // Max on an empty sequence throws InvalidOperationException, so a file without any
            // ledgerAccount fails here before anything is written.
            var maxLengthGrootboekNr = ledgerAccounts.Max(la => la.LengteGrootboekNr);
            var nieuweInhoud = new StringBuilder();
            var nieuweRegel = string.Empty;

            nieuweInhoud.AppendLine("GrootboekNr;Omschrijving;Debet;Credit");
            foreach (var ledgerAccount in ledgerAccounts)
            {
                // Zero padding makes the text sort in Sql numeric, for example "45" becomes "0045"
                // when the maximum is 4. The description is quoted, so a ';' in it does not start a
                // new column.
                nieuweRegel = ledgerAccount.GrootboekNr.Value.PadLeft(maxLengthGrootboekNr, '0') + KOLOM_SCHEIDER + "\"" + ledgerAccount.Omschrijving.Value.Replace("\"", "\"\"") + "\"";

                // For each account, every trLine of every journal is scanned and compared against
                // the unpadded accID. A trLine without accID throws NullReferenceException.
                var posts = from journaalregelNode in auditfileBestand.Descendants(nsSys + "journal").Descendants(nsSys + "transaction").Descendants(nsSys + "trLine")
                            where journaalregelNode.Element(nsSys + "accID").Value == ledgerAccount.GrootboekNr.Value
                            select new { bedrag = journaalregelNode.Element(nsSys + "amnt"), dc = journaalregelNode.Element(nsSys + "amntTp") };

                // An amntTp of D adds the amount and any other value subtracts it; for example, D
                // 100 and C 30 on one account give 70.
                var totaal = posts.Sum(post => TypeHelper.TekstNaarBedrag(post.bedrag.Value) * (post.dc.Value == "D" ? 1 : -1 ));

                // Only the side that matches the sign gets the balance. A total of 70 gives Debet
                // 70 and Credit 0, -40 gives Debet 0 and Credit 40, and 0 gives 0 in both columns.
                // The numbers become text in the thread's current culture number format.
                nieuweRegel += KOLOM_SCHEIDER + (totaal > 0 ? totaal : 0);
                nieuweRegel += KOLOM_SCHEIDER + (totaal < 0 ? Math.Abs(totaal) : 0);

                nieuweInhoud.AppendLine(nieuweRegel);
            }

            // Code page 1252 matches CharacterSet=1252 in Schema.
            File.WriteAllText(volledigPadTijdelijkBestand, nieuweInhoud.ToString(), Encoding.GetEncoding(1252));
        }

        /// <summary>
        /// Het programma converteert het te importeren bestand en schrijft de inhoud wederom naar een tijdelijk bestand
        /// </summary>
        /// <param name="volledigPadExportbestand">het volledige pad van het export bestand</param>
        /// <param name="tijdelijkeDirectory">de directory waar het tijdelijk te importeren bestand in wordt gelegd</param>
        public override void ConverteerExportBestand(string volledigPadExportbestand, string tijdelijkeDirectory)
        {
            // The checks run in order and each failure throws a plain Exception. Only a .xaf
            // extension passes, in any letter case, and schema.ini is written after import.txt.
            if (string.IsNullOrEmpty(volledigPadExportbestand))
            {
                throw new Exception(@"volledigPadExportbestand niet gezet.");
            }
            else
            if (!File.Exists(volledigPadExportbestand))
            {
                throw new Exception(@"Bestand " + volledigPadExportbestand + " bestaat niet.");
            }
            else
            if (!Path.GetExtension(volledigPadExportbestand).Equals(@".xaf", StringComparison.CurrentCultureIgnoreCase))
            {
                throw new Exception(@"Bestand is niet van het correcte type");
            }

            string tijdelijkBestand = Path.Combine(tijdelijkeDirectory, @"import.txt");
            Converteer(volledigPadExportbestand, tijdelijkBestand);

            File.WriteAllText(Path.Combine(tijdelijkeDirectory, @"schema.ini"), this.Schema);
        }
    }
}
