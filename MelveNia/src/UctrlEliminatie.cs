/*
 * Shows one line of an elimination grid: a header, an editable row or a footer with totals, chosen
 * by uctrlType so that only the matching panel is visible and the control shrinks to its height. A
 * row is bound to an Eliminatiegegeven. Setting it fills and enables the inputs, and typing a
 * debit or credit writes the value back and recomputes the after amount as before + debit −
 * credit. Picking a rubric in the tree combo checks the main screen's shared Eliminatiegegevens
 * list and its consolidation file, then replaces the row's record with a new one. Deleting removes
 * the record from that list and hides the control.
 */
#region USING

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ValbeVel;
using BelvaRix;
using MelveVik;

#endregion USING

namespace MelveNia
{
    public partial class UctrlEliminatie : UserControl
    {
        #region Eigenschappen

        /// <summary>
        /// Record bound to a row. While it is null the amount, sort and note inputs are disabled by
        /// the Eliminatiegegeven setter.
        /// </summary>
        private Eliminatiegegeven eliminatiegegeven;
        /// <summary>
        /// Read by InitialiseerObject to shade odd-numbered rows.
        /// </summary>
        private int RegelNr;
        /// <summary>
        /// Root whose child nodes are copied into cbRubriek by the constructor.
        /// </summary>
        private ComboTreeNode Rubrieken;
        /// <summary>
        /// Supplies the Eliminatiegegevens list that every row adds to and removes from, and the
        /// Consolidatiebestand that rubric selection reads.
        /// </summary>
        private Lanlerix hoofdscherm;
        private Panel pnleliminaties;

        /// <summary>
        /// Write-only. Each assignment adds the handler to the TextChanged event of both the debit
        /// and credit boxes, so assigning twice subscribes twice. The control's own handlers are
        /// attached earlier, in InitializeComponent, so they run first: Debet, Credit and the after
        /// amount are already updated when the outside handler runs.
        /// </summary>
        public EventHandler EventHandlerWijzigingEliminatie
        {
            set
            {
                txtBedragDebet.TextChanged += value;
                txtBedragCredit.TextChanged += value;
            }
        }

        /// <summary>
        /// pctbToevoegen sits in the footer panel, so only a Voet instance shows the button this
        /// handler is attached to.
        /// </summary>
        public EventHandler EventHandlerToevoegenRij
        {
            set
            {
                pctbToevoegen.Click += value;
            }
        }

        private uctrlType uctrltype;
        /// <summary>
        /// Records the kind of line. Setting it does not re-layout anything; InitialiseerObject
        /// takes the type as its own parameter.
        /// </summary>
        public uctrlType UctrlType
        {
            get { return this.uctrltype; }
            set { this.uctrltype = value; }
        }

        public string NaamUserControl 
        {
            get { return this.GetType().Name; }
        }

        /// <summary>
        /// Reads the combo's display text. The setter renames the selected tree node, so a node
        /// must already be selected.
        /// </summary>
        public string NaamDatacontainer
        {
            get
            {
                return cbRubriek.Text;
            }
            set
            {                
                cbRubriek.SelectedNode.Text = value;
            }
        }

        public string TitelBedragVoorEliminatie
        {
            get
            {
                return lblTitelBedragVoorEliminatie.Text;
            }
            set
            {
                lblTitelBedragVoorEliminatie.Text = value;
            }
        }

        /// <summary>
        /// Maps to the debit column title only; the credit title has no property here.
        /// </summary>
        public string TitelBedragEliminatie
        {
            get
            {
                return lblTitelBedragDebet.Text;
            }
            set
            {
                lblTitelBedragDebet.Text = value;
            }
        }

        public string TitelBedragNaEliminatie
        {
            get
            {
                return lblTitelBedragNaEliminatie.Text;
            }
            set
            {
                lblTitelBedragNaEliminatie.Text = value;
            }
        }

        /// <summary>
        /// The footer box is read-only, so this setter is its source. An empty box reads as 0
        /// rather than going through the converter.
        /// </summary>
        public decimal TotaalbedragDebet
        {
            get 
            {             
                if (!string.IsNullOrEmpty(txtTotaalbedragDebet.Text))
                {
                    return DataConverter.ConvertTextToAmount(txtTotaalbedragDebet.Text);
                }
                else
                {
                    return 0;
                }
            }
            set 
            {             
                txtTotaalbedragDebet.Text = DataConverter.ConvertAmountToText(value);
            }
        }

        /// <summary>
        /// Same contract as TotaalbedragDebet, for the credit column.
        /// </summary>
        public decimal TotaalbedragCredit
        {
            get
            {
                if (!string.IsNullOrEmpty(txtTotaalbedragCredit.Text))
                {
                    return DataConverter.ConvertTextToAmount(txtTotaalbedragCredit.Text);
                }
                else
                {
                    return 0;
                }
            }
            set
            {
                txtTotaalbedragCredit.Text = DataConverter.ConvertAmountToText(value);
            }
        }
        
        public Eliminatiegegeven Eliminatiegegeven
        {
            get
            {
                return eliminatiegegeven;
            }
            set
            {
                // The field is assigned before the combo selection below. The SelectedNodeChanged
                // handler that this selection fires then sees a matching Id and returns at once,
                // instead of creating a new record.
                this.eliminatiegegeven = value;
                if (this.eliminatiegegeven == null)
                {
                    this.txtBedragDebet.Enabled = false;
                    this.txtBedragCredit.Enabled = false;
                    this.txtSortering.Enabled = false;
                    this.txtOpmerking.Enabled = false;
                }
                else
                {
                    this.txtBedragDebet.Enabled = true;
                    this.txtBedragCredit.Enabled = true;
                    this.txtSortering.Enabled = true;
                    this.txtOpmerking.Enabled = true;

                    // A locked record disables only debit and credit; sort order and note stay
                    // editable.
                    if (!this.eliminatiegegeven.Wijzigbaar)
                    {
                        this.txtBedragDebet.Enabled = false;
                        this.txtBedragCredit.Enabled = false;
                    }

                    if (!string.IsNullOrEmpty(this.eliminatiegegeven.Id))
                    {
                        // Selects the node whose Name equals the record's Id. No match leaves the
                        // selection null, and more than one match makes SingleOrDefault throw.
                        this.cbRubriek.SelectedNode = this.cbRubriek.AllNodes.SingleOrDefault(n => n.Name.Equals(this.eliminatiegegeven.Id));
                    }
                    this.txtBedragVoorEliminatie.Text = DataConverter.ConvertAmountToText(this.eliminatiegegeven.BedragVoorEliminatie);
                    // Assigning these texts raises the TextChanged handlers. They parse the text
                    // back into Debet and Credit, recompute the after amount and call any outside
                    // handler from EventHandlerWijzigingEliminatie.
                    this.txtBedragDebet.Text = this.eliminatiegegeven.Debet.ToString("N2");
                    this.txtBedragCredit.Text = this.eliminatiegegeven.Credit.ToString("N2");
                    // Example: before 1000, debit 250, credit 100 gives 1000 + 250 − 100 = 1150.
                    this.txtBedragNaEliminatie.Text = DataConverter.ConvertAmountToText(this.eliminatiegegeven.BedragVoorEliminatie + this.eliminatiegegeven.Debet - this.eliminatiegegeven.Credit);
                    this.txtSortering.Text = this.eliminatiegegeven.Sortering;
                    this.txtOpmerking.Text = this.eliminatiegegeven.Opmerking;
                }                
            }
        }

        public Lanlerix Hoofdscherm
        {
            get { return hoofdscherm; }
            set { this.hoofdscherm = value; }
        }

        /// <summary>
        /// Same formula as the Eliminatiegegeven setter. Without a record it leaves the box
        /// unchanged.
        /// </summary>
        private void PasBedragNaEliminatieAan()
        {
            if (this.eliminatiegegeven == null) return;

            this.txtBedragNaEliminatie.Text = DataConverter.ConvertAmountToText(this.eliminatiegegeven.BedragVoorEliminatie + (this.eliminatiegegeven.Debet - this.eliminatiegegeven.Credit));
        }

        private Dictionary<Label, Control> KoppelLabelsAanControls()
        {
            Dictionary<Label, Control> labelControl = new Dictionary<Label, Control>();
            
            return labelControl;
        }

        public Panel pnlEliminaties
        {
            get { return pnleliminaties; }
            set { this.pnleliminaties = value; }
        }

        #endregion Eigenschappen
        
        #region Events

        #region Tekenen van de knoppen

        /// <summary>
        /// Paints only when the picture box's Tag holds a Label. It hides that label and draws its
        /// text centred instead. For example, with a 147-pixel-wide box and text 79 pixels wide,
        /// the text starts at x = 34. Any other Tag paints nothing extra.
        /// </summary>
        private void Knop_Paint(object sender, PaintEventArgs e)
        {
            if (sender == null)
            {
                throw new ArgumentException("sender");
            }

            PictureBox knop = sender as PictureBox;
            if (knop == null) return;

            Label knoptekst = knop.Tag as Label;
            if (knoptekst != null)
            {
                knoptekst.Visible = false;

                SizeF stringsize = e.Graphics.MeasureString(knoptekst.Text, knoptekst.Font);
                e.Graphics.DrawString(knoptekst.Text, knoptekst.Font, new SolidBrush(knoptekst.ForeColor), (knop.Width - stringsize.Width) / 2, (knop.Height - stringsize.Height) / 2);
            }
        }

        #endregion Tekenen van de knoppen
        
        #region Bewerking Controls

        #region Eliminaties

        /// <summary>
        /// Verwerken van de ingevoerde debetbedragen
        /// </summary>
        private void EliminatieDebetbedrag_TextChanged(object sender, EventArgs e)
        {
            // Without a record the text is not parsed, but PasBedragNaEliminatieAan still runs and
            // returns early. An empty box sets Debet to 0 instead of being parsed.
            if (this.eliminatiegegeven != null)
            {
                TextBox bedrag = sender as TextBox;
                if (bedrag == null) return;


                if (string.IsNullOrEmpty(bedrag.Text))
                {
                    eliminatiegegeven.Debet = 0;
                }
                else
                {
                    eliminatiegegeven.Debet = DataConverter.ConvertTextToAmount(bedrag.Text);
                }
            }
            this.PasBedragNaEliminatieAan();
        }

        /// <summary>
        /// Verwerken van de ingevoerde creditbedragen
        /// </summary>
        private void EliminatieCreditbedrag_TextChanged(object sender, EventArgs e)
        {
            if (this.eliminatiegegeven != null)
            {
                TextBox bedrag = sender as TextBox;
                if (bedrag == null) return;

                if (string.IsNullOrEmpty(bedrag.Text))
                {
                    eliminatiegegeven.Credit = 0;
                }
                else
                {
                    eliminatiegegeven.Credit = DataConverter.ConvertTextToAmount(bedrag.Text);
                }
            }
            this.PasBedragNaEliminatieAan();
        }

        /// <summary>
        /// The dot becomes a comma, so both decimal keys produce the same separator. Character 8 is
        /// Backspace. Every other character, including a minus sign, is marked handled and dropped,
        /// so negative amounts cannot be typed.
        /// </summary>
        private void Eliminatie_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Vervang '.' op de local numpad door ','
            if (e.KeyChar == '.')
            {
                e.KeyChar = ',';
            }

            // Alleen getallen, Backspace, en ',' zijn toegestaan
            e.Handled = !(char.IsDigit(e.KeyChar) || e.KeyChar == 8 || e.KeyChar == ',');
        }

        private void Verwijderen_Click(object sender, EventArgs e)
        {            
            // Nothing happens while the shared list is null or empty, even for a row that holds a
            // record.
            if (this.hoofdscherm.Eliminatiegegevens == null || hoofdscherm.Eliminatiegegevens.Count == 0) return;
            
            // A record that is not Wijzigbaar cannot be deleted; the error comes from Taalmodule
            // and the row stays.
            if (this.eliminatiegegeven != null && !this.eliminatiegegeven.Wijzigbaar)
            {
                string foutmelding = Taalmodule.GetInstance().Foutmelding("UctrlEliminatie", "VolledigeEliminatieVerwijderen");
                MessageBox.Show(foutmelding, "", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, 0);
                return;
            }

            // Setting "0" raises TextChanged, so Debet and Credit become 0 and outside change
            // handlers see the zeroed row before it leaves the list.
            txtBedragCredit.Text = "0";
            txtBedragDebet.Text = "0";

            if (this.eliminatiegegeven != null)
            {
                this.eliminatiegegeven.Debet = 0;
                this.eliminatiegegeven.Credit = 0;
                this.hoofdscherm.Eliminatiegegevens.Remove(this.eliminatiegegeven);
            }
            
            // The control is only hidden; it stays in its parent's Controls.
            this.Visible = false;
        }

        #endregion Eliminaties
        #endregion Bewerking Controls
        
        #endregion Events
        
        #region Constructors

        /// <summary>
        /// Parameterless constructor that runs InitializeComponent only. It leaves all three panels
        /// visible at their layout positions and the rubric tree empty.
        /// </summary>
        public UctrlEliminatie()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The BorderRadius strings hold four corner radii separated by semicolons. The header is
        /// rounded at the top, the footer at the bottom and the row is square, so a header, rows
        /// and a footer stacked together form one rounded block.
        /// </summary>
        public UctrlEliminatie(uctrlType uctrlType, int regelNr, ComboTreeNode rubrieken)
        {
            InitializeComponent();

            pnlKop.BorderRadius = string.Format("{0};{1};{2};{3}",
                PCSchermLayout.CornerRadiusPanel, PCSchermLayout.CornerRadiusPanel, 00, 00);
            pnlRij.BorderRadius = string.Format("{0};{1};{2};{3}",
                0, 0, 0, 0);
            pnlVoet.BorderRadius = string.Format("{0};{1};{2};{3}",
                00, 00, PCSchermLayout.CornerRadiusPanel, PCSchermLayout.CornerRadiusPanel);
            
            Rubrieken = rubrieken;
            cbRubriek.Nodes.AddRange(rubrieken.Nodes);

            PCSchermLayout.TekenVelden(pnlKop);
            PCSchermLayout.TekenVelden(pnlRij);
            PCSchermLayout.TekenVelden(pnlVoet);

            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.DoubleBuffer, true);
            this.SetStyle(ControlStyles.ResizeRedraw, true);
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);

            #region Autosize Buttons op Changed zetten
            // Links the footer's add label to its picture box for
            // PCSchermLayout.SchermInitialisatie.
            Dictionary<Label, PictureBox> labelpictureboxes = new Dictionary<Label, PictureBox>();
            labelpictureboxes.Add(lblToevoegen, pctbToevoegen);
            PCSchermLayout.SchermInitialisatie(null, labelpictureboxes, true);
            #endregion Autosize Buttons op Changed zetten
            this.RegelNr = regelNr;
            this.UctrlType = uctrlType;
            this.pctbVerwijderen.Image = PCSchermLayout.OpvragenPlaatje(Plaatjes.Verwijderen);
            
            // Runs last, after RegelNr is stored, because the shading reads that field.
            this.InitialiseerObject(uctrlType, this.RegelNr);
        }

        /// <summary>
        /// Panels sit at y = 0, 40 and 121 in the layout. The visible one is moved to the header's
        /// position and the control takes its height: 40 for a header or footer, 81 for a row.
        /// </summary>
        public void InitialiseerObject(uctrlType uctrlType, int regelNr)
        {
            #region Zichtbaarheid Panels Initaliseren + Positie Instellen

            this.pnlKop.Visible = (uctrlType == uctrlType.Kop);
            this.pnlRij.Visible = (uctrlType == uctrlType.Rij);
            this.pnlVoet.Visible = (uctrlType == uctrlType.Voet);

            //Positie regelpanel
            if (uctrlType == uctrlType.Rij)
            {
                pnlRij.Location = new System.Drawing.Point(pnlKop.Location.X, pnlKop.Location.Y);
                // Tests the RegelNr field, not the regelNr parameter. For example, RegelNr 3 gives
                // the alternate colour and 2 keeps WhiteSmoke.
                if (RegelNr % 2 != 0)                
                {
                    pnlRij.BackColor = PCSchermLayout.kleur_tabelrijomenom;
                }
            }

            //Positie totaalregel
            if (uctrlType == uctrlType.Voet)
            {
                pnlVoet.Location = new System.Drawing.Point(pnlKop.Location.X, pnlKop.Location.Y);
            }

            //Hoogte User control
            if (uctrlType == uctrlType.Kop) this.Height = this.pnlKop.Height;
            if (uctrlType == uctrlType.Rij) this.Height = pnlRij.Height;
            if (uctrlType == uctrlType.Voet) this.Height = pnlVoet.Height;
            #endregion Zichtbaarheid Panels Initaliseren + Positie Instellen
            
            #region Labels & Tekstvelden Linken + Invullen

            pctbVerwijderen.Image = PCSchermLayout.OpvragenPlaatje(Plaatjes.Verwijderen);
            #endregion Labels & Tekstvelden Linken + Invullen

            // Runs after layout so the texts are applied to the final set of controls.
            PCSchermLayout.ZetTeksten(this);
        }

        #region Eliminaties Events

        /// <summary>
        /// Selecting all lets a new amount replace the old one instead of being appended.
        /// </summary>
        private void txtBedragDebet_Enter(object sender, EventArgs e)
        {
            this.txtBedragDebet.SelectAll();
        }

        private void txtBedragCredit_Enter(object sender, EventArgs e)
        {
            this.txtBedragCredit.SelectAll();
        }

        /// <summary>
        /// Normalises the entry by parsing and reformatting it. If either conversion throws, the
        /// box is cleared, and that clear raises TextChanged, which sets Debet to 0.
        /// </summary>
        private void txtBedragDebet_Leave(object sender, EventArgs e)
        {
            try
            {
                txtBedragDebet.Text = BelvaRix.DataConverter.ConvertAmountToText(BelvaRix.DataConverter.ConvertTextToAmount(txtBedragDebet.Text));
            }
            catch
            {
                txtBedragDebet.Text = "";
            }
        }

        /// <summary>
        /// Credit counterpart of txtBedragDebet_Leave: a failed conversion clears the box and
        /// Credit becomes 0.
        /// </summary>
        private void txtBedragCredit_Leave(object sender, EventArgs e)
        {
            try
            {
                txtBedragCredit.Text = BelvaRix.DataConverter.ConvertAmountToText(BelvaRix.DataConverter.ConvertTextToAmount(txtBedragCredit.Text));
            }
            catch
            {
                txtBedragCredit.Text = "";
            }
        }

        /// <summary>
        /// A mouse click after Enter would otherwise place the caret, so the whole text is selected
        /// again.
        /// </summary>
        private void txtBedragDebet_Click(object sender, EventArgs e)
        {
            this.txtBedragDebet.SelectAll();
        }

        private void txtBedragCredit_Click(object sender, EventArgs e)
        {
            this.txtBedragCredit.SelectAll();
        }

        #endregion Eliminaties Events

        #endregion Constructors

        #region TextChanged Events Bezoldigingen
        /// <summary>
        /// Leave writes through the field and TextChanged through the property; both need a record.
        /// These boxes are disabled while the record is null, and the setter only fills their text
        /// after assigning a record.
        /// </summary>
        private void txtSortering_Leave(object sender, EventArgs e)
        {
            this.eliminatiegegeven.Sortering = txtSortering.Text;
        }

        private void txtSortering_TextChanged(object sender, EventArgs e)
        {
            this.Eliminatiegegeven.Sortering = txtSortering.Text;
        }

        private void txtOpmerking_Leave(object sender, EventArgs e)
        {
            this.eliminatiegegeven.Opmerking = txtOpmerking.Text;
        }

        private void txtOpmerking_TextChanged(object sender, EventArgs e)
        {
            this.Eliminatiegegeven.Opmerking = txtOpmerking.Text;
        }
        #endregion TextChanged Events Bezoldigingen

        /// <summary>
        /// Each early return also catches the re-entry caused by setting SelectedNode inside this
        /// handler. Restoring the old node returns at the matching-Id check. Clearing the selection
        /// returns at the null check.
        /// </summary>
        private void cbRubriek_SelectedNodeChanged(object sender, EventArgs e)
        {
            if (Hoofdscherm == null || this.cbRubriek.SelectedNode == null) return;

            string id = this.cbRubriek.SelectedNode.Name;

            // Also reached when the Eliminatiegegeven setter selects the record's own node.
            if (this.eliminatiegegeven != null && this.eliminatiegegeven.Id == id) return;

            // A locked record keeps its rubric: the old node is selected again after the error
            // message.
            if (this.eliminatiegegeven != null && !this.eliminatiegegeven.Wijzigbaar && this.eliminatiegegeven.Id != id)
            {
                string foutmelding = Taalmodule.GetInstance().Foutmelding("UctrlEliminatie", "VolledigeEliminatieWijzigen");
                MessageBox.Show(foutmelding, "", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, 0);
                this.cbRubriek.SelectedNode = this.cbRubriek.AllNodes.SingleOrDefault(n => n.Name.Equals(this.eliminatiegegeven.Id));
                return;
            }

            // A rubric already in the shared list is rejected, so it appears on at most one row.
            if (hoofdscherm.Eliminatiegegevens.Any(x => x.Id == id))
            {
                string foutmelding = Taalmodule.GetInstance().Foutmelding("UctrlEliminatie", "RubriekBestaatAl");
                MessageBox.Show(foutmelding, "", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, 0);
                this.cbRubriek.SelectedNode = null;
                return;
            }

            // Looks up the rubric's container by Id in the consolidation file's flattened
            // container list.
            var eliminatiecontainer = Hoofdscherm.Consolidatiebestand.EliminatieContainersAlsPlatteLijst.FirstOrDefault(x => x.Value.Id == id);

            // Only containers without child eliminations can be chosen, so eliminations are booked
            // at the lowest level.
            if (eliminatiecontainer.Value.ChildEliminaties.Count != 0)
            {
                string foutmelding = Taalmodule.GetInstance().Foutmelding("UctrlEliminatie", "EliminerenOpLaagsteNiveau");
                MessageBox.Show(foutmelding, "", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, 0);
                this.cbRubriek.SelectedNode = null;
                return;
            }

            // The old record is removed before the new one is added, so a row keeps at most one
            // entry in the shared list.
            if (this.eliminatiegegeven != null)
            {
                hoofdscherm.Eliminatiegegevens.Remove(Eliminatiegegeven);
            }
            
            // Seeds the amounts from the container. The record is Wijzigbaar only when the
            // container's VolledigeEliminatie is empty. Assigning through the property fills the
            // boxes and reselects this node, which returns at the matching-Id check.
            this.Eliminatiegegeven = new Eliminatiegegeven
            {
                Id = id,
                Jaar = this.Hoofdscherm.Consolidatiebestand.Jaar,
                Periode = hoofdscherm.Consolidatiebestand.Maand,
                BedragVoorEliminatie = eliminatiecontainer.Value.BedragVoorEliminatie,
                Debet = eliminatiecontainer.Value.Debet,
                Credit = eliminatiecontainer.Value.Credit,
                Wijzigbaar = eliminatiecontainer.Value.VolledigeEliminatie.Count == 0
            };

            hoofdscherm.Eliminatiegegevens.Add(Eliminatiegegeven);
        }
    }
}
