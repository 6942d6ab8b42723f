namespace MireRen
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Text.RegularExpressions;
    using System.Text;

    public class Agrovision_csv : PreConverter
    {
        private const string KOLOM_SCHEIDER = ";";
        private const int AANTAL_KOLOMMEN = 7;
        private const int SCHEIDINGSKAR_GRBNR_OMSCHR = 65533;

        public override string ConnectionString
        {
            /*Flags met betrekking tot used connection strings: HDR=Yes, IMEX=1, Extended Properties="Text;FMT=Delimited"*/
            get
            {
                return @"Provider=Microsoft.Jet.OLEDB.4.0;Data Source=@@;Extended Properties=TEXT;Persist Security Info=False";
            }
        }

        public override bool ExportbestandIsDataSource
        {
            get
            {
                return false;
            }
        }
        public override string FinancieelPakketEnType
        {
            get { return "Agrovision (.csv)"; }
        }

        public override string IdFinancieelPakket
        {
            get { return "Agrovision_csv"; }
        }


        public override string Schema
        {
            get
            {
                StringBuilder strSchema = new StringBuilder();
                strSchema.AppendLine(@"[IMPORT.TXT]");
                strSchema.AppendLine(@"ColNameHeader=True");
                strSchema.AppendLine(@"CharacterSet=1252");
                strSchema.AppendLine(@"DecimalSymbol=.");
                strSchema.AppendLine(@"Format=Delimited(;)");
                strSchema.AppendLine(@"DateTimeFormat=yyyy-mm-dd hh:nn");
                strSchema.AppendLine(@"Col1=nr TEXT");
                strSchema.AppendLine(@"Col2=Omschr TEXT");
                strSchema.AppendLine(@"Col3=Debet TEXT");
                strSchema.AppendLine(@"Col4=Credit TEXT");
                strSchema.AppendLine(@"Col5=r TEXT");
                strSchema.AppendLine(@"Col6=Adjustments TEXT");
                strSchema.AppendLine(@"Col7=EndingBalance TEXT");
                strSchema.AppendLine(@"Col8=WorkpaperRef TEXT");
                strSchema.AppendLine(@"Col9=Niks TEXT");
                return strSchema.ToString();
            }
        }

        public override string Sql
        {
            get
            {
                return @"SELECT   Trim( nr ) As GrootboekNr , Trim( Omschr )  As Omschrijving , Trim( Debet ) AS Debet , Trim( Credit ) AS Credit " +
                            @"FROM [IMPORT#TXT] ";
            }
        }

        private void Converteer(string volledigpadTeConvBestand, string volledigPadTijdelijkBestand)
        {
            StringBuilder sb = new System.Text.StringBuilder();
            string[] lines = File.ReadAllLines(volledigpadTeConvBestand, System.Text.Encoding.GetEncoding(1252));
            // Header line for ColNameHeader=True; the names need not match Schema, because Jet
            // takes them from schema.ini.
            sb.AppendLine("Nr;Omschrijving;Debet;Credit;");
            int amountCountPositieDebet = 0;
            int amountCountPositieCredit = 0;

            // The last line of the file is never processed.
            for (int i = 0; i < lines.Length - 1; i++)
            {
                string nr = string.Empty;
                string omsch = string.Empty;
                string debet = string.Empty;
                string credit = string.Empty;

                // Each line is split on ,", then CleanUp strips the remaining quotes and trims
                // every part.
                string[] velden = CleanUp(System.Text.RegularExpressions.Regex.Split(lines[i], System.Text.RegularExpressions.Regex.Escape(",\"")));
                int controlVar = 0;
                // Wanneer de eerste kolom overeenkomt met een aantal velden dan ken ik de posities van debet en credit in.
                if (IsAmountPositionColumn(velden))
                {
                    amountCountPositieDebet = GetAmountPosition(velden, AmountType.Debet);
                    amountCountPositieCredit = GetAmountPosition(velden, AmountType.Credit);
                }
                //Parse nu de juiste velden met de positie van de amounts.
                else if (velden.Length > 2 && Int32.TryParse(velden[2], out controlVar) && !IsAmountPositionColumn(velden))
                {
                    //        0      1       2       3       4                 5                 6                   7
                    //Number,Description,Debit,Credit,"Begin Adjustments",EndingBalance "Year-End W/P Ref (specific to adjustments)"
                    //Number,Description,Debit,Credit,Begin,Adjustments,EndingBalance,"Year-End W/P Ref (specific to adjustments)"

                    if (velden.Length > amountCountPositieCredit + 1)
                    {
                        nr = velden[2];
                        omsch = velden[3];

                        // Without a title line both positions are 0, and rows are written with
                        // empty debit and credit.
                        if (amountCountPositieDebet != 0 && amountCountPositieCredit != 0)
                        {
                            // All parts from the debit position up to the credit position are
                            // joined without a separator. Credit is taken from the part at the
                            // credit position only.
                            for (int j = amountCountPositieDebet; j < amountCountPositieCredit; j++)
                            {
                                debet += velden[j];
                            }
                            credit = velden[amountCountPositieCredit];
                        }
                        // The description is quoted, so a ';' in it does not start a new column.
                        sb.AppendLine(nr + ";\"" + omsch + "\";" + debet + ";" + credit + ";");
                    }
                }
            }
            File.WriteAllText(volledigPadTijdelijkBestand, sb.ToString(), System.Text.Encoding.GetEncoding(1252));
        }

        private string[] CleanUp(string[] velden)
        {
            List<string> removedString = new List<string>();
            for (int i = 0; i < velden.Length; i++)
            {
                removedString.Add(velden[i].Replace('\"', ' ').Trim());
            }
            return removedString.ToArray();
        }

        /// <summary>
        /// Returns the index of the last field equal to the keyword, ignoring case and spaces, or 0
        /// if none matches. A match at index 0 cannot be told apart from no match.
        /// </summary>
        private int GetAmountPosition(string[] data, AmountType type)
        {
            int result = 0;
            string keyword = string.Empty;
            
            switch (type)
            {
                case AmountType.Credit:
                    keyword = "credit";
                    break;
                case AmountType.Debet:
                    keyword = "debet";
                    break;
            }

            if (keyword != string.Empty)
            {
                for (int i = 0; i < data.Length; i++)
                {
                    string temp = data[i];
                    if (temp.ToLower().Trim().Equals(keyword))
                    {
                        result = i;
                    }
                }
            }

            return result;
        }

        private enum AmountType
        {
            Debet,
            Credit
        }
        /// <summary>
        /// True only when both "credit" and "debet" occur as whole fields in the row.
        /// </summary>
        private bool IsAmountPositionColumn(string[] fields)
        {
            bool result = false;
            int debet = 0;
            int credit = 0;
            /*
             * De file bevat voorafgaand aan de gegevens enkele regels met algemene informatie.
             * De file bevat daarnaast een regel met excel-kolomtitels. In deze regel staat in ieder geval debet en credit vermeld.
             * Onderstaande functie kijkt of deze regel gevonden wordt zodat uiteindelijk een controle kan worden uitgevoerd op nummering andere kolommen.
             * Je vindt op de betreffende regel namelijk ook 'begin', 'adjustments' en 'endingbalance'. 
            */

            for (int i = 0; i < fields.Length; i++)
            {
                string temp = fields[i];
                if (temp.ToLower().Trim().Equals("credit"))
                    credit++;
                if (temp.ToLower().Trim().Equals("debet"))
                    debet++;
            }
            if (debet > 0 && credit > 0)
                result = true;
            return result;
        }


        #region Overrides

        /// <summary>
        /// De export bevat een kolom Workpaper Ref.
        /// De functie leest de file in en zet per grootboekrekening het nummer, de omschrijving, debet en credit in een nieuw bestand.
        /// </summary>
        public override void ConverteerExportBestand(string volledigPadExportbestand,
            string tijdelijkeDirectory)
        {
            // CONTROLES!
            if (string.IsNullOrEmpty(volledigPadExportbestand))
                throw new Exception("volledigPadExportbestand niet gezet.");

            if (!File.Exists(volledigPadExportbestand))
                throw new Exception("Bestand " + volledigPadExportbestand + " bestaat niet.");

            if (!Path.GetExtension(volledigPadExportbestand).Equals(".csv", StringComparison.CurrentCultureIgnoreCase))
                throw new Exception("Bestand is niet van het correcte type");

            string volledigPadConversieBestand = Path.Combine(tijdelijkeDirectory, "import.txt");
            this.Converteer(volledigPadExportbestand, volledigPadConversieBestand);
            File.WriteAllText(Path.Combine(tijdelijkeDirectory, "schema.ini"), this.Schema);
        }
        #endregion

        public Agrovision_csv()
        {
            this.KolommenOverTeSlaan = new List<string>();
            this.KolommenOverTeSlaan.Add("SUBTOT");
        }
    }
}
