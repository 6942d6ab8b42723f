// FrmWijzigenTaxonomieElement: a screen written in its plainest working form from
// its caller (FrmToevoegenWijzigenTaxonomie) and SBR_Routines. It edits SBR_Routines.Taxonomie.Element: with
// instellen the value of each dimension (the element that Opvragen_Dimensies gathers), otherwise the input
// flags, the dimension values and the calculations of one element, and the client relation and period whose
// source file SBR_Routines.Bereken_Waarde_Element computes from (Taxonomie.Bronbestand).
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using MelveVik;
using ValbeVel;
using TorroNia;

namespace MelveNia
{
    /// <summary>
    /// Works on the shared SBR_Routines.Taxonomie.Element itself. Nothing is written while the user
    /// edits; pctbAkkoord_Click writes everything at once, and Annuleren writes nothing.
    /// </summary>
    public class FrmWijzigenTaxonomieElement : Form
    {
        /// <summary>
        /// When true, only the dimension grid is shown and saved. The panel with the flags,
        /// calculations, client relation and period stays hidden and untouched.
        /// </summary>
        private readonly bool instellen;

        public Klantrelatie Klantrelatie { get; set; }

        public string Periode { get; set; }

        /// <summary>
        /// Reads SBR_Routines.Taxonomie.Element on each access, so the values set through it in
        /// pctbAkkoord_Click land on that shared element.
        /// </summary>
        private Element Element
        {
            get { return SBR_Routines.Taxonomie.Element; }
        }

        public FrmWijzigenTaxonomieElement(bool instellen)
        {
            this.instellen = instellen;
            InitializeComponent();
            var knoppen = new Dictionary<Label, PictureBox>();
            knoppen.Add(lblAkkoord, pctbAkkoord);
            knoppen.Add(lblAnnuleren, pctbAnnuleren);
            PCSchermLayout.SchermInitialisatie(this, knoppen, true);
            PCSchermLayout.ToonPlaatjeInPicturebox(GetType().Assembly, pctbAkkoord, Plaatjes.UniversalButton.ToString(), false, PCSchermLayout.GEEN_SCHALINGWAARDE);
            PCSchermLayout.ToonPlaatjeInPicturebox(GetType().Assembly, pctbAnnuleren, Plaatjes.UniversalButton.ToString(), false, PCSchermLayout.GEEN_SCHALINGWAARDE);
            pnlElement.Visible = !instellen;
        }

        private void FrmWijzigenTaxonomieElement_Load(object sender, EventArgs e)
        {
            PCSchermLayout.ZetTeksten(this, null, new Dictionary<Label, Control>());
            // With no element, the form closes during Load without filling any control and without
            // setting DialogResult to OK.
            if (Element == null)
            {
                Close();
                return;
            }
            lblElementText.Text = Element.Omschrijving;
            // Only dimensions that are not typed get a value from their choices.
            foreach (Dimensie dimensie in Element.Dimensies.Where(x => !x.Typed))
            {
                // Each row keeps its Dimensie in Tag. pctbAkkoord_Click writes the cell value back
                // through that Tag, so rows and dimensions must stay paired.
                var rij = grdDimensies.Rows[grdDimensies.Rows.Add()];
                rij.Tag = dimensie;
                rij.Cells[0].Value = dimensie.Omschrijving;
                var keuze = new DataGridViewComboBoxCell();
                keuze.Items.AddRange(dimensie.Keuzes.Select(x => (object)x.Omschrijving).ToArray());
                // Preselects the stored value only when it matches one choice's Omschrijving. A
                // null Waarde is tested as "", and a value not among the choices leaves the cell
                // empty.
                if (keuze.Items.Contains(dimensie.Waarde ?? ""))
                {
                    keuze.Value = dimensie.Waarde;
                }
                rij.Cells[1] = keuze;
            }
            // In instellen mode the panel is hidden, so loading stops after the dimensions.
            if (instellen)
            {
                return;
            }
            chkInvoer.Checked = Element.Invoer;
            chkVergCijfers.Checked = Element.VergCijfers;
            chkBudget.Checked = Element.Budget;
            txtPrognose.Text = Element.Prognose.ToString();
            foreach (Berekening berekening in Element.Berekeningen)
            {
                // The operation is stored as its enum name, which matches the combo column items
                // built from Enum.GetNames.
                grdBerekeningen.Rows.Add(berekening.Operatie.ToString(), berekening.RubriekId);
            }
            cmbKlantrelatie.DataSource = DataUtilities.Klantrelatielijst.Where(x => !x.Verwijderd).OrderBy(x => x.Handelsnaam_Rapportage).ToList();
            cmbKlantrelatie.DisplayMember = "Handelsnaam_Rapportage";
            // Selecting the relation runs cmbKlantrelatie_SelectedIndexChanged, which fills
            // cmbPeriode, so the period can only be selected after this line; a Periode not in
            // that list leaves no period selected.
            cmbKlantrelatie.SelectedItem = Klantrelatie;
            cmbPeriode.SelectedItem = Periode;
        }

        private void cmbKlantrelatie_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The period list is cleared first, so it always belongs to the current relation and
            // stays empty when no relation is selected.
            cmbPeriode.Items.Clear();
            var klantrelatie = cmbKlantrelatie.SelectedItem as Klantrelatie;
            if (klantrelatie == null)
            {
                return;
            }
            // The periods are the keys of the relation's source file path list, which
            // pctbAkkoord_Click reads again to find the file for the chosen period.
            var padlijst = new BronbestandPadLijst(klantrelatie);
            padlijst.Inlezen();
            cmbPeriode.Items.AddRange(padlijst.Keys.Cast<object>().ToArray());
        }

        private void pctbAkkoord_Click(object sender, EventArgs e)
        {
            // EndEdit commits a cell that is still being edited; otherwise its new value would not
            // yet be in Cells.Value.
            grdDimensies.EndEdit();
            grdBerekeningen.EndEdit();
            // Runs in both modes. An empty cell writes null to Waarde.
            foreach (DataGridViewRow rij in grdDimensies.Rows)
            {
                ((Dimensie)rij.Tag).Waarde = (string)rij.Cells[1].Value;
            }
            if (!instellen)
            {
                int prognose;
                // TryParse leaves 0 on empty or invalid text, so a bad entry is stored as Prognose
                // 0 without any message.
                int.TryParse(txtPrognose.Text, out prognose);
                Element.Invoer = chkInvoer.Checked;
                Element.VergCijfers = chkVergCijfers.Checked;
                Element.Budget = chkBudget.Checked;
                Element.Prognose = prognose;
                // Replaces the whole list. The new-row placeholder and rows without a rubric are
                // dropped, and an empty operation counts as Optellen: ("", "8000") gives Optellen
                // 8000, while (Optellen, "") is dropped.
                Element.Berekeningen = grdBerekeningen.Rows.Cast<DataGridViewRow>()
                    .Where(x => !x.IsNewRow && !string.IsNullOrEmpty((string)x.Cells[1].Value))
                    .Select(x => new Berekening { Operatie = (Operatie)Enum.Parse(typeof(Operatie), (string)x.Cells[0].Value ?? Operatie.Optellen.ToString()), RubriekId = (string)x.Cells[1].Value })
                    .ToList();

                // The chosen period's source file is what the element values are computed from.
                Klantrelatie = cmbKlantrelatie.SelectedItem as Klantrelatie;
                Periode = cmbPeriode.SelectedItem as string;
                // Without both a relation and a period, the existing Bronbestand stays. Otherwise
                // the path list is read again and the chosen period's file is loaded into the
                // taxonomy.
                if (Klantrelatie != null && Periode != null)
                {
                    var padlijst = new BronbestandPadLijst(Klantrelatie);
                    padlijst.Inlezen();
                    var bronbestand = new Bronbestand(padlijst[Periode]);
                    bronbestand.Inlezen();
                    SBR_Routines.Taxonomie.Bronbestand = bronbestand;
                }
            }
            // OK is returned in both modes, including when no source file was loaded.
            DialogResult = DialogResult.OK;
            Close();
        }

        private void pctbAnnuleren_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        #region Designer
        private Label lblElement;
        private Label lblElementText;
        private DataGridView grdDimensies;
        private Panel pnlElement;
        private CheckBox chkInvoer;
        private CheckBox chkVergCijfers;
        private CheckBox chkBudget;
        private Label lblPrognose;
        private TextBox txtPrognose;
        private DataGridView grdBerekeningen;
        private Label lblKlantrelatie;
        private ComboBox cmbKlantrelatie;
        private Label lblPeriode;
        private ComboBox cmbPeriode;
        private Label lblAkkoord;
        private PictureBox pctbAkkoord;
        private Label lblAnnuleren;
        private PictureBox pctbAnnuleren;

        private void InitializeComponent()
        {
            lblElement = new Label { Name = "lblElement", Text = "Element", Location = new Point(20, 15), AutoSize = true };
            lblElementText = new Label { Name = "lblElementText", Location = new Point(160, 15), Size = new Size(460, 16) };
            grdDimensies = new DataGridView { Name = "grdDimensies", Location = new Point(20, 40), Size = new Size(600, 150), AllowUserToAddRows = false, AllowUserToDeleteRows = false, RowHeadersVisible = false, BackgroundColor = Color.White, AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill };
            grdDimensies.Columns.Add("Dimensie", "Dimensie");
            grdDimensies.Columns.Add("Waarde", "Waarde");
            grdDimensies.Columns[0].ReadOnly = true;
            pnlElement = new Panel { Name = "pnlElement", Location = new Point(20, 195), Size = new Size(600, 250) };
            chkInvoer = new CheckBox { Name = "chkInvoer", Text = "Invoer", Location = new Point(0, 5), AutoSize = true };
            chkVergCijfers = new CheckBox { Name = "chkVergCijfers", Text = "Vergelijkende cijfers", Location = new Point(120, 5), AutoSize = true };
            chkBudget = new CheckBox { Name = "chkBudget", Text = "Budget", Location = new Point(320, 5), AutoSize = true };
            lblPrognose = new Label { Name = "lblPrognose", Text = "Prognose", Location = new Point(420, 8), AutoSize = true };
            txtPrognose = new TextBox { Name = "txtPrognose", Location = new Point(520, 5), Size = new Size(80, 22) };
            grdBerekeningen = new DataGridView { Name = "grdBerekeningen", Location = new Point(0, 35), Size = new Size(600, 150), RowHeadersVisible = false, BackgroundColor = Color.White, AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill };
            var operatie = new DataGridViewComboBoxColumn { Name = "Operatie", HeaderText = "Operatie" };
            operatie.Items.AddRange(Enum.GetNames(typeof(Operatie)).Cast<object>().ToArray());
            grdBerekeningen.Columns.Add(operatie);
            grdBerekeningen.Columns.Add("Rubriek", "Rubriek");
            lblKlantrelatie = new Label { Name = "lblKlantrelatie", Text = "Administratie", Location = new Point(0, 198), AutoSize = true };
            cmbKlantrelatie = new ComboBox { Name = "cmbKlantrelatie", DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(140, 195), Size = new Size(460, 22) };
            lblPeriode = new Label { Name = "lblPeriode", Text = "Periode", Location = new Point(0, 226), AutoSize = true };
            cmbPeriode = new ComboBox { Name = "cmbPeriode", DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(140, 223), Size = new Size(200, 22) };
            pnlElement.Controls.AddRange(new Control[] { chkInvoer, chkVergCijfers, chkBudget, lblPrognose, txtPrognose, grdBerekeningen, lblKlantrelatie, cmbKlantrelatie, lblPeriode, cmbPeriode });
            lblAkkoord = new Label { Name = "lblAkkoord", Text = "Akkoord", Location = new Point(400, 463), AutoSize = true, Font = new Font("Verdana", 9F, FontStyle.Bold) };
            pctbAkkoord = new PictureBox { Name = "pctbAkkoord", Location = new Point(380, 458), Size = new Size(115, 25) };
            lblAnnuleren = new Label { Name = "lblAnnuleren", Text = "Annuleren", Location = new Point(520, 463), AutoSize = true, Font = new Font("Verdana", 9F, FontStyle.Bold) };
            pctbAnnuleren = new PictureBox { Name = "pctbAnnuleren", Location = new Point(505, 458), Size = new Size(115, 25) };
            cmbKlantrelatie.SelectedIndexChanged += new EventHandler(cmbKlantrelatie_SelectedIndexChanged);
            pctbAkkoord.Click += new EventHandler(pctbAkkoord_Click);
            pctbAnnuleren.Click += new EventHandler(pctbAnnuleren_Click);
            Load += new EventHandler(FrmWijzigenTaxonomieElement_Load);
            BackColor = Color.White;
            ClientSize = new Size(640, 495);
            Font = new Font("Verdana", 9F);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            Controls.AddRange(new Control[] { lblElement, lblElementText, grdDimensies, pnlElement, lblAkkoord, pctbAkkoord, lblAnnuleren, pctbAnnuleren });
            Name = "FrmWijzigenTaxonomieElement";
        }
        #endregion
    }
}
