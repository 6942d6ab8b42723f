/*
 * A dialog for one data container tree node: it renames the node, sets or replaces the node's
 * contra account link, and sets its debit/credit side. The constructor stores the node, the shared
 * link list and the source file, then InitialiseerScherm fills the controls. It reads the node and
 * the link list, whose pairs hold an account id as Key and its contra account id as Value. The
 * Save handler validates the input, rejects links that clash with existing pairs or rubricering,
 * rewrites the pair list and writes the name and flags back onto the node. The formAfsluiten flag
 * is shared by the click handlers and FormClosing and decides whether a close request goes
 * through.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using MelveVik;
using ValbeVel;
using BelvaRix;
using ZenriMex;

namespace MelveNia
{
    public partial class FrmWijzigenNaamDatacontainer : Form
    {
        #region Algemene formulier variabelen en voorgeschreven functies

        /// <summary>
        /// Localized captions for the two combo entries, kept as fields because Opslaan_Click sets
        /// IsDebet by comparing the selected text with debetomschrijving.
        /// </summary>
        string debetomschrijving = "";
        string creditomschrijving = "";

        /// <summary>
        /// Returns the runtime type name, which serves as the form key for every Taalmodule text
        /// and error lookup here.
        /// </summary>
        public string NaamFormulier
        {
            get { return this.GetType().Name; }
        }

        /// <summary>
        /// Methode voor het koppelen van de controls aan de teksten
        /// </summary>
        private Dictionary<Label, Control> KoppelLabelsAanControls()
        {
            // Only the text box is paired with its label; ZetTeksten receives this map together
            // with the validation provider.
            Dictionary<Label, Control> dict = new Dictionary<Label, Control>
               { 
                  {lblNieuweTekst, txtNieuweTekst}
               };
            return dict;
        }
        #endregion

        private PCDatacontainerTreeNode pcDatacontainerTreeNode = null;
        private DatacontainerKoppelingen pcKoppelingen = null;
        private Bronbestand pcBronbestand = null;
        /// <summary>
        /// Set true by InitialiseerScherm, by Cancel and by Reset; Save sets it to the validation
        /// result. While it is false, FormClosing cancels one close request.
        /// </summary>
        private bool formAfsluiten = false;

        public FrmWijzigenNaamDatacontainer(PCDatacontainerTreeNode pcDatacontainerTreeNode, DatacontainerKoppelingen pcKoppelingen, Bronbestand pcBronbestand)
        {
            InitializeComponent();

            // Icon choice depends only on the configured product variant.
            if (ConfigMgr.CynetoVersie)
            {
                Icon = GlobalResources.Cyneto;
            }
            else
            {
                Icon = GlobalResources.basisicon14;
            }

            // Double-buffered user painting, so the form repaints in one pass on resize without
            // flicker.
            this.SetStyle(System.Windows.Forms.ControlStyles.UserPaint, true);
            this.SetStyle(System.Windows.Forms.ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(System.Windows.Forms.ControlStyles.DoubleBuffer, true);
            this.SetStyle(System.Windows.Forms.ControlStyles.ResizeRedraw, true);
            this.SetStyle(System.Windows.Forms.ControlStyles.SupportsTransparentBackColor, true);

            // Pairs each button caption with the picture box that acts as the clickable button.
            Dictionary<Label, PictureBox> plaatjesScreen = new Dictionary<Label, PictureBox>();
            plaatjesScreen.Add(this.lblReset, this.pctbReset);
            plaatjesScreen.Add(this.lblOpslaan, this.pctbOpslaan);
            plaatjesScreen.Add(this.lblAnnuleren, this.pctbAnnuleren);

            MelveVik.PCSchermLayout.SchermInitialisatie(this, plaatjesScreen, true);

            MelveVik.PCSchermLayout.ToonPlaatjeInPicturebox(this.GetType().Assembly, pctbReset, Plaatjes.resetWit.ToString(), false, -1d);
            MelveVik.PCSchermLayout.ToonPlaatjeInPicturebox(this.GetType().Assembly, pctbOpslaan, Plaatjes.save.ToString(), false, -1d);
            MelveVik.PCSchermLayout.ToonPlaatjeInPicturebox(this.GetType().Assembly, pctbAnnuleren, Plaatjes.save.ToString(), false, -1d);

            // The node is checked only after the controls are built. pcKoppelingen is dereferenced
            // unconditionally in InitialiseerScherm and must not be null either. pcBronbestand is
            // first used on save.
            if (pcDatacontainerTreeNode == null)
            {
                throw new ArgumentNullException("pcDatacontainerTreeNode");
            }
            this.pcDatacontainerTreeNode = pcDatacontainerTreeNode;
            this.pcKoppelingen = pcKoppelingen;
            this.pcBronbestand = pcBronbestand;

            // Must run after the fields are assigned, because it reads all three.
            InitialiseerScherm();
            MelveVik.PCSchermLayout.TekenVelden(this);
        }


        #region Schermgebonden methodes

        private void InitialiseerScherm()
        {
            formAfsluiten = true;

            //Nodig voor het vullen van de teksten (vanuit Taalbestand en property omschrijving)
            MelveVik.PCSchermLayout.ZetTeksten(this, validationProvider, KoppelLabelsAanControls());

            // MaakStandaard and the name can only be changed for custom (Maatwerk) containers
            // while the rubric tree manager is configured on; otherwise the options are hidden and
            // the form shrinks.
            chkMaakStandaard.Checked = pcDatacontainerTreeNode.DataContainer.MaakStandaard;

            if (!pcDatacontainerTreeNode.DataContainer.Maatwerk || !ConfigMgr.RubriekboomManager)
            {
                //Bij Standaard datacontainers, of datacontainers die met een PC alleen zijn aangepast geef alleen hernoemen
                //mogelijk vanwege controle op updates waarbij bestanden op target directory platgelegd worden met nieuwe bestanden.

                lblMaakStandaard.Visible = false;
                chkMaakStandaard.Visible = false;
                lblMaakStandaardTekst.Visible = false;

                txtNieuweTekst.Size = new System.Drawing.Size(428, 22);
                // MinimumSize is lowered before Size is set, because a Size of 203 high would
                // otherwise be clamped to the old 248 minimum. Equal min and max keep the form at
                // a fixed size.
                this.MinimumSize = new System.Drawing.Size(598, 203);
                this.Size = new System.Drawing.Size(598, 203);
                this.MaximumSize = new System.Drawing.Size(598, 203);
            }

            txtNieuweTekst.Text = pcDatacontainerTreeNode.Naam;
            // The label text set by ZetTeksten may hold an "@@" placeholder, replaced here with
            // the current node name.
            lblNieuweTekst.Text = lblNieuweTekst.Text.Replace("@@", pcDatacontainerTreeNode.Naam);

            txtNieuweTekst.Focus();

            string datacontainerid = pcDatacontainerTreeNode.DataContainer.Id;
            // The container can sit on either side of a pair. The Key-side lookup runs first and
            // the Value-side lookup runs second, so if both exist the partner from the pair where
            // this container is the Value wins.
            KeyValueComb<string, string> koppeling = pcKoppelingen.GekoppeldeDataContainers.FirstOrDefault(x => x.Key == datacontainerid);
            // Reset before the lookups so that a stale id is not kept when no pair exists;
            // Reset_Click relies on this recomputation when the dialog is reopened.
            pcDatacontainerTreeNode.TegenrekeningId = null;
            if (koppeling != null)
            {
                pcDatacontainerTreeNode.TegenrekeningId = koppeling.Value;
            }

            KeyValueComb<string, string> tegenrekening = pcKoppelingen.GekoppeldeDataContainers.FirstOrDefault(x => x.Value == datacontainerid);
            if (tegenrekening != null)
            {
                pcDatacontainerTreeNode.TegenrekeningId = tegenrekening.Key;
            }

            cbTegenrekening.Nodes.Clear();

            // The contra account picker is offered only for ids with the "0." prefix. The tree
            // shown is a child of the topmost node: for example id "0.0.4" uses the top node's
            // second child (Nodes[1]), while "0.1.4" uses its first child (Nodes[0]).
            if (pcDatacontainerTreeNode.DataContainer.Id.StartsWith("0."))
            {
                cbTegenrekening.Visible = true;
                lblTegenregekenig.Visible = true;

                //Zoek opstartnode voor comboboom
                PCDatacontainerTreeNode root = pcDatacontainerTreeNode;
                // Walks Parent links up to the node that has no parent.
                while (root.Parent != null)
                {
                    root = root.Parent as PCDatacontainerTreeNode;
                }

                if (pcDatacontainerTreeNode.DataContainer.Id.StartsWith("0.0"))
                {
                    root = root.Nodes[1] as PCDatacontainerTreeNode;
                }
                else
                {
                    root = root.Nodes[0] as PCDatacontainerTreeNode;
                }

                //Zet boom in combobox en selecteer dataontainernode
                ComboTreeNode node = BuildTree(root);
                cbTegenrekening.Nodes.Add(node);

                if (!String.IsNullOrEmpty(pcDatacontainerTreeNode.TegenrekeningId))
                {
                    // Matched on Name, which BuildTree fills with the container id and which
                    // Opslaan_Click reads back as the contra id. SingleOrDefault leaves the
                    // selection empty when no node matches and throws if two nodes share the id.
                    cbTegenrekening.SelectedNode = cbTegenrekening.AllNodes.SingleOrDefault(n => n.Name.Equals(pcDatacontainerTreeNode.TegenrekeningId));
                }

                // Only leaf containers (no subcontainers) may pick a contra account themselves.
                cbTegenrekening.Enabled = pcDatacontainerTreeNode.DataContainer.SubContainers.Count == 0;

                //disable wanneer er een tegenrekening is ingesteld vanuit de XML
                if (tegenrekening != null)
                {
                    cbTegenrekening.Enabled = false;

                }
            }
            else
            {
                cbTegenrekening.Visible = false;
                lblTegenregekenig.Visible = false;
            }



            #region Wijzigen Debet Credit aanpasbaar, alleen bij Maatwerk!

            // An empty translation falls back to the fixed words, so the two combo entries never
            // end up blank.
            debetomschrijving = ValbeVel.Taalmodule.GetInstance().ControlTekst(NaamFormulier, "DEBET", "");
            creditomschrijving = ValbeVel.Taalmodule.GetInstance().ControlTekst(NaamFormulier, "CREDIT", "");

            if (String.IsNullOrEmpty(debetomschrijving)) debetomschrijving = "Debet";
            if (String.IsNullOrEmpty(creditomschrijving)) creditomschrijving = "Credit";

            cmbDebetCredit.Items.Add(debetomschrijving);
            cmbDebetCredit.Items.Add(creditomschrijving);
            // With a DropDownList combo, setting Text selects the item with the same text.
            cmbDebetCredit.Text = pcDatacontainerTreeNode.DataContainer.IsDebet ? debetomschrijving : creditomschrijving;
            //Kan alleen worden gewijzigd mits maatwerk!
            cmbDebetCredit.Enabled = pcDatacontainerTreeNode.DataContainer.Maatwerk && ConfigMgr.RubriekboomManager;
            #endregion

        }

        /// <summary>
        /// Recursively mirrors the tree: each PCDatacontainerTreeNode becomes a ComboTreeNode keyed
        /// by its container id and captioned with its display name. Children of any other type are
        /// skipped together with their subtrees.
        /// </summary>
        private ComboTreeNode BuildTree(PCDatacontainerTreeNode root)
        {
            ComboTreeNode node = new ComboTreeNode(root.DataContainer.Id, root.Naam);
            foreach (Object o in root.Nodes)
            {
                if (o != null && o is PCDatacontainerTreeNode)
                {
                    node.Nodes.Add(BuildTree(o as PCDatacontainerTreeNode));
                }
            }
            return node;
        }

        #endregion

        #region Event handlers

        void FrmWijzigenNaamDatacontainer_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            // A close is blocked once while formAfsluiten is false, for example after a failed
            // validation. The flag is then reset, so the next close request succeeds.
            e.Cancel = !formAfsluiten;
            formAfsluiten = true;
        }

        private void Opslaan_Click(object sender, EventArgs e)
        {
            // A false result leaves the form open and arms FormClosing to block the next close
            // attempt.
            this.formAfsluiten = MelveVik.PCSchermLayout.ValideerControls(this.validationProvider);

            if (formAfsluiten == true)
            {
                bool rubrieekOpgeslagen = false;
                #region Wijzig of voeg koppeling toe
                //Als er iets gewijzigd is aan de rubrieknaam dan moet deze gewijzigd worden
                //Maar ook moet datgene wat in het rubriek wordt toegewezen worden aangepast
                //De rubrieknaam wordt eigenlijk bepaald in functie van wat in het rubriek wordt toegewezen

                string rekening = this.pcDatacontainerTreeNode.DataContainer.Id;
                string tegenrekening = null;
                // A hidden picker or an empty selection means no contra account, and the existing
                // link is then removed further down.
                if (cbTegenrekening.Visible == true && cbTegenrekening.SelectedNode != null)
                {
                    tegenrekening = cbTegenrekening.SelectedNode.Name;
                }

                DataContainer useRek = null; 
                DataContainer useTegRek = null; 

                //De koppeling wordt alleen gewijzigd indien deze aangepast is
                if (this.pcDatacontainerTreeNode.TegenrekeningId != tegenrekening)
                {
                    // With LanlerixSQL, the contra account must be a leaf in the combo tree.
                    if (ConfigMgr.LanlerixSQL && cbTegenrekening.SelectedNode != null && cbTegenrekening.SelectedNode.Nodes.Count != 0)
                    {
                        System.Windows.Forms.MessageBox.Show(ValbeVel.Taalmodule.GetInstance().Foutmelding(NaamFormulier, "VerkeerdeTegenrubriek"), string.Empty, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                        return;
                    }

                    // The chosen contra id may not already take part in any pair, on either side.
                    // The Key side is checked first, so the message names the pair found there
                    // when both match.
                    KeyValueComb<string, string> check = this.pcKoppelingen.GekoppeldeDataContainers.FirstOrDefault(x => x.Key == tegenrekening);
                    if (check == null)
                    {
                        check = this.pcKoppelingen.GekoppeldeDataContainers.FirstOrDefault(x => x.Value == tegenrekening);
                    }
                    if (check != null)
                    {
                        if (pcBronbestand.DataContainersAlsPlatteLijst.ContainsKey(check.Key))
                        {
                            useRek = pcBronbestand.DataContainersAlsPlatteLijst[check.Key];
                        }
                        string naamRek = useRek != null ? useRek.WeergaveNaam : "";
                        if (pcBronbestand.DataContainersAlsPlatteLijst.ContainsKey(check.Value))
                        {
                            useTegRek = pcBronbestand.DataContainersAlsPlatteLijst[check.Value];
                        }
                        string naamTegRek = useTegRek != null ? useTegRek.WeergaveNaam : "";
                        string message = String.Format(ValbeVel.Taalmodule.GetInstance().Foutmelding(this.NaamFormulier, "RubriekIsAlGekoppeld"), naamRek, check.Key, naamTegRek, check.Value);

                        System.Windows.Forms.MessageBox.Show(message, string.Empty, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);

                        return;
                    }

                    // When the picker is disabled, because the node has subcontainers or its link
                    // came from the other side, the roles swap: the selected node becomes the
                    // account and this node the contra.
                    string useId = cbTegenrekening.Enabled ? rekening : tegenrekening;
                    string useTegenId = cbTegenrekening.Enabled ? tegenrekening : rekening;

                    if (pcBronbestand.DataContainersAlsPlatteLijst.ContainsKey(useId))
                    {
                        useRek = pcBronbestand.DataContainersAlsPlatteLijst[useId];
                    }
                    if (pcBronbestand.DataContainersAlsPlatteLijst.ContainsKey(useTegenId))
                    {
                        useTegRek = pcBronbestand.DataContainersAlsPlatteLijst[useTegenId];
                    }
                    if (useTegRek != null && useRek != null)
                    {
                        // The contra side must not carry any rubricering of its own; if it does,
                        // nothing is saved and the form stays open.
                        if (useTegRek.Rubricering.Count != 0)
                        {
                            string message = String.Format(ValbeVel.Taalmodule.GetInstance().Foutmelding(this.NaamFormulier, "RubriceringVerkeerd"), useRek.WeergaveNaam, useRek.Id);

                            System.Windows.Forms.MessageBox.Show(message, string.Empty, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);

                            return;
                        }
                    }

                    // Only pairs where this container is the Key are removed before the new pair
                    // is added. An empty selection therefore just drops the link.
                    this.pcKoppelingen.GekoppeldeDataContainers.RemoveAll(x => x.Key == rekening);
                    if (!String.IsNullOrEmpty(tegenrekening))
                    {
                        this.pcKoppelingen.GekoppeldeDataContainers.Add(rekening, tegenrekening);
                    }
                    this.pcDatacontainerTreeNode.TegenrekeningId = tegenrekening;

                    rubrieekOpgeslagen = true;
                }

                #endregion
                // Checking Standaard writes the name onto the DataContainer itself. Without it, a
                // changed name is stored only as the node's manually assigned name.
                if (chkMaakStandaard.Checked)
                {
                    pcDatacontainerTreeNode.DataContainer.Naam = this.txtNieuweTekst.Text;
                    pcDatacontainerTreeNode.DataContainer.MaakStandaard = chkMaakStandaard.Checked;
                    rubrieekOpgeslagen = true;
                }
                if (!this.txtNieuweTekst.Text.Equals(this.pcDatacontainerTreeNode.Naam))
                {
                    this.pcDatacontainerTreeNode.HandmatigToegewezenNaam = this.txtNieuweTekst.Text;
                    rubrieekOpgeslagen = true;
                }
                // Any text other than the debit caption saves as credit. This change alone does
                // not make the dialog return OK.
                pcDatacontainerTreeNode.DataContainer.IsDebet = cmbDebetCredit.Text == debetomschrijving;

                this.Close();
                // OK signals that the link, the default flag or the name changed; otherwise
                // Cancel.
                DialogResult = rubrieekOpgeslagen ? System.Windows.Forms.DialogResult.OK : System.Windows.Forms.DialogResult.Cancel;
            }
        }

        private void Annuleren_Click(object sender, EventArgs e)
        {
            this.formAfsluiten = true;
            this.Close();
            // Nothing is written back, so the caller gets Cancel regardless of edits made in the
            // controls.
            DialogResult = System.Windows.Forms.DialogResult.Cancel;
        }

        private void Reset_Click(object sender, EventArgs e)
        {
            this.formAfsluiten = true;
            bool rubrieekOpgeslagen = false;
            // Removes only the pairs where this container is the Key, and leaves the node's
            // TegenrekeningId as it is; InitialiseerScherm recomputes that id from the pairs when
            // the dialog opens again.
            if (this.pcDatacontainerTreeNode.TegenrekeningId != null)
            {
                //Alleen verwijderen wanneer er iets gekoppeld is
                this.pcKoppelingen.GekoppeldeDataContainers.RemoveAll(x => x.Key == this.pcDatacontainerTreeNode.DataContainer.Id);
                rubrieekOpgeslagen = true;
            }
            // Clearing the manual name falls back to the node's original name; the Standaard name
            // and the debit/credit flag are left untouched.
            if (!String.IsNullOrEmpty(this.pcDatacontainerTreeNode.HandmatigToegewezenNaam))
            {
                this.pcDatacontainerTreeNode.HandmatigToegewezenNaam = String.Empty;
                rubrieekOpgeslagen = true;
            }
            this.Close();
            DialogResult = rubrieekOpgeslagen ? System.Windows.Forms.DialogResult.OK : System.Windows.Forms.DialogResult.Cancel;

        }
        #endregion
    }
}
