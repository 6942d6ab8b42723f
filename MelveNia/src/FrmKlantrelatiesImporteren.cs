/*
 * A dialog that lists top-level Klantrelatie entries with a checkbox per row and returns the
 * ticked ones. The constructor stores the incoming list, builds the controls, and then calls
 * InitialiseerScherm. That method binds a filtered projection of the list to the grid and adds the
 * checkbox column. Importeren replaces Klantrelaties with the ticked entries plus their child
 * entries and sets DialogResult to OK, so after an OK result the property holds only the
 * selection.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using Noogen.Validation;
using ValbeVel;

using ElteNix;
using MelveVik;
using System.Reflection;
using System.Security.Permissions;

namespace MelveNia
{
    public partial class FrmKlantrelatiesImporteren : Form, IFrmLanlerix
    {
        /// <summary>
        /// Starts as an empty list; the constructor replaces it with the list it is given.
        /// </summary>
        private List<Klantrelatie> klantrelaties = new List<Klantrelatie>();
        public List<Klantrelatie> Klantrelaties
        {
            get { return klantrelaties; }
            set { klantrelaties = value; }
        }

        /// <summary>
        /// Header text is read from hidden labels, so whatever text the labels hold becomes the
        /// column captions.
        /// </summary>
        private void ZetKolomHeader(Label headerTekst, DataGridViewColumn gridKolom)
        {
            gridKolom.HeaderText = headerTekst.Text;
            gridKolom.HeaderCell.Style.Font = new Font(this.Font, FontStyle.Bold);
        }

        private void ZetKolomHeaders()
        {
            ZetKolomHeader(lblTitelKolom1, grdvwKlantrelaties.Columns["Handelsnaam"]);
        }

        /// <summary>
        /// This map is empty, but ZetTeksten still receives it.
        /// </summary>
        private Dictionary<Label, Control> KoppelLabelsAanControls()
        {
            Dictionary<Label, Control> koppelLabelsAanControls = new Dictionary<Label, Control>
            {
            };

            return koppelLabelsAanControls;
        }

        public void InitialiseerScherm()
        {
            PCSchermLayout.ZetTeksten(this, validationProvider, KoppelLabelsAanControls());

            // Only entries that are not deleted and have no Moederbedrijf_ID or Consolidatie_ID
            // are shown, sorted by Handelsnaam_Rapportage. Each row has a visible Handelsnaam
            // column and an Id column. For example, an entry with Handelsnaam "X" and
            // Handelsnaam_Rapportage "X BV" shows "X BV" with Id "X".
            grdvwKlantrelaties.DataSource = Klantrelaties.Where(x => x.Verwijderd == false && String.IsNullOrEmpty(x.Moederbedrijf_ID) && String.IsNullOrEmpty(x.Consolidatie_ID)).OrderBy(x => x.Handelsnaam_Rapportage).Select(x => new { Handelsnaam = x.Handelsnaam_Rapportage, Id = x.Handelsnaam }).ToList();

            // An unbound column added after binding; DisplayIndex 0 places it before the bound
            // columns.
            DataGridViewCheckBoxColumn selectColumn = new DataGridViewCheckBoxColumn();
            selectColumn.Name = "Selectie";
            selectColumn.TrueValue = true;
            selectColumn.FalseValue = false;
            selectColumn.DisplayIndex = 0;
            ZetKolomHeader(lblTitelKolomSelect, selectColumn);

            grdvwKlantrelaties.Columns.Add(selectColumn);
            grdvwKlantrelaties.Columns["Selectie"].AutoSizeMode = DataGridViewAutoSizeColumnMode.ColumnHeader;
            grdvwKlantrelaties.Columns["Handelsnaam"].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            // Id is hidden from the user, but the Importeren click reads it back to find the
            // entries.
            grdvwKlantrelaties.Columns["Id"].Visible = false;

            // This relies on the Handelsnaam column that the DataSource binding above generated.
            ZetKolomHeaders();
        }

        /// <summary>
        /// Always reports the screen as valid.
        /// </summary>
        public Boolean ControleScherm()
        {
            return true;
        }

        public FrmKlantrelatiesImporteren(List<Klantrelatie> klantrelaties)
        {
            // Set before InitialiseerScherm runs, because that method reads this list to fill the
            // grid.
            Klantrelaties = klantrelaties;

            InitializeComponent();

            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.DoubleBuffer, true);
            SetStyle(ControlStyles.ResizeRedraw, true);
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);

            Dictionary<Label, PictureBox> buttons = new Dictionary<Label, PictureBox>();
            buttons.Add(lblImporteren, pctbImporteren);

            PCSchermLayout.SchermInitialisatie(this, buttons, true);

            PCSchermLayout.ToonPlaatjeInPicturebox(this.GetType().Assembly, pctbImporteren, Plaatjes.UniversalButton.ToString(), false, PCSchermLayout.GEEN_SCHALINGWAARDE);

            InitialiseerScherm();
        }

        private void pctbImporteren_Click(object sender, EventArgs e)
        {
            // Commits a checkbox that is still being edited, so the last click is present in the
            // cell value.
            grdvwKlantrelaties.EndEdit();

            List<Klantrelatie> klantrelaties = new List<Klantrelatie>();

            for (int i = 0; i < grdvwKlantrelaties.Rows.Count; i++)
            {
                DataGridViewCheckBoxCell checkCell = grdvwKlantrelaties["Selectie", i] as DataGridViewCheckBoxCell;

                // Cells that are unticked or were never touched do not equal TrueValue and are
                // skipped.
                if (checkCell != null && Equals(checkCell.Value, checkCell.TrueValue))
                {
                    String handelsnaam = grdvwKlantrelaties["Id", i].Value.ToString();
                    // Adds the selected entry plus every entry whose Moederbedrijf_ID equals its
                    // Handelsnaam; those child entries were filtered out of the grid. For example,
                    // ticking Id "A" also adds entries whose parent is "A".
                    klantrelaties.AddRange(Klantrelaties.Where(x => x.Handelsnaam == handelsnaam || x.Moederbedrijf_ID == handelsnaam).ToList());
                }
            }

            // The property now holds only the selection rather than the list passed to the
            // constructor.
            Klantrelaties = klantrelaties;
            DialogResult = System.Windows.Forms.DialogResult.OK;
            Close();
        }
    }
}
