/*
 * A tree node that holds a UctrlJournalisering and shows its NaamDatacontainer through ToString,
 * or "leeg" when none is set; the file also declares the uctrlType enum.
 */
using System.Windows.Forms;

namespace MelveNia
{
    class UctrlJournaliseringTreeNode : TreeNode
    {
        private UctrlJournalisering journalisering;

        public UctrlJournalisering JournaliseringNode
        {
            get { return journalisering; }
            set { journalisering = value; }
        }

        public override string ToString()
        {
            if (JournaliseringNode != null)
            {
                return JournaliseringNode.NaamDatacontainer;
            }
            else
            {
                return "leeg";
            }
        }
    }

    public enum uctrlType { Kop, Rij, Voet}
}
