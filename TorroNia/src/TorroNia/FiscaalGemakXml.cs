/*
 * Builds the FiscaalGemak XML export for one client and a chosen year. Export checks the form's
 * input and reads the client's list of source-file paths. GetPossibleBronbestanden works out the
 * expected per-period file names, and ProcessBronBestand runs on each path that contains the last
 * period's name. ProcessBronBestand appends DataTable rows of code, amount, previous-year amount 0
 * and description; Export merges these rows per code into Records and serializes a
 * FiscaalGemakBestand to the chosen file. Export, ValidationProvider and GetPossibleBronbestanden
 * read the form that Formulier creates lazily, so Formulier must be requested first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Xml;
using System.Data;
using System.Windows.Forms;

using ValbeVel;
using BelvaRix;
using Noogen.Validation;
using TorroNia.FiscaalGemak;

namespace TorroNia
{
    /// <summary>
    /// Export naar FiscaalGemak, xmlformaat.
    /// </summary>
    public class FiscaalGemakXml : ExportBase
    {
        #region variabelen
        /// <summary>
        /// Created by the Formulier getter and reset to null when the form is disposed.
        /// </summary>
        private FrmFiscaalGemakXmlExport formulier;
        /// <summary>
        /// Separator placed between parent and child container names in the keys of the flattened
        /// container dictionary, for example "A##B".
        /// </summary>
        public const String NIVEAU_SCHEIDING = "##";

        #endregion variabelen
        #region properties

        /// <summary>
        /// Always false, so Export merges the rows per fiscal code instead of writing one record
        /// per row.
        /// </summary>
        public bool InlezenSpecificatie
        {
            get { return false; }
        }

        /// <summary>
        /// Delegates to the form, so it throws NullReferenceException if Formulier has not been
        /// read yet.
        /// </summary>
        public override ValidationProvider ValidationProvider
        {
            get
            {
                return this.formulier.ValidationProvider;
            }
        }

        public string NaamKlasse
        {
            get { return this.GetType().Name; }
        }

        /// <summary>
        /// Yields only the "alles" licence type.
        /// </summary>
        public override IEnumerable<ConfigMgr.LicentieType> BeschikbaarBijModule
        {
            get
            {
                yield return ConfigMgr.LicentieType.alles;
            }
        }

        /// <summary>
        /// Naam van het bestemming.
        /// </summary>
        public override string Naam
        {
            get
            {
                return "Fiscaal Gemak (Xml)";
            }
        }

        /// <summary>
        /// Id van het bestemming
        /// </summary>
        public override string Id
        {
            get
            {
                return "FiscaalGemak_Xml";
            }
        }

        public override bool IsRadioButton
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Geeft het default formulier terug voor tonen na het kiezen van het bestemming.
        /// </summary>
        public override System.Windows.Forms.Form Formulier
        {
            get
            {
                // Creates the form once and reuses it until it is disposed.
                if (this.formulier == null)
                {
                    this.formulier = new FrmFiscaalGemakXmlExport();
                    // After disposal the field is cleared, so the next read builds a fresh form
                    // instead of handing out a disposed one.
                    this.formulier.Disposed += new EventHandler(formulier_Disposed);
                }

                // Copied on every read, so the form always shows the export's current client
                // relation.
                this.formulier.Klantrelatie = this.Klantrelatie;
                return this.formulier;
            }
        }

        void formulier_Disposed(object sender, EventArgs e)
        {
            this.formulier = null;
        }

        /// <summary>
        /// Because of precedence this reads (idx &gt; 0 &amp;&amp; aantalPeriodes == 12) ? monthly
        /// test : quarterly test. With 12 periods and idx 0 the quarterly test runs, and it is
        /// false because aantalPeriodes is not 4. Monthly example: huidigePeriode 3 and idx 9 gives
        /// (3 + 9) % 12 == 0, which is true. Quarterly: true when the previous month number is
        /// higher than the current one. Any other period count gives false.
        /// </summary>
        private bool IsNewYearCrossed(int idx, int huidigePeriode, int aantalPeriodes, int vorigeMaand)
        {
            return (idx > 0 && aantalPeriodes == 12 ? (huidigePeriode + idx)%aantalPeriodes == 0 : (aantalPeriodes == 4 && vorigeMaand > huidigePeriode));
        }

        /// <summary>
        /// Returns one expected file name per period, in the form "Bronbestand_{year}_{MM}.xml".
        /// Once a period falls after the turn of the year, it and all later periods use jaar + 1.
        /// </summary>
        private string[] GetPossibleBronbestanden(int jaar)
        {
            // Throws a plain Exception when the form has no client relation or no period count.
            if (this.formulier.Klantrelatie == null || this.formulier.Klantrelatie.AantalPeriodes == null)
            {
                throw new Exception("Fiscaal Gemak: KlantRelatie is niet goed geinitieerd!");
            }


            int aantalPeriodes = this.formulier.Klantrelatie.AantalPeriodes.Key;

            // Sticky flag: once the turn of the year is detected, every later period keeps jaar +
            // 1.
            bool newYearCrossedReached = false;

            int[] maand = new int[aantalPeriodes];
            string[] bronbestandsnaam = new String[aantalPeriodes];

            if (aantalPeriodes == 12)
            {
                int totaalMaanden = 12;

                int eersteMaand = this.formulier.Klantrelatie.StartPeriode;

                
                for (int i = 0; i < totaalMaanden; i++)
                {
                    // StartPeriode 3 gives months 04 to 12 for i = 0 to 8 and then 01 to 03 for i
                    // = 9 to 11.
                    int huidigeMaand = ((this.formulier.Klantrelatie.StartPeriode + i) % totaalMaanden) + 1;

                    String huidigeMaandStr = huidigeMaand.ToString().PadLeft(2, '0');

                    // With StartPeriode 3 the test first passes at i = 9 (January), so the names
                    // run Bronbestand_{jaar}_04 up to _12 and then Bronbestand_{jaar+1}_01 up to
                    // _03.
                    if (newYearCrossedReached || IsNewYearCrossed(i, this.formulier.Klantrelatie.StartPeriode, totaalMaanden, -1))
                    {
                        newYearCrossedReached = true;
                        bronbestandsnaam[i] = String.Format("Bronbestand_{0}_{1}.xml", jaar + 1, huidigeMaandStr);
                    }
                    else
                    {
                        bronbestandsnaam[i] = String.Format("Bronbestand_{0}_{1}.xml", jaar, huidigeMaandStr);
                    }
                }
            }
            else if(aantalPeriodes == 4)
            {
                int eersteMaand = this.formulier.Klantrelatie.StartPeriode;
                int vorigeMaand = -1;
                for (int i = 0; i < aantalPeriodes; i++)
                {
                    // Advances three months: StartPeriode 0 gives 3, 6, 9 and 12, and StartPeriode
                    // 6 gives 9, 12, 3 and 6.
                    eersteMaand = ((eersteMaand + 2) % 12) + 1;
                    maand[i] = eersteMaand;
                    string maandStr = eersteMaand < 10 ? String.Format("0{0}", eersteMaand) : eersteMaand.ToString();

                    // With StartPeriode 6, month 3 follows month 12, so the test passes at i = 2;
                    // months 3 and 6 then use jaar + 1.
                    if (newYearCrossedReached || IsNewYearCrossed(i, eersteMaand, aantalPeriodes, vorigeMaand))
                    {
                        newYearCrossedReached = true;
                        bronbestandsnaam[i] = String.Format("Bronbestand_{0}_{1}.xml", jaar + 1, maandStr);
                    }
                    else
                    {
                        bronbestandsnaam[i] = String.Format("Bronbestand_{0}_{1}.xml", jaar, maandStr);
                    }
                    // Must be set after the test so that the next quarter compares against this
                    // one.
                    vorigeMaand = eersteMaand;
                }
            }
            else
            {
                // Any other period count numbers the periods 1 to aantalPeriodes. IsNewYearCrossed
                // is false here because the count is neither 12 nor 4, so every name uses jaar.
                for (int i = 1; i <= aantalPeriodes; i++)
                {
                    maand[i - 1] = i;
                    string maandStr = i < 10 ? String.Format("0{0}", i) : i.ToString();

                    if (newYearCrossedReached || IsNewYearCrossed(i, i, aantalPeriodes, -1))
                    {
                        newYearCrossedReached = true;
                        bronbestandsnaam[i - 1] = String.Format("Bronbestand_{0}_{1}.xml", jaar + 1, maandStr);
                    }
                    else
                    {
                        bronbestandsnaam[i - 1] = String.Format("Bronbestand_{0}_{1}.xml", jaar, maandStr);
                    }
                }
            }

            return bronbestandsnaam;
        }

        /// <summary>
        /// Lazily reads the container template file, deserializes it into an LDictionary, flattens
        /// it and caches the result in the backing field for later reads.
        /// </summary>
        private Dictionary<string, DataContainer> DataContainersFromTemplateAsPlatteLijst
        {
            get
            {
                if (this._dataContainersFromTemplateAsPlatteLijst == null)
                {
                    ValbeVel.XMLBestand xmlBestand = new ValbeVel.XMLBestand(ValbeVel.DirectoryMgr.VolledigPadBronbestandContainerTemplate());
                    xmlBestand.Inlezen();
                    BelvaRix.LDictionary<String, ValbeVel.DataContainer> dataContainers =
                        (BelvaRix.LDictionary<String, ValbeVel.DataContainer>)BelvaRix.ObjectSerializer.DeserializeObject<BelvaRix.LDictionary<String, ValbeVel.DataContainer>>(xmlBestand.Inhoud.ToString());

                    this._dataContainersFromTemplateAsPlatteLijst = DataContainersAlsPlatteLijst(dataContainers);
                }
                return this._dataContainersFromTemplateAsPlatteLijst;
            }
        }

        /// <summary>
        /// Flattens the container tree starting from an empty prefix. Keys are the "##"-joined
        /// names from the top level down to each container.
        /// </summary>
        public Dictionary<String, ValbeVel.DataContainer> DataContainersAlsPlatteLijst(BelvaRix.LDictionary<String, ValbeVel.DataContainer> dataContainers)
        {
            Dictionary<String, ValbeVel.DataContainer> platteLijstMetDataContainers = new Dictionary<String, ValbeVel.DataContainer>();
            int niveau = 1;
            string prefix = String.Empty;
            this.MaakPlatteLijstMetDataContainers(dataContainers, platteLijstMetDataContainers, ref prefix, ref niveau);
            return platteLijstMetDataContainers;
        }

        /// <summary>
        /// Walks the tree depth-first and adds every container under its full name. Each call
        /// leaves prefix one segment shorter than on entry, which restores the caller's prefix.
        /// Example: top level B with child C with child E gives the keys "B", "B##C" and "B##C##E".
        /// After E's level prefix goes back to "B", so a sibling F of C gets the key "B##F".
        /// </summary>
        private void MaakPlatteLijstMetDataContainers(BelvaRix.LDictionary<String, ValbeVel.DataContainer> dataContainers, Dictionary<String, ValbeVel.DataContainer> platteLijstMetDataContainers, ref String prefix, ref int niveau)
        {
            if (platteLijstMetDataContainers == null)
            {
                platteLijstMetDataContainers = new Dictionary<String, ValbeVel.DataContainer>();
            }
            if (dataContainers == null)
            {
                return;
            }
            foreach (KeyValueComb<String, DataContainer> keyDataContainerPair in dataContainers)
            {
                String fullName = String.IsNullOrEmpty(prefix) ? keyDataContainerPair.Value.Naam : prefix + NIVEAU_SCHEIDING + keyDataContainerPair.Value.Naam;
                try
                {
                    // Two containers with the same full name make Dictionary.Add throw an
                    // ArgumentException, which is raised again and stops the flattening.
                    platteLijstMetDataContainers.Add(fullName, keyDataContainerPair.Value);
                }
                catch (Exception ex)
                {
                    throw ex;
                }

                if (keyDataContainerPair.Value.SubContainers.Count > 0)
                {
                    // Set only just before recursing. The recursive call strips this segment
                    // again, so later siblings at this level still see their parent's prefix.
                    prefix = fullName;
                    this.MaakPlatteLijstMetDataContainers(keyDataContainerPair.Value.SubContainers, platteLijstMetDataContainers, ref prefix, ref niveau);
                }
            }

            // Removes the last segment, for example "B##C" becomes "B" and "B" becomes the empty
            // string.
            int pos = prefix.LastIndexOf(NIVEAU_SCHEIDING);
            if (pos == -1)
            {
                prefix = String.Empty;
            }
            else if (pos >= 0)
            {
                prefix = prefix.Substring(0, pos);
            }
        }


        /// <summary>
        /// Accumulates per code, for example an existing 100 plus a new 50 stores 150, while a new
        /// code is added with its own amount.
        /// </summary>
        private void ProcessFiscaalCodeAndAmounts(Dictionary<String, decimal> fiscaalCodesEnBedragen, String fiscaalCode, decimal nieuwBedrag)
        {
            if (fiscaalCodesEnBedragen.ContainsKey(fiscaalCode))
            {
                decimal voorgaandeTellerWaarde = fiscaalCodesEnBedragen[fiscaalCode];
                decimal bedrag = voorgaandeTellerWaarde + nieuwBedrag;


                fiscaalCodesEnBedragen[fiscaalCode] = bedrag;
            }
            else
            {
                fiscaalCodesEnBedragen.Add(fiscaalCode, nieuwBedrag);
            }
        }

        /// <summary>
        /// Adds rows to the table in three parts: the calculated result as code "11f", one row per
        /// import record that has a fiscal code, and one row per container with a non-zero journal
        /// amount. The third column is always 0.
        /// </summary>
        private void ProcessBronBestand(String bronBestandsNaam, DataTable fiscaalCodesEnBedragen)
        {
            Bronbestand xmlBestandmetData = new Bronbestand(bronBestandsNaam);
            xmlBestandmetData.Inlezen();

            if (!xmlBestandmetData.ContainersBruikbaarVoorBudget) 
            {	// data heeft structuur van vorig rijk, omzetten naar nieuwe templatestructuur (i.v.m. berekende resultaat i.p.v. winst)
                xmlBestandmetData.UpdateContainersFromTemplate();
            }

            // Maps a container to its linked counterpart, which is used below when the amount's
            // sign runs against the container's side.
            Dictionary<DataContainer, DataContainer> dictionaryGekoppeldeContainers = xmlBestandmetData.LaadGekoppeldeContainers();
            // Reads the first and second subcontainers of the first top-level container;
            // ElementAt(1) throws if there is only one.
            decimal winstOfVerliesHuidigJaar = xmlBestandmetData.Datacontainers.First().Value.SubContainers.First().Value.BedragNaJournalisering;
            decimal winstOfVerliesVorigJaar = xmlBestandmetData.Datacontainers.First().Value.SubContainers.ElementAt(1).Value.BedragNaJournalisering;

            decimal resultaatboekjaar = winstOfVerliesHuidigJaar + winstOfVerliesVorigJaar;

            DataRow fiscaalCodeHuidigJaar = fiscaalCodesEnBedragen.NewRow();
            fiscaalCodeHuidigJaar[0] = "11f";
            // Math.Floor rounds toward negative infinity, so 1234.6 becomes 1234 and -10.5 becomes
            // -11.
            fiscaalCodeHuidigJaar[1] = Math.Floor(resultaatboekjaar);
            fiscaalCodeHuidigJaar[2] = 0;
            fiscaalCodeHuidigJaar[3] = "Berekend resultaat Lanlerix";
            fiscaalCodesEnBedragen.Rows.Add(fiscaalCodeHuidigJaar);

            //Zoek alle tellerstanden met fiscale code en tel de waarden op.
            Dictionary<String, DataContainer> dataContainers = xmlBestandmetData.LijstVanImportRecIdEnDataContainerComb;

            foreach (KeyValuePair<String, DataContainer> keyDataContainerPair in dataContainers)
            {
                string importKey = keyDataContainerPair.Key;
                DataContainer meerdereDc = keyDataContainerPair.Value;
                var dataContainer = meerdereDc;

                // A debit container with a negative amount, or a credit container with a positive
                // one, is redirected to its linked container to find the fiscal code.
                if (dictionaryGekoppeldeContainers.ContainsKey(meerdereDc))
                    if ((meerdereDc.IsDebet && meerdereDc.BedragVoorAutoCorrectie < 0) || (!meerdereDc.IsDebet && meerdereDc.BedragVoorAutoCorrectie > 0))
                        dataContainer = dictionaryGekoppeldeContainers[meerdereDc];

                // Zoek naar eerste ascendente net zo lang tot het fiscaal gemak is gevonden of afgebroken wordt
                while (dataContainer != null && String.IsNullOrEmpty(dataContainer.CodeFiscaal))
                {
                    dataContainer = dataContainer.Parent;
                }

                if (dataContainer != null)
                {
                    // The amount always comes from the original container's Rubricering, even when
                    // the fiscal code comes from a linked container or a parent.
                    ImportRecord irec = meerdereDc.Rubricering[importKey];
                    decimal bedrag = irec.Bedrag;
                    // Math.Round without a mode rounds halves to the even number, so 2.5 becomes 2
                    // and 3.5 becomes 4.
                    bedrag = Math.Round(bedrag, 0);

                    if (bedrag != 0.0M)
                    {
                        // The sign follows the side of the container that holds the fiscal code:
                        // credit amounts are negated, so 500 becomes -500.
                        if (!dataContainer.IsDebet)
                        {
                            bedrag = bedrag * -1;
                        }

                        DataRow bedragregel = fiscaalCodesEnBedragen.NewRow();
                        bedragregel[0] = dataContainer.CodeFiscaal;
                        bedragregel[1] = bedrag;
                        bedragregel[2] = 0;
                        bedragregel[3] = irec.Omschrijving;
                        fiscaalCodesEnBedragen.Rows.Add(bedragregel);
                    }
                }
            }

            //bottom up omschrijving
            Dictionary<String, ValbeVel.DataContainer> platteLijstMetDataContainers = new Dictionary<String, ValbeVel.DataContainer>();
            List<ValbeVel.Journaalpostgegeven> journaalPostgegevens = new List<Journaalpostgegeven>();

            // Fills the flat list with containers that carry journal entries; the journal list is
            // also filled but not read afterwards.
            xmlBestandmetData.VulLijstMetDataContainersMetJournalisering(platteLijstMetDataContainers, journaalPostgegevens);

            var containers = platteLijstMetDataContainers.Where(jp => !String.IsNullOrEmpty(jp.Value.CodeFiscaal)).Select(jp => jp.Value);

            // Each container is booked under the fiscal code of itself or of its nearest parent
            // that has one. Containers without such an ancestor are skipped.
            foreach (var cont in platteLijstMetDataContainers.Values)
            {
                DataContainer contToProcess = cont;

                // Zoek naar eerste ascendente net zo lang tot het fiscaal gemak is gevonden of afgebroken wordt
                while (contToProcess != null && String.IsNullOrEmpty(contToProcess.CodeFiscaal))
                {
                    contToProcess = contToProcess.Parent;
                }

                if (contToProcess != null)
                {
                    // Net journal amount, debit minus credit, rounded to whole units with halves
                    // to even.
                    decimal bedrag = Math.Round(cont.BedragJournaliseringDebet - cont.BedragJournaliseringCredit, 0);

                    if (bedrag != 0.0M)
                    {
                        // identificeer correcte stand
                        if (cont.Id.StartsWith("0.1."))
                        {
                            // The sign is decided by the container's own Id and side, not by those
                            // of the ancestor that supplied the code: Ids starting with "0.1.", or
                            // credit containers with Ids starting with "1.", are negated.
                            bedrag = bedrag * -1;
                        }
                        else if (cont.Id.StartsWith("1.") && !cont.IsDebet)
                        {
                            bedrag = bedrag * -1;
                        }



                        DataRow bedragregel = fiscaalCodesEnBedragen.NewRow();
                        bedragregel[0] = contToProcess.CodeFiscaal;
                        bedragregel[1] = bedrag;
                        bedragregel[2] = 0;
                        bedragregel[3] = String.Format("Lanlerix journaalpost {0} ({1})", cont.WeergaveNaam, cont.Id);
                        fiscaalCodesEnBedragen.Rows.Add(bedragregel);
                    }
                }
            }
        }

        /// <summary>
        /// DataUtilities.FiscaleCodesBridenexVullen reads this.formulier.Klantrelatie before the
        /// null checks below, so a missing form throws here rather than returning quietly.
        /// </summary>
        public override void Export(UpdateStatus updateProgressStatus, UpdateStatus updateItemProgressStatus)
        {
            DataUtilities.FiscaleCodesBridenexVullen(this.formulier.Klantrelatie);

            // Only this branch does any work; without a client relation the method returns without
            // a message.
            if (this.formulier != null && this.formulier.Klantrelatie != null)
            {
                this.Klantrelatie = this.formulier.Klantrelatie;

                string exportFileName = this.formulier.FileToSave;

                if (String.IsNullOrEmpty(exportFileName))
                {
                    MessageBox.Show(Taalmodule.GetInstance().Foutmelding(this.formulier.Name, "Genereren_GeenBestandOpgegeven"), "", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return;
                }

                if (String.IsNullOrEmpty(this.formulier.GekozenJaar))
                {
                    MessageBox.Show(Taalmodule.GetInstance().Foutmelding(this.formulier.Name, "Genereren_GeenJaarGekozen"), "", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return;
                }

                // int.Parse throws FormatException if the chosen year is not a whole number.
                int eindjaar = int.Parse(this.formulier.GekozenJaar);

                String progressMessage = Taalmodule.GetInstance().Melding(this.formulier.Name, String.Format("Genereren_{0}", this.Id));

                if (updateProgressStatus != null)
                {
                    updateProgressStatus(this, (new ProgressArgs(0.0, progressMessage)));
                }

                if (updateItemProgressStatus != null)
                {
                    updateItemProgressStatus(this, (new ProgressArgs(0.0, "")));
                }

                // Reads the stored source-file paths for the client's trade name.
                BronbestandPadLijst bronbestandenPad = new BronbestandPadLijst(this.formulier.Klantrelatie.Handelsnaam);
                bronbestandenPad.Inlezen();
                string pathBronbestanden = String.Empty;

                // An empty path list raises ExportException before any file is written.
                if (bronbestandenPad == null || bronbestandenPad.Count == 0)
                {
                    throw new ExportException(this.formulier.Name, "Genereren_GeenBronbestand");
                }

                // Column order matters: ProcessBronBestand and the Record mapping below access the
                // values by index 0 to 3.
                DataTable fiscaalCodesEnBedragen = new DataTable();
                fiscaalCodesEnBedragen.Columns.Add("FiscaleCode", typeof(String));
                fiscaalCodesEnBedragen.Columns.Add("BedragDitJaar", typeof(decimal));
                fiscaalCodesEnBedragen.Columns.Add("BedragVorigJaar", typeof(decimal));
                fiscaalCodesEnBedragen.Columns.Add("Omschrijving", typeof(String));


                var fiscaalGemakBestand = new FiscaalGemakBestand();
                // Header values come from the form: the chosen year text, the reporting trade name
                // and the VAT number.
                fiscaalGemakBestand.Header = new Header() { Jaar = this.formulier.GekozenJaar, Bedrijf = this.formulier.Klantrelatie.Handelsnaam_Rapportage, FiscaalNummer = this.formulier.Klantrelatie.Btwnummer };

                var bronbestanden = bronbestandenPad.Values.Select(pad => pad);

                int aantalPeriodes = this.formulier.Klantrelatie.AantalPeriodes.Key;

                if (bronbestanden.Count() > 0)
                {
                    var bestandsNamen = GetPossibleBronbestanden(eindjaar);

                    // Only the file of the last period is processed. For example, monthly with
                    // StartPeriode 3 this is Bronbestand_{year+1}_03.xml.
                    var laatstePeriodeIdx = bestandsNamen.Length - 1;
                    var laatstePeriodeBestandsNaam = bestandsNamen[laatstePeriodeIdx];
                    bool bestandGevonden = false;

                    foreach (String bronBestandsnaam in bronbestanden)
                    {
                        // Contains matches on the whole path, so every stored path holding this
                        // name is processed and each adds its own rows.
                        if (bronBestandsnaam.Contains(laatstePeriodeBestandsNaam))
                        {
                            bestandGevonden = true;
                            this.ProcessBronBestand(bronBestandsnaam, fiscaalCodesEnBedragen);
                        }
                    }

                    // If no stored path matches, a message is shown and no file is written.
                    if (!bestandGevonden)
                    {
                        MessageBox.Show(Taalmodule.GetInstance().Foutmelding(this.formulier.Name, "Genereren_JaarNietIngelezen"), "", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        return;
                    }
                    // The previous-year column is not copied, so BedragVorigJaar stays 0 in every
                    // record.
                    var records = new List<Record>(fiscaalCodesEnBedragen.Rows.Count);
                    foreach (DataRow dataRow in fiscaalCodesEnBedragen.Rows)
                    {
                        records.Add(new Record()
                        {
                            Code = (string)dataRow[0],
                            Omschrijving = (string)dataRow[3],
                            Bedrag = (decimal)dataRow[1],
                        });
                    }

                    if (InlezenSpecificatie)
                    {
                        fiscaalGemakBestand.Records = records;
                    }
                    else
                    {
                        fiscaalGemakBestand.Records = new List<Record>();

                        // One record per code, with the description of the first row and the sum
                        // of the amounts. For example, rows 120 and -20 for the same code give one
                        // record of 100.
                        var results = records.GroupBy(r => r.Code);
                        foreach (var g in results)
                        {
                            fiscaalGemakBestand.Records.Add(new Record()
                            {
                                Code = g.Key,
                                Omschrijving = g.First().Omschrijving,
                                Bedrag = g.Sum(r => r.Bedrag)
                            });
                        }
                    }
                }
                else
                {
                    MessageBox.Show(Taalmodule.GetInstance().Foutmelding(this.formulier.Name, "Genereren_JaarNietIngelezen"), "", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return;
                }

                string outputFile = ObjectSerializer.SerializeObject(fiscaalGemakBestand);
                // File.WriteAllText creates the file or overwrites an existing one with the
                // serialized XML.
                File.WriteAllText(exportFileName, outputFile);

                if (updateProgressStatus != null)
                {
                    updateProgressStatus(this, (new ProgressArgs(1.0, progressMessage)));
                }

                if (updateItemProgressStatus != null)
                {
                    updateItemProgressStatus(this, (new ProgressArgs(1.0, "")));
                }

                // The completion message appears only after the file is written and progress is
                // reported as 1.0.
                MessageBox.Show(Taalmodule.GetInstance().Melding(this.formulier.Name, "Genereren_ExportVoltooid"), "", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private Dictionary<string, DataContainer> _dataContainersFromTemplateAsPlatteLijst;
        private Dictionary<string, DataContainer> _platteLijst;
        #endregion functies
    }
}
