/*
 * Lets the user assign ledger import records to datacontainers and keeps each move written into
 * the underlying Bronbestand and DataContainer collections. Unassigned records sit in the listview
 * and the datacontainers with their assigned records sit in the multi-select tree; drag and drop
 * moves records between the two, or between containers. InitialiseerScherm fills the language and
 * period pickers and then LaadBronBestand, which clears both controls and rebuilds them from
 * Hoofdscherm.Bronbestand. Every move refreshes the ancestor node texts, the difference label and
 * the status icons, and sets Hoofdscherm.RubriceringGewijzigd. Saving writes the links and the
 * bronbestand; in file mode it then walks earlier period files by year and applies the rubricering
 * to them. A context menu and the F2/F3 keys add, rename, hide, show-all and search containers.
 */
#region

using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CodersLab.Windows.Controls;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using Noogen.Validation;
using DalviVan.BC;
using ValbeVel;
using MelveNia.Vereniging;
using ZenriMex;
using MelveVik;
using BelvaRix;
using TreeView = CodersLab.Windows.Controls.TreeView;
using TreeNode = System.Windows.Forms.TreeNode;

#endregion

namespace MelveNia {
    /// <summary>
    /// FrmRubriceren toont de rubriceringsgegevens. Het scherm bestaat uit twee delen: 
    /// linkerdeel bestaat uit de niet gerubriceerde recordset in een listview; de rechterkant bestaat uit een treeview 
    /// met datacontainers en ingedeelde records. In deze treeview kunnen records 
    /// door middel van drag en drop verplaatst worden naar datacontainers. Na het verplaatsen wordt het
    /// verschil in de balans en de status van het balansevenwicht bijgewerkt.
    /// Daarnaast is er een contextmenu waarmee de rubrieken op dit scherm gewijzigd kunnen worden.
    /// Tevens toont het formulier de status van de rubricering na het 
    /// doorgeven van een record aan een datacontainer.
    /// </summary>
    public partial class FrmRubriceren : Form, IFrmLanlerix {
        #region Fields

        /// <summary>
        /// Indices into the designer's image lists: the tree list holds database (0),
        /// database_table (1) and coins (2), and the listview list holds coins at 0.
        /// </summary>
        private const int IMAGEINDEX_LISTVIEWITEM = 0;
        private const int IMAGEINDEX_ROOTNODE = 0;
        private const int IMAGEINDEX_ERDATACONTAINERTREENODE = 1;
        private const int IMAGEINDEX_RECORDNODE = 2;

        /// <summary>
        /// Compared with TotaalBedragNaRubricering in ControleerRubricering.
        /// </summary>
        private decimal initieelBedrag;

        //Sleepsgewijs wordt getimerd, alleen de gesleepte node wordt bewaard
        private PCDatacontainerTreeNode openTeKlappenNode;
        /// <summary>
        /// Link table between datacontainers. It is rebuilt in InitialiseerRubricering on every
        /// reload and saved first in SlaRubriceringOp. The hide menu consults it, and the rename
        /// and elimination dialogs receive it.
        /// </summary>
        private DatacontainerKoppelingen Koppelingen;
        /// <summary>
        /// Flipped by the show-all menu item. It widens the filter in ToonDatacontainersInTreeView,
        /// and it decides whether the hide menu removes nodes or only re-labels them.
        /// </summary>
        private bool ToonAlleRubrieken = false; // Als deze waar is dan ook alle niet-actieve datacontainers tonen.

        /// <summary>
        /// Search cursor for ZoekTree: it holds the last match or selection. ZoekTree skips nodes
        /// until it passes this node's FullPath and then clears it, so the next matching node is
        /// returned.
        /// </summary>
        private TreeNode GevondenNode;
        #endregion

        #region Properties

        /// <summary>
        /// Returns the name of this form
        /// </summary>
        public string NaamFormulier {
            // Key for every Taalmodule lookup on this screen. It comes from the runtime type, so a
            // subclass would look up texts under its own name.
            get { return GetType().Name; }
        }

        /// <summary>
        /// Returns a reference to the parent form
        /// </summary>
        public Lanlerix Hoofdscherm {
            get {
                // Null when the containing form is not a Lanlerix. Nearly every member below
                // dereferences it, so the form must sit inside one.
                return ParentForm as Lanlerix;
            }
        }

		/// <summary>
		/// Adds the Bedrag of the first two root containers (Bal and WofV). With Bal 1500 and WofV
		/// -1500 the result is 0, which ToonStatusBalansevenwicht shows as balanced. With fewer
		/// than two roots, or a root that is not a datacontainer node, the result is -1.
		/// </summary>
		public decimal VerschilHoofdDataContainers {
			get {
				if (this.trvRubricering.Nodes.Count >= 2) {
					PCDatacontainerTreeNode Bal = this.trvRubricering.Nodes[0] as PCDatacontainerTreeNode;
					PCDatacontainerTreeNode WofV = this.trvRubricering.Nodes[1] as PCDatacontainerTreeNode;
					if (Bal == null || WofV == null) {
						return -1;
					}
					return (Bal.Bedrag + WofV.Bedrag);
				}
				return -1;
			}
		}

		/// <summary>
		/// Sums only the top-level container nodes; nested containers are not visited separately
		/// here. An empty tree gives 0.
		/// </summary>
		public decimal TotaalBedragNaRubricering {
			get {
				decimal Bedrag = 0m;
				PCDatacontainerTreeNode pcNode = null;
                foreach (TreeNode node in trvRubricering.Nodes) {
					pcNode = node as PCDatacontainerTreeNode;
					if (pcNode != null) {
						Bedrag += pcNode.Bedrag;
					}
				}
				return Bedrag;
			}
		}

		/// <summary>
		/// Sums the import-record amounts still waiting in the listview, skipping any item that is
		/// not a PCListViewItem. Once every record is assigned the total is 0.
		/// </summary>
		public decimal TotaalBedragVoorRubricering {
			get {
				decimal Bedrag = 0m;
				PCListViewItem pcItem = null;
                foreach (ListViewItem item in lsvRubricering.Items) {
					pcItem = item as PCListViewItem;
					if (pcItem != null) {
						Bedrag += pcItem.ImportRecord.Bedrag;
					}
				}
				return Bedrag;
			}
		}

        /// <summary>
        /// Returns the amount left to divide as text
        /// </summary>
		public string NogTeRubricerenAlsTekst {
			// Formatted with the client's culture. LaadBronBestand shows this in the difference
			// label, while the move methods later overwrite that label with
			// VerschilHoofdDataContainers.
			get { return DataConverter.ConvertAmountToText(TotaalBedragVoorRubricering, Hoofdscherm.Bronbestand.Klantrelatie.CultuurInformatie); }
		}

        /// <summary>
        /// Returns the balance difference as text
        /// </summary>
        public string VerschilHoofdDataContainersAlsTekst {
            // A missing second root still yields the -1 from VerschilHoofdDataContainers,
            // formatted like any other amount.
            get { return DataConverter.ConvertAmountToText(VerschilHoofdDataContainers, Hoofdscherm.Bronbestand.Klantrelatie.CultuurInformatie); }
        }
        #endregion

		/// <summary>
		/// Sets the colors of the labels and icons to the correct color if there was a save or not
		/// </summary>
        private void ZetStatusOpgeslagen(bool opgeslagen) {
            // The icon and its label are toggled together. Every edit and the start of a save set
            // them to false; only a completed save sets them to true.
            pctbOpgeslagen.Visible = opgeslagen;
            lblOpgeslagen.Visible = opgeslagen;
        }

        /// <summary>
		/// Puts the datacontainers in a tree view
		/// </summary>
        /// <param name="parentNode">The parent node into which the data should be put</param>
        /// <param name="containers">All datacontainers that have to go into the tree</param>
        /// <param name="klantrelatie">The klantrelatie</param>
        private void ToonDatacontainersInTreeView(PCDatacontainerTreeNode parentNode, LDictionary<string, DataContainer> containers, Klantrelatie klantrelatie) {
            // Recursive: a null parentNode adds to the tree's roots, and otherwise nodes are added
            // under parentNode. Each container's saved records are attached before its
            // subcontainers, so record nodes come first among its children.
            PCDatacontainerTreeNode dcNode = null;
            PCListViewItem pcItem = null;
            PCImportRecordTreeNode pcrItem = null;

            // now we add them
            foreach (var kvp in containers) {
                DataContainer dc = kvp.Value;
                // A container shows when show-all is on, when it is not hidden, or when it still
                // carries a nonzero BedragVoorJournalisering. A hidden container that holds an
                // amount therefore stays visible.
                if ((ToonAlleRubrieken || !dc.Verbergen) || dc.BedragVoorJournalisering != 0m) {

                    // create a tree node in the tree view
                    dcNode = new PCDatacontainerTreeNode(dc, 0m, IMAGEINDEX_ERDATACONTAINERTREENODE, klantrelatie.CultuurInformatie);

                    // Edition-specific exclusions: the association edition skips the IDs in
                    // VerenigingContainers.OnzichtbareDatacontainerIDs and the other edition skips
                    // container "2". The node built above is discarded, and the whole subtree is
                    // skipped because the recursion below is never reached.
                    if ((ConfigMgr.MelsalixVerenigingsversie && VerenigingContainers.OnzichtbareDatacontainerIDs.Contains(dc.Id))
                        || (ConfigMgr.MelsalixVersie && dc.Id.Equals("2"))) {
                        continue;
                    }

                    // add the data container to the parent
                    if (parentNode == null) {
                        trvRubricering.Nodes.Add(dcNode);
                    } else {
                        parentNode.Nodes.Add(dcNode);
                    }

                    // Reset per container so a container with no saved records starts with no
                    // leftover item.
                    pcItem = null;
                    pcrItem = null;

                    // insert the saved rubriceringen
                    foreach (var item in dc.Rubricering) {
                        // add the items to the tree view
                        pcItem = new PCListViewItem(item.Value, IMAGEINDEX_LISTVIEWITEM);
                        // The PCListViewItem is never put in the listview here. The record node
                        // only carries it, so dragging the record back can re-add that same item.
                        pcrItem = new PCImportRecordTreeNode(pcItem, IMAGEINDEX_RECORDNODE, klantrelatie.CultuurInformatie);
                        pcrItem.Text = pcrItem.ToString();

                        // save the record to the node
                        dcNode.Nodes.Add(pcrItem);
                    }

                    // Recurses into subcontainers with the new node as parent, under the same
                    // visibility and edition filters.
                    if (dc.SubContainers.Count > 0) {
                        ToonDatacontainersInTreeView(dcNode, dc.SubContainers, klantrelatie);
                    }

                    // The container's text is set only after its records and subcontainers have
                    // been attached.
                    dcNode.Text = dcNode.ToString();
				}
			}
		}

        /// <summary>
        /// Tabblad rubricering openen
        /// </summary>
        /// <param name="bronbestand">The 'bronbestand' file</param>
        /// <exception cref="ArgumentNullException">Thrown when the bronbestand is null.</exception>
        private void InitialiseerRubricering(Bronbestand bronbestand) {
            // A null bronbestand is rejected before anything is read or any control is touched.
            if (bronbestand == null) {
                throw new ArgumentNullException("bronbestandRapportage");
            }

            // The previous cursor is restored in the finally block, so the wait cursor does not
            // stay on if reading fails.
            Cursor cursor = Cursor.Current;
            try {
                Cursor.Current = Cursors.WaitCursor;

                // The link file is stored per client. In SQL mode it is read whether or not a file
                // exists at that path; in file mode a missing file leaves Koppelingen empty.
                string koppelingenPad = DirectoryMgr.VolledigPadAdministratietabelKlantrelatie("GekoppeldeContainers", bronbestand.Klantrelatie);
                Koppelingen = new DatacontainerKoppelingen(koppelingenPad);
                // alleen inlezen als het bestand aanwezig is
                if (ConfigMgr.LanlerixSQL || File.Exists(koppelingenPad)) {
                    Koppelingen.Inlezen();
                }

                // BeginUpdate/EndUpdate suppress tree repainting while the whole container
                // hierarchy is added in one pass.
                trvRubricering.BeginUpdate();
                ToonDatacontainersInTreeView(null, bronbestand.Datacontainers, bronbestand.Klantrelatie);
                trvRubricering.EndUpdate();

                // put the import records in the listview
                foreach (var tblRecord in bronbestand.ImportRecords) {
                    // Adds without clearing, so callers must clear the listview first
                    // (LaadBronBestand does); otherwise records would appear twice.
                    lsvRubricering.Items.Add(new PCListViewItem(tblRecord.Value, IMAGEINDEX_LISTVIEWITEM, bronbestand.Klantrelatie.CultuurInformatie));
                }

                // refresh the tree view
                trvRubricering.Refresh();
            } finally {
                Cursor.Current = cursor;
            }
        }

		/// <summary>
		/// Update the text in the node and all nodes above it.
		/// </summary>
        /// <param name="treeNode">The node that has to be updated</param>
        private void ZetNodeTeksten(TreeNode treeNode) {
			// Walks up from the given node to the root, refreshing the text of each datacontainer
			// node on the way. A record node passed in is skipped but its ancestors are still
			// updated. A null node does nothing.
			if (treeNode == null) {
				return;
			}

            PCDatacontainerTreeNode datacontainerNode = treeNode as PCDatacontainerTreeNode;
            if (datacontainerNode != null) {
                datacontainerNode.Text = datacontainerNode.ToString();
			}

			if (treeNode.Parent != null) {
				ZetNodeTeksten(treeNode.Parent);
			}
		}

        /// <summary>
        /// Checks if a list of nodes contains a node that can be dragged
        /// </summary>
        /// <param name="teVerplaatsen">The nodes that are being dragged</param>
        /// <returns>True if at least one of the nodes can be dragged, else false</returns>
        private static bool LijstBevatVersleepbareNodes(NodesCollection teVerplaatsen) {
			// True as soon as one selected node is a record. A selection of only containers starts
			// no drag. In a mixed selection the move methods skip the containers.
			PCImportRecordTreeNode pcTeVerwisselenNode = null;
            foreach (TreeNode node in teVerplaatsen) {
				pcTeVerwisselenNode = node as PCImportRecordTreeNode;
				if (pcTeVerwisselenNode != null) {
					return true;
				}
			}
			return false;
		}

        /// <summary>
        /// Determines the tree node after a drop action
        /// </summary>
        /// <param name="sender">The sender of the event</param>
        /// <param name="sleepInformatie">The information about the sleep action</param>
        /// <returns>The node where is dropped</returns>
        private PCDatacontainerTreeNode BepaalTreeNodeNaSleepActie(object sender, DragEventArgs sleepInformatie) {
			// DragEventArgs carries screen coordinates, so they are converted to tree-client
			// coordinates before hit-testing. The result is null over empty space, over a record
			// node, or when the sender is not the tree.
			PCDatacontainerTreeNode rNode = null;
			TreeView view = sender as TreeView;
            if (view != null) {
				Point puntInTreeView = view.PointToClient(new Point(sleepInformatie.X, sleepInformatie.Y));
				rNode = view.GetNodeAt(puntInTreeView) as PCDatacontainerTreeNode;
            }
			return rNode;
		}

        /// <summary>
        /// Moves the nodes from the listview to the treeview
        /// </summary>
        /// <param name="teVerplaatsen">The nodes to move</param>
        /// <param name="treeNode">The parent node where the nodes should be put</param>
        private void VerplaatsItemsVanListViewNaarTreeView(ListView.SelectedListViewItemCollection teVerplaatsen, TreeNode treeNode) {
			// A drop target that is not a datacontainer node is ignored.
			PCDatacontainerTreeNode pcTreeNode = treeNode as PCDatacontainerTreeNode;
			if (pcTreeNode == null) {
				return;
			}

			PCImportRecordTreeNode rItem = null;
			// Add the new items under the selected node.
			int i = 0;
            // Each record is inserted at index i, counting from 0, into both
            // DataContainer.Rubricering and the node's children. Dropped records therefore land at
            // the top in selection order, at matching positions in both lists. Each record also
            // leaves the listview and Bronbestand.ImportRecords (keyed by GrootboekNr), so it sits
            // in exactly one place.
            foreach (PCListViewItem item in teVerplaatsen) {
				rItem = new PCImportRecordTreeNode(item, IMAGEINDEX_RECORDNODE, Hoofdscherm.Bronbestand.Klantrelatie.CultuurInformatie);
				rItem.Text = rItem.ToString();
				// save the move to the underlying values
				pcTreeNode.DataContainer.Rubricering.Insert(i, new KeyValueComb<string, ImportRecord>(item.GrootboekNr, item.ImportRecord));
				// add the node to the datacontainer
				pcTreeNode.Nodes.Insert(i++, rItem);

				// Remove the item from the listview.
				lsvRubricering.Items.Remove(item);

				// remove the item from the bronbestand list
				Hoofdscherm.Bronbestand.ImportRecords.Remove(item.ImportRecord.GrootboekNr);
			}

			// toon de nieuwe tekst bij alle bovenliggende nodes
			ZetNodeTeksten(treeNode);

			// Runs after every collection has been updated, so the difference, the records icon
			// (green once the listview is empty) and the balance icon reflect the new state. The
			// saved flag drops to false.
			this.lblVerschilInBalans.Text = DataConverter.ConvertAmountToText(VerschilHoofdDataContainers, Hoofdscherm.Bronbestand.Klantrelatie.CultuurInformatie);
			ToonStatusRubricering();
			ToonStatusBalansevenwicht();
			ZetStatusOpgeslagen(false);

			// open the node
			pcTreeNode.Expand();
		}

        /// <summary>
        /// Moves nodes from a treeview to a listview
        /// </summary>
        /// <param name="listView">The listview where the nodes should be moved to</param>
        /// <param name="teVerplaatsen">The nodes that should be moved</param>
        private void VerplaatsItemsVanTreeViewNaarListView(ListView listView, NodesCollection teVerplaatsen) {
            // Collects the affected parents, once each, so every parent chain has its text
            // refreshed a single time after all nodes are moved.
            List<PCDatacontainerTreeNode> teNieuweNodeTekst = new List<PCDatacontainerTreeNode>();

            PCImportRecordTreeNode rNode;
            PCDatacontainerTreeNode pcParent;
            // Non-record nodes in the selection are skipped. A record whose parent is not a
            // datacontainer aborts the loop with an ArgumentException, and records already moved
            // stay moved.
            foreach (PCTreeNode node in teVerplaatsen) {
				rNode = node as PCImportRecordTreeNode;
				if (rNode == null) {
					continue;
				}
				// The parent is read before rNode.Remove(), because a removed node no longer has a
				// parent.
				pcParent = rNode.Parent as PCDatacontainerTreeNode;
				if (pcParent == null) {
					throw new ArgumentException("Parentnode is niet van het type PCDatacontainerTreeNode");
				}
				// remove the item from the data container
				pcParent.DataContainer.Rubricering.Remove(rNode.ItemUitListView.ImportRecord.GrootboekNr);
				// add the item to the listview
				listView.Items.Add(rNode.ItemUitListView);
				// remove the node from the treeview
				rNode.Remove();

				// save the record to the bronbestand list 
				Hoofdscherm.Bronbestand.ImportRecords.Add(rNode.ItemUitListView.ImportRecord.GrootboekNr, rNode.ItemUitListView.ImportRecord);

				// note down to change the text of this node
                if (!teNieuweNodeTekst.Contains(pcParent)) {
					teNieuweNodeTekst.Add(pcParent);
				}
			}

			// toon de nieuwe tekst bij alle bovenliggende nodes
            if (teNieuweNodeTekst.Count() != 0) {
                foreach (PCDatacontainerTreeNode node in teNieuweNodeTekst) {
                    ZetNodeTeksten(node);
				}
			}

			// Recalculates the difference label and both status icons from the updated tree and
			// listview, and clears the saved state.
			this.lblVerschilInBalans.Text = DataConverter.ConvertAmountToText(VerschilHoofdDataContainers, Hoofdscherm.Bronbestand.Klantrelatie.CultuurInformatie);
			ToonStatusRubricering();
			ToonStatusBalansevenwicht();
			ZetStatusOpgeslagen(false);
		}

        /// <summary>
        /// Verplaatst items van treeview naar treeview.
        /// </summary>
        /// <param name="parentNode">De nieuwe parent.</param>
        /// <param name="teVerplaatsen">De nodes die verplaatst moet worden.</param>
        private void VerplaatsItemsVanTreeViewNaarTreeView(TreeNode parentNode, NodesCollection teVerplaatsen) {
			// Dropping on anything other than a datacontainer node does nothing.
			PCDatacontainerTreeNode pcParentNode = parentNode as PCDatacontainerTreeNode;
			if (pcParentNode == null) {
				return;
			}

			PCDatacontainerTreeNode pcParent = null;
			// Add the new items under the selected node.
			int i = 0;
			PCImportRecordTreeNode rNode;
            // Each record is detached from its old parent before being inserted, because a
            // TreeNode can be in only one collection. Insertion at i from 0 puts the moved records
            // at the top of the target. Dropping a record on its own container moves it to the
            // first position.
            foreach (TreeNode node in teVerplaatsen) {
				rNode = node as PCImportRecordTreeNode;
				if (rNode == null) {
					continue;
				}
				pcParent = rNode.Parent as PCDatacontainerTreeNode;
				if (pcParent == null) {
					continue;
				}
				// remove the onde from the treeView
				pcParent.Nodes.Remove(rNode);
				//remove the item from the pc data container
				pcParent.DataContainer.Rubricering.Remove(rNode.ItemUitListView.ImportRecord.GrootboekNr);
				// add the item to the new data container
				pcParentNode.DataContainer.Rubricering.Insert(i, new KeyValueComb<string, ImportRecord>(rNode.ItemUitListView.ImportRecord.GrootboekNr, rNode.ItemUitListView.ImportRecord));
				// Insert the item back in the new position in the treeview
				pcParentNode.Nodes.Insert(i++, rNode);

				// Reset the text of each node.
				ZetNodeTeksten(pcParent);
				// Both the old and the new parent chain are refreshed for every moved record,
				// because both totals change.
				ZetNodeTeksten(pcParentNode);
			}

			this.lblVerschilInBalans.Text = DataConverter.ConvertAmountToText(VerschilHoofdDataContainers, Hoofdscherm.Bronbestand.Klantrelatie.CultuurInformatie);
			ToonStatusRubricering();
			ToonStatusBalansevenwicht();
			ZetStatusOpgeslagen(false);

			// Open the node 
			parentNode.Expand();
		}

        /// <summary>
        /// Wijzigt de tekst van een datacontainer
        /// </summary>
        /// <param name="treeNode">De treenode die gewijzigd moet worden</param>
        private void WijzigTreeNodeTekst(PCDatacontainerTreeNode treeNode) {
			// Nodes flagged as not editable (TekstTeWijzigen false) open no dialog.
			if (treeNode.TekstTeWijzigen == false) {
				return;
			}
			// The dialog receives the node, the link table and the bronbestand. Only an OK result
			// refreshes the texts and marks the rubricering as changed.
			FrmWijzigenNaamDatacontainer frmDatacontainer = new FrmWijzigenNaamDatacontainer(treeNode, Koppelingen, Hoofdscherm.Bronbestand);

			// toon item
			if (frmDatacontainer.ShowDialog() == DialogResult.OK) {
				ZetNodeTeksten(treeNode);
				Hoofdscherm.RubriceringGewijzigd = true;
			}
		}

        /// <summary>
        /// Controleert de rubricering op de huidige regels.
        /// </summary>
        private string ControleerRubricering() {
			// Checks are made in order and the first failure wins: records still unassigned, then
			// a tree total different from initieelBedrag, then a positive difference between the
			// main containers. An empty string means every check passed.
			string controle = string.Empty;
			if (lsvRubricering.Items.Count > 0) {
                controle = Taalmodule.GetInstance().Foutmelding(NaamFormulier, "ControleerRubricering_NietAlleRecordsOndergebracht");
            } else if (initieelBedrag != TotaalBedragNaRubricering) {
                controle = Taalmodule.GetInstance().Foutmelding(NaamFormulier, "ControleerRubricering_BedragenKomenNietOvereen");
            } else if (VerschilHoofdDataContainers > 0) {
                controle = Taalmodule.GetInstance().Foutmelding(NaamFormulier, "ControleerRubricering_VerschilbedragHoofdcontainers");
            }
			return controle;
		}

		/// <summary>
		/// Before saving, copies each container node's manual name and its use-first-record-name
		/// flag into its DataContainer, recursing through child collections. OfType drops record
		/// nodes.
		/// </summary>
		private void VoerWijzigingenInNaamEnTegenrekeningDoor(TreeNodeCollection treeNodes) {
            IEnumerable<PCDatacontainerTreeNode> datacontainerNodes = treeNodes.OfType<PCDatacontainerTreeNode>();

            foreach (var node in datacontainerNodes) {
                if (node != null) {
                    node.DataContainer.HandmatigToegewezenNaam = node.HandmatigToegewezenNaam;
                    node.DataContainer.GebruikNaamEersteImportRecordTreeNode = node.GebruikNaamEersteImportRecordTreeNode;
                    if (node.Nodes.Count > 0) {
                        VoerWijzigingenInNaamEnTegenrekeningDoor(node.Nodes);
                    }
                }
            }
		}

        /// <summary>
        /// Slaat de rubricering op in het bestand.
        /// </summary>
        private void SlaRubriceringOp(bool toonnietgerubriceerd) {
			// Steps run in order: the saved icon is cleared, the bronbestand is marked as
			// rubriced, node settings are copied into the containers, links are saved, then (in
			// SQL mode) the rubrieken and the bronbestand. Any exception is shown in a message box
			// and leaves the saved icon off. The finally block rebuilds Hoofdscherm's journal list
			// whether or not saving succeeded.
			Cursor cursor = Cursor.Current;
			try {
				Cursor.Current = Cursors.WaitCursor;

				//Stel eerst de huidige status niet meer op opgeslagen.
				ZetStatusOpgeslagen(false);

				// Het bestand is altijd gerubriceerd, opslaan in attribuut
				Hoofdscherm.Bronbestand.IsGerubriceerd = true;

				VoerWijzigingenInNaamEnTegenrekeningDoor(trvRubricering.Nodes);

				// save the links first
				Koppelingen.Opslaan();

				if (ConfigMgr.LanlerixSQL)
					ValbeVel.DataUtilities.Opslaan_Rubrieken(Hoofdscherm.Bronbestand);

				// save the bronbestand
				Hoofdscherm.Bronbestand.Opslaan();

				// If the main form has no client yet, it takes the one from the bronbestand,
				// because the period walk below needs its Handelsnaam, StartPeriode and
				// AantalPeriodes.
				if (Hoofdscherm.Klantrelatie == null) {
					Hoofdscherm.Klantrelatie = Hoofdscherm.Bronbestand.Klantrelatie;
				}

                // In SQL mode nothing further is propagated, and saving ends here as successful.
                if (ConfigMgr.LanlerixSQL) {
                    ZetStatusOpgeslagen(true);
                } else {
                    var bronbestandPaden = new BronbestandPadLijst(Hoofdscherm.Klantrelatie.Handelsnaam);
                    bronbestandPaden.Inlezen();

                    bool valideer = true;
                    Bronbestand huidigBronbestand = Hoofdscherm.Bronbestand;

                    //alle bestanden van het boekjaar laden.
                    int jaar = (Hoofdscherm.Klantrelatie.StartPeriode > huidigBronbestand.Maand - 1) ? huidigBronbestand.Jaar - 1 : huidigBronbestand.Jaar;

                    // Works backwards one year per pass, always applying the current
                    // Hoofdscherm.Bronbestand to that year's files. It stops when a year hands off
                    // to an unrubriced period, when the previous year has no file, or when that
                    // year's last file has no import records.
                    do {
                        valideer = BronbestandenVanJaarBijwerken(Hoofdscherm.Bronbestand, jaar, bronbestandPaden, toonnietgerubriceerd);
                        if (valideer) {
                            int vBoekjaar = jaar - 1;
                            // Uses the last path listed for the previous year, or null when that
                            // year has no entry.
                            string vPad = (bronbestandPaden.BestandenBijBoekjaar.ContainsKey(vBoekjaar)) ? bronbestandPaden.BestandenBijBoekjaar[vBoekjaar].LastOrDefault() : null;
                            if (string.IsNullOrEmpty(vPad)) {
                                valideer = false;
                            } else {
                                huidigBronbestand = new Bronbestand(vPad);
                                huidigBronbestand.Inlezen();
                                if (huidigBronbestand.ImportRecords.Count == 0) {
                                    valideer = false;
                                }
                            }
                            jaar = vBoekjaar;
                        }
                    } while (valideer);

                    // Reached only after the year walk ends without an exception.
                    ZetStatusOpgeslagen(true);
                }
            } catch (Exception ex) {
				MessageBox.Show(ex.Message, string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Error);
			} finally {
				Cursor.Current = cursor;
                if (Hoofdscherm != null && Hoofdscherm.Bronbestand != null) {
                    Hoofdscherm.Bronbestand.VulLijstMetDataContainersMetJournalisering(Hoofdscherm.Journaalposten, Hoofdscherm.Journaalpostgegevens);
                }
			}
        }

        private Boolean BronbestandenVanJaarBijwerken(Bronbestand basis, int jaar, BronbestandPadLijst paden, Boolean toonnietgerubriceerd) {
            // A period count of 4 is handled like 12, so the monthly file names are searched.
            int aantalPeriodes = Hoofdscherm.Klantrelatie.AantalPeriodes.Key;
            if (aantalPeriodes == 4 )
                aantalPeriodes = 12;

            // Goes from the last period back to the first. With 12 periods and StartPeriode 3, i =
            // 12 gives 15, which wraps to 3 in the next year ("{jaar+1}_03"), and i = 1 gives 4 in
            // jaar. With any other count, period i is used as is, for example "jaar_01".
            for (int i = aantalPeriodes; i > 0; i--) {
                string periode = string.Empty;
                if (aantalPeriodes == 12) {
                    int periodeNr = i + Hoofdscherm.Klantrelatie.StartPeriode;
                    int periodeJaar = jaar;
                    if (periodeNr > 12) {
                        periodeNr = periodeNr - 12;
                        periodeJaar++;
                    }
                    periode = string.Format("{0}_{1:00}", periodeJaar, periodeNr);
                } else {
                    periode = jaar.ToString() + "_" + i.ToString().PadLeft(2, '0');
                }
                // Takes the first file whose name contains the period string. The two-digit
                // padding keeps "_01" from also matching "_10".
                var pBestandPad = paden.Values.Where(pad => (new FileInfo(pad).Name.Contains(periode))).FirstOrDefault();
                if (pBestandPad != null) {
                    Bronbestand bronbestand = new Bronbestand(pBestandPad);
                    bronbestand.Inlezen();
                    // Each period file found is read and updated from the base bronbestand.
                    BronbestandFactory.GetInstance().RubriceringBijwerken(basis, bronbestand);

                    // When asked to show unrubriced work, the first processed file that still has
                    // unassigned records becomes the current bronbestand and this screen is
                    // reopened for it. Returning false stops this year's remaining periods and the
                    // outer year loop.
                    if (toonnietgerubriceerd && bronbestand.ImportRecords.Count > 0) {
                        Hoofdscherm.Bronbestand = bronbestand;
                        Hoofdscherm.OpenSubscherm(Lanlerix.MdiSubSchermen.FrmRubriceren, true);
                        return false;
                    }
                }
            }
            return true;
        }
        #region Event methods

        /// <summary>
        /// Hernoemt een datacontainer
        /// </summary>
        /// <param name="sender">The sender of the event.</param>
        private void HernoemDatacontainers(object sender) {
            // Opens the rename dialog for each selected container in turn; selected record nodes
            // are passed over.
            TreeView view = sender as TreeView;
			if (sender == null) {
				return;
			}
            PCDatacontainerTreeNode datacontainerTreeNode;
            foreach (TreeNode node in view.SelectedNodes) {
                datacontainerTreeNode = node as PCDatacontainerTreeNode;
                if (datacontainerTreeNode != null) {
					WijzigTreeNodeTekst(datacontainerTreeNode);
				}
			}
		}

		#endregion

        /// <summary>
        /// Koppel de labels aan de bijbehorende controls, zodat bij het verbergen van de control ook het label verborgen wordt
        /// </summary>
        /// <returns>De koppeling tussen de labels en de controls</returns>
        private Dictionary<Label, Control>  KoppelLabelsAanControls() {
			// Returns an empty mapping, so ZetTeksten receives no label-to-control pairs.
			Dictionary<Label, Control> dictionary = new Dictionary<Label, Control>();
			return dictionary;
		}

		/// <summary>
		/// Wijzigt de geselecteerde datacontainers zodat zij gebruikmaken van de eerste namen van hun subnodes
		/// </summary>
        private void ZetGebruikNaamEersteSubNode(TreeNodeCollection childNodes, bool waarde) {
			// Sets the flag on every datacontainer node at every depth. A node's text is refreshed
			// only when it has children and at least one saved record, so empty containers keep
			// their current text.
			if (childNodes == null) {
				return;
			}

			PCDatacontainerTreeNode treeNode = null;

            foreach (TreeNode node in childNodes) {
				treeNode = node as PCDatacontainerTreeNode;
				if (treeNode != null) {
					treeNode.GebruikNaamEersteImportRecordTreeNode = waarde;
					if (treeNode.Nodes.Count > 0) {
						if (treeNode.DataContainer.Rubricering.Count > 0) {
							treeNode.Text = treeNode.ToString();
						}
						ZetGebruikNaamEersteSubNode(treeNode.Nodes, waarde);
					}
				}
			}
		}

		/// <summary>
		///  Toont de status van de rubricering.
		/// </summary>
        private void ToonStatusRubricering() {
			// Green once the listview is empty (every record is placed); otherwise the not-saved
			// image is shown.
			if (lsvRubricering.Items.Count == 0)
				PCSchermLayout.ToonPlaatjeInPicturebox(GetType().Assembly, pctbRubricering, Plaatjes.Opgeslagen.ToString(), true, PCSchermLayout.GEEN_SCHALINGWAARDE);
			else
				PCSchermLayout.ToonPlaatjeInPicturebox(GetType().Assembly, pctbRubricering, Plaatjes.NietOpgeslagen.ToString(), true, PCSchermLayout.GEEN_SCHALINGWAARDE);
		}

        /// <summary>
        /// Toont de status van het balansevenwicht.
        /// </summary>
        private void ToonStatusBalansevenwicht() {
			// Balanced only when the bronbestand has any rubricering and the difference is exactly
			// 0. The -1 returned for a tree with fewer than two datacontainer roots never counts.
			if (Hoofdscherm.Bronbestand.BevatRubricering() && this.VerschilHoofdDataContainers == 0) {
				PCSchermLayout.ToonPlaatjeInPicturebox(GetType().Assembly, pctbBalansevenwicht, Plaatjes.Opgeslagen.ToString(), true, PCSchermLayout.GEEN_SCHALINGWAARDE);
			} else {
				PCSchermLayout.ToonPlaatjeInPicturebox(GetType().Assembly, pctbBalansevenwicht, Plaatjes.NietOpgeslagen.ToString(), true, PCSchermLayout.GEEN_SCHALINGWAARDE);
			}
		}
        #region Private Methods

        /// <summary>
        /// Initialiseert scherm met datagegevens.
        /// </summary>
        private void LaadBronBestand() {
			// Rebuilds the whole screen from Hoofdscherm.Bronbestand and fails with a localized
			// message when there is none.
			if (Hoofdscherm.Bronbestand == null) {
                throw new ArgumentException(Taalmodule.GetInstance().Foutmelding(NaamFormulier, "InitialiseerScherm_GeenBronbestandRapportage"));
            }
			Hoofdscherm.InhoudBronbestandAlsXMLString = Hoofdscherm.Bronbestand.InhoudAlsXMLString;

			// Both controls are cleared because InitialiseerRubricering only adds.
			lsvRubricering.Items.Clear();
			trvRubricering.Nodes.Clear();

			// Also rebuilds Koppelingen from the link file.
			InitialiseerRubricering(Hoofdscherm.Bronbestand);

            // DataContainers waarvan de naam uit de eerste subnode moet worden gehaald
            chkGebruikNaamEersteNode.Checked = Hoofdscherm.Bronbestand.DataContainersAlsPlatteLijst.Any(dc => dc.Value.GebruikNaamEersteImportRecordTreeNode);

			trvRubricering.BeginUpdate();
			ZetGebruikNaamEersteSubNode(trvRubricering.Nodes, chkGebruikNaamEersteNode.Checked);
			trvRubricering.EndUpdate();

			// At load the label shows the amount still to assign; after the first move it shows
			// the main-container difference instead.
			this.lblVerschilInBalans.Text = this.NogTeRubricerenAlsTekst;

			ToonStatusRubricering();
			ToonStatusBalansevenwicht();
			ZetStatusOpgeslagen(false);

			// Column 1 is the description column. It is sized to its content but never narrower
			// than 103 pixels; the two drop handlers repeat this after each move.
			lsvRubricering.AutoResizeColumn(1, ColumnHeaderAutoResizeStyle.ColumnContent);
			if (lsvRubricering.Columns[1].Width < 103)
				lsvRubricering.Columns[1].Width = 103;
		}

        #endregion

        /// <summary>
        /// Only a left-button drag starts. The SelectedListViewItemCollection itself is the drag
        /// payload, and TrvRubricering_DragDrop looks it up by that type.
        /// </summary>
        private void LsvRubricering_ItemDrag(object sender, ItemDragEventArgs e) {
			if (e.Button != MouseButtons.Left) {
				return;
			}

			ListView lsvView = sender as ListView;
			if (lsvView != null) {
				if (lsvView.SelectedItems.Count > 0) {
					DoDragDrop(lsvView.SelectedItems, DragDropEffects.Move);
				}
			}
		}

		/// <summary>
		/// The tree's selected NodesCollection is the payload. Both drop handlers look for it by
		/// type, which separates it from a listview drag.
		/// </summary>
		void TrvRubricering_ItemDrag(object sender, ItemDragEventArgs e) {
			if (e.Button != MouseButtons.Left) {
				return;
			}

			TreeView trvView = sender as TreeView;
			if (trvView != null) {
				if (LijstBevatVersleepbareNodes(trvView.SelectedNodes)) {
					DoDragDrop(trvView.SelectedNodes, DragDropEffects.Move);
				}
			}
		}

		/// <summary>
		/// Allows Move on entering either control; which targets are valid is decided in DragOver
		/// and again on drop.
		/// </summary>
		private void Control_DragEnter(object sender, DragEventArgs e) {
			e.Effect = DragDropEffects.Move;
		}

		/// <summary>
		/// DragOver fires repeatedly, so the timer restarts only when the pointer reaches a
		/// different container. Hovering on one container for the timer interval (1000 ms) expands
		/// it. A container with MagKoppelen false shows the no-drop effect.
		/// </summary>
		private void trvRubricering_DragOver(object sender, DragEventArgs e) {
			PCDatacontainerTreeNode rNode = BepaalTreeNodeNaSleepActie(sender, e);
			if (rNode != null) {
                if (!rNode.Equals(openTeKlappenNode)) {
					timerUitklappen.Stop();
					openTeKlappenNode = rNode;
					timerUitklappen.Start();
				}

                if (rNode.DataContainer.MagKoppelen) {
					e.Effect = DragDropEffects.Move;
				} else {
					e.Effect = DragDropEffects.None;
				}
			} else {
				// Off any container the pending expand is cancelled and dropping is refused.
				timerUitklappen.Stop();
				e.Effect = DragDropEffects.None;
			}
		}

		/// <summary>
		/// One-shot: the timer is stopped before the node is expanded. openTeKlappenNode is kept,
		/// so hovering the same node again does not restart the timer until another node has been
		/// hovered.
		/// </summary>
		private void timerUitklappen_Tick(object sender, EventArgs e) {
			timerUitklappen.Stop();
			openTeKlappenNode.Expand();
		}

		/// <summary>
		/// Only tree-node payloads are handled, so dropping listview items back onto the listview
		/// does nothing.
		/// </summary>
		private void LsvRubricering_DragDrop(object sender, DragEventArgs e) {
			timerUitklappen.Stop();
			ListView view = sender as ListView;
			if (view != null && e.Data.GetData(typeof(NodesCollection)) != null) {
				NodesCollection nodes = (NodesCollection)e.Data.GetData(typeof(NodesCollection));
				VerplaatsItemsVanTreeViewNaarListView(view, nodes);

				lsvRubricering.AutoResizeColumn(1, ColumnHeaderAutoResizeStyle.ColumnContent);
				if (lsvRubricering.Columns[1].Width < 103)
					lsvRubricering.Columns[1].Width = 103;

				Hoofdscherm.RubriceringGewijzigd = true;
			}
		}

		/// <summary>
		/// Listview items and tree nodes are both accepted, but only on a container whose
		/// MagKoppelen is true. This is checked again here, because the drop handler does not rely
		/// on the effect set in DragOver. Any other drop does nothing.
		/// </summary>
		private void TrvRubricering_DragDrop(object sender, DragEventArgs e) {
			timerUitklappen.Stop();
			if (sender is TreeView) {
				// Items uit de listview of nodes uit de treeview verplaatsen naar de datacontainer onder de muis.
				if (e.Data.GetData(typeof(ListView.SelectedListViewItemCollection)) != null) {
					ListView.SelectedListViewItemCollection teVerplaatsenWerkzaam = (ListView.SelectedListViewItemCollection)e.Data.GetData(typeof(ListView.SelectedListViewItemCollection));
					PCDatacontainerTreeNode rNode = BepaalTreeNodeNaSleepActie(sender, e);
                    if (rNode != null && rNode.DataContainer.MagKoppelen) {
						VerplaatsItemsVanListViewNaarTreeView(teVerplaatsenWerkzaam, rNode);
						lsvRubricering.AutoResizeColumn(1, ColumnHeaderAutoResizeStyle.ColumnContent);
						if (lsvRubricering.Columns[1].Width < 103)
							lsvRubricering.Columns[1].Width = 103;
						Hoofdscherm.RubriceringGewijzigd = true;
						return;
					}
				} else if (e.Data.GetData(typeof(NodesCollection)) != null) {
					NodesCollection teVerplaatsenWerkzaam = (NodesCollection)e.Data.GetData(typeof(NodesCollection));
					PCDatacontainerTreeNode rNode = BepaalTreeNodeNaSleepActie(sender, e);
                    if (rNode != null && rNode.DataContainer.MagKoppelen) {
						VerplaatsItemsVanTreeViewNaarTreeView(rNode, teVerplaatsenWerkzaam);
						Hoofdscherm.RubriceringGewijzigd = true;
					}
				}
			}
		}

		/// <summary>
		/// F2 renames the selected containers and F3 opens the search window. The menu only
		/// displays these shortcut texts; the keys themselves are handled here.
		/// </summary>
		private void TrvRubricering_KeyDown(object sender, KeyEventArgs e) {
			if (e.KeyCode == Keys.F2) {
				HernoemDatacontainers(sender);
			}

			if (e.KeyCode == Keys.F3) {
				ToonZoekScherm();
			}
            
		}

        /// <summary>
        /// Bewaar wijzigingen om rubricering.
        /// </summary>
        private void btnOpslaan_Click(object sender, EventArgs e) {
			//First save the language
			Klantrelatie activeKlantRelatie = DataUtilities.Klantrelatielijst.Where(x => x.Handelsnaam == Hoofdscherm.Klantrelatie.Handelsnaam).FirstOrDefault();
			if (activeKlantRelatie != null) {
				activeKlantRelatie.TaalRubricering = this.cmbTaal.Text;
				DataUtilities.Klantrelatielijst.Opslaan();
			}

			string controle = string.Empty;
			if (string.IsNullOrEmpty(controle)) {
				// true lets the year walk hand off to the first later-processed period that still
				// has unassigned records.
				SlaRubriceringOp(true);
				if (Hoofdscherm != null) {
					Hoofdscherm.RubriceringGewijzigd = false;
				}
			} else {
				MessageBox.Show(controle, string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Applies the checkbox to every container in the tree and stores the choice in
		/// ConfigMgr.NaamImpRecOvernemenInDC. The cursor is restored in finally even if this
		/// throws.
		/// </summary>
		private void chkGebruikNaamEersteNode_CheckedChanged(object sender, EventArgs e) {
			CheckBox chkView = sender as CheckBox;
			if (chkView == null) {
				return;
			}

			Cursor hcursor = this.Cursor;
			try {
				this.Cursor = Cursors.WaitCursor;
                ZetGebruikNaamEersteSubNode(trvRubricering.Nodes, chkView.Checked);
				ConfigMgr.NaamImpRecOvernemenInDC = chkView.Checked;
			} finally {
				this.Cursor = hcursor;
			}
		}

		#region .F2 menu
		/// <summary>
		/// Single non-modal search window, reused across searches and recreated in ToonZoekScherm
		/// once it has been disposed.
		/// </summary>
		private FrmZoeken frmZoeken = new FrmZoeken();
		/// <summary>
		/// The last committed period; it is restored when the user refuses to leave unsaved
		/// changes.
		/// </summary>
		private string laatsteperiodeselectedvalue = "";
		/// <summary>
		/// Kept between searches, so reopening the search window shows the previous term.
		/// </summary>
		private string ZoekTerm = "";
		private ContextMenuStrip menu = new ContextMenuStrip();
		private ToolStripMenuItem menu_wijzigenrubriek = new ToolStripMenuItem();
		private ToolStripMenuItem menu_zoek = new ToolStripMenuItem();
		private ToolStripMenuItem menu_toevoegenrubrieken = new ToolStripMenuItem();
		private ToolStripMenuItem menu_tonenverbergenrubrieken = new ToolStripMenuItem();
		private ToolStripMenuItem menu_toonallerubrieken = new ToolStripMenuItem();
		#endregion

		/// <summary>
		/// InitializeComponent must run first, since everything below works on the designer-created
		/// controls.
		/// </summary>
		public FrmRubriceren() {
			InitializeComponent();

			#region Double-Buffering
			this.SetStyle(ControlStyles.UserPaint, true);
			this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
			this.SetStyle(ControlStyles.DoubleBuffer, true);
			this.SetStyle(ControlStyles.ResizeRedraw, true);
			this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
			#endregion

			// Four localized column headers. Width -1 makes the description column size itself to
			// its longest item.
			lsvRubricering.Columns.Add(Taalmodule.GetInstance().ControlTekst(NaamFormulier, lsvRubricering.Name + "_titel_gbk", ""), 100, HorizontalAlignment.Right);
			lsvRubricering.Columns.Add(Taalmodule.GetInstance().ControlTekst(NaamFormulier, lsvRubricering.Name + "_titel_oms", ""), -1, HorizontalAlignment.Left);
			lsvRubricering.Columns.Add(Taalmodule.GetInstance().ControlTekst(NaamFormulier, lsvRubricering.Name + "_titel_db", ""), 100, HorizontalAlignment.Right);
			lsvRubricering.Columns.Add(Taalmodule.GetInstance().ControlTekst(NaamFormulier, lsvRubricering.Name + "_titel_cr", ""), 100, HorizontalAlignment.Right);

			// Pairs each caption label with the picture box that acts as its button, for
			// PCSchermLayout.SchermInitialisatie.
			Dictionary<Label, PictureBox> labelPbox = new Dictionary<Label, PictureBox>();
			labelPbox.Add(lblKoppelingen, pctbKoppelingen);
			labelPbox.Add(lblOpslaan, pctbOpslaan);

			PCSchermLayout.SchermInitialisatie(this, labelPbox, true);
			PCSchermLayout.ToonPlaatjeInPicturebox(GetType().Assembly, pctbKoppelingen, Plaatjes.Koppelen.ToString(), false, PCSchermLayout.GEEN_SCHALINGWAARDE);
			PCSchermLayout.ToonPlaatjeInPicturebox(GetType().Assembly, pctbOpslaan, Plaatjes.Koppelen.ToString(), false, PCSchermLayout.GEEN_SCHALINGWAARDE);

			PCSchermLayout.TekenVelden(spcMiddenTextbox.Panel1);
			ZetStatusOpgeslagen(false);
			// The saved image is loaded once; afterwards ZetStatusOpgeslagen only toggles its
			// visibility.
			PCSchermLayout.ToonPlaatjeInPicturebox(GetType().Assembly, pctbOpgeslagen, Plaatjes.Opgeslagen.ToString(), true, PCSchermLayout.GEEN_SCHALINGWAARDE);
			pnlKader.BorderRadius = PCSchermLayout.CornerRadiusPanel;
			PCSchermLayout.TekenVelden(uctrlPeriodeSelectie);
			PCSchermLayout.TekenVelden(pnlRubricering);
			spcMiddenTextbox.BackColor = System.Drawing.Color.Transparent;
			spcMiddenTextbox.Panel1.BackColor = System.Drawing.Color.Transparent;
			spcMiddenTextbox.Panel2.BackColor = System.Drawing.Color.Transparent;

			spcContainerListviews.BackColor = System.Drawing.Color.Transparent;
			spcContainerListviews.Panel1.BackColor = System.Drawing.Color.Transparent;

			// The menu is built once. Without ConfigMgr.RubriekboomManager it offers only rename
			// and search; with it, add, hide/show and show-all are included as well. Every item
			// reacts on MouseDown and first hides the strip.
			ContextMenuStrip contextMenu = new ContextMenuStrip();
			menu_toevoegenrubrieken.Text = Taalmodule.GetInstance().ControlTekst(NaamFormulier, "Contextmenu_Toevoegen_Rubrieken", "");
			menu_toevoegenrubrieken.MouseDown += new MouseEventHandler(menu_toevoegenrubrieken_MouseDown);

			menu_tonenverbergenrubrieken.Text = Taalmodule.GetInstance().ControlTekst(NaamFormulier, "Contextmenu_TonenVerbergen_Rubrieken", "");
			menu_tonenverbergenrubrieken.MouseDown += new MouseEventHandler(menu_tonenverbergenrubrieken_MouseDown);

			menu_toonallerubrieken.Text = Taalmodule.GetInstance().ControlTekst(NaamFormulier, "Contextmenu_Toon_Alle_Rubrieken", "");
			menu_toonallerubrieken.MouseDown += new MouseEventHandler(menu_toonallerubrieken_MouseDown);

			menu_wijzigenrubriek.Text = Taalmodule.GetInstance().ControlTekst(NaamFormulier, "Contextmenu_Wijzigen_Rubriek", "");
			menu_wijzigenrubriek.ShortcutKeyDisplayString = "F2";
			menu_wijzigenrubriek.MouseDown += new MouseEventHandler(menu_wijzigenrubriek_MouseDown);

			menu_zoek.Text = Taalmodule.GetInstance().ControlTekst(NaamFormulier, "Contextmenu_Zoek", "");
			menu_zoek.ShortcutKeyDisplayString = "F3";
			menu_zoek.MouseDown += new MouseEventHandler(menu_zoek_MouseDown);

			if (!ConfigMgr.RubriekboomManager) {
				contextMenu.Items.AddRange(new ToolStripItem[] { this.menu_wijzigenrubriek, new ToolStripSeparator(), this.menu_zoek });

			} else {
				contextMenu.Items.AddRange(new ToolStripItem[] { this.menu_toevoegenrubrieken, this.menu_wijzigenrubriek, this.menu_tonenverbergenrubrieken, this.menu_toonallerubrieken, new ToolStripSeparator(), this.menu_zoek });
			}
			trvRubricering.ContextMenuStrip = contextMenu;
		}

		/// <summary>
		/// Works on the first selected node and requires it to be a container. The dialog supplies
		/// the count, the name and the debit side. The change flag is set as soon as the dialog
		/// returns OK.
		/// </summary>
		private void menu_toevoegenrubrieken_MouseDown(object sender, MouseEventArgs e) {

			(sender as ToolStripMenuItem).GetCurrentParent().Hide();

			if (trvRubricering.SelectedNodes.Count == 0) {
				return;
			}
			PCDatacontainerTreeNode selectedNode = (trvRubricering.SelectedNodes[0] as PCDatacontainerTreeNode);
			if (selectedNode == null) {
				return;
			}
			FrmToevoegenRubrieken toevoegenRubrieken = new FrmToevoegenRubrieken();
			toevoegenRubrieken.IsDebet = selectedNode.DataContainer.IsDebet;

			if (toevoegenRubrieken.ShowDialog() == DialogResult.OK) {
				Hoofdscherm.RubriceringGewijzigd = true;
				for (int i = 0; i < toevoegenRubrieken.Aantal; i++) {
					// The limit is checked before each new subcontainer, and subcontainers already
					// added in this loop are kept. More than 99 existing subcontainers stops the
					// loop with a message.
					if (selectedNode.DataContainer.SubContainers.Count() > 99) {
						string foutmelding = Taalmodule.GetInstance().Foutmelding(NaamFormulier, "ControleerRubricering_MaximumAantalRubriekenBereikt");
						MessageBox.Show(foutmelding, string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
					// The ID is the parent ID plus the current subcontainer count. Parent "4" with
					// two subcontainers gets "4.2", then "4.3" on the next pass.
					DataContainer dc = new DataContainer {
						Id = selectedNode.DataContainer.Id + "." + (selectedNode.DataContainer.SubContainers.Count()).ToString(),
						Naam = toevoegenRubrieken.Rubrieknaam,
						IsDebet = toevoegenRubrieken.IsDebet,
						MagKoppelen = true,
						Parent = selectedNode.DataContainer,
						Bronbestand = selectedNode.DataContainer.Bronbestand,
						SubContainers = new LDictionary<string, DataContainer>(),
						Maatwerk = true,
						GebruikNaamEersteImportRecordTreeNode = chkGebruikNaamEersteNode.Checked
					};
					selectedNode.DataContainer.SubContainers.Add(dc.Id, dc);
					// The parent holds at least one subcontainer at this point, so it no longer
					// accepts records directly and only its subcontainers do.
					selectedNode.DataContainer.MagKoppelen = (selectedNode.DataContainer.SubContainers.Count() == 0) ? true : false;

					// The new node starts with a zero amount and is added at the end of the
					// parent's children.
					PCDatacontainerTreeNode newSubNode = new PCDatacontainerTreeNode(dc, 0, IMAGEINDEX_ERDATACONTAINERTREENODE, Hoofdscherm.Klantrelatie.CultuurInformatie);
					selectedNode.Nodes.Add(newSubNode);
					newSubNode.Text = newSubNode.ToString();
				}
			}
		}

		/// <summary>
		/// Renames only the first selected node, and only when it is a container.
		/// </summary>
		private void menu_wijzigenrubriek_MouseDown(object sender, MouseEventArgs e) {

			(sender as ToolStripMenuItem).GetCurrentParent().Hide();

			if (trvRubricering.SelectedNodes.Count == 0) {
				return;
			}
			PCDatacontainerTreeNode selectedNode = (trvRubricering.SelectedNodes[0] as PCDatacontainerTreeNode);
			if (selectedNode == null) {
				return;
			}
			WijzigTreeNodeTekst(selectedNode);
		}

		/// <summary>
		/// Needs a container as the first selection. The change flag is set before any node is
		/// toggled.
		/// </summary>
		private void menu_tonenverbergenrubrieken_MouseDown(object sender, MouseEventArgs e) {

			(sender as ToolStripMenuItem).GetCurrentParent().Hide();

			if (trvRubricering.SelectedNodes.Count == 0) {
				return;
			}
			PCDatacontainerTreeNode selectedNode = (trvRubricering.SelectedNodes[0] as PCDatacontainerTreeNode);
			if (selectedNode == null) {
				return;
			}
			Hoofdscherm.RubriceringGewijzigd = true;
			var gekoppeldeId = "";

			// Each selected container's Verbergen flag is flipped. A container that is about to be
			// hidden is refused with a message when it is linked in Koppelingen, as key or as
			// value, to a container that exists in the flat list. When both lookups match, the
			// link found by value decides the partner.
			foreach (PCDatacontainerTreeNode pcd in trvRubricering.SelectedNodes) {
				if (pcd.DataContainer.Verbergen == false) {
					gekoppeldeId = "";
					var koppelingOpSleutel = Koppelingen.GekoppeldeDataContainers.FirstOrDefault(x => x.Key == pcd.DataContainer.Id);
					if (koppelingOpSleutel != null) gekoppeldeId = koppelingOpSleutel.Value;
                    var koppelingOpWaarde = Koppelingen.GekoppeldeDataContainers.FirstOrDefault(x => x.Value == pcd.DataContainer.Id);
					if (koppelingOpWaarde != null) gekoppeldeId = koppelingOpWaarde.Key;

				    if (!(string.IsNullOrEmpty(gekoppeldeId))) {
						if (Hoofdscherm.Bronbestand.DataContainersAlsPlatteLijst.ContainsKey(gekoppeldeId)) {
							DataContainer reeledatacontainer = Hoofdscherm.Bronbestand.DataContainersAlsPlatteLijst[gekoppeldeId];
							MessageBox.Show(string.Format(Taalmodule.GetInstance().Foutmelding(NaamFormulier,"RubriekMagNietWordenVerborgen"), reeledatacontainer.WeergaveNaam, reeledatacontainer.Id),"",MessageBoxButtons.OK,MessageBoxIcon.Error);
							continue;
						}
					}
				}

				pcd.DataContainer.Verbergen = !pcd.DataContainer.Verbergen;
			}

			// Second pass over the selection: unlinked containers are taken out of the tree in
			// active-only mode, and in show-all mode they stay and get a fresh label. Linked
			// containers are left untouched.
			foreach (PCDatacontainerTreeNode pcd in trvRubricering.SelectedNodes) {
				gekoppeldeId = "";
				var koppelingOpSleutel = Koppelingen.GekoppeldeDataContainers.FirstOrDefault(x => x.Key == pcd.DataContainer.Id);
				if (koppelingOpSleutel != null) gekoppeldeId = koppelingOpSleutel.Value;
				var koppelingOpWaarde = Koppelingen.GekoppeldeDataContainers.FirstOrDefault(x => x.Value == pcd.DataContainer.Id);
				if (koppelingOpWaarde != null) gekoppeldeId = koppelingOpWaarde.Key;
				
				if (string.IsNullOrEmpty(gekoppeldeId)) {
					if (!ToonAlleRubrieken) {
						pcd.Remove();
					} else {
						pcd.Text = pcd.ToString();
					}
				}
			}
		}

		/// <summary>
		/// Blocked while changes are unsaved: a message is shown and ESC is sent. Otherwise the
		/// menu text is set to name the mode that the next click will switch to, before the mode is
		/// flipped.
		/// </summary>
		private void menu_toonallerubrieken_MouseDown(object sender, MouseEventArgs e) {

			(sender as ToolStripMenuItem).GetCurrentParent().Hide();

			if (Hoofdscherm.RubriceringGewijzigd) {
				MessageBox.Show(Taalmodule.GetInstance().Foutmelding(NaamFormulier, "RubriceringEerstOpslaan"), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
				SendKeys.Send("{ESC}");
				return;
			}
			if (trvRubricering.SelectedNodes.Count == 0) {
				return;
			}
			PCDatacontainerTreeNode selectedNode = (trvRubricering.SelectedNodes[0] as PCDatacontainerTreeNode);
			if (selectedNode == null) {
				return;
			}
			if (ToonAlleRubrieken) {
				menu_toonallerubrieken.Text = Taalmodule.GetInstance().ControlTekst(NaamFormulier, "Contextmenu_Toon_Alle_Rubrieken", "");
			} else {
				menu_toonallerubrieken.Text = Taalmodule.GetInstance().ControlTekst(NaamFormulier, "Contextmenu_Toon_Actieve_Rubrieken", "");
			}
			ToonAlleRubrieken = !ToonAlleRubrieken;
			// Root nodes record no path, so nothing is reselected after the reload. When the
			// container's saved record count equals its child count, the parent's path is
			// remembered instead.
			string selectedNodePath = "";
			if (selectedNode.Parent != null) {
				try {
					selectedNodePath = selectedNode.FullPath;
					//Geselecteerde node terugvinden na wijzigen
					if (selectedNode.DataContainer.Rubricering.Count == selectedNode.Nodes.Count) {
						selectedNodePath = selectedNode.Parent.FullPath;
					}
				} catch {
				}
			}
			// A full reload, since the visibility filter is applied only while the tree is built.
			LaadBronBestand();
			if (!string.IsNullOrEmpty(selectedNodePath)) {
				// The node is found again by FullPath, which is built from node texts, so a
				// container whose text changed during the reload is not found. When found, it is
				// selected and its ancestors are expanded.
				TreeNode teSelectenNode = ZoekFullPath(selectedNodePath, trvRubricering.Nodes);
				if (teSelectenNode != null) {
					trvRubricering.SelectedNodes.Clear();
					trvRubricering.SelectedNodes.Add(teSelectenNode);
					while(teSelectenNode != null) {
						teSelectenNode.Expand();
						teSelectenNode = teSelectenNode.Parent;
					}
				}
			}
		}

		/// <summary>
		/// Depth-first search in tree order that returns the first node with exactly this FullPath,
		/// or null.
		/// </summary>
		private TreeNode ZoekFullPath(string fullpath, TreeNodeCollection nodes) {
			foreach (TreeNode node in nodes) {
				if (node.FullPath == fullpath) {
					return node;
				} else {
					if (node.Nodes.Count != 0) {
						TreeNode gevondennode = ZoekFullPath(fullpath, node.Nodes);
						if (gevondennode != null) {
							return gevondennode;
						}
					}
				}
			}
			return null;
		}
		
		private void menu_zoek_MouseDown(object sender, MouseEventArgs e) {

			(sender as ToolStripMenuItem).GetCurrentParent().Hide();
			ToonZoekScherm();
		}

		/// <summary>
		/// Unsubscribing before subscribing keeps repeated openings from attaching frmZoeken_Zoeken
		/// more than once. Show keeps the window non-modal and Activate brings it to the front.
		/// </summary>
		private void ToonZoekScherm() {
			if (frmZoeken == null || frmZoeken.IsDisposed) {
				frmZoeken = new FrmZoeken();
			}

			frmZoeken.Zoekterm = ZoekTerm;
			frmZoeken.Zoeken -= new EventHandler(frmZoeken_Zoeken);
			frmZoeken.Zoeken += new EventHandler(frmZoeken_Zoeken);
			frmZoeken.Show();
			frmZoeken.Activate();
		}

		/// <summary>
		/// Takes the term from the search window and jumps to the next match.
		/// </summary>
		private void frmZoeken_Zoeken(object sender, EventArgs e) {
			ZoekTerm = (sender as FrmZoeken).Zoekterm;
			ZoekVolgendeRubriek();
		}

		/// <summary>
		/// The current selection is the starting point, so the search continues after it.
		/// </summary>
		private void ZoekVolgendeRubriek() {
			if (trvRubricering.SelectedNodes.Count > 0) {
				GevondenNode = trvRubricering.SelectedNodes[0];
			}
			TreeNode teSelecterenNode = ZoekTree(trvRubricering.Nodes);
			if (teSelecterenNode != null) {
				GevondenNode = teSelecterenNode;
				trvRubricering.SelectedNodes.Clear();
				trvRubricering.SelectedNodes.Add(teSelecterenNode);
				teSelecterenNode.EnsureVisible();
				while (teSelecterenNode != null) {
					teSelecterenNode.Expand();
					teSelecterenNode = teSelecterenNode.Parent;
				}
			} else {
				// When nothing matches after the start point, OK clears the selection and searches
				// again. GevondenNode was cleared on passing the start node, so the second search
				// starts from the top. If no node matches at all, the message repeats until
				// Cancel.
				string foutmelding = Taalmodule.GetInstance().Foutmelding(NaamFormulier, "ZoekTermNietGevonden");
				if (MessageBox.Show(foutmelding, "", MessageBoxButtons.OKCancel, MessageBoxIcon.Information) == DialogResult.OK) {
					trvRubricering.SelectedNodes.Clear();
					ZoekVolgendeRubriek();
				}
			}
		}

		/// <summary>
		/// Zoekt in de nodes naar de eerste node na de laatst gevonden node waarvan de tekst de zoekterm bevat.
		/// </summary>
		/// <param name="nodes">De nodes waarin gezocht moet worden.</param>
		/// <returns>De gevonden node als de node gevonden is in nodes, anders null.</returns>
		private TreeNode ZoekTree(TreeNodeCollection nodes) {
			// Case-insensitive substring match in tree order. The start node itself is never
			// returned, because the cursor is cleared only after the node's own match test. An
			// empty ZoekTerm matches the first node checked.
			foreach (TreeNode node in nodes) {
				if (GevondenNode == null && node.ToString().ToLower().Contains(ZoekTerm.ToLower())) {
					return node;
				} else {
					if (GevondenNode != null && node.FullPath == GevondenNode.FullPath) {
						GevondenNode = null;
					}

					if (node.Nodes.Count != 0) {
						TreeNode gevondennode = ZoekTree(node.Nodes);
						if (gevondennode != null) {
							return gevondennode;
						}
					}
				}
			}
			return null;
		}
		
		#region Interface Methodes

		/// <summary>
		/// Initialises the form
		/// </summary>
		public void InitialiseerScherm() {
			// The change flag is reset and the localized texts applied before anything is loaded.
			Hoofdscherm.RubriceringGewijzigd = false;
			PCSchermLayout.ZetTeksten(this, validationProvider, KoppelLabelsAanControls());

			uctrlPeriodeSelectie.VulPeriodes(Hoofdscherm.Klantrelatie, Hoofdscherm.Bronbestand);
			// The period handlers are attached after VulPeriodes has filled the selector. The
			// committed period is kept so it can be restored.
			uctrlPeriodeSelectie.PeriodeChanged += new EventHandler(uctrlPeriodeSelectie_PeriodeChanged);
			uctrlPeriodeSelectie.PeriodeSelectionChangeCommitted += new EventHandler(uctrlPeriodeSelectie_PeriodeSelectionChangeCommitted);
			laatsteperiodeselectedvalue = (uctrlPeriodeSelectie.PeriodeSelectedItem as string);

			// A blank first entry, then one entry per language file. Names containing "RGSMapping"
			// are left out, and "dutch" in any case is shown as "Nederlands".
			cmbTaal.Items.Clear();
			cmbTaal.Items.Add("");
			List<string> taalBestanden = DirectoryMgr.BepaalLijstMetVolledigePadenTaalbestanden();
			string taalBestandsnaam;
            foreach (string bestandspad in taalBestanden) {
				taalBestandsnaam = Path.GetFileNameWithoutExtension(bestandspad);
                if (!taalBestandsnaam.Contains("RGSMapping")) { //Deze moet eruit
                    if (taalBestandsnaam.ToLower() == "dutch") {
						taalBestandsnaam = "Nederlands";
					}
					cmbTaal.Items.Add(taalBestandsnaam);
				}
			}
			// The client's stored rubricering language becomes both the combobox text and the
			// active ConfigMgr language, before the bronbestand is loaded.
			cmbTaal.Text = Hoofdscherm.Klantrelatie.TaalRubricering;
			ConfigMgr.GeselecteerdeTaalRubricering = Hoofdscherm.Klantrelatie.TaalRubricering;

			LaadBronBestand();
			lsvRubricering.Focus();
		}

		/// <summary>
		///.Voert eerste een controle uit, voordat je het scherm verlaad. 
		/// </summary>
		/// <returns>Return true if closing the form is OK, else false.</returns>
        public bool ControleScherm() {
			// Only unsaved changes prompt. No, the default button, keeps the form open (false),
			// and Yes allows closing.
			if (Hoofdscherm.RubriceringGewijzigd) {
                string melding = Taalmodule.GetInstance().Foutmelding(NaamFormulier, "RubriceringIsNietOpgeslagen");
				if (MessageBox.Show(melding, string.Empty, MessageBoxButtons.YesNo, MessageBoxIcon.Error, MessageBoxDefaultButton.Button2) == DialogResult.No) {
					return false;
				}
			}
			return true;
		}

		#endregion
		#region Scherm events
		
		/// <summary>
		/// A search window opened from here is closed, since its cursor belongs to the old tree,
		/// and the file now selected in the period control is read.
		/// </summary>
		private void uctrlPeriodeSelectie_PeriodeChanged(object sender, EventArgs e) {
			UctrlKlantPeriodeSelect vwScherm = sender as UctrlKlantPeriodeSelect;

			//Als een zoekscherm open is die de vorige van uit dit scherm gestart is, moet die gesloten worden
			if (frmZoeken != null && frmZoeken.IsDisposed == false) {
				frmZoeken.Close();
			}

			Inlezen(vwScherm.HuidigBronbestandPad);
		}

		/// <summary>
		/// Clears the search cursor and the selection. With unsaved changes, No puts the previous
		/// period back, and Yes drops the change flag and accepts the new period.
		/// </summary>
		private void uctrlPeriodeSelectie_PeriodeSelectionChangeCommitted(object sender, EventArgs e) {
			GevondenNode = null;
			trvRubricering.SelectedNodes.Clear();
			if (Hoofdscherm.RubriceringGewijzigd) {
				string melding = Taalmodule.GetInstance().Foutmelding(NaamFormulier, "RubriceringIsNietOpgeslagen");
				if (MessageBox.Show(melding, string.Empty, MessageBoxButtons.YesNo, MessageBoxIcon.Error, MessageBoxDefaultButton.Button2) == DialogResult.No) {
					uctrlPeriodeSelectie.PeriodeSelectedItem = laatsteperiodeselectedvalue;
					return;
				} else {
					Hoofdscherm.RubriceringGewijzigd = false;
				}
			}
			laatsteperiodeselectedvalue = (uctrlPeriodeSelectie.PeriodeSelectedItem as string);
		}
		
		/// <summary>
		/// Falls back to the bronbestand's client when the main form has none. A failure is logged
		/// with the full exception and the user sees a localized message. The cursor is restored in
		/// finally.
		/// </summary>
		private void Inlezen(string bestand) {
			Cursor cursor = Cursor.Current;
			try {
				Cursor.Current = Cursors.WaitCursor;

				PCBronbestand.InlezenBestaandBestand(Hoofdscherm, (Hoofdscherm.Klantrelatie ?? Hoofdscherm.Bronbestand.Klantrelatie), bestand);
				LaadBronBestand();
			} catch(Exception exc) {
				Logger.Write(exc.ToString());
				string foutmelding = Taalmodule.GetInstance().Foutmelding(NaamFormulier, "Inlezen_Exception");
				MessageBox.Show(foutmelding, string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
			} finally {
				Cursor.Current = cursor;
			}

		}

        private void pctbKoppelingen_Click(object sender, EventArgs e) {
			// Modal dialog working on the same Koppelingen instance that SlaRubriceringOp later
			// saves.
			FrmEliminerenKoppelingen frmKoppelingen = new FrmEliminerenKoppelingen(Koppelingen, Hoofdscherm.Bronbestand);
			frmKoppelingen.ShowDialog();
		}

		/// <summary>
		/// Selects the first root node, which requires the tree to have at least one root when the
		/// form is first shown.
		/// </summary>
		private void FrmRubriceren_Shown(object sender, EventArgs e) {
			trvRubricering.SelectedNodes.Clear();
			trvRubricering.SelectedNodes.Add(trvRubricering.Nodes[0]);
		}

		/// <summary>
		/// A language change reloads the whole screen in that language. It is stored on the client
		/// only when Opslaan is clicked.
		/// </summary>
		private void cmbTaal_SelectionChangeCommitted(object sender, EventArgs e) {
			ConfigMgr.GeselecteerdeTaalRubricering = cmbTaal.Text;
			LaadBronBestand();
			lsvRubricering.Focus();
		}

		/// <summary>
		/// pnlRubricering starts hidden in the designer and is shown once the panel raises its
		/// border event.
		/// </summary>
		private void pnlKader_BorderEvent(object sender, EventArgs e) {
			pnlRubricering.Visible = true;
		}
		#endregion


	}
}
