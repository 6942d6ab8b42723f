using System;
using System.Linq;
using System.IO;
using System.Text;
using System.Collections.Generic;
using System.Data.Odbc;

namespace MireRen
{
    /// <summary>
    /// Converts a fixed-width Unas report into a semicolon file; rows after a "kpl" total row get
    /// that row's second field as prefix to their account number.
    /// </summary>
    public class Unas_dat : PreConverter
    {
        #region Variabelen
        //Een kolomscheider is een char waarmee een kolom wordt gescheiden.
        private const string KOLOM_SCHEIDER = ";";
        //Het aantal kolommen dat verwacht wordt bij het exportbestand.
        private const Int32 AANTAL_KOLOMMEN = 8;
        #endregion

        public Unas_dat()
            : base()
        {
            KolommenOverTeSlaan = new List<string>();
        }
        // De connection string voor de ODBC verbinding.
        public override string ConnectionString
        {
            get { return @"Provider=Microsoft.Jet.OLEDB.4.0;Data Source=@@;Extended Properties=TEXT;Persist Security Info=False"; }
        }

        /// <summary>
        /// Zegt dat het bestand met de helplijn is te gebruiken
        /// als bron voor de ODBC verbinding.  
        /// </summary>
        override public bool ExportbestandIsDataSource
        {
            get { return false; }
        }

        /// <summary>
        /// Voor de tabel LANLERIX.FILE de velden directory_id of filetype van de te converteren bestanden 
        /// aan of maak nieuwe id's die in de converter en in het registry van de server moeten worden opgenomen 
        /// en aangepast.
        /// </summary>
        public override string FinancieelPakketEnType
        {
            get { return "Unas(.dat)"; }
        }

        /// <summary>
        /// Voor de kolom IdFinancieelPakket van de tabel LANLERIX.FILE een ID invullen>
        /// waarop het importbestand moet gaan afstemmen.
        /// </summary>
        public override string IdFinancieelPakket
        {
            get { return "Unas_dat"; }
            
        }

        /// <summary>
        /// Zorg ervoor dat het schema klopt met hetgeen wat je naa r export wilt converteren
        /// </summary>
        public override string Schema
        {
            get
            {
                StringBuilder Schema = new StringBuilder();
                Schema.AppendLine("[IMPORT.TXT]");
                Schema.AppendLine("ColNameHeader=False");
                Schema.AppendLine("CharacterSet=1252");
                Schema.AppendLine("DecimalSymbol=.");
                Schema.AppendLine("Format=Delimited(;)");
                Schema.AppendLine("DateTimeFormat=yyyy-mm-dd hh:nn");
                Schema.AppendLine("Col1=grootboeknummer TEXT");
                Schema.AppendLine("Col2=omschrijving TEXT");
                Schema.AppendLine("Col3=beginbalans TEXT");
                Schema.AppendLine("Col4=mutaties TEXT");
                Schema.AppendLine("Col5=restultaat_debet TEXT");
                Schema.AppendLine("Col6=restultaat_credit TEXT");
                Schema.AppendLine("Col7=debet TEXT");
                Schema.AppendLine("Col8=credit TEXT");
                return Schema.ToString();
            }
        }

        /// <summary>
        /// De SQL om het exportbestand dat ongewild door het financiele pakket is gewijzigd te converteren naar een bestand
        /// dat alleen gebruik maakt van de tab character als scheidingsteken, alleen gebruik maakt
        /// van dd-mm-yyyy als datumformaat en alleen punten gebruikt worden voor getallen.
        /// </summary>
        public override string Sql
        {
            // When a result column is empty the balance column is used instead, so each row gives
            // one debit and one credit.
            get { return "SELECT  " +
                        "         Trim( grootboeknummer ) As GrootboekNr , Trim( omschrijving ) As Omschrijving , "+
                        "         Trim( IIF ( IsNull( restultaat_debet ), debet, restultaat_debet )) AS Debet , "+
                        "         Trim( IIF ( IsNull( restultaat_credit ), credit, restultaat_credit )) AS Credit "+
                        "FROM [IMPORT#TXT] " +
                        "WHERE NOT grootboeknummer IS NULL " +
                        "ORDER BY grootboeknummer"; }
        }

        /// <summary>
        /// om te houden hoeveel karakters ieder veld pakt
        /// </summary>
        private enum Kolombreedtes
        {
            AANTAL_KAR_GROOTBOEKNR = 9,
            AANTAL_KAR_OMSCHRIJVING = 30,
            AANTAL_KAR_BEGINGBALANS = 16,
            AANTAL_KAR_MUTATIES = 16,
            AANTAL_KAR_RESULTDEBET = 16,
            AANTAL_KAR_RESULTCREDIT = 13,
            AANTAL_KAR_DEBET = 16,
            AANTAL_KAR_CREDIT = 16
        }

        #region Methodes
        # region Variabelen
        #endregion
        #region Converteer methode

        /// <summary>
        /// Haalt uit een regel de juiste kolom en trimmt deze en stapt de kolombreedte verder. om bijvoorbeeld het GrootboekNr te pakken moet je gebruik maken van de Enum
        /// </summary>
        /// <param name="regel"> Regel uit de txt waarin in de subrekeningen staan van het exacte grootboek</param>
        /// <param name="kolomBreedte"> Een Enum waarin staat wat voor breedte het grootboek heeft.</param>
        /// <param name="startIndex">De begin index waar de kolom begint moet worden aangeduid als 0</param>
        /// <returns></returns>
        private string HaalKolom(string regel,Int32 kolomBreedte, ref Int32 startIndex)
        {
            // A column that does not fit in the line returns empty and does not move startIndex,
            // so later columns are read from the same position.
            if (regel.Length >= (startIndex + kolomBreedte))
            {
                string waarde = regel.Substring(startIndex, kolomBreedte).Trim();
                startIndex = startIndex + kolomBreedte;
                return waarde;
            }
            else
                return string.Empty;
        }

        /// <summary>
        /// Deze haalt de voor vaste kolom breedte bestanden op uit de txt versie van de unas
        /// </summary>
        /// <param name="volledigpadTeConvBestand">De vooraf geconverteerde txt uit de export van unas met een waarschijnlijk veel te breed beschrijfde veld.</param>
        /// <param name="volledigPadTijdelijkBestand">TXT die uit bovenstaande gehaald moet worden deze is alleen met de nodige bestanden.</param>
        private void Converteer(String volledigpadTeConvBestand, String volledigPadTijdelijkBestand)
        {
            var RegelsInBestand = File.ReadAllLines(volledigpadTeConvBestand, Encoding.GetEncoding(1252));


            // The widths add up to 9+30+16+16+16+13+16+16 = 132; every line is padded to this so
            // each fixed-width read fits.
            Int32 TotaleBreedte = 0;
            foreach (Kolombreedtes Kolommen in Enum.GetValues(typeof(Kolombreedtes)))
            {
                TotaleBreedte = TotaleBreedte + (Int32)Kolommen;
            }

            StringBuilder Nieuweinhoud = new StringBuilder();
            string regel = string.Empty;
            string Extregel = string.Empty;
            String grootboeknr = String.Empty;
            String TotaalSaldo = String.Empty;
            Int32 KolomStart = 0;
            string omschrijving = string.Empty;
            Boolean Totaalrij = false;
            foreach (String Regel in RegelsInBestand)
            {
                KolomStart = 0;
                regel = string.Empty;
                Extregel = Regel.PadRight(TotaleBreedte);
                grootboeknr = HaalKolom(Extregel, 9,ref KolomStart); // 9 karakters voor grootboeknummer
                grootboeknr = grootboeknr.Trim();
                // Rows whose first nine characters start with "kpl" are cost-centre rows; they
                // produce no output and set the prefix for the rows after them.
                Totaalrij = grootboeknr.Trim().StartsWith("kpl", StringComparison.InvariantCultureIgnoreCase);
                if (Totaalrij)
                {
                    string[] somrij = Extregel.Split(new Char[] {' '}, StringSplitOptions.RemoveEmptyEntries);

                    //1200 25 kpl 942.485,47-   3                          823.984,92-      118.500,55         120.125,80-        0                  1.625,25       0,00
                    
                    if (somrij.Count() > 1)
                    {
                        // The second field separated by spaces is used as the prefix. A line with
                        // only one field keeps the previous prefix.
                        TotaalSaldo = somrij[1].Trim();
                    }
                }
                else //Datumloze regel
                {
                    KolomStart = 0;
                    grootboeknr = HaalKolom(Extregel, 9,ref KolomStart); // 9 karakters voor grootboeknummer
                    // A row without an account number is not prefixed and keeps an empty first
                    // field.
                    if (!string.IsNullOrEmpty(grootboeknr))//Controleert of grootboeknummer via speelt.
                    {
                        grootboeknr = TotaalSaldo + grootboeknr;
                    }
                    regel = regel + grootboeknr + KOLOM_SCHEIDER;

                    //Begin alles ophalen in juiste volgorde
                   
                    //1104 Uitgaande BC                                 0,00

                    omschrijving = HaalKolom(Extregel, 30,ref KolomStart); // 30 karakters voor omschrijving
                    regel = regel + "\"" + omschrijving.Replace("\"", "\"\"") + "\"" + KOLOM_SCHEIDER;
                    
                    // Seven more columns are read here in the order of the enum except that 13
                    // comes before 16, giving eight fields with the first; this matches the eight
                    // columns in schema.ini.
                    regel = regel + HaalKolom(Extregel, 16,ref KolomStart) + KOLOM_SCHEIDER; //Datum van laatste boeking
                    regel = regel + HaalKolom(Extregel, 16,ref KolomStart) + KOLOM_SCHEIDER; //Beginbalans
                    regel = regel + HaalKolom(Extregel, 16,ref KolomStart) + KOLOM_SCHEIDER; //Mutaties
                    regel = regel + HaalKolom(Extregel, 13,ref KolomStart) + KOLOM_SCHEIDER; //ResultaatDebet
                    regel = regel + HaalKolom(Extregel, 16,ref KolomStart) + KOLOM_SCHEIDER; //ResultaatCredit
                                                                                  //Eindsaal is gelijk aan het begin van de volgende regel.
                    regel = regel + HaalKolom(Extregel, 16,ref KolomStart) + KOLOM_SCHEIDER; //Debetsaldo
                    regel = regel + HaalKolom(Extregel, 16,ref KolomStart) + KOLOM_SCHEIDER; //Creditsaldo
                    // Total lines are dropped based on the description; the check is
                    // case-sensitive and needs the trailing space.
                    if (!omschrijving.StartsWith("totaal "))
                    {
                        Nieuweinhoud.AppendLine(regel);
                    }
                }
            }
            File.WriteAllText(volledigPadTijdelijkBestand, Nieuweinhoud.ToString(), Encoding.GetEncoding(1252));
        }
        #endregion

        #region ConverteerExportBestand

        /// <summary>
        /// Converteert de geëxporteerde database naar Csv; de Csv wordt in de tijdelijke directory geplaatst.
        /// </summary>
        public override void ConverteerExportBestand
            (String volledigPadExportbestand, String tijdelijkeDirectory)
        {
            if (String.IsNullOrEmpty(volledigPadExportbestand))
                throw new Exception("volledigPadExportbestand niet gezet.");

            if (!File.Exists(volledigPadExportbestand))
                throw new Exception("Bestand " + volledigPadExportbestand + " bestaat niet.");

            if (!Path.GetExtension(volledigPadExportbestand).Equals(".dat", StringComparison.CurrentCultureIgnoreCase))
                throw new Exception("Bestand is niet van het correcte type");

            string importbestand = Path.Combine(tijdelijkeDirectory, "import.txt");
            Converteer(volledigPadExportbestand, importbestand);
            File.WriteAllText(Path.Combine(tijdelijkeDirectory, "schema.ini"), Schema);
        }

        #endregion
        #endregion
    }
}
