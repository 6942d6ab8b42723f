// Replacement for the reading side of the Jet 4.0 text and ACE 12.0 Excel providers (Windows only).
// Text: [NAME#EXT] is the file NAME.EXT in the Data Source folder, read as its schema.ini section says
// (Format=Delimited(x)/TabDelimited/CSVDelimited, ColNameHeader, CharacterSet code page, DecimalSymbol,
// ColN=Name Type); empty fields and numbers that do not parse are NULL.
// Excel: [Sheet$] or [Sheet$A1:D9] of the Data Source workbook (a . in a sheet name is # as in ACE), read
// through ExcelDataReader; HDR=No names the columns F1..Fn. As ACE does, a column takes the type of its
// first 8 rows; a value of another type is NULL, except that with IMEX=1 a mixed column is read as text.
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using ExcelDataReader;

namespace JetOleDb
{
    internal sealed class Tabellen
    {
        private readonly string bron;
        private readonly bool kopregel = true, imex;
        private readonly List<KeyValuePair<string, List<object[]>>> bladen;

        public Tabellen(DbConnectionStringBuilder verbinding)
        {
            bron = Waarde(verbinding, "Data Source");
            string extra = Waarde(verbinding, "Extended Properties");
            if (extra.IndexOf("Excel", StringComparison.OrdinalIgnoreCase) < 0)
            {
                if (!Directory.Exists(bron)) throw new OleDbException("'" + bron + "' is not a valid path.  Make sure that the path name is spelled correctly and that you are connected to the server on which the file resides.");
                return;
            }
            foreach (string[] deel in extra.Split(';').Select(d => d.Split('=')).Where(d => d.Length == 2))
            {
                if (deel[0].Trim().Equals("HDR", StringComparison.OrdinalIgnoreCase)) kopregel = deel[1].Trim().Equals("Yes", StringComparison.OrdinalIgnoreCase);
                if (deel[0].Trim().Equals("IMEX", StringComparison.OrdinalIgnoreCase)) imex = deel[1].Trim() == "1";
            }
            if (!File.Exists(bron)) throw new OleDbException("Could not find file '" + bron + "'.");
            bladen = new List<KeyValuePair<string, List<object[]>>>();
            try
            {
                using (FileStream stroom = File.Open(bron, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                using (IExcelDataReader lezer = ExcelReaderFactory.CreateReader(stroom))
                {
                    do
                    {
                        var rijen = new List<object[]>();
                        while (lezer.Read())
                        {
                            var rij = new object[lezer.FieldCount];
                            for (int k = 0; k < rij.Length; k++) rij[k] = lezer.GetValue(k);
                            rijen.Add(rij);
                        }
                        bladen.Add(new KeyValuePair<string, List<object[]>>(lezer.Name, rijen));
                    } while (lezer.NextResult());
                }
            }
            catch (Exception ex)
            {
                throw new OleDbException("External table is not in the expected format.", ex);
            }
        }

        private static string Waarde(DbConnectionStringBuilder verbinding, string sleutel)
        {
            object waarde;
            return verbinding.TryGetValue(sleutel, out waarde) ? waarde.ToString() : "";
        }

        public IEnumerable<string> Namen()
        {
            if (bladen == null) return Directory.GetFiles(bron).Select(f => Path.GetFileName(f).Replace('.', '#'));
            return bladen.Select(b => b.Key.Replace('.', '#')).Select(n => Regex.IsMatch(n, @"^\w+$") ? n + "$" : "'" + n + "$'");
        }

        private static OleDbException NietGevonden(string naam)
        {
            return new OleDbException("The Microsoft Access database engine could not find the object '" + naam + "'. Make sure the object exists and that you spell its name and the path name correctly.");
        }

        public DataTable Tabel(string naam)
        {
            return bladen == null ? Tekst(naam) : Blad(naam);
        }

        private DataTable Blad(string naam)
        {
            Match m = Regex.Match(naam.Trim('\''), @"^(.*)\$([A-Za-z]*)(\d*)(?::([A-Za-z]+)(\d*))?$");
            if (!m.Success) throw NietGevonden(naam);
            string blad = m.Groups[1].Value.Trim('\'');
            var gevonden = bladen.FirstOrDefault(b => blad.Length == 0 || b.Key.Replace('.', '#').Equals(blad.Replace('.', '#'), StringComparison.OrdinalIgnoreCase));
            if (gevonden.Value == null) throw NietGevonden(naam);
            int k0 = Kolom(m.Groups[2].Value, 0), k1 = Kolom(m.Groups[4].Value, int.MaxValue - 1);
            int r0 = m.Groups[3].Value.Length > 0 ? int.Parse(m.Groups[3].Value) - 1 : 0;
            int r1 = m.Groups[5].Value.Length > 0 ? int.Parse(m.Groups[5].Value) - 1 : int.MaxValue - 1;
            List<object[]> rijen = gevonden.Value.Skip(r0).Take(r1 - r0 + 1)
                .Select(r => r.Skip(k0).Take(k1 - k0 + 1).Select(v => v == null || v is string && (string)v == "" ? null : v).ToArray()).ToList();
            int breedte = rijen.Count == 0 ? 0 : rijen.Max(r => r.Length);

            var tabel = new DataTable();
            for (int k = 0; k < breedte; k++)
            {
                object kop = kopregel && rijen.Count > 0 && k < rijen[0].Length ? rijen[0][k] : null;
                string kolomnaam = kop == null || tabel.Columns.Contains(kop.ToString()) ? "F" + (k + 1) : kop.ToString();
                tabel.Columns.Add(kolomnaam, typeof(object));
            }
            List<object[]> gegevens = rijen.Skip(kopregel ? 1 : 0).ToList();
            var soorten = new Type[breedte];
            for (int k = 0; k < breedte; k++)
            {
                var gezien = gegevens.Take(8).Select(r => k < r.Length ? Soort(r[k]) : null).Where(s => s != null).ToList();
                var meest = gezien.GroupBy(s => s).OrderByDescending(g => g.Count()).ToList();
                soorten[k] = meest.Count == 0 || meest.Count > 1 && imex ? typeof(string) : meest[0].Key;
            }
            foreach (object[] rij in gegevens)
            {
                var waarden = new object[breedte];
                for (int k = 0; k < breedte; k++)
                {
                    object v = k < rij.Length ? rij[k] : null;
                    waarden[k] = v == null ? DBNull.Value
                        : Soort(v) == soorten[k] ? (Soort(v) == typeof(double) ? Convert.ToDouble(v) : v)
                        : soorten[k] == typeof(string) && imex ? Convert.ToString(v, CultureInfo.CurrentCulture) : DBNull.Value;
                }
                tabel.Rows.Add(waarden);
            }
            return tabel;
        }

        private static Type Soort(object waarde)
        {
            return waarde == null ? null : waarde is string || waarde is bool || waarde is DateTime ? waarde.GetType() : typeof(double);
        }

        private static int Kolom(string letters, int standaard)
        {
            return letters.Length == 0 ? standaard : letters.ToUpperInvariant().Aggregate(0, (n, c) => n * 26 + c - 'A' + 1) - 1;
        }

        private DataTable Tekst(string naam)
        {
            string bestand = naam.Replace('#', '.');
            string pad = Zoek(bestand);
            if (pad == null) throw NietGevonden(naam);
            Dictionary<string, string> schema = Sectie(bestand);
            Func<string, string, string> instelling = (s, standaard) => schema.ContainsKey(s) ? schema[s] : standaard;

            string formaat = instelling("Format", "CSVDelimited");
            // Format=FixedLength gets no fixed-width reading here: any format but Delimited(x) and
            // TabDelimited splits on commas, whereas Jet cuts FixedLength lines by the widths in
            // the ColN entries.
            char scheider = formaat.StartsWith("Delimited(", StringComparison.OrdinalIgnoreCase) && formaat.Length > 11 ? formaat[10]
                : formaat.Equals("TabDelimited", StringComparison.OrdinalIgnoreCase) ? '\t' : ',';
            bool kop = !instelling("ColNameHeader", "True").Equals("False", StringComparison.OrdinalIgnoreCase);
            int codetabel;
            // Only a numeric code page is used; a named set such as ANSI, OEM or Unicode falls
            // back to Encoding.Default here, whereas Jet reads those names.
            Encoding tekenset = int.TryParse(instelling("CharacterSet", ""), out codetabel) ? Encoding.GetEncoding(codetabel) : Encoding.Default;
            string komma = instelling("DecimalSymbol", CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator);
            var getallen = new NumberFormatInfo { NumberDecimalSeparator = komma, NumberGroupSeparator = komma == "," ? "." : "," };

            var kolommen = new List<string[]>();
            for (int i = 1; schema.ContainsKey("Col" + i); i++)
            {
                Match m = Regex.Match(schema["Col" + i], "^\\s*(\"[^\"]*\"|\\S+)\\s*(\\w*)");
                kolommen.Add(new[] { m.Groups[1].Value.Trim('"'), m.Groups[2].Value.ToUpperInvariant() });
            }
            List<List<string>> regels = File.ReadAllLines(pad, tekenset).Where(r => r.Length > 0).Select(r => Velden(r, scheider)).ToList();
            if (kolommen.Count == 0)
            {
                int breedte = regels.Count == 0 ? 0 : regels.Max(r => r.Count);
                // With no ColN entries every column is TEXT here, whereas Jet guesses the type of
                // each column from the rows it scans.
                for (int k = 0; k < breedte; k++) kolommen.Add(new[] { kop && k < regels[0].Count && regels[0][k].Length > 0 ? regels[0][k] : "F" + (k + 1), "TEXT" });
            }
            var tabel = new DataTable();
            // A name that repeats (King, CapInt: Col5=null, Col6=null) is Fn for the repeat, as for the sheets.
            for (int k = 0; k < kolommen.Count; k++) tabel.Columns.Add(tabel.Columns.Contains(kolommen[k][0]) ? "F" + (k + 1) : kolommen[k][0], typeof(object));
            foreach (List<string> velden in regels.Skip(kop ? 1 : 0))
            {
                var waarden = new object[kolommen.Count];
                for (int k = 0; k < kolommen.Count; k++)
                {
                    double getal;
                    string veld = k < velden.Count ? velden[k] : "";
                    // Types outside this list, such as DATETIME or BIT, stay as text here; Jet
                    // converts those fields to dates and booleans.
                    bool numeriek = new[] { "DOUBLE", "SINGLE", "FLOAT", "CURRENCY", "DECIMAL", "INTEGER", "LONG", "SHORT", "BYTE" }.Contains(kolommen[k][1]);
                    // Every numeric type comes out as a double here, whereas Jet gives, for
                    // example, Int32 for LONG and Int16 for SHORT.
                    waarden[k] = veld.Length == 0 ? DBNull.Value
                        : !numeriek ? veld
                        : double.TryParse(veld.Trim(), NumberStyles.Float | NumberStyles.AllowThousands, getallen, out getal) ? (object)getal : DBNull.Value;
                }
                tabel.Rows.Add(waarden);
            }
            return tabel;
        }

        /// <summary>Splits one line on the delimiter; a field may be quoted with ", doubling a quote inside it.</summary>
        private static List<string> Velden(string regel, char scheider)
        {
            var velden = new List<string>();
            var veld = new StringBuilder();
            bool tussenAanhalingstekens = false;
            for (int i = 0; i < regel.Length; i++)
            {
                char c = regel[i];
                if (c == '"' && (tussenAanhalingstekens || veld.Length == 0))
                {
                    if (tussenAanhalingstekens && i + 1 < regel.Length && regel[i + 1] == '"') veld.Append(regel[++i]);
                    else tussenAanhalingstekens = !tussenAanhalingstekens;
                }
                else if (c == scheider && !tussenAanhalingstekens)
                {
                    velden.Add(veld.ToString());
                    veld.Clear();
                }
                else veld.Append(c);
            }
            velden.Add(veld.ToString());
            return velden;
        }

        /// <summary>Jet finds files without regard to case, as Windows does.</summary>
        private string Zoek(string bestand)
        {
            return Directory.GetFiles(bron).FirstOrDefault(f => Path.GetFileName(f).Equals(bestand, StringComparison.OrdinalIgnoreCase));
        }

        private Dictionary<string, string> Sectie(string bestand)
        {
            var sectie = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            string ini = Zoek("schema.ini");
            bool binnen = false;
            foreach (string regel in ini == null ? new string[0] : File.ReadAllLines(ini))
            {
                string r = regel.Trim();
                if (r.StartsWith("[")) binnen = r.Equals("[" + bestand + "]", StringComparison.OrdinalIgnoreCase);
                else if (binnen && r.Contains("=")) sectie[r.Substring(0, r.IndexOf('=')).Trim()] = r.Substring(r.IndexOf('=') + 1).Trim();
            }
            return sectie;
        }
    }
}
