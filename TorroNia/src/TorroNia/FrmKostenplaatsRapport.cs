/*
 * Lets the user pick a client that keeps cost-centre records, a report template and the periods to
 * report on; callers then read the choices through the public properties and the get*Periodes
 * methods. Choosing a client runs cmbKlantrelaties_SelectedIndexChanged, which assigns the
 * Klantrelatie setter and then rebuilds the template list, because that list is filtered by the
 * client's language. Choosing a template opens the workbook and uses its sheet names to pick the
 * period panel, show or hide the budget and cost-centre panels, and stack the visible panels.
 * Period keys are built as year, underscore and two-digit month.
 */
#region Using-clausules

using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;
using Control = System.Windows.Forms.Control;
using Newtonsoft.Json;
using Noogen.Validation;
using ValbeVel;
using MelveVik;
using BelvaRix;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

#endregion Using

namespace TorroNia
{
    /// <summary>
    /// Beschrijving van de klasse, 'frmOpenenRapportage'.
    /// </summary>
    public partial class FrmKostenplaatsRapport : Form
    {
        /// <summary>
        /// Matched with IndexOf against the upper-cased template name, so "mo_" in any case and at
        /// any position selects the month overview, not only at the start.
        /// </summary>
        public const string PREFIX_MAANDOVERZICHT = "MO_";
        public const string PREFIX_MAANDVERSCHIL = "MV_";

        #region Private variabelen

        /// <summary>
        /// Rebuilt for the client's trade name on each ToonBeschikbarePeriodes call that has a
        /// client. It stays null until a client is first set, and Periode checks for that.
        /// </summary>
        private BronbestandPadLijst bronbestandPadLijst;
        private Klantrelatie _Klantrelatie;
        /// <summary>
        /// Cache behind LijstMetMogelijkeRapportages: file name without extension mapped to the
        /// full template path. Setting it to null makes the next read rescan the folder with the
        /// current language filter.
        /// </summary>
        private Dictionary<string, string> _lijstMetMogelijkeRapportages;

        #endregion Private variabelen

        #region Constructor

        /// <summary>
        /// Initieert een nieuwe instantie.
        /// </summary>
        public FrmKostenplaatsRapport()
        {
            // Must run first, because every combo and panel used below is created there.
            InitializeComponent();
            // These styles make the form paint everything in WM_PAINT through a buffer and repaint
            // on resize.
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.DoubleBuffer, true);
            SetStyle(ControlStyles.ResizeRedraw, true);
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);

            // The template cache is built here while Klantrelatie is still null, so only the UI
            // language filters it; choosing a client rebuilds it.
            cmbRapportages.Items.AddRange(LijstMetMogelijkeRapportages.Keys.ToArray());
            // Month difference is the starting layout: Periode1 and Periode2 are required and the
            // year is not.
            ActiveerMaandVerschil();
            PCSchermLayout.ZetTeksten(this, validationProvider, KoppelLabelsAanControls());

            // The handler is detached while the data source is bound, because binding can select
            // the first client and would otherwise run the full client-change logic.
            cmbKlantrelaties.SelectedIndexChanged -= cmbKlantrelaties_SelectedIndexChanged;
            // Only clients whose Kostenplaatsadministratie flag is set are listed; ToList binds a
            // fixed snapshot.
            cmbKlantrelaties.DataSource = DataUtilities.KlantrelatiesGebruikerZonderKostenplaatsen.Where(x => x.Kostenplaatsadministratie).ToList();
            // The Klantrelatie setter matches this same text with FindStringExact when it selects
            // a client.
            cmbKlantrelaties.DisplayMember = "Handelsnaam_Rapportage";
            cmbKlantrelaties.SelectedIndexChanged += cmbKlantrelaties_SelectedIndexChanged;
            // Set after the handler is reattached. If binding selected the first client, this
            // raises the handler with no item, which clears the client, scenarios and periods and
            // rebuilds the template list with no client language.
            cmbKlantrelaties.SelectedIndex = -1;

            ToolTip tt = new ToolTip();
            // The tooltip text is looked up under the key of FrmEnkelvoudigRapport, not this
            // form's name.
            string tooltip = Taalmodule.GetInstance().Melding("FrmEnkelvoudigRapport", "ToolTipVoorbeeld");
            tt.SetToolTip(pctVoorbeeld, tooltip);
        }

        #endregion Constructor

        #region Publieke eigenschappen

        /// <summary>
        /// Naam van het formulier die je wilt gebruiken als sleutel in de meldingentabel.
        /// </summary>
        public string NaamFormulier
        {
            // The runtime type name, used as the key for Foutmelding lookups and passed to
            // FrmVoorbeelden.
            get { return GetType().Name; }
        }

        /// <summary>
        /// The period methods read AantalPeriodes and StartPeriode from this client, so a client
        /// must be set before they are called.
        /// </summary>
        public Klantrelatie Klantrelatie
        {
            get { return _Klantrelatie; }
            set
            {
                _Klantrelatie = value;
                // Periods are read after the scenarios are reloaded, so this pass uses a scenario
                // of this client. When LaadBudgetScenarios selects a default scenario,
                // cmbBudgetScenario_SelectedIndexChanged reads the periods as well.
                LaadBudgetScenarios();

                ToonBeschikbarePeriodes();

                // Scenarios and periods were already cleared above, because both loaders stop when
                // the client is null.
                if (_Klantrelatie == null)
                {
                    cmbKlantrelaties.SelectedIndex = -1;
                    return;
                }

                // When this changes the selected index, cmbKlantrelaties_SelectedIndexChanged
                // assigns the list's own item back through this setter. When the selected item is
                // already this client, the index is kept and no event is raised. A name not in the
                // list gives -1 and clears the selection.
                if (cmbKlantrelaties.SelectedItem != _Klantrelatie)
                    cmbKlantrelaties.SelectedIndex = cmbKlantrelaties.FindStringExact(_Klantrelatie.Handelsnaam_Rapportage);
            }
        }

        /// <summary>
        /// Compares the combo text case-sensitively with each key. It returns null when nothing
        /// matches, for example when no template is selected.
        /// </summary>
        public string GekozenExcelTemplate
        {
            get
            {
                var geselecteerd = _lijstMetMogelijkeRapportages.Where(template => template.Key.Equals(cmbRapportages.Text)).Select(template => template.Value);
                return geselecteerd?.FirstOrDefault();
            }
        }

        public bool AanmakenPDFDocument
        {
            get { return chkAanmakenPDFDocument.Checked; }
        }

        public bool Standaard
        {
            get { return chkStandaard.Checked; }
        }

        /// <summary>
        /// Path of the image picked through btnAfbeelding, kept in a hidden text box. It is empty
        /// until an image is picked.
        /// </summary>
        public string Afbeelding
        {
            get { return txtAfbeelding.Text; }
        }

        /// <summary>
        /// In month-difference mode this is the period key behind Periode1's display text. The
        /// dictionary indexer needs that text to be one of the loaded keys. Otherwise it is the
        /// first budget period key, e.g. "2020_04" in the getBudgetPeriodes example.
        /// </summary>
        public string Periode
        {
            get
            {
                string result = "";

                if (bronbestandPadLijst != null)
                    if (pnlMaandverschil.Visible)
                        result = bronbestandPadLijst.LijstMetBeschikbarePeriodes[cmbPeriode1.Text];
                    else
                        result = getBudgetPeriodes().FirstOrDefault();

                return result;
            }
        }

        /// <summary>
        /// True unless the user picks "Alle", because rdbGedefinieerd starts checked.
        /// </summary>
        public bool AlleenGedefinieerdeKostenplaatsen
        {
            get { return rdbGedefinieerd.Checked; }
        }

        /// <summary>
        /// Null when the scenario list is empty or no scenario has the Standaard flag and the user
        /// has not picked one.
        /// </summary>
        public ScenarioItem BudgetScenario
        {
            get { return cmbBudgetScenario.SelectedItem as ScenarioItem; }
        }

        #endregion Publieke eigenschappen

        #region Private eigenschappen

        /// <summary>
        /// Builds the template list once per cache reset. A language code in the path decides which
        /// templates belong to which language.
        /// </summary>
        private Dictionary<string, string> LijstMetMogelijkeRapportages
        {
            get
            {
                if (_lijstMetMogelijkeRapportages == null)
                {
                    _lijstMetMogelijkeRapportages = new Dictionary<string, string>();
                    var rapportageTemplates = DirectoryMgr.BepaalLijstMetVolledigePadenKostenplaatsRapportagetemplates();

                    bool taalcoderingInBestandGevonden = false;
                    // The UI language only counts when at least one template path carries a
                    // language code.
                    if (rapportageTemplates.Any(x => x.Contains("@TLEN") || x.Contains("@TLDE")))
                        taalcoderingInBestandGevonden = true;
                    string[] taalcodes = new string[] { "@TLEN", "@TLDE" };
                    string taalcode = "";

                    if (taalcoderingInBestandGevonden)
                    {
                        // The UI language picks the code: English gives "@TLEN" and Deutsch gives
                        // "@TLDE". Any other language leaves it empty.
                        if (ConfigMgr.GeselecteerdeTaal == ConfigMgr.Taal.English.ToString())
                            taalcode = taalcodes[0];
                        if (ConfigMgr.GeselecteerdeTaal == ConfigMgr.Taal.Deutsch.ToString())
                            taalcode = taalcodes[1];
                    }

                    // The client's language overrides the UI choice, and "Nederlands" clears it.
                    // Any other value keeps what the UI step chose.
                    if (Klantrelatie != null)
                    {
                        if (Klantrelatie.TaalRubricering == ConfigMgr.Taal.English.ToString())
                            taalcode = taalcodes[0];
                        if (Klantrelatie.TaalRubricering == ConfigMgr.Taal.Deutsch.ToString())
                            taalcode = taalcodes[1];
                        if (Klantrelatie.TaalRubricering == "Nederlands")
                            taalcode = "";
                    }

                    bool lijstFilter(string x)
                    {
                        if (!string.IsNullOrEmpty(taalcode))
                            return x.Contains(taalcode);
                        else
                            return !taalcodes.Any(y => x.Contains(y));
                    }

                    // Keys are file names without extension, so two templates differing only in
                    // extension share one entry; the last one listed is kept.
                    foreach (var rapportageTemplate in rapportageTemplates.Where(x => lijstFilter(x)))
                        _lijstMetMogelijkeRapportages[Path.GetFileNameWithoutExtension(rapportageTemplate)] = rapportageTemplate;
                }

                return _lijstMetMogelijkeRapportages;
            }
        }

        #endregion Private eigenschappen

        #region Private methodes

        /// <summary>
        /// Schakelt van MaandOverzicht naar MaandVerschil en omgekeerd
        /// </summary>
        private void SchakelTussenMaandOvzEnMaandVersch()
        {
            // Nothing is opened or changed while no template is selected.
            if (string.IsNullOrEmpty(cmbRapportages.Text))
                return;

            #region Als het template een brontabblad bevat dan is er opties voor budget en het juist instellen van de beschikbare periodes

            // Layout stays suspended while panels are shown, hidden and moved, so the form redraws
            // once at ResumeLayout.
            SuspendLayout();
            // The using block closes the package before the layout and periods are updated. The
            // template is opened read-only and shared, so a read-only file or one open elsewhere
            // can still be read.
            using (var stream = new FileStream(GekozenExcelTemplate, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            using (var document = SpreadsheetDocument.Open(stream, false))
            {
                WorkbookPart workbookPart = document.WorkbookPart;
                // Sheets are found by exact, case-sensitive name. A missing sheet gives null, and
                // that null drives the choices below.
                Sheet bronblad = workbookPart.Workbook.Descendants<Sheet>().FirstOrDefault(s => s.Name == "Bron");
                Sheet bronJaarblad = workbookPart.Workbook.Descendants<Sheet>().FirstOrDefault(s => s.Name == "JaarBron");
                Sheet bronBudgetblad = workbookPart.Workbook.Descendants<Sheet>().FirstOrDefault(s => s.Name == "BudgetBron");

                // Overview mode is used when the workbook has "JaarBron" but no "Bron", or when
                // the name contains "MO_". Example: "mo_kosten" upper-cases to "MO_KOSTEN" and
                // matches.
                if ((bronblad == null && bronJaarblad != null) || cmbRapportages.Text.ToUpper().IndexOf(PREFIX_MAANDOVERZICHT) >= 0)
                    ActiveerMaandOverzicht();
                else
                    ActiveerMaandVerschil();

                // The budget scenario choice appears only for workbooks with a "BudgetBron" sheet.
                ToonBudgetScenarioKeuze(bronBudgetblad != null);
                // The cost-centre choice appears for overview templates and for workbooks with a
                // year or budget source sheet.
                ToonBronbladPerKostenplaats(bronJaarblad != null || bronBudgetblad != null || cmbRapportages.Text.ToUpper().IndexOf(PREFIX_MAANDOVERZICHT) >= 0);
            }

            // Must follow the visibility changes above, because RelocateControls stacks panels by
            // their Visible flags.
            RelocateControls();
            // Periods are reloaded because pnlBudget.Visible decides whether they are read with
            // the budget scenario.
            ToonBeschikbarePeriodes();
            ResumeLayout();
            PerformLayout();

            #endregion Als het template een brontabblad bevat dan is er opties voor budget en het juist instellen van de beschikbare periodes
        }

        /// <summary>
        /// Koppelt de labels aan de controls voor verplichtingsindicatie
        /// </summary>
        /// <returns></returns>
        private Dictionary<Label, Control> KoppelLabelsAanControls()
        {
            // Label and control pairs handed to PCSchermLayout.ZetTeksten. The budget scenario
            // combo is not among them.
            return new Dictionary<Label, Control>()
            {{lblKlantrelatie, cmbKlantrelaties}
            ,{lblRapportage, cmbRapportages}
            ,{lblPeriode, cmbJaarPeriode}
            ,{lblPeriode1, cmbPeriode1}
            ,{lblPeriode2,cmbPeriode2}
            ,{lblPeriode3,cmbPeriode3}};
        }

        /// <summary>
        /// Loads the period choices for the current client and, when the budget panel is shown, for
        /// the selected scenario.
        /// </summary>
        private void ToonBeschikbarePeriodes()
        {
            #region Beschikbare periodes laden

            // All four combos are emptied first, so they stay empty when there is no client or
            // reading fails.
            cmbPeriode1.Items.Clear();
            cmbPeriode1.Text = string.Empty;
            cmbPeriode2.Items.Clear();
            cmbPeriode2.Text = string.Empty;
            cmbPeriode3.Items.Clear();
            cmbPeriode3.Text = string.Empty;
            cmbJaarPeriode.Items.Clear();
            cmbJaarPeriode.Text = string.Empty;

            if (Klantrelatie == null)
                return;

            // A fresh list per call, so periods from an earlier client or scenario never carry
            // over.
            bronbestandPadLijst = new BronbestandPadLijst(Klantrelatie.Handelsnaam);

            // The budget read is used only when a scenario is selected and its panel is visible. A
            // hidden panel falls back to the plain read even if a scenario is selected.
            if (BudgetScenario != null && pnlBudget.Visible)
            {
                if (!bronbestandPadLijst.Inlezen(true, BudgetScenario))
                {
                    MessageBox.Show(Taalmodule.GetInstance().Foutmelding(NaamFormulier, "InlezenBronbestanden"), "", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
            }
            else if (!bronbestandPadLijst.Inlezen())
            {
                MessageBox.Show(Taalmodule.GetInstance().Foutmelding(NaamFormulier, "InlezenBronbestanden"), "", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            #endregion Beschikbare periodes laden

            // Keys are the display texts shown in the three month combos. Their values are the
            // period keys that Periode, getPeriodes and getBudgetPeriodes look up.
            string[] periodes = bronbestandPadLijst.LijstMetBeschikbarePeriodes.Keys.ToArray();
            cmbPeriode1.Items.AddRange(periodes);
            cmbPeriode2.Items.AddRange(periodes);
            cmbPeriode3.Items.AddRange(periodes);

            // The year combo lists the years, which getPeriodes and getJaarPeriodes parse as
            // integers.
            cmbJaarPeriode.Items.AddRange(bronbestandPadLijst.JarenMetBeschikbareBronbestanden);
        }

        /// <summary>
        /// Wijzigt de validation per onderdeel voor de keuze maandverschil.
        /// Validation voor maandoverzicht wordt uitgeschakeld
        /// </summary>
        private void ActiveerMaandVerschil()
        {
            // The three rules exist from InitializeComponent, so GetValidationRule returns them.
            // cmbPeriode3 never has a required rule, so the third period stays optional.
            ValidationRule rule = null;
            pnlMaandverschil.Visible = true;
            pnlMaandoverzicht.Visible = false;

            rule = validationProvider.GetValidationRule(cmbPeriode1);
            rule.IsRequired = true;
            validationProvider.SetValidationRule(cmbPeriode1, rule);

            rule = validationProvider.GetValidationRule(cmbPeriode2);
            rule.IsRequired = true;
            validationProvider.SetValidationRule(cmbPeriode2, rule);

            rule = validationProvider.GetValidationRule(cmbJaarPeriode);
            rule.IsRequired = false;
            validationProvider.SetValidationRule(cmbJaarPeriode, rule);
        }

        /// <summary>
        /// Wijzigt de validation per onderdeel voor de keuze maandoverzicht.
        /// Validation voor maandverschil wordt uitgeschakeld
        /// </summary>
        private void ActiveerMaandOverzicht()
        {
            // Mirror of ActiveerMaandVerschil: the two month combos become optional and the year
            // becomes required.
            ValidationRule rule = null;
            pnlMaandverschil.Visible = false;
            pnlMaandoverzicht.Visible = true;

            rule = validationProvider.GetValidationRule(cmbPeriode1);
            rule.IsRequired = false;
            validationProvider.SetValidationRule(cmbPeriode1, rule);

            rule = validationProvider.GetValidationRule(cmbPeriode2);
            rule.IsRequired = false;
            validationProvider.SetValidationRule(cmbPeriode2, rule);

            rule = validationProvider.GetValidationRule(cmbJaarPeriode);
            rule.IsRequired = true;
            validationProvider.SetValidationRule(cmbJaarPeriode, rule);
        }

        private void ToonBronbladPerKostenplaats(bool tonen)
        {
            pnlKostenplaatsen.Visible = tonen;
        }

        private void ToonBudgetScenarioKeuze(bool tonen)
        {
            pnlBudget.Visible = tonen;
        }

        /// <summary>
        /// Stacks the panels downward from the cost-centre panel's own top, skipping hidden ones.
        /// With the InitializeComponent sizes, both shown puts pnlBudget at 96 and
        /// pnlPeriodeselectie at 128; neither shown puts both at 64.
        /// </summary>
        private void RelocateControls()
        {
            int newYpos = pnlKostenplaatsen.Location.Y;

            if (pnlKostenplaatsen.Visible)
                newYpos += pnlKostenplaatsen.Height;

            pnlBudget.Location = new Point(pnlBudget.Location.X, newYpos);

            if (pnlBudget.Visible)
                newYpos += pnlBudget.Height;

            pnlPeriodeselectie.Location = new Point(pnlPeriodeselectie.Location.X, newYpos);
        }

        private void LaadBudgetScenarios()
        {
            // Cleared even without a client, so a previous client's scenarios never remain.
            cmbBudgetScenario.Items.Clear();

            if (Klantrelatie != null)
            {
                var scenarioLijst = DataUtilities.Opvragen_Scenariogegevens(Klantrelatie);

                // With no scenarios the combo stays empty, BudgetScenario is null and periods are
                // read without a budget.
                if (scenarioLijst.Count == 0)
                    return;

                #region BudgetScenarios tonen

                cmbBudgetScenario.ValueMember = "Code";
                cmbBudgetScenario.DisplayMember = "Omschrijving";
                cmbBudgetScenario.Items.AddRange(scenarioLijst.ToArray());

                // The first scenario flagged Standaard is selected. When none is flagged,
                // FirstOrDefault gives null and nothing is selected.
                var standaardS = scenarioLijst.Where(x => x.Standaard).FirstOrDefault();
                cmbBudgetScenario.SelectedItem = standaardS;

                #endregion BudgetScenarios tonen
            }
        }

        #endregion Private methodes

        #region Event handlers

        private void btnOpenBestand_Click(object sender, EventArgs e)
        {
            // Starts in the last folder a report was opened from, or in the administration folder
            // the first time.
            if (string.IsNullOrEmpty(ConfigMgr.VolledigPadLaatsteRapportage))
                openFileDialog.InitialDirectory = DirectoryMgr.VolledigPadDirectoryMetAdministratiebestanden();
            else
                openFileDialog.InitialDirectory = ConfigMgr.VolledigPadLaatsteRapportage;

            // The filter text is looked up by this method's own name under FrmEnkelvoudigRapport.
            // When it is empty, the dialog keeps its previous filter, which the image button may
            // have set, since both buttons share openFileDialog.
            string filter = Taalmodule.GetInstance().Melding("FrmEnkelvoudigRapport", MethodBase.GetCurrentMethod().Name);
            if (!string.IsNullOrEmpty(filter))
                openFileDialog.Filter = filter;
            // FilterIndex is 1-based, so the second filter in the filter text is preselected.
            openFileDialog.FilterIndex = 2;
            openFileDialog.RestoreDirectory = true;
            openFileDialog.CheckFileExists = true;

            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                FileInfo infoRapportage = new FileInfo(openFileDialog.FileName);

                string rapportnaam = Path.GetFileNameWithoutExtension(infoRapportage.FullName);

                // A name already in the list triggers a question. OK points the name at the new
                // path; Cancel keeps the old path. Either way the name is selected below, and the
                // combo already lists it.
                if (LijstMetMogelijkeRapportages.ContainsKey(rapportnaam))
                {
                    DialogResult answer = MessageBox.Show(Taalmodule.GetInstance().Foutmelding(NaamFormulier, "RapportBestaat"), "", MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                    if (answer == DialogResult.OK)
                    {
                        LijstMetMogelijkeRapportages.Remove(rapportnaam);
                        LijstMetMogelijkeRapportages.Add(rapportnaam, infoRapportage.FullName);
                    }
                }
                else
                {
                    // New names go into both the cache and the combo, so they stay in step until
                    // the cache is next rebuilt.
                    LijstMetMogelijkeRapportages.Add(rapportnaam, infoRapportage.FullName);
                    cmbRapportages.Items.Add(rapportnaam);
                }

                cmbRapportages.SelectedItem = rapportnaam;
                // Stored so the next open dialog starts in this folder.
                ConfigMgr.VolledigPadLaatsteRapportage = infoRapportage.DirectoryName;
            }
        }

        /// <summary>
        /// Bepaalt de beschikbare periodes voor het financiele jaar. Maakt de keuze voor datumrange die onderdeel van de xml_string is. t.b.v. rapporteren
        /// </summary>
        public List<string> getPeriodes()
        {
            // Returns the period keys to read for the chosen year or months. The list is empty
            // when the needed combos are blank.
            List<string> lstBije_Lezen = new List<string>();

            if (pnlMaandoverzicht.Visible)
            {
                #region Maandoverzicht gekozen als periode

                // Overview mode yields two fiscal years, the chosen one followed by the year
                // before, each with AantalPeriodes.Key entries.
                if (!string.IsNullOrEmpty(cmbJaarPeriode.Text))
                {
                    int intJaarKeuze = Int32.Parse(cmbJaarPeriode.Text);

                    for (int i = 1; i <= Klantrelatie.AantalPeriodes.Key; i++)
                    {
                        string maandtekst = string.Empty;

                        // For 12 or 4 periods the months are shifted by StartPeriode and wrap into
                        // the next calendar year. Example: StartPeriode 3, year 2020 gives
                        // "2020_04" to "2020_12", then "2021_01" to "2021_03". With 4 periods only
                        // four months are produced: StartPeriode+1 to StartPeriode+4.
                        if (Klantrelatie.AantalPeriodes.Key == 12 || Klantrelatie.AantalPeriodes.Key == 4)
                        {
                            int intNieuwePeriode = i + Klantrelatie.StartPeriode;
                            int intNieuwJaar = intJaarKeuze;

                            if (intNieuwePeriode > 12)
                            {
                                intNieuwePeriode -= 12;
                                intNieuwJaar += 1;
                            }

                            maandtekst = string.Format("{0}_{1:00}", intNieuwJaar, intNieuwePeriode);
                        }
                        else
                            maandtekst = string.Concat(intJaarKeuze.ToString(), "_", i.ToString().PadLeft(2, '0'));

                        lstBije_Lezen.Add(maandtekst);
                    }

                    // Same construction one year earlier, appended after the chosen year.
                    int verwerkVoorgaandJaar = intJaarKeuze - 1;
                    for (int i = 1; i <= Klantrelatie.AantalPeriodes.Key; i++)
                    {
                        string maandtekst = string.Empty;

                        if (Klantrelatie.AantalPeriodes.Key == 12 || Klantrelatie.AantalPeriodes.Key == 4)
                        {
                            int intNieuwePeriode = i + Klantrelatie.StartPeriode;
                            int intNieuwJaar = verwerkVoorgaandJaar;

                            if (intNieuwePeriode > 12)
                            {
                                intNieuwePeriode -= 12;
                                intNieuwJaar += 1;
                            }

                            maandtekst = string.Format("{0}_{1:00}", intNieuwJaar, intNieuwePeriode);
                        }
                        else
                            maandtekst = string.Concat(verwerkVoorgaandJaar.ToString(), "_", i.ToString().PadLeft(2, '0'));

                        lstBije_Lezen.Add(maandtekst);
                    }
                }


                #endregion Maandoverzicht gekozen als periode
            }
            else if (pnlMaandverschil.Visible)
            {
                #region Maandverschil gekozen als periode

                // Month-difference mode needs both Periode1 and Periode2. Each chosen period adds
                // its own key followed by the key of the period before it.
                if (!string.IsNullOrEmpty(cmbPeriode1.Text) && !string.IsNullOrEmpty(cmbPeriode2.Text))
                {
                    lstBije_Lezen.Add(bronbestandPadLijst.LijstMetBeschikbarePeriodes[cmbPeriode1.Text]);
                    // SleutelVoorgaandePeriode receives the combo's display text and the period
                    // count, not the mapped key.
                    string voorgaande = ValbeVel.LanlerixBestandPadLijst.SleutelVoorgaandePeriode(cmbPeriode1.Text, Klantrelatie.AantalPeriodes.Key);
                    lstBije_Lezen.Add(voorgaande);

                    lstBije_Lezen.Add(bronbestandPadLijst.LijstMetBeschikbarePeriodes[cmbPeriode2.Text]);
                    voorgaande = ValbeVel.LanlerixBestandPadLijst.SleutelVoorgaandePeriode(cmbPeriode2.Text, Klantrelatie.AantalPeriodes.Key);
                    lstBije_Lezen.Add(voorgaande);

                    // Periode3 is optional and adds a third pair only when filled.
                    if (!string.IsNullOrEmpty(cmbPeriode3.Text))
                    {
                        lstBije_Lezen.Add(bronbestandPadLijst.LijstMetBeschikbarePeriodes[cmbPeriode3.Text]);
                        voorgaande = ValbeVel.LanlerixBestandPadLijst.SleutelVoorgaandePeriode(cmbPeriode3.Text, Klantrelatie.AantalPeriodes.Key);
                        lstBije_Lezen.Add(voorgaande);
                    }
                }

                #endregion Maandverschil gekozen als periode
            }
            return lstBije_Lezen;
        }

        public List<string> getBudgetPeriodes()
        {
            // Returns five consecutive fiscal years of monthly keys, starting with the fiscal year
            // that holds the chosen period or year.
            List<string> lstBije_Lezen = new List<string>();
            int intNieuwPeriodeJaar = 0;
            if (pnlMaandverschil.Visible)
            {
                #region Maandverschil gekozen als periode

                // For 12 or 4 periods the Periode1 key is split into year and month. A month at or
                // before StartPeriode belongs to the previous fiscal year. Example: StartPeriode 3
                // and "2021_02" give 2020.
                if (Klantrelatie.AantalPeriodes.Key == 12 || Klantrelatie.AantalPeriodes.Key == 4)
                {
                    string openPeriode = bronbestandPadLijst.LijstMetBeschikbarePeriodes[cmbPeriode1.Text];
                    string[] aOpenPeriode = openPeriode.Split('_');
                    // If either part fails to parse, the year stays 0 and the method returns an
                    // empty list.
                    if (int.TryParse(aOpenPeriode[0], out int gproccesPeriodeJaar) && int.TryParse(aOpenPeriode[1], out int processPeriode))
                    {
                        if (processPeriode <= Klantrelatie.StartPeriode)
                            intNieuwPeriodeJaar = gproccesPeriodeJaar - 1;
                        else
                            intNieuwPeriodeJaar = gproccesPeriodeJaar;
                    }

                }
                else
                {
                    // For other period counts, the last four characters of the Periode1 display
                    // text are parsed as the year.
                    intNieuwPeriodeJaar = Int32.Parse(cmbPeriode1.Text.Substring(cmbPeriode1.Text.Length - 4));
                }
                #endregion Maandverschil gekozen als periode
            }
            else
            {
                intNieuwPeriodeJaar = Int32.Parse(cmbJaarPeriode.Text);
            }
            if (intNieuwPeriodeJaar != 0)
            {
                // Five years from the start year. Example: start 2020 with 12 periods and
                // StartPeriode 3 gives 60 keys, from "2020_04" to "2025_03".
                for (int intNieuwPeriodeJaarLus = intNieuwPeriodeJaar; intNieuwPeriodeJaarLus < intNieuwPeriodeJaar + 5;
                        intNieuwPeriodeJaarLus++)
                {
                    int intMaximaleMaand = Klantrelatie.AantalPeriodes.Key;
                    // Four periods still produce twelve monthly keys per year here, unlike
                    // getPeriodes.
                    if (intMaximaleMaand == 4)
                        intMaximaleMaand = 12;

                    for (int intPeriodeMaandLus = 1; intPeriodeMaandLus <= intMaximaleMaand; intPeriodeMaandLus++)
                    {

                        string NieuwePeriodeMaand = string.Empty;


                        if (Klantrelatie.AantalPeriodes.Key == 12 || Klantrelatie.AantalPeriodes.Key == 4)
                        {
                            // Same shift-and-wrap as getPeriodes: the month moves by StartPeriode
                            // and past 12 rolls into the next year.
                            int intPeriode = intPeriodeMaandLus + Klantrelatie.StartPeriode;

                            int intNieuwPeriodeJLus = intNieuwPeriodeJaarLus;

                            if (intPeriode > 12)
                            {
                                intPeriode -= 12;
                                intNieuwPeriodeJLus += 1;
                            }
                            NieuwePeriodeMaand = string.Format("{0}_{1:00}", intNieuwPeriodeJLus, intPeriode);
                        }
                        else
                        {
                            NieuwePeriodeMaand = string.Concat(intNieuwPeriodeJaarLus.ToString(), "_", intPeriodeMaandLus.ToString().PadLeft(2, '0'));
                        }

                        lstBije_Lezen.Add(NieuwePeriodeMaand);
                    }
                }
            }

            return lstBije_Lezen;
        }

        public List<string> getJaarPeriodes()
        {
            // Returns one fiscal year of monthly keys followed by the year before it. In
            // month-difference mode the year comes from Periode1's text.
            List<string> lstBije_Lezen = new List<string>();

            int intNieuwPeriodeJaar = 0;
            if (pnlMaandoverzicht.Visible)
            {
                intNieuwPeriodeJaar = Int32.Parse(cmbJaarPeriode.Text);
            }
            if (pnlMaandverschil.Visible)
            {

                // The year is the last four characters of Periode1's display text.
                intNieuwPeriodeJaar = Int32.Parse(cmbPeriode1.Text.Substring(cmbPeriode1.Text.Length - 4));
                int intPeriodeMaandLus = 0;
                // The month is found by checking whether the text contains the localized name of
                // months 1 to 11. If none match, the loop ends with 12.
                for (intPeriodeMaandLus = 1; intPeriodeMaandLus < 12; intPeriodeMaandLus++)
                {
                    if (cmbPeriode1.Text.Contains(Taalmodule.GetInstance().NaamMaand(intPeriodeMaandLus)))
                        break;
                }

                // A month at or before StartPeriode belongs to the previous fiscal year. Example:
                // a February text ending in 2021 with StartPeriode 3 gives 2020.
                if (intPeriodeMaandLus < Klantrelatie.StartPeriode + 1)
                {

                    intNieuwPeriodeJaar -= 1;
                }
            }
            if (intNieuwPeriodeJaar != 0)
            {
                // As in getBudgetPeriodes, four periods expand to twelve monthly keys.
                int intMaximaleMaand = Klantrelatie.AantalPeriodes.Key;
                if (intMaximaleMaand == 4)
                    intMaximaleMaand = 12;



                for (int intPeriodeMaandLus = 1; intPeriodeMaandLus <= intMaximaleMaand; intPeriodeMaandLus++)
                {

                    string NieuwePeriodeMaand = string.Empty;


                    // Example: 2020 with StartPeriode 3 yields "2020_04" to "2021_03", and the
                    // loop below then yields "2019_04" to "2020_03".
                    if (Klantrelatie.AantalPeriodes.Key == 12 || Klantrelatie.AantalPeriodes.Key == 4)
                    {
                        int intPeriode = intPeriodeMaandLus + Klantrelatie.StartPeriode;

                        int intNieuwPeriodeJLus = intNieuwPeriodeJaar;
                        
                        if (intPeriode > 12)
                        {
                            intPeriode -= 12;
                            intNieuwPeriodeJLus += 1;
                        }
                        NieuwePeriodeMaand = string.Format("{0}_{1:00}", intNieuwPeriodeJLus, intPeriode);
                    }
                    else
                    {
                        NieuwePeriodeMaand = string.Concat(intNieuwPeriodeJaar.ToString(), "_", intPeriodeMaandLus.ToString().PadLeft(2, '0'));
                    }

                    lstBije_Lezen.Add(NieuwePeriodeMaand);
                }
                int verwerkVoorgaandJaar = intNieuwPeriodeJaar - 1;
                for (int intPeriodeMaandLus = 1; intPeriodeMaandLus <= intMaximaleMaand; intPeriodeMaandLus++)
                {

                    string NieuwePeriodeMaand = string.Empty;

                    if (Klantrelatie.AantalPeriodes.Key == 12 || Klantrelatie.AantalPeriodes.Key == 4)
                    {
                        int intPeriode = intPeriodeMaandLus + Klantrelatie.StartPeriode;

                        int intNieuwPeriodeJLus = verwerkVoorgaandJaar;

                        if (intPeriode > 12)
                        {
                            intPeriode -= 12;
                            intNieuwPeriodeJLus += 1;
                        }
                        NieuwePeriodeMaand = string.Format("{0}_{1:00}", intNieuwPeriodeJLus, intPeriode);
                    }
                    else
                    {
                        NieuwePeriodeMaand = string.Concat(verwerkVoorgaandJaar.ToString(), "_", intPeriodeMaandLus.ToString().PadLeft(2, '0'));
                    }

                    lstBije_Lezen.Add(NieuwePeriodeMaand);
                }
            }

            return lstBije_Lezen;
        }
        #endregion Private methodes

        #region Event handlers

        /// <summary>
        /// Klantrelatie veranderd:
        /// - Dat betekend budgetscenarios opnieuw laden
        /// - periodes opnieuw laden
        /// </summary>
        private void cmbKlantrelaties_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The setter runs first, so the template list rebuilt below is filtered by the new
            // client's language.
            Klantrelatie = cmbKlantrelaties.SelectedItem as Klantrelatie;
            cmbRapportages.Items.Clear();
            // The cache is dropped so LijstMetMogelijkeRapportages rescans with that language.
            _lijstMetMogelijkeRapportages = null;
            cmbRapportages.Items.AddRange(LijstMetMogelijkeRapportages.Keys.ToArray());
        }

        private void cmbRapportages_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Layout and periods are switched first, then the template's sample picture is shown.
            SchakelTussenMaandOvzEnMaandVersch();
            ToonPlaatje(cmbRapportages.Text);
        }

        private void ToonPlaatje(string bestandsnaam)
        {
            // The preview is left unchanged when no template is selected.
            if (string.IsNullOrEmpty(bestandsnaam))
                return;

            bool plaatjeGevonden = false;
            List<string> extenties = new List<string>() { ".jpg", ".jpeg", ".png" };

            // The examples folder is searched for an image sharing the template's base name.
            // Extensions are tried in list order and the first existing file wins.
            foreach (var extentie in extenties)
            {
                // The key has no extension already, so GetFileNameWithoutExtension only strips
                // text after a further dot. Example: "Rapport.v2" is looked up as "Rapport.jpg".
                var bestandsnaamGok = Path.GetFileNameWithoutExtension(bestandsnaam) + extentie;
                var fullGok = Path.Combine(DirectoryMgr.VolledigPadDirectoryMetKostenplaatsRapportageVoorbeelden(), bestandsnaamGok);
                if (File.Exists(fullGok))
                {
                    plaatjeGevonden = true;
                    pctVoorbeeld.Image = Image.FromFile(fullGok);
                    break;
                }
            }
            // Clears the preview when no sample exists, so an earlier template's picture is not
            // left showing.
            if (!plaatjeGevonden)
                pctVoorbeeld.Image = null;
        }

        private void cmbBudgetScenario_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A new scenario means a different budget read, so the periods are reloaded.
            ToonBeschikbarePeriodes();
        }

        private void pctVoorbeeld_Click(object sender, EventArgs e)
        {
            FrmVoorbeelden frm = new FrmVoorbeelden();
            frm.NaamFormulier = this.NaamFormulier;
            // Only DialogResult.Yes applies the choice. Setting Text on this drop-down-list combo
            // selects the matching item, which runs cmbRapportages_SelectedIndexChanged.
            if (frm.ShowDialog() == DialogResult.Yes)
            {
                cmbRapportages.Text = frm.GekozenRapport;
            }
        }

        private void btnStandaardAfbeelding_Click(object sender, EventArgs e)
        {
            string filter = Taalmodule.GetInstance().Melding("FrmEnkelvoudigRapport", MethodBase.GetCurrentMethod().Name);
            // The built-in fallback filter lists images second, matching the FilterIndex below.
            if (string.IsNullOrEmpty(filter))
                filter = "Alle bestanden (*.*)|*.*|Afbeeldingen (*.jpg, *.jpeg, *.png)|*.jpg;*.jpeg;*.png";

            openFileDialog.Filter = filter;
            openFileDialog.FilterIndex = 2;
            openFileDialog.CheckFileExists = true;

            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                // The path feeds the Afbeelding property. The chosen image also replaces the
                // template sample in the preview.
                txtAfbeelding.Text = openFileDialog.FileName;
                pctVoorbeeld.Image = Image.FromFile(openFileDialog.FileName);
            }
        }

        #endregion Event handlers

        #region API methods

        /// <summary>
        /// Opvullen van het formulier door incoming publieke eigenschappen
        /// </summary>
        /// <param name="rapportnaam"></param>
        public void VullenRapportages(string rapportnaam)
        {
            // The period texts are saved first, because setting cmbRapportages.Text can reach
            // ToonBeschikbarePeriodes, which empties all four combos.
            var jaarPeriode = cmbJaarPeriode.Text;
            var periode1 = cmbPeriode1.Text;
            var periode2 = cmbPeriode2.Text;
            var periode3 = cmbPeriode3.Text;

            cmbRapportages.Items.Clear();
            // The template list is rebuilt with the current client's language before the requested
            // name is looked up.
            _lijstMetMogelijkeRapportages = null;
            cmbRapportages.Items.AddRange(LijstMetMogelijkeRapportages.Keys.ToArray());
            cmbRapportages.Text = rapportnaam;

            #region Periodeselectie instellen

            // The saved texts are written back. These combos are editable, so the text is kept
            // even when it is not among the reloaded items.
            cmbJaarPeriode.Text = jaarPeriode;
            cmbPeriode1.Text = periode1;
            cmbPeriode2.Text = periode2;
            cmbPeriode3.Text = periode3;

            #endregion Periodeselectie instellen
        }

        #endregion API methods
    }
}
