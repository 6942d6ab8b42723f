/*
 * Lets the user edit elimination debit and credit amounts of a consolidation file in two
 * side-by-side tree views: on the left the data containers by name, on the right the matching
 * consolidation items with amounts per daughter company. InitialiseerScherm, which needs
 * Hoofdscherm, reads the links file and fills the period selector. LaadConsolidatie then builds
 * parallel view-model trees from Hoofdscherm.Consolidatiebestand.Eliminaties and pairs their
 * top-level items. Scrolling and selection are mirrored between the trees by walking the dotted
 * container Ids. Before saving, reloading or opening the overview, SyncFileWithModel writes the
 * edited view models back into the containers. Saving is only allowed while total debit equals
 * total credit.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

using ValbeVel;
using ObriZa;
using MelveVik;
using BelvaRix;
using ElteNix;

namespace MelveNia
{
    public partial class FrmElimineren : System.Windows.Forms.Form, IFrmLanlerix
    {
        #region  private const declarations
        // Ongeveer een TAB-breedte (dus 4 spaties).
        private const int TAB_LENGTE = 4;

        //Identifiers
        private const string ID_MAGKOPPELEN = "MagKoppelen";
        private const string ID_COLLAPSED = "Collapsed";
        private const string ID_NIVEAU = "Niveau";
        private const string ID_CONTAINER = "Container";
        private const string ID_PARENTINDEX = "ParentIndex";

        #endregion

        /// <summary>
        /// Id of the last search hit, used by ZoekEliminatieContainer as a resume marker. Matches
        /// are ignored until the container with this Id is passed. Null means the next search
        /// starts at the first container. ToonZoekScherm resets it to null.
        /// </summary>
        private string GevondenId;
        /// <summary>
        /// The search window is created once and reused. ToonZoekScherm replaces it only after it
        /// has been disposed.
        /// </summary>
        FrmZoeken frmZoeken = new FrmZoeken();
        /// <summary>
        /// Tree item reached while walking the found Id path in frmZoeken_Zoeken. Each step
        /// searches the children of the item found at the step before.
        /// </summary>
        ElteNix.DataContainerTreeViewItem GevondenItem;
        /// <summary>
        /// Kept between searches so a reopened search window shows the last term.
        /// </summary>
        private string ZoekTerm = "";
        /// <summary>
        /// One context menu shared by every top-level data-container item; LaadTreeItems assigns
        /// it.
        /// </summary>
        private System.Windows.Controls.ContextMenu menu;
        private System.Windows.Controls.MenuItem menu_zoek;
        private System.Windows.Controls.MenuItem menu_koppeling;
        /// <summary>
        /// Links for automatic elimination. They are loaded in InitialiseerScherm, handed to every
        /// tree item and dialog, and saved together with the consolidation file.
        /// </summary>
        private DatacontainerKoppelingen Koppelingen;

        /// <summary>
        /// Top-level entries line up by index with ConsolidatieModel. Both lists are built with the
        /// same filters from the same Eliminaties, and LaadTreeItems pairs them by position.
        /// </summary>
        private List<DataContainerTreeviewViewModel> DataContainerModel;
        private List<ConsolidatieTreeviewViewModel> ConsolidatieModel;
        /// <summary>
        /// Every consolidation view model at every level, in depth-first order with each parent
        /// before its children. It is passed to the tree items and to the link dialog.
        /// </summary>
        private List<ConsolidatieTreeviewViewModel> ConsolidatieModelAlsPlatteLijst;

        /// <summary>
        /// Type name used as the key for texts and error messages from Taalmodule.
        /// </summary>
        public String NaamFormulier
        {
            get { return GetType().Name; }
        }

        /// <summary>
        /// Null until the form has an Lanlerix parent form; nearly every method here dereferences
        /// it.
        /// </summary>
        public Lanlerix Hoofdscherm
        {
            get { return ParentForm as Lanlerix; }
        }

        /// <summary>
        /// Shows or hides the saved indicator. Saving hides it first and shows it again only after
        /// every step has succeeded.
        /// </summary>
        private void ZetStatusOpgeslagen(bool opgeslagen)
        {
            pctbOpgeslagen.Visible = opgeslagen;
            lblOpgeslagen.Visible = opgeslagen;
        }

        /// <summary>
        /// Sums elimination debit and credit over the top-level tree items only; child items are
        /// not added. A null amount counts as zero. The difference is written to the opposite side:
        /// with debit 150 and credit 100, the credit box shows 50.00 and the debit box 0.00.
        /// Returns true only when both sums are exactly equal.
        /// </summary>
        private bool ControleerEliminering()
        {
            // Eliminatie controleren.
            decimal verzamelCredit = 0.00m;
            decimal verzamelDebet = 0.00m;

            for (int i = 0; i < tvConsolidatie.Treeview.Items.Count; i++)
            {
                var consolidatieItem = tvConsolidatie.Treeview.Items[i] as ConsolidatieTreeViewItem;
                if (consolidatieItem != null)
                {
                    verzamelDebet += consolidatieItem.Model.EliminatieDebet ?? 0.00m;
                    verzamelCredit += consolidatieItem.Model.EliminatieCredit ?? 0.00m;
                }
            }

            // Verschil.
            var tmpEliminatieDebetVerschil = (verzamelDebet - verzamelCredit);
            // Only one of the two differences can be positive. The other is clamped to 0.00 below,
            // so at most one box shows a non-zero amount.
            var tmpEliminatieCreditVerschil = (verzamelCredit - verzamelDebet);

            // Format "#0.00" always gives at least one integer digit and two decimals, for example
            // 0.5 → "0.50", using the current culture's decimal separator.
            tbxTotaalCredit.Text = (tmpEliminatieDebetVerschil > 0 ? tmpEliminatieDebetVerschil : 0.00m).ToString("#0.00");
            tbxTotaalDebet.Text = (tmpEliminatieCreditVerschil > 0 ? tmpEliminatieCreditVerschil : 0.00m).ToString("#0.00");
            
            return verzamelDebet == verzamelCredit;
        }

        /// <summary>
        /// Save order: copy the tree values into the containers, save the consolidation file, save
        /// the links, then rewrite the stored elimination data. A wait cursor is shown throughout
        /// and restored in finally. Any exception is logged and shown as a message, and the saved
        /// indicator then stays hidden.
        /// </summary>
        private void SlaElimineringOp()
        {
            var tmpOldCursor = System.Windows.Forms.Cursor.Current;

            try
            {
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

                ZetStatusOpgeslagen(false);
                // Pairs each top-level container with the top-level tree item of the same Id.
                // SyncFileWithModel then recurses into the children. A top-level container with no
                // tree item, because a filter left it out, is not synced here and keeps its file
                // values.
                for (int i = 0; i < Hoofdscherm.Consolidatiebestand.Eliminaties.Count; i++)
                {
                    for (int j = 0; j < tvConsolidatie.Treeview.Items.Count; j++)
                    {
                        var container = Hoofdscherm.Consolidatiebestand.Eliminaties[i].Value;
                        var item = tvConsolidatie.Treeview.Items[j] as ConsolidatieTreeViewItem;

                        if (container.Id == item.Model.Id)
                        {
                            SyncFileWithModel(container, item.Model);
                        }
                    }
                }

                // Links are saved after the consolidation file, and both before the elimination
                // data.
                Hoofdscherm.Consolidatiebestand.Opslaan();
                Koppelingen.Opslaan();

                // Eliminatiegegevens opslaan.
                var alleGegevens = DataUtilities.Opvragen_Eliminatiegegevens(Hoofdscherm.Consolidatie)
                                                .Where(x => x.Jaar != Hoofdscherm.Consolidatiebestand.Jaar || x.Periode != Hoofdscherm.Consolidatiebestand.Maand)
                                                .ToList();

                // Stored records for the current year and month were dropped above, so appending
                // Hoofdscherm.Eliminatiegegevens replaces that period's records and leaves no
                // duplicates. Records of other periods are kept as they were.
                alleGegevens.AddRange(Hoofdscherm.Eliminatiegegevens);
                DataUtilities.Opslaan_Eliminatiegegevens(Hoofdscherm.Consolidatie, alleGegevens);

                // Reached only when every save step above succeeded.
                ZetStatusOpgeslagen(true);
            }
            catch (Exception ex)
            {
                Microsoft.Practices.EnterpriseLibrary.Logging.Logger.Write(ex);
                string tmpFoutbericht = Taalmodule.GetInstance().Foutmelding(NaamFormulier, "Exceptie_SlaElimineringOp");
                System.Windows.Forms.MessageBox.Show(tmpFoutbericht, "", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand, System.Windows.Forms.MessageBoxDefaultButton.Button1);
            }
            finally
            {
                // Restored even when saving failed.
                System.Windows.Forms.Cursor.Current = tmpOldCursor;
            }
        }

        /// <summary>
        /// Copies one view model into its container, then recurses into the child containers. A
        /// null model means the container has no tree item. Its debit and credit then become zero,
        /// and so do its per-daughter amounts when it is hidden. VolledigeEliminatie is rebuilt in
        /// both cases: from the model's true flags, or, without a model, from the parent's flags
        /// for the daughters this container has amounts for. When a model with a different Id is
        /// passed, only the children are visited.
        /// </summary>
        private void SyncFileWithModel(EliminatieContainer container, ConsolidatieTreeviewViewModel model)
        {
            if (model == null || container.Id == model.Id)
            {
                if (model != null)
                {
                    container.Credit = model.EliminatieCredit ?? 0.00m;
                    container.Debet = model.EliminatieDebet ?? 0.00m;
                }
                else
                {
                    container.Credit = 0.00m;
                    container.Debet = 0.00m;

                    if (container.Verbergen && container.DochterBedrag != null)
                    {
                        container.DochterBedrag.ForEach(dochter => dochter.Value = 0.00m);
                    }
                }

                // Clear keeps the existing dictionary instance rather than replacing it.
                if (container.VolledigeEliminatie == null)
                {
                    container.VolledigeEliminatie = new LDictionary<string, bool>();
                }
                else
                {
                    container.VolledigeEliminatie.Clear();
                }

                if (model != null)
                {
                    // Only true flags are stored, so a false flag and a missing one mean the same.
                    // LaadViewModelTree reads a missing key back as false.
                    foreach (var item in model.DochterGeheelElimineren)
                    {
                        if (item.Value)
                        {
                            container.VolledigeEliminatie.Add(item.Key, item.Value);
                        }
                    }
                }
                else if (container.Parent != null && container.Parent.VolledigeEliminatie != null)
                {
                    // The parent is processed before its children, so this copies the parent's
                    // freshly rebuilt flags rather than its old ones.
                    foreach (var item in container.Parent.VolledigeEliminatie)
                    {
                        if (container.DochterBedrag.ContainsKey(item.Key))
                        {
                            container.VolledigeEliminatie.Add(item.Key, item.Value);
                        }
                    }
                }
            }

            // Als het child er niet is, bijvoorbeeld door een filter
            // dan de waarden op nul zetten.
            if (container.ChildEliminaties != null)
            {
                for (int i = 0; i < container.ChildEliminaties.Count; i++)
                {
                    if (model == null || model.Children == null)
                    {
                        SyncFileWithModel(container.ChildEliminaties[i].Value, null);
                    }
                    else
                    {
                        // FirstOrDefault yields null when the child has no view model, and the
                        // recursion then zeroes it.
                        var mdl = model.Children.Where(x => x.Id == container.ChildEliminaties[i].Value.Id).FirstOrDefault();
                        SyncFileWithModel(container.ChildEliminaties[i].Value, mdl);
                    }
                }
            }
        }

        /// <summary>
        /// Returns an empty map, so ZetTeksten receives no label-to-control pairs from this form.
        /// </summary>
        private Dictionary<System.Windows.Forms.Label, System.Windows.Forms.Control> KoppelLabelsAanControls()
        {
            var labels = new Dictionary<System.Windows.Forms.Label, System.Windows.Forms.Control>();

            return labels;
        }

        /// <summary>
        /// Calling ControleerEliminering also refreshes the two total boxes, so this one call
        /// updates both the totals and the balance icon: green when balanced, red when not.
        /// </summary>
        private void ToonStatusEliminatieevenwicht()
        {
            if (ControleerEliminering())
            {
                PCSchermLayout.ToonPlaatjeInPicturebox(GetType().Assembly, pctbEliminerenEvenwicht, Plaatjes.save_green16x16.ToString(), true, -1d);
            }
            else
            {
                PCSchermLayout.ToonPlaatjeInPicturebox(GetType().Assembly, pctbEliminerenEvenwicht, Plaatjes.undo_red16x16.ToString(), true, -1d);
            }
        }

        /// <summary>
        /// Keeps the consolidation file's XML on Hoofdscherm before the trees are rebuilt from it.
        /// The balance icon is refreshed last, because it reads the new tree items.
        /// </summary>
        private void LaadConsolidatie()
        {
            Hoofdscherm.InhoudConsolidatiebestandAlsXMLString = Hoofdscherm.Consolidatiebestand.InhoudAlsXMLString;

            LaadTreeItems();

            ToonStatusEliminatieevenwicht();
        }

        /// <summary>
        /// Saving is refused while debit and credit differ. The user gets a message instead.
        /// </summary>
        private void Opslaan_Click(object sender, EventArgs e)
        {
            if (ControleerEliminering())
            {
                SlaElimineringOp();
            }
            else
            {
                string tmpFoutbericht = Taalmodule.GetInstance().Foutmelding(NaamFormulier, "ControleerEliminering_ongelijk_0");

                System.Windows.Forms.MessageBox.Show(tmpFoutbericht, string.Empty, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand, System.Windows.Forms.MessageBoxDefaultButton.Button1);
            }
        }

        /// <summary>
        /// LaadTreeItems subscribes this to the after-elimination box of each top-level
        /// consolidation item, so every text change rechecks the balance.
        /// </summary>
        private void txtNaEliminatie_TextChanged(object sender, TextChangedEventArgs e)
        {
            ToonStatusEliminatieevenwicht();
        }

        /// <summary>
        /// Replaces the consolidation file with the one at the selected path, reads it, fills the
        /// elimination data and rebuilds both trees. Edits not yet saved or synced are lost with
        /// the old file object.
        /// </summary>
        private void OnBronbestandChanged(object sender, System.EventArgs e)
        {
            var tmpSelector = sender as UctrlKlantPeriodeSelect;

            if (tmpSelector != null)
            {
                Hoofdscherm.Consolidatiebestand = new ValbeVel.ConsolidatieBestand(tmpSelector.HuidigBronbestandPad);
                Hoofdscherm.Consolidatiebestand.Inlezen();

                Hoofdscherm.Consolidatiebestand.VulLijstMetDataContainersMetEliminaties(Hoofdscherm.Eliminatiegegevens);

                // Laden van de consolidatie.
                LaadConsolidatie();
            }
        }

        #region Initialisatie

        // Constructor.
        public FrmElimineren()
        {
            // Must run first, since every later step uses the designer's controls.
            InitializeComponent();

            // Owner drawing with double buffering and a full redraw on resize.
            this.SetStyle(System.Windows.Forms.ControlStyles.UserPaint, true);
            this.SetStyle(System.Windows.Forms.ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(System.Windows.Forms.ControlStyles.DoubleBuffer, true);
            this.SetStyle(System.Windows.Forms.ControlStyles.ResizeRedraw, true);
            this.SetStyle(System.Windows.Forms.ControlStyles.SupportsTransparentBackColor, true);

            // Alle schermspecifieke controls doorlopen.
            var labels = new Dictionary<System.Windows.Forms.Label, System.Windows.Forms.PictureBox>();
            // Each label is paired with the picture box that serves as its button, for the shared
            // screen initialisation.
            labels.Add(lblKoppelingen, pctbKoppelingen);
            labels.Add(lblEliminaties, pctbEliminaties);
            labels.Add(lblOpslaan, pctbOpslaan);

            PCSchermLayout.SchermInitialisatie(this, labels, true);

            // Initialisatie van de plaatjes van de knoppen.
            PCSchermLayout.ToonPlaatjeInPicturebox(this.GetType().Assembly, pctbKoppelingen, Plaatjes.arrowleftright16x16.ToString(), false, -1d);
            PCSchermLayout.ToonPlaatjeInPicturebox(this.GetType().Assembly, pctbEliminaties, Plaatjes.arrowleftright16x16.ToString(), false, -1d);
            PCSchermLayout.ToonPlaatjeInPicturebox(this.GetType().Assembly, pctbOpslaan, Plaatjes.arrowleftright16x16.ToString(), false, -1d);

            // Replaces the empty border radius set in the designer.
            pnlKader.BorderRadius = PCSchermLayout.CornerRadiusPanel;

            PCSchermLayout.TekenVelden(uctrlPeriodeSelectie);
            PCSchermLayout.TekenVelden(pnlEliminaties);

            // Initialisatie van het plaatje dat aangeeft of de eliminatie is opgeslagen.
            ZetStatusOpgeslagen(false);
            // The image is loaded while the indicator is still hidden. ZetStatusOpgeslagen only
            // toggles its visibility.
            PCSchermLayout.ToonPlaatjeInPicturebox(this.GetType().Assembly, pctbOpgeslagen, Plaatjes.save_green16x16.ToString(), true, -1d);

            // Each tree's ScrollChanged moves the other tree, keeping rows aligned. Both trees
            // share one mouse-wheel handler.
            tvDataContainers.TreeViewer.ScrollChanged += ViewerDataContainers_ScrollChanged;
            tvDataContainers.TreeViewer.PreviewMouseWheel += TreeViewer_PreviewMouseWheel;
            tvDataContainers.Treeview.SelectedItemChanged += TreeviewDataContainers_SelectedItemChanged;

            tvConsolidatie.TreeViewer.ScrollChanged += ViewerConsolidatie_ScrollChanged;
            tvConsolidatie.TreeViewer.PreviewMouseWheel += TreeViewer_PreviewMouseWheel;
            tvConsolidatie.Treeview.SelectedItemChanged += TreeviewConsolidatie_SelectedItemChanged;

            // Built once. Header texts come from Taalmodule using this form's name.
            menu = new System.Windows.Controls.ContextMenu();

            menu_koppeling = new System.Windows.Controls.MenuItem();
            menu_koppeling.Header = Taalmodule.GetInstance().ControlTekst(NaamFormulier, "Contextmenu_AutomatischElimineren");
            menu_koppeling.Click += this.menu_koppeling_Click;
            menu.Items.Add(menu_koppeling);

            menu_zoek = new System.Windows.Controls.MenuItem();
            menu_zoek.Header = Taalmodule.GetInstance().ControlTekst(NaamFormulier, "Contextmenu_Zoek");
            menu_zoek.Click += this.menu_zoek_Click;
            menu.Items.Add(menu_zoek);

            // The F2 and F3 shortcuts work only in the data-container tree.
            tvDataContainers.Treeview.KeyDown += Treeview_KeyDown;
        }

        /// <summary>
        /// F2 opens the link dialog for the selected container, F3 opens the search window. The two
        /// checks are independent.
        /// </summary>
        void Treeview_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.F2)
            {
                ToonKoppelingScherm();
            }

            if (e.Key == Key.F3)
            {
                ToonZoekScherm();
            }
        }

        /// <summary>
        /// Scrolls by the raw wheel delta and marks the event handled, which stops the default
        /// scrolling. A notch of +120 lowers VerticalOffset by 120, and ScrollViewer clamps the
        /// offset to its range. The other tree follows through ScrollChanged.
        /// </summary>
        void TreeViewer_PreviewMouseWheel(object sender, MouseWheelEventArgs e)
        {
            ScrollViewer scroll = (ScrollViewer)sender;
            scroll.ScrollToVerticalOffset(scroll.VerticalOffset - e.Delta);
            e.Handled = true;
        }

        /// <summary>
        /// Needs Hoofdscherm, so it runs only after the form has an Lanlerix parent.
        /// </summary>
        public void InitialiseerScherm()
        {
            // Initialisatie van alle controls op dit document.
            PCSchermLayout.ZetTeksten(this, validationProvider, KoppelLabelsAanControls());

            // Koppelingenbestand.
            var tmpPad = DirectoryMgr.VolledigPadAdministratietabelConsolidatie("GekoppeldeContainersConsolidatie", Hoofdscherm.Consolidatie);
            // When neither SQL mode is on nor the file exists, the links object stays empty and
            // unread.
            Koppelingen = new DatacontainerKoppelingen(tmpPad);
            if (ConfigMgr.LanlerixSQL || File.Exists(tmpPad))
            {
                Koppelingen.Inlezen();
            }
            // The consolidation file gets the same links object the tree items use.
            Hoofdscherm.Consolidatiebestand.GekoppeldeContainersConsolidatie = Koppelingen;

            // En vul de periodecombobox voor de gekozen klant
            uctrlPeriodeSelectie.VulPeriodes(Hoofdscherm.Consolidatie, Hoofdscherm.Consolidatiebestand);

            // With no daughters the language setting is left unchanged.
            if (Hoofdscherm.Consolidatie.Dochters.Count != 0)
            {
                Klantrelatie selectedKlant = null;
                if (!string.IsNullOrEmpty(Hoofdscherm.Consolidatie.OvernemenOmschrVanKlant))
                {
                    // A client named in OvernemenOmschrVanKlant takes precedence. Otherwise the
                    // first daughter is used. Its rubric language becomes the global selection.
                    selectedKlant = DataUtilities.Klantrelatielijst.FirstOrDefault(x => x.Handelsnaam == Hoofdscherm.Consolidatie.OvernemenOmschrVanKlant);
                }
                else
                {
                    selectedKlant = DataUtilities.Klantrelatielijst.FirstOrDefault(x => x.Handelsnaam == Hoofdscherm.Consolidatie.Dochters.First().Key.Handelsnaam);
                }

                if (selectedKlant != null)
                {
                    ConfigMgr.GeselecteerdeTaalRubricering = selectedKlant.TaalRubricering;
                }
            }

            // Runs last, because the tree items need Koppelingen and the periods set above.
            // LaadTreeItems also needs at least one daughter.
            LaadConsolidatie();
        }
        #endregion

        /// <summary>
        /// This form has no checks of its own and always reports success.
        /// </summary>
        public bool ControleScherm()
        {
            return true;
        }

        /// <summary>
        /// Unions the available periods of all daughters. A key keeps the value of the first
        /// daughter that has it, and daughters whose list cannot be read are skipped. Keys are
        /// returned sorted by value. Example: A {k1:"b"} and B {k1:"z", k2:"a"} give {k1:"b",
        /// k2:"a"}, returned as [k2, k1].
        /// </summary>
        List<string> GetBeschikbarePeriodes()
        {
            // Creeer een dictionary met daarin alle uniek beschikbare consolidatieperiodes
            var libMetPeriodesInConsolidatie = new Dictionary<string, string>();
            for (int i = 0; i < Hoofdscherm.Consolidatie.Dochters.Count; i++)
            {
                var padLijst = new BronbestandPadLijst(Hoofdscherm.Consolidatie.Dochters.Keys[i].Handelsnaam);
                if (padLijst.Inlezen())
                {
                    var tmpLijst = from k in padLijst.LijstMetBeschikbarePeriodes
                                   select k;

                    foreach (var item in tmpLijst)
                    {
                        if (!libMetPeriodesInConsolidatie.ContainsKey(item.Key))
                        {
                            libMetPeriodesInConsolidatie.Add(item.Key, item.Value);
                        }
                    }
                }
            }

            // Haal nu de unieke waarden op en sorteer hierop zodat het er netjes in staat.
            var tmpResultaat = from k in libMetPeriodesInConsolidatie
                               orderby k.Value
                               select k.Key;

            return tmpResultaat.ToList();
        }

        #region LaadViewModelTree method

        /// <summary>
        /// Starts both lists afresh on each load. Sort order comes from the stored elimination data
        /// read through DataUtilities, not from Hoofdscherm.Eliminatiegegevens.
        /// </summary>
        private void LaadViewModelTree()
        {
            ConsolidatieModel = new List<ConsolidatieTreeviewViewModel>();
            ConsolidatieModelAlsPlatteLijst = new List<ConsolidatieTreeviewViewModel>();

            var eliminatieGegevens = ValbeVel.DataUtilities.Opvragen_Eliminatiegegevens(Hoofdscherm.Consolidatie);
            LaadViewModelTree(ConsolidatieModel, Hoofdscherm.Consolidatiebestand.Eliminaties, eliminatieGegevens);
        }

        /// <summary>
        /// Recursive. A skipped container drops its whole subtree. Kept items are added to both the
        /// nested list and the flat list, the parent before its children. The filters must stay
        /// identical to LaadDataContainerViewModelTree, or pairing by index breaks.
        /// </summary>
        private void LaadViewModelTree(List<ConsolidatieTreeviewViewModel> items, LDictionary<string, EliminatieContainer> bronbestandContainers, List<Eliminatiegegeven> eliminatiegegevens, ConsolidatieTreeviewViewModel parent = null)
        {
            foreach (EliminatieContainer eliminatie in bronbestandContainers.Values)
            {
                // With the checkbox set, containers without any elimination amount are left out.
                if (chkAlleenEliminaties.Checked && eliminatie.Debet == 0.00m && eliminatie.Credit == 0.00m)
                {
                    // Ja, dat is zo: skip deze eliminatie en eventuele kinderen.
                    continue;
                }

                if (eliminatie != null)
                {
                    // Hidden containers whose amount after elimination is zero are left out.
                    if (eliminatie.Verbergen && eliminatie.BedragNaEliminatie == 0.00m)
                    {
                        // Ja, dat is zo: skip deze eliminatie en eventuele kinderen.
                        continue;
                    }

                    var item = new ConsolidatieTreeviewViewModel(eliminatie.Id, eliminatie.Naam, eliminatie.WeergaveNaam, eliminatie.MagKoppelen);
                    // Only positive amounts are carried over. Zero or negative amounts become
                    // null.
                    item.EliminatieCredit = (eliminatie.Credit > 0) ? (decimal?)eliminatie.Credit : null;
                    item.EliminatieDebet = (eliminatie.Debet > 0) ? (decimal?)eliminatie.Debet : null;
                    item.DochterBedrag = new Dictionary<string, decimal?>();
                    item.DochterGeheelElimineren = new Dictionary<string, bool>();

                    // Every daughter gets an entry in both maps. A missing or zero amount becomes
                    // null, and a missing flag becomes false.
                    foreach (Klantrelatie klantrelatie in Hoofdscherm.Consolidatie.Dochters.Keys)
                    {
                        if (eliminatie.DochterBedrag.ContainsKey(klantrelatie.Handelsnaam))
                        {
                            item.DochterBedrag.Add(klantrelatie.Handelsnaam, eliminatie.DochterBedrag[klantrelatie.Handelsnaam] != 0.00m ? (decimal?)eliminatie.DochterBedrag[klantrelatie.Handelsnaam] : null);
                        }
                        else
                        {
                            item.DochterBedrag.Add(klantrelatie.Handelsnaam, null);
                        }

                        if (eliminatie.VolledigeEliminatie != null && eliminatie.VolledigeEliminatie.ContainsKey(klantrelatie.Handelsnaam))
                        {
                            item.DochterGeheelElimineren.Add(klantrelatie.Handelsnaam, eliminatie.VolledigeEliminatie[klantrelatie.Handelsnaam]);
                        }
                        else
                        {
                            item.DochterGeheelElimineren.Add(klantrelatie.Handelsnaam, false);
                        }
                    }
                    item.Parent = parent;

                    // Sortering is set only when a stored record has the same Id; otherwise the
                    // model's default stays.
                    var gegevens = eliminatiegegevens.FirstOrDefault(x => x.Id == eliminatie.Id);
                    if (gegevens != null)
                    {
                        item.Sortering = gegevens.Sortering;
                    }

                    items.Add(item);

                    // Added before recursing, so the flat list is in depth-first order with each
                    // parent first.
                    ConsolidatieModelAlsPlatteLijst.Add(item);

                    if (eliminatie.ChildEliminaties != null
                        && eliminatie.ChildEliminaties.Count > 0)
                    {
                        item.Children = new List<ConsolidatieTreeviewViewModel>(eliminatie.ChildEliminaties.Count);
                        LaadViewModelTree(item.Children, eliminatie.ChildEliminaties, eliminatiegegevens, item);
                    }
                }
            }
        }
        #endregion

        #region LaadDataContainerViewModelTree method

        /// <summary>
        /// Builds the left tree's models, then hangs the top-level ones under a "HoofdContainer"
        /// root by setting Parent and Children. DataContainerModel keeps only the top-level models,
        /// so LaadTreeItems indexes those and not the root.
        /// </summary>
        private void LaadDataContainerViewModelTree()
        {
            this.DataContainerModel = new List<DataContainerTreeviewViewModel>();
            LaadDataContainerViewModelTree(this.DataContainerModel, Hoofdscherm.Consolidatiebestand.Eliminaties);
            String hoofdContainer = Taalmodule.GetInstance().Tekst("DataContainer", "HoofdContainer");
            DataContainerTreeviewViewModel datacontainer = new DataContainerTreeviewViewModel("", "HoofdContainer", hoofdContainer);
            datacontainer.Children = new List<DataContainerTreeviewViewModel>(DataContainerModel.Count);
            foreach (DataContainerTreeviewViewModel vm in DataContainerModel)
            {
                vm.Parent = datacontainer;
                datacontainer.Children.Add(vm);
            }
        }

        /// <summary>
        /// Same skip rules as the consolidation tree, so both top-level lists have the same length
        /// and order.
        /// </summary>
        private void LaadDataContainerViewModelTree(List<DataContainerTreeviewViewModel> items, LDictionary<string, EliminatieContainer> bronbestandContainers, DataContainerTreeviewViewModel parent = null)
        {
            foreach (EliminatieContainer eliminatie in bronbestandContainers.Values)
            {
                if (chkAlleenEliminaties.Checked && eliminatie.Debet == 0.00m && eliminatie.Credit == 0.00m)
                {
                    // Ja, dat is zo: skip deze eliminatie en eventuele kinderen.
                    continue;
                }

                if (eliminatie != null)
                {
                    if (eliminatie.Verbergen && eliminatie.BedragNaEliminatie == 0.00m)
                    {
                        // Ja, dat is zo: skip deze eliminatie en eventuele kinderen.
                        continue;
                    }

                    var item = new DataContainerTreeviewViewModel(eliminatie.Id, eliminatie.Naam, eliminatie.WeergaveNaam);
                    item.Parent = parent;
                    items.Add(item);

                    if (eliminatie.ChildEliminaties != null
                        && eliminatie.ChildEliminaties.Count > 0)
                    {
                        item.Children = new List<DataContainerTreeviewViewModel>(eliminatie.ChildEliminaties.Count);
                        LaadDataContainerViewModelTree(item.Children, eliminatie.ChildEliminaties, item);
                    }
                }
            }
        }
        #endregion

        /// <summary>
        /// Clears the left header and adds one empty 500-wide text block. Throws when no
        /// consolidation is loaded.
        /// </summary>
        private void SetTitelsDataContainers(StackPanel Header)
        {
            if (Header.Children != null)
            {
                Header.Children.Clear();
            }

            if (Hoofdscherm.Consolidatie == null)
            {
                throw new NullReferenceException("Hoofdscherm.Consolidatie mag niet null zijn!");
            }

            var tbLevelCode = new TextBlock();
            tbLevelCode.Margin = new Thickness(0, 0, 15, 0);
            tbLevelCode.Width = 500;

            Header.Children.Add(tbLevelCode);
        }

        /// <summary>
        /// Rebuilds the right header in this column order: a 10-wide spacer, after elimination,
        /// debit, credit, companies total, then one column per daughter in Dochters order. All
        /// columns except the spacer are 90 wide.
        /// </summary>
        private void SetTitels(StackPanel Header)
        {
            if (Header.Children != null)
            {
                Header.Children.Clear();
            }

            const int itemWidth = 90;

            if (Hoofdscherm.Consolidatie == null)
            {
                throw new NullReferenceException("Hoofdscherm.Consolidatie mag niet null zijn!");
            }

            var tbSpacerElimineren = new TextBlock();
            tbSpacerElimineren.FontWeight = FontWeights.Bold;
            tbSpacerElimineren.Foreground = PCSchermLayout.ConverteerColorNaarBrush(PCSchermLayout.kleur_tabelkop_voorgrond);
            tbSpacerElimineren.Margin = new Thickness(0, 15, 15, 15);
            tbSpacerElimineren.Width = 10;

            Header.Children.Add(tbSpacerElimineren);

            var tbNaEliminatie = new TextBlock();
            tbNaEliminatie.Text = Taalmodule.GetInstance().ControlTekst(NaamFormulier, "lblTotaalNaNieuw", "Na Eliminatie");
            tbNaEliminatie.FontWeight = FontWeights.Bold;
            tbNaEliminatie.Foreground = PCSchermLayout.ConverteerColorNaarBrush(PCSchermLayout.kleur_tabelkop_voorgrond);
            tbNaEliminatie.Margin = new Thickness(0, 15, 5, 15);
            tbNaEliminatie.Width = itemWidth;
            tbNaEliminatie.VerticalAlignment = VerticalAlignment.Bottom;

            Header.Children.Add(tbNaEliminatie);

            var tbDebet = new TextBlock();
            tbDebet.Text = Taalmodule.GetInstance().ControlTekst(NaamFormulier, "lblDebetNieuw", "Eliminatie Debet");
            tbDebet.FontWeight = FontWeights.Bold;
            tbDebet.Foreground = PCSchermLayout.ConverteerColorNaarBrush(PCSchermLayout.kleur_tabelkop_voorgrond);
            tbDebet.Margin = new Thickness(0, 15, 5, 15);
            tbDebet.Width = itemWidth;
            tbDebet.VerticalAlignment = VerticalAlignment.Bottom;

            Header.Children.Add(tbDebet);

            var tbCredit = new TextBlock();
            tbCredit.Text = Taalmodule.GetInstance().ControlTekst(NaamFormulier, "lblCreditNieuw", "Eliminatie Credit");
            tbCredit.FontWeight = FontWeights.Bold;
            tbCredit.Foreground = PCSchermLayout.ConverteerColorNaarBrush(PCSchermLayout.kleur_tabelkop_voorgrond);
            tbCredit.Margin = new Thickness(0, 15, 5, 15);
            tbCredit.Width = itemWidth;
            tbCredit.VerticalAlignment = VerticalAlignment.Bottom;

            Header.Children.Add(tbCredit);

            var tbVoor = new TextBlock();
            tbVoor.Text = Taalmodule.GetInstance().ControlTekst(NaamFormulier, "lblTotaalVoorNieuw", "Totaal Bedrijven");
            tbVoor.FontWeight = FontWeights.Bold;
            tbVoor.Foreground = PCSchermLayout.ConverteerColorNaarBrush(PCSchermLayout.kleur_tabelkop_voorgrond);
            tbVoor.Margin = new Thickness(0, 15, 5, 15);
            tbVoor.Width = itemWidth;
            tbVoor.VerticalAlignment = VerticalAlignment.Bottom;

            Header.Children.Add(tbVoor);

            foreach (KeyValueComb<Klantrelatie, decimal> klantrelatie in Hoofdscherm.Consolidatie.Dochters)
            {
                var tbDochter = new TextBlock();
                // Daughter columns show the reporting trade name found in the client list by trade
                // name.
                tbDochter.Text = Hoofdscherm.KlantrelatieLijst.ZoekKlantrelatieOpNaam(klantrelatie.Key.Handelsnaam).Handelsnaam_Rapportage;
                tbDochter.TextWrapping = TextWrapping.Wrap;
                tbDochter.FontWeight = FontWeights.Bold;
                tbDochter.Foreground = PCSchermLayout.ConverteerColorNaarBrush(PCSchermLayout.kleur_tabelkop_voorgrond);
                tbDochter.Margin = new Thickness(0, 15, 15, 15);
                tbDochter.Width = itemWidth;
                tbDochter.VerticalAlignment = VerticalAlignment.Bottom;

                Header.Children.Add(tbDochter);
            }
        }

        /// <summary>
        /// Requires a loaded consolidation with at least one daughter, because First throws on an
        /// empty list. The currency comes from the first daughter. The right tree's vertical
        /// scrollbar is hidden, so its vertical position comes from the left tree through scroll
        /// syncing.
        /// </summary>
        private void LaadTreeItems()
        {
            if (Hoofdscherm.Consolidatie == null)
            {
                throw new NullReferenceException("Hoofdscherm.Consolidatie mag niet null zijn!");
            }

            // Stel munteenheid en aantal periodes in voor de weergave die alleen al van de consolidatie wordt
            // "afgeleid" en voor zover op dit moment nog niet bekend is.
            var munt = Hoofdscherm.Consolidatie.Dochters.First().Key.Munteenheid;
            var aantPer = Hoofdscherm.Consolidatie.AantalPeriodes;

            tvDataContainers.HeaderViewer.VerticalScrollBarVisibility = System.Windows.Controls.ScrollBarVisibility.Hidden;
            tvConsolidatie.HeaderViewer.VerticalScrollBarVisibility = System.Windows.Controls.ScrollBarVisibility.Hidden;
            tvConsolidatie.TreeViewer.VerticalScrollBarVisibility = System.Windows.Controls.ScrollBarVisibility.Hidden;

            tvDataContainers.TreeViewer.HorizontalScrollBarVisibility = System.Windows.Controls.ScrollBarVisibility.Visible;
            tvConsolidatie.TreeViewer.HorizontalScrollBarVisibility = System.Windows.Controls.ScrollBarVisibility.Visible;

            SetTitelsDataContainers(tvDataContainers.Header);
            SetTitels(tvConsolidatie.Header);

            // Each model is built before its tree's old items are cleared.
            this.LaadViewModelTree();
            if (tvConsolidatie.Treeview != null && tvConsolidatie.Treeview.Items != null && tvConsolidatie.Treeview.Items.Count > 0)
            {
                tvConsolidatie.Treeview.Items.Clear();
            }

            LaadDataContainerViewModelTree();
            if (tvDataContainers.Treeview != null && tvDataContainers.Treeview.Items != null && tvDataContainers.Treeview.Items.Count > 0)
            {
                tvDataContainers.Treeview.Items.Clear();
            }

            // Pairs each top-level consolidation item with the data-container model at the same
            // index and links them both ways. This relies on both model lists having been built
            // with identical filters.
            foreach (ConsolidatieTreeviewViewModel c_vm in this.ConsolidatieModel)
            {
                ConsolidatieTreeViewItem c_tvi = new ConsolidatieTreeViewItem(c_vm, munt, aantPer, ConsolidatieModelAlsPlatteLijst, Koppelingen);
                c_tvi.txtNaEliminatie.TextChanged += this.txtNaEliminatie_TextChanged;
                tvConsolidatie.Treeview.Items.Add(c_tvi);
                int index = ConsolidatieModel.IndexOf(c_vm);
                DataContainerTreeviewViewModel dc_vm = DataContainerModel[index];
                DataContainerTreeViewItem dc_tvi = new DataContainerTreeViewItem(dc_vm, c_tvi, Koppelingen);
                dc_tvi.ContextMenu = menu;
                tvDataContainers.Treeview.Items.Add(dc_tvi);
                c_tvi.DataContainerItem = dc_tvi;
            }

            // With at least two top-level items, the first two start expanded. With a single item,
            // none is expanded.
            if (tvDataContainers.Treeview.Items.Count > 1)
            {
                (tvDataContainers.Treeview.Items[0] as TreeViewItem).IsExpanded = true;
                (tvDataContainers.Treeview.Items[1] as TreeViewItem).IsExpanded = true;
            }
        }

        /// <summary>
        /// Marks double clicks as handled, so later handlers that skip handled events do not run.
        /// </summary>
        private void TreeviewConsolidatie_PreviewMouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            e.Handled = true;
        }

        /// <summary>
        /// Left to right vertical sync. Once both offsets are equal, setting the offset changes
        /// nothing and the two handlers stop calling each other.
        /// </summary>
        private void ViewerDataContainers_ScrollChanged(object sender, ScrollChangedEventArgs e)
        {
            tvConsolidatie.TreeViewer.ScrollToVerticalOffset(tvDataContainers.TreeViewer.VerticalOffset);
        }

        /// <summary>
        /// Right to left vertical sync. The right header also follows the right tree horizontally.
        /// </summary>
        private void ViewerConsolidatie_ScrollChanged(object sender, ScrollChangedEventArgs e)
        {
            tvDataContainers.TreeViewer.ScrollToVerticalOffset(tvConsolidatie.TreeViewer.VerticalOffset);
            tvConsolidatie.HeaderViewer.ScrollToHorizontalOffset(tvConsolidatie.TreeViewer.HorizontalOffset);
        }

        /// <summary>
        /// Walks the dotted Id one level at a time, so a child's Id must be its parent's Id plus
        /// "." and a segment. For "a.b.c" it finds "a" among the top items, then "a.b" inside it,
        /// then "a.b.c". The walk stops at the first missing level and then selects nothing.
        /// Selecting the paired item fires the other handler, which finds this item already
        /// selected and stops.
        /// </summary>
        private void TreeviewDataContainers_SelectedItemChanged(object sender, System.Windows.RoutedPropertyChangedEventArgs<object> e)
        {
            DataContainerTreeViewItem tvi = e.NewValue as DataContainerTreeViewItem;
            if (tvi == null)
            {
                return;
            }
            string id = "";
            ConsolidatieTreeViewItem item = null;
            foreach (var i in tvi.Model.Id.Split('.'))
            {
                id += i;
                if (item == null)
                {
                    item = tvConsolidatie.Treeview.Items.Cast<ConsolidatieTreeViewItem>().ToList().FirstOrDefault(x => x.Model.Id == id);
                }
                else
                {
                    item = item.Items.Cast<ConsolidatieTreeViewItem>().ToList().FirstOrDefault(x => x.Model.Id == id);
                }
                if (item == null)
                {
                    break;
                }
                id += ".";
            }

            if (item != null)
            {
                item.IsSelected = true;
            }
        }
        /// <summary>
        /// Mirror of the data-container handler, but each ancestor found is expanded before
        /// descending, so the selected container ends up visible.
        /// </summary>
        private void TreeviewConsolidatie_SelectedItemChanged(object sender, System.Windows.RoutedPropertyChangedEventArgs<object> e)
        {
            ConsolidatieTreeViewItem tvi = e.NewValue as ConsolidatieTreeViewItem;
            if (tvi == null)
            {
                return;
            }
            string id = "";
            DataContainerTreeViewItem item = null;
            foreach (var i in tvi.Model.Id.Split('.'))
            {
                id += i;
                if (item == null)
                {
                    item = tvDataContainers.Treeview.Items.Cast<DataContainerTreeViewItem>().ToList().FirstOrDefault(x => x.Model.Id == id);
                }
                else
                {
                    if (!item.IsExpanded)
                    {
                        item.IsExpanded = true;
                    }
                    item = item.Items.Cast<DataContainerTreeViewItem>().ToList().FirstOrDefault(x => x.Model.Id == id);
                }
                if (item == null)
                {
                    break;
                }
                id += ".";
            }

            if (item != null)
            {
                item.IsSelected = true;
            }
        }

        /// <summary>
        /// Same steps as OnBronbestandChanged: a new consolidation file from the selected period's
        /// path, read and filled, then both trees rebuilt.
        /// </summary>
        private void uctrlPeriodeSelectie_PeriodeChanged(object sender, EventArgs e)
        {
            var tmpSelector = sender as UctrlKlantPeriodeSelect;

            if (tmpSelector != null)
            {
                Hoofdscherm.Consolidatiebestand = new ValbeVel.ConsolidatieBestand(tmpSelector.HuidigBronbestandPad);
                Hoofdscherm.Consolidatiebestand.Inlezen();

                Hoofdscherm.Consolidatiebestand.VulLijstMetDataContainersMetEliminaties(Hoofdscherm.Eliminatiegegevens);

                // Laden van de consolidatie.
                LaadConsolidatie();
            }
        }

        private void FrmElimineren_Shown(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Opens the automatic elimination links dialog modally. The trees are not reloaded
        /// afterwards.
        /// </summary>
        private void pctbKoppelingen_Click(object sender, EventArgs e)
        {
            FrmEliminerenKoppelingen frm = new FrmEliminerenKoppelingen(Koppelingen, Hoofdscherm.Consolidatiebestand);
            frm.ShowDialog();
        }

        private void menu_koppeling_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            ToonKoppelingScherm();
        }

        /// <summary>
        /// Only a container without children can be linked. Because &amp;&amp; binds tighter than
        /// ||, the message shows when nothing is selected, the model is null, or it has children.
        /// The link value is read before and after the modal dialog. If it changed, the paired
        /// consolidation item is updated for the old link and then for the new one.
        /// </summary>
        private void ToonKoppelingScherm()
        {
            DataContainerTreeViewItem tvi = tvDataContainers.Treeview.SelectedItem as DataContainerTreeViewItem;
            string oldValue = "";
            // An empty string stands for "no link", both before and after.
            if (tvi != null && tvi.Model != null && Koppelingen.GekoppeldeDataContainers.ContainsKey(tvi.Model.Id))
            {
                oldValue = Koppelingen.GekoppeldeDataContainers[tvi.Model.Id];
            }
            if (tvi == null || tvi.Model == null || tvi.Model.Children != null && tvi.Model.Children.Count() != 0)
            {
                string tmpFoutbericht = Taalmodule.GetInstance().Foutmelding(NaamFormulier, "KoppelenOpLaagsteNiveau");
                System.Windows.Forms.MessageBox.Show(tmpFoutbericht, "", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand, System.Windows.Forms.MessageBoxDefaultButton.Button1);
                return;
            }
            FrmEliminerenKoppelen frm = new FrmEliminerenKoppelen(this.ConsolidatieModelAlsPlatteLijst, this.Koppelingen, tvi.Model);
            frm.ShowDialog();
            string newValue = "";
            if (Koppelingen.GekoppeldeDataContainers.ContainsKey(tvi.Model.Id))
            {
                newValue = Koppelingen.GekoppeldeDataContainers[tvi.Model.Id];
            }
            if (oldValue != newValue)
            {
                tvi.ConsolidatieItem.UpdateAutomatischElimineren(oldValue);
                tvi.ConsolidatieItem.UpdateAutomatischElimineren(newValue);
            }
        }

        private void menu_zoek_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            ToonZoekScherm();
        }

        private void ToonZoekScherm()
        {
            // The search window is non-modal, so it may have been closed and disposed since the
            // last use.
            if (frmZoeken == null || frmZoeken.IsDisposed)
            {
                frmZoeken = new FrmZoeken();
            }

            // Clearing the marker makes each newly opened search start at the first container.
            GevondenId = null;
            GevondenItem = null;

            frmZoeken.Zoekterm = ZoekTerm;

            // Removing before adding keeps one subscription when the same window is shown again.
            frmZoeken.Zoeken -= new System.EventHandler(frmZoeken_Zoeken);
            frmZoeken.Zoeken += new System.EventHandler(frmZoeken_Zoeken);
            frmZoeken.Show();
            frmZoeken.Activate();
        }

        /// <summary>
        /// Finds the next match in the file, then walks its dotted Id through the left tree. Every
        /// ancestor is expanded, but not the hit itself. The hit is then selected and scrolled to
        /// the top. Example "a.b": step 0 finds "a" among the top items, and step 1 finds "a.b"
        /// among the children of "a" and expands "a". Nothing happens when no match is found.
        /// </summary>
        private void frmZoeken_Zoeken(object sender, EventArgs e)
        {
            ZoekTerm = (sender as FrmZoeken).Zoekterm;

            ZoekVolgendeEliminatieContainer();


            if (GevondenId != null)
            {
                string[] arr = GevondenId.Split('.');

                string id = "";

                for (int i = 0; i < arr.Count(); i++)
                {
                    if (i > 0)
                    {
                        id += ".";
                    }

                    id += arr[i];
                    var ouderItem = GevondenItem;
                    GevondenItem = null;

                    // toon de gezochte container
                    if (i == 0)
                    {
                        foreach (var item in tvDataContainers.Treeview.Items)
                        {
                            DataContainerTreeViewItem tvi = item as DataContainerTreeViewItem;

                            if (tvi != null && tvi.Model.Id == id)
                            {
                                GevondenItem = tvi;
                                break;
                            }
                        }
                    }
                    else
                    {
                        foreach (var item in ouderItem.Items)
                        {
                            DataContainerTreeViewItem tvi = item as DataContainerTreeViewItem;

                            if (tvi != null && tvi.Model.Id == id)
                            {
                                GevondenItem = tvi;
                                break;
                            }
                        }
                    }

                    if (GevondenItem == null)
                    {
                        break;
                    }

                    if (i < arr.Count() - 1)
                    {
                        GevondenItem.IsExpanded = true;
                    }


                }

                // A match can be absent from the tree, for example hidden by a filter. The walk
                // then ends with nothing selected.
                if (GevondenItem == null)
                {
                    return;
                }

                GevondenItem.IsSelected = true;
                // Layout is updated after expanding so the item's position below is measured.
                tvDataContainers.TreeViewer.UpdateLayout();
                tvDataContainers.Treeview.UpdateLayout();

                // The item's top relative to the viewer plus the current offset gives its absolute
                // position. With offset 200 and the item 50 below the viewer's top, the tree
                // scrolls to 250, putting the item at the top.
                Point p = GevondenItem.TranslatePoint(new Point(0, 0), tvDataContainers.TreeViewer);
                tvDataContainers.TreeViewer.ScrollToVerticalOffset(tvDataContainers.TreeViewer.ContentVerticalOffset + p.Y);
            }
        }

        /// <summary>
        /// Depth-first search over all containers in the file, filtered ones included. It matches
        /// case-insensitively on the display name. While GevondenId is set, matches are ignored.
        /// The marker is cleared on reaching the previous hit, after that hit's own test, so the
        /// hit is not returned again. Its children are searched before its next sibling. Example:
        /// with A and C matching, the first call returns A and the next returns C.
        /// </summary>
        EliminatieContainer ZoekEliminatieContainer(LDictionary<string, EliminatieContainer> eleminiatiecontainers)
        {
            foreach (var item in eleminiatiecontainers)
            {
                // Eerste match?
                if (GevondenId == null
                    && item.Value.WeergaveNaam.ToLower().Contains(ZoekTerm.ToLower()))
                {
                    return item.Value;
                }

                // Neem geen eerdere matches mee.
                if (GevondenId != null
                    && item.Value.Id == GevondenId)
                {
                    GevondenId = null;
                }

                // Neem de children mee.
                if (item.Value.ChildEliminaties.Count != 0)
                {
                    EliminatieContainer foundItem = ZoekEliminatieContainer(item.Value.ChildEliminaties);

                    if (foundItem != null)
                    {
                        return foundItem;
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// When nothing is found after the previous hit, the marker has already been cleared.
        /// Confirming the prompt searches again from the first container, which wraps around.
        /// Cancelling leaves the marker null, so the caller selects nothing.
        /// </summary>
        void ZoekVolgendeEliminatieContainer()
        {
            EliminatieContainer gevondenItem = ZoekEliminatieContainer(Hoofdscherm.Consolidatiebestand.Eliminaties);

            if (gevondenItem != null)
            {
                GevondenId = gevondenItem.Id;

                return;
            }

            string tmpVraagEvenwicht = Taalmodule.GetInstance().Foutmelding(NaamFormulier, "ZoekTermNietGevonden");
            if (System.Windows.Forms.MessageBox.Show(tmpVraagEvenwicht, string.Empty, System.Windows.Forms.MessageBoxButtons.OKCancel, System.Windows.Forms.MessageBoxIcon.Asterisk) == System.Windows.Forms.DialogResult.OK)
            {
                ZoekVolgendeEliminatieContainer();
            }
        }

        /// <summary>
        /// Syncs the tree edits into the containers and refreshes the elimination data from them.
        /// It then opens the overview with Hoofdscherm assigned before InitialiseerScherm, since
        /// that method needs it. The trees are reloaded only when the overview closes with OK.
        /// </summary>
        private void pctbEliminaties_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < Hoofdscherm.Consolidatiebestand.Eliminaties.Count; i++)
            {
                for (int j = 0; j < tvConsolidatie.Treeview.Items.Count; j++)
                {
                    var container = Hoofdscherm.Consolidatiebestand.Eliminaties[i].Value;
                    var item = tvConsolidatie.Treeview.Items[j] as ConsolidatieTreeViewItem;

                    if (container.Id == item.Model.Id)
                    {
                        SyncFileWithModel(container, item.Model);
                    }
                }
            }
            Hoofdscherm.Consolidatiebestand.BijwerkenLijstMetDataContainersMetEliminaties(Hoofdscherm.Eliminatiegegevens);

            // Opnieuw laden van het consolidatiescherm
            FrmEliminerenOverzicht frm = new FrmEliminerenOverzicht();
            frm.Hoofdscherm = Hoofdscherm;
            frm.InitialiseerScherm();
            frm.ShowDialog();

            if (frm.DialogResult == System.Windows.Forms.DialogResult.OK)
            {
                LaadConsolidatie();
            }
        }

        /// <summary>
        /// Shows the panel that the designer left hidden, focuses the form, and gives the left
        /// header the right header's height.
        /// </summary>
        private void pnlKader_BorderEvent(object sender, EventArgs e)
        {
            pnlEliminaties.Visible = true;
            this.Select();
            tvDataContainers.Header.Height = tvConsolidatie.Header.ActualHeight;
        }

        /// <summary>
        /// The checkbox has already toggled when Click fires, so the reload reads the new filter
        /// state. Tree edits are synced into the containers first, because LaadConsolidatie
        /// rebuilds every view model from the containers and edits not synced would be lost.
        /// </summary>
        private void chkAlleenEliminaties_Click(object sender, EventArgs e)
        {
            // Eerst alle eliminatietabelinformatie synchroniseren met het model ...
            for (int i = 0; i < Hoofdscherm.Consolidatiebestand.Eliminaties.Count; i++)
            {
                for (int j = 0; j < tvConsolidatie.Treeview.Items.Count; j++)
                {
                    var container = Hoofdscherm.Consolidatiebestand.Eliminaties[i].Value;
                    var item = tvConsolidatie.Treeview.Items[j] as ConsolidatieTreeViewItem;

                    if (container.Id == item.Model.Id)
                    {
                        SyncFileWithModel(container, item.Model);
                    }
                }
            }

            // ... waarmee we de DataContainerTreeview kunnen leegmaken om dan ...
            this.DataContainerModel = null;

            // ... en de ConsolidatieTreeview en de DataContainerTreeView laden.
            LaadConsolidatie();
        }
    }
}
