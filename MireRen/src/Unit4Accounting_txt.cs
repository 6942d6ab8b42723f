/*
 * Converts a fixed-width Unit4Accounting text export into a semicolon-delimited file for the Jet
 * text driver. Converteer pads each line to the total of the Kolombreedtes widths and cuts it into
 * six fields with VoegKolomAanRegelToe, writing each as a quoted, trimmed value followed by ';'.
 * ConverteerExportBestand writes the result to import.txt and then writes schema.ini from Schema.
 * That schema.ini names the six columns that Sql reads from [IMPORT#TXT].
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data.OleDb;
using System.IO;
using BelvaRix;

namespace MireRen {
    public class Unit4Accounting_txt : PreConverter {


        public Unit4Accounting_txt () {
            this.KolommenOverTeSlaan = new List<string>();
        }

        public override string ConnectionString {
            get { return @"Provider=Microsoft.Jet.OLEDB.4.0;Data Source=@@;" +
                  @"Extended Properties=TEXT;Persist Security Info=False"; }
        }


        public override bool ExportbestandIsDataSource {
            get { return false; }
        }

        public override string FinancieelPakketEnType {
            get { return @"Unit4Accounting (.txt)"; }
        }

        public override string IdFinancieelPakket {
            get { return @"Unit4Accounting_txt"; }
        }

        private const string KOLOM_SCHEIDER = ";";
        private const int AANTAL_KOLOMMEN = 6;

        public override string Schema {
            get {
                StringBuilder schemaData = new StringBuilder();

                schemaData.AppendLine(@"[IMPORT.TXT]");
                // ColNameHeader=False because the converted file has no header line, so every line
                // is data. The six Col entries give the names that Sql uses.
                schemaData.AppendLine(@"ColNameHeader=False");
                schemaData.AppendLine(@"CharacterSet=1252");
                schemaData.AppendLine(@"DecimalSymbol=.");
                schemaData.AppendLine(@"Format=Delimited(;)");
                schemaData.AppendLine(@"DateTimeFormat=yyyy-mm-dd hh:nn");
                schemaData.AppendLine(@"Col1=fldNummer TEXT");
                schemaData.AppendLine(@"Col2=fldOmschrijving TEXT");
                schemaData.AppendLine(@"Col3=fldProefDebet TEXT");
                schemaData.AppendLine(@"Col4=fldProefCredit TEXT");
                schemaData.AppendLine(@"Col5=fldSaldiDebet TEXT");
                schemaData.AppendLine(@"Col6=fldSaldiCredit TEXT");

                return schemaData.ToString();
            }
        }

        public override string Sql {
            get {
                // Only the Saldi columns feed Debet and Credit; the Proef columns are cut out by
                // Converteer but not selected. Rows with an empty fldNummer are left out, and
                // sorting is on text.
                return @"SELECT   Trim( fldNummer ) As GrootboekNr , Trim( fldOmschrijving ) " +
                 @"As Omschrijving , Trim( fldSaldiDebet ) AS Debet , Trim( fldSaldiCredit ) AS Credit FROM [IMPORT#TXT] " +
                 @"WHERE NOT fldNummer IS NULL ORDER BY fldNummer";
            }
        }

        /// <summary>
        /// Field widths in characters, in the order the fields appear on a line. Two pairs share a
        /// value (31 and 30), but Enum.GetValues returns one entry per member, so the sum in
        /// Converteer is 55 + 130 + 31 + 30 + 31 + 30 = 307.
        /// </summary>
        private enum Kolombreedtes : int { // Aantal posities per veld
            AANTAL_KAR_GROOTBOEKNR = 55, AANTAL_KAR_OMSCHRIJVING = 130, AANTAL_KAR_PROEFDEBET = 31,
            AANTAL_KAR_PROEFCREDIT = 30, AANTAL_KAR_SALDIDEBET = 31, AANTAL_KAR_SALDICREDIT = 30
        }

        /// <summary>
        /// Appends one field of kolomBreedte characters starting at startIndex and returns where
        /// the next field starts. When the line is too short, the field is written as just ';' and
        /// the index stays put. Otherwise the slice is trimmed, any double quote becomes a single
        /// quote so it cannot end the quoted value early, and the index moves on by the width. For
        /// example, start 55 and width 130 read characters 55 to 184 and return 185.
        /// </summary>
        private int VoegKolomAanRegelToe ( string regel, ref string nieuweRegel,
           int kolomBreedte, int startIndex) {
            if ( regel.Length < startIndex + kolomBreedte ) {
                nieuweRegel += KOLOM_SCHEIDER;
            } else {
                nieuweRegel += "\"" + regel.Substring( startIndex, kolomBreedte
                  ).Trim().Replace( "\"", "'" ) + "\"" + KOLOM_SCHEIDER;
                startIndex += kolomBreedte;
            }
            return startIndex;
        }

        private void Converteer ( string volledigpadTeConvBestand,
          string volledigPadTijdelijkBestand) {

            string[] arrailenTeConv = File.ReadAllLines( volledigpadTeConvBestand, Encoding.GetEncoding(1252));

            int opTeVullenLengte = 0;
            // Enum.GetValues yields the members sorted by value rather than in declaration order,
            // which does not affect a sum.
            foreach ( Unit4Accounting_txt.Kolombreedtes kb in Enum.GetValues( typeof(
              Unit4Accounting_txt.Kolombreedtes ))) {
                opTeVullenLengte += ( int )kb;
            }

            StringBuilder sbNieuweBestand = new StringBuilder();

            string regel = string.Empty;
            string newRegel = string.Empty;
            int length = 0;

            foreach ( string regelTeConv in arrailenTeConv ) {
                length = 0;
                newRegel = string.Empty;

                // A line shorter than 307 characters is padded with spaces to 307, so every
                // Substring call below stays inside the line. A longer line is kept as is, and
                // characters past 307 are never read.
                int lengteVervullen = opTeVullenLengte - regelTeConv.Length;
                regel = regelTeConv + string.Empty.PadRight( lengteVervullen > 0 ? lengteVervullen : 0 );

                // The calls must follow the field order on the line, because each one starts where
                // the previous one ended.
                length = VoegKolomAanRegelToe( regel, ref newRegel, ( int )
                  Kolombreedtes.AANTAL_KAR_GROOTBOEKNR, length );
                length = VoegKolomAanRegelToe( regel, ref newRegel, ( int )
                  Kolombreedtes.AANTAL_KAR_OMSCHRIJVING, length );
                length = VoegKolomAanRegelToe( regel, ref newRegel, ( int )
                  Kolombreedtes.AANTAL_KAR_PROEFDEBET, length );
                length = VoegKolomAanRegelToe( regel, ref newRegel, ( int )
                  Kolombreedtes.AANTAL_KAR_PROEFCREDIT, length );
                length = VoegKolomAanRegelToe( regel, ref newRegel, ( int )
                  Kolombreedtes.AANTAL_KAR_SALDIDEBET, length );
                length = VoegKolomAanRegelToe( regel, ref newRegel, ( int )
                  Kolombreedtes.AANTAL_KAR_SALDICREDIT, length );


                // Each output line ends with ';' after its sixth field, for example
                // "1000";"Kas";"";"";"125.00";"";, with blank fields written as an empty quoted
                // value.
                sbNieuweBestand.AppendLine( newRegel);
            }

            // Written as code page 1252, matching the encoding used to read the export and
            // CharacterSet=1252 in Schema.
            File.WriteAllText( volledigPadTijdelijkBestand, sbNieuweBestand.ToString(), Encoding.GetEncoding(1252));

        }

        public override void ConverteerExportBestand ( string volledigPadExportbestand,
          string tijdelijkeDirectory) {
            if ( string.IsNullOrEmpty( volledigPadExportbestand)) {
                throw new Exception( @"volledigPadExportbestand niet gezet.");
            }

            // A missing file is reported first. Only the .txt extension passes, in any letter
            // case.
            if ( !File.Exists( volledigPadExportbestand)) {
                throw new Exception( "Bestand " + volledigPadExportbestand + " bestaat niet.");
            } else if ( !Path.GetExtension( volledigPadExportbestand).Equals( ".txt",
              StringComparison.CurrentCultureIgnoreCase )) {
                throw new Exception( @"Bestand is niet van het correcte type" );
            }

            string tijdelijkExportbestand = Path.Combine( tijdelijkeDirectory, @"import.txt");
            this.Converteer( volledigPadExportbestand, tijdelijkExportbestand);

            File.WriteAllText( Path.Combine( tijdelijkeDirectory, @"schema.ini"), this.Schema);
        }


    }
}
