/*
 * Lets the user pick data containers from the main screen's source file in a multi-select tree and
 * adds them to the main screen's shared Journaalposten dictionary and Journaalpostgegevens list
 * before opening the FrmJournaliseren subscreen. The main screen calls InitialiseerScherm after
 * construction; it needs Hoofdscherm.Bronbestand to be set, builds the tree, fills the period
 * selector and decides whether the copy button is shown. Choosing another period reloads the
 * source file through PCBronbestand and either goes straight to journalizing or rebuilds the tree.
 * The copy button instead pulls journal entries from the previous period's file into the current
 * one.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ValbeVel;
using BelvaRix;
using Microsoft.Practices.EnterpriseLibrary.Logging;

namespace MelveNia {
    public partial class FrmKeuzeJournaalposten : Form, IFrmLanlerix {
        /// <summary>
        /// Image indexes into the form's image lists; only the data container index is used when
        /// tree nodes are built.
        /// </summary>
        private const int IMAGEINDEX_LISTVIEWITEM = 0;
        private const int IMAGEINDEX_ROOTNODE = 0;
        private const int IMAGEINDEX_ERDATACONTAINERTREENODE = 1;
        private const int IMAGEINDEX_RECORDNODE = 2;

        #region implementatie interface IFrmLanlerix
        /// <summary>
        /// Type name of the form, used as the key for every Taalmodule message lookup in this form.
        /// </summary>
        public string NaamFormulier {
            get { return this.GetType().Name; }
        }

        /// <summary>
        /// Null when the parent form is not a Lanlerix; almost every method below dereferences it
        /// without a check.
        /// </summary>
        public Lanlerix Hoofdscherm {
            get { return this.ParentForm as Lanlerix; }
        }

        public FrmKeuzeJournaalposten() {
            InitializeComponent();

            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.DoubleBuffer, true);
            this.SetStyle(ControlStyles.ResizeRedraw, true);
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);

            // Each label is paired with the picture box it sits on, so SchermInitialisatie can
            // treat both as one button.
            Dictionary<Label, PictureBox> dictLabelsPlaatjes = new Dictionary<Label, PictureBox>();

            dictLabelsPlaatjes.Add(lblKeuzesOvernemen, pctbKeuzesOvernemen);
            dictLabelsPlaatjes.Add(lblKopieerJournaalposten, pctbKopieerJournaalposten);

            MelveVik.PCSchermLayout.SchermInitialisatie(this, dictLabelsPlaatjes, true);

            // Both buttons get the same image.
            MelveVik.PCSchermLayout.ToonPlaatjeInPicturebox(this.GetType().Assembly, pctbKeuzesOvernemen, MelveVik.Plaatjes.Knop_L_Roze.ToString(), false, MelveVik.PCSchermLayout.GEEN_SCHALINGWAARDE);
            MelveVik.PCSchermLayout.ToonPlaatjeInPicturebox(this.GetType().Assembly, pctbKopieerJournaalposten, MelveVik.Plaatjes.Knop_L_Roze.ToString(), false, MelveVik.PCSchermLayout.GEEN_SCHALINGWAARDE);

            pnlKader.BorderRadius = MelveVik.PCSchermLayout.CornerRadiusPanel;

            MelveVik.PCSchermLayout.TekenVelden(uctrlPeriodeSelectie);
        }

        void IFrmLanlerix.InitialiseerScherm() {
            MelveVik.PCSchermLayout.ZetTeksten(this, validationProvider, KoppelLabelsAanControls());

            // Tree, periods and copy check all need the source file, so the screen refuses to
            // start without one.
            if (Hoofdscherm.Bronbestand == null) {
                throw new ArgumentException(Taalmodule.GetInstance().Foutmelding(NaamFormulier, "InitialiseerScherm_GeenBronbestandRapportage"));
            }

            // Clearing first keeps a second initialisation from adding the containers twice.
            trvRubricering.Nodes.Clear();
            this.InitialiseerRubricering(this.Hoofdscherm.Bronbestand);

            // perioden tonen in uitklap blok
            uctrlPeriodeSelectie.VulPeriodes(Hoofdscherm.Klantrelatie, Hoofdscherm.Bronbestand);
            uctrlPeriodeSelectie.PeriodeChanged += new EventHandler(uctrlPeriodeSelectie_PeriodeChanged);

            this.BepaalOvernemenMogelijk();
        }

        /// <summary>
        /// No input to check, so the screen can always be left.
        /// </summary>
        bool IFrmLanlerix.ControleScherm() {
            // informatieapp is helemaal vrij!
            return true;
        }
        #endregion

        #region Tijdelijke code
        /// <summary>
        /// Builds the tree depth-first: each container becomes a node under parentNode, or at the
        /// root when parentNode is null, and its subcontainers are added below it before its own
        /// text is set. The text is the display name with the formatted BedragVoorAutoCorrectie in
        /// brackets, e.g. a container Kas becomes "Kas (&lt;amount&gt;)", using the culture of the
        /// given client relation.
        /// </summary>
        private void ToonDatacontainersInTreeView(PCDatacontainerTreeNode parentNode, LDictionary<string, DataContainer> containers,Klantrelatie klantrelatie) {
            PCDatacontainerTreeNode trreNode = null;
            foreach (KeyValueComb<string, DataContainer> keyValue in containers) {
                trreNode = new PCDatacontainerTreeNode(keyValue.Value, 0, IMAGEINDEX_ERDATACONTAINERTREENODE,klantrelatie.CultuurInformatie);
                if (parentNode == null) {
                    trvRubricering.Nodes.Add(trreNode);
                }
                else {
                    parentNode.Nodes.Add(trreNode);
                }
                if (keyValue.Value.SubContainers.Count > 0) {
                    this.ToonDatacontainersInTreeView(trreNode, keyValue.Value.SubContainers,klantrelatie);
                }
                trreNode.Text = trreNode.DataContainer.WeergaveNaam + " (" + DataConverter.ConvertAmountToText(trreNode.DataContainer.BedragVoorAutoCorrectie, trreNode.CultuurInformatie) + ")";
            }
        }

        /// <summary>
        /// Fills the tree with the source file's top-level containers and their subcontainers; the
        /// caller clears the tree first.
        /// </summary>
        private void InitialiseerRubricering(Bronbestand bronbestand) {
            if (bronbestand == null) {
                throw new ArgumentNullException("bronbestandRapportage");
            }
            this.ToonDatacontainersInTreeView(null, bronbestand.Datacontainers,bronbestand.Klantrelatie);
            trvRubricering.Refresh();
        }

        #endregion
        #region Acties

        /// <summary>
        /// Adds each selected container node to the shared collections, creating them on first use.
        /// Nodes of another type are skipped. A container whose Id is already among the chosen ones
        /// gives an error message instead of being added; this also covers two selected nodes with
        /// the same Id, since the first is added before the second is checked. Any exception is
        /// logged and shown, and entries added before it stay in place.
        /// </summary>
        private void NeemKeuzesOver() {
            try {
                if (Hoofdscherm.Journaalposten == null) {
                    Hoofdscherm.Journaalposten = new Dictionary<string, DataContainer>();
                }
                if (Hoofdscherm.Journaalpostgegevens == null) {
                    Hoofdscherm.Journaalpostgegevens = new List<Journaalpostgegeven>();
                }
                // Each new pick gets a Journaalpostgegeven carrying only the Id and the year and
                // month of the current source file.
                foreach (TreeNode node in trvRubricering.SelectedNodes) {
                    PCDatacontainerTreeNode trnode = node as PCDatacontainerTreeNode;
                    if (trnode != null) {
                        bool containerAlGekozen = false;
                        foreach (DataContainer gekozenJournaalpost in Hoofdscherm.Journaalposten.Values) {
                            if (gekozenJournaalpost.Id == trnode.DataContainer.Id) {
                                containerAlGekozen = true;
                            }
                        }
                        if (!containerAlGekozen) {
                            //container is nog niet gekozen -> komt in journaalposten_om_correctie_te_verwerken
                            Hoofdscherm.Journaalposten.Add(trnode.DataContainer.Id,trnode.DataContainer);
                            // eerst alleen journaalpostgegevens toevoegen; gekoppelde journaalpostbestanden moeten nog worden ingelezen
                            Hoofdscherm.Journaalpostgegevens.Add(
                                new Journaalpostgegeven() {
                                    Jaar = Hoofdscherm.Bronbestand.Jaar,
                                    Periode = Hoofdscherm.Bronbestand.Maand,
                                    Id = trnode.DataContainer.Id
                                }
                            );
                        } else {
                            //container is al gekozen
                            string bericht = Taalmodule.GetInstance().Foutmelding(NaamFormulier, "Rubriek_Al_Aanwezig");
                            MessageBox.Show(bericht, "",  MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, 0);
                        }
                    }
                }
            } catch (Exception e) {
                Logger.Write(e.ToString());
                string bericht = Taalmodule.GetInstance().Foutmelding(NaamFormulier, "NeemKeuzesOver_exceptie");
                MessageBox.Show(bericht, "", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, 0);                
            }
        }
        #endregion

        /// <summary>
        /// <para>Creeert een lijst met control elementen die extra informatie bevatten en gekoppeld zijn aan zijn label</para>
        /// </summary>
        /// <returns>resultaat</returns>
        private Dictionary<Label, Control> KoppelLabelsAanControls() {
            // Returns an empty mapping, so ZetTeksten gets no label-to-control links.
            Dictionary<Label, Control> dictLabelsControls = new Dictionary<Label, Control>();

            return dictLabelsControls;
        }

        /// <summary>
        /// Shows the copy button only when the period selector has a previous source file path and
        /// reading that file yields at least one container with journal entries; the file is read
        /// into throwaway collections just for this count. Visibility changes are queued with
        /// BeginInvoke, so they run on the UI thread after the current handler returns and need the
        /// form's handle to exist.
        /// </summary>
        private void BepaalOvernemenMogelijk() {
            if(uctrlPeriodeSelectie != null) {
                if(string.IsNullOrEmpty(uctrlPeriodeSelectie.VorigBronbestandPad)) {
                    this.BeginInvoke((Action)(() => { DisableOvernemen(); }));
                    return;
                }
                Bronbestand bronbestand = new Bronbestand(uctrlPeriodeSelectie.VorigBronbestandPad);
                bronbestand.Inlezen();

                Dictionary<string, DataContainer> journaalposten = new Dictionary<string, DataContainer>();
                List<Journaalpostgegeven> journaalpostgegevens = new List<Journaalpostgegeven>();

                bronbestand.VulLijstMetDataContainersMetJournalisering(journaalposten, journaalpostgegevens);

                if(journaalposten.Count == 0) {
                    this.BeginInvoke((Action)(() => { DisableOvernemen(); }));
                    return;
                }

                this.BeginInvoke((Action)(() => { EnableOvernemen(); }));
                return;
            }

            // Without a period selector the button is hidden at once, without queuing.
            DisableOvernemen();
        }

        /// <summary>
        /// Only the picture box is toggled; its label keeps its own visibility.
        /// </summary>
        private void EnableOvernemen() {
            pctbKopieerJournaalposten.Visible = true;
        }

        private void DisableOvernemen() {
            pctbKopieerJournaalposten.Visible = false;
        }

        /// <summary>
        /// Copies journal entries from the previous period's file into the current source file. A
        /// non-empty error code from JournaalpostenOvernemen is shown as a Taalmodule message and
        /// stops the copy. Otherwise Journaalposten is refilled from the current file and the
        /// journalizing screen opens when it holds at least one entry.
        /// </summary>
        private void KopieerJournaalpostenUitVorigePeriode() {
            string bestandsPad = uctrlPeriodeSelectie.VorigBronbestandPad;

            string errorCode = Hoofdscherm.Bronbestand.JournaalpostenOvernemen(bestandsPad);

            if(!string.IsNullOrEmpty(errorCode)) {
                this.BeginInvoke((Action)(() => { MessageBox.Show(Taalmodule.GetInstance().Foutmelding(NaamFormulier, errorCode), "", MessageBoxButtons.OK, MessageBoxIcon.Error); }));
                return;
            }

            // Copy taken before the refill, since the refill below writes into the same list.
            List<Journaalpostgegeven> eerdereGegevens = Hoofdscherm.Journaalpostgegevens == null
                ? new List<Journaalpostgegeven>()
                : new List<Journaalpostgegeven>(Hoofdscherm.Journaalpostgegevens);

            // This fills Journaalposten; the Journaalpostgegevens it fills are thrown away on the
            // next step: the earlier picks' details are kept and the previous file's are added.
            Hoofdscherm.Bronbestand.VulLijstMetDataContainersMetJournalisering(Hoofdscherm.Journaalposten, Hoofdscherm.Journaalpostgegevens);

            // voor correcte koppeling journaalposten met balansposten en resultaatsboekingen nodig:
            // journaalpostbestanden toevoegen aan lijst
            Hoofdscherm.Journaalpostgegevens = eerdereGegevens;
            Hoofdscherm.Bronbestand.JournaalpostgegevensOvernemen(bestandsPad, Hoofdscherm.Journaalpostgegevens);

            if(Hoofdscherm.Journaalposten.Count > 0)
            {
                this.BeginInvoke((Action)(() =>
                    Hoofdscherm.OpenSubscherm(Lanlerix.MdiSubSchermen.FrmJournaliseren, true)));
            }
        }

        #region Eventhandlers

        /// <summary>
        /// Reads the file for the newly chosen period into the main screen, using the main screen's
        /// client relation or, when that is null, the one of the current source file, and stores
        /// its XML text. If containers were already chosen, the journalizing screen opens;
        /// otherwise the tree is rebuilt for the new file and the copy button is checked again.
        /// </summary>
        private void uctrlPeriodeSelectie_PeriodeChanged(object sender, EventArgs e) {
            var selectedItem = sender as UctrlKlantPeriodeSelect;

            PCBronbestand.InlezenBestaandBestand(Hoofdscherm, Hoofdscherm.Klantrelatie ?? Hoofdscherm.Bronbestand.Klantrelatie, selectedItem.HuidigBronbestandPad);
            Hoofdscherm.InhoudBronbestandAlsXMLString = Hoofdscherm.Bronbestand.InhoudAlsXMLString;

            if (Hoofdscherm.Journaalposten.Count > 0)
            {
                this.BeginInvoke((Action)(() =>
                    Hoofdscherm.OpenSubscherm(Lanlerix.MdiSubSchermen.FrmJournaliseren, true)));
            } else {
                // BeginUpdate and EndUpdate stop the tree repainting for every node added.
                trvRubricering.BeginUpdate();
                trvRubricering.Nodes.Clear();
                this.InitialiseerRubricering(Hoofdscherm.Bronbestand);
                trvRubricering.EndUpdate();
                this.BepaalOvernemenMogelijk();
            }

        }

        /// <summary>
        /// Needs at least one selected node; after NeemKeuzesOver the journalizing screen opens,
        /// also when NeemKeuzesOver has shown an error.
        /// </summary>
        private void KeuzesOvernemen_Click(object sender, EventArgs e) {
            if (trvRubricering.SelectedNodes.Count == 0) {
                string bericht = Taalmodule.GetInstance().Melding(NaamFormulier, "KeuzesOvernemen_GeenKeuzeGemaakt");
                MessageBox.Show(bericht, string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, 0);
                return;
            }

            this.NeemKeuzesOver();
            Hoofdscherm.OpenSubscherm(Lanlerix.MdiSubSchermen.FrmJournaliseren, true);
        }

        /// <summary>
        /// Removes from the selection every container that does not allow corrections, so such
        /// nodes cannot stay selected.
        /// </summary>
        private void trvRubricering_SelectionsChanged(object sender, EventArgs e) {
            if (trvRubricering != null) {
                // Nodes are gathered first and removed in a second loop, because removing from
                // SelectedNodes while enumerating it would break the enumeration.
                List<TreeNode> nietToegestaan = new List<TreeNode>();
                foreach (TreeNode node in trvRubricering.SelectedNodes) {
                    PCDatacontainerTreeNode trnode = node as PCDatacontainerTreeNode;
                    if (trnode != null) {
                        if (!trnode.DataContainer.CorrectiesToestaan) {
                            nietToegestaan.Add(node);
                        }
                    }
                }
                foreach (TreeNode node in nietToegestaan) {
                    // A failed removal is ignored and the remaining nodes are still removed.
                    try {
                        trvRubricering.SelectedNodes.Remove(node);
                    } catch (Exception) {
                    }
                }
            }
        }

        #endregion

        private void pctbKopieerJournaalposten_Click(object sender, EventArgs e)
        {
            this.KopieerJournaalpostenUitVorigePeriode();
        }

        /// <summary>
        /// The content panel starts hidden and is only shown once the outer panel raises its border
        /// event.
        /// </summary>
        private void pnlJournaalpost_BorderEvent(object sender, EventArgs e) {
            this.pnlJournaalpost.Visible = true;
        }
    }

}
