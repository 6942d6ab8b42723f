/*
 * Lets the user pick a source (an administration, actuals or budget figures, a budget scenario and
 * a year) plus a percentage for each grid row, then stores that setup for the target scenario and
 * year and, on Aanmaken, builds the budget from it. The caller sets Hoofdscherm, BudgetScenario
 * and BudgetJaar before the form loads, because Load reads all three. Load fills the target labels
 * and the source combos, adds one grid row per matching data container, and then restores the
 * stored setup for this scenario and year, copies last year's, or starts a new one with defaults.
 * Changing a combo cascades: the administration resets the source type, and the source type
 * refills either the year list directly or the scenario list, which then refills the years. Saving
 * writes the combos and grid into the shared scenarioopbouwitem, which lives inside
 * scenarioopbouw, and stores the whole list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Noogen.Validation;
using ValbeVel;
using MelveNia.Vereniging;
using ZenriMex;
using MelveVik;
using BelvaRix;
using Lanlerix.SQLData.Models;

namespace MelveNia
{
    public partial class FrmBudgetAanmaken : Form
    {
        /// <summary>
        /// Supplies the current Klantrelatie and the client list; it must be set before Load runs,
        /// since Load dereferences it right away.
        /// </summary>
        private Lanlerix hoofdscherm;
        /// <summary>
        /// Write-only from outside; Load reads its Code to find the stored setup and its
        /// Omschrijving for the target label.
        /// </summary>
        private ScenarioItem budgetscenario;
        /// <summary>
        /// Target year; Load also uses budgetjaar - 1 to find last year's setup and to choose the
        /// default source year.
        /// </summary>
        private Int32 budgetjaar;
        /// <summary>
        /// The full stored setup list for the client; it is saved as a whole, so entries for other
        /// scenarios and years are written back unchanged.
        /// </summary>
        List<ScenarioOpbouwItem> scenarioopbouw;
        /// <summary>
        /// A reference to the entry inside scenarioopbouw for this scenario and year, so edits made
        /// in Opslaan_ScenarioOpbouw show up in the list that gets saved.
        /// </summary>
        ScenarioOpbouwItem scenarioopbouwitem;

        /// <summary>
        /// These translated texts serve both as the cmbBronBudget items and as the only way a
        /// selection is mapped back to BudgetBron.ACTUALS or BudgetBron.BUDGET, by comparing
        /// strings.
        /// </summary>
        private String vertalingbalanscijfers = "";
        private String vertalingbudgetcijfers = "";

        /// <summary>
        /// Used as the form key for Taalmodule lookups; it is the runtime type name, so a derived
        /// form would get its own key.
        /// </summary>
        public String NaamFormulier
        {
            get { return GetType().Name; }
        }

        public Lanlerix Hoofdscherm
        {
            get { return hoofdscherm; }
            set { hoofdscherm = value; }
        }

        public ScenarioItem BudgetScenario
        {
            set { budgetscenario = value; }
        }

        public Int32 BudgetJaar
        {
            get { return budgetjaar; }
            set { budgetjaar = value; }
        }

        /// <summary>
        /// Builds three columns in a fixed order: a hidden Id holding the container key, a
        /// read-only name and an editable percentage. Load adds rows positionally as {key, name,
        /// 0}, so that order must stay. Header texts are copied from the hidden title labels as
        /// they stand when this runs. With format "##0.00", a value of 12.5 shows as 12.50.
        /// </summary>
        private void InitialiseerGridview()
        {
            grdvwMutatiePercentages.Columns.Clear();

            //Id kolom
            DataGridViewTextBoxColumn colId = new DataGridViewTextBoxColumn();
            colId.Name = "Id";
            colId.Visible = false;
            colId.FillWeight = 80;
            colId.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            grdvwMutatiePercentages.Columns.Add(colId);

            //Rubrieknaam kolom
            DataGridViewTextBoxColumn colRubrieknaam = new DataGridViewTextBoxColumn();
            colRubrieknaam.Name = "Rubrieknaam";
            colRubrieknaam.HeaderText = lblTitelKolom1.Text;
            colRubrieknaam.ReadOnly = true;
            colRubrieknaam.FillWeight = 80;
            colRubrieknaam.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            grdvwMutatiePercentages.Columns.Add(colRubrieknaam);

            //Percentage kolom
            DataGridViewTextBoxColumn colPercentage = new DataGridViewTextBoxColumn();
            colPercentage.Name = "Percentage";
            colPercentage.HeaderText = lblTitelKolom2.Text;
            colPercentage.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            colPercentage.FillWeight = 20;
            colPercentage.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            colPercentage.DefaultCellStyle.Format = "##0.00";
            colPercentage.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            grdvwMutatiePercentages.Columns.Add(colPercentage);
        }

        /// <summary>
        /// Returns an empty map, so ZetTeksten receives no label-to-control pairs.
        /// </summary>
        Dictionary<Label, Control> KoppelLabelsAanControls()
        {
            var dict = new Dictionary<Label, Control>
            {

            };

            return dict;
        }

        /// <summary>
        /// The grid is built after ZetTeksten, so its headers pick up whatever texts the title
        /// labels hold at that point.
        /// </summary>
        protected void InitialiseerScherm()
        {
            //Koppelt alle labels aan de gerelateerde controls
            PCSchermLayout.ZetTeksten(this, validationProvider, KoppelLabelsAanControls());

            //Initialiseert de rij- en kolomdefinities van de gridview
            InitialiseerGridview();
        }

        /// <summary>
        /// Runs once before Load. The grid columns must exist by then, because Load adds rows by
        /// position.
        /// </summary>
        public FrmBudgetAanmaken()
        {
            InitializeComponent();

            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.DoubleBuffer, true);
            SetStyle(ControlStyles.ResizeRedraw, true);
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);

            //Koppelt een Label aan een PictureBox 
            var controls = new Dictionary<Label, PictureBox>();
            controls.Add(lblAnnuleren, pctbAnnuleren);
            controls.Add(lblAanmaken, pctbAanmaken);
            controls.Add(lblOpslaan, pctbOpslaan);

            //Initialiseren scherm
            PCSchermLayout.SchermInitialisatie(this, controls);

            PCSchermLayout.ToonPlaatjeInPicturebox(GetType().Assembly, pctbAnnuleren, Plaatjes.navButtonArrowBlue.ToString());
            PCSchermLayout.ToonPlaatjeInPicturebox(GetType().Assembly, pctbAanmaken, Plaatjes.navButtonArrowBlue.ToString());
            PCSchermLayout.ToonPlaatjeInPicturebox(GetType().Assembly, pctbOpslaan, Plaatjes.navButtonArrowBlue.ToString());

            PCSchermLayout.TekenVelden(grpAanmakenVanuit);

            Icon = GlobalResources.basisicon14;

            InitialiseerScherm();

            CenterToScreen();
        }

        /// <summary>
        /// Reads Hoofdscherm and budgetscenario, so both must already be set. The order of steps
        /// matters because setting combo sources and selections raises the SelectedIndexChanged
        /// handlers below.
        /// </summary>
        private void FrmBudgetAanmaken_Load(object sender, EventArgs e)
        {
            lblBudgetAdministratieText.Text = Hoofdscherm.Klantrelatie.Handelsnaam_Rapportage;
            lblBudgetScenarioText.Text = budgetscenario.Omschrijving;
            lblBudgetJaarText.Text = budgetjaar.ToString();

            // Lists only clients that are not deleted and have no consolidation or parent-company
            // id. ValueMember is Handelsnaam, so SelectedValue is later set and matched by that
            // name. Binding may raise cmbBronAdministratie_SelectedIndexChanged, but cmbBronBudget
            // is still empty at that point, so the handler does nothing.
            cmbBronAdministratie.DataSource = Hoofdscherm.KlantrelatieLijst.Where(x => !x.Verwijderd && String.IsNullOrEmpty(x.Consolidatie_ID) && String.IsNullOrEmpty(x.Moederbedrijf_ID)).ToList();
            cmbBronAdministratie.DisplayMember = "Handelsnaam_Rapportage";
            cmbBronAdministratie.ValueMember = "Handelsnaam";

            vertalingbalanscijfers = Taalmodule.GetInstance().ControlTekst(NaamFormulier, "ACTUALS");
            vertalingbudgetcijfers = Taalmodule.GetInstance().ControlTekst(NaamFormulier, "BUDGET");

            // The items are added in this order, so index 0 is actuals; the administration handler
            // depends on that when it resets to index 0.
            cmbBronBudget.Items.Add(vertalingbalanscijfers);
            cmbBronBudget.Items.Add(vertalingbudgetcijfers);

            #region Datasourcevullen

            // Opens the latest source file of the current client. An empty path means it has none,
            // and the containers are then taken from the template.
            var bronbestand = new Bronbestand(DirectoryMgr.VolledigPadLaatsteBronbestand(Hoofdscherm.Klantrelatie.Handelsnaam));
            
            // In SQL mode the template is read as a source file; otherwise it is XML that is
            // deserialized. In both cases each container is pointed at the new pathless source
            // file before the parent links are set from the top level (null).
            if (String.IsNullOrEmpty(bronbestand.VolledigPad))
            {
                LDictionary<String, DataContainer> containers = null;

                if (ConfigMgr.LanlerixSQL)
                {
                    var templateBronbestand = new Bronbestand(DirectoryMgr.VolledigPadBronbestandContainerTemplate());
                    templateBronbestand.Inlezen();

                    containers = templateBronbestand.Datacontainers;
                }
                else
                {
                    var bestand = new XMLBestand(DirectoryMgr.VolledigPadBronbestandContainerTemplate());
                    bestand.Inlezen();

                    containers = ObjectSerializer.DeserializeObject<LDictionary<String, DataContainer>>(bestand.Inhoud.ToString());
                }

                foreach (var container in containers)
                {
                    container.Value.Bronbestand = bronbestand;
                }

                bronbestand.Datacontainers = containers;
                bronbestand.ZetParentDatacontainers(null, bronbestand.Datacontainers);
            }
            else
            {
                bronbestand.Inlezen();
            }

            // Only keys that are five characters long after trimming and start with "1." get a
            // row. For example, "1.2.3" gets a row, while "1.2" and "2.1.3" do not. Every row
            // starts at percentage 0.
            foreach (var dc in bronbestand.DataContainersAlsPlatteLijst)
            {
                if (dc.Key.Trim().Length == 5 && dc.Key.Substring(0, 2) == "1." )
                {
                    // In the MelsalixVersie, keys under any of
                    // VerenigingContainers.OnzichtbareDatacontainerIDs get no row.
                    if (ConfigMgr.MelsalixVersie && VerenigingContainers.OnzichtbareDatacontainerIDs.Any(root => dc.Key.StartsWith(root)))
                        continue;

                    grdvwMutatiePercentages.Rows.Add(new object[] { dc.Key, dc.Value.WeergaveNaam, 0});
                }
            }

            // Looks for the stored setup for this scenario and year. If there is none, a setup for
            // the same scenario from year budgetjaar - 1 is used as a template.
            scenarioopbouw = DataUtilities.Opvragen_ScenarioOpbouw(Hoofdscherm.Klantrelatie);
            scenarioopbouwitem = scenarioopbouw.Where(x => x.BudgetScenarioCode == budgetscenario.Code && x.BudgetJaar == budgetjaar).FirstOrDefault();
            if (scenarioopbouwitem == null)
            {
                var scenarioopbouwitemvanvorigjaar = scenarioopbouw.Where(x => x.BudgetScenarioCode == budgetscenario.Code && x.BudgetJaar == budgetjaar - 1).FirstOrDefault();
                if (scenarioopbouwitemvanvorigjaar != null)
                {
                    scenarioopbouwitem = new ScenarioOpbouwItem();
                    scenarioopbouwitem.BudgetScenarioCode = scenarioopbouwitemvanvorigjaar.BudgetScenarioCode;
                    scenarioopbouwitem.BudgetJaar = budgetjaar;
                    scenarioopbouwitem.BronAdministratie = scenarioopbouwitemvanvorigjaar.BronAdministratie;
                    scenarioopbouwitem.BronBudget = scenarioopbouwitemvanvorigjaar.BronBudget;
                    scenarioopbouwitem.BronScenarioCode = scenarioopbouwitemvanvorigjaar.BronScenarioCode;
                    scenarioopbouwitem.BronJaar = scenarioopbouwitemvanvorigjaar.BronJaar;
                    // The entries are copies of last year's, so later edits by Id leave last year's
                    // percentages as saved. Kostenplaatsen is not carried over and stays at its
                    // default.
                    scenarioopbouwitem.MutatiePercentages = scenarioopbouwitemvanvorigjaar.MutatiePercentages.Select(x => new BudgetPercentage { Id = x.Id, Percentage = x.Percentage }).ToList();
                    // Added to the list so the copy is stored on save. The copy also takes the
                    // restore branch below, like a stored setup.
                    scenarioopbouw.Add(scenarioopbouwitem);
                }
            }

            // This is a brand-new setup with no history. Selecting actuals moves cmbBronBudget
            // from -1 to 0, which fills cmbBronJaar in ascending order before the year check runs.
            // The fallback Items[Count - 1] is therefore the latest year. For example, with years
            // {N-3, N-2} and target N, N-1 is missing, so N-2 is chosen.
            if (scenarioopbouwitem == null)
            {
                scenarioopbouwitem = new ScenarioOpbouwItem();
                scenarioopbouwitem.BudgetScenarioCode = budgetscenario.Code;
                scenarioopbouwitem.BudgetJaar = budgetjaar;
                scenarioopbouwitem.MutatiePercentages = new List<BudgetPercentage>();
                scenarioopbouw.Add(scenarioopbouwitem);

                if (cmbBronAdministratie.Items.Count != 0)
                    cmbBronAdministratie.SelectedValue = Hoofdscherm.Klantrelatie.Handelsnaam;

                if (cmbBronBudget.Items.Count != 0)
                    cmbBronBudget.SelectedItem = vertalingbalanscijfers;

                if (cmbBronJaar.Items.Contains((budgetjaar - 1).ToString()))
                    cmbBronJaar.SelectedItem = (budgetjaar - 1).ToString();
                else
                    if (cmbBronJaar.Items.Count != 0)
                        cmbBronJaar.SelectedItem = cmbBronJaar.Items[cmbBronJaar.Items.Count - 1];
            }
            else
            {
                // Restores in cascade order: administration, then source type, then scenario, then
                // year. Each step may refill the list the next step picks from, so restoring the
                // year last keeps it from being cleared. An empty stored administration or
                // scenario, or a stored year of 0, falls back to the first entry.
                cmbBronAdministratie.SelectedValue = scenarioopbouwitem.BronAdministratie;

                if (cmbBronAdministratie.Items.Count != 0 && String.IsNullOrEmpty(scenarioopbouwitem.BronAdministratie))
                    cmbBronAdministratie.SelectedIndex = 0;

                // Actuals is selected first and replaced only when the stored source is BUDGET.
                cmbBronBudget.SelectedItem = vertalingbalanscijfers;
                if (scenarioopbouwitem.BronBudget == BudgetBron.BUDGET)
                    cmbBronBudget.SelectedItem = vertalingbudgetcijfers;

                cmbBronScenario.SelectedValue = scenarioopbouwitem.BronScenarioCode;

                if (cmbBronScenario.Items.Count != 0 && String.IsNullOrEmpty(scenarioopbouwitem.BronScenarioCode))
                    cmbBronScenario.SelectedIndex = 0;

                cmbBronJaar.SelectedItem = scenarioopbouwitem.BronJaar.ToString();

                if (cmbBronJaar.Items.Count != 0 && scenarioopbouwitem.BronJaar == 0)
                    cmbBronJaar.SelectedIndex = 0;

                chkKostenplaatsen.Checked = scenarioopbouwitem.Kostenplaatsen;

                // Stored percentages are matched to grid rows by container key. Entries whose key
                // has no row are left in the list and saved again unchanged.
                foreach (var mp in scenarioopbouwitem.MutatiePercentages)
                {
                    foreach (DataGridViewRow row in grdvwMutatiePercentages.Rows)
                    {
                        if (row.Cells["Id"].Value.ToString() == mp.Id)
                            row.Cells["Percentage"].Value = mp.Percentage;
                    }
                }
            }

            // Shown only when the module is on and the client keeps a cost-centre administration.
            // The checkbox value is still saved and passed on while it is hidden.
            lblKostenplaatsen.Visible = (ConfigMgr.KostenplaatsenModule && hoofdscherm.Klantrelatie.Kostenplaatsadministratie);
            chkKostenplaatsen.Visible = (ConfigMgr.KostenplaatsenModule && hoofdscherm.Klantrelatie.Kostenplaatsadministratie);
            #endregion
        }

        /// <summary>
        /// Forces the source type back to the first item (actuals) so the year list is rebuilt for
        /// the new administration. The -1 step makes sure the change event fires even when index 0
        /// was already selected.
        /// </summary>
        private void cmbBronAdministratie_SelectedIndexChanged(Object sender, EventArgs e)
        {
            if (cmbBronAdministratie.SelectedIndex == -1)
                return;

            if (cmbBronBudget.Items.Count != 0)
            {
                cmbBronBudget.SelectedIndex = -1;    //zorgt ervoor dat SelectedValue altijd raakt (bij het eerste item merkt hij het even niet)
                cmbBronBudget.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// The year list is cleared first, so years from the previous source never linger, even
        /// when the selection is cleared. For actuals, the years come from the source files of the
        /// chosen administration, in ascending order, with the earliest preselected. For budget,
        /// the scenario combo is filled and its own handler fills the years. With no active
        /// scenarios the year list stays empty, and Aanmaken then does nothing.
        /// </summary>
        private void cmbBronBudget_SelectedIndexChanged(Object sender, EventArgs e)
        {
            cmbBronJaar.Items.Clear();

            if (cmbBronBudget.SelectedIndex == -1)
                return;

            if (cmbBronBudget.SelectedItem.ToString() == vertalingbalanscijfers)
            {
                lblBronScenario.Visible = false;
                cmbBronScenario.Visible = false;

                var pad = new BronbestandPadLijst(cmbBronAdministratie.SelectedItem as Klantrelatie);
                pad.Inlezen();

                cmbBronJaar.Items.AddRange(pad.JarenMetBeschikbareBronbestanden.ToList().OrderBy(x => x).ToArray());

                if (cmbBronJaar.Items.Count != 0)
                    cmbBronJaar.SelectedIndex = 0;
            }

            if (cmbBronBudget.SelectedItem.ToString() == vertalingbudgetcijfers)
            {
                var scenarios = DataUtilities.Opvragen_Scenariogegevens(cmbBronAdministratie.SelectedItem as Klantrelatie).Where(x => !x.Vervallen).ToList();

                lblBronScenario.Visible = (scenarios.Count != 0);
                cmbBronScenario.Visible = (scenarios.Count != 0);

                if (cmbBronScenario.Visible)
                {
                    cmbBronScenario.DataSource = scenarios.OrderBy(x => x.Omschrijving).ToList();
                    cmbBronScenario.DisplayMember = "Omschrijving";
                    cmbBronScenario.ValueMember = "Code";

                    // Clearing the selection first ensures the following selection raises
                    // SelectedIndexChanged and fills the years. A scenario marked Standaard is
                    // preferred; otherwise the first one by description is used.
                    cmbBronScenario.SelectedIndex = -1;

                    if (scenarios.Any(x => x.Standaard))
                        cmbBronScenario.SelectedItem = scenarios.Where(x => x.Standaard).First();
                    else
                        cmbBronScenario.SelectedIndex = 0;
                }
            }
        }

        /// <summary>
        /// Lists the years that have budget files for the chosen administration and scenario, in
        /// ascending order, and preselects the earliest.
        /// </summary>
        private void cmbBronScenario_SelectedIndexChanged(Object sender, EventArgs e)
        {
            cmbBronJaar.Items.Clear();

            if (cmbBronScenario.SelectedIndex == -1)
                return;

            var pad = new BudgetbestandPadLijst((cmbBronAdministratie.SelectedItem as Klantrelatie).Handelsnaam);
            pad.Inlezen(cmbBronScenario.SelectedItem as ScenarioItem);

            cmbBronJaar.Items.AddRange(pad.JarenMetBeschikbareBronbestanden.ToList().OrderBy(x => x).ToArray());

            if (cmbBronJaar.Items.Count != 0)
                cmbBronJaar.SelectedIndex = 0;
        }

        /// <summary>
        /// Closes without saving, so in-memory changes such as a copied setup from last year are
        /// dropped.
        /// </summary>
        private void pctbAnnuleren_Click(Object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Without any available source year nothing happens and the form stays open. Otherwise the
        /// setup is saved first, so AanmakenBudget receives the updated item.
        /// </summary>
        private void pctbAanmaken_Click(Object sender, EventArgs e)
        {
            if (cmbBronJaar.Items.Count == 0)
                return;

            Opslaan_ScenarioOpbouw();

            DataUtilities.AanmakenBudget(this, Hoofdscherm.Klantrelatie, scenarioopbouwitem, chkKostenplaatsen.Checked);

            Close();
        }

        /// <summary>
        /// CommitEdit pushes a percentage that is still being typed into the cell, so it is not
        /// lost. BronScenarioCode becomes "" when the scenario combo is hidden or empty, and
        /// BronJaar becomes 0 when there are no years.
        /// </summary>
        private void Opslaan_ScenarioOpbouw()
        {
            grdvwMutatiePercentages.CommitEdit(DataGridViewDataErrorContexts.Commit);    //commit wijzigingen aan de Grid
            grdvwMutatiePercentages.Update();                                            //update alles op het scherm

            scenarioopbouwitem.BronAdministratie = (cmbBronAdministratie.SelectedItem as Klantrelatie).Handelsnaam;
            scenarioopbouwitem.BronBudget = BudgetBron.ACTUALS;
            if (cmbBronBudget.SelectedItem.ToString() == vertalingbudgetcijfers)
                scenarioopbouwitem.BronBudget = BudgetBron.BUDGET;

            scenarioopbouwitem.BronScenarioCode = cmbBronScenario.Visible && cmbBronScenario.Items.Count != 0 ? (cmbBronScenario.SelectedItem as ScenarioItem).Code : "";
            scenarioopbouwitem.BronJaar = cmbBronJaar.Items.Count != 0 ? Int32.Parse(cmbBronJaar.SelectedItem.ToString()) : 0;
            scenarioopbouwitem.Kostenplaatsen = chkKostenplaatsen.Checked;
            foreach (DataGridViewRow row in grdvwMutatiePercentages.Rows)
            {
                String idmetpunten = row.Cells["Id"].Value.ToString();
                Decimal percentage = 0;
                // Parses with the current culture. Text that does not parse, such as "abc", leaves
                // the percentage at 0.
                Decimal.TryParse(row.Cells["Percentage"].Value.ToString(), out percentage);

                // Updates the existing entry for this key or appends a new one, so each key
                // appears at most once per save.
                var mutatiepercentage = scenarioopbouwitem.MutatiePercentages.Where(x => x.Id == idmetpunten).FirstOrDefault();
                if (mutatiepercentage == null)
                {
                    mutatiepercentage = new BudgetPercentage();
                    scenarioopbouwitem.MutatiePercentages.Add(mutatiepercentage);
                }

                mutatiepercentage.Id = idmetpunten;
                mutatiepercentage.Percentage = percentage;
            }

            DataUtilities.Opslaan_ScenarioOpbouw(Hoofdscherm.Klantrelatie, scenarioopbouw);
        }

        /// <summary>
        /// Saves the setup without creating a budget.
        /// </summary>
        private void pctbOpslaan_Click(Object sender, EventArgs e)
        {
            Opslaan_ScenarioOpbouw();

            Close();
        }
    }
}
