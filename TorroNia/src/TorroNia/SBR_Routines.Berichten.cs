/*
 * Keeps per-client SBR data in XML files, checks and computes element values of the loaded
 * taxonomy, and drives the web services that turn saved files into an XBRL message, a PDF, a
 * deposit and a status. Opvragen and Opslaan do all the XML work and log and swallow exceptions,
 * so a failed read gives null and a failed write gives no sign to the caller. File paths come from
 * VolledigPadSBRBestand, mostly through SBRBestand, which takes the data folder from the loaded
 * Taxonomie. The four service methods are meant to run in order: GenererenBericht writes the
 * Bericht file that RenderenBericht and DeponerenBericht read, and DeponerenBericht stores the
 * Kenmerk that StatusBericht needs.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Xml.Serialization;
using ValbeVel;

namespace TorroNia
{
    /// <summary>
    /// The message half of SBR: filing data per year, and generating, rendering, depositing and
    /// following an SBR message through the xbrlone services. Results are pairs: an error key
    /// (empty on success) and a detail text.
    /// </summary>
    public static partial class SBR_Routines
    {
        /// <summary>
        /// Strips the prefix of an element or dimension id: "bw2-i_Assets" and "bw2-dim:Axis" give
        /// "Assets" and "Axis".
        /// </summary>
        public static string ZonderPrefix(string id)
        {
            // Null and empty ids come back unchanged.
            if (string.IsNullOrEmpty(id)) return id;
            // A colon wins over an underscore, so "a_b:c" gives "c". With neither, IndexOf gives
            // -1 and Substring(0) returns the whole id.
            int scheiding = id.IndexOf(':') >= 0 ? id.IndexOf(':') : id.IndexOf('_');
            return id.Substring(scheiding + 1);
        }

        /// <summary>
        /// As Bepaal_ElementIdentifier, but with the ids as the taxonomy names them.
        /// </summary>
        public static string Bepaal_ElementIdentifierMetPrefix(Element element)
        {
            string elementidentifier = "";
            // Only a tuple parent is put in front. For example, a parent tuple with id "T" and an
            // element with id "E" give "T,E", and any other element gives just "E".
            if (element.Parent != null && element.Parent.Tuple)
            {
                elementidentifier += element.Parent.Id + ",";
            }
            return elementidentifier + element.Id;
        }

        /// <summary>
        /// The element of the loaded taxonomy with this identifier (see Bepaal_ElementIdentifier), or null.
        /// </summary>
        public static Element Bepaal_Element(string elementidentifier)
        {
            // Scans the whole flat list and computes the identifier of each element, so the first
            // match wins on duplicates. Taxonomie and its PlatteLijst must be loaded.
            return Taxonomie.PlatteLijst.FirstOrDefault(x => Bepaal_ElementIdentifier(x) == elementidentifier);
        }

        /// <summary>
        /// An element of a block that is marked required must be filled in before a message validates.
        /// </summary>
        public static bool ElementVerplichtVoorValidatie(Element element)
        {
            string elementidentifier = Bepaal_ElementIdentifier(element);
            // Matches on the identifier from Bepaal_ElementIdentifier, so the blocks must store
            // identifiers in that same form.
            return SBR_Definities.Blokken.Any(x => x.Verplicht && x.ElementIdentifier == elementidentifier);
        }

        /// <summary>
        /// Elements named in the blocks of the definitions are input fields from the start.
        /// </summary>
        public static bool ElementVerplichtVoorDefinitie(Element element)
        {
            string elementidentifier = Bepaal_ElementIdentifier(element);
            // The same match without the Verplicht test, so each element required for validation
            // is also required for the definition.
            return SBR_Definities.Blokken.Any(x => x.ElementIdentifier == elementidentifier);
        }

        public static Berichtgegevens Opvragen_Berichtgegevens(bool enkelvoudig, Klantrelatie klantrelatie, Consolidatie consolidatie, string datamap, string rapportagejaar)
        {
            // A missing or unreadable file gives a new, empty Berichtgegevens and never null, so
            // callers can fill it in and save it.
            return Opvragen<Berichtgegevens>(VolledigPadSBRBestand(enkelvoudig, klantrelatie, consolidatie, SBRType.Berichtgegevens, rapportagejaar, datamap)) ?? new Berichtgegevens();
        }

        public static void Opslaan_Berichtgegevens(bool enkelvoudig, Klantrelatie klantrelatie, Consolidatie consolidatie, string datamap, string rapportagejaar, Berichtgegevens berichtgegevens)
        {
            // With null, no file is written and any existing file stays as it is.
            if (berichtgegevens == null) return;
            Opslaan(VolledigPadSBRBestand(enkelvoudig, klantrelatie, consolidatie, SBRType.Berichtgegevens, rapportagejaar, datamap), berichtgegevens);
        }

        public static Registratie Opvragen_Registratie(bool enkelvoudig, Klantrelatie klantrelatie, Consolidatie consolidatie)
        {
            // No year and no data folder are passed. Unlike Opvragen_Berichtgegevens, this returns
            // null when the file is missing or unreadable.
            return Opvragen<Registratie>(VolledigPadSBRBestand(enkelvoudig, klantrelatie, consolidatie, SBRType.Registratie, null, null));
        }

        /// <summary>
        /// Returns null for an empty path, an absent file, or any deserialization error. The class
        /// constraint is what allows the null.
        /// </summary>
        private static T Opvragen<T>(string bestand) where T : class
        {
            if (string.IsNullOrEmpty(bestand) || !File.Exists(bestand)) return null;
            try
            {
                using (var reader = new StreamReader(bestand))
                {
                    return (T)new XmlSerializer(typeof(T)).Deserialize(reader);
                }
            }
            catch (Exception ex)
            {
                // Logged and swallowed, so a corrupt file looks the same to callers as a missing
                // one.
                Microsoft.Practices.EnterpriseLibrary.Logging.Logger.Write(ex);
                return null;
            }
        }

        private static void Opslaan<T>(string bestand, T waarde)
        {
            try
            {
                // StreamWriter creates the file or overwrites an existing one. It does not create
                // missing folders; that error lands in the catch below.
                using (var writer = new StreamWriter(bestand))
                {
                    new XmlSerializer(typeof(T)).Serialize(writer, waarde);
                }
            }
            catch (Exception ex)
            {
                // Not rethrown, so callers cannot tell that the save failed.
                Microsoft.Practices.EnterpriseLibrary.Logging.Logger.Write(ex);
            }
        }

        /// <summary>
        /// The value of an element from its standard calculations: the amounts of the linked
        /// classes (rubrieken) of the loaded source file, added or subtracted. Without calculations
        /// the current value stays.
        /// </summary>
        public static string Bereken_Waarde_Element(Element element, string waarde)
        {
            var bron = Taxonomie == null ? null : Taxonomie.Bronbestand;
            // Without calculations or without a loaded source file, the value passed in is
            // returned untouched.
            if (element.Berekeningen == null || element.Berekeningen.Count == 0 || bron == null)
                return waarde;
            decimal totaal = 0;
            foreach (Berekening berekening in element.Berekeningen)
            {
                IDataContainer container;
                // A rubriek missing from the source is skipped. If none are found, the result is
                // "0", not the old value.
                if (!bron.DataContainersAlsPlatteLijst.TryGetValue(berekening.RubriekId, out container)) continue;
                // Any operation other than Aftrekken adds. For example, rubriek A at 100 added and
                // rubriek B at 30 subtracted give 70.
                totaal += berekening.Operatie == Operatie.Aftrekken ? -container.BedragNaCorrectie : container.BedragNaCorrectie;
            }
            // Invariant culture, so the decimal separator is always a dot, whatever the machine's
            // culture.
            return totaal.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Checks that every element required for validation has a value; returns the message for
        /// the first that lacks one, or an empty string.
        /// </summary>
        public static string ComplexeControles()
        {
            // Without a loaded taxonomy there is nothing to check, and the result is success.
            if (Taxonomie == null || Taxonomie.PlatteLijst == null) return "";
            // Only the first empty element is reported, in the order of PlatteLijst.
            foreach (Element element in Taxonomie.PlatteLijst.Where(x => ElementVerplichtVoorValidatie(x)))
            {
                // The Foutmelding text is a format string that takes the element description as
                // its first argument.
                if (string.IsNullOrEmpty(Bepaal_Waarde(element)))
                    return string.Format(Taalmodule.GetInstance().Foutmelding("SBR", "VerplichtElementLeeg"), element.Omschrijving);
            }
            return "";
        }

        /// <summary>
        /// Reads entered values (ElementIdentifier and value per Gegeven) from a file into the loaded taxonomy.
        /// </summary>
        public static void Importeren(string bestand)
        {
            // A missing or unreadable file, or no loaded taxonomy, makes this a no-op.
            var gegevens = Opvragen<List<Gegeven>>(bestand);
            if (gegevens == null || Taxonomie == null) return;
            foreach (Gegeven gegeven in gegevens)
            {
                // Only the identifier and the value are applied. The AccountCode that Exporteren
                // writes is read but not used here.
                Instellen_Gegeven(gegeven.ElementIdentifier, gegeven.AccountValue);
            }
        }

        /// <summary>
        /// Writes the entered values of the loaded taxonomy to a file that Importeren reads.
        /// </summary>
        public static void Exporteren(string bestand)
        {
            if (Taxonomie == null) return;
            // Copies each entry into a new Gegeven so that the list serializes as List<Gegeven>,
            // which is the type Importeren reads. Taxonomie.Gegevens must not be null.
            Opslaan(bestand, Taxonomie.Gegevens.Select(x => new Gegeven { AccountCode = x.AccountCode, ElementIdentifier = x.ElementIdentifier, AccountValue = x.AccountValue }).ToList());
        }

        private static string SBRBestand(bool enkelvoudig, Klantrelatie klantrelatie, Consolidatie consolidatie, SBRType sbrtype, string rapportagejaar)
        {
            // The data folder is the one of the loaded taxonomy, and null when no taxonomy is
            // loaded.
            return VolledigPadSBRBestand(enkelvoudig, klantrelatie, consolidatie, sbrtype, rapportagejaar, Taxonomie == null ? null : Taxonomie.Datamap);
        }

        /// <summary>
        /// Sends the saved databridge and mapping to the generator and stores the XBRL message.
        /// </summary>
        public static string[] GenererenBericht(bool enkelvoudig, Klantrelatie klantrelatie, Consolidatie consolidatie, string rapportagejaar, SBRInloggegevens inloggegevens)
        {
            string databridge = SBRBestand(enkelvoudig, klantrelatie, consolidatie, SBRType.Databridge, rapportagejaar);
            string mapping = SBRBestand(enkelvoudig, klantrelatie, consolidatie, SBRType.Mapping, rapportagejaar);
            // Both the databridge and the mapping must have been saved for this year before a
            // message can be generated.
            if (!File.Exists(databridge) || !File.Exists(mapping)) return new string[] { "GeenGegevensOpgeslagen", "" };
            // Without message data, an empty working taxonomy URL is sent.
            var berichtgegevens = Taxonomie == null ? null : Taxonomie.Berichtgegevens;
            // A fresh CookieContainer on each service object carries the cookies set by LogIn to
            // the later calls on that same object.
            var service = new SBR_GeneratorService.SemansysDocumentGeneratorWebService { CookieContainer = new CookieContainer() };
            try
            {
                var login = service.LogIn(inloggegevens.SBREMail, inloggegevens.SBRWachtwoord);
                // A null or unsuccessful login stops before any document is sent.
                if (login == null || !login.Success) return new string[] { "InloggenMislukt", "" };
                // The company name is the trade name of the client, or the consolidation name when
                // klantrelatie is null, so at least one of the two must be given.
                var resultaat = service.GenerateDocument(File.ReadAllBytes(databridge), File.ReadAllBytes(mapping), null,
                    new string[] { berichtgegevens == null ? "" : berichtgegevens.WerkTaxonomieURL }, SBR_GeneratorService.v4GeneratorPriorityConstraintsOrder.None, null,
                    "nl", false, klantrelatie == null ? consolidatie.ConsolidatieNaam : klantrelatie.Handelsnaam, inloggegevens.SBRKVKNummer, "", "", "", true, "", "", false, false, "nl");
                service.LogOut();
                // A null result throws, and the catch reports it with the same key and the
                // exception text.
                if (!resultaat.Success || resultaat.Document == null) return new string[] { "GenererenDocumentMislukt", resultaat.ReportMessage };
                // Overwrites any earlier message for this year, so rendering and depositing always
                // use the newest one.
                File.WriteAllBytes(SBRBestand(enkelvoudig, klantrelatie, consolidatie, SBRType.Bericht, rapportagejaar), resultaat.Document);
            }
            catch (Exception ex)
            {
                Microsoft.Practices.EnterpriseLibrary.Logging.Logger.Write(ex);
                return new string[] { "GenererenDocumentMislukt", ex.Message };
            }
            return new string[] { "", "" };
        }

        /// <summary>
        /// Has the table renderer turn the generated message into a PDF that the screen opens.
        /// </summary>
        public static string[] RenderenBericht(bool enkelvoudig, Klantrelatie klantrelatie, Consolidatie consolidatie, string rapportagejaar, SBRInloggegevens inloggegevens)
        {
            string bericht = SBRBestand(enkelvoudig, klantrelatie, consolidatie, SBRType.Bericht, rapportagejaar);
            // Only the generated message file is needed; message data is not read.
            if (!File.Exists(bericht)) return new string[] { "GeenBerichtGegenereerd", "" };
            var service = new SBR_TableRender.SemansysTableRenderWebService { CookieContainer = new CookieContainer() };
            try
            {
                var login = service.LogIn(inloggegevens.SBREMail, inloggegevens.SBRWachtwoord);
                if (login == null || !login.Success) return new string[] { "InloggenMislukt", "" };
                // Asks for Dutch labels with the standard XBRL label role. The other arguments are
                // passed exactly as the service expects them.
                var resultaat = service.TrySemansys(File.ReadAllBytes(bericht), "", "nl-NL", "http://www.xbrl.org/2003/role/label", 0, 0, false, false, true, false, true, 9, "", "", "", "", "", "");
                service.LogOut();
                if (!resultaat.Success || resultaat.PdfDocument == null) return new string[] { "TonenDocumentMislukt", resultaat.ReportMessage };
                // The PDF goes to the BerichtTonen path, where the screen opens it.
                File.WriteAllBytes(SBRBestand(enkelvoudig, klantrelatie, consolidatie, SBRType.BerichtTonen, rapportagejaar), resultaat.PdfDocument);
            }
            catch (Exception ex)
            {
                Microsoft.Practices.EnterpriseLibrary.Logging.Logger.Write(ex);
                return new string[] { "TonenDocumentMislukt", ex.Message };
            }
            return new string[] { "", "" };
        }

        /// <summary>
        /// Deposits the generated message and keeps its kenmerk and date in the message data.
        /// </summary>
        public static string[] DeponerenBericht(bool enkelvoudig, Klantrelatie klantrelatie, Consolidatie consolidatie, string rapportagejaar, SBRInloggegevens inloggegevens)
        {
            string bericht = SBRBestand(enkelvoudig, klantrelatie, consolidatie, SBRType.Bericht, rapportagejaar);
            var berichtgegevens = Taxonomie == null ? null : Taxonomie.Berichtgegevens;
            // Both the generated message and loaded message data are required, because the kenmerk
            // is stored in the message data.
            if (!File.Exists(bericht) || berichtgegevens == null) return new string[] { "GeenBerichtGegenereerd", "" };
            var service = new SBR_CommunicatorService.SemansysCommunicatorWebService { CookieContainer = new CookieContainer() };
            try
            {
                var login = service.LogIn(inloggegevens.SBREMail, inloggegevens.SBRWachtwoord);
                if (login == null || !login.Success) return new string[] { "InloggenMislukt", "" };
                // The company is identified by its KvK number. The SBRIntermediair flag decides
                // whether the sender acts as an intermediary or as the company itself.
                var resultaat = service.DepositDocument(File.ReadAllBytes(bericht), Path.GetFileName(bericht), "Jaarverantwoording", "", inloggegevens.SBRKVKNummer,
                    SBR_CommunicatorService.CompanyBusinessNumber.KvK, inloggegevens.SBRIntermediair ? SBR_CommunicatorService.CompanyBusinessRole.Intermediair : SBR_CommunicatorService.CompanyBusinessRole.Bedrijf, "", "");
                service.LogOut();
                if (!resultaat.Success) return new string[] { "DeponerenDocumentMislukt", resultaat.ReportMessage };
                // StatusBericht later sends this kenmerk and this local time to the service.
                berichtgegevens.Kenmerk = resultaat.Kenmerk;
                berichtgegevens.Aanleverdatum = DateTime.Now;
                // A failed save is only logged, so the method still reports success while the
                // kenmerk sits in memory only.
                Opslaan(SBRBestand(enkelvoudig, klantrelatie, consolidatie, SBRType.Berichtgegevens, rapportagejaar), berichtgegevens);
            }
            catch (Exception ex)
            {
                Microsoft.Practices.EnterpriseLibrary.Logging.Logger.Write(ex);
                return new string[] { "DeponerenDocumentMislukt", ex.Message };
            }
            return new string[] { "", "" };
        }

        /// <summary>
        /// Asks the status of the deposited message and adds it to the message data.
        /// </summary>
        public static string[] StatusBericht(bool enkelvoudig, Klantrelatie klantrelatie, Consolidatie consolidatie, string rapportagejaar, SBRInloggegevens inloggegevens)
        {
            var berichtgegevens = Taxonomie == null ? null : Taxonomie.Berichtgegevens;
            // A message can only be followed after DeponerenBericht has stored its kenmerk.
            if (berichtgegevens == null || string.IsNullOrEmpty(berichtgegevens.Kenmerk)) return new string[] { "GeenBerichtGedeponeerd", "" };
            var service = new SBR_CommunicatorService.SemansysCommunicatorWebService { CookieContainer = new CookieContainer() };
            try
            {
                var login = service.LogIn(inloggegevens.SBREMail, inloggegevens.SBRWachtwoord);
                if (login == null || !login.Success) return new string[] { "InloggenMislukt", "" };
                var resultaat = service.GetStatusProcesses(berichtgegevens.Kenmerk, berichtgegevens.Aanleverdatum, null);
                service.LogOut();
                if (!resultaat.Success) return new string[] { "StatusOpvragenMislukt", resultaat.ReportMessage };
                // The current code is overwritten, and each successful call adds one history
                // entry. BerichtStatussen must not be null.
                berichtgegevens.StatusCode = resultaat.Status;
                berichtgegevens.BerichtStatussen.Add(new BerichtStatus { StatusCode = resultaat.Status, StatusOmschrijving = resultaat.ReportMessage, StatusDatum = DateTime.Now });
                Opslaan(SBRBestand(enkelvoudig, klantrelatie, consolidatie, SBRType.Berichtgegevens, rapportagejaar), berichtgegevens);
            }
            catch (Exception ex)
            {
                Microsoft.Practices.EnterpriseLibrary.Logging.Logger.Write(ex);
                return new string[] { "StatusOpvragenMislukt", ex.Message };
            }
            return new string[] { "", "" };
        }
    }
}
