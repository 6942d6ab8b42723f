/*
 * Represents one node in a tree of containers that hold import records and child containers. The
 * node computes its amounts bottom-up. The amount before journalising is the recursive sum of
 * every record's Bedrag in the subtree. Debit, credit and automatic journal amounts come from the
 * children as soon as the children carry them, and otherwise from the node's own stored values. A
 * node's Id is built from its index in its parent's SubContainers, or in
 * Bronbestand.Datacontainers for a root, and is cached on first read, so Parent and Bronbestand
 * must be set before Id is first read. CleanUp prunes empty subtrees, UpdateContainerProperties
 * copies flags from a template tree of the same shape, and equality compares content rather than
 * references.
 */
using System;
using System.Collections.Generic;
using BelvaRix;
using System.Linq;
using System.Xml.Serialization;

namespace ValbeVel
{
    /// <summary>
    /// Interfacing class that encapsulates the tree of nested DataContainers and their 
    /// supporting methods and data.
    /// </summary>
    [Serializable]
    public class DataContainer : IDataContainer
    {
        /// <summary>
        /// Source object the tree belongs to; a root node finds its own Id by its position in this
        /// object's Datacontainers list.
        /// </summary>
        private Bronbestand bronbestand;
        [XmlIgnore]
        private DataContainer parent;
        /// <summary>
        /// Cached Id; while null or empty, the Id getter derives it from the node's position in the
        /// tree.
        /// </summary>
        private string id;
        private string _codeFiscaal;

        [XmlIgnore]
        public Bronbestand Bronbestand
        {
            get
            {
                return bronbestand;
            }
            // Assigning here also assigns every child through this same setter, so the whole
            // subtree gets the new value; subContainers must not be null, which the constructors
            // ensure.
            set
            {
                bronbestand = value;
                foreach (var i in subContainers)
                {
                    i.Value.Bronbestand = bronbestand;
                }
            }
        }
        /// <summary>
        /// Parent is not written by XmlSerializer, so a deserialized tree has no parent links until
        /// they are set again, and Niveau and Id then treat each node as a root.
        /// </summary>
        [XmlIgnore]
        public DataContainer Parent
        {
            get
            { return parent; }
            set
            {
                parent = value;
            }
        }
        [XmlIgnore]
        public int Niveau
        {
            get
            {
                // Root is level 1 and each ancestor adds one; a child of a child of a root gives
                // 3.
                int tmp = 1;
                DataContainer probeer = parent;
                while (null != probeer)
                {
                    tmp++;
                    probeer = probeer.Parent;
                }
                return tmp;
            }
        }
        /// <summary>
        /// Id is serialized, so a stored value survives deserialization and is not recomputed from
        /// position.
        /// </summary>
        public string Id
        {
            get
            {
                // Computed once and then cached, so moving or reordering the node later does not
                // change it. Example: the child at index 2 under a parent whose Id is "0" gets
                // "0.2".
                if (string.IsNullOrEmpty(id))
                {
                    if (this.Parent != null)
                    {
                        int i = Parent.SubContainers.Values.FindIndex(v => object.ReferenceEquals(v, this));
                        id = string.Format("{0}.{1}", Parent.Id, i);
                    }
                    else
                    {
                        // Root case: Bronbestand must already be set, or reading Id throws.
                        int i = Bronbestand.Datacontainers.Values.FindIndex(v => object.ReferenceEquals(v, this));
                        id = i.ToString();
                    }
                }
                return id;
            }
            set { id = value; }
        }
        [XmlIgnore]
        public string CodeFiscaal
        {
            get
            {
                // An empty string comes back when there is no code table or no entry with this Id.
                string codeFiscaal = "";

                if (DataTabellen.FiscaleCodesBridenex != null)
                {
                    // Reading Id here can compute and cache it as a side effect.
                    var codeFiscaalObject = DataTabellen.FiscaleCodesBridenex.Where(x => x.Id == Id).FirstOrDefault();

                    if (codeFiscaalObject != null)
                    {
                        codeFiscaal = codeFiscaalObject.FiscaleCode;

                        // When the entry carries a D/C flag, the sign of the final amount can
                        // switch to the sibling entry with the same Id. A positive amount on a "C"
                        // entry looks for the "D" entry, and a negative amount on a "D" entry
                        // looks for the "C" entry. A zero amount, or a missing sibling, keeps the
                        // first entry's code.
                        if (!string.IsNullOrEmpty(codeFiscaalObject.DC))
                        {
                            // BedragNaJournalisering is recomputed over the whole subtree on each
                            // read, and it is read up to twice here.
                            if (BedragNaJournalisering > 0 && codeFiscaalObject.DC == "C")
                            {
                                codeFiscaalObject = DataTabellen.FiscaleCodesBridenex.Where(x => x.Id == Id && x.DC == "D").FirstOrDefault();
                                if (codeFiscaalObject != null) { codeFiscaal = codeFiscaalObject.FiscaleCode; }
                            }
                            else if (BedragNaJournalisering < 0 && codeFiscaalObject.DC == "D")
                            {
                                codeFiscaalObject = DataTabellen.FiscaleCodesBridenex.Where(x => x.Id == Id && x.DC == "C").FirstOrDefault();
                                if (codeFiscaalObject != null) { codeFiscaal = codeFiscaalObject.FiscaleCode; }
                            }
                        }
                    }
                }
                return codeFiscaal;
            }
        }
        /// <summary>
        /// Stored debit flag, default true; the getter can override it through the id rule below.
        /// </summary>
        private bool _IsDebet = true;
        public bool IsDebet
        {
            get
            {
                bool tmp = _IsDebet;
                // Uses the raw id field, not the Id property, so before an Id exists only the
                // stored flag counts.
                if (!string.IsNullOrEmpty(id))
                {
                    // Any id that begins with the text "0.1", such as "0.1" or "0.1.3", is never
                    // debit. Other ids keep the stored flag, because the AND below keeps it.
                    tmp = id.StartsWith("0.1") ? false : true;
                }
                tmp = tmp && _IsDebet;
                return tmp;
            }
            set { _IsDebet = value; }
        }
        /// <summary>
        /// Children in insertion order; the order matters because Id uses the index, and
        /// UpdateContainerProperties pairs children with the template's children by index.
        /// </summary>
        private LDictionary<string, DataContainer> subContainers;
        public LDictionary<string, DataContainer> SubContainers
        {
            get
            {
                return subContainers;
            }
            set
            {
                subContainers = value;
            }
        }
        private string naam;
        public string Naam
        {
            get { return naam; }
            set { naam = value; }
        }
        /// <summary>
        /// When set and no manual name exists, the display name becomes the Omschrijving of the
        /// first import record.
        /// </summary>
        private bool gebruikNaamEersteImportRecordTreeNode;
        public bool GebruikNaamEersteImportRecordTreeNode
        {
            get { return gebruikNaamEersteImportRecordTreeNode; }
            set { gebruikNaamEersteImportRecordTreeNode = value; }
        }
        /// <summary>
        /// Empty means no manual name; a non-empty value wins over every other naming rule.
        /// </summary>
        private string handmatigToegewezenNaam = string.Empty;
        public string HandmatigToegewezenNaam
        {
            get { return handmatigToegewezenNaam; }
            set { handmatigToegewezenNaam = value; }
        }
        [XmlIgnore]
        private string naamVertaald;
        [XmlIgnore]
        public string NaamVertaald
        {
            get
            {
                // Each read redoes the lookup and overwrites the naamVertaald field, so the field
                // only keeps the last result. Any exception, including one from a null Naam in
                // VervangNietXMLChars, falls back to Naam.
                try
                {
                    // In the association versions the "VerenigingContainer" key is tried first,
                    // and the type name is used only when that returns nothing.
                    if ((ConfigMgr.VerenigingsVersie) || ConfigMgr.MelsalixVerenigingsversie)
                    {
                        naamVertaald = Taalmodule.GetInstance().TekstRubricering("VerenigingContainer", VervangNietXMLChars(Naam));
                        if (string.IsNullOrEmpty(naamVertaald))
                            naamVertaald = Taalmodule.GetInstance().TekstRubricering(GetType().Name, VervangNietXMLChars(Naam));
                    }
                    else
                        naamVertaald = Taalmodule.GetInstance().TekstRubricering(GetType().Name, VervangNietXMLChars(Naam));

                    if (string.IsNullOrEmpty(naamVertaald))
                        naamVertaald = Naam;
                }
                catch (Exception)
                {
                    naamVertaald = Naam;
                }
                return naamVertaald;
            }
        }
        [XmlIgnore]
        public string WeergaveNaam {
            get {
                // Priority: manual name, then the first record's description when the flag is on
                // and records exist, otherwise the translated name.
                string weergaveNaam = NaamVertaald;
                if(string.IsNullOrEmpty(HandmatigToegewezenNaam))
                {
                    if (GebruikNaamEersteImportRecordTreeNode)
                        if (Rubricering.Count > 0)
                            weergaveNaam = Rubricering.First().Value.Omschrijving;
                } else
                {
                    weergaveNaam = HandmatigToegewezenNaam;
                }
                return weergaveNaam;
            }
        }
        public bool CorrectiesToestaan
        {
            get
            {
                // leaf nodes zonder gekoppelde journaalposten mogen gecorrigeerd worden
                // nodes met children niet
                // eindnodes met journaalposten niet
                // nodes zonder koppelrecht niet
                if (this.SubContainers.Any(s => s.Value.Rubricering != null && s.Value.Rubricering.Count > 0)) return false;
                // ChildrenMetJournaalposten looks only at journal amounts below this node, not at
                // its own stored debit or credit.
                if (ChildrenMetJournaalposten) return false;
                return this.MagKoppelen;
            }
        }
        private bool magKoppelen = true;
        public bool MagKoppelen
        {
            get
            {
                return magKoppelen;
            }
            set
            {
                magKoppelen = value;
            }
        }
        /// <summary>
        /// Callers going through the interface get the combined correction rule, not the raw
        /// magKoppelen flag.
        /// </summary>
        bool IDataContainer.MagKoppelen
        {
            get
            {
                return CorrectiesToestaan;
            }
        }
        /// <summary>
        /// Import records keyed by string; their Bedrag values feed BedragVoorJournalisering.
        /// </summary>
        private LDictionary<string, ImportRecord> rubricering;
        LDictionary<string, ImportRecord> IDataContainer.Rubricering
        {
            get
            {
                return Rubricering;
            }
        }
        public LDictionary<string, ImportRecord> Rubricering
        {
            get
            {
                return rubricering;
            }
            set
            {
                rubricering = value;
            }
        }
        [XmlIgnore]
        public decimal BedragVoorJournalisering
        {
            get
            {
                // No caching: each read walks the whole subtree, so the cost grows with the
                // subtree's size.
                return BerekenBedrag(this);
            }
        }
        private decimal bedragJournaliseringDebet;
        public decimal BedragJournaliseringDebet
        {
            get
            {
                // Once a descendant carries journal amounts, this node's own stored debit is
                // ignored and the children's values are summed, each child applying the same rule.
                // Example: children reporting 10 and 5 give 15, whatever is stored here.
                if (ChildrenMetJournaalposten)
                {
                    decimal debet = 0;

                    debet = SubContainers.Sum(c => c.Value.BedragJournaliseringDebet);

                    return debet;
                }

                // Reached for a leaf, or when no child has journal amounts: the stored value.
                return bedragJournaliseringDebet;
            }
            set
            {
                bedragJournaliseringDebet = value;
            }
        }
        private decimal bedragJournaliseringCredit;
        public decimal BedragJournaliseringCredit
        {
            get
            {
                if (ChildrenMetJournaalposten)
                {
                    decimal credit = 0;

                    credit = SubContainers.Sum(c => c.Value.BedragJournaliseringCredit);

                    return credit;
                }

                return bedragJournaliseringCredit;
            }
            set
            {
                bedragJournaliseringCredit = value;
            }
        }
        [XmlIgnore]
        private decimal autoJournaalpost = 0;
        [XmlIgnore]
        public decimal AutoJournaalpost
        {
            get
            {
                // If any child has a non-zero automatic post, the sum of the children replaces the
                // own value. Example: children 0 and 3 give 3; all children at 0 fall back to the
                // stored value.
                if (SubContainers != null)
                {
                    if (SubContainers.Any(sub => sub.Value.AutoJournaalpost != 0.0M))
                        return SubContainers.Sum(sub => sub.Value.AutoJournaalpost);
                }
                return autoJournaalpost;
            }
            set
            {
                autoJournaalpost = value;
            }
        }
        public bool ChildrenMetJournaalposten
        {
            get
            {
                // Recursive test: true as soon as a descendant reports non-zero debit or credit,
                // or has such descendants itself.
                if (SubContainers == null)
                    return false;

                if (SubContainers.Any(sub => sub.Value.ChildrenMetJournaalposten))
                    return true;

                if (SubContainers.Any(c => c.Value.BedragJournaliseringDebet != 0.0M) ||
                    SubContainers.Any(c => c.Value.BedragJournaliseringCredit != 0.0M))
                        return true;

                return false;
            }
        }
        public decimal BedragNaJournalisering
        {
            get
            {
                decimal tmp = 0;
                // Example: 100 before journalising, automatic post 0, debit 20 and credit 5 give
                // 100 + 0 + 15 = 115.
                tmp = BedragVoorJournalisering + AutoJournaalpost + (BedragJournaliseringDebet - BedragJournaliseringCredit);
                return tmp;
            }
        }

        public decimal BedragVoorAutoCorrectie
        {
            get
            {
                // Same sum as BedragNaJournalisering but without AutoJournaalpost, so it stays put
                // when the automatic post changes.
                return BedragVoorJournalisering + (BedragJournaliseringDebet - BedragJournaliseringCredit);
            }
        }

        [XmlIgnore]
        private List<decimal> bedragnajournaliseringperiodes = null;
        [XmlIgnore]
        public List<decimal> BedragNaJournaliseringPeriodes
        {
            get
            {
                return bedragnajournaliseringperiodes;
            }
            set
            {
                bedragnajournaliseringperiodes = value;
            }
        }

        [XmlIgnore]
        private bool maatwerk = false;
        [XmlIgnore]
        public bool Maatwerk
        {
            get { return maatwerk; }
            set { maatwerk = value; }
        }

        [XmlIgnore]
        private bool verbergen;
        [XmlIgnore]
        public bool Verbergen
        {
            get { return verbergen; }
            set { verbergen = value; }
        }

        [XmlIgnore]
        private long sortering;
        [XmlIgnore]
        public long Sortering
        {
            get { return sortering; }
            set { sortering = value; }
        }

        [XmlIgnore]
        private bool maakstandaard;
        [XmlIgnore]
        public bool MaakStandaard
        {
            get { return maakstandaard; }
            set { maakstandaard = value; }
        }

        /// <summary>
        /// Contructor
        /// </summary>
        public DataContainer()
        {
            // Both collections start empty, so the getters that iterate them do not meet null on a
            // new container.
            rubricering = new LDictionary<string, ImportRecord>();
            subContainers = new LDictionary<string, DataContainer>();
        }

        public DataContainer(Bronbestand bronbestand) : this()
        {
            // Sets the field directly, so nothing is propagated; a new container has no children
            // anyway.
            this.bronbestand = bronbestand;
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="bronbestand">confi object waarin deze container self logt</param>
        /// <param name="bedragJournaliseringDebet">bedrag debet mbt journalisering</param>
        /// <param name="bedragJournaliseringCredit">bedrag credit mbt journalisering</param>
        public DataContainer(Bronbestand bronbestand, decimal bedragJournaliseringDebet, decimal bedragJournaliseringCredit)
            : this(bronbestand)
        {
            this.bedragJournaliseringDebet = bedragJournaliseringDebet;
            this.bedragJournaliseringCredit = bedragJournaliseringCredit;
        }

        /// <summary>
        /// (Deep) copy Constructor
        /// </summary>
        /// <param name="origineel">het origenele DataContainer object dat gekopieerd wordt</param>
        public DataContainer(DataContainer origineel)
            : this(origineel.Bronbestand)
        {

            // Copies the Bronbestand reference, the stored debit and credit, and each record
            // through the ImportRecord copy constructor. Children, Parent, Id, names and flags
            // keep their defaults.
            bedragJournaliseringDebet = origineel.bedragJournaliseringDebet;
            bedragJournaliseringCredit = origineel.bedragJournaliseringCredit;
            foreach (var it in origineel.Rubricering)
            {
                rubricering.Add(it.Key, new ImportRecord(it.Value));


            }
        }

        #region IDataContainer
        IDataContainer IDataContainer.Parent
        {
            get
            {
                return Parent;
            }
        }
        LDictionary<string, IDataContainer> IDataContainer.SubContainers
        {
            get
            {
                // A new dictionary is built on each read in the same key order, so changes made to
                // it do not reach the tree.
                var tmp = new LDictionary<string, IDataContainer>();


                for (int i = 0; i < SubContainers.Count; i++)
                {
                    tmp.Add(SubContainers.Keys[i], SubContainers.Values[i]);
                }
                return tmp;
            }
        }
        string IDataContainer.Naam
        {
            get
            {
                return Naam;
            }
        }
        string IDataContainer.ToegewezenNaam
        {
            get
            {
                // Same rules as WeergaveNaam, except that the fallback is an empty string instead
                // of the translated name.
                string tmp = string.Empty;
                if (string.IsNullOrEmpty(HandmatigToegewezenNaam))
                {
                    if (GebruikNaamEersteImportRecordTreeNode)
                        if (Rubricering.Count > 0)
                            tmp = Rubricering.First().Value.Omschrijving;
                }
                else
                {
                    tmp = HandmatigToegewezenNaam;
                }
                return tmp;
            }
        }
        decimal IDataContainer.BedragNaCorrectie
        {
            get
            {
                return BedragNaJournalisering;
            }
        }
        List<decimal> IDataContainer.BedragNaCorrectiePeriodes
        {
            get
            {
                return BedragNaJournaliseringPeriodes;
            }
        }
        #endregion IDataContainer

        /// <summary>
        /// Post-order pruning: returns true when this node is empty so that its parent removes it.
        /// A node with children is judged only by its children and is empty once all of them are
        /// removed. A leaf is empty unless a record has a non-zero Bedrag or it has a non-zero
        /// stored debit or credit.
        /// </summary>
        internal bool CleanUp()
        {
            bool leeg = true;
            if ((SubContainers != null) && (SubContainers.Count > 0))
            {
                // Walks backwards so that removing an entry does not shift the indexes still to be
                // visited.
                for (int i = SubContainers.Count - 1; i >= 0; i--)
                {
                    if (SubContainers[i].Value.CleanUp())
                    {
                        SubContainers.Remove(SubContainers[i].Key);
                    }
                    else
                    {
                        leeg = false;
                    }
                }
            }
            else
            {
                if (Rubricering != null)
                {

                    if (Rubricering.Values.Any(r => r.Bedrag != 0.0M))
                    {
                        leeg = false;
                        return leeg;
                    }
                }
                if (BedragJournaliseringCredit != 0.0m || bedragJournaliseringDebet != 0.0m) leeg = false;
            }

            return leeg;
        }

        internal void UpdateContainerProperties(DataContainer template)
        {
            // Reads the template's effective IsDebet, after the id rule, and stores that as this
            // node's flag. It then recurses pairwise by index, so the template needs at least as
            // many children, in the same order.
            IsDebet = template.IsDebet;
            magKoppelen = template.magKoppelen;
            if (SubContainers != null)
            {
                for (int i = 0; i < SubContainers.Count; i++)
                {
                    SubContainers[i].Value.UpdateContainerProperties(template.SubContainers[i].Value);
                }
            }
        }

        private static bool InhoudDataContainersGelijk(DataContainer a, DataContainer b)
        {
            // Credit is not compared on its own; it enters only through BedragNaJournalisering.
            // Names and three amounts must match before the records are checked.
            bool tmp = a.BedragVoorJournalisering == b.BedragVoorJournalisering
                && a.BedragJournaliseringDebet == b.BedragJournaliseringDebet
                && a.BedragNaJournalisering == b.BedragNaJournalisering
                && a.Naam == b.Naam;
            if (tmp)
            {
                // Only a's records are walked: each key must exist in b, and the two records must
                // compare equal with ImportRecord's == operator.
                foreach (var it in a.Rubricering)
                {
                    tmp = b.Rubricering.ContainsKey(it.Key);
                    if (tmp)
                    {
                        tmp = (b.Rubricering[it.Key] == it.Value);
                    }
                    if (!tmp) break;
                }
            }


            return tmp;


        }
        /// <summary>
        /// Depth-first sum covering the node's own records as well as its children. Example: a
        /// child with records 10 and -3 gives 7, and a parent holding that child plus its own
        /// record of 5 gives 12.
        /// </summary>
        private decimal BerekenBedrag(DataContainer container)
        {
            decimal tmp = 0;

            foreach (var it in container.SubContainers)
            {
                tmp += BerekenBedrag(it.Value);
            }
            foreach (var r in container.Rubricering)
            {
                tmp += r.Value.Bedrag;
            }

            return tmp;
        }

        private string VervangNietXMLChars(string str)
        {
            // Turns a name into a lookup key; spaces go first, so no replacement adds a space.
            // Example: "Kosten & baten (13e)" becomes "Kosten_&_baten_(13e)", then
            // "Kosten_en_baten_(13e)", then "Kosten_en_baten_13e", and finally
            // "Kosten_en_baten_dertiende".
            str = str.Replace(" ", "_");
            str = str.Replace("&", "en");
            str = str.Replace("(", "");
            str = str.Replace(")", "");
            str = str.Replace("'", "");
            str = str.Replace("/", "of");
            str = str.Replace("%", "");
            str = str.Replace("13e", "dertiende");
            return str;
        }

        #region Overrides
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            // Any object that is not a DataContainer is never equal; otherwise the content
            // comparison decides.
            DataContainer p = obj as DataContainer;
            if ((object)p == null)
            {
                return false;
            }
            return InhoudDataContainersGelijk(this, p);
        }
        public bool Equals(DataContainer container)
        {
            if ((object)container == null)
            {
                return false;
            }
            return InhoudDataContainersGelijk(this, container);
        }
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
        public static bool operator ==(DataContainer container1, DataContainer container2)
        {
            // The same reference, including two nulls, is equal. The casts to object test for null
            // without calling this operator again, which would recurse.
            if (object.ReferenceEquals(container1, container2))
            {
                return true;
            }
            if (((object)container1 == null) || ((object)container2 == null))
            {
                return false;
            }
            return InhoudDataContainersGelijk(container1, container2);
        }

        public static bool operator !=(DataContainer container1, DataContainer container2)
        {
            // Defined as the negation of ==, so the null and reference rules above apply
            // unchanged.
            return !(container1 == container2);
        }
        #endregion Overrides


    }

}
