/*
 * Edits one Taak object: the constructor loads it into the controls, and saving writes the
 * controls back onto that same object. InitialiseerScherm reads the translated texts, fills the
 * fixed lists and copies the general fields. Setting cmbType.Text then fires
 * cmbType_SelectedIndexChanged, which shows one of three panels, binds its period boxes and loads
 * the fields for that type. Period, radio, export and template changes run the SchermAfhandeling
 * methods, which refresh previews through BepaalVoorbeeld and hide fields. The translated texts
 * are shared state: the lists are filled with them, and both loading and saving map task values by
 * comparing against them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DalviVan;
using ValbeVel;
using ZenriMex;
using MelveVik;
using Noogen.Validation;
using BelvaRix;

namespace MelveNia
{
    /// <summary>
    /// Dialog that edits a Taak in place. The fields below grpTaak depend on the task type: import,
    /// consolidation or report.
    /// </summary>
    public class FrmToevoegenWijzigenTaak : Form
    {
        #region ATTRIBUTEN EN EIGENSCHAPPEN

        /// <summary>
        /// Master list of month offsets, built once in InitialiseerScherm. Each period combo box is
        /// bound to its own ToList copy, so this list is never bound directly and is never changed
        /// after it is built.
        /// </summary>
        private List<int> maanden;
        /// <summary>
        /// Read every time cmbType_SelectedIndexChanged binds a panel. It must therefore be
        /// assigned before InitialiseerScherm runs, because that method triggers the handler.
        /// </summary>
        private Taak taak;
        public Taak Taak
        {
            // Returns the same instance the constructor received. After ShowDialog returns OK, the
            // caller sees the edits both here and on its own reference.
            get { return taak; }
        }

        /// <summary>
        /// The form's type name is the key for every Taalmodule lookup, so renaming the class
        /// changes which translations are found.
        /// </summary>
        public string NaamFormulier
        {
            get { return GetType().Name; }
        }

        /// <summary>
        /// Matched against the upper-cased template path. The constant must therefore stay fully
        /// upper case, or it can never match.
        /// </summary>
        public const string PREFIX_MAANDOVERZICHT = "MO_";
        public const string PREFIX_MAANDVERSCHIL = "MV_";
        /// <summary>
        /// Filled once in InitialiseerScherm. These strings serve both as combo box items and as
        /// the values that loading, saving and the visibility rules compare against, so they must
        /// not change after the lists are filled.
        /// </summary>
        private string vertalinginlezen = "";
        private string vertalingconsolideren = "";
        private string vertalingrapporteren = "";
        private string vertalingdagelijks = "";
        private string vertalingwekelijks = "";
        private string vertalingmaandelijks = "";
        /// <summary>
        /// The three export options. vertalingrapport also decides whether the template, email,
        /// bron-per-dochter and period fields 3 to 5 are shown.
        /// </summary>
        private string vertalingrapport = "";
        private string vertalinggreyt = "";
        private string vertalinglanlerix = "";
        /// <summary>
        /// Label texts that SchermAfhandelingRapporteren puts on the report period fields. The
        /// first is used when a single year period applies, and 1 to 5 when there are several
        /// periods.
        /// </summary>
        private string vertalingrapporterenperiode = "";
        private string vertalingrapporterenperiode1 = "";
        private string vertalingrapporterenperiode2 = "";
        private string vertalingrapporterenperiode3 = "";
        private string vertalingrapporterenperiode4 = "";
        private string vertalingrapporterenperiode5 = "";
        private string vertalingexporterendashboardperiode1 = "";
        private string vertalingexporterendashboardperiode2 = "";
        /// <summary>
        /// Labels for period fields 1 and 2 when the export is not a report. In that case the two
        /// fields act as a from and to range.
        /// </summary>
        private string vertalingexporterenperiode1 = "";
        private string vertalingexporterenperiode2 = "";
        #endregion

        #region INITIALISATIE
        #region FORM

        /// <summary>
        /// The dialog works on the given Taak instance itself. Its fields are only written in
        /// pctbOpslaan_Click, so closing without saving leaves it unchanged.
        /// </summary>
        public FrmToevoegenWijzigenTaak(Taak ptaak)
        {
            // Must run first, since every later step reads or sets designer controls.
            InitializeComponent();
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmToevoegenWijzigenTaak));
            //Controle of het cyneto of een lanlerix programma betreft om het juiste icoon te bepalen
            if (BelvaRix.ConfigMgr.CynetoVersie)
            {
                this.Icon = global::ZenriMex.GlobalResources.Cyneto;
            }
            else
            {
                Icon = global::ZenriMex.GlobalResources.basisicon14;
            }
            // Stored before InitialiseerScherm, which reads taak both directly and through the
            // type handler it triggers.
            taak = ptaak;
            // A user-painted, double-buffered form that repaints fully on resize.
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.DoubleBuffer, true);
            SetStyle(ControlStyles.ResizeRedraw, true);
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);

            // Pairs the save label with the picture box that serves as the save button, for
            // SchermInitialisatie.
            Dictionary<Label, PictureBox> dicpb = new Dictionary<Label, PictureBox>();
            dicpb.Add(lblOpslaan, pctbOpslaan);

            PCSchermLayout.SchermInitialisatie(this, dicpb, true);
            // Loads the image named by Plaatjes.afsluiten into the save picture box, with no
            // scaling value.
            PCSchermLayout.ToonPlaatjeInPicturebox(GetType().Assembly, pctbOpslaan, Plaatjes.afsluiten.ToString(), false, PCSchermLayout.GEEN_SCHALINGWAARDE);

            // Fills every control from taak. The TekenVelden calls below therefore see the
            // controls already filled.
            InitialiseerScherm();


            // All four group boxes are passed in, including those whose panels are hidden at this
            // moment.
            PCSchermLayout.TekenVelden(grpTaak);
            PCSchermLayout.TekenVelden(grpInlezen);
            PCSchermLayout.TekenVelden(grpConsolidaties);
            PCSchermLayout.TekenVelden(grpRapporten);

            CenterToScreen();
        }

        /// <summary>
        /// Called once, from the constructor. It loads the general fields directly and leaves the
        /// type-specific fields to cmbType_SelectedIndexChanged, which the last step triggers.
        /// </summary>
        protected void InitialiseerScherm()
        {
            PCSchermLayout.ZetTeksten(this, validationProvider, KoppelLabelsAanControls());

            // The translations are read before the lists are filled and the task is loaded,
            // because both steps compare against these texts.
            vertalinginlezen = Taalmodule.GetInstance().ControlTekst(NaamFormulier, "INLEZEN", "Inlezen");
            vertalingconsolideren = Taalmodule.GetInstance().ControlTekst(NaamFormulier, "CONSOLIDEREN", "Consolideren");
            vertalingrapporteren = Taalmodule.GetInstance().ControlTekst(NaamFormulier, "RAPPORTEREN", "Rapporteren");

            vertalingdagelijks = Taalmodule.GetInstance().ControlTekst(NaamFormulier, "DAGELIJKS", "Dagelijke");
            vertalingwekelijks = Taalmodule.GetInstance().ControlTekst(NaamFormulier, "WEKELIJKS", "Wekelijks");
            vertalingmaandelijks = Taalmodule.GetInstance().ControlTekst(NaamFormulier, "MAANDELIJKS", "Maandelijks");

            vertalingrapport = Taalmodule.GetInstance().ControlTekst(NaamFormulier, "RAPPORT", "Rapport");
            // Key CYNETO is stored in vertalinggreyt. This is the export text that maps to and
            // from ExportType.Cyneto.
            vertalinggreyt = Taalmodule.GetInstance().ControlTekst(NaamFormulier, "CYNETO", "Cyneto");
            vertalinglanlerix = Taalmodule.GetInstance().ControlTekst(NaamFormulier, "LANLERIX", "Lanlerix");

            vertalingrapporterenperiode = Taalmodule.GetInstance().ControlTekst(NaamFormulier, "lblRapporterenPeriode", "Jaar");
            vertalingrapporterenperiode1 = Taalmodule.GetInstance().ControlTekst(NaamFormulier, "lblRapporterenPeriode1", "Te rapporteren periode");
            vertalingrapporterenperiode2 = Taalmodule.GetInstance().ControlTekst(NaamFormulier, "lblRapporterenPeriode2", "Benchmark periode");
            vertalingrapporterenperiode3 = Taalmodule.GetInstance().ControlTekst(NaamFormulier, "lblRapporterenPeriode3", "Benchmark periode 2");
            vertalingrapporterenperiode4 = Taalmodule.GetInstance().ControlTekst(NaamFormulier, "lblRapporterenPeriode4", "Benchmark periode 3");
            vertalingrapporterenperiode5 = Taalmodule.GetInstance().ControlTekst(NaamFormulier, "lblRapporterenPeriode5", "Benchmark periode 4");

            vertalingexporterendashboardperiode1 = Taalmodule.GetInstance().ControlTekst(NaamFormulier, "lblExporterenDashboardPeriode1", "Boekjaar vanaf");
            vertalingexporterendashboardperiode2 = Taalmodule.GetInstance().ControlTekst(NaamFormulier, "lblExporterenDashboardPeriode2", ">Boekjaar tm");

            vertalingexporterenperiode1 = Taalmodule.GetInstance().ControlTekst(NaamFormulier, "lblExporterenPeriode1", "Vanaf periode");
            vertalingexporterenperiode2 = Taalmodule.GetInstance().ControlTekst(NaamFormulier, "lblExporterenPeriode2", "t/m periode");

            // The order of the items carries no meaning. Only their texts are compared when
            // loading and saving.
            cmbType.Items.Clear();
            cmbType.Items.Add(vertalinginlezen);
            cmbType.Items.Add(vertalingconsolideren);
            cmbType.Items.Add(vertalingrapporteren);
            cmbType.SelectedItem = 0;

            cmbInterval.Items.Clear();
            cmbInterval.Items.Add(vertalingdagelijks);
            cmbInterval.Items.Add(vertalingwekelijks);
            cmbInterval.Items.Add(vertalingmaandelijks);
            cmbInterval.SelectedItem = 0;

            // No item is selected here. The type handler selects one by text when a report task is
            // loaded.
            cmbRapporterenExport.Items.Clear();
            cmbRapporterenExport.Items.Add(vertalingrapport);
            cmbRapporterenExport.Items.Add(vertalinggreyt);
            cmbRapporterenExport.Items.Add(vertalinglanlerix);

            // Every period box offers offsets from -48 to 48 months, 97 entries in all.
            maanden = new List<int>();
            for (int i = -48; i <= 48; i++)
            {
                maanden.Add(i);
            }


            // Vullen scherm met gegevens
            txtCode.Text = taak.Code;
            txtOmschrijving.Text = taak.Omschrijving;
            // DateTimePicker.Value throws ArgumentOutOfRangeException for a moment before MinDate
            // or after MaxDate. The task must therefore carry a real start moment, not a default
            // DateTime.
            dtpStart.Value = taak.Start;
            // Task values are mapped to list entries by translated text, here and back in
            // pctbOpslaan_Click. The texts within each list must therefore differ from each other.
            cmbInterval.Text = vertalingmaandelijks;
            // Monthly is set first as the fallback, and a daily or weekly task overwrites it. Any
            // other interval value therefore shows as monthly.
            if (taak.Interval == TaakInterval.Dagelijks)
            {
                cmbInterval.Text = vertalingdagelijks;
            }
            if (taak.Interval == TaakInterval.Wekelijks)
            {
                cmbInterval.Text = vertalingwekelijks;
            }
            // Setting Text selects the matching item and fires cmbType_SelectedIndexChanged, which
            // binds the panel for that type, so maanden must be filled before this point. For a
            // consolidation or report task the handler runs first for import and then again for
            // the stored type.
            cmbType.Text = vertalinginlezen;
            // A type other than consolidation or report stays on the import text set just above.
            if (taak.Type == TaakType.Consolideren)
            {
                cmbType.Text = vertalingconsolideren;
            }
            if (taak.Type == TaakType.Rapporteren)
            {
                cmbType.Text = vertalingrapporteren;
            }
        }


        #endregion

        /// <summary>
        /// Builds the label-to-control pairs passed to ZetTeksten. It holds one pair, the code
        /// label and the code box, which is also the one box with a required rule.
        /// </summary>
        private Dictionary<Label, Control> KoppelLabelsAanControls()
        {
            return new Dictionary<Label, Control>() { 
                {lblCode, txtCode},
            };
        }
        #endregion

        #region EVENTHANDLERS

        /// <summary>
        /// Only txtCode carries a validation rule, which makes it required. Everything else is
        /// saved as entered.
        /// </summary>
        private void pctbOpslaan_Click(object sender, EventArgs e)
        {
            // When validation fails, nothing is written to taak and the dialog stays open, so the
            // user can correct the code and save again.
            if (!PCSchermLayout.ValideerControls(validationProvider))
            {
                return;
            }

            // Vullen taak met gegevens
            taak.Code = txtCode.Text;
            taak.Omschrijving = txtOmschrijving.Text;
            taak.Start = dtpStart.Value;
            // Any interval text other than daily or weekly is saved as monthly. Any type text
            // other than consolidation or report is saved as import.
            TaakInterval interval = TaakInterval.Maandelijks;
            if (cmbInterval.Text == vertalingdagelijks) { interval = TaakInterval.Dagelijks; }
            if (cmbInterval.Text == vertalingwekelijks) { interval = TaakInterval.Wekelijks; }
            taak.Interval = interval;
            TaakType type = TaakType.Inlezen;
            if (cmbType.Text == vertalingconsolideren) { type = TaakType.Consolideren; }
            if (cmbType.Text == vertalingrapporteren) { type = TaakType.Rapporteren; }
            taak.Type = type;
            // Only the fields of the chosen type are written. Fields that belong to the other
            // types keep their earlier values on taak.
            if (type == TaakType.Inlezen)
            {
                // Selectie is shared by all three types, so the selection box of the chosen type
                // decides the saved value.
                taak.Selectie = txtInlezenSelectie.Text;
                // A new list replaces Maanden instead of clearing it. The list object that was on
                // taak before is left unchanged.
                taak.Maanden = new List<int>();
                // The combo boxes of the chosen type were bound when that type was selected, so
                // their text is a number here.
                taak.Maanden.Add(int.Parse(cmbInlezenPeriodeVan.Text));
                taak.Maanden.Add(int.Parse(cmbInlezenPeriodeTM.Text));
            }
            if (type == TaakType.Consolideren)
            {
                taak.Selectie = txtConsoliderenSelectie.Text;
                // Budget is written only for consolidation tasks. Import and report saves keep the
                // earlier value.
                taak.Budget = chkConsoliderenBudget.Checked;
                taak.Maanden = new List<int>();
                taak.Maanden.Add(int.Parse(cmbConsoliderenPeriodeVan.Text));
                taak.Maanden.Add(int.Parse(cmbConsoliderenPeriodeTM.Text));
            }
            if (type == TaakType.Rapporteren)
            {
                // With no radio checked, BronType and Selectie stay as they were.
                if (rdbRapporterenEnkelvoudig.Checked) 
                { 
                    taak.BronType = BronType.Enkelvoudig;
                    taak.Selectie = txtRapporterenSelectieAdministraties.Text;
                }
                else if (rdbRapporterenKostenplaatsen.Checked)
                {
                    taak.BronType = BronType.Kostenplaatsen;
                    taak.Selectie = txtRapporterenSelectieAdministraties.Text;
                }
                // This is a separate if, not an else-if. The three radios share grpRapporten, so
                // at most one of them is checked at a time.
                if (rdbRapporterenGeconsolideerd.Checked) 
                { 
                    taak.BronType = BronType.Consolidatie;
                    taak.Selectie = txtRapporterenSelectieConsolidaties.Text;
                }

                // JaarRapport is the fallback. The report text, and any text that matches neither
                // other option, saves as JaarRapport.
                taak.ExportType = ExportType.JaarRapport;
                if (cmbRapporterenExport.Text == vertalinggreyt) { taak.ExportType = ExportType.Cyneto; }
                if (cmbRapporterenExport.Text == vertalinglanlerix) { taak.ExportType = ExportType.Lanlerix; }
                // The template is saved for every export type, even when its box is hidden. A
                // non-report export therefore keeps whatever path was last in the box.
                taak.Template = txtRapporterenTemplate.Text;
                taak.Maanden = new List<int>();
                // All five offsets are saved, even from boxes that are hidden. A hidden box keeps
                // its last value.
                taak.Maanden.Add(int.Parse(cmbRapporterenPeriode01.Text));
                taak.Maanden.Add(int.Parse(cmbRapporterenPeriode02.Text));
                taak.Maanden.Add(int.Parse(cmbRapporterenPeriode03.Text));
                taak.Maanden.Add(int.Parse(cmbRapporterenPeriode04.Text));
                taak.Maanden.Add(int.Parse(cmbRapporterenPeriode05.Text));
                // Saved even when the checkbox is hidden. It then keeps the value loaded from
                // taak, or the user's last click.
                taak.BronPerDochter = chkRapporterenBronPerDochter.Checked;
                taak.EmailAdres = txtRapporterenEmailAdres.Text;
                taak.Onderwerp = txtRapporterenOnderwerp.Text;
            }

            // DialogResult is set before Close so that ShowDialog returns OK. The caller then
            // reads the changed task from Taak.
            DialogResult = DialogResult.OK;
            this.Close();
        }

        #endregion

        #region WIJZIGEN SCHERM
        /// <summary>
        /// Rebinds the panel of the chosen type and refills it from taak on every type change.
        /// Edits made in a panel and not saved are therefore lost when the user switches away and
        /// back. Binding the data sources fires the period handlers, which fill the previews.
        /// </summary>
        private void cmbType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Each branch sets all three panel visibilities, so after any branch runs exactly one
            // panel shows.
            if (cmbType.Text == vertalinginlezen)
            {
                pnlInlezen.Visible = true;
                pnlConsolidatie.Visible = false;
                pnlRapporteren.Visible = false;

                // Each combo box gets its own copy of maanden. Combo boxes bound to the same list
                // share one position through the form's BindingContext, so picking a value in one
                // would move the others.
                cmbInlezenPeriodeVan.DataSource = maanden.ToList();
                // Selects the item 0, the previous month, until a stored offset replaces it.
                cmbInlezenPeriodeVan.SelectedItem = 0;
                cmbInlezenPeriodeTM.DataSource = maanden.ToList();
                cmbInlezenPeriodeTM.SelectedItem = 0;
                txtInlezenSelectie.Text = taak.Selectie;
                // With fewer than two stored offsets, both boxes stay on 0. For example, a task
                // just switched from another type with an empty list shows 0 and 0.
                if (taak.Maanden != null && taak.Maanden.Count >= 2)
                {
                    // Maanden[0] is the from offset and Maanden[1] the to offset, the same order
                    // pctbOpslaan_Click writes them.
                    cmbInlezenPeriodeVan.SelectedItem = taak.Maanden[0];
                    // A stored offset outside -48..48 is not among the bound items. Setting
                    // SelectedItem then finds no index, and the box stays on 0.
                    cmbInlezenPeriodeTM.SelectedItem = taak.Maanden[1];
                }
            }
            if (cmbType.Text == vertalingconsolideren)
            {
                pnlInlezen.Visible = false;
                pnlConsolidatie.Visible = true;
                pnlRapporteren.Visible = false;

                cmbConsoliderenPeriodeVan.DataSource = maanden.ToList();
                cmbConsoliderenPeriodeVan.SelectedItem = 0;
                cmbConsoliderenPeriodeTM.DataSource = maanden.ToList();
                cmbConsoliderenPeriodeTM.SelectedItem = 0;
                txtConsoliderenSelectie.Text = taak.Selectie;
                // Budget is loaded only in this branch, which matches the save side.
                chkConsoliderenBudget.Checked = taak.Budget;
                if (taak.Maanden != null && taak.Maanden.Count >= 2)
                {
                    cmbConsoliderenPeriodeVan.SelectedItem = taak.Maanden[0];
                    cmbConsoliderenPeriodeTM.SelectedItem = taak.Maanden[1];
                }
            }

            if (cmbType.Text == vertalingrapporteren)
            {
                pnlInlezen.Visible = false;
                pnlConsolidatie.Visible = false;
                pnlRapporteren.Visible = true;

                cmbRapporterenPeriode01.DataSource = maanden.ToList();
                cmbRapporterenPeriode01.SelectedItem = 0;
                cmbRapporterenPeriode02.DataSource = maanden.ToList();
                cmbRapporterenPeriode02.SelectedItem = 0;
                cmbRapporterenPeriode03.DataSource = maanden.ToList();
                cmbRapporterenPeriode03.SelectedItem = 0;
                cmbRapporterenPeriode04.DataSource = maanden.ToList();
                cmbRapporterenPeriode04.SelectedItem = 0;
                cmbRapporterenPeriode05.DataSource = maanden.ToList();
                cmbRapporterenPeriode05.SelectedItem = 0;
                // When BronType matches none of the three, no radio gets checked on first display.
                // The screen then shows the consolidation fields, and saving keeps the earlier
                // BronType and Selectie.
                if (taak.BronType == BronType.Enkelvoudig)
                {
                    // Checking this radio fires its CheckedChanged, so the report panel is rebuilt
                    // before the selection text below is filled.
                    rdbRapporterenEnkelvoudig.Checked = true;
                    // Setting this text fires TextChanged, which rebuilds the administration list
                    // for the stored search text.
                    txtRapporterenSelectieAdministraties.Text = taak.Selectie;
                }
                else if (taak.BronType == BronType.Kostenplaatsen)
                {
                    rdbRapporterenKostenplaatsen.Checked = true;
                    txtRapporterenSelectieAdministraties.Text = taak.Selectie;
                }
                if (taak.BronType == BronType.Consolidatie)
                {
                    rdbRapporterenGeconsolideerd.Checked = true;
                    // The consolidation search box is filled the same way. Its TextChanged
                    // rebuilds the consolidation list for the stored text.
                    txtRapporterenSelectieConsolidaties.Text = taak.Selectie;
                }
                // Setting Text selects the matching item and fires
                // cmbRapporterenExport_SelectedIndexChanged, which redoes the visibility. Excel,
                // and any type not listed here, shows as the report option.
                cmbRapporterenExport.Text = vertalingrapport;
                if (taak.ExportType == ExportType.Cyneto) { cmbRapporterenExport.Text = vertalinggreyt; }
                if (taak.ExportType == ExportType.Lanlerix) { cmbRapporterenExport.Text = vertalinglanlerix; }
                // Setting the template text fires TextChanged and so the workbook check. That
                // check can reduce the period fields to a single field before the offsets below
                // are applied.
                txtRapporterenTemplate.Text = taak.Template;
                // Report tasks keep five offsets, in the order of the five period boxes. A list
                // with fewer items keeps every box at 0.
                if (taak.Maanden != null && taak.Maanden.Count >= 5)
                {
                    // Each SelectedItem change reruns SchermAfhandelingRapporteren. The last run
                    // therefore shows previews and labels for the loaded offsets and template.
                    cmbRapporterenPeriode01.SelectedItem = taak.Maanden[0];
                    cmbRapporterenPeriode02.SelectedItem = taak.Maanden[1];
                    cmbRapporterenPeriode03.SelectedItem = taak.Maanden[2];
                    cmbRapporterenPeriode04.SelectedItem = taak.Maanden[3];
                    cmbRapporterenPeriode05.SelectedItem = taak.Maanden[4];
                }

                // These last three fields trigger no rebuild. They are plain values that are
                // copied back on save.
                chkRapporterenBronPerDochter.Checked = taak.BronPerDochter;
                txtRapporterenEmailAdres.Text = taak.EmailAdres;
                txtRapporterenOnderwerp.Text = taak.Onderwerp;
            }
        }

        #region INLEZEN

        /// <summary>
        /// KeyUp and TextChanged both rebuild the list from the current search text. The combo box
        /// shows and returns Handelsnaam_Rapportage.
        /// </summary>
        private void txtInlezenSelectie_KeyUp(object sender, KeyEventArgs e) { cmbInlezenGeselecteerd.DataSource = BatchMgr.ZoekKlantrelaties(DataUtilities.Klantrelatielijst, txtInlezenSelectie.Text, false); cmbInlezenGeselecteerd.DisplayMember = "Handelsnaam_Rapportage"; cmbInlezenGeselecteerd.ValueMember = "Handelsnaam_Rapportage"; }
        private void txtInlezenSelectie_TextChanged(object sender, EventArgs e) { cmbInlezenGeselecteerd.DataSource = BatchMgr.ZoekKlantrelaties(DataUtilities.Klantrelatielijst, txtInlezenSelectie.Text, false); cmbInlezenGeselecteerd.DisplayMember = "Handelsnaam_Rapportage"; cmbInlezenGeselecteerd.ValueMember = "Handelsnaam_Rapportage"; }
        /// <summary>
        /// A change in either period box refreshes both previews, not only the one that changed.
        /// </summary>
        private void cmbInlezenPeriodeVan_SelectedIndexChanged(object sender, EventArgs e) { SchermAfhandelingInlezen(); }
        private void cmbInlezenPeriodeTM_SelectedIndexChanged(object sender, EventArgs e) { SchermAfhandelingInlezen(); }

        #endregion

        #region CONSOLIDEREN

        /// <summary>
        /// Same rebuild for consolidations, shown and returned by ConsolidatieNaam.
        /// </summary>
        private void txtConsoliderenSelectie_KeyUp(object sender, KeyEventArgs e) { cmbConsoliderenGeselecteerd.DataSource = BatchMgr.ZoekConsolidaties(DataUtilities.Consolidatielijst, txtConsoliderenSelectie.Text); cmbConsoliderenGeselecteerd.DisplayMember = "ConsolidatieNaam";  cmbConsoliderenGeselecteerd.ValueMember = "ConsolidatieNaam";}
        private void txtConsoliderenSelectie_TextChanged(object sender, EventArgs e) { cmbConsoliderenGeselecteerd.DataSource = BatchMgr.ZoekConsolidaties(DataUtilities.Consolidatielijst, txtConsoliderenSelectie.Text); cmbConsoliderenGeselecteerd.DisplayMember = "ConsolidatieNaam"; cmbConsoliderenGeselecteerd.ValueMember = "ConsolidatieNaam"; }
        /// <summary>
        /// Same pairing as the import panel: either box refreshes both consolidation previews.
        /// </summary>
        private void cmbConsoliderenPeriodeVan_SelectedIndexChanged(object sender, EventArgs e) { SchermAfhandelingConsolideren(); }
        private void cmbConsoliderenPeriodeTM_SelectedIndexChanged(object sender, EventArgs e) { SchermAfhandelingConsolideren(); }

        #endregion

        #region RAPPORTEREN

        /// <summary>
        /// The last DataSource assignment is the one shown, and its flag follows the Kostenplaatsen
        /// radio.
        /// </summary>
        private void txtRapporterenSelectieAdministraties_KeyUp(object sender, KeyEventArgs e) { cmbRapporterenGeselecteerdAdministraties.DataSource = BatchMgr.ZoekKlantrelaties(DataUtilities.Klantrelatielijst, txtRapporterenSelectieAdministraties.Text, false); cmbRapporterenGeselecteerdAdministraties.DataSource = BatchMgr.ZoekKlantrelaties(DataUtilities.Klantrelatielijst, txtRapporterenSelectieAdministraties.Text, rdbRapporterenKostenplaatsen.Checked); cmbRapporterenGeselecteerdAdministraties.DisplayMember = "Handelsnaam_Rapportage"; cmbRapporterenGeselecteerdAdministraties.ValueMember = "Handelsnaam_Rapportage"; }
        private void txtRapporterenSelectieAdministraties_TextChanged(object sender, EventArgs e) { cmbRapporterenGeselecteerdAdministraties.DataSource = BatchMgr.ZoekKlantrelaties(DataUtilities.Klantrelatielijst, txtRapporterenSelectieAdministraties.Text, false);  cmbRapporterenGeselecteerdAdministraties.DataSource = BatchMgr.ZoekKlantrelaties(DataUtilities.Klantrelatielijst, txtRapporterenSelectieAdministraties.Text, rdbRapporterenKostenplaatsen.Checked);  cmbRapporterenGeselecteerdAdministraties.DisplayMember = "Handelsnaam_Rapportage"; cmbRapporterenGeselecteerdAdministraties.ValueMember = "Handelsnaam_Rapportage"; }
        private void txtRapporterenSelectieConsolidaties_KeyUp(object sender, KeyEventArgs e) { cmbRapporterenGeselecteerdeConsolidaties.DataSource = BatchMgr.ZoekConsolidaties(DataUtilities.Consolidatielijst, txtRapporterenSelectieConsolidaties.Text); cmbRapporterenGeselecteerdeConsolidaties.DisplayMember = "ConsolidatieNaam"; cmbRapporterenGeselecteerdeConsolidaties.ValueMember = "ConsolidatieNaam"; }
        private void txtRapporterenSelectieConsolidaties_TextChanged(object sender, EventArgs e) { cmbRapporterenGeselecteerdeConsolidaties.DataSource = BatchMgr.ZoekConsolidaties(DataUtilities.Consolidatielijst, txtRapporterenSelectieConsolidaties.Text); cmbRapporterenGeselecteerdeConsolidaties.DisplayMember = "ConsolidatieNaam"; cmbRapporterenGeselecteerdeConsolidaties.ValueMember = "ConsolidatieNaam"; }
        /// <summary>
        /// The three source radios, the export choice, the template box and the five period boxes
        /// all route to the one rebuild method below.
        /// </summary>
        private void rdbRapporterenEnkelvoudig_CheckedChanged(object sender, EventArgs e) { SchermAfhandelingRapporteren(); }
        private void rdbRapporterenKostenplaatsen_CheckedChanged(object sender, EventArgs e) { SchermAfhandelingRapporteren(); }
        private void rdbRapporterenGeconsolideerd_CheckedChanged(object sender, EventArgs e) { SchermAfhandelingRapporteren(); }
        private void cmbRapporterenExport_SelectedIndexChanged(object sender, EventArgs e) { SchermAfhandelingRapporteren(); }
        private void txtRapporterenTemplate_TextChanged(object sender, EventArgs e) { SchermAfhandelingRapporteren(); }

        private void btnRapporterenVolledigPadVanTemplate_Click(object sender, EventArgs e)
        {
            OpenFileDialog myDialog = new OpenFileDialog();
            // Only .xlsm templates can be picked. Setting the text fires the template check in
            // SchermAfhandelingRapporteren.
            myDialog.Filter = "Excel (*.xlsm)|*.xlsm";
            // RestoreDirectory puts the process's current directory back after the dialog closes.
            myDialog.RestoreDirectory = true;

            // On Cancel, the template text and the fields it controls stay as they were.
            if (myDialog.ShowDialog() == DialogResult.OK) { txtRapporterenTemplate.Text = myDialog.FileName; }
        }

        private void cmbRapporterenPeriode01_SelectedIndexChanged(object sender, EventArgs e) { SchermAfhandelingRapporteren(); }
        private void cmbRapporterenPeriode02_SelectedIndexChanged(object sender, EventArgs e) { SchermAfhandelingRapporteren(); }
        private void cmbRapporterenPeriode03_SelectedIndexChanged(object sender, EventArgs e) { SchermAfhandelingRapporteren(); }
        private void cmbRapporterenPeriode04_SelectedIndexChanged(object sender, EventArgs e) { SchermAfhandelingRapporteren(); }
        private void cmbRapporterenPeriode05_SelectedIndexChanged(object sender, EventArgs e) { SchermAfhandelingRapporteren(); }

        #endregion

        #region WIJZIGEN UI

        /// <summary>
        /// Previews for the import from and to offsets. This runs whenever either combo box
        /// changes, including when it is bound.
        /// </summary>
        private void SchermAfhandelingInlezen()
        {
            // The false flag asks for a month-year preview, never a year-only one.
            lblInlezenVoorbeeldPeriodeVan.Text = BepaalVoorbeeld(cmbInlezenPeriodeVan.Text, false);
            lblInlezenVoorbeeldPeriodeTM.Text = BepaalVoorbeeld(cmbInlezenPeriodeTM.Text, false);
        }

        private void SchermAfhandelingConsolideren()
        {
            // Consolidation previews use the same month-year form as the import previews.
            lblConsoliderenVoorbeeldPeriodeVan.Text = BepaalVoorbeeld(cmbConsoliderenPeriodeVan.Text, false);
            lblConsoliderenVoorbeeldPeriodeTM.Text = BepaalVoorbeeld(cmbConsoliderenPeriodeTM.Text, false);
        }

        /// <summary>
        /// Rebuilds the report panel after a change of source radio, export type, template or
        /// period. It runs on every keystroke in the template box, since that box is bound to
        /// TextChanged.
        /// </summary>
        private void SchermAfhandelingRapporteren()
        {
            // De administraties zijn niet altijd verplicht te vullen
            lblRapporterenSelectieAdministraties.Visible = rdbRapporterenEnkelvoudig.Checked;
            txtRapporterenSelectieAdministraties.Visible = rdbRapporterenEnkelvoudig.Checked;
            lblRapporterenGeselecteerdeAdministraties.Visible = rdbRapporterenEnkelvoudig.Checked;
            cmbRapporterenGeselecteerdAdministraties.Visible = rdbRapporterenEnkelvoudig.Checked;

            // De consolidaties zijn niet bij de enkelvoudige verplicht te vullen
            lblRapporterenSelectieConsolidaties.Visible = !rdbRapporterenEnkelvoudig.Checked;
            txtRapporterenSelectieConsolidaties.Visible = !rdbRapporterenEnkelvoudig.Checked;
            lblRapporterenGeselecteerdeConsolidaties.Visible = !rdbRapporterenEnkelvoudig.Checked;
            cmbRapporterenGeselecteerdeConsolidaties.Visible = !rdbRapporterenEnkelvoudig.Checked;

            // De administraties zijn niet altijd verplicht te vullen
            lblRapporterenSelectieAdministraties.Visible = rdbRapporterenEnkelvoudig.Checked || rdbRapporterenKostenplaatsen.Checked;
            txtRapporterenSelectieAdministraties.Visible = rdbRapporterenEnkelvoudig.Checked || rdbRapporterenKostenplaatsen.Checked;
            lblRapporterenGeselecteerdeAdministraties.Visible = rdbRapporterenEnkelvoudig.Checked || rdbRapporterenKostenplaatsen.Checked;
            cmbRapporterenGeselecteerdAdministraties.Visible = rdbRapporterenEnkelvoudig.Checked || rdbRapporterenKostenplaatsen.Checked;

            // De consolidaties zijn niet bij de enkelvoudige verplicht te vullen
            lblRapporterenSelectieConsolidaties.Visible = !rdbRapporterenEnkelvoudig.Checked && !rdbRapporterenKostenplaatsen.Checked;
            txtRapporterenSelectieConsolidaties.Visible = !rdbRapporterenEnkelvoudig.Checked && !rdbRapporterenKostenplaatsen.Checked;
            lblRapporterenGeselecteerdeConsolidaties.Visible = !rdbRapporterenEnkelvoudig.Checked && !rdbRapporterenKostenplaatsen.Checked;
            cmbRapporterenGeselecteerdeConsolidaties.Visible = !rdbRapporterenEnkelvoudig.Checked && !rdbRapporterenKostenplaatsen.Checked;

            // De velden voor het bronblad per dochter
            lblRapporterenBronPerDochter.Visible = rdbRapporterenGeconsolideerd.Checked && cmbRapporterenExport.Text == vertalingrapport;
            chkRapporterenBronPerDochter.Visible = rdbRapporterenGeconsolideerd.Checked && cmbRapporterenExport.Text == vertalingrapport;

            // De teksten voor de template
            lblRapporterenTemplate.Visible = cmbRapporterenExport.Text == vertalingrapport;
            txtRapporterenTemplate.Visible = cmbRapporterenExport.Text == vertalingrapport;
            btnRapporterenTemplateBestand.Visible = cmbRapporterenExport.Text == vertalingrapport;
            btnRapporterenTemplateBestand.Visible = cmbRapporterenExport.Text == vertalingrapport;

            // De email velden alleen bij een rapport zichtbaar
            lblRapporterenEmailAdres.Visible = cmbRapporterenExport.Text == vertalingrapport;
            txtRapporterenEmailAdres.Visible = cmbRapporterenExport.Text == vertalingrapport;
            lblRapporterenOnderwerp.Visible = cmbRapporterenExport.Text == vertalingrapport;
            txtRapporterenOnderwerp.Visible = cmbRapporterenExport.Text == vertalingrapport;
 
            // Bij een maandelijkse rapportage is er niet meer dan een periode
            bool meerdereperiodevelden = true;
            // A report template gets a single period field when it has a "JaarBron" sheet but no
            // "Bron" sheet, or when its path contains PREFIX_MAANDOVERZICHT.
            if (cmbRapporterenExport.Text == vertalingrapport && !string.IsNullOrEmpty(txtRapporterenTemplate.Text)) 
            {
                // A missing file, a half-typed path or a file that is not a valid workbook package
                // all fall into the empty catch. meerdereperiodevelden then stays true.
                try
                {
                    // Het opgegeven bestand moet bestaan
                    using (var stream = new System.IO.FileStream(txtRapporterenTemplate.Text, System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.ReadWrite))
                    using (var document = DocumentFormat.OpenXml.Packaging.SpreadsheetDocument.Open(stream, false))
                    {
                        // Sheets are looked up by exact, case-sensitive name in the workbook's
                        // sheet list.
                        var wbPart = document.WorkbookPart;
                        var shOBron = wbPart.Workbook.Descendants<DocumentFormat.OpenXml.Spreadsheet.Sheet>().FirstOrDefault(s => s.Name == "Bron");
                        var shJBron = wbPart.Workbook.Descendants<DocumentFormat.OpenXml.Spreadsheet.Sheet>().FirstOrDefault(s => s.Name == "JaarBron");
                        var shBBron = wbPart.Workbook.Descendants<DocumentFormat.OpenXml.Spreadsheet.Sheet>().FirstOrDefault(s => s.Name == "BudgetBron");

                        // The prefix is matched anywhere in the upper-cased full path, folder
                        // names included, so the test ignores case.
                        if ((shOBron == null && shJBron != null) || txtRapporterenTemplate.Text.ToUpper().IndexOf(PREFIX_MAANDOVERZICHT) >= 0) 
                        {
                            // Example: sheets JaarBron and BudgetBron with no Bron give a single
                            // field. Sheets Bron and JaarBron keep several fields unless the path
                            // contains MO_ somewhere.
                            meerdereperiodevelden = false;
                        }
                    }
                }
                catch { /* als het niet lukt dan worden alle velden zichtbaar gelaten */}
            }

            lblRapporterenPeriode01.Visible = true;
            cmbRapporterenPeriode01.Visible = true;
            lblRapporterenVoorbeeld01.Visible = true;
            lblRapporterenVoorbeeldPeriode01.Visible = true;
            // Field 1 is always shown. Field 2 is shown whenever several periods apply, and fields
            // 3 to 5 only for the report export. For the Xml and dashboard exports
            // meerdereperiodevelden stays true, so fields 1 and 2 serve as from and to.
            lblRapporterenPeriode02.Visible = meerdereperiodevelden;
            cmbRapporterenPeriode02.Visible = meerdereperiodevelden;
            lblRapporterenVoorbeeld02.Visible = meerdereperiodevelden;
            lblRapporterenVoorbeeldPeriode02.Visible = meerdereperiodevelden;
            lblRapporterenPeriode03.Visible = meerdereperiodevelden && cmbRapporterenExport.Text == vertalingrapport;
            cmbRapporterenPeriode03.Visible = meerdereperiodevelden && cmbRapporterenExport.Text == vertalingrapport;
            lblRapporterenVoorbeeld03.Visible = meerdereperiodevelden && cmbRapporterenExport.Text == vertalingrapport;
            lblRapporterenVoorbeeldPeriode03.Visible = meerdereperiodevelden && cmbRapporterenExport.Text == vertalingrapport;
            lblRapporterenPeriode04.Visible = meerdereperiodevelden && cmbRapporterenExport.Text == vertalingrapport;
            cmbRapporterenPeriode04.Visible = meerdereperiodevelden && cmbRapporterenExport.Text == vertalingrapport;
            lblRapporterenVoorbeeld04.Visible = meerdereperiodevelden && cmbRapporterenExport.Text == vertalingrapport;
            lblRapporterenVoorbeeldPeriode04.Visible = meerdereperiodevelden && cmbRapporterenExport.Text == vertalingrapport;
            lblRapporterenPeriode05.Visible = meerdereperiodevelden && cmbRapporterenExport.Text == vertalingrapport;
            cmbRapporterenPeriode05.Visible = meerdereperiodevelden && cmbRapporterenExport.Text == vertalingrapport;
            lblRapporterenVoorbeeld05.Visible = meerdereperiodevelden && cmbRapporterenExport.Text == vertalingrapport;
            lblRapporterenVoorbeeldPeriode05.Visible = meerdereperiodevelden && cmbRapporterenExport.Text == vertalingrapport;

            // Afhankelijk van enkelvoudige of meerdere velden (en uiteraard het type export) moeten de labels worden aangepast
            if (cmbRapporterenExport.Text == vertalingrapport)
            {
                if (meerdereperiodevelden)
                {
                    // With several periods, fields 1 to 5 take the reporting and benchmark labels,
                    // and each preview is recomputed from its own box.
                    lblRapporterenPeriode01.Text = vertalingrapporterenperiode1;
                    lblRapporterenVoorbeeldPeriode01.Text = BepaalVoorbeeld(cmbRapporterenPeriode01.Text, false);
                    lblRapporterenPeriode02.Text = vertalingrapporterenperiode2;
                    lblRapporterenVoorbeeldPeriode02.Text = BepaalVoorbeeld(cmbRapporterenPeriode02.Text, false);
                    lblRapporterenPeriode03.Text = vertalingrapporterenperiode3; 
                    lblRapporterenVoorbeeldPeriode03.Text = BepaalVoorbeeld(cmbRapporterenPeriode03.Text, false);
                    lblRapporterenPeriode04.Text = vertalingrapporterenperiode4;
                    lblRapporterenVoorbeeldPeriode04.Text = BepaalVoorbeeld(cmbRapporterenPeriode04.Text, false);
                    lblRapporterenPeriode05.Text = vertalingrapporterenperiode5;
                    lblRapporterenVoorbeeldPeriode05.Text = BepaalVoorbeeld(cmbRapporterenPeriode05.Text, false);
                }
                else
                {
                    // With one period the label names a year, and the preview shows only the year.
                    lblRapporterenPeriode01.Text = vertalingrapporterenperiode;
                    // The year-only preview follows the month rule of BepaalVoorbeeld. In month 1,
                    // offset 0 therefore already shows the previous year.
                    lblRapporterenVoorbeeldPeriode01.Text = BepaalVoorbeeld(cmbRapporterenPeriode01.Text, true);
                }
            }
            // Only fields 1 and 2 get new labels and previews here. Fields 3 to 5 are hidden for
            // these exports and keep their old texts.
            if (cmbRapporterenExport.Text == vertalinggreyt || cmbRapporterenExport.Text == vertalinglanlerix)
            {
                lblRapporterenPeriode01.Text = vertalingexporterenperiode1;
                lblRapporterenVoorbeeldPeriode01.Text = BepaalVoorbeeld(cmbRapporterenPeriode01.Text, false);
                lblRapporterenPeriode02.Text = vertalingexporterenperiode2;
                lblRapporterenVoorbeeldPeriode02.Text = BepaalVoorbeeld(cmbRapporterenPeriode02.Text, false);
            }

            // Refreshes the administration list with the Kostenplaatsen flag, so the list follows
            // a change of source radio.
            if (rdbRapporterenEnkelvoudig.Checked || rdbRapporterenKostenplaatsen.Checked)
            {
                // Runs on every call, including each keystroke in the template box and each period
                // change, so the search list is rebuilt each time.
                cmbRapporterenGeselecteerdAdministraties.DataSource = BatchMgr.ZoekKlantrelaties(DataUtilities.Klantrelatielijst, txtRapporterenSelectieAdministraties.Text, rdbRapporterenKostenplaatsen.Checked);
                cmbRapporterenGeselecteerdAdministraties.DisplayMember = "Handelsnaam_Rapportage"; cmbRapporterenGeselecteerdAdministraties.ValueMember = "Handelsnaam_Rapportage";
            }
        }
        #endregion
        #endregion

        #region METHODEN

        /// <summary>
        /// Builds the preview for a month offset relative to today. It returns "MM-yyyy", or only
        /// the year when bepjaar is set.
        /// </summary>
        private string BepaalVoorbeeld(string correctie, bool bepjaar)
        {
            // A combo box without a data source has empty text, and the preview then stays blank.
            if (string.IsNullOrEmpty(correctie))
            {
                return "";
            }

            int maand;
            int jaar;
            int correctiemaanden;
            int totaalmaanden;

            // Month and year are read from the clock at the moment the preview is built, so
            // previews shift when the calendar month changes.
            maand = DateTime.Now.Month;
            jaar = DateTime.Now.Year;
            // This throws on text that is not a whole number. The period combo boxes only hold the
            // integers from maanden.
            correctiemaanden = int.Parse(correctie);
            // The extra -1 makes offset 0 the month before the current one. Example: in month 3,
            // offset 0 gives month 2 of the same year and offset -2 gives month 12 of the previous
            // year. In month 1, offset 0 already gives month 12 of the previous year.
            totaalmaanden = jaar * 12 + (maand - 1) - 1 + correctiemaanden;
            // For offsets in -48..48, totaalmaanden stays far above zero, so plain division and
            // remainder give the right year and a month from 1 to 12.
            jaar = totaalmaanden / 12;
            // Example for year Y in month 3 with offset 5: Y*12 + 2 - 1 + 5 = Y*12 + 6, giving
            // month 7 of year Y. With offset 11 the total is Y*12 + 12, giving month 1 of year
            // Y+1.
            maand = totaalmaanden % 12 + 1;
            if (bepjaar)
            {
                // Used only for the single-period report label, where the field stands for a whole
                // year.
                return jaar.ToString();
            }
            // The month is padded to two digits, so month 7 of year Y reads 07-Y.
            return maand.ToString("00") + "-" + jaar;
        }

        #endregion

        #region DESIGNER

        /// <summary>
        /// Holds components created with this container, such as the validation provider. Dispose
        /// releases them through this field.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Carries the single rule, required on txtCode, that ValideerControls checks before
        /// anything is saved.
        /// </summary>
        private ValidationProvider validationProvider;
        private Label lblCode;
        private TextBox txtCode;
        private Label lblOmschrijving;
        private TextBox txtOmschrijving;
        private Panel pnlKnoppen;
        private Label lblOpslaan;
        /// <summary>
        /// Picture box that acts as the save button. Its Click handler is the only place that
        /// writes to taak.
        /// </summary>
        private PictureBox pctbOpslaan;
        private Label lblInlezenPeriodeVan;
        private Label lblInlezenSelectie;
        private TextBox txtInlezenSelectie;
        /// <summary>
        /// All period boxes use DropDownList style. Their text is therefore one of the bound
        /// offsets, or empty before binding, which the int.Parse calls and BepaalVoorbeeld rely on.
        /// </summary>
        private ComboBox cmbInlezenPeriodeVan;
        private GroupBox grpTaak;
        private GroupBox grpInlezen;
        private Label lblInlezenGeselecteerd;
        private ComboBox cmbInlezenGeselecteerd;
        private Label lblInlezenVoorbeeldPeriodeTM;
        private Label lblInlezenVoorbeeldTM;
        private ComboBox cmbInlezenPeriodeTM;
        private Label lblInlezenPeriodeTM;
        private Label lblInlezenVoorbeeldPeriodeVan;
        private Label lblInlezenVoorbeeldVan;
        private Label lblType;
        /// <summary>
        /// Its SelectedIndexChanged swaps the visible panel and reloads that panel from taak.
        /// </summary>
        private ComboBox cmbType;
        private Label lblStart;
        /// <summary>
        /// The custom format shows day, month, year, hours and minutes with up-down buttons, so the
        /// saved Start includes a time of day.
        /// </summary>
        private DateTimePicker dtpStart;
        private Label lblInterval;
        private ComboBox cmbInterval;
        private GroupBox grpConsolidaties;
        private CheckBox chkConsoliderenBudget;
        private Label lblConsoliderenBudget;
        private Label lblConsoliderenGeselecteerd;
        private Label lblConsoliderenVoorbeeldPeriodeTM;
        private ComboBox cmbConsoliderenGeselecteerd;
        private Label lblConsoliderenVoorbeeldTM;
        private TextBox txtConsoliderenSelectie;
        private ComboBox cmbConsoliderenPeriodeTM;
        private Label lblConsoliderenSelectie;
        private Label lblConsoliderenPeriodeTM;
        private Label lblConsoliderenVoorbeeldPeriodeVan;
        private Label lblConsoliderenVoorbeeldVan;
        private ComboBox cmbConsoliderenPeriodeVan;
        private Label lblConsoliderenPeriodeVan;
        private Panel pnlInlezen;
        private Panel pnlConsolidatie;
        private Panel pnlRapporteren;
        private GroupBox grpRapporten;
        private Label lblRapporterenGeselecteerdeAdministraties;
        private Label lblRapporterenVoorbeeldPeriode02;
        private ComboBox cmbRapporterenGeselecteerdAdministraties;
        private Label lblRapporterenVoorbeeld02;
        private TextBox txtRapporterenSelectieAdministraties;
        private ComboBox cmbRapporterenPeriode02;
        private Label lblRapporterenSelectieAdministraties;
        private Label lblRapporterenPeriode02;
        private Label lblRapporterenVoorbeeldPeriode01;
        private Label lblRapporterenVoorbeeld01;
        private ComboBox cmbRapporterenPeriode01;
        private Label lblRapporterenPeriode01;
        private TextBox txtRapporterenOnderwerp;
        private Label lblRapporterenOnderwerp;
        private TextBox txtRapporterenEmailAdres;
        private Label lblRapporterenEmailAdres;
        private Label lblRapporterenExport;
        private ComboBox cmbRapporterenExport;
        private CheckBox chkRapporterenBronPerDochter;
        private Label lblRapporterenBronPerDochter;
        private Label lblRapporterenVoorbeeldPeriode05;
        private Label lblRapporterenVoorbeeld05;
        private ComboBox cmbRapporterenPeriode05;
        private Label lblRapporterenPeriode05;
        private Label lblRapporterenVoorbeeldPeriode04;
        private Label lblRapporterenVoorbeeld04;
        private ComboBox cmbRapporterenPeriode04;
        private Label lblRapporterenPeriode04;
        private Label lblRapporterenVoorbeeldPeriode03;
        private Label lblRapporterenVoorbeeld03;
        private ComboBox cmbRapporterenPeriode03;
        private Label lblRapporterenPeriode03;
        private TextBox txtRapporterenTemplate;
        private Label lblRapporterenTemplate;
        /// <summary>
        /// The three source radios sit directly in grpRapporten. Checking one therefore unchecks
        /// the others, which the save and load branches rely on.
        /// </summary>
        private RadioButton rdbRapporterenGeconsolideerd;
        private RadioButton rdbRapporterenEnkelvoudig;
        private Label lblRapporterenGeselecteerdeConsolidaties;
        private ComboBox cmbRapporterenGeselecteerdeConsolidaties;
        private TextBox txtRapporterenSelectieConsolidaties;
        private Label lblRapporterenSelectieConsolidaties;
        private Button btnRapporterenTemplateBestand;
        private RadioButton rdbRapporterenKostenplaatsen;

        /// <summary>
        /// The container's components are disposed only when disposing is true. The child controls
        /// are released by base.Dispose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// All three type panels sit at the same spot below grpTaak, and
        /// cmbType_SelectedIndexChanged makes one of them visible at a time.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmToevoegenWijzigenTaak));
            ValidationRule validationRule1 = new ValidationRule();
            this.validationProvider = new ValidationProvider(this.components);
            this.txtCode = new TextBox();
            this.grpInlezen = new GroupBox();
            this.lblInlezenGeselecteerd = new Label();
            this.lblInlezenVoorbeeldPeriodeTM = new Label();
            this.cmbInlezenGeselecteerd = new ComboBox();
            this.lblInlezenVoorbeeldTM = new Label();
            this.txtInlezenSelectie = new TextBox();
            this.cmbInlezenPeriodeTM = new ComboBox();
            this.lblInlezenSelectie = new Label();
            this.lblInlezenPeriodeTM = new Label();
            this.lblInlezenVoorbeeldPeriodeVan = new Label();
            this.lblInlezenVoorbeeldVan = new Label();
            this.cmbInlezenPeriodeVan = new ComboBox();
            this.lblInlezenPeriodeVan = new Label();
            this.lblCode = new Label();
            this.lblOmschrijving = new Label();
            this.txtOmschrijving = new TextBox();
            this.pnlKnoppen = new Panel();
            this.lblOpslaan = new Label();
            this.pctbOpslaan = new PictureBox();
            this.grpTaak = new GroupBox();
            this.lblStart = new Label();
            this.cmbType = new ComboBox();
            this.lblType = new Label();
            this.dtpStart = new DateTimePicker();
            this.lblInterval = new Label();
            this.cmbInterval = new ComboBox();
            this.grpConsolidaties = new GroupBox();
            this.chkConsoliderenBudget = new CheckBox();
            this.lblConsoliderenBudget = new Label();
            this.lblConsoliderenGeselecteerd = new Label();
            this.lblConsoliderenVoorbeeldPeriodeTM = new Label();
            this.cmbConsoliderenGeselecteerd = new ComboBox();
            this.lblConsoliderenVoorbeeldTM = new Label();
            this.txtConsoliderenSelectie = new TextBox();
            this.cmbConsoliderenPeriodeTM = new ComboBox();
            this.lblConsoliderenSelectie = new Label();
            this.lblConsoliderenPeriodeTM = new Label();
            this.lblConsoliderenVoorbeeldPeriodeVan = new Label();
            this.lblConsoliderenVoorbeeldVan = new Label();
            this.cmbConsoliderenPeriodeVan = new ComboBox();
            this.lblConsoliderenPeriodeVan = new Label();
            this.pnlInlezen = new Panel();
            this.pnlConsolidatie = new Panel();
            this.pnlRapporteren = new Panel();
            this.grpRapporten = new GroupBox();
            this.btnRapporterenTemplateBestand = new Button();
            this.lblRapporterenGeselecteerdeConsolidaties = new Label();
            this.cmbRapporterenGeselecteerdeConsolidaties = new ComboBox();
            this.rdbRapporterenGeconsolideerd = new RadioButton();
            this.rdbRapporterenEnkelvoudig = new RadioButton();
            this.txtRapporterenOnderwerp = new TextBox();
            this.lblRapporterenOnderwerp = new Label();
            this.txtRapporterenEmailAdres = new TextBox();
            this.lblRapporterenEmailAdres = new Label();
            this.lblRapporterenExport = new Label();
            this.cmbRapporterenExport = new ComboBox();
            this.chkRapporterenBronPerDochter = new CheckBox();
            this.lblRapporterenBronPerDochter = new Label();
            this.lblRapporterenVoorbeeldPeriode05 = new Label();
            this.lblRapporterenVoorbeeld05 = new Label();
            this.cmbRapporterenPeriode05 = new ComboBox();
            this.lblRapporterenPeriode05 = new Label();
            this.lblRapporterenVoorbeeldPeriode04 = new Label();
            this.lblRapporterenVoorbeeld04 = new Label();
            this.cmbRapporterenPeriode04 = new ComboBox();
            this.lblRapporterenPeriode04 = new Label();
            this.lblRapporterenVoorbeeldPeriode03 = new Label();
            this.lblRapporterenVoorbeeld03 = new Label();
            this.cmbRapporterenPeriode03 = new ComboBox();
            this.lblRapporterenPeriode03 = new Label();
            this.txtRapporterenTemplate = new TextBox();
            this.lblRapporterenTemplate = new Label();
            this.lblRapporterenGeselecteerdeAdministraties = new Label();
            this.lblRapporterenVoorbeeldPeriode02 = new Label();
            this.cmbRapporterenGeselecteerdAdministraties = new ComboBox();
            this.lblRapporterenVoorbeeld02 = new Label();
            this.txtRapporterenSelectieAdministraties = new TextBox();
            this.cmbRapporterenPeriode02 = new ComboBox();
            this.lblRapporterenSelectieAdministraties = new Label();
            this.lblRapporterenPeriode02 = new Label();
            this.lblRapporterenVoorbeeldPeriode01 = new Label();
            this.lblRapporterenVoorbeeld01 = new Label();
            this.cmbRapporterenPeriode01 = new ComboBox();
            this.lblRapporterenPeriode01 = new Label();
            this.txtRapporterenSelectieConsolidaties = new TextBox();
            this.lblRapporterenSelectieConsolidaties = new Label();
            this.rdbRapporterenKostenplaatsen = new RadioButton();
            this.grpInlezen.SuspendLayout();
            this.pnlKnoppen.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pctbOpslaan)).BeginInit();
            this.grpTaak.SuspendLayout();
            this.grpConsolidaties.SuspendLayout();
            this.pnlInlezen.SuspendLayout();
            this.pnlConsolidatie.SuspendLayout();
            this.pnlRapporteren.SuspendLayout();
            this.grpRapporten.SuspendLayout();
            this.SuspendLayout();
            // 
            // validationProvider
            // 
            this.validationProvider.Icon = ((System.Drawing.Icon)(resources.GetObject("validationProvider.Icon")));
            // 
            // txtCode
            // 
            this.txtCode.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.txtCode.Location = new System.Drawing.Point(233, 26);
            this.txtCode.Name = "txtCode";
            this.txtCode.Size = new System.Drawing.Size(110, 22);
            this.txtCode.TabIndex = 0;
            validationRule1.IsRequired = true;
            this.validationProvider.SetValidationRule(this.txtCode, validationRule1);
            // 
            // grpInlezen
            // 
            this.grpInlezen.Controls.Add(this.lblInlezenGeselecteerd);
            this.grpInlezen.Controls.Add(this.lblInlezenVoorbeeldPeriodeTM);
            this.grpInlezen.Controls.Add(this.cmbInlezenGeselecteerd);
            this.grpInlezen.Controls.Add(this.lblInlezenVoorbeeldTM);
            this.grpInlezen.Controls.Add(this.txtInlezenSelectie);
            this.grpInlezen.Controls.Add(this.cmbInlezenPeriodeTM);
            this.grpInlezen.Controls.Add(this.lblInlezenSelectie);
            this.grpInlezen.Controls.Add(this.lblInlezenPeriodeTM);
            this.grpInlezen.Controls.Add(this.lblInlezenVoorbeeldPeriodeVan);
            this.grpInlezen.Controls.Add(this.lblInlezenVoorbeeldVan);
            this.grpInlezen.Controls.Add(this.cmbInlezenPeriodeVan);
            this.grpInlezen.Controls.Add(this.lblInlezenPeriodeVan);
            this.grpInlezen.Location = new System.Drawing.Point(34, 3);
            this.grpInlezen.Name = "grpInlezen";
            this.grpInlezen.Size = new System.Drawing.Size(626, 154);
            this.grpInlezen.TabIndex = 0;
            this.grpInlezen.TabStop = false;
            this.grpInlezen.Text = "Taak";
            // 
            // lblInlezenGeselecteerd
            // 
            this.lblInlezenGeselecteerd.AutoSize = true;
            this.lblInlezenGeselecteerd.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblInlezenGeselecteerd.Location = new System.Drawing.Point(26, 62);
            this.lblInlezenGeselecteerd.Name = "lblInlezenGeselecteerd";
            this.lblInlezenGeselecteerd.Size = new System.Drawing.Size(191, 14);
            this.lblInlezenGeselecteerd.TabIndex = 207;
            this.lblInlezenGeselecteerd.Text = "Geselecteerde administraties";
            // 
            // lblInlezenVoorbeeldPeriodeTM
            // 
            this.lblInlezenVoorbeeldPeriodeTM.AutoSize = true;
            this.lblInlezenVoorbeeldPeriodeTM.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblInlezenVoorbeeldPeriodeTM.Location = new System.Drawing.Point(440, 122);
            this.lblInlezenVoorbeeldPeriodeTM.Name = "lblInlezenVoorbeeldPeriodeTM";
            this.lblInlezenVoorbeeldPeriodeTM.Size = new System.Drawing.Size(0, 14);
            this.lblInlezenVoorbeeldPeriodeTM.TabIndex = 211;
            // 
            // cmbInlezenGeselecteerd
            // 
            this.cmbInlezenGeselecteerd.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbInlezenGeselecteerd.FormattingEnabled = true;
            this.cmbInlezenGeselecteerd.Location = new System.Drawing.Point(233, 56);
            this.cmbInlezenGeselecteerd.Name = "cmbInlezenGeselecteerd";
            this.cmbInlezenGeselecteerd.Size = new System.Drawing.Size(359, 22);
            this.cmbInlezenGeselecteerd.TabIndex = 1;
            // 
            // lblInlezenVoorbeeldTM
            // 
            this.lblInlezenVoorbeeldTM.AutoSize = true;
            this.lblInlezenVoorbeeldTM.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblInlezenVoorbeeldTM.Location = new System.Drawing.Point(331, 122);
            this.lblInlezenVoorbeeldTM.Name = "lblInlezenVoorbeeldTM";
            this.lblInlezenVoorbeeldTM.Size = new System.Drawing.Size(75, 14);
            this.lblInlezenVoorbeeldTM.TabIndex = 210;
            this.lblInlezenVoorbeeldTM.Text = "Voorbeeld:";
            // 
            // txtInlezenSelectie
            // 
            this.txtInlezenSelectie.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.txtInlezenSelectie.Location = new System.Drawing.Point(233, 26);
            this.txtInlezenSelectie.Name = "txtInlezenSelectie";
            this.txtInlezenSelectie.Size = new System.Drawing.Size(359, 22);
            this.txtInlezenSelectie.TabIndex = 0;
            this.txtInlezenSelectie.TextChanged += new EventHandler(this.txtInlezenSelectie_TextChanged);
            this.txtInlezenSelectie.KeyUp += new KeyEventHandler(this.txtInlezenSelectie_KeyUp);
            // 
            // cmbInlezenPeriodeTM
            // 
            this.cmbInlezenPeriodeTM.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbInlezenPeriodeTM.FormattingEnabled = true;
            this.cmbInlezenPeriodeTM.Location = new System.Drawing.Point(233, 116);
            this.cmbInlezenPeriodeTM.Name = "cmbInlezenPeriodeTM";
            this.cmbInlezenPeriodeTM.Size = new System.Drawing.Size(65, 22);
            this.cmbInlezenPeriodeTM.TabIndex = 3;
            this.cmbInlezenPeriodeTM.SelectedIndexChanged += new EventHandler(this.cmbInlezenPeriodeTM_SelectedIndexChanged);
            // 
            // lblInlezenSelectie
            // 
            this.lblInlezenSelectie.AutoSize = true;
            this.lblInlezenSelectie.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblInlezenSelectie.Location = new System.Drawing.Point(26, 29);
            this.lblInlezenSelectie.Name = "lblInlezenSelectie";
            this.lblInlezenSelectie.Size = new System.Drawing.Size(149, 14);
            this.lblInlezenSelectie.TabIndex = 198;
            this.lblInlezenSelectie.Text = "Selectie administraties";
            // 
            // lblInlezenPeriodeTM
            // 
            this.lblInlezenPeriodeTM.AutoSize = true;
            this.lblInlezenPeriodeTM.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblInlezenPeriodeTM.Location = new System.Drawing.Point(26, 122);
            this.lblInlezenPeriodeTM.Name = "lblInlezenPeriodeTM";
            this.lblInlezenPeriodeTM.Size = new System.Drawing.Size(126, 14);
            this.lblInlezenPeriodeTM.TabIndex = 208;
            this.lblInlezenPeriodeTM.Text = "Tot en met Periode";
            // 
            // lblInlezenVoorbeeldPeriodeVan
            // 
            this.lblInlezenVoorbeeldPeriodeVan.AutoSize = true;
            this.lblInlezenVoorbeeldPeriodeVan.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblInlezenVoorbeeldPeriodeVan.Location = new System.Drawing.Point(440, 92);
            this.lblInlezenVoorbeeldPeriodeVan.Name = "lblInlezenVoorbeeldPeriodeVan";
            this.lblInlezenVoorbeeldPeriodeVan.Size = new System.Drawing.Size(0, 14);
            this.lblInlezenVoorbeeldPeriodeVan.TabIndex = 207;
            // 
            // lblInlezenVoorbeeldVan
            // 
            this.lblInlezenVoorbeeldVan.AutoSize = true;
            this.lblInlezenVoorbeeldVan.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblInlezenVoorbeeldVan.Location = new System.Drawing.Point(331, 92);
            this.lblInlezenVoorbeeldVan.Name = "lblInlezenVoorbeeldVan";
            this.lblInlezenVoorbeeldVan.Size = new System.Drawing.Size(75, 14);
            this.lblInlezenVoorbeeldVan.TabIndex = 206;
            this.lblInlezenVoorbeeldVan.Text = "Voorbeeld:";
            // 
            // cmbInlezenPeriodeVan
            // 
            this.cmbInlezenPeriodeVan.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbInlezenPeriodeVan.FormattingEnabled = true;
            this.cmbInlezenPeriodeVan.Location = new System.Drawing.Point(233, 86);
            this.cmbInlezenPeriodeVan.Name = "cmbInlezenPeriodeVan";
            this.cmbInlezenPeriodeVan.Size = new System.Drawing.Size(65, 22);
            this.cmbInlezenPeriodeVan.TabIndex = 2;
            this.cmbInlezenPeriodeVan.SelectedIndexChanged += new EventHandler(this.cmbInlezenPeriodeVan_SelectedIndexChanged);
            // 
            // lblInlezenPeriodeVan
            // 
            this.lblInlezenPeriodeVan.AutoSize = true;
            this.lblInlezenPeriodeVan.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblInlezenPeriodeVan.Location = new System.Drawing.Point(26, 92);
            this.lblInlezenPeriodeVan.Name = "lblInlezenPeriodeVan";
            this.lblInlezenPeriodeVan.Size = new System.Drawing.Size(94, 14);
            this.lblInlezenPeriodeVan.TabIndex = 204;
            this.lblInlezenPeriodeVan.Text = "Vanaf Periode";
            // 
            // lblCode
            // 
            this.lblCode.AutoSize = true;
            this.lblCode.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblCode.Location = new System.Drawing.Point(26, 29);
            this.lblCode.Name = "lblCode";
            this.lblCode.Size = new System.Drawing.Size(40, 14);
            this.lblCode.TabIndex = 196;
            this.lblCode.Text = "Code";
            // 
            // lblOmschrijving
            // 
            this.lblOmschrijving.AutoSize = true;
            this.lblOmschrijving.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblOmschrijving.Location = new System.Drawing.Point(26, 59);
            this.lblOmschrijving.Name = "lblOmschrijving";
            this.lblOmschrijving.Size = new System.Drawing.Size(87, 14);
            this.lblOmschrijving.TabIndex = 195;
            this.lblOmschrijving.Text = "Omschrijving";
            // 
            // txtOmschrijving
            // 
            this.txtOmschrijving.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.txtOmschrijving.Location = new System.Drawing.Point(233, 56);
            this.txtOmschrijving.Name = "txtOmschrijving";
            this.txtOmschrijving.Size = new System.Drawing.Size(359, 22);
            this.txtOmschrijving.TabIndex = 1;
            // 
            // pnlKnoppen
            // 
            this.pnlKnoppen.BackColor = System.Drawing.Color.White;
            this.pnlKnoppen.Controls.Add(this.lblOpslaan);
            this.pnlKnoppen.Controls.Add(this.pctbOpslaan);
            this.pnlKnoppen.Dock = DockStyle.Bottom;
            this.pnlKnoppen.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.pnlKnoppen.Location = new System.Drawing.Point(0, 629);
            this.pnlKnoppen.Margin = new Padding(6, 3, 6, 3);
            this.pnlKnoppen.Name = "pnlKnoppen";
            this.pnlKnoppen.Size = new System.Drawing.Size(697, 47);
            this.pnlKnoppen.TabIndex = 43;
            // 
            // lblOpslaan
            // 
            this.lblOpslaan.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.lblOpslaan.AutoSize = true;
            this.lblOpslaan.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.lblOpslaan.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblOpslaan.Location = new System.Drawing.Point(554, 15);
            this.lblOpslaan.Name = "lblOpslaan";
            this.lblOpslaan.Size = new System.Drawing.Size(66, 16);
            this.lblOpslaan.TabIndex = 66;
            this.lblOpslaan.Text = "Opslaan";
            // 
            // pctbOpslaan
            // 
            this.pctbOpslaan.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.pctbOpslaan.Location = new System.Drawing.Point(514, 8);
            this.pctbOpslaan.Margin = new Padding(3, 2, 3, 2);
            this.pctbOpslaan.Name = "pctbOpslaan";
            this.pctbOpslaan.Size = new System.Drawing.Size(147, 30);
            this.pctbOpslaan.TabIndex = 65;
            this.pctbOpslaan.TabStop = false;
            this.pctbOpslaan.Click += new EventHandler(this.pctbOpslaan_Click);
            // 
            // grpTaak
            // 
            this.grpTaak.Controls.Add(this.lblStart);
            this.grpTaak.Controls.Add(this.cmbType);
            this.grpTaak.Controls.Add(this.lblType);
            this.grpTaak.Controls.Add(this.dtpStart);
            this.grpTaak.Controls.Add(this.lblInterval);
            this.grpTaak.Controls.Add(this.cmbInterval);
            this.grpTaak.Controls.Add(this.lblCode);
            this.grpTaak.Controls.Add(this.txtCode);
            this.grpTaak.Controls.Add(this.txtOmschrijving);
            this.grpTaak.Controls.Add(this.lblOmschrijving);
            this.grpTaak.Location = new System.Drawing.Point(34, 12);
            this.grpTaak.Name = "grpTaak";
            this.grpTaak.Size = new System.Drawing.Size(626, 183);
            this.grpTaak.TabIndex = 0;
            this.grpTaak.TabStop = false;
            this.grpTaak.Text = "Instellingen";
            // 
            // lblStart
            // 
            this.lblStart.AutoSize = true;
            this.lblStart.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblStart.Location = new System.Drawing.Point(26, 89);
            this.lblStart.Name = "lblStart";
            this.lblStart.Size = new System.Drawing.Size(38, 14);
            this.lblStart.TabIndex = 212;
            this.lblStart.Text = "Start";
            // 
            // cmbType
            // 
            this.cmbType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbType.FormattingEnabled = true;
            this.cmbType.Location = new System.Drawing.Point(233, 143);
            this.cmbType.Name = "cmbType";
            this.cmbType.Size = new System.Drawing.Size(173, 22);
            this.cmbType.TabIndex = 4;
            this.cmbType.SelectedIndexChanged += new EventHandler(this.cmbType_SelectedIndexChanged);
            // 
            // lblType
            // 
            this.lblType.AutoSize = true;
            this.lblType.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblType.Location = new System.Drawing.Point(26, 149);
            this.lblType.Name = "lblType";
            this.lblType.Size = new System.Drawing.Size(36, 14);
            this.lblType.TabIndex = 208;
            this.lblType.Text = "Type";
            // 
            // dtpStart
            // 
            this.dtpStart.CustomFormat = "dd-MM-yyyy HH:mm";
            this.dtpStart.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.dtpStart.Format = DateTimePickerFormat.Custom;
            this.dtpStart.Location = new System.Drawing.Point(233, 83);
            this.dtpStart.Name = "dtpStart";
            this.dtpStart.ShowUpDown = true;
            this.dtpStart.Size = new System.Drawing.Size(143, 22);
            this.dtpStart.TabIndex = 2;
            // 
            // lblInterval
            // 
            this.lblInterval.AutoSize = true;
            this.lblInterval.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblInterval.Location = new System.Drawing.Point(26, 119);
            this.lblInterval.Name = "lblInterval";
            this.lblInterval.Size = new System.Drawing.Size(56, 14);
            this.lblInterval.TabIndex = 210;
            this.lblInterval.Text = "Interval";
            // 
            // cmbInterval
            // 
            this.cmbInterval.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbInterval.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.cmbInterval.FormattingEnabled = true;
            this.cmbInterval.Location = new System.Drawing.Point(233, 113);
            this.cmbInterval.Name = "cmbInterval";
            this.cmbInterval.Size = new System.Drawing.Size(173, 22);
            this.cmbInterval.TabIndex = 3;
            // 
            // grpConsolidaties
            // 
            this.grpConsolidaties.Controls.Add(this.chkConsoliderenBudget);
            this.grpConsolidaties.Controls.Add(this.lblConsoliderenBudget);
            this.grpConsolidaties.Controls.Add(this.lblConsoliderenGeselecteerd);
            this.grpConsolidaties.Controls.Add(this.lblConsoliderenVoorbeeldPeriodeTM);
            this.grpConsolidaties.Controls.Add(this.cmbConsoliderenGeselecteerd);
            this.grpConsolidaties.Controls.Add(this.lblConsoliderenVoorbeeldTM);
            this.grpConsolidaties.Controls.Add(this.txtConsoliderenSelectie);
            this.grpConsolidaties.Controls.Add(this.cmbConsoliderenPeriodeTM);
            this.grpConsolidaties.Controls.Add(this.lblConsoliderenSelectie);
            this.grpConsolidaties.Controls.Add(this.lblConsoliderenPeriodeTM);
            this.grpConsolidaties.Controls.Add(this.lblConsoliderenVoorbeeldPeriodeVan);
            this.grpConsolidaties.Controls.Add(this.lblConsoliderenVoorbeeldVan);
            this.grpConsolidaties.Controls.Add(this.cmbConsoliderenPeriodeVan);
            this.grpConsolidaties.Controls.Add(this.lblConsoliderenPeriodeVan);
            this.grpConsolidaties.Location = new System.Drawing.Point(34, 3);
            this.grpConsolidaties.Name = "grpConsolidaties";
            this.grpConsolidaties.Size = new System.Drawing.Size(626, 182);
            this.grpConsolidaties.TabIndex = 0;
            this.grpConsolidaties.TabStop = false;
            this.grpConsolidaties.Text = "Taak";
            // 
            // chkConsoliderenBudget
            // 
            this.chkConsoliderenBudget.AutoSize = true;
            this.chkConsoliderenBudget.Location = new System.Drawing.Point(233, 93);
            this.chkConsoliderenBudget.Name = "chkConsoliderenBudget";
            this.chkConsoliderenBudget.Size = new System.Drawing.Size(15, 14);
            this.chkConsoliderenBudget.TabIndex = 213;
            this.chkConsoliderenBudget.UseVisualStyleBackColor = true;
            // 
            // lblConsoliderenBudget
            // 
            this.lblConsoliderenBudget.AutoSize = true;
            this.lblConsoliderenBudget.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblConsoliderenBudget.Location = new System.Drawing.Point(26, 92);
            this.lblConsoliderenBudget.Name = "lblConsoliderenBudget";
            this.lblConsoliderenBudget.Size = new System.Drawing.Size(52, 14);
            this.lblConsoliderenBudget.TabIndex = 212;
            this.lblConsoliderenBudget.Text = "Budget";
            // 
            // lblConsoliderenGeselecteerd
            // 
            this.lblConsoliderenGeselecteerd.AutoSize = true;
            this.lblConsoliderenGeselecteerd.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblConsoliderenGeselecteerd.Location = new System.Drawing.Point(26, 62);
            this.lblConsoliderenGeselecteerd.Name = "lblConsoliderenGeselecteerd";
            this.lblConsoliderenGeselecteerd.Size = new System.Drawing.Size(184, 14);
            this.lblConsoliderenGeselecteerd.TabIndex = 207;
            this.lblConsoliderenGeselecteerd.Text = "Geselecteerde consolidaties";
            // 
            // lblConsoliderenVoorbeeldPeriodeTM
            // 
            this.lblConsoliderenVoorbeeldPeriodeTM.AutoSize = true;
            this.lblConsoliderenVoorbeeldPeriodeTM.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblConsoliderenVoorbeeldPeriodeTM.Location = new System.Drawing.Point(440, 152);
            this.lblConsoliderenVoorbeeldPeriodeTM.Name = "lblConsoliderenVoorbeeldPeriodeTM";
            this.lblConsoliderenVoorbeeldPeriodeTM.Size = new System.Drawing.Size(0, 14);
            this.lblConsoliderenVoorbeeldPeriodeTM.TabIndex = 211;
            // 
            // cmbConsoliderenGeselecteerd
            // 
            this.cmbConsoliderenGeselecteerd.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbConsoliderenGeselecteerd.FormattingEnabled = true;
            this.cmbConsoliderenGeselecteerd.Location = new System.Drawing.Point(233, 56);
            this.cmbConsoliderenGeselecteerd.Name = "cmbConsoliderenGeselecteerd";
            this.cmbConsoliderenGeselecteerd.Size = new System.Drawing.Size(359, 22);
            this.cmbConsoliderenGeselecteerd.TabIndex = 1;
            // 
            // lblConsoliderenVoorbeeldTM
            // 
            this.lblConsoliderenVoorbeeldTM.AutoSize = true;
            this.lblConsoliderenVoorbeeldTM.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblConsoliderenVoorbeeldTM.Location = new System.Drawing.Point(331, 152);
            this.lblConsoliderenVoorbeeldTM.Name = "lblConsoliderenVoorbeeldTM";
            this.lblConsoliderenVoorbeeldTM.Size = new System.Drawing.Size(75, 14);
            this.lblConsoliderenVoorbeeldTM.TabIndex = 210;
            this.lblConsoliderenVoorbeeldTM.Text = "Voorbeeld:";
            // 
            // txtConsoliderenSelectie
            // 
            this.txtConsoliderenSelectie.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.txtConsoliderenSelectie.Location = new System.Drawing.Point(233, 26);
            this.txtConsoliderenSelectie.Name = "txtConsoliderenSelectie";
            this.txtConsoliderenSelectie.Size = new System.Drawing.Size(359, 22);
            this.txtConsoliderenSelectie.TabIndex = 0;
            this.txtConsoliderenSelectie.TextChanged += new EventHandler(this.txtConsoliderenSelectie_TextChanged);
            this.txtConsoliderenSelectie.KeyUp += new KeyEventHandler(this.txtConsoliderenSelectie_KeyUp);
            // 
            // cmbConsoliderenPeriodeTM
            // 
            this.cmbConsoliderenPeriodeTM.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbConsoliderenPeriodeTM.FormattingEnabled = true;
            this.cmbConsoliderenPeriodeTM.Location = new System.Drawing.Point(233, 149);
            this.cmbConsoliderenPeriodeTM.Name = "cmbConsoliderenPeriodeTM";
            this.cmbConsoliderenPeriodeTM.Size = new System.Drawing.Size(65, 22);
            this.cmbConsoliderenPeriodeTM.TabIndex = 3;
            this.cmbConsoliderenPeriodeTM.SelectedIndexChanged += new EventHandler(this.cmbConsoliderenPeriodeTM_SelectedIndexChanged);
            // 
            // lblConsoliderenSelectie
            // 
            this.lblConsoliderenSelectie.AutoSize = true;
            this.lblConsoliderenSelectie.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblConsoliderenSelectie.Location = new System.Drawing.Point(26, 29);
            this.lblConsoliderenSelectie.Name = "lblConsoliderenSelectie";
            this.lblConsoliderenSelectie.Size = new System.Drawing.Size(142, 14);
            this.lblConsoliderenSelectie.TabIndex = 198;
            this.lblConsoliderenSelectie.Text = "Selectie consolidaties";
            // 
            // lblConsoliderenPeriodeTM
            // 
            this.lblConsoliderenPeriodeTM.AutoSize = true;
            this.lblConsoliderenPeriodeTM.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblConsoliderenPeriodeTM.Location = new System.Drawing.Point(26, 152);
            this.lblConsoliderenPeriodeTM.Name = "lblConsoliderenPeriodeTM";
            this.lblConsoliderenPeriodeTM.Size = new System.Drawing.Size(126, 14);
            this.lblConsoliderenPeriodeTM.TabIndex = 208;
            this.lblConsoliderenPeriodeTM.Text = "Tot en met Periode";
            // 
            // lblConsoliderenVoorbeeldPeriodeVan
            // 
            this.lblConsoliderenVoorbeeldPeriodeVan.AutoSize = true;
            this.lblConsoliderenVoorbeeldPeriodeVan.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblConsoliderenVoorbeeldPeriodeVan.Location = new System.Drawing.Point(440, 122);
            this.lblConsoliderenVoorbeeldPeriodeVan.Name = "lblConsoliderenVoorbeeldPeriodeVan";
            this.lblConsoliderenVoorbeeldPeriodeVan.Size = new System.Drawing.Size(0, 14);
            this.lblConsoliderenVoorbeeldPeriodeVan.TabIndex = 207;
            // 
            // lblConsoliderenVoorbeeldVan
            // 
            this.lblConsoliderenVoorbeeldVan.AutoSize = true;
            this.lblConsoliderenVoorbeeldVan.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblConsoliderenVoorbeeldVan.Location = new System.Drawing.Point(331, 122);
            this.lblConsoliderenVoorbeeldVan.Name = "lblConsoliderenVoorbeeldVan";
            this.lblConsoliderenVoorbeeldVan.Size = new System.Drawing.Size(75, 14);
            this.lblConsoliderenVoorbeeldVan.TabIndex = 206;
            this.lblConsoliderenVoorbeeldVan.Text = "Voorbeeld:";
            // 
            // cmbConsoliderenPeriodeVan
            // 
            this.cmbConsoliderenPeriodeVan.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbConsoliderenPeriodeVan.FormattingEnabled = true;
            this.cmbConsoliderenPeriodeVan.Location = new System.Drawing.Point(233, 119);
            this.cmbConsoliderenPeriodeVan.Name = "cmbConsoliderenPeriodeVan";
            this.cmbConsoliderenPeriodeVan.Size = new System.Drawing.Size(65, 22);
            this.cmbConsoliderenPeriodeVan.TabIndex = 2;
            this.cmbConsoliderenPeriodeVan.SelectedIndexChanged += new EventHandler(this.cmbConsoliderenPeriodeVan_SelectedIndexChanged);
            // 
            // lblConsoliderenPeriodeVan
            // 
            this.lblConsoliderenPeriodeVan.AutoSize = true;
            this.lblConsoliderenPeriodeVan.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblConsoliderenPeriodeVan.Location = new System.Drawing.Point(26, 122);
            this.lblConsoliderenPeriodeVan.Name = "lblConsoliderenPeriodeVan";
            this.lblConsoliderenPeriodeVan.Size = new System.Drawing.Size(94, 14);
            this.lblConsoliderenPeriodeVan.TabIndex = 204;
            this.lblConsoliderenPeriodeVan.Text = "Vanaf Periode";
            // 
            // pnlInlezen
            // 
            this.pnlInlezen.Controls.Add(this.grpInlezen);
            this.pnlInlezen.Location = new System.Drawing.Point(0, 201);
            this.pnlInlezen.Name = "pnlInlezen";
            this.pnlInlezen.Size = new System.Drawing.Size(694, 165);
            this.pnlInlezen.TabIndex = 44;
            // 
            // pnlConsolidatie
            // 
            this.pnlConsolidatie.Controls.Add(this.grpConsolidaties);
            this.pnlConsolidatie.Location = new System.Drawing.Point(0, 201);
            this.pnlConsolidatie.Name = "pnlConsolidatie";
            this.pnlConsolidatie.Size = new System.Drawing.Size(694, 194);
            this.pnlConsolidatie.TabIndex = 45;
            // 
            // pnlRapporteren
            // 
            this.pnlRapporteren.Controls.Add(this.grpRapporten);
            this.pnlRapporteren.Location = new System.Drawing.Point(0, 201);
            this.pnlRapporteren.Name = "pnlRapporteren";
            this.pnlRapporteren.Size = new System.Drawing.Size(694, 422);
            this.pnlRapporteren.TabIndex = 46;
            // 
            // grpRapporten
            // 
            this.grpRapporten.Controls.Add(this.rdbRapporterenKostenplaatsen);
            this.grpRapporten.Controls.Add(this.btnRapporterenTemplateBestand);
            this.grpRapporten.Controls.Add(this.lblRapporterenGeselecteerdeConsolidaties);
            this.grpRapporten.Controls.Add(this.cmbRapporterenGeselecteerdeConsolidaties);
            this.grpRapporten.Controls.Add(this.rdbRapporterenGeconsolideerd);
            this.grpRapporten.Controls.Add(this.rdbRapporterenEnkelvoudig);
            this.grpRapporten.Controls.Add(this.txtRapporterenOnderwerp);
            this.grpRapporten.Controls.Add(this.lblRapporterenOnderwerp);
            this.grpRapporten.Controls.Add(this.txtRapporterenEmailAdres);
            this.grpRapporten.Controls.Add(this.lblRapporterenEmailAdres);
            this.grpRapporten.Controls.Add(this.lblRapporterenExport);
            this.grpRapporten.Controls.Add(this.cmbRapporterenExport);
            this.grpRapporten.Controls.Add(this.chkRapporterenBronPerDochter);
            this.grpRapporten.Controls.Add(this.lblRapporterenBronPerDochter);
            this.grpRapporten.Controls.Add(this.lblRapporterenVoorbeeldPeriode05);
            this.grpRapporten.Controls.Add(this.lblRapporterenVoorbeeld05);
            this.grpRapporten.Controls.Add(this.cmbRapporterenPeriode05);
            this.grpRapporten.Controls.Add(this.lblRapporterenPeriode05);
            this.grpRapporten.Controls.Add(this.lblRapporterenVoorbeeldPeriode04);
            this.grpRapporten.Controls.Add(this.lblRapporterenVoorbeeld04);
            this.grpRapporten.Controls.Add(this.cmbRapporterenPeriode04);
            this.grpRapporten.Controls.Add(this.lblRapporterenPeriode04);
            this.grpRapporten.Controls.Add(this.lblRapporterenVoorbeeldPeriode03);
            this.grpRapporten.Controls.Add(this.lblRapporterenVoorbeeld03);
            this.grpRapporten.Controls.Add(this.cmbRapporterenPeriode03);
            this.grpRapporten.Controls.Add(this.lblRapporterenPeriode03);
            this.grpRapporten.Controls.Add(this.txtRapporterenTemplate);
            this.grpRapporten.Controls.Add(this.lblRapporterenTemplate);
            this.grpRapporten.Controls.Add(this.lblRapporterenGeselecteerdeAdministraties);
            this.grpRapporten.Controls.Add(this.lblRapporterenVoorbeeldPeriode02);
            this.grpRapporten.Controls.Add(this.cmbRapporterenGeselecteerdAdministraties);
            this.grpRapporten.Controls.Add(this.lblRapporterenVoorbeeld02);
            this.grpRapporten.Controls.Add(this.txtRapporterenSelectieAdministraties);
            this.grpRapporten.Controls.Add(this.cmbRapporterenPeriode02);
            this.grpRapporten.Controls.Add(this.lblRapporterenSelectieAdministraties);
            this.grpRapporten.Controls.Add(this.lblRapporterenPeriode02);
            this.grpRapporten.Controls.Add(this.lblRapporterenVoorbeeldPeriode01);
            this.grpRapporten.Controls.Add(this.lblRapporterenVoorbeeld01);
            this.grpRapporten.Controls.Add(this.cmbRapporterenPeriode01);
            this.grpRapporten.Controls.Add(this.lblRapporterenPeriode01);
            this.grpRapporten.Controls.Add(this.txtRapporterenSelectieConsolidaties);
            this.grpRapporten.Controls.Add(this.lblRapporterenSelectieConsolidaties);
            this.grpRapporten.Location = new System.Drawing.Point(34, 3);
            this.grpRapporten.Name = "grpRapporten";
            this.grpRapporten.Size = new System.Drawing.Size(626, 413);
            this.grpRapporten.TabIndex = 0;
            this.grpRapporten.TabStop = false;
            this.grpRapporten.Text = "Taak";
            // 
            // btnRapporterenTemplateBestand
            // 
            this.btnRapporterenTemplateBestand.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnRapporterenTemplateBestand.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.btnRapporterenTemplateBestand.Image = ((System.Drawing.Image)(resources.GetObject("btnRapporterenTemplateBestand.Image")));
            this.btnRapporterenTemplateBestand.Location = new System.Drawing.Point(550, 133);
            this.btnRapporterenTemplateBestand.Name = "btnRapporterenTemplateBestand";
            this.btnRapporterenTemplateBestand.Size = new System.Drawing.Size(42, 25);
            this.btnRapporterenTemplateBestand.TabIndex = 240;
            this.btnRapporterenTemplateBestand.Tag = "File";
            this.btnRapporterenTemplateBestand.UseVisualStyleBackColor = true;
            this.btnRapporterenTemplateBestand.Click += new EventHandler(this.btnRapporterenVolledigPadVanTemplate_Click);
            // 
            // lblRapporterenGeselecteerdeConsolidaties
            // 
            this.lblRapporterenGeselecteerdeConsolidaties.AutoSize = true;
            this.lblRapporterenGeselecteerdeConsolidaties.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblRapporterenGeselecteerdeConsolidaties.Location = new System.Drawing.Point(26, 78);
            this.lblRapporterenGeselecteerdeConsolidaties.Name = "lblRapporterenGeselecteerdeConsolidaties";
            this.lblRapporterenGeselecteerdeConsolidaties.Size = new System.Drawing.Size(184, 14);
            this.lblRapporterenGeselecteerdeConsolidaties.TabIndex = 239;
            this.lblRapporterenGeselecteerdeConsolidaties.Text = "Geselecteerde consolidaties";
            // 
            // cmbRapporterenGeselecteerdeConsolidaties
            // 
            this.cmbRapporterenGeselecteerdeConsolidaties.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbRapporterenGeselecteerdeConsolidaties.FormattingEnabled = true;
            this.cmbRapporterenGeselecteerdeConsolidaties.Location = new System.Drawing.Point(233, 75);
            this.cmbRapporterenGeselecteerdeConsolidaties.Name = "cmbRapporterenGeselecteerdeConsolidaties";
            this.cmbRapporterenGeselecteerdeConsolidaties.Size = new System.Drawing.Size(359, 22);
            this.cmbRapporterenGeselecteerdeConsolidaties.TabIndex = 237;
            this.cmbRapporterenGeselecteerdeConsolidaties.Visible = false;
            // 
            // rdbRapporterenGeconsolideerd
            // 
            this.rdbRapporterenGeconsolideerd.AutoSize = true;
            this.rdbRapporterenGeconsolideerd.Location = new System.Drawing.Point(470, 20);
            this.rdbRapporterenGeconsolideerd.Name = "rdbRapporterenGeconsolideerd";
            this.rdbRapporterenGeconsolideerd.Size = new System.Drawing.Size(122, 18);
            this.rdbRapporterenGeconsolideerd.TabIndex = 1;
            this.rdbRapporterenGeconsolideerd.TabStop = true;
            this.rdbRapporterenGeconsolideerd.Text = "Geconsolideerd";
            this.rdbRapporterenGeconsolideerd.UseVisualStyleBackColor = true;
            this.rdbRapporterenGeconsolideerd.CheckedChanged += new EventHandler(this.rdbRapporterenGeconsolideerd_CheckedChanged);
            // 
            // rdbRapporterenEnkelvoudig
            // 
            this.rdbRapporterenEnkelvoudig.AutoSize = true;
            this.rdbRapporterenEnkelvoudig.Location = new System.Drawing.Point(233, 20);
            this.rdbRapporterenEnkelvoudig.Name = "rdbRapporterenEnkelvoudig";
            this.rdbRapporterenEnkelvoudig.Size = new System.Drawing.Size(101, 18);
            this.rdbRapporterenEnkelvoudig.TabIndex = 0;
            this.rdbRapporterenEnkelvoudig.TabStop = true;
            this.rdbRapporterenEnkelvoudig.Text = "Enkelvoudig";
            this.rdbRapporterenEnkelvoudig.UseVisualStyleBackColor = true;
            this.rdbRapporterenEnkelvoudig.CheckedChanged += new EventHandler(this.rdbRapporterenEnkelvoudig_CheckedChanged);
            // 
            // txtRapporterenOnderwerp
            // 
            this.txtRapporterenOnderwerp.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.txtRapporterenOnderwerp.Location = new System.Drawing.Point(233, 378);
            this.txtRapporterenOnderwerp.Name = "txtRapporterenOnderwerp";
            this.txtRapporterenOnderwerp.Size = new System.Drawing.Size(359, 22);
            this.txtRapporterenOnderwerp.TabIndex = 13;
            // 
            // lblRapporterenOnderwerp
            // 
            this.lblRapporterenOnderwerp.AutoSize = true;
            this.lblRapporterenOnderwerp.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblRapporterenOnderwerp.Location = new System.Drawing.Point(26, 381);
            this.lblRapporterenOnderwerp.Name = "lblRapporterenOnderwerp";
            this.lblRapporterenOnderwerp.Size = new System.Drawing.Size(78, 14);
            this.lblRapporterenOnderwerp.TabIndex = 235;
            this.lblRapporterenOnderwerp.Text = "Onderwerp";
            // 
            // txtRapporterenEmailAdres
            // 
            this.txtRapporterenEmailAdres.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.txtRapporterenEmailAdres.Location = new System.Drawing.Point(233, 348);
            this.txtRapporterenEmailAdres.Name = "txtRapporterenEmailAdres";
            this.txtRapporterenEmailAdres.Size = new System.Drawing.Size(359, 22);
            this.txtRapporterenEmailAdres.TabIndex = 12;
            // 
            // lblRapporterenEmailAdres
            // 
            this.lblRapporterenEmailAdres.AutoSize = true;
            this.lblRapporterenEmailAdres.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblRapporterenEmailAdres.Location = new System.Drawing.Point(26, 351);
            this.lblRapporterenEmailAdres.Name = "lblRapporterenEmailAdres";
            this.lblRapporterenEmailAdres.Size = new System.Drawing.Size(85, 14);
            this.lblRapporterenEmailAdres.TabIndex = 233;
            this.lblRapporterenEmailAdres.Text = "E-mail adres";
            // 
            // lblRapporterenExport
            // 
            this.lblRapporterenExport.AutoSize = true;
            this.lblRapporterenExport.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblRapporterenExport.Location = new System.Drawing.Point(26, 108);
            this.lblRapporterenExport.Name = "lblRapporterenExport";
            this.lblRapporterenExport.Size = new System.Drawing.Size(48, 14);
            this.lblRapporterenExport.TabIndex = 231;
            this.lblRapporterenExport.Text = "Export";
            // 
            // cmbRapporterenExport
            // 
            this.cmbRapporterenExport.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbRapporterenExport.FormattingEnabled = true;
            this.cmbRapporterenExport.Location = new System.Drawing.Point(233, 105);
            this.cmbRapporterenExport.Name = "cmbRapporterenExport";
            this.cmbRapporterenExport.Size = new System.Drawing.Size(130, 22);
            this.cmbRapporterenExport.TabIndex = 4;
            this.cmbRapporterenExport.SelectedIndexChanged += new EventHandler(this.cmbRapporterenExport_SelectedIndexChanged);
            // 
            // chkRapporterenBronPerDochter
            // 
            this.chkRapporterenBronPerDochter.AutoSize = true;
            this.chkRapporterenBronPerDochter.Location = new System.Drawing.Point(233, 320);
            this.chkRapporterenBronPerDochter.Name = "chkRapporterenBronPerDochter";
            this.chkRapporterenBronPerDochter.Size = new System.Drawing.Size(15, 14);
            this.chkRapporterenBronPerDochter.TabIndex = 11;
            this.chkRapporterenBronPerDochter.UseVisualStyleBackColor = true;
            // 
            // lblRapporterenBronPerDochter
            // 
            this.lblRapporterenBronPerDochter.AutoSize = true;
            this.lblRapporterenBronPerDochter.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblRapporterenBronPerDochter.Location = new System.Drawing.Point(26, 321);
            this.lblRapporterenBronPerDochter.Name = "lblRapporterenBronPerDochter";
            this.lblRapporterenBronPerDochter.Size = new System.Drawing.Size(140, 14);
            this.lblRapporterenBronPerDochter.TabIndex = 228;
            this.lblRapporterenBronPerDochter.Text = "Bronblad per dochter";
            // 
            // lblRapporterenVoorbeeldPeriode05
            // 
            this.lblRapporterenVoorbeeldPeriode05.AutoSize = true;
            this.lblRapporterenVoorbeeldPeriode05.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblRapporterenVoorbeeldPeriode05.Location = new System.Drawing.Point(440, 291);
            this.lblRapporterenVoorbeeldPeriode05.Name = "lblRapporterenVoorbeeldPeriode05";
            this.lblRapporterenVoorbeeldPeriode05.Size = new System.Drawing.Size(0, 14);
            this.lblRapporterenVoorbeeldPeriode05.TabIndex = 227;
            // 
            // lblRapporterenVoorbeeld05
            // 
            this.lblRapporterenVoorbeeld05.AutoSize = true;
            this.lblRapporterenVoorbeeld05.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblRapporterenVoorbeeld05.Location = new System.Drawing.Point(331, 291);
            this.lblRapporterenVoorbeeld05.Name = "lblRapporterenVoorbeeld05";
            this.lblRapporterenVoorbeeld05.Size = new System.Drawing.Size(75, 14);
            this.lblRapporterenVoorbeeld05.TabIndex = 226;
            this.lblRapporterenVoorbeeld05.Text = "Voorbeeld:";
            // 
            // cmbRapporterenPeriode05
            // 
            this.cmbRapporterenPeriode05.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbRapporterenPeriode05.FormattingEnabled = true;
            this.cmbRapporterenPeriode05.Location = new System.Drawing.Point(233, 288);
            this.cmbRapporterenPeriode05.Name = "cmbRapporterenPeriode05";
            this.cmbRapporterenPeriode05.Size = new System.Drawing.Size(65, 22);
            this.cmbRapporterenPeriode05.TabIndex = 10;
            this.cmbRapporterenPeriode05.SelectedIndexChanged += new EventHandler(this.cmbRapporterenPeriode05_SelectedIndexChanged);
            // 
            // lblRapporterenPeriode05
            // 
            this.lblRapporterenPeriode05.AutoSize = true;
            this.lblRapporterenPeriode05.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblRapporterenPeriode05.Location = new System.Drawing.Point(26, 291);
            this.lblRapporterenPeriode05.Name = "lblRapporterenPeriode05";
            this.lblRapporterenPeriode05.Size = new System.Drawing.Size(177, 14);
            this.lblRapporterenPeriode05.TabIndex = 225;
            this.lblRapporterenPeriode05.Text = "Periode 05 (nu - maanden)";
            // 
            // lblRapporterenVoorbeeldPeriode04
            // 
            this.lblRapporterenVoorbeeldPeriode04.AutoSize = true;
            this.lblRapporterenVoorbeeldPeriode04.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblRapporterenVoorbeeldPeriode04.Location = new System.Drawing.Point(440, 261);
            this.lblRapporterenVoorbeeldPeriode04.Name = "lblRapporterenVoorbeeldPeriode04";
            this.lblRapporterenVoorbeeldPeriode04.Size = new System.Drawing.Size(0, 14);
            this.lblRapporterenVoorbeeldPeriode04.TabIndex = 223;
            // 
            // lblRapporterenVoorbeeld04
            // 
            this.lblRapporterenVoorbeeld04.AutoSize = true;
            this.lblRapporterenVoorbeeld04.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblRapporterenVoorbeeld04.Location = new System.Drawing.Point(331, 261);
            this.lblRapporterenVoorbeeld04.Name = "lblRapporterenVoorbeeld04";
            this.lblRapporterenVoorbeeld04.Size = new System.Drawing.Size(75, 14);
            this.lblRapporterenVoorbeeld04.TabIndex = 222;
            this.lblRapporterenVoorbeeld04.Text = "Voorbeeld:";
            // 
            // cmbRapporterenPeriode04
            // 
            this.cmbRapporterenPeriode04.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbRapporterenPeriode04.FormattingEnabled = true;
            this.cmbRapporterenPeriode04.Location = new System.Drawing.Point(233, 258);
            this.cmbRapporterenPeriode04.Name = "cmbRapporterenPeriode04";
            this.cmbRapporterenPeriode04.Size = new System.Drawing.Size(65, 22);
            this.cmbRapporterenPeriode04.TabIndex = 9;
            this.cmbRapporterenPeriode04.SelectedIndexChanged += new EventHandler(this.cmbRapporterenPeriode04_SelectedIndexChanged);
            // 
            // lblRapporterenPeriode04
            // 
            this.lblRapporterenPeriode04.AutoSize = true;
            this.lblRapporterenPeriode04.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblRapporterenPeriode04.Location = new System.Drawing.Point(26, 261);
            this.lblRapporterenPeriode04.Name = "lblRapporterenPeriode04";
            this.lblRapporterenPeriode04.Size = new System.Drawing.Size(177, 14);
            this.lblRapporterenPeriode04.TabIndex = 221;
            this.lblRapporterenPeriode04.Text = "Periode 04 (nu - maanden)";
            // 
            // lblRapporterenVoorbeeldPeriode03
            // 
            this.lblRapporterenVoorbeeldPeriode03.AutoSize = true;
            this.lblRapporterenVoorbeeldPeriode03.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblRapporterenVoorbeeldPeriode03.Location = new System.Drawing.Point(440, 231);
            this.lblRapporterenVoorbeeldPeriode03.Name = "lblRapporterenVoorbeeldPeriode03";
            this.lblRapporterenVoorbeeldPeriode03.Size = new System.Drawing.Size(0, 14);
            this.lblRapporterenVoorbeeldPeriode03.TabIndex = 219;
            // 
            // lblRapporterenVoorbeeld03
            // 
            this.lblRapporterenVoorbeeld03.AutoSize = true;
            this.lblRapporterenVoorbeeld03.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblRapporterenVoorbeeld03.Location = new System.Drawing.Point(331, 231);
            this.lblRapporterenVoorbeeld03.Name = "lblRapporterenVoorbeeld03";
            this.lblRapporterenVoorbeeld03.Size = new System.Drawing.Size(75, 14);
            this.lblRapporterenVoorbeeld03.TabIndex = 218;
            this.lblRapporterenVoorbeeld03.Text = "Voorbeeld:";
            // 
            // cmbRapporterenPeriode03
            // 
            this.cmbRapporterenPeriode03.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbRapporterenPeriode03.FormattingEnabled = true;
            this.cmbRapporterenPeriode03.Location = new System.Drawing.Point(233, 225);
            this.cmbRapporterenPeriode03.Name = "cmbRapporterenPeriode03";
            this.cmbRapporterenPeriode03.Size = new System.Drawing.Size(65, 22);
            this.cmbRapporterenPeriode03.TabIndex = 8;
            this.cmbRapporterenPeriode03.SelectedIndexChanged += new EventHandler(this.cmbRapporterenPeriode03_SelectedIndexChanged);
            // 
            // lblRapporterenPeriode03
            // 
            this.lblRapporterenPeriode03.AutoSize = true;
            this.lblRapporterenPeriode03.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblRapporterenPeriode03.Location = new System.Drawing.Point(26, 231);
            this.lblRapporterenPeriode03.Name = "lblRapporterenPeriode03";
            this.lblRapporterenPeriode03.Size = new System.Drawing.Size(177, 14);
            this.lblRapporterenPeriode03.TabIndex = 217;
            this.lblRapporterenPeriode03.Text = "Periode 03 (nu - maanden)";
            // 
            // txtRapporterenTemplate
            // 
            this.txtRapporterenTemplate.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.txtRapporterenTemplate.Location = new System.Drawing.Point(233, 135);
            this.txtRapporterenTemplate.Name = "txtRapporterenTemplate";
            this.txtRapporterenTemplate.Size = new System.Drawing.Size(314, 22);
            this.txtRapporterenTemplate.TabIndex = 5;
            this.txtRapporterenTemplate.TextChanged += new EventHandler(this.txtRapporterenTemplate_TextChanged);
            // 
            // lblRapporterenTemplate
            // 
            this.lblRapporterenTemplate.AutoSize = true;
            this.lblRapporterenTemplate.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblRapporterenTemplate.Location = new System.Drawing.Point(26, 138);
            this.lblRapporterenTemplate.Name = "lblRapporterenTemplate";
            this.lblRapporterenTemplate.Size = new System.Drawing.Size(64, 14);
            this.lblRapporterenTemplate.TabIndex = 215;
            this.lblRapporterenTemplate.Text = "Template";
            // 
            // lblRapporterenGeselecteerdeAdministraties
            // 
            this.lblRapporterenGeselecteerdeAdministraties.AutoSize = true;
            this.lblRapporterenGeselecteerdeAdministraties.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblRapporterenGeselecteerdeAdministraties.Location = new System.Drawing.Point(26, 78);
            this.lblRapporterenGeselecteerdeAdministraties.Name = "lblRapporterenGeselecteerdeAdministraties";
            this.lblRapporterenGeselecteerdeAdministraties.Size = new System.Drawing.Size(191, 14);
            this.lblRapporterenGeselecteerdeAdministraties.TabIndex = 207;
            this.lblRapporterenGeselecteerdeAdministraties.Text = "Geselecteerde administraties";
            // 
            // lblRapporterenVoorbeeldPeriode02
            // 
            this.lblRapporterenVoorbeeldPeriode02.AutoSize = true;
            this.lblRapporterenVoorbeeldPeriode02.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblRapporterenVoorbeeldPeriode02.Location = new System.Drawing.Point(440, 201);
            this.lblRapporterenVoorbeeldPeriode02.Name = "lblRapporterenVoorbeeldPeriode02";
            this.lblRapporterenVoorbeeldPeriode02.Size = new System.Drawing.Size(0, 14);
            this.lblRapporterenVoorbeeldPeriode02.TabIndex = 211;
            // 
            // cmbRapporterenGeselecteerdAdministraties
            // 
            this.cmbRapporterenGeselecteerdAdministraties.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbRapporterenGeselecteerdAdministraties.FormattingEnabled = true;
            this.cmbRapporterenGeselecteerdAdministraties.Location = new System.Drawing.Point(233, 75);
            this.cmbRapporterenGeselecteerdAdministraties.Name = "cmbRapporterenGeselecteerdAdministraties";
            this.cmbRapporterenGeselecteerdAdministraties.Size = new System.Drawing.Size(359, 22);
            this.cmbRapporterenGeselecteerdAdministraties.TabIndex = 3;
            // 
            // lblRapporterenVoorbeeld02
            // 
            this.lblRapporterenVoorbeeld02.AutoSize = true;
            this.lblRapporterenVoorbeeld02.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblRapporterenVoorbeeld02.Location = new System.Drawing.Point(331, 201);
            this.lblRapporterenVoorbeeld02.Name = "lblRapporterenVoorbeeld02";
            this.lblRapporterenVoorbeeld02.Size = new System.Drawing.Size(75, 14);
            this.lblRapporterenVoorbeeld02.TabIndex = 210;
            this.lblRapporterenVoorbeeld02.Text = "Voorbeeld:";
            // 
            // txtRapporterenSelectieAdministraties
            // 
            this.txtRapporterenSelectieAdministraties.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.txtRapporterenSelectieAdministraties.Location = new System.Drawing.Point(233, 45);
            this.txtRapporterenSelectieAdministraties.Name = "txtRapporterenSelectieAdministraties";
            this.txtRapporterenSelectieAdministraties.Size = new System.Drawing.Size(359, 22);
            this.txtRapporterenSelectieAdministraties.TabIndex = 2;
            this.txtRapporterenSelectieAdministraties.TextChanged += new EventHandler(this.txtRapporterenSelectieAdministraties_TextChanged);
            this.txtRapporterenSelectieAdministraties.KeyUp += new KeyEventHandler(this.txtRapporterenSelectieAdministraties_KeyUp);
            // 
            // cmbRapporterenPeriode02
            // 
            this.cmbRapporterenPeriode02.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbRapporterenPeriode02.FormattingEnabled = true;
            this.cmbRapporterenPeriode02.Location = new System.Drawing.Point(233, 195);
            this.cmbRapporterenPeriode02.Name = "cmbRapporterenPeriode02";
            this.cmbRapporterenPeriode02.Size = new System.Drawing.Size(65, 22);
            this.cmbRapporterenPeriode02.TabIndex = 7;
            this.cmbRapporterenPeriode02.SelectedIndexChanged += new EventHandler(this.cmbRapporterenPeriode02_SelectedIndexChanged);
            // 
            // lblRapporterenSelectieAdministraties
            // 
            this.lblRapporterenSelectieAdministraties.AutoSize = true;
            this.lblRapporterenSelectieAdministraties.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblRapporterenSelectieAdministraties.Location = new System.Drawing.Point(26, 48);
            this.lblRapporterenSelectieAdministraties.Name = "lblRapporterenSelectieAdministraties";
            this.lblRapporterenSelectieAdministraties.Size = new System.Drawing.Size(149, 14);
            this.lblRapporterenSelectieAdministraties.TabIndex = 198;
            this.lblRapporterenSelectieAdministraties.Text = "Selectie administraties";
            // 
            // lblRapporterenPeriode02
            // 
            this.lblRapporterenPeriode02.AutoSize = true;
            this.lblRapporterenPeriode02.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblRapporterenPeriode02.Location = new System.Drawing.Point(26, 201);
            this.lblRapporterenPeriode02.Name = "lblRapporterenPeriode02";
            this.lblRapporterenPeriode02.Size = new System.Drawing.Size(177, 14);
            this.lblRapporterenPeriode02.TabIndex = 208;
            this.lblRapporterenPeriode02.Text = "Periode 02 (nu - maanden)";
            // 
            // lblRapporterenVoorbeeldPeriode01
            // 
            this.lblRapporterenVoorbeeldPeriode01.AutoSize = true;
            this.lblRapporterenVoorbeeldPeriode01.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblRapporterenVoorbeeldPeriode01.Location = new System.Drawing.Point(440, 171);
            this.lblRapporterenVoorbeeldPeriode01.Name = "lblRapporterenVoorbeeldPeriode01";
            this.lblRapporterenVoorbeeldPeriode01.Size = new System.Drawing.Size(0, 14);
            this.lblRapporterenVoorbeeldPeriode01.TabIndex = 207;
            // 
            // lblRapporterenVoorbeeld01
            // 
            this.lblRapporterenVoorbeeld01.AutoSize = true;
            this.lblRapporterenVoorbeeld01.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblRapporterenVoorbeeld01.Location = new System.Drawing.Point(331, 171);
            this.lblRapporterenVoorbeeld01.Name = "lblRapporterenVoorbeeld01";
            this.lblRapporterenVoorbeeld01.Size = new System.Drawing.Size(75, 14);
            this.lblRapporterenVoorbeeld01.TabIndex = 206;
            this.lblRapporterenVoorbeeld01.Text = "Voorbeeld:";
            // 
            // cmbRapporterenPeriode01
            // 
            this.cmbRapporterenPeriode01.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbRapporterenPeriode01.FormattingEnabled = true;
            this.cmbRapporterenPeriode01.Location = new System.Drawing.Point(233, 165);
            this.cmbRapporterenPeriode01.Name = "cmbRapporterenPeriode01";
            this.cmbRapporterenPeriode01.Size = new System.Drawing.Size(65, 22);
            this.cmbRapporterenPeriode01.TabIndex = 6;
            this.cmbRapporterenPeriode01.SelectedIndexChanged += new EventHandler(this.cmbRapporterenPeriode01_SelectedIndexChanged);
            // 
            // lblRapporterenPeriode01
            // 
            this.lblRapporterenPeriode01.AutoSize = true;
            this.lblRapporterenPeriode01.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblRapporterenPeriode01.Location = new System.Drawing.Point(26, 171);
            this.lblRapporterenPeriode01.Name = "lblRapporterenPeriode01";
            this.lblRapporterenPeriode01.Size = new System.Drawing.Size(177, 14);
            this.lblRapporterenPeriode01.TabIndex = 204;
            this.lblRapporterenPeriode01.Text = "Periode 01 (nu - maanden)";
            // 
            // txtRapporterenSelectieConsolidaties
            // 
            this.txtRapporterenSelectieConsolidaties.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.txtRapporterenSelectieConsolidaties.Location = new System.Drawing.Point(233, 45);
            this.txtRapporterenSelectieConsolidaties.Name = "txtRapporterenSelectieConsolidaties";
            this.txtRapporterenSelectieConsolidaties.Size = new System.Drawing.Size(359, 22);
            this.txtRapporterenSelectieConsolidaties.TabIndex = 236;
            this.txtRapporterenSelectieConsolidaties.Visible = false;
            this.txtRapporterenSelectieConsolidaties.TextChanged += new EventHandler(this.txtRapporterenSelectieConsolidaties_TextChanged);
            this.txtRapporterenSelectieConsolidaties.KeyUp += new KeyEventHandler(this.txtRapporterenSelectieConsolidaties_KeyUp);
            // 
            // lblRapporterenSelectieConsolidaties
            // 
            this.lblRapporterenSelectieConsolidaties.AutoSize = true;
            this.lblRapporterenSelectieConsolidaties.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblRapporterenSelectieConsolidaties.Location = new System.Drawing.Point(26, 48);
            this.lblRapporterenSelectieConsolidaties.Name = "lblRapporterenSelectieConsolidaties";
            this.lblRapporterenSelectieConsolidaties.Size = new System.Drawing.Size(142, 14);
            this.lblRapporterenSelectieConsolidaties.TabIndex = 238;
            this.lblRapporterenSelectieConsolidaties.Text = "Selectie consolidaties";
            // 
            // rdbRapporterenKostenplaatsen
            // 
            this.rdbRapporterenKostenplaatsen.AutoSize = true;
            this.rdbRapporterenKostenplaatsen.Location = new System.Drawing.Point(340, 20);
            this.rdbRapporterenKostenplaatsen.Name = "rdbRapporterenKostenplaatsen";
            this.rdbRapporterenKostenplaatsen.Size = new System.Drawing.Size(124, 18);
            this.rdbRapporterenKostenplaatsen.TabIndex = 241;
            this.rdbRapporterenKostenplaatsen.TabStop = true;
            this.rdbRapporterenKostenplaatsen.Text = "Kostenplaatsen";
            this.rdbRapporterenKostenplaatsen.UseVisualStyleBackColor = true;
            // 
            // FrmToevoegenWijzigenTaak
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 14F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(697, 676);
            this.Controls.Add(this.pnlRapporteren);
            this.Controls.Add(this.pnlConsolidatie);
            this.Controls.Add(this.pnlInlezen);
            this.Controls.Add(this.pnlKnoppen);
            this.Controls.Add(this.grpTaak);
            this.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmToevoegenWijzigenTaak";
            this.Text = "Toevoegen/Wijzigen Taak";
            this.grpInlezen.ResumeLayout(false);
            this.grpInlezen.PerformLayout();
            this.pnlKnoppen.ResumeLayout(false);
            this.pnlKnoppen.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pctbOpslaan)).EndInit();
            this.grpTaak.ResumeLayout(false);
            this.grpTaak.PerformLayout();
            this.grpConsolidaties.ResumeLayout(false);
            this.grpConsolidaties.PerformLayout();
            this.pnlInlezen.ResumeLayout(false);
            this.pnlConsolidatie.ResumeLayout(false);
            this.pnlRapporteren.ResumeLayout(false);
            this.grpRapporten.ResumeLayout(false);
            this.grpRapporten.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
