/*
 * Runs a journal posting screen inside the main Lanlerix window, which holds the entries, their
 * details and the source file. InitialiseerScherm sets the texts, fills the period selector and
 * calls InitialiseerJournalisering. That method puts a header in its own panel, then one row per
 * matching entry and a totals footer into a flow panel. A period change reloads the source file
 * and rebuilds the rows the same way. Each row edit re-sums debit and credit into the footer, and
 * saving from the button or a row needs those totals to balance before the source file and the
 * current period's details are written.
 */
using Noogen.Validation;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using ValbeVel;
using MelveVik;

namespace MelveNia
{
    /// <summary>
    /// Screen for posting journal entries for one client and period. It shows debit and credit per
    /// entry with running totals and saves only when the totals balance.
    /// </summary>
    public class FrmJournaliseren : Form, IFrmLanlerix
    {
        #region Velden
        /// <summary>
        /// Footer control that shows the debit and credit totals. It is null until
        /// InitialiseerJournalisering first builds rows, and while it is null
        /// ControleerJournalisering reports no error.
        /// </summary>
        UctrlJournalisering uctrlJournaliseringsTotalen;
        #endregion

        #region Constructor
        public FrmJournaliseren()
        {
            // Must run first, because every later line in the constructor uses controls that this
            // call creates.
            InitializeComponent();
            #region Double buffer [Anti-flikker]
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.DoubleBuffer, true);
            this.SetStyle(ControlStyles.ResizeRedraw, true);
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            #endregion

            // Pairs each button label with its picture box so the layout helper can treat the two
            // as one button.
            Dictionary<Label, PictureBox> lblPictureboxes = new Dictionary<Label, PictureBox>();

            lblPictureboxes.Add(lblToevoegen, pctbToevoegen);
            lblPictureboxes.Add(lblOpslaan, pctbOpslaan);

            PCSchermLayout.SchermInitialisatie(this, lblPictureboxes, true);
            PCSchermLayout.ToonPlaatjeInPicturebox(GetType().Assembly, pctbOpslaan, Plaatjes.BalkBovenOrange.ToString());
            PCSchermLayout.ToonPlaatjeInPicturebox(GetType().Assembly, pctbToevoegen, Plaatjes.BalkBovenOrange.ToString());
            // Overrides the empty border radius set by the designer, which is why this comes after
            // InitializeComponent.
            pnlKader.BorderRadius = PCSchermLayout.CornerRadiusPanel; 
            PCSchermLayout.TekenVelden(uctrlPeriodeSelectie);
            // The saved indicator starts hidden. Only a successful save shows it.
            ZetStatusOpgeslagen(false);
            PCSchermLayout.ToonPlaatjeInPicturebox(GetType().Assembly, pctbOpgeslagen, Plaatjes.GeslaagdDonkerblauw.ToString(), true);
        }
        #endregion

        #region Formulier eigenschap
        public string NaamFormulier
        {
            // The runtime type name, which is also the key used to look up localized error
            // messages in ControleerJournalisering and SlaJournaliseringOp.
            get { return this.GetType().Name; }
        }
        public Lanlerix Hoofdscherm
        {
            // Null when the form has no parent or its parent is not a Lanlerix. Nearly every
            // method here reads from Hoofdscherm, so the form is only usable once it is hosted.
            get { return this.ParentForm as Lanlerix; }
        }
        #endregion

        #region Event-methodes

        #region "Opgeslagen tekst" aan/uitzetten
        /// <summary>
        /// The picture and the label always change together, so the indicator is either fully shown
        /// or fully hidden.
        /// </summary>
        void ZetStatusOpgeslagen(bool opgeslagen)
        {
            pctbOpgeslagen.Visible = opgeslagen;
            lblOpgeslagen.Visible = opgeslagen;
        }
        #endregion

        #region ToepassenVanWijziging met bedrag debet / credit (inclusief opmaak omzetten bedrag naar string)
        /// <summary>
        /// Recomputes both totals over all entries held by the main screen, not only the rows
        /// shown. Any change clears the saved indicator. An exception is swallowed, so the footer
        /// keeps its previous totals.
        /// </summary>
        void PasBedragenAanBijWijziging(object sender, EventArgs e)
        {
            ZetStatusOpgeslagen(false);
            decimal totaalbedragDebet = 0;
            decimal totaalbedragCredit = 0;
            try
            {
                // Sums the dictionary values, so entries without a row, such as those with no
                // matching detail, still count toward the totals.
                foreach (DataContainer dc in Hoofdscherm.Journaalposten.Values)
                {
                    totaalbedragDebet += dc.BedragJournaliseringDebet;
                    totaalbedragCredit += dc.BedragJournaliseringCredit;
                }
                uctrlJournaliseringsTotalen.TotaalbedragDebet = totaalbedragDebet;
                uctrlJournaliseringsTotalen.TotaalbedragCredit = totaalbedragCredit;
            }
            catch { }
        }
        #endregion

        #region ToepassenVanWijziging bij verwijderen
        /// <summary>
        /// Has an empty body, so calling it changes nothing.
        /// </summary>
        void PasBedragenAanBijVerwijdering(object sender, EventArgs e)
        {
        }
        #endregion

        #region Journalisering in panel initialiseren
        void InitialiseerJournalisering(Dictionary<string, DataContainer> journaalposten, List<Journaalpostgegeven> journaalpostgegevens)
        {
            SuspendLayout();
            // Removes the previous period's rows and footer before rebuilding.
            pnlJournalisering.Controls.Clear();
            // With no details, the panel stays empty, with no header, rows or totals footer.
            if (journaalpostgegevens.Count == 0)
            {
                ResumeLayout(true);
                return;
            }
            // The header goes into its own panel above the scrolling list, so it stays in place
            // while the rows scroll.
            UctrlJournalisering header = new UctrlJournalisering(uctrlType.Kop, 0);
            pnlHeader.Controls.Add(header);

            // Created before the loop so the rows and the total calculation can refer to it, and
            // added to the panel only after the last row.
            uctrlJournaliseringsTotalen = new UctrlJournalisering(uctrlType.Voet, 0);
            int posYCtrl = 0;
            UctrlJournalisering uctrlRij;
            DataContainer bovensteDataContainer;
            // Tracks the Ids that already have a row. If two details share an Id, only the first
            // one in sort order produces a row.
            HashSet<string> toegevoegdeIds = new HashSet<string>();
            // Rows follow the sort key, with Id breaking ties. Details whose Id has no matching
            // entry get no row and do not advance the row position.
            foreach (Journaalpostgegeven journaalpostgegeven in journaalpostgegevens.OrderBy(x => x.Sortering).ThenBy(x => x.Id))
            {
                // The && short-circuits, so an Id goes into the set only when an entry exists for
                // it. With details sorted "10" and "9" for the same Id, string ordering puts "10"
                // first and that one creates the row.
                if (journaalposten.ContainsKey(journaalpostgegeven.Id) && toegevoegdeIds.Add(journaalpostgegeven.Id))
                {
                    DataContainer dataContainer = journaalposten[journaalpostgegeven.Id];
                    // posYCtrl is the row's position index. It counts only the rows actually
                    // added, so it stays 0, 1, 2 with no gaps.
                    uctrlRij = new UctrlJournalisering(uctrlType.Rij, posYCtrl);
                    if (dataContainer.Parent == null)
                    {
                        uctrlRij.NaamDatacontainer = dataContainer.WeergaveNaam;
                    }
                    else
                    {
                        //Zoek de bovenste datacontainer
                        bovensteDataContainer = dataContainer;
                        // Climbs to the topmost parent so a child row reads as "top name - own
                        // name".
                        while (bovensteDataContainer.Parent != null)
                        {
                            bovensteDataContainer = bovensteDataContainer.Parent;
                        }
                        // Only the topmost ancestor and the entry itself appear. For a chain A,
                        // then B, then C, the row for C reads "A - C" and B is left out.
                        uctrlRij.NaamDatacontainer = bovensteDataContainer.WeergaveNaam + " - " + dataContainer.WeergaveNaam;
                    }
                    uctrlRij.DataContainer = dataContainer;
                    uctrlRij.Hoofdscherm = Hoofdscherm;
                    // Each row edit triggers a full recount of every entry held by the main
                    // screen.
                    uctrlRij.EventHandlerWijzigingJournalisering = new EventHandler(PasBedragenAanBijWijziging);
                    // A row can request a save through the same handler as the button, so the
                    // balance check always runs first.
                    uctrlRij.EventHandlerResultatenOpslaan = new EventHandler(Opslaan_Click);
                    // Looks up the detail for this entry in the current year and period by Id.
                    // This is null when none matches.
                    uctrlRij.Journaalpostgegeven = Hoofdscherm.Journaalpostgegevens.FirstOrDefault(x => x.Jaar == Hoofdscherm.Bronbestand.Jaar && x.Periode == Hoofdscherm.Bronbestand.Maand && x.Id == dataContainer.Id);
                    // Gives the row a reference to the flow panel that contains it.
                    uctrlRij.pnlJournalisering = pnlJournalisering;
                    pnlJournalisering.Controls.Add(uctrlRij);
                    posYCtrl++;
                }
            }
            // Added after the loop, so the footer is the last control in the flow panel and
            // appears below all rows.
            pnlJournalisering.Controls.Add(uctrlJournaliseringsTotalen);
            // Totals are filled only after every row exists. Running this earlier would sum
            // entries before the footer was attached.
            PasBedragenAanBijWijziging(this, null);

            ResumeLayout(true);
            // With AutoScroll off, the horizontal scrollbar is disabled and hidden. Turning
            // AutoScroll back on then leaves only vertical scrolling.
            pnlJournalisering.AutoScroll = false;
            pnlJournalisering.HorizontalScroll.Maximum = 0;
            pnlJournalisering.HorizontalScroll.Enabled = false;
            pnlJournalisering.HorizontalScroll.Visible = false;
            pnlJournalisering.AutoScroll = true;
        }
        #endregion

        #region Controleer journalisering totaalbedrag debet en credit
        string ControleerJournalisering()
        {
            string foutMelding = string.Empty;
            // Saving requires the totals to balance exactly. Debit 100.00 against credit 99.99
            // leaves 0.01, and the save is refused.
            if (uctrlJournaliseringsTotalen == null)
            {
                return foutMelding;
            }
            // Decimal subtraction, so amounts are compared exactly without floating-point
            // rounding.
            decimal balans = uctrlJournaliseringsTotalen.TotaalbedragDebet - uctrlJournaliseringsTotalen.TotaalbedragCredit;
            if (balans != 0 )
            {
                // The message text is looked up by form name and key, so its wording comes from
                // the language module.
                foutMelding = Taalmodule.GetInstance().Foutmelding(NaamFormulier, "ControleerJournalisering_ongelijk_0");
            }
            return foutMelding;
        }
        #endregion

        #region Journalisering opslaan
        /// <summary>
        /// Writes the source file, then rebuilds and stores this client's details. It is called
        /// only from Opslaan_Click, after the balance check passes.
        /// </summary>
        void SlaJournaliseringOp()
        {
            // The previous cursor is restored in finally, including when the save fails.
            Cursor huidigeCursor = Cursor.Current;
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                ZetStatusOpgeslagen(false);
                // Start from every stored detail for this client except those of the current year
                // and period. The loop below adds the current period's details back from the rows,
                // so saving replaces that period's set and leaves other periods untouched.
                List<Journaalpostgegeven> journaalpostgegevens = DataUtilities.Opvragen_Journaalpostgegevens(Hoofdscherm.Klantrelatie ?? Hoofdscherm.Bronbestand.Klantrelatie).Where(x => x.Jaar != Hoofdscherm.Bronbestand.Jaar || !(x.Periode == Hoofdscherm.Bronbestand.Maand)).ToList();
                foreach (Control ctrl in pnlJournalisering.Controls)
                {
                    UctrlJournalisering uctrlJournalisering = ctrl as UctrlJournalisering;
                    // Only entry rows with a nonzero net amount (debit minus credit) keep their
                    // details. A row whose debit equals its credit, e.g. 50 and 50, is dropped
                    // from the stored set.
                    if (uctrlJournalisering.UctrlType == uctrlType.Rij && uctrlJournalisering.DataContainer.BedragJournaliseringDebet - uctrlJournalisering.DataContainer.BedragJournaliseringCredit != 0)
                    {
                        // A detail is stored only when it has a sort key or a remark. Rows with
                        // both empty add nothing.
                        if (uctrlJournalisering.Journaalpostgegeven != null && (!string.IsNullOrEmpty(uctrlJournalisering.Journaalpostgegeven.Sortering) || !string.IsNullOrEmpty(uctrlJournalisering.Journaalpostgegeven.Opmerking)))
                        {
                            Journaalpostgegeven journaalpostgegeven = new Journaalpostgegeven();
                            // The new object is added to the list before its fields are set.
                            // Because the list holds the reference, the values assigned below are
                            // the ones that get saved.
                            journaalpostgegevens.Add(journaalpostgegeven);
                            journaalpostgegeven.Jaar = Hoofdscherm.Bronbestand.Jaar;
                            journaalpostgegeven.Periode = Hoofdscherm.Bronbestand.Maand;
                            journaalpostgegeven.Id = uctrlJournalisering.DataContainer.Id;
                            journaalpostgegeven.Sortering = uctrlJournalisering.Journaalpostgegeven.Sortering;
                            journaalpostgegeven.Opmerking = uctrlJournalisering.Journaalpostgegeven.Opmerking;
                        }
                    }
                }
                // The source file is written before the details. The saved indicator appears only
                // after both writes succeed.
                Hoofdscherm.Bronbestand.Opslaan();
                // Receives the full list, with other periods' details kept and the current
                // period's details rebuilt from the rows.
                DataUtilities.Opslaan_Journaalpostgegevens(Hoofdscherm.Klantrelatie ?? Hoofdscherm.Bronbestand.Klantrelatie, journaalpostgegevens);
                ZetStatusOpgeslagen(true);
            }
            catch (Exception ex)
            {
                // The full exception text goes to the log, while the user sees only the localized
                // message.
                Logger.Write(ex.ToString());
                string foutMelding = Taalmodule.GetInstance().Foutmelding(NaamFormulier, "Exceptie_SlaJournaliseringOp");
                MessageBox.Show(foutMelding, "",
                MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
            }
            finally
            {
                // Runs on success and on failure alike.
                Cursor.Current = huidigeCursor;
            }
        }
        #endregion

        #region Koppeling tussen labels en controls tbv validatie
        /// <summary>
        /// Returns an empty map, so ZetTeksten gets no label-to-control pairs for validation.
        /// </summary>
        Dictionary<Label, Control> KoppelLabelsAanControls()
        {
            Dictionary<Label, Control> labelsEnControls = new Dictionary<Label, Control>();
            return labelsEnControls;
        }
        #endregion
        #region Opslaan
        void Opslaan_Click(object sender, EventArgs e)
        {
            // An empty message means the totals balance, or that no footer exists yet.
            string foutmelding = ControleerJournalisering();
            if (string.IsNullOrEmpty(foutmelding))
            {
                SlaJournaliseringOp();
            }
            else
            {
                MessageBox.Show(foutmelding, string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
            }
        }
        #endregion
        #region Toevoegen
        void Toevoegen_Click(object sender, EventArgs e)
        {
            // Opens the entry picker as a sub screen of the main window. This form does not add
            // any rows itself.
            Hoofdscherm.OpenSubscherm(Lanlerix.MdiSubSchermen.FrmKeuzeJournaalposten, true);
        }
        #endregion
        void uctrlPeriodeSelectie_PeriodeChanged(object sender, EventArgs e)
        {
            // The new path comes from the selector that raised the event, so the sender must be a
            // UctrlKlantPeriodeSelect.
            UctrlKlantPeriodeSelect uctrl = sender as UctrlKlantPeriodeSelect;
            // Reloads the source file for the newly chosen period before its entries are read.
            PCBronbestand.InlezenBestaandBestand(Hoofdscherm, Hoofdscherm.Klantrelatie ?? Hoofdscherm.Bronbestand.Klantrelatie, uctrl.HuidigBronbestandPad);
            // Copies the reloaded file's content as XML to the main screen, the same step
            // InitialiseerScherm performs.
            Hoofdscherm.InhoudBronbestandAlsXMLString = Hoofdscherm.Bronbestand.InhoudAlsXMLString;

            // A period with entries shows them. Otherwise the entry picker opens.
            if (Hoofdscherm.Journaalposten.Count > 0)
            {
                // Rebuilds every row and the footer for the new period, which discards the
                // previous period's rows.
                InitialiseerJournalisering(Hoofdscherm.Journaalposten, Hoofdscherm.Journaalpostgegevens);
            }
            else
            {
                // Deferred with BeginInvoke so the picker opens after this period-change event has
                // finished.
                BeginInvoke(new Action(() => { Hoofdscherm.OpenSubscherm(Lanlerix.MdiSubSchermen.FrmKeuzeJournaalposten, true); }));
                
            }
        }
        #endregion

        #region Interface methodes
        #region InitialiseerScherm
        /// <summary>
        /// Needs Hoofdscherm to be set, because the period list, source file and entries are all
        /// read from the main screen.
        /// </summary>
        public void InitialiseerScherm()
        {
            // Texts are set before the period list is filled and the rows are built.
            PCSchermLayout.ZetTeksten(this, validationProvider, KoppelLabelsAanControls());
            // Fills the selector from the client relation and the currently loaded source file.
            uctrlPeriodeSelectie.VulPeriodes(Hoofdscherm.Klantrelatie, Hoofdscherm.Bronbestand);
            Hoofdscherm.InhoudBronbestandAlsXMLString = Hoofdscherm.Bronbestand.InhoudAlsXMLString;
            
            InitialiseerJournalisering(Hoofdscherm.Journaalposten, Hoofdscherm.Journaalpostgegevens);
        }
        #endregion

        #region ControleScherm
        /// <summary>
        /// Always returns true, so this check never blocks the main screen.
        /// </summary>
        public bool ControleScherm()
        {
            return true;
        }
        #endregion
        #endregion

        #region Vensterrandkleur
        private void pnlKader_BorderEvent(object sender, EventArgs e)
        {
            // The content panel starts hidden in the designer and is shown once the framed panel
            // raises its border event.
            pnlJournaalpost.Visible = true;
        }
        #endregion

        #region De controls op het scherm
        #region Components
        /// <summary>
        /// Container for the validation provider and the tooltips. Dispose releases it along with
        /// the form.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        #endregion
        private System.Windows.Forms.Label lblOpslaan;
        private System.Windows.Forms.PictureBox pctbOpslaan;
        private System.Windows.Forms.Label lblToevoegen;
        private System.Windows.Forms.PictureBox pctbToevoegen;
        private Noogen.Validation.ValidationProvider validationProvider;
        private System.Windows.Forms.Label lblOpgeslagen;
        private System.Windows.Forms.PictureBox pctbOpgeslagen;
        private System.Windows.Forms.Label lblTekst;
        private System.Windows.Forms.ToolTip toolTips;
        private UctrlKlantPeriodeSelect uctrlPeriodeSelectie;
        private System.Windows.Forms.Panel pnlHeader;
        private System.Windows.Forms.FlowLayoutPanel pnlJournalisering;
        private CustomPanel pnlKader;
        private System.Windows.Forms.Panel pnlJournaalpost;

        /// <summary>
        /// Disposes the components container only on an explicit dispose, then lets the base form
        /// release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region De 'Windows Form Designer' code
        /// <summary>
        /// Designer layout. The content panel starts with Visible set to false, and pnlKader's
        /// border event later makes it visible. Both save controls and the add picture box are
        /// wired to click handlers here, but the add label is not.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmJournaliseren));
            this.validationProvider = new Noogen.Validation.ValidationProvider(this.components);
            this.toolTips = new System.Windows.Forms.ToolTip(this.components);
            this.pnlKader = new MelveNia.CustomPanel();
            this.pnlJournaalpost = new System.Windows.Forms.Panel();
            this.lblOpslaan = new System.Windows.Forms.Label();
            this.pctbOpslaan = new System.Windows.Forms.PictureBox();
            this.uctrlPeriodeSelectie = new MelveNia.UctrlKlantPeriodeSelect();
            this.pnlJournalisering = new System.Windows.Forms.FlowLayoutPanel();
            this.lblToevoegen = new System.Windows.Forms.Label();
            this.lblOpgeslagen = new System.Windows.Forms.Label();
            this.pctbOpgeslagen = new System.Windows.Forms.PictureBox();
            this.lblTekst = new System.Windows.Forms.Label();
            this.pnlHeader = new System.Windows.Forms.Panel();
            this.pctbToevoegen = new System.Windows.Forms.PictureBox();
            this.pnlKader.SuspendLayout();
            this.pnlJournaalpost.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pctbOpslaan)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctbOpgeslagen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctbToevoegen)).BeginInit();
            this.SuspendLayout();
            // 
            // validationProvider
            // 
            this.validationProvider.Icon = ((System.Drawing.Icon)(resources.GetObject("validationProvider.Icon")));
            // 
            // pnlKader
            // 
            this.pnlKader.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlKader.BackColor = System.Drawing.Color.White;
            this.pnlKader.BorderRadius = "";
            this.pnlKader.Controls.Add(this.pnlJournaalpost);
            this.pnlKader.Location = new System.Drawing.Point(13, 13);
            this.pnlKader.Name = "pnlKader";
            this.pnlKader.Size = new System.Drawing.Size(914, 586);
            this.pnlKader.TabIndex = 88;
            this.pnlKader.BorderEvent += new System.EventHandler(this.pnlKader_BorderEvent);
            // 
            // pnlJournaalpost
            // 
            this.pnlJournaalpost.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlJournaalpost.Controls.Add(this.lblOpslaan);
            this.pnlJournaalpost.Controls.Add(this.pctbOpslaan);
            this.pnlJournaalpost.Controls.Add(this.uctrlPeriodeSelectie);
            this.pnlJournaalpost.Controls.Add(this.pnlJournalisering);
            this.pnlJournaalpost.Controls.Add(this.lblToevoegen);
            this.pnlJournaalpost.Controls.Add(this.lblOpgeslagen);
            this.pnlJournaalpost.Controls.Add(this.pctbOpgeslagen);
            this.pnlJournaalpost.Controls.Add(this.lblTekst);
            this.pnlJournaalpost.Controls.Add(this.pnlHeader);
            this.pnlJournaalpost.Controls.Add(this.pctbToevoegen);
            this.pnlJournaalpost.Location = new System.Drawing.Point(0, 8);
            this.pnlJournaalpost.Name = "pnlJournaalpost";
            this.pnlJournaalpost.Size = new System.Drawing.Size(914, 570);
            this.pnlJournaalpost.TabIndex = 0;
            this.pnlJournaalpost.Visible = false;
            // 
            // lblOpslaan
            // 
            this.lblOpslaan.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblOpslaan.AutoSize = true;
            this.lblOpslaan.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblOpslaan.ForeColor = System.Drawing.Color.Black;
            this.lblOpslaan.Location = new System.Drawing.Point(778, 542);
            this.lblOpslaan.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblOpslaan.Name = "lblOpslaan";
            this.lblOpslaan.Size = new System.Drawing.Size(61, 14);
            this.lblOpslaan.TabIndex = 64;
            this.lblOpslaan.Text = "Opslaan";
            this.lblOpslaan.Click += new System.EventHandler(this.Opslaan_Click);
            // 
            // pctbOpslaan
            // 
            this.pctbOpslaan.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.pctbOpslaan.Location = new System.Drawing.Point(724, 533);
            this.pctbOpslaan.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.pctbOpslaan.Name = "pctbOpslaan";
            this.pctbOpslaan.Size = new System.Drawing.Size(172, 34);
            this.pctbOpslaan.TabIndex = 63;
            this.pctbOpslaan.TabStop = false;
            this.pctbOpslaan.Click += new System.EventHandler(this.Opslaan_Click);
            // 
            // uctrlPeriodeSelectie
            // 
            this.uctrlPeriodeSelectie.Location = new System.Drawing.Point(21, 12);
            this.uctrlPeriodeSelectie.Name = "uctrlPeriodeSelectie";
            this.uctrlPeriodeSelectie.PeriodeSelectedItem = null;
            this.uctrlPeriodeSelectie.Size = new System.Drawing.Size(420, 35);
            this.uctrlPeriodeSelectie.TabIndex = 85;
            this.uctrlPeriodeSelectie.PeriodeChanged += new System.EventHandler(this.uctrlPeriodeSelectie_PeriodeChanged);
            // 
            // pnlJournalisering
            // 
            this.pnlJournalisering.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.pnlJournalisering.AutoScroll = true;
            this.pnlJournalisering.BackColor = System.Drawing.Color.White;
            this.pnlJournalisering.Location = new System.Drawing.Point(21, 113);
            this.pnlJournalisering.Name = "pnlJournalisering";
            this.pnlJournalisering.Size = new System.Drawing.Size(875, 397);
            this.pnlJournalisering.TabIndex = 87;
            // 
            // lblToevoegen
            // 
            this.lblToevoegen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblToevoegen.AutoSize = true;
            this.lblToevoegen.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblToevoegen.ForeColor = System.Drawing.Color.Black;
            this.lblToevoegen.Location = new System.Drawing.Point(598, 542);
            this.lblToevoegen.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblToevoegen.Name = "lblToevoegen";
            this.lblToevoegen.Size = new System.Drawing.Size(79, 14);
            this.lblToevoegen.TabIndex = 66;
            this.lblToevoegen.Tag = "Wit";
            this.lblToevoegen.Text = "Toevoegen";
            // 
            // lblOpgeslagen
            // 
            this.lblOpgeslagen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblOpgeslagen.AutoSize = true;
            this.lblOpgeslagen.Location = new System.Drawing.Point(119, 535);
            this.lblOpgeslagen.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblOpgeslagen.Name = "lblOpgeslagen";
            this.lblOpgeslagen.Size = new System.Drawing.Size(83, 14);
            this.lblOpgeslagen.TabIndex = 68;
            this.lblOpgeslagen.Text = "Opgeslagen";
            // 
            // pctbOpgeslagen
            // 
            this.pctbOpgeslagen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.pctbOpgeslagen.Location = new System.Drawing.Point(21, 515);
            this.pctbOpgeslagen.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.pctbOpgeslagen.Name = "pctbOpgeslagen";
            this.pctbOpgeslagen.Size = new System.Drawing.Size(73, 54);
            this.pctbOpgeslagen.TabIndex = 67;
            this.pctbOpgeslagen.TabStop = false;
            // 
            // lblTekst
            // 
            this.lblTekst.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTekst.AutoSize = true;
            this.lblTekst.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTekst.Location = new System.Drawing.Point(21, 54);
            this.lblTekst.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblTekst.Name = "lblTekst";
            this.lblTekst.Size = new System.Drawing.Size(322, 14);
            this.lblTekst.TabIndex = 84;
            this.lblTekst.Text = "Vul bij debet en credit de gewenste bedragen in";
            // 
            // pnlHeader
            // 
            this.pnlHeader.BackColor = System.Drawing.Color.White;
            this.pnlHeader.Location = new System.Drawing.Point(21, 73);
            this.pnlHeader.Name = "pnlHeader";
            this.pnlHeader.Size = new System.Drawing.Size(875, 40);
            this.pnlHeader.TabIndex = 86;
            // 
            // pctbToevoegen
            // 
            this.pctbToevoegen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.pctbToevoegen.Location = new System.Drawing.Point(544, 533);
            this.pctbToevoegen.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.pctbToevoegen.Name = "pctbToevoegen";
            this.pctbToevoegen.Size = new System.Drawing.Size(172, 34);
            this.pctbToevoegen.TabIndex = 65;
            this.pctbToevoegen.TabStop = false;
            this.pctbToevoegen.Click += new System.EventHandler(this.Toevoegen_Click);
            // 
            // FrmJournaliseren
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.ClientSize = new System.Drawing.Size(939, 611);
            this.Controls.Add(this.pnlKader);
            this.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.Name = "FrmJournaliseren";
            this.Text = "FrmJournaliseren";
            this.pnlKader.ResumeLayout(false);
            this.pnlJournaalpost.ResumeLayout(false);
            this.pnlJournaalpost.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pctbOpslaan)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctbOpgeslagen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctbToevoegen)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
