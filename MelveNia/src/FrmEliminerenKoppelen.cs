/*
 * Edits the link of one data container in the caller's Koppelingen dictionary, which maps a
 * container id to the id of the container it is coupled to for automatic elimination. The
 * constructor stores its inputs and calls InitialiseerScherm, which flattens the whole container
 * tree through BuildTree and counts how many other containers already point at this one. With no
 * such incoming links the form offers a tree combo to pick a target, which Opslaan_Click saves or
 * Reset_Click removes. Otherwise it only lists the incoming links. Both handlers change the passed
 * dictionary instance directly and then close the form.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ValbeVel;
using TorroNia;
using ZenriMex;
using MelveVik;
using BelvaRix;
using ElteNix;

namespace MelveNia
{
    public partial class FrmEliminerenKoppelen : Form
    {
        /// <summary>
        /// Shared link map whose key is a container id and whose value is the id it is coupled to;
        /// every edit here lands on the object the caller passed in.
        /// </summary>
        private readonly DatacontainerKoppelingen Koppelingen;
        private readonly DataContainerTreeviewViewModel DataContainerViewModel;
        /// <summary>
        /// Every node of the tree, root first in pre-order, filled as a side effect of BuildTree;
        /// Opslaan_Click and the incoming-link list look ids up here.
        /// </summary>
        private List<DataContainerTreeviewViewModel> DataContainerModelAlsPlatteLijst;
        /// <summary>
        /// Consolidation data per id, used only to check that the chosen target has no fully
        /// eliminated daughter with an amount.
        /// </summary>
        private List<ConsolidatieTreeviewViewModel> ConsolidatieModelAlsPlatteLijst;
        /// <summary>
        /// Number of other containers whose link points at this one; zero puts the form in edit
        /// mode, any other value in read-only list mode.
        /// </summary>
        private int AantalKoppelingen;

        /// <summary>
        /// Returns the runtime class name, which is passed as the form key to every Taalmodule
        /// message lookup.
        /// </summary>
        public string NaamFormulier
        {
            get
            {
                return this.GetType().Name;
            }
        }

        private Dictionary<Label, Control> KoppelLabelsAanControls()
        {
            var labelsControls = new Dictionary<Label, Control>();

            return labelsControls;
        }

        private void InitialiseerScherm()
        {
            PCSchermLayout.ZetTeksten(this, validationProvider, KoppelLabelsAanControls());

            // Climbs to the top of the tree so the combo and the flat list cover every container,
            // not only the current subtree.
            var root = DataContainerViewModel;

            while (root.Parent != null)
                root = root.Parent;

            // Must be reset before BuildTree, which only appends to it.
            DataContainerModelAlsPlatteLijst = new List<DataContainerTreeviewViewModel>();
            var rootNode = BuildTree(root);
            // With the current id A, an entry B→A counts and a self entry A→A does not.
            AantalKoppelingen = Koppelingen.GekoppeldeDataContainers.Count(x => x.Key != DataContainerViewModel.Id && x.Value == DataContainerViewModel.Id);

            lblKoppelen.Visible = AantalKoppelingen == 0;
            cmbKoppelen.Visible = AantalKoppelingen == 0;
            pctbOpslaan.Visible = AantalKoppelingen == 0;
            pctbReset.Visible = AantalKoppelingen == 0;
            lblKoppelingen.Visible = AantalKoppelingen > 0;
            lstKoppelingen.Visible = AantalKoppelingen > 0;

            if (AantalKoppelingen == 0)
            {
                // Edit mode hides the list, so the form is fixed at the smaller height.
                Size = new Size(600, 196); //je kunt van deze form de resolutie niet aanpassen. Anchoring werkt dus. Kleiner wordt het dus nooit.
                MinimumSize = new Size(600, 196);
                MaximumSize = new Size(600, 196);

                var tegenrubriekid = ""; //Leeg is overal hetzelfde
                if (Koppelingen.GekoppeldeDataContainers.ContainsKey(DataContainerViewModel.Id))
                {
                    tegenrubriekid = Koppelingen.GekoppeldeDataContainers[DataContainerViewModel.Id];
                }

                cmbKoppelen.Nodes.Clear();
                cmbKoppelen.Nodes.Add(rootNode);
                // SingleOrDefault throws if more than one node has the same Name, and leaves the
                // combo without a selection when none matches.
                cmbKoppelen.SelectedNode = cmbKoppelen.AllNodes.SingleOrDefault(n => n.Name.Equals(tegenrubriekid));
            }
            else
            {
                MinimumSize = Size; //je kunt van deze form de resolutie niet aanpassen. Anchoring werkt dus. Kleiner wordt het dus nooit.
                MaximumSize = Size;

                // Each entry pointing at the current id is shown as "Id Weergavennaam"; the list
                // box is sorted, so items appear in text order, and keys missing from the flat
                // tree are skipped.
                foreach (var koppeling in Koppelingen.GekoppeldeDataContainers.Where(x => x.Value == DataContainerViewModel.Id))
                {
                    var gekoppeldeRubriek = DataContainerModelAlsPlatteLijst.FirstOrDefault(x => x.Id == koppeling.Key);
                    if(gekoppeldeRubriek != null)
                        lstKoppelingen.Items.Add(gekoppeldeRubriek.Id+" " + gekoppeldeRubriek.Weergavennaam);

                }
            }
        }

        /// <summary>
        /// Recursively turns a view model and its descendants into combo nodes, adding each model
        /// to the flat list before its children; null children are skipped and a null Children
        /// collection ends the branch.
        /// </summary>
        private ComboTreeNode BuildTree(DataContainerTreeviewViewModel root)
        {
            var node = new ComboTreeNode(root.Id, root.Weergavennaam);

            DataContainerModelAlsPlatteLijst.Add(root);

            if (root.Children == null)
                return node;

            foreach (var child in root.Children)
            {
                if (child != null)
                    node.Nodes.Add(BuildTree(child));
            }

            return node;
        }

        public FrmEliminerenKoppelen(List<ConsolidatieTreeviewViewModel> consolidatiemodelalsplattelijst, DatacontainerKoppelingen koppelingen, DataContainerTreeviewViewModel datacontainerviewmodel)
        {
            InitializeComponent();

            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.DoubleBuffer, true);
            SetStyle(ControlStyles.ResizeRedraw, true);
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);

            if (ConfigMgr.CynetoVersie)
            {
                Icon = GlobalResources.Cyneto;
            }
            else
            {
                Icon = GlobalResources.basisicon14;
            }

            var labelstoButtons = new Dictionary<Label, PictureBox>();

            labelstoButtons.Add(lblReset, pctbReset);
            labelstoButtons.Add(lblOpslaan, pctbOpslaan);
            labelstoButtons.Add(lblAnnuleren, pctbAnnuleren);

            PCSchermLayout.SchermInitialisatie(this, labelstoButtons, true);

            PCSchermLayout.ToonPlaatjeInPicturebox(GetType().Assembly, pctbReset, Plaatjes.knopannuleer.ToString(), false, PCSchermLayout.GEEN_SCHALINGWAARDE);
            PCSchermLayout.ToonPlaatjeInPicturebox(GetType().Assembly, pctbOpslaan, Plaatjes.knopopslaan.ToString(), false, PCSchermLayout.GEEN_SCHALINGWAARDE);
            PCSchermLayout.ToonPlaatjeInPicturebox(GetType().Assembly, pctbAnnuleren, Plaatjes.knopopslaan.ToString(), false, PCSchermLayout.GEEN_SCHALINGWAARDE);

            // The check runs after the controls are built but before InitialiseerScherm, which
            // dereferences the model.
            if (datacontainerviewmodel == null)
                throw new ArgumentNullException("dataContainerTreeviewViewModel");

            // These fields must be set before InitialiseerScherm reads them.
            Koppelingen = koppelingen;
            DataContainerViewModel = datacontainerviewmodel;
            ConsolidatieModelAlsPlatteLijst = consolidatiemodelalsplattelijst;

            txtRubriek.Text = datacontainerviewmodel.Weergavennaam;

            InitialiseerScherm();
            PCSchermLayout.TekenVelden(this);
        }

        #region Eventhandlers

        private void Opslaan_Click(object sender, EventArgs e)
        {
            // Saving only applies in edit mode; the save button is hidden otherwise, and this
            // guard mirrors that.
            if (AantalKoppelingen != 0)
                return;

            var tegenrubriekid = cmbKoppelen.SelectedNode != null ? cmbKoppelen.SelectedNode.Name : "";

            if (string.IsNullOrEmpty(tegenrubriekid))
            {
                MessageBox.Show(Taalmodule.GetInstance().Foutmelding(NaamFormulier, "GeenRubriekGeselecteerd"), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // The selected node Name is matched against container ids; a miss shows the general
            // error.
            var treeviewmodel = DataContainerModelAlsPlatteLijst.FirstOrDefault(x => x.Id == tegenrubriekid);

            if (treeviewmodel == null)
            {
                //Dit kan niet.
                MessageBox.Show(Taalmodule.GetInstance().Foutmelding(NaamFormulier, "AlgemeneFoutmelding"), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Only a leaf can be a target: a node with any child is rejected.
            if(treeviewmodel.Children != null && treeviewmodel.Children.Count() != 0)
            {
                MessageBox.Show(Taalmodule.GetInstance().Foutmelding(NaamFormulier, "RubriekNietLaagsteNiveau"), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            //Kan dit wel? Zit er beweging in deze rubriek, of al in een van zijn dochters?
            var consolidatiemodel = ConsolidatieModelAlsPlatteLijst.FirstOrDefault(x => x.Id == tegenrubriekid);

            if (consolidatiemodel == null)
            {
                //Dit kan niet.
                MessageBox.Show(Taalmodule.GetInstance().Foutmelding(NaamFormulier, "AlgemeneFoutmelding"), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }


            // Rejects the target if any daughter is marked for complete elimination and also has
            // an amount; a daughter flagged true but absent from DochterBedrag, or with a null
            // amount, passes.
            if (consolidatiemodel.DochterGeheelElimineren.Any(x => x.Value == true && consolidatiemodel.DochterBedrag.ContainsKey(x.Key) && consolidatiemodel.DochterBedrag[x.Key].HasValue == true))
            {
                MessageBox.Show(Taalmodule.GetInstance().Foutmelding(NaamFormulier, "RubriekMetVolledigeEliminatie"), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Linking a container to itself is refused.
            if (DataContainerViewModel.Id == tegenrubriekid)
            {
                MessageBox.Show(Taalmodule.GetInstance().Foutmelding(NaamFormulier, "RubriekEnTegenrubriekHetzelfde"), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Upsert: an existing link of this container is overwritten, so it keeps one target;
            // for example A→B becomes A→C.
            if (Koppelingen.GekoppeldeDataContainers.ContainsKey(DataContainerViewModel.Id))
            {
                Koppelingen.GekoppeldeDataContainers[DataContainerViewModel.Id] = tegenrubriekid;
            }
            else
            {
                Koppelingen.GekoppeldeDataContainers.Add(DataContainerViewModel.Id, tegenrubriekid);
            }            

            Close();

        }

        /// <summary>
        /// Closes without touching the link map.
        /// </summary>
        private void Annuleren_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Removes only this container's own outgoing link; links from others to it stay, and with
        /// no link present it just closes.
        /// </summary>
        private void Reset_Click(object sender, EventArgs e)
        {
            if (AantalKoppelingen != 0)
                return;

            if (Koppelingen.GekoppeldeDataContainers.ContainsKey(DataContainerViewModel.Id))
            {
                Koppelingen.GekoppeldeDataContainers.Remove(DataContainerViewModel.Id);
            }

            Close();
        }

        #endregion
    }
}
