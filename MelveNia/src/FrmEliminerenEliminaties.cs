/*
 * Shows in a grid the leaf items of a consolidation list that carry a nonzero elimination debit or
 * credit, and lets the user edit each row's sort value. The constructor stores the passed list,
 * then InitialiseerScherm builds a DataTable of text columns from it and binds the grid to that
 * table, sorted on the sort column. Clicking the Ok picture copies each row's sort value back onto
 * the list item with the same Id and closes the form. Both steps read the same list field, so it
 * must be set before InitialiseerScherm runs.
 */
using Noogen.Validation;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace MelveNia
{
    public partial class FrmEliminerenEliminaties : Form
    {
        #region Variabelen

        private List<ElteNix.ConsolidatieTreeviewViewModel> pcConsolidatieTreeviewViewModel;
        private DataTable EliminatiesTabel;

        #endregion Variabelen


        #region Properties

        /// <summary>
        /// Uses the runtime type, so a subclass reports its own name, not this one's.
        /// </summary>
        public string NaamFormulier { get { return this.GetType().Name; } }

        #endregion Properties

        #region Private methodes

        /// <summary>
        /// Takes the header text from a label that the designer keeps hidden. Right-aligned columns
        /// are also made unsortable.
        /// </summary>
        private void ZetKolomHeader(Label headerTekst, DataGridViewColumn gridKolom, bool _readonly, float weight, bool rechtsuitlijnen = false)
        {
            gridKolom.HeaderText = headerTekst.Text;
            gridKolom.HeaderCell.Style.Font = new Font(this.Font, FontStyle.Bold);
            gridKolom.ReadOnly = _readonly;
            gridKolom.FillWeight = weight;
            if (rechtsuitlijnen)
            {
                gridKolom.SortMode = DataGridViewColumnSortMode.NotSortable;
                gridKolom.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                gridKolom.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            }
        }

        /// <summary>
        /// Returns an empty map, so ZetTeksten gets no label-to-control pairs.
        /// </summary>
        private Dictionary<Label, Control> KoppelLabelsAanControls()
        {
            Dictionary<Label, Control> _retval = new Dictionary<Label, Control>();

            return _retval;
        }

        #endregion Private methodes


        #region Non public methodes

        private void InitialiseerScherm()
        {
            MelveVik.PCSchermLayout.ZetTeksten(this, validationProvider, KoppelLabelsAanControls());

            grdvwEliminaties.EnableHeadersVisualStyles = false;
            grdvwEliminaties.RowHeadersVisible = false;
            grdvwEliminaties.ColumnHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.False;

            // Columns are added without a type, so every cell holds a string. The click handler
            // depends on this when it reads cells with "as string".
            EliminatiesTabel = new DataTable();
            EliminatiesTabel.Columns.Add("Id");
            EliminatiesTabel.Columns.Add("Sortering");
            EliminatiesTabel.Columns.Add("Rubriek");
            EliminatiesTabel.Columns.Add("Debet");
            EliminatiesTabel.Columns.Add("Credit");
            EliminatiesTabel.Columns.Add("RubriekPad");

            foreach (ElteNix.ConsolidatieTreeviewViewModel viewModel in pcConsolidatieTreeviewViewModel)
            {
                // A null amount counts as zero; an item with both amounts zero or null is skipped.
                if ((viewModel.EliminatieDebet ?? 0) == 0 && (viewModel.EliminatieCredit ?? 0) == 0)
                {
                    continue;
                }

                // Only items without children get a row. The list is read flat, so a child that is
                // not itself in the list is never reached.
                if (viewModel.Children == null || viewModel.Children.Count == 0)
                {
                    string padnaam = "";
                    // Walks up to the root and prepends each ancestor's name. For a leaf under B
                    // under root A this yields "A, B, ", and the trims below turn it into "A, B".
                    for (var n = viewModel.Parent; n != null; n = n.Parent)
                    {
                        padnaam = n.Weergavennaam + ", " + padnaam;
                    }
                    string padnaam1 = padnaam.TrimStart(new char[] { ',', ' ' });
                    padnaam = padnaam1.TrimEnd(new char[] { ',', ' ' }).Trim();

                    // The amounts are stored as formatted text, not numbers.
                    EliminatiesTabel.Rows.Add(viewModel.Id, viewModel.Sortering, viewModel.Weergavennaam, BelvaRix.DataConverter.ConvertAmountToText(viewModel.EliminatieDebet ?? 0), BelvaRix.DataConverter.ConvertAmountToText(viewModel.EliminatieCredit ?? 0), padnaam);
                }
            }

            grdvwEliminaties.DataSource = EliminatiesTabel;
            grdvwEliminaties.Columns["Id"].Visible = false;

            // Only the sort column stays editable; it is the one value written back on Ok.
            ZetKolomHeader(lblTitelKolom5, grdvwEliminaties.Columns["Sortering"], false, 5, false);
            ZetKolomHeader(lblTitelKolom1, grdvwEliminaties.Columns["Rubriek"], true, 15, false);
            ZetKolomHeader(lblTitelKolom2, grdvwEliminaties.Columns["Debet"], true, 10, true);
            ZetKolomHeader(lblTitelKolom3, grdvwEliminaties.Columns["Credit"], true, 10, true);
            ZetKolomHeader(lblTitelKolom4, grdvwEliminaties.Columns["Rubriekpad"], true, 50, false);

            // The column holds text, so the order is textual: "10" sorts before "9".
            grdvwEliminaties.Sort(grdvwEliminaties.Columns["Sortering"], ListSortDirection.Ascending);
        }

        #endregion Non public methodes


        #region Constructor & Dispose

        public FrmEliminerenEliminaties(List<ElteNix.ConsolidatieTreeviewViewModel> pcConsolidatieTreeviewViewModel)
        {
            // The designer controls must exist before the layout and picture calls below use them.
            InitializeComponent();

            if (BelvaRix.ConfigMgr.CynetoVersie)
            {
                this.Icon = ZenriMex.GlobalResources.Cyneto;
            }

            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.DoubleBuffer, true);
            this.SetStyle(ControlStyles.ResizeRedraw, true);
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);

            if (BelvaRix.ConfigMgr.CynetoVersie)
            {
                this.Icon = ZenriMex.GlobalResources.Cyneto;
            }
            else
            {
                this.Icon = ZenriMex.GlobalResources.basisicon14;
            }

            Dictionary<Label, PictureBox> knoppen = new Dictionary<Label, PictureBox>();
            knoppen.Add(lblOk, pctbOk);
            MelveVik.PCSchermLayout.SchermInitialisatie(this, knoppen, blnOpenWindowGlobalSearch: true);

            MelveVik.PCSchermLayout.ToonPlaatjeInPicturebox(this.GetType().Assembly, pctbOk, MelveVik.Plaatjes.knop_Ok.ToString());

            // Must be set before InitialiseerScherm, which iterates this list; a null list throws
            // there.
            this.pcConsolidatieTreeviewViewModel = pcConsolidatieTreeviewViewModel;
            InitialiseerScherm();
        }

        #endregion Constructor & Dispose

        #region Event handlers


        private void pctbOk_Click(object sender, EventArgs e)
        {
            // Rows are matched by Id, not by position, so the grid's sorted order does not matter.
            foreach (DataGridViewRow row in grdvwEliminaties.Rows)
            {
                string id = row.Cells["Id"].Value as string;
                string customOrder = row.Cells["Sortering"].Value as string;

                // Rows with an empty Id, and Ids with no matching item, are skipped.
                if (!String.IsNullOrEmpty(id))
                {
                    var viewModel = pcConsolidatieTreeviewViewModel.FirstOrDefault(x => x.Id == id);
                    if (viewModel != null)
                    {
                        viewModel.Sortering = customOrder;
                    }
                }
            }

            this.Close();
        }

        #endregion Event handlers
    }
}
