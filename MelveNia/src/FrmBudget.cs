// FrmBudget: the Budget screen, written in its plainest working form from
// its callers (Lanlerix.OpenSubscherm, FrmLinkermenu, FrmKlantrelaties, FrmInlezenAdministratie) and its
// sub-screens: per scenario and year the budget lines of the client relation with one amount per period,
// read from and saved to the budget files of each period; FrmBudgetScenarios maintains the scenarios and
// creates budgets, FrmBudgetBerekening sets a line's calculation (a percentage of another line, a spread
// over the periods), which is applied here and kept in Budgetberekening.xml beside the budget files.
// The lines are the budget containers themselves; the WPF view models of ElteNix that FrmBudgetBerekening takes
// are made only for that dialog, so the screen also runs where WPF is missing (Mono).
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ElteNix;
using MelveVik;
using ValbeVel;
using BelvaRix;

namespace MelveNia
{
    /// <summary>
    /// Budget amounts live in bedragen, one array per line without sub lines; parent lines are
    /// always summed on demand. Loading runs VulScenarios, VulJaren, LaadBudget and ToonBudget in
    /// turn. The flag laden silences the combo and grid change handlers while code fills them.
    /// </summary>
    public class FrmBudget : Form, IFrmLanlerix
    {
        /// <summary>
        /// Top-level containers of the first period file found. Their tree gives the grid rows and
        /// the order of those rows.
        /// </summary>
        private List<BudgetContainer> budgetlijnen = new List<BudgetContainer>();
        /// <summary>
        /// Container Id maps to one amount per period, where index 0 is period 1. Only lines
        /// without sub lines get an entry.
        /// </summary>
        private Dictionary<string, decimal[]> bedragen = new Dictionary<string, decimal[]>();
        /// <summary>
        /// Period number maps to the file read for it. Periods without a file are absent here and
        /// are not written by pctbOpslaan_Click.
        /// </summary>
        private Dictionary<int, BudgetBestand> budgetbestanden = new Dictionary<int, BudgetBestand>();
        /// <summary>
        /// Loaded from Budgetberekening.xml together with budgetverdelingen, passed to
        /// FrmBudgetBerekening, and saved as one pair.
        /// </summary>
        private List<BudgetBerekening> budgetberekeningen = new List<BudgetBerekening>();
        private List<BudgetVerdeling> budgetverdelingen = new List<BudgetVerdeling>();
        /// <summary>
        /// True while code sets combos or grid cells, so the SelectedIndexChanged and
        /// CellValueChanged handlers return without reloading or recomputing.
        /// </summary>
        private bool laden;

        public string NaamFormulier
        {
            get { return GetType().Name; }
        }

        public Lanlerix Hoofdscherm
        {
            get { return ParentForm as Lanlerix; }
        }

        /// <summary>
        /// Goes through the parent Lanlerix, so it is only usable once the form is hosted in one.
        /// </summary>
        private Klantrelatie Klantrelatie
        {
            get { return Hoofdscherm.Klantrelatie; }
        }

        private ScenarioItem Scenario
        {
            get { return cmbScenario.SelectedItem as ScenarioItem; }
        }

        private int BudgetJaar
        {
            // Falls back to the current year when no year is selected yet.
            get { return cmbJaar.SelectedItem == null ? DateTime.Now.Year : (int)cmbJaar.SelectedItem; }
        }

        private int AantalPeriodes
        {
            // The Key of the relation's period setting, for example 4 for quarters or 12 for
            // months; it sets the number of period columns and array slots.
            get { return Klantrelatie.AantalPeriodes.Key; }
        }

        public FrmBudget()
        {
            InitializeComponent();
            // Together with the next two styles, the form paints itself with double buffering.
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.DoubleBuffer, true);
            var knoppen = new Dictionary<Label, PictureBox>();
            knoppen.Add(lblScenarios, pctbScenarios);
            knoppen.Add(lblBerekening, pctbBerekening);
            knoppen.Add(lblOpslaan, pctbOpslaan);
            PCSchermLayout.SchermInitialisatie(this, knoppen, true);
            PCSchermLayout.ToonPlaatjeInPicturebox(GetType().Assembly, pctbScenarios, Plaatjes.UniversalButton.ToString(), false, PCSchermLayout.GEEN_SCHALINGWAARDE);
            PCSchermLayout.ToonPlaatjeInPicturebox(GetType().Assembly, pctbBerekening, Plaatjes.UniversalButton.ToString(), false, PCSchermLayout.GEEN_SCHALINGWAARDE);
            PCSchermLayout.ToonPlaatjeInPicturebox(GetType().Assembly, pctbOpslaan, Plaatjes.UniversalButton.ToString(), false, PCSchermLayout.GEEN_SCHALINGWAARDE);
        }

        #region IFrmLanlerix
        public void InitialiseerScherm()
        {
            PCSchermLayout.ZetTeksten(this, null, new Dictionary<Label, Control>());
            lblAdministratieText.Text = Klantrelatie.Handelsnaam_Rapportage;
            // VulScenarios chains into VulJaren and LaadBudget, so this one call fills the whole
            // screen.
            VulScenarios();
        }

        public bool ControleScherm()
        {
            return true;
        }
        #endregion

        /// <summary>
        /// Active scenarios only; the default one is selected, which fills the years and the lines.
        /// </summary>
        private void VulScenarios()
        {
            // Scenarios marked Vervallen are left out.
            var scenarios = DataUtilities.Opvragen_Scenariogegevens(Klantrelatie).Where(x => !x.Vervallen).ToList();
            // Setting DataSource and SelectedItem raises SelectedIndexChanged. laden stops those
            // events from each running VulJaren, and VulJaren is called once at the end instead.
            laden = true;
            cmbScenario.DataSource = scenarios;
            cmbScenario.DisplayMember = "Omschrijving";
            // Prefers the Standaard scenario, then the first one. With no active scenarios
            // Scenario is null, and LaadBudget shows an empty grid.
            cmbScenario.SelectedItem = scenarios.FirstOrDefault(x => x.Standaard) ?? scenarios.FirstOrDefault();
            laden = false;
            VulJaren();
        }

        /// <summary>
        /// The years with budget files of the scenario, plus the current year.
        /// </summary>
        private void VulJaren()
        {
            // The current year is always offered, even for a scenario without budget files.
            var jaren = new List<int> { DateTime.Now.Year };
            if (Scenario != null)
            {
                var padlijst = new BudgetbestandPadLijst(Klantrelatie.Handelsnaam);
                padlijst.Inlezen(Scenario);
                // int.Parse throws FormatException if a year entry is not numeric.
                jaren.AddRange(padlijst.JarenMetBeschikbareBronbestanden.Select(x => int.Parse(x)));
            }
            jaren = jaren.Distinct().OrderBy(x => x).ToList();
            // Keeps the year already chosen; on the first fill it takes the highest year in the
            // list.
            int gekozen = cmbJaar.SelectedItem == null ? jaren.Max() : BudgetJaar;
            laden = true;
            cmbJaar.Items.Clear();
            cmbJaar.Items.AddRange(jaren.Cast<object>().ToArray());
            // If the earlier choice has gone, for example after switching scenario, the highest
            // year is chosen.
            cmbJaar.SelectedItem = jaren.Contains(gekozen) ? gekozen : jaren.Max();
            laden = false;
            // Called directly because laden blocked cmbJaar_SelectedIndexChanged during the fill.
            LaadBudget();
        }

        /// <summary>
        /// Path of the budget file of a period, with the same month and year as
        /// DataUtilities.AanmakenBudget gives it: quarters are months 3, 6, 9 and 12, and with 12
        /// periods or fewer the start month of the book year shifts the months.
        /// </summary>
        private string PadVanPeriode(int periode)
        {
            int jaar = BudgetJaar;
            // Quarters step three months and other counts one. For example, with 4 periods and
            // StartPeriode 3, period 2 gives 6 + 3 = 9. With 12 periods and StartPeriode 6, period
            // 8 gives 14, which becomes month 2 of the next year. With more than 12 periods the
            // month is the period number and the year is not shifted.
            int maand = periode * (AantalPeriodes == 4 ? 3 : 1);
            if (AantalPeriodes <= 12)
            {
                maand = maand + Klantrelatie.StartPeriode;
                if (maand > 12)
                {
                    jaar = jaar + 1;
                    maand = maand - 12;
                }
            }
            return DirectoryMgr.VolledigPadVanBudgetBestand(Klantrelatie.Handelsnaam, maand, jaar, Scenario);
        }

        private string PadBerekeningen
        {
            // One calculations file per scenario, in the folder that holds its budget files.
            get { return Path.Combine(DirectoryMgr.VolledigPadDirectoryMetBudgetbestanden(Klantrelatie.Handelsnaam, Scenario), "Budgetberekening.xml"); }
        }

        /// <summary>
        /// Reads the budget file of every period of the year: the lines are the containers of the
        /// first file, with the period amounts of the lines without sub lines.
        /// </summary>
        private void LaadBudget()
        {
            // Every collection is reset first, so a scenario or year without files shows an empty
            // grid and not the previous data.
            budgetlijnen = new List<BudgetContainer>();
            bedragen = new Dictionary<string, decimal[]>();
            budgetbestanden = new Dictionary<int, BudgetBestand>();
            budgetberekeningen = new List<BudgetBerekening>();
            budgetverdelingen = new List<BudgetVerdeling>();
            if (Scenario != null)
            {
                for (int periode = 1; periode <= AantalPeriodes; periode++)
                {
                    string pad = PadVanPeriode(periode);
                    // A period without a file is skipped, and its slot in every amount array stays
                    // 0.
                    if (!DataUtilities.BestaatBudgetbestand(Klantrelatie, Scenario, pad))
                    {
                        continue;
                    }
                    var bestand = new BudgetBestand(pad);
                    bestand.Inlezen();
                    budgetbestanden[periode] = bestand;
                    // Only the first file found defines the lines. A leaf Id found only in a later
                    // file still gets amounts in bedragen but no row in the grid.
                    if (budgetlijnen.Count == 0)
                    {
                        budgetlijnen = bestand.Budgetten.Values;
                    }
                    foreach (BudgetContainer container in bestand.BudgetContainersAlsPlatteLijst.Values.Where(x => IsBladlijn(x)))
                    {
                        // periode - 1 because the arrays are zero-based.
                        Periodebedragen(container.Id)[periode - 1] = container.Bedrag;
                    }
                }
                if (File.Exists(PadBerekeningen))
                {
                    // Key holds the calculations and Value the spreads, in the same pair that
                    // pctbOpslaan_Click writes.
                    var opgeslagen = ObjectSerializer.DeserializeObject<KeyValueComb<List<BudgetBerekening>, List<BudgetVerdeling>>>(File.ReadAllText(PadBerekeningen));
                    budgetberekeningen = opgeslagen.Key;
                    budgetverdelingen = opgeslagen.Value;
                }
            }
            ToonBudget();
        }

        /// <summary>
        /// The period amounts of a line without sub lines; a line not seen before starts at zero.
        /// </summary>
        private decimal[] Periodebedragen(string id)
        {
            decimal[] periodes;
            if (!bedragen.TryGetValue(id, out periodes))
            {
                // A new array of zeros is stored in the dictionary, so callers that write into the
                // returned array change the kept amounts.
                periodes = new decimal[AantalPeriodes];
                bedragen.Add(id, periodes);
            }
            return periodes;
        }

        private static bool IsBladlijn(BudgetContainer lijn)
        {
            // Both null and empty SubContainers count as a line without sub lines.
            return lijn.SubContainers == null || lijn.SubContainers.Count == 0;
        }

        /// <summary>
        /// A line with sub lines shows the sum of its sub lines; only the other lines can be edited.
        /// </summary>
        private decimal Bedrag(BudgetContainer lijn, int index)
        {
            if (IsBladlijn(lijn))
            {
                decimal[] periodes;
                // A leaf line with no stored amounts shows 0.
                return bedragen.TryGetValue(lijn.Id, out periodes) ? periodes[index] : 0;
            }
            // Sums recursively. For example, a parent over leaves holding 100 and 250 in a period
            // shows 350, and a grandparent adds those sums again.
            return lijn.SubContainers.Values.Sum(x => Bedrag(x, index));
        }

        /// <summary>
        /// Depth first, with each parent before its sub lines; this order becomes the row order of
        /// the grid.
        /// </summary>
        private IEnumerable<BudgetContainer> AlleLijnen(IEnumerable<BudgetContainer> lijnen)
        {
            foreach (var lijn in lijnen)
            {
                yield return lijn;
                if (!IsBladlijn(lijn))
                {
                    foreach (var sublijn in AlleLijnen(lijn.SubContainers.Values))
                    {
                        yield return sublijn;
                    }
                }
            }
        }

        private void ToonBudget()
        {
            laden = true;
            // Columns are rebuilt as well as rows, because the number of period columns depends on
            // the relation's AantalPeriodes.
            grdBudget.Rows.Clear();
            grdBudget.Columns.Clear();
            grdBudget.Columns.Add("Omschrijving", lblTitelOmschrijving.Text);
            grdBudget.Columns["Omschrijving"].ReadOnly = true;
            grdBudget.Columns["Omschrijving"].Width = 300;
            for (int periode = 1; periode <= AantalPeriodes; periode++)
            {
                // Columns are named P1 to Pn. grdBudget_CellValueChanged relies on the "P" prefix
                // and on column Pn having index n, since Omschrijving is index 0.
                grdBudget.Columns.Add("P" + periode, "P" + periode);
                grdBudget.Columns["P" + periode].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            }
            grdBudget.Columns.Add("Totaal", lblTitelTotaal.Text);
            grdBudget.Columns["Totaal"].ReadOnly = true;
            grdBudget.Columns["Totaal"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            foreach (var lijn in AlleLijnen(budgetlijnen))
            {
                var rij = grdBudget.Rows[grdBudget.Rows.Add()];
                rij.Tag = lijn;
                // Indents four spaces per level below 1, so Niveau 3 gets 8 spaces.
                rij.Cells["Omschrijving"].Value = new string(' ', 4 * (lijn.Niveau - 1)) + lijn.WeergaveNaam;
                if (!IsBladlijn(lijn))
                {
                    // Parent rows are read-only because their amounts are sums that Bedrag
                    // derives.
                    rij.ReadOnly = true;
                    rij.DefaultCellStyle.Font = new Font(grdBudget.Font, FontStyle.Bold);
                }
            }
            // laden is still true here, so filling the cells does not trigger recalculation in the
            // change handler.
            ToonBedragen();
            laden = false;
        }

        private void ToonBedragen()
        {
            foreach (DataGridViewRow rij in grdBudget.Rows)
            {
                var lijn = (BudgetContainer)rij.Tag;
                // The row total is the sum of the amounts shown in the period columns.
                decimal totaal = 0;
                for (int periode = 1; periode <= AantalPeriodes; periode++)
                {
                    decimal bedrag = Bedrag(lijn, periode - 1);
                    totaal += bedrag;
                    rij.Cells["P" + periode].Value = DataConverter.ConvertAmountToText(bedrag, null);
                }
                rij.Cells["Totaal"].Value = DataConverter.ConvertAmountToText(totaal, null);
            }
        }

        private void grdBudget_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Skips changes made during fills, header cells, and the Omschrijving and Totaal
            // columns, whose names do not start with "P".
            if (laden || e.RowIndex < 0 || !grdBudget.Columns[e.ColumnIndex].Name.StartsWith("P"))
            {
                return;
            }
            var lijn = (BudgetContainer)grdBudget.Rows[e.RowIndex].Tag;
            // Column index 1 maps to array index 0. Only leaf rows are editable, so the Id always
            // belongs to a line stored in bedragen.
            Periodebedragen(lijn.Id)[e.ColumnIndex - 1] = DataConverter.ConvertTextToAmount((grdBudget.Rows[e.RowIndex].Cells[e.ColumnIndex].Value ?? "").ToString());
            // Redisplays all rows so parent sums and totals follow the edit. laden keeps the
            // rewritten cells from re-entering this handler.
            laden = true;
            ToonBedragen();
            laden = false;
        }

        /// <summary>
        /// Applies every calculation in list order to its line: a percentage of the periods of the
        /// calculation line, then a spread of the line's year total by the percentages of the
        /// chosen spread, e.g. 1200 spread by 25%, 25% and 50% gives 300, 300 and 600.
        /// </summary>
        private void Berekenen()
        {
            var lijnen = AlleLijnen(budgetlijnen).ToList();
            foreach (BudgetBerekening berekening in budgetberekeningen)
            {
                var lijn = lijnen.FirstOrDefault(x => x.Id == berekening.RubriekId);
                // Skips a calculation whose line is missing or has sub lines.
                if (lijn == null || !IsBladlijn(lijn))
                {
                    continue;
                }
                // Writes straight into the array kept in bedragen. A later calculation that refers
                // to this line therefore sees the new amounts.
                decimal[] lijnbedragen = Periodebedragen(lijn.Id);
                var rekenlijn = lijnen.FirstOrDefault(x => x.Id == berekening.RekenRubriekId);
                if (berekening.BerekenPercentage && rekenlijn != null)
                {
                    for (int i = 0; i < AantalPeriodes; i++)
                    {
                        // Rounded to 2 decimals per period; for example, 15% of a reference line
                        // holding 2000 in a period gives 300.00.
                        lijnbedragen[i] = Math.Round(Bedrag(rekenlijn, i) * berekening.Percentage / 100, 2);
                    }
                }
                var verdeling = budgetverdelingen.FirstOrDefault(x => x.Id == berekening.VerdelingId);
                if (berekening.BerekenVerdeling && verdeling != null)
                {
                    // The year total is taken after the percentage step, so a calculation with
                    // both steps first scales the line and then spreads the result.
                    decimal jaarbedrag = Enumerable.Range(0, AantalPeriodes).Sum(i => Bedrag(lijn, i));
                    for (int i = 0; i < AantalPeriodes; i++)
                    {
                        // Periods beyond the spread's percentages get 0. Rounding per period can
                        // leave the sum a cent off, for example 100 spread as 33.33% three times
                        // gives 33.33 each, so 99.99 in total.
                        lijnbedragen[i] = Math.Round(jaarbedrag * (i < verdeling.Percentages.Count ? verdeling.Percentages[i] : 0) / 100, 2);
                    }
                }
            }
        }

        private void cmbScenario_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!laden)
            {
                VulJaren();
            }
        }

        private void cmbJaar_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!laden)
            {
                LaadBudget();
            }
        }

        private void pctbScenarios_Click(object sender, EventArgs e)
        {
            // A new ScenarioItem is passed when none is selected.
            new FrmBudgetScenarios { Hoofdscherm = Hoofdscherm, Scenario = Scenario ?? new ScenarioItem(), BudgetJaar = BudgetJaar }.ShowDialog();
            // Refilling reloads the budget from the files, so amounts edited but not saved are
            // discarded.
            VulScenarios();
        }

        private void pctbBerekening_Click(object sender, EventArgs e)
        {
            // Does nothing when no row is selected.
            if (grdBudget.CurrentRow == null)
            {
                return;
            }
            if (ToonBerekening((BudgetContainer)grdBudget.CurrentRow.Tag) == DialogResult.OK)
            {
                // Runs only after OK. Every calculation in the list is reapplied, not only the one
                // for the chosen line.
                Berekenen();
                laden = true;
                ToonBedragen();
                laden = false;
            }
        }

        /// <summary>
        /// FrmBudgetBerekening takes the lines as the view models of ElteNix, with the chosen line.
        /// </summary>
        private DialogResult ToonBerekening(BudgetContainer gekozen)
        {
            BudgetTreeviewItemViewModel gekozenmodel = null;
            // Declared before it is assigned so the lambda can call itself for sub lines.
            Func<BudgetContainer, BudgetTreeviewItemViewModel, BudgetTreeviewItemViewModel> model = null;
            model = (lijn, parent) =>
            {
                var viewmodel = new BudgetTreeviewItemViewModel(lijn.Naam, lijn.Id, lijn.NaamVertaald, lijn.HandmatigToegewezenNaam, lijn.IsDebet, AantalPeriodes) { Parent = parent };
                viewmodel.Children = IsBladlijn(lijn) ? new List<BudgetTreeviewItemViewModel>() : lijn.SubContainers.Values.Select(x => model(x, viewmodel)).ToList();
                // Records the view model of the chosen line while the tree is built; it stays null
                // when that container is not in the tree.
                gekozenmodel = lijn == gekozen ? viewmodel : gekozenmodel;
                return viewmodel;
            };
            var modellen = budgetlijnen.Select(x => model(x, null)).ToList();
            return new FrmBudgetBerekening(modellen, budgetberekeningen, budgetverdelingen, gekozenmodel, true).ShowDialog();
        }

        private void pctbOpslaan_Click(object sender, EventArgs e)
        {
            // EndEdit commits a cell still being edited, so its value reaches bedragen through
            // CellValueChanged before the files are written.
            grdBudget.EndEdit();
            foreach (var periodebestand in budgetbestanden)
            {
                foreach (BudgetContainer container in periodebestand.Value.Budgetten.Values)
                {
                    // ZetBedrag fills each leaf from bedragen and recomputes parent amounts as
                    // sums of their sub containers.
                    ZetBedrag(container, periodebestand.Key - 1);
                }
                periodebestand.Value.Opslaan();
            }
            // The calculations path depends on the scenario, so without one nothing is written.
            if (Scenario != null)
            {
                Directory.CreateDirectory(Path.GetDirectoryName(PadBerekeningen));
                File.WriteAllText(PadBerekeningen, ObjectSerializer.SerializeObject(new KeyValueComb<List<BudgetBerekening>, List<BudgetVerdeling>>(budgetberekeningen, budgetverdelingen)));
            }
        }

        /// <summary>
        /// A container without sub containers takes the line's amount; the others the sum of theirs.
        /// </summary>
        private decimal ZetBedrag(BudgetContainer container, int index)
        {
            decimal[] periodes;
            if (IsBladlijn(container))
            {
                // A leaf without an entry in bedragen keeps the amount already in its file.
                container.Bedrag = bedragen.TryGetValue(container.Id, out periodes) ? periodes[index] : container.Bedrag;
            }
            else
            {
                // The returned amounts feed the parent's sum, so a whole tree is refreshed from
                // its top containers.
                container.Bedrag = container.SubContainers.Values.Sum(x => ZetBedrag(x, index));
            }
            return container.Bedrag;
        }

        #region Designer
        private Panel pnlKop;
        private Label lblAdministratie;
        private Label lblAdministratieText;
        private Label lblScenario;
        private ComboBox cmbScenario;
        private Label lblJaar;
        private ComboBox cmbJaar;
        private Label lblTitelOmschrijving;
        private Label lblTitelTotaal;
        private DataGridView grdBudget;
        private Panel pnlKnoppen;
        private Label lblScenarios;
        private PictureBox pctbScenarios;
        private Label lblBerekening;
        private PictureBox pctbBerekening;
        private Label lblOpslaan;
        private PictureBox pctbOpslaan;

        /// <summary>
        /// lblTitelOmschrijving and lblTitelTotaal stay hidden; their texts only supply the column
        /// headers in ToonBudget.
        /// </summary>
        private void InitializeComponent()
        {
            pnlKop = new Panel();
            lblAdministratie = new Label { Name = "lblAdministratie", Text = "Administratie", Location = new Point(20, 12), AutoSize = true };
            lblAdministratieText = new Label { Name = "lblAdministratieText", Location = new Point(160, 12), Size = new Size(400, 16) };
            lblScenario = new Label { Name = "lblScenario", Text = "Scenario", Location = new Point(20, 40), AutoSize = true };
            cmbScenario = new ComboBox { Name = "cmbScenario", DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(160, 37), Size = new Size(300, 22) };
            lblJaar = new Label { Name = "lblJaar", Text = "Jaar", Location = new Point(480, 40), AutoSize = true };
            cmbJaar = new ComboBox { Name = "cmbJaar", DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(540, 37), Size = new Size(100, 22) };
            lblTitelOmschrijving = new Label { Name = "lblTitelOmschrijving", Text = "Omschrijving", Visible = false };
            lblTitelTotaal = new Label { Name = "lblTitelTotaal", Text = "Totaal", Visible = false };
            grdBudget = new DataGridView { Name = "grdBudget", Dock = DockStyle.Fill, AllowUserToAddRows = false, AllowUserToDeleteRows = false, RowHeadersVisible = false, BackgroundColor = Color.White, BorderStyle = BorderStyle.None };
            pnlKnoppen = new Panel();
            lblScenarios = new Label { Name = "lblScenarios", Text = "Scenario's", Location = new Point(35, 13), AutoSize = true, Font = new Font("Verdana", 9F, FontStyle.Bold) };
            pctbScenarios = new PictureBox { Name = "pctbScenarios", Location = new Point(20, 8), Size = new Size(115, 25) };
            lblBerekening = new Label { Name = "lblBerekening", Text = "Berekening", Location = new Point(160, 13), AutoSize = true, Font = new Font("Verdana", 9F, FontStyle.Bold) };
            pctbBerekening = new PictureBox { Name = "pctbBerekening", Location = new Point(145, 8), Size = new Size(115, 25) };
            lblOpslaan = new Label { Name = "lblOpslaan", Text = "Opslaan", Location = new Point(285, 13), AutoSize = true, Font = new Font("Verdana", 9F, FontStyle.Bold) };
            pctbOpslaan = new PictureBox { Name = "pctbOpslaan", Location = new Point(270, 8), Size = new Size(115, 25) };
            pnlKop.Dock = DockStyle.Top;
            pnlKop.Size = new Size(900, 70);
            pnlKop.Controls.AddRange(new Control[] { lblAdministratie, lblAdministratieText, lblScenario, cmbScenario, lblJaar, cmbJaar, lblTitelOmschrijving, lblTitelTotaal });
            pnlKnoppen.Dock = DockStyle.Bottom;
            pnlKnoppen.Size = new Size(900, 44);
            pnlKnoppen.Controls.AddRange(new Control[] { lblScenarios, pctbScenarios, lblBerekening, pctbBerekening, lblOpslaan, pctbOpslaan });
            cmbScenario.SelectedIndexChanged += new EventHandler(cmbScenario_SelectedIndexChanged);
            cmbJaar.SelectedIndexChanged += new EventHandler(cmbJaar_SelectedIndexChanged);
            grdBudget.CellValueChanged += new DataGridViewCellEventHandler(grdBudget_CellValueChanged);
            pctbScenarios.Click += new EventHandler(pctbScenarios_Click);
            pctbBerekening.Click += new EventHandler(pctbBerekening_Click);
            pctbOpslaan.Click += new EventHandler(pctbOpslaan_Click);
            BackColor = Color.White;
            ClientSize = new Size(900, 600);
            Font = new Font("Verdana", 9F);
            Controls.Add(grdBudget);
            Controls.Add(pnlKop);
            Controls.Add(pnlKnoppen);
            Name = "FrmBudget";
            Text = "Budget";
        }
        #endregion
    }
}
