/*
 * Holds one source file with a tree of data containers, their ledger lines and the unassigned
 * ledger records, and reads or writes it either as serialized XML or through the SQL database.
 * Inlezen picks the XML or SQL path, then applies automatic correction postings to linked
 * container pairs. Opslaan does the same choice in the other direction. In SQL mode the ledger
 * lines travel as period balances per ledger account, and manual journal postings are stored as
 * "VJP-" accounts that Inlezen_SQL turns back into journal amounts. A file whose name contains
 * "Kostenplaats" is read on its parent company's tree with the cost centre's amounts and is never
 * written.
 */
using Newtonsoft.Json;
using Lanlerix.SQLData;
using Lanlerix.SQLData.Models;
using BelvaRix;
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using System.Xml.Serialization;

namespace ValbeVel
{
    [Serializable, XmlRoot(ElementName = "BronbestandVoorRapportage")]
    public partial class Bronbestand : XMLBestand, IDataBestand
    {
        /// <summary>
        /// Gebruikt om een lange naam in alle niveaus terug te brengen naar het eerste niveau plus "..." plus het laatste niveau
        /// </summary>
        public const string NIVEAU_SCHEIDING = "##";

        /// <summary>
        /// Ledger records not assigned to any container, keyed by ledger account number in both
        /// read paths.
        /// </summary>
        private LDictionary<string, ImportRecord> importRecords;
        public LDictionary<string, ImportRecord> ImportRecords { get { return importRecords; } set { importRecords = value; } }

        /// <summary>
        /// Top-level containers only; deeper levels hang under each container's SubContainers.
        /// </summary>
        private LDictionary<string, DataContainer> datacontainers;
        public LDictionary<string, DataContainer> Datacontainers { get { return datacontainers; } set { datacontainers = value; } }

        [XmlIgnore]
        public Dictionary<string, DataContainer> DataContainersAlsPlatteLijst
        {
            // Rebuilds the whole flat list on every access and also stores it in _platteLijst, so
            // callers that use it more than once should keep the returned dictionary, as
            // Opslaan_SQL does.
            get 
            {
                Dictionary<string, DataContainer> platteLijst = new Dictionary<string, DataContainer>();
                MaakPlatteLijstMetDataContainers(datacontainers, platteLijst);
                _platteLijst = platteLijst;
                return _platteLijst; 
            }
        }

        /// <summary>
        /// Only written by the DataContainersAlsPlatteLijst getter, which replaces it with each
        /// newly built list.
        /// </summary>
        [XmlIgnore]
        private Dictionary<string, DataContainer> _platteLijst;

        //precies hetzelfde als _platteLijst, maar dan met de Id van elk importrecord in de rubricering als key
        [XmlIgnore]
        public Dictionary<string, DataContainer> LijstVanImportRecIdEnDataContainerComb
        {
            // Built fresh on each access; a ledger record key that occurs in two containers makes
            // the Add throw, because this walk has no catch.
            get
            {
                Dictionary<string, DataContainer> lijst = new Dictionary<string, DataContainer>();
                MaakLijstVanImportRecIdEnDataContainerComb(datacontainers, lijst);
                return lijst;
            }
        }

        private Klantrelatie klantrelatie;
        public Klantrelatie Klantrelatie { get { return klantrelatie; } set { klantrelatie = value; } }

        private string financieelPakket;
        public string FinancieelPakket { get { return financieelPakket; } set { financieelPakket = value; } }

        /// <summary>
        /// Period number. Inlezen_SQL and Opslaan_SQL reset it from the file path through
        /// VullenVanuitVolledigpad.
        /// </summary>
        private int maand;
        public int Maand { get { return maand; } set { maand = value; } }

        private int jaar;
        public int Jaar { get { return jaar; } set { jaar = value; } }

        [XmlIgnore]
        private bool isGerubriceerd = false;
        public bool IsGerubriceerd { get { return isGerubriceerd; } set { isGerubriceerd = value; } }

        private string volledigPadExportbestand;
        private string financieelPakketOperationeel;
        private string volledigPadExportbestandOperationeel;

        /// <summary>
        /// When true, Inlezen and Opslaan use the XML path even when the SQL configuration is on.
        /// </summary>
        [XmlIgnore]
        public bool XML;

        /// <summary>
        /// Rubrieken grouped by parent id, with 0 for the top level; filled by Inlezen_SQL and read
        /// by VerwerkSubContainers_SQL.
        /// </summary>
        [XmlIgnore]
        private ILookup<long, RubriekM> rubrieken;

        /// <summary>
        /// Ledger lines grouped by rubriek id; filled by Inlezen_SQL and read by
        /// VerwerkSubContainers_SQL.
        /// </summary>
        [XmlIgnore]
        private ILookup<long, RubriceringM> rubriceringen;

        /// <summary>
        /// Static, so every instance shares it and each call to Inlezen_Brugstaat_SQL replaces it.
        /// </summary>
        private static BrugstaatVerzameling brugstaat;

        public DateTime TemplateDatum { get; set; }

        /// <summary>
        /// In SQL mode always true. Otherwise the containers count as current only when the
        /// template file was last written before TemplateDatum; Inlezen_XML calls
        /// UpdateContainersFromTemplate when this is false.
        /// </summary>
        public bool ContainersBruikbaarVoorBudget
        {
            get
            {
                if (ConfigMgr.LanlerixSQL)
                {
                    return true;
                }
                FileInfo fi = new FileInfo(DirectoryMgr.VolledigPadBronbestandContainerTemplate());

                return fi.LastWriteTimeUtc < TemplateDatum;
            }
        }

        public bool BevatAdministratiegegevens
        {
            get { return importRecords.Count > 0; }
        }

        /// <summary>
        /// Starts with empty collections, so a new instance reports no administration data until
        /// Inlezen fills it.
        /// </summary>
        public Bronbestand(string volledigPad) : base(volledigPad, null) 
        {
            importRecords = new LDictionary<string, ImportRecord>();
            datacontainers = new LDictionary<string, DataContainer>();
        }

        #region "IDataBestand Implementation"

        /// <summary>
        /// Throws a NullReferenceException when no Klantrelatie is set.
        /// </summary>
        string IDataBestand.Naam
        {
            get { return this.Klantrelatie.Handelsnaam; }
        }

        int IDataBestand.Maand
        {
            get { return this.Maand; }
            set { this.Maand = value; }
        }

        int IDataBestand.Jaar
        {
            get { return this.Jaar; }
            set { this.Jaar = value; }
        }

        /// <summary>
        /// Copies only the top-level key/value pairs, by position, into a new dictionary typed to
        /// the interface; the containers themselves are the same objects.
        /// </summary>
        LDictionary<string, IDataContainer> IDataBestand.Containers
        {
            get 
            {
                LDictionary<string, IDataContainer> datacontainers = new LDictionary<string, IDataContainer>();
                for (int i = 0; i < this.Datacontainers.Count; i++)
                {
                    datacontainers.Add(this.Datacontainers.Keys[i], this.Datacontainers.Values[i]);
                }
                return datacontainers;
            }
        }

        /// <summary>
        /// Converts the flat list to the interface type, so it keeps the same order, including
        /// custom containers last.
        /// </summary>
        Dictionary<string, IDataContainer> IDataBestand.DataContainersAlsPlatteLijst
        {
            get
            {
                Dictionary<string, IDataContainer> ret = new Dictionary<string, IDataContainer>();
                foreach (KeyValuePair<string,DataContainer> item in this.DataContainersAlsPlatteLijst)
                {
                    ret.Add(item.Key, item.Value);
                }
                return ret;
            }
        }

        string IDataBestand.VolledigPad
        {
            get { return this.VolledigPad; }
        }

        void IDataBestand.Inlezen()
        {
            this.Inlezen();
        }


        void IDataBestand.Opslaan()
        {
            this.Opslaan();
        }

        #endregion

        /// <summary>
        /// Parameterless constructor for the XML serializer; it leaves both collections null until
        /// deserialized values are assigned.
        /// </summary>
        protected Bronbestand() {}


        /// <summary>
        /// The whole object serialized with ObjectSerializer; fields marked XmlIgnore do not take
        /// part in the comparison below.
        /// </summary>
        [XmlIgnore]
        public string InhoudAlsXMLString { get { return ObjectSerializer.SerializeObject(this); } }
        /// <summary>
        /// True when the current serialization differs from a snapshot taken earlier through
        /// InhoudAlsXMLString.
        /// </summary>
        public bool InhoudIsGewijzigd(string oudeInhoudAlsXMLString)
        {
            return !this.InhoudAlsXMLString.Equals(oudeInhoudAlsXMLString, StringComparison.CurrentCulture);
        }

        public string VolledigPadExportbestand { get { return volledigPadExportbestand; } set { volledigPadExportbestand = value; } }
        public string Administratienaam { get; set; }


        public string FinancieelPakketOperationeel { get { return financieelPakketOperationeel; } set { financieelPakketOperationeel = value; } }
        public string VolledigPadExportbestandOperationeel { get { return volledigPadExportbestandOperationeel; } set { volledigPadExportbestandOperationeel = value; } }
        [XmlIgnore]
        public bool OperationeleGegevens { get; set; }

        /// <summary>
        /// In operational mode the getter can return null when neither package is filled; in
        /// reporting mode a null package becomes an empty string. The setter writes to whichever
        /// field the current mode uses.
        /// </summary>
        [XmlIgnore]
        public string FinancieelPakketBalansOperationeel
        {
            // Indien gebruikt als operationele gegevens, dan:
            // - Indien ingevuld, retourneer dan het operationele pakket
            // - Indien niet ingevuld, dan ook het rapportagepakket
            get { return OperationeleGegevens ? (FinancieelPakketOperationeel ?? FinancieelPakket) : (FinancieelPakket ?? ""); }
            set { if (OperationeleGegevens) FinancieelPakketOperationeel = value; else FinancieelPakket = value; }
        }

        /// <summary>
        /// Same mode switch as FinancieelPakketBalansOperationeel, applied to the export file path.
        /// </summary>
        [XmlIgnore]
        public string VolledigPadExportbestandBalansOperationeel
        {
            // Indien gebruikt als operationele gegevens, dan:
            // - Indien ingevuld, retourneer dan het operationele pakket
            // - Indien niet ingevuld, dan ook het rapportagepakket
            get { return OperationeleGegevens ? (VolledigPadExportbestandOperationeel ?? VolledigPadExportbestand) : (VolledigPadExportbestand ?? ""); }
            set { if (OperationeleGegevens) VolledigPadExportbestandOperationeel = value; else VolledigPadExportbestand = value; }
        }

        /// <summary>
        /// Not serialized. Inlezen_SQL uses it to read the whole consolidation range of periods
        /// instead of the single period.
        /// </summary>
        [XmlIgnore]
        private bool consolidatie;
        [XmlIgnore]
        public bool Consolidatie { get { return this.consolidatie; } set { this.consolidatie = value; } }

        /// <summary>
        /// Read by Opslaan_SQL: when set, ledger records whose Debet plus Credit is zero are marked
        /// for removal instead of being stored.
        /// </summary>
        [XmlIgnore]
        private bool nulregelsnietinlezen;
        [XmlIgnore]
        public bool nulRegelsNietInlezen { get { return this.nulregelsnietinlezen; } set { this.nulregelsnietinlezen = value; } }

        #region Platte lijst methodes

        /// <summary>
        /// Maakt een platte lijst met alle datacontainers dus elk datacontainer komt slechts 1 keer voor
        /// </summary>
        /// <param name="dataContainers"></param>
        /// <param name="platteLijstMetDataContainers"></param>
        private void MaakPlatteLijstMetDataContainers(LDictionary<string, DataContainer> dataContainers, Dictionary<string, DataContainer> platteLijstMetDataContainers)
        {
            // Builds a fresh dictionary when none is given, but that dictionary is never returned,
            // so callers always pass their own.
            if (platteLijstMetDataContainers == null)
            {
                platteLijstMetDataContainers = new Dictionary<string, DataContainer>();
            }
            if (dataContainers == null)
            {
                return;
            }

            // Custom containers are collected separately during the walk and appended only after
            // all standard ones, ordered by Sortering; a duplicate Id among them throws here,
            // outside any catch.
            List<DataContainer> maatwerkcontainers = new List<DataContainer>();
            MaakPlatteLijstMetDataContainers(datacontainers, platteLijstMetDataContainers, maatwerkcontainers);
            foreach (DataContainer dataContainer in maatwerkcontainers.OrderBy(x => x.Sortering))
            {
                platteLijstMetDataContainers.Add(dataContainer.Id, dataContainer);
            }
        }

        /// <summary>
        /// Maakt een platte lijst met alle datacontainers dus elk datacontainer komt slechts 1 keer voor, inclusief maatwerk
        /// </summary>
        /// <param name="dataContainers"></param>
        /// <param name="platteLijstMetDataContainers"></param>
        private void MaakPlatteLijstMetDataContainers(LDictionary<string, DataContainer> dataContainers, Dictionary<string, DataContainer> platteLijstMetDataContainers, List<DataContainer> maatwerkcontainers)
        {
            // Depth-first pre-order walk: a container is added before its subcontainers, so a
            // parent Id always comes before its children's.
            foreach (KeyValueComb<string, DataContainer> datacomb in dataContainers)
            {
                try
                {
                    // A duplicate Id among standard containers throws inside the try and is only
                    // logged, so that container is left out while its subcontainers are still
                    // visited.
                    if (!datacomb.Value.Maatwerk)
                    {
                        platteLijstMetDataContainers.Add(datacomb.Value.Id, datacomb.Value);
                    }
                    else { maatwerkcontainers.Add(datacomb.Value); }
                }
                catch (Exception ex)
                {
                    Microsoft.Practices.EnterpriseLibrary.Logging.Logger.Write(ex.ToString());
                }

                // The recursion happens outside the try, so a failed Add above does not stop
                // descending into the subtree.
                if (datacomb.Value.SubContainers.Count > 0)
                {
                    MaakPlatteLijstMetDataContainers(datacomb.Value.SubContainers, platteLijstMetDataContainers, maatwerkcontainers);
                }
            }
        }

        /// <summary>
        /// Precies hetzelfde als MaakPlatteLijstMetDataContainers, maar met de Id's van alle importrecords als key.
        /// </summary>
        /// <param name="dataContainers"></param>
        /// <param name="importRecIdEnDataContainerComb"></param>
        private void MaakLijstVanImportRecIdEnDataContainerComb(LDictionary<string, DataContainer> dataContainers, Dictionary<string, DataContainer> importRecIdEnDataContainerComb)
        {
            // A replacement dictionary made here is never seen by the caller; the properties
            // always pass their own.
            if (importRecIdEnDataContainerComb == null)
            {
                importRecIdEnDataContainerComb = new Dictionary<string, DataContainer>();
            }

            if (dataContainers == null)
            {
                return;
            }

            // Unlike the flat-list walk, custom containers are not held back, so entries follow
            // plain tree order.
            foreach (KeyValueComb<string, DataContainer> datacomb in dataContainers)
            {
                // Each ledger record key in a container's Rubricering maps back to that container;
                // for example keys "8000" and "8010" both point to the same container.
                foreach (KeyValueComb<string, ImportRecord> rubrimport in datacomb.Value.Rubricering)
                {
                    importRecIdEnDataContainerComb.Add(rubrimport.Key, datacomb.Value);
                }

                if (datacomb.Value.SubContainers.Count > 0)
                {
                    MaakLijstVanImportRecIdEnDataContainerComb(datacomb.Value.SubContainers, importRecIdEnDataContainerComb);
                }
            }

        }

        #endregion

        #region Andere Methodes

        /// <summary>
        /// Gaat recursief door de volledige tree Datacontainers op zoek naar minimaal 1 rij met informatie in
        /// Datacontainer.Rubricering
        /// </summary>
        /// <param name="datacontainers"></param>
        /// <param name="bevatRubricering"></param>
        private void BevatRubricering(LDictionary<string, DataContainer> datacontainers, ref bool bevatRubricering)
        {
            // Sets the ref flag to true as soon as any container in the subtree has a ledger line;
            // it never resets the flag to false.
            if (datacontainers == null)
            {
                return;
            }

            // The loop condition stops at the first hit, and an outer call also stops because the
            // recursive call sets the shared flag.
            for (int i = 0; i < datacontainers.Count && !bevatRubricering; i++)
            {
                DataContainer datacontainer = datacontainers[i].Value;
                // A container that has its own lines is not searched further down, because one hit
                // is enough.
                if (datacontainer.Rubricering.Count > 0)
                {
                    bevatRubricering = true;
                }
                else
                    if (datacontainer.SubContainers.Count > 0)
                    {
                        BevatRubricering(datacontainer.SubContainers, ref bevatRubricering);
                    }
            }
        }

        /// <summary>
        /// Retourneert true of false op basis van het feit of er tenminste 1 rij is opgenomen in een Datacontainer.Rubricering
        /// </summary>
        /// <returns></returns>
        public bool BevatRubricering()
        {
            // Starts from the top-level containers with the flag false; an empty or null tree
            // gives false.
            bool bevatrubricering = false;
            BevatRubricering(this.datacontainers, ref bevatrubricering);
            return bevatrubricering;
        }

        /// <summary>
        /// Alle containers in datacontainers krijgen een eigenschap parent waarin het bovenliggende datacontainer wordt opgenomen.
        /// Elk datacontainer heeft als parent het datacontainer waaruit het is afgeleid.
        /// Dit is dus het datacontainer met subcontainers (dus 1 niveau hoger).
        /// Het bovenste niveau krijgt een parent = null
        /// </summary>
        public void ZetParentDatacontainers(DataContainer parent, LDictionary<string, DataContainer> datacontainers)
        {
            // Called with parent null for the top level, so every top-level container ends up with
            // Parent null and each deeper one points to the container that holds it.
            foreach (KeyValueComb<string, DataContainer> combdatacontainer in datacontainers)
            {
                combdatacontainer.Value.Parent = parent;

                if (combdatacontainer.Value.SubContainers.Count > 0)
                {
                    ZetParentDatacontainers(combdatacontainer.Value, combdatacontainer.Value.SubContainers);
                }
            }
        }

        /// <summary>
        /// Leest de gekoppelde datacontainers van de klantrelatie in
        /// </summary>
        public Dictionary<DataContainer, DataContainer> LaadGekoppeldeContainers()
        {
            // Maps a source container to its linked target container, both looked up anywhere in
            // the tree by Id.
            Dictionary<DataContainer, DataContainer> gekoppeldeContainers = new Dictionary<DataContainer, DataContainer>();
            string volledigPadKoppelingen = DirectoryMgr.VolledigPadAdministratietabelKlantrelatie("GekoppeldeContainers", klantrelatie);
            // In SQL mode the links are read even when no file exists at that path.
            if (ConfigMgr.LanlerixSQL || File.Exists(volledigPadKoppelingen))
            {
                DatacontainerKoppelingen koppelingen = new DatacontainerKoppelingen(volledigPadKoppelingen);
                koppelingen.Inlezen();
                // A link is used only when both Ids are found in this tree; a source Id listed
                // twice makes the Add throw.
                foreach (KeyValueComb<string, string> koppeling in koppelingen.GekoppeldeDataContainers)
                {
                    DataContainer bronContainer = ZoekDataContainer(koppeling.Key);
                    if (bronContainer != null)
                    {
                        DataContainer doelContainer = ZoekDataContainer(koppeling.Value);
                        if (doelContainer != null)
                        {
                            gekoppeldeContainers.Add(bronContainer, doelContainer);
                        }
                    }
                }
            }
            return gekoppeldeContainers;
        }

        /// <summary>
        /// Vult de lijsten met alle datacontainers met journalisering en de bijbehorende journaalpostgegevens
        /// </summary>
        public void VulLijstMetDataContainersMetJournalisering(Dictionary<string, DataContainer> journaalPosten, List<Journaalpostgegeven> journaalpostGegevens)
        {
            // Earlier saved sorting and remarks for this client, used below to carry them over to
            // the rebuilt list.
            List<Journaalpostgegeven> opgeslagenGegevens = DataUtilities.Opvragen_Journaalpostgegevens(this.Klantrelatie);
            if (journaalPosten == null)
            {
                journaalPosten = new Dictionary<string, DataContainer>();
            }
            else
            {
                journaalPosten.Clear();
            }

            if (journaalpostGegevens == null)
            {
                journaalpostGegevens = new List<Journaalpostgegeven>();
            }
            else
            {
                journaalpostGegevens.Clear();
            }

            // Walks the flat list, so a container with journal amounts is found at any depth.
            foreach (KeyValuePair<string, DataContainer> dataContainer in this.DataContainersAlsPlatteLijst)
            {
                // Containers marked ChildrenMetJournaalposten are skipped; their children carry
                // the postings and appear on their own in the flat list.
                if (!dataContainer.Value.ChildrenMetJournaalposten)
                {
                    // Only containers with a nonzero debit or credit journal amount are listed.
                    if (dataContainer.Value.BedragJournaliseringCredit == 0 && dataContainer.Value.BedragJournaliseringDebet == 0)
                    {
                        continue;
                    }

                    journaalPosten.Add(dataContainer.Key, dataContainer.Value);
                    // Looks up the stored entry for this year, period and container Id; when none
                    // exists, sorting and remark become empty strings.
                    Journaalpostgegeven opgeslagen = opgeslagenGegevens.FirstOrDefault(x => x.Jaar == this.Jaar && x.Periode == this.maand && x.Id == dataContainer.Value.Id);
                    journaalpostGegevens.Add(new Journaalpostgegeven()
                    {
                        Jaar = this.Jaar,
                        Periode = this.Maand,
                        Id = dataContainer.Value.Id,
                        Sortering = opgeslagen == null ? "" : opgeslagen.Sortering,
                        Opmerking = opgeslagen == null ? "" : opgeslagen.Opmerking
                    });
                }
            }
        }

        /// <summary>
        /// Zoekt recursief in alle datacontainers naar het datacontainer met het opgegeven id
        /// </summary>
        public DataContainer ZoekDataContainer(string id)
        {
            // Depth-first search that returns the first container in tree order whose Id matches,
            // or null when none does.
            DataContainer gevonden = null;
            // The first match found inside a top-level subtree stops the loop; a match deeper in
            // an earlier subtree wins over a later top-level one.
            foreach (DataContainer datacontainer in this.Datacontainers.Values)
            {
                if (datacontainer.Id.Equals(id))
                {
                    gevonden = datacontainer;
                }
                else
                {
                    gevonden = ZoekDataContainer(datacontainer, id);
                }

                if (gevonden != null)
                {
                    break;
                }
            }
            return gevonden;
        }

        /// <summary>
        /// Same search restricted to the subcontainers of zoekin; it returns null when zoekin has
        /// no subcontainers.
        /// </summary>
        private DataContainer ZoekDataContainer(DataContainer zoekin, string id)
        {
            DataContainer gevonden = null;
            foreach (DataContainer datacontainer in zoekin.SubContainers.Values)
            {
                if (datacontainer.Id.Equals(id))
                {
                    gevonden = datacontainer;
                }
                else
                {
                    gevonden = ZoekDataContainer(datacontainer, id);
                }

                if (gevonden != null)
                {
                    break;
                }
            }
            return gevonden;
        }

        public override string ToString()
        {
            return this.Klantrelatie.Handelsnaam;
        }

        /// <summary>
        /// Two files are equal when they have the same full path with an exact, case-sensitive
        /// string comparison; any other object type gives false.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj is Bronbestand)
            {
                Bronbestand ander = obj as Bronbestand;
                if (this.VolledigPad.Equals(ander.VolledigPad))
                {
                    return true;
                }
            }
            return false;
        }

        public void CleanUp()
        {
            // Walks backwards so that removing an entry does not shift the positions still to be
            // visited. Only top-level containers whose own CleanUp returns true are removed.
            for (int i = this.Datacontainers.Count - 1; i >= 0; i--)
            {
                if (this.Datacontainers[i].Value.CleanUp())
                {
                    this.Datacontainers.Remove(this.Datacontainers[i].Key);
                }
            }
        }

        public void UpdateContainersFromTemplate()
        {
        }

        #endregion

        /// <summary>
        /// The read mode is the same switch as in Opslaan: SQL unless XML is forced.
        /// </summary>
        public override void Inlezen()
        {
            if (!this.XML && ConfigMgr.LanlerixSQL)
            {
                this.Inlezen_SQL();
            }
            else
            {
                this.Inlezen_XML();
            }

            // Linked containers and the language setting are only handled when the read produced a
            // client relation.
            if (this.Klantrelatie != null)
            {
                // Loads the links after the read, because ZoekDataContainer needs the freshly
                // built tree.
                Dictionary<DataContainer, DataContainer> datacontainers = this.LaadGekoppeldeContainers();
                foreach (KeyValuePair<DataContainer, DataContainer> item in datacontainers)
                {
                    DataContainer dc = item.Key;
                    if (dc != null)
                    {
                        // A debit container with a negative amount, or a credit container with a
                        // positive one, gets an opposite automatic posting, and its linked
                        // container gets the mirror amount. Example: a debit container at -250
                        // gets AutoJournaalpost 250 and the linked container gets -250.
                        if ((dc.IsDebet && dc.BedragVoorAutoCorrectie < 0) || (!dc.IsDebet && dc.BedragVoorAutoCorrectie > 0))
                        {
                            DataContainer dc2 = item.Value;
                            dc.AutoJournaalpost = dc.BedragVoorAutoCorrectie * -1;
                            dc2.AutoJournaalpost = dc.AutoJournaalpost * -1;
                        }
                    }
                }

                // Sets the global rubrication language from the client list entry with the same
                // trade name; when none matches, the setting is left as it was.
                Klantrelatie kr = DataUtilities.Klantrelatielijst.FirstOrDefault(x => x.Handelsnaam == this.klantrelatie.Handelsnaam);
                if (kr != null)
                {
                    ConfigMgr.GeselecteerdeTaalRubricering = kr.TaalRubricering;
                }

            }
        }

        /// <summary>
        /// Leest het bronbestand van deze periode uit de database: de boom van rubrieken met de periodesaldi (scenario
        /// Actuals, zonder kostenplaats) als importrecords; bij consolidatie vanaf de eerste consolidatieperiode. Een
        /// kostenplaatsbestand krijgt, net als in Inlezen_XML, de boom van het moederbedrijf met de bedragen van de kostenplaats.
        /// </summary>
        public void Inlezen_SQL()
        {
            // For a cost-centre file this holds its own records, whose amounts later replace the
            // parent tree's amounts.
            KostenplaatsBestand kpbronbestand = null;
            string origineelPad = this.VolledigPad;
            // The path is switched to the parent company's file for the same period, so the
            // administration and period below are those of the parent; it is restored right after
            // VullenVanuitVolledigpad.
            if (Path.GetFileName(this.VolledigPad).Contains("Kostenplaats"))
            {
                kpbronbestand = new KostenplaatsBestand(this.VolledigPad);
                kpbronbestand.Inlezen();
                this.VolledigPad = DirectoryMgr.VolledigPadVanBronbestand(kpbronbestand.Moederbedrijf_ID, kpbronbestand.Maand, kpbronbestand.Jaar);
            }

            AdministrationDataContext sbcontext = new AdministrationDataContext();
            // Het template is hier de standaardrubrieken van de database (daaruit gevuld bij het aanmaken): met een lege
            // administratie en periode de rubrieken zonder eigen namen en saldi.
            bool template = this.VolledigPad == DirectoryMgr.VolledigPadBronbestandContainerTemplate();
            // VullenVanuitVolledigpad also sets Jaar and Maand from the path, and the queries
            // below depend on those values.
            Administratie administratie = template ? new Administratie() : this.VullenVanuitVolledigpad(sbcontext);
            // Restored before the early return, so the object always keeps its own path.
            this.VolledigPad = origineelPad;
            if (administratie == null)
            {
                return;
            }
            if (this.Klantrelatie == null)
            {
                this.Klantrelatie = DataUtilities.Klantrelatielijst.ZoekKlantrelatieOpNaam(administratie.Handelsnaam);
            }

            // For the template a new Periode with default values is used, so the saved source-file
            // record lookup below is made for that default period id.
            Periode periodeBijBronbestand = template ? new Periode() : DataUtilities.BepaalPeriode(sbcontext, administratie, this.Jaar, this.Maand);
            // Copies the stored source-file record for this period outside any budget scenario
            // onto this object; FirstOrDefault gives null when none exists.
            DataUtilities.Copy(sbcontext.Db_Bronbestanden.Where(x => x.Periode.PeriodeId == periodeBijBronbestand.PeriodeId && x.BudgetScenario == null).FirstOrDefault(), this);

            // Without consolidation the range is the single period from Jaar and Maand to Jaar and
            // Maand.
            int vanjaar = this.Jaar, vanperiode = this.Maand, tmjaar = this.Jaar, tmperiode = this.Maand;
            List<PeriodeM> periodes = null;
            // With consolidation the range starts at the first period returned for consolidation
            // and ends at the current period.
            if (this.Consolidatie)
            {
                periodes = DataUtilities.BepaalPeriodesConsolidatie(administratie, this.Jaar, this.Maand);
                vanjaar = periodes.First().Jaar;
                vanperiode = periodes.First().Periode;
            }

            // A left join adds the administration's own rubriek name, when there is one, as
            // OmschrijvingAdmin; top-level rubrieken have a null parent and are grouped under key
            // 0.
            rubrieken = (from x in sbcontext.Db_Rubrieken
                         join y in sbcontext.Db_Rubrieknamen on new { x1 = administratie.AdministratieId, y1 = x.RubriekId } equals new { x1 = y.AdministratieId, y1 = y.RubriekId } into r
                         from z in r.DefaultIfEmpty()
                         select new RubriekM { RubriekId = x.RubriekId, Omschrijving = x.Omschrijving, OmschrijvingAdmin = z.Omschrijving, Parent_BalansVW_Id = x.Parent_BalansVW_Id, Rubriektype = x.Rubriektype, Maatwerk = x.Maatwerk, Verbergen = x.Verbergen, Sortering = x.Sortering })
                         .ToLookup(x => x.Parent_BalansVW_Id ?? 0);

            // Actual balances without a cost centre within the period range. The join is inner, so
            // only ledger accounts that have a rubrication are included, one row per balance and
            // rubrication.
            List<RubriceringM> metSaldo = (from x in sbcontext.Db_Periodesaldi
                             where x.Scenario == Scenario.Actuals && x.Kostenplaats == null
                                   && x.Periode.AdministratieId == administratie.AdministratieId
                                   && (x.Periode.Jaar > vanjaar || (x.Periode.Jaar == vanjaar && x.Periode.Periodenr >= vanperiode))
                                   && (x.Periode.Jaar < tmjaar || (x.Periode.Jaar == tmjaar && x.Periode.Periodenr <= tmperiode))
                             join y in sbcontext.Db_Rubricering on x.Grootboekrekening.GrootboekrekeningId equals y.Grootboekrekening.GrootboekrekeningId into z
                             from r in z
                             select new RubriceringM { RubriceringId = r.RubriceringId, Jaar = x.Periode.Jaar, Periode = x.Periode.Periodenr, RubriekId = r.RubriekId, Rekeningnummer = r.Grootboekrekening.Rekeningnummer, Omschrijving = r.Grootboekrekening.Omschrijving, Debet = x.Debet, Credit = x.Credit })
                             .ToList();
            // De overige rubriceringen van de administratie komen er in deze periode zonder bedrag bij, zodat ook een bronbestand
            // waarvan de saldi verwijderd zijn (VerwijderBrongegevensPeriode) zijn rubricering houdt.
            HashSet<long> metSaldoIds = new HashSet<long>(metSaldo.Select(x => x.RubriceringId));
            // These zero-amount rows carry the current year and period, so
            // VerwerkSubContainers_SQL treats them as current-period lines.
            rubriceringen = metSaldo.Concat(from r in sbcontext.Db_Rubricering.Include("Grootboekrekening").Where(x => x.AdministratieId == administratie.AdministratieId).ToList()
                                            where !metSaldoIds.Contains(r.RubriceringId)
                                            select new RubriceringM { RubriceringId = r.RubriceringId, Jaar = this.Jaar, Periode = this.Maand, RubriekId = r.RubriekId, Rekeningnummer = r.Grootboekrekening.Rekeningnummer, Omschrijving = r.Grootboekrekening.Omschrijving })
                             .ToLookup(x => x.RubriekId);

            // Net als in BudgetBestand worden alleen de hoofdrubrieken waarvan het nummer met "1" begint een container.
            this.datacontainers.Clear();
            // Top-level containers are keyed by their name, while the Id comes from the rubriek
            // number through ContainerIdLongToString.
            foreach (RubriekM rubriek in rubrieken.Where(x => x.Key == 0).SelectMany(x => x).Where(x => x.RubriekId.ToString().StartsWith("1")))
            {
                DataContainer dc = new DataContainer() { Id = DataUtilities.ContainerIdLongToString(rubriek.RubriekId), Naam = rubriek.Omschrijving, HandmatigToegewezenNaam = rubriek.OmschrijvingAdmin, IsDebet = rubriek.Rubriektype == Rubriektype.Debet, Parent = null, Bronbestand = this, Maatwerk = rubriek.Maatwerk, Verbergen = rubriek.Verbergen, Sortering = rubriek.Sortering };
                this.datacontainers.Add(dc.Naam, dc);
                VerwerkSubContainers_SQL(rubriek, dc, periodes);
            }

            // A cost-centre file keeps its own import records and only has the amounts in the
            // parent's tree replaced.
            if (kpbronbestand != null)
            {
                SubContainers(this.datacontainers.Values, kpbronbestand);
            }
            else
            {
                // De grootboekrekeningen zonder rubricering zijn, net als in Inlezen_XML, de importrecords.
                this.importRecords.Clear();
                // Current-period actual balances of ledger accounts that have no rubrication at
                // all become the import records, keyed by account number.
                foreach (Periodesaldo saldo in sbcontext.Db_Periodesaldi.Include("Grootboekrekening").Where(x => x.Periode.PeriodeId == periodeBijBronbestand.PeriodeId && x.Scenario == Scenario.Actuals
                         && x.Kostenplaats == null && !x.Grootboekrekening.Rubriceringen.Any()).ToList())
                {
                    this.importRecords.Add(saldo.Grootboekrekening.Rekeningnummer, new ImportRecord { GrootboekNr = saldo.Grootboekrekening.Rekeningnummer, Omschrijving = saldo.Grootboekrekening.Omschrijving, Debet = saldo.Debet, Credit = saldo.Credit });
                }
            }
        }

        /// <summary>
        /// Builds the subtree under dc from the rubrieken whose parent is rubriek, attaching each
        /// subrubriek's current-period ledger lines to its new container. Containers are keyed by
        /// name in dc.SubContainers, and the call recurses for each new container.
        /// </summary>
        public void VerwerkSubContainers_SQL(RubriekM rubriek, DataContainer dc, List<PeriodeM> periodes)
        {
            // Op basis van periodes kan de Datacontainer.BedragNaJournaliseringPeriodes gevuld worden per Datacontainer
            foreach (IGrouping<long, RubriekM> subrubrieken in rubrieken.Where(x => x.Key == rubriek.RubriekId))
            {
                // The lookup has at most one group per key, so this inner loop walks the direct
                // children of rubriek.
                foreach (RubriekM rub in subrubrieken)
                {
                    // These two rubriek ids do not become containers of their own; their children
                    // are attached directly to dc.
                    if (rub.RubriekId == 100000 || rub.RubriekId == 100001)
                    {
                        VerwerkSubContainers_SQL(rub, dc, periodes);
                    }
                    else
                    {
                        // MagKoppelen is true only for a rubriek with no children, so only leaf
                        // containers can be linked.
                        DataContainer subdc = new DataContainer()
                        {
                            Id = DataUtilities.ContainerIdLongToString(rub.RubriekId),
                            Naam = rub.Omschrijving,
                            HandmatigToegewezenNaam = rub.OmschrijvingAdmin,
                            IsDebet = rub.Rubriektype == Rubriektype.Debet ? true : false,
                            Parent = dc,
                            MagKoppelen = rubrieken.Where(x => x.Key == rub.RubriekId).Count() == 0,
                            GebruikNaamEersteImportRecordTreeNode = dc.GebruikNaamEersteImportRecordTreeNode,
                            Bronbestand = this,
                            Maatwerk = rub.Maatwerk,
                            Verbergen = rub.Verbergen,
                            Sortering = rub.Sortering
                        };

                        // Collects the consolidated lines per account number; it is only used when
                        // Consolidatie is set.
                        if (rubriceringen != null)
                        {
                            List<RubriceringM> subrubriceringen = new List<RubriceringM>();
                            // At most one group exists, holding all lines of this rubriek across
                            // the period range.
                            foreach (IGrouping<long, RubriceringM> subrub in rubriceringen.Where(x => x.Key == rub.RubriekId))
                            {
                                // For consolidated rubrieken whose number starts with "101", the
                                // per-period amount list is reset to one zero for each
                                // consolidation period, in the same order as periodes.
                                if (this.Consolidatie)
                                {
                                    long Id = rub.RubriekId;
                                    if (Id.ToString().StartsWith("101"))
                                    {
                                        subdc.BedragNaJournaliseringPeriodes = new List<decimal>();
                                        foreach (PeriodeM periode in periodes)
                                        {
                                            subdc.BedragNaJournaliseringPeriodes.Add(0);
                                        }
                                    }
                                }

                                // Ordered by rubrication id, so the accounts are added to
                                // Rubricering in a fixed order.
                                foreach (RubriceringM rubricering in subrub.OrderBy(x => x.RubriceringId))
                                {
                                    // Period totals are added before the current-period filters
                                    // below, so "VJP-" lines also count in these totals. Example:
                                    // lines of 300 debit and 100 credit in the second period add
                                    // 200 at index 1.
                                    if (this.Consolidatie)
                                    {
                                        if (rub.RubriekId.ToString().StartsWith("101"))
                                        {
                                            PeriodeM periode = periodes.Where(x => x.Jaar == rubricering.Jaar && x.Periode == rubricering.Periode).FirstOrDefault();
                                            if (periode != null)
                                            {
                                                subdc.BedragNaJournaliseringPeriodes[periodes.IndexOf(periode)] =
                                                    subdc.BedragNaJournaliseringPeriodes[periodes.IndexOf(periode)] + (rubricering.Debet - rubricering.Credit);
                                            }
                                        }
                                    }

                                    // The filters below apply only to current-period lines; lines
                                    // of earlier consolidation periods skip them.
                                    if (rubricering.Jaar == this.Jaar && rubricering.Periode == this.Maand)
                                    {
                                        // When the client does not round figures, the line with
                                        // this account number is left out of the current period.
                                        if (!this.Klantrelatie.GetallenAfronden && rubricering.Rekeningnummer == "9999999999")
                                        {
                                            continue;
                                        }
                                        else
                                            if (rubricering.Rekeningnummer.StartsWith("VJP-"))
                                            {
                                                // "VJP-" lines are the journal accounts written by
                                                // Opslaan_SQL; reading them back into the journal
                                                // amounts restores the manual postings rather than
                                                // listing them as ledger lines.
                                                subdc.BedragJournaliseringDebet += rubricering.Debet;
                                                subdc.BedragJournaliseringCredit += rubricering.Credit;
                                                continue;
                                            }
                                            else
                                                if (rubricering.Rekeningnummer.StartsWith("AVJP-"))
                                                {
                                                    // "AVJP-" lines are not shown in the current period.
                                                    continue;
                                                }
                                    }

                                    // In consolidation, one entry per account number is kept, so
                                    // an account seen in several periods appears only once.
                                    if (this.Consolidatie)
                                    {
                                        // An account with lines only in earlier periods still gets
                                        // an entry, but it keeps zero amounts.
                                        RubriceringM subrubrvoorconsolidatie = subrubriceringen.Where(x => x.Rekeningnummer == rubricering.Rekeningnummer).FirstOrDefault();
                                        if (subrubrvoorconsolidatie == null)
                                        {
                                            subrubrvoorconsolidatie = new RubriceringM() { Rekeningnummer = rubricering.Rekeningnummer, Omschrijving = rubricering.Omschrijving };
                                            subrubriceringen.Add(subrubrvoorconsolidatie);
                                        }

                                        // Only the current period sets the amounts, which
                                        // overwrite any earlier value for that account.
                                        if (rubricering.Jaar == this.Jaar && rubricering.Periode == this.Maand)
                                        {
                                            subrubrvoorconsolidatie.Debet = rubricering.Debet;
                                            subrubrvoorconsolidatie.Credit = rubricering.Credit;
                                        }
                                    }
                                    else
                                    {
                                        // Without consolidation only current-period lines become
                                        // records, keyed by account number; a second line with the
                                        // same number would clash in Rubricering.
                                        if (rubricering.Jaar == this.Jaar && rubricering.Periode == this.Maand)
                                        {
                                            ImportRecord irr_consolidatie = new ImportRecord() { GrootboekNr = rubricering.Rekeningnummer, Omschrijving = rubricering.Omschrijving, Debet = rubricering.Debet, Credit = rubricering.Credit };
                                            subdc.Rubricering.Add(rubricering.Rekeningnummer, irr_consolidatie);
                                        }
                                    }
                                }
                            }
                            // Consolidated accounts are added after all lines are seen, so each
                            // carries its current-period amounts or zero.
                            if (this.Consolidatie)
                            {
                                foreach (RubriceringM subrubrvoorconsolidatie in subrubriceringen)
                                {
                                    ImportRecord irr_consolidatie = new ImportRecord() { GrootboekNr = subrubrvoorconsolidatie.Rekeningnummer, Omschrijving = subrubrvoorconsolidatie.Omschrijving, Debet = subrubrvoorconsolidatie.Debet, Credit = subrubrvoorconsolidatie.Credit };
                                    subdc.Rubricering.Add(subrubrvoorconsolidatie.Rekeningnummer, irr_consolidatie);
                                }
                            }
                        }

                        // The container is attached to its parent before its own children are
                        // built by the recursive call.
                        dc.SubContainers.Add(subdc.Naam, subdc);
                        VerwerkSubContainers_SQL(rub, subdc, periodes);
                    }
                }
            }
        }

        /// <summary>
        /// Reads the serialized XML into a temporary instance and copies its data into this one. A
        /// cost-centre file reads the parent company's XML, keeps its own import records, and gets
        /// the cost-centre amounts in the tree.
        /// </summary>
        public void Inlezen_XML()
        {
            bool bestaatPadkostenplaatsbestand = false;
            KostenplaatsBestand kpbronbestand = null;
            string filename = Path.GetFileName(this.VolledigPad);
            string origineelPad = this.VolledigPad;
            // The same name test as in Inlezen_SQL and Opslaan, which marks the file as a
            // cost-centre file.
            if (Path.GetFileName(this.VolledigPad).Contains("Kostenplaats"))
            {
                bestaatPadkostenplaatsbestand = true;

                // Year and month are taken from fixed positions in the file name: four digits from
                // index 13 and two from index 18. A shorter name or non-digits there throw.
                int jaar = int.Parse(filename.Substring(13, 4));
                int maand = int.Parse(filename.Substring(18, 2));
                kpbronbestand = new KostenplaatsBestand(this.VolledigPad);
                kpbronbestand.Inlezen();
                this.VolledigPad = DirectoryMgr.VolledigPadVanBronbestand(kpbronbestand.Moederbedrijf_ID, maand, jaar);
            }
            // The base read uses VolledigPad, so for a cost centre it loads the parent's file for
            // that period.
            base.Inlezen();
            // The original path is restored right after loading, so Opslaan still sees the
            // cost-centre name and skips writing.
            if (bestaatPadkostenplaatsbestand)
            {
                this.VolledigPad = origineelPad;
            }
            // The content is deserialized into a separate instance, whose fields are then copied
            // onto this object, which keeps its identity and path.
            Bronbestand bronbestand = ObjectSerializer.DeserializeObject<Bronbestand>(this.Inhoud.ToString());
            // A cost-centre file keeps the import records it already had instead of the parent's.
            if (!bestaatPadkostenplaatsbestand)
            {
                this.importRecords.Clear();
                foreach (KeyValueComb<string, ImportRecord> comb in bronbestand.ImportRecords)
                {
                    this.importRecords.Add(comb.Key, comb.Value);
                }
            }
            // Each container gets this object as its Bronbestand, so links point to the live
            // instance and not to the temporary one.
            this.datacontainers.Clear();
            foreach (KeyValueComb<string, DataContainer> comb in bronbestand.Datacontainers)
            {
                comb.Value.Bronbestand = this;

                this.datacontainers.Add(comb.Key, comb.Value);
            }

            // Parent links are not serialized, so they are set again here from the top level down.
            this.ZetParentDatacontainers(null, this.datacontainers);

            // Fields marked XmlIgnore, such as Consolidatie and OperationeleGegevens, are not
            // copied and keep their current values.
            this.isGerubriceerd = bronbestand.isGerubriceerd;
            this.financieelPakket = bronbestand.FinancieelPakket;
            this.klantrelatie = bronbestand.Klantrelatie;
            this.maand = bronbestand.Maand;
            this.jaar = bronbestand.jaar;
            this.volledigPadExportbestand = bronbestand.volledigPadExportbestand;

            this.Administratienaam = bronbestand.Administratienaam;
            this.TemplateDatum = bronbestand.TemplateDatum;

            this.FinancieelPakketOperationeel = bronbestand.FinancieelPakketOperationeel;
            this.VolledigPadExportbestandOperationeel = bronbestand.VolledigPadExportbestandOperationeel;

            // Amounts are replaced after the whole tree and its parent links are in place.
            if (bestaatPadkostenplaatsbestand)
            {
                SubContainers(this.datacontainers.Values, kpbronbestand);
            }

            // Only for a file that is not a cost-centre file, when the template file is newer than
            // TemplateDatum.
            if (!bestaatPadkostenplaatsbestand && !ContainersBruikbaarVoorBudget)
            {
                UpdateContainersFromTemplate();
            }
        }

        // Vult de bedragen van de importrecords in alle datacontainers met die uit het kostenplaatsbestand
        private void SubContainers(List<DataContainer> containers, KostenplaatsBestand kostenplaatsbestand)
        {
            // Walks the whole tree recursively and gives every container the cost centre's amounts
            // in place of the parent's.
            foreach (DataContainer dc in containers)
            {
                // Journal amounts are cleared, so parent postings do not carry over into a
                // cost-centre view.
                dc.BedragJournaliseringDebet = 0;
                dc.BedragJournaliseringCredit = 0;
                foreach (ImportRecord importrecord in dc.Rubricering.Values)
                {
                    importrecord.Debet = 0;
                    importrecord.Credit = 0;
                    // Each record is zeroed first, so an account missing from the cost-centre file
                    // ends at zero; when it occurs more than once, the first match by account
                    // number is used.
                    KeyValueComb<string, KostenplaatsRecord> kpr = kostenplaatsbestand.KostenplaatsRecords.Find(x => x.Key == importrecord.GrootboekNr);
                    if (kpr != null)
                    {
                        importrecord.Debet = kpr.Value.Debet;
                        importrecord.Credit = kpr.Value.Credit;
                    }
                }
                this.SubContainers(dc.SubContainers.Values, kostenplaatsbestand);
            }
        }

        /// <summary>
        /// Picks the write mode with the same test as Inlezen.
        /// </summary>
        public override void Opslaan()
        {
            // A cost-centre file is read on its parent's tree; it is not written back as a source file.
            if (Path.GetFileName(this.VolledigPad).Contains("Kostenplaats"))
            {
                return;
            }
            if (!this.XML && ConfigMgr.LanlerixSQL)
            {
                this.Opslaan_SQL();
            }
            else
            {
                this.Opslaan_XML();
            }
        }
        /// <summary>
        /// Rewrites the whole current period in the database from the tree: ledger accounts,
        /// rubrications, actual balances and rubriek names. All steps run in one transaction when
        /// DataUtilities.TransactiesGebruiken is set.
        /// </summary>
        public void Opslaan_SQL()
        {
            // Nothing is written while the period is unset; VullenVanuitVolledigpad below then
            // takes year and month from the path.
            if (this.Jaar == 0 || this.Maand == 0)
            {
                return;
            }

            // A null administration, meaning the name from the path is unknown, ends the save
            // without changes.
            AdministrationDataContext sbcontext = new AdministrationDataContext();
            Administratie administratie = this.VullenVanuitVolledigpad(sbcontext);
            if (administratie == null)
            {
                return;
            }

            // Taken once here because each access rebuilds the list.
            Dictionary<string, DataContainer> dictContainers = this.DataContainersAlsPlatteLijst;

            // Without a transaction each delete and SaveChanges below takes effect on its own, so
            // a failure partway leaves a partly written period.
            DbContextTransaction trans = null;
            if (DataUtilities.TransactiesGebruiken)
            {
                trans = sbcontext.Database.BeginTransaction();
            }
            
            try
            {
                // Loaded as tracked entities, so a renamed standard rubriek below is written by
                // SaveChanges.
                List<Rubriek> rubrieken = sbcontext.Db_Rubrieken.ToList();

                Periode periodeBijBronbestand = DataUtilities.BepaalPeriode(sbcontext, administratie, this.Jaar, this.Maand);

                // Finds or creates the source-file record for this period outside any budget
                // scenario; a new one is saved at once so it gets its key.
                BronbestandSQL bronbestand = sbcontext.Db_Bronbestanden.Where(x => x.Periode.PeriodeId == periodeBijBronbestand.PeriodeId && x.BudgetScenario == null).FirstOrDefault();
                if (bronbestand == null)
                {
                    bronbestand = new BronbestandSQL() { Periode = periodeBijBronbestand, BudgetScenario = null };
                    sbcontext.Db_Bronbestanden.Add(bronbestand);
                    sbcontext.SaveChanges();
                }

                // Copies this object's settings onto the database record.
                DataUtilities.Copy(this, bronbestand);

                // Removes every rubrication of this administration on accounts of type Grootboek;
                // rubrications on journal accounts stay so they can be reused below.
                string query = "DELETE rubriceringen FROM rubriceringen t1 JOIN grootboekrekeningen t2 ON t2.grootboekrekeningid = t1.grootboekrekening_grootboekrekeningid WHERE t1.administratie_administratieid = @p0 AND t2.rekeningtype = @p1";
                sbcontext.Database.ExecuteSqlCommand(query, administratie.AdministratieId, (int)Rekeningtype.Grootboek);

                // Clears the actual balances of this period without a cost centre, which are all
                // rebuilt below.
                query = "DELETE periodesaldi FROM periodesaldi WHERE periode_periodeid = @p0 AND scenario = @p1 AND kostenplaats_kostenplaatid is null";
                sbcontext.Database.ExecuteSqlCommand(query, periodeBijBronbestand.PeriodeId, (int)Scenario.Actuals);

                // All manually assigned rubriek names of the administration are removed and then
                // added again from the containers.
                query = "DELETE rubriekomschrijvingen WHERE administratieid = @p0";
                sbcontext.Database.ExecuteSqlCommand(query, administratie.AdministratieId);

                // First throws on an empty tree; that is caught below, logged and rolled back, and
                // an error message is shown.
                administratie.gebruikNaamEersteImportRecordTreeNode = dictContainers.Values.First().GebruikNaamEersteImportRecordTreeNode;

                List<GrootboekrekeningM> grootboek = new List<GrootboekrekeningM>();
                List<RubriceringM> rubriceringen = new List<RubriceringM>();
                List<RubrieknaamM> rubriekOmschrijvingen = new List<RubrieknaamM>();
                List<PeriodesaldoM> periodesaldi = new List<PeriodesaldoM>();
                foreach (IDataContainer dc in dictContainers.Values.ToList())
                {
                    // Container Id to rubriek number, used first for renaming and for the manual
                    // name.
                    long rubrieknr = DataUtilities.ContainerIdStringToLong(dc.Id, false);
                    // A container marked MaakStandaard writes its display name into the shared
                    // rubriek description, and the flag is cleared so this happens once.
                    if (dc.MaakStandaard)
                    {
                        Rubriek rub = rubrieken.Where(x => x.RubriekId == rubrieknr).FirstOrDefault();
                        if (rub != null)
                        { 
                            rub.Omschrijving = dc.WeergaveNaam;
                        }
                        dc.MaakStandaard = false;
                    }
                    // Only a filled manual name is stored, as a per-administration override of the
                    // rubriek name.
                    if (!string.IsNullOrEmpty(dc.HandmatigToegewezenNaam))
                    {
                        RubrieknaamM ro = new RubrieknaamM()
                        {
                            RubriekId = rubrieknr,
                            Rubrieknaam = dc.HandmatigToegewezenNaam
                        };
                        rubriekOmschrijvingen.Add(ro);
                    }

                    // Descends through the first subcontainer at each level to a leaf, and the
                    // rubrications below are stored against that leaf's rubriek number.
                    IDataContainer laatsteContainer = dc;
                    while (laatsteContainer.SubContainers.Count != 0)
                    {
                        laatsteContainer = laatsteContainer.SubContainers.FirstOrDefault().Value;
                    }
                    rubrieknr = DataUtilities.ContainerIdStringToLong(laatsteContainer.Id, false);
                    if (dc is DataContainer)
                    {
                        DataContainer dataContainer = dc as DataContainer;
                        if (dataContainer.Rubricering != null)
                        {
                            // Each ledger line produces one account, one rubrication and one
                            // balance, all keyed by account number; an empty number is stored as
                            // "0".
                            foreach (ImportRecord rubricering in dataContainer.Rubricering.Values)
                            {
                                GrootboekrekeningM gb = new GrootboekrekeningM()
                                {
                                    Rekeningnummer = string.IsNullOrEmpty(rubricering.GrootboekNr) ? "0" : rubricering.GrootboekNr,
                                    Omschrijving = rubricering.Omschrijving,
                                    Rekeningtype = Rekeningtype.Grootboek
                                };
                                grootboek.Add(gb);

                                RubriceringM rub = new RubriceringM()
                                {
                                    Rekeningnummer = gb.Rekeningnummer,
                                    RubriekId = rubrieknr
                                };
                                rubriceringen.Add(rub);

                                PeriodesaldoM per = new PeriodesaldoM()
                                {
                                    Rekeningnummer = gb.Rekeningnummer,
                                    Debet = rubricering.Debet,
                                    Credit = rubricering.Credit
                                };
                                periodesaldi.Add(per);
                            }
                        }
                        // A container whose journal-based amount differs from the auto-correction
                        // amount gets a "VJP-" journal account holding its manual posting;
                        // Inlezen_SQL reads it back into BedragJournaliseringDebet and Credit.
                        if (dataContainer.BedragVoorJournalisering != dataContainer.BedragVoorAutoCorrectie && !dataContainer.ChildrenMetJournaalposten)
                        {
                            string id = string.Format("VJP-{0}", dataContainer.Id);
                            GrootboekrekeningM gb = new GrootboekrekeningM()
                            {
                                Rekeningnummer = id,
                                Omschrijving = string.Format("VJP - {0}", dataContainer.WeergaveNaam),
                                Rekeningtype = Rekeningtype.Journaalpost
                            };
                            grootboek.Add(gb);
                            RubriceringM rub = new RubriceringM()
                            {
                                Rekeningnummer = gb.Rekeningnummer,
                                RubriekId = rubrieknr
                            };
                            rubriceringen.Add(rub);
                            // The journal account and its rubrication are always written, but a
                            // balance only when debit and credit differ.
                            if (dataContainer.BedragJournaliseringDebet - dataContainer.BedragJournaliseringCredit != 0)
                            {
                                PeriodesaldoM per = new PeriodesaldoM()
                                {
                                    Rekeningnummer = gb.Rekeningnummer,
                                    Debet = dataContainer.BedragJournaliseringDebet,
                                    Credit = dataContainer.BedragJournaliseringCredit
                                };
                                periodesaldi.Add(per);
                            }
                        }
                    }
                    else
                    {
                        if (dc.SubContainers != null && dc.SubContainers.Count != 0 && dc.BedragNaCorrectie == dc.SubContainers.Sum(sub => sub.Value.BedragNaCorrectie))
                        {
                            continue;
                        }
                        if (dc.BedragNaCorrectie != 0.0M)
                        {
                            string id = string.Format("VJP-{0}", dc.Id);
                            GrootboekrekeningM gb = new GrootboekrekeningM()
                            {
                                Rekeningnummer = id,
                                Omschrijving = string.Format("VJP - {0}", dc.WeergaveNaam),
                                Rekeningtype = Rekeningtype.Journaalpost
                            };
                            grootboek.Add(gb);
                            RubriceringM rub = new RubriceringM()
                            {
                                Rekeningnummer = gb.Rekeningnummer,
                                RubriekId = rubrieknr
                            };
                            rubriceringen.Add(rub);
                            if (dc.BedragNaCorrectie != 0)
                            {
                                PeriodesaldoM per = new PeriodesaldoM()
                                {
                                    Rekeningnummer = gb.Rekeningnummer,
                                    Debet = dc.BedragNaCorrectie > 0 ? dc.BedragNaCorrectie : 0,
                                    Credit = dc.BedragNaCorrectie > 0 ? 0 : dc.BedragNaCorrectie * -1
                                };
                                periodesaldi.Add(per);
                            }
                        }
                    }
                }

                // Unassigned records become plain ledger accounts with a balance but without any
                // rubrication.
                foreach (ImportRecord rubricering in this.importRecords.Values)
                {
                    // With nulRegelsNietInlezen set, a record whose Debet plus Credit is zero is
                    // marked for removal; for example Debet 0 and Credit 0 gives Verwijderen true.
                    GrootboekrekeningM gb = new GrootboekrekeningM()
                    {
                        Rekeningnummer = rubricering.GrootboekNr,
                        Omschrijving = rubricering.Omschrijving,
                        Rekeningtype = Rekeningtype.Grootboek,
                        Verwijderen = this.nulRegelsNietInlezen ? (rubricering.Debet + rubricering.Credit) == 0 : false
                    };
                    grootboek.Add(gb);

                    PeriodesaldoM per = new PeriodesaldoM()
                    {
                        Rekeningnummer = gb.Rekeningnummer,
                        Debet = rubricering.Debet,
                        Credit = rubricering.Credit
                    };
                    periodesaldi.Add(per);
                }

                // Loaded after the SQL deletes above, so these collections no longer contain the
                // deleted rubrications and balances.
                Administratie administratieQuery = sbcontext.Db_Administraties.Where(x => x.AdministratieId == administratie.AdministratieId).Include("Grootboek").Include("Rubricering").FirstOrDefault();
                Periode periodeQuery = sbcontext.Db_Periodes.Where(x => x.PeriodeId == periodeBijBronbestand.PeriodeId).Include("Periodesaldi").FirstOrDefault();

                // Re-adds the manual rubriek names that were deleted above.
                foreach (RubrieknaamM item in rubriekOmschrijvingen)
                {
                    RubriekOmschrijving ro = new RubriekOmschrijving()
                    {
                        RubriekId = item.RubriekId,
                        Omschrijving = item.Rubrieknaam
                    };
                    administratieQuery.Rubrieknamen.Add(ro);
                }

                // Lookups keyed by account number, used to find the rubrications and balances that
                // belong to each account below.
                ILookup<string, RubriceringM> rubriceringLookup = rubriceringen.ToLookup(x => x.Rekeningnummer);
                ILookup<string, PeriodesaldoM> periodesaldiLookup = periodesaldi.ToLookup(x => x.Rekeningnummer);
                List<Grootboekrekening> delGb = new List<Grootboekrekening>();
                foreach (GrootboekrekeningM grootboekrekening in grootboek.ToList())
                {
                    // Matches an existing account of the administration by exact account number.
                    Grootboekrekening grootboekrekeningsql = administratieQuery.Grootboek.Where(x => x.Rekeningnummer == grootboekrekening.Rekeningnummer).FirstOrDefault();

                    // An account marked for removal that already exists is only queued; it is
                    // removed after saving, and only when no balance refers to it.
                    if (grootboekrekening.Verwijderen && grootboekrekeningsql != null)
                    {
                        delGb.Add(grootboekrekeningsql);
                        continue;
                    }
                    // Unknown accounts are created here, including one marked for removal that
                    // does not exist yet.
                    if (grootboekrekeningsql == null)
                    {
                        grootboekrekeningsql = new Grootboekrekening() { Rekeningnummer = grootboekrekening.Rekeningnummer };
                        administratieQuery.Grootboek.Add(grootboekrekeningsql);
                    }
                    grootboekrekeningsql.Omschrijving = grootboekrekening.Omschrijving;
                    grootboekrekeningsql.Rekeningtype = grootboekrekening.Rekeningtype;

                    foreach (IGrouping<string, RubriceringM> rubricering in rubriceringLookup.Where(x => x.Key == grootboekrekening.Rekeningnummer))
                    {
                        foreach (RubriceringM rubric in rubricering)
                        {
                            Rubricering rubrsql = null;
                            // The type was just set above, so only existing journal accounts can
                            // reuse their rubrication; Grootboek-type ones always get a new one,
                            // since theirs were deleted.
                            if (grootboekrekeningsql.GrootboekrekeningId != 0 && grootboekrekeningsql.Rekeningtype != Rekeningtype.Grootboek)
                            {
                                rubrsql = administratieQuery.Rubricering.Where(x => x.RubriekId == rubric.RubriekId && x.Grootboekrekening.GrootboekrekeningId == grootboekrekeningsql.GrootboekrekeningId).FirstOrDefault();
                            }

                            if (rubrsql == null)
                            {
                                rubrsql = new Rubricering()
                                {
                                    Grootboekrekening = grootboekrekeningsql,
                                    RubriekId = rubric.RubriekId
                                };
                                administratieQuery.Rubricering.Add(rubrsql);
                            }
                        }
                    }

                    // Only balances with a nonzero debit minus credit are stored; for example 100
                    // debit and 100 credit stores nothing.
                    foreach (IGrouping<string, PeriodesaldoM> periodesaldo in periodesaldiLookup.Where(x => x.Key == grootboekrekening.Rekeningnummer))
                    {
                        foreach (PeriodesaldoM periodesaldom in periodesaldo)
                        {
                            if (periodesaldom.Debet - periodesaldom.Credit != 0)
                            {
                                Periodesaldo periodesaldoQuery = new Periodesaldo()
                                {
                                    Scenario = Scenario.Actuals,
                                    Periode = periodeBijBronbestand,
                                    Grootboekrekening = grootboekrekeningsql,
                                    Debet = periodesaldom.Debet,
                                    Credit = periodesaldom.Credit
                                };
                                periodeQuery.Periodesaldi.Add(periodesaldoQuery);
                            }
                        }
                    }
                }

                // Saved first so new accounts get keys and the balance check below sees the
                // current state.
                sbcontext.SaveChanges();

                // A queued account is removed only when it has a key and no period balance in any
                // period, and it is then also dropped from the import records.
                foreach (Grootboekrekening grootboekrekeningsql in delGb)
                {
                    if (grootboekrekeningsql.GrootboekrekeningId != 0)
                    {
                        bool hasPer = sbcontext.Db_Periodesaldi.Any(x => x.Grootboekrekening.GrootboekrekeningId == grootboekrekeningsql.GrootboekrekeningId);

                        if (!hasPer)
                        {
                            if (this.importRecords.ContainsKey(grootboekrekeningsql.Rekeningnummer))
                            {
                                this.importRecords.Remove(grootboekrekeningsql.Rekeningnummer);
                            }

                            sbcontext.Db_Grootboekrekeningen.Remove(grootboekrekeningsql);
                        }
                    }
                }

                // Commits the account removals and then the transaction when one is used.
                sbcontext.SaveChanges();

                if (trans != null)
                {
                    trans.Commit();
                }
            }
            catch (Exception ex)
            {
                // On any failure the exception is logged, the transaction is rolled back when
                // there is one, and a localized message shows the exception text.
                Microsoft.Practices.EnterpriseLibrary.Logging.Logger.Write(ex);
                if (trans != null)
                {
                    trans.Rollback();
                }
                MessageBox.Show(string.Format(Taalmodule.GetInstance().Foutmelding("FrmInlezenAdministratie", "OpslaanTransactieMislukt"), ex.Message), string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1, 0);
            }
        }

        /// <summary>
        /// Serializes the whole object into the document content, which the base class then writes
        /// to VolledigPad.
        /// </summary>
        public void Opslaan_XML()
        {
            this.documentInhoud = XDocument.Parse(ObjectSerializer.SerializeObject(this));
            base.Opslaan();
        }

        private Administratie VullenVanuitVolledigpad(AdministrationDataContext sbcontext)
        {
            // Derives the administration name and period from the path: the part below "<ValbeVel
            // root>\administratie\" is split on "\bronbestanden\". The first piece is the
            // administration name and the second is the file name without ".xml". The path is
            // lower-cased first, so the name passed to ZoekAdministratie is always lower case. If
            // the path does not contain "\bronbestanden\", naamen has one element and naamen[1]
            // throws IndexOutOfRangeException.
            string[] naamen = DirectoryMgr.PadOnderAdministratie(this.VolledigPad).Split(new string[] { "\\bronbestanden\\" }, StringSplitOptions.None);
            // The administration name is the part before the folder separator, which is then lower
            // case because of the step described above.
            string administratienaam = naamen[0];
            string periode = naamen[1].Replace(".xml", "");

            Administratie administratie = DataUtilities.ZoekAdministratie(sbcontext, administratienaam);
            // The period part is split on underscores; the second piece becomes the year and the
            // third the month, and int.Parse throws when either is missing or not a number. These
            // values are set even when the administration lookup returns null.
            string[] windeling = periode.Split('_');
            this.Jaar = int.Parse(windeling[1]);
            this.Maand = int.Parse(windeling[2]);
            return administratie;
        }

        /// <summary>
        /// Returns "FileNotFound" when the path is empty or no such source file exists for this
        /// client; otherwise it returns the result of copying from that file.
        /// </summary>
        public string JournaalpostenOvernemen(string volledigPadAnderBestand)
        {
            // BestaatBronbestand is checked before reading, so a missing file is not opened.
            if (!string.IsNullOrEmpty(volledigPadAnderBestand) && DataUtilities.BestaatBronbestand(this.Klantrelatie, volledigPadAnderBestand))
            {
                Bronbestand anderBestand = new Bronbestand(volledigPadAnderBestand);
                anderBestand.Inlezen();
                return JournaalpostenOvernemen(anderBestand);
            }
            else
            {
                return "FileNotFound";
            }
        }

        /// <summary>
        /// Adds the other file's journal sorting and remarks for this year and period to the given
        /// list without clearing it; nothing is added when the other file is not found.
        /// </summary>
        public void JournaalpostgegevensOvernemen(string volledigPadAnderBestand, List<Journaalpostgegeven> journaalpostgevens)
        {
            if (!string.IsNullOrEmpty(volledigPadAnderBestand) && DataUtilities.BestaatBronbestand(this.Klantrelatie, volledigPadAnderBestand))
            {
                Bronbestand anderBestand = new Bronbestand(volledigPadAnderBestand);
                anderBestand.Inlezen();
                Dictionary<string, DataContainer> andereJournaalposten = new Dictionary<string, DataContainer>();
                List<Journaalpostgegeven> andereJournaalpostgegevens = new List<Journaalpostgegeven>();
                anderBestand.VulLijstMetDataContainersMetJournalisering(andereJournaalposten, andereJournaalpostgegevens);
                // The other file's entries are taken as built by
                // VulLijstMetDataContainersMetJournalisering, with only year and period replaced
                // by this file's.
                foreach (Journaalpostgegeven item in andereJournaalpostgegevens)
                {
                    journaalpostgevens.Add(new Journaalpostgegeven()
                    {
                        Jaar = this.Jaar,
                        Periode = this.Maand,
                        Id = item.Id,
                        Sortering = item.Sortering,
                        Opmerking = item.Opmerking
                    });
                }
            }
        }

        /// <summary>
        /// Copies the journal amounts from bron into this tree, saves on success, and otherwise
        /// reads the file again to discard the partial copy.
        /// </summary>
        public string JournaalpostenOvernemen(Bronbestand bron)
        {
            // The copy works on both trees in place, so any copies made before a failure must be
            // undone by reading again.
            string overnemenMislukt = KopieerJournaalposten(bron.Datacontainers, this.Datacontainers);

            // zie KopieerJournaalposten (in foutscenario wordt het bestand niet opgeslagen)
            if (string.IsNullOrEmpty(overnemenMislukt))
            {
                this.Opslaan();
            }
            // in foutscenario: bestand wordt dan NIET opgeslagen maar opnieuw ingelezen en er wordt teruggegeven
            // dat overnemen journaliseringen is mislukt
            else
            {
                this.Inlezen();
            }
            return overnemenMislukt;
        }

        // Kopieert de journalisering van de datacontainers uit bronContainers naar de datacontainers in doelContainers
        // Retourneert als de boomstructuren niet overeenkomen 'DataContainerTree_Ongelijk', anders leeg
        private string KopieerJournaalposten(LDictionary<string, DataContainer> bronContainers, LDictionary<string, DataContainer> doelContainers)
        {
            // Empty on success; otherwise the first error code found in a subtree, which ends the
            // walk.
            string overnemenMislukt = string.Empty;

            // Containers are matched by position, not by key, so both trees must have the same
            // shape and order.
            for (int i = 0; i < bronContainers.Count; i++)
            {
                try
                {
                    if (bronContainers[i].Value.ChildrenMetJournaalposten)
                    {
                        overnemenMislukt = KopieerJournaalposten(bronContainers[i].Value.SubContainers, doelContainers[i].Value.SubContainers);
                        if (!string.IsNullOrEmpty(overnemenMislukt))
                        {
                            break;
                        }
                    }
                    else
                    {
                        // Only nonzero source amounts are copied; a target container whose source
                        // has zero keeps its own postings.
                        if (bronContainers[i].Value.BedragJournaliseringCredit != 0.0M || bronContainers[i].Value.BedragJournaliseringDebet != 0.0M)
                        {
                            doelContainers[i].Value.BedragJournaliseringDebet = bronContainers[i].Value.BedragJournaliseringDebet;
                            doelContainers[i].Value.BedragJournaliseringCredit = bronContainers[i].Value.BedragJournaliseringCredit;
                        }
                    }
                }
                catch (ArgumentOutOfRangeException ex)
                {
                    // An ArgumentOutOfRangeException from the positional indexing is treated as
                    // trees that do not match, so the walk stops and returns that code.
                    Microsoft.Practices.EnterpriseLibrary.Logging.Logger.Write(ex);
                    return "DataContainerTree_Ongelijk";
                }
            }
            return overnemenMislukt;
        }

        /// <summary>
        /// Builds a bridge table for the cost centres of this company: per ledger account and
        /// container, the debit minus credit amount of each cost centre.
        /// </summary>
        public BrugstaatVerzameling Inlezen_Brugstaat_SQL()
        {
            AdministrationDataContext sbcontext = new AdministrationDataContext();
            Administratie administratie = this.VullenVanuitVolledigpad(sbcontext);
            Periode periodeBijBronbestand = DataUtilities.BepaalPeriode(sbcontext, administratie, this.Jaar, this.Maand);
            // Replaces the shared static table each time, so an earlier returned table is not
            // updated further.
            brugstaat = new BrugstaatVerzameling();
            // Cost centres are the client relations whose parent company id equals this company's
            // trade name; each cost-centre file is read with Inlezen.
            foreach (Klantrelatie kostenplaats in DataUtilities.Klantrelatielijst.Where(x => x.Moederbedrijf_ID == this.Klantrelatie.Handelsnaam))
            {
                Bronbestand bron = new Bronbestand(DirectoryMgr.VolledigPadVanKostenplaatsenbestand(kostenplaats, this.Maand, this.Jaar));
                bron.Inlezen();
                foreach (DataContainer dc in bron.DataContainersAlsPlatteLijst.Values)
                {
                    foreach (ImportRecord ir in dc.Rubricering.Values)
                    {
                        // A cost centre is listed once, and only when at least one of its
                        // containers has a ledger line.
                        if (!brugstaat.Klantrelatie.Any(x => x.Handelsnaam == kostenplaats.Handelsnaam))
                        {
                            brugstaat.Klantrelatie.Add(kostenplaats);
                        }

                        // One item per account number and container Id, shared by all cost
                        // centres.
                        BrugstaatItem item = brugstaat.Brugstaat.Where(x => x.GrootboekNr == ir.GrootboekNr && x.DatacontainerId == dc.Id).FirstOrDefault();
                        if (item == null)
                        {
                            item = new BrugstaatItem();
                            brugstaat.Brugstaat.Add(item);
                        }

                        item.GrootboekNr = ir.GrootboekNr;
                        item.Omschrijving = ir.Omschrijving;
                        item.DatacontainerId = dc.Id;
                        item.DatacontainerNaam = dc.WeergaveNaam;
                        // Amounts for the same cost centre are summed. Example: lines of 100 debit
                        // and 30 credit for one cost centre on the same item give 70.
                        if (item.Klantrelaties.ContainsKey(kostenplaats.Handelsnaam))
                        {
                            item.Klantrelaties[kostenplaats.Handelsnaam] = item.Klantrelaties[kostenplaats.Handelsnaam] + (ir.Debet - ir.Credit);
                        }
                        else
                        {
                            item.Klantrelaties.Add(kostenplaats.Handelsnaam, ir.Debet - ir.Credit);
                        }
                    }
                }
            }
            // The cost centres are sorted by reporting name, and the items by account number and
            // then by container Id.
            brugstaat.Klantrelatie = brugstaat.Klantrelatie.OrderBy(x => x.Handelsnaam_Rapportage).ToList();
            brugstaat.Brugstaat = brugstaat.Brugstaat.OrderBy(x => x.GrootboekNr).ThenBy(x => x.DatacontainerId).ToList();
            return brugstaat;
        }

    }
}
