/*
 * Runs a KVK search from the text in the search box and shows the results in a grid, then hands a
 * chosen result to the add/edit client-relation subscreen on the main window. The search term goes
 * through Hoofdscherm.KVKZoekterm: the key handlers write it, and ToonZoekResultaat reads it,
 * calls DataUtilities.KVKSearch, fills the six-column ZoekresultaatTabel and binds that table to
 * the grid. The grid layout (widths, display order, visibility, sort and the automatic/manual
 * mode) is written to a per-user XML file by OpslaanSettings and read back by InlezenSettings.
 * InitialiseerScherm must run before the form is shown, because it creates the table that
 * ToonZoekResultaat clears. The search box holds a placeholder text from Taalmodule while empty;
 * clicks and key presses strip it out.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.IO;
using System.Data;
using Noogen.Validation;
using MelveVik;
using ValbeVel;
using System.Xml.Serialization;

namespace MelveNia
{
    public partial class FrmKVKZoeken : Form, IFrmLanlerix
    {
        // Private
        private string GridSortering = "";
        /// <summary>
        /// Created once in InitialiseerScherm and reused: each search clears and refills this same
        /// table, so the grid's DataSource never points to a new object.
        /// </summary>
        DataTable ZoekresultaatTabel;
        /// <summary>
        /// Set by ZetKolomHeaders and reset when a search returns no rows, so the header texts are
        /// applied again once rows come back.
        /// </summary>
        bool kolomHeadersGezet = false;
        /// <summary>
        /// Column index under the last mouse press on the grid, or -1 when the press hit no column;
        /// the hide-column menu item acts on it.
        /// </summary>
        int Context_Kolom = -1;
        ContextMenuStrip menu;
        ToolStripMenuItem menu_kolomverbergen;
        ToolStripMenuItem menu_standaardinstellingen;

        // Publieke eigenschappen
        public string NaamFormulier { get { return this.GetType().Name; } }
        /// <summary>
        /// Null when the form has no Lanlerix parent; the handlers below depend on one to read and
        /// write the search term and the chosen result.
        /// </summary>
        public Lanlerix Hoofdscherm { get { return ParentForm as Lanlerix; } }

        /// <summary>
        /// Reads and writes the text box directly, so while the placeholder is shown this returns
        /// the placeholder text.
        /// </summary>
        public string Zoekterm
        {
            get
            {
                return txtFilter.Text;
            } 
            set
            {
                txtFilter.Text = value;
            }
        }

        /// <summary>
        /// Fixed file name in the current user's application-data folder; both OpslaanSettings and
        /// InlezenSettings use this path.
        /// </summary>
        private string BestandsnaamSettingsXML
        {
            get { return Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\LanlerixFrmKVKZoeken.xml"; }
        }

        #region IFrmLanlerix Members

        /// <summary> Koppel legenda-labels aan controls </summary>
        private Dictionary<Label, Control> KoppelLabelsAanControls()
        {
            // Legend labels mapped to the controls they describe, passed to
            // PCSchermLayout.ZetTeksten together with the validation provider.
            return new Dictionary<Label, Control>() 
            {
                {lblNieuw, pctbNieuw},
            };
        }

        /// <summary> Initieer dit scherm </summary>
        public void InitialiseerScherm()
        {            
            // Labelteksten toewijzen
            PCSchermLayout.ZetTeksten(this, validationProvider, KoppelLabelsAanControls());

            // Grid instellen
            InlezenSettings(false, false);

            // With header visual styles disabled, the header colours set in the designer are drawn
            // instead of the system theme.
            grdvwResultaat.EnableHeadersVisualStyles = false;
            grdvwResultaat.RowHeadersVisible = false;
            grdvwResultaat.ColumnHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.False;
            // Returns at once while the grid has no columns; the headers are applied again after
            // the first search that returns rows.
            ZetKolomHeaders();

            // The grid generates its columns from these names, so they must match the names used
            // in ZetKolomHeaders, the reset menu item and the double-click handler.
            ZoekresultaatTabel = new DataTable();
            ZoekresultaatTabel.Columns.Add("KvKNummer");
            ZoekresultaatTabel.Columns.Add("Vestigingsnummer");
            ZoekresultaatTabel.Columns.Add("Handelsnaam");
            ZoekresultaatTabel.Columns.Add("Straatnaam");
            ZoekresultaatTabel.Columns.Add("Plaats");
            ZoekresultaatTabel.Columns.Add("Type");

            ToonZoekResultaat();
        }

        /// <summary>
        /// Saves the grid layout and always returns true, so closing is never blocked by this
        /// check.
        /// </summary>
        public bool ControleScherm()
        {
            OpslaanSettings();
            return true;
        }        

        #endregion

        #region Event handlers

        private void Annuleren_Click(object sender, EventArgs e)
        {
            Close();
            DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Paint styles give double-buffered custom drawing; the legend, the plus picture, the
        /// panel's rounded corners and the grid's context menu are set up here. The menu texts come
        /// from Taalmodule, with the given Dutch texts as fallback.
        /// </summary>
        public FrmKVKZoeken()
        {
            InitializeComponent();

            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.DoubleBuffer, true);
            this.SetStyle(ControlStyles.ResizeRedraw, true);
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);

            Dictionary<Label, PictureBox> legenda = new Dictionary<Label, PictureBox>();
            legenda.Add(lblNieuw, pctbNieuw);
            PCSchermLayout.SchermInitialisatie(this, legenda, true);

            PCSchermLayout.ToonPlaatjeInPicturebox(this.GetType().Assembly, pctbNieuw, Plaatjes.kleurplaat_plusittan.ToString(), false);

            pnlKader.BorderRadius = PCSchermLayout.CornerRadiusPanel;

            PCSchermLayout.TekenVelden(pnlZoeken);

            // GridView contextmenu
            menu = new ContextMenuStrip();

            menu_kolomverbergen = new ToolStripMenuItem();
            menu_kolomverbergen.Text = Taalmodule.GetInstance().ControlTekst(NaamFormulier, "Contextmenu_Verberg_Geselecteerde_Kolom", "Verberg geselecteerde kolom");
            menu_kolomverbergen.MouseDown += new MouseEventHandler(menu_kolomverbergen_MouseDown);

            menu_standaardinstellingen = new ToolStripMenuItem();
            menu_standaardinstellingen.Text = Taalmodule.GetInstance().ControlTekst(NaamFormulier, "Contextmenu_Terugzetten_Standaardinstellingen", "Terugzetten standaardinstellingen");
            menu_standaardinstellingen.MouseDown += new MouseEventHandler(menu_standaardinstellingen_MouseDown);

            menu.Items.AddRange(new ToolStripItem[] { menu_kolomverbergen, new ToolStripSeparator(), menu_standaardinstellingen });
            // Right-clicking the grid opens this menu; grdvwResultaat_MouseDown has by then
            // recorded which column the pointer was over.
            grdvwResultaat.ContextMenuStrip = menu;
        }

        /// <summary>
        /// Closes the menu, then hides the recorded column and saves. It does nothing when no
        /// column was hit or when fewer than two columns are visible, so at least one column stays
        /// visible: with two visible, one is hidden; with one, the call returns.
        /// </summary>
        void menu_kolomverbergen_MouseDown(object sender, MouseEventArgs e)
        {
            menu.Close();
            if (Context_Kolom < 0)
            {
                return; // Er is geen geselecteerde kolom
            }
            if (grdvwResultaat.Columns.GetColumnCount(DataGridViewElementStates.Visible) < 2)
            {
                return; // Eén kolom moet altijd zichtbaar blijven
            }            
            grdvwResultaat.Columns[Context_Kolom].Visible = false;
            OpslaanSettings();
        }

        /// <summary>
        /// True means the columns auto-size and only the saved order is applied; false means the
        /// saved widths, order and visibility are applied. The value is stored in and reloaded from
        /// the XML file.
        /// </summary>
        private bool GridAutomatisch = true;
        /// <summary>
        /// Toggles the layout mode. Switching to automatic shows all columns, restores the fixed
        /// display order with Vestigingsnummer first but hidden, saves, and reloads with sorting.
        /// Switching to manual saves, turns column auto-sizing off and reapplies the stored layout
        /// without re-sorting.
        /// </summary>
        void menu_standaardinstellingen_MouseDown(object sender, MouseEventArgs e)
        {
            menu.Close();
            GridAutomatisch = !GridAutomatisch;
            if (GridAutomatisch == true)
            {
                GridSortering = "";
                foreach (DataGridViewColumn kolom in grdvwResultaat.Columns)
                {
                    kolom.Visible = true;
                }
                grdvwResultaat.Columns["Vestigingsnummer"].DisplayIndex = 0;
                grdvwResultaat.Columns["Vestigingsnummer"].Visible = false;
                grdvwResultaat.Columns["KvKNummer"].DisplayIndex = 1;
                grdvwResultaat.Columns["Handelsnaam"].DisplayIndex = 2;
                grdvwResultaat.Columns["Straatnaam"].DisplayIndex = 3;
                grdvwResultaat.Columns["Plaats"].DisplayIndex = 4;
                grdvwResultaat.Columns["Type"].DisplayIndex = 5;

                OpslaanSettings();
                InlezenSettings(true, true);
            }
            else
            {                
                OpslaanSettings();
                grdvwResultaat.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;
                InlezenSettings(true, false);
            }
        }

        /// <summary>
        /// Saves the layout, copies the raw box text to the main window's search term and refreshes
        /// the results.
        /// </summary>
        private void txtZoekterm_KeyUp(object sender, KeyEventArgs e)
        {
            OpslaanSettings();

            Hoofdscherm.KVKZoekterm = txtFilter.Text;
            ToonZoekResultaat();
        }

        /// <summary>
        /// Searches with Hoofdscherm.KVKZoekterm, not with the box text, so callers set that term
        /// first. A null search result or null result list leaves the table empty. With no rows the
        /// grid is hidden, and the "nothing found" label appears only when the box has text.
        /// </summary>
        void ToonZoekResultaat()
        {
            if (string.IsNullOrEmpty(this.txtFilter.Text))
            {
                this.grdvwResultaat.Visible = false;
                this.lblNietsGevonden.Visible = true;
            }
            ZoekresultaatTabel.Clear();
            KVKSearch kvkSearch = DataUtilities.KVKSearch(Hoofdscherm.KVKZoekterm);

            if (kvkSearch != null && kvkSearch.Resultaten != null)
            {
                // Results without a Vestigingsnummer are dropped, because that number is the key
                // used to pick the row again on double-click.
                IEnumerable<KVKSearchResultaat> kvkResultaat = 
                    kvkSearch.Resultaten.Where(x => !string.IsNullOrEmpty(x.Vestigingsnummer));
                foreach (KVKSearchResultaat resultaat in kvkResultaat)
                {
                    // Rows.Add is positional, so the argument order must follow the column order
                    // of ZoekresultaatTabel; street and place are both derived from the same Adres
                    // value.
                    ZoekresultaatTabel.Rows.Add(
                        resultaat.KvKNummer,
                        resultaat.Vestigingsnummer,
                        resultaat.Naam,
                        DataUtilities.KVKSearchStraatnaam(resultaat.Adres),
                        DataUtilities.KVKSearchPlaatsnaam(resultaat.Adres),
                        resultaat.Type
                        );
                }
            }
            
            this.grdvwResultaat.DataSource = ZoekresultaatTabel;

            if (this.grdvwResultaat.Rows.Count == 0)
            {
                this.grdvwResultaat.Visible = false;
                this.lblNietsGevonden.Visible = !string.IsNullOrEmpty(this.txtFilter.Text);
                kolomHeadersGezet = false;
            }
            else
            {
                this.grdvwResultaat.Visible = true;
                this.lblNietsGevonden.Visible = false;

                if (!kolomHeadersGezet)
                {
                    ZetKolomHeaders();
                }

                // Binding selects a row by default; clearing it means no row looks chosen after a
                // refresh.
                grdvwResultaat.ClearSelection();
            }

            // Whenever there are rows, the saved layout and sort are applied again, because
            // rebinding can reset them.
            if (grdvwResultaat.Rows.Count > 0)
            {
                InlezenSettings(true, true);
            }
        }

        /// <summary>
        /// Header texts come from the hidden lblTitelKolom labels; lblTitelKolom1 is not used.
        /// Vestigingsnummer stays in the table as the lookup key but is hidden and moved to display
        /// position 0.
        /// </summary>
        void ZetKolomHeaders()
        {
            if (grdvwResultaat.Columns.Count < 1) { return; }
            
            this.ZetKolomHeader(this.lblTitelKolom2, this.grdvwResultaat.Columns["KvKNummer"], true);
            this.ZetKolomHeader(this.lblTitelKolom3, this.grdvwResultaat.Columns["Handelsnaam"], true);
            this.ZetKolomHeader(this.lblTitelKolom4, this.grdvwResultaat.Columns["Straatnaam"], true);
            this.ZetKolomHeader(this.lblTitelKolom5, this.grdvwResultaat.Columns["Plaats"], true);
            this.ZetKolomHeader(this.lblTitelKolom6, this.grdvwResultaat.Columns["Type"], true);

            grdvwResultaat.Columns["Vestigingsnummer"].Visible = false;
            grdvwResultaat.Columns["Vestigingsnummer"].DisplayIndex = 0;

            this.kolomHeadersGezet = true;
        }

        /// <summary>
        /// Copies the label text into the header, makes the header bold in the form's font and sets
        /// the column read-only.
        /// </summary>
        void ZetKolomHeader(Label headerTekst, DataGridViewColumn gridKolom, bool _readonly)
        {
            gridKolom.HeaderText = headerTekst.Text;
            gridKolom.HeaderCell.Style.Font = new Font(this.Font, FontStyle.Bold);
            gridKolom.ReadOnly = _readonly;
        }

        #endregion

        #region Gridsettings

        /// <summary>
        /// Root object of the XML settings file; XmlSerializer needs the public fields and the
        /// parameterless constructor, which also ensures the list is never null on a new instance.
        /// </summary>
        public class Settings
        {
            public bool GridAutomatisch;
            public string GridSortering;
            public bool ToonKostenplaatsen;
            public bool ToonAlleKlantrelaties;
            public string LaatstGeselecteerd;
            public List<GridSetting> GridSettings;

            public Settings()
            {
                this.GridSettings = new List<GridSetting>();
            }
        }

        /// <summary>
        /// One entry per grid column, matched by Naam; Volgorde holds the column's DisplayIndex and
        /// Breedte its width in pixels.
        /// </summary>
        public class GridSetting
        {
            public string Naam;
            public int Breedte;
            public int Volgorde;
            public bool Zichtbaar;             
        }

        /// <summary>
        /// Read-modify-write: the existing file is loaded first so that entries for columns not in
        /// the grid are kept. A missing or unreadable file starts from a new Settings. Writing is
        /// outside any try block, so an I/O error while saving reaches the caller.
        /// </summary>
        private void OpslaanSettings()
        {
            // Niks om op te slaan; grid is nog niet geladen
            if (grdvwResultaat.Columns.Count == 0) { return; }

            // vorige settings inlezen
            Settings settings;

            var serializer = new XmlSerializer(typeof(Settings));
            if (!File.Exists(BestandsnaamSettingsXML))
            {
                settings = new Settings();
                settings.GridSettings = new List<GridSetting>();
            }
            else
            {
                serializer = new XmlSerializer(typeof(Settings));
                try
                {
                    using (TextReader reader = new StreamReader(BestandsnaamSettingsXML))
                    {
                        settings = (Settings)serializer.Deserialize(reader);
                    }
                }
                catch
                {
                    settings = new Settings();
                }
            }

            // Grid specifieke settings
            settings.GridAutomatisch = this.GridAutomatisch;
  
            // Grid sorteren
            if (grdvwResultaat.SortedColumn != null)
            {
                // Stored as "name;direction", for example "Plaats;Descending"; when the grid is
                // not sorted, the value already in the file is kept.
                settings.GridSortering = grdvwResultaat.SortedColumn.Name + ';' + grdvwResultaat.SortOrder.ToString();
            }

            // Grid settings
            if (grdvwResultaat.Rows.Count > 0)
            {
                GridSetting grdinstelling;
                foreach (DataGridViewColumn grdkolom in grdvwResultaat.Columns)
                {
                    if (!string.IsNullOrEmpty(grdkolom.Name))
                    {
                        // Updates the existing entry for this column, or appends a new one when
                        // the file has none yet.
                        grdinstelling = settings.GridSettings.Where(x => x.Naam == grdkolom.Name).FirstOrDefault();

                        if (grdinstelling == null)
                        {
                            grdinstelling = new GridSetting();
                            settings.GridSettings.Add(grdinstelling);
                        }

                        grdinstelling.Naam = grdkolom.Name;
                        if (grdvwResultaat.Rows.Count > 0)
                        {
                            grdinstelling.Breedte = grdkolom.Width;
                        }
                        grdinstelling.Volgorde = grdkolom.DisplayIndex;
                        grdinstelling.Zichtbaar = grdkolom.Visible;
                    }
                }
            }

            // Settings opslaan
            StreamWriter writer = new StreamWriter(BestandsnaamSettingsXML);
            serializer.Serialize(writer, settings);
            writer.Close();

            // Hiding columns is only enabled in manual mode, and the reset item shows a tick while
            // automatic mode is on.
            this.menu_standaardinstellingen.Checked = GridAutomatisch;
            menu_kolomverbergen.Enabled = !GridAutomatisch;
        }

        /// <summary>
        /// Always loads the mode and the sort string; a missing or unreadable file gives automatic
        /// mode and no sort. With grid false, or when the grid has no rows, nothing is applied to
        /// the columns, which is how InitialiseerScherm calls it before the first bind. With
        /// sorteren false the stored sort is not reapplied.
        /// </summary>
        private void InlezenSettings(bool grid, bool sorteren)
        {            
            // Vorige grid instellingen
            Settings settings = new Settings();
            try
            {
                var serializer = new XmlSerializer(typeof(Settings));
                using (TextReader reader = new StreamReader(BestandsnaamSettingsXML))
                {
                    settings = (Settings)serializer.Deserialize(reader);
                }
            }
            catch
            {
                settings.GridAutomatisch = true;
            }

            GridAutomatisch = settings.GridAutomatisch;
            GridSortering = settings.GridSortering;           

            if (grid && grdvwResultaat.Rows.Count > 0)
            {
                if (!GridAutomatisch)
                {
                    grdvwResultaat.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;
                    foreach (GridSetting grdinstelling in settings.GridSettings)
                    {
                        if (grdvwResultaat.Columns.Contains(grdinstelling.Naam))
                        {
                            grdvwResultaat.Columns[grdinstelling.Naam].Width = grdinstelling.Breedte;
                            // An entry whose Volgorde is not below the column count is skipped,
                            // because DisplayIndex must be less than the number of columns.
                            if (grdinstelling.Volgorde < grdvwResultaat.Columns.Count)
                            {
                                grdvwResultaat.Columns[grdinstelling.Naam].DisplayIndex = grdinstelling.Volgorde;
                            }
                            grdvwResultaat.Columns[grdinstelling.Naam].Visible = grdinstelling.Zichtbaar;
                        }
                    }
                }
                else
                {
                    grdvwResultaat.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.EnableResizing;
                    grdvwResultaat.AutoResizeColumns();

                    foreach (GridSetting grdinstelling in settings.GridSettings)
                    {
                        if (grdvwResultaat.Columns.Contains(grdinstelling.Naam) && grdinstelling.Volgorde < grdvwResultaat.Columns.Count)
                        {
                            grdvwResultaat.Columns[grdinstelling.Naam].DisplayIndex = grdinstelling.Volgorde;
                        }
                    }
                }

                if (string.IsNullOrEmpty(GridSortering))
                {
                    // Fallback sort when none is stored: by trade name, ascending.
                    GridSortering = "Handelsnaam;Ascending";
                }
                if (sorteren)
                {
                    // The column name is the part before ';' and the direction is descending
                    // unless the text contains "Ascending"; "Plaats;Descending" sorts Plaats from
                    // Z to A.
                    grdvwResultaat.Sort(grdvwResultaat.Columns[GridSortering.Split(';')[0]], GridSortering.Contains("Ascending") ? 
                        ListSortDirection.Ascending : ListSortDirection.Descending);
                }
            }

            this.menu_standaardinstellingen.Checked = GridAutomatisch;
            menu_kolomverbergen.Enabled = !GridAutomatisch;
        }

        #endregion

        /// <summary>
        /// Restores the layout, fills the box with the main window's last search term or the
        /// placeholder, runs the search and puts focus in the box.
        /// </summary>
        private void FrmKVKZoeken_Shown(object sender, EventArgs e)
        {
            InlezenSettings(true, true);

            this.txtFilter.Text = Hoofdscherm.KVKZoekterm;
            if (string.IsNullOrEmpty(this.txtFilter.Text))
            {
                this.txtFilter.Text = Taalmodule.GetInstance().ControlTekst("Lanlerix", "ZoekenInKVK", "");
            }
            ToonZoekResultaat();                        
            this.txtFilter.Focus();            
        }

        private void grdvwResultaat_MouseDown(object sender, MouseEventArgs e)
        {
            // HitTest gives a column index of -1 when the point is over no column, which blocks
            // the hide-column action.
            DataGridView.HitTestInfo hit = this.grdvwResultaat.HitTest(e.X, e.Y);
            Context_Kolom = hit.ColumnIndex;
        }

        /// <summary>
        /// Header double-clicks (row -1) are ignored. The row's trade name is searched again, and
        /// the result with the same Vestigingsnummer plus the address for that number are stored on
        /// the main window. Then the add/edit client-relation subscreen is opened and initialised
        /// with an empty trade name.
        /// </summary>
        private void grdvwResultaat_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            DataGridView dgv = sender as DataGridView;
            if (dgv == null) { return; }

            if (e.RowIndex == -1) { return; }

            OpslaanSettings();

            Hoofdscherm.KVKSearchResultaat = null;
            Hoofdscherm.KVKAdres = null;
            if (grdvwResultaat.SelectedRows.Count > 0)
            {
                // Full-row selection makes the double-clicked row the selected row, so
                // SelectedRows[0] is that row.
                string handelsnaam = grdvwResultaat.SelectedRows[0].Cells["Handelsnaam"].Value.ToString();
                string vestigingsnummer = grdvwResultaat.SelectedRows[0].Cells["Vestigingsnummer"].Value.ToString();

                KVKSearch kvkSearch = DataUtilities.KVKSearch(handelsnaam);
                if (kvkSearch != null && kvkSearch.Resultaten != null)
                {
                    Hoofdscherm.KVKSearchResultaat = kvkSearch.Resultaten.Where(x => x.Vestigingsnummer == vestigingsnummer).FirstOrDefault();
                }
                Hoofdscherm.KVKAdres = DataUtilities.KVKGetAddress(vestigingsnummer);
            }

            // Records which menu button and subscreen the add/edit screen returns to.
            Hoofdscherm.VorigeMenuKnop = "1";
            Hoofdscherm.IdVorigSubscherm = Lanlerix.MdiSubSchermen.FrmKlantrelaties;

            FrmToevoegenWijzigenKlantrelatie frmToevoegenWijzigenKlantrelatie = Hoofdscherm.OpenSubscherm(Lanlerix.MdiSubSchermen.FrmToevoegenWijzigenKlantrelatie, false) as FrmToevoegenWijzigenKlantrelatie;
            frmToevoegenWijzigenKlantrelatie.HandelsnaamTeWijzigenKlantrelatie = "";
            frmToevoegenWijzigenKlantrelatie.InitialiseerScherm();
        }

        /// <summary>
        /// Opens the same add/edit subscreen as a double-click, but with the stored result and
        /// address cleared, so it starts without KVK data.
        /// </summary>
        private void pctbNieuw_Click(object sender, EventArgs e)
        {
            Hoofdscherm.KVKSearchResultaat = null;
            Hoofdscherm.KVKAdres = null;

            FrmToevoegenWijzigenKlantrelatie frmToevoegenWijzigenKlantrelatie = Hoofdscherm.OpenSubscherm(Lanlerix.MdiSubSchermen.FrmToevoegenWijzigenKlantrelatie, false) as FrmToevoegenWijzigenKlantrelatie;
            frmToevoegenWijzigenKlantrelatie.HandelsnaamTeWijzigenKlantrelatie = "";
            frmToevoegenWijzigenKlantrelatie.InitialiseerScherm();
        }

        /// <summary>
        /// The search panel starts hidden in the designer and is only shown once the frame panel
        /// raises its border event.
        /// </summary>
        private void pnlKader_BorderEvent(object sender, EventArgs e)
        {
            pnlZoeken.Visible = true;
        }

        /// <summary>
        /// Removes the placeholder text as soon as a key is pressed, so typing does not append to
        /// it.
        /// </summary>
        private void txtFilter_KeyPress(object sender, KeyPressEventArgs e)
        {
            this.txtFilter.Text = this.txtFilter.Text.Replace(Taalmodule.GetInstance().ControlTekst("Lanlerix", "ZoekenInKVK", ""), "");            
        }

        private void txtFilter_KeyUp(object sender, KeyEventArgs e)
        {
            OpslaanSettings();

            // The placeholder maps to an empty search term, so it is never sent as a query.
            Hoofdscherm.KVKZoekterm = txtFilter.Text == Taalmodule.GetInstance().ControlTekst("Lanlerix", "ZoekenInKVK", "") ? "" : txtFilter.Text;
            ToonZoekResultaat();

            // Puts the placeholder back after the search once the box has been emptied.
            if (string.IsNullOrEmpty(this.txtFilter.Text))
            {
                this.txtFilter.Text = Taalmodule.GetInstance().ControlTekst("Lanlerix", "ZoekenInKVK", "");
            }
        }

        /// <summary>
        /// Removes the placeholder when the box is clicked, leaving any real search text as it is.
        /// </summary>
        private void txtFilter_Click(object sender, EventArgs e)
        {
            this.txtFilter.Text = this.txtFilter.Text.Replace(Taalmodule.GetInstance().ControlTekst("Lanlerix", "ZoekenInKVK", ""), "");
        }
    }
}
