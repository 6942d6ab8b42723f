/*
 * Builds a trial balance from an XML audit file whose accountID, accountDesc and line elements
 * have no namespace. For each ledgerAccount it totals the debitAmount and creditAmount of the
 * lines on that account separately and writes one semicolon row to import.txt.
 * ConverteerExportBestand checks the .xaf path, calls Converteer and then writes schema.ini, so
 * that Jet can run Sql over the result.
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
    public class AuditFile_xaf : PreConverter
    {
        private const string KOLOM_SCHEIDER = ";";

        /// <summary>
        /// With the TEXT property the data source is a directory; this class returns @@ unchanged.
        /// </summary>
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
            get { return "Auditfile (.xaf)"; }
        }

        public override string IdFinancieelPakket
        {
            //configuratie:FINANCIEEL_PAKKETTEN
            get { return "AuditFile_xaf"; }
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
                // TEXT keeps the zero-padded account numbers exactly as Converteer writes them.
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

        public AuditFile_xaf()
        {
            KolommenOverTeSlaan = new List<string>();
        }

        private void Converteer(string volledigpadTeConvBestand, string volledigPadTijdelijkBestand)
        {
            XDocument auditfileBestand = null;
            // Decodes with the file's own declared encoding first. On an XmlException the file is
            // read again through a StreamReader, which forces code page 1252.
            try
            {
                auditfileBestand = XDocument.Load(volledigpadTeConvBestand);
            }
            catch (System.Xml.XmlException enc1252)
            {
                StreamReader srTe = new StreamReader(volledigpadTeConvBestand, Encoding.GetEncoding(1252));
                auditfileBestand = XDocument.Load(srTe);
            }

            // Descendants and Element are called with plain names, so only elements in no
            // namespace match; a file whose elements carry a default namespace yields no accounts.
            // The query is deferred and runs again for Max and for the foreach.
            var ledgerAccounts = from ledgerAccountNode in auditfileBestand.Descendants("ledgerAccount")
                                 select new { GrootboekNr = ledgerAccountNode.Element("accountID"), Omschrijving = ledgerAccountNode.Element("accountDesc"), LengteGrootboekNr = ledgerAccountNode.Element("accountID") == null ? 0 : ledgerAccountNode.Element("accountID").Value.Length };

            // Throws InvalidOperationException when no ledgerAccount is found, because Max has no
            // element to return.
            var maxLengthGrootboekNr = ledgerAccounts.Max(la => la.LengteGrootboekNr);
            var nieuweInhoud = new StringBuilder();
            var nieuweRegel = string.Empty;
            
            nieuweInhoud.AppendLine("GrootboekNr;Omschrijving;Debet;Credit");

            foreach (var ledgerAccount in ledgerAccounts)
            {
                // Pads with zeros to the longest account number so that the text sort in Sql is
                // also numeric, for example "45" with maximum length 4 becomes "0045". An account
                // without accountID or accountDesc throws NullReferenceException. The description
                // is quoted, so a ';' in it does not start a new column.
                nieuweRegel = ledgerAccount.GrootboekNr.Value.PadLeft(maxLengthGrootboekNr, '0') + KOLOM_SCHEIDER + "\"" + ledgerAccount.Omschrijving.Value.Replace("\"", "\"\"") + "\"";

                // For each account, every line of every journal transaction is scanned again and
                // matched on the raw, unpadded accountID. A line without accountID throws
                // NullReferenceException.
                var posts = from journaalregelNode in auditfileBestand.Descendants("journal").Descendants("transaction").Descendants("line")
                            where journaalregelNode.Element("accountID").Value == ledgerAccount.GrootboekNr.Value
                            select new { debet = journaalregelNode.Element("debitAmount"), credit = journaalregelNode.Element("creditAmount") };

                // Debit and credit are totalled apart and not netted, so lines with debit 100 and
                // credit 30 give Debet 100 and Credit 30. A missing amount element counts as 0,
                // and an account with no lines gets 0 in both columns. The sums become text in the
                // current culture number format.
                nieuweRegel += KOLOM_SCHEIDER + posts.Sum(post => post.debet == null ? 0 : TypeHelper.TekstNaarBedrag(post.debet.Value));
                nieuweRegel += KOLOM_SCHEIDER + posts.Sum(post => post.credit == null ? 0 : TypeHelper.TekstNaarBedrag(post.credit.Value));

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
            // The checks run in order and each failure throws a plain Exception; the extension
            // test ignores case. import.txt must keep this name, because the schema section
            // [IMPORT.TXT] and FROM [IMPORT#TXT] in Sql both refer to it.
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
