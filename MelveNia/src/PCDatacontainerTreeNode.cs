/*
 * Tree node that shows a data container with its name and the total amount of all import records
 * beneath it. The name comes, in order, from a manually assigned name, from the description of the
 * first import-record child node when that option is on, or from the container's translated name.
 * The amount is summed recursively from the container's data, not from the child tree nodes.
 * ToString combines both with markers for two container flags.
 */
using System;
using System.Windows.Forms;

using ValbeVel;
using BelvaRix;

namespace MelveNia
{
    [Serializable]
    public class PCDatacontainerTreeNode : PCTreeNode
    {
        private DataContainer dataContainer;
        private bool gebruikNaamEersteImportRecordTreeNode;
        private string handmatigToegewezenNaam;

        #region Properties

        public DataContainer DataContainer
        {
            get
            {
                return dataContainer;
            }
            set
            {
                dataContainer = value;
            }
        }

        /// <summary>
        /// property Bedrag
        /// </summary>
        public override decimal Bedrag
        {
            get
            {
                // Recomputed on every read, so it reflects the container's current sub-containers
                // and records.
                return BerekenBedrag(dataContainer);
            }
        }

        /// <summary>
        /// property GebruikNaamEersteImportRecordTreeNode
        /// </summary>
        public bool GebruikNaamEersteImportRecordTreeNode
        {
            get
            {
                return gebruikNaamEersteImportRecordTreeNode;
            }
            set
            {
                gebruikNaamEersteImportRecordTreeNode = value;
            }
        }

        /// <summary>
        /// property NaamOvernemenVan
        /// </summary>
        public string NaamOvernemenVan
        {
            get;
            set;
        }

        /// <summary>
        /// property HandmatigToegewezenNaam
        /// </summary>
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

        /// <summary>
        /// property Naam
        /// </summary>
        public string Naam
        {
            get
            {
                // Default used when no manual name is set and no import-record child is found.
                string naam = dataContainer.NaamVertaald;
                PCImportRecordTreeNode nodeEersteImportRecord = null;

                // als er geen handmatig toegewezen naam is:
                if (string.IsNullOrEmpty(handmatigToegewezenNaam))
                {
                    if (gebruikNaamEersteImportRecordTreeNode)
                    {
                        // als er één of meer import records zijn:
                        foreach (TreeNode node in Nodes)
                        {
                            nodeEersteImportRecord = node as PCImportRecordTreeNode;
                            if (nodeEersteImportRecord != null)
                            {
                                naam = nodeEersteImportRecord.ItemUitListView.ImportRecord.Omschrijving;
                                break;
                            }
                        }
                    }
                }
                else
                {
                    naam = handmatigToegewezenNaam;
                }

                return naam;
            }
        }

        /// <summary>
        /// property TegenrekeningId
        /// </summary>
        public string TegenrekeningId
        {
            get;
            set;
        }

        #endregion

        /// <summary>
        /// Depth-first sum of each sub-container's total plus this container's own Rubricering
        /// records: records of 2 here and a sub-container holding 10 and 5 give 17. A container
        /// with neither gives 0.
        /// </summary>
        private decimal BerekenBedrag(DataContainer container)
        {
            decimal bedrag = 0;

            foreach (KeyValueComb<string, DataContainer> subcontainer in container.SubContainers)
            {
                bedrag += BerekenBedrag(subcontainer.Value);
            }

            foreach (KeyValueComb<string, ImportRecord> importRecord in container.Rubricering)
            {
                bedrag += importRecord.Value.Bedrag;
            }

            return bedrag;
        }

        public override string ToString()
        {
            // Yields for example "Name (amount)", with " +" appended when Maatwerk is set and then
            // " *" when Verbergen is set.
            return Naam + " (" + BelvaRix.DataConverter.ConvertAmountToText(Bedrag, CultuurInformatie) + ")" +
                (dataContainer.Maatwerk ? " +" : "") + (dataContainer.Verbergen ? " *" : "");
        }

        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="dataContainer"></param>
        /// <param name="bedrag"></param>
        /// <param name="indexPlaatje"></param>
        /// <param name="cultuurInformatie"></param>
        public PCDatacontainerTreeNode(DataContainer dataContainer, decimal bedrag, int indexPlaatje, string cultuurInformatie)
            : base(indexPlaatje, cultuurInformatie)
        {
            // Container nodes allow their text to be edited, unlike import-record nodes.
            TekstTeWijzigen = true;
            // Naam, Bedrag and ToString all dereference this container, so it must not be null.
            this.dataContainer = dataContainer;
            // The manual name and flag are read from the container once, here; later changes
            // through this node's setters are not written back to it.
            handmatigToegewezenNaam = dataContainer.HandmatigToegewezenNaam;
            gebruikNaamEersteImportRecordTreeNode = dataContainer.GebruikNaamEersteImportRecordTreeNode;
        }
    }
}
