/*
 * List view row for an import record: the item text is the ledger number and three sub-items hold
 * the description, debit and credit as formatted text. The pass-through properties read the
 * current record, but the sub-item texts are captured once at construction, so later changes to
 * the record do not show in the visible columns.
 */
using System;
using System.Runtime.Serialization;
using System.Windows.Forms;

using ValbeVel;
using BelvaRix;

namespace MelveNia
{
    [Serializable]
    public class PCListViewItem : ListViewItem
    {
        private ImportRecord importRecord;

        #region Properties

        public ImportRecord ImportRecord
        {
            get
            {
                return importRecord;
            }

            set
            {
                importRecord = value;
            }
        }

        /// <summary>
        /// Grootboeknr
        /// </summary>
        public string GrootboekNr
        {
            get
            {
                return importRecord.GrootboekNr;
            }
        }

        /// <summary>
        /// Omschrijving
        /// </summary>
        public string Omschrijving
        {
            get
            {
                return importRecord.Omschrijving;
            }
        }

        /// <summary>
        /// Debet
        /// </summary>
        public decimal Debet
        {
            get
            {
                return importRecord.Debet;
            }
        }

        /// <summary>
        /// Credit
        /// </summary>
        public decimal Credit
        {
            get
            {
                return importRecord.Credit;
            }
        }

        /// <summary>
        /// Bedrag
        /// </summary>
        public decimal Bedrag
        {
            get
            {
                return importRecord.Bedrag;
            }
        }

        #endregion

        public PCListViewItem Copy()
        {
            // Uses the two-argument constructor, so the copy's amounts are formatted with a null
            // culture argument whatever culture built this item.
            return new PCListViewItem(new ImportRecord(importRecord), ImageIndex);
        }

        ///<summary>
        ///Overloaded constructor for class PCListViewItem
        ///</summary>
        protected PCListViewItem(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="importRecord"></param>
        /// <param name="indexPlaatje"></param>
        public PCListViewItem(ImportRecord importRecord, int indexPlaatje)
            : base(importRecord.GrootboekNr, indexPlaatje)
        {
            // Column order is ledger number, description, debit, credit; Bedrag is not shown as a
            // column.
            SubItems.Add(importRecord.Omschrijving);
            SubItems.Add(BelvaRix.DataConverter.ConvertAmountToText(importRecord.Debet, null));
            SubItems.Add(BelvaRix.DataConverter.ConvertAmountToText(importRecord.Credit, null));

            // The record is known to be non-null here, since the base call has already read its
            // GrootboekNr.
            this.importRecord = importRecord;
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="importRecord"></param>
        /// <param name="indexPlaatje"></param>
        public PCListViewItem(ImportRecord importRecord, int indexPlaatje, string localizationinfo)
            : base(importRecord.GrootboekNr, indexPlaatje)
        {
            // Same layout as the other constructor, but the amounts are formatted with the given
            // culture info.
            SubItems.Add(importRecord.Omschrijving);
            SubItems.Add(BelvaRix.DataConverter.ConvertAmountToText(importRecord.Debet, localizationinfo));
            SubItems.Add(BelvaRix.DataConverter.ConvertAmountToText(importRecord.Credit, localizationinfo));

            // Stored after the sub-items are built; ImportRecord can later be replaced without
            // rebuilding the column texts.
            this.importRecord = importRecord;
        }
    }
}
