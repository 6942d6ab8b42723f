/*
 * Lists the user's consolidations in the left grid and shows the members of the selected one in
 * the right grid, with a text filter kept on the parent main screen. The constructor loads three
 * lists from DataUtilities. ToonConsolidaties rebuilds the left grid from ConsolidatiesGebruiker
 * whenever those lists or the filter change. Selecting a row fills the right grid by mapping each
 * member through Klantrelaties. Buttons take over, create or copy a consolidation, and clicking
 * the image column deletes one. Hoofdscherm is read through ParentForm, so InitialiseerScherm and
 * the handlers need the form hosted in a Lanlerix parent.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Practices.EnterpriseLibrary.ExceptionHandling;
using Noogen.Validation;
using ValbeVel;
using MelveVik;
using BelvaRix;
using System.Drawing.Drawing2D;
using Image = System.Drawing.Image;


namespace MelveNia
{
    public partial class FrmConsolidatieGegevens : Form, IFrmLanlerix
    {
        
        #region Fields (11) 

        /// <summary>
        /// Its ToString becomes the Tag of the added image column. The cell click handler compares
        /// that Tag with Plaatjes.verwijderen_rood, so clicks on the column only trigger a delete
        /// while the two names match.
        /// </summary>
        public const Plaatjes VERWIJDEREN_IMG = Plaatjes.verwijderen_rood;
        private const int KolomIndexWijzigen = 0;
        private const int KolomIndexVerwijderen = 1;
        /// <summary>
        /// Client list used to turn each member's trade name into its reporting name when a
        /// consolidation is selected. It is reloaded from DataUtilities together with the other two
        /// lists after a delete or copy.
        /// </summary>
        private KlantrelatieLijst Klantrelaties;
        /// <summary>
        /// Full consolidation list, searched by exact name in the selection, take-over and copy
        /// handlers.
        /// </summary>
        private ConsolidatieLijst Consolidaties;
        /// <summary>
        /// The only source of the names shown in the left grid.
        /// </summary>
        private List<Consolidatie> ConsolidatiesGebruiker;

        #endregion Fields 

        #region Properties (2) 

        public string NaamFormulier
        {
            // Returns the runtime type name, which serves as the form key for Taalmodule error
            // message lookups.
            get { return GetType().Name; }
        }

        public Lanlerix Hoofdscherm
        {
            // Null when the form is not hosted in a Lanlerix parent; most handlers dereference it
            // directly.
            get { return ParentForm as Lanlerix; }
        }

        #endregion Properties 

        #region Methods (26) 

        // Private Methods (23) 

        /// <summary>
        /// Voegt knop toe aan DataGridView
        /// </summary>
        private void voegKnopToeAanDataGridView(Plaatjes plaatje)
        {
            // The column's Tag carries the picture name, and the click handler reads it to decide
            // what a click on the column means.
            DataGridViewImageColumn kolom = new DataGridViewImageColumn();

            kolom.Tag = plaatje.ToString();
            kolom.MinimumWidth = 40;
            // The same image appears in every row of the column, so it acts as a per-row button.
            kolom.Image = PCSchermLayout.OpvragenPlaatje(plaatje);
            kolom.AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
            grdvwConsolidaties.Columns.Add(kolom);
        }

        /// <summary>
        /// Voegt knoppen toe aan DataGridView
        /// </summary>
        private void VoegKnoppenToeAanDataGridView()
        {
            // ToonConsolidaties clears the columns before each rebind, so the last visible column
            // is normally the name column. This guard keeps a second call in the same state from
            // adding a second delete column.
            DataGridViewColumn kolom = grdvwConsolidaties.Columns.GetLastColumn(DataGridViewElementStates.Visible, DataGridViewElementStates.None);
            if (kolom is DataGridViewImageColumn)
                return;

            voegKnopToeAanDataGridView(VERWIJDEREN_IMG);
        }

        /// <summary>
        /// Toont icon in DataGridViewButtonCell
        /// </summary>
        /// <param name="dataGridViewButtonCell"></param>
        /// <param name="e"></param>
        private void TekenIcoontjeInCelMetKnop(DataGridViewButtonCell dataGridViewButtonCell,
          DataGridViewCellPaintingEventArgs e)
        {
            if (dataGridViewButtonCell == null)
                throw new ArgumentNullException("dataGridViewButtonCell");

            if (e == null)
                throw new ArgumentNullException("e");

            // The image is fetched from the image list by the owning column's Tag, so the Tag must
            // equal a key added to imageListDataGridView.
            Image plaatje = imageListDataGridView.Images[dataGridViewButtonCell.OwningColumn.Tag.ToString()];

            // The image is drawn at half its size and centred in the cell. For example, a 32x32
            // image in a 40x40 cell at left 100 gives 16x16 and X = 100 + (40 - 16) / 2 = 112.
            int imageWidth = plaatje.Size.Width / 2;
            int imageHeight = plaatje.Size.Height / 2;

            int X = e.CellBounds.Left + (e.CellBounds.Width - imageWidth) / 2;
            int Y = e.CellBounds.Top + (e.CellBounds.Height - imageHeight) / 2;

            Rectangle teken = new Rectangle(X, Y, imageWidth, imageHeight);
            e.Graphics.DrawImage(plaatje, teken);

        }

        /// <summary>
        /// Laadt eerst alle data naar de DataGridView.
        /// Zodat de klant later de corresponderende data kan bekijken
        /// </summary>
        private void ToonConsolidaties()
        {
            // Both grids lose their columns first, so the rebind below regenerates them and the
            // delete column is added again only once.
            grdvwConsolidaties.Columns.Clear();
            grdvwItemsInConsolidatie.Columns.Clear();

            // A one-column DataTable is used so that DefaultView.RowFilter can narrow it. Names
            // are added in ascending order.
            DataTable ConsolidatieTabel = new DataTable();
            ConsolidatieTabel.Columns.Add("ConsolidatieNaam");

            ConsolidatiesGebruiker.OrderBy(x => x.ConsolidatieNaam)
                .Select(x => x.ConsolidatieNaam).ToList()
                .ForEach(x => ConsolidatieTabel.Rows.Add(x));

            grdvwConsolidaties.DataSource = ConsolidatieTabel;

            // Starts as the always-true expression so that a filter clause can be appended with "
            // and (...)"; with no filter text every row stays visible.
            String filter = "true";
            if (!string.IsNullOrEmpty(Hoofdscherm.ConsolidatieFilter))
            {
                // Escapes the text for a DataView LIKE pattern. Quotes are doubled, and brackets
                // pass through placeholders so the brackets added by "[[]" and "[]]" are not
                // escaped again. Then %, &, ^ and * are wrapped in brackets. Example: a[b] becomes
                // a@|1|@b@|2|@, then a[[]b[]], giving ConsolidatieNaam like '%a[[]b[]]%'.
                String input = Hoofdscherm.ConsolidatieFilter.Replace("'", "''").Replace("[", "@|1|@").Replace("]", "@|2|@").Replace("@|1|@", "[[]").Replace("@|2|@", "[]]").Replace("%", "[%]").Replace("&", "[&]").Replace("^", "[^]").Replace("*", "[*]");
                filter += " and (";
                filter += string.Format("ConsolidatieNaam like '%{0}%'", input);
                filter += ")";
            }
            ((DataTable)grdvwConsolidaties.DataSource).DefaultView.RowFilter = String.IsNullOrEmpty(filter) ? null : filter;

            // When the filter leaves no rows, both grids hide their headers and the method returns
            // before the delete column and header text are added.
            if (grdvwConsolidaties.Rows.Count == 0)
            {
                grdvwConsolidaties.ColumnHeadersVisible = false;
                grdvwItemsInConsolidatie.ColumnHeadersVisible = false;
                grdvwItemsInConsolidatie.Rows.Clear();
                return;
            }
            else
            {
                grdvwConsolidaties.ColumnHeadersVisible = true;
                grdvwItemsInConsolidatie.ColumnHeadersVisible = true;
            }


            // Only the first column, the name, stays visible.
            foreach (DataGridViewColumn kolom in grdvwConsolidaties.Columns)
            {
                if (kolom.Index > 0)
                    kolom.Visible = false;
            }

            // The delete column is added after hiding so it stays visible, and the header text is
            // then set on column 0.
            VoegKnoppenToeAanDataGridView();
            ZetKolomHeadersConsolidaties();
        }

        private void ConsolidatiegegevensVerwijderen(String consolidatienaam)
        {
            // Anything other than OK cancels without touching the data.
            if (MessageBox.Show("Weet u zeker dat u de consolidatiegegevens wilt verwijderen?", "Verwijderen Consolidatie", MessageBoxButtons.OKCancel) != DialogResult.OK)
                return;

            try
            {
                // Takes the first consolidation with exactly this name. It is marked Verwijderd
                // rather than removed from the list, and the list is then saved.
                Consolidatie Consolidatie = DataUtilities.Consolidatielijst.Where(x => x.ConsolidatieNaam == consolidatienaam).FirstOrDefault();
                if (Consolidatie != null)
                {
                    Consolidatie.Verwijderd = true;

                    DataUtilities.Consolidatielijst.Opslaan();

                    // The three fields are reloaded so the grid rebuild below reflects the saved
                    // change.
                    Klantrelaties = DataUtilities.Klantrelatielijst;
                    Consolidaties = DataUtilities.Consolidatielijst;
                    ConsolidatiesGebruiker = DataUtilities.ConsolidatiesGebruiker;
                }

                // Indien leeg, verversen
                if (DataUtilities.ConsolidatiesGebruiker.Count == 0)
                    Hoofdscherm.Consolidatie = null;
            }
            catch (Exception ex)
            {
                // The exception goes to the "GUI Exception" policy. It is rethrown only when the
                // policy asks for it; otherwise execution continues and the grid is still rebuilt.
                var rethrow = ExceptionPolicy.HandleException(ex, "GUI Exception");
                if (rethrow)
                    throw;
            }

            // Runs after the try block, so the grid refreshes even when no consolidation matched.
            ToonConsolidaties();
        }

        /// <summary>
        /// Zet de gridview kolomnaam gelijk aan de label.
        /// </summary>
        /// <param name="headerTekst"></param>
        /// <param name="gridKolom"></param>
        private void ZetKolomHeader(Label headerTekst, DataGridViewColumn gridKolom)
        {
            // The title labels are hidden in the layout and serve only as holders for the header
            // text.
            gridKolom.HeaderText = headerTekst.Text;
        }

        /// <summary>
        /// Zet de titels van de kolommenheaders van de consolidaties
        /// </summary>
        private void ZetKolomHeadersConsolidaties()
        {
            // A grid without columns, for example before any data is bound, is left unchanged.
            if (grdvwConsolidaties.Columns.Count < 1)
                return;

            ZetKolomHeader(lblTitelKolom1, grdvwConsolidaties.Columns[0]);
        }

        /// <summary>
        /// Zet de titels van de kolommenheaders van de dochters in de consolidaties
        /// </summary>
        private void ZetKolomHeadersDochters()
        {
            // Same guard for the member grid, whose columns come from binding Weergavewaarde
            // objects.
            if (grdvwItemsInConsolidatie.Columns.Count < 1)
                return;

            ZetKolomHeader(lblTitelKolomKlant1, grdvwItemsInConsolidatie.Columns[0]);
        }

        /// <summary>
        /// Methode koppelt de teksten uit de teksttabel aan de ingegeven labels zodat 
        /// in de schermlayout de labels gecentreerd kunnen worden.
        /// </summary>
        /// <returns>Dictionary met Label-control en Control</returns>
        private Dictionary<Label, Control> KoppelLabelsAanControls()
        {
            // Returns an empty dictionary on each call, so ZetTeksten receives no label-to-control
            // pairs from this form.
            Dictionary<Label, Control> OvergaveWaarden = new Dictionary<Label, Control>();

            return OvergaveWaarden;
        }

        private void grdvwKlantrelaties_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Wired to the consolidation grid's CellClick.
            DataGridView Grid = sender as DataGridView;

            if (Grid == null) return;
            // Header clicks report row index -1 and are ignored.
            if (e.RowIndex == -1) return;

            // Only image cells act; clicking the name cell only changes the selection. The row's
            // name is read from the bound ConsolidatieNaam column.
            var celRA = Grid[e.ColumnIndex, e.RowIndex];
            if (celRA is DataGridViewImageCell)
            {
                // Check which image was clicked. 
                String Tag = ((DataGridViewImageCell)celRA).OwningColumn.Tag.ToString();
                String consolidatienaam = Grid["ConsolidatieNaam", e.RowIndex].Value.ToString();
                if (Tag.Equals(Plaatjes.verwijderen_rood.ToString(), StringComparison.CurrentCultureIgnoreCase))
                    ConsolidatiegegevensVerwijderen(consolidatienaam);
            }
        }

        /// <summary>
        /// Klanten overnemen van de consolidatielijst en doorgeven aan de rest van de 
        /// omgeving.
        /// </summary>
        /// <param name="sender">Button: btnOvernemen</param>
        /// <param name="e"></param>
        private void Overnemen_Click(object sender, EventArgs e)
        {
            // Without a selected row, a localized message with a hand icon is shown and nothing
            // else happens. The copy handler reuses the same message key.
            if (grdvwConsolidaties.SelectedRows.Count == 0)
            {
                String foutmelding = Taalmodule.GetInstance().Foutmelding(NaamFormulier, "Overnemen_Click_NiksGeselecteerd");
                    MessageBox.Show(foutmelding, 
                                    string.Empty,
                                     MessageBoxButtons.OK,
                                     MessageBoxIcon.Hand,
                                     MessageBoxDefaultButton.Button1,
                                     0);
                return;
            }
            // Records this form as the previous subscreen so the main screen knows where the
            // import screen was opened from.
            Hoofdscherm.VorigeMenuKnop = "4";

            Hoofdscherm.IdVorigSubscherm = Lanlerix.MdiSubSchermen.FrmConsolidatieGegevens;
            // The selected name is looked up in the full list. That name is remembered in
            // DataUtilities before the import screen opens; pctbNieuw_Click stores an empty name
            // instead.
            Hoofdscherm.Consolidatie = Consolidaties.Where(x => x.ConsolidatieNaam == grdvwConsolidaties.SelectedRows[0].Cells["ConsolidatieNaam"].Value.ToString()).FirstOrDefault();

            DataUtilities.OnthoudenConsolidatienaam = Hoofdscherm.Consolidatie.ConsolidatieNaam;

            Hoofdscherm.OpenSubscherm(Lanlerix.MdiSubSchermen.FrmInlezenConsolidatie, true);
        }

        /// <summary>
        /// Handeld afhankelijk van welke cell er geselecteerd wordt
        /// de visualisatie/layout af
        /// </summary>
        /// <param name="sender">DataGridView: grdvwConsolidaties</param>
        /// <param name="e"></param>
        private void grdvwConsolidaties_SelectionChanged(object sender, EventArgs e)
        {

            // Null arguments and senders that are not grids throw instead of being ignored.
            if (sender == null)
                throw new ArgumentNullException("sender");

            if (e == null)
                throw new ArgumentNullException("e");

            DataGridView DataGridView = sender as DataGridView;
            if (DataGridView == null)
                throw new ArgumentException("Sender is geen datagridview");

            // With no selection the right grid keeps its previous contents.
            if (DataGridView.SelectedRows.Count > 0)
            {
                // Exact name match against the full list; if nothing matches, the right grid is
                // left as it was.
                Consolidatie Consolidatie = Consolidaties.FirstOrDefault(x => x.ConsolidatieNaam == DataGridView.SelectedRows[0].Cells["ConsolidatieNaam"].Value.ToString());
                if (Consolidatie != null)
                {
                    // Each member's name is mapped to its reporting name through the client list.
                    IEnumerable<Weergavewaarde<String>> consolidatienamen = (from klantrelatie
                                                                         in Consolidatie.Dochters.Keys
                                                                     select new Weergavewaarde<String>(Klantrelaties.ZoekKlantrelatieOpNaam(klantrelatie.Handelsnaam).Handelsnaam_Rapportage)).ToList();

                    // The reporting names are bound through a BindingSource, and the first
                    // generated column takes its header from lblTitelKolomKlant1.
                    BindingSource DataGridViewBindingSource = new BindingSource();
                    DataGridViewBindingSource.DataSource = consolidatienamen;
                    grdvwItemsInConsolidatie.DataSource = DataGridViewBindingSource;

                    // A consolidation without members binds an empty list and hides the headers,
                    // so no header text is set.
                    if (Consolidatie.Dochters.Count == 0)
                    {
                        grdvwItemsInConsolidatie.ColumnHeadersVisible = false;
                        return;
                    }
                    else
                    {
                        grdvwItemsInConsolidatie.ColumnHeadersVisible = true;
                        ZetKolomHeadersDochters();
                    }
                }
            }
        }

        #endregion Methods 
        /// <summary>
        /// Initialiseert het scherm
        /// </summary>
        public void InitialiseerScherm()
        {
            #region Initialisaties Layout voor Pocket PC

            // LAYOUT:
            PCSchermLayout.ZetTeksten(this, validationProvider, KoppelLabelsAanControls());

            // Deze 3 voorkomen dat de Theme kleuren worden overgenomen.
            grdvwConsolidaties.EnableHeadersVisualStyles = false;
            grdvwItemsInConsolidatie.EnableHeadersVisualStyles = false;
            grdvwConsolidaties.RowHeadersVisible = false;

            // Columns stretch to fill the grid width.
            grdvwConsolidaties.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;

            // Sets the header before data is bound; ToonConsolidaties sets it again after
            // rebinding.
            ZetKolomHeadersConsolidaties();

            // Restores the filter from the main screen; if it is empty, the localized placeholder
            // text is shown instead. The placeholder is never applied as a filter, because
            // ToonConsolidaties reads Hoofdscherm.ConsolidatieFilter and not the text box.
            txtFilter.Text = Hoofdscherm.ConsolidatieFilter;
            if (string.IsNullOrEmpty(txtFilter.Text)) { txtFilter.Text = Taalmodule.GetInstance().ControlTekst("Lanlerix", "ZoekenInConsolidaties", ""); }
            ToonConsolidaties();

            // Header text stays on one line from here on, overriding the wrap mode set in the
            // designer.
            grdvwConsolidaties.ColumnHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.False;

            //Kopiemaken van een consolidatie enkel zichtbaar voor SQL-licenties
            pctbKopieMaken.Visible = ConfigMgr.LanlerixSQL;
            lblKopieMaken.Visible = ConfigMgr.LanlerixSQL;
            #endregion
        }

        /// <summary>
        /// Controleert op volledigheid
        /// </summary>
        public Boolean ControleScherm()
        {
            // Always reports the screen as complete.
            return true;
        }

        public FrmConsolidatieGegevens()
        {
            // Must run first, because every later step refers to the designer's controls.
            InitializeComponent();

            // User painting with double buffering, and a full redraw on resize, for the
            // custom-drawn form.
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.DoubleBuffer, true);
            SetStyle(ControlStyles.ResizeRedraw, true);
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            // Pairs each caption label with the picture box that acts as its button, for
            // SchermInitialisatie.
            Dictionary<Label, PictureBox> Knoppen = new Dictionary<Label, PictureBox>();
            Knoppen.Add(lblKopieMaken, pctbKopieMaken);
            Knoppen.Add(lblOvernemen, pctbOvernemen);
            Knoppen.Add(lblNieuw, pctbNieuw);
            PCSchermLayout.SchermInitialisatie(this, Knoppen, true);

            //Laad de images in de picturebox.
            PCSchermLayout.ToonPlaatjeInPicturebox(GetType().Assembly, pctbKopieMaken, Plaatjes.basic_mockup.ToString(), false, PCSchermLayout.GEEN_SCHALINGWAARDE);
            // All three buttons use the same background image; the labels provide their captions.
            PCSchermLayout.ToonPlaatjeInPicturebox(GetType().Assembly, pctbOvernemen, Plaatjes.basic_mockup.ToString(), false, PCSchermLayout.GEEN_SCHALINGWAARDE);
            PCSchermLayout.ToonPlaatjeInPicturebox(GetType().Assembly, pctbNieuw, Plaatjes.basic_mockup.ToString(),false, PCSchermLayout.GEEN_SCHALINGWAARDE);

            // Adds two icons to the grid image list under the keys "Wijzigen" and "Verwijderen".
            Dictionary<String, String> Images = new Dictionary<String, String>();
            Images.Add("Wijzigen", Plaatjes.wijzigen_op_ronde_bol.ToString());
            Images.Add("Verwijderen", Plaatjes.delete_icon.ToString());
            PCSchermLayout.VoegIconsToeAanImageList(GetType().Assembly, Images, imageListDataGridView);

            spcConsolidatieGegevens.BackColor = Color.Transparent;
            spcConsolidatieGegevens.Panel1.BackColor = Color.Transparent;
            spcConsolidatieGegevens.Panel2.BackColor = Color.Transparent;

            // Rounded corners for the outer panel; the inner panel's fields are then drawn.
            pnlKader.BorderRadius = PCSchermLayout.CornerRadiusPanel;
            PCSchermLayout.TekenVelden(pnlConsolidaties);

            // These lists must be loaded before InitialiseerScherm, because ToonConsolidaties
            // reads ConsolidatiesGebruiker.
            Klantrelaties = DataUtilities.Klantrelatielijst;
            Consolidaties = DataUtilities.Consolidatielijst;
            ConsolidatiesGebruiker = DataUtilities.ConsolidatiesGebruiker;
        }

        #region Event-handling

        private void pctbKopieMaken_Click(object sender, EventArgs e)
        {
            // Same no-selection guard and message as the take-over button.
            if (grdvwConsolidaties.SelectedRows.Count == 0)
            {
                String foutmelding = Taalmodule.GetInstance().Foutmelding(NaamFormulier, "Overnemen_Click_NiksGeselecteerd");
                MessageBox.Show(foutmelding,
                 string.Empty,
                 MessageBoxButtons.OK,
                 MessageBoxIcon.Hand,
                 MessageBoxDefaultButton.Button1,
                 0);
                return;
            }

            // The copy dialog is modal and receives the original name. After it closes, the lists
            // are reloaded and the grid rebuilt whatever the dialog's result.
            Consolidatie OrigineleConsolidatie = Consolidaties.Where(x => x.ConsolidatieNaam == grdvwConsolidaties.SelectedRows[0].Cells["ConsolidatieNaam"].Value.ToString()).FirstOrDefault();
            FrmConsolidatieKopie ConsolidatieKopie_Dialog = new FrmConsolidatieKopie(OrigineleConsolidatie.ConsolidatieNaam);
            ConsolidatieKopie_Dialog.ShowDialog();

            Klantrelaties = DataUtilities.Klantrelatielijst;
            Consolidaties = DataUtilities.Consolidatielijst;
            ConsolidatiesGebruiker = DataUtilities.ConsolidatiesGebruiker;

            ToonConsolidaties();
        }

        private void grdvwConsolidaties_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // A double-click takes over the selected row exactly as the button does, whichever
            // cell was clicked.
            Overnemen_Click(sender, e);
        }

        private void pctbNieuw_Click(object sender, EventArgs e)
        {
            // A new, empty consolidation with no remembered name opens in the same import screen
            // as a take-over.
            DataUtilities.OnthoudenConsolidatienaam = "";
            Hoofdscherm.Consolidatie = new Consolidatie();

            Hoofdscherm.OpenSubscherm(Lanlerix.MdiSubSchermen.FrmInlezenConsolidatie, true);
        }

        private void FrmConsolidatieGegevens_Shown(object sender, EventArgs e)
        {
            // When the form is shown, the consolidation the main screen still holds is reselected.
            // Matching uses a case-sensitive String.Compare. If the filter hides that row, the
            // selection stays where it is.
            if (Hoofdscherm.Consolidatie != null)
            {
                DataGridViewRow consolidatierij = grdvwConsolidaties.Rows.Cast<DataGridViewRow>().Where(x => String.Compare(x.Cells["ConsolidatieNaam"].Value.ToString(), Hoofdscherm.Consolidatie.ConsolidatieNaam) == 0).FirstOrDefault();
                if (consolidatierij != null)
                   grdvwConsolidaties.CurrentCell = grdvwConsolidaties.Rows[consolidatierij.Index].Cells["ConsolidatieNaam"];
            }
        }

        /// <summary>
        /// Recursively collects a consolidation, its client named ConsolidatieNaam + "_Cons", and
        /// every member client. Recursion descends into each member that has a Consolidatie_ID.
        /// Clients are added once per trade name, while consolidations are appended without any
        /// duplicate check.
        /// </summary>
        private void KlantrelatiesConsolidatie(Consolidatie consolidatie, List<Consolidatie> consolidaties, List<Klantrelatie> klantrelaties)
        {
            consolidaties.Add(consolidatie);

            // Cons toevoegen, klantnaam is consolidatienaam + "_Cons"
            Klantrelatie klantrelatie = Klantrelaties.FirstOrDefault(x => x.Handelsnaam == consolidatie.ConsolidatieNaam + "_Cons");
            if (klantrelatie != null) klantrelaties.Add(klantrelatie);

            foreach (KeyValueComb<Klantrelatie, decimal> dochter in consolidatie.Dochters)
            {
                klantrelatie = Klantrelaties.FirstOrDefault(x => x.Handelsnaam == dochter.Key.Handelsnaam);
                if (klantrelatie == null) continue;
                if (!klantrelaties.Any(x => x.Handelsnaam == dochter.Key.Handelsnaam))
                    klantrelaties.Add(klantrelatie);
                if (!String.IsNullOrEmpty(dochter.Key.Consolidatie_ID))
                {
                    // The nested consolidation is found through the Consolidatie_ID of the client
                    // from Klantrelaties, while the check above reads it from the member key. A
                    // missing consolidation skips the recursion for that member.
                    Consolidatie DochterConsolidatie = Consolidaties.FirstOrDefault(x => x.ConsolidatieNaam == klantrelatie.Consolidatie_ID);
                    if (DochterConsolidatie == null) continue;

                    KlantrelatiesConsolidatie(DochterConsolidatie, consolidaties, klantrelaties);
                }
            }
        }

        private void pnlKader_BorderEvent(object sender, EventArgs e)
        {
            // The inner panel with all controls stays hidden until the outer panel raises its
            // border event.
            pnlConsolidaties.Visible = true;
        }

        /// <summary>
        /// Keydown voor het filterveld
        /// </summary>
        /// <param name="sender">txtFilter</param>
        /// <param name="e"></param>
        private void txtFilter_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Clears the placeholder before the typed character is inserted, so the first
            // keystroke replaces it rather than being appended to it.
            if (txtFilter.Text == Taalmodule.GetInstance().ControlTekst("Lanlerix", "ZoekenInConsolidaties", ""))
            {
                txtFilter.Text = "";
            }
        }

        /// <summary>
        /// Keyup voor het filterveld
        /// </summary>        
        /// <param name="sender">txtFilter</param>
        /// <param name="e"></param>
        private void txtFilter_KeyUp(object sender, KeyEventArgs e)
        {
            // The placeholder counts as an empty filter. The filter is stored on the main screen
            // and the grid rebuilt on each key release. Example: deleting the last character shows
            // all rows, and the placeholder text then reappears.
            Hoofdscherm.ConsolidatieFilter = txtFilter.Text == Taalmodule.GetInstance().ControlTekst("Lanlerix", "ZoekenInConsolidaties", "") ? "" : txtFilter.Text;
            ToonConsolidaties();
            if (string.IsNullOrEmpty(txtFilter.Text)) { txtFilter.Text = Taalmodule.GetInstance().ControlTekst("Lanlerix", "ZoekenInConsolidaties", ""); }
        }

        #endregion
    }
}
