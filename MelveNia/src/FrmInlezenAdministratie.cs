/*
 * Lets the user load a relation's financial or operational actuals, or its budgets, either from an
 * export file for one period or through a package database link for a range of periods, and then
 * hands the resulting source file to the main screen and opens mapping. InitialiseerScherm must
 * run once the form has a Lanlerix parent, because nearly every method reads
 * Hoofdscherm.Klantrelatie, Hoofdscherm.Bronbestand and the relation list. Three check boxes set
 * the static mode flags budget, operationeel and databasekoppeling. Their handlers switch panels
 * and validation rules through the Activeer methods and refill the fields through VulVeldenVoor or
 * VulVeldenVoorBudget. Inlezen_Click validates the input and then calls Inlezen_Actuals or
 * Inlezen_Budget. The period choice is held in hidden combo boxes, while sliders at ten units per
 * entry serve as the visible input.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using Noogen.Validation;
using DalviVan.BC;
using MireRen;
using ValbeVel;
using TorroNia;
using ObriZa;
using ZenriMex;
using MelveVik;
using BelvaRix;
using Lanlerix.SQLData;


namespace MelveNia
{
    /// <summary>
    /// Import screen for actuals or budgets, read from an export file or through a database link,
    /// for one period (file) or a period range (link). On success it hands the source file to the
    /// main screen and moves on to mapping.
    /// </summary>
    public class FrmInlezenAdministratie : Form, IFrmLanlerix
    {
        #region Constructor
        /// <summary>
        /// Builds the designer controls and sets every default that does not depend on a relation.
        /// Relation-specific work waits for InitialiseerScherm, because Hoofdscherm comes from
        /// ParentForm, and a form being constructed has no parent yet.
        /// </summary>
        public FrmInlezenAdministratie()
        {
            // Must come first: every line below touches designer controls that exist only once
            // this call has created them.
            InitializeComponent();

            // UserPaint is set together with the painting flags below, so the form draws itself
            // through the buffered path those flags enable.
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true); // Reduces flicker
            SetStyle(ControlStyles.DoubleBuffer, true);         // Reduces flicker
            SetStyle(ControlStyles.ResizeRedraw, true);         // Invalidates the entire client area when resized
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);

            //<Scherm>
            Dictionary<System.Windows.Forms.Label, System.Windows.Forms.PictureBox> labelsAndPictureBoxes = new Dictionary<System.Windows.Forms.Label, System.Windows.Forms.PictureBox>();
            // Pairs each action label with the picture box behind it, for the read button and the
            // edit-relation button. The pairs are passed to PCSchermLayout.SchermInitialisatie on
            // the next line.
            labelsAndPictureBoxes.Add(this.lblInlezen, this.pctbInlezen);
            labelsAndPictureBoxes.Add(this.lblWijzigGegevens, this.pctbWijzigGegevens);

            PCSchermLayout.SchermInitialisatie(this, labelsAndPictureBoxes, true);
            // Both action picture boxes get the same arrow image, and the info panel gets the
            // informative icon. These images are loaded from this assembly's resources by name.
            PCSchermLayout.ToonPlaatjeInPicturebox(GetType().Assembly, this.pctbInlezen, Plaatjes.BIJPNG_BULLET_BUTTON_ARROW_40x30.ToString(), false);
            PCSchermLayout.ToonPlaatjeInPicturebox(GetType().Assembly, this.pctbWijzigGegevens, Plaatjes.BIJPNG_BULLET_BUTTON_ARROW_40x30.ToString(), false);
            PCSchermLayout.ToonPlaatjeInPicturebox(GetType().Assembly, this.pctbTekst, Plaatjes.TWEEDEWOOD_INFORMATIVE_PNG.ToString(), false);

            // Replaces the empty BorderRadius set in the designer with the shared corner radius,
            // so this panel matches the rounding used elsewhere.
            this.grpbAdministratiegegevens.BorderRadius = PCSchermLayout.CornerRadiusPanel;
            //</Scherm>

            PCSchermLayout.TekenVelden(this.panel2);
            // Applies the shared field styling to each panel that holds input controls, including
            // the link panels that start out hidden.
            PCSchermLayout.TekenVelden(this.panel4);
            PCSchermLayout.TekenVelden(this.pnlBudget);
            PCSchermLayout.TekenVelden(this.pnlDBSelectie);
            PCSchermLayout.TekenVelden(this.pnlDBKoppeling);
            PCSchermLayout.TekenVelden(this.pnlExportImport);
            PCSchermLayout.TekenVelden(this.pnlRubricerenAls);

            // A new instance starts in link mode. After this, only the file/link check box handler
            // and the initialising fills in VulVeldenVoor and VulVeldenVoorBudget change the
            // shared flag.
            databasekoppeling = true;

            // Laad default status bestand ingelezen
            this.lblTekstBestandIsIngelezen.Visible = false;
            // The "file is read" picture stays hidden until a read succeeds, at which point
            // Inlezen_Actuals or Inlezen_Budget makes it visible.
            this.pctbStatusBestandIsIngelezen.Visible = false;
            // The status image is loaded now, so a successful read only has to make the picture
            // box visible.
            PCSchermLayout.ToonPlaatjeInPicturebox(GetType().Assembly, this.pctbStatusBestandIsIngelezen, Plaatjes.BIJPNG_BULLET_BUTTON_ARROW_45x40.ToString(), true);

            #region Rubriceren Als
            // At construction this is the exact opposite of the edit-relation button below: a
            // version shows either the classify-as panel or the edit link. PlaatsRubricerenAls
            // sets the panel's visibility again later, based on the mode.
            pnlRubricerenAls.Visible = !ConfigMgr.VerenigingsVersie && !ConfigMgr.MelsalixVerenigingsversie;
            #endregion

            #region Wijzig gegevens
            // The edit-relation picture box and its label are shown only when one of the two
            // version flags used above is set.
            pctbWijzigGegevens.Visible = ConfigMgr.VerenigingsVersie || ConfigMgr.MelsalixVerenigingsversie;
            lblWijzigGegevens.Visible = ConfigMgr.VerenigingsVersie || ConfigMgr.MelsalixVerenigingsversie;
            #endregion

            #region MELSALIX
            // Melsalix hides the type choice and always uses a financial actuals link.
            if (ConfigMgr.MelsalixVersie)
            {
                // With the type panel hidden, the options panel moves to the left edge and takes
                // its place.
                panel2.Visible = false;
                panel4.Left = 3;
                databasekoppeling = true;
                // These flags are forced here, but InitialiseerScherm resets budget and
                // operationeel again. So for this version, the lasting effect is databasekoppeling
                // set to true.
                budget = false;
                operationeel = false;
            }
            #endregion

            // Budget reading is offered only when the configuration allows it.
            lblBudget.Enabled = ConfigMgr.Budget;
            // Without budget in the configuration, the budget check box and its label are disabled
            // but stay visible.
            chkType3.Enabled = ConfigMgr.Budget;

        }
        #endregion

        #region Constructor code
        /// <summary>
        /// Set from Hoofdscherm.KlantrelatieLijst in InitialiseerScherm.
        /// </summary>
        private ValbeVel.KlantrelatieLijst klantrelaties;
        /// <summary>
        /// These three flags are static, so every instance of this form shares them and they keep
        /// their values after the form closes. InitialiseerScherm resets budget and operationeel,
        /// but databasekoppeling keeps whatever the previous instance left.
        /// </summary>
        private static bool budget;
        private static bool operationeel;
        private static bool databasekoppeling;
        /// <summary>
        /// Name of the converter set currently in cmbFinancielePakketten, such as "Balans" or
        /// "BudgetOper". LaadImportExportKoppelingen compares against it to skip reloading. It
        /// starts empty, so the first call always fills the combo.
        /// </summary>
        private string LaatstGeladenExportImport = "";
        /// <summary>
        /// Same as LaatstGeladenExportImport, but for the package list in cmbDBKoppelingPakket that
        /// LaadDatabaseKoppelingen fills.
        /// </summary>
        private string LaatstGeladenDatabasekoppeling = "";
        /// <summary>
        /// Progress window for the dashboard upload in Inlezen_Actuals, fed through
        /// UpdateProgressie and UpdateItemProgressie. The link reads create their own FrmProgress
        /// instances instead.
        /// </summary>
        private ValbeVel.FrmProgress frmProgress = new ValbeVel.FrmProgress();
        #endregion

        #region IFrmLanlerix Members

        #region NaamFormulier
        /// <summary>
        /// Form name used as the key for every localized text and message on this screen; it
        /// returns "FrmInlezenAdministratie".
        /// </summary>
        public string NaamFormulier
        {
            get { return GetType().Name; }
        }
        #endregion

        #region Hoofdscherm
        /// <summary>
        /// Null until the form is hosted in a Lanlerix parent. Most methods here use it without a
        /// null check, so hosting in such a parent is a precondition for this screen.
        /// </summary>
        public Lanlerix Hoofdscherm
        {
            get { return ParentForm as Lanlerix; }
        }
        #endregion

        #region InitialiseerScherm
        /// <summary>
        /// Called by the host once the form is parented. It localizes texts, builds the period and
        /// year lists, resets the mode to financial actuals and fills the fields from the
        /// relation's latest source file.
        /// </summary>
        public void InitialiseerScherm()
        {
            // The label-control pairs let the layout helpers tie each label's localized text and
            // validation message to its input control.
            Dictionary<System.Windows.Forms.Label, System.Windows.Forms.Control> labelsAndControls = KoppelLabelsAanControls();
            PCSchermLayout.ZetTeksten(this, validationProvider, labelsAndControls);
            // Budget validation messages go to the separate validationProviderBudget, which is not
            // used for the required rules that are switched in ActiveerExportImport and
            // ActiveerDBKoppeling.
            PCSchermLayout.zetTekstenValidatieFoutmeldingen(this.GetType().Name, validationProviderBudget, labelsAndControls);

            // Keeps the main screen's relation list in this form's field.
            klantrelaties = Hoofdscherm.KlantrelatieLijst;

            // Must run before VulVeldenVoor, because that method selects entries by index and by
            // text in the period and year lists built here.
            VulPeriodevelden();

            // Resets the static mode flags before the lists and fields are filled. Without this, a
            // budget or operational mode left by an earlier instance would pick the wrong
            // converter lists.
            operationeel = false;
            budget = false;

            // Hides the budget panel, places both source panels where it was, reloads the year
            // lists now that budget is false, and re-stacks the lower panels.
            ActiveerActuals();

            // With true, the stored source file decides between link and file mode: a file without
            // an export path chooses the link when the module is on.
            VulVeldenVoor(true);

            // Restores the stored choice. If this changes the box,
            // cbNulRegelsNietInlezen_CheckedChanged runs and writes the same value back to the
            // configuration.
            this.cbNulRegelsNietInlezen.Checked = ConfigMgr.NullRegelsOnderdrukken;

            if (Hoofdscherm.Klantrelatie != null)
            {
                // Restores the relation's own "remember login" choice, which Inlezen_Click saves
                // again before every read.
                this.chkInloggegevensOnthouden.Checked = Hoofdscherm.Klantrelatie.InloggegevensOnthouden;
            }

            #region Tekst link
            // The fallback is an empty string, so a missing translation leaves the info text blank
            // rather than showing a default.
            lblTekst.Text = Taalmodule.GetInstance().ControlTekst(NaamFormulier, "lblTekst", "");

            string linktext = Taalmodule.GetInstance().ControlTekst(NaamFormulier, "lblTekstLink", "");
            string link = Taalmodule.GetInstance().ControlTekst(NaamFormulier, "lblLink", "");

            // This version shows its own text and no link. With linktext emptied, the link block
            // below is skipped.
            if (ConfigMgr.CynetoVersie)
            {
                lblTekst.Text = Taalmodule.GetInstance().ControlTekst(NaamFormulier, "lblTekstCyneto", "");
                linktext = "";
                link = "";
            }

            if (!string.IsNullOrEmpty(linktext)
                && lblTekst.Text.Contains(linktext))
            {
                // IndexOf finds only the first occurrence, and that one becomes the link. Example:
                // text "see help here" with linktext "help" links characters 4 to 7.
                int start = lblTekst.Text.IndexOf(linktext);

                // Only the part of the text equal to linktext becomes clickable; when the text
                // does not contain it, no link is added.
                lblTekst.Links.Add(start, linktext.Length, link);
            }
            #endregion Tekst link
        }
        #endregion

        #region ControleScherm
        /// <summary>
        /// Always reports the screen as valid; the checks before a read are made in Inlezen_Click.
        /// </summary>
        public bool ControleScherm()
        {
            return true;
        }
        #endregion

        #region KoppelLabelsAanControls
        /// <summary>
        /// Pairs each input label with its control for PCSchermLayout. The year combos and the
        /// scenario combo are not listed, so they get no label link.
        /// </summary>
        private Dictionary<System.Windows.Forms.Label, System.Windows.Forms.Control> KoppelLabelsAanControls()
        {
            return new Dictionary<System.Windows.Forms.Label, System.Windows.Forms.Control>
            {
                { lblFinancieelPakket, cmbFinancielePakketten },
                { lblKoppelenAls, cmbKoppelenAls },
                { lblBestandsnaam, tbxBestandsnaam },
                { lblMaand, cmbMaanden },

                { lblDBKoppelingPakket, cmbDBKoppelingPakket },


                { lblAdministratieNaam, cmbAdministratieNaam },

                { lblPeriodeVanaf, cmbPeriodeVanaf },
                { lblPeriodeTM, cmbPeriodeTM },

            };
        }
        #endregion


        #region UpdateProgressie
        /// <summary>
        /// Progress is a fraction from 0 to 1, shown as truncated percent: 0.456 gives "(45%)".
        /// </summary>
        private void UpdateProgressie(object sender, EventArgs e)
        {
            // Skips updates when no progress window is held.
            if (frmProgress != null)
            {
                // Events that do not carry ProgressArgs are ignored, so only typed progress
                // updates reach the window.
                ProgressArgs args = e as ProgressArgs;
                if (args != null)
                {
                    // The raw fraction drives the bar, and the percent text is built beside it
                    // from the same value.
                    frmProgress.ToonProgressie(args.Progress, "(" + ((int)(args.Progress * 100)).ToString() + "%)", args.Message);
                }
            }
        }
        #endregion

        #region UpdateItemProgressie
        /// <summary>
        /// Same handling as UpdateProgressie, but it drives the window's item bar through
        /// ToonItemProgressie instead of the overall bar.
        /// </summary>
        private void UpdateItemProgressie(object sender, EventArgs e)
        {
            if (frmProgress != null)
            {
                ProgressArgs args = e as ProgressArgs;
                if (args != null)
                {
                    // The same truncated percent text as the overall bar: 0.999 still shows
                    // "(99%)".
                    frmProgress.ToonItemProgressie(args.Progress, "(" + ((int)(args.Progress * 100)).ToString() + "%)", args.Message);
                }
            }
        }
        #endregion

        #region ActiveerExport/Import
        /// <summary>
        /// Switches the required rules to the file fields and clears them on the link fields.
        /// </summary>
        private void ActiveerExportImport()
        {
            // Setting Checked raises chkType1_CheckedChanged only when the value changes, which
            // switches the mode again and refills the fields.
            chkType1.Checked = true;

            // Re-stacks the lower panels, because the file panel (186 high in the designer) and
            // the link panel (316) end at different heights.
            PlaatsRubricerenAls();

            // Only one source panel is visible at a time, so the link panel is hidden here.
            pnlDBKoppeling.Visible = false;
            // The file panel shows only when at least one package is listed.
            pnlExportImport.Visible = cmbFinancielePakketten.Items.Count > 0;

            // The file route needs a package, a file name, a month and a year. The link fields
            // below are made optional, so their hidden, empty combos cannot block validation in
            // Inlezen_Click.
            validationProvider.GetValidationRule(cmbFinancielePakketten).IsRequired = true;
            validationProvider.GetValidationRule(tbxBestandsnaam).IsRequired = true;
            validationProvider.GetValidationRule(cmbMaanden).IsRequired = true;
            validationProvider.GetValidationRule(cmbJaar).IsRequired = true;

            validationProvider.GetValidationRule(cmbDBKoppelingPakket).IsRequired = false;
            validationProvider.GetValidationRule(cmbAdministratieNaam).IsRequired = false;
            validationProvider.GetValidationRule(cmbPeriodeVanaf).IsRequired = false;
            validationProvider.GetValidationRule(cmbJaarVanaf).IsRequired = false;
            validationProvider.GetValidationRule(cmbPeriodeTM).IsRequired = false;
            validationProvider.GetValidationRule(cmbJaarTM).IsRequired = false;

            // Undoes the hiding that ToonPakketFormulier applies for import-file packages, so the
            // combo is visible again when the link panel returns.
            cmbAdministratieNaam.Visible = true;

            // Login details belong to link reads only, so the "remember login" option is hidden
            // for files.
            this.lblInloggegevensOnthouden.Visible = false;
            this.chkInloggegevensOnthouden.Visible = false;
        }
        #endregion

        #region ActiveerDBKoppeling
        /// <summary>
        /// Falls back to file import when the link module is off.
        /// </summary>
        private void ActiveerDBKoppeling()
        {
            #region DB Koppeling
            // The link panel and rules apply only when the module is licensed in the
            // configuration.
            if (ConfigMgr.DBKoppelingModule)
            {
                // Clearing the box here can raise chkType1_CheckedChanged in the same way when it
                // was checked.
                chkType1.Checked = false;

                // Stacks the classify-as and required-note panels under the link panel's selection
                // area, using the current height of the embedded package form.
                PlaatsRubricerenAls();

                // Shown only when at least one package link is loaded; LaadDatabaseKoppelingen
                // fills this list.
                pnlDBKoppeling.Visible = cmbDBKoppelingPakket.Items.Count > 0;
                pnlExportImport.Visible = false;

                validationProvider.GetValidationRule(cmbFinancielePakketten).IsRequired = false;
                validationProvider.GetValidationRule(tbxBestandsnaam).IsRequired = false;
                validationProvider.GetValidationRule(cmbMaanden).IsRequired = false;
                validationProvider.GetValidationRule(cmbJaar).IsRequired = false;

                // The reverse of ActiveerExportImport: every link field, including both period
                // years, becomes required, and the file fields become optional.
                validationProvider.GetValidationRule(cmbDBKoppelingPakket).IsRequired = true;
                validationProvider.GetValidationRule(cmbAdministratieNaam).IsRequired = true;
                validationProvider.GetValidationRule(cmbPeriodeVanaf).IsRequired = true;
                validationProvider.GetValidationRule(cmbJaarVanaf).IsRequired = true;
                validationProvider.GetValidationRule(cmbPeriodeTM).IsRequired = true;
                validationProvider.GetValidationRule(cmbJaarTM).IsRequired = true;
                
                this.lblInloggegevensOnthouden.Visible = true;
                this.chkInloggegevensOnthouden.Visible = true;
            
                // Selecting the first package raises cmbDBKoppelingPakket_SelectedIndexChanged,
                // which loads its form and administrations.
                if (cmbDBKoppelingPakket.Items != null && cmbDBKoppelingPakket.Items.Count > 0)
                {
                    // Only raises the handler when the index actually changes. If the first
                    // package was already selected, its form and list stay as they are.
                    cmbDBKoppelingPakket.SelectedIndex = 0;
                }
            }
            #endregion
            else
            {
                ActiveerExportImport();
            }

        }
        #endregion

        #region ValideerIngevoerdeGegevens
        /// <summary>
        /// Checks only that the typed path exists on disk. An empty path also fails File.Exists,
        /// but the required rule in Inlezen_Click normally stops that case earlier.
        /// </summary>
        private bool ValideerIngevoerdeGegevens()
        {
            if (!System.IO.File.Exists(tbxBestandsnaam.Text))
            {
                string melding = Taalmodule.GetInstance().Foutmelding(NaamFormulier, "ValideerIngevoerdeGegevens_AdministratieBestaatNiet");
                // "@@" in the localized message is replaced with the path that was not found.
                melding = melding.Replace("@@", tbxBestandsnaam.Text);

                // Shows the localized message as an error with no caption, and the caller stops
                // the read.
                MessageBox.Show(melding, string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, 0);
                return false;
            }

            return true;
        }
        #endregion

        #region Inlezen_Actuals
        /// <summary>
        /// Reads actuals from file (one month) or through a link (a range), optionally backing up
        /// existing files, then opens mapping.
        /// </summary>
        private void Inlezen_Actuals()
        {
            // Caption for the link read's progress window, with a Dutch fallback when no
            // translation exists.
            string cap_Voortgang = Taalmodule.GetInstance().ControlTekst(GetType().Name, "VoortgangInlezenData", "Inlezen gegevens");
            
            // The rounding choice is stored on the relation before the read starts. The list is
            // re-read, updated and saved at once, so the choice is kept even when the read fails
            // later.
            if (this.Hoofdscherm.Klantrelatie != null)
            {
                this.Hoofdscherm.KlantrelatieLijst.Inlezen();
                this.Hoofdscherm.Klantrelatie.GetallenAfronden = this.cbGetallenAfronden.Checked;

                // Also sets the flag on the list entry with the same Id, so the list written by
                // Opslaan carries it even when that entry is a different object.
                this.Hoofdscherm.KlantrelatieLijst.Where(x => x.Id == this.Hoofdscherm.Klantrelatie.Id).FirstOrDefault().GetallenAfronden = this.cbGetallenAfronden.Checked;

                // Writes the relation list with the updated rounding flag.
                this.Hoofdscherm.KlantrelatieLijst.Opslaan();
            }

            // Kept so that every exit, including errors and early returns, can put back the cursor
            // that showed before the read.
            Cursor werkCursor = Cursor.Current;

            try
            {
                Cursor.Current = Cursors.WaitCursor;

                #region Button en label op visible false zetten

                // Hides the status of an earlier read until this read succeeds.
                lblTekstBestandIsIngelezen.Visible = false;
                pctbStatusBestandIsIngelezen.Visible = false;

                #endregion

                // The null check is inside the try, so the finally below still restores the cursor
                // on this early return.
                ValbeVel.Klantrelatie klantrelatie = this.Hoofdscherm.Klantrelatie;

                // Without a selected relation there is nothing to read into, so the user gets a
                // message and the method stops.
                if (klantrelatie == null)
                {
                    string melding = Taalmodule.GetInstance().Melding(NaamFormulier, "Inlezen_KlantrelatieNietGevonden");
                    MessageBox.Show(melding, string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, 0);
                    return;
                }

                // "" = Selectie welke gegevens ingelezen moeten gaan worden
                ValbeVel.Klantrelatie klantrelatie1 = (ValbeVel.Klantrelatie)cmbKoppelenAls.SelectedItem;
                // The blank first entry of cmbKoppelenAls means "no other relation"; it is turned
                // into null, and everything below tests for null.
                if (klantrelatie1 != null && String.IsNullOrEmpty(klantrelatie1.Handelsnaam))
                {
                    klantrelatie1 = null;
                }
                // In SQL mode the classification choice is written to the log with both report
                // names.
                if (ConfigMgr.LanlerixSQL && klantrelatie1 != null)
                {
                    Logger.Write(string.Format("'{0}' rubriceren als '{1}'", klantrelatie.Handelsnaam_Rapportage, klantrelatie1.Handelsnaam_Rapportage));
                }

                // Stays null when nothing is read; the check near the end then shows "no data
                // read" instead of opening mapping.
                Bronbestand bronbestand = null;

                // Start and end of the read. A file read uses one month for both ends, and the
                // values are reused for the dashboard refresh below.
                int maandStart;
                int maandTM;
                int jaarStart;
                int jaarTM;
                
                // databasekoppeling is the shared static flag, set by the file/link check box or
                // by the initial fill.
                if(!databasekoppeling)
                {
                    #region Inlezen administraties uit bestand

                    // cmbMaanden holds KeyValueComb items built in VulPeriodevelden; the as-cast
                    // gives null for any other item.
                    KeyValueComb<int, string> maandKey = cmbMaanden.SelectedItem as KeyValueComb<int, string>;
                    // Prefers the item's key over the index. With quarterly items, the second
                    // entry has key 4 (a month number), while SelectedIndex + 1 gives 2. The index
                    // is used only when the item is not a KeyValueComb.
                    maandStart = (maandKey == null ? cmbMaanden.SelectedIndex + 1 : maandKey.Key);
                    // The year comes from the combo's text rather than its index, so it is the
                    // displayed year itself.
                    jaarStart = cmbJaar.Text.ParseTo<int>();
                    // A file read covers a single period, so the end of the range equals the
                    // start.
                    jaarTM = jaarStart;
                    maandTM = maandStart;

                    // An existing source file for this month and year is overwritten only after
                    // the user agrees.
                    if (DirectoryMgr.BronbestandRapportageBestaat(klantrelatie.Handelsnaam, maandStart, jaarStart))
                    {
                        #region Overschrijf bestanden
                        string text = Taalmodule.GetInstance().Melding(NaamFormulier, "Inlezen_BestaandBronbestandOverschrijven");
                        // "@@" becomes the month number and the year text, for example "4 - "
                        // followed by the chosen year.
                        text = text.Replace("@@", maandStart
                                                        +
                                                        " - "
                                                        +
                                                        cmbJaar.Text
                                            );

                        // Puts back the normal cursor while the question is shown; the wait cursor
                        // returns after a Yes.
                        Cursor.Current = werkCursor;

                        // Zero means no special message box options.
                        MessageBoxOptions messageBoxOptions = 0;
                        // No is the default button, so pressing Enter keeps the existing file.
                        if (MessageBox.Show(text, string.Empty, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2, messageBoxOptions) == DialogResult.No)
                            return;
                        
                        // The wait cursor returns only after the user agreed to overwrite.
                        Cursor.Current = Cursors.WaitCursor;
                        
                        #endregion
                    }

                    #region Bepalen pakket en inlezen administratie
                    // Filled by the factory through its out parameter; empty means the read
                    // succeeded.
                    string melding2 = string.Empty;

                    // Cost-centre relations need a converter from the cost-centre dictionary.
                    // Other relations pass the package name as text to a different factory
                    // overload.
                    if (klantrelatie.Kostenplaatsadministratie)
                    {
                        // Cost-centre relations use the converter registered under the selected
                        // package name in the cost-centre dictionary. A name missing from that
                        // dictionary throws and ends in the outer catch.
                        PreConverterKostenplaatsen pakketKoppelingKosten = AdministratieConverterFactory.GetInstance().ConvertersEnTypeOmschrijvingenVoorKostenplaatsen[cmbFinancielePakketten.SelectedItem.ToString()];
                        bronbestand = BronbestandFactory.GetInstance().Aanmaken((PreConverterDbMain)pakketKoppelingKosten, tbxBestandsnaam.Text, null, Hoofdscherm.KlantrelatieLijst, klantrelatie, klantrelatie1, maandStart, jaarStart, out melding2, cbNulRegelsNietInlezen.Checked, cbGetallenAfronden.Checked, operationeel);
                    }
                    else
                    {
                        // Here the package is passed by its display text together with the file
                        // path and the single period.
                        bronbestand = BronbestandFactory.GetInstance().Aanmaken(cmbFinancielePakketten.Text, tbxBestandsnaam.Text, klantrelatie, klantrelatie1, maandStart, jaarStart, out melding2, cbNulRegelsNietInlezen.Checked, cbGetallenAfronden.Checked, operationeel);
                    }

                    // A non-empty message from the factory means the read failed; nothing is
                    // handed on.
                    if (!string.IsNullOrEmpty(melding2))
                    {
                        // Restores the normal cursor before the error message, as on the other
                        // error paths.
                        Cursor.Current = werkCursor;
                        MessageBox.Show(melding2, string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, 0);

                        return;
                    }

                    #endregion

                    #endregion
                }
                else
                {
                    #region Databasekoppeling
                    // Same key-over-index rule as the file route, now for both ends of the range.
                    KeyValueComb<int, string> periodeVanafKey = cmbPeriodeVanaf.SelectedItem as KeyValueComb<int, string>;
                    KeyValueComb<int, string> periodeTMKey = cmbPeriodeTM.SelectedItem as KeyValueComb<int, string>;

                    // For monthly and quarterly relations the key is a month number; for other
                    // counts it is the period number.
                    maandStart = (periodeVanafKey == null ? cmbPeriodeVanaf.SelectedIndex + 1 : periodeVanafKey.Key);
                    jaarStart = cmbJaarVanaf.Text.ParseTo<int>();
                    maandTM = (periodeTMKey == null ? cmbPeriodeTM.SelectedIndex + 1 : periodeTMKey.Key);
                    jaarTM = cmbJaarTM.Text.ParseTo<int>();

                    string melding2 = "";
                    // The required rules set by ActiveerDBKoppeling ask for a package and an
                    // administration before a link read gets here.
                    string pakketID = cmbDBKoppelingPakket.SelectedItem.ToString();
                    string administratie = cmbAdministratieNaam.SelectedItem.ToString();

                    // Source files in the range are backed up only when the data is classified as
                    // another relation, and never in SQL mode.
                    if (klantrelatie1 != null && !ConfigMgr.LanlerixSQL)
                    {
                        #region Bestaande bronbestanden naar backup
                        // Data and backup roots of the relation. Every backed-up path keeps its
                        // place under the backup root.
                        string klantdataMap = DirectoryMgr.VolledigPadLanlerixKlantdata(klantrelatie.Handelsnaam);
                        string backupMap = DirectoryMgr.VolledigPadBackupBestanden(klantrelatie.Handelsnaam);

                        // The path list maps keys to file paths, and through
                        // LijstMetBeschikbarePeriodes maps the same keys to "year_month" strings.
                        BronbestandPadLijst bronbestandPadLijst = new BronbestandPadLijst(klantrelatie);
                        bronbestandPadLijst.Inlezen();

                        // The month gets two digits, so month 3 gives "_03" after the year; the
                        // end of the range is built the same way.
                        string vanafPeriode = string.Format("{0}_{1:00}", jaarStart, maandStart);
                        string totEnMetPeriode = string.Format("{0}_{1:00}", jaarTM, maandTM);

                        // Period strings are "year_month" with a zero-padded month, so plain
                        // string order matches time order. Example: from "2023_11" to "2024_02"
                        // also selects "2024_01", and "2023_09" sorts before "2023_10".
                        IEnumerable<string> teKopieren = bronbestandPadLijst.LijstMetBeschikbarePeriodes
                                                                .Where(p => string.Compare(p.Value, vanafPeriode) >= 0 && string.Compare(p.Value, totEnMetPeriode) <= 0)
                                                                .Select(p => p.Key);

                        // Only the files whose period falls inside the chosen range are copied.
                        foreach (string sleutel in teKopieren)
                        {
                            // The key selected above gives the file's full path in the list.
                            string bestand = bronbestandPadLijst[sleutel];
                            FileInfo bestandInfo = new FileInfo(bestand);
                            DirectoryInfo klantdataInfo = new DirectoryInfo(klantdataMap);
                            DirectoryInfo backupInfo = new DirectoryInfo(backupMap);
                            // Swaps the client data folder prefix for the backup folder, so the
                            // file keeps its relative path under the backup folder.
                            string backupBestand = bestandInfo.FullName.Replace(klantdataInfo.FullName, backupInfo.FullName);

                            // Existing backups are not replaced; the copy failure is only logged.
                            KopieerNaarBackup(bestand, backupBestand);
                        }

                        // Full path of this relation's linked-containers file.
                        string gekoppeldeContainers = DirectoryMgr.VolledigPadAdministratietabelKlantrelatie("GekoppeldeContainers", klantrelatie);
                        // The linked-containers file is backed up too, because it is rewritten
                        // from the chosen relation further down.
                        KopieerNaarBackup(gekoppeldeContainers, gekoppeldeContainers.Replace(klantdataMap, backupMap));
                        #endregion
                    }

                    // A fresh progress window for this read, owned by this method and closed in
                    // the finally below.
                    FrmProgress progress = new FrmProgress();
                    progress.Initialiseer(this, cap_Voortgang, false, false, false);

                    // Reads the whole range through the link in one call, using its own progress
                    // window.
                    try
                    {
                        // Passes the whole range, both relations and the options in one call. Any
                        // problem is reported through melding2 rather than an exception.
                        bronbestand = BronbestandFactory.GetInstance().AanmakenPeriodes(pakketID, administratie, progress, Hoofdscherm.KlantrelatieLijst, klantrelatie, klantrelatie1, maandStart, jaarStart, maandTM, jaarTM, cbNulRegelsNietInlezen.Checked, cbGetallenAfronden.Checked, NaamFormulier, out melding2, false, operationeel);
                    }
                    finally
                    {
                        // Also when the read throws, so that the window's message filter no longer
                        // blocks the program behind the error message.
                        progress.Afsluiten();
                        progress.Close();
                    }

                    // A message from the link read is shown but does not stop the method: a source
                    // file that was returned is still handed on below.
                    if (!string.IsNullOrEmpty(melding2))
                    {
                        Cursor.Current = werkCursor;
                        MessageBox.Show(melding2, string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, 0);
                    }
                    #endregion
                }

                // Copies the chosen relation's linked containers onto this relation. This is
                // skipped for RGS, which has no container file of its own here.
                if (klantrelatie1 != null && klantrelatie1 != null && klantrelatie1.Handelsnaam != DataUtilities.RGS_Handelsnaam)
                {
                    #region kopieer \GekoppeldeContainers naar klantrelatie
                    // Kopieer gekoppelde containers naar het klantrelatie_datamapje!
                    string bestandsnaamGekoppeldeContainers = DirectoryMgr.VolledigPadAdministratietabelKlantrelatie("GekoppeldeContainers", klantrelatie1);
                    // Target path under this relation for the copied links.
                    string bestandsnaamGekoppeldeContainersNaar = DirectoryMgr.VolledigPadAdministratietabelKlantrelatie("GekoppeldeContainers", klantrelatie);

                    // In SQL mode the containers are read without checking for a file.
                    if (ConfigMgr.LanlerixSQL || File.Exists(bestandsnaamGekoppeldeContainers))
                    {
                        // Reads the other relation's links and saves them under this relation by
                        // pointing VolledigPad at the target path before Opslaan.
                        ValbeVel.DatacontainerKoppelingen datacontainerKoppelingen = new DatacontainerKoppelingen(bestandsnaamGekoppeldeContainers);
                        datacontainerKoppelingen.Inlezen();
                        // After this the object refers to the target path, so Opslaan writes to
                        // this relation and leaves the source file untouched.
                        datacontainerKoppelingen.VolledigPad = bestandsnaamGekoppeldeContainersNaar;

                        datacontainerKoppelingen.Opslaan();
                    }
                    else
                    {
                        // When the chosen relation has no containers file, an older file on this
                        // relation is deleted so that no stale links remain.
                        if (File.Exists(bestandsnaamGekoppeldeContainersNaar))
                        {
                            File.Delete(bestandsnaamGekoppeldeContainersNaar);
                        }
                    }
                    #endregion
                }

                // Only a non-null source file is handed to the main screen. The mapping step opens
                // only in this case.
                if (Hoofdscherm != null && bronbestand != null)
                {
                    // From here on the main screen works with the newly read source file.
                    Hoofdscherm.Bronbestand = bronbestand;

                    // Fills the main screen's journal entry lists from the new file's data
                    // containers.
                    bronbestand.VulLijstMetDataContainersMetJournalisering(Hoofdscherm.Journaalposten, Hoofdscherm.Journaalpostgegevens);

                    // Shows the "file is read" status, which was hidden at the start of this read.
                    this.lblTekstBestandIsIngelezen.Visible = true;
                    this.pctbStatusBestandIsIngelezen.Visible = true;

                    // Refreshes the online dashboard for this relation with the same period range,
                    // using the user name and password from the configuration.
                    if (klantrelatie.DashboardVerversen)
                    {
                        try
                        {
                            // Online export with the credentials stored in the configuration. Its
                            // period range is the range read above, so a file read uploads a
                            // single month.
                            LanlerixOnline onlineExport = new LanlerixOnline();
                            FrmLanlerixOnline formulierOnline = onlineExport.Formulier as FrmLanlerixOnline;
                            formulierOnline.Gebruikersnaam = formulierOnline.ConfigGebruikersnaam;
                            formulierOnline.Wachtwoord = formulierOnline.ConfigWachtwoord;
                            
                            // Only this relation is uploaded.
                            List<string> klantIds = new List<string>();
                            klantIds.Add(klantrelatie.Id);
                            
                            formulierOnline.KlantIds = klantIds;
                            formulierOnline.VanJaar = jaarStart;
                            formulierOnline.VanPeriode = maandStart;
                            formulierOnline.TMTJaar = jaarTM;
                            formulierOnline.TMTPeriode = maandTM;

                            // The two handlers feed the overall and item bars of frmProgress
                            // during the upload.
                            onlineExport.Export(UpdateProgressie, UpdateItemProgressie);

                            // Progress wegklikken
                            try
                            {
                                // Errors while closing the progress window are ignored, so they
                                // cannot turn a finished upload into a failure message.
                                frmProgress.Afsluiten();
                                frmProgress.Close();
                            }
                            catch{}
                        }
                        catch (Exception e1)
                        {
                            // A failed dashboard upload only shows a message. The flow still
                            // continues to the mapping step below.
                            string fout = Taalmodule.GetInstance().Foutmelding(NaamFormulier, "UploadenNaarDashboardMislukt");
                            MessageBox.Show(fout, string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, 0);
                        }
                    }

                    // Moves the main screen's menu on to mapping with the new source file.
                    Hoofdscherm.MenuScherm.ActiveerRubriceren(this, null);
                }
                else
                {
                    // Shown when no source file was produced, on either route.
                    string melding3 = Taalmodule.GetInstance().Foutmelding(NaamFormulier, "Geen_Gegevens_Ingelezen");
                    MessageBox.Show(Taalmodule.GetInstance().Foutmelding(NaamFormulier, "Geen_Gegevens_Ingelezen"), string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, 0);
                }
            }
            catch (Exception ex)
            {
                // Any failure in the read is logged in full and shown only as a general message.
                Logger.Write(ex.ToString());

                string melding = Taalmodule.GetInstance().Foutmelding(NaamFormulier, "Inlezen_Exception"); ;

                Cursor.Current = werkCursor;
                MessageBox.Show(melding, string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, 0);
            }
            finally
            {
                // Every path, including an early return, restores the cursor from before the read.
                Cursor.Current = werkCursor;
            }
        }


        /// <summary>
        /// Copies: the source file stays in place. In SQL mode it does nothing.
        /// </summary>
        private static void KopieerNaarBackup(string bestvan, string bestnaar)
        {
            // In SQL mode no file is copied at all.
            if (ConfigMgr.LanlerixSQL)
            {
                return;
            }

            // Creates the target folder first, since File.Copy does not create folders. A failure
            // here is not caught in this method.
            string directory = Path.GetDirectoryName(bestnaar);
            if(!Directory.Exists(directory))
            {
                Directory.CreateDirectory(directory);
            }

            // The copy is the only step with its own error handling in this method.
            try
            {
                // File.Copy without overwrite throws when the backup already exists. That failure,
                // and any other copy failure, is only logged, so the read goes on.
                File.Copy(bestvan, bestnaar);
            }
            catch(Exception ex)
            {
                Logger.Write(ex);
            }
        }
        #endregion

        #region Inlezen_Budget
        /// <summary>
        /// Reads budgets from file (one month) or through a link period by period.
        /// </summary>
        private void Inlezen_Budget()
        {
            // Same progress caption and fallback as for actuals.
            string cap_Voortgang = Taalmodule.GetInstance().ControlTekst(GetType().Name, "VoortgangInlezenData", "Inlezen gegevens");

            // The list is reloaded first. It is saved near the end, once a read gets that far.
            this.Hoofdscherm.KlantrelatieLijst.Inlezen();
            // Becomes true as soon as one read returns anything other than "no budget data". It
            // decides between opening the result and the "no data read" message.
            bool nieuweDataIngelezen = false;

            // Cursor before the read, restored on every exit through the finally.
            Cursor werkCursor = Cursor.Current;

            try
            {
                Cursor.Current = Cursors.WaitCursor;

                #region Button en label op visible false zetten

                lblTekstBestandIsIngelezen.Visible = false;
                pctbStatusBestandIsIngelezen.Visible = false;

                #endregion

                // The relation must be selected; the check below stops the read without touching
                // any file.
                ValbeVel.Klantrelatie klantrelatie = this.Hoofdscherm.Klantrelatie;

                if (klantrelatie == null)
                {
                    string melding = Taalmodule.GetInstance().Melding(NaamFormulier, "Inlezen_KlantrelatieNietGevonden");
                    MessageBox.Show(melding, string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, 0);
                    return;
                }

                // "" = Selectie welke gegevens ingelezen moeten gaan worden
                ValbeVel.Klantrelatie klantrelatie1 = (ValbeVel.Klantrelatie)cmbKoppelenAls.SelectedItem;
                if (klantrelatie1 != null && String.IsNullOrEmpty(klantrelatie1.Handelsnaam))
                {
                    klantrelatie1 = null;
                }

                // Stays null when nothing usable was read, and is also set back to null below when
                // the read held no records.
                Bronbestand bronbestand = null;

                // Same static flag as on the actuals route.
                if(!databasekoppeling)
                {
                    #region Inlezen budget uit bestand

                    // Same key-over-index rule as for actuals; quarterly items carry month numbers
                    // as keys.
                    KeyValueComb<int, string> maandKey = cmbMaanden.SelectedItem as KeyValueComb<int, string>;
                    int maandStart = (maandKey == null ? cmbMaanden.SelectedIndex + 1 : maandKey.Key);
                    // The year is taken from the combo's text.
                    int jaarStart = cmbJaar.Text.ParseTo<int>();

                    string melding2 = string.Empty;
                    PreConverterBudget preconverter = null;

                    // Budget converters are looked up by the package's display text. An unknown
                    // name throws and ends in the outer catch.
                    preconverter = AdministratieConverterFactory.GetInstance().ConvertersEnTypeOmschrijvingenVoorBudget[cmbFinancielePakketten.SelectedItem.ToString()];
                    
                    // The scenario may be null when none is selected or the item is not a
                    // ScenarioItem; the factory receives it as is.
                    bronbestand = BronbestandFactory.GetInstance().AanmakenBudget(preconverter, tbxBestandsnaam.Text, null, Hoofdscherm.KlantrelatieLijst, klantrelatie, maandStart, jaarStart, out melding2, cmbScenario.SelectedItem as ValbeVel.ScenarioItem, operationeel, cbGetallenAfronden.Checked);

                    // For file budgets, "GeenBudgetgegevensGevonden" is not an error. It only
                    // leaves nieuweDataIngelezen false.
                    if (!string.IsNullOrEmpty(melding2) && melding2 != "GeenBudgetgegevensGevonden")
                    {
                        Cursor.Current = werkCursor;
                        MessageBox.Show(melding2, string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, 0);
                        return;
                    }

                    // Any message other than the "no data" key has already ended the method above,
                    // so here only success counts.
                    if (melding2 != "GeenBudgetgegevensGevonden")
                    {
                        nieuweDataIngelezen = true;
                    }

                    // bronbestand kan leeg zijn, als ingelezne waarden = 0.00, deze dan niet gebruiken voor het grid
                    if (bronbestand.ImportRecords.Count() == 0)
                    {
                        bronbestand = null;
                    }

                    #endregion
                }
                else
                {
                    #region Inlezen budget vanuit database
                    // Both ends of the range come from the hidden link combos.
                    KeyValueComb<int, string> periodeVanafKey = cmbPeriodeVanaf.SelectedItem as KeyValueComb<int, string>;
                    KeyValueComb<int, string> periodeTMKey = cmbPeriodeTM.SelectedItem as KeyValueComb<int, string>;

                    // Month numbers for 4 and 12 periods, period numbers otherwise, as built in
                    // VulPeriodevelden.
                    int maandStart = (periodeVanafKey == null ? cmbPeriodeVanaf.SelectedIndex + 1 : periodeVanafKey.Key);
                    int jaarStart = cmbJaarVanaf.Text.ParseTo<int>();
                    int maandTM = (periodeTMKey == null ? cmbPeriodeTM.SelectedIndex + 1 : periodeTMKey.Key);
                    int jaarTM = cmbJaarTM.Text.ParseTo<int>();

                    // Start in een verder gelegen periode
                    #region Check StartPeriode

                    DateTime start, eind;
                    // Monthly and quarterly relations use calendar months. Any other period count
                    // is treated as consecutive 28-day blocks from 1 January.
                    if (klantrelatie.AantalPeriodes.Key == 12 || klantrelatie.AantalPeriodes.Key == 4)
                    {
                        // For quarters the keys are already month numbers, so they fit DateTime
                        // directly. Example: from month 3 to month 3 of the same year spans the
                        // 1st to the 31st of that month.
                        start = new DateTime(jaarStart, maandStart, 1);
                        // The end is the last day of the end month: first of the month, plus one
                        // month, minus one day, so month 2 in a leap year ends on day 29.
                        eind = new DateTime(jaarTM, maandTM, 1).AddMonths(1).AddDays(-1);
                    }
                    else
                    {
                        // 28-day blocks. Periods 3 to 5 give a start of 1 January + 56 days and an
                        // end of 1 January + 139 days. The start counts from 1 January of
                        // jaarStart, the end from 1 January of jaarTM.
                        start = new DateTime(jaarStart, 1, 1).AddDays(28 * (maandStart - 1));
                        eind = new DateTime(jaarTM, 1, 1).AddDays(28 * maandTM - 1);
                    }

                    // Stops before anything is read or any login is saved when the range runs
                    // backwards. A month that new DateTime cannot accept throws and ends in the
                    // outer catch instead.
                    if (start > eind)
                    {
                        // Restores the normal cursor before the range error is shown.
                        Cursor.Current = werkCursor;

                        string melding = Taalmodule.GetInstance().Melding(NaamFormulier, "DBKoppelingEindVoorStart");

                        if (String.IsNullOrEmpty(melding))
                        {
                            // Dutch fallback for when the message has no translation.
                            melding = "De door u opgegeven startperiode ligt voor de eindperiode.";
                        }

                        MessageBox.Show(melding, string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, 0);
                        return;
                    }
                    #endregion Check StartPeriode

                    #region Inlezen administratie

                    // Package chosen in the link combo; the required rule asks for it before the
                    // read.
                    string pakketID = cmbDBKoppelingPakket.SelectedItem.ToString();
                    // Configures the link object kept in the factory dictionary. The
                    // administration and relation set here stay on that object after the read.
                    PakketKoppelingBaseBudget pakketKoppeling = AdministratieConverterFactory.GetInstance().DatabasePakketKoppelingenVoorBudget[pakketID];
                    pakketKoppeling.Administratie = cmbAdministratieNaam.SelectedItem.ToString();
                    pakketKoppeling.KlantRelatie = klantrelatie;

                    #region Controle
                    // Validate returns an empty string when the link is usable. Otherwise it
                    // returns a message key, which is translated under the package's own id.
                    string controle = pakketKoppeling.Validate();

                    if (!string.IsNullOrEmpty(controle))
                    {
                        Cursor.Current = werkCursor;

                        MessageBox.Show(Taalmodule.GetInstance().Melding(pakketKoppeling.PakketID, controle), string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, 0);
                        return;
                    }

                    #region inloggegevens onthouden
                    // Login details are saved after the link validates and before any period is
                    // read.
                    DataUtilities.Opslaan_Inloggegevens(klantrelatie, pakketKoppeling.Formulier, operationeel,false);
                    
                    #endregion
                    #endregion


                    // Quarterly keys are month numbers, so the loops below step month by month and
                    // wrap after 12, not after 4.
                    int aantalperiodes = klantrelatie.AantalPeriodes.Key;
                    if (klantrelatie.AantalPeriodes.Key == 4)
                    {
                        aantalperiodes = 12;
                    }
                    // Progress window for the period loop, closed after the loop or on an error
                    // message inside it.
                    FrmProgress progress = new FrmProgress();
                    progress.Initialiseer(this, cap_Voortgang, false,false,false);

                    // The link reports its own progress to this window during the reads.
                    pakketKoppeling.Progress = progress;

                    // Both preparation calls run before the loop: first the general one, then the
                    // one with the requested range.
                    pakketKoppeling.VoorbereidenInlezen();
                    pakketKoppeling.VoorbereidenInlezen(maandStart, jaarStart, maandTM, jaarTM);

                    // totaal is a double, so the progress fraction below is divided without
                    // integer truncation.
                    double totaal = 0;
                    // Copies of the start values, so the counting pass leaves maandStart and
                    // jaarStart untouched for the read pass.
                    int jaarStart1 = jaarStart;
                    int maandStart1 = maandStart;
                    // First pass only counts the periods, for the progress fraction. Example with
                    // 12: from 11 of year Y to 2 of Y + 1 steps through 11, 12, 1, 2, so totaal =
                    // 4. The wrap sets the month back to 1 and moves to the next year.
                    while ((jaarStart1 < jaarTM) || (maandStart1 <= maandTM && jaarStart1 <= jaarTM))
                    {
                        totaal = totaal + 1;

                        maandStart1++;
                        if (maandStart1 > aantalperiodes)
                        {
                            maandStart1 = 1;
                            jaarStart1++;
                        }
                    }

                    // Number of periods read so far, compared with totaal for the bar.
                    double vooruitgang = 0;
                    int jaarStart2 = jaarStart;
                    int maandStart2 = maandStart;
                    // Second pass reads each period with the same stepping as the count above, so
                    // vooruitgang ends equal to totaal.
                    while ((jaarStart2 < jaarTM) || (maandStart2 <= maandTM && jaarStart2 <= jaarTM))
                    {
                        #region Plaats vertaling in Genericbronbestand
                        string melding4 = string.Empty;

                        // Reads a single period with rounding off. The "round numbers" checkbox is
                        // only passed on the file route.
                        Bronbestand bmp2 = BronbestandFactory.GetInstance().AanmakenBudget(null, "", pakketKoppeling, Hoofdscherm.KlantrelatieLijst, klantrelatie, maandStart2, jaarStart2, out melding4, cmbScenario.SelectedItem as ValbeVel.ScenarioItem, operationeel, false);

                        // Keeps the last non-null result; a period that returns nothing does not
                        // overwrite an earlier one.
                        if (bmp2 != null)
                        {
                            bronbestand = bmp2;
                        }

                        // "GeenBudgetgegevensGevonden" means only that this period held no budget.
                        // It is not an error: the loop goes on. Any other message closes the
                        // progress window and stops the whole read.
                        if (!string.IsNullOrEmpty(melding4) && melding4 != "GeenBudgetgegevensGevonden")
                        {
                            // The window is closed before the error message, as on the link route
                            // of Inlezen_Actuals.
                            progress.Afsluiten();
                            progress.Close();

                            MessageBox.Show(Taalmodule.GetInstance().Foutmelding(NaamFormulier, "DBKoppelingInlezenError"), string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, 0);
                            return;
                        }

                        // The read counts as new data as soon as one period returned something;
                        // otherwise the end shows "no data read".
                        if (melding4 != "GeenBudgetgegevensGevonden")
                        {
                            nieuweDataIngelezen = true;
                        }

                        // Counted after the period's read, so the bar reaches 100% on the last
                        // pass.
                        vooruitgang = vooruitgang + 1;
                        // totaal is at least 1 once the loop body runs, so there is no division by
                        // zero. 3 of 12 periods gives 0.25, shown as "25%".
                        double pct = vooruitgang/totaal;
                        // The bar text is a plain percent without brackets, unlike the dashboard
                        // upload.
                        progress.ToonProgressie(pct,string.Format("{0}%", (int)(pct*100)),cap_Voortgang);
                        #endregion Plaats vertaling in Genericbronbestand

                        // Stepping is the same as in the counting loop, so both loops visit the
                        // same periods.
                        maandStart2++;
                        if ((maandStart2) > aantalperiodes)
                        {
                            maandStart2 = 1;
                            jaarStart2++;
                        }
                    }
                    

                    // The window is closed once every period in the range has been read.
                    progress.Afsluiten();
                    progress.Close();

                    // bronbestand kan leeg zijn, als ingelezne waarden = 0.00, deze dan niet gebruiken voor het grid
                    if (bronbestand.ImportRecords.Count() == 0)
                    {
                        bronbestand = null;
                    }

                    #endregion Inlezen administratie

                    #endregion Inlezen budget vanuit database
                }

                // Saves the relation list on every path that reaches this point, whether or not
                // data was found.
                this.Hoofdscherm.KlantrelatieLijst.Opslaan();

                #region Afwerking programma

                // New data with an empty source file (all values zero) does not open mapping. A
                // link read goes to the budget opening figures; a file read refreshes the year
                // lists.
                if (nieuweDataIngelezen)
                {
                    if (Hoofdscherm != null 
                        && bronbestand != null)
                    {
                        // The main screen now holds the last period's source file, because each
                        // loop pass replaced bronbestand.
                        Hoofdscherm.Bronbestand = bronbestand;

                        bronbestand.VulLijstMetDataContainersMetJournalisering(Hoofdscherm.Journaalposten, Hoofdscherm.Journaalpostgegevens);

                        this.lblTekstBestandIsIngelezen.Visible = true;
                        this.pctbStatusBestandIsIngelezen.Visible = true;

                        // Moves the menu on to mapping, as for actuals.
                        Hoofdscherm.MenuScherm.ActiveerRubriceren(this, null);
                    }
                    else
                    {
                        if (databasekoppeling)
                        {
                            // vanuit DB koppeling ingelezen, ga dan naar begincijfers budget scherm
                            Hoofdscherm.OpenSubscherm(Lanlerix.MdiSubSchermen.FrmBudget, true);
                        }
                        else
                        {
                            // After a file read without records, the year lists are rebuilt, so
                            // budget years beyond next year appear.
                            LaadBeschikbareJaren(Hoofdscherm.Klantrelatie);
                        }
                    }
                }
                else
                {
                    // Shown when every period returned only "no budget data".
                    string melding3 = Taalmodule.GetInstance().Foutmelding(NaamFormulier, "Geen_Gegevens_Ingelezen");
                    MessageBox.Show(Taalmodule.GetInstance().Foutmelding(NaamFormulier, "Geen_Gegevens_Ingelezen"), string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, 0);
                }
                #endregion
            }
            catch (Exception ex)
            {
                Logger.Write(ex.ToString());

                string melding = Taalmodule.GetInstance().Foutmelding(NaamFormulier, "Inlezen_Exception"); ;

                Cursor.Current = werkCursor;
                MessageBox.Show(melding, string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, 0);
            }
            finally
            {
                Cursor.Current = werkCursor;
            }
        }
        #endregion


        #region VulVeldenVoor
        /// <summary>
        /// With null, clears every field and shows the default panel. Otherwise fills the fields
        /// from the given source file.
        /// </summary>
        private void VulVeldenVoor(Bronbestand bronbestand, bool initialiseren)
        {
            #region Velden met standaaardwaarden
            // The reset branch is always called first by VulVeldenVoor(bool); the other branch
            // then fills in the stored values.
            if (bronbestand == null)
            {
                // wis alle velden
                cmbFinancielePakketten.SelectedIndex = -1;
                // All period, year and file fields lose their selection, so stale values of
                // another relation cannot stay.
                tbxBestandsnaam.Text = string.Empty;

                cmbMaanden.SelectedIndex = -1;
                cmbJaar.SelectedIndex = -1;

                cmbPeriodeTM.SelectedIndex = -1;
                cmbPeriodeVanaf.SelectedIndex = -1;
                cmbJaarTM.SelectedIndex = -1;
                cmbJaarVanaf.SelectedIndex = -1;

                // cmbKoppelenAls is bound to a list, and a bound combo's Items cannot be changed,
                // so DataSource is cleared before Items.Clear.
                cmbAdministratieNaam.Items.Clear();
                cmbKoppelenAls.DataSource = null;
                cmbKoppelenAls.Items.Clear();

                // The slider scale is 10 per period, index 0 at position 0. With 12 periods the
                // maximum is 10 * 11 = 110, with 4 periods it is 30, with 13 it is 120.
                sldPeriodeVanaf.Maximum = 10 * (Hoofdscherm.Klantrelatie.AantalPeriodes.Key - 1);
                // Same scale for the end slider and the file slider.
                sldPeriodeTM.Maximum = 10 * (Hoofdscherm.Klantrelatie.AantalPeriodes.Key - 1);
                sldMaanden.Maximum = 10 * (Hoofdscherm.Klantrelatie.AantalPeriodes.Key - 1);

                // The link panel is set up only when the module is on and the shared flag asks for
                // it; otherwise the file panel is shown.
                if (ConfigMgr.DBKoppelingModule && databasekoppeling)
                {
                    // Selects the first package, which through its handler embeds that package's
                    // form.
                    ActiveerDBKoppeling();

                    if (cmbDBKoppelingPakket.Items.Count > 0)
                    {
                        PakketKoppelingMainBase pakketKoppeling = null;

                        if (this.Hoofdscherm.Klantrelatie != null && Hoofdscherm.Klantrelatie.Kostenplaatsadministratie)
                        {
                            // Looks up the first listed package, the same one ActiveerDBKoppeling
                            // has just selected.
                            pakketKoppeling = AdministratieConverterFactory.GetInstance().DatabasePakketKoppelingenVoorKostenplaatsen[cmbDBKoppelingPakket.Items[0].ToString()];
                        }
                        else
                        {
                            pakketKoppeling = AdministratieConverterFactory.GetInstance().DatabasePakketKoppelingen[cmbDBKoppelingPakket.Items[0].ToString()];
                        }

                        // RequieresLogin is nullable. Administrations are loaded right away only
                        // when it is explicitly false; otherwise they arrive through
                        // OnAdministratiesChange.
                        if (pakketKoppeling.RequieresLogin != null && !(bool)pakketKoppeling.RequieresLogin)
                        {
                            // Loads the administrations now for a package that needs no login.
                            ToonAdministraties(pakketKoppeling);
                        }
                    }
                }
                else
                {
                    // Switches the rules and panels to file mode.
                    ActiveerExportImport();
                }
            }
            #endregion
            else
            {
                // Falls back to the file's own relation when none is selected on the main screen.
                ValbeVel.Klantrelatie klantrelatie = this.Hoofdscherm.Klantrelatie ?? bronbestand.Klantrelatie;
                // Marks the file with the current mode before its values are used.
                bronbestand.OperationeleGegevens = operationeel;

                if(initialiseren)
                {
                    // On first fill, the link is chosen when the module is on and the source file
                    // has no export file path, meaning it was not read from a file.
                    databasekoppeling = ConfigMgr.DBKoppelingModule && string.IsNullOrEmpty(bronbestand.VolledigPadExportbestandBalansOperationeel);
                }

                #region DB Koppeling
                // After the initial choice, the shared flag decides which panel the stored values
                // go into.
                if (databasekoppeling)
                {
                    PakketKoppelingMainBase pakketKoppeling = null;

                    if (this.Hoofdscherm.Klantrelatie != null && Hoofdscherm.Klantrelatie.Kostenplaatsadministratie)
                    {
                        // ContainsKey keeps an unknown package name from throwing. pakketKoppeling
                        // then stays null, and only the period defaults below are set.
                        if (AdministratieConverterFactory.GetInstance().DatabasePakketKoppelingenVoorKostenplaatsen.ContainsKey(bronbestand.FinancieelPakketBalansOperationeel))
                        {
                            pakketKoppeling = AdministratieConverterFactory.GetInstance().DatabasePakketKoppelingenVoorKostenplaatsen[bronbestand.FinancieelPakketBalansOperationeel];
                        }
                    }
                    else
                    {
                        if (AdministratieConverterFactory.GetInstance().DatabasePakketKoppelingen.ContainsKey(bronbestand.FinancieelPakketBalansOperationeel))
                        {
                            pakketKoppeling = AdministratieConverterFactory.GetInstance().DatabasePakketKoppelingen[bronbestand.FinancieelPakketBalansOperationeel];
                        }
                    }

                    if (pakketKoppeling != null)
                    {
                        // Selecting the package raises cmbDBKoppelingPakket_SelectedIndexChanged
                        // when the index changes. That handler embeds the package form and loads
                        // its list as well.
                        cmbDBKoppelingPakket.SelectedIndex = cmbDBKoppelingPakket.FindStringExact(bronbestand.FinancieelPakketBalansOperationeel);
                        
                        // Embeds the stored package's settings form in the link panel.
                        ToonPakketFormulier(pakketKoppeling);

                        if (pakketKoppeling.RequieresLogin != null && !(bool)pakketKoppeling.RequieresLogin)
                        {
                            ToonAdministraties(pakketKoppeling);

                            // Import-file packages keep the first entry that ToonAdministraties
                            // selected.
                            if (!pakketKoppeling.Importbestand)
                            {
                                cmbAdministratieNaam.SelectedIndex = cmbAdministratieNaam.FindStringExact(bronbestand.Administratienaam);
                            }
                        }

                        // The link's administration follows the main screen's current file, or is
                        // cleared when there is none.
                        if (Hoofdscherm.Bronbestand != null)
                        {
                            pakketKoppeling.Administratie = Hoofdscherm.Bronbestand.Administratienaam;
                        }
                        else
                        {
                            pakketKoppeling.Administratie = string.Empty;
                        }
                    }

                    // Calendar-based defaults apply only to monthly and quarterly relations.
                    if (klantrelatie.AantalPeriodes.Key == 12 || klantrelatie.AantalPeriodes.Key == 4)
                    {
                        //inlezen BronbestandPadLijst
                        BronbestandPadLijst bronbestandPadLijst = new BronbestandPadLijst(klantrelatie.Handelsnaam);
                        // Reads the list of stored source files to find the reference month for
                        // the default range.
                        bronbestandPadLijst.Inlezen();
                        
                        // Without stored files, today's year and month are the reference.
                        int currentJaar = DateTime.Today.Year;
                        int currentMaand = DateTime.Today.Month;
                        if (bronbestandPadLijst.Count > 0)
                        {
                            // The last entry of the path list is taken as the most recent source
                            // file. The default range then ends at that file's year and month
                            // instead of today.
                            Bronbestand laatste_bronbestand = new Bronbestand(bronbestandPadLijst.Last().Value);
                            // Only the newest file is read, to take its year and month.
                            laatste_bronbestand.Inlezen();
                            currentJaar = laatste_bronbestand.Jaar;
                            currentMaand = laatste_bronbestand.Maand;
                        }

                        int jaarBeginVanaf = currentJaar;
                        // When the fiscal year starts in or after the reference month, the range
                        // starts in the previous year. Example: StartPeriode 7 with a last file in
                        // month 3 of year Y gives a from-year of Y - 1.
                        if (klantrelatie.StartPeriode >= currentMaand)
                        {
                            jaarBeginVanaf--;
                        }
                        // FindStringExact returns -1 when the year is not in the list, and that
                        // clears the selection.
                        cmbJaarVanaf.SelectedIndex = cmbJaarVanaf.FindStringExact(jaarBeginVanaf.ToString());
                        // The range ends in the reference year.
                        cmbJaarTM.SelectedIndex = cmbJaarTM.FindStringExact(currentJaar.ToString());

                        // For monthly relations the start entry is found by the relation's
                        // BeginBijPeriode text.
                        int beginVanaf = cmbPeriodeVanaf.FindStringExact(klantrelatie.BeginBijPeriode);
                        // Month 1..12 becomes index 0..11 in the twelve-item list; month 8 gives
                        // index 7.
                        int eindTM = currentMaand - 1;
                        // Quarterly lists hold four entries, so both indexes are reduced to 0 to
                        // 3.
                        if (klantrelatie.AantalPeriodes.Key == 4)
                        {
                            // For quarters the month index is divided by 3 to get one of the four
                            // quarter entries: month 8 gives 7 / 3 = 2, the third entry.
                            eindTM = eindTM / 3;
                            //haal klantmaand to kwartaal
                            beginVanaf = klantrelatie.StartPeriode + 2;
                            // Quarter index from the start month: StartPeriode 4 gives (4 + 2) / 3
                            // = 2, and 2 % 4 = 2. StartPeriode 12 gives 14 / 3 = 4, which wraps to
                            // 0.
                            beginVanaf = beginVanaf / 3;
                            beginVanaf = beginVanaf % 4;
                        }

                        // For monthly lists eindTM runs 0 to 11; for quarters month 12 gives 11 /
                        // 3 = 3, the last entry.
                        cmbPeriodeTM.SelectedIndex = eindTM;
                        cmbPeriodeVanaf.SelectedIndex = beginVanaf;
                    }
                    else
                    {
                        // Other period counts default to the current year at both ends.
                        cmbJaarVanaf.SelectedIndex = cmbJaarVanaf.FindStringExact(DateTime.Today.Year.ToString());
                        cmbJaarTM.SelectedIndex = cmbJaarTM.FindStringExact(DateTime.Today.Year.ToString());
                        // The range starts at the first period of the year.
                        cmbPeriodeVanaf.SelectedIndex = 0;
                        // Non-monthly default end period: day of the year divided by 7 for 54
                        // weekly periods, otherwise by 28. Day 200 with 28-day periods gives index
                        // 7 (period 08). The cap of 53 or 12 keeps days near year end inside the
                        // list: day 365 / 28 = 13 is capped to 12.
                        int pFrom = DateTime.Today.DayOfYear / ((klantrelatie.AantalPeriodes.Key == 54) ? 7 : 28);
                        if (pFrom > (klantrelatie.AantalPeriodes.Key == 54 ? 53 : 12))
                        {
                            pFrom = (klantrelatie.AantalPeriodes.Key == 54 ? 53 : 12);
                        }
                        // For 54 periods pFrom can reach 53, the last index of the 54-item list.
                        cmbPeriodeTM.SelectedIndex = pFrom;
                    }
                }
                #endregion
                else
                #region Export/Import
                {
                    // The file fields come straight from the stored file: package, path, period
                    // and year.
                    cmbFinancielePakketten.SelectedIndex = cmbFinancielePakketten.FindStringExact(bronbestand.FinancieelPakketBalansOperationeel);
                    // Shows the stored export path; ValideerIngevoerdeGegevens checks it again
                    // before a read.
                    tbxBestandsnaam.Text = bronbestand.VolledigPadExportbestandBalansOperationeel;

                    // AantalPeriodes is tested for null only here. More than 12 periods means the
                    // list holds numbered periods rather than month names.
                    if (klantrelatie.AantalPeriodes != null
                        && klantrelatie.AantalPeriodes.Key > 12
                        )
                    {
                        // For more than 12 periods the stored period is the index, capped at the
                        // period count: period 14 with 13 periods selects index 12.
                        int maand = bronbestand.Maand;

                        if (maand > klantrelatie.AantalPeriodes.Key)
                        {
                            maand = klantrelatie.AantalPeriodes.Key;
                        }

                        // The list index is the stored period minus one.
                        cmbMaanden.SelectedIndex = maand - 1;
                    }
                    else
                    {
                        // Monthly and quarterly items show month names, so the stored month is
                        // matched by its localized name.
                        cmbMaanden.SelectedIndex = cmbMaanden.FindStringExact(Taalmodule.GetInstance().NaamMaand(bronbestand.Maand));
                    }

                    // A year outside the year list clears the selection.
                    cmbJaar.SelectedIndex = cmbJaar.FindStringExact(bronbestand.Jaar.ToString());

                    // Sets the file-mode rules and panels after the values are in place.
                    ActiveerExportImport();
                }
                #endregion

                #region cmbKoppelenAls
                // Built the same way as in VulVeldenVoor(bool): a blank entry, RGS, and the
                // filtered relations.
                List<ValbeVel.Klantrelatie> lijstKlanten = new List<ValbeVel.Klantrelatie>();
                // The blank first entry stands for "no other relation" and is turned into null
                // when reading.
                lijstKlanten.Add(new ValbeVel.Klantrelatie());
                // RGS is offered as a pseudo-relation identified by DataUtilities.RGS_Handelsnaam.
                lijstKlanten.Add(new ValbeVel.Klantrelatie { Handelsnaam_Rapportage = Taalmodule.GetInstance().ControlTekst(NaamFormulier, "txtRubricerenAlsRGS", "RGS"), Handelsnaam = DataUtilities.RGS_Handelsnaam });

                // Only top-level relations are offered: not this one, no subsidiaries or
                // consolidations, not deleted, and only relations the user has rights to. They are
                // sorted by report name.
                lijstKlanten.AddRange
                (
                (Hoofdscherm.KlantrelatieLijst
                                                    .Where(selectie =>
                                                                        selectie.Handelsnaam
                                                                        != Hoofdscherm.Klantrelatie.Handelsnaam
                                                                        &&
                                                                        (String.IsNullOrEmpty(selectie.Moederbedrijf_ID))
                                                                        &&
                                                                        (String.IsNullOrEmpty(selectie.Consolidatie_ID))
                                                                        &&
                                                                        (!selectie.Verwijderd)
                                                                        &&
                                                                        (ConfigMgr.BepaalRechtenGebruiker(selectie.Gebruikersrechten) != 0))
                                                    .OrderBy(selectie => selectie.Handelsnaam_Rapportage)
                                                    .ToList<ValbeVel.Klantrelatie>())
                );

                // Binding the list replaces the combo's items.
                cmbKoppelenAls.DataSource = lijstKlanten;
                // Each entry shows the relation's report name.
                cmbKoppelenAls.DisplayMember = "Handelsnaam_Rapportage";
                #endregion

                // The sliders are set from the combos after the fields are filled, so they show
                // the chosen defaults.
                if (databasekoppeling)
                {
                    // Slider range follows the relation's period count, as in the reset branch.
                    sldPeriodeVanaf.Maximum = 10 * (klantrelatie.AantalPeriodes.Key - 1);
                    sldPeriodeTM.Maximum = 10 * (klantrelatie.AantalPeriodes.Key - 1);

                    // An index of -1 falls back to the first period, so a slider never gets the
                    // value -10.
                    if (cmbPeriodeVanaf.SelectedIndex == -1)
                    {
                        cmbPeriodeVanaf.SelectedIndex = 0;
                    }
                    if (cmbPeriodeTM.SelectedIndex == -1)
                    {
                        cmbPeriodeTM.SelectedIndex = 0;
                    }

                    // Moves the slider to the selected index (index 5 becomes 50) and copies the
                    // combo's text to the label beside it.
                    sldPeriodeVanaf.Value = cmbPeriodeVanaf.SelectedIndex*10;
                    // The label beside the slider shows the chosen period's name.
                    sldPeriodeVanafText.Text = cmbPeriodeVanaf.Text;
                    
                    // Same for the end of the range.
                    sldPeriodeTM.Value = cmbPeriodeTM.SelectedIndex*10;
                    sldPeriodeTMText.Text = cmbPeriodeTM.Text;
                }
                else
                {
                    // Only the file slider is rescaled in file mode.
                    sldMaanden.Maximum = 10 * (klantrelatie.AantalPeriodes.Key - 1);

                    if (cmbMaanden.SelectedIndex == -1)
                    {
                        cmbMaanden.SelectedIndex = 0; // 1e maand default
                    }
                    // Index 3 puts the slider at 30.
                    sldMaanden.Value = cmbMaanden.SelectedIndex * 10;
                    sldMaandenText.Text = cmbMaanden.Text;
                }
            }
        }

        /// <summary>
        /// Fills the fields from the newest budget file of the chosen scenario. Returns false when
        /// there is no relation or no actuals source file yet.
        /// </summary>
        private bool VulVeldenVoorBudget(bool initialiseren)
        {
            // Returns true once the fields are set, false in the two cases named in the summary.
            // chkType3_CheckedChanged then falls back to actuals.
            ValbeVel.BudgetBestand bronbestand = null;
            // The message is shown here; the caller only sees false.
            if (Hoofdscherm.Klantrelatie == null)
            {
                System.Windows.Forms.MessageBox.Show(Taalmodule.GetInstance().Foutmelding(NaamFormulier, "BudgetGeenKlantrelatie"), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            // laatste bronbestand inlezen om te koppelen
            BronbestandPadLijst bronbestandenLijst = new BronbestandPadLijst(Hoofdscherm.Klantrelatie);
            // The actuals path list is read only to check that at least one source file exists.
            bronbestandenLijst.Inlezen();
            // A budget can only be linked once at least one actuals source file exists.
            if (bronbestandenLijst.LijstMetBeschikbarePeriodes.Count() == 0)
            {
                //er moet minimaal 1 bronbestand beschikbaar zijn voor het koppelen van een budget
                System.Windows.Forms.MessageBox.Show(Taalmodule.GetInstance().Foutmelding(NaamFormulier, "BudgetGeenBronbestand"), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            // Budget files are listed under the relation's trade name.
            BudgetbestandPadLijst budgetbestandenLijst = new BudgetbestandPadLijst(Hoofdscherm.Klantrelatie.Handelsnaam);
            // Scenario from the budget panel; null when nothing is selected.
            ScenarioItem scenarioItem = cmbScenario.SelectedItem as ScenarioItem;
            // Without a selected scenario, budget files of all scenarios are read.
            if (scenarioItem == null)
            {
                budgetbestandenLijst.Inlezen();
            }
            else
            {
                budgetbestandenLijst.Inlezen(scenarioItem);
            }

            bronbestand = null;
            // Without any budget file the fields are reset below instead of filled.
            if (budgetbestandenLijst.Count() != 0)
            {
                // Takes the newest file of the last fiscal year.
                bronbestand = new BudgetBestand(budgetbestandenLijst.BestandenBijBoekjaar.Last().Value.Last());
                // Read to take its package, path, period and year.
                bronbestand.Inlezen();
            }

            // Reloads the package lists. In budget mode the budget converter sets are chosen.
            LaadImportExportKoppelingen();
            if (ConfigMgr.DBKoppelingModule)
            {
                LaadDatabaseKoppelingen();
            }

            #region Velden met standaaardwaarden
            // Reset branch, as in VulVeldenVoor.
            if (bronbestand == null)
            {
                // wis alle velden
                cmbFinancielePakketten.SelectedIndex = -1;
                tbxBestandsnaam.Text = string.Empty;

                cmbMaanden.SelectedIndex = -1;
                cmbJaar.SelectedIndex = -1;

                cmbPeriodeTM.SelectedIndex = -1;
                cmbPeriodeVanaf.SelectedIndex = -1;
                cmbJaarTM.SelectedIndex = -1;
                cmbJaarVanaf.SelectedIndex = -1;

                cmbAdministratieNaam.Items.Clear();
                cmbKoppelenAls.DataSource = null;
                cmbKoppelenAls.Items.Clear();

                // Slider ranges follow the relation's period count.
                sldPeriodeVanaf.Maximum = 10 * (Hoofdscherm.Klantrelatie.AantalPeriodes.Key - 1);
                sldPeriodeTM.Maximum = 10 * (Hoofdscherm.Klantrelatie.AantalPeriodes.Key - 1);
                sldMaanden.Maximum = 10 * (Hoofdscherm.Klantrelatie.AantalPeriodes.Key - 1);

                // This does not test ConfigMgr.DBKoppelingModule; ActiveerDBKoppeling switches to
                // file mode itself when the module is off.
                if (databasekoppeling)
                {
                    ActiveerDBKoppeling();

                    if (cmbDBKoppelingPakket.Items.Count > 0)
                    {
                        // The first budget package's form is shown straight away, and its
                        // administrations are loaded when no login is needed.
                        PakketKoppelingBaseBudget pakketKoppeling = AdministratieConverterFactory.GetInstance().DatabasePakketKoppelingenVoorBudget[cmbDBKoppelingPakket.Items[0].ToString()];

                        ToonPakketFormulier(pakketKoppeling);

                        if (pakketKoppeling.RequieresLogin != null && !(bool)pakketKoppeling.RequieresLogin)
                        {

                            ToonAdministraties(pakketKoppeling);
                        }
                    }
                }
                else
                {
                    ActiveerExportImport();
                }
            }
            #endregion
            else
            {
                ValbeVel.Klantrelatie klantrelatie = this.Hoofdscherm.Klantrelatie;

                #region Velden met standaaardwaarden
                // Marks the budget file with the current mode.
                bronbestand.OperationeleGegevens = operationeel;

                if (initialiseren)
                {
                    // Initially chooses the link when the module is on and the budget file has no
                    // export file path.
                    databasekoppeling = ConfigMgr.DBKoppelingModule && string.IsNullOrEmpty(bronbestand.VolledigPadExportbestandBalansOperationeel);
                }
                #endregion

                #region DB Koppeling
                // Link branch for the stored budget file.
                if (databasekoppeling)
                {
                    // Link mode is set up before the file's package is selected.
                    ActiveerDBKoppeling();

                    PakketKoppelingBaseBudget pakketKoppeling = null;
                    // ContainsKey keeps an unknown package name from throwing; the fields then
                    // keep their defaults.
                    if (AdministratieConverterFactory.GetInstance().DatabasePakketKoppelingenVoorBudget.ContainsKey(bronbestand.FinancieelPakketBalansOperationeel))
                    {
                        pakketKoppeling = AdministratieConverterFactory.GetInstance().DatabasePakketKoppelingenVoorBudget[bronbestand.FinancieelPakketBalansOperationeel];
                    }

                    if (pakketKoppeling != null)
                    {
                        // Selecting the stored package raises the package combo handler when the
                        // index changes.
                        cmbDBKoppelingPakket.SelectedIndex = cmbDBKoppelingPakket.FindStringExact(bronbestand.FinancieelPakketBalansOperationeel);

                        ToonPakketFormulier(pakketKoppeling);
                        if (pakketKoppeling.RequieresLogin != null && !(bool)pakketKoppeling.RequieresLogin)
                        {


                            ToonAdministraties(pakketKoppeling);

                            // Unlike actuals, the stored administration is selected here even for
                            // import-file packages.
                            cmbAdministratieNaam.SelectedIndex = cmbAdministratieNaam.FindStringExact(bronbestand.Administratienaam);
                        }

                        // Stays null when no budget file is listed.
                        BudgetBestand budgetBestand = null;
                        if (budgetbestandenLijst.Count > 0)
                        {
                            // Takes the link's administration from the last budget file, and that
                            // file's year and month as the reference for the default range.
                            budgetBestand = new BudgetBestand(budgetbestandenLijst.Last().Value);
                            budgetBestand.Inlezen();
                            pakketKoppeling.Administratie = budgetBestand.Administratienaam;
                        }

                        // Same default range rules as for actuals, with the last budget file
                        // instead of the last source file as reference.
                        if (klantrelatie.AantalPeriodes.Key == 12 || klantrelatie.AantalPeriodes.Key == 4)
                        {
                            int currentJaar = DateTime.Today.Year;
                            int currentMaand = DateTime.Today.Month;
                            if (budgetbestandenLijst.Count > 0)
                            {
                                // budgetBestand is set whenever the list has entries, matching the
                                // test above.
                                currentJaar = budgetBestand.Jaar;
                                currentMaand = budgetBestand.Maand;
                            }

                            int jaarBeginVanaf = currentJaar;
                            if (klantrelatie.StartPeriode >= currentMaand)
                            {
                                jaarBeginVanaf--;
                            }
                            cmbJaarVanaf.SelectedIndex = cmbJaarVanaf.FindStringExact(jaarBeginVanaf.ToString());
                            cmbJaarTM.SelectedIndex = cmbJaarTM.FindStringExact(currentJaar.ToString());

                            // Start entry by the relation's BeginBijPeriode text for monthly
                            // lists.
                            int beginVanaf = cmbPeriodeVanaf.FindStringExact(klantrelatie.BeginBijPeriode);
                            int eindTM = currentMaand - 1;
                            if (klantrelatie.AantalPeriodes.Key == 4)
                            {
                                eindTM = eindTM / 3;
                                //haal klantmaand to kwartaal
                                beginVanaf = klantrelatie.StartPeriode + 2;
                                beginVanaf = beginVanaf / 3;
                                // Same quarter arithmetic as in VulVeldenVoor: StartPeriode 4
                                // gives index 2.
                                beginVanaf = beginVanaf % 4;
                            }

                            // Month 12 gives 11 / 3 = 3 for quarters.
                            cmbPeriodeTM.SelectedIndex = eindTM;
                            cmbPeriodeVanaf.SelectedIndex = beginVanaf;
                        }
                        else
                        {
                            // Non-calendar relations default to the current year at both ends.
                            cmbJaarVanaf.SelectedIndex = cmbJaarVanaf.FindStringExact(DateTime.Today.Year.ToString());
                            cmbJaarTM.SelectedIndex = cmbJaarTM.FindStringExact(DateTime.Today.Year.ToString());
                            cmbPeriodeVanaf.SelectedIndex = 0;

                            // Same default as for actuals, but the index is capped by the list
                            // length rather than by a fixed 12.
                            cmbPeriodeTM.SelectedIndex = Math.Min(DateTime.Today.DayOfYear / 28, cmbPeriodeTM.Items.Count - 1);
                        }
                    }
                }
                #endregion
                else
                #region Export/Import
                {
                    // File branch: package, path, period and year from the budget file.
                    cmbFinancielePakketten.SelectedIndex = cmbFinancielePakketten.FindStringExact(bronbestand.FinancieelPakketBalansOperationeel);
                    tbxBestandsnaam.Text = bronbestand.VolledigPadExportbestandBalansOperationeel;

                    if (klantrelatie.AantalPeriodes != null
                        && klantrelatie.AantalPeriodes.Key > 12
                        )
                    {
                        // For more than 12 periods the stored period is capped at the count.
                        int maand = bronbestand.Maand;

                        if (maand > klantrelatie.AantalPeriodes.Key)
                        {
                            maand = klantrelatie.AantalPeriodes.Key;
                        }

                        cmbMaanden.SelectedIndex = maand - 1;
                    }
                    else
                    {
                        // Monthly and quarterly lists are matched by localized month name.
                        cmbMaanden.SelectedIndex = cmbMaanden.FindStringExact(Taalmodule.GetInstance().NaamMaand(bronbestand.Maand));
                    }

                    cmbJaar.SelectedIndex = cmbJaar.FindStringExact(bronbestand.Jaar.ToString());

                    // Sets the file-mode rules and panels.
                    ActiveerExportImport();
                }
                #endregion
            }

            // Runs for every branch above, also when no budget file exists, so the sliders always
            // match the combos.
            if (databasekoppeling)
            {
                if (cmbPeriodeVanaf.SelectedIndex == -1)
                {
                    cmbPeriodeVanaf.SelectedIndex = 0;
                }
                if (cmbPeriodeTM.SelectedIndex == -1)
                {
                    cmbPeriodeTM.SelectedIndex = 0;
                }

                // Index times ten, the same scale as the slider handlers use.
                sldPeriodeVanaf.Value = cmbPeriodeVanaf.SelectedIndex * 10;
                sldPeriodeVanafText.Text = cmbPeriodeVanaf.Text;

                sldPeriodeTM.Value = cmbPeriodeTM.SelectedIndex * 10;
                sldPeriodeTMText.Text = cmbPeriodeTM.Text;
            }
            else
            {
                // Falls back to the first period when nothing matched.
                if (cmbMaanden.SelectedIndex == -1)
                {
                    cmbMaanden.SelectedIndex = 0; // 1e maand default
                }
                sldMaanden.Value = cmbMaanden.SelectedIndex * 10;
                sldMaandenText.Text = cmbMaanden.Text;
            }

            // The fields are filled; the caller keeps budget mode.
            return true;
        }


        /// <summary>
        /// Clears all fields, then refills them from the current or latest source file of the
        /// selected relation.
        /// </summary>
        private void VulVeldenVoor(bool initialiseren)
        {
            // The file/link check box is usable only with the link module.
            chkType1.Enabled = ConfigMgr.DBKoppelingModule;
            lblDatabasekoppeling.Enabled = ConfigMgr.DBKoppelingModule;

            // The rounding box shows the relation's stored choice.
            if (this.Hoofdscherm.Klantrelatie != null)
            {
                // Shows the rounding choice that Inlezen_Actuals stores on the relation.
                this.cbGetallenAfronden.Checked = this.Hoofdscherm.Klantrelatie.GetallenAfronden;
            }

            // Without the cost-centre module, a relation is always treated as a plain
            // administration.
            if (this.Hoofdscherm.Klantrelatie != null && !ConfigMgr.KostenplaatsenModule)
            {
                this.Hoofdscherm.Klantrelatie.Kostenplaatsadministratie = false;
            }

            // The combos are filled before the reset below, which selects the first package.
            LaadImportExportKoppelingen();
            if (ConfigMgr.DBKoppelingModule)
            {
                LaadDatabaseKoppelingen();
            }

            // Resets every field to its default before any file values are filled in.
            VulVeldenVoor(null, initialiseren);

            // Without a relation, the fields come from the main screen's file if it holds one;
            // otherwise the reset above stands.
            if (Hoofdscherm.Klantrelatie == null)
            {
                // Only a loaded file can fill the fields here.
                if (Hoofdscherm.Bronbestand != null)
                {
                    VulVeldenVoor(Hoofdscherm.Bronbestand, initialiseren);
                }
            }
            else
            {
                // Loads the latest source file from disk when none is loaded or it belongs to
                // another relation.
                if (Hoofdscherm.Bronbestand == null || Hoofdscherm.Klantrelatie != Hoofdscherm.Bronbestand.Klantrelatie)
                {
                    #region "KlantrelatiePad bepalen"
                    // Stays empty when no relation is selected.
                    string directory = string.Empty;
                    if (Hoofdscherm.Klantrelatie != null)
                    {
                        // Path of the newest source file for this relation; the empty string means
                        // there is none.
                        directory = DirectoryMgr.VolledigPadLaatsteBronbestand(Hoofdscherm.Klantrelatie.Handelsnaam);
                    }

                    // Without a source file only the "classify as" list is filled, and the main
                    // screen's source file is cleared.
                    if (string.IsNullOrEmpty(directory))
                    {
                        // The classify-as list is built only in versions that show
                        // pnlRubricerenAls at construction.
                        if (!ConfigMgr.VerenigingsVersie && !ConfigMgr.MelsalixVerenigingsversie)
                        {
                            #region cmbKoppelenAls
                            // Blank entry first; it is turned into null when reading.
                            List<ValbeVel.Klantrelatie> lijstKlanten = new List<ValbeVel.Klantrelatie>();
                            lijstKlanten.Add(new ValbeVel.Klantrelatie());
                            lijstKlanten.Add(new ValbeVel.Klantrelatie { Handelsnaam_Rapportage = Taalmodule.GetInstance().ControlTekst(NaamFormulier, "txtRubricerenAlsRGS", "RGS"), Handelsnaam = DataUtilities.RGS_Handelsnaam });

                            lijstKlanten.AddRange
                            (
                                (Hoofdscherm.KlantrelatieLijst
                                            .Where(selectie =>
                                                                selectie.Handelsnaam
                                                                    != Hoofdscherm.Klantrelatie.Handelsnaam
                                                                    &&
                                                                    (String.IsNullOrEmpty(selectie.Moederbedrijf_ID))
                                                                &&
                                                                    (String.IsNullOrEmpty(selectie.Consolidatie_ID))
                                                                &&
                                                                    (!selectie.Verwijderd)
                                                                &&
                                                                    (ConfigMgr.BepaalRechtenGebruiker(selectie.Gebruikersrechten) != 0))
                                            .OrderBy(selectie => selectie.Handelsnaam_Rapportage)
                                            .ToList<ValbeVel.Klantrelatie>())
                            );

                            // Binds the list and shows each relation by its report name.
                            cmbKoppelenAls.DataSource = lijstKlanten;
                            cmbKoppelenAls.DisplayMember = "Handelsnaam_Rapportage";
                            #endregion
                        }

                        // The main screen is left without a source file for this relation.
                        Hoofdscherm.Bronbestand = null;

                        // The panel is chosen again after the reset, now with the empty fields.
                        if (ConfigMgr.DBKoppelingModule && databasekoppeling)
                        {
                            ActiveerDBKoppeling();
                        }
                        else
                        {
                            ActiveerExportImport();
                        }

                        // Returns before any file is read.
                        return;
                    }
                    #endregion

                    // The file found becomes the main screen's current source file before the
                    // fields are filled from it.
                    Bronbestand bronbestand = new Bronbestand(directory);
                    // The newest file is read once and then shared with the main screen.
                    bronbestand.Inlezen();
                    // The main screen now holds this relation's newest file.
                    Hoofdscherm.Bronbestand = bronbestand;

                    VulVeldenVoor(Hoofdscherm.Bronbestand, initialiseren);
                }
                else
                {
                    // The main screen's file already belongs to this relation, so it is used as
                    // is.
                    if (Hoofdscherm.Bronbestand != null)
                    {
                        VulVeldenVoor(Hoofdscherm.Bronbestand, initialiseren);
                    }
                }
            }
        }
        #endregion

        #region LaadImportExportKoppelingen
        /// <summary>
        /// Fills cmbFinancielePakketten with the sorted converter names of the set that matches the
        /// mode: budget, cost centres or plain administrations, each split into operational and
        /// financial.
        /// </summary>
        private void LaadImportExportKoppelingen()
        {
            // Names the chosen set; compared with LaatstGeladenExportImport below.
            string gevondenId = "";

            // Built lazily; it is only enumerated when the combo is refilled.
            IOrderedEnumerable<string> result = null;
            // Budget takes precedence over cost centres when choosing the converter set.
            if (budget)
            {
                // Example: budget with operationeel set gives "BudgetOper".
                gevondenId = "Budget" + (operationeel ? "Oper" : "");
                result = AdministratieConverterFactory.GetInstance().ConvertersEnTypeOmschrijvingenVoorBudget.Where
                    (delegate(KeyValuePair<string, PreConverterBudget> x)
                    {
                        // The operational mode shows only OPERATIONEEL converters; the financial
                        // mode shows every other kind.
                        return (operationeel ? x.Value.BronSoort == BronSoort.Operationeel : x.Value.BronSoort != BronSoort.Operationeel);
                    }
                    )
                                                                                                    .Select
                    (delegate(KeyValuePair<string, PreConverterBudget> x)
                    {
                        return x.Key;
                    }
                    )
                                                                                                    .OrderBy
                    (delegate(string financieelPakket)
                    {
                        return financieelPakket;
                    }
                    );
            }
            else if (Hoofdscherm.Klantrelatie != null && Hoofdscherm.Klantrelatie.Kostenplaatsadministratie)
            {
                // Cost centres are chosen only when budget is off and the relation is a
                // cost-centre administration.
                gevondenId = "Kostenplaatsen" + (operationeel ? "Oper" : "");
                result = AdministratieConverterFactory.GetInstance().ConvertersEnTypeOmschrijvingenVoorKostenplaatsen.Where
                    (delegate(KeyValuePair<string, PreConverterKostenplaatsen> x)
                    {
                        return (operationeel ? x.Value.BronSoort == BronSoort.Operationeel : x.Value.BronSoort != BronSoort.Operationeel);
                    }
                    )
                                                                                                    .Select
                    (delegate(KeyValuePair<string, PreConverterKostenplaatsen> x)
                    {
                        return x.Key;
                    }
                    )
                                                                                                    .OrderBy
                    (delegate(string financieelPakket)
                    {
                        return financieelPakket;
                    }
                    );
            }
            else
            {
                // Plain administrations, the default set.
                gevondenId = "Balans" + (operationeel ? "Oper" : "");
                // In this set the filter reads BronSoort through each converter's PreConverter.
                result = AdministratieConverterFactory.GetInstance().ConvertersEnTypeOmschrijvingen.Where
                    (delegate(KeyValuePair<string, AdministratieConverter> x)
                    {
                        // Operational mode keeps only operational converters; financial mode keeps
                        // every other kind.
                        return (operationeel ? x.Value.PreConverter.BronSoort == BronSoort.Operationeel : x.Value.PreConverter.BronSoort != BronSoort.Operationeel);
                    }
                    )
                                                                                                    .Select
                    (delegate(KeyValuePair<string, AdministratieConverter> x)
                    {
                        return x.Key;
                    }
                    )
                                                                                                    .OrderBy
                    (delegate(string financieelPakket)
                    {
                        return financieelPakket;
                    }
                    );
            }

            // gevondenId names the list in the combo: Budget, Kostenplaatsen or Balans, each with
            // or without "Oper". The combo is refilled only when that name changes, so repeated
            // calls keep the user's selection. Changes in the factory dictionaries under the same
            // name are not picked up.
            if (gevondenId != LaatstGeladenExportImport)
            {
                cmbFinancielePakketten.Items.Clear();
                cmbFinancielePakketten.Items.AddRange(result.ToArray<string>());
                cmbFinancielePakketten.Refresh();
            }

            // Stored even when the combo was not refilled.
            LaatstGeladenExportImport = gevondenId;
        }
        #endregion

        #region LaadDatabaseKoppelingen
        /// <summary>
        /// Same scheme for the database links in cmbDBKoppelingPakket, taken from the three link
        /// dictionaries.
        /// </summary>
        private void LaadDatabaseKoppelingen()
        {
            string gevondenId = "";


            IOrderedEnumerable<string> result = null;
            // Budget again takes precedence over cost centres.
            if (budget)
            {
                gevondenId = "Budget" + (operationeel ? "Oper" : "");
                result = AdministratieConverterFactory.GetInstance().DatabasePakketKoppelingenVoorBudget.Where
                    (delegate(KeyValuePair<string, PakketKoppelingBaseBudget> x)
                    {
                        // Operational mode keeps only operational links; financial mode keeps
                        // every other kind.
                        return (operationeel ? x.Value.BronSoort == BronSoort.Operationeel : x.Value.BronSoort != BronSoort.Operationeel);
                    }
                    )
                                                                                                    .Select
                    (delegate(KeyValuePair<string, PakketKoppelingBaseBudget> x)
                    {
                        return x.Key;
                    }
                    )
                                                                                                    .OrderBy
                    (delegate(string koppeling)
                    {
                        return koppeling;
                    }
                    );
            }
            else if (Hoofdscherm.Klantrelatie != null && Hoofdscherm.Klantrelatie.Kostenplaatsadministratie)
            {
                gevondenId = "Kostenplaatsen" + (operationeel ? "Oper" : "");
                result = AdministratieConverterFactory.GetInstance().DatabasePakketKoppelingenVoorKostenplaatsen.Where
                    (delegate(KeyValuePair<string, PakketKoppelingBaseKostenplaatsen> x)
                    {
                        return (operationeel ? x.Value.BronSoort == BronSoort.Operationeel : x.Value.BronSoort != BronSoort.Operationeel);
                    }
                    )
                                                                                                    .Select
                    (delegate(KeyValuePair<string, PakketKoppelingBaseKostenplaatsen> x)
                    {
                        return x.Key;
                    }
                    )
                                                                                                    .OrderBy
                    (delegate(string koppeling)
                    {
                        return koppeling;
                    }
                    );
            }
            else
            {
                // Plain administration links by default.
                gevondenId = "Balans" + (operationeel ? "Oper" : "");
                result = AdministratieConverterFactory.GetInstance().DatabasePakketKoppelingen.Where
                    (delegate(KeyValuePair<string, PakketKoppelingBase> x)
                    {
                        return (operationeel ? x.Value.BronSoort == BronSoort.Operationeel : x.Value.BronSoort != BronSoort.Operationeel);
                    }
                    )
                                                                                                    .Select
                    (delegate(KeyValuePair<string, PakketKoppelingBase> x)
                    {
                        return x.Key;
                    }
                    )
                                                                                                    .OrderBy
                    (delegate(string koppeling)
                    {
                        return koppeling;
                    }
                    );
            }

            // Same caching as for the export/import list, keyed on the same mode names.
            if (gevondenId != LaatstGeladenDatabasekoppeling)
            {
                // Clearing the items drops the selection; ActiveerDBKoppeling selects the first
                // entry again.
                cmbDBKoppelingPakket.Items.Clear();
                cmbDBKoppelingPakket.Items.AddRange(result.ToArray<string>());
                cmbDBKoppelingPakket.Refresh();
            }

            // Remembered for the next call's comparison.
            LaatstGeladenDatabasekoppeling = gevondenId;
        }
        #endregion

        #region ToonAdministraties
        /// <summary>
        /// Fills the administration list from the package link, sorted by name, and selects a
        /// default entry.
        /// </summary>
        private void ToonAdministraties(PakketKoppelingMainBase koppeling)
        {
            // Reading Administrations can throw DBException or SqlException; both are handled
            // below with a message.
            try
            {
                #region cmbAdministratieNaam
                // The list is rebuilt on each call and sorted alphabetically.
                cmbAdministratieNaam.Items.Clear();

                cmbAdministratieNaam.Items.AddRange
                    (koppeling.Administraties.OrderBy
                        (x => x)
                            .ToArray<string>()
                    );

                // With no stored administration, nothing is selected here, and the rule below
                // picks the first entry.
                if (!string.IsNullOrEmpty(koppeling.Administratie))
                {
                    // A package that reads an import file gets the first entry; otherwise the
                    // stored administration name is selected.
                    if (!koppeling.Importbestand)
                    {
                        // A name that is not in the list leaves nothing selected, and the check
                        // below then takes the first entry.
                        cmbAdministratieNaam.SelectedItem = koppeling.Administratie;
                    }
                    else
                    {
                        // Import-file packages always start on the first entry.
                        cmbAdministratieNaam.SelectedIndex = 0;
                    }
                }

                // Ensures a selection whenever the list is not empty, also when the stored name
                // was not found.
                if (cmbAdministratieNaam.Items.Count > 0 && cmbAdministratieNaam.SelectedIndex == -1)
                {
                    cmbAdministratieNaam.SelectedIndex = 0;
                }

                #region Refit combobox content (width)
                // Widens the drop-down to the widest name plus 20 pixels. This happens only for
                // packages that supply their own administration list.
                if (koppeling.AutoAdministraties && cmbAdministratieNaam.Items.Count != 0)
                {
                    // Widest name in pixels so far.
                    int maxWidth = 0;
                    int currentWidht = 0;
                    // Every name is measured with the combo's font.
                    foreach (string item in cmbAdministratieNaam.Items)
                    {
                        currentWidht = TextRenderer.MeasureText(item, this.cmbAdministratieNaam.Font).Width;

                        if (currentWidht > maxWidth)
                        {
                            maxWidth = currentWidht;
                        }
                    }

                    // Only the drop-down widens; the combo itself keeps its size.
                    cmbAdministratieNaam.DropDownWidth = maxWidth + 20;
                }
                #endregion
                #endregion
            }
            catch (DBException dbex)
            {
                // The inner exception is logged when present.
                if (dbex.InnerException != null)
                {
                    Logger.Write(dbex.InnerException);
                }

                // dbex.Message is used as a key for a localized error. Without a translation, the
                // raw message is logged and a fixed text is shown.
                string melding = Taalmodule.GetInstance().Foutmelding(NaamFormulier, dbex.Message);
                // An empty result means no translation exists for this message.
                if (string.IsNullOrEmpty(melding))
                {
                    // The raw message is logged only when there is no translation.
                    Logger.Write(dbex.Message);

                    melding = "Er ging iets mis bij het ophalen van de lijst met administraties.";
                }

                // Shown as an error with no caption.
                MessageBox.Show(melding, string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            catch (System.Data.SqlClient.SqlException sqlex)
            {
                // SQL errors show the server name as the caption.
                MessageBox.Show(sqlex.Message, sqlex.Server, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            catch (Exception ex)
            {
                // Other errors are logged and passed on to the caller.
                Logger.Write(ex);

                // The caller receives the exception after it has been logged.
                throw ex;
            }
        }
        #endregion

        #endregion

        #region Events
        #region btnOpenBestand_Click
        /// <summary>
        /// Lets the user pick the export file. The dialog starts in the last used export folder, or
        /// in the default administration folder when none is stored.
        /// </summary>
        private void btnOpenBestand_Click(object sender, EventArgs e)
        {
            // An empty stored folder means no file was picked before.
            if(string.IsNullOrEmpty(BelvaRix.ConfigMgr.VolledigPadExportbestanden))
            {
                openFileDialog.InitialDirectory = ValbeVel.DirectoryMgr.VolledigPadDirectoryMetAdministratiebestanden();
            }
            else
            {
                openFileDialog.InitialDirectory = BelvaRix.ConfigMgr.VolledigPadExportbestanden;
            }

            // The filter string itself is localized.
            openFileDialog.Filter = Taalmodule.GetInstance().Melding(NaamFormulier, "btnOpenBestand_Click");
            // FilterIndex is 1-based, so this selects the second filter of the localized filter
            // string.
            openFileDialog.FilterIndex = 2;
            openFileDialog.RestoreDirectory = true;
            // The dialog accepts only existing files.
            openFileDialog.CheckFileExists = true;

            // The path and folder change only on OK.
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                this.tbxBestandsnaam.Text = openFileDialog.FileName;
                // Remembers the folder in the configuration as the start folder for the next
                // browse.
                BelvaRix.ConfigMgr.VolledigPadExportbestanden = System.IO.Path.GetDirectoryName(openFileDialog.FileName);
            }
        }
        #endregion

        #region Inlezen_Click
        /// <summary>
        /// Checks and then starts the budget or actuals read.
        /// </summary>
        private void Inlezen_Click(object sender, System.EventArgs e)
        {
            #region Kostenplaatsadministratie
            // Relations with a parent company cannot be read here.
            if (this.Hoofdscherm.Klantrelatie != null && !String.IsNullOrEmpty(this.Hoofdscherm.Klantrelatie.Moederbedrijf_ID))
            {
                string melding = Taalmodule.GetInstance().Melding(NaamFormulier, "Geen_Kostenplaatsen");
                MessageBox.Show(melding, string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, 0);
                return;

            }
            #endregion

            #region Validatie
            // A false result means a required field is empty and stops the read.
            if (!PCSchermLayout.ValideerControls(validationProvider))
            {
                // The validation provider shows the missing fields itself.
                return;
            }

            // The file's existence is checked only for file reads.
            if (!databasekoppeling && !ValideerIngevoerdeGegevens())
            {
                return;
            }
            #endregion

            // The button is hidden while the read runs, so it cannot be clicked again meanwhile.
            this.pctbInlezen.Visible = false;

            // The "remember login" choice is saved before reading.
            this.Hoofdscherm.Klantrelatie.InloggegevensOnthouden = this.chkInloggegevensOnthouden.Checked;
            // Saved separately from the rounding flag that Inlezen_Actuals saves.
            this.Hoofdscherm.KlantrelatieLijst.Opslaan();

            // The static budget flag chooses the read method.
            if (budget)
            {
                Inlezen_Budget();
            }
            else
            {
                Inlezen_Actuals();
            }

            // Shown again once the read method returns.
            this.pctbInlezen.Visible = true;
        }

        /// <summary>
        /// Fills the scenario list and the three period lists with the same items. Keys are month
        /// numbers for 4 and 12 periods, period numbers otherwise.
        /// </summary>
        private void VulPeriodevelden()
        {
            // The relation is a precondition; its period count and start month shape the lists.
            ValbeVel.Klantrelatie klantrelatie = Hoofdscherm.Klantrelatie;

            #region cmbScenario
            // Scenarios for the relation, shown by Omschrijving, with Code as value.
            cmbScenario.DataSource = DataUtilities.Opvragen_Scenariogegevens(Hoofdscherm.Klantrelatie);

            cmbScenario.DisplayMember = "Omschrijving";
            cmbScenario.ValueMember = "Code";
            #endregion

            // All three period lists are cleared and then rebuilt with the same entries.
            cmbMaanden.Items.Clear();

            this.cmbPeriodeVanaf.Items.Clear();
            this.cmbPeriodeTM.Items.Clear();

            // The years are rebuilt together with the periods.
            LaadBeschikbareJaren(klantrelatie);

            // A relation without a period count is treated as monthly.
            int aantalPeriodes = 12;

            // A null period count keeps the monthly default.
            if (klantrelatie.AantalPeriodes != null)
            {
                aantalPeriodes = klantrelatie.AantalPeriodes.Key;
            }

            // Every case fills cmbMaanden, cmbPeriodeVanaf and cmbPeriodeTM with separate but
            // equal items, so a key means the same period in any of them.
            switch (aantalPeriodes)
            {
                #region aantalPeriodes = 4
                // Quarterly: four month entries, labelled as months.
                case 4:
                {
                    lblPeriode.Visible = false;
                    lblMaand.Visible = true;

                    // Quarterly relations list four months, offset by the start month.
                    // StartPeriode 4 gives 4 % 3 = 1, so months 1, 4, 7, 10. StartPeriode 3 gives
                    // 0, which is turned into 3, so months 3, 6, 9, 12.
                    int startmaand = klantrelatie.StartPeriode % 3;
                    if (startmaand == 0)
                    {
                        startmaand = startmaand + 3;
                    }

                    // Each item's key is the real month number, not its position. Readers must use
                    // the key; index + 1 would turn month 4 into 2.
                    for (int i = startmaand; i < 13; i += 3)
                    {
                        // Month names come from the language module.
                        string monthName = Taalmodule.GetInstance().NaamMaand(i);
                        cmbMaanden.Items.Add(new KeyValueComb<int, string>(i, monthName));
                        cmbPeriodeVanaf.Items.Add(new KeyValueComb<int, string>(i, monthName));
                        cmbPeriodeTM.Items.Add(new KeyValueComb<int, string>(i, monthName));
                        
                    }
                    break;
                }
                #endregion

                #region aantalPeriodes = 12
                // Monthly: twelve entries whose key equals the index plus one.
                case 12:
                {
                    lblPeriode.Visible = false;
                    lblMaand.Visible = true;

                    // Months 1 to 12, each with its localized name.
                    for (int i = 1; i < 13; i++)
                    {
                        string monthName = Taalmodule.GetInstance().NaamMaand(i);
                        cmbMaanden.Items.Add(new KeyValueComb<int, string>(i, monthName));
                        
                        cmbPeriodeVanaf.Items.Add(new KeyValueComb<int, string>(i, monthName));
                        cmbPeriodeTM.Items.Add(new KeyValueComb<int, string>(i, monthName));
                        
                    }
                    break;
                }
                #endregion

                #region aantalPeriodes != 4 || aantalPeriodes != 12
                // Any other count gives numbered periods.
                default:
                {
                    lblMaand.Visible = false;
                    lblPeriode.Visible = true;

                    // Reads the count from the relation again; this branch is reached only when
                    // AantalPeriodes is set, so it matches aantalPeriodes.
                    for (int i = 1; i <= Hoofdscherm.Klantrelatie.AantalPeriodes.Key; i++)
                    {
                        string periodeTekst = string.Format("{0} {1:D2}", Taalmodule.GetInstance().Algemeen("cap_periode"), i);

                        // With 54 periods the items are labelled as weeks.
                        if (Hoofdscherm.Klantrelatie.AantalPeriodes.Key == 54)
                        {
                            periodeTekst = string.Format("{0} {1:D2}", Taalmodule.GetInstance().Algemeen("cap_week"), i);
                        }

                        // Example: period 7 is shown as the localized period word followed by
                        // "07".
                        cmbMaanden.Items.Add(new KeyValueComb<int, string>(i, periodeTekst));
                        cmbPeriodeVanaf.Items.Add(new KeyValueComb<int, string>(i, periodeTekst));
                        cmbPeriodeTM.Items.Add(new KeyValueComb<int, string>(i, periodeTekst));
                    }
                    break;
                }
                #endregion
            }
        }

        /// <summary>
        /// Rebuilds the year lists from the relation's lower reporting year up to next year.
        /// Clearing the lists drops the selection; in actuals mode it stays cleared.
        /// </summary>
        private void LaadBeschikbareJaren(ValbeVel.Klantrelatie klantrelatie)
        {
            // The texts are saved before clearing, so budget mode can restore them after the
            // rebuild.
            string text = cmbJaar.Text;

            string periodevanaftext = cmbJaarVanaf.Text;
            string periodeTMTjaartext = cmbJaarTM.Text;

            // Clearing drops every selection in the three year lists.
            cmbJaar.Items.Clear();

            this.cmbJaarVanaf.Items.Clear();
            this.cmbJaarTM.Items.Clear();

            // Example: lower bound three years back gives five entries, up to next year.
            int startVanaf = klantrelatie.OndergrensRapportageperiode;

            // The list always ends one year after the current one.
            while (startVanaf <= DateTime.Now.Year+1)
            {
                // Years are formatted in the current culture.
                cmbJaar.Items.Add(startVanaf.ToString(CultureInfo.CurrentCulture));
                this.cmbJaarVanaf.Items.Add(startVanaf.ToString(CultureInfo.CurrentCulture));
                this.cmbJaarTM.Items.Add(startVanaf.ToString(CultureInfo.CurrentCulture));

                startVanaf++; //jaar++
            }

            #region Budget
	        // Only budget mode adds later budget years and restores the old texts.
	        if (budget)
	        {
	            // Budget files of this relation, filtered by scenario below.
	            BudgetbestandPadLijst lijstBudgetBestanden = new BudgetbestandPadLijst(klantrelatie.Handelsnaam);

	            ScenarioItem scenario = cmbScenario.SelectedItem as ScenarioItem;
	            // Without a scenario, no extra years are added.
	            if (scenario != null)
	            {
	                // Only the chosen scenario's files are listed.
	                lijstBudgetBestanden.Inlezen(scenario);

	                // Budget years later than the current year are read from the scenario's file
	                // names. A name that is not a number throws.
	                IEnumerable<int> lijstBudgetbestandenJaaren = lijstBudgetBestanden
	                    .JarenMetBeschikbareBronbestanden
                        .Where(j => int.Parse(j) > DateTime.Now.Year)
                        .Select(j => int.Parse(j))
	                    .OrderBy(j => j);

	                // Nothing is added when no budget year lies after the current year.
	                if (lijstBudgetbestandenJaaren.Count() > 0)
	                {
	                    // The year after the last budget year is offered as a new target.
	                    int jaarBijbehorendBudgetbestand = lijstBudgetbestandenJaaren.Max() + 1;

                        // With current year Y the base list already ends at Y + 1. Budget years Y
                        // + 1 and Y + 2 add Y + 2 here (the first is skipped) and then Y + 3 as
                        // max + 1.
                        foreach (int jaar in lijstBudgetbestandenJaaren.Skip(1))
	                    {
	                        cmbJaar.Items.Add(jaar.ToString(CultureInfo.CurrentCulture));
	                        this.cmbJaarVanaf.Items.Add(jaar.ToString(CultureInfo.CurrentCulture));
	                        this.cmbJaarTM.Items.Add(jaar.ToString(CultureInfo.CurrentCulture));
	                    }

	                    // toevoegen van jaartal na huidig jaar (wat gedefinieerd is als start)
	                    cmbJaar.Items.Add(jaarBijbehorendBudgetbestand.ToString(CultureInfo.CurrentCulture));
	                    // The same extra year goes to both range lists.
	                    this.cmbJaarVanaf.Items.Add(jaarBijbehorendBudgetbestand.ToString(CultureInfo.CurrentCulture));
	                    this.cmbJaarTM.Items.Add(jaarBijbehorendBudgetbestand.ToString(CultureInfo.CurrentCulture));
	                }
	            }

	            // Restores the earlier selections by text after the rebuild.
	            cmbJaar.Text = text;

	            // Setting Text on a drop-down list selects the matching entry, if the year is
	            // still listed.
	            this.cmbJaarVanaf.Text = periodevanaftext;
	            this.cmbJaarTM.Text = periodeTMTjaartext;
	        }
	        #endregion 
        }
        #endregion

        #region btnWijzigGegevens_Click
        /// <summary>
        /// Opens the relation edit screen for the current relation by its trade name.
        /// </summary>
        private void btnWijzigGegevens_Click(object sender, System.EventArgs e)
        {
            // Trade name of the relation to edit.
            string gekozenAdminNaam = Hoofdscherm.Klantrelatie.Handelsnaam;

            // Opens the edit screen as a subscreen of the main form.
            FrmToevoegenWijzigenKlantrelatie toevoegenWijzigenKlantrelatie = this.Hoofdscherm.OpenSubscherm(Lanlerix.MdiSubSchermen.FrmToevoegenWijzigenKlantrelatie, false) as FrmToevoegenWijzigenKlantrelatie;

            // The name is set before InitialiseerScherm, so the screen is initialised with it.
            toevoegenWijzigenKlantrelatie.HandelsnaamTeWijzigenKlantrelatie = gekozenAdminNaam;
            toevoegenWijzigenKlantrelatie.InitialiseerScherm();
        }
        #endregion

        #region cmbDBKoppelingPakket_SelectedIndexChanged
        private void cmbDBKoppelingPakket_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // An index of -1, as after clearing the list, is ignored.
            if (cmbDBKoppelingPakket.SelectedIndex >= 0 && cmbDBKoppelingPakket.SelectedItem != null)
            {
                // The package is identified by its display text.
                string id = cmbDBKoppelingPakket.SelectedItem.ToString();

                PakketKoppelingMainBase pakketKoppeling;

                // The link dictionary depends on mode: budget, cost centres or plain
                // administrations. An unknown id throws.
                if (!budget)
                {
                    if (this.Hoofdscherm.Klantrelatie != null && Hoofdscherm.Klantrelatie.Kostenplaatsadministratie)
                    {
                        pakketKoppeling = AdministratieConverterFactory.GetInstance().DatabasePakketKoppelingenVoorKostenplaatsen[id];
                    }
                    else
                    {
                        pakketKoppeling = AdministratieConverterFactory.GetInstance().DatabasePakketKoppelingen[id];
                    }
                }
                else
                {
                    pakketKoppeling = AdministratieConverterFactory.GetInstance().DatabasePakketKoppelingenVoorBudget[id];
                }

                // Binds the link to the current relation.
                pakketKoppeling.KlantRelatie = Hoofdscherm.Klantrelatie;
                // The link's administration follows the main screen's file.
                if (Hoofdscherm.Bronbestand != null)
                {
                    pakketKoppeling.Administratie = Hoofdscherm.Bronbestand.Administratienaam;
                }
                else
                {
                    pakketKoppeling.Administratie = string.Empty;
                }

                // Embeds the chosen package's form before the list is loaded.
                ToonPakketFormulier(pakketKoppeling);

                // The old administrations are cleared before the new package's list is known.
                cmbAdministratieNaam.Items.Clear();

                // Packages that need a login fill the list later, through OnAdministratiesChange.
                if (pakketKoppeling.RequieresLogin != null && !(bool)pakketKoppeling.RequieresLogin)
                {
                    ToonAdministraties(pakketKoppeling);
                }

                // Redraws the selection area after the list change.
                pnlDBSelectie.Refresh();
            }
        }
        #endregion

        #region ToonPakketFormulier
        /// <summary>
        /// Embeds the package's own settings form in pnlDBPakket and moves the period selection
        /// directly below it.
        /// </summary>
        private void ToonPakketFormulier(PakketKoppelingMainBase pakket)
        {
            // A package without its own form leaves the panel empty.
            if (pakket != null && pakket.Formulier != null)
            {
                #region Position control
                // Aligns and styles the package form like this screen's fields.
                MelveVik.PCSchermLayout.UitlijnenVelden(pakket.Formulier, 0, false);
                MelveVik.PCSchermLayout.TekenVelden(pakket.Formulier);
                #endregion

                // Layout is suspended while the form is swapped in and the panels are resized, and
                // resumed once all sizes are set.
                this.pnlDBKoppeling.SuspendLayout();

                // Only one package form is embedded at a time.
                this.pnlDBPakket.Controls.Clear();

                Form frm = pakket.Formulier;

                // A form can only be placed inside another control once TopLevel is false; setting
                // Parent on a top-level form throws.
                frm.TopLevel = false;
                frm.FormBorderStyle = FormBorderStyle.None;

                // The panel takes the form's design height before docking, so the panels below
                // line up with it.
                pnlDBPakket.Height = frm.Height;
                pnlDBPakket.AutoScroll = true;

                frm.Parent = pnlDBPakket;
                // Docked to fill, so the form follows the panel's size.
                frm.Dock = DockStyle.Fill;
                frm.BackColor = System.Drawing.Color.Transparent;

                // Places the period selection directly under the package form and lets the outer
                // panel end where the selection ends.
                this.pnlDBSelectie.Top = this.pnlDBPakket.Location.Y + pnlDBPakket.Height;
                this.pnlDBKoppeling.Height = this.pnlDBSelectie.Bottom;

                // The embedded form is shown inside the panel.
                frm.Show();
                pnlDBPakket.Show();

                // Applies the new sizes at once.
                this.pnlDBKoppeling.ResumeLayout();

                // Must run after the resize above, because it stacks the remaining panels on
                // pnlDBSelectie.Bottom.
                PlaatsRubricerenAls();

                // The handler refreshes the administration list whenever the package reports a
                // change.
                pakket.OnAdministratiesChange += pakket_OnAdministratiesChange;

                // Packages that read an import file have no administration to choose.
                this.cmbAdministratieNaam.Visible = !pakket.Importbestand;

                // Fills stored login details into the package form once it has been embedded.
                DataUtilities.Opvragen_Inloggegevens(this.Hoofdscherm.Klantrelatie, pakket.Formulier, operationeel,false);
                                
            }
            else
            {
                // No package form: the package panel is hidden.
                pnlDBPakket.Hide();

                // Without a package form, the selection sits 7 pixels below the top of the empty
                // package panel.
                this.pnlDBSelectie.Top = this.pnlDBPakket.Location.Y + 7;
            }
        }
        #endregion

        #region pakket_OnAdministratiesChange
        /// <summary>
        /// The sender is the package that raised the event.
        /// </summary>
        void pakket_OnAdministratiesChange(object sender, System.EventArgs e)
        {
            // Refreshes the list with that package's administrations.
            ToonAdministraties(sender as PakketKoppelingMainBase);
        }
        #endregion

        /// <summary>
        /// Reloads administrations for the selected package from the actuals or cost-centre
        /// dictionaries; there is no budget branch here.
        /// </summary>
        void pakket_OnSettingsChange(object sender, System.EventArgs e)
        {
            // Needs a selected package; otherwise a message asks for one.
            if (cmbDBKoppelingPakket.SelectedItem != null)
            {
                string id = cmbDBKoppelingPakket.SelectedItem.ToString();

                PakketKoppelingMainBase pakketKoppeling;

                if (this.Hoofdscherm.Klantrelatie != null && Hoofdscherm.Klantrelatie.Kostenplaatsadministratie)
                {
                    pakketKoppeling = AdministratieConverterFactory.GetInstance().DatabasePakketKoppelingenVoorKostenplaatsen[id];
                }
                else
                {
                    pakketKoppeling = AdministratieConverterFactory.GetInstance().DatabasePakketKoppelingen[id];
                }

                // Reloads the selected package's administrations.
                ToonAdministraties(pakketKoppeling);
            }
            else
            {
                string melding = Taalmodule.GetInstance().Melding(NaamFormulier, "Selecteer_Pakket");

                if (String.IsNullOrEmpty(melding))
                {
                    melding = "Selecteer a.u.b. eerst een finincieel pakket.";
                }

                MessageBox.Show(melding, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        
        }

        /// <summary>
        /// Click handler that does the same as pakket_OnSettingsChange.
        /// </summary>
        private void pctbRefreshConnection_Click(object sender, EventArgs e)
        {
            if (cmbDBKoppelingPakket.SelectedItem != null)
            {
                string id = cmbDBKoppelingPakket.SelectedItem.ToString();

                PakketKoppelingMainBase pakketKoppeling;

                if (this.Hoofdscherm.Klantrelatie != null && Hoofdscherm.Klantrelatie.Kostenplaatsadministratie)
                {
                    pakketKoppeling = AdministratieConverterFactory.GetInstance().DatabasePakketKoppelingenVoorKostenplaatsen[id];
                }
                else
                {
                    pakketKoppeling = AdministratieConverterFactory.GetInstance().DatabasePakketKoppelingen[id];
                }

                ToonAdministraties(pakketKoppeling);
            }
            else
            {
                string melding = Taalmodule.GetInstance().Melding(NaamFormulier, "Selecteer_Pakket");

                if (String.IsNullOrEmpty(melding))
                {
                    melding = "Selecteer a.u.b. eerst een finincieel pakket.";
                }

                MessageBox.Show(melding, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion

        #region PlaatsRubricerenAls
        /// <summary>
        /// Stacks the panels under the active source panel: first "classify as" (actuals only),
        /// then the "required field" note.
        /// </summary>
        private void PlaatsRubricerenAls()
        {
            // Both panels are moved into pnlInlezen so that their Top values share one coordinate
            // space with the source panels.
            pnlVerplicht.Parent = pnlInlezen;
            pnlRubricerenAls.Parent = pnlInlezen;

            // Budget mode has no classification.
            if (budget)
            {
                // The required note follows the source panel directly.
                pnlRubricerenAls.Visible = false;

                if (databasekoppeling)
                {
                    // pnlDBSelectie.Bottom is relative to pnlDBKoppeling, so pnlDBKoppeling.Top is
                    // added to it.
                    pnlVerplicht.Top = pnlDBKoppeling.Top + pnlDBSelectie.Bottom;
                }
                else
                {
                    pnlVerplicht.Top = pnlExportImport.Bottom;
                }
            }
            else
            {
                // Actuals show the classification under the source panel.
                pnlRubricerenAls.Visible = true;
                pnlRubricerenAls.Refresh();

                // Link mode measures from the bottom of the selection area.
                if (databasekoppeling)
                {
                    pnlRubricerenAls.Top = pnlDBKoppeling.Top + pnlDBSelectie.Bottom;
                }
                else
                {
                    pnlRubricerenAls.Top = pnlExportImport.Bottom;
                }

                // The note always comes last.
                pnlVerplicht.Top = pnlRubricerenAls.Bottom;
            }
        }
        #endregion

        #region chkType1_CheckedChanged
        /// <summary>
        /// Runs on a user click and also when ActiveerExportImport or ActiveerDBKoppeling change
        /// Checked.
        /// </summary>
        private void chkType1_CheckedChanged(object sender, System.EventArgs e)
        {
            // Checked means "read from file", so the link is active when the box is clear.
            databasekoppeling = !chkType1.Checked;

            // Sets up the panel and rules for the new mode.
            if (databasekoppeling)
            {
                ActiveerDBKoppeling();
            }
            else
            {
                ActiveerExportImport();
            }

            // Refills with false, so the mode just chosen is kept.
            if (!budget)
            {
                VulVeldenVoor(false);
            }
            else
            {
                VulVeldenVoorBudget(false);
            }
        }
        #endregion

        #region chkType2_CheckedChanged
        /// <summary>
        /// Operational mode selects other converter lists, so the fields are refilled.
        /// </summary>
        private void chkType2_CheckedChanged(object sender, System.EventArgs e)
        {
            // The shared flag switches which converter lists the fill methods load.
            operationeel = chkType2.Checked;

            // Refills in the current budget or actuals mode.
            if (!budget)
            {
                VulVeldenVoor(false);
            }
            else
            {
                VulVeldenVoorBudget(false);
            }
        }
        #endregion

        #region chkType3_CheckedChanged
        /// <summary>
        /// Switches to budget. When the budget fields cannot be filled (no relation or no source
        /// file), the screen falls back to actuals with a full re-initialisation.
        /// </summary>
        private void chkType3_CheckedChanged(object sender, System.EventArgs e)
        {
            // The shared flag is set before the panels move.
            budget = chkType3.Checked;

            if (budget)
            {
                // The panels move before the fill, which may choose a mode and re-stack them.
                ActiveerBudget();

                if (!VulVeldenVoorBudget(false))
                {
                    budget = false;

                    ActiveerActuals();

                    // true here, so the stored source file chooses link or file mode again.
                    VulVeldenVoor(true);
                }
            }
            else
            {
                // Actuals panel layout first, then the fields.
                ActiveerActuals();

                VulVeldenVoor(false);
            }
        }
        #endregion

        #region cbNulRegelsNietInlezen_CheckedChanged
        private void cbNulRegelsNietInlezen_CheckedChanged(object sender, EventArgs e)
        {
            // Stored in the configuration right away, so the choice carries over to later reads.
            ConfigMgr.NullRegelsOnderdrukken = this.cbNulRegelsNietInlezen.Checked;
        }
        #endregion


        private void sldMaanden_ValueChanged(object sender, EventArgs e)
        {
            // cmbMaanden, cmbPeriodeVanaf and cmbPeriodeTM are hidden on the form. The sliders are
            // the visible input and hold index times 10. Casting the decimal truncates, so values
            // 30 to 39 all select index 3; LargeChange is 5, so the slider can stop between two
            // steps.
            this.cmbMaanden.SelectedIndex = (int)sldMaanden.Value/10;
            // The label shows the chosen period's name.
            sldMaandenText.Text = cmbMaanden.Text;
        }

        private void sldPeriodeVanaf_ValueChanged(object sender, EventArgs e)
        {
            // Same truncation: values 50 to 59 select index 5.
            this.cmbPeriodeVanaf.SelectedIndex = (int)sldPeriodeVanaf.Value/10;
            sldPeriodeVanafText.Text = cmbPeriodeVanaf.Text;
        }
        private void sldPeriodeTM_ValueChanged(object sender, EventArgs e)
        {
            // Same for the end of the range.
            this.cmbPeriodeTM.SelectedIndex = (int)sldPeriodeTM.Value/10;
            sldPeriodeTMText.Text = cmbPeriodeTM.Text;
        }

        #region grpbAdministratiegegevens_BorderEvent
        /// <summary>
        /// The input panel is hidden in the designer and shows only once a relation is selected.
        /// </summary>
        private void grpbAdministratiegegevens_BorderEvent(object sender, EventArgs e)
        {
            // The input panel stays hidden while no relation is selected.
            if (Hoofdscherm.Klantrelatie != null)
            {
                pnlInlezen.Visible = true;
            }
        }
        #endregion

        #region ActiveerActuals
        private void ActiveerActuals()
        {
            // Both source panels take the place of the budget panel, which is hidden in actuals
            // mode.
            this.pnlDBKoppeling.Top = this.pnlBudget.Top;
            this.pnlExportImport.Top = this.pnlBudget.Top;

            this.pnlBudget.Visible = false;

            // The classification choice is shown for actuals.
            this.lblKoppelenAls.Visible = true;
            this.cmbKoppelenAls.Visible = true;

            if (Hoofdscherm.Klantrelatie != null)
            {
                // Rebuilds the years without budget years.
                LaadBeschikbareJaren(Hoofdscherm.Klantrelatie);
            }

            PlaatsRubricerenAls();


        }
        #endregion

        #region ActiveerBudget
        /// <summary>
        /// Shows the scenario panel and hides the classification.
        /// </summary>
        private void ActiveerBudget()
        {
            // In budget mode the source panels move below the scenario panel.
            this.pnlDBKoppeling.Top = this.pnlBudget.Bottom;
            // Both source panels start under the scenario panel.
            this.pnlExportImport.Top = this.pnlBudget.Bottom;

            this.pnlBudget.Visible = true;

            // The classification is hidden in budget mode.
            this.lblKoppelenAls.Visible = false;
            this.cmbKoppelenAls.Visible = false;

            // Rebuilds the years, now with budget years.
            if (Hoofdscherm.Klantrelatie != null)
            {
                LaadBeschikbareJaren(Hoofdscherm.Klantrelatie);
            }

            PlaatsRubricerenAls();
        }
        #endregion

        #region cmbScenario_SelectionChangeCommitted
        /// <summary>
        /// Fires only on a user selection, not on programmatic changes.
        /// </summary>
        private void cmbScenario_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // Needs a relation to read budget files.
            if (Hoofdscherm.Klantrelatie != null)
            {
                LaadBeschikbareJaren(Hoofdscherm.Klantrelatie);
                // Another scenario can have other budget years, so the years and fields are
                // refilled.
                VulVeldenVoorBudget(false);
            }
        }
        #endregion


        /// <summary>
        /// Opens the localized link by starting the default browser executable with the link as its
        /// argument.
        /// </summary>
        private void lblTekst_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                // The same text key as the link set in InitialiseerScherm.
                string link = Taalmodule.GetInstance().ControlTekst(NaamFormulier, "lblLink", "");

                // Path of the default browser's executable.
                string browserpad = Machine.GetInstance().BepaalFysiekPadDefaultBrowser();

                System.Diagnostics.ProcessStartInfo sInfo = new System.Diagnostics.ProcessStartInfo(browserpad, link);
                System.Diagnostics.Process.Start(sInfo);
            }
            catch(Exception ex)
            {
                // The full exception is logged.
                Logger.Write(ex.ToString());

                string melding = Taalmodule.GetInstance().Foutmelding(NaamFormulier, "LanlerixLink_Click");
                // "@@" in the error text is replaced with the help address.
                melding = melding.Replace("@@", ConfigMgr.URIWebsiteQuavotorHelp.ToString());

                MessageBox.Show(melding, string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, 0);
            }
        }

        #region Windows Form Designer generated code
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Required rules for the file and link fields, switched by ActiveerExportImport and
        /// ActiveerDBKoppeling.
        /// </summary>
        private Noogen.Validation.ValidationProvider validationProvider;
        /// <summary>
        /// Separate provider for budget messages; InitialiseerScherm fills its texts.
        /// </summary>
        private Noogen.Validation.ValidationProvider validationProviderBudget;
        private System.Windows.Forms.OpenFileDialog openFileDialog;
        private CustomPanel grpbAdministratiegegevens;
        private System.Windows.Forms.PictureBox pctbInlezen;
        private System.Windows.Forms.Label lblTekstBestandIsIngelezen;
        private System.Windows.Forms.PictureBox pctbStatusBestandIsIngelezen;
        private System.Windows.Forms.Panel pnlExportImport;
        private System.Windows.Forms.Label lblFinancieelPakket;
        private System.Windows.Forms.ComboBox cmbFinancielePakketten;
        private System.Windows.Forms.Label lblPeriode;
        private System.Windows.Forms.Label lblMaand;
        private System.Windows.Forms.Label lblBestandsnaam;
        private System.Windows.Forms.Button btnOpenBestand;
        private System.Windows.Forms.ComboBox cmbJaar;
        /// <summary>
        /// Hidden combo holding the file-route period, set through sldMaanden.
        /// </summary>
        private System.Windows.Forms.ComboBox cmbMaanden;
        private System.Windows.Forms.TextBox tbxBestandsnaam;
        private System.Windows.Forms.Panel pnlDBKoppeling;
        private System.Windows.Forms.Label lblDBKoppelingPakketVerplicht;
        private System.Windows.Forms.Label lblDBKoppelingPakket;
        private System.Windows.Forms.ComboBox cmbDBKoppelingPakket;
        /// <summary>
        /// Host panel for the package's embedded settings form.
        /// </summary>
        private System.Windows.Forms.Panel pnlDBPakket;
        private System.Windows.Forms.Label lblAdministratieNaam;
        private System.Windows.Forms.Label lblPeriodeTM;
        private System.Windows.Forms.Label lblPeriodeVanaf;
        private System.Windows.Forms.Label lblPeriodeVanafVerplicht;
        private System.Windows.Forms.ComboBox cmbJaarVanaf;
        /// <summary>
        /// Hidden combo holding the link start period.
        /// </summary>
        private System.Windows.Forms.ComboBox cmbPeriodeVanaf;
        private System.Windows.Forms.ComboBox cmbAdministratieNaam;
        private System.Windows.Forms.Label lblPeriodeTMVerplicht;
        private System.Windows.Forms.ComboBox cmbJaarTM;
        /// <summary>
        /// Hidden combo holding the link end period.
        /// </summary>
        private System.Windows.Forms.ComboBox cmbPeriodeTM;
        private System.Windows.Forms.Panel pnlDBSelectie;
        private System.Windows.Forms.CheckBox cbNulRegelsNietInlezen;
        private System.Windows.Forms.Panel pnlRubricerenAls;
        private System.Windows.Forms.ComboBox cmbKoppelenAls;
        private System.Windows.Forms.Label lblKoppelenAls;
        private System.Windows.Forms.Label lblWijzigGegevens;
        private System.Windows.Forms.PictureBox pctbWijzigGegevens;
        private System.Windows.Forms.CheckBox cbGetallenAfronden;
        private System.Windows.Forms.Label lblInlezen;
        private System.Windows.Forms.Panel pnlBudget;
        private System.Windows.Forms.Label lblBudgetScenario;
        private System.Windows.Forms.ComboBox cmbScenario;
        private System.Windows.Forms.Panel pnlInlezen;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.LinkLabel lblTekst;
        private System.Windows.Forms.PictureBox pctbTekst;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Label lblBudget;
        private System.Windows.Forms.Label lblActuals;
        private System.Windows.Forms.Label lblOperationeel;
        private System.Windows.Forms.Label lblFinancieel;
        private System.Windows.Forms.Label lblBestandInlezen;
        private System.Windows.Forms.Label lblDatabasekoppeling;
        private System.Windows.Forms.CheckBox chkInloggegevensOnthouden;
        /// <summary>
        /// Checked means budget mode.
        /// </summary>
        private System.Windows.Forms.CheckBox chkType3;
        /// <summary>
        /// Checked means file read; clear means link read.
        /// </summary>
        private System.Windows.Forms.CheckBox chkType1;
        /// <summary>
        /// Checked means operational data.
        /// </summary>
        private System.Windows.Forms.CheckBox chkType2;
        private System.Windows.Forms.Label lblGetallenAfronden;
        private System.Windows.Forms.Label lblNulRegelsNietInlezen;
        private System.Windows.Forms.Label lblInloggegevensOnthouden;
        private System.Windows.Forms.Label lblBudgetScenarioVerplicht;
        private System.Windows.Forms.Label lblAdministratieNaamVerplicht;
        private System.Windows.Forms.Label lblFinancieelPakketVerplicht;
        private System.Windows.Forms.Label lblPeriodeMaandVerplicht;
        private System.Windows.Forms.Label lblBestandsnaamVerplicht;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label sldPeriodeVanafText;
        /// <summary>
        /// Slider for the start period, at ten units per list entry.
        /// </summary>
        private ColorSlider.ColorSlider sldPeriodeVanaf;
        private System.Windows.Forms.Label sldPeriodeTMText;
        private ColorSlider.ColorSlider sldPeriodeTM;
        private System.Windows.Forms.Label sldMaandenText;
        /// <summary>
        /// Slider for the file-route period, at ten units per list entry.
        /// </summary>
        private ColorSlider.ColorSlider sldMaanden;
        /// <summary>
        /// Required-field note that PlaatsRubricerenAls stacks under the other panels.
        /// </summary>
        private System.Windows.Forms.Panel pnlVerplicht;
        private System.Windows.Forms.Label lblVerplicht;

        /// <summary>
        /// Disposes the components container, which holds both validation providers.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the controls, sets their positions, fonts and validation rules, and wires the
        /// event handlers used above.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmInlezenAdministratie));
            Noogen.Validation.ValidationRule validationRule1 = new Noogen.Validation.ValidationRule();
            Noogen.Validation.ValidationRule validationRule2 = new Noogen.Validation.ValidationRule();
            Noogen.Validation.ValidationRule validationRule3 = new Noogen.Validation.ValidationRule();
            Noogen.Validation.ValidationRule validationRule4 = new Noogen.Validation.ValidationRule();
            Noogen.Validation.ValidationRule validationRule5 = new Noogen.Validation.ValidationRule();
            Noogen.Validation.ValidationRule validationRule6 = new Noogen.Validation.ValidationRule();
            Noogen.Validation.ValidationRule validationRule7 = new Noogen.Validation.ValidationRule();
            Noogen.Validation.ValidationRule validationRule8 = new Noogen.Validation.ValidationRule();
            Noogen.Validation.ValidationRule validationRule9 = new Noogen.Validation.ValidationRule();
            Noogen.Validation.ValidationRule validationRule10 = new Noogen.Validation.ValidationRule();
            Noogen.Validation.ValidationRule validationRule11 = new Noogen.Validation.ValidationRule();
            Noogen.Validation.ValidationRule validationRule12 = new Noogen.Validation.ValidationRule();
            this.validationProvider = new Noogen.Validation.ValidationProvider(this.components);
            this.cmbPeriodeVanaf = new System.Windows.Forms.ComboBox();
            this.cmbPeriodeTM = new System.Windows.Forms.ComboBox();
            this.cmbMaanden = new System.Windows.Forms.ComboBox();
            this.validationProviderBudget = new Noogen.Validation.ValidationProvider(this.components);
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.grpbAdministratiegegevens = new CustomPanel();
            this.lblWijzigGegevens = new System.Windows.Forms.Label();
            this.pctbWijzigGegevens = new System.Windows.Forms.PictureBox();
            this.pctbStatusBestandIsIngelezen = new System.Windows.Forms.PictureBox();
            this.lblInlezen = new System.Windows.Forms.Label();
            this.lblTekstBestandIsIngelezen = new System.Windows.Forms.Label();
            this.pctbInlezen = new System.Windows.Forms.PictureBox();
            this.pnlInlezen = new System.Windows.Forms.Panel();
            this.pnlVerplicht = new System.Windows.Forms.Panel();
            this.lblVerplicht = new System.Windows.Forms.Label();
            this.pnlDBKoppeling = new System.Windows.Forms.Panel();
            this.pnlDBPakket = new System.Windows.Forms.Panel();
            this.lblDBKoppelingPakketVerplicht = new System.Windows.Forms.Label();
            this.lblDBKoppelingPakket = new System.Windows.Forms.Label();
            this.cmbDBKoppelingPakket = new System.Windows.Forms.ComboBox();
            this.pnlDBSelectie = new System.Windows.Forms.Panel();
            this.sldPeriodeTMText = new System.Windows.Forms.Label();
            this.sldPeriodeVanafText = new System.Windows.Forms.Label();
            this.sldPeriodeTM = new ColorSlider.ColorSlider();
            this.sldPeriodeVanaf = new ColorSlider.ColorSlider();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblAdministratieNaamVerplicht = new System.Windows.Forms.Label();
            this.cmbAdministratieNaam = new System.Windows.Forms.ComboBox();
            this.lblAdministratieNaam = new System.Windows.Forms.Label();
            this.lblPeriodeTM = new System.Windows.Forms.Label();
            this.cmbJaarTM = new System.Windows.Forms.ComboBox();
            this.lblPeriodeVanaf = new System.Windows.Forms.Label();
            this.lblPeriodeTMVerplicht = new System.Windows.Forms.Label();
            this.lblPeriodeVanafVerplicht = new System.Windows.Forms.Label();
            this.cmbJaarVanaf = new System.Windows.Forms.ComboBox();
            this.pnlRubricerenAls = new System.Windows.Forms.Panel();
            this.cmbKoppelenAls = new System.Windows.Forms.ComboBox();
            this.lblKoppelenAls = new System.Windows.Forms.Label();
            this.panel4 = new System.Windows.Forms.Panel();
            this.lblInloggegevensOnthouden = new System.Windows.Forms.Label();
            this.chkInloggegevensOnthouden = new System.Windows.Forms.CheckBox();
            this.lblGetallenAfronden = new System.Windows.Forms.Label();
            this.lblNulRegelsNietInlezen = new System.Windows.Forms.Label();
            this.cbGetallenAfronden = new System.Windows.Forms.CheckBox();
            this.cbNulRegelsNietInlezen = new System.Windows.Forms.CheckBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.chkType2 = new System.Windows.Forms.CheckBox();
            this.chkType3 = new System.Windows.Forms.CheckBox();
            this.chkType1 = new System.Windows.Forms.CheckBox();
            this.lblBudget = new System.Windows.Forms.Label();
            this.lblActuals = new System.Windows.Forms.Label();
            this.lblOperationeel = new System.Windows.Forms.Label();
            this.lblFinancieel = new System.Windows.Forms.Label();
            this.lblBestandInlezen = new System.Windows.Forms.Label();
            this.lblDatabasekoppeling = new System.Windows.Forms.Label();
            this.pnlBudget = new System.Windows.Forms.Panel();
            this.lblBudgetScenarioVerplicht = new System.Windows.Forms.Label();
            this.lblBudgetScenario = new System.Windows.Forms.Label();
            this.cmbScenario = new System.Windows.Forms.ComboBox();
            this.pnlExportImport = new System.Windows.Forms.Panel();
            this.sldMaandenText = new System.Windows.Forms.Label();
            this.sldMaanden = new ColorSlider.ColorSlider();
            this.panel3 = new System.Windows.Forms.Panel();
            this.lblFinancieelPakketVerplicht = new System.Windows.Forms.Label();
            this.lblPeriodeMaandVerplicht = new System.Windows.Forms.Label();
            this.lblBestandsnaamVerplicht = new System.Windows.Forms.Label();
            this.panel5 = new System.Windows.Forms.Panel();
            this.pctbTekst = new System.Windows.Forms.PictureBox();
            this.lblTekst = new System.Windows.Forms.LinkLabel();
            this.lblFinancieelPakket = new System.Windows.Forms.Label();
            this.cmbFinancielePakketten = new System.Windows.Forms.ComboBox();
            this.lblMaand = new System.Windows.Forms.Label();
            this.lblBestandsnaam = new System.Windows.Forms.Label();
            this.btnOpenBestand = new System.Windows.Forms.Button();
            this.cmbJaar = new System.Windows.Forms.ComboBox();
            this.tbxBestandsnaam = new System.Windows.Forms.TextBox();
            this.lblPeriode = new System.Windows.Forms.Label();
            this.grpbAdministratiegegevens.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pctbWijzigGegevens)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctbStatusBestandIsIngelezen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctbInlezen)).BeginInit();
            this.pnlInlezen.SuspendLayout();
            this.pnlVerplicht.SuspendLayout();
            this.pnlDBKoppeling.SuspendLayout();
            this.pnlDBSelectie.SuspendLayout();
            this.pnlRubricerenAls.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel2.SuspendLayout();
            this.pnlBudget.SuspendLayout();
            this.pnlExportImport.SuspendLayout();
            this.panel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pctbTekst)).BeginInit();
            this.SuspendLayout();
            // 
            // validationProvider
            // 
            this.validationProvider.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.NeverBlink;
            this.validationProvider.Icon = ((System.Drawing.Icon)(resources.GetObject("validationProvider.Icon")));
            // 
            // cmbPeriodeVanaf
            // 
            this.cmbPeriodeVanaf.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPeriodeVanaf.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbPeriodeVanaf.FormattingEnabled = true;
            this.cmbPeriodeVanaf.Location = new System.Drawing.Point(932, 228);
            this.cmbPeriodeVanaf.Margin = new System.Windows.Forms.Padding(6, 4, 6, 4);
            this.cmbPeriodeVanaf.Name = "cmbPeriodeVanaf";
            this.cmbPeriodeVanaf.Size = new System.Drawing.Size(552, 22);
            this.cmbPeriodeVanaf.TabIndex = 176;
            this.validationProvider.SetValidationRule(this.cmbPeriodeVanaf, validationRule1);
            this.cmbPeriodeVanaf.Visible = false;
            // 
            // cmbPeriodeTM
            // 
            this.cmbPeriodeTM.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPeriodeTM.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbPeriodeTM.FormattingEnabled = true;
            this.cmbPeriodeTM.Location = new System.Drawing.Point(932, 259);
            this.cmbPeriodeTM.Margin = new System.Windows.Forms.Padding(6, 4, 6, 4);
            this.cmbPeriodeTM.Name = "cmbPeriodeTM";
            this.cmbPeriodeTM.Size = new System.Drawing.Size(552, 22);
            this.cmbPeriodeTM.TabIndex = 169;
            this.validationProvider.SetValidationRule(this.cmbPeriodeTM, validationRule2);
            this.cmbPeriodeTM.Visible = false;
            // 
            // cmbMaanden
            // 
            this.cmbMaanden.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMaanden.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbMaanden.FormattingEnabled = true;
            this.cmbMaanden.Location = new System.Drawing.Point(932, 202);
            this.cmbMaanden.Margin = new System.Windows.Forms.Padding(6, 4, 6, 4);
            this.cmbMaanden.Name = "cmbMaanden";
            this.cmbMaanden.Size = new System.Drawing.Size(552, 22);
            this.cmbMaanden.TabIndex = 90;
            validationRule3.IsRequired = true;
            this.validationProvider.SetValidationRule(this.cmbMaanden, validationRule3);
            this.cmbMaanden.Visible = false;
            // 
            // validationProviderBudget
            // 
            this.validationProviderBudget.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.NeverBlink;
            this.validationProviderBudget.Icon = ((System.Drawing.Icon)(resources.GetObject("validationProviderBudget.Icon")));
            // 
            // grpbAdministratiegegevens
            // 
            this.grpbAdministratiegegevens.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpbAdministratiegegevens.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.grpbAdministratiegegevens.BackColor = System.Drawing.Color.White;
            this.grpbAdministratiegegevens.BorderRadius = "";
            this.grpbAdministratiegegevens.Controls.Add(this.lblWijzigGegevens);
            this.grpbAdministratiegegevens.Controls.Add(this.pctbWijzigGegevens);
            this.grpbAdministratiegegevens.Controls.Add(this.pctbStatusBestandIsIngelezen);
            this.grpbAdministratiegegevens.Controls.Add(this.lblInlezen);
            this.grpbAdministratiegegevens.Controls.Add(this.lblTekstBestandIsIngelezen);
            this.grpbAdministratiegegevens.Controls.Add(this.pctbInlezen);
            this.grpbAdministratiegegevens.Controls.Add(this.pnlInlezen);
            this.grpbAdministratiegegevens.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpbAdministratiegegevens.Location = new System.Drawing.Point(13, 13);
            this.grpbAdministratiegegevens.MinimumSize = new System.Drawing.Size(729, 577);
            this.grpbAdministratiegegevens.Name = "grpbAdministratiegegevens";
            this.grpbAdministratiegegevens.Size = new System.Drawing.Size(910, 577);
            this.grpbAdministratiegegevens.TabIndex = 60;
            this.grpbAdministratiegegevens.BorderEvent += new System.EventHandler(this.grpbAdministratiegegevens_BorderEvent);
            // 
            // lblWijzigGegevens
            // 
            this.lblWijzigGegevens.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblWijzigGegevens.AutoSize = true;
            this.lblWijzigGegevens.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblWijzigGegevens.ForeColor = System.Drawing.Color.Black;
            this.lblWijzigGegevens.Location = new System.Drawing.Point(581, 542);
            this.lblWijzigGegevens.Name = "lblWijzigGegevens";
            this.lblWijzigGegevens.Size = new System.Drawing.Size(140, 14);
            this.lblWijzigGegevens.TabIndex = 61;
            this.lblWijzigGegevens.Text = "Wijzig administratie";
            // 
            // pctbWijzigGegevens
            // 
            this.pctbWijzigGegevens.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.pctbWijzigGegevens.Location = new System.Drawing.Point(568, 533);
            this.pctbWijzigGegevens.Name = "pctbWijzigGegevens";
            this.pctbWijzigGegevens.Size = new System.Drawing.Size(165, 30);
            this.pctbWijzigGegevens.TabIndex = 60;
            this.pctbWijzigGegevens.TabStop = false;
            this.pctbWijzigGegevens.Click += new System.EventHandler(this.btnWijzigGegevens_Click);
            // 
            // pctbStatusBestandIsIngelezen
            // 
            this.pctbStatusBestandIsIngelezen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.pctbStatusBestandIsIngelezen.Location = new System.Drawing.Point(18, 530);
            this.pctbStatusBestandIsIngelezen.Name = "pctbStatusBestandIsIngelezen";
            this.pctbStatusBestandIsIngelezen.Size = new System.Drawing.Size(46, 42);
            this.pctbStatusBestandIsIngelezen.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pctbStatusBestandIsIngelezen.TabIndex = 67;
            this.pctbStatusBestandIsIngelezen.TabStop = false;
            // 
            // lblInlezen
            // 
            this.lblInlezen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblInlezen.AutoSize = true;
            this.lblInlezen.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblInlezen.ForeColor = System.Drawing.Color.Black;
            this.lblInlezen.Location = new System.Drawing.Point(792, 542);
            this.lblInlezen.Name = "lblInlezen";
            this.lblInlezen.Size = new System.Drawing.Size(56, 14);
            this.lblInlezen.TabIndex = 64;
            this.lblInlezen.Text = "Inlezen";
            // 
            // lblTekstBestandIsIngelezen
            // 
            this.lblTekstBestandIsIngelezen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblTekstBestandIsIngelezen.AutoSize = true;
            this.lblTekstBestandIsIngelezen.Location = new System.Drawing.Point(79, 546);
            this.lblTekstBestandIsIngelezen.Name = "lblTekstBestandIsIngelezen";
            this.lblTekstBestandIsIngelezen.Size = new System.Drawing.Size(95, 18);
            this.lblTekstBestandIsIngelezen.TabIndex = 68;
            this.lblTekstBestandIsIngelezen.Text = "Bestanden";
            // 
            // pctbInlezen
            // 
            this.pctbInlezen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.pctbInlezen.Location = new System.Drawing.Point(745, 534);
            this.pctbInlezen.Name = "pctbInlezen";
            this.pctbInlezen.Size = new System.Drawing.Size(147, 30);
            this.pctbInlezen.TabIndex = 59;
            this.pctbInlezen.TabStop = false;
            this.pctbInlezen.Click += new System.EventHandler(this.Inlezen_Click);
            // 
            // pnlInlezen
            // 
            this.pnlInlezen.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlInlezen.BackColor = System.Drawing.Color.White;
            this.pnlInlezen.Controls.Add(this.pnlVerplicht);
            this.pnlInlezen.Controls.Add(this.pnlRubricerenAls);
            this.pnlInlezen.Controls.Add(this.panel4);
            this.pnlInlezen.Controls.Add(this.panel2);
            this.pnlInlezen.Controls.Add(this.pnlBudget);
            this.pnlInlezen.Controls.Add(this.pnlExportImport);
            this.pnlInlezen.Controls.Add(this.pnlDBKoppeling);
            this.pnlInlezen.Location = new System.Drawing.Point(0, 8);
            this.pnlInlezen.Name = "pnlInlezen";
            this.pnlInlezen.Size = new System.Drawing.Size(910, 502);
            this.pnlInlezen.TabIndex = 126;
            this.pnlInlezen.Visible = false;
            // 
            // pnlVerplicht
            // 
            this.pnlVerplicht.BackColor = System.Drawing.Color.White;
            this.pnlVerplicht.Controls.Add(this.lblVerplicht);
            this.pnlVerplicht.Location = new System.Drawing.Point(0, 472);
            this.pnlVerplicht.Name = "pnlVerplicht";
            this.pnlVerplicht.Size = new System.Drawing.Size(910, 27);
            this.pnlVerplicht.TabIndex = 128;
            // 
            // lblVerplicht
            // 
            this.lblVerplicht.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblVerplicht.AutoSize = true;
            this.lblVerplicht.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblVerplicht.Location = new System.Drawing.Point(15, 7);
            this.lblVerplicht.Name = "lblVerplicht";
            this.lblVerplicht.Size = new System.Drawing.Size(148, 14);
            this.lblVerplicht.TabIndex = 186;
            this.lblVerplicht.Text = "* Dit veld is verplicht";
            // 
            // pnlDBKoppeling
            // 
            this.pnlDBKoppeling.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.pnlDBKoppeling.Controls.Add(this.pnlDBSelectie);
            this.pnlDBKoppeling.Controls.Add(this.pnlDBPakket);
            this.pnlDBKoppeling.Controls.Add(this.lblDBKoppelingPakketVerplicht);
            this.pnlDBKoppeling.Controls.Add(this.lblDBKoppelingPakket);
            this.pnlDBKoppeling.Controls.Add(this.cmbDBKoppelingPakket);
            this.pnlDBKoppeling.Location = new System.Drawing.Point(0, 119);
            this.pnlDBKoppeling.Name = "pnlDBKoppeling";
            this.pnlDBKoppeling.Size = new System.Drawing.Size(910, 316);
            this.pnlDBKoppeling.TabIndex = 106;
            this.pnlDBKoppeling.Visible = false;
            // 
            // pnlDBPakket
            // 
            this.pnlDBPakket.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.pnlDBPakket.Location = new System.Drawing.Point(3, 30);
            this.pnlDBPakket.Name = "pnlDBPakket";
            this.pnlDBPakket.Size = new System.Drawing.Size(902, 5);
            this.pnlDBPakket.TabIndex = 184;
            // 
            // lblDBKoppelingPakketVerplicht
            // 
            this.lblDBKoppelingPakketVerplicht.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblDBKoppelingPakketVerplicht.AutoSize = true;
            this.lblDBKoppelingPakketVerplicht.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDBKoppelingPakketVerplicht.Location = new System.Drawing.Point(688, 7);
            this.lblDBKoppelingPakketVerplicht.Name = "lblDBKoppelingPakketVerplicht";
            this.lblDBKoppelingPakketVerplicht.Size = new System.Drawing.Size(15, 14);
            this.lblDBKoppelingPakketVerplicht.TabIndex = 103;
            this.lblDBKoppelingPakketVerplicht.Text = "*";
            // 
            // lblDBKoppelingPakket
            // 
            this.lblDBKoppelingPakket.AutoSize = true;
            this.lblDBKoppelingPakket.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDBKoppelingPakket.Location = new System.Drawing.Point(15, 7);
            this.lblDBKoppelingPakket.Name = "lblDBKoppelingPakket";
            this.lblDBKoppelingPakket.Size = new System.Drawing.Size(116, 14);
            this.lblDBKoppelingPakket.TabIndex = 102;
            this.lblDBKoppelingPakket.Text = "Financieel pakket";
            // 
            // cmbDBKoppelingPakket
            // 
            this.cmbDBKoppelingPakket.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbDBKoppelingPakket.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDBKoppelingPakket.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbDBKoppelingPakket.FormattingEnabled = true;
            this.cmbDBKoppelingPakket.Location = new System.Drawing.Point(231, 5);
            this.cmbDBKoppelingPakket.Margin = new System.Windows.Forms.Padding(6, 4, 6, 4);
            this.cmbDBKoppelingPakket.Name = "cmbDBKoppelingPakket";
            this.cmbDBKoppelingPakket.Size = new System.Drawing.Size(450, 22);
            this.cmbDBKoppelingPakket.TabIndex = 101;
            validationRule4.IsRequired = true;
            this.validationProvider.SetValidationRule(this.cmbDBKoppelingPakket, validationRule4);
            this.cmbDBKoppelingPakket.SelectedIndexChanged += new System.EventHandler(this.cmbDBKoppelingPakket_SelectedIndexChanged);
            // 
            // pnlDBSelectie
            // 
            this.pnlDBSelectie.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.pnlDBSelectie.Controls.Add(this.sldPeriodeTMText);
            this.pnlDBSelectie.Controls.Add(this.sldPeriodeVanafText);
            this.pnlDBSelectie.Controls.Add(this.sldPeriodeTM);
            this.pnlDBSelectie.Controls.Add(this.sldPeriodeVanaf);
            this.pnlDBSelectie.Controls.Add(this.panel1);
            this.pnlDBSelectie.Controls.Add(this.lblAdministratieNaamVerplicht);
            this.pnlDBSelectie.Controls.Add(this.cmbAdministratieNaam);
            this.pnlDBSelectie.Controls.Add(this.lblAdministratieNaam);
            this.pnlDBSelectie.Controls.Add(this.lblPeriodeTM);
            this.pnlDBSelectie.Controls.Add(this.cmbJaarTM);
            this.pnlDBSelectie.Controls.Add(this.lblPeriodeVanaf);
            this.pnlDBSelectie.Controls.Add(this.lblPeriodeTMVerplicht);
            this.pnlDBSelectie.Controls.Add(this.lblPeriodeVanafVerplicht);
            this.pnlDBSelectie.Controls.Add(this.cmbJaarVanaf);
            this.pnlDBSelectie.Location = new System.Drawing.Point(0, 36);
            this.pnlDBSelectie.Name = "pnlDBSelectie";
            this.pnlDBSelectie.Size = new System.Drawing.Size(910, 117);
            this.pnlDBSelectie.TabIndex = 185;
            // 
            // sldPeriodeTMText
            // 
            this.sldPeriodeTMText.AutoSize = true;
            this.sldPeriodeTMText.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sldPeriodeTMText.Location = new System.Drawing.Point(712, 89);
            this.sldPeriodeTMText.Name = "sldPeriodeTMText";
            this.sldPeriodeTMText.Size = new System.Drawing.Size(0, 14);
            this.sldPeriodeTMText.TabIndex = 190;
            // 
            // sldPeriodeVanafText
            // 
            this.sldPeriodeVanafText.AutoSize = true;
            this.sldPeriodeVanafText.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sldPeriodeVanafText.Location = new System.Drawing.Point(712, 58);
            this.sldPeriodeVanafText.Name = "sldPeriodeVanafText";
            this.sldPeriodeVanafText.Size = new System.Drawing.Size(0, 14);
            this.sldPeriodeVanafText.TabIndex = 188;
            // 
            // sldPeriodeTM
            // 
            this.sldPeriodeTM.BackColor = System.Drawing.Color.White;
            this.sldPeriodeTM.BarInnerColor = System.Drawing.Color.WhiteSmoke;
            this.sldPeriodeTM.BarPenColorBottom = System.Drawing.Color.WhiteSmoke;
            this.sldPeriodeTM.BarPenColorTop = System.Drawing.Color.WhiteSmoke;
            this.sldPeriodeTM.BorderRoundRectSize = new System.Drawing.Size(8, 8);
            this.sldPeriodeTM.DrawSemitransparentThumb = false;
            this.sldPeriodeTM.ElapsedInnerColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(78)))), ((int)(((byte)(20)))));
            this.sldPeriodeTM.ElapsedPenColorBottom = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(78)))), ((int)(((byte)(20)))));
            this.sldPeriodeTM.ElapsedPenColorTop = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(78)))), ((int)(((byte)(20)))));
            this.sldPeriodeTM.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F);
            this.sldPeriodeTM.ForeColor = System.Drawing.Color.White;
            this.sldPeriodeTM.LargeChange = new decimal(new int[] { 5, 0, 0, 0 });
            this.sldPeriodeTM.Location = new System.Drawing.Point(231, 83);
            this.sldPeriodeTM.Maximum = new decimal(new int[] { 110, 0, 0, 0 });
            this.sldPeriodeTM.Minimum = new decimal(new int[] { 0, 0, 0, 0 });
            this.sldPeriodeTM.Name = "sldPeriodeTM";
            this.sldPeriodeTM.Padding = 10;
            this.sldPeriodeTM.ScaleDivisions = new decimal(new int[] { 10, 0, 0, 0 });
            this.sldPeriodeTM.ScaleSubDivisions = new decimal(new int[] { 5, 0, 0, 0 });
            this.sldPeriodeTM.ShowDivisionsText = false;
            this.sldPeriodeTM.ShowSmallScale = true;
            this.sldPeriodeTM.Size = new System.Drawing.Size(470, 25);
            this.sldPeriodeTM.SmallChange = new decimal(new int[] { 10, 0, 0, 0 });
            this.sldPeriodeTM.TabIndex = 189;
            this.sldPeriodeTM.Text = "colorSlider1";
            this.sldPeriodeTM.ThumbInnerColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(78)))), ((int)(((byte)(20)))));
            this.sldPeriodeTM.ThumbOuterColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(78)))), ((int)(((byte)(20)))));
            this.sldPeriodeTM.ThumbPenColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(78)))), ((int)(((byte)(20)))));
            this.sldPeriodeTM.ThumbRoundRectSize = new System.Drawing.Size(16, 16);
            this.sldPeriodeTM.ThumbSize = new System.Drawing.Size(16, 16);
            this.sldPeriodeTM.TickAdd = 0F;
            this.sldPeriodeTM.TickColor = System.Drawing.Color.White;
            this.sldPeriodeTM.TickDivide = 0F;
            this.sldPeriodeTM.Value = new decimal(new int[] { 0, 0, 0, 0 });
            this.sldPeriodeTM.ValueChanged += new System.EventHandler(this.sldPeriodeTM_ValueChanged);
            // 
            // sldPeriodeVanaf
            // 
            this.sldPeriodeVanaf.BackColor = System.Drawing.Color.White;
            this.sldPeriodeVanaf.BarInnerColor = System.Drawing.Color.WhiteSmoke;
            this.sldPeriodeVanaf.BarPenColorBottom = System.Drawing.Color.WhiteSmoke;
            this.sldPeriodeVanaf.BarPenColorTop = System.Drawing.Color.WhiteSmoke;
            this.sldPeriodeVanaf.BorderRoundRectSize = new System.Drawing.Size(8, 8);
            this.sldPeriodeVanaf.DrawSemitransparentThumb = false;
            this.sldPeriodeVanaf.ElapsedInnerColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(78)))), ((int)(((byte)(20)))));
            this.sldPeriodeVanaf.ElapsedPenColorBottom = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(78)))), ((int)(((byte)(20)))));
            this.sldPeriodeVanaf.ElapsedPenColorTop = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(78)))), ((int)(((byte)(20)))));
            this.sldPeriodeVanaf.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F);
            this.sldPeriodeVanaf.ForeColor = System.Drawing.Color.White;
            this.sldPeriodeVanaf.LargeChange = new decimal(new int[] { 5, 0, 0, 0 });
            this.sldPeriodeVanaf.Location = new System.Drawing.Point(231, 52);
            this.sldPeriodeVanaf.Maximum = new decimal(new int[] { 110, 0, 0, 0 });
            this.sldPeriodeVanaf.Minimum = new decimal(new int[] { 0, 0, 0, 0 });
            this.sldPeriodeVanaf.Name = "sldPeriodeVanaf";
            this.sldPeriodeVanaf.Padding = 10;
            this.sldPeriodeVanaf.ScaleDivisions = new decimal(new int[] { 10, 0, 0, 0 });
            this.sldPeriodeVanaf.ScaleSubDivisions = new decimal(new int[] { 5, 0, 0, 0 });
            this.sldPeriodeVanaf.ShowDivisionsText = false;
            this.sldPeriodeVanaf.ShowSmallScale = true;
            this.sldPeriodeVanaf.Size = new System.Drawing.Size(470, 25);
            this.sldPeriodeVanaf.SmallChange = new decimal(new int[] { 10, 0, 0, 0 });
            this.sldPeriodeVanaf.TabIndex = 187;
            this.sldPeriodeVanaf.Text = "colorSlider2";
            this.sldPeriodeVanaf.ThumbInnerColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(78)))), ((int)(((byte)(20)))));
            this.sldPeriodeVanaf.ThumbOuterColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(78)))), ((int)(((byte)(20)))));
            this.sldPeriodeVanaf.ThumbPenColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(78)))), ((int)(((byte)(20)))));
            this.sldPeriodeVanaf.ThumbRoundRectSize = new System.Drawing.Size(16, 16);
            this.sldPeriodeVanaf.ThumbSize = new System.Drawing.Size(16, 16);
            this.sldPeriodeVanaf.TickAdd = 0F;
            this.sldPeriodeVanaf.TickColor = System.Drawing.Color.White;
            this.sldPeriodeVanaf.TickDivide = 0F;
            this.sldPeriodeVanaf.Value = new decimal(new int[] { 0, 0, 0, 0 });
            this.sldPeriodeVanaf.ValueChanged += new System.EventHandler(this.sldPeriodeVanaf_ValueChanged);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panel1.Location = new System.Drawing.Point(18, 4);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(869, 4);
            this.panel1.TabIndex = 185;
            // 
            // lblAdministratieNaamVerplicht
            // 
            this.lblAdministratieNaamVerplicht.AutoSize = true;
            this.lblAdministratieNaamVerplicht.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAdministratieNaamVerplicht.Location = new System.Drawing.Point(688, 22);
            this.lblAdministratieNaamVerplicht.Name = "lblAdministratieNaamVerplicht";
            this.lblAdministratieNaamVerplicht.Size = new System.Drawing.Size(15, 14);
            this.lblAdministratieNaamVerplicht.TabIndex = 184;
            this.lblAdministratieNaamVerplicht.Text = "*";
            // 
            // cmbAdministratieNaam
            // 
            this.cmbAdministratieNaam.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbAdministratieNaam.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbAdministratieNaam.FormattingEnabled = true;
            this.cmbAdministratieNaam.Location = new System.Drawing.Point(231, 19);
            this.cmbAdministratieNaam.Margin = new System.Windows.Forms.Padding(6, 4, 6, 4);
            this.cmbAdministratieNaam.Name = "cmbAdministratieNaam";
            this.cmbAdministratieNaam.Size = new System.Drawing.Size(450, 22);
            this.cmbAdministratieNaam.TabIndex = 174;
            this.validationProvider.SetValidationRule(this.cmbAdministratieNaam, validationRule5);
            // 
            // lblAdministratieNaam
            // 
            this.lblAdministratieNaam.AutoSize = true;
            this.lblAdministratieNaam.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAdministratieNaam.Location = new System.Drawing.Point(15, 26);
            this.lblAdministratieNaam.Name = "lblAdministratieNaam";
            this.lblAdministratieNaam.Size = new System.Drawing.Size(89, 14);
            this.lblAdministratieNaam.TabIndex = 182;
            this.lblAdministratieNaam.Text = "Administratie";
            // 
            // lblPeriodeTM
            // 
            this.lblPeriodeTM.AutoSize = true;
            this.lblPeriodeTM.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPeriodeTM.Location = new System.Drawing.Point(15, 90);
            this.lblPeriodeTM.Name = "lblPeriodeTM";
            this.lblPeriodeTM.Size = new System.Drawing.Size(126, 14);
            this.lblPeriodeTM.TabIndex = 183;
            this.lblPeriodeTM.Text = "Tot en met Periode";
            // 
            // cmbJaarTM
            // 
            this.cmbJaarTM.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbJaarTM.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbJaarTM.FormattingEnabled = true;
            this.cmbJaarTM.Location = new System.Drawing.Point(795, 87);
            this.cmbJaarTM.Margin = new System.Windows.Forms.Padding(6, 4, 6, 4);
            this.cmbJaarTM.Name = "cmbJaarTM";
            this.cmbJaarTM.Size = new System.Drawing.Size(95, 22);
            this.cmbJaarTM.TabIndex = 170;
            this.validationProvider.SetValidationRule(this.cmbJaarTM, validationRule6);
            // 
            // lblPeriodeVanaf
            // 
            this.lblPeriodeVanaf.AutoSize = true;
            this.lblPeriodeVanaf.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPeriodeVanaf.Location = new System.Drawing.Point(15, 58);
            this.lblPeriodeVanaf.Name = "lblPeriodeVanaf";
            this.lblPeriodeVanaf.Size = new System.Drawing.Size(94, 14);
            this.lblPeriodeVanaf.TabIndex = 181;
            this.lblPeriodeVanaf.Text = "Vanaf Periode";
            // 
            // lblPeriodeTMVerplicht
            // 
            this.lblPeriodeTMVerplicht.AutoSize = true;
            this.lblPeriodeTMVerplicht.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPeriodeTMVerplicht.Location = new System.Drawing.Point(207, 87);
            this.lblPeriodeTMVerplicht.Name = "lblPeriodeTMVerplicht";
            this.lblPeriodeTMVerplicht.Size = new System.Drawing.Size(15, 14);
            this.lblPeriodeTMVerplicht.TabIndex = 171;
            this.lblPeriodeTMVerplicht.Text = "*";
            // 
            // lblPeriodeVanafVerplicht
            // 
            this.lblPeriodeVanafVerplicht.AutoSize = true;
            this.lblPeriodeVanafVerplicht.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPeriodeVanafVerplicht.Location = new System.Drawing.Point(207, 55);
            this.lblPeriodeVanafVerplicht.Name = "lblPeriodeVanafVerplicht";
            this.lblPeriodeVanafVerplicht.Size = new System.Drawing.Size(15, 14);
            this.lblPeriodeVanafVerplicht.TabIndex = 178;
            this.lblPeriodeVanafVerplicht.Text = "*";
            // 
            // cmbJaarVanaf
            // 
            this.cmbJaarVanaf.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbJaarVanaf.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbJaarVanaf.FormattingEnabled = true;
            this.cmbJaarVanaf.Location = new System.Drawing.Point(795, 55);
            this.cmbJaarVanaf.Margin = new System.Windows.Forms.Padding(6, 4, 6, 4);
            this.cmbJaarVanaf.Name = "cmbJaarVanaf";
            this.cmbJaarVanaf.Size = new System.Drawing.Size(95, 22);
            this.cmbJaarVanaf.TabIndex = 177;
            this.validationProvider.SetValidationRule(this.cmbJaarVanaf, validationRule7);
            // 
            // pnlRubricerenAls
            // 
            this.pnlRubricerenAls.BackColor = System.Drawing.Color.White;
            this.pnlRubricerenAls.Controls.Add(this.cmbKoppelenAls);
            this.pnlRubricerenAls.Controls.Add(this.lblKoppelenAls);
            this.pnlRubricerenAls.Location = new System.Drawing.Point(0, 439);
            this.pnlRubricerenAls.Name = "pnlRubricerenAls";
            this.pnlRubricerenAls.Size = new System.Drawing.Size(910, 30);
            this.pnlRubricerenAls.TabIndex = 110;
            // 
            // cmbKoppelenAls
            // 
            this.cmbKoppelenAls.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbKoppelenAls.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbKoppelenAls.FormattingEnabled = true;
            this.cmbKoppelenAls.Location = new System.Drawing.Point(231, 2);
            this.cmbKoppelenAls.Margin = new System.Windows.Forms.Padding(6, 4, 6, 4);
            this.cmbKoppelenAls.Name = "cmbKoppelenAls";
            this.cmbKoppelenAls.Size = new System.Drawing.Size(450, 22);
            this.cmbKoppelenAls.TabIndex = 3;
            this.validationProvider.SetValidationRule(this.cmbKoppelenAls, validationRule8);
            // 
            // lblKoppelenAls
            // 
            this.lblKoppelenAls.AutoSize = true;
            this.lblKoppelenAls.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblKoppelenAls.Location = new System.Drawing.Point(15, 5);
            this.lblKoppelenAls.Name = "lblKoppelenAls";
            this.lblKoppelenAls.Size = new System.Drawing.Size(150, 14);
            this.lblKoppelenAls.TabIndex = 114;
            this.lblKoppelenAls.Text = "Koppelen op basis van";
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.lblInloggegevensOnthouden);
            this.panel4.Controls.Add(this.chkInloggegevensOnthouden);
            this.panel4.Controls.Add(this.lblGetallenAfronden);
            this.panel4.Controls.Add(this.lblNulRegelsNietInlezen);
            this.panel4.Controls.Add(this.cbGetallenAfronden);
            this.panel4.Controls.Add(this.cbNulRegelsNietInlezen);
            this.panel4.Location = new System.Drawing.Point(453, 0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(434, 109);
            this.panel4.TabIndex = 127;
            // 
            // lblInloggegevensOnthouden
            // 
            this.lblInloggegevensOnthouden.AutoSize = true;
            this.lblInloggegevensOnthouden.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblInloggegevensOnthouden.Location = new System.Drawing.Point(15, 80);
            this.lblInloggegevensOnthouden.Name = "lblInloggegevensOnthouden";
            this.lblInloggegevensOnthouden.Size = new System.Drawing.Size(174, 14);
            this.lblInloggegevensOnthouden.TabIndex = 117;
            this.lblInloggegevensOnthouden.Text = "Inloggegevens onthouden";
            // 
            // chkInloggegevensOnthouden
            // 
            this.chkInloggegevensOnthouden.AutoSize = true;
            this.chkInloggegevensOnthouden.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkInloggegevensOnthouden.Location = new System.Drawing.Point(247, 80);
            this.chkInloggegevensOnthouden.Name = "chkInloggegevensOnthouden";
            this.chkInloggegevensOnthouden.Size = new System.Drawing.Size(15, 14);
            this.chkInloggegevensOnthouden.TabIndex = 116;
            this.chkInloggegevensOnthouden.UseVisualStyleBackColor = true;
            // 
            // lblGetallenAfronden
            // 
            this.lblGetallenAfronden.AutoSize = true;
            this.lblGetallenAfronden.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblGetallenAfronden.Location = new System.Drawing.Point(15, 48);
            this.lblGetallenAfronden.Name = "lblGetallenAfronden";
            this.lblGetallenAfronden.Size = new System.Drawing.Size(188, 14);
            this.lblGetallenAfronden.TabIndex = 115;
            this.lblGetallenAfronden.Text = "Afronden tot gehele getallen";
            // 
            // lblNulRegelsNietInlezen
            // 
            this.lblNulRegelsNietInlezen.AutoSize = true;
            this.lblNulRegelsNietInlezen.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNulRegelsNietInlezen.Location = new System.Drawing.Point(15, 15);
            this.lblNulRegelsNietInlezen.Name = "lblNulRegelsNietInlezen";
            this.lblNulRegelsNietInlezen.Size = new System.Drawing.Size(230, 14);
            this.lblNulRegelsNietInlezen.TabIndex = 114;
            this.lblNulRegelsNietInlezen.Text = "Eventuele Nul-regels onderdrukken";
            // 
            // cbGetallenAfronden
            // 
            this.cbGetallenAfronden.AutoSize = true;
            this.cbGetallenAfronden.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbGetallenAfronden.Location = new System.Drawing.Point(247, 48);
            this.cbGetallenAfronden.Name = "cbGetallenAfronden";
            this.cbGetallenAfronden.Size = new System.Drawing.Size(15, 14);
            this.cbGetallenAfronden.TabIndex = 112;
            this.cbGetallenAfronden.UseVisualStyleBackColor = true;
            // 
            // cbNulRegelsNietInlezen
            // 
            this.cbNulRegelsNietInlezen.AutoSize = true;
            this.cbNulRegelsNietInlezen.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbNulRegelsNietInlezen.Location = new System.Drawing.Point(247, 15);
            this.cbNulRegelsNietInlezen.Name = "cbNulRegelsNietInlezen";
            this.cbNulRegelsNietInlezen.Size = new System.Drawing.Size(15, 14);
            this.cbNulRegelsNietInlezen.TabIndex = 109;
            this.cbNulRegelsNietInlezen.UseVisualStyleBackColor = true;
            this.cbNulRegelsNietInlezen.CheckedChanged += new System.EventHandler(this.cbNulRegelsNietInlezen_CheckedChanged);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.chkType2);
            this.panel2.Controls.Add(this.chkType3);
            this.panel2.Controls.Add(this.chkType1);
            this.panel2.Controls.Add(this.lblBudget);
            this.panel2.Controls.Add(this.lblActuals);
            this.panel2.Controls.Add(this.lblOperationeel);
            this.panel2.Controls.Add(this.lblFinancieel);
            this.panel2.Controls.Add(this.lblBestandInlezen);
            this.panel2.Controls.Add(this.lblDatabasekoppeling);
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(424, 109);
            this.panel2.TabIndex = 126;
            // 
            // chkType2
            // 
            this.chkType2.AutoSize = true;
            this.chkType2.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkType2.Location = new System.Drawing.Point(107, 48);
            this.chkType2.Name = "chkType2";
            this.chkType2.Size = new System.Drawing.Size(15, 14);
            this.chkType2.TabIndex = 135;
            this.chkType2.Tag = "Maatwerk:Database";
            this.chkType2.UseVisualStyleBackColor = true;
            this.chkType2.CheckedChanged += new System.EventHandler(this.chkType2_CheckedChanged);
            // 
            // chkType3
            // 
            this.chkType3.AutoSize = true;
            this.chkType3.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkType3.Location = new System.Drawing.Point(107, 80);
            this.chkType3.Name = "chkType3";
            this.chkType3.Size = new System.Drawing.Size(15, 14);
            this.chkType3.TabIndex = 134;
            this.chkType3.Tag = "Maatwerk:Database";
            this.chkType3.UseVisualStyleBackColor = true;
            this.chkType3.CheckedChanged += new System.EventHandler(this.chkType3_CheckedChanged);
            // 
            // chkType1
            // 
            this.chkType1.AutoSize = true;
            this.chkType1.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkType1.Location = new System.Drawing.Point(107, 15);
            this.chkType1.Name = "chkType1";
            this.chkType1.Size = new System.Drawing.Size(15, 14);
            this.chkType1.TabIndex = 133;
            this.chkType1.Tag = "Maatwerk:Database";
            this.chkType1.UseVisualStyleBackColor = true;
            this.chkType1.CheckedChanged += new System.EventHandler(this.chkType1_CheckedChanged);
            // 
            // lblBudget
            // 
            this.lblBudget.AutoSize = true;
            this.lblBudget.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBudget.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblBudget.Location = new System.Drawing.Point(186, 81);
            this.lblBudget.Name = "lblBudget";
            this.lblBudget.Size = new System.Drawing.Size(52, 14);
            this.lblBudget.TabIndex = 128;
            this.lblBudget.Text = "Budget";
            // 
            // lblActuals
            // 
            this.lblActuals.AutoSize = true;
            this.lblActuals.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblActuals.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblActuals.Location = new System.Drawing.Point(15, 81);
            this.lblActuals.Name = "lblActuals";
            this.lblActuals.Size = new System.Drawing.Size(52, 14);
            this.lblActuals.TabIndex = 129;
            this.lblActuals.Text = "Actuals";
            // 
            // lblOperationeel
            // 
            this.lblOperationeel.AutoSize = true;
            this.lblOperationeel.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblOperationeel.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblOperationeel.Location = new System.Drawing.Point(186, 48);
            this.lblOperationeel.Name = "lblOperationeel";
            this.lblOperationeel.Size = new System.Drawing.Size(89, 14);
            this.lblOperationeel.TabIndex = 126;
            this.lblOperationeel.Text = "Operationeel";
            // 
            // lblFinancieel
            // 
            this.lblFinancieel.AutoSize = true;
            this.lblFinancieel.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFinancieel.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblFinancieel.Location = new System.Drawing.Point(15, 48);
            this.lblFinancieel.Name = "lblFinancieel";
            this.lblFinancieel.Size = new System.Drawing.Size(69, 14);
            this.lblFinancieel.TabIndex = 127;
            this.lblFinancieel.Text = "Financieel";
            // 
            // lblBestandInlezen
            // 
            this.lblBestandInlezen.AutoSize = true;
            this.lblBestandInlezen.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBestandInlezen.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblBestandInlezen.Location = new System.Drawing.Point(186, 15);
            this.lblBestandInlezen.Name = "lblBestandInlezen";
            this.lblBestandInlezen.Size = new System.Drawing.Size(59, 14);
            this.lblBestandInlezen.TabIndex = 124;
            this.lblBestandInlezen.Text = "Bestand";
            // 
            // lblDatabasekoppeling
            // 
            this.lblDatabasekoppeling.AutoSize = true;
            this.lblDatabasekoppeling.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDatabasekoppeling.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblDatabasekoppeling.Location = new System.Drawing.Point(15, 15);
            this.lblDatabasekoppeling.Name = "lblDatabasekoppeling";
            this.lblDatabasekoppeling.Size = new System.Drawing.Size(68, 14);
            this.lblDatabasekoppeling.TabIndex = 125;
            this.lblDatabasekoppeling.Text = "Database";
            // 
            // pnlBudget
            // 
            this.pnlBudget.Controls.Add(this.lblBudgetScenarioVerplicht);
            this.pnlBudget.Controls.Add(this.lblBudgetScenario);
            this.pnlBudget.Controls.Add(this.cmbScenario);
            this.pnlBudget.Location = new System.Drawing.Point(0, 119);
            this.pnlBudget.Name = "pnlBudget";
            this.pnlBudget.Size = new System.Drawing.Size(910, 32);
            this.pnlBudget.TabIndex = 125;
            this.pnlBudget.Visible = false;
            // 
            // lblBudgetScenarioVerplicht
            // 
            this.lblBudgetScenarioVerplicht.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblBudgetScenarioVerplicht.AutoSize = true;
            this.lblBudgetScenarioVerplicht.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBudgetScenarioVerplicht.Location = new System.Drawing.Point(686, 7);
            this.lblBudgetScenarioVerplicht.Name = "lblBudgetScenarioVerplicht";
            this.lblBudgetScenarioVerplicht.Size = new System.Drawing.Size(15, 14);
            this.lblBudgetScenarioVerplicht.TabIndex = 128;
            this.lblBudgetScenarioVerplicht.Text = "*";
            // 
            // lblBudgetScenario
            // 
            this.lblBudgetScenario.AutoSize = true;
            this.lblBudgetScenario.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBudgetScenario.Location = new System.Drawing.Point(15, 7);
            this.lblBudgetScenario.Name = "lblBudgetScenario";
            this.lblBudgetScenario.Size = new System.Drawing.Size(109, 14);
            this.lblBudgetScenario.TabIndex = 126;
            this.lblBudgetScenario.Text = "Budget scenario";
            // 
            // cmbScenario
            // 
            this.cmbScenario.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbScenario.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbScenario.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbScenario.FormattingEnabled = true;
            this.cmbScenario.Location = new System.Drawing.Point(231, 5);
            this.cmbScenario.Margin = new System.Windows.Forms.Padding(6, 4, 6, 4);
            this.cmbScenario.Name = "cmbScenario";
            this.cmbScenario.Size = new System.Drawing.Size(450, 22);
            this.cmbScenario.TabIndex = 125;
            this.validationProvider.SetValidationRule(this.cmbScenario, validationRule9);
            this.cmbScenario.SelectionChangeCommitted += new System.EventHandler(this.cmbScenario_SelectionChangeCommitted);
            // 
            // pnlExportImport
            // 
            this.pnlExportImport.Controls.Add(this.sldMaandenText);
            this.pnlExportImport.Controls.Add(this.sldMaanden);
            this.pnlExportImport.Controls.Add(this.panel3);
            this.pnlExportImport.Controls.Add(this.lblFinancieelPakketVerplicht);
            this.pnlExportImport.Controls.Add(this.lblPeriodeMaandVerplicht);
            this.pnlExportImport.Controls.Add(this.lblBestandsnaamVerplicht);
            this.pnlExportImport.Controls.Add(this.panel5);
            this.pnlExportImport.Controls.Add(this.lblFinancieelPakket);
            this.pnlExportImport.Controls.Add(this.cmbFinancielePakketten);
            this.pnlExportImport.Controls.Add(this.lblMaand);
            this.pnlExportImport.Controls.Add(this.lblBestandsnaam);
            this.pnlExportImport.Controls.Add(this.btnOpenBestand);
            this.pnlExportImport.Controls.Add(this.cmbJaar);
            this.pnlExportImport.Controls.Add(this.tbxBestandsnaam);
            this.pnlExportImport.Controls.Add(this.lblPeriode);
            this.pnlExportImport.Location = new System.Drawing.Point(0, 119);
            this.pnlExportImport.Name = "pnlExportImport";
            this.pnlExportImport.Size = new System.Drawing.Size(910, 186);
            this.pnlExportImport.TabIndex = 88;
            // 
            // sldMaandenText
            // 
            this.sldMaandenText.AutoSize = true;
            this.sldMaandenText.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sldMaandenText.Location = new System.Drawing.Point(712, 159);
            this.sldMaandenText.Name = "sldMaandenText";
            this.sldMaandenText.Size = new System.Drawing.Size(0, 14);
            this.sldMaandenText.TabIndex = 192;
            // 
            // sldMaanden
            // 
            this.sldMaanden.BackColor = System.Drawing.Color.White;
            this.sldMaanden.BarInnerColor = System.Drawing.Color.WhiteSmoke;
            this.sldMaanden.BarPenColorBottom = System.Drawing.Color.WhiteSmoke;
            this.sldMaanden.BarPenColorTop = System.Drawing.Color.WhiteSmoke;
            this.sldMaanden.BorderRoundRectSize = new System.Drawing.Size(8, 8);
            this.sldMaanden.DrawSemitransparentThumb = false;
            this.sldMaanden.ElapsedInnerColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(78)))), ((int)(((byte)(20)))));
            this.sldMaanden.ElapsedPenColorBottom = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(78)))), ((int)(((byte)(20)))));
            this.sldMaanden.ElapsedPenColorTop = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(78)))), ((int)(((byte)(20)))));
            this.sldMaanden.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F);
            this.sldMaanden.ForeColor = System.Drawing.Color.White;
            this.sldMaanden.LargeChange = new decimal(new int[] { 5, 0, 0, 0 });
            this.sldMaanden.Location = new System.Drawing.Point(231, 153);
            this.sldMaanden.Maximum = new decimal(new int[] { 110, 0, 0, 0 });
            this.sldMaanden.Minimum = new decimal(new int[] { 0, 0, 0, 0 });
            this.sldMaanden.Name = "sldMaanden";
            this.sldMaanden.Padding = 10;
            this.sldMaanden.ScaleDivisions = new decimal(new int[] { 10, 0, 0, 0 });
            this.sldMaanden.ScaleSubDivisions = new decimal(new int[] { 5, 0, 0, 0 });
            this.sldMaanden.ShowDivisionsText = false;
            this.sldMaanden.ShowSmallScale = true;
            this.sldMaanden.Size = new System.Drawing.Size(470, 25);
            this.sldMaanden.SmallChange = new decimal(new int[] { 10, 0, 0, 0 });
            this.sldMaanden.TabIndex = 191;
            this.sldMaanden.Text = "colorSlider1";
            this.sldMaanden.ThumbInnerColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(78)))), ((int)(((byte)(20)))));
            this.sldMaanden.ThumbOuterColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(78)))), ((int)(((byte)(20)))));
            this.sldMaanden.ThumbPenColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(78)))), ((int)(((byte)(20)))));
            this.sldMaanden.ThumbRoundRectSize = new System.Drawing.Size(16, 16);
            this.sldMaanden.ThumbSize = new System.Drawing.Size(16, 16);
            this.sldMaanden.TickAdd = 0F;
            this.sldMaanden.TickColor = System.Drawing.Color.White;
            this.sldMaanden.TickDivide = 0F;
            this.sldMaanden.Value = new decimal(new int[] { 0, 0, 0, 0 });
            this.sldMaanden.ValueChanged += new System.EventHandler(this.sldMaanden_ValueChanged);
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panel3.Location = new System.Drawing.Point(18, 141);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(869, 4);
            this.panel3.TabIndex = 110;
            // 
            // lblFinancieelPakketVerplicht
            // 
            this.lblFinancieelPakketVerplicht.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblFinancieelPakketVerplicht.AutoSize = true;
            this.lblFinancieelPakketVerplicht.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFinancieelPakketVerplicht.Location = new System.Drawing.Point(685, 7);
            this.lblFinancieelPakketVerplicht.Name = "lblFinancieelPakketVerplicht";
            this.lblFinancieelPakketVerplicht.Size = new System.Drawing.Size(15, 14);
            this.lblFinancieelPakketVerplicht.TabIndex = 109;
            this.lblFinancieelPakketVerplicht.Text = "*";
            // 
            // lblPeriodeMaandVerplicht
            // 
            this.lblPeriodeMaandVerplicht.AutoSize = true;
            this.lblPeriodeMaandVerplicht.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPeriodeMaandVerplicht.Location = new System.Drawing.Point(207, 159);
            this.lblPeriodeMaandVerplicht.Name = "lblPeriodeMaandVerplicht";
            this.lblPeriodeMaandVerplicht.Size = new System.Drawing.Size(15, 14);
            this.lblPeriodeMaandVerplicht.TabIndex = 108;
            this.lblPeriodeMaandVerplicht.Text = "*";
            // 
            // lblBestandsnaamVerplicht
            // 
            this.lblBestandsnaamVerplicht.AutoSize = true;
            this.lblBestandsnaamVerplicht.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBestandsnaamVerplicht.Location = new System.Drawing.Point(823, 111);
            this.lblBestandsnaamVerplicht.Name = "lblBestandsnaamVerplicht";
            this.lblBestandsnaamVerplicht.Size = new System.Drawing.Size(15, 14);
            this.lblBestandsnaamVerplicht.TabIndex = 107;
            this.lblBestandsnaamVerplicht.Text = "*";
            // 
            // panel5
            // 
            this.panel5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.panel5.Controls.Add(this.pctbTekst);
            this.panel5.Controls.Add(this.lblTekst);
            this.panel5.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.panel5.Location = new System.Drawing.Point(18, 38);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(869, 63);
            this.panel5.TabIndex = 106;
            // 
            // pctbTekst
            // 
            this.pctbTekst.Location = new System.Drawing.Point(23, 19);
            this.pctbTekst.Name = "pctbTekst";
            this.pctbTekst.Size = new System.Drawing.Size(26, 25);
            this.pctbTekst.TabIndex = 105;
            this.pctbTekst.TabStop = false;
            // 
            // lblTekst
            // 
            this.lblTekst.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTekst.LinkArea = new System.Windows.Forms.LinkArea(0, 0);
            this.lblTekst.Location = new System.Drawing.Point(66, 4);
            this.lblTekst.Name = "lblTekst";
            this.lblTekst.Size = new System.Drawing.Size(572, 55);
            this.lblTekst.TabIndex = 104;
            this.lblTekst.Text = "Om uw administratie in te lezen is het noodzakelijk dat er een bruikbaar exportbestand";
            this.lblTekst.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblTekst.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lblTekst_LinkClicked);
            // 
            // lblFinancieelPakket
            // 
            this.lblFinancieelPakket.AutoSize = true;
            this.lblFinancieelPakket.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFinancieelPakket.Location = new System.Drawing.Point(15, 7);
            this.lblFinancieelPakket.Name = "lblFinancieelPakket";
            this.lblFinancieelPakket.Size = new System.Drawing.Size(116, 14);
            this.lblFinancieelPakket.TabIndex = 102;
            this.lblFinancieelPakket.Text = "Financieel pakket";
            // 
            // cmbFinancielePakketten
            // 
            this.cmbFinancielePakketten.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbFinancielePakketten.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFinancielePakketten.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbFinancielePakketten.FormattingEnabled = true;
            this.cmbFinancielePakketten.Location = new System.Drawing.Point(231, 5);
            this.cmbFinancielePakketten.Margin = new System.Windows.Forms.Padding(6, 4, 6, 4);
            this.cmbFinancielePakketten.Name = "cmbFinancielePakketten";
            this.cmbFinancielePakketten.Size = new System.Drawing.Size(450, 22);
            this.cmbFinancielePakketten.TabIndex = 101;
            validationRule10.IsRequired = true;
            this.validationProvider.SetValidationRule(this.cmbFinancielePakketten, validationRule10);
            // 
            // lblMaand
            // 
            this.lblMaand.AutoSize = true;
            this.lblMaand.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMaand.Location = new System.Drawing.Point(15, 159);
            this.lblMaand.Name = "lblMaand";
            this.lblMaand.Size = new System.Drawing.Size(49, 14);
            this.lblMaand.TabIndex = 93;
            this.lblMaand.Text = "Maand";
            // 
            // lblBestandsnaam
            // 
            this.lblBestandsnaam.AutoSize = true;
            this.lblBestandsnaam.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBestandsnaam.Location = new System.Drawing.Point(15, 111);
            this.lblBestandsnaam.Name = "lblBestandsnaam";
            this.lblBestandsnaam.Size = new System.Drawing.Size(101, 14);
            this.lblBestandsnaam.TabIndex = 92;
            this.lblBestandsnaam.Text = "Bestandsnaam";
            // 
            // btnOpenBestand
            // 
            this.btnOpenBestand.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnOpenBestand.BackgroundImage")));
            this.btnOpenBestand.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnOpenBestand.Location = new System.Drawing.Point(845, 106);
            this.btnOpenBestand.Name = "btnOpenBestand";
            this.btnOpenBestand.Size = new System.Drawing.Size(42, 25);
            this.btnOpenBestand.TabIndex = 89;
            this.btnOpenBestand.Tag = "File";
            this.btnOpenBestand.UseVisualStyleBackColor = true;
            this.btnOpenBestand.Click += new System.EventHandler(this.btnOpenBestand_Click);
            // 
            // cmbJaar
            // 
            this.cmbJaar.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbJaar.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbJaar.FormattingEnabled = true;
            this.cmbJaar.Location = new System.Drawing.Point(795, 156);
            this.cmbJaar.Margin = new System.Windows.Forms.Padding(6, 4, 6, 4);
            this.cmbJaar.Name = "cmbJaar";
            this.cmbJaar.Size = new System.Drawing.Size(95, 22);
            this.cmbJaar.TabIndex = 91;
            validationRule11.IsRequired = true;
            this.validationProvider.SetValidationRule(this.cmbJaar, validationRule11);
            // 
            // tbxBestandsnaam
            // 
            this.tbxBestandsnaam.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbxBestandsnaam.Location = new System.Drawing.Point(231, 108);
            this.tbxBestandsnaam.Margin = new System.Windows.Forms.Padding(6, 4, 6, 4);
            this.tbxBestandsnaam.Name = "tbxBestandsnaam";
            this.tbxBestandsnaam.Size = new System.Drawing.Size(589, 22);
            this.tbxBestandsnaam.TabIndex = 88;
            validationRule12.IsRequired = true;
            this.validationProvider.SetValidationRule(this.tbxBestandsnaam, validationRule12);
            // 
            // lblPeriode
            // 
            this.lblPeriode.AutoSize = true;
            this.lblPeriode.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPeriode.Location = new System.Drawing.Point(15, 159);
            this.lblPeriode.Name = "lblPeriode";
            this.lblPeriode.Size = new System.Drawing.Size(55, 14);
            this.lblPeriode.TabIndex = 100;
            this.lblPeriode.Text = "Periode";
            this.lblPeriode.Visible = false;
            // 
            // FrmInlezenAdministratie
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(936, 611);
            this.Controls.Add(this.grpbAdministratiegegevens);
            this.Controls.Add(this.cmbMaanden);
            this.Controls.Add(this.cmbPeriodeVanaf);
            this.Controls.Add(this.cmbPeriodeTM);
            this.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "FrmInlezenAdministratie";
            this.Text = "FrmInlezenAdministratie";
            this.grpbAdministratiegegevens.ResumeLayout(false);
            this.grpbAdministratiegegevens.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pctbWijzigGegevens)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctbStatusBestandIsIngelezen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctbInlezen)).EndInit();
            this.pnlInlezen.ResumeLayout(false);
            this.pnlVerplicht.ResumeLayout(false);
            this.pnlVerplicht.PerformLayout();
            this.pnlDBKoppeling.ResumeLayout(false);
            this.pnlDBKoppeling.PerformLayout();
            this.pnlDBSelectie.ResumeLayout(false);
            this.pnlDBSelectie.PerformLayout();
            this.pnlRubricerenAls.ResumeLayout(false);
            this.pnlRubricerenAls.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.pnlBudget.ResumeLayout(false);
            this.pnlBudget.PerformLayout();
            this.pnlExportImport.ResumeLayout(false);
            this.pnlExportImport.PerformLayout();
            this.panel5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pctbTekst)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
