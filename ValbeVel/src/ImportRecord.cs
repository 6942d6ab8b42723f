/*
 * Holds one ledger line for import: account number, description, debit, credit and RGS code, with
 * Bedrag giving debit minus credit. Equality compares all five stored fields, both through Equals
 * and through the == and != operators, and the copy constructor copies the same five fields.
 */
namespace ValbeVel
{
	public class ImportRecord
	{
		private string grootboekNr;
		public string GrootboekNr
		{
			get
			{
				return grootboekNr;
			}
			set
			{
				grootboekNr = value;
			}
		}

		private string omschrijving;
		public string Omschrijving
		{
			get
			{
				return omschrijving;
			}
			set
			{
				omschrijving = value; 
			}
		}

        private decimal credit;
		public decimal Credit
		{
			get
			{
				return credit;
			}
			set
			{
				credit = value;
			}
		}

		private decimal debet;
        public decimal Debet
		{
			get
			{
				return debet;
			}
			set
			{
				debet = value;
			}
		}

        /// <summary>
        /// Example: Debet 100 and Credit 30 give 70; a credit-only line gives a negative amount.
        /// </summary>
        public decimal Bedrag
        {
            get { return debet - credit; }
        }

		private string rgsCode;
		public string RGSCode
		{
			get
			{
				return rgsCode;
			}
			set
			{
				rgsCode = value; 
			}
		}

		/// <summary>
		/// Two nulls are equal through ReferenceEquals, and one null makes them unequal. Decimal
		/// fields compare by value, so 1.0 equals 1.00, and strings compare ordinally.
		/// </summary>
		private static bool VeldenGelijk(ImportRecord a, ImportRecord b)
		{
			if (ReferenceEquals(a, b)) return true;
			if (((object)a == null) || ((object)b == null)) return false;

		    return a.grootboekNr == b.grootboekNr
		           && a.omschrijving == b.omschrijving
		           && a.debet == b.debet
		           && a.credit == b.credit
		           && a.rgsCode == b.rgsCode;
		}

		public override bool Equals(object obj)
		{
			if (obj == null) return false;
			var c = obj as ImportRecord;
			if ((object)c == null) return false;
			return VeldenGelijk(this, c);
		}

		public bool Equals(ImportRecord importRecord)
		{
			if ((object)importRecord == null) return false;
			return VeldenGelijk(this, importRecord);
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		public static bool operator ==(ImportRecord a, ImportRecord b)
		{
			if (ReferenceEquals(a, b)) return true;
			if (((object)a == null) || ((object)b == null)) return false;
			return VeldenGelijk(a, b);
		}

		public static bool operator !=(ImportRecord a, ImportRecord b)
		{
			return !(a == b);
		}


		public ImportRecord()
		{
		}

		/// <summary>
		/// Produces a separate record with the same field values, so later changes to either record
		/// leave the other unchanged.
		/// </summary>
		public ImportRecord(ImportRecord importRecord)
		{
			grootboekNr = importRecord.GrootboekNr;
			omschrijving = importRecord.Omschrijving;
			debet = importRecord.Debet; 
			credit = importRecord.Credit; 
			rgsCode = importRecord.RGSCode;
		}

	}


}
