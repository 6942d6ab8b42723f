/*
 * Models one node in a tree of consolidation eliminations and exposes it through IDataContainer.
 * Each node holds its own debit and credit, per-subsidiary amounts in DochterBedrag, and child
 * nodes in ChildEliminaties. The Debet and Credit getters roll child values up recursively, and
 * BedragNaEliminatie combines the subsidiary total with that roll-up. Parent links, the shared
 * ConsolidatieBestand reference and a lazily cached Id tie a node to its position in the tree.
 * Leaf nodes export a single ImportRecord through Rubricering, while inner nodes export nothing
 * and present their children through SubContainers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using BelvaRix;
using System.Data.Entity;
using Newtonsoft.Json;

namespace ValbeVel
{
    public class EliminatieContainer : IDataContainer
    {

        /// <summary>
        /// Shared by the whole tree. The constructor that takes a ConsolidatieBestand writes this
        /// field directly, so the value reaches no children there, but at that point the child
        /// dictionary is still empty.
        /// </summary>
        private ConsolidatieBestand consolidatiebestand;
        [XmlIgnore]
        public ConsolidatieBestand Consolidatiebestand
        {
            get
            {
                return consolidatiebestand;
            }
            set
            {
                consolidatiebestand = value;
                // Each child's own setter repeats this loop, so one assignment on a root reaches
                // every descendant at any depth.
                foreach (var childEliminatie in ChildEliminaties)
                {
                    childEliminatie.Value.Consolidatiebestand = consolidatiebestand;
                }
            }
        }
        [XmlIgnore]
        private EliminatieContainer parent;
        [XmlIgnore]
        public EliminatieContainer Parent
        {
            get { return parent; }
            set { parent = value; }
        }
        /// <summary>
        /// Keyed by string. The order of the values gives each child its Id suffix and decides
        /// which zero child Rubricering treats as first.
        /// </summary>
        private LDictionary<string, EliminatieContainer> childEliminaties;
        public LDictionary<string, EliminatieContainer> ChildEliminaties
        {
            get
            {
                return childEliminaties;
            }
            set
            {
                childEliminaties = value;
            }
        }

        /// <summary>
        /// Amounts per subsidiary before elimination; their sum is BedragVoorEliminatie.
        /// </summary>
        private LDictionary<string, decimal> dochterBedrag;
        public LDictionary<string, decimal> DochterBedrag
        {
            get
            {
                return dochterBedrag;
            }

            set
            {
                dochterBedrag = value;
            }
        }
        public LDictionary<string, bool> VolledigeEliminatie { get; set; }
        private bool _IsDebet = true;
        public bool IsDebet
        {
            get
            {
                return _IsDebet;
            }
            set
            {
                _IsDebet = value;
            }
        }

        /// <summary>
        /// Cached after the first read of Id; the setter can also assign it directly.
        /// </summary>
        private string id = null;
        public string Id
        {
            get
            {
                // The Id is a path of positions, computed once. A root at index 2 in
                // Consolidatiebestand.Eliminaties gets "2", its child at index 0 gets "2.0", and
                // that child's child at index 1 gets "2.0.1". Because the result is cached, moving
                // a node later leaves its Id unchanged unless it is set to null or empty again.
                if (string.IsNullOrEmpty(id))
                {
                    if (Parent != null)
                    {
                        var indexInParent = Parent.ChildEliminaties.Values.IndexOf(this);
                        id = $"{Parent.Id}.{indexInParent}";
                    }
                    else
                    {
                        // A root reads its index from the shared ConsolidatieBestand, so
                        // Consolidatiebestand must be set before the first Id read on a root.
                        var indexInConsolidatieBestand = Consolidatiebestand.Eliminaties.Values.IndexOf(this);
                        id = indexInConsolidatieBestand.ToString();
                    }
                }
                return id;
            }
            set
            {
                id = value;
            }
        }

        private string naam;

        public string Naam
        {
            get
            {
                return naam;
            }
            set
            {
                naam = value;
            }
        }

        private string handmatigToegewezenNaam = string.Empty;

        public string HandmatigToegewezenNaam
        {
            get
            {
                return handmatigToegewezenNaam;
            }
            set
            {
                handmatigToegewezenNaam = value;
            }
        }

        private decimal debet;

        public decimal Debet
        {
            get
            {
                decimal nodeDebet = new decimal();
                foreach (EliminatieContainer child in ChildEliminaties.Values)
                {
                    nodeDebet += child.Debet;
                }
                // The sum of the children's Debet wins when it is positive or when MagKoppelen is
                // false. Only a node that may be linked and whose children add up to zero or less
                // falls back to its stored debet. A leaf has a child sum of 0, so with MagKoppelen
                // false it reports 0 whatever was stored. Example: children 40 and 0 give 40;
                // children 0 and 0 with MagKoppelen true and a stored 15 give 15.
                if (nodeDebet > 0 || !magKoppelen)
                {
                    return nodeDebet;
                }
                return debet;
            }
            set
            {
                debet = value;
            }
        }

        private decimal credit;

        public decimal Credit
        {
            get
            {
                decimal nodeCredit = new decimal();
                foreach (EliminatieContainer child in ChildEliminaties.Values)
                {
                    nodeCredit += child.Credit;
                }
                // Same rule as Debet, applied to the children's Credit and the stored credit.
                if (nodeCredit > 0 || !magKoppelen)
                {
                    return nodeCredit;
                }
                return credit;
            }
            set
            {
                credit = value;
            }
        }

        [XmlIgnore]
        public decimal BedragVoorEliminatie
        {
            get
            {
                // Sums all subsidiary amounts; an empty DochterBedrag gives 0.
                decimal bedragvoor = new decimal();
                foreach (decimal bedrag in DochterBedrag.Values)
                {
                    bedragvoor += bedrag;
                }
                return bedragvoor;
            }
        }

        [XmlIgnore]
        public decimal BedragNaEliminatie
        {
            get
            {
                // Example: subsidiary amounts 50 and 30, Debet 10 and Credit 5 give 80 + 10 - 5 =
                // 85. Debet and Credit are the rolled-up getters, so an inner node reflects its
                // whole subtree.
                return BedragVoorEliminatie + Debet - Credit;
            }
        }

        private bool magKoppelen;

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

        [XmlIgnore]
        public string NaamVertaald
        {
            get
            {
                // Stays empty when no translation is found or when any step throws, including a
                // null Naam failing inside VervangNietXMLChars; WeergaveNaam then falls back to
                // Naam.
                string naamvertaald = "";
                try
                {
                    string vertaling = Taalmodule.GetInstance().TekstRubricering("DataContainer", VervangNietXMLChars(Naam));
                    if (!string.IsNullOrEmpty(vertaling))
                    {
                        naamvertaald = vertaling;
                    }
                }
                catch (Exception)
                {
                }
                return naamvertaald;
            }
        }

        [XmlIgnore]
        public string WeergaveNaam
        {
            get
            {
                // Priority is the manually assigned name, then the translation, then the raw Naam.
                string display = Naam;
                if (!string.IsNullOrEmpty(HandmatigToegewezenNaam))
                {
                    display = HandmatigToegewezenNaam;
                }
                else if (!string.IsNullOrEmpty(NaamVertaald))
                {
                    display = NaamVertaald;
                }
                return display;
            }
        }

        [XmlIgnore]
        private bool maatwerk;
        [XmlIgnore]
        public bool Maatwerk
        {
            get
            {
                return maatwerk;
            }
            set
            {
                maatwerk = value;
            }
        }
        [XmlIgnore]
        private bool verbergen;
        [XmlIgnore]
        public bool Verbergen
        {
            get
            {
                return verbergen;
            }
            set
            {
                verbergen = value;
            }
        }
        [XmlIgnore]
        private long sortering;
        [XmlIgnore]
        public long Sortering
        {
            get
            {
                return sortering;
            }
            set
            {
                sortering = value;
            }
        }
        [XmlIgnore]
        private bool maakstandaard;

        [XmlIgnore]
        public bool MaakStandaard
        {
            get
            {
                return maakstandaard;
            }
            set
            {
                maakstandaard = value;
            }
        }

        private string VervangNietXMLChars(string str)
        {
            // The replacements run in order, so "Lonen & salarissen (13e)" becomes
            // "Lonen_en_salarissen_dertiende": spaces become underscores, the ampersand becomes
            // "en", the parentheses vanish and "13e" is rewritten last.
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

        /// <summary>
        /// This overload creates the dictionaries through the parameterless constructor, then
        /// stores the given debit and credit.
        /// </summary>
        public EliminatieContainer(decimal debet, decimal credit) : this()
        {
            // MagKoppelen is still false here, so the getters report the children's sums rather
            // than these stored values until MagKoppelen is set to true.
            Debet = debet;
            Credit = credit;
        }

        public EliminatieContainer()
        {
            // All three dictionaries are created here, so the roll-up getters and
            // BedragVoorEliminatie can enumerate them directly; the other constructors chain to
            // this one.
            Debet = new decimal();
            Credit = new decimal();
            DochterBedrag = new LDictionary<string, decimal>();
            ChildEliminaties = new LDictionary<string, EliminatieContainer>();
            VolledigeEliminatie = new LDictionary<string, bool>();
        }

        public EliminatieContainer(ConsolidatieBestand consolidatiebestand) : this()
        {
            this.consolidatiebestand = consolidatiebestand;
        }

        #region Interface implementation
        #region Property

        IDataContainer IDataContainer.Parent
        {
            get { return Parent; }
        }

        LDictionary<string, IDataContainer> IDataContainer.SubContainers
        {
            get
            {
                // Builds a fresh dictionary on each read, with the same keys in the same order.
                // Adding or removing entries in it leaves ChildEliminaties unchanged, though the
                // containers themselves are the same objects.
                var d = new LDictionary<string, IDataContainer>();
                for (var i = 0; i < ChildEliminaties.Count; i++)
                {
                    d.Add(ChildEliminaties.Keys[i], ChildEliminaties.Values[i]);
                }
                return d;
            }
        }

        string IDataContainer.Naam
        {
            get { return Naam; }
        }

        string IDataContainer.NaamVertaald
        {
            get { return NaamVertaald; }
        }

        string IDataContainer.ToegewezenNaam
        {
            get { return HandmatigToegewezenNaam; }
        }

        decimal IDataContainer.BedragNaCorrectie
        {
            get { return BedragNaEliminatie; }
        }

        LDictionary<string, ImportRecord> IDataContainer.Rubricering
        {
            get
            {
                // Only leaves export a record; an inner node returns an empty dictionary, so inner
                // amounts reach the export only through their leaves.
                if (ChildEliminaties.Count == 0)
                {
                    var bedrag = BedragNaEliminatie;

                    // For a zero leaf, search upward for the nearest ancestor with a nonzero
                    // amount. When that ancestor's amount differs from the sum of its children,
                    // the leaf takes over the ancestor's whole amount. Only the leaf reached
                    // through the first zero child at each level takes it, so the amount is
                    // exported once and read anew each time; the leaf's own amounts stay as they are.
                    if (!ConfigMgr.LanlerixSQL && bedrag == 0)
                    {
                        // Climbs past ancestors whose amount after elimination is zero. When every
                        // ancestor is zero, ouder ends as null and nothing is taken over.
                        EliminatieContainer ouder = Parent;
                        while (ouder != null && ouder.BedragNaEliminatie == 0)
                        {
                            ouder = ouder.Parent;
                        }

                        if (ouder != null)
                        {
                            EliminatieContainer tak = this;
                            // Walks up from this leaf, stepping to the parent only while the
                            // current node is the first zero child of that parent. Example: a
                            // parent holds 100 and has two zero leaves, A then B. A climbs to the
                            // parent and, since 100 differs from the children's sum of 0, exports
                            // 100. For B the first zero child is A, so the walk stops at B and B
                            // exports 0.
                            while (tak != ouder && tak.Parent.ChildEliminaties.Values.First(x => x.BedragNaEliminatie == 0) == tak)
                            {
                                tak = tak.Parent;
                            }

                            if (tak == ouder && ouder.BedragNaEliminatie != ouder.ChildEliminaties.Sum(x => x.Value.BedragNaEliminatie))
                            {
                                bedrag = ouder.BedragNaEliminatie;
                            }
                        }
                    }

                    // The key, account number and description all derive from Id. The amount
                    // always goes into Debet with Credit 0, so a negative bedrag stays a negative
                    // debit.
                    return new LDictionary<string, ImportRecord>
                    {
                        {
                            "CONS_" + Id,
                            new ImportRecord
                            {
                                GrootboekNr = "CONS_" + Id,
                                Omschrijving = "Consolidatie " + Id,
                                Debet = bedrag,
                                Credit = 0
                            }
                        }
                    };
                }

                return new LDictionary<string, ImportRecord>();

            }
        }

        List<decimal> IDataContainer.BedragNaCorrectiePeriodes
        {
            // Returns null, so eliminations supply no per-period amounts.
            get { return null; }
        }

        #endregion
        #endregion

        public int Niveau
        {
            get
            {
                // A root counts as level 1 and each ancestor adds one, so a child of a root is
                // level 2.
                int level = 1;
                EliminatieContainer cont = parent;
                while (cont != null)
                {
                    level++;
                    cont = cont.Parent;
                }
                return level;
            }
        }
    }
}
