/*
 * Shows a read-only grid of linked data-container pairs from a source file, each with its display
 * name and the comma-separated names of its ancestors. The constructor sets the icon, paint styles
 * and OK button image through PCSchermLayout, then stores the links and source file before calling
 * InitialiseerScherm, which reads both fields. InitialiseerScherm resolves each link's key and
 * value to containers, fills a DataTable with four string columns, binds it to grdvwKoppelingen
 * and takes the column headers from hidden labels. Clicking the OK picture box only closes the
 * form.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ValbeVel;
using BelvaRix;
using MelveVik;
using ZenriMex;


namespace MelveNia
{
    public partial class FrmEliminerenKoppelingen : System.Windows.Forms.Form
    {
        public string NaamFormulier
        {
            // Uses the runtime type, so a derived form would report its own class name.
            get { return GetType().Name; }
        }

        private IDataBestand pcBronbestand;
        private DatacontainerKoppelingen pcKoppelingen;
        private DataTable KoppelingenTabel;


        /// <summary>
        /// With the grid in Fill mode, FillWeight sets each column's share of the width. The
        /// weights 15, 35, 15 and 35 add up to 100, so each name column gets about 15% and each
        /// path column about 35%.
        /// </summary>
        private void ZetKolomHeader(Label headerTekst, DataGridViewColumn gridKolom, bool _readonly, float weight)
        {
            gridKolom.HeaderText = headerTekst.Text;
            gridKolom.HeaderCell.Style.Font = new Font(Font, FontStyle.Bold);
            gridKolom.ReadOnly = _readonly;
            gridKolom.FillWeight = weight;
        }


        /// <summary>
        /// The map is empty, so ZetTeksten receives no label-to-control pairs.
        /// </summary>
        private Dictionary<Label, Control> KoppelLabelsAanControls()
        {
            return new Dictionary<Label, Control>()
            {

            };
        }

        private void InitialiseerScherm()
        {
            PCSchermLayout.ZetTeksten(this,  validationProvider, KoppelLabelsAanControls());


            grdvwKoppelingen.EnableHeadersVisualStyles = false;
            grdvwKoppelingen.RowHeadersVisible = false;
            grdvwKoppelingen.ColumnHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.False;


            KoppelingenTabel = new DataTable();
            KoppelingenTabel.Columns.Add("Rubriek");
            KoppelingenTabel.Columns.Add("RubriekPad");
            KoppelingenTabel.Columns.Add("Tegenrubriek");
            KoppelingenTabel.Columns.Add("TegenrubriekPad");

            // Each side of a link is looked up first as a key of DataContainersAlsPlatteLijst,
            // then by matching a container's Id. The first match wins.
            foreach (KeyValueComb<string, string> koppeling in pcKoppelingen.GekoppeldeDataContainers)
            {
                IDataContainer rubriek = null, tegenRubriek = null;
                if (pcBronbestand.DataContainersAlsPlatteLijst.ContainsKey(koppeling.Key))
                {
                    rubriek = pcBronbestand.DataContainersAlsPlatteLijst[koppeling.Key];
                }
                else if (pcBronbestand.DataContainersAlsPlatteLijst.Any(x => x.Value.Id == koppeling.Key))
                {
                    rubriek = pcBronbestand.DataContainersAlsPlatteLijst.FirstOrDefault(x => x.Value.Id == koppeling.Key).Value;
                }
                if (pcBronbestand.DataContainersAlsPlatteLijst.ContainsKey(koppeling.Value))
                {
                    tegenRubriek = pcBronbestand.DataContainersAlsPlatteLijst[koppeling.Value];
                }
                else if (pcBronbestand.DataContainersAlsPlatteLijst.Any(x => x.Value.Id == koppeling.Value))
                {
                    tegenRubriek = pcBronbestand.DataContainersAlsPlatteLijst.FirstOrDefault(x => x.Value.Id == koppeling.Value).Value;
                }

                string DataContainerPad = "";
                IDataContainer parentContainer = rubriek.Parent;
                // Walks up from the parent to the root, prepending each name. For example, with
                // direct parent B under root A, the path becomes "B, " and then "A, B, ".
                while (parentContainer != null)
                {
                    DataContainerPad = parentContainer.WeergaveNaam + ", " + DataContainerPad;
                    parentContainer = parentContainer.Parent;
                }

                // The trims strip any leading or trailing comma and space characters, so "A, B, "
                // becomes "A, B". A container with no parent gets an empty path.
                DataContainerPad = DataContainerPad.TrimStart(", ".ToCharArray()).TrimEnd(", ".ToCharArray()).
                    Trim();

                string TegenRubriekPad = "";
                parentContainer = tegenRubriek.Parent;
                while (parentContainer != null)
                {
                    TegenRubriekPad = parentContainer.WeergaveNaam + ", " + TegenRubriekPad;
                    parentContainer = parentContainer.Parent;
                }

                TegenRubriekPad = TegenRubriekPad.TrimStart(", ".ToCharArray()).TrimEnd(", ".ToCharArray()).
                    Trim();

                KoppelingenTabel.Rows.Add(rubriek.WeergaveNaam, DataContainerPad, tegenRubriek.WeergaveNaam, TegenRubriekPad);
            }

            // The grid builds its columns from the DataTable, so the name lookups below only work
            // after this binding.
            grdvwKoppelingen.DataSource = KoppelingenTabel;

            ZetKolomHeader(lblTitelKolom1, grdvwKoppelingen.Columns["Rubriek"], true, 15);
            ZetKolomHeader(lblTitelKolom2, grdvwKoppelingen.Columns["RubriekPad"], true, 35);
            ZetKolomHeader(lblTitelKolom3, grdvwKoppelingen.Columns["Tegenrubriek"], true, 15);
            ZetKolomHeader(lblTitelKolom4, grdvwKoppelingen.Columns["TegenrubriekPad"], true, 35);

        }




        public FrmEliminerenKoppelingen(DatacontainerKoppelingen pcKoppelingen, IDataBestand pcBronbestand)
        {
            InitializeComponent();

            // The configuration flag picks which of the two global icons the form shows.
            if (BelvaRix.ConfigMgr.CynetoVersie)
            {
                Icon = GlobalResources.Cyneto;
            }
            else
            {
                Icon = GlobalResources.basisicon14;
            }

            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.DoubleBuffer, true);
            SetStyle(ControlStyles.ResizeRedraw, true);
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);

            // Pairs the OK label with its picture box for SchermInitialisatie.
            Dictionary<Label, PictureBox> schermOnderdeelRanden = new Dictionary<Label, PictureBox>();
            schermOnderdeelRanden.Add(this.lblOk, this.pctbOk);

            PCSchermLayout.SchermInitialisatie(this, schermOnderdeelRanden, true);

            PCSchermLayout.ToonPlaatjeInPicturebox(this.GetType().Assembly, pctbOk, Plaatjes.button_groen_begin.ToString(),
                false, -1);

            PCSchermLayout.TekenVelden(this);

            // Both fields must be set before InitialiseerScherm, which reads them to build the
            // table.
            this.pcKoppelingen = pcKoppelingen;

            this.pcBronbestand = pcBronbestand;

            InitialiseerScherm();
  

        }




        private void pctbOk_Click(object sender, EventArgs e)
        {
            // Closes without setting a DialogResult, because the form only displays data.
            Close();
        }



    }
}
