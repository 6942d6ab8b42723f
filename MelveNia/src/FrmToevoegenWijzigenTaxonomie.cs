/*
 * Lets the user pick an available taxonomy, or open an existing work taxonomy, show its elements
 * as a checkable tree, and save the name, data folder, language and ticked elements. The
 * constructor binds the filter and language lists, then InitialiseerScherm fills the taxonomy list
 * and, when editing, loads the taxonomy through Opvragen_Taxonomie, which hands off to
 * Opbouwen_Taxonomieboom and the recursive Toevoegen_SubElementen. Every handler reads the current
 * taxonomy from SBR_Routines.Taxonomie instead of keeping its own copy, so a dialog opened from
 * here and this form work on the same object. Changing the filter combo or leaving the filter text
 * rebuilds the whole tree, and a right-click edits one element and then recalculates all node
 * texts. Saving runs a chain of checks before it writes the work-taxonomy list and the taxonomy
 * itself.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using System.IO;
using Noogen.Validation;
using MelveVik;
using ZenriMex;
using BelvaRix;
using ValbeVel;
using MireRen;
using TorroNia;

namespace MelveNia {
    /// <summary>
    /// Formulier voor het toevoegen / wijzigen van een taxonomie.
    /// </summary>
    public partial class FrmToevoegenWijzigenTaxonomie : Form {

        /// <summary>
        /// Null means a new work taxonomy is being added; non-null means an existing one is edited,
        /// which locks the taxonomy combo, keeps Bijwerken visible and makes Opslaan overwrite the
        /// entry found by its old name.
        /// </summary>
        private WerkTaxonomie WerkTaxonomie;
        /// <summary>
        /// Klantrelatie and Periode start unset; each right-click passes them into the element
        /// dialog and copies them back afterwards, so the next dialog opens with the last choice.
        /// </summary>
        private Klantrelatie Klantrelatie;
        private string Periode;

        /// <summary>
        /// Constructor voor InitializeComponent te kunnen oproepen.
        /// </summary>
        public FrmToevoegenWijzigenTaxonomie(WerkTaxonomie werktaxonomie) {
            this.WerkTaxonomie = werktaxonomie;
            InitializeComponent();

            // Opdat de gegevens in het tabelcontrol  goed getoond worden reeds tijdens het maken.
            this.SetStyle(ControlStyles.UserPaint, true);
            // These styles paint the form through WM_PAINT into a double buffer and redraw it on
            // resize.
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.DoubleBuffer, true);
            this.SetStyle(ControlStyles.ResizeRedraw, true);
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);

            this.Icon = GlobalResources.basisicon14;

            // Pairs each button label with the picture box it sits on, so SchermInitialisatie gets
            // all four buttons of the bottom panel.
            Dictionary<Label, PictureBox> dctLbltoPic = new Dictionary<Label, PictureBox>();
            dctLbltoPic.Add(this.lblInstellen, this.pctbInstellen);
            dctLbltoPic.Add(this.lblExporteren, this.pctbExporteren);
            dctLbltoPic.Add(this.lblBijwerken, this.pctbBijwerken);
            dctLbltoPic.Add(this.lblOpslaan, this.pctbOpslaan);
            PCSchermLayout.SchermInitialisatie(this, dctLbltoPic, true);
            // Toon de deze plaatje in de picturebox bij het instellen.

            PCSchermLayout.ToonPlaatjeInPicturebox(GetType().Assembly, this.pctbInstellen, Plaatjes.tandwielen.ToString(), false, PCSchermLayout.GEEN_SCHALINGWAARDE);
            PCSchermLayout.ToonPlaatjeInPicturebox(GetType().Assembly, this.pctbExporteren, Plaatjes.tandwielen.ToString(), false, PCSchermLayout.GEEN_SCHALINGWAARDE);
            PCSchermLayout.ToonPlaatjeInPicturebox(GetType().Assembly, this.pctbOpslaan, Plaatjes.tandwielen.ToString(), false, PCSchermLayout.GEEN_SCHALINGWAARDE);
            PCSchermLayout.ToonPlaatjeInPicturebox(GetType().Assembly, this.pctbBijwerken, Plaatjes.tandwielen.ToString(), false, PCSchermLayout.GEEN_SCHALINGWAARDE);

            PCSchermLayout.TekenVelden(this);

            // The order of these items is part of the logic: Toevoegen_SubElementen tests
            // SelectedIndex 1 to 4 for Invoer, Vergelijkende cijfers, Prognose and Budget, so
            // reordering or inserting items changes what each filter shows.
            this.cmbFilter.Items.Add("Alles");
            this.cmbFilter.Items.Add("Invoer");
            this.cmbFilter.Items.Add("Vergelijkende cijfers");
            this.cmbFilter.Items.Add("Prognose");
            this.cmbFilter.Items.Add("Budget");
            cmbFilter.SelectedIndex = 0;

            // Bound with Code as value so InitialiseerScherm can select by WerkTaxonomie.Taal,
            // while Opslaan reads the code back through SelectedItem cast to Taal.
            cmbTaal.DataSource = SBR_Definities.Talen;
            cmbTaal.DisplayMember = "Omschrijving";
            cmbTaal.ValueMember = "Code";

            // Bijwerken is hidden for a new taxonomy because its handler reads WerkTaxonomie.Code
            // directly.
            if (werktaxonomie == null) {
                pctbBijwerken.Visible = false;
            }

            // Runs after the language binding above, since InitialiseerScherm sets
            // cmbTaal.SelectedValue and that needs the data source in place.
            InitialiseerScherm();
            CenterToScreen();
        }
        /// <summary>
        /// Overige, redelijk standaard voorgedefinieerde variabelen / componenten in Lanlerix
        /// </summary>
        #region Labels aan Controls koppelen

        private Dictionary<Label, Control> KoppelLabelsAanControls() {
            // Only the name and data-folder fields are paired with their labels; ZetTeksten gets
            // this map together with the validation provider.
            return new Dictionary<Label, Control>
                           {
                               {this.lblNaam, this.txtNaam}, 
                               {this.lblDataMap, this.txtDataMap}
                           };
        }

        #endregion
        /// <summary>
        /// Scherm initialiseren.
        /// </summary>
        protected void InitialiseerScherm() {
            // The OCW taxonomies are added only when ConfigMgr.SBROCW is set, and the merged list
            // is sorted by Naam before binding.
            var drptaxonomies = new List<BeschikbareTaxonomie>();
            drptaxonomies.AddRange(SBR_Definities.BeschikbareTaxonomies);
            if (ConfigMgr.SBROCW) {
                drptaxonomies.AddRange(SBR_Definities.TaxonomiesOCW);
            }
            drptaxonomies = drptaxonomies.OrderBy(x => x.Naam).ToList();
            this.cmbTaxonomie.DataSource = drptaxonomies;
            this.cmbTaxonomie.DisplayMember = "Naam";
            // No item is selected at first, so a new taxonomy shows an empty tree until the user
            // commits a choice; SelectionChangeCommitted fires only on a user selection, not on
            // the programmatic changes here.
            this.cmbTaxonomie.SelectedIndex = -1;

            if (WerkTaxonomie != null) {
                // On a DropDownList, setting Text selects the item whose display name matches; if
                // no name matches, SelectedItem stays null and Opvragen_Taxonomie returns without
                // building a tree.
                this.cmbTaxonomie.Text = WerkTaxonomie.TaxonomieNaam;
                this.cmbTaxonomie.Enabled = false;
                this.txtNaam.Text = WerkTaxonomie.Naam;
                this.txtDataMap.Text = WerkTaxonomie.DataMap;
                this.cmbTaal.SelectedValue = WerkTaxonomie.Taal;

                Opvragen_Taxonomie();
            }

            // Scherm tekst routine.
            PCSchermLayout.ZetTeksten(this, validationProvider, KoppelLabelsAanControls());
        }

        /// <summary>
        /// Opens the element dialog in its true mode for the loaded taxonomy; nothing happens when
        /// no taxonomy is loaded yet.
        /// </summary>
        private void pctbInstellen_Click(object sender, EventArgs e) {
            Taxonomie tx = SBR_Routines.Taxonomie;
            if (tx == null) {
                return;
            }

            SBR_Routines.Opvragen_Dimensies();

            FrmWijzigenTaxonomieElement frmwte = new FrmWijzigenTaxonomieElement(true);
            DialogResult dlgr = frmwte.ShowDialog();
            if (dlgr == DialogResult.OK) {
                // Any element Id containing "@" blocks saving; the same check guards Opslaan and
                // the right-click edit, so the three paths refuse in the same case.
                if (tx.PlatteLijst.Any(x => x.Id.Contains("@"))) {
                    MessageBox.Show(Taalmodule.GetInstance().Foutmelding("SBR", "TypeDimensiesAanwezig"), "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else {
                    SBR_Routines.Bijwerken_Dimensies();
                    SBR_Routines.Opslaan_Taxonomie(WerkTaxonomie);
                }
            }
        }

        /// <summary>
        /// The checks run in a fixed order: field validation, empty dimension values, "@" in an Id,
        /// a selected taxonomy, a unique name, and only then the file writes; each failure returns
        /// without changing anything.
        /// </summary>
        private void pctbOpslaan_Click(object sender, EventArgs e) {
            Taxonomie tx = SBR_Routines.Taxonomie;

            if (!PCSchermLayout.ValideerControls(validationProvider)) {
                return;
            }

            // Only elements ticked for input are checked, and only their non-typed dimensions must
            // have a value; the first empty one stops the save with a message.
            foreach (Element element in tx.PlatteLijst.Where(x => x.Invoer)) {
                foreach (Dimensie dimensie in element.Dimensies.Where(x => !x.Typed)) {
                    if (string.IsNullOrEmpty(dimensie.Waarde)) {
                        MessageBox.Show(Taalmodule.GetInstance().Foutmelding("SBR", "DimensieNietGevuld"), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                }
            }

            if (tx.PlatteLijst.Any(x => x.Id.Contains("@"))) {
                MessageBox.Show(Taalmodule.GetInstance().Foutmelding("SBR", "TypeDimensiesAanwezig"), "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            BeschikbareTaxonomie beschikbaretaxonomie = cmbTaxonomie.SelectedItem as BeschikbareTaxonomie;
            if (beschikbaretaxonomie == null) {
                return;
            }

            // Bestaande instellingen werktaxonomies laden.
            var werktaxonomies = SBR_Routines.Opvragen_WerkTaxonomies();

            // Nieuwe of bestaande werktaxonomie in lijst zetten of overschrijven.
            WerkTaxonomie taxonomie = null;
            if (WerkTaxonomie == null) {
                var bestaandeTaxonomies = SBR_Routines.Opvragen_WerkTaxonomies();
                // The name check ignores case, so "KVK" is refused when "kvk" already exists.
                if (bestaandeTaxonomies.Any(x => x.Naam.ToLower() == this.txtNaam.Text.ToLower())) {
                    MessageBox.Show(Taalmodule.GetInstance().Foutmelding("SBR", "WerkTaxonomieNaamBestaatAl"), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                // The new entry takes its taxonomy name and URL from the selected item; name, data
                // folder and language are filled in below, shared with the edit branch.
                taxonomie = new WerkTaxonomie() {
                    TaxonomieNaam = beschikbaretaxonomie.Naam,
                    TaxonomieURL = beschikbaretaxonomie.URL,
                };
                werktaxonomies.Add(taxonomie);
            }
            else {
                // A renamed taxonomy must pass the same uniqueness check; an unchanged name skips
                // it, since the list would otherwise match the entry itself.
                if (WerkTaxonomie.Naam != this.txtNaam.Text) {
                    var bestaandeTaxonomies = SBR_Routines.Opvragen_WerkTaxonomies();
                    if (bestaandeTaxonomies.Any(x => x.Naam.ToLower() == this.txtNaam.Text.ToLower())) {
                        MessageBox.Show(Taalmodule.GetInstance().Foutmelding("SBR", "WerkTaxonomieNaamBestaatAl"), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                }

                // The entry is looked up by its old name, and the old taxonomy file is deleted
                // before Opslaan_Taxonomie writes the file again, which may now be under the new
                // name.
                taxonomie = werktaxonomies.Where(x => x.Naam == WerkTaxonomie.Naam).FirstOrDefault();
                File.Delete(DirectoryMgr.VolledigPadTaxonomieBestand(WerkTaxonomie.Naam));
            }

            taxonomie.Naam = this.txtNaam.Text;
            taxonomie.DataMap = this.txtDataMap.Text;
            taxonomie.Taal = (cmbTaal.SelectedItem as Taal).Code;

            // Opslaan en informeren over eventuele fouten.
            SBR_Routines.Opslaan_WerkTaxonomies(werktaxonomies);
            // The list is written before the taxonomy file, and the form closes with OK only after
            // both calls return.
            SBR_Routines.Opslaan_Taxonomie(taxonomie);

            this.DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Only the right mouse button acts; tx.Element is set to the clicked node's element so the
        /// dialog edits that element.
        /// </summary>
        private void tvTaxonomie_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e) {
            Taxonomie tx = SBR_Routines.Taxonomie;
            if (e.Button == MouseButtons.Right) {
                if (tx == null) {
                    return;
                }

                tx.Element = e.Node.Tag as Element;

                FrmWijzigenTaxonomieElement frmwte = new FrmWijzigenTaxonomieElement(false);
                frmwte.Klantrelatie = this.Klantrelatie;
                frmwte.Periode = this.Periode;
                DialogResult dlgr = frmwte.ShowDialog();
                if (dlgr == DialogResult.OK) {
                    if (tx.PlatteLijst.Any(x => x.Id.Contains("@"))) {
                        MessageBox.Show(Taalmodule.GetInstance().Foutmelding("SBR", "TypeDimensiesAanwezig"), "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }

                    SBR_Routines.Opslaan_Taxonomie(WerkTaxonomie);

                    // The value is computed with "0" as default and put into this node's text; the
                    // full pass below then updates other computed elements that may depend on it.
                    string strWaarde = SBR_Routines.Bereken_Waarde_Element(tx.Element, "0");
                    e.Node.Text = SBR_Routines.BepaalNodeOmschrijving(tx.Element, strWaarde);
                }

                // The recalculation and the copy-back of Klantrelatie and Periode run even when
                // the dialog was cancelled.
                tvTaxonomie.BeginUpdate();
                HerberekenWaardesElementen(tvTaxonomie.Nodes);
                tvTaxonomie.EndUpdate();
                this.Klantrelatie = frmwte.Klantrelatie;
                this.Periode = frmwte.Periode;
            }
        }

        #region Taxonomie Boompje

        /// <summary>
        /// Unchecking a required element is undone with a message. Setting Checked in code raises
        /// AfterCheck again with TreeViewAction.Unknown, so that second call and the child updates
        /// made by Verwerken_SubElementen do not cascade again; only a user click spreads to the
        /// subtree.
        /// </summary>
        private void tvTaxonomie_AfterCheck(object sender, TreeViewEventArgs e) {
            Element element = e.Node.Tag as Element;
            if (element != null) {
                if (e.Node.Checked == false) {
                    if (SBR_Routines.ElementVerplichtVoorDefinitie(element)) {
                        MessageBox.Show(string.Format(Taalmodule.GetInstance().Foutmelding("SBR", "TaxonomieElementVerplicht"), element.Omschrijving), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        e.Node.Checked = true;
                        element.Invoer = true;
                        return;
                    }
                }
            }

            if (e.Action != TreeViewAction.Unknown) {
                Verwerken_SubElementen(e.Node, e.Node.Checked);
            }
        }

        /// <summary>
        /// Sets Invoer on this node's element and, depth first, on every descendant, ticking or
        /// unticking their nodes to match. A required descendant that gets unticked raises its own
        /// AfterCheck, which shows the message and ticks it again.
        /// </summary>
        private void Verwerken_SubElementen(TreeNode tn, bool invoer) {
            Element element = tn.Tag as Element;
            if (element != null) {
                element.Invoer = invoer;
            }

            foreach (TreeNode node in tn.Nodes) {
                element = node.Tag as Element;
                if (element != null) {
                    element.Invoer = invoer;
                }

                node.Checked = invoer;

                // Bewerk ook de subelementen van dit element.
                if (node.Nodes.Count > 0) {
                    Verwerken_SubElementen(node, invoer);
                }
            }
        }

        private void cmbTaxonomies_SelectionChangeCommitted(object sender, EventArgs e) {
            Opvragen_Taxonomie();
        }

        /// <summary>
        /// For a new taxonomy a temporary WerkTaxonomie with the typed name is used. When
        /// SBR_Routines.Opvragen_Taxonomie returns true, the name field is replaced by the combo
        /// text, and the tree is rebuilt only when the loaded taxonomy reports no error.
        /// </summary>
        private void Opvragen_Taxonomie() {
            var beschikbaretaxonomie = cmbTaxonomie.SelectedItem as BeschikbareTaxonomie;
            if (beschikbaretaxonomie == null) {
                return;
            }

            WerkTaxonomie taxonomie = this.WerkTaxonomie;
            if (taxonomie == null) {
                taxonomie = new WerkTaxonomie() {
                    Naam = txtNaam.Text,
                    TaxonomieNaam = beschikbaretaxonomie.Naam,
                    TaxonomieURL = beschikbaretaxonomie.URL,
                };
            }

            bool download = SBR_Routines.Opvragen_Taxonomie(taxonomie, false, false);
            if (download) {
                txtNaam.Text = cmbTaxonomie.Text;
            }

            Taxonomie tx = SBR_Routines.Taxonomie;
            if (!string.IsNullOrEmpty(tx.Foutmelding)) {
                MessageBox.Show(tx.Foutmelding, string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, 0);
            }
            else {
                Opbouwen_Taxonomieboom();
            }
        }

        /// <summary>
        /// Clears and rebuilds the tree from the children of each top-level element; the top-level
        /// elements themselves never become nodes, which matches ControlerenParents skipping the
        /// root ancestor.
        /// </summary>
        private void Opbouwen_Taxonomieboom() {
            Taxonomie tx = SBR_Routines.Taxonomie;

            tvTaxonomie.BeginUpdate();
            tvTaxonomie.Nodes.Clear();
            foreach (Element element in tx.Elementen) {
                Toevoegen_SubElementen(element, null);
            }
            tvTaxonomie.EndUpdate();
        }

        /// <summary>
        /// A node is built for every child element and is ticked when the element has Invoer set or
        /// is required for validation. Numeric elements with calculations show their computed
        /// value. The node is added only when it passes both the combo filter and the text filter,
        /// and recursion into its children happens either way.
        /// </summary>
        private void Toevoegen_SubElementen(Element element, TreeNode tn) {
            Taxonomie tx = SBR_Routines.Taxonomie;

            foreach (var e in element.Elementen) {
                TreeNode tnitem = new TreeNode() {
                    Name = e.UId,
                    Text = SBR_Routines.BepaalNodeOmschrijving(e, ""),
                    Tag = e, Checked = e.Invoer
                };
                if (SBR_Routines.ElementVerplichtVoorValidatie(e)) {
                    tnitem.Checked = true;
                }
                var tns = tvTaxonomie.Nodes;
                if (tn != null) {
                    tns = tn.Nodes;
                }

                if (SBR_Definities.IsElementGetal(e) && e.Berekeningen.Count() != 0) {
                    string strWaarde = SBR_Routines.Bereken_Waarde_Element(e, "0");
                    tnitem.Text = SBR_Routines.BepaalNodeOmschrijving(e, strWaarde);
                }

                // Filter index 0 ("Alles") leaves all four flags false, so the first clause lets
                // every element through.
                bool alleinvoer = cmbFilter.SelectedIndex == 1;
                bool alleVerC = cmbFilter.SelectedIndex == 2;
                bool alleProg = cmbFilter.SelectedIndex == 3;
                bool alleBudg = cmbFilter.SelectedIndex == 4;
                if ((!alleinvoer && !alleVerC && !alleProg && !alleBudg)
                    || (alleinvoer && tnitem.Checked)
                    || (alleVerC && e.VergCijfers)
                    || (alleProg && e.Prognose != 0)
                    || (alleBudg && e.Budget)
                    ) {
                    // The text match ignores case. With filter "omzet", Id "x_Omzet" matches by
                    // ending, "x_omzet|y" matches by the "_omzet|" part, and any description
                    // containing "omzet" also matches.
                    if (
                        string.IsNullOrEmpty(txtFilter.Text)
                        || e.Id.ToLower().EndsWith("_" + txtFilter.Text.ToLower())
                        || e.Id.ToLower().Contains("_" + txtFilter.Text.ToLower() + "|")
                        || e.Omschrijving.ToLower().Contains(txtFilter.Text.ToLower())
                        ) {
                        // While any filter is active, a node's own parent may have been filtered
                        // out, so the node is attached under an ancestor chain rebuilt by
                        // ControlerenParents instead of under its natural parent.
                        if (alleinvoer || alleVerC || alleProg || alleBudg || !string.IsNullOrEmpty(txtFilter.Text)) {
                            tns = ControlerenParents(e);
                        }
                        tns.Add(tnitem);
                    }
                }

                if (e.Elementen != null && e.Elementen.Count() != 0) {
                    Toevoegen_SubElementen(e, tnitem);
                }
            }
        }

        /// <summary>
        /// Collects the ancestors root first, skips the root because it is never shown, and walks
        /// down the rest, reusing a node found by UId as its key or creating one. For C under B
        /// under root A, the list is [A, B]; A is skipped, B is found or added at the top level,
        /// and B's Nodes is returned.
        /// </summary>
        private TreeNodeCollection ControlerenParents(Element element) {
            List<Element> parents = new List<Element>();
            Element pelement = element.Parent;
            while (pelement != null) {
                parents.Insert(0, pelement);
                pelement = pelement.Parent;
            }

            var tns = tvTaxonomie.Nodes;
            foreach (var e in parents) {
                if (e.UId != parents.First().UId) {
                    TreeNode tn = null;
                    if (tns.ContainsKey(e.UId)) {
                        tn = tns[e.UId];
                    }
                    else {
                        tn = new TreeNode() { Name = e.UId, Text = SBR_Routines.BepaalNodeOmschrijving(e, ""), Tag = e, Checked = e.Invoer };
                        tns.Add(tn);
                    }
                    tns = tn.Nodes;
                }
            }
            return tns;
        }

        /// <summary>
        /// Rewrites the text of every numeric node with calculations, going depth first, but only
        /// descends below nodes whose Tag is an Element.
        /// </summary>
        private void HerberekenWaardesElementen(TreeNodeCollection tnc) {
            Taxonomie tx = SBR_Routines.Taxonomie;

            foreach (TreeNode tn in tnc) {
                Element element = tn.Tag as Element;
                if (element != null) {
                    if (SBR_Definities.IsElementGetal(element) && element.Berekeningen.Count() != 0) {
                        string strWaarde = SBR_Routines.Bereken_Waarde_Element(element, "0");
                        tn.Text = SBR_Routines.BepaalNodeOmschrijving(element, strWaarde);
                    }

                    if (tn.Nodes != null && tn.Nodes.Count != 0) {
                        HerberekenWaardesElementen(tn.Nodes);
                    }
                }
            }
        }

        #endregion

        /// <summary>
        /// Exports through SBR_Routines.Exporteren to a .txt file chosen by the user; a failure is
        /// shown with the line break and the exception message put into the localized text, and the
        /// form stays open.
        /// </summary>
        private void pctbExporteren_Click(object sender, EventArgs e) {
            SaveFileDialog sfd = new SaveFileDialog();
            sfd.Title = "Exporteren definitie";
            sfd.AddExtension = true;
            sfd.DefaultExt = "txt";
            sfd.Filter = "txt bestanden (*.txt)|*.txt";

            DialogResult dlgr = sfd.ShowDialog();
            if (dlgr == DialogResult.OK) {
                try {
                    SBR_Routines.Exporteren(sfd.FileName);
                }
                catch (Exception ex) {
                    MessageBox.Show(string.Format(Taalmodule.GetInstance().Foutmelding("SBR", "ExporterenMislukt"), Environment.NewLine, ex.Message), "", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, 0);
                }
            }
        }

        /// <summary>
        /// A committed filter choice rebuilds the whole tree with the new filter.
        /// </summary>
        private void cmbTonen_SelectionChangeCommitted(object sender, EventArgs e) {
            Opbouwen_Taxonomieboom();
        }

        private void pctbBijwerken_Click(object sender, EventArgs e) {
            WerkTaxonomie taxonomie = this.WerkTaxonomie;
            FrmSelecteerTaxonomie frms = new FrmSelecteerTaxonomie();
            frms.Tekst = "Instellingen overnemen uit onderstaande taxonomie:";
            frms.TaxonomieCode = WerkTaxonomie.Code;
            frms.InitialiseerScherm();
            DialogResult dlgr = frms.ShowDialog();
            if (dlgr != DialogResult.OK) {
                return;
            }

            // The chosen taxonomy is looked up by the code the selection dialog returns, then
            // passed to Bijwerken_Taxonomie; the tree is rebuilt only when the loaded taxonomy
            // reports no error afterwards.
            taxonomie = SBR_Routines.Opvragen_WerkTaxonomies().Where(x => x.Code == frms.TaxonomieCode).First();
            SBR_Routines.Bijwerken_Taxonomie(taxonomie);

            if (!string.IsNullOrEmpty(SBR_Routines.Taxonomie.Foutmelding)) {
                MessageBox.Show(Taalmodule.GetInstance().Foutmelding("SBR", "BijwerkenDTSGegevensMislukt"), "", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, 0);
            }
            else {
                Opbouwen_Taxonomieboom();
            }
        }

        /// <summary>
        /// The text filter takes effect only when focus leaves the box, not while typing, and then
        /// rebuilds the whole tree.
        /// </summary>
        private void txtFilter_Leave(object sender, EventArgs e) {
            Taxonomie tx = SBR_Routines.Taxonomie;
            Opbouwen_Taxonomieboom();
        }
    }
}
