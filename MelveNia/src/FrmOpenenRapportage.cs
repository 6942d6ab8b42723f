/*
 * Hosts a tabbed report screen in which each tab panel embeds the settings form of one ExportBase
 * taken from ExportConverterFactory, and a single generate button runs the export of whichever tab
 * is active. Tab clicks go through SelecteerTabblad, which recolours the tab captions, moves the
 * selection marker, shows the matching content panel, refills that panel through a Vul method and
 * stores the tab and its export in GeseleceerdeTab and gekozenExport. Genereren_Click reads the
 * stored tab, checks the demo licence and both validation providers, may refresh the source data
 * for single-entity reports, and then runs PreExport and Export with a FrmProgress that the two
 * progress callbacks update. InitialiseerScherm and the Vul methods read the customer relation and
 * consolidation from Hoofdscherm, so they need the form to be parented to a Lanlerix host first.
 * Shared state lives in static helpers such as DataUtilities and ConfigMgr, so toggles made here
 * reach every export module.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Configuration;
using System.Linq;
using System.Windows.Forms;
using BelvaRix;
using ValbeVel;
using TorroNia;
using MelveVik;
using DalviVan;
using DalviVan.LicentieService;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using ObriZa;
using DalviVan.BC;
using DalviVan.BPC;
using Noogen.Validation;
using DirectoryMgr = ValbeVel.DirectoryMgr;
using System.Reflection;

namespace MelveNia
{
    public partial class FrmOpenenRapportage : Form, IFrmLanlerix
    {
        #region Properties

        /// <summary>
        /// One export per tab, each assigned by its Vul method from ExportConverterFactory when
        /// that tab is selected, so each stays null until then; exportConsolidatie can also be set
        /// by InitialiseerScherm.
        /// </summary>
        private ExportBase exportEnkelvoudig;
        private ExportBase exportConsolidatie;
        private ExportBase exportKostenplaatsen;
        private ExportBase exportAnalyse;
        private ExportBase exportProjecten;
        private ExportBase exportExport;
        private ExportBase exportSBR;
        private ExportBase exportDashboard;
        /// <summary>
        /// The export of the selected tab, set in SelecteerTabblad and worked out again in
        /// Genereren_Click from GeseleceerdeTab.
        /// </summary>
        private ExportBase gekozenExport;
        /// <summary>
        /// The tab panel or caption label last selected; Genereren_Click derives everything from
        /// its Name, so SelecteerTabblad must have run before the generate button is used.
        /// </summary>
        private Control GeseleceerdeTab;
        /// <summary>
        /// Replaced by a new FrmProgress for each data refresh and each export run;
        /// UpdateProgressie and UpdateItemProgressie write to whichever instance this field holds
        /// at that moment.
        /// </summary>
        private FrmProgress frmProgress = new FrmProgress();

        #endregion

        #region public's

        /// <summary>
        /// This identifies the form. It is needed to be able to retrieve the right formulierteksten
        /// for controls.
        /// </summary>
        public string NaamFormulier
        {
            // Returns the runtime class name, which serves as the key for Taalmodule texts and the
            // tab captions below.
            get { return this.GetType().Name; }
        }

        public Lanlerix Hoofdscherm
        {
            // This is null unless the screen is hosted inside an Lanlerix form, and most methods
            // here read it without checking.
            get { return this.ParentForm as Lanlerix; }
        }
        #endregion

        #region constructors

        public FrmOpenenRapportage()
        {
            // Must run first, because every statement below uses controls that it creates.
            InitializeComponent();

            // Custom painting with double buffering and a full redraw on resize, so the
            // owner-drawn panels are repainted whole.
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.DoubleBuffer, true);
            this.SetStyle(ControlStyles.ResizeRedraw, true);
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);

            // Each caption label is paired with the picture box it overlaps in the layout;
            // SchermInitialisatie receives these pairs together with the form.
            Dictionary<Label, PictureBox> labelPictureKoppel = new Dictionary<Label, PictureBox>();
            labelPictureKoppel.Add(lblToonKostenplaatsen, pctbToonKostenplaatsen);
            labelPictureKoppel.Add(lblLanlerixOnline, pctbLanlerixOnline);
            labelPictureKoppel.Add(lblGenereren, pctbGenereren);

            PCSchermLayout.SchermInitialisatie(this, labelPictureKoppel, true);
            // The frame's corner radius comes from the shared layout settings, replacing the empty
            // radius the designer sets.
            pnlKader.BorderRadius = PCSchermLayout.CornerRadiusPanel;
            // Only the 'export to' strip of the export tab is drawn here; the report forms are
            // drawn when their tab is filled.
            PCSchermLayout.TekenVelden(pnlExport.Controls["pnlExporterenNaar"]);

            // Resets the shared cost-centre flag on every construction, so each new screen starts
            // with it off, whatever pctbToonKostenplaatsen_Click set before.
            DataUtilities.ToonKostenplaatsen = false;
            // Without the cost-centre module the toggle button and its label are hidden; the flag
            // above is reset either way.
            if (!ConfigMgr.KostenplaatsenModule)
            {
                lblToonKostenplaatsen.Visible = false;
                pctbToonKostenplaatsen.Visible = false;
            }
            // Each tab caption is looked up through the language module under this form's name;
            // tabs that InitialiseerScherm removes later still get their captions here.
            PCSchermLayout.BepaalTabTekst(NaamFormulier, tabEnkelvoudig);
            PCSchermLayout.BepaalTabTekst(NaamFormulier, tabGeconsolideerd);
            PCSchermLayout.BepaalTabTekst(NaamFormulier, tabKostenplaatsen);
            PCSchermLayout.BepaalTabTekst(NaamFormulier, tabAnalyse);
            PCSchermLayout.BepaalTabTekst(NaamFormulier, tabProjecten);
            PCSchermLayout.BepaalTabTekst(NaamFormulier, tabExport);
            PCSchermLayout.BepaalTabTekst(NaamFormulier, tabSBR);
            PCSchermLayout.BepaalTabTekst(NaamFormulier, tabDashboard);
        }
        #endregion

        #region EventHandlers

        private void cmbExport_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbExport != null)
            {
                // SelectedItem is null when nothing is selected, which leaves exportExport null
                // and makes ToonGeselecteerdExport only empty the panel.
                this.exportExport = cmbExport.SelectedItem as ExportBase;
                ToonGeselecteerdExport();
            }
        }

        private void ToonGeselecteerdExport()
        {
            // Removes the previous export's form first, so the panel holds at most one embedded
            // form.
            pnlRapportages.Controls.Clear();

            if (this.exportExport != null)
            {
                // The customer relation from the host is copied into the export before its form is
                // shown.
                this.exportExport.Klantrelatie = this.Hoofdscherm.Klantrelatie;

                // The form is only embedded when at least one module of the export is among the
                // licensed ConfigMgr.Types; otherwise the panel stays empty.
                if (this.exportExport.BeschikbaarBijModule.Any(lt => ConfigMgr.Types.Contains(lt)))
                {
                    this.exportExport.Formulier.Dispose();
                    // Aligns the embedded form with an offset of -4, where the tab forms' period
                    // panels use 0.
                    PCSchermLayout.UitlijnenVelden(this.exportExport.Formulier, -4, false);
                    PCSchermLayout.TekenVelden(this.exportExport.Formulier);

                    Form frm = this.exportExport.Formulier;
                    // A Form can only be placed inside another control after TopLevel is cleared;
                    // without border, docked to fill and with a transparent back colour it blends
                    // into the panel.
                    frm.TopLevel = false;
                    frm.FormBorderStyle = FormBorderStyle.None;
                    frm.Parent = pnlRapportages;
                    frm.Dock = DockStyle.Fill;
                    frm.BackColor = Color.Transparent;
                    frm.Show();
                }
            }
        }

        private void Genereren_Click(object sender, EventArgs e)
        {
            // GeseleceerdeTab is a tab panel ("tab...") or its caption label ("ttx..."), since
            // both raise tabTabblad_Click; the checks below look only at the name suffix, so
            // either works.
            Control control = this.GeseleceerdeTab;

            bool isEnkelvoudig = control.Name.Contains("Enkelvoudig");
            bool isConsolidatie = control.Name.Contains("Geconsolideerd");
            bool isKostenplaats = control.Name.Contains("Kostenplaatsen");
            bool isAnalyse = control.Name.Contains("Analyse");
            bool isProjecten = control.Name.Contains("Projecten");
            bool isExport = control.Name.Contains("Export");
            bool isSBR = control.Name.Contains("SBR");
            bool isDashboard = control.Name.Contains("Dashboard");

            // Same mapping as in SelecteerTabblad, redone here so the run uses the export fields
            // as they are now, for instance after the combo box has changed exportExport.
            this.gekozenExport = null;

            if (isEnkelvoudig)
            {
                this.gekozenExport = this.exportEnkelvoudig;
            }
            if (isConsolidatie)
            {
                this.gekozenExport = this.exportConsolidatie;
            }
            if (isKostenplaats)
            {
                this.gekozenExport = this.exportKostenplaatsen;
            }
            if (isAnalyse)
            {
                this.gekozenExport = this.exportAnalyse;
            }
            if (isProjecten)
            {
                this.gekozenExport = this.exportProjecten;
            }
            if (isExport)
            {
                this.gekozenExport = this.exportExport;
            }
            if (isSBR)
            {
                this.gekozenExport = this.exportSBR;
            }
            if (isDashboard)
            {
                this.gekozenExport = this.exportDashboard;
            }
            // With a demo licence each report run must first be activated through ActivatieMgr.
            if (ConfigMgr.DemoLicentie)
            {

                if (!ActivatieMgr.ActiveerRapport(this.gekozenExport.ExportCode))
                {
                    // A failed activation without network gets its own message, otherwise the
                    // licence refusal is shown; both stop the run.
                    if (ConfigMgr.GeenNetwerkverbinding)
                    {
                        MessageBox.Show(Taalmodule.GetInstance().Foutmelding("FrmLanlerix", "ErIsEenInternetVerbindingNodig"), string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, 0);
                        return;
                    }
                    string message = Taalmodule.GetInstance().Melding(this.NaamFormulier, "DemoReportCreationNotAllowed");
                    MessageBox.Show(message, string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, 0);
                    return;
                }
                else
                {
                    // After a successful activation the remaining count of the "RAPPORT" module is
                    // shown, e.g. AantalBijLicentie 10 and Gebruikt 3 give 7; without that module
                    // no message appears and the run goes on.
                    List<ModuleServiceModel> activatie = ActivatieMgr.BepaalBeschikbareModules();

                    ModuleServiceModel module = activatie.FirstOrDefault(m => m.Module.Code == "RAPPORT");

                    if (module != null)
                    {
                        int num = module.AantalBijLicentie - module.Gebruikt;

                        string messageAantrekacties
                           = string.Format(Taalmodule.GetInstance().Melding(this.NaamFormulier, "NumberOfRemainingReportCreations"), num);
                        MessageBox.Show(messageAantrekacties, string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, 0);
                    }
                }
            }

            // The screen's own validation provider is checked first, then the export's provider if
            // it has one; a failure in either ends the click without a message from this method.
            if (PCSchermLayout.ValideerControls(this.validationProvider))
            {
                if (this.gekozenExport.ValidationProvider == null ||
                    PCSchermLayout.ValideerControls(this.gekozenExport.ValidationProvider))
                {
                    try
                    {
                        // PreExport returning false stops quietly; an ExportException is
                        // translated through Taalmodule by its ExportID and message, shown with
                        // the export's name as caption, and logged.
                        if (!this.gekozenExport.PreExport())
                        {
                            return;
                        }
                    }
                    catch (ExportException ex)
                    {
                        string melding = Taalmodule.GetInstance().Foutmelding(ex.ExportID, ex.Message);
                        MessageBox.Show(melding, gekozenExport.Naam);
                        Logger.Write(ex);
                        return;
                    }

                    // The generate button is hidden for the duration of the run and shown again at
                    // the end.
                    pctbGenereren.Visible = false;

                    // Only the single-entity tab can refresh source data before generating, and
                    // only when its customer relation has DataVerversen set.
                    if (isEnkelvoudig)
                    {
                        // FormulierZonder is cast to FrmEnkelvoudigRapport; the customer relation
                        // held by that form, not the host's, decides the refresh.
                        Klantrelatie klantrelatie = ((FrmEnkelvoudigRapport)this.gekozenExport.FormulierZonder).Klantrelatie;
                        if (klantrelatie.DataVerversen)
                        {
                            string laadText = Taalmodule.GetInstance().ControlTekst(NaamFormulier, "VoortgangInlezenData", "Inlezen gegevens");
                            frmProgress = new FrmProgress();
                            frmProgress.Initialiseer(this, laadText, false, false, false);
                            string foutmelding = "";

                            try
                            {
                                // Reads the source file paths for this customer relation; an empty
                                // list means no administration was read in, which is reported and
                                // skips the refresh.
                                BronbestandPadLijst pl = new BronbestandPadLijst(klantrelatie);
                                pl.Inlezen();

                                if (pl.Count() == 0)
                                {
                                    // de administratie is niet gevonden
                                    foutmelding = Taalmodule.GetInstance().
                                                           Foutmelding("FrmInlezenAdministratie",
                                                                       "Geen_Gegevens_Ingelezen");
                                    MessageBox.Show(foutmelding, "", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                }
                                else
                                {
                                    // Het laatste pakket ophalen, vanwege pakketnaam en administratienaam
                                    Bronbestand bronbestand =
                                        new Bronbestand(DirectoryMgr.VolledigPadLaatsteBronbestand(
                                            klantrelatie.Handelsnaam));
                                    // The most recent source file supplies the package and
                                    // administration names that the factory needs to rebuild the
                                    // periods.
                                    bronbestand.Inlezen();
                                    string pakket = bronbestand.FinancieelPakket;
                                    string paknaam = bronbestand.Administratienaam;
                                    bool onderdrukNulLijnen = ConfigMgr.NullRegelsOnderdrukken;
                                    bool afronden = klantrelatie.GetallenAfronden;

                                    int versvanaf, versr;
                                    int vanaf = 0;
                                    int verstot;
                                    verstot = 0;

                                    // DataVerversenPeriodes is text; when it does not parse, vanaf
                                    // stays 0.
                                    int.TryParse(klantrelatie.DataVerversenPeriodes, out vanaf);

                                    // Turns the period count into a start offset: "3" becomes -3 +
                                    // 1 = -2, and an unparsable value becomes 1; the helper then
                                    // fills versvanaf and versr for that offset.
                                    vanaf = (vanaf * -1) + 1;
                                    versvanaf = 0;
                                    versr = 0;

                                    DataUtilities.BepaalPeriodeVanuitHuidigeDatum(klantrelatie, vanaf,
                                                                                  ref versvanaf, ref versr);

                                    int tot;
                                    int tm;
                                    tot = 0;
                                    tm = 0;
                                    // The end comes from the same helper with offset 1, into tot
                                    // and tm, so a setting of "3" passes offsets -2 and 1.
                                    DataUtilities.BepaalPeriodeVanuitHuidigeDatum(klantrelatie, 1, ref tot, ref tm);

                                    // Rebuilds the periods through the factory, reporting on
                                    // frmProgress; a null result or any text in foutmelding counts
                                    // as failure.
                                    Bronbestand pak =
                                        BronbestandFactory.GetInstance().AanmakenPeriodes(pakket
                                                                                          , paknaam
                                                                                          , frmProgress
                                                                                          , DataUtilities.Klantrelatielijst
                                                                                          , klantrelatie
                                                                                          , null
                                                                                          , versvanaf
                                                                                          , versr, tot, tm
                                                                                          , onderdrukNulLijnen
                                                                                          , afronden
                                                                                          , "FrmInlezenAdministratie"
                                                                                          , out foutmelding
                                                                                          , true
                                                                                          , false);


                                    if (pak == null || !String.IsNullOrEmpty(foutmelding))
                                    {
                                        string message
                                            = "Het verversen van de data voordat rapporten worden gegenereerd is mislukt. Verversen data werkt alleen bij databasekoppelingen.";

                                        // The translated message gets the factory's own error
                                        // appended when there is one; the Dutch text above is the
                                        // fallback for the translation.
                                        foutmelding = Taalmodule.GetInstance().Foutmelding("FrmInlezenAdministratie", "DataVerversenVoorGenererenMislukt", message)
                                            + (!string.IsNullOrEmpty(foutmelding) ? " Foutmelding: " + foutmelding : "");
                                        MessageBox.Show(foutmelding, "", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                    }
                                }
                            }
                            catch
                            {
                                // Any exception during the refresh only shows a general failure
                                // message.
                                string message = Taalmodule.GetInstance().Foutmelding("FrmInlezenAdministratie",
                                                                                      "DataVerversenVoorGenererenMislukt");
                                MessageBox.Show(message, "", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            }
                            // The refresh progress form is closed after success or failure, and
                            // generation continues below in both cases.
                            frmProgress.Afsluiten();
                        }
                    }

                    // A fresh progress form for the export itself, titled by a message keyed
                    // "Genereren_" followed by the export's Id.
                    frmProgress = new FrmProgress();
                    frmProgress.Initialiseer(this, Taalmodule.GetInstance().Melding(this.NaamFormulier, "Genereren_" + gekozenExport.Id), false, false, true);

                    try
                    {
                        // The export gets the progress form and both callbacks, which format
                        // overall and per-item progress into frmProgress.
                        this.gekozenExport.ExportProgress = frmProgress;
                        this.gekozenExport.Export(this.UpdateProgressie, this.UpdateItemProgressie);
                    }
                    catch (ExportException ex)
                    {
                        frmProgress.Afsluiten();
                        string message = Taalmodule.GetInstance().Foutmelding(ex.ExportID, ex.Message);
                        // When Taalmodule has no text for the error, the message becomes "ID:
                        // message" plus the inner exception's message on the next line; only the
                        // inner exception is logged.
                        if (string.IsNullOrEmpty(message))
                        {
                            message = string.Format("{0}: {1}\r\n{2}", ex.ExportID, ex.Message, ex.InnerException == null ? string.Empty : ex.InnerException.Message);
                        }
                        if (ex.InnerException != null)
                        {
                            Logger.Write(ex.InnerException);
                        }
                        MessageBox.Show(message, "", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                    // Closes the export progress and shows the generate button again once Export
                    // has returned or an ExportException was handled.
                    frmProgress.Afsluiten();
                    pctbGenereren.Visible = true;
                }
            }
        }

        private void UpdateProgressie(object sender, EventArgs e)
        {
            // Only ProgressArgs are shown; other event args are ignored.
            if (this.frmProgress != null)
            {
                var args = e as ProgressArgs;
                if (args != null)
                {
                    // Progress is a fraction and the percentage is truncated, so 0.456 shows as
                    // "(45%)".
                    this.frmProgress.ToonProgressie(args.Progress, "(" + (((int)(args.Progress * 100))).ToString() + "%)", args.Message);
                }
            }
        }

        private void UpdateItemProgressie(object sender, EventArgs e)
        {
            // Per-item counterpart of UpdateProgressie with the same formatting, written to the
            // item bar.
            if (this.frmProgress != null)
            {
                var args = e as ProgressArgs;
                if (args != null)
                {
                    this.frmProgress.ToonItemProgressie(args.Progress, "(" + (((int)(args.Progress * 100))).ToString() + "%)", args.Message);
                }
            }
        }

        #endregion

        #region public Methods

        /// <summary>
        /// Initialiseer het scherm.
        /// </summary>
        public void InitialiseerScherm()
        {
            // KoppelLabelsAanControls contributes an empty label-to-control map to ZetTeksten.
            PCSchermLayout.ZetTeksten(this, this.validationProvider, this.KoppelLabelsAanControls());
            // Each tab whose module is not licensed is removed, and the tabs to its right slide
            // left by one tab width through VerwijderTab.
            if (!ConfigMgr.ConsolidatieModule)
            {
                VerwijderTab(tabGeconsolideerd);
            }
            if (!ConfigMgr.KostenplaatsenModule)
            {
                VerwijderTab(tabKostenplaatsen);
            }
            if (!ConfigMgr.FinancieleAnalyse)
            {
                VerwijderTab(tabAnalyse);
            }
            if (!ConfigMgr.Projecten)
            {
                VerwijderTab(tabProjecten);
            }
            // SBR is removed in the Cyneto version even when the SBR module is licensed.
            if (ConfigMgr.CynetoVersie || (!ConfigMgr.SbrModule))
            {
                VerwijderTab(tabSBR);
            }
            if (!ConfigMgr.DashboardLanlerix)
            {
                VerwijderTab(tabDashboard);
            }

            // Opens on the consolidated tab only when the host has a consolidation and a
            // consolidation file but no single source file; otherwise the single-entity form is
            // filled without a tab being selected.
            if (ConfigMgr.ConsolidatieModule && this.Hoofdscherm.Bronbestand == null && this.Hoofdscherm.Consolidatiebestand != null && this.Hoofdscherm.Consolidatie != null)
            {
                this.exportConsolidatie = ExportConverterFactory.Instance.ConvertersEnTypeOmschrijvingen.Where(exportModule => exportModule.Value is ConsolidatieRapport).Select(exportModule => exportModule.Value).FirstOrDefault();
                this.VulGeconsolideerd();
                this.SelecteerTabblad(this.tabGeconsolideerd);
            }
            else
            {
                this.VulEnkelvoudig();
            }

            // The online-portal button follows the dashboard setting; its label keeps the
            // visibility the designer gives it.
            pctbLanlerixOnline.Visible = ConfigMgr.DashboardLanlerix;
        }




        /// <summary>
        /// Controleer alvorens het scherm te mogen afsluiten.
        /// </summary>
        public bool ControleScherm()
        {
            // A non-empty SchermVerlatenMelding asks for confirmation with No as the default;
            // answering No keeps the message and blocks leaving.
            if (!string.IsNullOrEmpty(DataUtilities.SchermVerlatenMelding))
            {
                if (MessageBox.Show(DataUtilities.SchermVerlatenMelding, string.Empty, MessageBoxButtons.YesNo, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button2, 0) == DialogResult.No)
                {
                    return false;
                }
            }
            // After confirming, or when there was no message, the message is cleared so the next
            // check does not ask again.
            DataUtilities.SchermVerlatenMelding = "";
            return true;
        }
        #endregion

        #region private Methods

        /// <summary>
        /// Links the labels to their controls.
        /// </summary>
        /// <returns>dictionary with keys the labels and the values the controls</returns>
        private Dictionary<Label, Control> KoppelLabelsAanControls()
        {
            // Returned empty, so this screen passes no label-to-control pairs.
            Dictionary<Label, Control> dictLabels = new Dictionary<Label, Control>();

            return dictLabels;
        }

        private void pctbLanlerixOnline_Click(object sender, EventArgs e)
        {
            // Opens the portal address through the shell's default handler.
            Process.Start(@"https://start.online-portal.example");
        }

        private void pctbToonKostenplaatsen_Click(object sender, EventArgs e)
        {
            // Flips the shared cost-centre flag and clears the cached base customer relations, so
            // no list built under the old setting remains.
            DataUtilities.ToonKostenplaatsen = !DataUtilities.ToonKostenplaatsen;
            DataUtilities.KlantrelatiesGebruikerBasis = null;
            // Every registered export module refills its form, not only the one on the visible
            // tab.
            foreach (KeyValuePair<string, ExportBase> exportModule in ExportConverterFactory.Instance.ConvertersEnTypeOmschrijvingen)
            {
                exportModule.Value.VullenFormulier();
            }
        }

        /// <summary>
        /// Assigned to RijndaelEncryptor before both encrypting and decrypting, so values stored by
        /// SlaVersleuteldeAppsettingOp can be read back by GetEncryptedValue.
        /// </summary>
        private string DemoPassPhrase = "PLACEHOLDER_PASSPHRASE";

        /// <summary>
        /// Joins device id, name, processor id and manufacturer with underscores, e.g. parts D, N,
        /// P and F give "D_N_P_F".
        /// </summary>
        private string UniekeMachineCode0
        {
            get
            {
                return Machine.GetInstance().DeviceId
                 + "_" + Machine.GetInstance().Naam
                 + "_" + Machine.GetInstance().ProcessorId
                 + "_" + Machine.GetInstance().Fabrikant;
            }
        }

        private void SlaVersleuteldeAppsettingOp(string key, string value)
        {
            // Opens the executable's own configuration file so it can be changed and saved.
            Configuration config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);

            // PassPhrase is a static setting on RijndaelEncryptor, so it is set right before each
            // use.
            RijndaelEncryptor.PassPhrase = DemoPassPhrase;
            string versleuteldeValue = RijndaelEncryptor.Encrypt(value);

            try
            {
                // For a missing key the indexer returns null and reading Value throws; the catch
                // then adds the key instead.
                config.AppSettings.Settings[key].Value = versleuteldeValue;
            }
            catch (Exception)
            {
                config.AppSettings.Settings.Add(key, versleuteldeValue);
            }
            // Saves only modified sections, then refreshes appSettings so later reads through
            // ConfigurationManager see the new value.
            config.Save(ConfigurationSaveMode.Modified);
            ConfigurationManager.RefreshSection("appSettings");
        }

        private string GetEncryptedValue(string key)
        {
            string strUitVersleutelding = string.Empty;

            Configuration config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);

            // A missing key and an empty value both give an empty string; only a non-empty value
            // is decrypted.
            if (config.AppSettings.Settings[key] == null)
            {
                return string.Empty;
            }

            if (!string.IsNullOrEmpty(config.AppSettings.Settings[key].Value))
            {
                RijndaelEncryptor.PassPhrase = DemoPassPhrase;
                strUitVersleutelding = RijndaelEncryptor.Decrypt(config.AppSettings.Settings[key].Value);
            }

            return strUitVersleutelding;
        }

        /// <summary>
        /// Text "5" gives true; "0", "-2", an empty string or non-numeric text give false.
        /// </summary>
        private bool ReportCreationAllowed(string strNumber)
        {
            int num = 0;
            if (int.TryParse(strNumber, out num))
            {
                if (num > 0)
                {
                    return true;
                }
            }
            return false;
        }

        private void VulEnkelvoudig()
        {
            // Looks up the first EnkelvoudigRapport registered in the factory, again on every
            // selection of this tab.
            exportEnkelvoudig = ExportConverterFactory.Instance.ConvertersEnTypeOmschrijvingen.Where(exportModule => exportModule.Value is EnkelvoudigRapport).Select(exportModule => exportModule.Value).FirstOrDefault();
            PCSchermLayout.TekenVelden(this.exportEnkelvoudig.Formulier);

            // The budget panel is drawn as it is; the two period panels under pnlPeriodeselectie
            // are realigned with offset 0 before drawing.
            Panel pnlBudget = this.exportEnkelvoudig.Formulier.Controls["pnlBudget"] as Panel;
            PCSchermLayout.TekenVelden(pnlBudget);

            pnlBudget = this.exportEnkelvoudig.Formulier.Controls["pnlPeriodeselectie"]
                                              .Controls["pnlMaandverschil"] as Panel;
            PCSchermLayout.UitlijnenVelden(pnlBudget, 0, false);
            PCSchermLayout.TekenVelden(pnlBudget);

            pnlBudget = (this.exportEnkelvoudig.Formulier.Controls["pnlPeriodeselectie"]
                                               .Controls["pnlMaandoverzicht"] as Panel);
            PCSchermLayout.UitlijnenVelden(pnlBudget, 0, false);
            PCSchermLayout.TekenVelden(pnlBudget);

            // The form receives the host's current customer relation at each selection.
            this.exportEnkelvoudig.Klantrelatie = this.Hoofdscherm.Klantrelatie;

            // Embedded as in ToonGeselecteerdExport, here into pnlEnkelvoudig.
            Form frm = this.exportEnkelvoudig.Formulier;
            frm.TopLevel = false;
            frm.FormBorderStyle = FormBorderStyle.None;
            frm.Parent = pnlEnkelvoudig;
            frm.Dock = DockStyle.Fill;
            frm.BackColor = Color.Transparent;
            frm.Show();
        }

        private void VulGeconsolideerd()
        {
            // The consolidation form keeps its period panels directly on the form instead of under
            // pnlPeriodeselectie, and has no budget-panel step.
            this.exportConsolidatie = ExportConverterFactory.Instance.ConvertersEnTypeOmschrijvingen.Where(exportModule => exportModule.Value is ConsolidatieRapport).Select(exportModule => exportModule.Value).FirstOrDefault();
            PCSchermLayout.TekenVelden(this.exportConsolidatie.Formulier);

            Panel pnlBudget = this.exportConsolidatie.Formulier.Controls["pnlMaandverschil"] as Panel;
            PCSchermLayout.UitlijnenVelden(pnlBudget, 0, false);
            PCSchermLayout.TekenVelden(pnlBudget);

            pnlBudget = (this.exportConsolidatie.Formulier.Controls["pnlMaandoverzicht"] as Panel);
            PCSchermLayout.UitlijnenVelden(pnlBudget, 0, false);
            PCSchermLayout.TekenVelden(pnlBudget);

            // Receives the host's consolidation instead of a customer relation.
            this.exportConsolidatie.Consolidatie = this.Hoofdscherm.Consolidatie;

            Form frm = this.exportConsolidatie.Formulier;
            frm.TopLevel = false;
            frm.FormBorderStyle = FormBorderStyle.None;
            frm.Parent = pnlGeconsolideerd;
            frm.Dock = DockStyle.Fill;
            frm.BackColor = Color.Transparent;
            frm.Show();
        }

        private void VulKostenplaatsen()
        {
            // Same preparation as VulEnkelvoudig, for the first KostenplaatsRapport, embedded into
            // pnlKostenplaatsen.
            this.exportKostenplaatsen = ExportConverterFactory.Instance.ConvertersEnTypeOmschrijvingen.Where(exportModule => exportModule.Value is KostenplaatsRapport).Select(exportModule => exportModule.Value).FirstOrDefault();
            PCSchermLayout.TekenVelden(this.exportKostenplaatsen.Formulier);

            Panel pnlBudget = this.exportKostenplaatsen.Formulier.Controls["pnlBudget"] as Panel;
            PCSchermLayout.TekenVelden(pnlBudget);

            pnlBudget = this.exportKostenplaatsen.Formulier.Controls["pnlPeriodeselectie"]
                                              .Controls["pnlMaandverschil"] as Panel;
            PCSchermLayout.UitlijnenVelden(pnlBudget, 0, false);
            PCSchermLayout.TekenVelden(pnlBudget);

            pnlBudget = this.exportKostenplaatsen.Formulier.Controls["pnlPeriodeselectie"]
                                              .Controls["pnlMaandoverzicht"] as Panel;
            PCSchermLayout.UitlijnenVelden(pnlBudget, 0, false);
            PCSchermLayout.TekenVelden(pnlBudget);

            this.exportKostenplaatsen.Klantrelatie = this.Hoofdscherm.Klantrelatie;

            Form frm = this.exportKostenplaatsen.Formulier;
            frm.TopLevel = false;
            frm.FormBorderStyle = FormBorderStyle.None;
            frm.Parent = pnlKostenplaatsen;
            frm.Dock = DockStyle.Fill;
            frm.BackColor = Color.Transparent;
            frm.Show();

        }

        private void VulSBR()
        {
            // The SBR form gets both the customer relation and the consolidation from the host,
            // and only its top-level fields are drawn.
            this.exportSBR = ExportConverterFactory.Instance.ConvertersEnTypeOmschrijvingen.Where(exportModule => exportModule.Value is SBRExport).Select(exportModule => exportModule.Value).FirstOrDefault();
            PCSchermLayout.TekenVelden(this.exportSBR.Formulier);

            this.exportSBR.Klantrelatie = this.Hoofdscherm.Klantrelatie;
            this.exportSBR.Consolidatie = this.Hoofdscherm.Consolidatie;

            Form frm = this.exportSBR.Formulier;
            frm.TopLevel = false;
            frm.FormBorderStyle = FormBorderStyle.None;
            frm.Parent = pnlSBR;
            frm.Dock = DockStyle.Fill;
            frm.BackColor = Color.Transparent;
            frm.Show();
        }

        private void VulExport()
        {
            // Lists exports available to at least one licensed module type that are not
            // radio-button exports, sorted by dictionary key.
            IEnumerable<ExportBase> items = ExportConverterFactory.Instance.ConvertersEnTypeOmschrijvingen.Where(exportModule => exportModule.Value.BeschikbaarBijModule.Any(lt => ConfigMgr.Types.Contains(lt)) && !exportModule.Value.IsRadioButton).OrderBy(exportModule => exportModule.Key).Select(exportModule => exportModule.Value);

            // After clearing, setting index 0 raises SelectedIndexChanged, which embeds the first
            // export's form; with no items nothing is selected and exportExport ends up null.
            this.cmbExport.Items.Clear();
            this.cmbExport.Items.AddRange(items.ToArray());
            if (this.cmbExport.Items.Count > 0)
            {
                this.cmbExport.SelectedIndex = 0;
            }

            this.exportExport = this.cmbExport.SelectedItem as ExportBase;
        }

        private void VulAnalyse()
        {
            // Same preparation as VulEnkelvoudig, for the first FinancieleAnalyse, embedded into
            // pnlAnalyse.
            this.exportAnalyse = ExportConverterFactory.Instance.ConvertersEnTypeOmschrijvingen.Where(exportModule => exportModule.Value is FinancieleAnalyse).Select(exportModule => exportModule.Value).FirstOrDefault();
            PCSchermLayout.TekenVelden(this.exportAnalyse.Formulier);

            Panel pnlBudget = this.exportAnalyse.Formulier.Controls["pnlBudget"] as Panel;
            PCSchermLayout.TekenVelden(pnlBudget);

            pnlBudget = this.exportAnalyse.Formulier.Controls["pnlPeriodeselectie"]
                                              .Controls["pnlMaandverschil"] as Panel;
            PCSchermLayout.UitlijnenVelden(pnlBudget, 0, false);
            PCSchermLayout.TekenVelden(pnlBudget);

            pnlBudget = this.exportAnalyse.Formulier.Controls["pnlPeriodeselectie"]
                                              .Controls["pnlMaandoverzicht"] as Panel;
            PCSchermLayout.UitlijnenVelden(pnlBudget, 0, false);
            PCSchermLayout.TekenVelden(pnlBudget);

            this.exportAnalyse.Klantrelatie = this.Hoofdscherm.Klantrelatie;

            Form frm = this.exportAnalyse.Formulier;
            frm.TopLevel = false;
            frm.FormBorderStyle = FormBorderStyle.None;
            frm.Parent = pnlAnalyse;
            frm.Dock = DockStyle.Fill;
            frm.BackColor = Color.Transparent;
            frm.Show();

        }

        private void VulProjecten()
        {
            // Same preparation as VulEnkelvoudig, for the first ProjectRapport, embedded into
            // pnlProjecten.
            this.exportProjecten = ExportConverterFactory.Instance.ConvertersEnTypeOmschrijvingen.Where(exportModule => exportModule.Value is ProjectRapport).Select(exportModule => exportModule.Value).FirstOrDefault();
            PCSchermLayout.TekenVelden(this.exportProjecten.Formulier);

            Panel pnlBudget = this.exportProjecten.Formulier.Controls["pnlBudget"] as Panel;
            PCSchermLayout.TekenVelden(pnlBudget);

            pnlBudget = this.exportProjecten.Formulier.Controls["pnlPeriodeselectie"]
                                              .Controls["pnlMaandverschil"] as Panel;
            PCSchermLayout.UitlijnenVelden(pnlBudget, 0, false);
            PCSchermLayout.TekenVelden(pnlBudget);

            pnlBudget = this.exportProjecten.Formulier.Controls["pnlPeriodeselectie"]
                                              .Controls["pnlMaandoverzicht"] as Panel;
            PCSchermLayout.UitlijnenVelden(pnlBudget, 0, false);
            PCSchermLayout.TekenVelden(pnlBudget);

            this.exportProjecten.Klantrelatie = this.Hoofdscherm.Klantrelatie;

            Form frm = this.exportProjecten.Formulier;
            frm.TopLevel = false;
            frm.FormBorderStyle = FormBorderStyle.None;
            frm.Parent = pnlProjecten;
            frm.Dock = DockStyle.Fill;
            frm.BackColor = Color.Transparent;
            frm.Show();
        }

        private void VulDashboard()
        {
            // The dashboard tab uses the first LanlerixOnline export and draws only its top-level
            // fields.
            this.exportDashboard = ExportConverterFactory.Instance.ConvertersEnTypeOmschrijvingen.Where(exportModule => exportModule.Value is LanlerixOnline).Select(exportModule => exportModule.Value).FirstOrDefault();
            PCSchermLayout.TekenVelden(this.exportDashboard.Formulier);


            this.exportDashboard.Klantrelatie = this.Hoofdscherm.Klantrelatie;

            Form frm = this.exportDashboard.Formulier;
            frm.TopLevel = false;
            frm.FormBorderStyle = FormBorderStyle.None;
            frm.Parent = pnlDashboard;
            frm.Dock = DockStyle.Fill;
            frm.BackColor = Color.Transparent;
            frm.Show();
        }

        private void tabTabblad_Click(object sender, EventArgs e)
        {
            // The sender is the tab panel or its caption label; SelecteerTabblad can match the
            // name of either.
            Control c = sender as Control;
            this.SelecteerTabblad(c);
        }

        private void SelecteerTabblad(Control control)
        {
            // Stores the clicked control for Genereren_Click, then sets every caption to black
            // before one is highlighted.
            this.GeseleceerdeTab = control;
            this.ttxEnkelvoudig.ForeColor = Color.Black;
            this.ttxGeconsolideerd.ForeColor = Color.Black;
            this.ttxKostenplaatsen.ForeColor = Color.Black;
            this.ttxAnalyse.ForeColor = Color.Black;
            this.ttxProjecten.ForeColor = Color.Black;
            this.ttxExport.ForeColor = Color.Black;
            this.ttxSBR.ForeColor = Color.Black;
            this.ttxDashboard.ForeColor = Color.Black;

            // Names are matched by substring, so "tabAnalyse" and "ttxAnalyse" both select the
            // analysis tab; the eight suffixes differ, so for these controls exactly one flag is
            // true.
            bool isEnkelvoudig = control.Name.Contains("Enkelvoudig");
            bool isConsolidatie = control.Name.Contains("Geconsolideerd");
            bool isKostenplaats = control.Name.Contains("Kostenplaatsen");
            bool isAnalyse = control.Name.Contains("Analyse");
            bool isProjecten = control.Name.Contains("Projecten");
            bool isExport = control.Name.Contains("Export");
            bool isSBR = control.Name.Contains("SBR");
            bool isDashboard = control.Name.Contains("Dashboard");

            Control cntrl = null;

            if (isEnkelvoudig)
            {
                cntrl = this.ttxEnkelvoudig;
            }
            if (isConsolidatie)
            {
                cntrl = this.ttxGeconsolideerd;
            }
            if (isKostenplaats)
            {
                cntrl = this.ttxKostenplaatsen;
            }
            if (isAnalyse)
            {
                cntrl = this.ttxAnalyse;
            }
            if (isProjecten)
            {
                cntrl = this.ttxProjecten;
            }
            if (isExport)
            {
                cntrl = this.ttxExport;
            }
            if (isSBR)
            {
                cntrl = this.ttxSBR;
            }
            if (isDashboard)
            {
                cntrl = this.ttxDashboard;
            }

            // Highlights the chosen caption in the accent colour.
            cntrl.ForeColor = ColorTranslator.FromHtml("#E84E14");

            this.picSelectie.Visible = true;
            // Places the marker under the caption at parent X plus half the label width minus 8,
            // e.g. Enkelvoudig at 13 with width 87 gives 13 + 43 - 8 = 48.
            this.picSelectie.Location = new Point((((cntrl.Parent as Panel).Location.X) + (cntrl.Size.Width / 2) - 8), this.picSelectie.Location.Y);
            // Only the matching content panel is shown; all others are hidden.
            this.pnlEnkelvoudig.Visible = isEnkelvoudig;
            this.pnlGeconsolideerd.Visible = isConsolidatie;
            this.pnlKostenplaatsen.Visible = isKostenplaats;
            this.pnlAnalyse.Visible = isAnalyse;
            this.pnlProjecten.Visible = isProjecten;
            this.pnlExport.Visible = isExport;
            this.pnlSBR.Visible = isSBR;
            this.pnlDashboard.Visible = isDashboard;
            // The chosen tab's form is refilled on every selection, not only the first.
            if (isEnkelvoudig)
            {
                this.VulEnkelvoudig();
            }
            if (isConsolidatie)
            {
                this.VulGeconsolideerd();
            }
            if (isKostenplaats)
            {
                this.VulKostenplaatsen();
            }
            if (isAnalyse)
            {
                this.VulAnalyse();
            }
            if (isProjecten)
            {
                this.VulProjecten();
            }
            if (isExport)
            {
                this.VulExport();
            }
            if (isSBR)
            {
                this.VulSBR();
            }
            if (isDashboard)
            {
                this.VulDashboard();
            }

            // Stores the selected tab's export; for the export tab this is the exportExport that
            // VulExport has just set.
            this.gekozenExport = null;

            if (isEnkelvoudig)
            {
                this.gekozenExport = this.exportEnkelvoudig;
            }
            if (isConsolidatie)
            {
                this.gekozenExport = this.exportConsolidatie;
            }
            if (isKostenplaats)
            {
                this.gekozenExport = this.exportKostenplaatsen;
            }
            if (isAnalyse)
            {
                this.gekozenExport = this.exportAnalyse;
            }
            if (isProjecten)
            {
                this.gekozenExport = this.exportProjecten;
            }
            if (isExport)
            {
                this.gekozenExport = this.exportExport;
            }
            if (isSBR)
            {
                this.gekozenExport = this.exportSBR;
            }
            if (isDashboard)
            {
                this.gekozenExport = this.exportDashboard;
            }

            // On the dashboard tab the button is captioned as upload; "Uploaden" and "Aanmaken"
            // are the fallback texts.
            if (isDashboard)
            {
                this.lblGenereren.Text = Taalmodule.GetInstance().ControlTekst(NaamFormulier, "lblUploaden", "Uploaden");
            }
            else
            {
                this.lblGenereren.Text = Taalmodule.GetInstance().ControlTekst(NaamFormulier, "lblGenereren", "Aanmaken");
            }
            // Repaints the button picture box after the caption change.
            pctbGenereren.Refresh();
        }

        private void VerwijderTab(Panel panel)
        {
            // Hides the tab; its tag "tabN" gives its position N, so "tab3" becomes 3 through
            // Substring(3).
            panel.Visible = false;
            int tabnr = int.Parse(panel.Tag.ToString().Substring(3));
            // For each position from N up to 9 the first top-level control tagged "tab"+n moves
            // left by the removed tab's width; removing tab3 (107 wide) moves Analyse from 334 to
            // 227 and Projecten from 441 to 334, and the hidden tab moves too. Later removals
            // start from the shifted positions, so shifts add up.
            for (int n = tabnr; n < 10; n++)
            {
                foreach (Control control in this.Controls)
                {
                    if (control.Tag != null)
                    {
                        if (control.Tag.ToString() == "tab" + n.ToString())
                        {
                            control.Location = new Point(control.Location.X - panel.Width, control.Location.Y);
                            break;
                        }
                    }
                }
            }
        }

        #endregion

        /// <summary>
        /// Selecting here sets GeseleceerdeTab, which Genereren_Click reads, and refills the
        /// single-entity form each time the frame raises this event.
        /// </summary>
        private void pnlKader_BorderEvent(object sender, EventArgs e)
        {
            // When the frame is first drawn, the single-entity tab is shown.
            this.SelecteerTabblad(tabEnkelvoudig);
        }
    }
}
