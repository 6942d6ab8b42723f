/*
 * Lets the user pick a client, a report template and the periods to report on, and hands those
 * choices to the caller through public properties and the get...Periodes methods. Choosing a
 * client reloads its budget scenarios and source-file periods. Choosing a template opens the
 * workbook to see which source sheets it has and switches between a one-year view and a
 * multi-period view; the required flags on the validation provider are moved along with the view.
 * The period combos are filled from a BronbestandPadLijst kept in a field, which getPeriodes reads
 * later, so a client must be loaded before periods are asked for. Period keys are built as year,
 * underscore and a two-digit month, shifted by the client's start period.
 */
using Noogen.Validation;
using ValbeVel;
using MelveVik;
using BelvaRix;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace TorroNia
{
    public partial class FrmFinancieleAnalyse : Form
    {
        #region CONSTANTEN
        /// <summary>
        /// The report name is upper-cased before this is searched for, so any name containing it,
        /// such as "mo_Resultaat", forces the one-year view whatever sheets the workbook has.
        /// </summary>
        public const string PREFIX_MAANDOVERZICHT = "MO_";
        public const string PREFIX_MAANDVERSCHIL = "MV_";
        #endregion
        #region MEMBER VARIABLES
        /// <summary>
        /// Source-file list of the current client, replaced on each period reload; getPeriodes
        /// looks the chosen period texts up in it, so it must come from the same load that filled
        /// the combos.
        /// </summary>
        private BronbestandPadLijst bronbestandPadLijst;
        private Klantrelatie _Klantrelatie;
        /// <summary>
        /// Cache of report templates keyed by file name without extension, with the full path as
        /// value; null until first read through LijstMetMogelijkeRapportages and reset by
        /// VullenRapportages.
        /// </summary>
        private Dictionary<string, string> _lijstMetMogelijkeRapportages;
    	#endregion
        #region PROPERTIES
        /// <summary>
        /// Runtime type name, used as the form key for Taalmodule error texts and handed to
        /// FrmVoorbeelden.
        /// </summary>
        public string NaamFormulier
        {
            get { return this.GetType().Name; }
        }

        /// <summary>
        /// Setting null clears the scenario list and all period combos and deselects the client
        /// combo; the period-building methods read AantalPeriodes and StartPeriode from it, so they
        /// need a client set.
        /// </summary>
        public Klantrelatie Klantrelatie
        {
            get { return _Klantrelatie;  }
            set
            {
                _Klantrelatie = value;
                // Runs after the scenarios are reloaded, so the periods are read with a scenario
                // of this client. LaadBudgetScenarios can change the selected scenario, which
                // raises its SelectedIndexChanged and reloads the periods as well.
                LaadBudgetScenarios();
                ToonBeschikbarePeriodes();

                // FindStringExact picks the first item with this name, or -1 when none matches.
                // When this setter is reached from the combo's own event, the selected item is
                // already this client, so the index is kept and no second event is raised.
                if (_Klantrelatie == null) { cmbKlantrelaties.SelectedIndex = -1; }
                else if (cmbKlantrelaties.SelectedItem != _Klantrelatie) { cmbKlantrelaties.SelectedIndex = cmbKlantrelaties.FindStringExact(_Klantrelatie.Handelsnaam_Rapportage); }
            }
        }
        /// <summary>
        /// Looks up the combo text in the template cache; keys are unique, so at most one path
        /// matches, and null comes back when the text matches no key.
        /// </summary>
        public string GekozenExcelTemplate
        {
            get
            {
                var lijst = from template in _lijstMetMogelijkeRapportages where template.Key.Equals(cmbRapportages.Text) select template.Value;
                return lijst?.FirstOrDefault();
            }
        }
        /// <summary>
        /// The selected scenario, or null when nothing is selected or the list is empty.
        /// </summary>
        public ScenarioItem BudgetScenario
        {
            get
            {
                return cmbBudgetScenario.SelectedItem as ScenarioItem;
            }
        }
        public bool Standaard { get { return chkStandaard.Checked; } }
        /// <summary>
        /// Path set only by btnStandaardAfbeelding_Click in this form; the text box holding it is
        /// hidden.
        /// </summary>
        public string Afbeelding { get { return txtAfbeelding.Text; } }
        /// <summary>
        /// Builds the cache on first use from the template directory list, keeping only paths whose
        /// extension is exactly ".xlsm"; the comparison is ordinal, so ".XLSM" is skipped.
        /// </summary>
        private Dictionary<string, string> LijstMetMogelijkeRapportages
        {
            get
            {
                if (_lijstMetMogelijkeRapportages == null)
                {
                    _lijstMetMogelijkeRapportages = new Dictionary<string, string>();
                    List<string> lijst = DirectoryMgr.BepaalLijstMetVolledigePadenFinancieleAnalyseRapportagetemplates();
                    var gefilterdeLijst = from bestandspad in lijst where Path.GetExtension(bestandspad).Equals(".xlsm") select bestandspad;
                    foreach (string bestandspad in gefilterdeLijst)
                    {
                        // Dictionary.Add throws when two kept paths share a file name without
                        // extension, such as the same template in two folders.
                        _lijstMetMogelijkeRapportages.Add(Path.GetFileNameWithoutExtension(bestandspad), bestandspad);
                    }
                }
                return _lijstMetMogelijkeRapportages;
            }
        }
        #endregion
        #region PRIVATE METHODES
        /// <summary>
        /// Picks the period view for the chosen template, shows the budget panel when the workbook
        /// has a "BudgetBron" sheet, then reloads the periods. The combo text must match a cached
        /// template; otherwise GekozenExcelTemplate is null and the FileStream constructor throws.
        /// </summary>
        private void SchakelTussenMaandOvzEnMaandVersch()
        {
            // Empty text happens when the list is cleared or nothing is chosen; there is then no
            // workbook to open.
            if (string.IsNullOrEmpty(cmbRapportages.Text)) { return; }

            // Reads the chosen template's sheet names to pick the mode. The file is opened
            // read-only and shared with other programs, so a read-only file or one open elsewhere
            // can still be read.
            using (FileStream fileStream = new FileStream(this.GekozenExcelTemplate, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            using (DocumentFormat.OpenXml.Packaging.SpreadsheetDocument document = DocumentFormat.OpenXml.Packaging.SpreadsheetDocument.Open(fileStream, false))
            {
                DocumentFormat.OpenXml.Packaging.WorkbookPart wbPart = document.WorkbookPart;
                // Each lookup matches the sheet name exactly and yields null when the workbook has
                // no such sheet.
                DocumentFormat.OpenXml.Spreadsheet.Sheet theSheet = wbPart.Workbook.Descendants<DocumentFormat.OpenXml.Spreadsheet.Sheet>().FirstOrDefault(s => s.Name == "Bron");
                DocumentFormat.OpenXml.Spreadsheet.Sheet theSheetJaarBron = wbPart.Workbook.Descendants<DocumentFormat.OpenXml.Spreadsheet.Sheet>().FirstOrDefault(s => s.Name == "JaarBron");
                DocumentFormat.OpenXml.Spreadsheet.Sheet theSheetBudgetBron = wbPart.Workbook.Descendants<DocumentFormat.OpenXml.Spreadsheet.Sheet>().FirstOrDefault(s => s.Name == "BudgetBron");

                // && binds tighter than ||, so this reads as (no "Bron" and has "JaarBron") or the
                // name contains "MO_". Example: a workbook with both "Bron" and "JaarBron" and a
                // name without the prefix takes the multi-period view.
                if (theSheet == null && theSheetJaarBron != null || cmbRapportages.Text.ToUpper().IndexOf(PREFIX_MAANDOVERZICHT) >= 0) { ActiveerMaandOvz();  }
                else { ActiveerMaandVerschil();  }

                // Only the presence of "BudgetBron" counts here; ToonBudgetScenarioKeuze still
                // keeps the panel hidden when budgeting is off in the configuration.
                ToonBudgetScenarioKeuze(theSheetBudgetBron != null);
            }

            // Runs after the panel switch because ToonBeschikbarePeriodes reads pnlBudget.Visible
            // to decide whether to read budget source files.
            ToonBeschikbarePeriodes();
        }
        /// <summary>
        /// Pairs each caption label with the input it describes; the map goes with the validation
        /// provider to PCSchermLayout.ZetTeksten in the constructor.
        /// </summary>
        private Dictionary<Label, Control> KoppelLabelsAanControls()
        {
            return new Dictionary<Label, Control>
            {
                { lblKlantrelatie, cmbKlantrelaties }
                , { lblRapportage, cmbRapportages }, { lblPeriode, cmbJaarPeriode }, { lblPeriode1, cmbPeriode1 }, { lblPeriode2, cmbPeriode2 }, { lblPeriode3, cmbPeriode3 }
                , { lblPeriode4, cmbPeriode4 }, { lblPeriode5, cmbPeriode5 }
            };
        }
        private void ToonBeschikbarePeriodes()
        {
            // All six period combos are emptied first, so a missing client or a failed read leaves
            // no periods of the previous client or scenario behind.
            cmbJaarPeriode.Items.Clear();
            cmbJaarPeriode.Text = string.Empty;

            cmbPeriode1.Items.Clear();
            cmbPeriode1.Text = string.Empty;

            cmbPeriode2.Items.Clear();
            cmbPeriode2.Text = string.Empty;

            cmbPeriode3.Items.Clear();
            cmbPeriode3.Text = string.Empty;

            cmbPeriode4.Items.Clear();
            cmbPeriode4.Text = string.Empty;

            cmbPeriode5.Items.Clear();
            cmbPeriode5.Text = string.Empty;

            if (Klantrelatie == null) { return; }

            // A new list is built on each call from the client's trade name; the field is replaced
            // before reading, so after a failed read it holds the unread list.
            bronbestandPadLijst = new BronbestandPadLijst(Klantrelatie.Handelsnaam);
            // Budget source files are read only when a scenario is selected and the budget panel
            // is showing; otherwise the plain read is used, for instance when the template has no
            // "BudgetBron" sheet.
            if (BudgetScenario != null && pnlBudget.Visible)
            {
                if (!bronbestandPadLijst.Inlezen(true, BudgetScenario))
                {
                    // On a failed read the user gets the localized error and the combos stay
                    // empty.
                    MessageBox.Show( Taalmodule.GetInstance().Foutmelding(
                        this.NaamFormulier, "InlezenBronbestanden"), "",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            else
            {
                if (!bronbestandPadLijst.Inlezen())
                {
                    MessageBox.Show(Taalmodule.GetInstance().Foutmelding(
                        this.NaamFormulier, "InlezenBronbestanden"), "",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }

            // Years fill the one-year view; the period combos get the display keys, whose values
            // getPeriodes fetches later.
            cmbJaarPeriode.Items.AddRange(bronbestandPadLijst.JarenMetBeschikbareBronbestanden);

            string[] beschikbarePeriodes = bronbestandPadLijst.LijstMetBeschikbarePeriodes.Keys.ToArray();
            
            // The same key array goes to all five combos, so every slot offers the same choices
            // and the same period can be picked twice.
            cmbPeriode1.Items.AddRange(beschikbarePeriodes); cmbPeriode2.Items.AddRange(beschikbarePeriodes);
            cmbPeriode3.Items.AddRange(beschikbarePeriodes); cmbPeriode4.Items.AddRange(beschikbarePeriodes);
            cmbPeriode5.Items.AddRange(beschikbarePeriodes);
        }
        /// <summary>
        /// Shows the one-year panel and moves the required flag from the first two period combos to
        /// the year combo, so validation only checks fields that are visible.
        /// </summary>
        private void ActiveerMaandOvz()
        {
            ValidationRule validatieRegel = null;
            
            pnlMaandverschil.Visible = false;
            validatieRegel = this.validationProvider.GetValidationRule(this.cmbPeriode1);
            // The rule object is fetched, changed and stored back for each control.
            validatieRegel.IsRequired = false;
            this.validationProvider.SetValidationRule(this.cmbPeriode1, validatieRegel);

            validatieRegel = this.validationProvider.GetValidationRule(this.cmbPeriode2);
            validatieRegel.IsRequired = false;
            this.validationProvider.SetValidationRule(this.cmbPeriode2, validatieRegel);

            pnlMaandoverzicht.Visible = true;
            validatieRegel = this.validationProvider.GetValidationRule(this.cmbJaarPeriode);
            validatieRegel.IsRequired = true;
            this.validationProvider.SetValidationRule(this.cmbJaarPeriode, validatieRegel);
        }
        /// <summary>
        /// Mirror of ActiveerMaandOvz: hides the year panel, drops its required flag and makes
        /// cmbPeriode1 and cmbPeriode2 required; slots three to five are never made required.
        /// </summary>
        private void ActiveerMaandVerschil()
        {
            ValidationRule validatieRegel = null;

            pnlMaandoverzicht.Visible = false;
            validatieRegel = this.validationProvider.GetValidationRule(this.cmbJaarPeriode);
            validatieRegel.IsRequired = false;
            this.validationProvider.SetValidationRule(this.cmbJaarPeriode, validatieRegel);

            pnlMaandverschil.Visible = true;
            validatieRegel = this.validationProvider.GetValidationRule(this.cmbPeriode1);
            validatieRegel.IsRequired = true;
            this.validationProvider.SetValidationRule(this.cmbPeriode1, validatieRegel);

            validatieRegel = this.validationProvider.GetValidationRule(this.cmbPeriode2);
            validatieRegel.IsRequired = true;
            this.validationProvider.SetValidationRule(this.cmbPeriode2, validatieRegel);
        }
        /// <summary>
        /// Shows or hides the scenario row and moves the period panel below it or back into its
        /// place.
        /// </summary>
        private void ToonBudgetScenarioKeuze(bool tonen)
        {
            // With budgeting off the panel keeps its designer state, hidden, and the period panel
            // stays where it is.
            if (!ConfigMgr.Budget) { return; }

            SuspendLayout();
            pnlBudget.Visible = tonen;

            Point locatieVertikaal;
            locatieVertikaal = pnlPeriodeselectie.Location;
            // Both panels start at Y 64 and pnlBudget is 32 high, so showing moves the period
            // panel to Y 96 and hiding returns it to Y 64.
            locatieVertikaal.Y = tonen ? pnlBudget.Location.Y + pnlBudget.Height : pnlBudget.Location.Y;
            pnlPeriodeselectie.Location = locatieVertikaal;

            ResumeLayout();
            PerformLayout();
        }
        /// <summary>
        /// Refills the scenario combo for the current client and selects the client's default
        /// scenario.
        /// </summary>
        private void LaadBudgetScenarios()
        {
            cmbBudgetScenario.Items.Clear();

            if (Klantrelatie != null)
            {
                List<ScenarioItem> budgetScenarios = DataUtilities.Opvragen_Scenariogegevens(Klantrelatie);
                // No scenarios leaves the combo empty, so BudgetScenario is null and periods are
                // read without a scenario.
                if (budgetScenarios.Count == 0) {  return;  }

                cmbBudgetScenario.ValueMember = "Code";
                cmbBudgetScenario.DisplayMember = "Omschrijving";

                cmbBudgetScenario.Items.AddRange(budgetScenarios.ToArray());

                // The first scenario flagged Standaard is chosen; with none flagged SelectedItem
                // becomes null and nothing is selected.
                var standaardScenario = budgetScenarios.Where(x => x.Standaard).FirstOrDefault();
                cmbBudgetScenario.SelectedItem = standaardScenario;
            }
        }
        #endregion
        #region CONSTRUCTORS
        /// <summary>
        /// Sets up the form in the multi-period view with no client selected.
        /// </summary>
        public FrmFinancieleAnalyse()
        {
            InitializeComponent();

            // These flags turn on double-buffered, user-painted drawing and a redraw on each
            // resize.
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.DoubleBuffer, true);
            this.SetStyle(ControlStyles.ResizeRedraw, true);
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);

            //De beschikbare rapportages in de combolijst zetten
            cmbRapportages.Items.AddRange(LijstMetMogelijkeRapportages.Keys.ToArray());
            // The designer marks cmbJaarPeriode required too; this call clears that and hides the
            // year panel, so the form opens in the multi-period view.
            ActiveerMaandVerschil();

            PCSchermLayout.ZetTeksten(this, this.validationProvider, KoppelLabelsAanControls());

            // The handler is detached while binding, because assigning DataSource selects an item
            // and would raise SelectedIndexChanged and load that client.
            cmbKlantrelaties.SelectedIndexChanged -= cmbKlantrelaties_SelectedIndexChanged;
            cmbKlantrelaties.DataSource = DataUtilities.KlantrelatiesGebruikerZonderKostenplaatsen;
            cmbKlantrelaties.DisplayMember = "Handelsnaam_Rapportage";
            cmbKlantrelaties.SelectedIndexChanged += cmbKlantrelaties_SelectedIndexChanged;
            // When this changes the index it raises the handler, which sets Klantrelatie to null
            // and leaves the scenario and period combos empty.
            cmbKlantrelaties.SelectedIndex = -1;

            // Use a ToolTip component.
            ToolTip tt = new ToolTip();
            // The tooltip text is read under the FrmEnkelvoudigRapport key, as are the file
            // filters further down.
            string tooltipText = Taalmodule.GetInstance().Melding("FrmEnkelvoudigRapport", "ToolTipVoorbeeld");
            tt.SetToolTip(this.pctVoorbeeld, tooltipText);
        }
        #endregion
        #region EVENT HANDLERS
        /// <summary>
        /// The view switch runs before the preview, and both use the combo text as the report name.
        /// </summary>
        private void cmbRapportages_SelectedIndexChanged(object sender, EventArgs e)
        {
            SchakelTussenMaandOvzEnMaandVersch();
            this.ToonPlaatje(cmbRapportages.Text);
        }
        /// <summary>
        /// Looks for a preview image named after the report in the examples directory, trying .jpg,
        /// .jpeg and .png in that order and stopping at the first file that exists. Example:
        /// "MO_Resultaat" checks MO_Resultaat.jpg, then MO_Resultaat.jpeg, then MO_Resultaat.png.
        /// </summary>
        private void ToonPlaatje(string bestandsnaam)
        {
            if (string.IsNullOrEmpty(bestandsnaam)) { return; }

            bool plaatjeGevonden = false;
            List<string> AfbeeldingExtensies = new List<string> { ".jpg", ".jpeg", ".png" };
            string roottekst, pad;
            foreach (string extensie in AfbeeldingExtensies)
            {
                roottekst = Path.GetFileNameWithoutExtension(bestandsnaam) + extensie;
                pad = Path.Combine(DirectoryMgr.VolledigPadDirectoryMetFinancieleAnalyseVoorbeelden(), roottekst);
                if(File.Exists(pad))
                {
                    plaatjeGevonden = true;
                    pctVoorbeeld.Image = Image.FromFile(pad);
                    break;
                }
            }
            // Without a match the previous report's preview is cleared instead of being left on
            // screen.
            if (!plaatjeGevonden) { pctVoorbeeld.Image = null; }
        }
        /// <summary>
        /// Lets the user add a workbook from any folder as a report; it is keyed by its file name
        /// without extension and then selected, which switches the view.
        /// </summary>
        private void btnOpenBestand_Click(object sender, EventArgs e)
        {
            // Starts in the folder of the last added report, or in the administration files folder
            // when none is recorded.
            if (string.IsNullOrEmpty(ConfigMgr.VolledigPadLaatsteRapportage)) { openFileDialog.InitialDirectory = DirectoryMgr.VolledigPadDirectoryMetAdministratiebestanden(); }
            else { openFileDialog.InitialDirectory = ConfigMgr.VolledigPadLaatsteRapportage; }
            string bestandsFilter = Taalmodule.GetInstance().Melding("FrmEnkelvoudigRapport", "btnOpenBestand_Click");

            // The filter is applied only when the returned text does not contain the key name;
            // otherwise the dialog keeps the filter it last had, which may be the image filter set
            // by btnStandaardAfbeelding_Click on the same dialog.
            if(!bestandsFilter.Contains("btnOpenBestand_Click"))
            {
                openFileDialog.Filter = Taalmodule.GetInstance().Melding("FrmEnkelvoudigRapport", "btnOpenBestand_Click");
                // FilterIndex is one-based, so 2 preselects the second filter pair.
                openFileDialog.FilterIndex = 2;
            }
            
            openFileDialog.RestoreDirectory = true;
            openFileDialog.CheckFileExists = true;

            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                FileInfo fiInfo = new FileInfo(openFileDialog.FileName);
                string roottekst = Path.GetFileNameWithoutExtension(fiInfo.FullName);

                // A name already in the cache asks whether to replace it; OK points the name at
                // the new path, while Cancel keeps the old path but still selects the name below.
                if (this.LijstMetMogelijkeRapportages.ContainsKey(roottekst))
                {
                    DialogResult result = MessageBox.Show(
                        Taalmodule.GetInstance().Foutmelding(NaamFormulier, "RapportBestaat"), ""
                        , MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                    if(result == DialogResult.OK)
                    {
                        LijstMetMogelijkeRapportages.Remove(roottekst);
                        LijstMetMogelijkeRapportages.Add(roottekst, fiInfo.FullName);
                    }
                }
                else
                {
                    // A new name goes into both the cache and the combo, so GekozenExcelTemplate
                    // can resolve it.
                    LijstMetMogelijkeRapportages.Add(roottekst, fiInfo.FullName);
                    cmbRapportages.Items.Add(roottekst);
                }

                // Selecting raises SelectedIndexChanged, which opens the workbook now mapped to
                // this name; if the item was already selected no event fires and the view is not
                // read again.
                cmbRapportages.SelectedItem = roottekst;

                // Only the folder is stored; it becomes the start folder next time.
                ConfigMgr.VolledigPadLaatsteRapportage = fiInfo.DirectoryName;
            }
        }
        /// <summary>
        /// Returns the period keys for the chosen view, or an empty list when the required
        /// selections are empty or no view panel is visible.
        /// </summary>
        public List<string> getPeriodes()
        {
            string jaartal, keuze = string.Empty;
            List<string> periodes = new List<string>();
            keuze = cmbRapportages.Text;

            // One-year view: all periods of the chosen year followed by those of the year before,
            // so 12 periods give 24 keys.
            if (this.pnlMaandoverzicht.Visible == true)
            {
                if (string.IsNullOrEmpty(cmbJaarPeriode.Text) == false)
                {
                    int iJaar = int.Parse(cmbJaarPeriode.Text);
                    // An AantalPeriodes.Key of 4 is expanded to 12 monthly keys here.
                    int aantalperiodes = this.Klantrelatie.AantalPeriodes.Key;
                    if (aantalperiodes == 4) { aantalperiodes = 12; }
                    for (int nrMaand = 1; nrMaand <= aantalperiodes; nrMaand++)
                    {
                        string period = string.Empty;

                        if (this.Klantrelatie.AantalPeriodes.Key == 12 || this.Klantrelatie.AantalPeriodes.Key == 4)
                        {
                            // Months are shifted by StartPeriode and roll into the next year past
                            // 12. Example: year 2023 and StartPeriode 3 turn 1 into 2023_04, 9
                            // into 2023_12, 10 into 2024_01 and 12 into 2024_03.
                            int nrMaand_ = nrMaand + Klantrelatie.StartPeriode;
                            int iJaar_ = iJaar;
                            if (nrMaand_ > 12) { nrMaand_ -= 12; iJaar_ += 1; }
                            period = string.Format("{0}_{1:00}", iJaar_, nrMaand_);
                        }
                        else
                        {
                            // Other period counts are not shifted, so with 13 periods year 2023
                            // gives 2023_01 up to 2023_13.
                            period = iJaar.ToString() + '_' + nrMaand.ToString().PadLeft(2, '0');
                        }
                        periodes.Add(period);
                    }

                    // The previous year uses the same shift, so with StartPeriode 3 the second run
                    // starts at 2022_04.
                    int iJaarVoorgaand = iJaar - 1;
                    for (int nrMaand = 1; nrMaand <= aantalperiodes; nrMaand++)
                    {
                        string period = string.Empty;

                        if (this.Klantrelatie.AantalPeriodes.Key == 12 || this.Klantrelatie.AantalPeriodes.Key == 4)
                        {
                            int nrMaand_ = nrMaand + Klantrelatie.StartPeriode;
                            int iJaar_ = iJaarVoorgaand;
                            if (nrMaand_ > 12) { nrMaand_ -= 12; iJaar_ += 1; }
                            period = string.Format("{0}_{1:00}", iJaar_, nrMaand_);
                        }
                        else { period = iJaarVoorgaand.ToString() + '_' + nrMaand.ToString().PadLeft(2, '0'); }
                        periodes.Add(period);
                    }
                }
            }
            else if (this.pnlMaandverschil.Visible == true)
            {
                // Multi-period view: the first two slots must be filled or nothing is returned;
                // slots three to five are optional.
                if (string.IsNullOrEmpty(cmbPeriode1.Text) == false && string.IsNullOrEmpty(cmbPeriode2.Text) == false)
                {
                    string periode, periodeVoorgaand;

                    //Periode uit cmbPeriode1
                    periodes.Add(this.bronbestandPadLijst.LijstMetBeschikbarePeriodes[cmbPeriode1.Text]);
                    // Each chosen period adds two entries, its own value from the source list and
                    // the key of the period before it, giving the order p1, p1-previous, p2,
                    // p2-previous. The indexer throws when the text, which can be typed in these
                    // editable combos, is not a listed period.
                    periodeVoorgaand = ValbeVel.BronbestandPadLijst.SleutelVoorgaandePeriode(cmbPeriode1.Text, this.Klantrelatie.AantalPeriodes.Key);
                    periodes.Add(periodeVoorgaand);

                    //Periode uit cmbPeriode2
                    periodes.Add(this.bronbestandPadLijst.LijstMetBeschikbarePeriodes[cmbPeriode2.Text]);
                    periodeVoorgaand = ValbeVel.BronbestandPadLijst.SleutelVoorgaandePeriode(cmbPeriode2.Text, this.Klantrelatie.AantalPeriodes.Key);
                    periodes.Add(periodeVoorgaand);

                    // Optional slots append their pair in slot order; an empty slot three does not
                    // stop slots four and five.
                    if (string.IsNullOrEmpty(cmbPeriode3.Text) == false)
                    {
                        //Periode uit cmbPeriode3
                        periodes.Add(this.bronbestandPadLijst.LijstMetBeschikbarePeriodes[cmbPeriode3.Text]);
                        periodeVoorgaand = ValbeVel.BronbestandPadLijst.SleutelVoorgaandePeriode(cmbPeriode3.Text, this.Klantrelatie.AantalPeriodes.Key);
                        periodes.Add(periodeVoorgaand);
                    }
                    if (string.IsNullOrEmpty(cmbPeriode4.Text) == false)
                    {
                        //Periode uit cmbPeriode4
                        periodes.Add(this.bronbestandPadLijst.LijstMetBeschikbarePeriodes[cmbPeriode4.Text]);
                        periodeVoorgaand = ValbeVel.BronbestandPadLijst.SleutelVoorgaandePeriode(cmbPeriode4.Text, this.Klantrelatie.AantalPeriodes.Key);
                        periodes.Add(periodeVoorgaand);
                    }
                    if (string.IsNullOrEmpty(cmbPeriode5.Text) == false)
                    {
                        //Periode uit cmbPeriode5
                        periodes.Add(this.bronbestandPadLijst.LijstMetBeschikbarePeriodes[cmbPeriode5.Text]);
                        periodeVoorgaand = ValbeVel.BronbestandPadLijst.SleutelVoorgaandePeriode(cmbPeriode5.Text, this.Klantrelatie.AantalPeriodes.Key);
                        periodes.Add(periodeVoorgaand);
                    }
                }
            }

            return periodes;
        }
        /// <summary>
        /// Returns keys for five consecutive years starting at the derived year, with the same
        /// month shift as getPeriodes. Example: year 2023, 12 periods and StartPeriode 0 give
        /// 2023_01 to 2027_12, 60 keys.
        /// </summary>
        public List<string> getBudgetPeriodes()
        {
            string jaartal, keuze = string.Empty;
            List<string> periodes = new List<string>();
            keuze = cmbRapportages.Text;

            int laatsteJaar = 0;
            
            // In the one-year view the year text is parsed directly, so an empty or non-numeric
            // year throws.
            if (this.pnlMaandoverzicht.Visible == true) { laatsteJaar = int.Parse(cmbJaarPeriode.Text); }
            if (this.pnlMaandverschil.Visible == true)
            {
                // The multi-period text must end in a four-digit year; its last four characters
                // are parsed.
                laatsteJaar = int.Parse(cmbPeriode1.Text.Substring(cmbPeriode1.Text.Length - 4));

                var nrCurrentMonth = 0;
                // Finds the month by searching the text for each localized month name from 1 to
                // 11; when none matches, the loop ends at 12.
                for (nrCurrentMonth = 1; nrCurrentMonth < 12; nrCurrentMonth++)
                {
                    if (cmbPeriode1.Text.Contains(Taalmodule.GetInstance().NaamMaand(nrCurrentMonth))) { break; }
                }
                // A month at or before StartPeriode counts toward the year before. Example:
                // StartPeriode 3 and a February text ending in 2024 give 2 < 4, so the year
                // becomes 2023.
                if (nrCurrentMonth < Klantrelatie.StartPeriode + 1) { laatsteJaar = laatsteJaar - 1; }
            }

            // A year of 0 means no visible view set it, and the list comes back empty.
            if (laatsteJaar != 0)
            {
                int aantalperiodes = this.Klantrelatie.AantalPeriodes.Key;
                if (aantalperiodes == 4) { aantalperiodes = 12; }
                for (int jaar = laatsteJaar; jaar < laatsteJaar + 5; jaar++)
                {
                    for (int nrMaand = 1; nrMaand <= aantalperiodes; nrMaand++)
                    {
                        string period = string.Empty;

                        if (this.Klantrelatie.AantalPeriodes.Key == 12 || this.Klantrelatie.AantalPeriodes.Key == 4)
                        {
                            int nrMaand_ = nrMaand + Klantrelatie.StartPeriode;
                            int iJaar_ = jaar;
                            if (nrMaand_ > 12) { nrMaand_ -= 12; iJaar_ += 1; }
                            period = string.Format("{0}_{1:00}", iJaar_, nrMaand_);
                        }
                        else
                        {
                            period = jaar.ToString() + '_' + nrMaand.ToString().PadLeft(2, '0');
                        }
                        periodes.Add(period);
                    }
                }
            }

            return periodes;
        }
        /// <summary>
        /// Derives the year in the same way as getBudgetPeriodes, but yields only that year and the
        /// year before, laid out like the one-year view of getPeriodes, so the multi-period view
        /// gets year keys too.
        /// </summary>
        public List<string> getJaarPeriodes()
        {
            string jaartal, keuze = string.Empty;
            List<string> periodes = new List<string>();
            keuze = cmbRapportages.Text;

            int laatsteJaar = 0;
            
            if (this.pnlMaandoverzicht.Visible == true) { laatsteJaar = int.Parse(cmbJaarPeriode.Text); }
            if (this.pnlMaandverschil.Visible == true)
            {
                laatsteJaar = int.Parse(cmbPeriode1.Text.Substring(cmbPeriode1.Text.Length - 4));

                var nrCurrentMonth = 0;
                for (nrCurrentMonth = 1; nrCurrentMonth < 12; nrCurrentMonth++)
                {
                    if (cmbPeriode1.Text.Contains(Taalmodule.GetInstance().NaamMaand(nrCurrentMonth))) { break; }
                }
                if (nrCurrentMonth < Klantrelatie.StartPeriode + 1) { laatsteJaar = laatsteJaar - 1; }
            }

            if (laatsteJaar != 0)
            {
                int aantalperiodes = this.Klantrelatie.AantalPeriodes.Key;
                if (aantalperiodes == 4) { aantalperiodes = 12; }
                for (int nrMaand = 1; nrMaand <= aantalperiodes; nrMaand++)
                {
                    string period = string.Empty;

                    if (this.Klantrelatie.AantalPeriodes.Key == 12 || this.Klantrelatie.AantalPeriodes.Key == 4)
                    {
                        int nrMaand_ = nrMaand + Klantrelatie.StartPeriode;
                        int iJaar_ = laatsteJaar;
                        if (nrMaand_ > 12) { nrMaand_ -= 12; iJaar_ += 1; }
                        period = string.Format("{0}_{1:00}", iJaar_, nrMaand_);
                    }
                    else
                    {
                        period = laatsteJaar.ToString() + '_' + nrMaand.ToString().PadLeft(2, '0');
                    }
                    periodes.Add(period);
                }

                // Previous-year keys follow the current-year keys, in the same order getPeriodes
                // uses.
                int iJaarVoorgaand = laatsteJaar - 1;
                for (int nrMaand = 1; nrMaand <= aantalperiodes; nrMaand++)
                {
                    string period = string.Empty;

                    if (this.Klantrelatie.AantalPeriodes.Key == 12 || this.Klantrelatie.AantalPeriodes.Key == 4)
                    {
                        int nrMaand_ = nrMaand + Klantrelatie.StartPeriode;
                        int iJaar_ = iJaarVoorgaand;
                        if (nrMaand_ > 12) { nrMaand_ -= 12; iJaar_ += 1; }
                        period = string.Format("{0}_{1:00}", iJaar_, nrMaand_);
                    }
                    else { period = iJaarVoorgaand.ToString() + '_' + nrMaand.ToString().PadLeft(2, '0'); }
                    periodes.Add(period);
                }
            }

            return periodes;
        }
        #endregion
        #region EVENT HANDLERS
        /// <summary>
        /// A selection of -1 gives null through the as cast, which clears the client-dependent
        /// combos through the setter.
        /// </summary>
        private void cmbKlantrelaties_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.Klantrelatie = cmbKlantrelaties.SelectedItem as Klantrelatie;
        }
        /// <summary>
        /// A different scenario can list other source files, so the period combos are rebuilt.
        /// </summary>
        private void cmbBudgetScenario_SelectedIndexChanged(object sender, EventArgs e)
        {
            ToonBeschikbarePeriodes();
        }
        #endregion

        /// <summary>
        /// Opens the example picker for this form; on DialogResult.Yes the chosen report's name is
        /// written to the report combo, which in this drop-down list selects the matching item and
        /// switches the view when the selection changes.
        /// </summary>
        private void pctVoorbeeld_Click(object sender, EventArgs e)
        {
            FrmVoorbeelden selectievenster = new FrmVoorbeelden();
            selectievenster.NaamFormulier = this.NaamFormulier;
            if(selectievenster.ShowDialog() == DialogResult.Yes)
            {
                this.cmbRapportages.Text = selectievenster.GekozenRapport;
            }
        }
        
        /// <summary>
        /// Lets the user pick an image for the report; its path goes to the hidden text box behind
        /// Afbeelding and the image is previewed at once.
        /// </summary>
        private void btnStandaardAfbeelding_Click(object sender, EventArgs e)
        {
            string afbeeldingsFilter = Taalmodule.GetInstance().Melding("FrmEnkelvoudigRapport", "btnStandaardAfbeelding_Click");
            // Here an empty text means no filter was found, and a built-in filter with all files
            // first and images second is used; FilterIndex 2 then preselects the image filter.
            if (string.IsNullOrEmpty(afbeeldingsFilter))
            {
                afbeeldingsFilter = "Alle bestanden (*.*)|*.*|Afbeeldingen (*.jpg, *.jpeg, *.png)|*.jpg;*.jpeg;*.png";
            }
            openFileDialog.Filter = afbeeldingsFilter;
            openFileDialog.FilterIndex = 2;
            openFileDialog.CheckFileExists = true;

            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                this.txtAfbeelding.Text = openFileDialog.FileName;
                this.pctVoorbeeld.Image = Image.FromFile(openFileDialog.FileName);
            }
        }
        /// <summary>
        /// Rebuilds the report list from the template directory and reselects rapportnaam while
        /// keeping the period choices. The texts are saved first because selecting the report
        /// reloads the periods, which clears every period combo.
        /// </summary>
        public void VullenRapportages(string rapportnaam)
        {
            string jaar, testDetail1, testDetail2, testDetail3, testDetail4, testDetail5;

            jaar = cmbJaarPeriode.Text;
            testDetail1 = cmbPeriode1.Text;
            testDetail2 = cmbPeriode2.Text;
            testDetail3 = cmbPeriode3.Text;
            testDetail4 = cmbPeriode4.Text;
            testDetail5 = cmbPeriode5.Text;

            cmbRapportages.Items.Clear();
            // Dropping the cache forces a fresh scan, so names added through btnOpenBestand_Click
            // from folders outside the template list drop out of the list.
            this._lijstMetMogelijkeRapportages = null;
            cmbRapportages.Items.AddRange(LijstMetMogelijkeRapportages.Keys.ToArray());
            // Selecting the report raises the view switch, which empties the period combos before
            // the saved texts are put back.
            cmbRapportages.Text = rapportnaam;

            // Only the texts are restored, not the selection; they match listed periods again only
            // if the reload listed the same periods.
            cmbJaarPeriode.Text = jaar;
            cmbPeriode1.Text = testDetail1;
            cmbPeriode2.Text = testDetail2;
            cmbPeriode3.Text = testDetail3;
            cmbPeriode4.Text = testDetail4;
            cmbPeriode5.Text = testDetail5;
        }
    }
}
