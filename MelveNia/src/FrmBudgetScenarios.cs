/*
 * Lists a client's budget scenarios in an editable grid and saves them only after checks. On load
 * the grid is bound to the stored scenarios, only four columns are shown, the code cell is locked
 * where needed, and the row for Scenario is selected. Save and create both go through
 * Opslaan_Scenariogegevens, which rebuilds the list from the grid rows and refuses to save on
 * duplicate codes, on a wrong count of default scenarios, or when no scenario is active.
 * Hoofdscherm and Scenario must be set before the form loads.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using MelveVik;
using ValbeVel;
using ZenriMex;
using BelvaRix;
using System.IO;

namespace MelveNia
{
    /// <summary>
    /// handhaaft het onderhoud van de scenario's
    /// </summary>
    public partial class FrmBudgetScenarios : Form
    {
        /// <summary>
        /// de hoofdscherm (MDI-scherm)
        /// </summary>
        private Lanlerix hoofdscherm;
        /// <summary>
        /// Scenario whose code picks the row selected on load; it is not changed by this form.
        /// </summary>
        private ScenarioItem scenario;
        /// <summary>
        /// Not used here except to pass on to FrmBudgetAanmaken.
        /// </summary>
        private int budgetjaar;

		#region Property Declaraties
	/// <summary>
		/// De actuele formuliernaam
		/// </summary>
        public string NaamFormulier { get { return this.GetType().Name; } }

		/// <summary>
		/// hoofdscherm (MDI_scherm)
		/// </summary>
        public Lanlerix Hoofdscherm { get { return hoofdscherm; } set { hoofdscherm = value; } }

        /// <summary>
        /// scenariorecord
        /// </summary>
        public ScenarioItem Scenario { get { return scenario; } set { scenario = value; } }

        /// <summary>
        /// begrotingsjaar
        /// </summary>
        public int BudgetJaar { get { return budgetjaar; } set { budgetjaar = value; } }

		#endregion


        /// <summary>
        /// kolom koppelen in het grid aan label
        /// </summary>
        /// <param name="headerTekst">naam headertekst</param>
        /// <param name="fillweight">breedte gedeelte</param>
        /// <param name="gridKolom">kolomnaam</param>
        private void ZetKolomHeader(System.Windows.Forms.Label headerTekst, int fillweight, DataGridViewColumn gridKolom) {
            // FillWeight is relative among filled columns, so the description column at 50 gets
            // five times the width of a column at 10.
            gridKolom.Visible = true;
            gridKolom.HeaderText = headerTekst.Text;
            gridKolom.FillWeight = fillweight;
            gridKolom.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
        }

        /// <summary>
        /// koppel kolom in grid aan de label
        /// </summary>
        private void ZetKolomHeaders() {

            // Every column is hidden first, so only the columns named below end up visible.
            foreach (DataGridViewColumn kolom in grdvwScenarios.Columns){
                kolom.Visible = false;
            }

            ZetKolomHeader(lblTitelKolom1, 10, grdvwScenarios.Columns["Code"]);
            ZetKolomHeader(lblTitelKolom2, 50, grdvwScenarios.Columns["Omschrijving"]);
            ZetKolomHeader(lblTitelKolom3, 10, grdvwScenarios.Columns["Standaard"]);
            ZetKolomHeader(lblTitelKolom4, 10, grdvwScenarios.Columns["Vervallen"]);
            // The id column is configured like the others and then hidden, so the id stays in the
            // bound data and is read back when saving without being shown.
            ZetKolomHeader(lblTitelKolom4, 10, grdvwScenarios.Columns["BudgetScenarioId"]);
            grdvwScenarios.Columns["BudgetScenarioId"].Visible = false;

        }

        /// <summary>
        /// Labels koppelen aan de controls
        /// </summary>
        /// <returns></returns>
        private Dictionary<System.Windows.Forms.Label, System.Windows.Forms.Control> KoppelLabelsAanControls() {
            // The dictionary is empty, so ZetTeksten gets no label-to-control pairs from this
            // form.
            Dictionary<Label, Control> labelKoppeling = new Dictionary<Label, Control>();
            return labelKoppeling;
        }

        /// <summary>
        /// initialiseren scherm
        /// </summary>
        protected void InitialiseerScherm() {
            PCSchermLayout.ZetTeksten(this, validationProvider, KoppelLabelsAanControls());
        }

        /// <summary>
        /// constructor FrmBudgetScenarios
        /// </summary>
        public FrmBudgetScenarios() {
            // This must run first because the lines below use the designer-created labels and
            // picture boxes.
            InitializeComponent();
            //double buffering of formulier aanzetten om flikkeren van de actieve panels tegen te gaan
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.DoubleBuffer, true);
            this.SetStyle(ControlStyles.ResizeRedraw, true);
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            //hiermee lossen we het weghalen van de rand om het scherm heen op voor controls met BackColor = transparent
            Dictionary<Label, PictureBox> knoppen = new Dictionary<Label, PictureBox>();
            // Each label is paired with the picture box that acts as its button.
            knoppen.Add(lblAnnuleren, pctbAnnuleren);
            knoppen.Add(lblAanmaken, pctbAanmaken);
            knoppen.Add(lblOpslaan, pctbOpslaan);
            PCSchermLayout.SchermInitialisatie(this, knoppen);
            PCSchermLayout.ToonPlaatjeInPicturebox(this.GetType().Assembly, pctbAnnuleren, Plaatjes.Schijfje18x18.ToString());
            PCSchermLayout.ToonPlaatjeInPicturebox(this.GetType().Assembly, pctbAanmaken, Plaatjes.Schijfje18x18.ToString());
            PCSchermLayout.ToonPlaatjeInPicturebox(this.GetType().Assembly, pctbOpslaan, Plaatjes.Schijfje18x18.ToString());
            this.Icon = GlobalResources.basisicon14;
            InitialiseerScherm();
            this.CenterToScreen();
        }

        /// <summary>
        /// Scherm instellen bij het laden
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmBudgetScenarios_Load(object sender, EventArgs e) {
            // The columns named in ZetKolomHeaders exist only after this binding, so the order of
            // these two calls matters.
            grdvwScenarios.DataSource = new BindingSource { DataSource = DataUtilities.Opvragen_Scenariogegevens(Hoofdscherm.Klantrelatie) };
            ZetKolomHeaders();
            foreach (DataGridViewRow row in grdvwScenarios.Rows) {
                if (row.Cells["Code"].Value != null) {
                    var scenario = new ScenarioItem { Code = row.Cells["Code"].Value.ToString() };
                    // The code cell lock applies only when ConfigMgr.LanlerixSQL is false;
                    // otherwise cells keep their default editability.
                    if (!ConfigMgr.LanlerixSQL) {
                        // The code is locked when it is empty or when a budget directory for this
                        // client and code already exists.
                        row.Cells["Code"].ReadOnly = String.IsNullOrEmpty(scenario.Code) || Directory.Exists(DirectoryMgr.VolledigPadDirectoryMetBudgetbestanden(Hoofdscherm.Klantrelatie.Handelsnaam, scenario));
                    }
                    // Scenario.Code is read for every row that has a code, so a null Scenario
                    // fails here.
                    if (row.Cells["Code"].Value.ToString() == Scenario.Code) {
                        grdvwScenarios.CurrentCell = row.Cells["Code"];
                    }
                }
            };

        }

        /// <summary>
        /// annuleren: terug naar het hoofdscherm
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pctbAnnuleren_Click(object sender, EventArgs e) {
            Close();
        }

        /// <summary>
        /// scenario aanmaken en scherm FrmBudgetAanmaken openen
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pctbAanmaken_Click(object sender, EventArgs e) {
            // The create dialog opens only after a successful save, so it always works from stored
            // data.
            if (Opslaan_Scenariogegevens()) {
                // The chosen column index is used as the position in SelectedCells, and that
                // cell's row index picks the scenario.
                int index = grdvwScenarios.SelectedCells[grdvwScenarios.Columns["Code"].Index].RowIndex;
                ScenarioItem scenario = grdvwScenarios.Rows[index].DataBoundItem as ScenarioItem;
                if (index > 0) {
                    if (scenario == null || String.IsNullOrEmpty(scenario.Code)) {
                        MessageBox.Show(Taalmodule.GetInstance().Foutmelding(NaamFormulier, "ScenariocodeVerplicht"), String.Empty, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                }
                // ShowDialog blocks until FrmBudgetAanmaken closes, so the loop below runs
                // afterwards.
                new FrmBudgetAanmaken { Hoofdscherm = Hoofdscherm, BudgetScenario = scenario, BudgetJaar = BudgetJaar }.ShowDialog();
                // The read-only state is computed again after the dialog, so a budget directory
                // that now exists locks its code.
                foreach (DataGridViewRow row in grdvwScenarios.Rows) {
                    if (row.Cells["Code"].Value != null) {
                        var rijScenario = new ScenarioItem { Code = row.Cells["Code"].Value.ToString() };
                        if (!ConfigMgr.LanlerixSQL) {
                            row.Cells["Code"].ReadOnly = String.IsNullOrEmpty(rijScenario.Code) || Directory.Exists(DirectoryMgr.VolledigPadDirectoryMetBudgetbestanden(Hoofdscherm.Klantrelatie.Handelsnaam, rijScenario));
                        }
                    }
                }
            }
        }

        /// <summary>
        /// opslaan en doorverwijzen
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pctbOpslaan_Click(object sender, EventArgs e) {
            if (Opslaan_Scenariogegevens()) {
                // The form closes only when saving succeeded; on a failed check it stays open with
                // the error shown.
                Close();
            }
        }

        /// <summary>
        /// scenarioinstellingen opslaan
        /// </summary>
        private bool Opslaan_Scenariogegevens() {
            // Commits the cell still being edited, so a value the user is typing is included in
            // the rows read below.
            grdvwScenarios.CommitEdit(DataGridViewDataErrorContexts.Commit);
            grdvwScenarios.Update();
            ScenarioItem scenario;

            var pakket = new List<ScenarioItem>();
            int aantalStandaard = 0;
            int aantalActief = 0;
            foreach (DataGridViewRow rij in grdvwScenarios.Rows) {
                // Null cells become an empty string or false, and the code is upper-cased, so
                // "abc" and "ABC" count as the same code.
                scenario = new ScenarioItem { Code = ((String)(rij.Cells["Code"].Value ?? "")).ToUpper(), Omschrijving = (String)(rij.Cells["Omschrijving"].Value ?? ""), Standaard = (bool)(rij.Cells["Standaard"].Value ?? false), Vervallen = (bool)(rij.Cells["Vervallen"].Value ?? false), BudgetScenarioId = (String)(rij.Cells["BudgetScenarioId"].Value ?? "")}; 
                // A row is skipped only when id, code and description are all empty, such as the
                // grid's blank new-entry row.
                if (!String.IsNullOrEmpty(scenario.BudgetScenarioId) || !String.IsNullOrEmpty(scenario.Code) || !String.IsNullOrEmpty(scenario.Omschrijving)) {
                    // The row shows, and its bound item holds, the code as it is stored.
                    rij.Cells["Code"].Value = scenario.Code;
                    // A scenario counts as active when it is not marked Vervallen.
                    if (!scenario.Vervallen) {
                        aantalActief ++;
                    }
                    // Only defaults that are not Vervallen count, so one active default plus a
                    // Vervallen default gives a count of one.
                    if (scenario.Standaard && !scenario.Vervallen) {
                        aantalStandaard ++;
                    }
                    pakket.Add(scenario);
                }
            };
            // Codes are grouped after trimming, so "A" and "A " clash; two kept rows with an empty
            // code also form a duplicate group.
            if ((from x in pakket
                group x by x.Code.Trim() into g
                where g.Count() > 1
                select new
                {
                    Code = g.Key,
                    Aantal = g.Count()
                }).Count() != 0) {
                // The message shows the first duplicated code found, inserted into the translated
                // text by String.Format.
                MessageBox.Show(String.Format(Taalmodule.GetInstance().Foutmelding(NaamFormulier, "ScenariocodeNietUniek"), (from x in pakket
                group x by x.Code.Trim() into g
                where g.Count() > 1
                select new
                {
                    Code = g.Key,
                    Aantal = g.Count()
                }).First().Code), String.Empty, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            // Exactly one active default is required; zero or two or more stop the save.
            if (aantalStandaard == 0 || aantalStandaard > 1) {
				MessageBox.Show(Taalmodule.GetInstance().Foutmelding(NaamFormulier, "FoutStandaardScenario"), String.Empty, MessageBoxButtons.OK, MessageBoxIcon.Error); 
                return false;
            }

            // At least one scenario must remain not Vervallen.
            if (aantalActief == 0){
				MessageBox.Show(Taalmodule.GetInstance().Foutmelding(NaamFormulier, "GeenActieveScenariosMeer"), String.Empty, MessageBoxButtons.OK, MessageBoxIcon.Error); 
                return false;
            }
            // Only the filtered list is passed on; rows skipped above are not included.
            DataUtilities.Opslaan_Scenariogegevens(Hoofdscherm.Klantrelatie, pakket);
            return true;
        }
    }
}
