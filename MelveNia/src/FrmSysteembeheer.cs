/*
 * A settings form with six tab panels: the source files of an administration or consolidation,
 * scheduled tasks, SQL settings, SBR login and taxonomy definitions, the application log, and menu
 * colours. Each tab is a panel with a title label and a Tag "tabN". Clicking it runs
 * SelecteerTabblad, which loads that tab's data and shows only its panel. The
 * ConfigMgr.LanlerixSQL switch decides whether the Gegevens tab lists and deletes through the
 * database or through data folders. Deleting moves files into a backup folder. The task list, the
 * customer lists and the layout settings are held in fields that are reloaded each time their tab
 * or grid is refreshed.
 */
#region Include
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using GlobalResources = ZenriMex.GlobalResources;
using Noogen.Validation;
using ValbeVel;
using TorroNia;
using MelveVik;
using BelvaRix;
using System.IO;
using System.Collections.Generic;
using TorroNia.SBR_GeneratorService;
#endregion

namespace MelveNia
{
    /// <summary>
    /// The tab strip is built by hand rather than with a TabControl. Six header panels sit directly
    /// on the form, and six content panels sit inside pnlKader; switching tabs only changes which
    /// content panel is visible.
    /// </summary>
    public class FrmSysteembeheer : Form
    {
        #region Variabelen
        #region Formulierproperties
        #region Hoofdscherm
        /// <summary>
        /// Reference to the main screen, set by whoever opens this form. Deleting files, saving the
        /// layout and the embedded SQL settings form all use it, so those actions throw a
        /// NullReferenceException if it was never set.
        /// </summary>
        private Lanlerix hoofdscherm;

        /// <summary>
        /// Plain get/set wrapper around the field.
        /// </summary>
        public Lanlerix Hoofdscherm
        {
            get
            {
                return hoofdscherm;
            }
            set
            {
                hoofdscherm = value;
            }
        }
        #endregion
        #region NaamFormulier
        /// <summary>
        /// Returns the runtime type name. It is the key for every Taalmodule text lookup and for
        /// the tab titles, so a derived form would look its texts up under its own name.
        /// </summary>
        public string NaamFormulier
        {
            get { return GetType().Name; }
        }
        #endregion
        #endregion
        #region Contextmenu
        /// <summary>
        /// Context menu of the file grid, with select and deselect items. It is created anew on
        /// every call of InitialiseerGridview.
        /// </summary>
        private ContextMenuStrip menu;
        private ToolStripMenuItem menu_selecteren;
        private ToolStripMenuItem menu_deselecteren;

        /// <summary>
        /// Context menu of the task grid. Like the file menu, it is replaced on every grid rebuild.
        /// </summary>
        private ContextMenuStrip menu_taakplanner;
        private ToolStripMenuItem menu_taakplanner_toevoegen;
        private ToolStripMenuItem menu_taakplanner_wijzigen;
        private ToolStripMenuItem menu_taakplanner_verwijderen;
        /// <summary>
        /// The task file as last read. OpvragenTaakPlanner replaces it, and the add, edit and
        /// delete handlers change its Taken list and then save it.
        /// </summary>
        private TaakplannerBestand tpbestand;

        /// <summary>
        /// Context menu of the taxonomy grid, with add, edit, copy and delete items.
        /// </summary>
        private ContextMenuStrip menu_taxonomies;
        private ToolStripMenuItem menu_taxonomies_toevoegen;
        private ToolStripMenuItem menu_taxonomies_wijzigen;
        private ToolStripMenuItem menu_taxonomies_kopieren;
        private ToolStripMenuItem menu_taxonomies_verwijderen;
        #endregion

        /// <summary>
        /// Filled by LaadBronGegevens. OpvragenAdministratieBestanden_SQL searches it for child
        /// administrations, so it must have been loaded before files are listed.
        /// </summary>
        private KlantrelatieLijst klantrelatielijst;
        /// <summary>
        /// Filled by LaadBronGegevens. The consolidation combo box is bound to a filtered copy of
        /// it.
        /// </summary>
        private ConsolidatieLijst consolidatielijst;
        /// <summary>
        /// Null until the Layout tab has been shown and LaadLayoutbestand has run. The colour
        /// buttons, the checkbox and Opslaan all write to or read this instance.
        /// </summary>
        private Layoutgegevens Layoutgegevens;

        #region Controls
        /// <summary>
        /// Container for non-visual components such as the validation provider; it is disposed in
        /// Dispose.
        /// </summary>
        private IContainer components;
        /// <summary>
        /// Holds the required-field rules of the three SBR text boxes, plus an eight-digit pattern
        /// on the KVK number. The rules are set in InitializeComponent and checked in
        /// pctbOpslaanSBR_Click.
        /// </summary>
        private ValidationProvider validationProvider;
        /// <summary>
        /// The lblTitelKolom labels are hidden and exist only to carry translated header texts.
        /// Numbers 1 to 5 serve the file grid, 11 to 14 the task grid, and 21 and 22 the taxonomy
        /// grid.
        /// </summary>
        private Label lblTitelKolom2;
        private Label lblTitelKolom1;
        private Label lblTitelKolom3;
        private Label lblTitelKolom4;
        private RadioButton rdbConsolidatie;
        private RadioButton rdbAdministratie;
        private ComboBox cmbConsolidatie;
        private ComboBox cmbAdministratie;
        private Label lblAdministratie;
        /// <summary>
        /// Five columns: full path, last write date, period, size and a delete checkbox. The delete
        /// routines read the path from cell index 0, so the path column must stay first.
        /// </summary>
        private DataGridView grdvwBestanden;
        private Label lblVerwijderen;
        private PictureBox pctbVerwijderen;
        private Label lblTitelKolom5;
        private Label lblLogbestandTaakplanner;
        private PictureBox pctbLogbestandTaakplanner;
        private Label lblExporterenTaken;
        private PictureBox pctbExporterenTaken;
        /// <summary>
        /// MultiSelect is off in InitializeComponent, so the edit and delete handlers only ever see
        /// one selected row.
        /// </summary>
        private DataGridView grdvwTaakplanner;
        private Label lblTitelKolom14;
        private Label lblTitelKolom13;
        private Label lblTitelKolom11;
        private Label lblTitelKolom12;
        /// <summary>
        /// Shows one row per taxonomy definition, holding its name and its DataMap. MultiSelect is
        /// off here too.
        /// </summary>
        private DataGridView grdvwTaxonomies;
        private Label lblTitelKolom21;
        private Label lblTitelKolom22;
        private GroupBox grpSBR;
        private Label lblSBRWachtwoord;
        private TextBox txtSBRWachtwoord;
        private TextBox txtSBREMail;
        private Label lblSBREMail;
        private Label label1;
        private Label lblOpslaanSBR;
        private PictureBox pctbOpslaanSBR;
        private Button butRegistreren;
        private TextBox txtSBRKVKNummer;
        private Label lblSBRKVKNummer;
        /// <summary>
        /// Rounded panel that hosts the six content panels. Its BorderEvent is wired to
        /// tcSysteembeheer_BorderEvent, which opens the Gegevens tab.
        /// </summary>
        private CustomPanel pnlKader;
        /// <summary>
        /// Header panels and their title labels. Both are wired to tabTabblad_Click, and each
        /// panel's Tag holds its position, which VerwijderTab uses.
        /// </summary>
        private Panel tabLog;
        private Label ttxLog;
        private Panel tabSBR;
        private Label ttxSBR;
        private Panel tabSysteem;
        private Label ttxSysteem;
        private Panel tabTaakplanner;
        private Label ttxTaakplanner;
        private Panel tabGegevens;
        private Label ttxGegevens;
        private Panel pnlGegevens;
        private Panel pnlTaakplanner;
        private Panel pnlLog;
        private Panel pnlSBR;
        private Panel pnlSysteem;
        private RichTextBox txtLog;
        /// <summary>
        /// Small marker image, hidden until a tab is chosen. SelecteerTabblad then moves it under
        /// the chosen title.
        /// </summary>
        private PictureBox picSelectie;
        private Panel pnlLayout;
        private Panel tabLayout;
        private Label ttxLayout;
        /// <summary>
        /// Its Click handler copies the state into Layoutgegevens.OnlineLayout.
        /// </summary>
        private CheckBox chkOnlineLayout;
        private Label lblOnlineLayout;
        private Label lblLayoutOpslaan;
        private PictureBox pctbLayoutOpslaan;
        /// <summary>
        /// Holds the four colour buttons and their preview panels. The constructor finds it by the
        /// name "grpMenu".
        /// </summary>
        private GroupBox grpMenu;
        private Button butMenuVoorgrondGeselecteerd;
        private Button butMenuAchtergrondGeselecteerd;
        private Button butMenuVoorgrond;
        private Button butMenuAchtergrond;
        private Label lblMenuVoorgrond;
        private Label lblMenuVoorgrondGeselecteerd;
        private Label lblMenuAchtergrond;
        private Label lblMenuAchtergrondGeselecteerd;
        /// <summary>
        /// Preview swatches. Their BackColor mirrors the colour strings in Layoutgegevens.
        /// </summary>
        private Panel pnlMenuVoorgrondGeselecteerd;
        private Panel pnlMenuAchtergrondGeselecteerd;
        private Panel pnlMenuVoorgrond;
        private Panel pnlMenuAchtergrond;
        private Label lblLayoutReset;
        private PictureBox pctbLayoutReset;
        #endregion
        #endregion

        #region Constructor
        #region FrmSystemeheer
        /// <summary>
        /// Builds the screen. The order matters: fields are drawn, texts and grids are set up, then
        /// optional tabs are removed and the tab titles are set.
        /// </summary>
        public FrmSysteembeheer()
        {
            // Every control field is created here, so this call must come before anything else in
            // the constructor touches a control.
            InitializeComponent();

            // Laat icon afhankelijk van omgeving zien.
            if (ConfigMgr.MelsalixVersie)
            {
                this.Icon = GlobalResources.basisicon14;
                this.grdvwBestanden.RowsDefaultCellStyle.SelectionBackColor = Color.FromArgb(79, 145, 205);
                // In this variant the choice between administration and consolidation is hidden
                // and fixed on administration.
                this.rdbConsolidatie.Visible = false;
                this.rdbAdministratie.Visible = false;
                // In InitializeComponent rdbConsolidatie starts checked, so this assignment is a
                // real change. It fires rdbAdministratie_CheckedChanged, whose file lookup returns
                // at once because the combo box has no items yet.
                this.rdbAdministratie.Checked = true;
            }
            else if (!ConfigMgr.CynetoVersie)
            {
                // When CynetoVersie is set, neither branch runs. The form keeps the icon from its
                // resources, and both radio buttons keep their InitializeComponent visibility.
                this.Icon = GlobalResources.basisicon14;
                // Consolidation is offered only without the SQL setup.
                this.rdbConsolidatie.Visible = !ConfigMgr.LanlerixSQL;
                this.rdbAdministratie.Visible = true;
            }

            // Double Buffering om sneller te tekenen
            SetStyle(ControlStyles.UserPaint, true);
            // These styles make the form paint itself through a double-buffered WM_PAINT handler
            // and repaint on resize. That keeps the rounded panel from flickering.
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.DoubleBuffer, true);
            SetStyle(ControlStyles.ResizeRedraw, true);
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);

            // Schermen die geopend moeten kunnent worden door te klikken op PIC
            Dictionary<Label, PictureBox> dicParameters = new Dictionary<Label, PictureBox>();
            // Each label is paired with the picture it sits on. Dictionary.Add throws on a
            // duplicate label.
            dicParameters.Add(this.lblVerwijderen, this.pctbVerwijderen);
            dicParameters.Add(this.lblLogbestandTaakplanner, this.pctbLogbestandTaakplanner);
            dicParameters.Add(this.lblExporterenTaken, this.pctbExporterenTaken);
            dicParameters.Add(this.lblOpslaanSBR, this.pctbOpslaanSBR);
            dicParameters.Add(this.lblLayoutOpslaan, this.pctbLayoutOpslaan);
            dicParameters.Add(this.lblLayoutReset, this.pctbLayoutReset);

            // Opzetten van het scherm.
            PCSchermLayout.SchermInitialisatie(this, dicParameters, true);

            // PNG Plaatjes
            PCSchermLayout.ToonPlaatjeInPicturebox(GetType().Assembly, this.pctbVerwijderen, Plaatjes.RondeMinZwart.ToString(), false);
            // All six picture buttons get the same image, passed as the enum member's name. The
            // matching labels were paired with them above.
            PCSchermLayout.ToonPlaatjeInPicturebox(GetType().Assembly, this.pctbLogbestandTaakplanner, Plaatjes.RondeMinZwart.ToString(), false);
            PCSchermLayout.ToonPlaatjeInPicturebox(GetType().Assembly, this.pctbExporterenTaken, Plaatjes.RondeMinZwart.ToString(), false);
            PCSchermLayout.ToonPlaatjeInPicturebox(GetType().Assembly, this.pctbOpslaanSBR, Plaatjes.RondeMinZwart.ToString(), false);
            PCSchermLayout.ToonPlaatjeInPicturebox(GetType().Assembly, this.pctbLayoutOpslaan, Plaatjes.RondeMinZwart.ToString(), false);
            PCSchermLayout.ToonPlaatjeInPicturebox(GetType().Assembly, this.pctbLayoutReset, Plaatjes.RondeMinZwart.ToString(), false);

            //Velden
            PCSchermLayout.TekenVelden(this.pnlGegevens);
            // Fields are drawn per container. TekenVelden works on the container it is given, so
            // the group boxes are passed separately from their panels.
            PCSchermLayout.TekenVelden(this.pnlTaakplanner);
            // The SBR and menu fields sit in group boxes, which are looked up by name inside their
            // panels.
            PCSchermLayout.TekenVelden(this.pnlSBR.Controls["grpSBR"]);
            PCSchermLayout.TekenVelden(this.pnlLayout);
            // The string keys must match the Name properties set in InitializeComponent. The
            // Controls indexer returns null for an unknown key.
            PCSchermLayout.TekenVelden(this.pnlLayout.Controls["grpMenu"]);

            // Fills the texts and grids, which also loads the task list, the SBR login fields and
            // the taxonomies.
            this.InitialiseerScherm();

            // SBR module niet aktief
            if (ConfigMgr.SbrModule == false)
            {
                // This runs after the initial layout, because it shifts the tab panels from their
                // designer positions.
                VerwijderTab(this.tabSBR);
            }

            // Panel
            this.pnlKader.BorderRadius = PCSchermLayout.CornerRadiusPanel;

            // Titles are set after VerwijderTab, so a hidden SBR tab still gets its text; only its
            // visibility and position changed.
            PCSchermLayout.BepaalTabTekst(NaamFormulier, tabGegevens);
            PCSchermLayout.BepaalTabTekst(NaamFormulier, tabTaakplanner);
            PCSchermLayout.BepaalTabTekst(NaamFormulier, tabSysteem);
            PCSchermLayout.BepaalTabTekst(NaamFormulier, tabSBR);
            PCSchermLayout.BepaalTabTekst(NaamFormulier, tabLog);
            PCSchermLayout.BepaalTabTekst(NaamFormulier, tabLayout);

            // Formulier in beeld en altijd in beeld
            CenterToScreen();
        }
        #endregion
        #endregion

        #region InitialiseerScherm
        #region KoppelLabelsAanControls
        /// <summary>
        /// Pairs each SBR label with the validated text box it belongs to, for ZetTeksten.
        /// </summary>
        private Dictionary<Label, Control> KoppelLabelsAanControls()
        {
            // A new dictionary is built on every call. Its keys are the labels and its values are
            // the text boxes that carry validation rules.
            return new Dictionary<Label, Control>
            {
                {this.lblSBREMail, this.txtSBREMail},
                {this.lblSBRWachtwoord, this.txtSBRWachtwoord},
                {this.lblSBRKVKNummer, this.txtSBRKVKNummer}
            };
        }
        #endregion
        #region InitialiseerScherm
        /// <summary>
        /// ZetTeksten has to run before LaadBronGegevens, because the grid headers are copied from
        /// the hidden label texts that ZetTeksten fills.
        /// </summary>
        protected void InitialiseerScherm()
        {
            //Labels tonen, PictureBox renderen
            PCSchermLayout.ZetTeksten(this, this.validationProvider, KoppelLabelsAanControls());

            // This builds all three grids and fills both combo boxes. SelecteerTabblad calls it
            // again each time the Gegevens tab is opened.
            LaadBronGegevens();
        }
        #endregion
        #region InitialiseerGridview
        /// <summary>
        /// Rebuilds the columns and context menus of all three grids and reloads tasks, SBR login
        /// fields and taxonomies. It runs every time the Gegevens data is loaded.
        /// </summary>
        private void InitialiseerGridview()
        {
            //  Gridview formateren
            this.grdvwBestanden.Columns.Clear();

            // Column Names are what the handlers use in Cells["..."] lookups, such as
            // "Verwijderen". The delete routines use index 0 for the path instead.
            DataGridViewTextBoxColumn colBestandsnaam = new DataGridViewTextBoxColumn();
            colBestandsnaam.Name = "Bestandsnaam";
            // Headers copy the text of the hidden lblTitelKolom labels. ZetTeksten runs before
            // this in InitialiseerScherm.
            colBestandsnaam.HeaderText = lblTitelKolom1.Text;
            // Every text column is read-only. Only the checkbox column, which sets no ReadOnly,
            // can be changed by the user.
            colBestandsnaam.ReadOnly = true;
            colBestandsnaam.FillWeight = 80;
            // FillWeight is relative: 80, 20, 15, 15 and 10 add up to 140, so the file name takes
            // 80/140, about 57% of the width.
            colBestandsnaam.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.grdvwBestanden.Columns.Add(colBestandsnaam);

            DataGridViewTextBoxColumn colMutatiedatum = new DataGridViewTextBoxColumn();
            colMutatiedatum.Name = "Mutatiedatum";
            colMutatiedatum.HeaderText = lblTitelKolom2.Text;
            colMutatiedatum.ReadOnly = true;
            colMutatiedatum.FillWeight = 20;
            colMutatiedatum.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.grdvwBestanden.Columns.Add(colMutatiedatum);

            DataGridViewTextBoxColumn colperiode = new DataGridViewTextBoxColumn();
            colperiode.Name = "Periode";
            colperiode.HeaderText = lblTitelKolom3.Text;
            colperiode.ReadOnly = true;
            colperiode.FillWeight = 15;
            colperiode.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.grdvwBestanden.Columns.Add(colperiode);

            DataGridViewTextBoxColumn colgrootte = new DataGridViewTextBoxColumn();
            colgrootte.Name = "Grootte";
            colgrootte.HeaderText = lblTitelKolom4.Text;
            colgrootte.ReadOnly = true;
            colgrootte.FillWeight = 15;
            // The size is shown in bytes and right-aligned, as numbers usually are.
            colgrootte.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            colgrootte.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.grdvwBestanden.Columns.Add(colgrootte);

            // The delete checkbox. Both delete routines walk all rows and act only on cells whose
            // value is this column's TrueValue.
            DataGridViewCheckBoxColumn colverwijderen = new DataGridViewCheckBoxColumn();
            colverwijderen.Name = "Verwijderen";
            colverwijderen.HeaderText = lblTitelKolom5.Text;
            // Cells hold the strings "true" and "false", while rows are added with bool false.
            // Both show unticked.
            colverwijderen.TrueValue = "true";
            colverwijderen.FalseValue = "false";
            colverwijderen.FillWeight = 10;
            colverwijderen.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.grdvwBestanden.Columns.Add(colverwijderen);

            this.menu_selecteren = new ToolStripMenuItem();
            // Menu texts come from Taalmodule under the form name plus a fixed key, so every item
            // needs a matching entry there.
            this.menu_selecteren.Text = Taalmodule.GetInstance().ControlTekst(this.NaamFormulier, "Contextmenu_Selecteren");
            // The items react to MouseDown rather than Click, so each handler closes the menu
            // itself before working.
            this.menu_selecteren.MouseDown += menu_selecteren_MouseDown;

            this.menu_deselecteren = new ToolStripMenuItem();
            this.menu_deselecteren.Text = Taalmodule.GetInstance().ControlTekst(this.NaamFormulier, "Contextmenu_Deselecteren");
            this.menu_deselecteren.MouseDown += menu_deselecteren_MouseDown;

            this.menu = new ContextMenuStrip();
            // Without the image and check margins, the strip is only as wide as its texts.
            this.menu.ShowImageMargin = false;
            this.menu.ShowCheckMargin = false;
            this.menu.Items.AddRange(new ToolStripItem[] { this.menu_selecteren, this.menu_deselecteren });

            // Assigning the strip to the grid makes it open on a right-click anywhere in the grid.
            this.grdvwBestanden.ContextMenuStrip = this.menu;

            /******************************************************************/

            this.grdvwTaakplanner.Columns.Clear();

            // The "Code" column is what the edit and delete handlers read to find the matching
            // Taak in tpbestand.
            DataGridViewTextBoxColumn colCode = new DataGridViewTextBoxColumn();
            colCode.Name = "Code";
            colCode.HeaderText = lblTitelKolom11.Text;
            colCode.ReadOnly = true;
            // 40 + 80 + 40 + 40 = 200, so the description gets 40% of the width.
            colCode.FillWeight = 40;
            colCode.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.grdvwTaakplanner.Columns.Add(colCode);

            DataGridViewTextBoxColumn colOmschrijving = new DataGridViewTextBoxColumn();
            colOmschrijving.Name = "Omschrijving";
            colOmschrijving.HeaderText = lblTitelKolom12.Text;
            colOmschrijving.ReadOnly = true;
            colOmschrijving.FillWeight = 80;
            colOmschrijving.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.grdvwTaakplanner.Columns.Add(colOmschrijving);

            DataGridViewTextBoxColumn colstart = new DataGridViewTextBoxColumn();
            colstart.Name = "Start";
            colstart.HeaderText = lblTitelKolom13.Text;
            colstart.ReadOnly = true;
            colstart.FillWeight = 40;
            colstart.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.grdvwTaakplanner.Columns.Add(colstart);

            DataGridViewTextBoxColumn colInterval = new DataGridViewTextBoxColumn();
            colInterval.Name = "Interval";
            colInterval.HeaderText = lblTitelKolom14.Text;
            colInterval.ReadOnly = true;
            colInterval.FillWeight = 40;
            colInterval.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.grdvwTaakplanner.Columns.Add(colInterval);

            this.menu_taakplanner = new ContextMenuStrip();

            this.menu_taakplanner_toevoegen = new ToolStripMenuItem();
            this.menu_taakplanner_toevoegen.Text = Taalmodule.GetInstance().ControlTekst(this.NaamFormulier, "Contextmenu_Taakplanner_Toevoegen");
            // All three task items use MouseDown, like the file menu, and close the strip
            // themselves.
            this.menu_taakplanner_toevoegen.MouseDown += new System.Windows.Forms.MouseEventHandler(this.menu_taakplanner_toevoegen_MouseDown);

            this.menu_taakplanner_wijzigen = new ToolStripMenuItem();
            this.menu_taakplanner_wijzigen.Text = Taalmodule.GetInstance().ControlTekst(this.NaamFormulier, "Contextmenu_Taakplanner_Wijzigen");
            this.menu_taakplanner_wijzigen.MouseDown += new System.Windows.Forms.MouseEventHandler(this.menu_taakplanner_wijzigen_MouseDown);

            this.menu_taakplanner_verwijderen = new ToolStripMenuItem();
            this.menu_taakplanner_verwijderen.Text = Taalmodule.GetInstance().ControlTekst(this.NaamFormulier, "Contextmenu_Taakplanner_Verwijderen");
            this.menu_taakplanner_verwijderen.MouseDown += new System.Windows.Forms.MouseEventHandler(this.menu_taakplanner_verwijderen_MouseDown);

            // Item order in the menu: add, edit, delete.
            this.menu_taakplanner.Items.AddRange(new ToolStripItem[] { this.menu_taakplanner_toevoegen, this.menu_taakplanner_wijzigen, this.menu_taakplanner_verwijderen });

            this.grdvwTaakplanner.ContextMenuStrip = this.menu_taakplanner;

            // Reads the task file from disk and fills the grid. Null means no row is preselected.
            OpvragenTaakPlanner(null);

            // The SBR fields are refilled from ConfigMgr on every grid rebuild, so text typed
            // without saving is replaced whenever Gegevens data is loaded.
            this.txtSBREMail.Text = ConfigMgr.SBREMail;
            this.txtSBRWachtwoord.Text = ConfigMgr.SBRWachtwoord;
            this.txtSBRKVKNummer.Text = ConfigMgr.SBRKVKNummer;

            /******************************************************************/

            this.grdvwTaxonomies.Columns.Clear();

            // The edit, copy and delete handlers read the selected name through Cells["Naam"].
            DataGridViewTextBoxColumn colNaam = new DataGridViewTextBoxColumn();
            colNaam.Name = "Naam";
            colNaam.HeaderText = lblTitelKolom21.Text;
            colNaam.ReadOnly = true;
            colNaam.FillWeight = 80;
            colNaam.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.grdvwTaxonomies.Columns.Add(colNaam);

            DataGridViewTextBoxColumn colPakket = new DataGridViewTextBoxColumn();
            colPakket.Name = "Naam";
            colPakket.HeaderText = lblTitelKolom22.Text;
            colPakket.ReadOnly = true;
            colPakket.FillWeight = 20;
            colPakket.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.grdvwTaxonomies.Columns.Add(colPakket);

            // The taxonomy strip, like the others, is rebuilt on every call and assigned to its
            // grid.
            this.menu_taxonomies = new ContextMenuStrip();

            this.menu_taxonomies_toevoegen = new ToolStripMenuItem();
            this.menu_taxonomies_toevoegen.Text = Taalmodule.GetInstance().ControlTekst(this.NaamFormulier, "Contextmenu_Taxonomies_Toevoegen");
            this.menu_taxonomies_toevoegen.MouseDown += new System.Windows.Forms.MouseEventHandler(this.menu_taxonomies_toevoegen_MouseDown);

            this.menu_taxonomies_wijzigen = new ToolStripMenuItem();
            this.menu_taxonomies_wijzigen.Text = Taalmodule.GetInstance().ControlTekst(this.NaamFormulier, "Contextmenu_Taxonomies_Wijzigen");
            this.menu_taxonomies_wijzigen.MouseDown += new System.Windows.Forms.MouseEventHandler(this.menu_taxonomies_wijzigen_MouseDown);

            this.menu_taxonomies_kopieren = new ToolStripMenuItem();
            this.menu_taxonomies_kopieren.Text = Taalmodule.GetInstance().ControlTekst(this.NaamFormulier, "Contextmenu_Taxonomies_Kopieren");
            this.menu_taxonomies_kopieren.MouseDown += new System.Windows.Forms.MouseEventHandler(this.menu_taxonomies_kopieren_MouseDown);

            this.menu_taxonomies_verwijderen = new ToolStripMenuItem();
            this.menu_taxonomies_verwijderen.Text = Taalmodule.GetInstance().ControlTekst(this.NaamFormulier, "Contextmenu_Taxonomies_Verwijderen");
            this.menu_taxonomies_verwijderen.MouseDown += new System.Windows.Forms.MouseEventHandler(this.menu_taxonomies_verwijderen_MouseDown);

            // Item order in the menu: add, edit, copy, delete.
            this.menu_taxonomies.Items.AddRange(new ToolStripItem[] { this.menu_taxonomies_toevoegen, this.menu_taxonomies_wijzigen, this.menu_taxonomies_kopieren, this.menu_taxonomies_verwijderen });

            this.grdvwTaxonomies.ContextMenuStrip = this.menu_taxonomies;

            // Fills the grid from the stored definitions with nothing preselected.
            OpvragenTaxonomies(null);
        }
        #endregion
        #endregion

        #region Evenementen
        #region Context Menu
        #region Bestanden Verwijderen
        #region menu_selecteren_MouseDown
        /// <summary>
        /// Ticks the delete box of every selected row. It runs on MouseDown and closes the menu
        /// first.
        /// </summary>
        private void menu_selecteren_MouseDown(object sender, MouseEventArgs e)
        {
            // Closing the strip first keeps it from staying open over the grid while the cells
            // change.
            this.menu.Close();

            // EndEdit commits any open cell edit first, so that edit cannot overwrite the value
            // set below.
            this.grdvwBestanden.EndEdit();
            // Update repaints the grid at once, so the committed edit shows before the loop
            // changes values.
            this.grdvwBestanden.Update();

            // FullRowSelect is on, so clicking any cell selects its whole row, and every such row
            // is included here.
            foreach (DataGridViewRow row in this.grdvwBestanden.SelectedRows)
            {
                // The cast to a checkbox cell always succeeds here, because InitialiseerGridview
                // always creates "Verwijderen" as a checkbox column.
                DataGridViewCheckBoxCell cel = row.Cells["Verwijderen"] as DataGridViewCheckBoxCell;

                // The cell gets TrueValue itself, because the delete routines compare cell values
                // with TrueValue using ==.
                cel.Value = cel.TrueValue;
            }
        }
        #endregion
        #region menu_deselecteren_MouseDown
        /// <summary>
        /// Unticks the delete box of every selected row, in the same way as selecting.
        /// </summary>
        private void menu_deselecteren_MouseDown(object sender, MouseEventArgs e)
        {
            this.menu.Close();

            this.grdvwBestanden.EndEdit();
            this.grdvwBestanden.Update();

            foreach (DataGridViewRow row in this.grdvwBestanden.SelectedRows)
            {
                DataGridViewCheckBoxCell cel = row.Cells["Verwijderen"] as DataGridViewCheckBoxCell;

                // FalseValue is the string "false", so a deselected cell holds the same kind of
                // value as the column's FalseValue setting.
                cel.Value = cel.FalseValue;
            }
        }
        #endregion
        #endregion 
        #region Taakplanner
        #region menu_taakplanner_toevoegen_MouseDown
        /// <summary>
        /// Adds a task. The dialog fills a new Taak, which is appended and written to the task file
        /// before the grid is reloaded from that file.
        /// </summary>
        private void menu_taakplanner_toevoegen_MouseDown(object sender, MouseEventArgs e)
        {
            // The strip is closed before the modal dialog opens, so it does not remain on screen
            // behind it.
            this.menu_taakplanner.Close();

            // The dialog works on a fresh Taak. On OK, frm.Taak is the instance that gets stored.
            FrmToevoegenWijzigenTaak frm = new FrmToevoegenWijzigenTaak(new Taak());
            if (frm.ShowDialog() == DialogResult.OK)
            {
                // The task is appended to the in-memory list first; Opslaan then writes the whole
                // list to the task file.
                this.tpbestand.Taken.Add(frm.Taak);
                tpbestand.Opslaan();

                // Reloading reads the file again and selects the row whose Code equals the new
                // task's.
                OpvragenTaakPlanner(frm.Taak);
            }
        }
        #endregion
        #region menu_taakplanner_wijzigen_MouseDown
        /// <summary>
        /// Edits the selected task; MultiSelect is off, so there is at most one selected row. The
        /// task is found by Code, and with duplicate codes the first one is used.
        /// </summary>
        private void menu_taakplanner_wijzigen_MouseDown(object sender, MouseEventArgs e)
        {
            this.menu_taakplanner.Close();

            // An empty grid or no selection ends the handler, so the lookup below always has a row
            // to read.
            if (this.grdvwTaakplanner.Rows.Count == 0)
                return;

            if (this.grdvwTaakplanner.SelectedRows.Count == 0)
                return;

            // The Code cell was filled from item.Code in OpvragenTaakPlanner, so its text matches
            // the stored code.
            string code = this.grdvwTaakplanner.SelectedRows[0].Cells["Code"].Value.ToString();
            // FirstOrDefault returns null if no stored task has this code.
            Taak seltaak = this.tpbestand.Taken.Where(x => x.Code == code).FirstOrDefault();

            // The dialog edits the Taak instance held in tpbestand.Taken directly, which is why
            // saving the file below is enough.
            FrmToevoegenWijzigenTaak frm = new FrmToevoegenWijzigenTaak(seltaak);
            if (frm.ShowDialog() == DialogResult.OK)
            {
                // Only the task file is saved here. The edit reaches the file only through the
                // Taak instance that was passed to the dialog.
                tpbestand.Opslaan();

                // Reloading reads the file again and reselects the row with the edited task's
                // Code.
                OpvragenTaakPlanner(frm.Taak);
            }
        }
        #endregion
        #region menu_taakplanner_verwijderen_MouseDown
        /// <summary>
        /// Removes the task with the selected Code and saves at once, with no confirmation.
        /// </summary>
        private void menu_taakplanner_verwijderen_MouseDown(object sender, MouseEventArgs e)
        {
            // The strip is closed before anything else, as in the other handlers.
            this.menu_taakplanner.Close();

            if (this.grdvwTaakplanner.Rows.Count == 0)
                return;

            if (this.grdvwTaakplanner.SelectedRows.Count == 0)
                return;

            // The selected row's Code identifies the task, just as in the edit handler.
            string code = this.grdvwTaakplanner.SelectedRows[0].Cells["Code"].Value.ToString();
            Taak seltaak = this.tpbestand.Taken.Where(x => x.Code == code).FirstOrDefault();

            // List.Remove returns false and changes nothing when the task is null or not in the
            // list; the file is then saved unchanged.
            this.tpbestand.Taken.Remove(seltaak);
            // The file is written straight away; there is no undo.
            tpbestand.Opslaan();

            // Reloading with null leaves no row selected.
            OpvragenTaakPlanner(null);
        }
        #endregion
        #endregion
        #region Taxonomieën
        #region menu_taxonomies_toevoegen_MouseDown
        /// <summary>
        /// A new definition opens the dialog with null. Nothing is stored here; on OK the list is
        /// only reloaded.
        /// </summary>
        private void menu_taxonomies_toevoegen_MouseDown(object sender, MouseEventArgs e)
        {
            // The strip is closed before the dialog opens.
            this.menu_taxonomies.Close();

            // Passing null tells the dialog that a new definition is being made rather than an
            // existing one edited.
            FrmToevoegenWijzigenTaxonomie frm = new FrmToevoegenWijzigenTaxonomie(null);
            if (frm.ShowDialog() == DialogResult.OK)
            {
                // The list is read again from storage, so anything the dialog stored shows up,
                // with no row preselected.
                OpvragenTaxonomies(null);
            }
        }
        #endregion
        #region menu_taxonomies_wijzigen_MouseDown
        /// <summary>
        /// Edits the taxonomy definition whose name is selected. The entry comes from a fresh read
        /// of storage, not from the grid rows.
        /// </summary>
        private void menu_taxonomies_wijzigen_MouseDown(object sender, MouseEventArgs e)
        {
            this.menu_taxonomies.Close();

            // Both guards end the handler when there is no row to read a name from.
            if (this.grdvwTaxonomies.Rows.Count == 0)
                return;

            if (this.grdvwTaxonomies.SelectedRows.Count == 0)
                return;

            // The name from the grid is looked up in a list read fresh from storage. An empty name
            // stops here.
            string naam = this.grdvwTaxonomies.SelectedRows[0].Cells["Naam"].Value.ToString();
            if (string.IsNullOrEmpty(naam))
                return;

            // Each call reads the stored list again, so this instance is not the one that
            // OpvragenTaxonomies used to fill the grid.
            var werktaxonomies = SBR_Routines.Opvragen_WerkTaxonomies();
            // If no stored entry has this name, werktaxonomie is null and the dialog opens as it
            // does for adding.
            WerkTaxonomie werktaxonomie = werktaxonomies.Where(x => x.Naam == naam).FirstOrDefault();

            // The dialog receives the entry found above, or null if nothing matched.
            FrmToevoegenWijzigenTaxonomie frm = new FrmToevoegenWijzigenTaxonomie(werktaxonomie);
            if (frm.ShowDialog() == DialogResult.OK)
            {
                // Reselection compares against werktaxonomie.Naam as it stands after the dialog
                // closed.
                OpvragenTaxonomies(werktaxonomie);
            }
        }
        #endregion
        #region menu_taxonomies_verwijderen_MouseDown
        /// <summary>
        /// Asks for confirmation, then removes the selected definition from the stored list, saves
        /// the list, deletes its file and reselects a nearby row.
        /// </summary>
        private void menu_taxonomies_verwijderen_MouseDown(object sender, MouseEventArgs e)
        {
            this.menu_taxonomies.Close();

            if (this.grdvwTaxonomies.Rows.Count == 0)
                return;

            if (this.grdvwTaxonomies.SelectedRows.Count == 0)
                return;

            // The row index is kept so that after the list is rebuilt the same position, or the
            // last row, can be selected again.
            int row = this.grdvwTaxonomies.CurrentCell.RowIndex;

            // Cancel leaves both the list and the file untouched.
            if (MessageBox.Show(Taalmodule.GetInstance().Melding(this.NaamFormulier, "Verwijder_Taxonomie"), string.Empty, MessageBoxButtons.OKCancel) == DialogResult.Cancel)
                return;

            // The name is read after the confirmation, from the row that was selected when the
            // menu was used.
            string naam = this.grdvwTaxonomies.SelectedRows[0].Cells["Naam"].Value.ToString();
            if (string.IsNullOrEmpty(naam))
                return;

            // The list is read from storage, changed in memory and written back below.
            var werktaxonomies = SBR_Routines.Opvragen_WerkTaxonomies();

            // Only the first entry with the name is removed. The null check leaves the list as it
            // was when nothing matches.
            WerkTaxonomie werktaxonomie = werktaxonomies.Where(x => x.Naam == naam).FirstOrDefault();
            if (werktaxonomie != null)
                werktaxonomies.Remove(werktaxonomie);

            // The list is saved without the entry before its file is deleted.
            SBR_Routines.Opslaan_WerkTaxonomies(werktaxonomies);

            // The definition's file path is built from its name through DirectoryMgr.
            string bestand = DirectoryMgr.VolledigPadTaxonomieBestand(werktaxonomie.Naam);
            // The file is deleted only if it exists, so a definition without a file is still
            // removed from the list.
            if (File.Exists(bestand))
                File.Delete(bestand);

            // The grid is rebuilt from storage with nothing selected; the remembered index is
            // applied below.
            OpvragenTaxonomies(null);

            // If the last definition was just deleted, there is no row left to select.
            if (this.grdvwTaxonomies.Rows.Count == 0)
                return;

            // Example: deleting row 4 of 5 leaves rows 0 to 3, so row 3 gets selected.
            if (row > this.grdvwTaxonomies.Rows.Count - 1)
                row = this.grdvwTaxonomies.Rows.Count - 1;

            // Selects the remembered position, clamped to the last row.
            this.grdvwTaxonomies.Rows[row].Selected = true;
        }
        #endregion
        #region menu_taxonomies_kopieren_MouseDown
        /// <summary>
        /// Copies a taxonomy definition and its file under a new name and selects the copy.
        /// </summary>
        private void menu_taxonomies_kopieren_MouseDown(object sender, MouseEventArgs e)
        {
            // The strip is closed before the copy starts.
            this.menu_taxonomies.Close();

            if (this.grdvwTaxonomies.Rows.Count == 0)
                return;

            if (this.grdvwTaxonomies.SelectedRows.Count == 0)
                return;

            // The current row index is read here in the same way as in the delete handler.
            int row = this.grdvwTaxonomies.CurrentCell.RowIndex;
            string naam = this.grdvwTaxonomies.SelectedRows[0].Cells["Naam"].Value.ToString();
            // An empty name ends the handler before storage is read.
            if (string.IsNullOrEmpty(naam))
                return;

            // The list is read fresh. Its count sets the starting number for the copy's name.
            var werktaxonomies = SBR_Routines.Opvragen_WerkTaxonomies();

            // The source is the first stored entry whose name matches the selected row.
            WerkTaxonomie werktaxonomie = werktaxonomies.Where(x => x.Naam == naam).FirstOrDefault();

            // The new name is the old one plus "_" and the count plus one. Example: with 3
            // definitions, copying "Jaar" gives "Jaar_4". If that name or file is already taken,
            // the number is raised until both are free.
            int volgnummer = werktaxonomies.Count() + 1;
            // Both the list and the disk are checked, so a leftover file from an earlier copy also
            // pushes the number up. Example: if "Jaar_4" exists as a file only, the copy becomes
            // "Jaar_5".
            while (werktaxonomies.Any(x => x.Naam == werktaxonomie.Naam + "_" + volgnummer.ToString()) || File.Exists(DirectoryMgr.VolledigPadTaxonomieBestand(werktaxonomie.Naam + "_" + volgnummer.ToString())))
                volgnummer++;
            // The final name uses the first free number found by the loop above.
            string newNaam = werktaxonomie.Naam + "_" + volgnummer.ToString();
            // The old and new file paths come from the same DirectoryMgr path rule.
            string oldBestand = DirectoryMgr.VolledigPadTaxonomieBestand(werktaxonomie.Naam);
            // This path does not yet exist, because the loop above only stops on a number whose
            // file is absent.
            string newBestand = DirectoryMgr.VolledigPadTaxonomieBestand(newNaam);

            // The file is copied before the list changes, so a failed copy leaves the list as it
            // was.
            File.Copy(oldBestand, newBestand);

            // Only Naam differs from the source; every other field is taken over.
            WerkTaxonomie newWerktaxonomie = new WerkTaxonomie
            {
                Naam = newNaam,
                TaxonomieNaam = werktaxonomie.TaxonomieNaam,
                TaxonomieURL = werktaxonomie.TaxonomieURL,
                DataMap = werktaxonomie.DataMap,
                Taal = werktaxonomie.Taal,
            };

            // The copy is added to the end of the list.
            werktaxonomies.Add(newWerktaxonomie);

            // Saving writes the whole list back, including the new entry.
            SBR_Routines.Opslaan_WerkTaxonomies(werktaxonomies);

            // The grid is rebuilt and the row named like the copy is selected.
            OpvragenTaxonomies(newWerktaxonomie);
        }
        #endregion
        #endregion
        #endregion
        #region Tabbladen
        #region tabGegevens_Selected
        /// <summary>
        /// Loads the log, the Gegevens data or the SQL settings when e.TabPage is the same object
        /// as the matching header panel. SelecteerTabblad does this loading for header clicks.
        /// </summary>
        private void tabSysteembeheer_Selected(object sender, TabControlEventArgs e)
        {
            //Logbestand
            if (e.TabPage == this.tabLog)
            {
                LaadLogbestand();
            }

            // Brongegevens
            if (e.TabPage == this.tabGegevens)
            {
                LaadBronGegevens();
            }

            //Sql settings
            if (e.TabPage == this.tabSysteem)
            {
                LaadSQLSettingsScherm();
            }
        }
        #endregion
        #region LaadBronGegevens
        /// <summary>
        /// Offers only administrations that are not deleted and have neither a Moederbedrijf_ID nor
        /// a Consolidatie_ID. Their child administrations are handled through the parent when files
        /// are listed and moved.
        /// </summary>
        private void LaadBronGegevens()
        {
            // Gridview formateren
            InitialiseerGridview();

            // Klantgegevens ophalen voor administratielijst
            klantrelatielijst = DataUtilities.Klantrelatielijst;

            // Combobox selectie op administratie
            this.cmbAdministratie.DataSource = klantrelatielijst.Where(x => x.Verwijderd == false &&
                                                                             string.IsNullOrEmpty(x.Moederbedrijf_ID) &&
                                                                             string.IsNullOrEmpty(x.Consolidatie_ID))
                                                             .OrderBy(x => x.Handelsnaam_Rapportage)
                                                             .ToList();
            // The list is sorted by the reporting name that the combo box shows. ToList gives the
            // binding a fixed snapshot, taken on each load.
            this.cmbAdministratie.DisplayMember = "Handelsnaam_Rapportage";
            // Handelsnaam is the key that child administrations store in Moederbedrijf_ID.
            this.cmbAdministratie.ValueMember = "Handelsnaam";
            // With nothing chosen, the file grid stays empty; OpvragenAdministratieBestanden
            // returns early without a selection.
            this.cmbAdministratie.SelectedIndex = -1;

            // Consolidatielijst opvragen.
            consolidatielijst = DataUtilities.Consolidatielijst;

            // Combobox selectie consolidatie
            this.cmbConsolidatie.DataSource = consolidatielijst.Where(x => !x.Verwijderd)
                                                               .OrderBy(x => x.ConsolidatieNaam)
                                                               .ToList();
            this.cmbConsolidatie.DisplayMember = "ConsolidatieNaam";
            this.cmbConsolidatie.ValueMember = "ConsolidatieNaam";
            // The consolidation combo box also starts with no choice, so its file list stays empty
            // until the user picks one.
            this.cmbConsolidatie.SelectedIndex = -1;

            //// Brongegevens op check zetten.
            this.rdbAdministratie.Checked = true;
        }
        #endregion
        #region LaadLogbestand
        /// <summary>
        /// Reads Lanlerix.log from the program's startup folder into the Log tab's text box in one
        /// go.
        /// </summary>
        private void LaadLogbestand()
        {
            // Kijkt of het bestand bestaat.
            string fileName = Path.Combine(Application.StartupPath, "Lanlerix.log");
            if (File.Exists(fileName))
            {
                // FileShare.ReadWrite lets the file be read while another writer still has it
                // open. If the file is missing, the box keeps its earlier text.
                using (FileStream fs = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                {
                    using (StreamReader sr = new StreamReader(fs))
                    {
                        // ReadToEnd loads the whole file, so a very large log is read fully on
                        // every visit to the tab.
                        this.txtLog.Text = sr.ReadToEnd();
                    }

                    fs.Close();
                }
            }

            // The caret moves to the end so the newest lines are in view.
            this.txtLog.SelectionStart = this.txtLog.Text.Length;
            // ScrollToCaret brings the caret position, the end of the text, into view.
            this.txtLog.ScrollToCaret();
        }
        #endregion
        #region LaadLayoutbestand
        /// <summary>
        /// Replaces the Layoutgegevens field with a fresh copy from storage, so colours picked but
        /// not saved are dropped when the tab is opened again.
        /// </summary>
        private void LaadLayoutbestand()
        {
            this.Layoutgegevens = DataUtilities.Opvragen_Layoutgegevens();

            this.chkOnlineLayout.Checked = this.Layoutgegevens.OnlineLayout;
            // FromHtml reads the colour strings that the colour buttons write with
            // ColorTranslator.ToHtml.
            this.pnlMenuAchtergrond.BackColor = ColorTranslator.FromHtml(this.Layoutgegevens.MenuAchtergrond);
            this.pnlMenuVoorgrond.BackColor = ColorTranslator.FromHtml(this.Layoutgegevens.MenuVoorgrond);
            this.pnlMenuAchtergrondGeselecteerd.BackColor = ColorTranslator.FromHtml(this.Layoutgegevens.MenuAchtergrondGeselecteerd);
            this.pnlMenuVoorgrondGeselecteerd.BackColor = ColorTranslator.FromHtml(this.Layoutgegevens.MenuVoorgrondGeselecteerd);
        }
        #endregion
        #region LaadSQLSettingsScherm
        /// <summary>
        /// Embeds the SQL server settings form inside pnlSysteem, after closing any form embedded
        /// on an earlier visit.
        /// </summary>
        private void LaadSQLSettingsScherm()
        {
            //Eerste sluiten.
            if (pnlSysteem.Controls.Count > 0)
            {

                // The controls are copied to a list first, so the loop is not walking a collection
                // that closing a form can change.
                foreach (Control control in pnlSysteem.Controls.Cast<Control>().ToList())
                {
                    if (control is Form)
                    {
                        (control as Form).Close();
                    }
                }
            }

            // A new settings form is embedded on every visit to this tab. TopLevel is set before
            // Parent in the initializer, because a top-level form cannot be given a parent.
            FrmSQLServerSettings frmsql = new FrmSQLServerSettings(false)
            {
                Hoofdscherm = this.Hoofdscherm,
                TopLevel = false,
                Parent = this.pnlSysteem,
                FormBorderStyle = FormBorderStyle.None,
                Dock = DockStyle.Fill,
                BackColor = Color.Transparent
            };
            // Show is needed for a non-top-level form to appear inside its parent panel.
            frmsql.Show();
        }
        #endregion
        #endregion
        #region Gegevens
        #region rdbAdministratie_CheckedChanged
        /// <summary>
        /// The handler does not read Checked, so it runs both when this button becomes checked and
        /// when it becomes unchecked.
        /// </summary>
        private void rdbAdministratie_CheckedChanged(object sender, EventArgs e)
        {
            //Kostenplaatsen
            this.lblAdministratie.Text = Taalmodule.GetInstance().ControlTekst(this.NaamFormulier, "rdbAdministratie");
            this.cmbAdministratie.Visible = true;
            this.cmbConsolidatie.Visible = false;

            // Refreshes the file grid for the current administration; nothing happens while none
            // is selected.
            OpvragenAdministratieBestanden();
        }
        #endregion
        #region rdbConsolidatie_CheckedChanged
        /// <summary>
        /// Like the administration handler, this runs on every change of this button's state.
        /// </summary>
        private void rdbConsolidatie_CheckedChanged(object sender, EventArgs e)
        {
            //Consolidatie
            this.lblAdministratie.Text = Taalmodule.GetInstance().ControlTekst(this.NaamFormulier, "rdbConsolidatie");
            this.cmbAdministratie.Visible = false;
            this.cmbConsolidatie.Visible = true;

            // Lists the chosen consolidation's files, or returns early while none is selected.
            OpvragenConsolidatieBestanden();
        }
        #endregion
        #region cmbAdministratie_SelectedIndexChanged_1
        /// <summary>
        /// SelectedIndexChanged also fires when code sets the data source or SelectedIndex; the
        /// listing call returns early whenever nothing is selected.
        /// </summary>
        private void cmbAdministratie_SelectedIndexChanged_1(object sender, EventArgs e)
        {
            OpvragenAdministratieBestanden();
        }
        #endregion
        #region pctbVerwijderen_Click
        private void pctbVerwijderen_Click(object sender, EventArgs e)
        {
            // && binds tighter than ||, so this returns when the visible combo box has no choice.
            // Example: consolidation shown and nothing picked ends here, before anything is
            // deleted.
            if (this.cmbAdministratie.Visible && this.cmbAdministratie.SelectedItem == null || this.cmbConsolidatie.Visible && this.cmbConsolidatie.SelectedItem == null)
                return;
            // The same SQL switch decides how the grid is filled, so listing and deleting use the
            // same storage.
            if (ConfigMgr.LanlerixSQL)
            {
                // Both branches rebuild the grid when they finish.
                Verwijderen_SQL();
            }
            else
            {
                Verwijderen_XML();
            }

            // The main screen's current source file is cleared, because it may just have been
            // moved away.
            this.Hoofdscherm.Bronbestand = null;
        }
        #endregion
        #region Verwijderen_SQL
        /// <summary>
        /// Database setup. Ticked rows that match a database source are flagged and removed through
        /// DataUtilities, then the ticked files are moved to the backup folder.
        /// </summary>
        private void Verwijderen_SQL()
        {
            //Geselecteerde rijen in grid ophalen
            this.grdvwBestanden.EndEdit();
            // Update repaints the grid so that the committed checkbox values are shown before
            // processing.
            this.grdvwBestanden.Update();

            // In administration mode this is the chosen administration; its database sources are
            // fetched below.
            Klantrelatie administratie = this.cmbAdministratie.SelectedItem as Klantrelatie;
            // The returned items are flagged in place and handed back to VerwijderenBrongegevens
            // as one list.
            List<SB_BrongegevensM> Brongegevensitems = DataUtilities.OpvragenBrongegevens(administratie);
            
            //Per geselecteerde rij in grid, staat verwijderen op true zetten.
            foreach (DataGridViewRow row in this.grdvwBestanden.Rows)
            {
                // The `as` cast gives null for any cell that is not a checkbox; the null check
                // below skips such a cell.
                DataGridViewCheckBoxCell cel = row.Cells["Verwijderen"] as DataGridViewCheckBoxCell;

                if (cel != null && cel.Value == cel.TrueValue)
                {
                    // Cell 0 holds either a database Bron or a full file path, depending on how
                    // the row was added.
                    string bron = row.Cells[0].Value.ToString();

                    // Only rows whose first cell equals a database Bron are flagged. Ticked report
                    // files have no such entry and are only moved below.
                    if (Brongegevensitems.Any(x => x.Bron == bron))
                    {
                        // With duplicate Bron values only the first entry is flagged.
                        SB_BrongegevensM brongegevensitem = Brongegevensitems.Where(x => x.Bron == bron).First();
                        brongegevensitem.Verwijderen = true;
                    }
                }
            }
        
            //Bronnen verwijderen.
            DataUtilities.VerwijderenBrongegevens(Brongegevensitems);

            //En het bestand opslaan.
            string oldFolderPath = String.Empty;
            // Both paths stay empty if neither combo box is visible, and then the Replace below
            // leaves each path unchanged.
            string newFolderPath = String.Empty;

            // Only one of the two combo boxes is visible at a time, so exactly one of these blocks
            // sets the folders.
            if (this.cmbAdministratie.Visible)
            {
                // DirectoryInfo.FullName gives the normalised absolute form, the same form
                // FileInfo.FullName gives below, so the Replace can match the folder prefix.
                DirectoryInfo oldDirInfo = new DirectoryInfo(DirectoryMgr.VolledigPadLanlerixKlantdata((this.cmbAdministratie.SelectedItem as Klantrelatie).Handelsnaam));
                DirectoryInfo newDirInfo = new DirectoryInfo(DirectoryMgr.VolledigPadBackupBestanden((this.cmbAdministratie.SelectedItem as Klantrelatie).Handelsnaam));
                oldFolderPath = oldDirInfo.FullName;
                newFolderPath = newDirInfo.FullName;
            }
            
            if (this.cmbConsolidatie.Visible)
            {
                // For a consolidation, the source is its own folder and the backup folder is built
                // from its name.
                DirectoryInfo oldDirInfo = new DirectoryInfo(DirectoryMgr.VolledigPadDirectorymetConsolidatieBestanden((this.cmbConsolidatie.SelectedItem as Consolidatie).ConsolidatieNaam));
                DirectoryInfo newDirInfo = new DirectoryInfo(DirectoryMgr.VolledigPadBackupBestanden((this.cmbConsolidatie.SelectedItem as Consolidatie).ConsolidatieNaam));
                oldFolderPath = oldDirInfo.FullName;
                newFolderPath = newDirInfo.FullName;
            }

            // A second pass over the rows moves the ticked files. It runs after the database
            // removal above.
            foreach (DataGridViewRow row in this.grdvwBestanden.Rows)
            {
                DataGridViewCheckBoxCell cel = row.Cells["Verwijderen"] as DataGridViewCheckBoxCell;

                if (cel != null && cel.Value == cel.TrueValue)
                {
                    // FileInfo.FullName normalises the cell text the same way as the folder paths
                    // above.
                    var oldInfo = new FileInfo(row.Cells[0].Value.ToString());
                    var oldPath = oldInfo.FullName;
                    // Replace swaps the source folder for the backup folder wherever it appears in
                    // the path, keeping the rest of the relative path.
                    var newPath = oldPath.Replace(oldFolderPath, newFolderPath);

                    // Bestanden zullen niet verplaatst worden als ze uit de database (bron of budget, regels) komen.
                    if (oldPath.Contains("Bron_SQL_") || oldPath.Contains("Budget_SQL_"))
                        continue;

                    // File.Move does not create folders, so the backup folder is made first.
                    if (!Directory.Exists(Path.GetDirectoryName(newPath)))
                    {
                        // CreateDirectory also creates any missing parent folders.
                        Directory.CreateDirectory(Path.GetDirectoryName(newPath));
                    }

                    try
                    {
                        // A failed move is ignored; the file remains and is listed again after the
                        // rebuild.
                        File.Move(oldPath, newPath);
                    }
                    catch { }
                }
            }

            // Gridview opnieuw opbouwen.
            if (this.cmbAdministratie.Visible)
            {
                // The rebuild lists whatever is still in place, including files whose move failed.
                OpvragenAdministratieBestanden();
            }

            if (this.cmbConsolidatie.Visible)
            {
                OpvragenConsolidatieBestanden();
            }
        }
        #endregion
        #region Verwijderen_XML
        /// <summary>
        /// Moves every ticked file of the shown administration or consolidation into its backup
        /// folder, keeping the relative path. For a Kostenplaatsadministratie the files with the
        /// same year and period of its child administrations are moved too.
        /// </summary>
        private void Verwijderen_XML()
        {
            //Geselecteerde rijen in grid ophalen
            this.grdvwBestanden.EndEdit();
            // Update repaints so that the committed values are visible before the loop reads them.
            this.grdvwBestanden.Update();

            // Exactly one of these two is set below, depending on which combo box is visible.
            Klantrelatie selectedKlantrelatie = null;
            Consolidatie selectedConsolidatie = null;

            //Folders definieren
            string oldFolderPath = string.Empty;
            string newFolderPath = string.Empty;

            //Identificeren om wat voor item het gaat, klantrelatie of consolidatie.
            if (this.cmbAdministratie.Visible)
            {
                selectedKlantrelatie = this.cmbAdministratie.SelectedItem as Klantrelatie;
                // Files of an administration live under its customer data folder, and its backups
                // under a folder named after its Handelsnaam.
                oldFolderPath = DirectoryMgr.VolledigPadLanlerixKlantdata(selectedKlantrelatie.Handelsnaam);
                newFolderPath = DirectoryMgr.VolledigPadBackupBestanden(selectedKlantrelatie.Handelsnaam);
            }

            if (this.cmbConsolidatie.Visible)
            {
                selectedConsolidatie = this.cmbConsolidatie.SelectedItem as Consolidatie;
                // For a consolidation the source is its consolidation file folder; the backup
                // folder is built from its name.
                oldFolderPath = DirectoryMgr.VolledigPadDirectorymetConsolidatieBestanden(selectedConsolidatie.ConsolidatieNaam);
                newFolderPath = DirectoryMgr.VolledigPadBackupBestanden(selectedConsolidatie.ConsolidatieNaam);
            }

            //Per geselecteerde rij in grid
            foreach (DataGridViewRow row in this.grdvwBestanden.Rows)
            {
                // The `as` cast gives null for any non-checkbox cell, and the check below skips
                // it.
                DataGridViewCheckBoxCell cel = row.Cells["Verwijderen"] as DataGridViewCheckBoxCell;

                if (cel != null && cel.Value == cel.TrueValue)
                {
                    // Cell 0 holds the full path that BijwerkenBestandenGrid stored for the row.
                    string oldItem = row.Cells[0].Value.ToString();
                    // The backup path is the file path with the source folder swapped for the
                    // backup folder. Example: source "C:\Data\X" and backup "C:\Backup\X" turn
                    // "C:\Data\X\Bron\a.xml" into "C:\Backup\X\Bron\a.xml". Trailing dots are cut
                    // from the source folder so it still matches the file path text.
                    string newItem = oldItem.Replace(oldFolderPath.TrimEnd('.'), newFolderPath);
                    
                    // File.Move does not create folders, so the target folder is made first.
                    if (!Directory.Exists(Path.GetDirectoryName(newItem)))
                    {
                        Directory.CreateDirectory(Path.GetDirectoryName(newItem));
                    }

                    // A failed move is ignored. The file stays where it was and shows up again
                    // when the grid is rebuilt below.
                    try
                    {
                        // File.Move throws if the target already exists or the source is gone; the
                        // empty catch lets the loop go on.
                        File.Move(oldItem, newItem);
                    }
                    catch { }

                    // Voor s/j groepen ook onderliggende administraties verwijderen.
                    if (this.cmbAdministratie.Visible)
                    {
                        // Only an administration flagged as Kostenplaatsadministratie drags the
                        // files of its child administrations along.
                        if (selectedKlantrelatie.Kostenplaatsadministratie)
                        {
                            // Exactly three name parts are read as type, period and year. Example:
                            // "Budget_3_2020" is a budget for period 3 of 2020,
                            // "Bronbestand_12_2019" a source for period 12 of 2019. int.Parse
                            // throws if either part is not a number.
                            string[] filename = Path.GetFileNameWithoutExtension(oldItem).Split('_');
                            if (filename.Count() == 3) // Geen consolidatie_xxxxxxx.xml
                            {
                                // The first name part must be exactly "Budget", case included. Any
                                // other three-part name, such as "Bronbestand_12_2019", is handled
                                // as a cost-centre file.
                                bool budget = filename[0] == "Budget";
                                int periode = int.Parse(filename[1]);
                                int jaar = int.Parse(filename[2]);

                                ScenarioItem selectedScenarioItem = null;
                                // A budget file needs its scenario, so that the matching budget
                                // path of each child administration can be rebuilt.
                                if (budget)
                                {
                                    // The scenario is not in the file name, so each scenario's
                                    // budget path is rebuilt and compared with this file. If
                                    // several match, the last one wins.
                                    var Scenariolijst = DataUtilities.Opvragen_Scenariogegevens(selectedKlantrelatie);
                                    // Every scenario of the selected administration is tried; the
                                    // loop does not stop at the first match.
                                    foreach (var scenarioItem in Scenariolijst)
                                    {
                                        // This is an exact, case-sensitive string comparison, so
                                        // the rebuilt path must be spelled exactly like the listed
                                        // file path.
                                        if (oldItem == DirectoryMgr.VolledigPadVanBudgetBestand(selectedKlantrelatie.Handelsnaam, jaar, periode, scenarioItem))
                                        {
                                            selectedScenarioItem = scenarioItem;
                                        }
                                    }

                                    // Skipping here leaves the budget files of the child
                                    // administrations in place for this row.
                                    if (selectedScenarioItem == null)
                                        continue; // Bestand kon niet identificeerd worden.
                                }

                                //Kostenplaatsadministratie zoeken die onder de klantrelatie hangt.
                                var Klantrelatielijst = DataUtilities.Klantrelatielijst;
                                // Child administrations are those whose Moederbedrijf_ID equals
                                // the selected Handelsnaam. Their file is rebuilt from the same
                                // year and period and moved with the same folder swap.
                                foreach (var item in Klantrelatielijst.Where(x => x.Moederbedrijf_ID == selectedKlantrelatie.Handelsnaam))
                                {
                                    // Source rows move each child's cost-centre file for the same
                                    // year and period; budget rows move each child's budget file
                                    // for the same scenario.
                                    if (!budget)
                                    {
                                        // oldItem and newItem are reused for each child's file;
                                        // the row's own file was already moved above.
                                        oldItem = DirectoryMgr.VolledigPadVanKostenplaatsenbestand(item, jaar, periode);
                                        newItem = oldItem.Replace(oldFolderPath.TrimEnd('.'), newFolderPath);

                                        if (!Directory.Exists(Path.GetDirectoryName(newItem)))
                                        {
                                            // The child's backup folder is created even if the
                                            // child has no file for this period.
                                            Directory.CreateDirectory(Path.GetDirectoryName(newItem));
                                        }

                                        try
                                        {
                                            // A missing child file makes File.Move throw, and the
                                            // empty catch skips that child.
                                            File.Move(oldItem, newItem);
                                        }
                                        catch { }
                                    }
                                    else
                                    {
                                        // The child's budget path uses the child's Handelsnaam,
                                        // the same year and period, and the scenario found for the
                                        // parent's file.
                                        oldItem = DirectoryMgr.VolledigPadVanBudgetBestand(item.Handelsnaam, jaar, periode, selectedScenarioItem);
                                        newItem = oldItem.Replace(oldFolderPath.TrimEnd('.'), newFolderPath);

                                        if (!Directory.Exists(Path.GetDirectoryName(newItem)))
                                        {
                                            // As for source files, the target folder is made
                                            // before the move.
                                            Directory.CreateDirectory(Path.GetDirectoryName(newItem));
                                        }

                                        try
                                        {
                                            // As above, a failed move is passed over silently.
                                            File.Move(oldItem, newItem);
                                        }
                                        catch { }
                                    }
                                }
                            }
                        }
                    }
                }
            }

            // Gridview opnieuw opbouwen.
            if (this.cmbAdministratie.Visible)
            {
                // The grid is rebuilt from what is now on disk, so moved files disappear and
                // failed ones stay.
                OpvragenAdministratieBestanden();
            }

            if (this.cmbConsolidatie.Visible)
            {
                OpvragenConsolidatieBestanden();
            }
        }
        #endregion
        #region cmbConsolidatie_SelectionChangeCommitted
        /// <summary>
        /// SelectionChangeCommitted fires only when the user picks an item, not when code sets
        /// SelectedIndex, so loading the combo box does not trigger a listing.
        /// </summary>
        private void cmbConsolidatie_SelectionChangeCommitted(object sender, EventArgs e)
        {
            OpvragenConsolidatieBestanden();
        }
        #endregion
        #region cmbAdministratie_SelectionChangeCommitted
        /// <summary>
        /// As with consolidations, only a choice made by the user refreshes the file list here.
        /// </summary>
        private void cmbAdministratie_SelectionChangeCommitted(object sender, EventArgs e)
        {
            OpvragenAdministratieBestanden();
        }
        #endregion
        #endregion
        #region SBR
        #region pctbOpslaanSBR_Click
        /// <summary>
        /// Stores the login and the KVK number, then tests them by logging in to the web service.
        /// The designer rule requires the KVK number to be exactly eight digits.
        /// </summary>
        private void pctbOpslaanSBR_Click(object sender, EventArgs e)
        {
            // Validatie
            if (!PCSchermLayout.ValideerControls(this.validationProvider))
                return;

            // The values are stored before the login test, so they stay saved when the login
            // fails.
            ConfigMgr.SBREMail = this.txtSBREMail.Text;
            // The password is stored as typed into ConfigMgr.
            ConfigMgr.SBRWachtwoord = this.txtSBRWachtwoord.Text;
            ConfigMgr.SBRKVKNummer = this.txtSBRKVKNummer.Text;

            // The validation above already requires both fields, so this guard only catches values
            // that ConfigMgr stores differently from what was assigned.
            if (string.IsNullOrEmpty(ConfigMgr.SBREMail) || string.IsNullOrEmpty(ConfigMgr.SBRWachtwoord))
            {
                // All three messages in this handler come from the "SBR" section of the error
                // texts, including the success message.
                MessageBox.Show(Taalmodule.GetInstance().Foutmelding("SBR", "GeenSBRInloggegevensOpgegeven"), string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);

                return;
            }

            // A new client is created for each test; nothing of it is kept on the form.
            SemansysDocumentGeneratorWebService client = new SemansysDocumentGeneratorWebService();
            // The cookie container keeps the session from LogIn so it is sent with the LogOut
            // call.
            client.CookieContainer = new System.Net.CookieContainer();
            // LogIn returns a ServiceResult whose Success flag decides the message shown.
            ServiceResult serviceResult = client.LogIn(ConfigMgr.SBREMail, ConfigMgr.SBRWachtwoord);

            if (!serviceResult.Success)
            {
                MessageBox.Show(Taalmodule.GetInstance().Foutmelding("SBR", "InloggenSBRWebserviceMislukt"), string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);

                return;
            }

            // The session is closed straight after a successful login, because this login is only
            // a test.
            client.LogOut();

            // Shows the success text with an information icon.
            MessageBox.Show(Taalmodule.GetInstance().Foutmelding("SBR", "MakenVerbindingSBRWebserviceGelukt"), string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
        }
        #endregion

        #region pctbExporterenTaken_Click
        /// <summary>
        /// The message text is fetched before the folder dialog. Nothing is exported when the
        /// dialog is cancelled.
        /// </summary>
        private void pctbExporterenTaken_Click(object sender, EventArgs e)
        {
            // The confirmation text shown after the export.
            string bericht = Taalmodule.GetInstance().Melding(this.NaamFormulier, "Taken_Aangemaakt");

            // The user picks the target folder here; cancelling exports nothing.
            FolderBrowserDialog fbd = new FolderBrowserDialog();
            if (fbd.ShowDialog() == DialogResult.OK)
            {
                // ExporterenTaken writes the task export into the chosen folder.
                DataUtilities.ExporterenTaken(fbd.SelectedPath);

                MessageBox.Show(bericht, String.Empty, MessageBoxButtons.OK);
            }

        }
        #endregion
        #region pctbLogbestandTaakplanner_Click
        /// <summary>
        /// Shows AutoLog.csv from the startup folder in a maximised modal window; nothing happens
        /// if the file is missing.
        /// </summary>
        private void pctbLogbestandTaakplanner_Click(object sender, EventArgs e)
        {
            // Kijkt of het bestand bestaat.
            string fileName = Path.Combine(Application.StartupPath, "AutoLog.csv");
            if (File.Exists(fileName))
            {
                // The window is built in code on each click rather than taken from a form class.
                Form frm = new Form();
                frm.Text = "Logbestand";
                // The new window borrows this form's icon.
                frm.Icon = this.Icon;
                frm.WindowState = FormWindowState.Maximized;

                RichTextBox txt = new RichTextBox();
                // Multiline lets the box show the file's line breaks.
                txt.Multiline = true;
                // The size comes from the new form's default 300 by 300, giving a 280 by 250 box.
                // Anchoring on all sides keeps those margins as the form maximises.
                txt.Height = frm.Height - 50;
                txt.Width = frm.Width - 20;
                // ForcedBoth keeps both scroll bars always visible.
                txt.ScrollBars = RichTextBoxScrollBars.ForcedBoth;
                txt.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
                // WordWrap wraps long lines to the box width.
                txt.WordWrap = true;

                // FileShare.ReadWrite allows reading while another process still has the file open
                // for writing.
                using (FileStream fs = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                {
                    using (StreamReader sr = new StreamReader(fs))
                    {
                        // The whole file is loaded into the box before it is added to the window.
                        txt.Text = sr.ReadToEnd();
                    }

                    fs.Close();
                }

                // The box is added after its text is set.
                frm.Controls.Add(txt);

                // Placing the caret at the end starts the view near the newest entries.
                txt.SelectionStart = txt.Text.Length;
                // ShowDialog blocks this form until the log window is closed.
                frm.ShowDialog();
            }
        }
        #endregion
        #endregion
        #region Layout
        #region pctbLayoutOpslaan_Click
        /// <summary>
        /// Refuses to save when a foreground and background colour pair is the same, then stores
        /// the settings and rebuilds the main screen.
        /// </summary>
        private void pctbLayoutOpslaan_Click(object sender, EventArgs e)
        {
            try
            {
                // Colours are HTML strings. The check runs when either one is set and refuses
                // equal strings; with both empty nothing is checked.
                if (!string.IsNullOrEmpty(this.Layoutgegevens.MenuAchtergrond) || !string.IsNullOrEmpty(this.Layoutgegevens.MenuVoorgrond))
                {
                    // This is a string comparison of the ToHtml results. Picking the same colour
                    // for both gives equal strings and stops the save.
                    if (this.Layoutgegevens.MenuAchtergrond == this.Layoutgegevens.MenuVoorgrond)
                    {
                        MessageBox.Show(Taalmodule.GetInstance().Melding(this.NaamFormulier, "VoorEnAchterKleurGelijk"), string.Empty , MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                }

                // The same check is made for the selected-item colour pair.
                if (!string.IsNullOrEmpty(this.Layoutgegevens.MenuAchtergrondGeselecteerd) || !string.IsNullOrEmpty(this.Layoutgegevens.MenuVoorgrondGeselecteerd))
                {
                    if (this.Layoutgegevens.MenuAchtergrondGeselecteerd == this.Layoutgegevens.MenuVoorgrondGeselecteerd)
                    {
                        MessageBox.Show(Taalmodule.GetInstance().Melding(this.NaamFormulier, "VoorEnAchterKleurGelijk"), string.Empty , MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                }

                // Saves the whole Layoutgegevens object, including the OnlineLayout flag.
                DataUtilities.Opslaan_Layoutgegevens(this.Layoutgegevens);

                // The main screen and its menu are rebuilt so the saved colours apply at once.
                Hoofdscherm.InitialiseerScherm();
                // The main screen's menu screen is rebuilt separately, after the main screen
                // itself.
                Hoofdscherm.MenuScherm.InitialiseerScherm();

                // Shown only after the save and both rebuilds have succeeded.
                MessageBox.Show(Taalmodule.GetInstance().Melding(this.NaamFormulier, "OpslaanLayoutgegevensGelukt"), string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch
            {
                // Any failure while saving or rebuilding ends here.
                MessageBox.Show(Taalmodule.GetInstance().Melding(this.NaamFormulier, "OpslaanLayoutgegevensMislukt"), string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
        #endregion
        #region chkOnlineLayout_Click
        /// <summary>
        /// Click fires after the CheckBox has toggled itself, so Checked already holds the new
        /// value here.
        /// </summary>
        private void chkOnlineLayout_Click(object sender, EventArgs e)
        {
            // Changes only the loaded settings. They are stored only by Opslaan.
            this.Layoutgegevens.OnlineLayout = this.chkOnlineLayout.Checked;
        }
        #endregion
        #region butMenuAchtergrond_Click
        /// <summary>
        /// Layoutgegevens is loaded only when the Layout tab is shown, and these buttons sit on
        /// that panel. The colour is kept as an HTML string and is not stored until Opslaan.
        /// </summary>
        private void butMenuAchtergrond_Click(object sender, EventArgs e)
        {
            // A new dialog opens with its default colour, not the current one. Cancel changes
            // nothing.
            ColorDialog colordialog = new ColorDialog();
            if (colordialog.ShowDialog() == DialogResult.OK)
            {
                this.Layoutgegevens.MenuAchtergrond = ColorTranslator.ToHtml(colordialog.Color);
                this.pnlMenuAchtergrond.BackColor = colordialog.Color;
            }
        }
        #endregion
        #region butMenuVoorgrond_Click
        private void butMenuVoorgrond_Click(object sender, EventArgs e)
        {
            // Same flow for the menu foreground colour.
            ColorDialog colordialog = new ColorDialog();
            if (colordialog.ShowDialog() == DialogResult.OK)
            {
                this.Layoutgegevens.MenuVoorgrond = ColorTranslator.ToHtml(colordialog.Color);
                this.pnlMenuVoorgrond.BackColor = colordialog.Color;
            }
        }
        #endregion
        #region butMenuAchtergrondGeselecteerd_Click
        private void butMenuAchtergrondGeselecteerd_Click(object sender, EventArgs e)
        {
            // Same flow for the background of the selected menu item.
            ColorDialog colordialog = new ColorDialog();
            if (colordialog.ShowDialog() == DialogResult.OK)
            {
                this.Layoutgegevens.MenuAchtergrondGeselecteerd = ColorTranslator.ToHtml(colordialog.Color);
                this.pnlMenuAchtergrondGeselecteerd.BackColor = colordialog.Color;
            }
        }
        #endregion
        #region butMenuVoorgrondGeselecteerd_Click
        private void butMenuVoorgrondGeselecteerd_Click(object sender, EventArgs e)
        {
            // Same flow for the foreground of the selected menu item.
            ColorDialog colordialog = new ColorDialog();
            if (colordialog.ShowDialog() == DialogResult.OK)
            {
                this.Layoutgegevens.MenuVoorgrondGeselecteerd = ColorTranslator.ToHtml(colordialog.Color);
                this.pnlMenuVoorgrondGeselecteerd.BackColor = colordialog.Color;
            }
        }
        #endregion
        #region pctbLayoutReset_Click
        /// <summary>
        /// Writes a freshly constructed Layoutgegevens as the stored settings, so its default
        /// values replace the old ones.
        /// </summary>
        private void pctbLayoutReset_Click(object sender, EventArgs e)
        {
            // Stores fresh default settings at once and reloads the panel from storage. Unlike
            // Opslaan, the main screen is not rebuilt here.
            Layoutgegevens layoutgegevens = new Layoutgegevens();
            DataUtilities.Opslaan_Layoutgegevens(layoutgegevens);
            // LaadLayoutbestand reads the stored defaults back, replacing the field and the
            // swatches.
            LaadLayoutbestand();
        }
        #endregion
        #endregion
        #region Overige
        #region FrmSysteembeheer_Resize
        /// <summary>
        /// Refresh repaints the panel and its children at once.
        /// </summary>
        private void FrmSysteembeheer_Resize(object sender, EventArgs e)
        {
            // pnlKader draws its own rounded border, which is redrawn after every resize.
            this.pnlKader.Refresh();
        }
        #endregion
        #endregion
        #endregion

        #region Functies
        #region OpvragenAdministratieBestanden
        /// <summary>
        /// Chooses between the database listing and the folder listing, by the same switch that the
        /// delete button uses.
        /// </summary>
        private void OpvragenAdministratieBestanden()
        {
            // Nothing is listed without a selected administration.
            if (this.cmbAdministratie.Items.Count == 0 || this.cmbAdministratie.SelectedItem == null)
                return;

            // Both listings clear the grid before filling it.
            if (ConfigMgr.LanlerixSQL)
            {
                OpvragenAdministratieBestanden_SQL();
            }
            else
            {
                OpvragenAdministratieBestanden_XML();
            }
        }
        #endregion
        #region OpvragenAdministratieBestanden_SQL
        /// <summary>
        /// Database sources come first, with empty date and size, followed by the report files of
        /// the administration and of its child administrations. Unlike the other lists, this one is
        /// not sorted.
        /// </summary>
        private void OpvragenAdministratieBestanden_SQL()
        {
            // The caller has already checked that an item is selected.
            Klantrelatie klantrelatie = this.cmbAdministratie.SelectedItem as Klantrelatie;

            // Eerst legen.
            this.grdvwBestanden.Rows.Clear();

            //Brongegevensitems uit de database opvragen.
            List<SB_BrongegevensM> regels = DataUtilities.OpvragenBrongegevens(klantrelatie);
            // Database rows get an empty date and size, because they have no file to read those
            // from.
            foreach (SB_BrongegevensM regel in regels)
            {
                // The period comes from the database row, not from a file name.
                this.grdvwBestanden.Rows.Add(regel.Bron, "", regel.Periode , "", false);
            }

            //Mappen ook nog overlopen voor backups.
            if (Directory.Exists(DirectoryMgr.VolledigPadDirectoryMetRapportages(klantrelatie.Handelsnaam)))
            {
                // Directory.GetFiles lists only the top level of the report folder, not its
                // subfolders.
                foreach (var rapportage in Directory.GetFiles(DirectoryMgr.VolledigPadDirectoryMetRapportages(klantrelatie.Handelsnaam)))
                {
                    BijwerkenBestandenGrid(rapportage);
                }
            }

            //Hulpadministraties
            foreach (Klantrelatie item in klantrelatielijst.Where(x => x.Moederbedrijf_ID == klantrelatie.Handelsnaam))
            {
                //Rapportages
                if (Directory.Exists(DirectoryMgr.VolledigPadDirectoryMetRapportages(item.Handelsnaam)))
                {
                    // Child administrations are those whose Moederbedrijf_ID equals the selected
                    // Handelsnaam; their report files are listed with the parent's.
                    foreach (var rapportage in Directory.GetFiles(DirectoryMgr.VolledigPadDirectoryMetRapportages(item.Handelsnaam)))
                    {
                        BijwerkenBestandenGrid(rapportage);
                    }
                }
            }
        }
        #endregion
        #region OpvragenAdministratieBestanden_XML
        /// <summary>
        /// Lists source files, the budget folder of every scenario and the report folder, then
        /// sorts the rows by path.
        /// </summary>
        private void OpvragenAdministratieBestanden_XML()
        {
            // The Handelsnaam names every folder that is listed below.
            string selectedAdministratie = (this.cmbAdministratie.SelectedItem as Klantrelatie).Handelsnaam;

            // Eerst legen.
            this.grdvwBestanden.Rows.Clear();

            //Eerst bronbestanden.
            if (Directory.Exists(DirectoryMgr.VolledigPadDirectoryMetBronbestanden(selectedAdministratie)))
            {
                // Only files directly in the source folder are listed.
                foreach (var bron in Directory.GetFiles(DirectoryMgr.VolledigPadDirectoryMetBronbestanden(selectedAdministratie)))
                {
                    BijwerkenBestandenGrid(bron);
                }
            }

            //Dan scenario bestanden.
            foreach (var scenarioItem in DataUtilities.Opvragen_Scenariogegevens(this.cmbAdministratie.SelectedItem as Klantrelatie))
	        {
                // Each scenario has its own budget folder, and a missing folder is skipped.
                if (Directory.Exists(DirectoryMgr.VolledigPadDirectoryMetBudgetbestanden(selectedAdministratie, scenarioItem)))
                {
                    // Budget files of every scenario end up in the same grid.
                    foreach (var budget in Directory.GetFiles(DirectoryMgr.VolledigPadDirectoryMetBudgetbestanden(selectedAdministratie, scenarioItem)))
                    {
                        BijwerkenBestandenGrid(budget);
                    }
                }
	        }

            //Rapportages
            if (Directory.Exists(DirectoryMgr.VolledigPadDirectoryMetRapportages(selectedAdministratie)))
            {
                // Report files are added last, before the sort.
                foreach (var rapportage in Directory.GetFiles(DirectoryMgr.VolledigPadDirectoryMetRapportages(selectedAdministratie)))
                {
                    BijwerkenBestandenGrid(rapportage);
                }
            }

            // Sorteren
            this.grdvwBestanden.Sort(this.grdvwBestanden.Columns[0], System.ComponentModel.ListSortDirection.Ascending);
        }
        #endregion
        #region OpvragenConsolidatieBestanden
        /// <summary>
        /// Chooses the database or the folder listing for consolidations, by the same switch.
        /// </summary>
        private void OpvragenConsolidatieBestanden()
        {
            // Returns while the combo box is empty or nothing is chosen, which leaves the grid as
            // it was.
            if ((this.cmbConsolidatie.Items.Count == 0) || (this.cmbConsolidatie.SelectedItem == null))
                return;

            if (ConfigMgr.LanlerixSQL)
            {
                OpvragenConsolidatieBestanden_SQL();
            }
            else
            {
                OpvragenConsolidatieBestanden_XML();
            }
        }                
        #endregion
        #region OpvragenConsolidatieBestanden_SQL
        /// <summary>
        /// Only the report folder is listed; consolidation data itself is not in files here.
        /// </summary>
        private void OpvragenConsolidatieBestanden_SQL()
        {
            // The consolidation name names the report folder that is listed below.
            string selectedConsolidatie = (this.cmbConsolidatie.SelectedItem as Consolidatie).ConsolidatieNaam;

            // Eerst legen.
            this.grdvwBestanden.Rows.Clear();

            //Mappen ook nog overlopen voor backups.
            if (Directory.Exists(DirectoryMgr.VolledigPadDirectoryMetRapportages(selectedConsolidatie)))
            {
                // Only the top level of the report folder is listed.
                foreach (var rapportage in Directory.GetFiles(DirectoryMgr.VolledigPadDirectoryMetRapportages(selectedConsolidatie)))
                {
                    BijwerkenBestandenGrid(rapportage);
                }
            }

            // Sorteren
            this.grdvwBestanden.Sort(this.grdvwBestanden.Columns[0], System.ComponentModel.ListSortDirection.Ascending);
        }
        #endregion
        #region OpvragenConsolidatieBestanden_XML
        private void OpvragenConsolidatieBestanden_XML()
        {
            // The consolidation name names all three folders that are listed below.
            string selectedConsolidatie = (this.cmbConsolidatie.SelectedItem as Consolidatie).ConsolidatieNaam;

            // Eerst legen.
            this.grdvwBestanden.Rows.Clear();

            //Eerst consolidatiebestanden.
            if (Directory.Exists(DirectoryMgr.VolledigPadDirectorymetConsolidatieBestanden(selectedConsolidatie)))
            {
                // Consolidation files come first, then budget files and then reports; the sort
                // below reorders them all by path.
                foreach (var consolidatie in Directory.GetFiles(DirectoryMgr.VolledigPadDirectorymetConsolidatieBestanden(selectedConsolidatie)))
                {
                    BijwerkenBestandenGrid(consolidatie);
                }
            }

            //Dan budgetbestanden.
            if (Directory.Exists(DirectoryMgr.VolledigPadDirectorymetBudgetConsolidatieBestanden(selectedConsolidatie)))
            {
                // Budget files of the consolidation have a folder of their own.
                foreach (var budget in Directory.GetFiles(DirectoryMgr.VolledigPadDirectorymetBudgetConsolidatieBestanden(selectedConsolidatie)))
                {
                    BijwerkenBestandenGrid(budget);
                }
            }

            //Mappen ook nog overlopen voor backups.
            if (Directory.Exists(DirectoryMgr.VolledigPadDirectoryMetRapportages(selectedConsolidatie)))
            {
                // Report files are listed last, before the sort.
                foreach (var rapportage in Directory.GetFiles(DirectoryMgr.VolledigPadDirectoryMetRapportages(selectedConsolidatie)))
                {
                    BijwerkenBestandenGrid(rapportage);
                }
            }

            // Sorteren
            this.grdvwBestanden.Sort(this.grdvwBestanden.Columns[0], System.ComponentModel.ListSortDirection.Ascending);
        }
        #endregion
        #region BijwerkenBestandenGrid
        /// <summary>
        /// Adds one row per file: full path, last write date as dd-MM-yyyy, the period read from
        /// the file name, size in bytes and an unticked delete box. Example:
        /// "...\Budget_3_2020.xml" gives period "3_2020".
        /// </summary>
        private void BijwerkenBestandenGrid(string path)
        {
            // Stays empty for files whose name has no known prefix.
            string periode = string.Empty;
            // These prefixes mark files that carry a period. Each is matched as the folder
            // separator + prefix + "_", so case and the leading separator must match exactly.
            var filenametranslation = new string[]{ "Bronbestand", "Consolidatie", "Budget", "Kostenplaats" };

            // The prefixes are tried in array order; the first one that yields a period ends the
            // loop.
            foreach (string type in filenametranslation)
            {
                // Example on Windows: "Budget" gives the marker "\Budget_", which matches
                // "...\Budget_3_2020.xml" but not "...\MyBudget_3_2020.xml".
                string pad = Path.DirectorySeparatorChar + type + "_";
                if (path.Contains(pad))
                {
                    // Last() takes the text after the final occurrence of the marker, so an
                    // earlier folder with the same marker in the path does not matter. ToLower
                    // lets ".XML" pass the check below.
                    periode = path.Split(new string[] { pad }, StringSplitOptions.None).Last().ToLower();
                    // Example: "C:\X\Bronbestand_3_2020.XML" splits to "3_2020.XML", lowercases to
                    // "3_2020.xml", and passes this check.
                    if (periode.Contains(".xml"))
                    {
                        // Replace removes every ".xml" in the remaining text, leaving "3_2020" in
                        // the example.
                        periode = periode.Replace(".xml", "");
                        break;
                    }
                    else
                    {
                        // A marker without ".xml" after it gives no period. The loop goes on, so a
                        // later prefix can still match.
                        periode = String.Empty;
                    }
                }
            }
            
            // FileInfo.Length and File.GetLastWriteTime read the file as it is now; a file removed
            // since the folder was listed makes Length throw.
            FileInfo info = new FileInfo(path);
            // Example date: a file last written on 5 March 2021 shows "05-03-2021". The size is
            // stored as the text of its byte count.
            this.grdvwBestanden.Rows.Add(path, File.GetLastWriteTime(path).ToString("dd-MM-yyyy"), periode , info.Length.ToString() , false);
        }
        #endregion
        #region OpvragenTaakPlanner
        /// <summary>
        /// Reloads the task file, refills the grid and selects the row whose Code matches the given
        /// task, if one is given.
        /// </summary>
        private void OpvragenTaakPlanner(Taak selecteertaak)
        {
            string DAGELIJKS = Taalmodule.GetInstance().ControlTekst(this.NaamFormulier, "DAGELIJKS");
            string WEKELIJKS = Taalmodule.GetInstance().ControlTekst(this.NaamFormulier, "WEKELIJKS");
            string MAANDELIJKS = Taalmodule.GetInstance().ControlTekst(this.NaamFormulier, "MAANDELIJKS");

            // Clearing first means the grid only ever shows what was just read.
            this.grdvwTaakplanner.Rows.Clear();

            // The task file is read anew and tpbestand is replaced, so the menu handlers always
            // work on the list as it was last read from disk.
            this.tpbestand = new TaakplannerBestand(DirectoryMgr.VolledigPadVanBestandTaakplanner());
            // Inlezen fills Taken from the file at the path given to the constructor.
            this.tpbestand.Inlezen();

            // Rows follow the order of the tasks in the file.
            foreach (Taak item in this.tpbestand.Taken)
            {
                // AllowUserToAddRows is off, so RowCount - 1 is the row just added.
                this.grdvwTaakplanner.Rows.Add(item.Code, item.Omschrijving, item.Start.ToString("dd-MM-yyy HH:mm"), item.Interval);

                // Selecteren indien aanmaak.
                if ((selecteertaak != null) && (item.Code == selecteertaak.Code))
                    this.grdvwTaakplanner.Rows[this.grdvwTaakplanner.RowCount - 1].Selected = true;
            }
        }
        #endregion
        #region OpvragenTaxonomies
        /// <summary>
        /// Refills the taxonomy grid from storage and selects the row whose Naam matches the given
        /// definition, if one is given.
        /// </summary>
        private void OpvragenTaxonomies(WerkTaxonomie selwerktaxonomie)
        {
            // Each call reads the stored list again, so the grid always reflects storage.
            var werktaxonomies = SBR_Routines.Opvragen_WerkTaxonomies();

            // The grid is cleared before the rows are added again.
            this.grdvwTaxonomies.Rows.Clear();

            foreach (WerkTaxonomie item in werktaxonomies)
            {
                string naam = item.Naam;
                // The second column shows the definition's DataMap.
                string pakket = item.DataMap;

                // AllowUserToAddRows is off, so RowCount - 1 is the row just added, and a match
                // with the given name is selected.
                this.grdvwTaxonomies.Rows.Add(naam, pakket);

                // Selecteren indien aanmaak.
                if ((selwerktaxonomie != null) && (item.Naam == selwerktaxonomie.Naam))
                    this.grdvwTaxonomies.Rows[this.grdvwTaxonomies.RowCount - 1].Selected = true;
            }
        }
        #endregion

        /// <summary>
        /// Opens the registration dialog prefilled from the settings. Afterwards only the e-mail
        /// and password fields are refreshed; the KVK field keeps what was typed.
        /// </summary>
        private void butAanvragen_Click(object sender, EventArgs e)
        {
            // The registration form is prefilled with the Lanlerix credentials from SBR_Routines
            // and the company and contact details from ConfigMgr.
            Registratie registratie = new Registratie
            {
                Type = RegistratieType.Lanlerix,
                Gebruikersnaam = SBR_Routines.Lanlerix_EMail,
                Wachtwoord = SBR_Routines.Lanlerix_Wachtwoord,
                Bedrijfsnaam = ConfigMgr.SBRBedrijfsnaam,
                Adres = ConfigMgr.SBRAdres,
                Postcode = ConfigMgr.SBRPostcode,
                Plaats = ConfigMgr.SBRPlaats,
                KVKNummer = ConfigMgr.SBRKVKNummer,
                Intermediair = ConfigMgr.SBRIntermediair,
                Achternaam = ConfigMgr.SBRAchternaam,
                Voornaam = ConfigMgr.SBRVoornaam,
                EMail = ConfigMgr.SBREMail,
            };

            // The dialog receives the Registratie object through its property before it is shown.
            FrmSBRRegistreren frmRegistreren = new FrmSBRRegistreren
            {
                Registratie = registratie,
            };

            // The result of the dialog is not checked; the fields below are refreshed either way.
            frmRegistreren.ShowDialog();

            // Only the e-mail and password are read back from ConfigMgr after the dialog.
            this.txtSBREMail.Text = ConfigMgr.SBREMail;
            this.txtSBRWachtwoord.Text = ConfigMgr.SBRWachtwoord;
        }

        #region (private, protected void SelecteerTabblad(Control control)
        /// <summary>
        /// Wired to every header panel and every title label, so a click on either opens the tab.
        /// </summary>
        private void tabTabblad_Click(object sender, EventArgs e)
        {
            // sender is the header panel or label that was clicked; its Name decides the tab.
            Control control = sender as Control;
            SelecteerTabblad(control);
            return;
        }

        /// <summary>
        /// Shows one tab. Every title turns black, the chosen title gets the highlight colour, the
        /// marker moves under it, its data is loaded and only its panel stays visible.
        /// </summary>
        private void SelecteerTabblad(Control control)
        {
            // Every title is reset first, so only one stays highlighted.
            ttxGegevens.ForeColor = Color.Black;
            ttxTaakplanner.ForeColor = Color.Black;
            ttxSysteem.ForeColor = Color.Black;
            ttxSBR.ForeColor = Color.Black;
            ttxLog.ForeColor = Color.Black;
            ttxLayout.ForeColor = Color.Black;

            // The tab is picked from the control name, so both the tab panel and its title label
            // work. The name must contain one of the six words; otherwise labelcontrol stays null
            // and setting its colour throws.
            bool isGegevens = control.Name.Contains("Gegevens");
            bool isTaak = control.Name.Contains("Taak");
            bool isSysteem = control.Name.Contains("Systeem");
            bool isSBR = control.Name.Contains("SBR");
            bool isLog = control.Name.Contains("Log");
            bool isLayout = control.Name.Contains("Layout");

            // Stays null when no word matches, as the comment above describes.
            Control labelcontrol = null;
            if (isGegevens)
            {
                labelcontrol = this.ttxGegevens;
            }
            if (isTaak)
            {
                labelcontrol = this.ttxTaakplanner;
            }
            if (isSysteem)
            {
                labelcontrol = this.ttxSysteem;
            }
            if (isSBR)
            {
                labelcontrol = this.ttxSBR;
            }
            if (isLog)
            {
                labelcontrol = this.ttxLog;
            }
            if (isLayout)
            {
                labelcontrol = this.ttxLayout;
            }

            // The chosen title gets the fixed highlight colour.
            labelcontrol.ForeColor = ColorTranslator.FromHtml("#E84E14");

            // The marker becomes visible at the first selection; it starts hidden.
            picSelectie.Visible = true;
            // Example: tabGegevens at X 13 with a title 72 wide puts the 20-wide marker at 13 + 36
            // - 8 = 41, roughly centred under the title.
            picSelectie.Location = new Point(((labelcontrol.Parent as Panel).Location.X + (labelcontrol.Size.Width / 2) - 8), picSelectie.Location.Y);

            // The Taakplanner and SBR panels are not reloaded here; their grids are filled by
            // InitialiseerGridview.
            if (isGegevens)
            {
                LaadBronGegevens();
            }

            if (isSysteem)
            {
                LaadSQLSettingsScherm();
            }

            if (isLog)
            {
                LaadLogbestand();
            }

            if (isLayout)
            {
                LaadLayoutbestand();
            }

            // Each content panel's visibility is set from the same flags, so exactly one panel
            // shows when exactly one word matched.
            pnlGegevens.Visible = isGegevens;
            pnlTaakplanner.Visible = isTaak;
            pnlSysteem.Visible = isSysteem;
            pnlSBR.Visible = isSBR;
            pnlLog.Visible = isLog;
            pnlLayout.Visible = isLayout;
        }
        #endregion

        #region customPanel1_BorderEvent
        private void customPanel1_BorderEvent(object sender, EventArgs e)
        {

        }
        #endregion

        #region VerwijderTab
        /// <summary>
        /// Hides a tab and moves every tab from its position onward left by its width, closing the
        /// gap.
        /// </summary>
        private void VerwijderTab(Panel panel)
        {
            // A hidden tab can no longer be clicked, so its panel is never shown.
            panel.Visible = false;
            // Tags are "tab" plus the position, so Substring(3) gives the number, e.g. "tab4"
            // gives 4. A tag in any other form makes int.Parse throw.
            int index = int.Parse(panel.Tag.ToString().Substring(3));

            // Example for tabSBR ("tab4", width 141): tab4 to tab7 move 141 to the left, so tabLog
            // goes from 581 to 440 and tabLayout from 723 to 582. The hidden tab moves too. Only
            // tab1 to tab6 exist, and only direct children of the form are searched.
            for (int i = index; i < 8; i++)
            {
                // For each position, the loop searches the form's direct children for the control
                // with that Tag.
                foreach (Control control in this.Controls)
                {
                    // Controls without a Tag, such as the hidden title labels and pnlKader, are
                    // skipped.
                    if (control.Tag != null)
                    {
                        if (control.Tag.ToString() == "tab" + i.ToString())
                        {
                            // The move equals the hidden panel's width, 141 for every header
                            // panel.
                            control.Location = new Point(control.Location.X - panel.Width, control.Location.Y);
                            // Only the first control with a given Tag is moved.
                            break;
                        }
                    }
                }
            }
        }
        #endregion

        #region tcSysteembeheer_BorderEvent
        /// <summary>
        /// Shows the Gegevens tab. Every panel starts hidden in the designer.
        /// </summary>
        private void tcSysteembeheer_BorderEvent(object sender, EventArgs e)
        {
            // Runs when pnlKader raises its BorderEvent, so that a tab is shown even though every
            // panel starts hidden.
            SelecteerTabblad(this.tabGegevens);
        }
        #endregion

        #endregion

        #region Dispose
        /// <summary>
        /// Disposes the component container along with the form; the controls themselves are
        /// disposed by the base Form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The components container is disposed only when disposing is true and the container
            // was created.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base class disposes the form and its child controls.
            base.Dispose(disposing);
        }
        #endregion

        #region InitializeComponent
        /// <summary>
        /// Creates every control, applies the fonts, colours, positions and Tags, sets the SBR
        /// validation rules and wires all event handlers. The constructor calls it before anything
        /// else.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmSysteembeheer));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            Noogen.Validation.ValidationRule validationRule1 = new Noogen.Validation.ValidationRule();
            Noogen.Validation.ValidationRule validationRule2 = new Noogen.Validation.ValidationRule();
            Noogen.Validation.ValidationRule validationRule3 = new Noogen.Validation.ValidationRule();
            this.validationProvider = new Noogen.Validation.ValidationProvider(this.components);
            this.lblTitelKolom2 = new System.Windows.Forms.Label();
            this.lblTitelKolom1 = new System.Windows.Forms.Label();
            this.lblTitelKolom3 = new System.Windows.Forms.Label();
            this.lblTitelKolom4 = new System.Windows.Forms.Label();
            this.lblTitelKolom5 = new System.Windows.Forms.Label();
            this.lblTitelKolom14 = new System.Windows.Forms.Label();
            this.lblTitelKolom13 = new System.Windows.Forms.Label();
            this.lblTitelKolom11 = new System.Windows.Forms.Label();
            this.lblTitelKolom12 = new System.Windows.Forms.Label();
            this.lblTitelKolom21 = new System.Windows.Forms.Label();
            this.lblTitelKolom22 = new System.Windows.Forms.Label();
            this.tabLog = new System.Windows.Forms.Panel();
            this.ttxLog = new System.Windows.Forms.Label();
            this.tabSBR = new System.Windows.Forms.Panel();
            this.ttxSBR = new System.Windows.Forms.Label();
            this.tabSysteem = new System.Windows.Forms.Panel();
            this.ttxSysteem = new System.Windows.Forms.Label();
            this.tabTaakplanner = new System.Windows.Forms.Panel();
            this.ttxTaakplanner = new System.Windows.Forms.Label();
            this.tabGegevens = new System.Windows.Forms.Panel();
            this.ttxGegevens = new System.Windows.Forms.Label();
            this.picSelectie = new System.Windows.Forms.PictureBox();
            this.tabLayout = new System.Windows.Forms.Panel();
            this.ttxLayout = new System.Windows.Forms.Label();
            this.pnlKader = new CustomPanel();
            this.pnlLayout = new System.Windows.Forms.Panel();
            this.lblLayoutReset = new System.Windows.Forms.Label();
            this.pctbLayoutReset = new System.Windows.Forms.PictureBox();
            this.grpMenu = new System.Windows.Forms.GroupBox();
            this.pnlMenuVoorgrondGeselecteerd = new System.Windows.Forms.Panel();
            this.pnlMenuAchtergrondGeselecteerd = new System.Windows.Forms.Panel();
            this.pnlMenuVoorgrond = new System.Windows.Forms.Panel();
            this.pnlMenuAchtergrond = new System.Windows.Forms.Panel();
            this.butMenuVoorgrondGeselecteerd = new System.Windows.Forms.Button();
            this.butMenuAchtergrondGeselecteerd = new System.Windows.Forms.Button();
            this.butMenuVoorgrond = new System.Windows.Forms.Button();
            this.butMenuAchtergrond = new System.Windows.Forms.Button();
            this.lblMenuVoorgrond = new System.Windows.Forms.Label();
            this.lblMenuVoorgrondGeselecteerd = new System.Windows.Forms.Label();
            this.lblMenuAchtergrond = new System.Windows.Forms.Label();
            this.lblMenuAchtergrondGeselecteerd = new System.Windows.Forms.Label();
            this.lblLayoutOpslaan = new System.Windows.Forms.Label();
            this.pctbLayoutOpslaan = new System.Windows.Forms.PictureBox();
            this.chkOnlineLayout = new System.Windows.Forms.CheckBox();
            this.lblOnlineLayout = new System.Windows.Forms.Label();
            this.pnlGegevens = new System.Windows.Forms.Panel();
            this.lblVerwijderen = new System.Windows.Forms.Label();
            this.rdbAdministratie = new System.Windows.Forms.RadioButton();
            this.pctbVerwijderen = new System.Windows.Forms.PictureBox();
            this.rdbConsolidatie = new System.Windows.Forms.RadioButton();
            this.grdvwBestanden = new System.Windows.Forms.DataGridView();
            this.lblAdministratie = new System.Windows.Forms.Label();
            this.cmbAdministratie = new System.Windows.Forms.ComboBox();
            this.cmbConsolidatie = new System.Windows.Forms.ComboBox();
            this.pnlTaakplanner = new System.Windows.Forms.Panel();
            this.lblExporterenTaken = new System.Windows.Forms.Label();
            this.pctbExporterenTaken = new System.Windows.Forms.PictureBox();
            this.lblLogbestandTaakplanner = new System.Windows.Forms.Label();
            this.grdvwTaakplanner = new System.Windows.Forms.DataGridView();
            this.pctbLogbestandTaakplanner = new System.Windows.Forms.PictureBox();
            this.pnlSBR = new System.Windows.Forms.Panel();
            this.lblOpslaanSBR = new System.Windows.Forms.Label();
            this.pctbOpslaanSBR = new System.Windows.Forms.PictureBox();
            this.grdvwTaxonomies = new System.Windows.Forms.DataGridView();
            this.label1 = new System.Windows.Forms.Label();
            this.grpSBR = new System.Windows.Forms.GroupBox();
            this.txtSBRKVKNummer = new System.Windows.Forms.TextBox();
            this.lblSBRKVKNummer = new System.Windows.Forms.Label();
            this.butRegistreren = new System.Windows.Forms.Button();
            this.lblSBRWachtwoord = new System.Windows.Forms.Label();
            this.txtSBRWachtwoord = new System.Windows.Forms.TextBox();
            this.txtSBREMail = new System.Windows.Forms.TextBox();
            this.lblSBREMail = new System.Windows.Forms.Label();
            this.pnlLog = new System.Windows.Forms.Panel();
            this.txtLog = new System.Windows.Forms.RichTextBox();
            this.pnlSysteem = new System.Windows.Forms.Panel();
            this.tabLog.SuspendLayout();
            this.tabSBR.SuspendLayout();
            this.tabSysteem.SuspendLayout();
            this.tabTaakplanner.SuspendLayout();
            this.tabGegevens.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picSelectie)).BeginInit();
            this.tabLayout.SuspendLayout();
            this.pnlKader.SuspendLayout();
            this.pnlLayout.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pctbLayoutReset)).BeginInit();
            this.grpMenu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pctbLayoutOpslaan)).BeginInit();
            this.pnlGegevens.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pctbVerwijderen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdvwBestanden)).BeginInit();
            this.pnlTaakplanner.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pctbExporterenTaken)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdvwTaakplanner)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctbLogbestandTaakplanner)).BeginInit();
            this.pnlSBR.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pctbOpslaanSBR)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdvwTaxonomies)).BeginInit();
            this.grpSBR.SuspendLayout();
            this.pnlLog.SuspendLayout();
            this.SuspendLayout();
            // 
            // validationProvider
            // 
            this.validationProvider.Icon = ((System.Drawing.Icon)(resources.GetObject("validationProvider.Icon")));
            // 
            // lblTitelKolom2
            // 
            this.lblTitelKolom2.AutoSize = true;
            this.lblTitelKolom2.Location = new System.Drawing.Point(910, 123);
            this.lblTitelKolom2.Name = "lblTitelKolom2";
            this.lblTitelKolom2.Size = new System.Drawing.Size(62, 13);
            this.lblTitelKolom2.TabIndex = 78;
            this.lblTitelKolom2.Text = "TitelKolom2";
            this.lblTitelKolom2.Visible = false;
            // 
            // lblTitelKolom1
            // 
            this.lblTitelKolom1.AutoSize = true;
            this.lblTitelKolom1.Location = new System.Drawing.Point(910, 97);
            this.lblTitelKolom1.Name = "lblTitelKolom1";
            this.lblTitelKolom1.Size = new System.Drawing.Size(62, 13);
            this.lblTitelKolom1.TabIndex = 83;
            this.lblTitelKolom1.Text = "TitelKolom1";
            this.lblTitelKolom1.Visible = false;
            // 
            // lblTitelKolom3
            // 
            this.lblTitelKolom3.AutoSize = true;
            this.lblTitelKolom3.Location = new System.Drawing.Point(910, 145);
            this.lblTitelKolom3.Name = "lblTitelKolom3";
            this.lblTitelKolom3.Size = new System.Drawing.Size(62, 13);
            this.lblTitelKolom3.TabIndex = 87;
            this.lblTitelKolom3.Text = "TitelKolom3";
            this.lblTitelKolom3.Visible = false;
            // 
            // lblTitelKolom4
            // 
            this.lblTitelKolom4.AutoSize = true;
            this.lblTitelKolom4.Location = new System.Drawing.Point(910, 173);
            this.lblTitelKolom4.Name = "lblTitelKolom4";
            this.lblTitelKolom4.Size = new System.Drawing.Size(62, 13);
            this.lblTitelKolom4.TabIndex = 88;
            this.lblTitelKolom4.Text = "TitelKolom4";
            this.lblTitelKolom4.Visible = false;
            // 
            // lblTitelKolom5
            // 
            this.lblTitelKolom5.AutoSize = true;
            this.lblTitelKolom5.Location = new System.Drawing.Point(910, 194);
            this.lblTitelKolom5.Name = "lblTitelKolom5";
            this.lblTitelKolom5.Size = new System.Drawing.Size(62, 13);
            this.lblTitelKolom5.TabIndex = 89;
            this.lblTitelKolom5.Text = "TitelKolom5";
            this.lblTitelKolom5.Visible = false;
            // 
            // lblTitelKolom14
            // 
            this.lblTitelKolom14.AutoSize = true;
            this.lblTitelKolom14.Location = new System.Drawing.Point(911, 289);
            this.lblTitelKolom14.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblTitelKolom14.Name = "lblTitelKolom14";
            this.lblTitelKolom14.Size = new System.Drawing.Size(68, 13);
            this.lblTitelKolom14.TabIndex = 97;
            this.lblTitelKolom14.Text = "TitelKolom14";
            this.lblTitelKolom14.Visible = false;
            // 
            // lblTitelKolom13
            // 
            this.lblTitelKolom13.AutoSize = true;
            this.lblTitelKolom13.Location = new System.Drawing.Point(910, 268);
            this.lblTitelKolom13.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblTitelKolom13.Name = "lblTitelKolom13";
            this.lblTitelKolom13.Size = new System.Drawing.Size(68, 13);
            this.lblTitelKolom13.TabIndex = 96;
            this.lblTitelKolom13.Text = "TitelKolom13";
            this.lblTitelKolom13.Visible = false;
            // 
            // lblTitelKolom11
            // 
            this.lblTitelKolom11.AutoSize = true;
            this.lblTitelKolom11.Location = new System.Drawing.Point(910, 218);
            this.lblTitelKolom11.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblTitelKolom11.Name = "lblTitelKolom11";
            this.lblTitelKolom11.Size = new System.Drawing.Size(68, 13);
            this.lblTitelKolom11.TabIndex = 95;
            this.lblTitelKolom11.Text = "TitelKolom11";
            this.lblTitelKolom11.Visible = false;
            // 
            // lblTitelKolom12
            // 
            this.lblTitelKolom12.AutoSize = true;
            this.lblTitelKolom12.Location = new System.Drawing.Point(910, 243);
            this.lblTitelKolom12.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblTitelKolom12.Name = "lblTitelKolom12";
            this.lblTitelKolom12.Size = new System.Drawing.Size(68, 13);
            this.lblTitelKolom12.TabIndex = 94;
            this.lblTitelKolom12.Text = "TitelKolom12";
            this.lblTitelKolom12.Visible = false;
            // 
            // lblTitelKolom21
            // 
            this.lblTitelKolom21.AutoSize = true;
            this.lblTitelKolom21.Location = new System.Drawing.Point(911, 309);
            this.lblTitelKolom21.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblTitelKolom21.Name = "lblTitelKolom21";
            this.lblTitelKolom21.Size = new System.Drawing.Size(68, 13);
            this.lblTitelKolom21.TabIndex = 98;
            this.lblTitelKolom21.Text = "TitelKolom21";
            this.lblTitelKolom21.Visible = false;
            // 
            // lblTitelKolom22
            // 
            this.lblTitelKolom22.AutoSize = true;
            this.lblTitelKolom22.Location = new System.Drawing.Point(911, 335);
            this.lblTitelKolom22.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblTitelKolom22.Name = "lblTitelKolom22";
            this.lblTitelKolom22.Size = new System.Drawing.Size(68, 13);
            this.lblTitelKolom22.TabIndex = 99;
            this.lblTitelKolom22.Text = "TitelKolom22";
            this.lblTitelKolom22.Visible = false;
            // 
            // tabLog
            // 
            this.tabLog.BackColor = System.Drawing.Color.WhiteSmoke;
            this.tabLog.Controls.Add(this.ttxLog);
            this.tabLog.Location = new System.Drawing.Point(581, 13);
            this.tabLog.Name = "tabLog";
            this.tabLog.Size = new System.Drawing.Size(141, 36);
            this.tabLog.TabIndex = 4;
            this.tabLog.Tag = "tab5";
            this.tabLog.Click += new System.EventHandler(this.tabTabblad_Click);
            // 
            // ttxLog
            // 
            this.ttxLog.AutoSize = true;
            this.ttxLog.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ttxLog.Location = new System.Drawing.Point(3, 12);
            this.ttxLog.Name = "ttxLog";
            this.ttxLog.Size = new System.Drawing.Size(31, 14);
            this.ttxLog.TabIndex = 55;
            this.ttxLog.Text = "Log";
            this.ttxLog.Click += new System.EventHandler(this.tabTabblad_Click);
            // 
            // tabSBR
            // 
            this.tabSBR.BackColor = System.Drawing.Color.WhiteSmoke;
            this.tabSBR.Controls.Add(this.ttxSBR);
            this.tabSBR.Location = new System.Drawing.Point(439, 13);
            this.tabSBR.Name = "tabSBR";
            this.tabSBR.Size = new System.Drawing.Size(141, 36);
            this.tabSBR.TabIndex = 3;
            this.tabSBR.Tag = "tab4";
            this.tabSBR.Click += new System.EventHandler(this.tabTabblad_Click);
            // 
            // ttxSBR
            // 
            this.ttxSBR.AutoSize = true;
            this.ttxSBR.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ttxSBR.Location = new System.Drawing.Point(3, 12);
            this.ttxSBR.Name = "ttxSBR";
            this.ttxSBR.Size = new System.Drawing.Size(34, 14);
            this.ttxSBR.TabIndex = 55;
            this.ttxSBR.Text = "SBR";
            this.ttxSBR.Click += new System.EventHandler(this.tabTabblad_Click);
            // 
            // tabSysteem
            // 
            this.tabSysteem.BackColor = System.Drawing.Color.WhiteSmoke;
            this.tabSysteem.Controls.Add(this.ttxSysteem);
            this.tabSysteem.Location = new System.Drawing.Point(297, 13);
            this.tabSysteem.Name = "tabSysteem";
            this.tabSysteem.Size = new System.Drawing.Size(141, 36);
            this.tabSysteem.TabIndex = 2;
            this.tabSysteem.Tag = "tab3";
            this.tabSysteem.Click += new System.EventHandler(this.tabTabblad_Click);
            // 
            // ttxSysteem
            // 
            this.ttxSysteem.AutoSize = true;
            this.ttxSysteem.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ttxSysteem.Location = new System.Drawing.Point(3, 12);
            this.ttxSysteem.Name = "ttxSysteem";
            this.ttxSysteem.Size = new System.Drawing.Size(64, 14);
            this.ttxSysteem.TabIndex = 55;
            this.ttxSysteem.Text = "Systeem";
            this.ttxSysteem.Click += new System.EventHandler(this.tabTabblad_Click);
            // 
            // tabTaakplanner
            // 
            this.tabTaakplanner.BackColor = System.Drawing.Color.WhiteSmoke;
            this.tabTaakplanner.Controls.Add(this.ttxTaakplanner);
            this.tabTaakplanner.Location = new System.Drawing.Point(155, 13);
            this.tabTaakplanner.Name = "tabTaakplanner";
            this.tabTaakplanner.Size = new System.Drawing.Size(141, 36);
            this.tabTaakplanner.TabIndex = 1;
            this.tabTaakplanner.Tag = "tab2";
            this.tabTaakplanner.Click += new System.EventHandler(this.tabTabblad_Click);
            // 
            // ttxTaakplanner
            // 
            this.ttxTaakplanner.AutoSize = true;
            this.ttxTaakplanner.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ttxTaakplanner.Location = new System.Drawing.Point(3, 12);
            this.ttxTaakplanner.Name = "ttxTaakplanner";
            this.ttxTaakplanner.Size = new System.Drawing.Size(89, 14);
            this.ttxTaakplanner.TabIndex = 55;
            this.ttxTaakplanner.Text = "Taakplanner";
            this.ttxTaakplanner.Click += new System.EventHandler(this.tabTabblad_Click);
            // 
            // tabGegevens
            // 
            this.tabGegevens.BackColor = System.Drawing.Color.WhiteSmoke;
            this.tabGegevens.Controls.Add(this.ttxGegevens);
            this.tabGegevens.Location = new System.Drawing.Point(13, 13);
            this.tabGegevens.Name = "tabGegevens";
            this.tabGegevens.Size = new System.Drawing.Size(141, 36);
            this.tabGegevens.TabIndex = 0;
            this.tabGegevens.Tag = "tab1";
            this.tabGegevens.Click += new System.EventHandler(this.tabTabblad_Click);
            // 
            // ttxGegevens
            // 
            this.ttxGegevens.AutoSize = true;
            this.ttxGegevens.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ttxGegevens.Location = new System.Drawing.Point(3, 12);
            this.ttxGegevens.Name = "ttxGegevens";
            this.ttxGegevens.Size = new System.Drawing.Size(72, 14);
            this.ttxGegevens.TabIndex = 0;
            this.ttxGegevens.Text = "Gegevens";
            this.ttxGegevens.Click += new System.EventHandler(this.tabTabblad_Click);
            // 
            // picSelectie
            // 
            this.picSelectie.BackColor = System.Drawing.Color.WhiteSmoke;
            this.picSelectie.Image = ((System.Drawing.Image)(resources.GetObject("picSelectie.Image")));
            this.picSelectie.Location = new System.Drawing.Point(13, 52);
            this.picSelectie.Name = "picSelectie";
            this.picSelectie.Size = new System.Drawing.Size(20, 10);
            this.picSelectie.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picSelectie.TabIndex = 106;
            this.picSelectie.TabStop = false;
            this.picSelectie.Visible = false;
            // 
            // tabLayout
            // 
            this.tabLayout.BackColor = System.Drawing.Color.WhiteSmoke;
            this.tabLayout.Controls.Add(this.ttxLayout);
            this.tabLayout.Location = new System.Drawing.Point(723, 13);
            this.tabLayout.Name = "tabLayout";
            this.tabLayout.Size = new System.Drawing.Size(141, 36);
            this.tabLayout.TabIndex = 5;
            this.tabLayout.Tag = "tab6";
            this.tabLayout.Click += new System.EventHandler(this.tabTabblad_Click);
            // 
            // ttxLayout
            // 
            this.ttxLayout.AutoSize = true;
            this.ttxLayout.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ttxLayout.Location = new System.Drawing.Point(3, 12);
            this.ttxLayout.Name = "ttxLayout";
            this.ttxLayout.Size = new System.Drawing.Size(86, 14);
            this.ttxLayout.TabIndex = 55;
            this.ttxLayout.Text = "Vormgeving";
            this.ttxLayout.Click += new System.EventHandler(this.tabTabblad_Click);
            // 
            // pnlKader
            // 
            this.pnlKader.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlKader.BackColor = System.Drawing.Color.White;
            this.pnlKader.BorderRadius = "";
            this.pnlKader.Controls.Add(this.pnlLayout);
            this.pnlKader.Controls.Add(this.pnlGegevens);
            this.pnlKader.Controls.Add(this.pnlTaakplanner);
            this.pnlKader.Controls.Add(this.pnlSBR);
            this.pnlKader.Controls.Add(this.pnlLog);
            this.pnlKader.Controls.Add(this.pnlSysteem);
            this.pnlKader.Location = new System.Drawing.Point(13, 60);
            this.pnlKader.Name = "pnlKader";
            this.pnlKader.Size = new System.Drawing.Size(909, 538);
            this.pnlKader.TabIndex = 100;
            this.pnlKader.BorderEvent += new System.EventHandler(this.tcSysteembeheer_BorderEvent);
            // 
            // pnlLayout
            // 
            this.pnlLayout.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlLayout.Controls.Add(this.lblLayoutReset);
            this.pnlLayout.Controls.Add(this.pctbLayoutReset);
            this.pnlLayout.Controls.Add(this.grpMenu);
            this.pnlLayout.Controls.Add(this.lblLayoutOpslaan);
            this.pnlLayout.Controls.Add(this.pctbLayoutOpslaan);
            this.pnlLayout.Controls.Add(this.chkOnlineLayout);
            this.pnlLayout.Controls.Add(this.lblOnlineLayout);
            this.pnlLayout.Location = new System.Drawing.Point(0, 8);
            this.pnlLayout.Name = "pnlLayout";
            this.pnlLayout.Size = new System.Drawing.Size(909, 519);
            this.pnlLayout.TabIndex = 0;
            this.pnlLayout.Visible = false;
            // 
            // lblLayoutReset
            // 
            this.lblLayoutReset.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblLayoutReset.AutoSize = true;
            this.lblLayoutReset.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLayoutReset.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblLayoutReset.Location = new System.Drawing.Point(74, 483);
            this.lblLayoutReset.Name = "lblLayoutReset";
            this.lblLayoutReset.Size = new System.Drawing.Size(44, 14);
            this.lblLayoutReset.TabIndex = 223;
            this.lblLayoutReset.Text = "Reset";
            // 
            // pctbLayoutReset
            // 
            this.pctbLayoutReset.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.pctbLayoutReset.Location = new System.Drawing.Point(17, 475);
            this.pctbLayoutReset.Name = "pctbLayoutReset";
            this.pctbLayoutReset.Size = new System.Drawing.Size(147, 30);
            this.pctbLayoutReset.TabIndex = 221;
            this.pctbLayoutReset.TabStop = false;
            this.pctbLayoutReset.Click += new System.EventHandler(this.pctbLayoutReset_Click);
            // 
            // grpMenu
            // 
            this.grpMenu.Controls.Add(this.pnlMenuVoorgrondGeselecteerd);
            this.grpMenu.Controls.Add(this.pnlMenuAchtergrondGeselecteerd);
            this.grpMenu.Controls.Add(this.pnlMenuVoorgrond);
            this.grpMenu.Controls.Add(this.pnlMenuAchtergrond);
            this.grpMenu.Controls.Add(this.butMenuVoorgrondGeselecteerd);
            this.grpMenu.Controls.Add(this.butMenuAchtergrondGeselecteerd);
            this.grpMenu.Controls.Add(this.butMenuVoorgrond);
            this.grpMenu.Controls.Add(this.butMenuAchtergrond);
            this.grpMenu.Controls.Add(this.lblMenuVoorgrond);
            this.grpMenu.Controls.Add(this.lblMenuVoorgrondGeselecteerd);
            this.grpMenu.Controls.Add(this.lblMenuAchtergrond);
            this.grpMenu.Controls.Add(this.lblMenuAchtergrondGeselecteerd);
            this.grpMenu.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpMenu.Location = new System.Drawing.Point(16, 37);
            this.grpMenu.Name = "grpMenu";
            this.grpMenu.Size = new System.Drawing.Size(387, 151);
            this.grpMenu.TabIndex = 219;
            this.grpMenu.TabStop = false;
            this.grpMenu.Text = "Menu";
            // 
            // pnlMenuVoorgrondGeselecteerd
            // 
            this.pnlMenuVoorgrondGeselecteerd.Location = new System.Drawing.Point(310, 116);
            this.pnlMenuVoorgrondGeselecteerd.Name = "pnlMenuVoorgrondGeselecteerd";
            this.pnlMenuVoorgrondGeselecteerd.Size = new System.Drawing.Size(46, 23);
            this.pnlMenuVoorgrondGeselecteerd.TabIndex = 226;
            // 
            // pnlMenuAchtergrondGeselecteerd
            // 
            this.pnlMenuAchtergrondGeselecteerd.Location = new System.Drawing.Point(310, 84);
            this.pnlMenuAchtergrondGeselecteerd.Name = "pnlMenuAchtergrondGeselecteerd";
            this.pnlMenuAchtergrondGeselecteerd.Size = new System.Drawing.Size(46, 23);
            this.pnlMenuAchtergrondGeselecteerd.TabIndex = 225;
            // 
            // pnlMenuVoorgrond
            // 
            this.pnlMenuVoorgrond.Location = new System.Drawing.Point(310, 52);
            this.pnlMenuVoorgrond.Name = "pnlMenuVoorgrond";
            this.pnlMenuVoorgrond.Size = new System.Drawing.Size(46, 23);
            this.pnlMenuVoorgrond.TabIndex = 224;
            // 
            // pnlMenuAchtergrond
            // 
            this.pnlMenuAchtergrond.Location = new System.Drawing.Point(310, 20);
            this.pnlMenuAchtergrond.Name = "pnlMenuAchtergrond";
            this.pnlMenuAchtergrond.Size = new System.Drawing.Size(46, 23);
            this.pnlMenuAchtergrond.TabIndex = 223;
            // 
            // butMenuVoorgrondGeselecteerd
            // 
            this.butMenuVoorgrondGeselecteerd.Location = new System.Drawing.Point(229, 116);
            this.butMenuVoorgrondGeselecteerd.Name = "butMenuVoorgrondGeselecteerd";
            this.butMenuVoorgrondGeselecteerd.Size = new System.Drawing.Size(75, 23);
            this.butMenuVoorgrondGeselecteerd.TabIndex = 222;
            this.butMenuVoorgrondGeselecteerd.Text = "Selecteer";
            this.butMenuVoorgrondGeselecteerd.UseVisualStyleBackColor = true;
            this.butMenuVoorgrondGeselecteerd.Click += new System.EventHandler(this.butMenuVoorgrondGeselecteerd_Click);
            // 
            // butMenuAchtergrondGeselecteerd
            // 
            this.butMenuAchtergrondGeselecteerd.Location = new System.Drawing.Point(229, 84);
            this.butMenuAchtergrondGeselecteerd.Name = "butMenuAchtergrondGeselecteerd";
            this.butMenuAchtergrondGeselecteerd.Size = new System.Drawing.Size(75, 23);
            this.butMenuAchtergrondGeselecteerd.TabIndex = 221;
            this.butMenuAchtergrondGeselecteerd.Text = "Selecteer";
            this.butMenuAchtergrondGeselecteerd.UseVisualStyleBackColor = true;
            this.butMenuAchtergrondGeselecteerd.Click += new System.EventHandler(this.butMenuAchtergrondGeselecteerd_Click);
            // 
            // butMenuVoorgrond
            // 
            this.butMenuVoorgrond.Location = new System.Drawing.Point(229, 52);
            this.butMenuVoorgrond.Name = "butMenuVoorgrond";
            this.butMenuVoorgrond.Size = new System.Drawing.Size(75, 23);
            this.butMenuVoorgrond.TabIndex = 220;
            this.butMenuVoorgrond.Text = "Selecteer";
            this.butMenuVoorgrond.UseVisualStyleBackColor = true;
            this.butMenuVoorgrond.Click += new System.EventHandler(this.butMenuVoorgrond_Click);
            // 
            // butMenuAchtergrond
            // 
            this.butMenuAchtergrond.Location = new System.Drawing.Point(229, 20);
            this.butMenuAchtergrond.Name = "butMenuAchtergrond";
            this.butMenuAchtergrond.Size = new System.Drawing.Size(75, 23);
            this.butMenuAchtergrond.TabIndex = 219;
            this.butMenuAchtergrond.Text = "Selecteer";
            this.butMenuAchtergrond.UseVisualStyleBackColor = true;
            this.butMenuAchtergrond.Click += new System.EventHandler(this.butMenuAchtergrond_Click);
            // 
            // lblMenuVoorgrond
            // 
            this.lblMenuVoorgrond.AutoSize = true;
            this.lblMenuVoorgrond.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMenuVoorgrond.Location = new System.Drawing.Point(14, 56);
            this.lblMenuVoorgrond.Name = "lblMenuVoorgrond";
            this.lblMenuVoorgrond.Size = new System.Drawing.Size(103, 14);
            this.lblMenuVoorgrond.TabIndex = 216;
            this.lblMenuVoorgrond.Text = "Voorgrondkleur";
            // 
            // lblMenuVoorgrondGeselecteerd
            // 
            this.lblMenuVoorgrondGeselecteerd.AutoSize = true;
            this.lblMenuVoorgrondGeselecteerd.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMenuVoorgrondGeselecteerd.Location = new System.Drawing.Point(14, 120);
            this.lblMenuVoorgrondGeselecteerd.Name = "lblMenuVoorgrondGeselecteerd";
            this.lblMenuVoorgrondGeselecteerd.Size = new System.Drawing.Size(189, 14);
            this.lblMenuVoorgrondGeselecteerd.TabIndex = 218;
            this.lblMenuVoorgrondGeselecteerd.Text = "Voorgrondkleur geselecteerd";
            // 
            // lblMenuAchtergrond
            // 
            this.lblMenuAchtergrond.AutoSize = true;
            this.lblMenuAchtergrond.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMenuAchtergrond.Location = new System.Drawing.Point(13, 24);
            this.lblMenuAchtergrond.Name = "lblMenuAchtergrond";
            this.lblMenuAchtergrond.Size = new System.Drawing.Size(115, 14);
            this.lblMenuAchtergrond.TabIndex = 215;
            this.lblMenuAchtergrond.Text = "Achtergrondkleur";
            // 
            // lblMenuAchtergrondGeselecteerd
            // 
            this.lblMenuAchtergrondGeselecteerd.AutoSize = true;
            this.lblMenuAchtergrondGeselecteerd.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMenuAchtergrondGeselecteerd.Location = new System.Drawing.Point(14, 88);
            this.lblMenuAchtergrondGeselecteerd.Name = "lblMenuAchtergrondGeselecteerd";
            this.lblMenuAchtergrondGeselecteerd.Size = new System.Drawing.Size(201, 14);
            this.lblMenuAchtergrondGeselecteerd.TabIndex = 217;
            this.lblMenuAchtergrondGeselecteerd.Text = "Achtergrondkleur geselecteerd";
            // 
            // lblLayoutOpslaan
            // 
            this.lblLayoutOpslaan.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblLayoutOpslaan.AutoSize = true;
            this.lblLayoutOpslaan.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLayoutOpslaan.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblLayoutOpslaan.Location = new System.Drawing.Point(793, 483);
            this.lblLayoutOpslaan.Name = "lblLayoutOpslaan";
            this.lblLayoutOpslaan.Size = new System.Drawing.Size(61, 14);
            this.lblLayoutOpslaan.TabIndex = 224;
            this.lblLayoutOpslaan.Text = "Opslaan";
            // 
            // pctbLayoutOpslaan
            // 
            this.pctbLayoutOpslaan.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.pctbLayoutOpslaan.Location = new System.Drawing.Point(748, 475);
            this.pctbLayoutOpslaan.Name = "pctbLayoutOpslaan";
            this.pctbLayoutOpslaan.Size = new System.Drawing.Size(147, 30);
            this.pctbLayoutOpslaan.TabIndex = 214;
            this.pctbLayoutOpslaan.TabStop = false;
            this.pctbLayoutOpslaan.Click += new System.EventHandler(this.pctbLayoutOpslaan_Click);
            // 
            // chkOnlineLayout
            // 
            this.chkOnlineLayout.AutoSize = true;
            this.chkOnlineLayout.Location = new System.Drawing.Point(219, 14);
            this.chkOnlineLayout.Name = "chkOnlineLayout";
            this.chkOnlineLayout.Size = new System.Drawing.Size(15, 14);
            this.chkOnlineLayout.TabIndex = 214;
            this.chkOnlineLayout.UseVisualStyleBackColor = true;
            this.chkOnlineLayout.Click += new System.EventHandler(this.chkOnlineLayout_Click);
            // 
            // lblOnlineLayout
            // 
            this.lblOnlineLayout.AutoSize = true;
            this.lblOnlineLayout.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblOnlineLayout.Location = new System.Drawing.Point(13, 13);
            this.lblOnlineLayout.Name = "lblOnlineLayout";
            this.lblOnlineLayout.Size = new System.Drawing.Size(124, 14);
            this.lblOnlineLayout.TabIndex = 212;
            this.lblOnlineLayout.Text = "Online vormgeving";
            // 
            // pnlGegevens
            // 
            this.pnlGegevens.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlGegevens.BackColor = System.Drawing.Color.White;
            this.pnlGegevens.Controls.Add(this.lblVerwijderen);
            this.pnlGegevens.Controls.Add(this.rdbAdministratie);
            this.pnlGegevens.Controls.Add(this.pctbVerwijderen);
            this.pnlGegevens.Controls.Add(this.rdbConsolidatie);
            this.pnlGegevens.Controls.Add(this.grdvwBestanden);
            this.pnlGegevens.Controls.Add(this.lblAdministratie);
            this.pnlGegevens.Controls.Add(this.cmbAdministratie);
            this.pnlGegevens.Controls.Add(this.cmbConsolidatie);
            this.pnlGegevens.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlGegevens.Location = new System.Drawing.Point(0, 8);
            this.pnlGegevens.Name = "pnlGegevens";
            this.pnlGegevens.Size = new System.Drawing.Size(909, 519);
            this.pnlGegevens.TabIndex = 0;
            this.pnlGegevens.Visible = false;
            // 
            // lblVerwijderen
            // 
            this.lblVerwijderen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblVerwijderen.AutoSize = true;
            this.lblVerwijderen.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblVerwijderen.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblVerwijderen.Location = new System.Drawing.Point(775, 486);
            this.lblVerwijderen.Name = "lblVerwijderen";
            this.lblVerwijderen.Size = new System.Drawing.Size(89, 14);
            this.lblVerwijderen.TabIndex = 186;
            this.lblVerwijderen.Text = "Verwijderen";
            // 
            // rdbAdministratie
            // 
            this.rdbAdministratie.AutoSize = true;
            this.rdbAdministratie.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rdbAdministratie.Location = new System.Drawing.Point(13, 13);
            this.rdbAdministratie.Name = "rdbAdministratie";
            this.rdbAdministratie.Size = new System.Drawing.Size(107, 18);
            this.rdbAdministratie.TabIndex = 90;
            this.rdbAdministratie.Text = "Administratie";
            this.rdbAdministratie.UseVisualStyleBackColor = true;
            this.rdbAdministratie.CheckedChanged += new System.EventHandler(this.rdbAdministratie_CheckedChanged);
            // 
            // pctbVerwijderen
            // 
            this.pctbVerwijderen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.pctbVerwijderen.Location = new System.Drawing.Point(748, 478);
            this.pctbVerwijderen.Name = "pctbVerwijderen";
            this.pctbVerwijderen.Size = new System.Drawing.Size(147, 30);
            this.pctbVerwijderen.TabIndex = 187;
            this.pctbVerwijderen.TabStop = false;
            this.pctbVerwijderen.Click += new System.EventHandler(this.pctbVerwijderen_Click);
            // 
            // rdbConsolidatie
            // 
            this.rdbConsolidatie.AutoSize = true;
            this.rdbConsolidatie.Checked = true;
            this.rdbConsolidatie.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rdbConsolidatie.Location = new System.Drawing.Point(222, 13);
            this.rdbConsolidatie.Name = "rdbConsolidatie";
            this.rdbConsolidatie.Size = new System.Drawing.Size(103, 18);
            this.rdbConsolidatie.TabIndex = 0;
            this.rdbConsolidatie.TabStop = true;
            this.rdbConsolidatie.Text = "Consolidatie";
            this.rdbConsolidatie.UseVisualStyleBackColor = true;
            this.rdbConsolidatie.CheckedChanged += new System.EventHandler(this.rdbConsolidatie_CheckedChanged);
            // 
            // grdvwBestanden
            // 
            this.grdvwBestanden.AllowUserToAddRows = false;
            this.grdvwBestanden.AllowUserToDeleteRows = false;
            this.grdvwBestanden.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(251)))), ((int)(((byte)(247)))), ((int)(((byte)(246)))));
            this.grdvwBestanden.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.grdvwBestanden.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grdvwBestanden.BackgroundColor = System.Drawing.Color.White;
            this.grdvwBestanden.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.grdvwBestanden.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(229)))), ((int)(((byte)(225)))));
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.grdvwBestanden.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.grdvwBestanden.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdvwBestanden.EnableHeadersVisualStyles = false;
            this.grdvwBestanden.Location = new System.Drawing.Point(13, 81);
            this.grdvwBestanden.Name = "grdvwBestanden";
            this.grdvwBestanden.RowHeadersVisible = false;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(78)))), ((int)(((byte)(29)))));
            this.grdvwBestanden.RowsDefaultCellStyle = dataGridViewCellStyle3;
            this.grdvwBestanden.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.grdvwBestanden.Size = new System.Drawing.Size(882, 386);
            this.grdvwBestanden.TabIndex = 2;
            // 
            // lblAdministratie
            // 
            this.lblAdministratie.AutoSize = true;
            this.lblAdministratie.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAdministratie.Location = new System.Drawing.Point(10, 47);
            this.lblAdministratie.Name = "lblAdministratie";
            this.lblAdministratie.Size = new System.Drawing.Size(89, 14);
            this.lblAdministratie.TabIndex = 87;
            this.lblAdministratie.Text = "Administratie";
            // 
            // cmbAdministratie
            // 
            this.cmbAdministratie.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbAdministratie.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbAdministratie.FormattingEnabled = true;
            this.cmbAdministratie.Location = new System.Drawing.Point(222, 44);
            this.cmbAdministratie.Name = "cmbAdministratie";
            this.cmbAdministratie.Size = new System.Drawing.Size(385, 22);
            this.cmbAdministratie.TabIndex = 88;
            this.cmbAdministratie.SelectionChangeCommitted += new System.EventHandler(this.cmbAdministratie_SelectionChangeCommitted);
            // 
            // cmbConsolidatie
            // 
            this.cmbConsolidatie.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbConsolidatie.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbConsolidatie.FormattingEnabled = true;
            this.cmbConsolidatie.Location = new System.Drawing.Point(222, 44);
            this.cmbConsolidatie.Name = "cmbConsolidatie";
            this.cmbConsolidatie.Size = new System.Drawing.Size(385, 22);
            this.cmbConsolidatie.TabIndex = 1;
            this.cmbConsolidatie.Visible = false;
            this.cmbConsolidatie.SelectionChangeCommitted += new System.EventHandler(this.cmbConsolidatie_SelectionChangeCommitted);
            // 
            // pnlTaakplanner
            // 
            this.pnlTaakplanner.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlTaakplanner.BackColor = System.Drawing.Color.White;
            this.pnlTaakplanner.Controls.Add(this.lblExporterenTaken);
            this.pnlTaakplanner.Controls.Add(this.pctbExporterenTaken);
            this.pnlTaakplanner.Controls.Add(this.lblLogbestandTaakplanner);
            this.pnlTaakplanner.Controls.Add(this.grdvwTaakplanner);
            this.pnlTaakplanner.Controls.Add(this.pctbLogbestandTaakplanner);
            this.pnlTaakplanner.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlTaakplanner.Location = new System.Drawing.Point(0, 8);
            this.pnlTaakplanner.Name = "pnlTaakplanner";
            this.pnlTaakplanner.Size = new System.Drawing.Size(909, 519);
            this.pnlTaakplanner.TabIndex = 106;
            this.pnlTaakplanner.Visible = false;
            // 
            // lblExporterenTaken
            // 
            this.lblExporterenTaken.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblExporterenTaken.AutoSize = true;
            this.lblExporterenTaken.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblExporterenTaken.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblExporterenTaken.Location = new System.Drawing.Point(785, 484);
            this.lblExporterenTaken.Name = "lblExporterenTaken";
            this.lblExporterenTaken.Size = new System.Drawing.Size(80, 14);
            this.lblExporterenTaken.TabIndex = 186;
            this.lblExporterenTaken.Text = "Exporteren";
            // 
            // pctbExporterenTaken
            // 
            this.pctbExporterenTaken.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.pctbExporterenTaken.Location = new System.Drawing.Point(748, 478);
            this.pctbExporterenTaken.Name = "pctbExporterenTaken";
            this.pctbExporterenTaken.Size = new System.Drawing.Size(147, 30);
            this.pctbExporterenTaken.TabIndex = 187;
            this.pctbExporterenTaken.TabStop = false;
            this.pctbExporterenTaken.Click += new System.EventHandler(this.pctbExporterenTaken_Click);
            // 
            // lblLogbestandTaakplanner
            // 
            this.lblLogbestandTaakplanner.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblLogbestandTaakplanner.AutoSize = true;
            this.lblLogbestandTaakplanner.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLogbestandTaakplanner.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblLogbestandTaakplanner.Location = new System.Drawing.Point(37, 487);
            this.lblLogbestandTaakplanner.Name = "lblLogbestandTaakplanner";
            this.lblLogbestandTaakplanner.Size = new System.Drawing.Size(83, 14);
            this.lblLogbestandTaakplanner.TabIndex = 188;
            this.lblLogbestandTaakplanner.Text = "Logbestand";
            // 
            // grdvwTaakplanner
            // 
            this.grdvwTaakplanner.AllowUserToAddRows = false;
            this.grdvwTaakplanner.AllowUserToDeleteRows = false;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(251)))), ((int)(((byte)(247)))), ((int)(((byte)(246)))));
            this.grdvwTaakplanner.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle4;
            this.grdvwTaakplanner.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grdvwTaakplanner.BackgroundColor = System.Drawing.Color.White;
            this.grdvwTaakplanner.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.grdvwTaakplanner.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(229)))), ((int)(((byte)(225)))));
            dataGridViewCellStyle5.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle5.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.grdvwTaakplanner.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle5;
            this.grdvwTaakplanner.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdvwTaakplanner.EnableHeadersVisualStyles = false;
            this.grdvwTaakplanner.Location = new System.Drawing.Point(13, 13);
            this.grdvwTaakplanner.MultiSelect = false;
            this.grdvwTaakplanner.Name = "grdvwTaakplanner";
            this.grdvwTaakplanner.RowHeadersVisible = false;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle6.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(78)))), ((int)(((byte)(29)))));
            this.grdvwTaakplanner.RowsDefaultCellStyle = dataGridViewCellStyle6;
            this.grdvwTaakplanner.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.grdvwTaakplanner.ShowRowErrors = false;
            this.grdvwTaakplanner.Size = new System.Drawing.Size(882, 456);
            this.grdvwTaakplanner.TabIndex = 184;
            // 
            // pctbLogbestandTaakplanner
            // 
            this.pctbLogbestandTaakplanner.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.pctbLogbestandTaakplanner.Location = new System.Drawing.Point(13, 478);
            this.pctbLogbestandTaakplanner.Name = "pctbLogbestandTaakplanner";
            this.pctbLogbestandTaakplanner.Size = new System.Drawing.Size(147, 30);
            this.pctbLogbestandTaakplanner.TabIndex = 189;
            this.pctbLogbestandTaakplanner.TabStop = false;
            this.pctbLogbestandTaakplanner.Click += new System.EventHandler(this.pctbLogbestandTaakplanner_Click);
            // 
            // pnlSBR
            // 
            this.pnlSBR.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlSBR.BackColor = System.Drawing.Color.White;
            this.pnlSBR.Controls.Add(this.lblOpslaanSBR);
            this.pnlSBR.Controls.Add(this.pctbOpslaanSBR);
            this.pnlSBR.Controls.Add(this.grdvwTaxonomies);
            this.pnlSBR.Controls.Add(this.label1);
            this.pnlSBR.Controls.Add(this.grpSBR);
            this.pnlSBR.Font = new System.Drawing.Font("Verdana", 11.25F);
            this.pnlSBR.Location = new System.Drawing.Point(0, 8);
            this.pnlSBR.Name = "pnlSBR";
            this.pnlSBR.Size = new System.Drawing.Size(909, 519);
            this.pnlSBR.TabIndex = 106;
            this.pnlSBR.Visible = false;
            // 
            // lblOpslaanSBR
            // 
            this.lblOpslaanSBR.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblOpslaanSBR.AutoSize = true;
            this.lblOpslaanSBR.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblOpslaanSBR.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblOpslaanSBR.Location = new System.Drawing.Point(789, 486);
            this.lblOpslaanSBR.Name = "lblOpslaanSBR";
            this.lblOpslaanSBR.Size = new System.Drawing.Size(61, 14);
            this.lblOpslaanSBR.TabIndex = 186;
            this.lblOpslaanSBR.Text = "Opslaan";
            // 
            // pctbOpslaanSBR
            // 
            this.pctbOpslaanSBR.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.pctbOpslaanSBR.Location = new System.Drawing.Point(748, 478);
            this.pctbOpslaanSBR.Name = "pctbOpslaanSBR";
            this.pctbOpslaanSBR.Size = new System.Drawing.Size(147, 30);
            this.pctbOpslaanSBR.TabIndex = 187;
            this.pctbOpslaanSBR.TabStop = false;
            this.pctbOpslaanSBR.Click += new System.EventHandler(this.pctbOpslaanSBR_Click);
            // 
            // grdvwTaxonomies
            // 
            this.grdvwTaxonomies.AllowUserToAddRows = false;
            this.grdvwTaxonomies.AllowUserToDeleteRows = false;
            dataGridViewCellStyle7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(251)))), ((int)(((byte)(247)))), ((int)(((byte)(246)))));
            this.grdvwTaxonomies.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle7;
            this.grdvwTaxonomies.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grdvwTaxonomies.BackgroundColor = System.Drawing.Color.White;
            this.grdvwTaxonomies.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.grdvwTaxonomies.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle8.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(229)))), ((int)(((byte)(225)))));
            dataGridViewCellStyle8.Font = new System.Drawing.Font("Verdana", 11.25F);
            dataGridViewCellStyle8.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle8.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle8.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle8.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.grdvwTaxonomies.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle8;
            this.grdvwTaxonomies.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdvwTaxonomies.EnableHeadersVisualStyles = false;
            this.grdvwTaxonomies.Location = new System.Drawing.Point(13, 166);
            this.grdvwTaxonomies.MultiSelect = false;
            this.grdvwTaxonomies.Name = "grdvwTaxonomies";
            this.grdvwTaxonomies.RowHeadersVisible = false;
            dataGridViewCellStyle9.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle9.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle9.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(78)))), ((int)(((byte)(29)))));
            this.grdvwTaxonomies.RowsDefaultCellStyle = dataGridViewCellStyle9;
            this.grdvwTaxonomies.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.grdvwTaxonomies.Size = new System.Drawing.Size(882, 301);
            this.grdvwTaxonomies.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(14, 150);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(165, 18);
            this.label1.TabIndex = 192;
            this.label1.Text = "Taxonomie definities:";
            // 
            // grpSBR
            // 
            this.grpSBR.Controls.Add(this.txtSBRKVKNummer);
            this.grpSBR.Controls.Add(this.lblSBRKVKNummer);
            this.grpSBR.Controls.Add(this.butRegistreren);
            this.grpSBR.Controls.Add(this.lblSBRWachtwoord);
            this.grpSBR.Controls.Add(this.txtSBRWachtwoord);
            this.grpSBR.Controls.Add(this.txtSBREMail);
            this.grpSBR.Controls.Add(this.lblSBREMail);
            this.grpSBR.Location = new System.Drawing.Point(13, 13);
            this.grpSBR.Name = "grpSBR";
            this.grpSBR.Size = new System.Drawing.Size(882, 126);
            this.grpSBR.TabIndex = 0;
            this.grpSBR.TabStop = false;
            this.grpSBR.Text = "XBRL One";
            // 
            // txtSBRKVKNummer
            // 
            this.txtSBRKVKNummer.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtSBRKVKNummer.BackColor = System.Drawing.SystemColors.Window;
            this.txtSBRKVKNummer.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSBRKVKNummer.Location = new System.Drawing.Point(232, 90);
            this.txtSBRKVKNummer.Margin = new System.Windows.Forms.Padding(2);
            this.txtSBRKVKNummer.Name = "txtSBRKVKNummer";
            this.txtSBRKVKNummer.Size = new System.Drawing.Size(372, 22);
            this.txtSBRKVKNummer.TabIndex = 2;
            validationRule1.IsRequired = true;
            validationRule1.RegExPattern = "^[0-9]{8}$";
            this.validationProvider.SetValidationRule(this.txtSBRKVKNummer, validationRule1);
            // 
            // lblSBRKVKNummer
            // 
            this.lblSBRKVKNummer.AutoSize = true;
            this.lblSBRKVKNummer.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSBRKVKNummer.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblSBRKVKNummer.Location = new System.Drawing.Point(17, 93);
            this.lblSBRKVKNummer.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblSBRKVKNummer.Name = "lblSBRKVKNummer";
            this.lblSBRKVKNummer.Size = new System.Drawing.Size(87, 14);
            this.lblSBRKVKNummer.TabIndex = 202;
            this.lblSBRKVKNummer.Text = "KVK Nummer";
            // 
            // butRegistreren
            // 
            this.butRegistreren.Font = new System.Drawing.Font("Verdana", 9F);
            this.butRegistreren.Location = new System.Drawing.Point(744, 87);
            this.butRegistreren.Name = "butRegistreren";
            this.butRegistreren.Size = new System.Drawing.Size(115, 25);
            this.butRegistreren.TabIndex = 3;
            this.butRegistreren.Text = "Registreren";
            this.butRegistreren.UseVisualStyleBackColor = true;
            this.butRegistreren.Click += new System.EventHandler(this.butAanvragen_Click);
            // 
            // lblSBRWachtwoord
            // 
            this.lblSBRWachtwoord.AutoSize = true;
            this.lblSBRWachtwoord.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSBRWachtwoord.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblSBRWachtwoord.Location = new System.Drawing.Point(17, 61);
            this.lblSBRWachtwoord.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblSBRWachtwoord.Name = "lblSBRWachtwoord";
            this.lblSBRWachtwoord.Size = new System.Drawing.Size(86, 14);
            this.lblSBRWachtwoord.TabIndex = 197;
            this.lblSBRWachtwoord.Text = "Wachtwoord";
            // 
            // txtSBRWachtwoord
            // 
            this.txtSBRWachtwoord.BackColor = System.Drawing.SystemColors.Window;
            this.txtSBRWachtwoord.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSBRWachtwoord.Location = new System.Drawing.Point(232, 58);
            this.txtSBRWachtwoord.Margin = new System.Windows.Forms.Padding(2);
            this.txtSBRWachtwoord.Name = "txtSBRWachtwoord";
            this.txtSBRWachtwoord.PasswordChar = '*';
            this.txtSBRWachtwoord.Size = new System.Drawing.Size(119, 22);
            this.txtSBRWachtwoord.TabIndex = 1;
            validationRule2.IsRequired = true;
            this.validationProvider.SetValidationRule(this.txtSBRWachtwoord, validationRule2);
            // 
            // txtSBREMail
            // 
            this.txtSBREMail.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtSBREMail.BackColor = System.Drawing.SystemColors.Window;
            this.txtSBREMail.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSBREMail.Location = new System.Drawing.Point(232, 26);
            this.txtSBREMail.Margin = new System.Windows.Forms.Padding(2);
            this.txtSBREMail.Name = "txtSBREMail";
            this.txtSBREMail.Size = new System.Drawing.Size(627, 22);
            this.txtSBREMail.TabIndex = 0;
            validationRule3.IsRequired = true;
            this.validationProvider.SetValidationRule(this.txtSBREMail, validationRule3);
            // 
            // lblSBREMail
            // 
            this.lblSBREMail.AutoSize = true;
            this.lblSBREMail.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSBREMail.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblSBREMail.Location = new System.Drawing.Point(17, 29);
            this.lblSBREMail.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblSBREMail.Name = "lblSBREMail";
            this.lblSBREMail.Size = new System.Drawing.Size(44, 14);
            this.lblSBREMail.TabIndex = 194;
            this.lblSBREMail.Text = "E-Mail";
            // 
            // pnlLog
            // 
            this.pnlLog.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlLog.BackColor = System.Drawing.Color.White;
            this.pnlLog.Controls.Add(this.txtLog);
            this.pnlLog.Location = new System.Drawing.Point(0, 8);
            this.pnlLog.Name = "pnlLog";
            this.pnlLog.Size = new System.Drawing.Size(909, 519);
            this.pnlLog.TabIndex = 106;
            this.pnlLog.Visible = false;
            // 
            // txtLog
            // 
            this.txtLog.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtLog.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtLog.Font = new System.Drawing.Font("Verdana", 11.25F);
            this.txtLog.Location = new System.Drawing.Point(0, 0);
            this.txtLog.Name = "txtLog";
            this.txtLog.Size = new System.Drawing.Size(909, 519);
            this.txtLog.TabIndex = 1;
            this.txtLog.Text = "";
            this.txtLog.WordWrap = false;
            // 
            // pnlSysteem
            // 
            this.pnlSysteem.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlSysteem.BackColor = System.Drawing.Color.White;
            this.pnlSysteem.Location = new System.Drawing.Point(0, 8);
            this.pnlSysteem.Name = "pnlSysteem";
            this.pnlSysteem.Size = new System.Drawing.Size(909, 519);
            this.pnlSysteem.TabIndex = 106;
            this.pnlSysteem.Visible = false;
            // 
            // FrmSysteembeheer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(936, 611);
            this.Controls.Add(this.tabLayout);
            this.Controls.Add(this.picSelectie);
            this.Controls.Add(this.tabLog);
            this.Controls.Add(this.tabSBR);
            this.Controls.Add(this.tabSysteem);
            this.Controls.Add(this.tabTaakplanner);
            this.Controls.Add(this.tabGegevens);
            this.Controls.Add(this.lblTitelKolom22);
            this.Controls.Add(this.lblTitelKolom21);
            this.Controls.Add(this.lblTitelKolom14);
            this.Controls.Add(this.lblTitelKolom13);
            this.Controls.Add(this.lblTitelKolom11);
            this.Controls.Add(this.lblTitelKolom12);
            this.Controls.Add(this.lblTitelKolom5);
            this.Controls.Add(this.lblTitelKolom4);
            this.Controls.Add(this.lblTitelKolom3);
            this.Controls.Add(this.lblTitelKolom1);
            this.Controls.Add(this.lblTitelKolom2);
            this.Controls.Add(this.pnlKader);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmSysteembeheer";
            this.Text = "Systeembeheer";
            this.Resize += new System.EventHandler(this.FrmSysteembeheer_Resize);
            this.tabLog.ResumeLayout(false);
            this.tabLog.PerformLayout();
            this.tabSBR.ResumeLayout(false);
            this.tabSBR.PerformLayout();
            this.tabSysteem.ResumeLayout(false);
            this.tabSysteem.PerformLayout();
            this.tabTaakplanner.ResumeLayout(false);
            this.tabTaakplanner.PerformLayout();
            this.tabGegevens.ResumeLayout(false);
            this.tabGegevens.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picSelectie)).EndInit();
            this.tabLayout.ResumeLayout(false);
            this.tabLayout.PerformLayout();
            this.pnlKader.ResumeLayout(false);
            this.pnlLayout.ResumeLayout(false);
            this.pnlLayout.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pctbLayoutReset)).EndInit();
            this.grpMenu.ResumeLayout(false);
            this.grpMenu.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pctbLayoutOpslaan)).EndInit();
            this.pnlGegevens.ResumeLayout(false);
            this.pnlGegevens.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pctbVerwijderen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdvwBestanden)).EndInit();
            this.pnlTaakplanner.ResumeLayout(false);
            this.pnlTaakplanner.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pctbExporterenTaken)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdvwTaakplanner)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctbLogbestandTaakplanner)).EndInit();
            this.pnlSBR.ResumeLayout(false);
            this.pnlSBR.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pctbOpslaanSBR)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdvwTaxonomies)).EndInit();
            this.grpSBR.ResumeLayout(false);
            this.grpSBR.PerformLayout();
            this.pnlLog.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
