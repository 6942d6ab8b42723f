/*
 * Shows a dialog that edits how one budget category is calculated: as a percentage of a reference
 * category picked from a tree, or as a spread over thirteen periods using a distribution scheme
 * chosen in a grid. The constructor keeps the caller's category tree, calculation list and scheme
 * list in fields. InitialiseerScherm fills the controls from those fields, and Opslaan_Click
 * writes the edits back into the same list objects. The grid column names made by PeriodeKolomNaam
 * are the keys that loading, saving and cell validation share. A validated save closes with OK;
 * cancelling closes with Cancel and leaves the lists untouched.
 */
using ValbeVel;
using ElteNix;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using ZenriMex;
using MelveVik;
using BelvaRix;
using System.Globalization;

namespace MelveNia
{
    /// <summary>
    /// The caller learns the outcome only from DialogResult, which is OK after a validated save and
    /// Cancel from the cancel button.
    /// </summary>
    public class FrmBudgetBerekening : Form
    {
        #region Events
        #region Scherm
        /// <summary>
        /// treeviewmodel holds the top-level categories shown under the root of the reference
        /// picker. datacontainerviewmodel is the category being edited and must not be null.
        /// tonenopslaan decides whether saving is offered.
        /// </summary>
        public FrmBudgetBerekening( List<BudgetTreeviewItemViewModel> treeviewmodel,
                                    List<BudgetBerekening> budgetberekeningen,
                                    List<BudgetVerdeling> budgetverdelingen,
                                    BudgetTreeviewItemViewModel datacontainerviewmodel,
                                    bool tonenopslaan)
        {
            InitializeComponent();
            // Runs after InitializeComponent, so the icon picked by the configuration flag
            // replaces the one the designer loaded from resources.
            if (ConfigMgr.CynetoVersie)
            {
                this.Icon = GlobalResources.Cyneto;
            }
            else
            {
                this.Icon = GlobalResources.basisicon14;
            }
            // UserPaint, AllPaintingInWmPaint and DoubleBuffer together give double-buffered
            // painting, and ResizeRedraw repaints the whole form when it is resized.
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.DoubleBuffer, true);
            SetStyle(ControlStyles.ResizeRedraw, true);
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            // Each button label is paired with the picture box it lies on; the picture boxes are
            // the controls that carry the Click handlers.
            var knoplabelpictures = new Dictionary<Label, PictureBox>();
            knoplabelpictures.Add(lblOpslaan, pctbOpslaan);
            knoplabelpictures.Add(lblAnnuleren, pctbAnnuleren);
            PCSchermLayout.SchermInitialisatie(this, knoplabelpictures, true);

            // Both boxes get the same image, so only the label text on top tells the two buttons
            // apart.
            PCSchermLayout.ToonPlaatjeInPicturebox(this.GetType().Assembly, pctbOpslaan, Plaatjes.BIconClick.ToString(), false, PCSchermLayout.GEEN_SCHALINGWAARDE);
            PCSchermLayout.ToonPlaatjeInPicturebox(this.GetType().Assembly, pctbAnnuleren, Plaatjes.BIconClick.ToString(), false, PCSchermLayout.GEEN_SCHALINGWAARDE);

            PCSchermLayout.TekenVelden(this);
            PCSchermLayout.TekenVelden(pnlPercentage);
            PCSchermLayout.TekenVelden(pnlVerdeling);
            // The check comes after the layout setup, so a null category still builds the controls
            // before it throws.
            if (datacontainerviewmodel == null)
                throw new ArgumentNullException("pcDataContainerTreeviewViewModel");

            // The lists are stored by reference, so entries that Opslaan_Click adds or changes
            // show up in the caller's own lists.
            TreeViewModel = treeviewmodel;
            BudgetBerekeningen = budgetberekeningen;
            BudgetVerdelingen = budgetverdelingen;
            BudgetItemViewModel = datacontainerviewmodel;
            // When false, the save button image is hidden, which leaves the dialog usable only for
            // viewing.
            pctbOpslaan.Visible = tonenopslaan;

            // Must come after the assignments above, because it reads all four fields.
            this.InitialiseerScherm();
        }

        /// <summary>
        /// Builds the reference-category tree, finds the edited category's existing calculation by
        /// Id, and loads every scheme into a grid backed by a DataTable. When no calculation exists
        /// yet, a new BudgetBerekening supplies the values shown.
        /// </summary>
        private void InitialiseerScherm()
        {
            string dataContainerNaam = Taalmodule.GetInstance().Tekst("DataContainer", "HoofdContainer");
            // A root node is made for the main container so that all top-level categories hang
            // under one selectable node.
            BudgetTreeviewItemViewModel dataContainerviewmodel = new BudgetTreeviewItemViewModel(dataContainerNaam, "", "", "", false, 0);
            // The root gets its own Children list, so adding the top-level entries leaves
            // TreeViewModel itself unchanged.
            dataContainerviewmodel.Children = new List<BudgetTreeviewItemViewModel>();

            foreach (BudgetTreeviewItemViewModel dc in TreeViewModel)
            {
                dataContainerviewmodel.Children.Add(dc);
            }

            var tree = BuildTree(dataContainerviewmodel);
            cmbRekenrubriek.Nodes.Clear();
            cmbRekenrubriek.Nodes.Add(tree);
            PCSchermLayout.ZetTeksten(this, validationProvider, this.KoppelLabelsAanControls());
            // txtRubriek is disabled and carries the required rule set in InitializeComponent, so
            // its only text is this display name.
            txtRubriek.Text = BudgetItemViewModel.Weergavenaam;
            // Matches on RubriekId; when several calculations share that id, the first one in the
            // list is used.
            BudgetBerekening budget = BudgetBerekeningen.FirstOrDefault(x => x.RubriekId == BudgetItemViewModel.Id);
            if (budget == null)
                budget = new BudgetBerekening();

            chkPercentage.Checked = budget.BerekenPercentage;
            // Written with a Dutch decimal comma; Opslaan_Click parses it back by replacing the
            // comma.
            txtPercentage.Text = budget.Percentage.ToString("0.00", new CultureInfo("nl-NL"));

            if (!string.IsNullOrEmpty(budget.RekenRubriekId))
            {
                // SingleOrDefault throws when two nodes share the stored id, and it selects
                // nothing when the id is no longer in the tree.
                cmbRekenrubriek.SelectedNode = cmbRekenrubriek.AllNodes.SingleOrDefault(n => n.Name.Equals(budget.RekenRubriekId));
            }
            else
            {
                // With no reference category stored, the artificial root is selected, so saving
                // writes the root's empty id back.
                cmbRekenrubriek.SelectedNode = tree;
            }
            
            chkVerdeling.Checked = budget.BerekenVerdeling;
            // Columns added without a type default to string, so the period and total cells hold
            // formatted text rather than numbers.
            DataTable grid = new DataTable();
            grid.Columns.Add("Id");
            grid.Columns.Add("Selectie", typeof(bool));
            grid.Columns.Add("Omschrijving");
            // Thirteen period columns; the save and validation code look them up through
            // PeriodeKolomNaam, so the names must stay in step.
            for (int i = 1; i <= 13; i++)
                grid.Columns.Add(PeriodeKolomNaam(i));
            grid.Columns.Add("Totaal");
            foreach (BudgetVerdeling verdeling in BudgetVerdelingen)
            {
                DataRow row = grid.NewRow();
                // The row is added before its cells are filled; Selectie stays DBNull unless this
                // is the chosen scheme.
                grid.Rows.Add(row);
                row["Id"] = verdeling.Id;
                if (verdeling.Id == budget.VerdelingId)
                    row["Selectie"] = true;
                row["Omschrijving"] = verdeling.Omschrijving;
                for (int i = 1; i <= 13; i++)
                    row[PeriodeKolomNaam(i)] = DataConverter.ConvertAmountToText(verdeling.Percentages[i - 1], null);
                // The total is summed from the stored percentages, not from the grid text.
                row["Totaal"] = DataConverter.ConvertAmountToText(verdeling.Percentages.Sum(), null);
            }
            // Binding generates one grid column per DataTable column under the same name, which
            // ZetKolomHeaders then looks up by name.
            grdVerdeling.DataSource = grid;
            ZetKolomHeaders();
        }

        /// <summary>
        /// Only Selectie, Omschrijving and Totaal take header text from the hidden title labels.
        /// The period columns keep their data column names, such as "P1 (%)", as headers.
        /// </summary>
        private void ZetKolomHeaders()
        {
            ZetKolomHeader(lblTitelKolom1, grdVerdeling.Columns["Selectie"], false, 30);
            ZetKolomHeader(lblTitelKolom2, grdVerdeling.Columns["Omschrijving"], false, 300);
            for (int i = 1; i <= 13; i++)
                ZetKolomHeader(null, grdVerdeling.Columns[PeriodeKolomNaam(i)], false, 100);
            // Only the total column is read-only, because it is derived from the period cells.
            ZetKolomHeader(lblTitelKolom3, grdVerdeling.Columns["Totaal"], true, 100);
            // Id is needed to match rows back to schemes on save, but it is hidden from the user.
            grdVerdeling.Columns["Id"].Visible = false;
            // The hidden Id column is placed first so the visible columns start with Selectie.
            grdVerdeling.Columns["Id"].DisplayIndex = 0;
            grdVerdeling.Columns["Selectie"].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
        }

        /// <summary>
        /// When headerTekst is null, the column keeps its current header text. Every column passed
        /// in gets a bold header in the form font, the given read-only flag and a fixed width in
        /// pixels.
        /// </summary>
        private void ZetKolomHeader(Label headerTekst, DataGridViewColumn gridKolom, bool _readonly, int breedte)
        {
            if (headerTekst != null)
                gridKolom.HeaderText = headerTekst.Text;
            gridKolom.HeaderCell.Style.Font = new System.Drawing.Font(this.Font, System.Drawing.FontStyle.Bold);
            gridKolom.ReadOnly = _readonly;
            gridKolom.Width = breedte;
        }

        /// <summary>
        /// Recursively copies the view-model tree into ComboTreeNodes, using Id as the node Name,
        /// which is what the selection lookups match on.
        /// </summary>
        private ComboTreeNode BuildTree(BudgetTreeviewItemViewModel root)
        {
            // The node Name is the Id and the node text is Weergavenaam.
            ComboTreeNode treeBranche = new ComboTreeNode(root.Id, root.Weergavenaam);

            if (root.Children == null)
                return treeBranche;

            foreach (BudgetTreeviewItemViewModel child in root.Children)
            {
                // The type test is false only for null entries, so null children are skipped
                // instead of recursed into.
                if (child is BudgetTreeviewItemViewModel)
                {
                    treeBranche.Nodes.Add(BuildTree(child));
                }
            }
            return treeBranche;
        }

        /// <summary>
        /// Writes nothing unless ValideerControls passes. Then it finds or creates the edited
        /// category's calculation, and each described grid row updates or adds a scheme in
        /// BudgetVerdelingen before the dialog closes with OK.
        /// </summary>
        private void Opslaan_Click(object sender, EventArgs e)
        {
            // Commits the cell still in edit so its text is in the grid before the rows are read.
            grdVerdeling.EndEdit();
            decimal p = 0;

            if (PCSchermLayout.ValideerControls(validationProvider))
            {
                BudgetBerekening budget = BudgetBerekeningen.FirstOrDefault(x => x.RubriekId == BudgetItemViewModel.Id);
                if (budget == null)
                {
                    budget = new BudgetBerekening();
                    // A new calculation is keyed on the edited category's Id and added to the
                    // shared list at once.
                    budget.RubriekId = BudgetItemViewModel.Id;
                    BudgetBerekeningen.Add(budget);
                }
                budget.BerekenPercentage = chkPercentage.Checked;
                // SelectedNode is null when the stored node was not found on load; an empty id is
                // written then, as for the root.
                budget.RekenRubriekId = cmbRekenrubriek.SelectedNode != null ? cmbRekenrubriek.SelectedNode.Name : "";
                p = 0;
                // The comma is swapped for a dot and parsed as en-US to match the nl-NL "0.00"
                // text written on load, so "12,50" becomes 12.50. If parsing fails, the previous
                // percentage is kept.
                if (decimal.TryParse(txtPercentage.Text.Replace(",", "."), System.Globalization.NumberStyles.Any, new System.Globalization.CultureInfo("en-US"), out p))
                {
                    budget.Percentage = p;
                }
                // The chosen scheme is cleared first so that it stays empty when no row has
                // Selectie ticked; when several rows are ticked, the last one in grid order wins.
                budget.VerdelingId = "";
                budget.BerekenVerdeling = chkVerdeling.Checked;
                foreach (DataGridViewRow row in grdVerdeling.Rows)
                {
                    // Rows without a description are skipped, which also drops the empty new-row
                    // line the grid shows at the bottom.
                    string omschrijving = (row.Cells["Omschrijving"].Value ?? "").ToString();
                    if (string.IsNullOrEmpty(omschrijving))
                        continue;
                    string id = (row.Cells["Id"].Value ?? "").ToString();
                    if (string.IsNullOrEmpty(id))
                        id = (BudgetVerdelingen.Count() + 1).ToString();
                    // The Selectie cell is read with ToString on its Value, so the new-row check
                    // above only guards Omschrijving and Id; an empty string from a DBNull cell is
                    // treated as not selected.
                    string selectie = row.Cells["Selectie"].Value.ToString();
                    if (string.IsNullOrEmpty(selectie))
                        selectie = "False";
                    if (bool.Parse(selectie))
                        budget.VerdelingId = id;
                    // Looked up by the same id that may have just been stored as VerdelingId, so
                    // the selection and the scheme refer to one entry.
                    BudgetVerdeling verdeling = BudgetVerdelingen.FirstOrDefault(x => x.Id == id);
                    if (verdeling == null)
                    {
                        verdeling = new BudgetVerdeling();
                        verdeling.Id = id;
                        BudgetVerdelingen.Add(verdeling);
                    }
                    verdeling.Omschrijving = omschrijving;
                    // The periods are rebuilt from the grid each save, always thirteen entries in
                    // period order; the load loop reads Percentages by index 0 to 12 and depends
                    // on that count.
                    verdeling.Percentages = new List<decimal>();
                    for (int i = 1; i <= 13; i++)
                    {
                        // An empty or missing period cell is passed to ConvertTextToAmount as an
                        // empty string.
                        p = DataConverter.ConvertTextToAmount((row.Cells[PeriodeKolomNaam(i)].Value ?? "").ToString());
                        verdeling.Percentages.Add(p);
                    }
                }

                // DialogResult is set before Close, so the caller reads OK once the dialog
                // returns.
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
        }

        /// <summary>
        /// Produces the column name for one period, such as "P1 (%)" for period 1 and "P13 (%)" for
        /// period 13.
        /// </summary>
        private string PeriodeKolomNaam(int i)
        {
            return "P" + i.ToString() + " (%)";
        }

        /// <summary>
        /// Touches none of the lists; the caller sees Cancel.
        /// </summary>
        private void Annuleren_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
        #endregion

        #region Grid
        private void grdVerdeling_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            // Recomputes the row total from EditedFormattedValue so the cell being left counts
            // with its new text before it is committed. For example, thirteen cells of 7.69 give a
            // total of 99.97.
            grdVerdeling.EndEdit();
            decimal amt = 0;
            // e.RowIndex is the row of the cell being left, and only that row's Totaal cell is
            // rewritten.
            DataGridViewRow row = grdVerdeling.Rows[e.RowIndex];
            for (int i = 1; i <= 13; i++)
            {
                amt += DataConverter.ConvertTextToAmount((row.Cells[PeriodeKolomNaam(i)].EditedFormattedValue ?? "").ToString());
            }
            row.Cells["Totaal"].Value = DataConverter.ConvertAmountToText(amt, null);
        }
        #endregion
        #endregion

        #region Properties
        private List<BudgetTreeviewItemViewModel> TreeViewModel;
        private List<BudgetBerekening> BudgetBerekeningen;
        private List<BudgetVerdeling> BudgetVerdelingen;
        private BudgetTreeviewItemViewModel BudgetItemViewModel;
        #endregion

        #region Functies
        /// <summary>
        /// Returns the runtime type name, so a subclass reports its own name rather than this
        /// class's.
        /// </summary>
        public string NaamFormulier
        {
            get
            {
                return this.GetType().Name;
            }
        }

        /// <summary>
        /// Only the category label and its text box are paired. This map goes to ZetTeksten
        /// together with the validation provider.
        /// </summary>
        private Dictionary<Label, Control> KoppelLabelsAanControls()
        {
            Dictionary<Label, Control> dic = new Dictionary<Label, Control>
            {
                {lblRubriek, txtRubriek},
            };
            return dic;
        }
        #endregion

        #region Designer
        /// <summary>
        /// Owns the validation provider and the image list created with it, which Dispose releases.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private Label lblRubriek;
        private TextBox txtRubriek;
        private Noogen.Validation.ValidationProvider validationProvider;
        private Panel panel1;
        private Label lblAnnuleren;
        private PictureBox pctbAnnuleren;
        private Label lblOpslaan;
        private PictureBox pctbOpslaan;
        private Label lblRekenrubriek;
        private ComboTreeBox cmbRekenrubriek;
        private ImageList treeViewImageList;
        private CheckBox chkPercentage;
        private DataGridView grdVerdeling;
        private GroupBox pnlVerdeling;
        private CheckBox chkVerdeling;
        private GroupBox pnlPercentage;
        private Label lblPercentage;
        private TextBox txtPercentage;
        private Label lblTitelKolom2;
        private Label lblTitelKolom1;
        private Label lblTitelKolom3;

        /// <summary>
        /// Components are released only on an explicit dispose, before the base form cleans up its
        /// own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and positions the controls and wires the Click handlers of the two picture boxes
        /// and the grid's CellValidating handler. It also puts the required rule on txtRubriek. The
        /// grid enters edit mode as soon as a cell gets focus. The three title labels are created
        /// invisible, because they only provide header text.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Noogen.Validation.ValidationRule validationRule1 = new Noogen.Validation.ValidationRule();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmBudgetBerekening));
            this.lblRubriek = new Label();
            this.txtRubriek = new TextBox();
            this.validationProvider = new Noogen.Validation.ValidationProvider(this.components);
            this.panel1 = new Panel();
            this.lblAnnuleren = new Label();
            this.pctbAnnuleren = new PictureBox();
            this.lblOpslaan = new Label();
            this.pctbOpslaan = new PictureBox();
            this.lblRekenrubriek = new Label();
            this.cmbRekenrubriek = new ComboTreeBox();
            this.treeViewImageList = new ImageList(this.components);
            this.chkPercentage = new CheckBox();
            this.grdVerdeling = new DataGridView();
            this.pnlVerdeling = new GroupBox();
            this.chkVerdeling = new CheckBox();
            this.pnlPercentage = new GroupBox();
            this.txtPercentage = new TextBox();
            this.lblPercentage = new Label();
            this.lblTitelKolom2 = new Label();
            this.lblTitelKolom1 = new Label();
            this.lblTitelKolom3 = new Label();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pctbAnnuleren)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctbOpslaan)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdVerdeling)).BeginInit();
            this.pnlVerdeling.SuspendLayout();
            this.pnlPercentage.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblRubriek
            // 
            this.lblRubriek.AutoSize = true;
            this.lblRubriek.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRubriek.Location = new System.Drawing.Point(21, 9);
            this.lblRubriek.Margin = new Padding(4, 0, 4, 0);
            this.lblRubriek.Name = "lblRubriek";
            this.lblRubriek.Size = new System.Drawing.Size(54, 14);
            this.lblRubriek.TabIndex = 5;
            this.lblRubriek.Text = "Rubriek";
            // 
            // txtRubriek
            // 
            this.txtRubriek.AcceptsTab = true;
            this.txtRubriek.Enabled = false;
            this.txtRubriek.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtRubriek.Location = new System.Drawing.Point(24, 30);
            this.txtRubriek.Margin = new Padding(4, 3, 4, 3);
            this.txtRubriek.Name = "txtRubriek";
            this.txtRubriek.Size = new System.Drawing.Size(685, 22);
            this.txtRubriek.TabIndex = 0;
            validationRule1.IsRequired = true;
            this.validationProvider.SetValidationRule(this.txtRubriek, validationRule1);
            // 
            // validationProvider
            // 
            this.validationProvider.Icon = ((System.Drawing.Icon)(resources.GetObject("validationProvider.Icon")));
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.lblAnnuleren);
            this.panel1.Controls.Add(this.pctbAnnuleren);
            this.panel1.Controls.Add(this.lblOpslaan);
            this.panel1.Controls.Add(this.pctbOpslaan);
            this.panel1.Dock = DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 342);
            this.panel1.Margin = new Padding(3, 2, 3, 2);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(963, 44);
            this.panel1.TabIndex = 5;
            // 
            // lblAnnuleren
            // 
            this.lblAnnuleren.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.lblAnnuleren.AutoSize = true;
            this.lblAnnuleren.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAnnuleren.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblAnnuleren.Location = new System.Drawing.Point(847, 13);
            this.lblAnnuleren.Name = "lblAnnuleren";
            this.lblAnnuleren.Size = new System.Drawing.Size(74, 14);
            this.lblAnnuleren.TabIndex = 68;
            this.lblAnnuleren.Text = "Annuleren";
            // 
            // pctbAnnuleren
            // 
            this.pctbAnnuleren.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.pctbAnnuleren.Location = new System.Drawing.Point(822, 8);
            this.pctbAnnuleren.Margin = new Padding(3, 2, 3, 2);
            this.pctbAnnuleren.Name = "pctbAnnuleren";
            this.pctbAnnuleren.Size = new System.Drawing.Size(115, 25);
            this.pctbAnnuleren.TabIndex = 67;
            this.pctbAnnuleren.TabStop = false;
            this.pctbAnnuleren.Click += new EventHandler(this.Annuleren_Click);
            // 
            // lblOpslaan
            // 
            this.lblOpslaan.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.lblOpslaan.AutoSize = true;
            this.lblOpslaan.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblOpslaan.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblOpslaan.Location = new System.Drawing.Point(727, 13);
            this.lblOpslaan.Name = "lblOpslaan";
            this.lblOpslaan.Size = new System.Drawing.Size(61, 14);
            this.lblOpslaan.TabIndex = 66;
            this.lblOpslaan.Text = "Opslaan";
            // 
            // pctbOpslaan
            // 
            this.pctbOpslaan.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.pctbOpslaan.Location = new System.Drawing.Point(697, 8);
            this.pctbOpslaan.Margin = new Padding(3, 2, 3, 2);
            this.pctbOpslaan.Name = "pctbOpslaan";
            this.pctbOpslaan.Size = new System.Drawing.Size(115, 25);
            this.pctbOpslaan.TabIndex = 65;
            this.pctbOpslaan.TabStop = false;
            this.pctbOpslaan.Click += new EventHandler(this.Opslaan_Click);
            // 
            // lblRekenrubriek
            // 
            this.lblRekenrubriek.AutoSize = true;
            this.lblRekenrubriek.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRekenrubriek.Location = new System.Drawing.Point(115, 28);
            this.lblRekenrubriek.Margin = new Padding(4, 0, 4, 0);
            this.lblRekenrubriek.Name = "lblRekenrubriek";
            this.lblRekenrubriek.Size = new System.Drawing.Size(90, 14);
            this.lblRekenrubriek.TabIndex = 41;
            this.lblRekenrubriek.Text = "Rekenrubriek";
            // 
            // cmbRekenrubriek
            // 
            this.cmbRekenrubriek.DroppedDown = false;
            this.cmbRekenrubriek.ExpandedImageIndex = 1;
            this.cmbRekenrubriek.ImageIndex = 1;
            this.cmbRekenrubriek.Images = this.treeViewImageList;
            this.cmbRekenrubriek.Location = new System.Drawing.Point(254, 26);
            this.cmbRekenrubriek.Name = "cmbRekenrubriek";
            this.cmbRekenrubriek.SelectedNode = null;
            this.cmbRekenrubriek.Size = new System.Drawing.Size(452, 22);
            this.cmbRekenrubriek.TabIndex = 3;
            // 
            // treeViewImageList
            // 
            this.treeViewImageList.ImageStream = ((ImageListStreamer)(resources.GetObject("treeViewImageList.ImageStream")));
            this.treeViewImageList.TransparentColor = System.Drawing.Color.Transparent;
            this.treeViewImageList.Images.SetKeyName(0, "database.png");
            this.treeViewImageList.Images.SetKeyName(1, "database_table.png");
            this.treeViewImageList.Images.SetKeyName(2, "coins.png");
            // 
            // chkPercentage
            // 
            this.chkPercentage.AutoSize = true;
            this.chkPercentage.Location = new System.Drawing.Point(17, 28);
            this.chkPercentage.Name = "chkPercentage";
            this.chkPercentage.Size = new System.Drawing.Size(15, 14);
            this.chkPercentage.TabIndex = 42;
            this.chkPercentage.UseVisualStyleBackColor = true;
            // 
            // grdVerdeling
            // 
            this.grdVerdeling.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
            this.grdVerdeling.BackgroundColor = System.Drawing.Color.White;
            this.grdVerdeling.BorderStyle = BorderStyle.None;
            this.grdVerdeling.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdVerdeling.EditMode = DataGridViewEditMode.EditOnEnter;
            this.grdVerdeling.Location = new System.Drawing.Point(118, 21);
            this.grdVerdeling.Name = "grdVerdeling";
            this.grdVerdeling.RowHeadersVisible = false;
            this.grdVerdeling.Size = new System.Drawing.Size(795, 166);
            this.grdVerdeling.TabIndex = 42;
            this.grdVerdeling.CellValidating += new DataGridViewCellValidatingEventHandler(this.grdVerdeling_CellValidating);
            // 
            // pnlVerdeling
            // 
            this.pnlVerdeling.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
            this.pnlVerdeling.Controls.Add(this.chkVerdeling);
            this.pnlVerdeling.Controls.Add(this.grdVerdeling);
            this.pnlVerdeling.Location = new System.Drawing.Point(24, 144);
            this.pnlVerdeling.Name = "pnlVerdeling";
            this.pnlVerdeling.Size = new System.Drawing.Size(927, 193);
            this.pnlVerdeling.TabIndex = 44;
            this.pnlVerdeling.TabStop = false;
            this.pnlVerdeling.Text = "Verdeling";
            // 
            // chkVerdeling
            // 
            this.chkVerdeling.AutoSize = true;
            this.chkVerdeling.Location = new System.Drawing.Point(17, 21);
            this.chkVerdeling.Name = "chkVerdeling";
            this.chkVerdeling.Size = new System.Drawing.Size(15, 14);
            this.chkVerdeling.TabIndex = 43;
            this.chkVerdeling.UseVisualStyleBackColor = true;
            // 
            // pnlPercentage
            // 
            this.pnlPercentage.Controls.Add(this.txtPercentage);
            this.pnlPercentage.Controls.Add(this.lblPercentage);
            this.pnlPercentage.Controls.Add(this.chkPercentage);
            this.pnlPercentage.Controls.Add(this.cmbRekenrubriek);
            this.pnlPercentage.Controls.Add(this.lblRekenrubriek);
            this.pnlPercentage.Location = new System.Drawing.Point(24, 58);
            this.pnlPercentage.Name = "pnlPercentage";
            this.pnlPercentage.Size = new System.Drawing.Size(927, 88);
            this.pnlPercentage.TabIndex = 45;
            this.pnlPercentage.TabStop = false;
            this.pnlPercentage.Text = "Percentage";
            // 
            // txtPercentage
            // 
            this.txtPercentage.Location = new System.Drawing.Point(254, 56);
            this.txtPercentage.Name = "txtPercentage";
            this.txtPercentage.Size = new System.Drawing.Size(79, 22);
            this.txtPercentage.TabIndex = 44;
            // 
            // lblPercentage
            // 
            this.lblPercentage.AutoSize = true;
            this.lblPercentage.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPercentage.Location = new System.Drawing.Point(115, 59);
            this.lblPercentage.Margin = new Padding(4, 0, 4, 0);
            this.lblPercentage.Name = "lblPercentage";
            this.lblPercentage.Size = new System.Drawing.Size(79, 14);
            this.lblPercentage.TabIndex = 43;
            this.lblPercentage.Text = "Percentage";
            // 
            // lblTitelKolom2
            // 
            this.lblTitelKolom2.AutoSize = true;
            this.lblTitelKolom2.Location = new System.Drawing.Point(719, 9);
            this.lblTitelKolom2.Name = "lblTitelKolom2";
            this.lblTitelKolom2.Size = new System.Drawing.Size(93, 14);
            this.lblTitelKolom2.TabIndex = 46;
            this.lblTitelKolom2.Text = "lblTitelKolom2";
            this.lblTitelKolom2.Visible = false;
            // 
            // lblTitelKolom1
            // 
            this.lblTitelKolom1.AutoSize = true;
            this.lblTitelKolom1.Location = new System.Drawing.Point(620, 9);
            this.lblTitelKolom1.Name = "lblTitelKolom1";
            this.lblTitelKolom1.Size = new System.Drawing.Size(93, 14);
            this.lblTitelKolom1.TabIndex = 47;
            this.lblTitelKolom1.Text = "lblTitelKolom1";
            this.lblTitelKolom1.Visible = false;
            // 
            // lblTitelKolom3
            // 
            this.lblTitelKolom3.AutoSize = true;
            this.lblTitelKolom3.Location = new System.Drawing.Point(831, 9);
            this.lblTitelKolom3.Name = "lblTitelKolom3";
            this.lblTitelKolom3.Size = new System.Drawing.Size(93, 14);
            this.lblTitelKolom3.TabIndex = 48;
            this.lblTitelKolom3.Text = "lblTitelKolom3";
            this.lblTitelKolom3.Visible = false;
            // 
            // FrmBudgetBerekening
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 14F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(963, 386);
            this.Controls.Add(this.lblTitelKolom3);
            this.Controls.Add(this.lblTitelKolom1);
            this.Controls.Add(this.lblTitelKolom2);
            this.Controls.Add(this.pnlPercentage);
            this.Controls.Add(this.pnlVerdeling);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.txtRubriek);
            this.Controls.Add(this.lblRubriek);
            this.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new Padding(4, 3, 4, 3);
            this.Name = "FrmBudgetBerekening";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "FrmBudgetBerekeningen";
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pctbAnnuleren)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctbOpslaan)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdVerdeling)).EndInit();
            this.pnlVerdeling.ResumeLayout(false);
            this.pnlVerdeling.PerformLayout();
            this.pnlPercentage.ResumeLayout(false);
            this.pnlPercentage.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
