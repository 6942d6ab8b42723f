/*
 * Holds scheduled-task definitions saved as XML, a language lookup that resolves interface texts
 * from per-language XML files with a Dutch fallback, and many plain data records for budgets,
 * periods, ledger rubrics and consolidation. TaakplannerBestand reads its file through the
 * XMLBestand base, deserializes that text with ObjectSerializer and copies the tasks into its own
 * list; saving serializes the object back into the document before the base writes it. Taalmodule
 * is created only through GetInstance, which loads the selected-language file plus fixed Dutch,
 * English and German files into static fields shared by every caller. Each lookup builds an XPath
 * from a section, a class name and an id, asks the current file, then the Dutch file, then a
 * default or placeholder.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Xml.Linq;
using System.Xml.Serialization;
using System.Reflection;
using BelvaRix;
using SQLData = Lanlerix.SQLData;

namespace ValbeVel
{
    public class Taak
    {
        public string Code { get; set; }
        public string Omschrijving { get; set; }
        public DateTime Start { get; set; }
        public TaakInterval Interval { get; set; }
        public TaakType Type { get; set; }
        public string Selectie { get; set; }
        public Boolean Budget { get; set; }
        public BronType BronType { get; set; }
        public ExportType ExportType { get; set; }
        public string Template { get; set; }
        public Boolean BronPerDochter { get; set; }
        public string EmailAdres { get; set; }
        public string Onderwerp { get; set; }
        /// <summary>
        /// The constructor makes this list empty rather than null, so callers can add month numbers
        /// to it directly.
        /// </summary>
        public List<int> Maanden { get; set; }

        /// <summary>
        /// Defaults make a new task usable before editing: start at the current local time, daily
        /// interval, Inlezen type and no months; the remaining fields keep their type defaults
        /// (null strings, false booleans, zero-valued enums).
        /// </summary>
        public Taak()
        {
            Start = DateTime.Now;
            Interval = TaakInterval.Dagelijks;
            Type = TaakType.Inlezen;
            Maanden = new List<int>();
        }
    }

    /// <summary>
    /// The XmlRoot name is the root element written when Opslaan serializes this object and
    /// expected when Inlezen deserializes the file text.
    /// </summary>
    [Serializable]
    [XmlRoot("TaakplannerBestand")]
    public class TaakplannerBestand : XMLBestand
    {
        private List<Taak> taken;
        /// <summary>
        /// This constructor leaves taken null, unlike the path constructor, which starts with an
        /// empty list.
        /// </summary>
        protected TaakplannerBestand() { }
        /// <summary>
        /// Passes null as the base's second argument; because the list starts empty, calling
        /// Opslaan before Inlezen writes a file with no tasks.
        /// </summary>
        public TaakplannerBestand(string volledigPad)
            : base(volledigPad, null)
        {
            taken = new List<Taak>();
        }

        public List<Taak> Taken
        {
            get { return taken; }
            set { taken = value; }
        }

        /// <summary>
        /// When the file does not exist it returns at once and the current list is kept. Otherwise
        /// base.Inlezen loads the file into Inhoud, its text is deserialized into a separate
        /// TaakplannerBestand, and that object's tasks go into a new list that replaces whatever
        /// this instance held, so reading twice does not duplicate tasks.
        /// </summary>
        public override void Inlezen()
        {
            if (!File.Exists(VolledigPad)) { return; }
            base.Inlezen();
            var deserialized = ObjectSerializer.DeserializeObject<TaakplannerBestand>(Inhoud.ToString());

            // Hack
            this.taken = new List<Taak>();

            // Only the task references are copied; the deserialized wrapper object is dropped
            // after this loop.
            foreach (Taak taak in deserialized.Taken)
            {
                this.taken.Add(taak);
            }
        }

        /// <summary>
        /// Serializes the whole object, including Taken, to a string, parses it into documentInhoud
        /// and only then calls base.Opslaan, so the base save sees the new document and not the
        /// contents from before.
        /// </summary>
        public override void Opslaan()
        {
            documentInhoud = XDocument.Parse(ObjectSerializer.SerializeObject(this));
            base.Opslaan();
        }

    }

    public class Taalmodule : XMLBestand
    {
        /// <summary>
        /// instance is the file of the selected language; the three fields below are always the
        /// Dutch, English and German files. Being static, they are shared by every caller once
        /// GetInstance has run.
        /// </summary>
        private static Taalmodule instance;
        private static Taalmodule instanceNL;
        private static Taalmodule instanceEN;
        private static Taalmodule instanceDE;
        /// <summary>
        /// Counts GetInstance calls; the private constructor resets it to zero each time a
        /// Taalmodule is built.
        /// </summary>
        private static int aantalReferenties;

        /// <summary>
        /// Takes frame 0 of a new stack trace and returns the name of the type it belongs to, which
        /// yields "Taalmodule"; NaamMaand uses it as the class name for month texts.
        /// </summary>
        private static String NaamKlasse
        {
            get { return new System.Diagnostics.StackTrace().GetFrame(0).GetMethod().ReflectedType.Name; }
        }

        /// <summary>
        /// Returns the control text from the current file, then from the Dutch file when that is
        /// null or empty, then standaard when that is non-empty, and finally "" so the result is
        /// never null. Example: a control missing from both files with standaard "Opslaan" returns
        /// "Opslaan"; without standaard it returns "".
        /// </summary>
        public string ControlTekst(string objectNaam, string id, string standaard = "")
        {
            // A null or empty id returns empty before any lookup, even when standaard is given.
            if (string.IsNullOrEmpty(id))
            {
                return string.Empty;
            }

            // objectNaam and id are pasted into the XPath unescaped, so objectNaam must not
            // contain a single quote and id must be a valid element path.
            string xpath = "/taalmodule/controls/klasse[@naam='" + objectNaam + "']/" + id;
            string inhoud = this.WaardeEnkelXElement(xpath);

            // The Dutch file is asked only when it has been loaded and the current file gave
            // nothing; when the selected language is Dutch, the same lookup simply runs twice.
            if (instanceNL != null && string.IsNullOrEmpty(inhoud))
            {
                inhoud = instanceNL.WaardeEnkelXElement(xpath);
            }

            if (string.IsNullOrEmpty(inhoud) && !string.IsNullOrEmpty(standaard))
            {
                inhoud = standaard;
            }

            if (inhoud == null)
            {
                inhoud = "";
            }
            return inhoud;
        }

        /// <summary>
        /// Same two-file lookup as ControlTekst in the teksten section, but with no default value;
        /// a miss in both files returns "".
        /// </summary>
        public string Tekst(string objectNaam, string id)
        {
            if (string.IsNullOrEmpty(id))
            {
                return string.Empty;
            }

            string xpath = "/taalmodule/teksten/klasse[@naam='" + objectNaam + "']/" + id;
            string inhoud = this.WaardeEnkelXElement(xpath);

            if (instanceNL != null && string.IsNullOrEmpty(inhoud))
            {
                inhoud = instanceNL.WaardeEnkelXElement(xpath);
            }

            if (inhoud == null)
            {
                inhoud = "";
            }

            return inhoud;
        }

        /// <summary>
        /// Does not use the selected-language instance: it picks the Dutch, English or German file
        /// from GeselecteerdeTaalRubricering, or from GeselecteerdeTaal when that is empty,
        /// matching the exact words "Nederlands", "English" or "Deutsch". Any other value leaves
        /// inhoud empty, so the Dutch file is used. The static files are used without null checks,
        /// so GetInstance must have run first. There is no final step turning null into "", so the
        /// result is whatever the Dutch lookup gives.
        /// </summary>
        public string TekstRubricering(string objectNaam, string id)
        {
            if (string.IsNullOrEmpty(id))
            {
                return string.Empty;
            }

            string taal = ConfigMgr.GeselecteerdeTaalRubricering;
            if(string.IsNullOrEmpty(taal))
            {
                taal = ConfigMgr.GeselecteerdeTaal;
            }

            string xpath = "/taalmodule/teksten/klasse[@naam='" + objectNaam + "']/" + id;
            string inhoud = "";

            if (taal == "Nederlands")
            {
                inhoud = instanceNL.WaardeEnkelXElement(xpath);
            }

            if (taal == "English")
            {
                inhoud = instanceEN.WaardeEnkelXElement(xpath);
            }

            if (taal == "Deutsch")
            {
                inhoud = instanceDE.WaardeEnkelXElement(xpath);
            }

            if (string.IsNullOrEmpty(inhoud))
            {
                inhoud = instanceNL.WaardeEnkelXElement(xpath);
            }

            return inhoud;
        }

        /// <summary>
        /// Same lookup in the meldingen section, but when both files miss it returns "Melding niet
        /// gevonden: objectNaam - id", so a missing key yields readable text naming the class and
        /// id instead of an empty string.
        /// </summary>
        public string Melding(string objectNaam, string id)
        {
            if (string.IsNullOrEmpty(id))
            {
                return string.Empty;
            }

            string xpath = "/taalmodule/meldingen/klasse[@naam='" + objectNaam + "']/" + id;
            string inhoud = this.WaardeEnkelXElement(xpath);

            if (instanceNL != null && string.IsNullOrEmpty(inhoud))
            {
                inhoud = instanceNL.WaardeEnkelXElement(xpath);
            }

            if (string.IsNullOrEmpty(inhoud))
            {
                inhoud = String.Format("Melding niet gevonden: {0} - {1}", objectNaam, id);
            }

            return inhoud;
        }

        /// <summary>
        /// A call with only two arguments binds to this overload rather than the one below, since
        /// C# prefers the candidate that needs no default parameter; the placeholder text is
        /// returned when both files miss.
        /// </summary>
        public string Foutmelding(string objectNaam, string id)
        {
            if (string.IsNullOrEmpty(id))
            {
                return string.Empty;
            }

            string xpath = "/taalmodule/foutmeldingen/klasse[@naam='" + objectNaam + "']/" + id;
            string inhoud = this.WaardeEnkelXElement(xpath);

            if (instanceNL != null && string.IsNullOrEmpty(inhoud))
            {
                inhoud = instanceNL.WaardeEnkelXElement(xpath);
            }

            if (string.IsNullOrEmpty(inhoud))
            {
                inhoud = String.Format("Foutmelding niet gevonden: {0} - {1}", objectNaam, id);
            }

            return inhoud;
        }

        /// <summary>
        /// Chosen only when standaard is passed: a non-empty standaard wins over the placeholder.
        /// Example: a missing key with standaard "Onbekende fout" returns that text, while an empty
        /// standaard still yields "Foutmelding niet gevonden: ...".
        /// </summary>
        public string Foutmelding(string objectNaam, string id, string standaard = "")
        {
            if (string.IsNullOrEmpty(id))
            {
                return string.Empty;
            }

            string xpath = "/taalmodule/foutmeldingen/klasse[@naam='" + objectNaam + "']/" + id;
            string inhoud = this.WaardeEnkelXElement(xpath);

            if (instanceNL != null && string.IsNullOrEmpty(inhoud))
            {
                inhoud = instanceNL.WaardeEnkelXElement(xpath);
            }

            if (string.IsNullOrEmpty(inhoud) && !string.IsNullOrEmpty(standaard))
            {
                inhoud = standaard;
            }

            if (string.IsNullOrEmpty(inhoud))
            {
                inhoud = String.Format("Foutmelding niet gevonden: {0} - {1}", objectNaam, id);
            }

            return inhoud;
        }

        /// <summary>
        /// Looks up the tooltips section in the current file, then in the Dutch file, and returns
        /// "" rather than null when neither has the key.
        /// </summary>
        public string Tooltip(string objectNaam, string id)
        {
            if (string.IsNullOrEmpty(id))
            {
                return string.Empty;
            }

            string xpath = "/taalmodule/tooltips/klasse[@naam='" + objectNaam + "']/" + id;
            string inhoud = this.WaardeEnkelXElement(xpath);

            if (instanceNL != null && string.IsNullOrEmpty(inhoud))
            {
                inhoud = instanceNL.WaardeEnkelXElement(xpath);
            }

            if (inhoud == null)
            {
                inhoud = "";
            }

            return inhoud;
        }

        /// <summary>
        /// The algemeen section has no class level, so the path is the id alone directly under
        /// /taalmodule/algemeen.
        /// </summary>
        public string Algemeen(string id)
        {
            if (string.IsNullOrEmpty(id))
            {
                return string.Empty;
            }

            string xpath = "/taalmodule/algemeen/" + id;
            string inhoud = this.WaardeEnkelXElement(xpath);

            if (instanceNL != null && string.IsNullOrEmpty(inhoud))
            {
                inhoud = instanceNL.WaardeEnkelXElement(xpath);
            }

            if (inhoud == null)
            {
                inhoud = "";
            }

            return inhoud;
        }

        /// <summary>
        /// Selects the bestand element whose naam attribute equals the given name and returns its
        /// value, with the same Dutch fallback; the name is inserted into the XPath unescaped like
        /// the other keys.
        /// </summary>
        public string TaalAfhankelijkBestand(string bestand)
        {
            if (string.IsNullOrEmpty(bestand))
            {
                return string.Empty;
            }

            string xpath = "/taalmodule/bestanden/bestand[@naam='" + bestand + "']";
            string inhoud = this.WaardeEnkelXElement(xpath);

            if (instanceNL != null && string.IsNullOrEmpty(inhoud))
            {
                inhoud = instanceNL.WaardeEnkelXElement(xpath);
            }

            if (inhoud == null)
            {
                inhoud = "";
            }

            return inhoud;
        }

        public String NaamMaand(int maandId)
        {
            String naamMaand = String.Empty;

            switch (maandId)
            {
                case 1:
                    naamMaand = this.Tekst(NaamKlasse, "januari");
                    break;
                case 2:
                    naamMaand = this.Tekst(NaamKlasse, "februari");
                    break;
                case 3:
                    naamMaand = this.Tekst(NaamKlasse, "maart");
                    break;
                case 4:
                    naamMaand = this.Tekst(NaamKlasse, "april");
                    break;
                case 5:
                    naamMaand = this.Tekst(NaamKlasse, "mei");
                    break;
                case 6:
                    naamMaand = this.Tekst(NaamKlasse, "juni");
                    break;
                case 7:
                    naamMaand = this.Tekst(NaamKlasse, "juli");
                    break;
                case 8:
                    naamMaand = this.Tekst(NaamKlasse, "augustus");
                    break;
                case 9:
                    naamMaand = this.Tekst(NaamKlasse, "september");
                    break;
                case 10:
                    naamMaand = this.Tekst(NaamKlasse, "oktober");
                    break;
                case 11:
                    naamMaand = this.Tekst(NaamKlasse, "november");
                    break;
                case 12:
                    naamMaand = this.Tekst(NaamKlasse, "december");
                    break;
            }
            return naamMaand;
        }

        /// <summary>
        /// Each of the four files is created and read only while its field is null, so the first
        /// call loads all four and later calls reuse them; instance keeps the path chosen on that
        /// first call. Example: first call builds four objects, each constructor resets the count
        /// to 0, and the increment leaves 1; a second call only increments, giving 2.
        /// </summary>
        public static Taalmodule GetInstance()
        {
            if (instance == null)
            {
                instance = new Taalmodule(DirectoryMgr.VolledigPadBestandGeselecteerdeTaal());
                instance.Inlezen();
            }
            if(instanceNL == null)
            {
                instanceNL = new Taalmodule(DirectoryMgr.VolledigPadBestandNederlandseTaal());
                instanceNL.Inlezen();                
            }
            if (instanceEN == null)
            {
                instanceEN = new Taalmodule(DirectoryMgr.VolledigPadBestandEngelseTaal());
                instanceEN.Inlezen();
            }
            if (instanceDE == null)
            {
                instanceDE = new Taalmodule(DirectoryMgr.VolledigPadBestandDuitseTaal());
                instanceDE.Inlezen();
            }
            aantalReferenties++;
            return instance;
        }

        /// <summary>
        /// Number of GetInstance calls since the last Taalmodule was constructed.
        /// </summary>
        public static int Referentie
        {
            get { return aantalReferenties; }
        }

        /// <summary>
        /// Private, so instances come only from GetInstance; it uses the single-argument base
        /// constructor and clears the shared count on every construction.
        /// </summary>
        private Taalmodule(string volledigPad)
            : base(volledigPad)
        {
            aantalReferenties = 0;
        }
    }

    public class ScenarioItem
    {
        public string Code { get; set; }
        public string Omschrijving { get; set; }
        public bool Standaard { get; set; }
        public bool Vervallen { get; set; }

        /// <summary>
        /// Excluded from XML serialization, so this id is lost on a save and load round trip and
        /// must be set again after reading.
        /// </summary>
        [XmlIgnore()]
        public string BudgetScenarioId {get; set; }
    }

    /// <summary>
    /// No constructor, so MutatiePercentages is null until assigned and nothing here links BronJaar
    /// to BudgetJaar.
    /// </summary>
    public class ScenarioOpbouwItem
    {
        public string BudgetScenarioCode { get; set; }
        public int BudgetJaar { get; set; }
        public string BronAdministratie { get; set; }
        public SQLData.Models.BudgetBron BronBudget { get; set; }
        public string BronScenarioCode { get; set; }
        public int BronJaar { get; set; }
        public bool Kostenplaatsen { get; set; }
        public List<BudgetPercentage> MutatiePercentages { get; set; }
    }

    public class BudgetPercentage
    {
        public string Id { get; set; }
        public decimal Percentage { get; set; }
    }

    /// <summary>
    /// Kalenderjaar is nullable, so an unset year is null rather than 0.
    /// </summary>
    public class KalenderItem
    {
        public int? Kalenderjaar { get; set; }
        public string Kalendertype { get; set; }
        public string StartPeriode1 { get; set; }
    }

    /// <summary>
    /// All fields are strings, while PeriodeItem below holds the same four values as ints and
    /// dates; no conversion between the two is defined here.
    /// </summary>
    public class PeriodeItemOpslaan
    {
        public string Jaar { get; set; }
        public string Periode { get; set; }
        public string Vanaf { get; set; }
        public string TM { get; set; }
    }

    public class PeriodeItem
    {
        public int Jaar { get; set; }
        public int Periode { get; set; }
        public DateTime Vanaf { get; set; }
        public DateTime TM { get; set; }
    }

    public class Inloggegeven
    {
        public string Klantrelatie_Id { get; set; }
        public string NaamFormulier { get; set; }
        public Boolean Operationeel { get; set; }
        /// <summary>
        /// ControlGegevens uses LDictionary with string keys and string values and is null until
        /// assigned.
        /// </summary>
        public LDictionary<string, string> ControlGegevens { get; set; }
    }


    public class Opmaakgegeven
    {
        public string Code { get; set; }
        public string Waarde { get; set; }
    }

    public class Layoutgegevens
    {
        public Boolean OnlineLayout { get; set; }
        public string MenuAchtergrond { get; set; }
        public string MenuVoorgrond { get; set; }
        public string MenuAchtergrondGeselecteerd { get; set; }
        public string MenuVoorgrondGeselecteerd { get; set; }
    }

    public class GrootboekrekeningM
    {
        public string Rekeningnummer { get; set; }
        public string Omschrijving { get; set; }
        public SQLData.Models.Rekeningtype Rekeningtype { get; set; }
        public Boolean Verwijderen { get; set; }
    }

    public class RubrieknaamM
    {
        public long RubriekId { get; set; }
        public string Rubrieknaam { get; set; }
    }

    public class RubriekM
    {
        public long RubriekId { get; set; }
        public string Omschrijving { get; set; }
        public string OmschrijvingAdmin { get; set; }
        /// <summary>
        /// Parent_BalansVW_Id is nullable, so null stands for a rubric without a parent.
        /// </summary>
        public long? Parent_BalansVW_Id { get; set; }
        public SQLData.Models.Rubriektype Rubriektype { get; set; }
        public Boolean Maatwerk { get; set; }
        public Boolean Verbergen { get; set; }
        public long Sortering { get; set; }
    }

    public class RubriceringM
    {
        public long RubriceringId { get; set; }
        public string Rekeningnummer { get; set; }
        public string Omschrijving { get; set; }
        public string Kostenplaats { get; set; }
        public long RubriekId { get; set; }
        public int Jaar { get; set; }
        public int Periode { get; set; }
        public decimal Debet { get; set; }
        public decimal Credit { get; set; }
    }

    public class PeriodesaldoM
    {
        public string Rekeningnummer { get; set; }
        public string Omschrijving { get; set; }
        public string Kostenplaats { get; set; }
        public decimal Debet { get; set; }
        public decimal Credit { get; set; }
    }

    public class PeriodeM
    {
        public int Jaar { get; set; }
        public int Periode { get; set; }
    }

    public class SB_BrongegevensM
    {
        public string KlanrelatieId { get; set; }
        public long BronbestandId { get; set; }
        public string Bron { get; set; }
        public string Periode { get; set; }
        public Boolean Verwijderen { get; set; }
    }

    public class RGSClass
    {
        public string RGSCode { get; set; }
        public string OfflineId { get; set; }

    }

    public class RGSCode
    {
        public string GrootboekNr { get; set; }
        public string Code { get; set; }
    }

    public class BudgetVerdeling
    {
        public string Id { get; set; }
        public string Omschrijving { get; set; }
        public List<decimal> Percentages { get; set; }

        /// <summary>
        /// Starts with an empty list; nothing checks the number of percentages or their sum.
        /// </summary>
        public BudgetVerdeling()
        {
            Percentages = new List<decimal>();
        }
    }

    /// <summary>
    /// Each flag has its own settings (RekenRubriekId and Percentage, or VerdelingId), and nothing
    /// here prevents both flags from being true at once.
    /// </summary>
    public class BudgetBerekening
    {
        public string RubriekId { get; set; }
        public Boolean BerekenPercentage { get; set; }
        public string RekenRubriekId { get; set; }
        public decimal Percentage { get; set; }
        public Boolean BerekenVerdeling { get; set; }
        public string VerdelingId { get; set; }
    }

    public class BrugstaatVerzameling
    {
        public List<Klantrelatie> Klantrelatie { get; set; }
        public List<BrugstaatItem> Brugstaat { get; set; }

        /// <summary>
        /// Both lists start empty, so items can be added without a null check.
        /// </summary>
        public BrugstaatVerzameling()
        {
            Klantrelatie = new List<Klantrelatie>();
            Brugstaat = new List<BrugstaatItem>();
        }
    }

    public class BrugstaatItem
    {
        public string GrootboekNr { get; set; }
        public string Omschrijving { get; set; }
        public string DatacontainerId { get; set; }
        public string DatacontainerNaam { get; set; }
        /// <summary>
        /// Maps a string key to a decimal amount; with a standard Dictionary, assigning through the
        /// indexer overwrites an existing key while Add throws on a duplicate.
        /// </summary>
        public Dictionary<string, decimal> Klantrelaties { get; set; }

        /// <summary>
        /// Creates the dictionary so amounts can be stored straight away.
        /// </summary>
        public BrugstaatItem()
        {
            Klantrelaties = new Dictionary<string, decimal>();
        }
    }

    public class CynetoAktie
    {
        public string Omschrijving { get; set; }
        public CynetoAktieType AktieType { get; set; }
    }
    
    public class Journaalpostgegeven
    {
        public string Id { get; set; }
        public int Jaar { get; set; }
        public int Periode { get; set; }
        public string Sortering { get; set; }
        public string Opmerking { get; set; }
    }

    public class Eliminatiegegeven
    {
        public int Jaar { get; set; }
        public int Periode { get; set; }
        public string Id { get; set; }
        public decimal BedragVoorEliminatie { get; set; }
        public decimal Debet { get; set; }
        public decimal Credit { get; set; }
        public string Sortering { get; set; }
        public string Opmerking { get; set; }
        /// <summary>
        /// Wijzigbaar is a plain flag; nothing in this class blocks changes when it is false.
        /// </summary>
        public Boolean Wijzigbaar { get; set; }
    }

}
