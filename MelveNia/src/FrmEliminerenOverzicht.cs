/*
 * Shows elimination entries as a scrollable list of rows, each with debit and credit amounts,
 * framed by a header control and a footer control that holds the totals and the add-row action.
 * Hoofdscherm must be set before InitialiseerScherm runs. InitialiseerScherm builds the Rubrieken
 * tree from the consolidation file first, then builds the rows, because every row, the header and
 * the footer receive that tree. Each row change recomputes the totals and hides the saved marker.
 * Saving copies the amounts back onto the file's elimination containers and closes the form with
 * DialogResult OK.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Noogen.Validation;

using DalviVan;
using ValbeVel;
using TorroNia;
using ZenriMex;
using MelveVik;
using BelvaRix;

namespace MelveNia
{
    public partial class FrmEliminerenOverzicht : Form
    {
        #region Private Const

        private const int IMAGEINDEX_LISTVIEWITEM = 0;
        private const int IMAGEINDEX_ROOTNODE = 0;
        private const int IMAGEINDEX_ERDATACONTAINERTREENODE = 1;
        private const int IMAGEINDEX_RECORDNODE = 2;

        #endregion

        #region Public Properties
        /// <summary>
        /// Uses the runtime type, so a derived form would report its own class name.
        /// </summary>
        public string NaamFormulier
        {
            get { return GetType().Name; }
        }

        /// <summary>
        /// InitialiseerScherm, the totals recalculation and saving all read Eliminatiegegevens or
        /// Consolidatiebestand from here, so it must be assigned before any of them run.
        /// </summary>
        public Lanlerix Hoofdscherm;

        #endregion

        #region Eventhandeling
        // Livecycle
        /// <summary>
        /// Constructor
        /// </summary>
        public FrmEliminerenOverzicht()
        {
            // Must come first: the calls below use the designer-created controls.
            InitializeComponent();
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.DoubleBuffer, true);
            SetStyle(ControlStyles.ResizeRedraw, true);
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);

            // Pairs the Bijwerken label with its picture box for
            // PCSchermLayout.SchermInitialisatie.
            Dictionary<Label, PictureBox> labels = new Dictionary<Label, PictureBox>();
            labels.Add(lblOpslaan, pctbOpslaan);

            PCSchermLayout.SchermInitialisatie(this, labels, true);
            PCSchermLayout.ToonPlaatjeInPicturebox(this.GetType().Assembly, pctbOpslaan, Plaatjes.Button_Opslaan.ToString(), false, -1d);
            // The saved marker starts hidden, and every amount change hides it again.
            ZetStatusOpgeslagen(false);
            PCSchermLayout.ToonPlaatjeInPicturebox(this.GetType().Assembly, pctbOpgeslagen, Plaatjes.Document_Bestand_Opgeslagen.ToString(), true, -1d);
            CenterToScreen();
        }

        /// <summary>
        /// Verberg de label geelt aan of we de wijzigingen wel hebben opgeslagen.
        /// </summary>
        private void ZetStatusOpgeslagen(bool opgeslagen)
        {
            pctbOpgeslagen.Visible = opgeslagen;
            lblOpgeslagen.Visible = opgeslagen;
        }


        /// <summary>
        /// Handeling wanneer een wijziging in de eliminatie is uitgevoerd (bv de omschrijving)
        /// </summary>
        private void PasBedragenAanBijWijziging(object sender, EventArgs e)
        {
            ZetStatusOpgeslagen(false);

            // Totals are summed over all of Hoofdscherm.Eliminatiegegevens, not over the rows in
            // the panel. For example, debits 100 and 50 with credits 0 and 150 give 150 and 150 in
            // the footer.
            decimal totaalDebet = 0;
            decimal totaalCredit = 0;
            // Any exception is swallowed, for example while the footer is still null, and the
            // footer then keeps its previous totals.
            try
            {
                foreach (var eliminatiegegeven in Hoofdscherm.Eliminatiegegevens)
                {
                    totaalDebet += eliminatiegegeven.Debet;
                    totaalCredit += eliminatiegegeven.Credit;
                }
                uctrlEliminatiesTotalen.TotaalbedragDebet = totaalDebet;
                uctrlEliminatiesTotalen.TotaalbedragCredit = totaalCredit;
            }
            catch
            {

            }
        }

        private void PasBedragenAanBijVerwijdering(object sender, EventArgs e)
        {
        }

        private void InitialiseerEliminatie(List<Eliminatiegegeven> eliminatiegegevens)
        {
            SuspendLayout();
            pnlBody.Controls.Clear();

            // Header eliminatie
            UctrlEliminatie headerEliminaties = new UctrlEliminatie(uctrlType.Kop, 0, this.Rubrieken);
            pnlHeader.Controls.Add(headerEliminaties);

            // Totaal Voet eliminatie
            uctrlEliminatiesTotalen = new UctrlEliminatie(uctrlType.Voet, 0, this.Rubrieken);
            // The footer's add button is wired to pctbToevoegen_Click.
            uctrlEliminatiesTotalen.Hoofdscherm = this.Hoofdscherm;
            uctrlEliminatiesTotalen.EventHandlerToevoegenRij = this.pctbToevoegen_Click;

            int rijnr = 0;
            // Rows are ordered by Sortering, with ties broken by Id. For example, (Sortering 2, Id
            // 5), (1, 9) and (1, 3) become Id 3, 9, 5 with row numbers 0, 1 and 2.
            foreach (Eliminatiegegeven eliminatiegegeven in eliminatiegegevens.OrderBy(x => x.Sortering).ThenBy(x => x.Id))
            {
                // Rij eliminatie
                UctrlEliminatie eliminatieRij;
                eliminatieRij = new UctrlEliminatie(uctrlType.Rij, rijnr, this.Rubrieken);
                eliminatieRij.Eliminatiegegeven = eliminatiegegeven;
                eliminatieRij.Hoofdscherm = this.Hoofdscherm;
                // Each row reports edits here and gets the panel it sits in.
                eliminatieRij.EventHandlerWijzigingEliminatie = this.PasBedragenAanBijWijziging;
                eliminatieRij.pnlEliminaties = this.pnlBody;
                pnlBody.Controls.Add(eliminatieRij);
                rijnr += 1;
            }

            // Totaal Voet eliminatie
            pnlBody.Controls.Add(uctrlEliminatiesTotalen);
            // The footer is added last so the flow layout places it below every row, and then the
            // initial totals are shown.
            PasBedragenAanBijWijziging(this, null);
            ResumeLayout(true);

            // Turning AutoScroll off, disabling and hiding the horizontal bar and then turning
            // AutoScroll back on leaves only vertical scrolling.
            pnlBody.AutoScroll = false;
            pnlBody.HorizontalScroll.Maximum = 0;
            pnlBody.HorizontalScroll.Enabled = false;
            pnlBody.HorizontalScroll.Visible = false;
            pnlBody.AutoScroll = true;
        }

        private void pctbToevoegen_Click(object sender, EventArgs e)
        {
            // The footer is taken out and re-added so the new row lands above it in the flow
            // order.
            pnlBody.Controls.Remove(uctrlEliminatiesTotalen);
            // Rij eliminatie
            UctrlEliminatie eliminatieRij;
            eliminatieRij = new UctrlEliminatie(uctrlType.Rij, pnlBody.Controls.Count - 1, this.Rubrieken);
            // The new row starts without a data item.
            eliminatieRij.Eliminatiegegeven = null;
            eliminatieRij.Hoofdscherm = this.Hoofdscherm;
            eliminatieRij.EventHandlerWijzigingEliminatie = this.PasBedragenAanBijWijziging;
            eliminatieRij.pnlEliminaties = this.pnlBody;
            pnlBody.Controls.Add(eliminatieRij);

            // Totaal Voet eliminatie
            pnlBody.Controls.Add(uctrlEliminatiesTotalen);
            // Scrolls the footer into view, which also brings the new row just above it into view.
            pnlBody.ScrollControlIntoView(uctrlEliminatiesTotalen);
        }

        /// <summary>
        /// Koppel alle controls aan het bijbehorende label.
        /// Op basis hiervan kan automatisch het verplicht symbool getoond worden.
        /// </summary>
        /// <returns></returns>
        private Dictionary<Label, Control> KoppelLabelsAanControls()
        {
            // Returns an empty map, so ZetTeksten gets no label-to-control pairs.
            Dictionary<Label, Control> dictLabelsControls = new Dictionary<Label, Control>();

            return dictLabelsControls;
        }

        #endregion

        /// <summary>
        /// Initialisatie van alle controls op het scherm.
        /// </summary>
        public void InitialiseerScherm()
        {
            // Alle teksten toekennen aan de labels van de control
            PCSchermLayout.ZetTeksten(this, validationProvider, KoppelLabelsAanControls());

            // Rebuilt on every call, with one top-level node per entry in
            // Consolidatiebestand.Eliminaties.
            this.Rubrieken = new ComboTreeNode();
            foreach (var eliminatie in Hoofdscherm.Consolidatiebestand.Eliminaties)
            {
                Rubrieken.Nodes.Add(BuildTree(eliminatie.Value));
            }

            // Details eliminaties
            InitialiseerEliminatie(this.Hoofdscherm.Eliminatiegegevens);
        }

        /// <summary>
        /// Works depth-first and recursively. Each node takes the container's Id and WeergaveNaam,
        /// and a container without children becomes a leaf.
        /// </summary>
        private ComboTreeNode BuildTree(EliminatieContainer eliminatie)
        {
            ComboTreeNode node = new ComboTreeNode(eliminatie.Id, eliminatie.WeergaveNaam);

            foreach (var child in eliminatie.ChildEliminaties)
            {
                node.Nodes.Add(BuildTree(child.Value));
            }

            return node;
        }


        /*** CONTROLS PER SCHERM     ***/
        /***                         ***/

        private UctrlEliminatie uctrlEliminatiesTotalen;

        /// <summary>
        /// Stays null until InitialiseerScherm runs.
        /// </summary>
        private ComboTreeNode Rubrieken;

        #region Validatie

        // Validatie


        /// <summary>
        /// Controleren of bepaalde velden niet leeg zijn.
        /// </summary>
        /// <returns></returns>
        public bool ControleScherm()
        {
            // Performs no checks and returns true on every call.
            return true;
        }

        #endregion

        private void pnlKader_BorderEvent(object sender, EventArgs e)
        {
            // The inner panel is hidden at design time and only appears once pnlKader raises
            // BorderEvent.
            pnlEliminaties.Visible = true;
        }

        private void pctbOpslaan_Click(object sender, EventArgs e)
        {
            // Wijzig alle eliminaties naar 0, zodat ze nieuw opgestart zijn als we het tabblad niet hebben
            // geopend.
            foreach (var eliminatie in Hoofdscherm.Consolidatiebestand.EliminatieContainersAlsPlatteLijst)
            {
                // Resets every container first, so containers with no matching entry end up at
                // zero.
                eliminatie.Value.Debet = 0;
                eliminatie.Value.Credit = 0;
            }
            foreach (var eliminatiegegeven in this.Hoofdscherm.Eliminatiegegevens)
            {
                // Matches on Id. If no container has that Id, FirstOrDefault gives null and the
                // assignment below throws. If two entries share an Id, the later one's amounts
                // remain.
                var eliminatie = Hoofdscherm.Consolidatiebestand.EliminatieContainersAlsPlatteLijst.Values.FirstOrDefault(x => x.Id == eliminatiegegeven.Id);
                eliminatie.Debet = eliminatiegegeven.Debet;
                eliminatie.Credit = eliminatiegegeven.Credit;
            }

            // Lets a caller of ShowDialog see that the amounts were written back.
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
            Close();
        }
        #region Initialisatie
        #endregion
    }
}
