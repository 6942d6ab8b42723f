// Replacement for the Jet/ACE SQL engine, for the statements the converters send: one SELECT from one table
// (optionally aliased), WHERE, ORDER BY, and parenthesised SELECTs joined by UNION [ALL]. Expressions follow
// Jet: NULL propagates, + joins two texts and adds otherwise, & joins, text compares ignore case, NOT of a
// number is bitwise, LIKE takes * ? # [..] patterns. Functions: Trim, UCase, InStr, IIf, Mid, Len, Left, Right,
// Format, Chr, IsNull, IsNumeric, Round, CDbl, Abs, String. Texts and numbers convert with the current culture, as Jet
// uses the regional settings.
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace JetOleDb
{
    internal sealed class JetSql
    {
        private delegate object Expressie(DataRow rij);

        private readonly List<KeyValuePair<char, string>> tokens = new List<KeyValuePair<char, string>>();
        private readonly Func<string, DataTable> tabelMetNaam;
        private int positie;

        private JetSql(string sql, Func<string, DataTable> tabelMetNaam)
        {
            this.tabelMetNaam = tabelMetNaam;
            for (int i = 0; i < sql.Length;)
            {
                char c = sql[i];
                int begin = i;
                if (char.IsWhiteSpace(c)) i++;
                else if (c == '\'' || c == '"')
                {
                    var tekst = new StringBuilder();
                    for (i++; ; i++)
                    {
                        if (i >= sql.Length) throw Fout("Syntax error in string in query expression.");
                        if (sql[i] == c && (i + 1 >= sql.Length || sql[i + 1] != c)) break;
                        if (sql[i] == c) i++;
                        tekst.Append(sql[i]);
                    }
                    i++;
                    tokens.Add(new KeyValuePair<char, string>('s', tekst.ToString()));
                }
                else if (c == '[')
                {
                    i = sql.IndexOf(']', i) + 1;
                    if (i == 0) throw Fout("Syntax error in query expression.");
                    tokens.Add(new KeyValuePair<char, string>('n', sql.Substring(begin + 1, i - begin - 2)));
                }
                else if (char.IsDigit(c))
                {
                    while (i < sql.Length && (char.IsDigit(sql[i]) || sql[i] == '.')) i++;
                    tokens.Add(new KeyValuePair<char, string>('g', sql.Substring(begin, i - begin)));
                }
                else if (char.IsLetter(c) || c == '_')
                {
                    while (i < sql.Length && (char.IsLetterOrDigit(sql[i]) || sql[i] == '_' || sql[i] == '$' || sql[i] == '#')) i++;
                    tokens.Add(new KeyValuePair<char, string>('w', sql.Substring(begin, i - begin)));
                }
                else
                {
                    i += i + 1 < sql.Length && (sql.Substring(i, 2) == "<>" || sql.Substring(i, 2) == "<=" || sql.Substring(i, 2) == ">=") ? 2 : 1;
                    tokens.Add(new KeyValuePair<char, string>('p', sql.Substring(begin, i - begin)));
                }
            }
        }

        public static DataTable Uitvoeren(string sql, Func<string, DataTable> tabelMetNaam)
        {
            var query = new JetSql(sql, tabelMetNaam);
            DataTable resultaat = query.Union();
            if (query.positie < query.tokens.Count) throw Fout("Syntax error in query. Incomplete query clause near '" + query.tokens[query.positie].Value + "'.");
            return resultaat;
        }

        private static OleDbException Fout(string melding)
        {
            return new OleDbException(melding);
        }

        private bool Is(string woord)
        {
            if (positie >= tokens.Count) return false;
            var t = tokens[positie];
            if ((t.Key == 'w' || t.Key == 'p') && t.Value.Equals(woord, StringComparison.OrdinalIgnoreCase))
            {
                positie++;
                return true;
            }
            return false;
        }

        private void Verwacht(string woord)
        {
            if (!Is(woord)) throw Fout("Syntax error in query: '" + woord + "' expected" + (positie < tokens.Count ? " near '" + tokens[positie].Value + "'." : "."));
        }

        private string Naam()
        {
            if (positie >= tokens.Count || tokens[positie].Key != 'w' && tokens[positie].Key != 'n') throw Fout("Syntax error in query: a name is missing.");
            return tokens[positie++].Value;
        }

        private DataTable Union()
        {
            DataTable resultaat = Deel();
            while (Is("UNION"))
            {
                bool alles = Is("ALL");
                foreach (DataRow rij in Deel().Rows) resultaat.Rows.Add(rij.ItemArray);
                if (!alles)
                {
                    var gezien = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
                    foreach (DataRow rij in resultaat.Rows.Cast<DataRow>().ToList())
                    {
                        if (!gezien.Add(string.Join("\u0001", rij.ItemArray.Select(v => Tekst(v))))) resultaat.Rows.Remove(rij);
                    }
                }
            }
            return resultaat;
        }

        private DataTable Deel()
        {
            if (!Is("(")) return Select();
            DataTable resultaat = Union();
            Verwacht(")");
            return resultaat;
        }

        private DataTable Select()
        {
            Verwacht("SELECT");
            var lijst = new List<KeyValuePair<string, Expressie>>();
            do
            {
                if (Is("*")) lijst.Add(new KeyValuePair<string, Expressie>("*", null));
                else
                {
                    int begin = positie;
                    Expressie expressie = Of();
                    string naam = Is("AS") ? Naam()
                        : positie - begin == 1 && tokens[begin].Key != 's' && tokens[begin].Key != 'g' ? tokens[begin].Value
                        : positie - begin == 3 && tokens[begin + 1].Value == "." ? tokens[begin + 2].Value
                        : "Expr" + (1000 + lijst.Count);
                    lijst.Add(new KeyValuePair<string, Expressie>(naam, expressie));
                }
            } while (Is(","));
            Verwacht("FROM");
            DataTable bron = tabelMetNaam(Naam());
            if (Is("AS") || positie < tokens.Count && tokens[positie].Key == 'w' && !new[] { "WHERE", "ORDER", "UNION" }.Contains(tokens[positie].Value.ToUpperInvariant())) Naam();
            IEnumerable<DataRow> rijen = bron.Rows.Cast<DataRow>().ToList();
            if (Is("WHERE"))
            {
                Expressie voorwaarde = Of();
                rijen = rijen.Where(r => Waar(voorwaarde(r)) == true).ToList();
            }
            if (Is("ORDER"))
            {
                Verwacht("BY");
                IOrderedEnumerable<DataRow> gesorteerd = null;
                do
                {
                    Expressie sleutel = Of();
                    bool aflopend = Is("DESC");
                    if (!aflopend) Is("ASC");
                    var vergelijker = Comparer<object>.Create((a, b) => Vergelijk(a, b, false) ?? (a == null ? (b == null ? 0 : -1) : 1));
                    gesorteerd = gesorteerd == null
                        ? (aflopend ? rijen.OrderByDescending(r => sleutel(r), vergelijker) : rijen.OrderBy(r => sleutel(r), vergelijker))
                        : (aflopend ? gesorteerd.ThenByDescending(r => sleutel(r), vergelijker) : gesorteerd.ThenBy(r => sleutel(r), vergelijker));
                } while (Is(","));
                rijen = gesorteerd.ToList();
            }

            var resultaat = new DataTable();
            foreach (var kolom in lijst)
            {
                if (kolom.Value != null) resultaat.Columns.Add(kolom.Key, typeof(object));
                else foreach (DataColumn c in bron.Columns) resultaat.Columns.Add(c.ColumnName, typeof(object));
            }
            foreach (DataRow rij in rijen)
            {
                var waarden = new List<object>();
                foreach (var kolom in lijst)
                {
                    if (kolom.Value != null) waarden.Add(kolom.Value(rij) ?? DBNull.Value);
                    else waarden.AddRange(rij.ItemArray);
                }
                resultaat.Rows.Add(waarden.ToArray());
            }
            return resultaat;
        }

        private Expressie Of()
        {
            Expressie links = En();
            while (Is("OR"))
            {
                Expressie a = links, b = En();
                links = r =>
                {
                    bool? x = Waar(a(r)), y = Waar(b(r));
                    return x == true || y == true ? true : x == null || y == null ? (object)null : false;
                };
            }
            return links;
        }

        private Expressie En()
        {
            Expressie links = Niet();
            while (Is("AND"))
            {
                Expressie a = links, b = Niet();
                links = r =>
                {
                    bool? x = Waar(a(r)), y = Waar(b(r));
                    return x == false || y == false ? false : x == null || y == null ? (object)null : true;
                };
            }
            return links;
        }

        private Expressie Niet()
        {
            if (!Is("NOT")) return Vergelijking();
            Expressie a = Niet();
            return r =>
            {
                object v = a(r);
                return v == null ? null : v is bool ? !(bool)v : (object)(double)~(long)Getal(v);
            };
        }

        private Expressie Vergelijking()
        {
            Expressie links = Samenvoegen();
            while (true)
            {
                Expressie a = links;
                if (Is("IS"))
                {
                    bool niet = Is("NOT");
                    Verwacht("NULL");
                    links = r => (a(r) == null) != niet;
                }
                else if (Is("LIKE"))
                {
                    Expressie b = Samenvoegen();
                    links = r => Like(a(r), b(r));
                }
                else
                {
                    string teken = new[] { "=", "<>", "<=", ">=", "<", ">" }.FirstOrDefault(Is);
                    if (teken == null) return links;
                    Expressie b = Samenvoegen();
                    links = r =>
                    {
                        int? c = Vergelijk(a(r), b(r), true);
                        if (c == null) return null;
                        switch (teken)
                        {
                            case "=": return c == 0;
                            case "<>": return c != 0;
                            case "<": return c < 0;
                            case ">": return c > 0;
                            case "<=": return c <= 0;
                            default: return c >= 0;
                        }
                    };
                }
            }
        }

        private Expressie Samenvoegen()
        {
            Expressie links = Som();
            while (Is("&"))
            {
                Expressie a = links, b = Som();
                links = r =>
                {
                    object x = a(r), y = b(r);
                    return x == null && y == null ? null : Tekst(x) + Tekst(y);
                };
            }
            return links;
        }

        private Expressie Som()
        {
            Expressie links = Product();
            while (true)
            {
                Expressie a = links;
                if (Is("+"))
                {
                    Expressie b = Product();
                    links = r =>
                    {
                        object x = a(r), y = b(r);
                        return x == null || y == null ? null : x is string && y is string ? (string)x + (string)y : (object)(Getal(x) + Getal(y));
                    };
                }
                else if (Is("-"))
                {
                    Expressie b = Product();
                    links = r => Rekenen(a(r), b(r), (x, y) => x - y);
                }
                else return links;
            }
        }

        private Expressie Product()
        {
            Expressie links = Teken();
            while (true)
            {
                Expressie a = links;
                if (Is("*"))
                {
                    Expressie b = Teken();
                    links = r => Rekenen(a(r), b(r), (x, y) => x * y);
                }
                else if (Is("/"))
                {
                    Expressie b = Teken();
                    links = r => Rekenen(a(r), b(r), (x, y) => x / y);
                }
                else return links;
            }
        }

        private Expressie Teken()
        {
            if (!Is("-")) return Primair();
            Expressie a = Teken();
            return r => Rekenen(0.0, a(r), (x, y) => x - y);
        }

        private static object Rekenen(object x, object y, Func<double, double, double> bewerking)
        {
            return x == null || y == null ? null : (object)bewerking(Getal(x), Getal(y));
        }

        private Expressie Primair()
        {
            if (positie >= tokens.Count) throw Fout("Syntax error in query expression: an operand is missing.");
            var t = tokens[positie];
            if (Is("("))
            {
                Expressie binnen = Of();
                Verwacht(")");
                return binnen;
            }
            positie++;
            if (t.Key == 's') return r => t.Value;
            if (t.Key == 'g')
            {
                object getal = double.Parse(t.Value, CultureInfo.InvariantCulture);
                return r => getal;
            }
            if (t.Key == 'w' && t.Value.Equals("NULL", StringComparison.OrdinalIgnoreCase)) return r => null;
            if (t.Key == 'w' && Is("("))
            {
                var argumenten = new List<Expressie>();
                if (!Is(")"))
                {
                    do argumenten.Add(Of()); while (Is(","));
                    Verwacht(")");
                }
                return Functie(t.Value.ToUpperInvariant(), argumenten.ToArray());
            }
            if (t.Key != 'w' && t.Key != 'n') throw Fout("Syntax error in query expression near '" + t.Value + "'.");
            // A qualified name B.F1 names the column F1 of the one table.
            string kolom = Is(".") ? Naam() : t.Value;
            return r =>
            {
                int index = r.Table.Columns.IndexOf(kolom);
                if (index < 0) throw Fout("No value given for one or more required parameters.");
                return r[index] == DBNull.Value ? null : r[index];
            };
        }

        private static Expressie Functie(string naam, Expressie[] a)
        {
            Func<DataRow, object[]> waarden = r => a.Select(e => e(r)).ToArray();
            Func<Func<object[], object>, Expressie> nietNull = f => r =>
            {
                object[] w = waarden(r);
                return w.Any(v => v == null) ? null : f(w);
            };
            switch (naam)
            {
                case "IIF":
                    // Jet lets the false part out; it is then NULL.
                    return r => Waar(a[0](r)) == true ? a[1](r) : a.Length > 2 ? a[2](r) : null;
                case "ISNULL": return r => a[0](r) == null;
                case "ISNUMERIC": return r => { object v = a[0](r); double getal; return v != null && (!(v is string) || double.TryParse((string)v, NumberStyles.Any, CultureInfo.CurrentCulture, out getal)); };
                case "TRIM": return nietNull(w => Tekst(w[0]).Trim(' '));
                case "UCASE": return nietNull(w => Tekst(w[0]).ToUpper());
                case "LEN": return nietNull(w => (double)Tekst(w[0]).Length);
                case "LEFT": return nietNull(w => Tekst(w[0]).Substring(0, Math.Min(Tekst(w[0]).Length, Positief(w[1], 0))));
                case "RIGHT": return nietNull(w => Tekst(w[0]).Substring(Math.Max(0, Tekst(w[0]).Length - Positief(w[1], 0))));
                case "MID":
                    return nietNull(w =>
                    {
                        string s = Tekst(w[0]);
                        int begin = Positief(w[1], 1) - 1;
                        if (begin >= s.Length) return "";
                        return w.Length > 2 ? s.Substring(begin, Math.Min(s.Length - begin, Positief(w[2], 0))) : s.Substring(begin);
                    });
                case "INSTR":
                    return nietNull(w =>
                    {
                        int begin = w.Length > 2 ? Positief(w[0], 1) - 1 : 0;
                        string s = Tekst(w[w.Length > 2 ? 1 : 0]), zoek = Tekst(w[w.Length > 2 ? 2 : 1]);
                        return begin > s.Length ? 0.0 : (double)(s.IndexOf(zoek, begin, StringComparison.OrdinalIgnoreCase) + 1);
                    });
                case "CHR": return nietNull(w => ((char)(int)Getal(w[0])).ToString());
                case "STRING": return nietNull(w => new string(Tekst(w[1]).FirstOrDefault(), Positief(w[0], 0)));
                case "ABS": return nietNull(w => Math.Abs(Getal(w[0])));
                case "ROUND": return nietNull(w => Math.Round(Getal(w[0]), w.Length > 1 ? (int)Getal(w[1]) : 0));
                case "CDBL":
                    return r =>
                    {
                        object v = a[0](r);
                        if (v == null) throw Fout("Invalid use of Null");
                        return Getal(v);
                    };
                case "FORMAT":
                    return r =>
                    {
                        object[] w = waarden(r);
                        double getal;
                        if (w[0] == null) return null;
                        bool numeriek = !(w[0] is string) || double.TryParse((string)w[0], NumberStyles.Any, CultureInfo.CurrentCulture, out getal);
                        return numeriek && w.Length > 1 && w[0] is IConvertible ? Getal(w[0]).ToString(Tekst(w[1]), CultureInfo.CurrentCulture) : Tekst(w[0]);
                    };
            }
            throw Fout("Undefined function '" + naam + "' in expression.");
        }

        private static int Positief(object waarde, int minimum)
        {
            double getal = Getal(waarde);
            if (getal < minimum) throw Fout("Invalid procedure call");
            return (int)getal;
        }

        private static string Tekst(object waarde)
        {
            return waarde == null ? "" : waarde is double ? ((double)waarde).ToString(CultureInfo.CurrentCulture) : Convert.ToString(waarde, CultureInfo.CurrentCulture);
        }

        private static double Getal(object waarde)
        {
            double getal;
            if (waarde == null) throw Fout("Invalid use of Null");
            if (waarde is bool) return (bool)waarde ? -1 : 0;
            if (waarde is DateTime) return ((DateTime)waarde).ToOADate();
            if (!(waarde is string)) return Convert.ToDouble(waarde, CultureInfo.CurrentCulture);
            if (double.TryParse(((string)waarde).Trim(), NumberStyles.Any, CultureInfo.CurrentCulture, out getal)) return getal;
            throw Fout("Data type mismatch in criteria expression.");
        }

        private static bool? Waar(object waarde)
        {
            return waarde == null ? (bool?)null : waarde is bool ? (bool)waarde : Getal(waarde) != 0;
        }

        /// <summary>Null when either side is NULL; two texts compare as text, otherwise as numbers (strict) or as text.</summary>
        private static int? Vergelijk(object a, object b, bool strikt)
        {
            if (a == null || b == null) return null;
            if (a is string && b is string) return string.Compare((string)a, (string)b, StringComparison.OrdinalIgnoreCase);
            double x, y;
            if (strikt || !(a is string) && !(b is string)) return Getal(a).CompareTo(Getal(b));
            if (double.TryParse(Tekst(a), NumberStyles.Any, CultureInfo.CurrentCulture, out x) && double.TryParse(Tekst(b), NumberStyles.Any, CultureInfo.CurrentCulture, out y)) return x.CompareTo(y);
            return a is string ? 1 : -1;
        }

        private static object Like(object waarde, object patroon)
        {
            if (waarde == null || patroon == null) return null;
            var regex = new StringBuilder("^");
            string p = Tekst(patroon);
            for (int i = 0; i < p.Length; i++)
            {
                char c = p[i];
                int einde = c == '[' ? p.IndexOf(']', i) : -1;
                if (c == '*') regex.Append(".*");
                else if (c == '?') regex.Append('.');
                else if (c == '#') regex.Append("[0-9]");
                else if (einde > i)
                {
                    string lijst = p.Substring(i + 1, einde - i - 1);
                    regex.Append(lijst.StartsWith("!") ? "[^" + lijst.Substring(1).Replace("\\", "\\\\") + "]" : "[" + lijst.Replace("\\", "\\\\") + "]");
                    i = einde;
                }
                else regex.Append(Regex.Escape(c.ToString()));
            }
            return Regex.IsMatch(Tekst(waarde), regex.Append('$').ToString(), RegexOptions.IgnoreCase | RegexOptions.Singleline);
        }
    }
}
