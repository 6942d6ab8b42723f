using System;
using System.Collections.Generic;
using System.Text;
using System.IO;

namespace MireRen
{
    /// <summary>
    /// Converter for fixed-width Grote Beer DOS files. Each line is cut into six columns using the
    /// widths below and written out separated by semicolons.
    /// </summary>
    public class GroteBeerDos_dat : PreConverter
    {
        /// <summary>
        /// De kolomscheider
        /// </summary>
        private const string KOLOM_SCHEIDER = ";";
        
        /// <summary>
        /// De exacte breedte van de kolommen
        /// </summary>
        private enum Kolombreedtes : int { AANTAL_KAR_GROOTBOEKNR = 7, AANTAL_KAR_OMSCHRIJVING = 40, AANTAL_KAR_PROEFBALANSDEBET = 18, AANTAL_KAR_PROEFBALANSCREDIT = 18, AANTAL_KAR_SALDIBALANSDEBET = 18, AANTAL_KAR_SALDIBALANSCREDIT = 18 };

        /// <summary>
        /// Connectiestring
        /// </summary>
        public override string ConnectionString
        {
            get
            {
                return "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=@@;Extended Properties=TEXT;Persist Security Info=False";
            }
        }


        /// <summary>
        /// Geeft aan of het exportbestand als datasource dient voor de export
        /// </summary>
        public override bool ExportbestandIsDataSource
        {
            get
            {
                return false;
            }
        }


        /// <summary>
        /// Naam van het financieel pakket en type bestand (ten behve van de gebruikersinterface)
        /// </summary>
        public override string FinancieelPakketEnType
        {
            get
            {
                return "Grote Beer DOS (.dat)";
            }
        }


        /// <summary>
        /// De id van het financieel pakket
        /// </summary>
        public override string IdFinancieelPakket
        {
            get
            {
                return "GroteBeerDos_dat";
            }
        }


        /// <summary>
        /// Het schema bestand (schema.ini)
        /// </summary>
        public override string Schema
        {
            get
            {
                var schema = new StringBuilder();

                schema.AppendLine("[IMPORT.TXT]");
                // With False the first output line is read as data; the column names come from
                // the Col entries below.
                schema.AppendLine("ColNameHeader=False");
                schema.AppendLine("CharacterSet=1252");
                // A comma is the decimal sign here, unlike the CSV converters.
                schema.AppendLine("DecimalSymbol=,");
                schema.AppendLine("Format=DELIMITED(;)");
                schema.AppendLine("DateTimeFormat=yyyy-mm-dd hh:nn");
                schema.AppendLine("Col1=GrootboekNr TEXT");
                schema.AppendLine("Col2=Omschrijving TEXT");
                schema.AppendLine("Col3=ProefBalansDebet TEXT");
                schema.AppendLine("Col4=ProefBalansCredit TEXT");
                schema.AppendLine("Col5=SaldiBalansDebet TEXT");
                schema.AppendLine("Col6=SaldiBalansCredit TEXT");

                return schema.ToString();
            }
        }


        /// <summary>
        /// De Sql
        /// </summary>
        public override string Sql
        {
            get
            {
                return "SELECT   Trim( GrootboekNr ) As GrootboekNr , Trim( Omschrijving ) As Omschrijving , Trim( SaldiBalansDebet ) AS Debet , Trim( SaldiBalansCredit ) AS Credit FROM [IMPORT#TXT] WHERE NOT GrootboekNr IS NULL ORDER BY GrootboekNr";
            }
        }


        /// <summary>
        /// Voegt een gedeelte van de regel aan de nieuwe regel toe.
        /// </summary>
        /// <param name="regel">Het element van de oude regel</param>
        /// <param name="nieuweRegel">De nieuwe regel</param>
        /// <param name="kolomBreedte">De breedte van de kolom</param>
        /// <param name="startIndex">De startpositie van de kolom in de regel</param>
        /// <returns>De startpositie van de volgende kolom</returns>
        private int VoegKolomAanRegelToe(string regel, ref string nieuweRegel, int kolomBreedte, int startIndex)
        {
            // The line was already padded to the full width, so this branch is for safety only. In
            // it the empty column gets a separator but startIndex does not advance.
            if (regel.Length < startIndex + kolomBreedte)
            {
                nieuweRegel += KOLOM_SCHEIDER;
            }
            else
            {
                // Fields are trimmed because the columns are space-padded, and quoted, so a ';' in
                // a description does not start a new column. Every column, the last included,
                // ends in a separator.
                nieuweRegel += "\"" + regel.Substring(startIndex, kolomBreedte).Trim().Replace("\"", "\"\"") + "\"" + KOLOM_SCHEIDER;
                startIndex += kolomBreedte;
            }

            return startIndex;
        }


        /// <summary>
        /// Converteert het te converteren naar een bestand dat Lanlerix kan inlezen (Access)
        /// </summary>
        /// <param name="volledigpadTeConvBestand"></param>
        /// <param name="volledigPadTijdelijkBestand"></param>
        private void Converteer(string volledigpadTeConvBestand, string volledigPadTijdelijkBestand)
        {
            string[] regels = File.ReadAllLines(volledigpadTeConvBestand, Encoding.GetEncoding(1252));
            
            var sb = new StringBuilder(); 

            // Totale breedte kolommen
            int totaleKolomBreedte = 0;

            foreach (Kolombreedtes lengte in Enum.GetValues(typeof(Kolombreedtes)))
            {
                totaleKolomBreedte += (int)lengte;
            }

            string nieuweRegel = string.Empty;
            string regelFull = string.Empty;
            int startIndex = 0;
            int regellengte = 0;

            // Loop door regels heen
            foreach (string oudeRegel in regels)
            {
                startIndex = 0;
                nieuweRegel = string.Empty;

                // Regels aanvullen tot de totale kolombreedte wanneer de aangelever regel korter is.
                regellengte = totaleKolomBreedte - oudeRegel.Length;
                // Short lines are padded with spaces up to 119 characters. Example: a
                // 100-character line gets 19 spaces. Longer lines keep their extra characters,
                // which are ignored.
                regelFull = oudeRegel + string.Empty.PadRight( regellengte > 0 ? regellengte : 0 );

                // Elementen
                startIndex = this.VoegKolomAanRegelToe(regelFull, ref nieuweRegel, (int)Kolombreedtes.AANTAL_KAR_GROOTBOEKNR, startIndex);		// GrootboekNr
                startIndex = this.VoegKolomAanRegelToe(regelFull, ref nieuweRegel, (int)Kolombreedtes.AANTAL_KAR_OMSCHRIJVING, startIndex);		// Omschrijving
                startIndex = this.VoegKolomAanRegelToe(regelFull, ref nieuweRegel, (int)Kolombreedtes.AANTAL_KAR_PROEFBALANSDEBET, startIndex);	// ProefBalansDebet
                startIndex = this.VoegKolomAanRegelToe(regelFull, ref nieuweRegel, (int)Kolombreedtes.AANTAL_KAR_PROEFBALANSCREDIT, startIndex);	// ProefBalansCredit
                startIndex = this.VoegKolomAanRegelToe(regelFull, ref nieuweRegel, (int)Kolombreedtes.AANTAL_KAR_SALDIBALANSDEBET, startIndex);	// SaldiBalansDebet
                startIndex = this.VoegKolomAanRegelToe(regelFull, ref nieuweRegel, (int)Kolombreedtes.AANTAL_KAR_SALDIBALANSCREDIT, startIndex);	// SaldiBalansCredit

                // Voeg toe aan de stringbuilder
                sb.AppendLine( nieuweRegel );
            }

            // Overwrites any import.txt already in the temporary directory.
            File.WriteAllText(volledigPadTijdelijkBestand, sb.ToString(), Encoding.GetEncoding(1252));
        }


        /// <summary>
        /// Converteert het te converteren bestand naar een bestand dat in de tijdelijke directory staat en geschikt is om te converteren
        /// </summary>
        /// <param name="volledigPadExportbestand">Het volledigpath naar het te converteren bestand</param>
        /// <param name="tijdelijkeDirectory">De naam van de directory naar waarvan het geconverteerde bestand wordt weggeschreven</param>
        public override void ConverteerExportBestand(string volledigPadExportbestand, string tijdelijkeDirectory)
        {
            if (string.IsNullOrEmpty(volledigPadExportbestand))
            {
                throw new Exception("volledigPadExportbestand niet gezet.");
            }

            if (!File.Exists(volledigPadExportbestand))
            {
                throw new Exception("Bestand " + volledigPadExportbestand + " bestaat niet.");
            }

            // Only ".dat" is accepted, compared case-insensitively.
            if (!Path.GetExtension(volledigPadExportbestand).Equals(".dat", StringComparison.CurrentCultureIgnoreCase))
            {
                throw new Exception("Bestand is niet van het correcte type");
            }

            string volledigPadTijdelijkBestand = Path.Combine(tijdelijkeDirectory, "import.txt");
            Converteer(volledigPadExportbestand, volledigPadTijdelijkBestand);

            File.WriteAllText(Path.Combine(tijdelijkeDirectory, "schema.ini"), Schema);
        }


        /// <summary>
        /// Constructor
        /// </summary>
        public GroteBeerDos_dat()
            : base()
        {
            KolommenOverTeSlaan = new List<string>();	
        }
    }
}
