/*
 * Wraps a CustomGrid so that each column of a DataTable, plus optional image button columns,
 * becomes a template column whose cells join into rounded rows, and keeps the user's layout in an
 * XML file under the application data folder. When the data context changes, ToevoegenKolommen
 * builds the columns, PasKolombreedteAanInhoud sizes them and InstellenSortering reapplies the
 * stored sort. Sorting, reordering, mouse releases, hiding a column and the standard-settings
 * toggle update Kolommensortering, Kolommenvolgorde and Kolommenbreedte, which OpslaanSettings
 * writes and InlezenSettings reads back. GridAutomatisch chooses between measuring widths from
 * content with a default sort and restoring the saved order, widths and sort.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Windows.Shapes;
using System.Xml.Serialization;
using Brushes = System.Windows.Media.Brushes;
using Image = System.Drawing.Image;

namespace ElteNix
{
    public partial class CustomDataGridView : UserControl
    {
        /// <summary>
        /// Shape of the settings file as read and written by XmlSerializer, which is why every
        /// member is a public field or property. A new instance starts with empty sort and column
        /// lists, so code that uses a freshly created Settings does not meet null lists.
        /// </summary>
        public class Settings
        {
            public bool GridAutomatisch;
            public bool ToonKostenplaatsen;
            public bool ToonAlleKlantrelaties;
            public string LaatstGeselecteerd;
            public List<GridSortering> GridSortering;
            /// <summary>
            /// Saved visible columns in display order with their widths; in manual mode
            /// InlezenSettings turns this single list into both Kolommenvolgorde and
            /// Kolommenbreedte.
            /// </summary>
            public List<GridSetting> GridSettings;

            public Settings()
            {
                GridSortering = new List<GridSortering>();
                GridSettings = new List<GridSetting>();
            }
        }

        /// <summary>
        /// One saved sort key. Richting holds a ListSortDirection name as produced by ToString in
        /// Grid_Sorted. InstellenSortering compares it literally with "Descending", so any other
        /// text, including null, sorts ascending.
        /// </summary>
        public class GridSortering
        {
            public string Kolomnaam
            {
                get;
                set;
            }

            public string Richting
            {
                get;
                set;
            }
        }

        /// <summary>
        /// Width of one saved column, keyed by the column name that is also the Name of the
        /// column's header DockPanel.
        /// </summary>
        public class GridSetting
        {
            public string Naam;
            public double Breedte;
        }


        /// <summary>
        /// Static, and read by the instance field initializers below, so RowHeight and the corner
        /// radii and margins take their value when each control is constructed. With 8, RowHeight
        /// is 40 - 8 - 2 - 8 - 2 = 20 and every rounded side gets a margin of 10.
        /// </summary>
        public static int CornerRadius = 8;


        #region "Eigenschappen"
        public bool ToonKostenplaatsen = false;
        public bool ToonAlleKlantrelaties = false;
        public string LaatstGeselecteerd = "";
        /// <summary>
        /// Relative file name that BestandsnaamSettingsXML appends to the application data folder;
        /// set once in the constructor.
        /// </summary>
        private string Bestandsnaam; 

        /// <summary>
        /// The wrapped grid. It is added as a child at the end of the constructor and inherits its
        /// DataContext from this control, which is what raises Grid_DataContextChanged.
        /// </summary>
        public CustomGrid Grid;
        /// <summary>
        /// Backing delegate for ImageClick; ToevoegenKolom reads it directly when it builds an
        /// image column.
        /// </summary>
        private EventHandler _imageClick;
        /// <summary>
        /// Subscribing uses a compare-and-swap loop: it reads the current delegate, builds the
        /// combined one and stores it only if _imageClick has not changed meanwhile, retrying
        /// otherwise, so concurrent add and remove calls do not drop each other's handlers. Image
        /// buttons hold the delegate that was present when their column was built, because
        /// delegates are immutable, so handlers added later only reach columns created afterwards.
        /// </summary>
        public event EventHandler ImageClick
        {
            add
            {
                EventHandler initialHandler = this._imageClick;
                EventHandler newHandler;
                do
                {
                    newHandler = initialHandler;
                    EventHandler newEvent = newHandler + value;
                    initialHandler = System.Threading.Interlocked.CompareExchange(ref this._imageClick, newEvent, newHandler);
                }
                while (initialHandler != newHandler);
            }
            remove
            {
                EventHandler initialHandler = this._imageClick;
                EventHandler newHandler;
                do
                {
                    newHandler = initialHandler;
                    EventHandler newEvent = newHandler - value;
                    initialHandler = System.Threading.Interlocked.CompareExchange(ref this._imageClick, newEvent, newHandler);
                }
                while (initialHandler != newHandler);
            }
        }

        /// <summary>
        /// Plain string concatenation with no separator added, so the name passed to the
        /// constructor must itself begin with a path separator for the file to land inside the
        /// application data folder.
        /// </summary>
        private string BestandsnaamSettingsXML
        {
            get
            {
                return Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + Bestandsnaam;
            }
        }

        

        /// <summary>
        /// Context menu for the whole control: a hide-column item and a standard-settings toggle,
        /// whose enabled and checked states are kept in step with GridAutomatisch.
        /// </summary>
        public ContextMenu Menu;
        public MenuItem Menu_Kolomverbergen;
        public MenuItem Menu_Standaardinstellingen;

        /// <summary>
        /// In automatic mode the columns are measured from their content and the saved order,
        /// widths and sort are not used; in manual mode those come from the settings file.
        /// </summary>
        public bool GridAutomatisch = true; // Gridinstellingen automatisch uitlezen uit de datasource
        /// <summary>
        /// Header text per column name; a name without an entry gets an empty header.
        /// </summary>
        public Dictionary<string, string> Kolommenomschrijvingen = new Dictionary<string, string>();
        /// <summary>
        /// Column names in display order. When it is empty, ToevoegenKolommen fills it from the
        /// DataTable columns followed by the Plaatjes keys, and BijwerkenLayoutGrid rebuilds it
        /// from the grid's DisplayIndex order.
        /// </summary>
        public List<string> Kolommenvolgorde = new List<string>();
        /// <summary>
        /// Names that are never shown as columns. The first entry also serves as SelectedValuePath,
        /// so its value identifies the row that LaatstGeselecteerd reselects. This list is not
        /// stored in the settings file.
        /// </summary>
        public List<string> Kolommenverbergen = new List<string>();
        /// <summary>
        /// Active sort keys in priority order. Grid_Sorted rebuilds it after each user sort, and it
        /// is stored in the settings file.
        /// </summary>
        public List<GridSortering> Kolommensortering = new List<GridSortering>();
        /// <summary>
        /// Widths by column name. In manual mode they are loaded from the saved GridSettings and
        /// passed to ToevoegenKolom; in automatic mode the dictionary is empty.
        /// </summary>
        public Dictionary<string, double> Kolommenbreedte = new Dictionary<string, double>();
        /// <summary>
        /// Image columns by name. Each one gets a button that shows the image and raises
        /// ImageClick, cannot be sorted, and is sized from the image width instead of measured
        /// text.
        /// </summary>
        public Dictionary<string, Image> Plaatjes = new Dictionary<string, Image>();

        private const double HeaderHeight = 30;

        private System.Windows.Thickness TextBoxHeaderMargin = new System.Windows.Thickness(7, 0, 0, 0);

        /// <summary>
        /// Checkbox headers are shifted per position so they line up with the centred checkbox
        /// cells: +12 for a left or single column, -3 in the middle and -16 at the right edge.
        /// </summary>
        private System.Windows.Thickness CheckBoxHeaderMarginLeft = new System.Windows.Thickness(12, 0, 0, 0);

        private System.Windows.Thickness CheckBoxHeaderMarginMiddle = new System.Windows.Thickness(-3, 0, 0, 0);

        private System.Windows.Thickness CheckBoxHeaderMarginRight = new System.Windows.Thickness(-16, 0, 0, 0);

        /// <summary>
        /// Height of the DockPanel inside each cell: the 40-pixel row minus CornerRadius + 2 above
        /// and below, which gives 20 when CornerRadius is 8.
        /// </summary>
        private double RowHeight = 40 - (CornerRadius) - 2 - (CornerRadius) - 2;
        /// <summary>
        /// Height of the vertical divider drawn at the right side of left and middle cells.
        /// </summary>
        private const double RowHeightDivider = 25;
        /// <summary>
        /// Horizontal room for that divider, added to left and middle columns by both width
        /// calculations.
        /// </summary>
        private const double RowWidthDivider = 15;
        /// <summary>
        /// The image and its button are 16 high, and the button is 24 wide, which is the base width
        /// of an image column.
        /// </summary>
        private const double RowImageHeight = 16;
        private const double RowImageWidth = 24;

        /// <summary>
        /// Outer margins of each cell's Border per position; only the two ends of a row get a
        /// 5-pixel horizontal inset.
        /// </summary>
        private System.Windows.Thickness RowMarginLeft = new System.Windows.Thickness(5, 3, 0, 3);
        private System.Windows.Thickness RowMarginMiddle = new System.Windows.Thickness(0, 3, 0, 3);
        private System.Windows.Thickness RowMarginRight = new System.Windows.Thickness(0, 3, 5, 3);
        private System.Windows.Thickness RowMarginLeftRight = new System.Windows.Thickness(5, 3, 5, 3);

        private System.Windows.Thickness TextBoxMarginLeft = new System.Windows.Thickness(0, 0, 0, 0);
        private System.Windows.Thickness TextBoxMarginMiddle = new System.Windows.Thickness(5, 0, 0, 0);
        private System.Windows.Thickness CheckBoxMarginLeft = new System.Windows.Thickness(0, 0, 0, 0);
        private System.Windows.Thickness CheckBoxMarginMiddle = new System.Windows.Thickness(0, 0, 0, 0);

        /// <summary>
        /// Each position pairs a corner radius with a DockPanel margin of CornerRadius + 2 on its
        /// rounded sides, which keeps the content clear of the curve. BijwerkenLayoutGrid also
        /// compares a loaded cell's CornerRadius with these values to find which position a column
        /// was built for.
        /// </summary>
        private System.Windows.CornerRadius CornerRadiusLeft = new System.Windows.CornerRadius(CornerRadius, 0, 0, CornerRadius);
        private System.Windows.Thickness CornerMarginLeft = new System.Windows.Thickness(CornerRadius + 2, CornerRadius + 2, 0, CornerRadius + 2);

        private System.Windows.CornerRadius CornerRadiusMiddle = new System.Windows.CornerRadius(0, 0, 0, 0);
        private System.Windows.Thickness CornerMarginMiddle = new System.Windows.Thickness(0, CornerRadius + 2, 0, CornerRadius + 2);

        private System.Windows.CornerRadius CornerRadiusRight = new System.Windows.CornerRadius(0, CornerRadius, CornerRadius, 0);
        private System.Windows.Thickness CornerMarginRight = new System.Windows.Thickness(0, CornerRadius + 2, CornerRadius + 2, CornerRadius + 2);

        private System.Windows.CornerRadius CornerRadiusLeftRight = new System.Windows.CornerRadius(CornerRadius, CornerRadius, CornerRadius, CornerRadius);
        private System.Windows.Thickness CornerMarginLeftRight = new System.Windows.Thickness(CornerRadius + 2, CornerRadius + 2, CornerRadius + 2, CornerRadius + 2);

        /// <summary>
        /// Font settings shared by cells, headers and BepaalBreedteTextBox, so a measured width
        /// matches the rendered cell only while both use these same values.
        /// </summary>
        private System.Windows.Media.FontFamily TextBlockFontFamily = new System.Windows.Media.FontFamily("Roboto");
        private double TextBlockFontSize = 12;
        private System.Windows.FontStyle TextBlockFontStyle = System.Windows.FontStyles.Normal;
        private System.Windows.FontWeight TextBlockFontWeightHeader = System.Windows.FontWeights.Bold;
        private System.Windows.FontWeight TextBlockFontWeight = System.Windows.FontWeights.Normal;
        private System.Windows.FontStretch TextBlockFontStretch = System.Windows.FontStretches.Normal;

        /// <summary>
        /// Name of the column the user last clicked. Grid_MouseDown sets it and Grid_GotFocus
        /// clears it, and VerwijderenGeselecteerdeKolom removes that column before it falls back to
        /// the current cell's column.
        /// </summary>
        public string GeselecteerdeKolom = "";

        #endregion
        #region "Public methods"
        /// <summary>
        /// Builds the grid in code and wires its events and context menu. The saved settings are
        /// read before the menu items are set, because their states are derived from the
        /// GridAutomatisch value just loaded.
        /// </summary>
        public CustomDataGridView(string bestandsnaamsettings)
        {
            InitializeComponent();

            // Vastleggen eigenschappen
            Bestandsnaam = bestandsnaamsettings;

            // Instellen grid
            Grid = new CustomGrid();

            // Instellen grid eigenschappen
            Grid.Name = "Grid";
            // ToevoegenKolommen creates every column itself, so auto generation stays off.
            Grid.AutoGenerateColumns = false;
            Grid.Margin = new System.Windows.Thickness(0, 0, 0, 0);
            Grid.SelectionUnit = System.Windows.Controls.DataGridSelectionUnit.FullRow;
            Grid.SelectionMode = DataGridSelectionMode.Extended;
            Grid.GridLinesVisibility = System.Windows.Controls.DataGridGridLinesVisibility.None;
            Grid.HorizontalAlignment = System.Windows.HorizontalAlignment.Stretch;
            Grid.BorderBrush = Brushes.White;
            Grid.Background = Brushes.White;
            Grid.RowHeaderWidth = 0;
            Grid.HeadersVisibility = System.Windows.Controls.DataGridHeadersVisibility.Column;
            System.Windows.Style style = new System.Windows.Style(typeof(System.Windows.Controls.Primitives.DataGridColumnHeader));
            style.Setters.Add(new System.Windows.Setter(Control.BackgroundProperty, Brushes.White));
            Grid.ColumnHeaderStyle = style;
            Grid.CanUserSortColumns = true;
            Grid.CanUserResizeColumns = true;
            Grid.CanUserReorderColumns = true;
            Grid.CanUserAddRows = false;
            Grid.CanUserDeleteRows = false;
            Grid.CanUserResizeRows = false;

            // Toevoegen eventhandlers
            Grid.DataContextChanged += Grid_DataContextChanged;
            Grid.ColumnReordered += Grid_ColumnReordered;
            Grid.GotFocus += Grid_GotFocus;
            Grid.Sorted += Grid_Sorted;
            Grid.MouseDown += Grid_MouseDown;
            Grid.PreviewMouseUp += Grid_PreviewMouseUp;
            Grid.Loaded += Grid_Loaded;

            // Instellen contextmenu grid
            Menu = new ContextMenu();
            Menu_Kolomverbergen = new MenuItem();
            Menu_Kolomverbergen.Header = ValbeVel.Taalmodule.GetInstance().ControlTekst("CustomDataGridView", "Contextmenu_Verberg_Geselecteerde_Kolom", @"Verberg geselecteerde kolom"); ;
            Menu_Kolomverbergen.Click += new RoutedEventHandler(Menu_Kolomverbergen_Click);
            Menu_Standaardinstellingen = new MenuItem();
            Menu_Standaardinstellingen.Header = ValbeVel.Taalmodule.GetInstance().ControlTekst("CustomDataGridView", "Contextmenu_Terugzetten_Standaardinstellingen", @"Terugzetten standaardinstellingen"); ;
            Menu_Standaardinstellingen.Click += new RoutedEventHandler(Menu_Standaardinstellingen_Click);
            Menu.Items.Add(Menu_Kolomverbergen);
            Menu.Items.Add(new Separator());
            Menu.Items.Add(Menu_Standaardinstellingen);

            // Contextmenu instellen 
            this.ContextMenu = Menu;

            // Inlezen settings
            this.InlezenSettings();

            // Instellen menu
            Menu_Kolomverbergen.IsEnabled = !GridAutomatisch;
            // Checked means standard settings are active, and hiding columns is offered only in
            // manual mode.
            Menu_Standaardinstellingen.IsChecked = GridAutomatisch;

            // Toevoegen Custom Grid aan Usercontrol
            this.AddChild(Grid);
        }

        /// <summary>
        /// Once the grid has loaded, scrolls into view the row that InstellenSorteringHeader
        /// reselected from LaatstGeselecteerd.
        /// </summary>
        private void Grid_Loaded(object sender, RoutedEventArgs e)
        {
            if (Grid != null && Grid.SelectedItem != null)
            {
                Grid.ScrollIntoView(Grid.SelectedItem);
            }
        }
        #endregion
        #region "Event handlers"
        /// <summary>
        /// The order matters. ToevoegenKolommen sets ItemsSource and creates the columns;
        /// PasKolombreedteAanInhoud then sizes those columns, and InstellenSortering marks them and
        /// sorts on them.
        /// </summary>
        private void Grid_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            ToevoegenKolommen();
            PasKolombreedteAanInhoud();
            InstellenSortering();
        }

        /// <summary>
        /// After a drag the cells' corner shapes may no longer fit their new positions, so the
        /// layout is rebuilt first and the new order then saved.
        /// </summary>
        private void Grid_ColumnReordered(object sender, DataGridColumnEventArgs e)
        {
            BijwerkenLayoutGrid();
            OpslaanSettings();
        }

        /// <summary>
        /// Clears a column picked by an earlier header click, so the hide command falls back to the
        /// current cell's column.
        /// </summary>
        private void Grid_GotFocus(object sender, RoutedEventArgs e)
        {
            GeselecteerdeKolom = "";
        }

        /// <summary>
        /// Runs after the grid has applied the user's sort. It copies the SortDescriptions into
        /// Kolommensortering (a descending sort on a column Naam becomes Kolomnaam "Naam", Richting
        /// "Descending"), saves them, refreshes the header arrows and reselects the last selected
        /// row.
        /// </summary>
        private void Grid_Sorted(object sender, RoutedEventArgs e)
        {
            // Verzamel sorteringen
            this.Kolommensortering = new List<GridSortering>();
            foreach (var sortering in Grid.Items.SortDescriptions)
            {
                this.Kolommensortering.Add(new GridSortering() { Kolomnaam = sortering.PropertyName, Richting = sortering.Direction.ToString() });
            }

            // Alles opslaan
            this.OpslaanSettings();
            this.InstellenSorteringHeader();

            // Instellen geselecteerde rij
            if (Kolommenverbergen.Count > 0)
            {
                Grid.SelectedValuePath = Kolommenverbergen.First();
                Grid.SelectedValue = LaatstGeselecteerd;
            }
        }

        // Custom Dataview
        private void Grid_MouseDown(object sender, MouseButtonEventArgs e)
        {
            // Takes the Name of the element under the pointer. Header DockPanels and header
            // TextBlocks carry the column name, and a hit Border's DataContext is tried as a
            // DockPanel too. Later checks overwrite earlier ones, and any other kind of hit leaves
            // the name empty.
            System.Windows.Point position = e.GetPosition((System.Windows.UIElement)sender);
            HitTestResult hitTestResult = VisualTreeHelper.HitTest(this.Grid, position);
            string kolomnaam = "";
            if (hitTestResult.VisualHit is Border)
            {
                DockPanel dockpanel = (hitTestResult.VisualHit as Border).DataContext as DockPanel;
                if (dockpanel != null)
                {
                    kolomnaam = dockpanel.Name;
                }
            }
            if (hitTestResult.VisualHit is DockPanel)
            {
                DockPanel dockpanel = hitTestResult.VisualHit as DockPanel;
                if (dockpanel != null)
                {
                    kolomnaam = dockpanel.Name;
                }
            }
            if (hitTestResult.VisualHit is TextBlock)
            {
                TextBlock textBlock = hitTestResult.VisualHit as TextBlock;
                if (textBlock != null)
                {
                    kolomnaam = textBlock.Name;
                }
            }
            // An empty name makes VerwijderenGeselecteerdeKolom fall back to Grid.CurrentColumn.
            GeselecteerdeKolom = kolomnaam;
        }

        /// <summary>
        /// Saves after every mouse release. This is how column widths changed by dragging reach the
        /// settings file in manual mode.
        /// </summary>
        private void Grid_PreviewMouseUp(object sender, MouseButtonEventArgs e)
        {
            OpslaanSettings();
        }

        private void Menu_Kolomverbergen_Click(object sender, RoutedEventArgs e)
        {
            VerwijderenGeselecteerdeKolom();
        }

        /// <summary>
        /// Toggles standard settings. The save writes the new mode first (with empty sort and
        /// column lists in automatic mode), and reading the file back then resets the in-memory
        /// order, widths and sort to match. In automatic mode the columns are cleared, so the next
        /// DataContext change rebuilds them.
        /// </summary>
        private void Menu_Standaardinstellingen_Click(object sender, RoutedEventArgs e)
        {
            GridAutomatisch = !GridAutomatisch;
            OpslaanSettings();
            InlezenSettings();
            Menu_Standaardinstellingen.IsChecked = GridAutomatisch;
            Menu_Kolomverbergen.IsEnabled = !GridAutomatisch;
            if (GridAutomatisch)
            {
                Grid.Columns.Clear();
            }
        }
        #endregion
        /// <summary>
        /// Reapplies Kolommensortering to the default collection view of ItemsSource, so
        /// ToevoegenKolommen must have set ItemsSource first. Each key also sets the matching
        /// column's SortDirection so that the grid shows it as sorted; keys whose column is absent
        /// are still added to the view.
        /// </summary>
        public void InstellenSortering()
        {
            ICollectionView grid = System.Windows.Data.CollectionViewSource.GetDefaultView(Grid.ItemsSource);
            // Clearing first keeps the saved keys from stacking on top of keys left by an earlier
            // call or data source.
            grid.SortDescriptions.Clear();

            foreach (var sorteringKolom in Kolommensortering)
            {
                // Volgorde bepalen
                System.ComponentModel.ListSortDirection direction = System.ComponentModel.ListSortDirection.Ascending;
                if (sorteringKolom.Richting == "Descending")
                {
                    direction = System.ComponentModel.ListSortDirection.Descending;
                }
                var column = Grid.Columns.FirstOrDefault(x => (x.Header as DockPanel).Name == sorteringKolom.Kolomnaam);
                if (column != null)
                {
                    column.SortDirection = direction;
                }
                grid.SortDescriptions.Add(new SortDescription(sorteringKolom.Kolomnaam, direction));
            }
            // Refresh makes the view sort again with the new descriptions.
            grid.Refresh();


            // Header aanpassen 
            this.InstellenSorteringHeader();
        }

        /// <summary>
        /// Strips any sort arrow from every header, then appends ▴ or ▾ to the columns in
        /// Kolommensortering, so calling it repeatedly never piles up arrows.
        /// </summary>
        public void InstellenSorteringHeader()
        {
            DockPanel dockPanel = null;
            System.Windows.Controls.TextBlock textBlock = null;

            // Reset headers
            foreach (DataGridColumn column in Grid.Columns)
            {
                dockPanel = column.Header as DockPanel;
                if (dockPanel != null)
                {
                    // Children[0] is the header TextBlock, which ToevoegenKolom adds as the
                    // panel's only child.
                    textBlock = dockPanel.Children[0] as System.Windows.Controls.TextBlock;
                    if (textBlock != null)
                    {
                        textBlock.Text = textBlock.Text.Replace("▴", "").Replace("▾", "").Trim();
                    }
                }
            }

            var grid = Grid;
            foreach (var sorteringKolom in Kolommensortering)
            {

                // Bepalen header icoontje
                System.ComponentModel.ListSortDirection direction = System.ComponentModel.ListSortDirection.Ascending;
                if (sorteringKolom.Richting == "Descending")
                {
                    direction = System.ComponentModel.ListSortDirection.Descending;
                }
                var cols = grid.Columns;
                var column = cols.FirstOrDefault(x => (x.Header as DockPanel).Name == sorteringKolom.Kolomnaam);
                if (column != null)
                {
                    dockPanel = column.Header as DockPanel;
                    if (dockPanel != null)
                    {
                        textBlock = dockPanel.Children[0] as System.Windows.Controls.TextBlock;
                        if (textBlock != null)
                        {
                            switch (direction)
                            {
                                case System.ComponentModel.ListSortDirection.Ascending:
                                    textBlock.Text += " ▴";
                                    break;
                                case System.ComponentModel.ListSortDirection.Descending:
                                    textBlock.Text += " ▾";
                                    break;
                            }
                        }
                    }
                }
            }
            // The selection is restored by key only after the headers have been reset; see
            // Kolommenverbergen for which column acts as the key.
            if (Kolommenverbergen.Count > 0)
            {
                Grid.SelectedValuePath = Kolommenverbergen.First();
                Grid.SelectedValue = LaatstGeselecteerd;
            }
        }

        #region "Instellen grid en kolommen"
        /// <summary>
        /// Adds template columns for the names in Kolommenvolgorde that are neither hidden nor
        /// already in the grid. A repeated data context change therefore adds only the missing
        /// columns, and existing ones keep their width and position. The DataContext is expected to
        /// be a DataTable.
        /// </summary>
        private void ToevoegenKolommen()
        {
            // Bepalen datatable
            var datatable = this.DataContext as DataTable;

            // De kolommen worden in volgorde zoals ze in het datacontext voorkomen opgenomen.
            if (Kolommenvolgorde.Count() == 0)
            {
                // Data columns come first and image columns after them. For example, a table with
                // A and B plus image X gives the order A, B, X.
                Kolommenvolgorde.AddRange(datatable.Columns.Cast<DataColumn>().Select(x => x.ColumnName).ToList());
                Kolommenvolgorde.AddRange(Plaatjes.Keys.ToList());
            }
            foreach (string kolomnaam in Kolommenvolgorde)
            {
                // Bepalen kolombreedte
                double? width = null;
                // A saved width is passed on. Without one the column keeps its default width until
                // PasKolombreedteAanInhoud measures it, which happens only in automatic mode.
                if (Kolommenbreedte.ContainsKey(kolomnaam))
                {
                    width = Kolommenbreedte[kolomnaam];
                }

                // Toevoegen kolom
                if (!Kolommenverbergen.Contains(kolomnaam) && Grid.Columns.Any(x => (x.Header as DockPanel).Name == kolomnaam) == false)
                {
                    // Image names pass the image so that the cell becomes a button; every other
                    // name gets a text or checkbox cell.
                    if (Plaatjes.ContainsKey(kolomnaam))
                        Grid.Columns.Add(ToevoegenKolom(kolomnaam, BepaalKolomType(kolomnaam), Plaatjes[kolomnaam], null, width));
                    else
                        Grid.Columns.Add(ToevoegenKolom(kolomnaam, BepaalKolomType(kolomnaam), null, null, width));
                }
            }
            // Binding to DefaultView makes the grid show that view's rows, which
            // AantalZichtbareRijen counts and whose collection view InstellenSortering sorts.
            Grid.ItemsSource = datatable.DefaultView;
        }

        /// <summary>
        /// Maps a column's position among the visible names in Kolommenvolgorde to its cell shape.
        /// With visible A, B and C: A is Links at index 0, B is Midden, and C is Rechts because the
        /// last-index check overrides. With exactly one visible column every name yields
        /// LinksRechts, hidden ones included. Otherwise a hidden name stays Verborgen, and a name
        /// absent from the order gets index -1 and also stays Verborgen unless no column is
        /// visible.
        /// </summary>
        private WPFKolomType BepaalKolomType(string kolomnaam)
        {
            List<string> zichtbareKolommen = Kolommenvolgorde.Where(x => Kolommenverbergen.Contains(x) == false).ToList();
            WPFKolomType Kolomtype = WPFKolomType.Verborgen;
            if (Kolommenverbergen.Contains(kolomnaam) == false)
            {
                int index = zichtbareKolommen.IndexOf(kolomnaam);
                if (index == 0)
                {
                    Kolomtype = WPFKolomType.Links;
                }
                if (index > 0)
                {
                    Kolomtype = WPFKolomType.Midden;
                }
                if (index == zichtbareKolommen.Count() - 1)
                {
                    Kolomtype = WPFKolomType.Rechts;
                }
            }
            if (zichtbareKolommen.Count() == 1)
            {
                Kolomtype = WPFKolomType.LinksRechts;
            }
            return Kolomtype;
        }

        /// <summary>
        /// Writes the checkbox state as "True" or "False" text into the column named after the
        /// checkbox. The row written is the one in Grid.SelectedItem, not a row found from the
        /// checkbox itself.
        /// </summary>
        private void checkboxClickHandler(object sender, RoutedEventArgs e)
        {
            CheckBox cb = sender as CheckBox;
            DataRowView datarow = Grid.SelectedItem as DataRowView;
            datarow[cb.Name] = cb.IsChecked.ToString();
        }

        /// <summary>
        /// Creates one template column. Each cell is a Border, coloured by selection and the row's
        /// Verwijderd value, around a DockPanel. The panel holds a checkbox for names starting with
        /// _0_, a read-only TextBox for other names, or an image button when plaatje is set, plus a
        /// divider for left and middle positions. The header is a DockPanel named after the column,
        /// which the rest of the class uses to find columns by name.
        /// </summary>
        private DataGridTemplateColumn ToevoegenKolom(string kolomnaam, WPFKolomType type, Image plaatje = null, int? displayIndex = null, DataGridLength? width = null)
        {
            bool isCheckbox = kolomnaam.StartsWith("_0_");

            FrameworkElementFactory childBorder = new FrameworkElementFactory(typeof(Border));
            childBorder.SetValue(Border.BorderThicknessProperty, new System.Windows.Thickness(0, 0, 0, 0));
            childBorder.SetValue(DockPanel.DockProperty, Dock.Right);

            // Opbouwen binding celvisualisatie.
            Binding geselecteerd = new Binding() { RelativeSource = new RelativeSource() { AncestorType = typeof(DataGridRow), Mode = RelativeSourceMode.FindAncestor }, Path = new System.Windows.PropertyPath("IsSelected"), Mode = BindingMode.TwoWay };
            // IsSelected comes from the containing DataGridRow, and Verwijderd is read through the
            // DataRowView indexer, so the deleted colouring depends on a table column of that
            // name.
            Binding verwijderd = new Binding() { Path = new System.Windows.PropertyPath("[Verwijderd]"), Mode = BindingMode.TwoWay };

            // The four triggers cover every combination: a selected row gets the selection brush
            // whether it is deleted or not, an unselected deleted row turns red, and any other row
            // is WhiteSmoke. The "True" and "False" strings are converted to the bound bool when
            // compared.
            MultiDataTrigger t1 = new MultiDataTrigger();
            t1.Conditions.Add(new Condition() { Binding = geselecteerd, Value = "True" });
            t1.Conditions.Add(new Condition() { Binding = verwijderd, Value = "True" });
            t1.Setters.Add(new Setter() { Property = Border.BackgroundProperty, Value = (SolidColorBrush)new System.Windows.Media.BrushConverter().ConvertFrom("#26A8E1") });
            t1.Setters.Add(new Setter() { Property = Border.BorderBrushProperty, Value = (SolidColorBrush)new System.Windows.Media.BrushConverter().ConvertFrom("#26A8E1") });

            MultiDataTrigger t2 = new MultiDataTrigger();
            t2.Conditions.Add(new Condition() { Binding = geselecteerd, Value = "True" });
            t2.Conditions.Add(new Condition() { Binding = verwijderd, Value = "False" });
            t2.Setters.Add(new Setter() { Property = Border.BackgroundProperty, Value = (SolidColorBrush)new System.Windows.Media.BrushConverter().ConvertFrom("#26A8E1") });
            t2.Setters.Add(new Setter() { Property = Border.BorderBrushProperty, Value = (SolidColorBrush)new System.Windows.Media.BrushConverter().ConvertFrom("#26A8E1") });

            MultiDataTrigger t3 = new MultiDataTrigger();
            t3.Conditions.Add(new Condition() { Binding = geselecteerd, Value = "False" });
            t3.Conditions.Add(new Condition() { Binding = verwijderd, Value = "True" });
            t3.Setters.Add(new Setter() { Property = Border.BackgroundProperty, Value = Brushes.Red });
            t3.Setters.Add(new Setter() { Property = Border.BorderBrushProperty, Value = Brushes.Red });

            MultiDataTrigger t4 = new MultiDataTrigger();
            t4.Conditions.Add(new Condition() { Binding = geselecteerd, Value = "False" });
            t4.Conditions.Add(new Condition() { Binding = verwijderd, Value = "False" });
            t4.Setters.Add(new Setter() { Property = Border.BackgroundProperty, Value = Brushes.WhiteSmoke });
            t4.Setters.Add(new Setter() { Property = Border.BorderBrushProperty, Value = Brushes.WhiteSmoke });

            Style s = new Style(typeof(Border));
            s.Triggers.Add(t1);
            s.Triggers.Add(t2);
            s.Triggers.Add(t3);
            s.Triggers.Add(t4);
            childBorder.SetValue(Border.StyleProperty, s);

            FrameworkElementFactory factory = new FrameworkElementFactory(typeof(DockPanel));
            factory.SetValue(DockPanel.HorizontalAlignmentProperty, System.Windows.HorizontalAlignment.Stretch);
            // A fixed height keeps each cell's content in a 20-pixel band between the corner
            // margins.
            factory.SetValue(DockPanel.HeightProperty, Convert.ToDouble(RowHeight));

            // With Stretch.Fill and only Y2 = 1 set, the line runs vertically and stretches to the
            // full RowHeightDivider height, at the panel's right edge.
            FrameworkElementFactory factoryLine = new FrameworkElementFactory(typeof(Line));
            factoryLine.SetValue(Line.StretchProperty, System.Windows.Media.Stretch.Fill);
            factoryLine.SetValue(Line.HeightProperty, Convert.ToDouble(RowHeightDivider));
            factoryLine.SetValue(Line.StrokeProperty, (System.Windows.Media.Brush)new System.Windows.Media.BrushConverter().ConvertFromString("#DEE2E6"));
            factoryLine.SetValue(Line.StrokeThicknessProperty, Convert.ToDouble(2));
            factoryLine.SetValue(Line.HorizontalAlignmentProperty, System.Windows.HorizontalAlignment.Right);
            factoryLine.SetValue(Line.Y2Property, Convert.ToDouble(1));
            factoryLine.SetValue(DockPanel.DockProperty, Dock.Right);

            FrameworkElementFactory factoryCellElement = null;
            FrameworkElementFactory factoryButton = null;
            if (plaatje == null)
            {
                // Binding voor tekst
                Binding binding = new Binding(kolomnaam) { Path = new System.Windows.PropertyPath(kolomnaam) };

                // The binding path is the column name, resolved on each row's DataRowView. For
                // checkboxes it is two-way, so a click flows back into the row through the
                // binding, and checkboxClickHandler also writes the value to the selected row.
                if (isCheckbox == true)
                {
                    binding.Mode = BindingMode.TwoWay;
                    factoryCellElement = new FrameworkElementFactory(typeof(CheckBox));
                    factoryCellElement.SetValue(Control.NameProperty, kolomnaam);
                    factoryCellElement.SetValue(CheckBox.IsCheckedProperty, binding);
                    factoryCellElement.SetValue(CheckBox.FontFamilyProperty, TextBlockFontFamily);
                    factoryCellElement.SetValue(CheckBox.FontStyleProperty, TextBlockFontStyle);
                    factoryCellElement.SetValue(CheckBox.FontSizeProperty, TextBlockFontSize);
                    factoryCellElement.SetValue(CheckBox.FontWeightProperty, BepaalFontWeight(kolomnaam));
                    factoryCellElement.SetValue(CheckBox.FontStretchProperty, TextBlockFontStretch);
                    factoryCellElement.SetValue(CheckBox.HorizontalAlignmentProperty, System.Windows.HorizontalAlignment.Center);
                    factoryCellElement.SetValue(CheckBox.VerticalContentAlignmentProperty, System.Windows.VerticalAlignment.Center);
                    factoryCellElement.SetValue(CheckBox.BackgroundProperty, Brushes.Transparent);
                    factoryCellElement.SetValue(CheckBox.BorderThicknessProperty, new System.Windows.Thickness(1, 1, 1, 1));
                    factoryCellElement.SetValue(DockPanel.DockProperty, Dock.Left);
                    factoryCellElement.AddHandler(CheckBox.ClickEvent, new RoutedEventHandler(this.checkboxClickHandler));
                }
                else
                {
                    // Text turns white on a selected row and black otherwise, keeping contrast
                    // with the selection brush set on the Border.
                    Binding rowSelected = new Binding() { RelativeSource = new RelativeSource() { AncestorType = typeof(DataGridRow), Mode = RelativeSourceMode.FindAncestor }, Path = new System.Windows.PropertyPath("IsSelected"), Mode = BindingMode.TwoWay };
                    MultiDataTrigger textBoxTrigger1 = new MultiDataTrigger();
                    textBoxTrigger1.Conditions.Add(new Condition() { Binding = rowSelected, Value = "True" });
                    textBoxTrigger1.Setters.Add(new Setter() { Property = TextBlock.ForegroundProperty, Value = Brushes.White });

                    MultiDataTrigger textBoxTrigger2 = new MultiDataTrigger();
                    textBoxTrigger2.Conditions.Add(new Condition() { Binding = rowSelected, Value = "False" });
                    textBoxTrigger2.Setters.Add(new Setter() { Property = TextBlock.ForegroundProperty, Value = Brushes.Black });

                    Style textboxStyle = new Style(typeof(TextBox));
                    textboxStyle.Triggers.Add(textBoxTrigger1);
                    textboxStyle.Triggers.Add(textBoxTrigger2);

                    // One-way and read-only, so text cells show data but cannot change it.
                    binding.Mode = BindingMode.OneWay;
                    factoryCellElement = new FrameworkElementFactory(typeof(TextBox));
                    factoryCellElement.SetValue(Control.NameProperty, kolomnaam);
                    factoryCellElement.SetValue(TextBox.TextProperty, binding);
                    factoryCellElement.SetValue(TextBox.FontFamilyProperty, TextBlockFontFamily);
                    factoryCellElement.SetValue(TextBox.FontStyleProperty, TextBlockFontStyle);
                    factoryCellElement.SetValue(TextBox.FontSizeProperty, TextBlockFontSize);
                    factoryCellElement.SetValue(TextBox.FontWeightProperty, BepaalFontWeight(kolomnaam));
                    factoryCellElement.SetValue(TextBox.FontStretchProperty, TextBlockFontStretch);
                    factoryCellElement.SetValue(TextBox.VerticalContentAlignmentProperty, System.Windows.VerticalAlignment.Center);
                    factoryCellElement.SetValue(TextBox.BackgroundProperty, Brushes.Transparent);
                    factoryCellElement.SetValue(TextBox.BorderThicknessProperty, new System.Windows.Thickness(0, 0, 0, 0));
                    factoryCellElement.SetValue(TextBox.IsReadOnlyProperty, true);
                    factoryCellElement.SetValue(TextBox.StyleProperty, textboxStyle);
                    factoryCellElement.SetValue(DockPanel.DockProperty, Dock.Left);
                }
            }
            else
            {
                // Converts the System.Drawing image into a WPF BitmapImage by saving it in its own
                // format to a memory stream. The stream is rewound to 0 so that BitmapImage reads
                // it from the start.
                MemoryStream mStream = new MemoryStream();
                plaatje.Save(mStream, plaatje.RawFormat);
                mStream.Position = 0;

                BitmapImage bi = new BitmapImage();
                bi.BeginInit();
                bi.StreamSource = mStream;
                bi.EndInit();
                factoryCellElement = new FrameworkElementFactory(typeof(System.Windows.Controls.Image));
                factoryCellElement.SetValue(Control.NameProperty, kolomnaam);
                factoryCellElement.SetValue(MarginProperty, new System.Windows.Thickness(0, 0, 0, 0));
                factoryCellElement.SetValue(System.Windows.Controls.Image.SourceProperty, bi);
                factoryCellElement.SetValue(HeightProperty, RowImageHeight);
                factoryCellElement.SetValue(UseLayoutRoundingProperty, true);
                factoryCellElement.SetValue(System.Windows.Controls.Image.StretchProperty, System.Windows.Media.Stretch.Uniform);
                factoryCellElement.SetValue(System.Windows.Media.RenderOptions.BitmapScalingModeProperty, System.Windows.Media.BitmapScalingMode.HighQuality);

                // The button carries the column name, which BepaalPlaatje later turns into an
                // index into Plaatjes.
                factoryButton = new FrameworkElementFactory(typeof(Button));
                factoryButton.SetValue(System.Windows.Controls.Button.NameProperty, kolomnaam);
                factoryButton.SetValue(System.Windows.Controls.Button.HeightProperty, RowImageHeight);
                factoryButton.SetValue(System.Windows.Controls.Button.WidthProperty, RowImageWidth);
                factoryButton.SetValue(System.Windows.Controls.Button.MarginProperty, new System.Windows.Thickness(0, -2, 0, 0));
                factoryButton.SetValue(System.Windows.Controls.Button.PaddingProperty, new System.Windows.Thickness(0, 0, 0, 0));
                factoryButton.SetValue(System.Windows.Controls.Button.BackgroundProperty, Brushes.Transparent);
                factoryButton.SetValue(System.Windows.Controls.Button.BorderThicknessProperty, new System.Windows.Thickness(0, 0, 0, 0));
                factoryButton.SetValue(System.Windows.Controls.Button.BorderBrushProperty, Brushes.Transparent);
                factoryButton.AppendChild(factoryCellElement);
                // Wraps the delegate held in _imageClick at this moment; see ImageClick.
                factoryButton.AddHandler(System.Windows.Controls.Button.ClickEvent, new RoutedEventHandler(this._imageClick));
            }

            // Bepalen opmaak border Textbox en checkbox
            switch (type)
            {
                // Left and middle cells get the divider, while right and single cells do not. The
                // corners and DockPanel margins round only the outer ends of the row. Image cells
                // keep their zero margin, and a Verborgen type matches no case, so it gets default
                // margins and no divider.
                case WPFKolomType.Links:
                    if (plaatje == null)
                        factoryCellElement.SetValue(MarginProperty, isCheckbox == true ? CheckBoxMarginLeft : TextBoxMarginLeft);
                    childBorder.SetValue(MarginProperty, RowMarginLeft);
                    childBorder.SetValue(Border.CornerRadiusProperty, CornerRadiusLeft);
                    factory.SetValue(DockPanel.MarginProperty, CornerMarginLeft);
                    factory.AppendChild(factoryLine);
                    break;
                case WPFKolomType.Midden:
                    if (plaatje == null)
                        factoryCellElement.SetValue(MarginProperty, isCheckbox == true ? CheckBoxMarginMiddle : TextBoxMarginMiddle);
                    childBorder.SetValue(MarginProperty, RowMarginMiddle);
                    childBorder.SetValue(Border.CornerRadiusProperty, CornerRadiusMiddle);
                    factory.SetValue(DockPanel.MarginProperty, CornerMarginMiddle);
                    factory.AppendChild(factoryLine);
                    break;
                case WPFKolomType.Rechts:
                    if (plaatje == null)
                        factoryCellElement.SetValue(MarginProperty, isCheckbox == true ? CheckBoxMarginMiddle : TextBoxMarginMiddle);
                    childBorder.SetValue(MarginProperty, RowMarginRight);
                    childBorder.SetValue(Border.CornerRadiusProperty, CornerRadiusRight);
                    factory.SetValue(DockPanel.MarginProperty, CornerMarginRight);
                    break;
                case WPFKolomType.LinksRechts:
                    if (plaatje == null)
                        factoryCellElement.SetValue(MarginProperty, isCheckbox == true ? CheckBoxMarginLeft : TextBoxMarginLeft);
                    childBorder.SetValue(MarginProperty, RowMarginLeftRight);
                    childBorder.SetValue(Border.CornerRadiusProperty, CornerRadiusLeftRight);
                    factory.SetValue(DockPanel.MarginProperty, CornerMarginLeftRight);
                    break;
            }

            // The divider was appended first and docks right, so it sits at the far right, and the
            // content appended after it, as the last child, fills the remaining width.
            if (plaatje == null)
            {
                factory.AppendChild(factoryCellElement);
                childBorder.AppendChild(factory);
            }
            else
            {
                factory.AppendChild(factoryButton);
                childBorder.AppendChild(factory);
            }

            // Bepalen de Cell Template
            DataTemplate dt = new DataTemplate();
            dt.VisualTree = childBorder;

            TextBlock headerText = new TextBlock();
            headerText.Name = kolomnaam;
            headerText.Margin = TextBoxHeaderMargin;
            headerText.Background = Brushes.White;
            headerText.FontFamily = TextBlockFontFamily;
            headerText.FontStyle = TextBlockFontStyle;
            headerText.FontSize = TextBlockFontSize;
            headerText.FontWeight = TextBlockFontWeightHeader;
            headerText.FontStretch = TextBlockFontStretch;
            headerText.VerticalAlignment = System.Windows.VerticalAlignment.Center;
            headerText.Text = Kolommenomschrijvingen.ContainsKey(kolomnaam) ? Kolommenomschrijvingen[kolomnaam] : "";

            // Checkbox headers are centred by headerStyle below and nudged per position by these
            // margins.
            if (isCheckbox == true)
            {
                switch (type)
                {
                    case WPFKolomType.Links:
                        headerText.Margin = CheckBoxHeaderMarginLeft;
                        break;
                    case WPFKolomType.Midden:
                        headerText.Margin = CheckBoxHeaderMarginMiddle;
                        break;
                    case WPFKolomType.Rechts:
                        headerText.Margin = CheckBoxHeaderMarginRight;
                        break;
                    case WPFKolomType.LinksRechts:
                        headerText.Margin = CheckBoxHeaderMarginLeft;
                        break;
                }
            }

            // The header DockPanel carries the column name. Every lookup by name in this class
            // casts Header to DockPanel, so every column is expected to come from this method.
            DockPanel kolomHeader = new DockPanel();
            kolomHeader.Height = HeaderHeight;
            kolomHeader.Name = kolomnaam;
            kolomHeader.Background = Brushes.White;
            kolomHeader.Children.Add(headerText);

            Style headerStyle = new Style(typeof(System.Windows.Controls.Primitives.DataGridColumnHeader));
            headerStyle.Setters.Add(new Setter(Control.BackgroundProperty, Brushes.White));
            headerStyle.Setters.Add(new Setter(Control.HorizontalAlignmentProperty, System.Windows.HorizontalAlignment.Center));

            DataGridTemplateColumn gridcolumn = new DataGridTemplateColumn();
            gridcolumn.Header = kolomHeader;
            if (isCheckbox == true)
            {
                gridcolumn.HeaderStyle = headerStyle;
            }
            // The columns are read-only, so checkbox changes reach the row through the binding and
            // checkboxClickHandler rather than through cell editing.
            gridcolumn.IsReadOnly = true;
            gridcolumn.CellTemplate = dt;
            gridcolumn.CanUserSort = true;
            // SortMemberPath lets a header click sort the view on the data column of the same
            // name, and Grid_Sorted then records that sort.
            gridcolumn.SortMemberPath = kolomnaam;

            // Verberg kolom desgewenst
            if (Kolommenverbergen.Contains(kolomnaam))
            {
                // Hidden keeps the column's space, and OpslaanSettings skips columns with this
                // visibility when saving.
                gridcolumn.Visibility = Visibility.Hidden;
            }

            // Afwijkend sorteringsgedrag voor kolommen met plaatjes
            if (Plaatjes.ContainsKey(kolomnaam))
                gridcolumn.CanUserSort = false;

            // Displayindex, bijvoorbeeld vanwege verplaatsing door gebruiker
            if (displayIndex != null)
                gridcolumn.DisplayIndex = displayIndex ?? 0;

            // Kolombreedte, bijvoorbeeld vanwege instelling door gebruiker
            if (width != null)
                gridcolumn.Width = width ?? 0;

            // Verberg header border
            System.Windows.Style style = new System.Windows.Style(typeof(System.Windows.Controls.DataGridCell));
            // Removes the grid's own cell border and background, so only the templated Border
            // shows.
            style.Setters.Add(new System.Windows.Setter(Control.BorderThicknessProperty, new System.Windows.Thickness(0, 0, 0, 0)));
            style.Setters.Add(new System.Windows.Setter(Control.BackgroundProperty, Brushes.Transparent));
            style.Setters.Add(new System.Windows.Setter(Control.BorderBrushProperty, Brushes.Transparent));
            gridcolumn.CellStyle = style;

            // Toevoegen kolom
            return gridcolumn;
        }

        /// <summary>
        /// The cells and BepaalBreedteTextBox both take the weight from here, which keeps rendering
        /// and measuring in step; every name currently gets the same normal weight.
        /// </summary>
        private FontWeight BepaalFontWeight(string kolomnaam)
        {
            return this.TextBlockFontWeight;
        }

        /// <summary>
        /// Deze methode berekend en past, op basis van de kolominhoud, de breedte van de datagrid kolommen aan.
        /// </summary>
        public void PasKolombreedteAanInhoud()
        {
            // Runs only in automatic mode; in manual mode the widths come from Kolommenbreedte.
            if(!GridAutomatisch) {
                return;
            }

            // Bepalen datatable
            var datatable = this.Grid.DataContext as DataTable;

            // Controle of er sprake is van lege dataset
            if (datatable.Rows.Count == 0)
            {
                // With no rows there is nothing to measure and the columns keep their widths. This
                // also keeps the Max call below away from an empty sequence, on which it throws.
                return;
            }

            // De kolommen worden in volgorde zoals ze in het huidige grid voorkomen opgenomen.
            var sorted = Grid.Columns.OrderBy(x => x.DisplayIndex).ToList();
            // Visits the columns in their displayed order and identifies each one by the name on
            // its header DockPanel.
            foreach (var gridColumn in sorted)
            {
                // Grid kolommen werken niet met index, bepalen headertekst, om het spiegelbeeld te kunnen vinden en bepalen hoogste waarde
                System.Windows.Controls.DockPanel headerPanel = gridColumn.Header as System.Windows.Controls.DockPanel;
                string kolomnaam = headerPanel.Name;
                WPFKolomType type = BepaalKolomType(kolomnaam);

                double MaximumBreedte = 0;
                if (!Plaatjes.ContainsKey(kolomnaam))
                {
                    double MaximumBreedteTextBlock = BepaalBreedteTextBox(kolomnaam, (headerPanel.Children[0] as System.Windows.Controls.TextBlock).Text.ToString(), type);
                    // The width is the largest of the header text and every cell's text, each
                    // measured with its position padding. For example, a middle column whose
                    // longest text measures 80 gets 80 + 5 + 15 = 100.
                    MaximumBreedte = Math.Max(datatable.AsEnumerable().Max(x => BepaalBreedteTextBox(kolomnaam, x[kolomnaam].ToString(), type)), MaximumBreedteTextBlock);
                }
                else
                {
                    // Kolombreedte is breedte plaatje + div. kolombreedte's 
                    MaximumBreedte = RowImageWidth;
                    // Image columns use 24 plus padding: 24 + 10 + 15 = 49 on the left, 24 + 15 =
                    // 39 in the middle and 24 + 10 = 34 on the right, while a single column stays
                    // at 24.
                    switch(type){
                        case WPFKolomType.Links:
                            MaximumBreedte += CornerMarginLeft.Left + RowWidthDivider;
                            break;
                        case WPFKolomType.Midden:
                            MaximumBreedte += RowWidthDivider;
                            break;
                        case WPFKolomType.Rechts:
                            MaximumBreedte += CornerMarginRight.Right;
                            break;
                    }
                }
                gridColumn.Width = MaximumBreedte;
            }
        }

        /// <summary>
        /// Measures the text in the cell font and adds the padding for its position. Left adds the
        /// corner margin 10 and the divider 15 (25), middle adds the text margin 5 and the divider
        /// 15 (20), and right adds the corner margin 10 and the text margin 5 (15). LinksRechts and
        /// Verborgen add nothing.
        /// </summary>
        private double BepaalBreedteTextBox(string kolomnaam, string tekst, WPFKolomType type)
        {
            FormattedText formatTekst = new FormattedText(tekst, CultureInfo.CurrentCulture, FlowDirection.LeftToRight, new Typeface(TextBlockFontFamily, TextBlockFontStyle, BepaalFontWeight(kolomnaam), TextBlockFontStretch), TextBlockFontSize, Brushes.Black, null, TextFormattingMode.Ideal);
            double MaximumBreedteTextBlock = formatTekst.Width;

            switch (type)
            {
                case WPFKolomType.Links:
                    MaximumBreedteTextBlock += CornerMarginLeft.Left + TextBoxMarginLeft.Left + TextBoxMarginLeft.Right + RowWidthDivider;
                    break;
                case WPFKolomType.Midden:
                    MaximumBreedteTextBlock += TextBoxMarginMiddle.Left + TextBoxMarginMiddle.Right + RowWidthDivider;
                    break;
                case WPFKolomType.Rechts:
                    MaximumBreedteTextBlock += CornerMarginRight.Right + TextBoxMarginMiddle.Left + TextBoxMarginMiddle.Right;
                    break;
            }
            return MaximumBreedteTextBlock;
        }

        #endregion
        #region "Overige methods"
        /// <summary>
        /// Counts the rows in the DataTable's DefaultView, so a RowFilter lowers it.
        /// OpslaanSettings uses it to skip saving when nothing is shown. The DataContext is
        /// expected to be a DataTable.
        /// </summary>
        public Int32 AantalZichtbareRijen
        {
            get
            {
                return (this.DataContext as DataTable).DefaultView.Count;
            }
        }

        /// <summary>
        /// Turns an ImageClick event back into an image number: the position of the clicked
        /// button's name in the Plaatjes key sequence. It returns -1 when the arguments are not
        /// routed, the source is not a button, or the name is not a key.
        /// </summary>
        public Int32 BepaalPlaatje(System.EventArgs e)
        {
            // Caste Eventargs
            RoutedEventArgs e1 = e as RoutedEventArgs;
            if (e1 == null)
                return -1;

            Button button = e1.Source as Button;
            if (button == null)
                return -1;

            return Plaatjes.Select(x => x.Key).ToList().IndexOf(button.Name);
        }

        /// <summary>
        /// Removes the column named in GeselecteerdeKolom, or else the grid's current column, then
        /// saves and reshapes the remaining columns. In manual mode the removed column is left out
        /// of the saved GridSettings, so it stays gone after the settings are reloaded;
        /// Kolommenverbergen is not touched.
        /// </summary>
        public void VerwijderenGeselecteerdeKolom()
        {
            // Verwijderen kolom
            if (!string.IsNullOrEmpty(GeselecteerdeKolom))
            {
                var column = Grid.Columns.FirstOrDefault(x => (x.Header as DockPanel).Name == GeselecteerdeKolom);
                if (column != null)
                {
                    Grid.Columns.Remove(column);
                }
            }
            else
            {
                if (Grid.CurrentColumn != null)
                {
                    Grid.Columns.Remove(Grid.CurrentColumn);
                }
            }
            this.OpslaanSettings();
            BijwerkenLayoutGrid();
        }

        /// <summary>
        /// Brings cell shapes in line with the current display order. Kolommenvolgorde is rebuilt
        /// from DisplayIndex first, so that BepaalKolomType reports each column's new position. A
        /// cell loaded from each column's template then shows, through its Border's CornerRadius,
        /// the type it was built with. Any column whose shape differs is replaced by a new one with
        /// the same width and display index.
        /// </summary>
        private void BijwerkenLayoutGrid()
        {
            var sorted = Grid.Columns.OrderBy(x => x.DisplayIndex).ToList();

            Kolommenvolgorde = new List<string>();
            Kolommenvolgorde.AddRange(Grid.Columns.OrderBy(x => x.DisplayIndex).Select(x => (x.Header as DockPanel).Name).ToList());
            // The loop runs over a copied list, so removing and adding columns inside it does not
            // disturb the enumeration.
            foreach (DataGridTemplateColumn DataGridTemplateColumn in sorted)
            {
                System.Windows.Controls.DockPanel headerPanel = DataGridTemplateColumn.Header as System.Windows.Controls.DockPanel;
                string kolomnaam = headerPanel.Name;
                WPFKolomType originalType = BepaalKolomType(kolomnaam);

                DataTemplate t = DataGridTemplateColumn.CellTemplate;

                // LoadContent needs a sealed template, and the Border it returns is only
                // inspected, never shown.
                t.Seal();
                var border = t.LoadContent() as Border;
                if (border != null)
                {
                    // Checken of border juiste corners heeft
                    WPFKolomType type = WPFKolomType.Links;
                    // Links is the starting value because CornerRadiusLeft is not compared. A
                    // Border with no radius set, as a Verborgen column has, equals the all-zero
                    // CornerRadiusMiddle and reads as Midden.
                    if (border.CornerRadius == CornerRadiusMiddle)
                    {
                        type = WPFKolomType.Midden;
                    }
                    if (border.CornerRadius == CornerRadiusRight)
                    {
                        type = WPFKolomType.Rechts;
                    }
                    if (border.CornerRadius == CornerRadiusLeftRight)
                    {
                        type = WPFKolomType.LinksRechts;
                    }

                    // Bijwerken layout grid
                    if (originalType != type)
                    {
                        DataGridLength width = DataGridTemplateColumn.Width;
                        int displayIndex = DataGridTemplateColumn.DisplayIndex;
                        Grid.Columns.Remove(DataGridTemplateColumn);
                        // The replacement is appended to Columns but receives the old
                        // DisplayIndex, so the visible order stays the same.
                        if (Plaatjes.ContainsKey(kolomnaam))
                            Grid.Columns.Add(ToevoegenKolom(kolomnaam, originalType, Plaatjes[kolomnaam], displayIndex, width));
                        else
                            Grid.Columns.Add(ToevoegenKolom(kolomnaam, originalType, null, displayIndex, width));
                    }
                }
            }
        }

        #endregion
        #region "XML Serializer"
        /// <summary>
        /// Loads the settings file into the control's fields and returns the loaded object. In
        /// manual mode the saved sort, column order and widths are taken over, and ToDictionary
        /// throws when two saved columns share a name. In automatic mode the sort defaults to
        /// HandelsnaamRapport ascending and the order and widths are emptied, so ToevoegenKolommen
        /// takes the order from the data.
        /// </summary>
        public Settings InlezenSettings()
        {
            // Inlezen CustomGrid settings
            Settings settings = new Settings();
            try
            {
                XmlSerializer reader = new XmlSerializer(typeof(Settings));
                using (StreamReader file = new StreamReader(BestandsnaamSettingsXML))
                {
                    settings = (Settings)reader.Deserialize(file);
                }
            }
            catch
            {
                // A missing, unreadable or malformed file alike ends here, leaving a new Settings
                // in automatic mode with no last selection.
                settings.GridAutomatisch = true;
            }

            // Vastleggen instellingen
            this.GridAutomatisch = settings.GridAutomatisch;
            this.ToonKostenplaatsen = settings.ToonKostenplaatsen;
            this.ToonAlleKlantrelaties = settings.ToonAlleKlantrelaties;
            this.LaatstGeselecteerd = settings.LaatstGeselecteerd;
            
            // Instellen datagrid
            if (!GridAutomatisch)
            {
                // The column order follows the order of the saved GridSettings, which
                // OpslaanSettings writes by DisplayIndex.
                this.Kolommensortering = settings.GridSortering;
                this.Kolommenvolgorde = new List<string>(settings.GridSettings.Select(x => x.Naam));
                this.Kolommenbreedte = new Dictionary<string, double>(settings.GridSettings.ToDictionary(x => x.Naam, x => x.Breedte));
            }
            else
            {
                this.Kolommensortering = new List<GridSortering>();
                this.Kolommensortering.Add(new GridSortering() { Kolomnaam = "HandelsnaamRapport", Richting = "Ascending" }); // we sorteren per default op handelsnaam
                this.Kolommenvolgorde = new List<string>();
                this.Kolommenbreedte = new Dictionary<string, double>();
            }

            // Controle BelvaRix.ConfigMgr.Kostenplaatsenmodule
            if (!BelvaRix.ConfigMgr.KostenplaatsenModule)
            {
                // ToonKostenplaatsen is forced off whenever
                // BelvaRix.ConfigMgr.KostenplaatsenModule is false, whatever the file says.
                this.ToonKostenplaatsen = false;
            }

            return settings;
        }

        /// <summary>
        /// Writes the current mode, sort, flags and last selection to the settings file. Nothing is
        /// saved while no rows are visible, so an empty or fully filtered table never overwrites a
        /// stored layout. In manual mode the visible columns are stored in display order with their
        /// widths; in automatic mode the column and sort lists are written empty.
        /// </summary>
        public void OpslaanSettings()
        {
            // Bij geen zichtbare rijen niks doen
            if (AantalZichtbareRijen == 0)
            {
                return;
            }

            // Inlezen CustomGrid settings
            Settings settings;
            XmlSerializer writer = new XmlSerializer(typeof(Settings));
            // Without a file the save starts from a new Settings; otherwise it starts from the
            // stored content.
            if (!System.IO.File.Exists(BestandsnaamSettingsXML))
            {
                settings = new Settings();
                settings.GridSettings = new List<GridSetting>();
            }
            else
            {
                writer = new XmlSerializer(typeof(Settings));
                using (StreamReader file = new StreamReader(BestandsnaamSettingsXML))
                {
                    try
                    {
                        settings = (Settings)writer.Deserialize(file);
                    }
                    catch (InvalidOperationException)
                    {
                        // XmlSerializer reports malformed content as InvalidOperationException,
                        // which restarts from defaults here; any other exception passes to the
                        // caller.
                        settings = new Settings();
                    }
                }
            }

            // Bijwerken settings
            settings.GridAutomatisch = GridAutomatisch;
            settings.GridSortering = this.Kolommensortering;
            settings.ToonKostenplaatsen = this.ToonKostenplaatsen;
            settings.ToonAlleKlantrelaties = this.ToonAlleKlantrelaties;
            settings.LaatstGeselecteerd = this.LaatstGeselecteerd;

            if (!GridAutomatisch)
            {
                // Volgorde en breedte van kolommen opslaan
                if (AantalZichtbareRijen > 0)
                {
                    settings.GridSettings = new List<GridSetting>();
                    foreach (var column in Grid.Columns.ToList().OrderBy(x => x.DisplayIndex))
                    {
                        DockPanel headerPanel = column.Header as DockPanel;
                        if (column.Visibility != System.Windows.Visibility.Hidden) // Verborgen kolommen niet opslaan!
                        {
                            // DesiredValue is the column's width in pixels, which InlezenSettings
                            // loads back into Kolommenbreedte and ToevoegenKolom then applies as a
                            // fixed width.
                            settings.GridSettings.Add(new GridSetting() { Naam = headerPanel.Name, Breedte = column.Width.DesiredValue });
                        }
                    }
                }
            }
            else
            {
                settings.GridSortering = new List<GridSortering>();
                settings.GridSettings = new List<GridSetting>();
            }

            // StreamWriter replaces the file's content, and Close flushes it and releases the file
            // before the next read or save.
            TextWriter Filewriter = new StreamWriter(BestandsnaamSettingsXML);
            writer.Serialize(Filewriter, settings);
            Filewriter.Close();
        }
        #endregion
    }
}
