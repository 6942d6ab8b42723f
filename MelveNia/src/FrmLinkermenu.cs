/*
 * Runs the left-hand navigation menu hosted inside a Lanlerix main form. Each menu entry is a
 * strip, an icon and a label that share one tag string, and ToonMenuPlaatje recolours all three by
 * that tag for hover and for selection. Each click handler first lets the displayed screen veto
 * through ControleScherm, then records the new button with SelecteerKnop (which also feeds
 * Hoofdscherm.VorigeMenuKnop for "Stap terug") and opens a sub-screen through
 * Hoofdscherm.OpenSubscherm. InitialiseerScherm runs once the menu is hosted: it applies texts and
 * either packs the strips into a two-column compact layout, saving snapshots in Herstellen, or
 * restores those snapshots. In the normal layout a timer widens and narrows the parent as the
 * cursor enters and leaves the menu.
 */
namespace MelveNia
{
    using Microsoft.Practices.EnterpriseLibrary.Logging;
    using Noogen.Validation;
    using ValbeVel;
    using MelveVik;
    using BelvaRix;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Drawing;
    using System.IO;
    using System.Linq;
    using System.Windows.Forms;
    
    /// <summary>
    /// Implements IFrmLanlerix, the same interface whose ControleScherm the handlers below call on
    /// the displayed screen. Depends on Hoofdscherm for almost everything, so InitialiseerScherm
    /// and the handlers assume the form has already been placed inside a Lanlerix form.
    /// </summary>
    public class FrmLinkermenu : Form, IFrmLanlerix
    {
        #region Variabelen
        /// <summary>
        /// Tag string of the highlighted button. It is null until the first selection.
        /// </summary>
        private string geselecteerdeMenuKnop;
        /// <summary>
        /// Tracks whether the menu is expanded, so the timer does not reopen or reclose it on every
        /// tick.
        /// </summary>
        private bool menuopen;
        /// <summary>
        /// Original layout snapshots, filled by BijwerkenHerstellen and used by HerstelControl.
        /// </summary>
        public List<Herstel> Herstellen;

        /// <summary>
        /// The built-in colour pair is white and the blue #26a8e1. Unselected controls use white as
        /// background and blue as text, selected controls the reverse, and each non-empty
        /// Layoutgegevens colour string replaces its built-in value.
        /// </summary>
        private Color nietgeselecteerd = Color.White;
        private Color geselecteerd = ColorTranslator.FromHtml("#26a8e1");

        /// <summary>
        /// Collapsed and expanded widths of the parent in pixels. The expanded width equals the
        /// form's client width of 235.
        /// </summary>
        private int menuMinBreedte = 53;
        private int menuMaxBreedte = 235;

        /// <summary>
        /// Owns the validation provider, the tooltips and the timer created in InitializeComponent,
        /// and is disposed in Dispose.
        /// </summary>
        private IContainer components = null;
        /// <summary>
        /// Field prefixes matter at run time: InitialiseerScherm finds strips by "pctb", labels by
        /// "lbl" and icons by "ico", and pairs them only through equal Tag strings.
        /// </summary>
        private PictureBox pctbInlezenAdministratie_1;
        private Label lblInlezenAdministratie;
        private PictureBox pctbRubriceren_2;
        private Label lblRubriceren;
        private Label lblJournaliseren;
        private PictureBox pctbJournaliseren_3;
        private Label lblConsolideren;
        private PictureBox pctbConsolideren_5;
        private ValidationProvider validationProvider;
        private PictureBox pctbHelp;
        private PictureBox pctbInstellingen;
        private PictureBox pctbAfsluiten;
        private PictureBox icoHelp;
        private PictureBox icoInstellingen;
        private PictureBox icoAfsluiten;
        private Label lblHelp;
        private Label lblInstellingen;
        private Label lblAfsluiten;
        private Label lblRapportage;
        private PictureBox pctbRapportage_6;
        private ToolTip toolTips;
        private PictureBox icoInlezenAdministratie;
        private PictureBox icoRubriceren;
        
        private PictureBox icoJournaliseren;
        private PictureBox icoConsolideren;
        private PictureBox icoRapportage;
        private PictureBox icoTeamviewer;
        private Label lblTeamviewer;
        private PictureBox pctbTeamviewer;
        /// <summary>
        /// Enabled in InitializeComponent with the default Windows Forms interval of 100 ms, so
        /// timer_Tick starts polling the cursor as soon as the message loop runs.
        /// </summary>
        private Timer timer;
        private PictureBox icoBudget;
        private Label lblBudget;
        private PictureBox pctbBudget_4;
        private PictureBox icoTelefoon;
        /// <summary>
        /// The tag 9 strip, icon and label are wired only for hover recolouring and have no click
        /// handler.
        /// </summary>
        private PictureBox pctbTelefoon_9;
        private Label lblTelefoon;
        /// <summary>
        /// Carries tag "7" even though its name has no number suffix, unlike the other main strips.
        /// </summary>
        private PictureBox pctbTerug;
        private PictureBox icoTerug;
        private Label lblTerug;
        #endregion

        /// <summary>
        /// Used as the key for Taalmodule texts. Renaming the class changes which texts are found.
        /// </summary>
        public string NaamFormulier
        {
            get
            {
                return this.GetType().Name;
            }
        }

        /// <summary>
        /// Null when the menu is not hosted inside an Lanlerix form. Most handlers dereference it
        /// without checking.
        /// </summary>
        public Lanlerix Hoofdscherm
        {
            get
            {
                // ParentForm walks up the parent chain to the nearest containing Form, so the menu
                // can sit inside a panel of the main form and still find it.
                return this.ParentForm as Lanlerix;
            }
        }

        /// <summary>
        /// No label is paired with a control for ZetTeksten.
        /// </summary>
        private Dictionary<Label, Control> KoppelLabelsAanControls()
        {
            var dict = new Dictionary<Label, Control>();

            return dict;
        }

        #region "Methoden m.b.t. menu"
        /// <summary>
        /// Recolours every control that carries this tag (background strip, label and icon) in the
        /// selected or unselected colours. Non-empty layout settings override the built-in colours.
        /// The icon is redrawn in the resulting foreground colour. A tag without a case below, such
        /// as "8", is recoloured but gets no icon.
        /// </summary>
        private void ToonMenuPlaatje(string menuknop, Boolean selecteer)
        {
            // Layoutgegevens
            Layoutgegevens layoutgegevens = DataUtilities.Opvragen_Layoutgegevens();

            // A null or empty tag would match no control, so the method stops here. The layout
            // lookup above still runs on every call.
            if (String.IsNullOrEmpty(menuknop))
            {
                return;
            }

            // Only the form's direct children are searched. Every tag in use sits on exactly three
            // controls (strip, icon and label), so one call recolours all three.
            foreach (Control c in this.Controls)
            {
                // The tags are compared as whole strings, so "1" never matches "10" or "11".
                if (c.Tag != null && c.Tag.ToString() == menuknop)
                {
                    // Selected and unselected use the same two colours with background and
                    // foreground swapped.
                    if (selecteer)
                    {
                        c.BackColor = geselecteerd;
                        if (!string.IsNullOrEmpty(layoutgegevens.MenuAchtergrondGeselecteerd))
                        {
                            // ColorTranslator.FromHtml parses the layout string, for example
                            // "#26a8e1", and throws if the string cannot be parsed as a colour.
                            c.BackColor = ColorTranslator.FromHtml(layoutgegevens.MenuAchtergrondGeselecteerd);
                        }
                        c.ForeColor = nietgeselecteerd;
                        if (!string.IsNullOrEmpty(layoutgegevens.MenuVoorgrondGeselecteerd))
                        {
                            c.ForeColor = ColorTranslator.FromHtml(layoutgegevens.MenuVoorgrondGeselecteerd);
                        }
                    }
                    else
                    {
                        c.BackColor = nietgeselecteerd;
                        if (!string.IsNullOrEmpty(layoutgegevens.MenuAchtergrond))
                        {
                            c.BackColor = ColorTranslator.FromHtml(layoutgegevens.MenuAchtergrond);
                        }
                        c.ForeColor = geselecteerd;
                        if (!string.IsNullOrEmpty(layoutgegevens.MenuVoorgrond))
                        {
                            c.ForeColor = ColorTranslator.FromHtml(layoutgegevens.MenuVoorgrond);
                        }
                    }

                    // This runs once for each matching control, so the icon is fetched up to three
                    // times per call. Each time it uses the ForeColor just set, which is the same
                    // for all three.
                    switch (c.Tag.ToString())
                    {
                        case "1":
                            this.icoInlezenAdministratie.Image = PCSchermLayout.OpvragenPlaatje(Plaatjes.PtJ1, c.ForeColor);
                            break;
                        case "2":
                            this.icoRubriceren.Image = PCSchermLayout.OpvragenPlaatje(Plaatjes.PtJ2, c.ForeColor);
                            break;
                        case "3":
                            this.icoJournaliseren.Image = PCSchermLayout.OpvragenPlaatje(Plaatjes.PtJ3, c.ForeColor);
                            break;
                        case "4":
                            this.icoBudget.Image = PCSchermLayout.OpvragenPlaatje(Plaatjes.PtJ4, c.ForeColor);
                            break;
                        case "5":
                            this.icoConsolideren.Image = PCSchermLayout.OpvragenPlaatje(Plaatjes.PtJ5, c.ForeColor);
                            break;
                        case "6":
                            this.icoRapportage.Image = PCSchermLayout.OpvragenPlaatje(Plaatjes.PtJ6, c.ForeColor);
                            break;
                        case "7":
                            this.icoTerug.Image = PCSchermLayout.OpvragenPlaatje(Plaatjes.PtJ7, c.ForeColor);
                            break;                            
                        case "9":
                            this.icoTelefoon.Image = PCSchermLayout.OpvragenPlaatje(Plaatjes.PtJ9, c.ForeColor);
                            break;
                        case "10":
                            this.icoTeamviewer.Image = PCSchermLayout.OpvragenPlaatje(Plaatjes.PtJ10, c.ForeColor);
                            break;
                        case "11":
                            this.icoHelp.Image = PCSchermLayout.OpvragenPlaatje(Plaatjes.PtJ11, c.ForeColor);
                            break;
                        case "12":
                            this.icoInstellingen.Image = PCSchermLayout.OpvragenPlaatje(Plaatjes.PtJ12, c.ForeColor);
                            break;
                        case "13":
                            this.icoAfsluiten.Image = PCSchermLayout.OpvragenPlaatje(Plaatjes.PtJ13, c.ForeColor);
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Wired in the designer to every strip, icon and label. The compact layout removes it, and
        /// HerstelControl subscribes it again.
        /// </summary>
        private void MenuKnop_MouseEnter(object sender, EventArgs e)
        {
            Control p = sender as Control;
            // The selected button is skipped so hovering cannot remove its highlight. Every
            // control wired to this handler has a tag, and p.Tag is used without a null check.
            if (p.Tag.ToString() != this.geselecteerdeMenuKnop)
            {
                this.ToonMenuPlaatje(p.Tag.ToString(), true);
            }
        }

        /// <summary>
        /// Counterpart of MenuKnop_MouseEnter: leaving a button puts back the unselected colours,
        /// again skipping the selected button so its highlight survives the hover.
        /// </summary>
        private void MenuKnop_MouseLeave(object sender, EventArgs e)
        {
            Control p = sender as Control;
            if (p.Tag.ToString() != this.geselecteerdeMenuKnop)
            {
                this.ToonMenuPlaatje(p.Tag.ToString(), false);
            }
        }
        #endregion

        #region Acties m.b.t menu selectie
        #region 1 Activeer inlezen AdministratieF

        /// <summary>
        /// Wired to the strip, icon and label with tag "1". It uses neither sender nor e.
        /// </summary>
        private void ActiveerInlezenAdministratie(object sender, EventArgs e)
        {
            // The screen on display can veto navigation through ControleScherm. It must implement
            // IFrmLanlerix, because the cast result is used without a null check.
            if (Hoofdscherm.GetoondScherm != null &&
                !(Hoofdscherm.GetoondScherm as IFrmLanlerix).ControleScherm())
            {
                // A veto leaves the selection, the client-relation mode and the open screen
                // untouched.
                return;
            }

            // The selection mode is set before any screen opens, so the client-relation screen
            // knows which flow to continue with.
            DataUtilities.KlantrelatiesConsolidatie = false;
            DataUtilities.KlantrelatieSelecterenForm = DataUtilities.KlantrelatieForm.Geen;

            // Highlighting comes before any screen opens. SelecteerKnop also moves the old button
            // into Hoofdscherm.VorigeMenuKnop.
            this.SelecteerKnop("1");
            // In this configuration the first client relation is used. Without one, the add form
            // opens and the import screen is recorded as the screen to step back to.
            if (ConfigMgr.VerenigingsVersie)
            {
                Hoofdscherm.Klantrelatie = Hoofdscherm.KlantrelatieLijst.FirstOrDefault();
                if (Hoofdscherm.Klantrelatie == null)
                {
                    // The result of OpenSubscherm is cast with as, and frm is used on the next
                    // lines, so the screen it returns for this id has to be a
                    // FrmToevoegenWijzigenKlantrelatie.
                    var frm = Hoofdscherm.OpenSubscherm(Lanlerix.MdiSubSchermen.FrmToevoegenWijzigenKlantrelatie, false) as FrmToevoegenWijzigenKlantrelatie;
                    // Assigned after OpenSubscherm returns, so this is the value icoTerug_Click
                    // finds when the user later steps back.
                    Hoofdscherm.IdVorigSubscherm = Lanlerix.MdiSubSchermen.FrmInlezenAdministratie;
                    // The name is set before InitialiseerScherm is called, so the form sets itself
                    // up with it.
                    frm.HandelsnaamTeWijzigenKlantrelatie = "";
                    frm.InitialiseerScherm();
                }
                else
                {
                    Hoofdscherm.OpenSubscherm(Lanlerix.MdiSubSchermen.FrmInlezenAdministratie, true);
                }
            }
            else
            {
                // Outside the association configuration the relation list opens, in the Geen mode
                // set above.
                Hoofdscherm.OpenSubscherm(Lanlerix.MdiSubSchermen.FrmKlantrelaties, true);
            }
        }
        #endregion

        #region 2 Activeer Rubriceren
        /// <summary>
        /// Public, unlike the other Activeer handlers. It ignores sender and e, so callers can pass
        /// anything.
        /// </summary>
        public void ActiveerRubriceren(object sender, EventArgs e)
        {
            if (Hoofdscherm.GetoondScherm != null &&
                (!(Hoofdscherm.GetoondScherm as IFrmLanlerix).ControleScherm()))
            {
                return;
            }

            // The parent swap below only happens when a relation is already active. With none,
            // control goes straight to the configuration branches.
            if (Hoofdscherm.Klantrelatie != null)
            {
                // A relation with a parent is replaced by the parent whose Handelsnaam matches
                // Moederbedrijf_ID. The last entry of its path list is loaded as the source file.
                // With an empty list, the current Bronbestand stays.
                if (!String.IsNullOrEmpty(Hoofdscherm.Klantrelatie.Moederbedrijf_ID))
                {
                    // The parent is looked up in DataUtilities.Klantrelatielijst, not in
                    // Hoofdscherm.KlantrelatieLijst. If no Handelsnaam equals Moederbedrijf_ID,
                    // Klantrelatie becomes null and the path list below is built from that null.
                    Hoofdscherm.Klantrelatie = DataUtilities.Klantrelatielijst.FirstOrDefault(x => x.Handelsnaam == Hoofdscherm.Klantrelatie.Moederbedrijf_ID);

                    var pathlijst = new BronbestandPadLijst(Hoofdscherm.Klantrelatie);
                    // The list is filled before Count and Last() are read. Last().Value is the
                    // path handed to Bronbestand, so the order of the list decides which file is
                    // loaded.
                    pathlijst.Inlezen();
                    if (pathlijst.Count != 0)
                    {
                        var bronbestand = new Bronbestand(pathlijst.Last().Value);
                        // The file is read before it is assigned, so Hoofdscherm.Bronbestand is
                        // only ever replaced by a file that has already been read.
                        bronbestand.Inlezen();

                        Hoofdscherm.Bronbestand = bronbestand;
                    }
                }
            }

            // The association configuration works from the relation list and the newest file on
            // disk. The other configuration works from whether a source file is already loaded.
            if (ConfigMgr.VerenigingsVersie)
            {
                // With no client relations only a message is shown. No button is selected and no
                // screen opens.
                if (Hoofdscherm.KlantrelatieLijst.Count == 0)
                {
                    var melding = Taalmodule.GetInstance().Melding(this.NaamFormulier, "Geen_Gegevens_Ingelezen");
                    MessageBox.Show(melding, "", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    // Klantrelatie may already be set, possibly to the parent found above. Only
                    // when it is null is the first list entry taken.
                    if (Hoofdscherm.Klantrelatie == null)
                    {
                        Hoofdscherm.Klantrelatie = Hoofdscherm.KlantrelatieLijst.FirstOrDefault();
                    }

                    // The path of the newest source file is looked up by the relation's
                    // Handelsnaam. Null or empty means nothing has been imported, so only the
                    // message is shown and no button is selected.
                    var pad = DirectoryMgr.VolledigPadLaatsteBronbestand(Hoofdscherm.Klantrelatie.Handelsnaam);
                    if (String.IsNullOrEmpty(pad))
                    {
                        var melding = Taalmodule.GetInstance().Melding(this.NaamFormulier, "Geen_Gegevens_Ingelezen");
                        MessageBox.Show(melding, "", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else
                    {
                        // An existing Bronbestand is kept. The latest file is read only when none
                        // is loaded yet.
                        if (Hoofdscherm.Bronbestand == null)
                        {
                            Hoofdscherm.Bronbestand = new Bronbestand(pad);
                            Hoofdscherm.Bronbestand.Inlezen();
                        }

                        // The button is selected only once a source file is known, so a failed
                        // attempt leaves the earlier selection highlighted.
                        SelecteerKnop("2");
                        Hoofdscherm.OpenSubscherm(Lanlerix.MdiSubSchermen.FrmRubriceren, true);
                    }
                }
            }
            else
            {
                // Without a source file the client picker opens in Rubriceren mode. With one,
                // classification opens directly.
                if (Hoofdscherm.Bronbestand == null)
                {
                    // Both branches select "2" before opening their screen, so the highlight
                    // matches whichever screen appears.
                    SelecteerKnop("2");
                    DataUtilities.KlantrelatieSelecterenForm = DataUtilities.KlantrelatieForm.Rubricering;
                    Hoofdscherm.OpenSubscherm(Lanlerix.MdiSubSchermen.FrmKlantrelaties, true);
                }
                else
                {
                    SelecteerKnop("2");
                    Hoofdscherm.OpenSubscherm(Lanlerix.MdiSubSchermen.FrmRubriceren, true);
                }
            }
        }
        #endregion

        #region 3 Activeer Journaliseren

        private void ActiveerJournaliseren(object sender, EventArgs e)
        {
            if (Hoofdscherm.GetoondScherm != null &&
                !(Hoofdscherm.GetoondScherm as IFrmLanlerix).ControleScherm())
            {
                return;
            }

            // Same parent-relation swap as in ActiveerRubriceren, done before the configuration
            // check. It therefore also happens in the association configuration, where only a
            // message follows.
            if (Hoofdscherm.Klantrelatie != null)
            {
                if (!String.IsNullOrEmpty(Hoofdscherm.Klantrelatie.Moederbedrijf_ID))
                {
                    Hoofdscherm.Klantrelatie = DataUtilities.Klantrelatielijst.FirstOrDefault(x => x.Handelsnaam == Hoofdscherm.Klantrelatie.Moederbedrijf_ID);

                    var pathlijst = new BronbestandPadLijst(Hoofdscherm.Klantrelatie);
                    pathlijst.Inlezen();
                    if (pathlijst.Count != 0)
                    {
                        var bronbestand = new Bronbestand(pathlijst.Last().Value);
                        bronbestand.Inlezen();

                        Hoofdscherm.Bronbestand = bronbestand;
                    }
                }
            }

            // This configuration shows the label's tooltip text instead of opening journalising.
            if (ConfigMgr.VerenigingsVersie)
            {
                var melding = Taalmodule.GetInstance().Tooltip(this.NaamFormulier, "lblJournaliseren");
                MessageBox.Show(melding, "", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                // Without a loaded source file the relation picker opens in Journaalposten mode,
                // so the picker knows to continue to journalising.
                if (Hoofdscherm.Bronbestand == null)
                {
                    SelecteerKnop("3");
                    DataUtilities.KlantrelatieSelecterenForm = DataUtilities.KlantrelatieForm.Journaalposten;
                    Hoofdscherm.OpenSubscherm(Lanlerix.MdiSubSchermen.FrmKlantrelaties, true);
                }
                else
                {
                    SelecteerKnop("3");
                    // With no journal entries yet, the choice screen comes first.
                    if (Hoofdscherm.Journaalposten.Count == 0)
                    {
                        // Journaalposten is read on the main form and must not be null here.
                        Hoofdscherm.OpenSubscherm(Lanlerix.MdiSubSchermen.FrmKeuzeJournaalposten, true);
                    }
                    else
                    {
                        Hoofdscherm.OpenSubscherm(Lanlerix.MdiSubSchermen.FrmJournaliseren, true);
                    }
                }
            }
        }
        #endregion

        #region 4 Activeer Budget

        /// <summary>
        /// Wired to the strip, icon and label with tag "4". It is the only handler that checks its
        /// module setting before asking the displayed screen to confirm.
        /// </summary>
        private void ActiveerBudget(object sender, EventArgs e)
        {
            // With the budget module off the button is still selected and its tooltip text is
            // shown. The current screen is not asked to confirm.
            if (!ConfigMgr.Budget)
            {
                // The selection changes even though no screen opens. As a result VorigeMenuKnop
                // now holds the previous button.
                SelecteerKnop("4");
                string melding = Taalmodule.GetInstance().Tooltip(this.NaamFormulier, "lblBudget");
                MessageBox.Show(melding, "", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            if (Hoofdscherm.GetoondScherm != null &&
                !(Hoofdscherm.GetoondScherm as IFrmLanlerix).ControleScherm())
            {
                return;
            }

            // Budgets need a client relation. Without one the picker opens in Budget mode.
            if (Hoofdscherm.Klantrelatie == null)
            {
                SelecteerKnop("4");
                DataUtilities.KlantrelatieSelecterenForm = DataUtilities.KlantrelatieForm.Budget;
                Hoofdscherm.OpenSubscherm(Lanlerix.MdiSubSchermen.FrmKlantrelaties, true);
            }
            else
            {
                SelecteerKnop("4");
                // With an active relation the budget screen opens directly, whether or not a
                // source file is loaded.
                Hoofdscherm.OpenSubscherm(Lanlerix.MdiSubSchermen.FrmBudget, true);
            }
        }
        #endregion

        #region 6 Activeer openen Rapportage

        /// <summary>
        /// Wired to the strip, icon and label with tag "6".
        /// </summary>
        private void ActiveerOpenenRapportage(object sender, EventArgs e)
        {
            if (Hoofdscherm.GetoondScherm != null &&
                !((Hoofdscherm.GetoondScherm) as IFrmLanlerix).ControleScherm())
            {
                return;
            }

            if (ConfigMgr.VerenigingsVersie)
            {
                // In this configuration reporting always resets the active relation to the first
                // in the list.
                Hoofdscherm.Klantrelatie = Hoofdscherm.KlantrelatieLijst.FirstOrDefault();
                // In this configuration an empty relation list shows the Geen_Administratie_Actief
                // message, and no button is selected.
                if (Hoofdscherm.Klantrelatie == null)
                {
                    string melding = Taalmodule.GetInstance().Melding(this.NaamFormulier, "Geen_Administratie_Actief");
                    MessageBox.Show(melding, "", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
            }

            // Outside the association configuration the report screen opens without any check on
            // the active relation.
            SelecteerKnop("6");
            Hoofdscherm.OpenSubscherm(Lanlerix.MdiSubSchermen.FrmOpenenRapportage, true);
        }
        #endregion

        #region 5 Activeer openen Consolideren
        //------------------------------------------------------------------------------
        // Beschrijving: openen scherm met betrekking tot consolideren
        //------------------------------------------------------------------------------
        private void ActiveerOpenenConsolideren(object sender, EventArgs e)
        {
            // With the module off only the tooltip text appears. No button is selected.
            if (!ConfigMgr.ConsolidatieModule)
            {
                string melding = Taalmodule.GetInstance().Tooltip(this.NaamFormulier, "lblConsolideren");
                MessageBox.Show(melding, "", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            // The button is selected before the veto check, so it stays highlighted even when the
            // current screen refuses.
            SelecteerKnop("5");

            if (Hoofdscherm.GetoondScherm != null &&
                !(Hoofdscherm.GetoondScherm as IFrmLanlerix).ControleScherm())
            {
                return;
            }

            // Nothing opens when the main screen has the module off or this configuration is
            // active.
            if (!this.Hoofdscherm.ConsolidatieModule || ConfigMgr.VerenigingsVersie)
            {
                return;
            }

            // Reached only when both module settings are on and the association configuration is
            // off.
            Hoofdscherm.OpenSubscherm(Lanlerix.MdiSubSchermen.FrmConsolidatieGegevens, true);
        }
        #endregion
        #endregion

        #region IFrmSpeedboeks members
        #region Herstel group als er tekst verandert
        /// <summary>
        /// Snapshot of a control's designer state, looked up by control name. FormSize is the form
        /// size when the snapshot was taken and serves as the reference for bottom-anchored
        /// controls.
        /// </summary>
        public class Herstel
        {
            /// <summary>
            /// Name is the lookup key in both BijwerkenHerstellen and HerstelControl, so each
            /// snapshotted control needs a unique name.
            /// </summary>
            public string Name { get; set; }
            public AnchorStyles Anchor { get; set; }
            public Point Location { get; set; }
            /// <summary>
            /// Holds this.Size of the whole form, not its ClientSize. HerstelControl only reads its
            /// Height.
            /// </summary>
            public Size FormSize { get; set; }
            public Size Size { get; set; }
        }
        #endregion
        #endregion

        /// <summary>
        /// Builds the controls, sets the paint styles and loads the default icons. Because the
        /// designer enables the timer, ticks can start as soon as messages are pumped, before
        /// InitialiseerScherm has run.
        /// </summary>
        public FrmLinkermenu()
        {
            // Must come first: the icon PictureBoxes assigned below are created inside
            // InitializeComponent.
            this.InitializeComponent();
            // User painting with double buffering keeps the recolouring on hover and the width
            // changes from flickering.
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.DoubleBuffer, true);
            // ResizeRedraw invalidates the whole form on every resize rather than only the newly
            // exposed area.
            this.SetStyle(ControlStyles.ResizeRedraw, true);
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);

            // Icons start in their default colour. InitialiseerScherm redraws them in the layout
            // colours.
            this.icoInlezenAdministratie.Image = PCSchermLayout.OpvragenPlaatje(Plaatjes.PtJ1);
            this.icoRubriceren.Image = PCSchermLayout.OpvragenPlaatje(Plaatjes.PtJ2);
            this.icoBudget.Image = PCSchermLayout.OpvragenPlaatje(Plaatjes.PtJ4);
            this.icoJournaliseren.Image = PCSchermLayout.OpvragenPlaatje(Plaatjes.PtJ3);
            this.icoConsolideren.Image = PCSchermLayout.OpvragenPlaatje(Plaatjes.PtJ5);
            this.icoRapportage.Image = PCSchermLayout.OpvragenPlaatje(Plaatjes.PtJ6);
            this.icoTerug.Image = PCSchermLayout.OpvragenPlaatje(Plaatjes.PtJ7);
            this.icoTelefoon.Image = PCSchermLayout.OpvragenPlaatje(Plaatjes.PtJ9);
            this.icoTeamviewer.Image = PCSchermLayout.OpvragenPlaatje(Plaatjes.PtJ10);
            this.icoHelp.Image = PCSchermLayout.OpvragenPlaatje(Plaatjes.PtJ11);
            this.icoInstellingen.Image = PCSchermLayout.OpvragenPlaatje(Plaatjes.PtJ12);
            this.icoAfsluiten.Image = PCSchermLayout.OpvragenPlaatje(Plaatjes.PtJ13);
        }

        /// <summary>
        /// Can be called more than once. It applies texts, chooses the compact or normal layout,
        /// then repaints every tagged control in the unselected layout colours and refreshes.
        /// </summary>
        public void InitialiseerScherm()
        {
            // Only the six main buttons are reset here. The remaining buttons are recoloured in
            // the colour pass further down.
            ToonMenuPlaatje(this.pctbInlezenAdministratie_1.Tag.ToString(), false);
            ToonMenuPlaatje(this.pctbRubriceren_2.Tag.ToString(), false);
            ToonMenuPlaatje(this.pctbBudget_4.Tag.ToString(), false);
            ToonMenuPlaatje(this.pctbJournaliseren_3.Tag.ToString(), false);
            ToonMenuPlaatje(this.pctbConsolideren_5.Tag.ToString(), false);
            ToonMenuPlaatje(this.pctbRapportage_6.Tag.ToString(), false);

            // The help-label trim below runs after this call, so it works on whatever text this
            // call leaves in lblHelp.
            PCSchermLayout.ZetTeksten(this, this.validationProvider, this.KoppelLabelsAanControls());

            // When ConfigMgr.CynetoVersie is set, the help label keeps only the text before its
            // first space.
            if (ConfigMgr.CynetoVersie && lblHelp.Text.Contains(' '))
            {
                // Split on spaces and keep the first piece: "Help online" becomes "Help". The
                // Contains check means a text without spaces is left unchanged.
                lblHelp.Text = lblHelp.Text.Split(' ').First();
            }

            // The size is set before the layout pass so every snapshot records FormSize 992x714,
            // and the bottom-relative restore in HerstelControl works from that height.
            this.Size = new Size(992, 714);

            // Op basis van aanwezige layoutinformatie wordt layout aangepast in volgorde van regeltellers
            Layoutgegevens layoutgegevens = DataUtilities.Opvragen_Layoutgegevens();
            // OnlineLayout selects the compact two-column layout. Otherwise every control goes
            // through HerstelControl.
            if (layoutgegevens.OnlineLayout)
            {
                // A new empty list is made on each compact pass. Within the pass,
                // BijwerkenHerstellen then keeps only the first snapshot of each control.
                this.Herstellen = new List<Herstel>();
                // Controls are visited top to bottom. The final position comes from the tag alone.
                foreach (Control c in this.Controls.Cast<Control>().OrderBy(x => x.Location.Y))
                {
                    // Only tagged strips drive the layout. Their icons and labels are found by the
                    // inner loop and follow their strip.
                    if (c.Tag != null && c.Name.StartsWith("pctb"))
                    {
                        // The original position is recorded before anything is moved, so
                        // HerstelControl can restore it.
                        this.BijwerkenHerstellen(c);
                        Int32 regelteller = Int32.Parse(c.Tag.ToString());
                        // Top|Left anchoring keeps the computed position fixed. The designer's
                        // Bottom|Left on the lower strips would otherwise move them when the form
                        // height changes.
                        c.Anchor = (AnchorStyles.Top | AnchorStyles.Left);
                        // Rows are placed by tag number, not by designer position: tags below 9 go
                        // in a left column from y 0, tags 9 and up in a second column at x 240
                        // from y 0, each row 32 pixels high. Tag 3 lands at (0, 64), tag 9 at
                        // (240, 0) and tag 13 at (240, 128). Int32.Parse throws if a "pctb"
                        // control's tag is not a whole number.
                        c.Location = (regelteller < 9 ? new Point(0, (regelteller - 1) * 32) : new Point(240, (regelteller - 9) * 32));
                        // The width is kept (234 from the designer). The height drops from 60 to
                        // 32 to match the 32-pixel row pitch used above.
                        c.Size = new Size(c.Width, 32);
                        // In the compact layout the hover recolouring is switched off.
                        // HerstelControl subscribes these handlers again when the normal layout is
                        // restored.
                        c.MouseEnter -= this.MenuKnop_MouseEnter;
                        c.MouseLeave -= this.MenuKnop_MouseLeave;

                        // For each strip, every control on the form is scanned for a label and an
                        // icon with the same tag.
                        foreach (Control l in this.Controls)
                        {
                            if (l.Tag != null)
                            {
                                // For the tag 10 strip at (240, 32), the label lands at (289, 38)
                                // and the icon at (254, 36).
                                if (l.Name.StartsWith("lbl") && l.Tag.ToString() == c.Tag.ToString())
                                {
                                    this.BijwerkenHerstellen(l);
                                    l.Anchor = (AnchorStyles.Top | AnchorStyles.Left);
                                    // These offsets centre the label in a 32-pixel row. The
                                    // designer offsets were for 60-pixel rows.
                                    l.Location = new Point(c.Location.X + 49, c.Location.Y + 6);
                                    l.MouseEnter -= this.MenuKnop_MouseEnter;
                                    l.MouseLeave -= this.MenuKnop_MouseLeave;
                                }
                                if (l.Name.StartsWith("ico") && l.Tag.ToString() == c.Tag.ToString())
                                {
                                    this.BijwerkenHerstellen(l);
                                    l.Anchor = (AnchorStyles.Top | AnchorStyles.Left);
                                    // The icon gets the same treatment inside the 32-pixel row.
                                    l.Location = new Point(c.Location.X + 14, c.Location.Y + 4);
                                    l.MouseEnter -= this.MenuKnop_MouseEnter;
                                    l.MouseLeave -= this.MenuKnop_MouseLeave;
                                }
                            }
                        }
                    }
                }
            }
            else
            {
                // HerstelControl returns early for controls without a snapshot, so on a first run
                // with normal layout this loop changes nothing.
                foreach (Control c in this.Controls)
                {
                    this.HerstelControl(c);
                }
            }

            // The form and every tagged strip, label and icon get the unselected layout colours,
            // and their icons are redrawn to match.
            Color achtergrondkleur = nietgeselecteerd;
            if (!string.IsNullOrEmpty(layoutgegevens.MenuAchtergrond))
            {
                achtergrondkleur = ColorTranslator.FromHtml(layoutgegevens.MenuAchtergrond);
            }
            Color tekstkleur = geselecteerd;
            if (!string.IsNullOrEmpty(layoutgegevens.MenuVoorgrond))
            {
                tekstkleur = ColorTranslator.FromHtml(layoutgegevens.MenuVoorgrond);
            }
            // The form gets the same colours as the strips, so gaps between and below the strips
            // match the menu background.
            this.BackColor = achtergrondkleur;
            this.ForeColor = tekstkleur;
            foreach (Control c in this.Controls)
            {
                if (c.Tag != null)
                {
                    // Only strips, labels and icons are recoloured. The tag check comes first, so
                    // untagged controls are never looked at.
                    if (c.Name.StartsWith("pctb") || c.Name.StartsWith("lbl") || c.Name.StartsWith("ico"))
                    {
                        c.BackColor = achtergrondkleur;
                        c.ForeColor = tekstkleur;
                        // ToonMenuPlaatje sets the same unselected colours again and redraws the
                        // icon. It runs once per tagged control, so each tag is processed three
                        // times here.
                        this.ToonMenuPlaatje(c.Tag.ToString(), false);
                    }
                }
            }

            // Refresh repaints the form and its children at once instead of waiting for the next
            // paint message.
            this.Refresh();
        }

        // sla altijd de eerste informatie op zodat de originele positie en anchor
        // bekend is
        private void BijwerkenHerstellen(Control control)
        {
            // Herstellen is a public field that starts out null, so it is created on first use.
            if (this.Herstellen == null)
            { 
                this.Herstellen = new List<Herstel>();
            }
            // Only the first snapshot of a control is kept. Later calls return here, so running
            // InitialiseerScherm again cannot overwrite the designer position with a
            // compact-layout position.
            var herstel = this.Herstellen.FirstOrDefault(x => x.Name == control.Name);
            if (herstel != null)
            {
                return;
            }
            // Point and Size are structs, so Location and Size are stored as copies and later
            // moves of the control do not change them. FormSize is this.Size at the time of the
            // call.
            this.Herstellen.Add(new Herstel
            {
                Name = control.Name,
                Anchor = control.Anchor,
                Location = control.Location,
                FormSize = this.Size,
                Size = control.Size
            });
        }

        // herstel alle control op basis van opgeslagen originele datas
        private void HerstelControl(Control control)
        {
            // A control without a snapshot was never moved and is left alone.
            if (this.Herstellen == null)
            {
                // Herstellen is created here too, so the lookup below works even before any
                // snapshot exists.
                this.Herstellen = new List<Herstel>();
            }
            var herstel = this.Herstellen.FirstOrDefault(x => x.Name == control.Name);
            if (herstel == null)
            {
                return;
            }

            // The anchor goes back before the location, so the designer anchor is in force again
            // from here on.
            control.Anchor = herstel.Anchor;
            control.Location = herstel.Location;
            if (herstel.Anchor ==  (AnchorStyles.Bottom | AnchorStyles.Left))
            {
                // A bottom-anchored control keeps its recorded distance to the form's bottom edge.
                // With a record of y 658 at form height 714 the gap is 56, so at height 800 it
                // goes to y 744. Only the exact Bottom|Left combination is handled this way; other
                // anchors get the recorded location as is.
                control.Location = new Point(control.Location.X, this.Size.Height - (herstel.FormSize.Height - herstel.Location.Y));
            }
            // The stored size undoes the 32-pixel height the compact layout gave the strips.
            control.Size = herstel.Size;
            // This subscribes the hover handlers that the compact layout removed.
            control.MouseEnter += this.MenuKnop_MouseEnter;
            control.MouseLeave += this.MenuKnop_MouseLeave;
        }

        /// <summary>
        /// The menu itself never blocks navigation.
        /// </summary>
        public bool ControleScherm()
        {
            return true;
        }

        #region Acties en methoden
        /// <summary>
        /// Wired to the strip, icon and label with tag "10". The menu is collapsed through
        /// Hoofdscherm.MenuScherm, not through this form's own MenuSluiten.
        /// </summary>
        private void pctbTeamviewer_Click(object sender, EventArgs e)
        {
            if (Hoofdscherm.GetoondScherm != null &&
                !(Hoofdscherm.GetoondScherm as IFrmLanlerix).ControleScherm())
            {
                return;
            }

            // Sluit menu
            Hoofdscherm.MenuScherm.MenuSluiten();

            // Zet kleur menuknop op geselecteerd
            SelecteerKnop("10");

            // Start Teamviewer QS voor Lanlerix
            var p = new Process();
            // The remote-support executable is expected next to the running assembly.
            // Process.Start throws if it is absent, and this method does not catch it.
            p.StartInfo.FileName = Path.Combine(Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location), "TeamViewerQS_nl-APP_ID_PLACEHOLDER.exe");
            // Start returns once the process is launched, and the menu does not wait for it to
            // exit.
            p.Start();
        }

        /// <summary>
        /// Wired to the strip, icon and label with tag "11".
        /// </summary>
        private void pctbHelp_Click(object sender, EventArgs e)
        {
            if (Hoofdscherm.GetoondScherm != null &&
                !(Hoofdscherm.GetoondScherm as IFrmLanlerix).ControleScherm())
            {
                return;
            }

            // Sluit menu
            Hoofdscherm.MenuScherm.MenuSluiten();

            // Zet kleur menuknop op geselecteerd
            SelecteerKnop("11");

            try
            {
                // The default path is read first. It remains the result if the inner block throws
                // before its first assignment.
                string pathHelpfile = DirectoryMgr.VolledigPadHelpbestand();
                // Language-specific help is tried first, then a variant when
                // ConfigMgr.CynetoVersie is set. If the file is missing or the lookup throws,
                // the default help path is used.
                try
                {
                    // neem helpfile mee afhankelijk van taal
                    pathHelpfile = Path.Combine(DirectoryMgr.VolledigPadDirectoryMetHelpbestanden(), Taalmodule.GetInstance().TaalAfhankelijkBestand("helpfile"));
                    // When ConfigMgr.CynetoVersie is set, the language-specific file from the line
                    // above is replaced by the "helpfile_Cyneto" variant.
                    if (ConfigMgr.CynetoVersie)
                    {
                        pathHelpfile = Path.Combine(DirectoryMgr.VolledigPadDirectoryMetHelpbestanden(), Taalmodule.GetInstance().TaalAfhankelijkBestand("helpfile_Cyneto"));
                    }
                    // If the chosen file is not on disk, this falls back to the default help path,
                    // which is checked again below.
                    if (!File.Exists(pathHelpfile))
                    {
                        pathHelpfile = DirectoryMgr.VolledigPadHelpbestand();
                    }
                }
                catch (Exception)
                {
                }

                // If no help file exists at all, nothing happens and no message is shown.
                if (File.Exists(pathHelpfile))
                {
                    // Starting a document path opens it with the program associated with its file
                    // type.
                    System.Diagnostics.Process.Start(pathHelpfile);
                }
            }
            catch (Exception ex)
            {
                // Any other failure is logged and reported to the user, and the menu stays usable.
                Logger.Write(ex.ToString());
                // The text comes from Taalmodule under the FoutBijTonenHelpbestand key for this
                // form.
                var melding = Taalmodule.GetInstance().Foutmelding(this.NaamFormulier, "FoutBijTonenHelpbestand");
                MessageBox.Show(melding, string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, 0);
            }
        }

        /// <summary>
        /// Wired to the strip, icon and label with tag "12". Same order as the other bottom
        /// buttons: veto, collapse, select, open.
        /// </summary>
        private void pctbInstellingen_Click(object sender, EventArgs e)
        {
            if (Hoofdscherm.GetoondScherm != null &&
                !(Hoofdscherm.GetoondScherm as IFrmLanlerix).ControleScherm())
            {
                return;
            }

            // Sluit menu
            Hoofdscherm.MenuScherm.MenuSluiten();

            // Zet kleur menuknop op geselecteerd
            SelecteerKnop("12");

            Hoofdscherm.OpenSubscherm(Lanlerix.MdiSubSchermen.FrmInstellingen, true);
        }

        /// <summary>
        /// Wired to the strip, icon and label with tag "13". No button is selected and the menu is
        /// not collapsed first.
        /// </summary>
        private void pctbAfsluiten_Click(object sender, EventArgs e)
        {
            if (Hoofdscherm.GetoondScherm != null &&
                !(Hoofdscherm.GetoondScherm as IFrmLanlerix).ControleScherm())
            {
                return;
            }

            // Sluiten applicatie
            Environment.Exit(-1);
        }

        private void icoMenuOpenen_Click(object sender, EventArgs e)
        {
            this.MenuOpenen();
        }

        private void icoMenuSluiten_Click(object sender, EventArgs e)
        {
            this.MenuSluiten();
        }

        /// <summary>
        /// The outgoing button is stored in VorigeMenuKnop before it is replaced, so "Stap terug"
        /// can return to it. Picking the same button again leaves it selected and makes it its own
        /// previous button.
        /// </summary>
        private void SelecteerKnop(string menuknop)
        {
            // The old button is passed on before anything is repainted. On the very first call
            // VorigeMenuKnop receives null.
            Hoofdscherm.VorigeMenuKnop = geselecteerdeMenuKnop;

            // Nothing needs un-highlighting on the very first call, when no button has been chosen
            // yet.
            if (!String.IsNullOrEmpty(this.geselecteerdeMenuKnop))
            {
                this.ToonMenuPlaatje(this.geselecteerdeMenuKnop, false);
            }

            // Stored before highlighting. From here on the hover handlers, which compare against
            // this value, leave the button alone.
            this.geselecteerdeMenuKnop = menuknop;
            this.ToonMenuPlaatje(this.geselecteerdeMenuKnop, true);
        }

        /// <summary>
        /// Same logic as MenuKnop_MouseEnter, under a name of its own.
        /// </summary>
        private void pctbTeamviewer_MouseEnter(object sender, EventArgs e)
        {
            Control p = sender as Control;
            if (p.Tag.ToString() != this.geselecteerdeMenuKnop)
            {
                this.ToonMenuPlaatje(p.Tag.ToString(), true);
            }
        }

        /// <summary>
        /// Same logic as MenuKnop_MouseLeave.
        /// </summary>
        private void pctbTeamviewer_MouseLeave(object sender, EventArgs e)
        {
            Control p = sender as Control;
            if (p.Tag.ToString() != this.geselecteerdeMenuKnop)
            {
                this.ToonMenuPlaatje(p.Tag.ToString(), false);
            }
        }

        /// <summary>
        /// Wired to the strip, icon and label with tag "7". It is the only handler that returns
        /// when the menu is not inside a Lanlerix form.
        /// </summary>
        private void icoTerug_Click(object sender, EventArgs e)
        {
            if (Hoofdscherm == null)
            {
                return;
            }
            if (Hoofdscherm.GetoondScherm != null &&
                !(Hoofdscherm.GetoondScherm as IFrmLanlerix).ControleScherm())
            {
                return;
            }
            // Step back needs a previous button and a previous screen. Without either, the click
            // does nothing.
            if (String.IsNullOrEmpty(Hoofdscherm.VorigeMenuKnop))
            {
                return;
            }
            if (Hoofdscherm.IdVorigSubscherm == Lanlerix.MdiSubSchermen.Geen)
            {
                return;
            }
            // SelecteerKnop writes the current button into VorigeMenuKnop. Clearing it afterwards
            // limits "Stap terug" to a single step until another button is chosen.
            SelecteerKnop(Hoofdscherm.VorigeMenuKnop);
            // Example: after selecting "2" and then "6", VorigeMenuKnop is "2". Stepping back
            // selects "2" (briefly storing "6") and opens IdVorigSubscherm, after which
            // VorigeMenuKnop is cleared to "". IdVorigSubscherm itself is not reset here.
            Hoofdscherm.OpenSubscherm(Hoofdscherm.IdVorigSubscherm, true);
            Hoofdscherm.VorigeMenuKnop = "";
        }

        /// <summary>
        /// The menu expands on hover only in the normal layout. It opens when the cursor is in the
        /// collapsed 53-pixel strip of the grandparent and closes once it leaves the 235-pixel
        /// expanded width. With the grandparent at screen x 100, it opens for x between 101 and 152
        /// and closes below 100 or above 335. Parent.Parent must exist, because the timer runs from
        /// construction.
        /// </summary>
        private void timer_Tick(object sender, EventArgs e)
        {
            // The layout data is fetched on every tick, so a change in OnlineLayout takes effect
            // on the next tick.
            Layoutgegevens layoutgegevens = DataUtilities.Opvragen_Layoutgegevens();
            if (!layoutgegevens.OnlineLayout)
            {
                // Cursor.Position is in screen coordinates, like the PointToScreen results below.
                var cursor = Cursor.Position;                

                // PointToScreen(Point.Empty) gives the screen position of the top-left corner of
                // the grandparent's client area, used as x1 and y1.
                var p = this.Parent.Parent.PointToScreen(Point.Empty);
                int x1 = p.X;
                int y1 = this.Parent.Parent.PointToScreen(Point.Empty).Y;
                // Despite its name, x2 serves as the lower vertical limit: the grandparent's
                // Bottom minus 8.
                int x2 = this.Parent.Parent.Bottom - 8;
                // The menuopen check keeps this from widening the parent again on every tick while
                // the menu is already open.
                if (!this.menuopen && cursor.Y >= y1 && cursor.Y <= x2 && cursor.X > x1 && cursor.X < x1 + this.menuMinBreedte)
                {
                    this.MenuOpenen();
                }
                // This also runs in the tick that just opened the menu. A cursor at x1 + 20 opens
                // it and, being below x1 + 235, keeps it open.
                if (this.menuopen)
                {
                    if (cursor.Y < y1 || cursor.Y > x2 || cursor.X < x1 || cursor.X > x1 + this.menuMaxBreedte)
                    {
                        this.MenuSluiten();
                    }
                }
            }
        }

        /// <summary>
        /// The menu only widens in the normal layout. In the compact layout its width is fixed.
        /// </summary>
        public void MenuOpenen()
        {
            // Like the timer, this has no effect in the compact layout.
            Layoutgegevens layoutgegevens = DataUtilities.Opvragen_Layoutgegevens();
            if (!layoutgegevens.OnlineLayout)
            {
                this.menuopen = true;
                // Only the parent's width changes, to 235. Its height is kept.
                this.Parent.Size = new Size(this.menuMaxBreedte, this.Parent.Size.Height);
            }            
        }

        /// <summary>
        /// The selected button is painted white while the parent shrinks and is refreshed. Its
        /// selected colours are then applied again, because the resize repaint would otherwise
        /// leave it unselected-looking.
        /// </summary>
        public void MenuSluiten()
        {
            Layoutgegevens layoutgegevens = DataUtilities.Opvragen_Layoutgegevens();
            if (!layoutgegevens.OnlineLayout)
            {
                this.menuopen = false;
                foreach (Control c in this.Controls)
                {
                    if (c.Tag != null && c.Tag.ToString() == this.geselecteerdeMenuKnop)
                    {
                        // Plain white is used here, not the layout background. The Refresh calls
                        // paint it at once, before the parent shrinks.
                        c.BackColor = Color.White;
                        c.Refresh();
                    }
                }

                // The parent drops back to the collapsed width of 53, keeping its height.
                this.Parent.Size = new Size(this.menuMinBreedte, this.Parent.Size.Height);
                this.Parent.Refresh();

                foreach (Control c in this.Controls)
                {
                    if (c.Tag != null && c.Tag.ToString() == this.geselecteerdeMenuKnop)
                    {
                        // Kleuren instellen vanuit Layoutgegevens
                        Layoutgegevens layoutgegevens2 = DataUtilities.Opvragen_Layoutgegevens();

                        // Uses the same selected-colour rules as ToonMenuPlaatje, but the icon is
                        // not redrawn.
                        c.BackColor = geselecteerd;
                        if (!string.IsNullOrEmpty(layoutgegevens2.MenuAchtergrondGeselecteerd))
                        {
                            c.BackColor = ColorTranslator.FromHtml(layoutgegevens2.MenuAchtergrondGeselecteerd);
                        }
                        c.ForeColor = nietgeselecteerd;
                        if (!string.IsNullOrEmpty(layoutgegevens2.MenuVoorgrondGeselecteerd))
                        {
                            c.ForeColor = ColorTranslator.FromHtml(layoutgegevens2.MenuVoorgrondGeselecteerd);
                        }
                        c.Refresh();
                    }
                }
            }
        }
        #endregion

        #region Dispose 
        /// <summary>
        /// Disposing components also disposes the timer, which stops further ticks after the form
        /// is gone.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
        #region InitializeComponent
        //--------------------------------------------------------------------------------
        // Beschrijving: opbouw scherm
        //--------------------------------------------------------------------------------
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FrmLinkermenu));
            this.lblInlezenAdministratie = new Label();
            this.lblRubriceren = new Label();
            this.lblJournaliseren = new Label();
            this.lblConsolideren = new Label();
            this.validationProvider = new ValidationProvider(this.components);
            this.icoInstellingen = new PictureBox();
            this.icoHelp = new PictureBox();
            this.pctbConsolideren_5 = new PictureBox();
            this.pctbJournaliseren_3 = new PictureBox();
            this.pctbRubriceren_2 = new PictureBox();
            this.pctbInlezenAdministratie_1 = new PictureBox();
            this.icoAfsluiten = new PictureBox();
            this.lblHelp = new Label();
            this.lblInstellingen = new Label();
            this.lblAfsluiten = new Label();
            this.lblRapportage = new Label();
            this.pctbRapportage_6 = new PictureBox();
            this.toolTips = new ToolTip(this.components);
            this.icoInlezenAdministratie = new PictureBox();
            this.icoRubriceren = new PictureBox();
            this.pctbHelp = new PictureBox();
            this.pctbInstellingen = new PictureBox();
            this.pctbAfsluiten = new PictureBox();
            this.icoJournaliseren = new PictureBox();
            this.icoConsolideren = new PictureBox();
            this.icoRapportage = new PictureBox();
            this.icoTeamviewer = new PictureBox();
            this.lblTeamviewer = new Label();
            this.pctbTeamviewer = new PictureBox();
            this.timer = new Timer(this.components);
            this.icoBudget = new PictureBox();
            this.lblBudget = new Label();
            this.pctbBudget_4 = new PictureBox();
            this.icoTelefoon = new PictureBox();
            this.pctbTelefoon_9 = new PictureBox();
            this.lblTelefoon = new Label();
            this.pctbTerug = new PictureBox();
            this.icoTerug = new PictureBox();
            this.lblTerug = new Label();
            ((ISupportInitialize)this.icoInstellingen).BeginInit();
            ((ISupportInitialize)this.icoHelp).BeginInit();
            ((ISupportInitialize)this.pctbConsolideren_5).BeginInit();
            ((ISupportInitialize)this.pctbJournaliseren_3).BeginInit();
            ((ISupportInitialize)this.pctbRubriceren_2).BeginInit();
            ((ISupportInitialize)this.pctbInlezenAdministratie_1).BeginInit();
            ((ISupportInitialize)this.icoAfsluiten).BeginInit();
            ((ISupportInitialize)this.pctbRapportage_6).BeginInit();
            ((ISupportInitialize)this.icoInlezenAdministratie).BeginInit();
            ((ISupportInitialize)this.icoRubriceren).BeginInit();
            ((ISupportInitialize)this.pctbHelp).BeginInit();
            ((ISupportInitialize)this.pctbInstellingen).BeginInit();
            ((ISupportInitialize)this.pctbAfsluiten).BeginInit();
            ((ISupportInitialize)this.icoJournaliseren).BeginInit();
            ((ISupportInitialize)this.icoConsolideren).BeginInit();
            ((ISupportInitialize)this.icoRapportage).BeginInit();
            ((ISupportInitialize)this.icoTeamviewer).BeginInit();
            ((ISupportInitialize)this.pctbTeamviewer).BeginInit();
            ((ISupportInitialize)this.icoBudget).BeginInit();
            ((ISupportInitialize)this.pctbBudget_4).BeginInit();
            ((ISupportInitialize)this.icoTelefoon).BeginInit();
            ((ISupportInitialize)this.pctbTelefoon_9).BeginInit();
            ((ISupportInitialize)this.pctbTerug).BeginInit();
            ((ISupportInitialize)this.icoTerug).BeginInit();
            this.SuspendLayout();
            // 
            // lblInlezenAdministratie
            // 
            this.lblInlezenAdministratie.AutoSize = true;
            this.lblInlezenAdministratie.BackColor = System.Drawing.Color.White;
            this.lblInlezenAdministratie.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)0));
            this.lblInlezenAdministratie.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(38)))), ((int)(((byte)(168)))), ((int)(((byte)(225)))));
            this.lblInlezenAdministratie.Location = new System.Drawing.Point(49, 22);
            this.lblInlezenAdministratie.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblInlezenAdministratie.Name = "lblInlezenAdministratie";
            this.lblInlezenAdministratie.Size = new System.Drawing.Size(123, 18);
            this.lblInlezenAdministratie.TabIndex = 8;
            this.lblInlezenAdministratie.Tag = "1";
            this.lblInlezenAdministratie.Text = "Administratie";
            this.lblInlezenAdministratie.Click += new System.EventHandler(this.ActiveerInlezenAdministratie);
            this.lblInlezenAdministratie.MouseEnter += new System.EventHandler(this.MenuKnop_MouseEnter);
            this.lblInlezenAdministratie.MouseLeave += new System.EventHandler(this.MenuKnop_MouseLeave);
            // 
            // lblRubriceren
            // 
            this.lblRubriceren.AutoSize = true;
            this.lblRubriceren.BackColor = System.Drawing.Color.White;
            this.lblRubriceren.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)0));
            this.lblRubriceren.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(38)))), ((int)(((byte)(168)))), ((int)(((byte)(225)))));
            this.lblRubriceren.Location = new System.Drawing.Point(49, 82);
            this.lblRubriceren.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblRubriceren.Name = "lblRubriceren";
            this.lblRubriceren.Size = new System.Drawing.Size(105, 18);
            this.lblRubriceren.TabIndex = 11;
            this.lblRubriceren.Tag = "2";
            this.lblRubriceren.Text = "Rubriceren";
            this.lblRubriceren.Click += new System.EventHandler(this.ActiveerRubriceren);
            this.lblRubriceren.MouseEnter += new System.EventHandler(this.MenuKnop_MouseEnter);
            this.lblRubriceren.MouseLeave += new System.EventHandler(this.MenuKnop_MouseLeave);
            // 
            // lblJournaliseren
            // 
            this.lblJournaliseren.AutoSize = true;
            this.lblJournaliseren.BackColor = System.Drawing.Color.White;
            this.lblJournaliseren.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)0));
            this.lblJournaliseren.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(38)))), ((int)(((byte)(168)))), ((int)(((byte)(225)))));
            this.lblJournaliseren.Location = new System.Drawing.Point(49, 142);
            this.lblJournaliseren.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblJournaliseren.Name = "lblJournaliseren";
            this.lblJournaliseren.Size = new System.Drawing.Size(127, 18);
            this.lblJournaliseren.TabIndex = 13;
            this.lblJournaliseren.Tag = "3";
            this.lblJournaliseren.Text = "Journaliseren";
            this.lblJournaliseren.Click += new System.EventHandler(this.ActiveerJournaliseren);
            this.lblJournaliseren.MouseEnter += new System.EventHandler(this.MenuKnop_MouseEnter);
            this.lblJournaliseren.MouseLeave += new System.EventHandler(this.MenuKnop_MouseLeave);
            // 
            // lblConsolideren
            // 
            this.lblConsolideren.AutoSize = true;
            this.lblConsolideren.BackColor = System.Drawing.Color.White;
            this.lblConsolideren.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)0));
            this.lblConsolideren.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(38)))), ((int)(((byte)(168)))), ((int)(((byte)(225)))));
            this.lblConsolideren.Location = new System.Drawing.Point(49, 262);
            this.lblConsolideren.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblConsolideren.Name = "lblConsolideren";
            this.lblConsolideren.Size = new System.Drawing.Size(122, 18);
            this.lblConsolideren.TabIndex = 15;
            this.lblConsolideren.Tag = "5";
            this.lblConsolideren.Text = "Consolideren";
            this.lblConsolideren.Click += new System.EventHandler(this.ActiveerOpenenConsolideren);
            this.lblConsolideren.MouseEnter += new System.EventHandler(this.MenuKnop_MouseEnter);
            this.lblConsolideren.MouseLeave += new System.EventHandler(this.MenuKnop_MouseLeave);
            // 
            // validationProvider
            // 
            this.validationProvider.Icon = ((System.Drawing.Icon)(resources.GetObject("validationProvider.Icon")));
            // 
            // icoInstellingen
            // 
            this.icoInstellingen.Anchor = ((AnchorStyles)(((AnchorStyles.Bottom | AnchorStyles.Left))));
            this.icoInstellingen.BackColor = System.Drawing.Color.White;
            this.icoInstellingen.Location = new System.Drawing.Point(14, 616);
            this.icoInstellingen.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.icoInstellingen.Name = "icoInstellingen";
            this.icoInstellingen.Size = new System.Drawing.Size(24, 24);
            this.icoInstellingen.SizeMode = PictureBoxSizeMode.Zoom;
            this.icoInstellingen.TabIndex = 22;
            this.icoInstellingen.TabStop = false;
            this.icoInstellingen.Tag = "12";
            this.icoInstellingen.Click += new EventHandler(this.pctbInstellingen_Click);
            this.icoInstellingen.MouseEnter += new EventHandler(this.MenuKnop_MouseEnter);
            this.icoInstellingen.MouseLeave += new EventHandler(this.MenuKnop_MouseLeave);
            // 
            // icoHelp
            // 
            this.icoHelp.Anchor = ((AnchorStyles)(((AnchorStyles.Bottom | AnchorStyles.Left))));
            this.icoHelp.BackColor = System.Drawing.Color.White;
            this.icoHelp.Location = new System.Drawing.Point(13, 554);
            this.icoHelp.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.icoHelp.Name = "icoHelp";
            this.icoHelp.Size = new System.Drawing.Size(24, 24);
            this.icoHelp.SizeMode = PictureBoxSizeMode.Zoom;
            this.icoHelp.TabIndex = 21;
            this.icoHelp.TabStop = false;
            this.icoHelp.Tag = "11";
            this.icoHelp.Click += new EventHandler(this.pctbHelp_Click);
            this.icoHelp.MouseEnter += new EventHandler(this.MenuKnop_MouseEnter);
            this.icoHelp.MouseLeave += new EventHandler(this.MenuKnop_MouseLeave);
            // 
            // pctbConsolideren_5
            // 
            this.pctbConsolideren_5.BackColor = System.Drawing.Color.White;
            this.pctbConsolideren_5.Location = new System.Drawing.Point(0, 240);
            this.pctbConsolideren_5.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.pctbConsolideren_5.Name = "pctbConsolideren_5";
            this.pctbConsolideren_5.Size = new System.Drawing.Size(234, 60);
            this.pctbConsolideren_5.TabIndex = 14;
            this.pctbConsolideren_5.TabStop = false;
            this.pctbConsolideren_5.Tag = "5";
            this.pctbConsolideren_5.Click += new System.EventHandler(this.ActiveerOpenenConsolideren);
            this.pctbConsolideren_5.MouseEnter += new System.EventHandler(this.MenuKnop_MouseEnter);
            this.pctbConsolideren_5.MouseLeave += new System.EventHandler(this.MenuKnop_MouseLeave);
            // 
            // pctbJournaliseren_3
            // 
            this.pctbJournaliseren_3.BackColor = System.Drawing.Color.White;
            this.pctbJournaliseren_3.Location = new System.Drawing.Point(0, 120);
            this.pctbJournaliseren_3.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.pctbJournaliseren_3.Name = "pctbJournaliseren_3";
            this.pctbJournaliseren_3.Size = new System.Drawing.Size(234, 60);
            this.pctbJournaliseren_3.TabIndex = 12;
            this.pctbJournaliseren_3.TabStop = false;
            this.pctbJournaliseren_3.Tag = "3";
            this.pctbJournaliseren_3.Click += new System.EventHandler(this.ActiveerJournaliseren);
            this.pctbJournaliseren_3.MouseEnter += new System.EventHandler(this.MenuKnop_MouseEnter);
            this.pctbJournaliseren_3.MouseLeave += new System.EventHandler(this.MenuKnop_MouseLeave);
            // 
            // pctbRubriceren_2
            // 
            this.pctbRubriceren_2.BackColor = System.Drawing.Color.White;
            this.pctbRubriceren_2.Location = new System.Drawing.Point(0, 60);
            this.pctbRubriceren_2.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.pctbRubriceren_2.Name = "pctbRubriceren_2";
            this.pctbRubriceren_2.Size = new System.Drawing.Size(234, 60);
            this.pctbRubriceren_2.TabIndex = 10;
            this.pctbRubriceren_2.TabStop = false;
            this.pctbRubriceren_2.Tag = "2";
            this.pctbRubriceren_2.Click += new System.EventHandler(this.ActiveerRubriceren);
            this.pctbRubriceren_2.MouseEnter += new System.EventHandler(this.MenuKnop_MouseEnter);
            this.pctbRubriceren_2.MouseLeave += new System.EventHandler(this.MenuKnop_MouseLeave);
            // 
            // pctbInlezenAdministratie_1
            // 
            this.pctbInlezenAdministratie_1.BackColor = System.Drawing.Color.White;
            this.pctbInlezenAdministratie_1.Location = new System.Drawing.Point(0, 0);
            this.pctbInlezenAdministratie_1.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.pctbInlezenAdministratie_1.Name = "pctbInlezenAdministratie_1";
            this.pctbInlezenAdministratie_1.Size = new System.Drawing.Size(234, 60);
            this.pctbInlezenAdministratie_1.TabIndex = 7;
            this.pctbInlezenAdministratie_1.TabStop = false;
            this.pctbInlezenAdministratie_1.Tag = "1";
            this.pctbInlezenAdministratie_1.Click += new System.EventHandler(this.ActiveerInlezenAdministratie);
            this.pctbInlezenAdministratie_1.MouseEnter += new System.EventHandler(this.MenuKnop_MouseEnter);
            this.pctbInlezenAdministratie_1.MouseLeave += new System.EventHandler(this.MenuKnop_MouseLeave);
            // 
            // icoAfsluiten
            // 
            this.icoAfsluiten.Anchor = ((AnchorStyles)(((AnchorStyles.Bottom | AnchorStyles.Left))));
            this.icoAfsluiten.BackColor = System.Drawing.Color.White;
            this.icoAfsluiten.Location = new System.Drawing.Point(14, 676);
            this.icoAfsluiten.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.icoAfsluiten.Name = "icoAfsluiten";
            this.icoAfsluiten.Size = new System.Drawing.Size(24, 24);
            this.icoAfsluiten.SizeMode = PictureBoxSizeMode.Zoom;
            this.icoAfsluiten.TabIndex = 23;
            this.icoAfsluiten.TabStop = false;
            this.icoAfsluiten.Tag = "13";
            this.icoAfsluiten.Click += new EventHandler(this.pctbAfsluiten_Click);
            this.icoAfsluiten.MouseEnter += new EventHandler(this.MenuKnop_MouseEnter);
            this.icoAfsluiten.MouseLeave += new EventHandler(this.MenuKnop_MouseLeave);
            // 
            // lblHelp
            // 
            this.lblHelp.Anchor = ((AnchorStyles)(((AnchorStyles.Bottom | AnchorStyles.Left))));
            this.lblHelp.AutoSize = true;
            this.lblHelp.BackColor = System.Drawing.Color.White;
            this.lblHelp.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)0));
            this.lblHelp.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(38)))), ((int)(((byte)(168)))), ((int)(((byte)(225)))));
            this.lblHelp.Location = new System.Drawing.Point(49, 560);
            this.lblHelp.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblHelp.Name = "lblHelp";
            this.lblHelp.Size = new System.Drawing.Size(47, 18);
            this.lblHelp.TabIndex = 24;
            this.lblHelp.Tag = "11";
            this.lblHelp.Text = "Help";
            this.lblHelp.Click += new EventHandler(this.pctbHelp_Click);
            this.lblHelp.MouseEnter += new EventHandler(this.MenuKnop_MouseEnter);
            this.lblHelp.MouseLeave += new EventHandler(this.MenuKnop_MouseLeave);
            // 
            // lblInstellingen
            // 
            this.lblInstellingen.Anchor = ((AnchorStyles)(((AnchorStyles.Bottom | AnchorStyles.Left))));
            this.lblInstellingen.AutoSize = true;
            this.lblInstellingen.BackColor = System.Drawing.Color.White;
            this.lblInstellingen.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)0));
            this.lblInstellingen.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(38)))), ((int)(((byte)(168)))), ((int)(((byte)(225)))));
            this.lblInstellingen.Location = new System.Drawing.Point(49, 620);
            this.lblInstellingen.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblInstellingen.Name = "lblInstellingen";
            this.lblInstellingen.Size = new System.Drawing.Size(110, 18);
            this.lblInstellingen.TabIndex = 25;
            this.lblInstellingen.Tag = "12";
            this.lblInstellingen.Text = "Instellingen";
            this.lblInstellingen.Click += new EventHandler(this.pctbInstellingen_Click);
            this.lblInstellingen.MouseEnter += new EventHandler(this.MenuKnop_MouseEnter);
            this.lblInstellingen.MouseLeave += new EventHandler(this.MenuKnop_MouseLeave);
            // 
            // lblAfsluiten
            // 
            this.lblAfsluiten.Anchor = ((AnchorStyles)(((AnchorStyles.Bottom | AnchorStyles.Left))));
            this.lblAfsluiten.AutoSize = true;
            this.lblAfsluiten.BackColor = System.Drawing.Color.White;
            this.lblAfsluiten.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)0));
            this.lblAfsluiten.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(38)))), ((int)(((byte)(168)))), ((int)(((byte)(225)))));
            this.lblAfsluiten.Location = new System.Drawing.Point(49, 680);
            this.lblAfsluiten.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblAfsluiten.Name = "lblAfsluiten";
            this.lblAfsluiten.Size = new System.Drawing.Size(41, 18);
            this.lblAfsluiten.TabIndex = 26;
            this.lblAfsluiten.Tag = "13";
            this.lblAfsluiten.Text = "Exit";
            this.lblAfsluiten.Click += new EventHandler(this.pctbAfsluiten_Click);
            this.lblAfsluiten.MouseEnter += new EventHandler(this.MenuKnop_MouseEnter);
            this.lblAfsluiten.MouseLeave += new EventHandler(this.MenuKnop_MouseLeave);
            // 
            // lblRapportage
            // 
            this.lblRapportage.AutoSize = true;
            this.lblRapportage.BackColor = System.Drawing.Color.White;
            this.lblRapportage.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)0));
            this.lblRapportage.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(38)))), ((int)(((byte)(168)))), ((int)(((byte)(225)))));
            this.lblRapportage.Location = new System.Drawing.Point(49, 322);
            this.lblRapportage.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblRapportage.Name = "lblRapportage";
            this.lblRapportage.Size = new System.Drawing.Size(113, 18);
            this.lblRapportage.TabIndex = 28;
            this.lblRapportage.Tag = "6";
            this.lblRapportage.Text = "Rapportage";
            this.lblRapportage.Click += new EventHandler(this.ActiveerOpenenRapportage);
            this.lblRapportage.MouseEnter += new EventHandler(this.MenuKnop_MouseEnter);
            this.lblRapportage.MouseLeave += new EventHandler(this.MenuKnop_MouseLeave);
            // 
            // pctbRapportage_6
            // 
            this.pctbRapportage_6.BackColor = System.Drawing.Color.White;
            this.pctbRapportage_6.Location = new System.Drawing.Point(0, 300);
            this.pctbRapportage_6.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.pctbRapportage_6.Name = "pctbRapportage_6";
            this.pctbRapportage_6.Size = new System.Drawing.Size(234, 60);
            this.pctbRapportage_6.TabIndex = 27;
            this.pctbRapportage_6.TabStop = false;
            this.pctbRapportage_6.Tag = "6";
            this.pctbRapportage_6.Click += new System.EventHandler(this.ActiveerOpenenRapportage);
            this.pctbRapportage_6.MouseEnter += new System.EventHandler(this.MenuKnop_MouseEnter);
            this.pctbRapportage_6.MouseLeave += new System.EventHandler(this.MenuKnop_MouseLeave);
            // 
            // toolTips
            // 
            this.toolTips.IsBalloon = true;
            this.toolTips.ToolTipIcon = ToolTipIcon.Info;
            // 
            // icoInlezenAdministratie
            // 
            this.icoInlezenAdministratie.BackColor = System.Drawing.Color.White;
            this.icoInlezenAdministratie.Location = new System.Drawing.Point(14, 18);
            this.icoInlezenAdministratie.Name = "icoInlezenAdministratie";
            this.icoInlezenAdministratie.Size = new System.Drawing.Size(24, 24);
            this.icoInlezenAdministratie.SizeMode = PictureBoxSizeMode.Zoom;
            this.icoInlezenAdministratie.TabIndex = 29;
            this.icoInlezenAdministratie.TabStop = false;
            this.icoInlezenAdministratie.Tag = "1";
            this.icoInlezenAdministratie.Click += new EventHandler(this.ActiveerInlezenAdministratie);
            this.icoInlezenAdministratie.MouseEnter += new EventHandler(this.MenuKnop_MouseEnter);
            this.icoInlezenAdministratie.MouseLeave += new EventHandler(this.MenuKnop_MouseLeave);
            // 
            // icoRubriceren
            // 
            this.icoRubriceren.BackColor = System.Drawing.Color.White;
            this.icoRubriceren.Location = new System.Drawing.Point(14, 78);
            this.icoRubriceren.Name = "icoRubriceren";
            this.icoRubriceren.Size = new System.Drawing.Size(24, 24);
            this.icoRubriceren.SizeMode = PictureBoxSizeMode.Zoom;
            this.icoRubriceren.TabIndex = 32;
            this.icoRubriceren.TabStop = false;
            this.icoRubriceren.Tag = "2";
            this.icoRubriceren.Click += new EventHandler(this.ActiveerRubriceren);
            this.icoRubriceren.MouseEnter += new EventHandler(this.MenuKnop_MouseEnter);
            this.icoRubriceren.MouseLeave += new EventHandler(this.MenuKnop_MouseLeave);
            // 
            // pctbHelp
            // 
            this.pctbHelp.Anchor = ((AnchorStyles)(((AnchorStyles.Bottom | AnchorStyles.Left))));
            this.pctbHelp.BackColor = System.Drawing.Color.White;
            this.pctbHelp.Location = new System.Drawing.Point(0, 538);
            this.pctbHelp.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.pctbHelp.Name = "pctbHelp";
            this.pctbHelp.Size = new System.Drawing.Size(234, 60);
            this.pctbHelp.TabIndex = 33;
            this.pctbHelp.TabStop = false;
            this.pctbHelp.Tag = "11";
            this.pctbHelp.Click += new EventHandler(this.pctbHelp_Click);
            this.pctbHelp.MouseEnter += new EventHandler(this.MenuKnop_MouseEnter);
            this.pctbHelp.MouseLeave += new EventHandler(this.MenuKnop_MouseLeave);
            // 
            // pctbInstellingen
            // 
            this.pctbInstellingen.Anchor = ((AnchorStyles)(((AnchorStyles.Bottom | AnchorStyles.Left))));
            this.pctbInstellingen.BackColor = System.Drawing.Color.White;
            this.pctbInstellingen.Location = new System.Drawing.Point(0, 598);
            this.pctbInstellingen.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.pctbInstellingen.Name = "pctbInstellingen";
            this.pctbInstellingen.Size = new System.Drawing.Size(234, 60);
            this.pctbInstellingen.TabIndex = 34;
            this.pctbInstellingen.TabStop = false;
            this.pctbInstellingen.Tag = "12";
            this.pctbInstellingen.Click += new EventHandler(this.pctbInstellingen_Click);
            this.pctbInstellingen.MouseEnter += new EventHandler(this.MenuKnop_MouseEnter);
            this.pctbInstellingen.MouseLeave += new EventHandler(this.MenuKnop_MouseLeave);
            // 
            // pctbAfsluiten
            // 
            this.pctbAfsluiten.Anchor = ((AnchorStyles)(((AnchorStyles.Bottom | AnchorStyles.Left))));
            this.pctbAfsluiten.BackColor = System.Drawing.Color.White;
            this.pctbAfsluiten.Location = new System.Drawing.Point(0, 658);
            this.pctbAfsluiten.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.pctbAfsluiten.Name = "pctbAfsluiten";
            this.pctbAfsluiten.Size = new System.Drawing.Size(234, 60);
            this.pctbAfsluiten.TabIndex = 35;
            this.pctbAfsluiten.TabStop = false;
            this.pctbAfsluiten.Tag = "13";
            this.pctbAfsluiten.Click += new EventHandler(this.pctbAfsluiten_Click);
            this.pctbAfsluiten.MouseEnter += new EventHandler(this.MenuKnop_MouseEnter);
            this.pctbAfsluiten.MouseLeave += new EventHandler(this.MenuKnop_MouseLeave);
            // 
            // icoJournaliseren
            // 
            this.icoJournaliseren.BackColor = System.Drawing.Color.White;
            this.icoJournaliseren.Location = new System.Drawing.Point(14, 138);
            this.icoJournaliseren.Name = "icoJournaliseren";
            this.icoJournaliseren.Size = new System.Drawing.Size(24, 24);
            this.icoJournaliseren.SizeMode = PictureBoxSizeMode.Zoom;
            this.icoJournaliseren.TabIndex = 36;
            this.icoJournaliseren.TabStop = false;
            this.icoJournaliseren.Tag = "3";
            this.icoJournaliseren.Click += new EventHandler(this.ActiveerJournaliseren);
            this.icoJournaliseren.MouseEnter += new EventHandler(this.MenuKnop_MouseEnter);
            this.icoJournaliseren.MouseLeave += new EventHandler(this.MenuKnop_MouseLeave);
            // 
            // icoConsolideren
            // 
            this.icoConsolideren.BackColor = System.Drawing.Color.White;
            this.icoConsolideren.Location = new System.Drawing.Point(14, 258);
            this.icoConsolideren.Name = "icoConsolideren";
            this.icoConsolideren.Size = new System.Drawing.Size(24, 24);
            this.icoConsolideren.SizeMode = PictureBoxSizeMode.Zoom;
            this.icoConsolideren.TabIndex = 37;
            this.icoConsolideren.TabStop = false;
            this.icoConsolideren.Tag = "5";
            this.icoConsolideren.Click += new EventHandler(this.ActiveerOpenenConsolideren);
            this.icoConsolideren.MouseEnter += new EventHandler(this.MenuKnop_MouseEnter);
            this.icoConsolideren.MouseLeave += new EventHandler(this.MenuKnop_MouseLeave);
            // 
            // icoRapportage
            // 
            this.icoRapportage.BackColor = System.Drawing.Color.White;
            this.icoRapportage.Location = new System.Drawing.Point(14, 318);
            this.icoRapportage.Name = "icoRapportage";
            this.icoRapportage.Size = new System.Drawing.Size(24, 24);
            this.icoRapportage.SizeMode = PictureBoxSizeMode.Zoom;
            this.icoRapportage.TabIndex = 38;
            this.icoRapportage.TabStop = false;
            this.icoRapportage.Tag = "6";
            this.icoRapportage.Click += new EventHandler(this.ActiveerOpenenRapportage);
            this.icoRapportage.MouseEnter += new EventHandler(this.MenuKnop_MouseEnter);
            this.icoRapportage.MouseLeave += new EventHandler(this.MenuKnop_MouseLeave);
            // 
            // icoTeamviewer
            // 
            this.icoTeamviewer.Anchor = ((AnchorStyles)(((AnchorStyles.Bottom | AnchorStyles.Left))));
            this.icoTeamviewer.BackColor = System.Drawing.Color.White;
            this.icoTeamviewer.Location = new System.Drawing.Point(14, 496);
            this.icoTeamviewer.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.icoTeamviewer.Name = "icoTeamviewer";
            this.icoTeamviewer.Size = new System.Drawing.Size(24, 24);
            this.icoTeamviewer.SizeMode = PictureBoxSizeMode.Zoom;
            this.icoTeamviewer.TabIndex = 39;
            this.icoTeamviewer.TabStop = false;
            this.icoTeamviewer.Tag = "10";
            this.icoTeamviewer.Click += new EventHandler(this.pctbTeamviewer_Click);
            this.icoTeamviewer.MouseEnter += new EventHandler(this.MenuKnop_MouseEnter);
            this.icoTeamviewer.MouseLeave += new EventHandler(this.MenuKnop_MouseLeave);
            // 
            // lblTeamviewer
            // 
            this.lblTeamviewer.Anchor = ((AnchorStyles)(((AnchorStyles.Bottom | AnchorStyles.Left))));
            this.lblTeamviewer.AutoSize = true;
            this.lblTeamviewer.BackColor = System.Drawing.Color.White;
            this.lblTeamviewer.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)0));
            this.lblTeamviewer.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(38)))), ((int)(((byte)(168)))), ((int)(((byte)(225)))));
            this.lblTeamviewer.Location = new System.Drawing.Point(49, 500);
            this.lblTeamviewer.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblTeamviewer.Name = "lblTeamviewer";
            this.lblTeamviewer.Size = new System.Drawing.Size(146, 18);
            this.lblTeamviewer.TabIndex = 40;
            this.lblTeamviewer.Tag = "10";
            this.lblTeamviewer.Text = "Hulp op afstand";
            this.lblTeamviewer.Click += new EventHandler(this.pctbTeamviewer_Click);
            this.lblTeamviewer.MouseEnter += new EventHandler(this.MenuKnop_MouseEnter);
            this.lblTeamviewer.MouseLeave += new EventHandler(this.MenuKnop_MouseLeave);
            // 
            // pctbTeamviewer
            // 
            this.pctbTeamviewer.Anchor = ((AnchorStyles)(((AnchorStyles.Bottom | AnchorStyles.Left))));
            this.pctbTeamviewer.BackColor = System.Drawing.Color.White;
            this.pctbTeamviewer.Location = new System.Drawing.Point(0, 479);
            this.pctbTeamviewer.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.pctbTeamviewer.Name = "pctbTeamviewer";
            this.pctbTeamviewer.Size = new System.Drawing.Size(234, 60);
            this.pctbTeamviewer.TabIndex = 41;
            this.pctbTeamviewer.TabStop = false;
            this.pctbTeamviewer.Tag = "10";
            this.pctbTeamviewer.Click += new EventHandler(this.pctbTeamviewer_Click);
            this.pctbTeamviewer.MouseEnter += new EventHandler(this.MenuKnop_MouseEnter);
            this.pctbTeamviewer.MouseLeave += new EventHandler(this.MenuKnop_MouseLeave);
            // 
            // timer
            // 
            this.timer.Enabled = true;
            this.timer.Tick += new EventHandler(this.timer_Tick);
            // 
            // icoBudget
            // 
            this.icoBudget.BackColor = System.Drawing.Color.White;
            this.icoBudget.Location = new System.Drawing.Point(14, 198);
            this.icoBudget.Name = "icoBudget";
            this.icoBudget.Size = new System.Drawing.Size(24, 24);
            this.icoBudget.SizeMode = PictureBoxSizeMode.Zoom;
            this.icoBudget.TabIndex = 46;
            this.icoBudget.TabStop = false;
            this.icoBudget.Tag = "4";
            this.icoBudget.Click += new EventHandler(this.ActiveerBudget);
            this.icoBudget.MouseEnter += new EventHandler(this.MenuKnop_MouseEnter);
            this.icoBudget.MouseLeave += new EventHandler(this.MenuKnop_MouseLeave);
            // 
            // lblBudget
            // 
            this.lblBudget.AutoSize = true;
            this.lblBudget.BackColor = System.Drawing.Color.White;
            this.lblBudget.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)0));
            this.lblBudget.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(38)))), ((int)(((byte)(168)))), ((int)(((byte)(225)))));
            this.lblBudget.Location = new System.Drawing.Point(49, 202);
            this.lblBudget.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblBudget.Name = "lblBudget";
            this.lblBudget.Size = new System.Drawing.Size(71, 18);
            this.lblBudget.TabIndex = 45;
            this.lblBudget.Tag = "4";
            this.lblBudget.Text = "Budget";
            this.lblBudget.Click += new EventHandler(this.ActiveerBudget);
            this.lblBudget.MouseEnter += new EventHandler(this.MenuKnop_MouseEnter);
            this.lblBudget.MouseLeave += new EventHandler(this.MenuKnop_MouseLeave);
            // 
            // pctbBudget_4
            // 
            this.pctbBudget_4.BackColor = System.Drawing.Color.White;
            this.pctbBudget_4.Location = new System.Drawing.Point(0, 180);
            this.pctbBudget_4.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.pctbBudget_4.Name = "pctbBudget_4";
            this.pctbBudget_4.Size = new System.Drawing.Size(234, 60);
            this.pctbBudget_4.TabIndex = 44;
            this.pctbBudget_4.TabStop = false;
            this.pctbBudget_4.Tag = "4";
            this.pctbBudget_4.Click += new System.EventHandler(this.ActiveerBudget);
            this.pctbBudget_4.MouseEnter += new System.EventHandler(this.MenuKnop_MouseEnter);
            this.pctbBudget_4.MouseLeave += new System.EventHandler(this.MenuKnop_MouseLeave);
            // 
            // icoTelefoon
            // 
            this.icoTelefoon.Anchor = ((AnchorStyles)(((AnchorStyles.Bottom | AnchorStyles.Left))));
            this.icoTelefoon.BackColor = System.Drawing.Color.White;
            this.icoTelefoon.Location = new System.Drawing.Point(14, 438);
            this.icoTelefoon.Name = "icoTelefoon";
            this.icoTelefoon.Size = new System.Drawing.Size(24, 24);
            this.icoTelefoon.SizeMode = PictureBoxSizeMode.StretchImage;
            this.icoTelefoon.TabIndex = 47;
            this.icoTelefoon.TabStop = false;
            this.icoTelefoon.Tag = "9";
            this.icoTelefoon.MouseEnter += new EventHandler(this.MenuKnop_MouseEnter);
            this.icoTelefoon.MouseLeave += new EventHandler(this.MenuKnop_MouseLeave);
            // 
            // pctbTelefoon_9
            // 
            this.pctbTelefoon_9.Anchor = ((AnchorStyles)(((AnchorStyles.Bottom | AnchorStyles.Left))));
            this.pctbTelefoon_9.BackColor = System.Drawing.Color.White;
            this.pctbTelefoon_9.Location = new System.Drawing.Point(0, 420);
            this.pctbTelefoon_9.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.pctbTelefoon_9.Name = "pctbTelefoon_9";
            this.pctbTelefoon_9.Size = new System.Drawing.Size(234, 60);
            this.pctbTelefoon_9.TabIndex = 49;
            this.pctbTelefoon_9.TabStop = false;
            this.pctbTelefoon_9.Tag = "9";
            this.pctbTelefoon_9.MouseEnter += new EventHandler(this.MenuKnop_MouseEnter);
            this.pctbTelefoon_9.MouseLeave += new EventHandler(this.MenuKnop_MouseLeave);
            // 
            // lblTelefoon
            // 
            this.lblTelefoon.Anchor = ((AnchorStyles)(((AnchorStyles.Bottom | AnchorStyles.Left))));
            this.lblTelefoon.AutoSize = true;
            this.lblTelefoon.BackColor = System.Drawing.Color.White;
            this.lblTelefoon.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)0));
            this.lblTelefoon.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(38)))), ((int)(((byte)(168)))), ((int)(((byte)(225)))));
            this.lblTelefoon.Location = new System.Drawing.Point(49, 444);
            this.lblTelefoon.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblTelefoon.Name = "lblTelefoon";
            this.lblTelefoon.Size = new System.Drawing.Size(126, 18);
            this.lblTelefoon.TabIndex = 50;
            this.lblTelefoon.Tag = "9";
            this.lblTelefoon.Text = "0123-456789";
            this.lblTelefoon.MouseEnter += new EventHandler(this.MenuKnop_MouseEnter);
            this.lblTelefoon.MouseLeave += new EventHandler(this.MenuKnop_MouseLeave);
            // 
            // pctbTerug
            // 
            this.pctbTerug.BackColor = System.Drawing.Color.White;
            this.pctbTerug.Location = new System.Drawing.Point(0, 360);
            this.pctbTerug.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.pctbTerug.Name = "pctbTerug";
            this.pctbTerug.Size = new System.Drawing.Size(234, 60);
            this.pctbTerug.TabIndex = 51;
            this.pctbTerug.TabStop = false;
            this.pctbTerug.Tag = "7";
            this.pctbTerug.Click += new System.EventHandler(this.icoTerug_Click);
            this.pctbTerug.MouseEnter += new System.EventHandler(this.MenuKnop_MouseEnter);
            this.pctbTerug.MouseLeave += new System.EventHandler(this.MenuKnop_MouseLeave);
            // 
            // icoTerug
            // 
            this.icoTerug.BackColor = System.Drawing.Color.White;
            this.icoTerug.Location = new System.Drawing.Point(14, 378);
            this.icoTerug.Name = "icoTerug";
            this.icoTerug.Size = new System.Drawing.Size(24, 24);
            this.icoTerug.SizeMode = PictureBoxSizeMode.Zoom;
            this.icoTerug.TabIndex = 53;
            this.icoTerug.TabStop = false;
            this.icoTerug.Tag = "7";
            this.icoTerug.Click += new System.EventHandler(this.icoTerug_Click);
            this.icoTerug.MouseEnter += new System.EventHandler(this.MenuKnop_MouseEnter);
            this.icoTerug.MouseLeave += new System.EventHandler(this.MenuKnop_MouseLeave);
            // 
            // lblTerug
            // 
            this.lblTerug.AutoSize = true;
            this.lblTerug.BackColor = System.Drawing.Color.White;
            this.lblTerug.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)0));
            this.lblTerug.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(38)))), ((int)(((byte)(168)))), ((int)(((byte)(225)))));
            this.lblTerug.Location = new System.Drawing.Point(49, 382);
            this.lblTerug.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblTerug.Name = "lblTerug";
            this.lblTerug.Size = new System.Drawing.Size(101, 18);
            this.lblTerug.TabIndex = 54;
            this.lblTerug.Tag = "7";
            this.lblTerug.Text = "Stap terug";
            this.lblTerug.Click += new System.EventHandler(this.icoTerug_Click);
            this.lblTerug.MouseEnter += new System.EventHandler(this.MenuKnop_MouseEnter);
            this.lblTerug.MouseLeave += new System.EventHandler(this.MenuKnop_MouseLeave);
            // 
            // FrmLinkermenu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 14F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(235, 720);
            this.Controls.Add(this.lblTerug);
            this.Controls.Add(this.icoTerug);
            this.Controls.Add(this.pctbTerug);
            this.Controls.Add(this.lblTelefoon);
            this.Controls.Add(this.icoTelefoon);
            this.Controls.Add(this.icoBudget);
            this.Controls.Add(this.lblBudget);
            this.Controls.Add(this.pctbBudget_4);
            this.Controls.Add(this.icoTeamviewer);
            this.Controls.Add(this.lblTeamviewer);
            this.Controls.Add(this.pctbTeamviewer);
            this.Controls.Add(this.icoRapportage);
            this.Controls.Add(this.icoConsolideren);
            this.Controls.Add(this.icoJournaliseren);
            this.Controls.Add(this.icoHelp);
            this.Controls.Add(this.icoRubriceren);
            this.Controls.Add(this.icoInlezenAdministratie);
            this.Controls.Add(this.lblRapportage);
            this.Controls.Add(this.pctbRapportage_6);
            this.Controls.Add(this.lblAfsluiten);
            this.Controls.Add(this.lblInstellingen);
            this.Controls.Add(this.lblHelp);
            this.Controls.Add(this.icoAfsluiten);
            this.Controls.Add(this.icoInstellingen);
            this.Controls.Add(this.lblConsolideren);
            this.Controls.Add(this.lblJournaliseren);
            this.Controls.Add(this.pctbJournaliseren_3);
            this.Controls.Add(this.lblRubriceren);
            this.Controls.Add(this.pctbRubriceren_2);
            this.Controls.Add(this.lblInlezenAdministratie);
            this.Controls.Add(this.pctbInlezenAdministratie_1);
            this.Controls.Add(this.pctbHelp);
            this.Controls.Add(this.pctbInstellingen);
            this.Controls.Add(this.pctbAfsluiten);
            this.Controls.Add(this.pctbConsolideren_5);
            this.Controls.Add(this.pctbTelefoon_9);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)0));
            this.FormBorderStyle = FormBorderStyle.None;
            this.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.Name = "FrmLinkermenu";
            this.Text = "Form1";
            ((ISupportInitialize)(this.icoInstellingen)).EndInit();
            ((ISupportInitialize)(this.icoHelp)).EndInit();
            ((ISupportInitialize)(this.pctbConsolideren_5)).EndInit();
            ((ISupportInitialize)(this.pctbJournaliseren_3)).EndInit();
            ((ISupportInitialize)(this.pctbRubriceren_2)).EndInit();
            ((ISupportInitialize)(this.pctbInlezenAdministratie_1)).EndInit();
            ((ISupportInitialize)(this.icoAfsluiten)).EndInit();
            ((ISupportInitialize)(this.pctbRapportage_6)).EndInit();
            ((ISupportInitialize)(this.icoInlezenAdministratie)).EndInit();
            ((ISupportInitialize)(this.icoRubriceren)).EndInit();
            ((ISupportInitialize)(this.pctbHelp)).EndInit();
            ((ISupportInitialize)(this.pctbInstellingen)).EndInit();
            ((ISupportInitialize)(this.pctbAfsluiten)).EndInit();
            ((ISupportInitialize)(this.icoJournaliseren)).EndInit();
            ((ISupportInitialize)(this.icoConsolideren)).EndInit();
            ((ISupportInitialize)(this.icoRapportage)).EndInit();
            ((ISupportInitialize)(this.icoTeamviewer)).EndInit();
            ((ISupportInitialize)(this.pctbTeamviewer)).EndInit();
            ((ISupportInitialize)(this.icoBudget)).EndInit();
            ((ISupportInitialize)(this.pctbBudget_4)).EndInit();
            ((ISupportInitialize)(this.icoTelefoon)).EndInit();
            ((ISupportInitialize)(this.pctbTelefoon_9)).EndInit();
            ((ISupportInitialize)(this.pctbTerug)).EndInit();
            ((ISupportInitialize)(this.icoTerug)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
