/*
 * Reads and writes a client's budget for one month as XML through the XMLBestand base class. The
 * budget is a list of ledger lines plus the month and year. Inlezen lets the base class load the
 * content first, then copies the deserialized records, month and year onto this object. Opslaan
 * serializes this object into the document content before the base class saves it. The client
 * relation is excluded from serialization, so it has to be set in code.
 */
using System.Xml.Serialization;
using BelvaRix;

namespace ValbeVel
{

    /// <summary>
    /// One budget line: ledger account number, description, cost centre and the budgeted balance.
    /// </summary>
    public class BudgetRecord
	{
		public string GrootboekNr { get; set; }
		public string Omschrijving { get; set; }
		public string Kostenplaats { get; set; }
		public decimal Saldo { get; set; }

    }
	public class BudgetBronbestand : XMLBestand
	{
		public System.Collections.Generic.List<BudgetRecord> BudgetRecords { get; set; }
		public int Maand { get; set; }
		public int Jaar { get; set; }
        [XmlIgnoreAttribute]
	    private Klantrelatie klantrelatie;

        [XmlIgnoreAttribute]
        public Klantrelatie Klantrelatie
        {
            get
            {
                return klantrelatie;
            }
            set
            {
                klantrelatie = value;
            }
        }

        public override void Inlezen()
        {
            base.Inlezen();

            // The content is deserialized into a temporary instance and only three properties are
            // copied, so the Klantrelatie already set on this object is kept.
            BudgetBronbestand temp = ObjectSerializer.DeserializeObject<BudgetBronbestand>(Inhoud.ToString());
            this.BudgetRecords = temp.BudgetRecords;
            this.Jaar = temp.Jaar;
            this.Maand = temp.Maand;
        }

		public override void Opslaan()
        {
            // laad het model in en voeg het toe aan een XDocument
            this.documentInhoud = System.Xml.Linq.XDocument.Parse(ObjectSerializer.SerializeObject(this));
            // documentInhoud is replaced with the current serialization before base.Opslaan runs.
            base.Opslaan();
        }

		public BudgetBronbestand()
            : base()
		{
			
		}
        /// <summary>
        /// The path is built from maand and jaar, which are also stored in the Maand and Jaar properties.
        /// </summary>
        public BudgetBronbestand(ValbeVel.Klantrelatie klantrelatie, int maand, int jaar, ScenarioItem scenarioitem)
            : this()
        {
            this.BudgetRecords = new System.Collections.Generic.List<BudgetRecord>();
            this.Klantrelatie = klantrelatie;
            this.Maand = maand;
            this.Jaar = jaar;
            // klantrelatie must not be null, because its Handelsnaam is read here to build the
            // path.
            this.VolledigPad = DirectoryMgr.VolledigPadVanBudgetBronbestand(klantrelatie.Handelsnaam, maand, jaar, scenarioitem);
        }

	}
}
