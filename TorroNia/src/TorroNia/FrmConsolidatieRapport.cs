/*
 * Lets the user pick a consolidation, a report template and the periods for a consolidated report,
 * and exposes those choices through properties and period-list methods for the caller to read.
 * Choosing a consolidation runs the Consolidatie setter, which reloads the selectable years and
 * periods; the handler then rebuilds the cached template list, which is filtered by language.
 * Choosing a template switches between two panels that sit on the same spot: a single-year
 * month-overview panel when the name contains MO_, otherwise a month-difference panel with up to
 * three periods. The required-field rules move with whichever panel is shown. getPeriodes,
 * getBudgetPeriodes and getJaarPeriodes turn the visible panel's selection into lists of period
 * keys, mostly shaped as year_two-digit-period.
 */
using System;
using System.Linq;
using System.Data;
using System.IO;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using Noogen.Validation;
using BelvaRix;
using ValbeVel;

namespace TorroNia
{
    /// <summary>
    /// Formulier voor het openen van rapportages bij een consolidatie
    /// </summary>
    public partial class FrmConsolidatieRapport : Form
    {
        #region constanten

        /// <summary>
        /// Prefix van het maandoverzichtrapport
        /// </summary>
        public const string PREFIX_MAANDOVERZICHT = "MO_";
        /// <summary>
        /// Prefix van het maandverschilrapport
        /// </summary>
        public const string PREFIX_MAANDVERSCHIL = "MV_";

        #endregion

        #region velden

        /// <summary>
        /// Replaced by ToonBeschikbarePeriodes each time a consolidation is set, and null until
        /// then; Periode, getPeriodes and getBudgetPeriodes look up the combo texts in its period
        /// dictionary.
        /// </summary>
        private ConsolidatiebestandPadLijst consolidatiebestandPadLijst;
        private Consolidatie _Consolidatie;
        /// <summary>
        /// Cache behind LijstMetMogelijkeRapportages; setting it to null makes the next read
        /// rebuild it from the template directory.
        /// </summary>
        private Dictionary<string, string> _lijstMetMogelijkeRapportages;

        #endregion

        #region properties

        /// <summary>
        /// De naam van het formulier wordt gebruikt voor de taalmodule
        /// </summary>
        public string NaamFormulier
        {
            // The runtime type name is the key for the form's message lookups and is also handed
            // to FrmVoorbeelden.
            get { return this.GetType().Name; }
        }

        /// <summary>
        /// De consolidatie bij deze rapportage
        /// </summary>
        public Consolidatie Consolidatie
        {
            get { return _Consolidatie; }

            set
            {
                // The field is stored first because ToonBeschikbarePeriodes reads the property to
                // decide whether there is anything to load.
                _Consolidatie = value;

                ToonBeschikbarePeriodes();

                // The combo entry is found by its exact display name; if no entry matches,
                // FindStringExact yields -1 and the selection is cleared.
                if (_Consolidatie == null)
                    cmbConsolidaties.SelectedIndex = -1;
                else
                    cmbConsolidaties.SelectedIndex = cmbConsolidaties.FindStringExact(_Consolidatie.ConsolidatieNaam);
            }
        }

        /// <summary>
        /// De gekozen rapportage
        /// </summary>
        public string GekozenExcelTemplate
        {
            get
            {
                // Matches the combo text against the dictionary keys, which are file names without
                // extension, and takes the full path stored for that key.
                var paden = from template in _lijstMetMogelijkeRapportages
                            where template.Key.Equals(cmbRapportages.Text)
                            select template.Value;

                // Returns null when no key equals the current text, for example when no report is
                // chosen yet.
                return paden?.FirstOrDefault();
            }
        }

        /// <summary>
        /// Het aanmaken van een pdf document
        /// </summary>
        public bool AanmakenPDFDocument { get { return chkAanmakenPDFDocument.Checked; } set { chkAanmakenPDFDocument.Checked = value; } }

        /// <summary>
        /// Of dit rapport standaard moet worden
        /// </summary>
        public bool Standaard { get { return chkStandaard.Checked; } }

        /// <summary>
        /// De gekozen afbeelding
        /// </summary>
        public string Afbeelding { get { return txtAfbeelding.Text; } }

        /// <summary>
        /// De totale periode 
        /// Bij een rapportage als maandevaring geeft deze de grondslag weer
        /// </summary>
        public string Periode
        {
            get
            {
                // Stays empty when no consolidation has been loaded yet.
                var periode = "";

                if (consolidatiebestandPadLijst != null )
                {
                    if (pnlMaandverschil.Visible)
                    {
                        // Precondition: cmbPeriode1.Text must be one of the keys filled in by
                        // ToonBeschikbarePeriodes, otherwise the dictionary lookup throws.
                        periode = consolidatiebestandPadLijst.LijstMetBeschikbarePeriodes[cmbPeriode1.Text];
                    }
                    else
                    {
                        // In the month-overview case the base is the first budget period, or null
                        // when getBudgetPeriodes produces nothing.
                        periode = getBudgetPeriodes().FirstOrDefault();
                    }
                }
                return periode;
            }
        }

        /// <summary>
        /// De lijst met mogelijke rapportages
        /// </summary>
        public Dictionary<string, string> LijstMetMogelijkeRapportages
        {
            get
            {
                // Built only once per cache lifetime; cmbConsolidaties_SelectedIndexChanged and
                // VullenRapportages reset the field so the language of a newly chosen main company
                // is applied.
                if (_lijstMetMogelijkeRapportages == null)
                {
                    _lijstMetMogelijkeRapportages = new Dictionary<string, string>();

                    // De rapportages uit de consolidatiemap
                    var lijstMetMogelijkeRapportages = DirectoryMgr.BepaalLijstMetVolledigePadenConsolidatieRapportagetemplates();
                    // Als er rapporten zijn met taalcodes in de bestandsnaam dan beperken we de keuze naar het taalcode van de gebruiker
                    var rapportageMetTaalInNaam = false;

                    // The user's language only takes effect when at least one template name
                    // carries one of the two codes.
                    if (lijstMetMogelijkeRapportages.Any(x => x.Contains("@TLEN") || x.Contains("@TLDE")))
                        rapportageMetTaalInNaam = true;

                    string[] taalcodes = { "@TLEN", "@TLDE" };
                    var taalcode = "";

                    if (rapportageMetTaalInNaam)
                    {
                        // English picks the first code and German the second; any other user
                        // language leaves taalcode empty.
                        if (BelvaRix.ConfigMgr.GeselecteerdeTaal == BelvaRix.ConfigMgr.Taal.English.ToString())
                            taalcode = taalcodes[0];

                        if (BelvaRix.ConfigMgr.GeselecteerdeTaal == BelvaRix.ConfigMgr.Taal.Deutsch.ToString())
                            taalcode = taalcodes[1];
                    }

                    // De taal van de hoofdonderneming gaat voor
                    if (Consolidatie != null && Consolidatie.Dochters.Count != 0)
                    {
                        // The main company is the first daughter's key, matched on Handelsnaam in
                        // the client list. When the constructor first builds the list, no
                        // consolidation is set yet, so this step is skipped there.
                        var hoofdonderneming = DataUtilities.Klantrelatielijst.FirstOrDefault(x => x.Handelsnaam == Consolidatie.Dochters.First().Key.Handelsnaam);

                        if (hoofdonderneming != null)
                        {
                            // This override runs even when no template has a language code, and
                            // Nederlands explicitly clears a code chosen from the user language.
                            if (hoofdonderneming.TaalRubricering == BelvaRix.ConfigMgr.Taal.English.ToString())
                                taalcode = taalcodes[0];

                            if (hoofdonderneming.TaalRubricering == BelvaRix.ConfigMgr.Taal.Deutsch.ToString())
                                taalcode = taalcodes[1];

                            if (hoofdonderneming.TaalRubricering == "Nederlands")
                                taalcode = "";
                        }
                    }

                    // Als er een taalcode in bestandsnaam zit, neem deze dan op
                    // Als er geen taalcode van de gebruiker in de bestandsnaam zit neem deze dan op
                    Func<string, bool> isRapport = (x) =>
                    {
                        if (!string.IsNullOrEmpty(taalcode))
                            return x.Contains(taalcode);
                        else
                            return !taalcodes.Any(y => x.Contains(y));
                    };

                    // Keys keep the language code, so the combo shows names such as A@TLEN.
                    foreach (var volledigPad in lijstMetMogelijkeRapportages.Where(isRapport))
                    {
                        // The key is the file name without extension. Two templates that differ
                        // only in extension share one entry; the last one listed is kept.
                        _lijstMetMogelijkeRapportages[Path.GetFileNameWithoutExtension(volledigPad)] = volledigPad;
                    }
                }

                // The returned dictionary is the cache itself; btnOpenBestand_Click adds and
                // replaces entries in it directly.
                return _lijstMetMogelijkeRapportages;
            }
        }

        /// <summary>
        /// Of de dochters moeten worden opgenomen in het resultaat
        /// </summary>
        public bool DochtersOpnemen { get { return cbBronPerDochter.Checked; } }

        #endregion

        #region private methoden

        /// <summary>
        /// Door de geselecteerde rapportage wordt bepaald welke velden visible en restrictief zijn
        /// </summary>
        private void SchakelTussenMaandOvzEnMaandVersch()
        {
            // maandoverzicht
            if (string.IsNullOrEmpty(cmbRapportages.Text))
                return;

            // The prefix is found anywhere in the upper-cased name, not only at the start; every
            // other name, including one without any prefix, selects the month-difference layout.
            if (cmbRapportages.Text.ToUpper().IndexOf(PREFIX_MAANDOVERZICHT) >= 0)
            {
                ActiveerMaandOvz();
            }
            else
            {
                ActiveerMaandVerschil();
            }   
        }

        /// <summary>
        /// De koppeling tussen een label en het bijbehorende control
        /// Deze wordt gebruikt voor het tonen van de teksten
        /// </summary>
        private Dictionary<Label, Control> KoppelLabelsAanControls()
        {
            // Each caption label is paired with the input it describes; the constructor passes
            // this map, together with validationProvider, to the routine that sets the screen
            // texts.
            return new Dictionary<Label, Control>
                       {
                            { this.lblConsolidatie           , this.cmbConsolidaties },
                            { this.lblRapportage             , this.cmbRapportages   },
                            { this.lblPeriode                , this.cmbJaarPeriode   },
                            { this.lblBronPerDochter         , this.cbBronPerDochter },
                            { this.lblPeriode1               , this.cmbPeriode1      },
                            { this.lblPeriode2               , this.cmbPeriode2      },
                            { this.lblPeriode3               , this.cmbPeriode3      }
                       };
        }

        /// <summary>
        /// Toont de beschikbare periodes inzake een consolidatie
        /// </summary>
        private void ToonBeschikbarePeriodes()
        {
            // All four period combos are emptied first, so a null consolidation or a failed read
            // leaves nothing selectable.
            cmbJaarPeriode.Items.Clear();
            cmbJaarPeriode.Text = string.Empty;

            cmbPeriode1.Items.Clear();
            cmbPeriode1.Text = string.Empty;

            cmbPeriode2.Items.Clear();
            cmbPeriode2.Text = string.Empty;

            cmbPeriode3.Items.Clear();
            cmbPeriode3.Text = string.Empty;

            if (Consolidatie == null)
                return;

            // A new list is made for every consolidation; on a failed read the field still holds
            // this new, unread list.
            consolidatiebestandPadLijst = new ConsolidatiebestandPadLijst(Consolidatie.ConsolidatieNaam);

            if (!consolidatiebestandPadLijst.Inlezen(true))
            {
                MessageBox.Show(Taalmodule.GetInstance().Foutmelding(NaamFormulier, "InlezenConsolidaitebestanden"), "", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
            else
            {
                // The year combo gets the years with source files; the three period combos share
                // one key array from the periods dictionary.
                this.cmbJaarPeriode.Items.AddRange(consolidatiebestandPadLijst.JarenMetBeschikbareBronbestanden);

                var periodesSleutel = consolidatiebestandPadLijst.LijstMetBeschikbarePeriodes.Keys.ToArray();
                cmbPeriode1.Items.AddRange(periodesSleutel);
                cmbPeriode2.Items.AddRange(periodesSleutel);
                cmbPeriode3.Items.AddRange(periodesSleutel);

                // The per-company checkbox is reset to the stored export setting only after a
                // successful read.
                this.cbBronPerDochter.Checked = SettingsExport.MO_GeconsolideerdPerBedrijf;
            }
        }

        /// <summary>
        /// Shows the single-year panel. The year combo becomes required and the first two period
        /// combos stop being required, so hidden fields do not block validation.
        /// </summary>
        private void ActiveerMaandOvz()
        {
            ValidationRule regel = null;

            this.pnlMaandverschil.Visible = false;
            // Each rule is read, changed and written back through the provider; cmbPeriode3's rule
            // is not touched and stays optional as set in the designer.
            regel = this.validationProvider.GetValidationRule(this.cmbPeriode1);
            regel.IsRequired = false;
            this.validationProvider.SetValidationRule(this.cmbPeriode1, regel);
            regel = this.validationProvider.GetValidationRule(this.cmbPeriode2);
            regel.IsRequired = false;
            this.validationProvider.SetValidationRule(this.cmbPeriode2, regel);

            this.pnlMaandoverzicht.Visible = true;
            regel = this.validationProvider.GetValidationRule(this.cmbJaarPeriode);
            regel.IsRequired = true;
            this.validationProvider.SetValidationRule(this.cmbJaarPeriode, regel);
        }

        /// <summary>
        /// Mirror of ActiveerMaandOvz: the year combo stops being required and periods 1 and 2
        /// become required.
        /// </summary>
        private void ActiveerMaandVerschil()
        {
            ValidationRule regel = null;

            this.pnlMaandoverzicht.Visible = false;
            regel = this.validationProvider.GetValidationRule(this.cmbJaarPeriode);
            regel.IsRequired = false;
            this.validationProvider.SetValidationRule(this.cmbJaarPeriode, regel);

            this.pnlMaandverschil.Visible = true;
            regel = this.validationProvider.GetValidationRule(this.cmbPeriode1);
            regel.IsRequired = true;
            this.validationProvider.SetValidationRule(this.cmbPeriode1, regel);
            regel = this.validationProvider.GetValidationRule(this.cmbPeriode2);
            regel.IsRequired = true;
            this.validationProvider.SetValidationRule(this.cmbPeriode2, regel);
        }

        #endregion

        #region overrides

        /// <summary>
        /// Constructor
        /// </summary>
        public FrmConsolidatieRapport()
        {
            InitializeComponent();

            // Double-buffered, user-painted drawing with repaint on resize.
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.DoubleBuffer, true);
            SetStyle(ControlStyles.ResizeRedraw, true);
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
         
            // The template list is built here with no consolidation set, so only the user-language
            // filter applies.
            this.cmbRapportages.Items.AddRange(this.LijstMetMogelijkeRapportages.Keys.ToArray());

            // The month-overview layout is the default until a template is chosen.
            ActiveerMaandOvz();

            // Teksten toekennen
            MelveVik.PCSchermLayout.ZetTeksten(this, this.validationProvider, KoppelLabelsAanControls());

            // The change handler is detached while the data source is bound so that binding does
            // not run it. It is attached again before the selection is cleared, so clearing it can
            // run the handler and start the form with no consolidation.
            this.cmbConsolidaties.SelectedIndexChanged -= new System.EventHandler(this.cmbConsolidaties_SelectedIndexChanged);
            this.cmbConsolidaties.DataSource = ValbeVel.DataUtilities.ConsolidatiesGebruiker;
            this.cmbConsolidaties.DisplayMember = "ConsolidatieNaam";
            this.cmbConsolidaties.SelectedIndexChanged += new System.EventHandler(this.cmbConsolidaties_SelectedIndexChanged);
            this.cmbConsolidaties.SelectedIndex = -1;

            ToolTip tooltip = new ToolTip();

            // The tooltip text is taken from the FrmEnkelvoudigRapport section of the language
            // module, not from this form's own section.
            String melding = Taalmodule.GetInstance().Melding("FrmEnkelvoudigRapport", "ToolTipVoorbeeld");

            tooltip.SetToolTip(this.pctVoorbeeld, melding);
        }

        /// <summary>
        /// Vraag het overzicht op te tonen of niet
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbRapportages_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The panel is switched first and the preview loaded after; both read the same combo
            // text.
            SchakelTussenMaandOvzEnMaandVersch();
            
            ToonPlaatje(cmbRapportages.Text);
        }

        /// <summary>
        /// Shows an example picture with the same base name as the chosen template. Example:
        /// MO_Jaar tries MO_Jaar.jpg, then .jpeg, then .png in the example directory, and the first
        /// file that exists wins.
        /// </summary>
        private void ToonPlaatje(string bestandsnaam)
        {
            if (string.IsNullOrEmpty(bestandsnaam))
            {
                // An empty name leaves the current picture untouched.
                return;
            }
            var bestandGevonden = false;

            var extensies = new List<string> { ".jpg", ".jpeg", ".png" };
            foreach (var extensie in extensies)
            {
                // Path.GetFileNameWithoutExtension also strips the part after the last dot of the
                // key, so a key like Rapport.v2 is looked up as Rapport plus the extension.
                var bestand = Path.GetFileNameWithoutExtension(bestandsnaam) + extensie;
                var volledigBestand = Path.Combine(DirectoryMgr.VolledigPadDirectoryMetConsolidatieRapportageVoorbeelden(), bestand);
                if (File.Exists(volledigBestand))
                {
                    bestandGevonden = true;
                    pctVoorbeeld.Image = Image.FromFile(volledigBestand);
                    break;
                }
            }

            if (!bestandGevonden)
            {
                // Without a matching file the preview is cleared rather than keeping the previous
                // template's picture.
                pctVoorbeeld.Image = null;
            }
        }

        /// <summary>
        /// Selecteren van kengetallenrapport
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOpenBestand_Click(object sender, EventArgs e)
        {
            // Starts in the directory used last time, or in the administration directory when none
            // is stored yet.
            if (string.IsNullOrEmpty(ConfigMgr.VolledigPadLaatsteRapportage))
            {
                openFileDialog.InitialDirectory = DirectoryMgr.VolledigPadDirectoryMetAdministratiebestanden();
            }
            else
            {
                openFileDialog.InitialDirectory = ConfigMgr.VolledigPadLaatsteRapportage;
            }

            openFileDialog.Filter = ValbeVel.Taalmodule.GetInstance().Melding("FrmEnkelvoudigRapport", "btnOpenBestand_Click");

            // FilterIndex is 1-based, so the second entry of the localized filter is preselected.
            openFileDialog.FilterIndex = 2;
            openFileDialog.RestoreDirectory = true;
            openFileDialog.CheckFileExists = true;

            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                // check if bestand bestaat al in ingeladen lijst
                FileInfo fileInfo = new FileInfo(openFileDialog.FileName);
                String naamBestand = Path.GetFileNameWithoutExtension(fileInfo.FullName);

                // bestand al in list, pas pad aan
                if (LijstMetMogelijkeRapportages.ContainsKey(naamBestand))
                {
                    // An existing name asks before replacing the stored path; on Cancel the old
                    // path stays but the name is still selected below.
                    DialogResult result = MessageBox.Show(Taalmodule.GetInstance().Foutmelding(NaamFormulier, "RapportBestaat"), "", MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);

                    if (result == DialogResult.OK)
                    {
                        LijstMetMogelijkeRapportages.Remove(naamBestand);
                        LijstMetMogelijkeRapportages.Add(naamBestand, fileInfo.FullName);
                    }
                }
                else
                {
                    // The added or replaced entry lives only in the cached dictionary and is lost
                    // when the cache is reset.
                    LijstMetMogelijkeRapportages.Add(naamBestand, fileInfo.FullName);
                    this.cmbRapportages.Items.Add(naamBestand);
                }

                // Selecting the name lets the selection handler switch the panel and preview when
                // the selection changes.
                this.cmbRapportages.SelectedItem = naamBestand;
                // The directory, not the file, is remembered for the next dialog.
                ConfigMgr.VolledigPadLaatsteRapportage = fileInfo.DirectoryName;
            }
        }

        /// <summary>
        /// Benoemt de periodes die nodig zijn om de kengetallen te creëren
        /// </summary>
        /// <returns></returns>
        public List<string> getPeriodes()
        {
            // Result order in the month-overview case: the selected year's periods, then those of
            // the year before.
            var periodes = new List<string>();

            if (pnlMaandoverzicht.Visible)  //bestaat rapportage Maandoverzicht
            {
                if (!string.IsNullOrEmpty(cmbJaarPeriode.Text))
                {
                    // Precondition: a month-overview report needs a consolidation and a numeric
                    // year in the year combo.
                    var jaar = int.Parse(cmbJaarPeriode.Text);
                    // maandoverzichtrapport
                    for (var i = 1; i <= Consolidatie.AantalPeriodes; i++)
                    {
                        var periode = string.Empty;
                        if (Consolidatie.AantalPeriodes == 12 || Consolidatie.AantalPeriodes == 4)
                        {
                            // Periods are shifted by StartPeriode and wrap into the next year.
                            // Example: StartPeriode 3, year 2024 gives 2024_04 through 2024_12,
                            // then 2025_01 to 2025_03.
                            var periodeNr = i + Consolidatie.StartPeriode;
                            var jaarNr = jaar;
                            if (periodeNr > 12)
                            {
                                periodeNr = periodeNr - 12;
                                jaarNr += 1;
                            }
                            periode = String.Format("{0}_{1:00}", jaarNr, periodeNr);
                        }
                        else
                        {
                            // Other period counts are numbered 1 up to AantalPeriodes within the
                            // year, for example 2024_01 to 2024_13 with 13 periods.
                            periode = jaar + "_" + i.ToString().PadLeft(2, '0');
                        }
                        
                        periodes.Add(periode);
                    }

                    // The same key construction is repeated for the year before, giving 2 ×
                    // AantalPeriodes entries in total.
                    var jaarErVoor = jaar - 1;

                    for (var i = 1; i <= Consolidatie.AantalPeriodes; i++)
                    {
                        var periode = string.Empty;
                        if (Consolidatie.AantalPeriodes == 12 || Consolidatie.AantalPeriodes == 4)
                        {
                            var periodeNr = i + Consolidatie.StartPeriode;
                            var jaarNr = jaarErVoor;
                            if (periodeNr > 12)
                            {
                                periodeNr = periodeNr - 12;
                                jaarNr += 1;
                            }
                            periode = String.Format("{0}_{1:00}", jaarNr, periodeNr);
                        }
                        else
                        {
                            periode = jaarErVoor + "_" + i.ToString().PadLeft(2, '0');
                        }

                        periodes.Add(periode);
                    }
                }
            }
            else if (pnlMaandverschil.Visible) // bestaat rapportage Maandverschil
            {
                // Period 1 and period 2 must both be chosen; otherwise the list stays empty.
                if ((!string.IsNullOrEmpty(cmbPeriode1.Text)) && (!string.IsNullOrEmpty(cmbPeriode2.Text)))
                {
                    // Entries come in pairs: the looked-up value for the chosen period, then the
                    // key of its preceding period, giving four entries, or six when period 3 is
                    // also chosen.
                    periodes.Add(consolidatiebestandPadLijst.LijstMetBeschikbarePeriodes[cmbPeriode1.Text]);

                    var periodeSleutel = LanlerixBestandPadLijst.SleutelVoorgaandePeriode(cmbPeriode1.Text,Consolidatie.AantalPeriodes);
                    periodes.Add(periodeSleutel);

                    periodes.Add(consolidatiebestandPadLijst.LijstMetBeschikbarePeriodes[cmbPeriode2.Text]);

                    periodeSleutel = LanlerixBestandPadLijst.SleutelVoorgaandePeriode(cmbPeriode2.Text, Consolidatie.AantalPeriodes);
                    periodes.Add(periodeSleutel);

                    if (!string.IsNullOrEmpty(cmbPeriode3.Text))
                    {
                        periodes.Add(consolidatiebestandPadLijst.LijstMetBeschikbarePeriodes[cmbPeriode3.Text]);

                        periodeSleutel = LanlerixBestandPadLijst.SleutelVoorgaandePeriode(cmbPeriode3.Text, Consolidatie.AantalPeriodes);
                        periodes.Add(periodeSleutel);

                    }
                }
            }

            return periodes;
        }

        /// <summary>
        /// Lists the periods of several consecutive budget years, starting from the budget year
        /// that holds the chosen period.
        /// </summary>
        public List<string> getBudgetPeriodes()
        {
            var periodes = new List<string>();

            // Op basis van de rapportage en de startPeriode moeten we de startjaar van het budget bepalen
            int jaar = 0;

            if (pnlMaandoverzicht.Visible)  //bestaat rapportage Maandoverzicht
            {
                // The year combo text must parse as a number when the month-overview panel is
                // visible.
                jaar = int.Parse(cmbJaarPeriode.Text);
            }
            
            if (pnlMaandverschil.Visible)
            {
                if (Consolidatie.AantalPeriodes == 12 || Consolidatie.AantalPeriodes == 4)
                {
                    // The looked-up value is expected as year_period. A period at or before
                    // StartPeriode belongs to the budget year that started the previous calendar
                    // year. Example: StartPeriode 3, value 2023_02 gives jaar 2022.
                    var periode = consolidatiebestandPadLijst.LijstMetBeschikbarePeriodes[cmbPeriode1.Text];
                    string[] delen = periode.Split('_');
                    var jaarNr = 0;
                    var periodeNr = 0;
                    // If either part fails to parse, jaar stays 0 and the method returns an empty
                    // list.
                    if (int.TryParse(delen[0], out jaarNr) && int.TryParse(delen[1], out periodeNr))
                    {
                        if (periodeNr <= Consolidatie.StartPeriode)
                        {
                            jaar = jaarNr - 1;
                        }
                        else
                        {
                            jaar = jaarNr;
                        }
                    }
                }
                else
                {
                    // With other period counts the year is the last four characters of the
                    // displayed period text.
                    jaar = int.Parse(cmbPeriode1.Text.Substring(cmbPeriode1.Text.Length - 4));
                }
            }

            if (jaar != 0)
            {
                var aantalP = Consolidatie.AantalPeriodes;
                var startP = Consolidatie.StartPeriode;
                // Quarterly consolidations still get twelve monthly keys per year.
                if (aantalP == 4) { aantalP = 12; }

                // A marker @BB followed by two digits in the template name sets the number of
                // years; without it five years are produced. Example: Budget@BB03 gives three
                // years.
                var eerste = cmbRapportages.Text.Split(new String[]{ "@BB" }, StringSplitOptions.None);
                var aantalJaren = 5;
                if (eerste.Count() > 1 && eerste[1].Length > 1)
                {
                    // If the two characters are not a number, TryParse sets aantalJaren to 0 and
                    // no periods are produced.
                    int.TryParse(eerste[1].Substring(0, 2), out aantalJaren);
                }
                // Example: jaar 2022, five years, StartPeriode 3 gives 60 keys, from 2022_04 up to
                // 2027_03.
                for (var j = jaar; j < (jaar + aantalJaren); j++)
                {
                    for (var i = 1; i <= aantalP; i++)
                    {
                        var periode = string.Empty;
                        if (Consolidatie.AantalPeriodes == 12 || Consolidatie.AantalPeriodes == 4)
                        {
                            var periodeNr = i + startP;
                            var jaarNr = j;
                            if (periodeNr > 12)
                            {
                                periodeNr = periodeNr - 12;
                                jaarNr += 1;
                            }
                            periode = String.Format("{0}_{1:00}", jaarNr, periodeNr);
                        }
                        else
                        {
                            periode = j + "_" + i.ToString().PadLeft(2, '0');
                        }

                        periodes.Add(periode);
                    }
                }
            }
            return periodes;
        }

        /// <summary>
        /// Lists the periods of the chosen financial year first, followed by those of earlier
        /// years, newest first.
        /// </summary>
        public List<string> getJaarPeriodes()
        {
            var periodes = new List<string>();

            // Op basis van de rapportage en de startPeriode moeten we de startjaar van het budget bepalen
            int jaar = 0;

            if (pnlMaandoverzicht.Visible)  //bestaat rapportage Maandoverzicht
            {
                jaar = int.Parse(cmbJaarPeriode.Text);
            }

            if (pnlMaandverschil.Visible)
            {
                // The year comes from the last four characters of the displayed period text.
                jaar = int.Parse(cmbPeriode1.Text.Substring(cmbPeriode1.Text.Length - 4));
                // voor gebruikers die kiezen voor de tweede periode
                var m = 1;
                // Finds the month whose localized name occurs in the text; when none of months 1
                // to 11 matches, m ends at 12.
                for (; m < 12; m++)
                {
                    if (cmbPeriode1.Text.Contains(Taalmodule.GetInstance().NaamMaand(m)))
                        break;
                }

                // A month at or before StartPeriode belongs to the financial year that began the
                // calendar year before. Example: StartPeriode 3 with a March period moves jaar
                // back by one.
                if (m < (Consolidatie.StartPeriode + 1))
                {
                    jaar--;
                }
            }

            if (jaar != 0)
            {
                var aantalP = Consolidatie.AantalPeriodes;
                // As in getBudgetPeriodes, quarterly consolidations produce twelve monthly keys.
                if (aantalP == 4) { aantalP = 12; }
                for (var i = 1; i <= aantalP; i++)
                {
                    var periode = string.Empty;
                    if (Consolidatie.AantalPeriodes == 12 || Consolidatie.AantalPeriodes == 4)
                    {
                        var periodeNr = i + Consolidatie.StartPeriode;
                        var jaarNr = jaar;
                        if (periodeNr > 12)
                        {
                            periodeNr = periodeNr - 12;
                            jaarNr += 1;
                        }
                        periode = String.Format("{0}_{1:00}", jaarNr, periodeNr);
                    }
                    else
                    {
                        periode = jaar + "_" + i.ToString().PadLeft(2, '0');
                    }

                    periodes.Add(periode);
                }

                // Uses the @JB marker with two digits, for example @JB03, to set the total number
                // of years, five by default. A non-numeric value gives 0, which leaves only the
                // first year.
                var eerste = cmbRapportages.Text.Split(new String[] { "@JB" }, StringSplitOptions.None);
                var aantalJaren = 5;
                if (eerste.Count() > 1 && eerste[1].Length > 1)
                {
                    int.TryParse(eerste[1].Substring(0, 2), out aantalJaren);
                }
                // j starts at 1 because the chosen year is already added above; with five years
                // this adds four earlier years.
                for (var j = 1; j < aantalJaren; j++)
                {
                    var jaar1 = jaar - j;
                    for (var i = 1; i <= aantalP; i++)
                    {
                        var periode = string.Empty;
                        if (Consolidatie.AantalPeriodes == 12 || Consolidatie.AantalPeriodes == 4)
                        {
                            var periodeNr = i + Consolidatie.StartPeriode;
                            var jaarNr = jaar1;
                            if (periodeNr > 12)
                            {
                                periodeNr = periodeNr - 12;
                                jaarNr += 1;
                            }
                            periode = String.Format("{0}_{1:00}", jaarNr, periodeNr);
                        }
                        else
                        {
                            periode = jaar1 + "_" + i.ToString().PadLeft(2, '0');
                        }

                        periodes.Add(periode);
                    }
                }
            }
            return periodes;
        }
        #endregion

        private void cmbConsolidaties_SelectedIndexChanged(object sender, EventArgs e)
        {
            // An item that is not a Consolidatie, or no selection at all, becomes null; the setter
            // then clears the periods.
            this.Consolidatie = this.cmbConsolidaties.SelectedItem as Consolidatie;

            cmbRapportages.Items.Clear();
            // The cache is dropped so the rebuilt list uses the language of the new
            // consolidation's main company.
            this._lijstMetMogelijkeRapportages = null;
            this.cmbRapportages.Items.AddRange(this.LijstMetMogelijkeRapportages.Keys.ToArray());

            if (this.Consolidatie != null && !string.IsNullOrEmpty(this.Consolidatie.Gebruikersrechten))
            {
                // The PDF checkbox is hidden when the rights allow only creating PDF documents;
                // with empty rights or no consolidation, its visibility stays as it was.
                this.chkAanmakenPDFDocument.Visible = !(BelvaRix.ConfigMgr.AlleenAanmakenPDFDocumenten(this.Consolidatie.Gebruikersrechten));
            }
        }

        private void pctVoorbeeld_Click(object sender, EventArgs e)
        {
            // Opens the example gallery under this form's name; only a Yes result takes over the
            // chosen report.
            FrmVoorbeelden form = new FrmVoorbeelden();
            form.NaamFormulier = NaamFormulier;
            if (form.ShowDialog() == DialogResult.Yes)
            {
                // Setting the text of this drop-down list selects the entry with that name, if
                // there is one.
                cmbRapportages.Text = form.GekozenRapport;
            }
        }

        private void btnStandaardAfbeelding_Click(object sender, EventArgs e)
        {
            // Uses the localized filter, falling back to a built-in one when the lookup returns
            // nothing; index 2 then preselects the image entry.
            var filterString = Taalmodule.GetInstance().Melding("FrmEnkelvoudigRapport", "btnStandaardAfbeelding_Click");
            if (string.IsNullOrEmpty(filterString))
            {
                filterString = "Alle bestanden (*.*)|*.*|Afbeeldingen (*.jpg, *.jpeg, *.png)|*.jpg;*.jpeg;*.png";
            }

            openFileDialog.Filter = filterString;
            openFileDialog.FilterIndex = 2;
            openFileDialog.CheckFileExists = true;

            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                // The path goes into the hidden text box read by the Afbeelding property. The
                // preview shows the picture until the next template selection replaces it.
                txtAfbeelding.Text = openFileDialog.FileName;
                pctVoorbeeld.Image = Image.FromFile(openFileDialog.FileName);
            }
        }

        /// <summary>
        /// Rebuilds the template list and selects rapportnaam by its text.
        /// </summary>
        public void VullenRapportages(String rapportnaam)
        {
            // The four period texts are read before the rebuild and written back after it, so the
            // user's period choices survive the reload.
            var period = this.cmbJaarPeriode.Text;
            var period1 = this.cmbPeriode1.Text;
            var period2 = this.cmbPeriode2.Text;
            var period3 = this.cmbPeriode3.Text;


            this.cmbRapportages.Items.Clear();
            this._lijstMetMogelijkeRapportages = null;
            this.cmbRapportages.Items.AddRange(this.LijstMetMogelijkeRapportages.Keys.ToArray());
            this.cmbRapportages.Text = rapportnaam;

            this.cmbJaarPeriode.Text = period;
            this.cmbPeriode1.Text = period1;
            this.cmbPeriode2.Text = period2;
            this.cmbPeriode3.Text = period3;
        }
    }
}
