/*
 * Tree node for a single import record that reads its amount and label from the list view item it
 * wraps each time they are requested.
 */
using System.Windows.Forms;

using ValbeVel;

namespace MelveNia
{
    public class PCImportRecordTreeNode : PCTreeNode
    {
        private PCListViewItem itemUitListView;

        #region Properties

        public PCListViewItem ItemUitListView
        {
            get
            {
                return itemUitListView;
            }
            set
            {
                itemUitListView = value;
            }
        }

        /// <summary>
        /// property Bedrag
        /// </summary>
        public override decimal Bedrag
        {
            get
            {
                // Needs a non-null list view item holding a record; the value is read live, not
                // stored.
                return itemUitListView.ImportRecord.Bedrag;
            }
        }

        #endregion

        public override string ToString()
        {
            // Format is ledger number, description and the amount in parentheses, formatted with
            // the node's culture info.
            return itemUitListView.ImportRecord.GrootboekNr.ToString() + " " + itemUitListView.ImportRecord.Omschrijving + " (" + BelvaRix.DataConverter.ConvertAmountToText(Bedrag, CultuurInformatie) + ")";
        }

        public PCImportRecordTreeNode(PCListViewItem itemUitListView, int imageIndex, string cultuurInformatie)
            : base(imageIndex, cultuurInformatie)
        {
            // Record nodes keep fixed text, unlike container nodes.
            TekstTeWijzigen = false;
            this.itemUitListView = itemUitListView;
        }

    }
}
