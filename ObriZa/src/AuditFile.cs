/*
 * Reads an XML audit file into an account schema, a flat list of booking lines and the distinct
 * cost centre and cost unit codes found, while a progress screen is shown. Inlezen only appends,
 * so a second call on the same instance adds to what is already there. One renumbering function
 * handles every account number, both in the schema and in each line, so with a translation table a
 * source number gets the same sequence number everywhere. Numbers not yet in the table are added
 * to it, and the table is saved at the end. The helpers match elements by local name, so format
 * versions differ only through the alternative names they are given.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Linq;
using ValbeVel;

namespace ObriZa
{
    /// <summary>
    /// Leest een XML Auditfile Financieel, zowel versie 1/2 (accountID, regels "line" met debitAmount en creditAmount)
    /// als versie 3 (accID, regels "trLine" met amnt en amntTp D/C, beginbalans in "obLine"); elementnamen gelden
    /// zonder namespace. Elke boekingsregel wordt een AuditConversie met jaar, periode, rekening, kostenplaats,
    /// kostendrager en saldo (debet positief); de beginbalans staat in periode 0.
    /// </summary>
    public class AuditFile
    {
        public List<AuditRekening> Rekeningschema { get; } = new List<AuditRekening>();
        public List<AuditConversie> Conversietabel { get; } = new List<AuditConversie>();
        /// <summary>
        /// The code is both key and value, so this works as a set of distinct codes; no
        /// descriptions are read.
        /// </summary>
        public Dictionary<string, string> Kostenplaatsen { get; } = new Dictionary<string, string>();
        public Dictionary<string, string> Kostendragers { get; } = new Dictionary<string, string>();
        /// <summary>
        /// Length of the longest account number, 0 for an empty schema. With a translation table
        /// every number has at least lengteRekeningnummer characters, because PadLeft never
        /// shortens.
        /// </summary>
        public int MaxAantalKarInGrootboekNr => Rekeningschema.Count == 0 ? 0 : Rekeningschema.Max(x => x.LengteGrootboekNr);

        /// <param name="vertaaltabel">Hernummert de rekeningen met de vertaaltabel van de klantrelatie: elke rekening
        /// krijgt een vast volgnummer, aangevuld met nullen tot lengteRekeningnummer.</param>
        /// <param name="datumBepaaltPeriode">Jaar en periode volgen uit de datum van de regel in plaats van uit het
        /// boekjaar en periodenummer van het bestand.</param>
        public void Inlezen(Form scherm, string voortgang, Klantrelatie klantrelatie, string bestand, bool exclusiefBeginbalans, bool vertaaltabel, bool datumBepaaltPeriode, int lengteRekeningnummer)
        {
            XDocument xaf;
            // A file that fails to parse is read once more through a reader using code page 1252;
            // if that also fails, the exception goes to the caller.
            try
            {
                xaf = XDocument.Load(bestand);
            }
            catch (XmlException)
            {
                using (var lezer = new StreamReader(bestand, Encoding.GetEncoding(1252))) xaf = XDocument.Load(lezer);
            }

            var progress = new FrmProgress();
            progress.Initialiseer(scherm, voortgang, true, false);
            // The finally closes the progress screen even when reading throws.
            try
            {
                var vertaling = vertaaltabel ? SettingsDBKoppeling.Opvragen_Conversieitems(klantrelatie, "VertaaltabelAuditfile") : null;
                // Without a table, numbers pass through unchanged. With one, a number gets the Nr
                // of its existing item or of a new item numbered Count+1, then padded: with
                // lengteRekeningnummer 4 and 11 items, a new number becomes "0012".
                Func<string, string> rekening = nummer =>
                {
                    if (vertaling == null) return nummer;
                    var item = vertaling.FirstOrDefault(x => x.Code == nummer);
                    if (item == null) vertaling.Add(item = new ConversieItem { Nr = vertaling.Count + 1, Code = nummer });
                    return item.Nr.ToString().PadLeft(lengteRekeningnummer, '0');
                };

                foreach (var account in Alle(xaf, "ledgerAccount"))
                {
                    string nummer = rekening(Waarde(account, "accID", "accountID"));
                    Rekeningschema.Add(new AuditRekening { GrootboekNr = nummer, Omschrijving = Waarde(account, "accDesc", "accountDesc"), LengteGrootboekNr = nummer.Length });
                }

                var header = Alle(xaf, "header").FirstOrDefault();
                int boekjaar;
                // With no header or an unreadable fiscalYear, the current year is used for the
                // opening balance and for every line whose year is not set from its date.
                if (header == null || !int.TryParse(Waarde(header, "fiscalYear"), out boekjaar)) boekjaar = DateTime.Today.Year;
                var periodes = datumBepaaltPeriode ? DataUtilities.Opvragen_Periodes(klantrelatie) : null;

                if (!exclusiefBeginbalans)
                {
                    // Opening balance lines get period 0 and the file's year, and read only accID,
                    // never a cost centre or cost unit.
                    foreach (var regel in Alle(xaf, "obLine"))
                        Conversietabel.Add(new AuditConversie { Jaar = boekjaar, Periode = 0, GrootboekNr = rekening(Waarde(regel, "accID")), Saldo = Bedrag(regel) });
                }

                // Only lines directly under a transaction element count. Both trLine and line are
                // read, so a file holding both kinds yields both.
                foreach (var regel in Alle(xaf, "trLine").Concat(Alle(xaf, "line")).Where(x => x.Parent != null && x.Parent.Name.LocalName == "transaction"))
                {
                    int periode, jaar = boekjaar;
                    // The period comes from the parent transaction; when it is missing or
                    // unreadable, it is 0.
                    int.TryParse(Waarde(regel.Parent, "periodNumber", "period"), out periode);
                    DateTime datum;
                    string datumtekst = Waarde(regel, "effDate", "effectiveDate");
                    // The line's own date wins, and the transaction date is the fallback.
                    if (datumtekst.Length == 0) datumtekst = Waarde(regel.Parent, "trDt", "transactionDate");
                    // Only with datumBepaaltPeriode and a date that parses in the invariant
                    // culture are the period and year recomputed; otherwise the file's values
                    // stay.
                    if (datumBepaaltPeriode && DateTime.TryParse(datumtekst, CultureInfo.InvariantCulture, DateTimeStyles.None, out datum))
                        SettingsDBKoppeling.BepaalPeriodeVanuitDatum(klantrelatie, periodes, datum, ref periode, ref jaar);
                    // Lines in period 0 are skipped when the opening balance is excluded, which
                    // also drops lines whose period could not be read and was not set from the
                    // date.
                    if (exclusiefBeginbalans && periode == 0) continue;

                    var conversie = new AuditConversie { Jaar = jaar, Periode = periode, GrootboekNr = rekening(Waarde(regel, "accID", "accountID")), Kostenplaatscode = Waarde(regel, "costID", "costDesc"), Kostendragercode = Waarde(regel, "prodID", "productDesc"), Saldo = Bedrag(regel) };
                    // Empty codes are skipped, and repeated codes overwrite the same key.
                    if (conversie.Kostenplaatscode.Length > 0) Kostenplaatsen[conversie.Kostenplaatscode] = conversie.Kostenplaatscode;
                    if (conversie.Kostendragercode.Length > 0) Kostendragers[conversie.Kostendragercode] = conversie.Kostendragercode;
                    Conversietabel.Add(conversie);
                }

                // The table, with the items added during this read, is saved only after every line
                // has been read; an exception skips saving.
                if (vertaling != null) SettingsDBKoppeling.Opslaan_Conversieitems(klantrelatie, vertaling, "VertaaltabelAuditfile");
            }
            finally
            {
                progress.Afsluiten();
            }
        }

        /// <summary>
        /// Het bedrag van een regel, debet positief: amnt met amntTp (D of C), of debitAmount min creditAmount.
        /// </summary>
        private static decimal Bedrag(XElement regel)
        {
            // Any amntTp other than "C" counts as debit: amnt 100.50 with C gives -100.50. Without
            // amnt, debitAmount 20 and creditAmount 5 give 15.
            string bedrag = Waarde(regel, "amnt");
            if (bedrag.Length > 0) return Getal(bedrag) * (Waarde(regel, "amntTp") == "C" ? -1 : 1);
            return Getal(Waarde(regel, "debitAmount")) - Getal(Waarde(regel, "creditAmount"));
        }

        private static decimal Getal(string tekst)
        {
            decimal getal;
            // Parsed with "." as the decimal point; text that does not parse counts as 0.
            return decimal.TryParse(tekst, NumberStyles.Number, CultureInfo.InvariantCulture, out getal) ? getal : 0;
        }

        /// <summary>
        /// Searches at any depth and ignores namespaces.
        /// </summary>
        private static IEnumerable<XElement> Alle(XContainer bron, string naam) => bron.Descendants().Where(x => x.Name.LocalName == naam);

        private static string Waarde(XElement element, params string[] namen)
        {
            // Takes the first child in document order whose name is any of namen, so the order of
            // namen gives no priority. A missing child gives "", never null, so callers can test
            // Length.
            var kind = element.Elements().FirstOrDefault(x => namen.Contains(x.Name.LocalName));
            return kind == null ? "" : kind.Value.Trim();
        }
    }
}
