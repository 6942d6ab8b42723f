/*
 * Base tree node that holds culture info for formatting amounts and a flag for editable text, with
 * an amount that subclasses override.
 */
using System.Windows.Forms;

namespace MelveNia
{
    public class PCTreeNode : TreeNode
    {
        private string cultuurInformatie;
        /// <summary>
        /// Defaults to true; each subclass shown sets it in its constructor.
        /// </summary>
        private bool tekstTeWijzigen = true;

        public bool TekstTeWijzigen
        {
            get
            {
                return tekstTeWijzigen;
            }
            set
            {
                tekstTeWijzigen = value;
            }
        }


        /// <summary>
        /// property Bedrag.
        /// to be overriden in descendants
        /// </summary>
        public virtual decimal Bedrag
        {
            get
            {
                // Nodes without their own amount count as zero.
                return 0M;
            }
        }

        public string CultuurInformatie
        {
            get
            {
                return cultuurInformatie;
            }
            set
            {
                cultuurInformatie = value;
            }
        }

        public PCTreeNode(int indexPlaatje, string cultuurInformatie)
            : base(string.Empty, indexPlaatje, indexPlaatje)
        {
            this.cultuurInformatie = cultuurInformatie;
        }
    }
}
