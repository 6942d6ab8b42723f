/*
 * Exports a client's fiscal codes and amounts for one chosen year as semicolon-separated text.
 * Export first checks the form's file name and year. From the client's period count and start
 * period it works out which source file closes that year, finds that file in the client's path
 * list and hands it to ProcessBronBestand. That method fills a four-column DataTable with rows:
 * one for the computed result under code 11f, one per imported record and one per journal-posted
 * container, each booked under the nearest container that has a fiscal code. Export then writes a
 * header and one line per row; the form is built lazily by Formulier, which must be read before
 * members that use formulier.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using System.Windows.Forms;
using ValbeVel;
using BelvaRix;
using Noogen.Validation;
using static BelvaRix.ConfigMgr;
using System.Data;

namespace TorroNia
{
    /// <summary>
    /// An ExportBase implementation: the overridden properties identify it and supply its form, and
    /// Export does the work.
    /// </summary>
    public class BridenexCsv : ExportBase
    {
        /// <summary>
        /// Separates name segments in flattened container keys, so a container C under B under A
        /// gets the key "A##B##C".
        /// </summary>
        public const String NIVEAU_SCHEIDING = "##";
        /// <summary>
        /// Null until Formulier is read, and null again once the form is disposed; Export does
        /// nothing while it is null.
        /// </summary>
        private FrmBridenexCsvExport formulier;
        /// <summary>
        /// Cache for DataContainersFromTemplateAsPlatteLijst, filled on its first read and kept for
        /// the life of this object.
        /// </summary>
        private Dictionary<String, DataContainer> _dataContainersFromTemplateAsPlatteLijst;
        private Dictionary<String, DataContainer> _platteLijst;

        public override ValidationProvider ValidationProvider
        {
            // Dereferences formulier directly, so Formulier must have been read and the form must
            // not have been disposed since.
            get { return formulier.ValidationProvider; }
        }

        public String NaamKlasse
        {
            get { return this.GetType().Name; }
        }

        public override IEnumerable<LicentieType> BeschikbaarBijModule
        {
            get  // Kan overal gebruikt worden, dus alle licentietypes doorgeven
            {
                yield return LicentieType.Alle;
            }
        }

        public override string Naam
        {
            get { return "Nextens Fiscaal (Csv)"; }
        }

        public override string Id
        {
            get { return "Bridenex_Csv"; }
        }

        public override bool IsRadioButton
        {
            get { return false; }
        }

        public override Form Formulier
        {
            get
            {
                // The form is created once and reused; the Disposed handler clears the field, so
                // the next read builds a new form.
                if (this.formulier == null)
                {
                    formulier = new FrmBridenexCsvExport();
                    formulier.Disposed += new EventHandler(formulier_Disposed);
                }
                // Assigned on every read, so a reused form always shows the exporter's current
                // client.
                formulier.Klantrelatie = Klantrelatie;
                return formulier;
            }
        }

        void formulier_Disposed(object sender, EventArgs e)
        {
            formulier = null;
        }

        /// <summary>
        /// Tells GetPossibleBronbestanden whether a period falls in the next calendar year. With 12
        /// periods it is true when start plus offset is a multiple of 12, e.g. start 6 and offset
        /// 6; offset 0 never counts. With 4 periods it is true when the month number dropped since
        /// the previous one, e.g. 12 then 3. For any other count it is false.
        /// </summary>
        private bool IsNewYearCrossed(int idx, int huidigePeriode, int aantalPeriodes, int vorigeMaand)
        {
            if (idx > 0 && aantalPeriodes == 12)
            {
                return (huidigePeriode + idx) % aantalPeriodes == 0;
            }
            else if (aantalPeriodes == 4 && vorigeMaand > huidigePeriode)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Returns one expected file name per period, in period order, as
        /// Bronbestand_&lt;year&gt;_&lt;NN&gt;.xml. Once a period crosses into the next year,
        /// crossedYear keeps every later name on jaar + 1. Throws when the form's client or its
        /// period count is null.
        /// </summary>
        private String[] GetPossibleBronbestanden(int jaar)
        {
            if (formulier.Klantrelatie == null || formulier.Klantrelatie.AantalPeriodes == null)
            {
                throw new Exception("BridenexCsv: KlantRelatie is niet goed geinitieerd!");
            }
            KeyValueComb<int, String> aantalPeriodes = formulier.Klantrelatie.AantalPeriodes;
            Int32 aantal = aantalPeriodes.Key;
            Boolean crossedYear = false;
            Int32 maand;
            Int32[] maanden = new Int32[aantal];
            String[] bronBestandsNamen = new String[aantal];
            // Months run from startPeriode + 1 and wrap: with StartPeriode 6 the names are jaar_07
            // to jaar_12, then (jaar + 1)_01 to (jaar + 1)_06; with StartPeriode 0 they are
            // jaar_01 to jaar_12.
            if (aantal == 12)//Maandelijks
            {
                Int32 startPeriode = formulier.Klantrelatie.StartPeriode;
                for (int volgnummerBronbestand = 0; volgnummerBronbestand < aantal; volgnummerBronbestand++)
                {
                    maand = (int)((startPeriode + volgnummerBronbestand) % aantal) + 1;
                    String maandNaam = maand.ToString().PadLeft(2, '0');

                    if (crossedYear || IsNewYearCrossed(volgnummerBronbestand, startPeriode, aantal, -1))
                    {
                        crossedYear = true;
                        bronBestandsNamen[volgnummerBronbestand] = String.Format("Bronbestand_{0}_{1}.xml", jaar + 1, maandNaam);
                    }
                    else
                    {
                        bronBestandsNamen[volgnummerBronbestand] = String.Format("Bronbestand_{0}_{1}.xml", jaar, maandNaam);
                    }
                }
            }
            else if (aantal == 4)//Tertiaal
            {
                Int32 startPeriode = formulier.Klantrelatie.StartPeriode;
                //Tertiaal heeft standaard 4 perioden; dus 12/4 = 3
                Int32 vorigeMaand = -1;
                maand = startPeriode;
                for (int volgnummerBronbestand = 0; volgnummerBronbestand < aantal; volgnummerBronbestand++)
                {
                    // Advances three months, wrapping past 12. From StartPeriode 0 this gives 3,
                    // 6, 9, 12, all in jaar. From StartPeriode 6 it gives 9, 12, 3, 6, and the
                    // drop from 12 to 3 moves the last two into jaar + 1.
                    maand = ((maand + 2) % 12) + 1;
                    maanden[volgnummerBronbestand] = maand;
                    String maandNaam;
                    if (maand < 10)
                    {
                        maandNaam = String.Format("0{0}", maand);
                    }
                    else
                    {
                        maandNaam = maand.ToString();
                    }

                    if (crossedYear || IsNewYearCrossed(volgnummerBronbestand, maand, aantal, vorigeMaand))
                    {
                        crossedYear = true;
                        bronBestandsNamen[volgnummerBronbestand] = String.Format("Bronbestand_{0}_{1}.xml", jaar + 1, maandNaam);
                    }
                    else
                    {
                        bronBestandsNamen[volgnummerBronbestand] = String.Format("Bronbestand_{0}_{1}.xml", jaar, maandNaam);
                    }

                    // Kept so the next pass can detect the month number going down.
                    vorigeMaand = maand;
                }
            }
            else
            {
                // Any other count numbers the periods 1 to aantal. IsNewYearCrossed is false for
                // these counts, so every name uses jaar; a count of 1 gives only
                // Bronbestand_<jaar>_01.xml.
                for (int volgnummerBronbestand = 1; volgnummerBronbestand <= aantal; volgnummerBronbestand++)
                {
                    maanden[volgnummerBronbestand - 1] = volgnummerBronbestand;
                    String periodeNaam;
                    if (volgnummerBronbestand < 10)
                    {
                        periodeNaam = String.Format("0{0}", volgnummerBronbestand);
                    }
                    else
                    {
                        periodeNaam = volgnummerBronbestand.ToString();
                    }

                    if (crossedYear || IsNewYearCrossed(volgnummerBronbestand, volgnummerBronbestand, aantal, -1))
                    {
                        crossedYear = true;
                        bronBestandsNamen[volgnummerBronbestand - 1] = String.Format("Bronbestand_{0}_{1}.xml", jaar + 1, periodeNaam);
                    }
                    else
                    {
                        bronBestandsNamen[volgnummerBronbestand - 1] = String.Format("Bronbestand_{0}_{1}.xml", jaar, periodeNaam);
                    }
                }
            }
            return bronBestandsNamen;
        }

        private Dictionary<String, DataContainer> DataContainersFromTemplateAsPlatteLijst
        {
            get
            {
                // The template file at DirectoryMgr's path is read, deserialized into the
                // container tree and flattened only once. Later reads return the cached
                // dictionary, so the object never sees later changes to the template.
                if (_dataContainersFromTemplateAsPlatteLijst == null)
                {
                    XMLBestand templateBestand = new XMLBestand(DirectoryMgr.VolledigPadBronbestandContainerTemplate());
                    templateBestand.Inlezen();
                    LDictionary<String, DataContainer> templateContainers = ObjectSerializer.DeserializeObject<LDictionary<String, DataContainer>>(templateBestand.Inhoud.ToString());
                    _dataContainersFromTemplateAsPlatteLijst = DataContainersAlsPlatteLijst(templateContainers);
                }
                return _dataContainersFromTemplateAsPlatteLijst;
            }
        }public Dictionary<String, DataContainer> DataContainersAlsPlatteLijst(LDictionary<String, DataContainer> dataContainers)
        {
            // Flattens the tree depth-first into a single dictionary keyed by path, starting at
            // the top level with an empty prefix.
            var platteLijst = new Dictionary<String, DataContainer>();
            Int32 teller = 1;
            String prefix = String.Empty;
            MaakPlatteLijstMetDataContainers(dataContainers, platteLijst, ref prefix, ref teller);
            return platteLijst;
        }
        /// <summary>
        /// Adds each container at this level under its path and recurses into its subcontainers.
        /// prefix is passed by ref and shared across the recursion: descending sets it to the
        /// child's path, and each call cuts one segment before it returns, so later siblings see
        /// their parent's path again. For A with children B (which has child E) and C, the keys are
        /// A, A##B, A##B##E, A##C.
        /// </summary>
        private void MaakPlatteLijstMetDataContainers(LDictionary<String, DataContainer> dataContainers, Dictionary<String, DataContainer> platteLijstMetDataContainers, ref String prefix, ref Int32 niveau)
        {
            if (platteLijstMetDataContainers == null)
            {
                platteLijstMetDataContainers = new Dictionary<String, DataContainer>();
            }

            if (dataContainers == null)
            {
                return;
            }

            String nieuwePrefix;
            foreach (KeyValueComb<String, DataContainer> container in dataContainers)
            {
                // A top-level container's key is its own Naam; a deeper container appends its Naam
                // to its parent's path.
                nieuwePrefix = String.IsNullOrEmpty(prefix) ? container.Value.Naam : prefix + NIVEAU_SCHEIDING + container.Value.Naam;
                try
                {
                    // Dictionary.Add throws on a duplicate path, e.g. two siblings with the same
                    // Naam, and that exception ends the whole flattening.
                    platteLijstMetDataContainers.Add(nieuwePrefix, container.Value);
                }
                catch (Exception ex)
                {
                    throw ex;
                }

                if (container.Value.SubContainers.Count > 0)
                {
                    prefix = nieuwePrefix;
                    MaakPlatteLijstMetDataContainers(container.Value.SubContainers, platteLijstMetDataContainers, ref prefix, ref niveau);
                }
            }

            // Verder gaan eenmaal alle subcontainers geinspecteerd zijn...
            // Bij tekort huidige niveau maak het prefix string een niveau korter
            var idx = prefix.LastIndexOf(NIVEAU_SCHEIDING);
            // With no separator left, the prefix held a single top-level name and becomes empty;
            // otherwise the last segment is cut, so "A##B" becomes "A". This only restores the
            // parent's path when no Naam itself contains the separator.
            if (idx == -1)
            {
                prefix = String.Empty;
            }

            else if (idx >= 0)
            {
                prefix = prefix.Substring(0, idx);
            }
        }

        /// <summary>
        /// Adds nieuwBedrag to the running total for fiscaalCode, or inserts the code if it is new:
        /// with 11f at 100, adding 25 leaves 125.
        /// </summary>
        private void ProcessFiscaalCodeAndAmounts(Dictionary<String, Decimal> fiscaalCodesEnBedragen,
                                  String fiscaalCode,
                                  Decimal nieuwBedrag)
        {
            // Update de dictionary fiscaalsCodesEnBedragen. Key == FiscaalCode
            if (fiscaalCodesEnBedragen.ContainsKey(fiscaalCode))
            {
                Decimal bedrag = fiscaalCodesEnBedragen[fiscaalCode] + nieuwBedrag;
                fiscaalCodesEnBedragen[fiscaalCode] = bedrag;
            }
            else
            {
                fiscaalCodesEnBedragen.Add(fiscaalCode, nieuwBedrag);
            }
        }

        /// <summary>
        /// Appends rows for one source file: the computed result under 11f, one row per imported
        /// record and one per container with journal postings. Rows with the same code are appended
        /// separately, not summed.
        /// </summary>
        private void ProcessBronBestand(String bronBestandsNaam, DataTable fiscaalCodesEnBedragen)
        {
            Bronbestand bestand = new Bronbestand(bronBestandsNaam);
            bestand.Inlezen();

            if (!bestand.ContainersBruikbaarVoorBudget) // Eventuele ongecodeerde containers coderen bv
            {
                bestand.UpdateContainersFromTemplate();
            }

            Dictionary<DataContainer, DataContainer> gekoppeldeContainers = bestand.LaadGekoppeldeContainers();

            // The result is the sum of BedragNaJournalisering over the first two subcontainers of
            // the first top-level container; First and ElementAt throw when the file has fewer.
            Decimal resultaatRekening = bestand.Datacontainers.First().Value.SubContainers.First().Value.BedragNaJournalisering;
            Decimal resultatenRekening = bestand.Datacontainers.First().Value.SubContainers.ElementAt(1).Value.BedragNaJournalisering;
            Decimal resultaat = resultaatRekening + resultatenRekening;

            // Regel met code 11f toevoegen met het berekende resultaat (naar beneden afgerond)
            DataRow nieuwRij = fiscaalCodesEnBedragen.NewRow();
            nieuwRij[0] = "11f";
            // decimal.Floor rounds toward negative infinity, so 1234.7 gives 1234 and -1234.3
            // gives -1235.
            nieuwRij[1] = decimal.Floor(resultaat);
            // Column 2, the previous year, is 0 in every row this method adds.
            nieuwRij[2] = 0;
            nieuwRij[3] = "Berekend resultaat Lanlerix";
            fiscaalCodesEnBedragen.Rows.Add(nieuwRij);

            Dictionary<String, DataContainer> lijstVanImportRecIdEnDataContainers = bestand.LijstVanImportRecIdEnDataContainerComb;
            foreach (KeyValuePair<String, DataContainer> pair in lijstVanImportRecIdEnDataContainers)
            {
                String importRecId = pair.Key;
                DataContainer container = pair.Value;

                // Container corrigeren voor alleen bedrag negatief maken (boekhouding maakt credit debet etc maar dat wordt gauw onoverzichtelijk 
                // dus dat hier corrigeren)
                DataContainer corrContainer = container;
                // The linked container is used when the amount lies on the opposite side: a debit
                // container with a negative amount, or a credit container with a positive one.
                if (gekoppeldeContainers.ContainsKey(container) && ((container.IsDebet && container.BedragVoorAutoCorrectie < 0) || (!container.IsDebet && container.BedragVoorAutoCorrectie > 0)))
                {
                    corrContainer = gekoppeldeContainers[container];
                }

                // Omhoog navigeren tot er een bruikbare fiscale code gevonden wordt.
                while (corrContainer != null && String.IsNullOrEmpty(corrContainer.CodeFiscaal)) // while ipv if ivm mogelijk staffelingsniveau
                {
                    // Climbs until a container with a fiscal code is found; if no ancestor up to
                    // the root has one, the record gets no row.
                    corrContainer = corrContainer.Parent;
                }
                if (corrContainer != null)
                {
                    // The amount and description come from the original container's record, even
                    // when corrContainer is the linked container or an ancestor.
                    ImportRecord iRecord = container.Rubricering[importRecId];
                    var bedragDatabase = iRecord.Bedrag;
                    // Math.Round on a decimal uses banker's rounding, so 2.5 becomes 2 and 3.5
                    // becomes 4; records that round to 0 get no row.
                    bedragDatabase = Math.Round(bedragDatabase, 0);
                    if (bedragDatabase != 0.0M)
                    {
                        // A credit target flips the sign: a record of 1234.5 booked on a credit
                        // code rounds to 1234 and is written as -1234.
                        if (!corrContainer.IsDebet)
                        {
                            bedragDatabase = bedragDatabase * (-1);
                        }
                        DataRow rij = fiscaalCodesEnBedragen.NewRow();
                        rij[0] = corrContainer.CodeFiscaal;
                        rij[1] = bedragDatabase;
                        rij[2] = 0;
                        rij[3] = iRecord.Omschrijving;
                        fiscaalCodesEnBedragen.Rows.Add(rij);
                    }
                }
            }

            // Aanvankelijk was er geen rekening gehouden met journaalposten, maar deze moeten ook worden opgenomen hier
            // Alle journaalposten op datacontainers tellen
            Dictionary<String, DataContainer> platteLijstVanAlleContainers = new Dictionary<String, DataContainer>();
            var journaalPosten = new List<Journaalpostgegeven>();
            // Fills the dictionary of containers that the loop below walks.
            bestand.VulLijstMetDataContainersMetJournalisering(platteLijstVanAlleContainers, journaalPosten);

            var journaalPostContainers =
                from jp in platteLijstVanAlleContainers
                where !String.IsNullOrEmpty(jp.Value.CodeFiscaal)
                select jp.Value;

            // Visits every container in the list; a container with no coded ancestor, or with a
            // net amount that rounds to 0, adds nothing.
            foreach (var jpContainer in platteLijstVanAlleContainers.Values)
            {
                DataContainer corrContainer = jpContainer;
                while (corrContainer != null && String.IsNullOrEmpty(corrContainer.CodeFiscaal)) // while ipv if ivm mogelijk staffelingsniveau
                {
                    corrContainer = corrContainer.Parent;
                }
                if (corrContainer != null)
                {
                    // The net journal amount is debit minus credit, rounded the same banker's way
                    // as the records.
                    Decimal bedrag = Math.Round(jpContainer.BedragJournaliseringDebet - jpContainer.BedragJournaliseringCredit, 0);
                    if (bedrag != 0.0M)
                    {
                        // The sign depends on the Id: ids starting with 0.1. always flip, ids
                        // starting with 1. flip only for credit containers, and all others keep
                        // debit minus credit. A credit container 1.2 with debit 100 and credit
                        // 350.4 rounds to -250 and is written as 250.
                        if (jpContainer.Id.StartsWith("0.1."))
                        {
                            bedrag *= -1;
                        }
                        else if (jpContainer.Id.StartsWith("1."))
                        {
                            if (!jpContainer.IsDebet)
                            {
                                bedrag *= -1;
                            }
                        }
                        DataRow rij = fiscaalCodesEnBedragen.NewRow();
                        rij[0] = corrContainer.CodeFiscaal;
                        rij[1] = bedrag;
                        rij[2] = 0;
                        // The description names the container that carries the posting, while the
                        // code may come from an ancestor.
                        rij[3] = String.Format("Lanlerix journaalpost {0} ({1})", jpContainer.WeergaveNaam, jpContainer.Id);
                        fiscaalCodesEnBedragen.Rows.Add(rij);
                    }
                }
            }
        }

        /// <summary>
        /// Reports progress 0 through both callbacks, builds the text from the last source file of
        /// the chosen year, writes it, then reports 1.
        /// </summary>
        public override void Export(UpdateStatus updateProgressStatus, UpdateStatus updateItemProgressStatus)
        {
            if (formulier != null && formulier.Klantrelatie != null) // Dit kan gebeuren; backgroundworker kan nog een keerje maken na DialogResult.Cancel 
            {
                ValbeVel.DataUtilities.FiscaleCodesBridenexVullen(formulier.Klantrelatie);
                Klantrelatie = formulier.Klantrelatie;
                String bestandNaam = formulier.FileToSave;
                if (String.IsNullOrEmpty(bestandNaam))
                {
                    MessageBox.Show(
                            Taalmodule.GetInstance().Foutmelding(formulier.Name, "Genereren_GeenBestandOpgegeven"),
                            "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    // Returns without writing a file, as it also does when no year is chosen or
                    // when the year's last source file is not in the list.
                    return;
                }
                if (String.IsNullOrEmpty(formulier.GekozenJaar))
                {
                    MessageBox.Show(
                            Taalmodule.GetInstance().Foutmelding(formulier.Name, "Genereren_GeenJaarGekozen"),
                            "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                // Int32.Parse throws FormatException on a non-numeric year, because GekozenJaar is
                // checked only for being empty.
                Int32 jaar = Int32.Parse(formulier.GekozenJaar);

                String melding = Taalmodule.GetInstance().Melding(formulier.Name, String.Format("Genereren_{0}", Id));
                if (updateProgressStatus != null) updateProgressStatus(this, new ProgressArgs(0.0d, melding));
                if (updateItemProgressStatus != null) updateItemProgressStatus(this, new ProgressArgs(0.0d, ""));

                BronbestandPadLijst lijst = new BronbestandPadLijst(formulier.Klantrelatie.Handelsnaam);
                lijst.Inlezen();
                if (lijst == null || lijst.Count == 0)
                {
                    // An empty path list ends the export with ExportException instead of a message
                    // box.
                    throw new ExportException(formulier.Name, "Genereren_GeenBronbestand");
                }

                StringBuilder sb = new StringBuilder();
                // Columns by position: 0 code, 1 this year's amount, 2 previous year's amount, 3
                // description. ProcessBronBestand and the writer below address them by index, so
                // this order must stay.
                DataTable fiscaalCodesEnBedragen = new DataTable();
                fiscaalCodesEnBedragen.Columns.Add("FiscaleCode", typeof(String));
                fiscaalCodesEnBedragen.Columns.Add("BedragDitJaar", typeof(Decimal));
                fiscaalCodesEnBedragen.Columns.Add("BedragVorigJaar", typeof(Decimal));
                fiscaalCodesEnBedragen.Columns.Add("Omschrijving", typeof(String));

                // The header is "WA" followed by the year, then the reporting trade name, then a
                // blank line before the data rows.
                sb.AppendLine(String.Format("WA{0}", formulier.GekozenJaar));
                sb.AppendLine(formulier.Klantrelatie.Handelsnaam_Rapportage);
                sb.AppendLine();

                IEnumerable<String> bronBestanden = from pad in lijst.Values select pad;

                if (bronBestanden.Count() > 0)
                {
                    // Alleen het bronbestand van de laatste periode van het gekozen jaar verwerken
                    String[] possibleFileNames = GetPossibleBronbestanden(jaar);
                    // Only the last expected name counts; for a monthly client starting at period
                    // 6 that is Bronbestand_<jaar + 1>_06.xml.
                    Int32 countMax = possibleFileNames.Length - 1;
                    String lastPossibleFileName = possibleFileNames[countMax];
                    bool isLastPossible = false;
                    foreach (var bestandsNaam in bronBestanden)
                    {
                        // Contains matches the name anywhere in a stored path, and every matching
                        // path is processed, so two matches add both files' rows.
                        if (bestandsNaam.Contains(lastPossibleFileName))
                        {
                            isLastPossible = true;
                            ProcessBronBestand(bestandsNaam, fiscaalCodesEnBedragen);
                        }
                    }

                    if (!isLastPossible)
                    {
                        MessageBox.Show(
                            Taalmodule.GetInstance().Foutmelding(formulier.Name, "Genereren_JaarNietIngelezen"),
                            "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }

                    for (int rijnummer = 0; rijnummer < fiscaalCodesEnBedragen.Rows.Count; rijnummer++)
                    {
                        // Each row becomes "code;amount;;description", e.g. "11f;-1235;;Berekend
                        // resultaat Lanlerix". Column 2 is never written, so the third field stays
                        // empty. Amounts are formatted with the current culture.
                        sb.AppendLine(String.Format("{0};{1};;{2}", fiscaalCodesEnBedragen.Rows[rijnummer][0], fiscaalCodesEnBedragen.Rows[rijnummer][1], fiscaalCodesEnBedragen.Rows[rijnummer][3]));
                    }
                }
                else
                {
                    MessageBox.Show(
                            Taalmodule.GetInstance().Foutmelding(formulier.Name, "Genereren_JaarNietIngelezen"),
                            "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                // File.WriteAllText creates the file or overwrites an existing one, writing UTF-8
                // without a byte order mark.
                File.WriteAllText(bestandNaam, sb.ToString());

                if (updateProgressStatus != null) updateProgressStatus(this, new ProgressArgs(1.0d, melding));
                if (updateItemProgressStatus != null) updateItemProgressStatus(this, new ProgressArgs(1.0d, ""));

                MessageBox.Show(Taalmodule.GetInstance().Melding(formulier.Name, "Genereren_ExportVoltooid"), "", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
    }
}
