/*
 * Drives the screen where a consolidation is read in for one period. It shows the consolidation
 * name, an actuals/budget choice, a period list and one editable row per subsidiary with a
 * percentage, a balance rate and a result rate. InitialiseerScherm builds the rows through
 * ToonDochters and fills the period list from either SQL or the file lists; selecting a period
 * then loads the stored rates of the matching consolidation file into the rows. Clicking the
 * Inlezen picture validates the fields, copies the row values into the Consolidatie held by the
 * Lanlerix parent form (Hoofdscherm) and saves the client-relation and consolidation lists.
 * Inlezen then creates, updates or reads the consolidation file and opens FrmElimineren. State is
 * shared through Hoofdscherm and the static DataUtilities and ConfigMgr members, so the form must
 * be hosted by a Lanlerix parent before InitialiseerScherm runs.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using Noogen.Validation;
using DalviVan.BC;
using ValbeVel;
using MelveVik;
using ZenriMex;
using BelvaRix;

namespace MelveNia
{
    /// <summary>
    /// Form shown inside the Lanlerix parent; ConfigMgr.LanlerixSQL selects between the SQL and the
    /// file-based path in the period, rate and read-in methods.
    /// </summary>
    public class FrmInlezenConsolidatie : Form, IFrmLanlerix
    {
        /// <summary>
        /// Both offsets are zero, so the header, row and total controls made by ToonDochters get
        /// Left 0 and the first one Top 0.
        /// </summary>
        private const int OFFSETTOP = 0;
        private const int OFFSETLINKS = 0;

        private IContainer components;
        private ValidationProvider validationProvider;
        private Label lblVerplichtVeld;
        private Label lblConsolidatieVerplicht;
        private Label lblConsolidatie;
        private TextBox txtConsolidatie;
        private Label lblInlezen;
        private PictureBox pctbInlezen;
        private ImageList imageListDataGridView;
        private Label lblPercentage;
        private Label lblKlantrelatie;
        private Label lblOmschrijving;
        private Label LblPeriode;
        private ComboBox cmbPeriodes;
        private Label lblPeriodeVerplicht;
        private RadioButton rdbBudget;
        private RadioButton rdbActuals;
        private Label lblBalanskoers;
        private Label lblResultaatkoers;
        private Label lblTeConsoliderenGegevens;
        private Label lblConsolidatieTekst;
        private FlowLayoutPanel pnlDochters;
        private Panel pnlHeader;
        private Panel pnlConsolidatie;
        private CustomPanel pnlKader;

        /// <summary>
        /// The designer controls are created first, because the style, icon and layout calls below
        /// need them to exist.
        /// </summary>
        public FrmInlezenConsolidatie()
        {
            InitializeComponent();

            // Zet de form op DoubleBuffered => hermaakt de scherm elke update En Voorkomt flikkeren
            this.SetStyle( ControlStyles.UserPaint, true );
            this.SetStyle( ControlStyles.AllPaintingInWmPaint, true );
            this.SetStyle( ControlStyles.DoubleBuffer, true );
            this.SetStyle( ControlStyles.ResizeRedraw, true );
            this.SetStyle( ControlStyles.SupportsTransparentBackColor, true );

            // Koppel de label met het bijbehorende icoontje
            Dictionary<Label, PictureBox> DictIconen = new Dictionary<Label, PictureBox>();
            DictIconen.Add( lblInlezen, pctbInlezen );

            // Scherm initialisatie
            PCSchermLayout.SchermInitialisatie( this, DictIconen, true );
            // Shows the GaVerder image in the Inlezen picture box, which acts as the button that
            // triggers Inlezen_Click.
            PCSchermLayout.ToonPlaatjeInPicturebox( this.GetType().Assembly, pctbInlezen, Plaatjes.GaVerder.ToString(), false );

            // Replaces the empty BorderRadius set in InitializeComponent with the shared corner
            // radius.
            pnlKader.BorderRadius = PCSchermLayout.CornerRadiusPanel;

            // Teken het kader
            PCSchermLayout.TekenVelden( pnlConsolidatie );

            // The Budget radio button is only visible when ConfigMgr.Budget is set; Actuals starts
            // checked from the designer, so without it the user cannot switch to budget by hand.
            rdbBudget.Visible = ConfigMgr.Budget;
        }

        public string NaamFormulier
        {
            get { return this.GetType().Name; }
        }

        /// <summary>
        /// Returns null when the parent form is not a Lanlerix; the methods below dereference it
        /// without a check.
        /// </summary>
        public Lanlerix Hoofdscherm
        {
            get
            {
                return (this.ParentForm as Lanlerix);
            }
        }

        // Alle periodes 
        // Key = leesbare periode
        // Value = bestandsnaam
        Dictionary<string, string> allePeriodes = new Dictionary<string, string>();
        /// <summary>
        /// Same key/value layout as allePeriodes, but for budget files. The value is a four-digit
        /// year, an underscore and a two-digit month, which Inlezen splits on '_' and
        /// InitialiseerScherm compares against.
        /// </summary>
        Dictionary<string, string> alleBudgetPeriodes = new Dictionary<string, string>();

        // Dictionary KoppelLabelEnTextbox
        // Maakt de labels op het scherm overeen met eigenschap van de controls
        private Dictionary<Label, Control> KoppelLabelsAanControls()
        {
            // Pairs each label with the control it describes; PCSchermLayout.ZetTeksten receives
            // this map in InitialiseerScherm.
            return new Dictionary<Label, Control>
                {
                    { lblConsolidatie, txtConsolidatie },
                    { LblPeriode, cmbPeriodes }
                };
        }

        // Verzorgt het inlezen van de administraties
        private void Inlezen()
        {
            // Bewaar de originele cursor
            Cursor CursorTemp = Cursor.Current;

            // The wait cursor is set inside try and the original cursor is restored in finally on
            // every exit. It is also restored just before each message box, so a dialog never
            // appears with the wait cursor.
            try
            {
                // De cursor verandert
                Cursor.Current = Cursors.WaitCursor;

                // Haal de geselecteerde periode op
                string Periode = null;

                // The combobox text may carry the " (*)" mark added when a consolidation file
                // already exists, so the mark is stripped before the lookup; the radio button
                // decides which dictionary is used. A null selection or an unknown key throws here
                // and ends in the catch below.
                if (rdbBudget.Checked)
                {
                    Periode = alleBudgetPeriodes[ cmbPeriodes.SelectedItem.ToString().Replace( " (*)", "" ) ];
                }
                else
                {
                    Periode = allePeriodes[ cmbPeriodes.SelectedItem.ToString().Replace( " (*)", "" ) ];
                }
                
                string Foutmelding = String.Empty;

                // Verwerk de periode
                string[] splitsPeriode = Periode.Split( '_' );
                // The value is split on '_': a value made of a year, "_" and "07" gives the year
                // in splitsPeriode[0] and "07" in splitsPeriode[1], which parses to month 7.
                int _jaar = int.Parse( splitsPeriode[0] );
                int _maand = int.Parse( splitsPeriode[1] );

                ConsolidatieBestand BestandsControle = null;

                // In SQL mode the file object is built from its path, and the current row rates
                // are saved with Opslaan_Koersen_SQL before Inlezen is called on the same object.
                if (ConfigMgr.LanlerixSQL)
                {
                    BestandsControle = new ConsolidatieBestand( DirectoryMgr.VolledigPadVanConsolidatieBestand( Hoofdscherm.Consolidatie.ConsolidatieNaam, _maand, _jaar, rdbBudget.Checked ) );
                    BestandsControle.Koersen = new LDictionary<string, ConsolidatieBestand.Koers>();

                    // Haal de koersen op uit de form
                    foreach (Control controlDochter in pnlDochters.Controls)
                    {
                        UctrlDochter Dochter = controlDochter as UctrlDochter;

                        // Only controls of type Rij are taken, so the total (Voet) control in
                        // pnlDochters is skipped.
                        if (Dochter != null && Dochter.UctrlType == uctrlType.Rij)
                        {
                            string Klantrelatie = Dochter.Handelsnaam;
                            ConsolidatieBestand.Koers Koers = new ConsolidatieBestand.Koers();

                            if (rdbActuals.Checked)
                            {
                                Koers.Percentage = Dochter.Percentage;
                                Koers.Balanskoers = Dochter.Balanskoers;
                                Koers.Resultaatkoers = Dochter.Resultaatkoers;
                            }

                            if (rdbBudget.Checked)
                            {
                                Koers.Percentage = Dochter.Percentage;
                                Koers.Balanskoers = Dochter.Balanskoers;
                                Koers.Resultaatkoers = Dochter.Resultaatkoers;
                            }

                            // Keyed by Handelsnaam; two rows with the same Handelsnaam make Add
                            // throw, and the catch below turns that into the general error
                            // message.
                            BestandsControle.Koersen.Add( Klantrelatie, Koers );
                        }
                    }

                    BestandsControle.Opslaan_Koersen_SQL();

                    BestandsControle.Inlezen();
                }
                else
                {
                    // In file mode an existing file is read and the user is asked whether to
                    // rebuild it; the default button is No.
                    if (DirectoryMgr.ConsolidatieBestandBestaat( Hoofdscherm.Consolidatie.ConsolidatieNaam, _maand, _jaar, rdbBudget.Checked ))
                    {
                        BestandsControle = new ConsolidatieBestand( DirectoryMgr.VolledigPadVanConsolidatieBestand( Hoofdscherm.Consolidatie.ConsolidatieNaam, _maand, _jaar, rdbBudget.Checked ) );
                        BestandsControle.Inlezen();

                        // Genereer melding dat bestand al bestaat
                        string Vraag = Taalmodule.GetInstance().Melding( NaamFormulier, "Inlezen_BestaandConsolidatieBestand" );
                        // "@@" in the message text is replaced by month and year; month 7 gives "7
                        // - " followed by the year.
                        Vraag = Vraag.Replace( "@@", _maand.ToString() + " - " + _jaar.ToString() );

                        // Zet de cursor weer op default
                        Cursor.Current = CursorTemp;

                        // Bericht
                        if (MessageBox.Show( Vraag, string.Empty, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2, 0 ) == DialogResult.Yes)
                        {
                            // Wijs de saldi toe adhv van de mutaties
                            Foutmelding = ConsolidatiebestandFactory.GetInstance().Wijzigen( Hoofdscherm.Consolidatie, BestandsControle, _maand, _jaar, rdbBudget.Checked );
                            // Only on Yes is the file recomputed from the mutations and saved. On
                            // No, BestandsControle still holds the file as read and Foutmelding
                            // stays empty, so the flow below continues to the next screen with the
                            // existing file.
                            BestandsControle.Opslaan();
                        }
                    }
                    else
                    {
                        // Het bestand is nog niet aangemaakt
                        // Vul deze vanuit de mutaties
                        BestandsControle = ConsolidatiebestandFactory.GetInstance().Aanmaken( Hoofdscherm.Consolidatie, _maand, _jaar, out Foutmelding, rdbBudget.Checked );

                        // Aanmaken can return null. Then nothing is saved, and its message is
                        // shown below.
                        if (BestandsControle != null)
                        {
                            BestandsControle.Opslaan();
                        }
                    }
                }

                // A non-empty Foutmelding or a null file stops here. The factory's own message is
                // shown when present, otherwise the general Inlezen_Exception text.
                if (!string.IsNullOrEmpty( Foutmelding ) || BestandsControle == null)
                {
                    Cursor.Current = CursorTemp;
                    MessageBox.Show( string.IsNullOrEmpty( Foutmelding ) ? Taalmodule.GetInstance().Foutmelding( NaamFormulier, "Inlezen_Exception" ) : Foutmelding, string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Stop, MessageBoxDefaultButton.Button1, 0 );
                    return;
                }

                // Hands the file to the parent form; InitialiseerScherm reads it back from there
                // to preselect the period when this screen is shown again.
                Hoofdscherm.Consolidatiebestand = BestandsControle;
                Hoofdscherm.VorigeMenuKnop = "4";

                // Ga door naar het volgende scherm
                Hoofdscherm.OpenSubscherm( Lanlerix.MdiSubSchermen.FrmElimineren, true );
            }
            catch (Exception ex)
            {
                // Log de fout
                Logger.Write( ex.ToString() );

                // Laat een melding zien
                string _foutmelding = Taalmodule.GetInstance().Foutmelding( NaamFormulier, "Inlezen_Exception" );

                // Zet de cursor weer op default
                Cursor.Current = CursorTemp;

                // Toon de melding
                MessageBox.Show( _foutmelding, string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Stop, MessageBoxDefaultButton.Button1, 0 );
            }
            finally
            {
                // Zet de cursor weer op default
                Cursor.Current = CursorTemp;
            }            
        }

        // Vul de periodes in adhv van de consolidatienaam
        private void ZetPeriodesInComboBox()
        {
            // Each branch rebuilds allePeriodes or alleBudgetPeriodes and the combobox items
            // before the rows are reset below.
            if (ConfigMgr.LanlerixSQL)
            {
                ZetPeriodesInComboBox_SQL();
            }
            else
            {
                ZetPeriodesInComboBox_XML();
            }

            //Zet alle percentage, balanskoers en resultaatkoers naar 1 bij het verversen van de periode
            foreach (Control control in pnlDochters.Controls)
            {
                UctrlDochter Dochter = control as UctrlDochter;
                if (Dochter != null && Dochter.UctrlType == uctrlType.Rij)
                {
                    // Resets each row to 100 percent and rates of 1 whenever the period list is
                    // rebuilt; stored rates come back only when a period is selected, through
                    // cmbPeriodes_SelectedIndexChanged.
                    Dochter.Percentage = 100;
                    Dochter.Balanskoers = 1;
                    Dochter.Resultaatkoers = 1;
                }
            }
        }

        // Vul de periodes in adhv van de consolidatienaam (SQL)
        private void ZetPeriodesInComboBox_SQL()
        {
            // Items are cleared before the name check, so an empty consolidation name leaves an
            // empty list while both dictionaries keep their previous content.
            cmbPeriodes.Items.Clear();

            if (string.IsNullOrEmpty( txtConsolidatie.Text )) return;

            allePeriodes.Clear();
            alleBudgetPeriodes.Clear();

            // Only the type matching the radio button is read, so each call fills just one of the
            // two dictionaries.
            ConsolidatiebestandPadLijst BestandLijst = new ConsolidatiebestandPadLijst();

            // Alle ACTUALS
            if (rdbActuals.Checked)
            {
                BestandLijst.Consolidatie = Hoofdscherm.Consolidatie;
                BestandLijst.Inlezen( ValbeVel.ConsolidatieBestand.BestandType.ACTUALS );

                // The pairs are copied so that Inlezen and cmbPeriodes_SelectedIndexChanged can
                // map the shown text back to its value.
                List<KeyValuePair<string, string>> periodes = BestandLijst.LijstMetBeschikbarePeriodes.ToList();
                periodes.ForEach(x => allePeriodes.Add(x.Key, x.Value));
            }

            // Alle BUDGET
            else
            {
                BestandLijst.Consolidatie = Hoofdscherm.Consolidatie;
                BestandLijst.Inlezen( ValbeVel.ConsolidatieBestand.BestandType.BUDGET );

                List<KeyValuePair<string, string>> periodes = BestandLijst.LijstMetBeschikbarePeriodes.ToList();
                periodes.ForEach(x => alleBudgetPeriodes.Add(x.Key, x.Value));
            }

            // Vul de combobox
            cmbPeriodes.Items.Clear();            
            // In SQL mode the keys are added in the order the list returns them, without sorting
            // and without the " (*)" mark.
            cmbPeriodes.Items.AddRange(BestandLijst.LijstMetBeschikbarePeriodes.Keys.ToArray());

            if (cmbPeriodes.Items.Count == 0)
            {
                // With no periods, SelectedIndex is set to -1 and an empty item is added and
                // removed again, leaving the list empty with no selection.
                cmbPeriodes.SelectedIndex = -1;
                cmbPeriodes.Items.Add( "" );
                cmbPeriodes.Items.RemoveAt( 0 );
            }
        }

        // Vul de periodes in adhv van de consolidatienaam (XML)
        private void ZetPeriodesInComboBox_XML()
        {
            // Both dictionaries are rebuilt on every call, for actuals and for budget, although
            // only one of them is shown.
            allePeriodes.Clear();
            alleBudgetPeriodes.Clear();

            // Each subsidiary of the consolidation is matched to its client relation by
            // Handelsnaam; a subsidiary without a match adds no periods.
            for (int index = 0; index < Hoofdscherm.Consolidatie.Dochters.Count; index++)
            {
                Klantrelatie klantrelatie = Hoofdscherm.KlantrelatieLijst.Where( x => x.Handelsnaam == Hoofdscherm.Consolidatie.Dochters.Keys[index].Handelsnaam ).FirstOrDefault();

                if (klantrelatie != null)
                {
                    // A subsidiary without Consolidatie_ID contributes the periods of its source
                    // files. One with a Consolidatie_ID is itself a consolidation and contributes
                    // the periods of that consolidation's files.
                    if (string.IsNullOrEmpty( klantrelatie.Consolidatie_ID ))
                    {
                        BronbestandPadLijst BestandLijst = new BronbestandPadLijst( klantrelatie );

                        if (BestandLijst.Inlezen())
                        {
                            IEnumerable<string> periodes = (from k in BestandLijst.LijstMetBeschikbarePeriodes.Keys
                                                            select k);

                            foreach (string periodeKey in periodes)
                            {
                                // The ContainsKey check merges the periods of all subsidiaries:
                                // the first subsidiary that offers a period decides its value, and
                                // later duplicates are ignored.
                                if (!allePeriodes.ContainsKey( periodeKey ))
                                {
                                    allePeriodes.Add( periodeKey, BestandLijst.LijstMetBeschikbarePeriodes[periodeKey] );
                                }
                            }
                        }
                    }
                    else
                    {
                        ConsolidatiebestandPadLijst BestandLijst = new ConsolidatiebestandPadLijst( klantrelatie.Consolidatie_ID );

                        if (BestandLijst.Inlezen())
                        {
                            IEnumerable<string> periodes = (from k in BestandLijst.LijstMetBeschikbarePeriodes.Keys
                                                            select k);

                            foreach (string periodeKey in periodes)
                            {
                                if (!allePeriodes.ContainsKey( periodeKey ))
                                {
                                    allePeriodes.Add( periodeKey, BestandLijst.LijstMetBeschikbarePeriodes[periodeKey] );
                                }
                            }
                        }
                    }

                    // Budget periods are gathered for every matched subsidiary, whatever its type,
                    // with the same first-wins merge.
                    BudgetbestandPadLijst BestandLijstBudget = new BudgetbestandPadLijst( klantrelatie, Hoofdscherm.KlantrelatieLijst, DataUtilities.Consolidatielijst );

                    if (BestandLijstBudget.Inlezen())
                    {
                        IEnumerable<string> periodes = (from periode in BestandLijstBudget.LijstMetBeschikbarePeriodes.Keys
                                                        select periode);

                        foreach (string periode in periodes)
                        {
                            if (!alleBudgetPeriodes.ContainsKey( periode ))
                            {
                                alleBudgetPeriodes.Add( periode, BestandLijstBudget.LijstMetBeschikbarePeriodes[periode] );
                            }
                        }
                    }
                }
            }

            cmbPeriodes.Items.Clear();

            // Vul de combobox
            if (rdbActuals.Checked && allePeriodes.Count > 0)
            {
                // Ordered by value descending. The value is a year followed by a two-digit month,
                // so string order equals time order and the newest period comes first. Each shown
                // key gets " (*)" when a consolidation file already exists for that year
                // (Substring(0, 4)) and month (Substring(5, 2)).
                var TempPeriodes = from k in allePeriodes
                                   orderby (k.Value) descending
                                   select new Weergavewaarde<string>(k.Key + (DirectoryMgr.ConsolidatieBestandBestaat(Hoofdscherm.Consolidatie.ConsolidatieNaam, int.Parse( k.Value.Substring( 5, 2 ) ), int.Parse( k.Value.Substring( 0, 4 ) ), rdbBudget.Checked ) ? " (*)" : ""));

                if (cmbPeriodes.Items.Count > 0)
                {
                    cmbPeriodes.Items.Clear();
                }

                cmbPeriodes.Items.AddRange( (from x in TempPeriodes select x.Omschrijving).ToArray() );
            }
            else if (rdbBudget.Checked && alleBudgetPeriodes.Count > 0)
            {
                // Same build for budget; rdbBudget.Checked is true here, so the existence check
                // looks for the budget file.
                var TempPeriodes = from k in alleBudgetPeriodes
                                   orderby (k.Value) descending
                                   select new Weergavewaarde<string>(k.Key + (DirectoryMgr.ConsolidatieBestandBestaat(Hoofdscherm.Consolidatie.ConsolidatieNaam, int.Parse( k.Value.Substring( 5, 2 ) ), int.Parse( k.Value.Substring( 0, 4 ) ), rdbBudget.Checked ) ? " (*)" : ""));

                cmbPeriodes.Items.AddRange( (from x in TempPeriodes select x.Omschrijving).ToArray() );
            }

            // Same empty-list handling as in ZetPeriodesInComboBox_SQL.
            if (cmbPeriodes.Items.Count == 0)
            {
                cmbPeriodes.SelectedIndex = -1;
                cmbPeriodes.Items.Add( "" );
                cmbPeriodes.Items.RemoveAt( 0 );
            }
        }

        // Verwerk de periode
        private void Inlezen_Click( object sender, EventArgs e )
        {
            // Stops when a required field is empty; both the name and the period carry a required
            // rule set in InitializeComponent.
            if (!PCSchermLayout.ValideerControls( validationProvider ))
            {
                return;
            }

            foreach (Control control in pnlDochters.Controls)
            {
                UctrlDochter Dochter = control as UctrlDochter;

                if (Dochter != null && Dochter.UctrlType == uctrlType.Rij)
                {
                    // Each row is matched to its entry in Consolidatie.Dochters by Handelsnaam;
                    // the entry's Value holds the percentage and its Key holds the client relation
                    // with the rates.
                    KeyValueComb<Klantrelatie, decimal> dochter = Hoofdscherm.Consolidatie.Dochters.Where( x => x.Key.Handelsnaam == Dochter.Handelsnaam ).FirstOrDefault();
                    if (dochter != null)
                    {
                        dochter.Value = Dochter.Percentage;
                        dochter.Key.BalansKoers = Dochter.Balanskoers;
                        dochter.Key.ResultaatKoers = Dochter.Resultaatkoers;

                        // The row whose Omschrijving box is set becomes the source of
                        // descriptions; when several are set, the last one in panel order wins.
                        if (Dochter.Omschrijving)
                        {
                            Hoofdscherm.Consolidatie.OvernemenOmschrVanKlant = Dochter.Handelsnaam;
                        }

                        // Onthoud de koersen gewijzigd in de UI in het onderliggende klantrelatiebestand                        
                        Klantrelatie klantrelatie = Hoofdscherm.KlantrelatieLijst.ZoekKlantrelatieOpNaam( Dochter.Handelsnaam );

                        if (klantrelatie != null)
                        {
                            // In file mode the rates are also written to the client relation in
                            // KlantrelatieLijst, which is saved below. In SQL mode they are not;
                            // there, rates are stored per file in Inlezen through
                            // Opslaan_Koersen_SQL.
                            if (!ConfigMgr.LanlerixSQL)
                            {
                                klantrelatie.BalansKoers = Dochter.Balanskoers;
                                klantrelatie.ResultaatKoers = Dochter.Resultaatkoers;
                            }

                            // AantalPeriodes and StartPeriode are taken from KlantrelatieLijst,
                            // overwriting those on the consolidation's copy.
                            dochter.Key.AantalPeriodes = klantrelatie.AantalPeriodes;
                            dochter.Key.StartPeriode = klantrelatie.StartPeriode;
                        }
                    }
                }
            }

            Hoofdscherm.KlantrelatieLijst.Opslaan();

            if (ConfigMgr.LanlerixSQL)
            {
                // ConsolidatieNaam already follows the text box through
                // txtConsolidatie_TextChanged, so the remembered name is the only record of the
                // old name. It is used here to rename the stored consolidation before it is
                // overwritten below.
                if (!string.IsNullOrEmpty( ValbeVel.DataUtilities.OnthoudenConsolidatienaam ))
                {
                    ValbeVel.DataUtilities.Consolidatielijst.Wijzigen_Consolidatienaam_SQL( ValbeVel.DataUtilities.OnthoudenConsolidatienaam, txtConsolidatie.Text );
                    Hoofdscherm.Consolidatie.ConsolidatieNaam = txtConsolidatie.Text;
                }
            }

            // The remembered name is updated in both modes; in file mode this makes the name box
            // read-only the next time InitialiseerScherm runs.
            ValbeVel.DataUtilities.OnthoudenConsolidatienaam = txtConsolidatie.Text;

            // Vul de LDictionary met daarin de klantrelaties
            if (!ConfigMgr.LanlerixSQL)
            {
                // In file mode each subsidiary key is replaced by the instance from
                // KlantrelatieLijst with the same Id, so the consolidation refers to the objects
                // just updated and saved.
                for (int i = 0; i < Hoofdscherm.Consolidatie.Dochters.Count(); i++)
                {
                    if (Hoofdscherm.KlantrelatieLijst.Where( x => x.Id == Hoofdscherm.Consolidatie.Dochters[i].Key.Id ).FirstOrDefault() != null)
                    {
                        Hoofdscherm.Consolidatie.Dochters[i].Key = Hoofdscherm.KlantrelatieLijst.Where( x => x.Id == Hoofdscherm.Consolidatie.Dochters[i].Key.Id ).FirstOrDefault();
                    }
                }
            }

            // Voeg de consolidatie toe aan de lijst met consolidaties    
            Consolidatie consolidatieToegevoegd = DataUtilities.Consolidatielijst.ZoekConsolidatieOpNaam( Hoofdscherm.Consolidatie.ConsolidatieNaam );
            // A consolidation with this name is added when new, otherwise replaced at the same
            // index.
            if (consolidatieToegevoegd == null)
            {
                DataUtilities.Consolidatielijst.Add( Hoofdscherm.Consolidatie );
            }
            else
            {
                DataUtilities.Consolidatielijst[DataUtilities.Consolidatielijst.IndexOf( consolidatieToegevoegd )] = Hoofdscherm.Consolidatie;

                // Compares against the snapshot taken in cmbPeriodes_SelectedIndexChanged. On
                // Cancel the method returns after the in-memory replacement above, but before
                // Consolidatielijst.Opslaan and before reading in.
                if (Hoofdscherm.Consolidatie.SamenstellingIsGewijzigd( Hoofdscherm.InhoudConsolidatieAlsXMLString ))
                {
                    // geeft aan dat de cons is gewijzigd en wil je verdergaan
                    if (MessageBox.Show( Taalmodule.GetInstance().Melding( NaamFormulier, "wijzigen_consolidatie" ), string.Empty, MessageBoxButtons.OKCancel, MessageBoxIcon.Question ) != DialogResult.OK)
                    {
                        return;
                    }
                }
            }

            DataUtilities.Consolidatielijst.Opslaan();

            // Inlezen
            pctbInlezen.Visible = false;
            // The Inlezen picture is hidden while Inlezen runs and shown again afterwards; Inlezen
            // catches its own exceptions, so control returns here.
            Inlezen();
            pctbInlezen.Visible = true;
        }

        //initialiesatie van dit scherm
        public void InitialiseerScherm()
        {
            // Zet de teksten in het scherm
            PCSchermLayout.ZetTeksten( this, validationProvider, KoppelLabelsAanControls() );

            // richt de velden in met de gegevens van het consolidatieobject
            txtConsolidatie.Text = Hoofdscherm.Consolidatie.ConsolidatieNaam;
            // The name can always be edited in SQL mode; in file mode it can be edited only while
            // no consolidation name has been remembered yet.
            txtConsolidatie.ReadOnly = !ConfigMgr.LanlerixSQL && !string.IsNullOrEmpty( DataUtilities.OnthoudenConsolidatienaam );

            // Rows are built before the periods, because ZetPeriodesInComboBox resets the rates of
            // the rows already in pnlDochters.
            ToonDochters();

            ZetPeriodesInComboBox();

            if (Hoofdscherm.Consolidatiebestand != null)
            {
                // A budget file is recognised by the "\\Budgetbestanden\\" folder in its path.
                // Changing the radio button fires rdbActualsBudget_CheckedChanged, which rebuilds
                // the period list for that type.
                rdbBudget.Checked = Hoofdscherm.Consolidatiebestand.VolledigPad.Contains("\\Budgetbestanden\\");
                // Builds the same year_month form as the dictionary values; month 7 becomes "07"
                // through the "00" format.
                string periode = Hoofdscherm.Consolidatiebestand.Jaar + "_" + Hoofdscherm.Consolidatiebestand.Maand.ToString("00");

                KeyValuePair<string, string> periodepair = new KeyValuePair<string, string>();

                if (rdbBudget.Checked)
                {
                    periodepair = alleBudgetPeriodes.Where(x => x.Value == periode).FirstOrDefault();
                }
                else
                {
                    periodepair = allePeriodes.Where(x => x.Value == periode).FirstOrDefault();
                }

                // When no value matches, periodepair is the default pair with a null Key.
                string naam = periodepair.Key;

                // In file mode the file exists, so its combobox entry carries the " (*)" mark and
                // the name must include it to match.
                if (!ConfigMgr.LanlerixSQL)
                {
                    naam += " (*)";
                }

                // Comparing with a default pair tells whether a match was found. Only then is the
                // item selected, which fires cmbPeriodes_SelectedIndexChanged and loads the stored
                // rates.
                if (!periodepair.Equals(new KeyValuePair<string, string>()))
                {
                    cmbPeriodes.SelectedItem = naam;
                }
            }
        }

        // Controleer of velden ingevuld zijn
        public bool ControleScherm()
        {
            // Always reports the screen as complete; required fields are checked in Inlezen_Click
            // instead.
            return true;
        }

        /// <summary>
        /// Loads the rates stored in the consolidation file of the chosen period into the rows and
        /// into Consolidatie.Dochters, then snapshots the consolidation for the change check in
        /// Inlezen_Click.
        /// </summary>
        private void cmbPeriodes_SelectedIndexChanged( object sender, EventArgs e )
        {
            string selperiode = "";

            if (rdbBudget.Checked)
            {
                // selperiode is a fragment of the file path: "Consolidatie_" plus the year_month
                // value, with the budget folder in front for budget files.
                selperiode = "\\Budgetbestanden\\Consolidatie_" + alleBudgetPeriodes[cmbPeriodes.SelectedItem.ToString().Replace(" (*)", "")];
            }
            else
            {
                selperiode = "Consolidatie_" + allePeriodes[cmbPeriodes.SelectedItem.ToString().Replace(" (*)", "")];
            }

            if (!string.IsNullOrEmpty( selperiode ))
            {
                string consolidatienaam = txtConsolidatie.Text;


                // In SQL mode the remembered name is used instead of the text box, whose text may
                // have been edited.
                if (ConfigMgr.LanlerixSQL)
                {
                    consolidatienaam = DataUtilities.OnthoudenConsolidatienaam;
                }

                // Nothing is loaded when no consolidation with that name exists in
                // Consolidatielijst.
                if (DataUtilities.Consolidatielijst.Any(x => x.ConsolidatieNaam == consolidatienaam))
                {
                    // Vul de consolidatiebestaden in
                    ConsolidatiebestandPadLijst consBestPadLijst = new ConsolidatiebestandPadLijst( consolidatienaam );
                    consBestPadLijst.Inlezen();

                    if (rdbBudget.Checked)
                    {
                        // For budget the list is read a second time with true, after the plain
                        // read above.
                        consBestPadLijst.Inlezen(true);
                    }

                    if (consBestPadLijst.BeschikbareBronbestanden.Count() > 0)
                    {
                        // Pak de eerste ConsolidatieBestand met het geselecteerde jaar en maand
                        string consolidatieBestand = consBestPadLijst.BeschikbareBronbestanden.Where(x => x.Contains(selperiode)).FirstOrDefault();
                        if (string.IsNullOrEmpty(consolidatieBestand))
                        {
                            // When no path contains selperiode, the path that sorts first in
                            // descending string order is used instead.
                            consolidatieBestand = consBestPadLijst.BeschikbareBronbestanden.OrderByDescending(x => x).First();
                        }

                        ConsolidatieBestand consBes = new ConsolidatieBestand( consolidatieBestand );
                        // SQL mode reads only the rates for the chosen type; file mode reads the
                        // whole file.
                        if (ConfigMgr.LanlerixSQL)
                        {
                            consBes.BestandsType = ConsolidatieBestand.BestandType.ACTUALS;

                            if (rdbBudget.Checked)
                            {
                                consBes.BestandsType = ConsolidatieBestand.BestandType.BUDGET;
                            }

                            consBes.Inlezen_Koersen_SQL();
                        }
                        else
                        {
                            consBes.Inlezen();
                        }

                        // Ga alle dochters na of de koers wel goed overwogen wordt
                        foreach (Control control in pnlDochters.Controls)
                        {
                            UctrlDochter Dochter = control as UctrlDochter;

                            if (Dochter != null && Dochter.UctrlType == uctrlType.Rij)
                            {
                                string klantrelatie = Dochter.Handelsnaam;

                                // Rows whose Handelsnaam is not in the file's Koersen keep their
                                // current values.
                                if (consBes.Koersen != null && consBes.Koersen.ContainsKey( klantrelatie ))
                                {
                                    Dochter.Percentage = consBes.Koersen[klantrelatie].Percentage;
                                    Dochter.Balanskoers = consBes.Koersen[klantrelatie].Balanskoers;
                                    Dochter.Resultaatkoers = consBes.Koersen[klantrelatie].Resultaatkoers;

                                    KeyValueComb<Klantrelatie, decimal> dochter = Hoofdscherm.Consolidatie.Dochters.Where( x => x.Key.Handelsnaam == klantrelatie ).FirstOrDefault();
                                    if (dochter != null)
                                    {
                                        dochter.Value = Dochter.Percentage;
                                        dochter.Key.BalansKoers = Dochter.Balanskoers;
                                        dochter.Key.ResultaatKoers = Dochter.Resultaatkoers;
                                    }
                                }
                            }
                        }

                        // Zet het oorspronkelijke consolidatiebestand om naar een string
                        Hoofdscherm.InhoudConsolidatieAlsXMLString = Hoofdscherm.Consolidatie.InhoudAlsXMLString;
                    }

                    // Zet de koers om naar de dezelfde valuta als het administratiebestand
                    if (ConfigMgr.Types.Contains( ConfigMgr.LicentieType.VulKoersVanuitDeJuisteValuta ))
                    {
                        // With the VulKoersVanuitDeJuisteValuta licence type, each row's rates are
                        // recalculated through Bereken_MW_koers, with true for the balance rate
                        // and false for the result rate. This runs even when no file was found
                        // above.
                        foreach (Control control in pnlDochters.Controls)
                        {
                            UctrlDochter Dochter = control as UctrlDochter;

                            if (Dochter != null && Dochter.UctrlType == uctrlType.Rij)
                            {
                                string klantrelatie = Dochter.Handelsnaam;

                                // Bepaal het jaar enzo
                                string[] tempPeriode = selperiode.Split('_');
                                // Splitting selperiode on '_' puts the year at index 1 and the
                                // month at index 2, because neither "Consolidatie" nor the budget
                                // folder prefix contains an underscore; a trailing "_07" gives
                                // month 7.
                                int jaar = int.Parse(tempPeriode[1]);
                                int maand = int.Parse(tempPeriode[2]);

                                Klantrelatie dochter = DataUtilities.Klantrelatielijst.Where(x => x.Handelsnaam == klantrelatie).FirstOrDefault();

                                // Zet  de koers om taar de juisteaggregatietabel aanwezig is
                                Dochter.Balanskoers = DataUtilities.Bereken_MW_koers(dochter, jaar, maand, Dochter.Balanskoers, true);
                                Dochter.Resultaatkoers = DataUtilities.Bereken_MW_koers(dochter, jaar, maand, Dochter.Resultaatkoers, false);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Adds a header (Kop) control to pnlHeader, then to pnlDochters one Rij control per
        /// subsidiary with a known client relation, followed by a total (Voet) control.
        /// </summary>
        private void ToonDochters()
        {
            // Layout stays suspended while controls are cleared and added, and is resumed with
            // true at the end.
            this.SuspendLayout();

            pnlDochters.Controls.Clear();

            UctrlDochter Dochter = null;
            int PosY = 0;

            // Kop
            Dochter = new UctrlDochter(uctrlType.Kop, 0);
            Dochter.Left = OFFSETLINKS;
            Dochter.Top = PosY;
            pnlHeader.Controls.Add( Dochter );

            // Rij
            for (int i = 0; i < Hoofdscherm.Consolidatie.Dochters.Count; i++)
            {
                // Wijzig PosY
                if (Dochter != null)
                {
                    // Each new control is placed at the Bottom of the previous one, starting below
                    // the header.
                    PosY = Dochter.Bottom;
                }                

                // Rij
                Dochter = new UctrlDochter(uctrlType.Rij, i);
                // The consolidation's copy only supplies the Handelsnaam; the displayed rates come
                // from DataUtilities.Klantrelatielijst, and a subsidiary with no match there gets
                // no row.
                Klantrelatie klantrelatie = Hoofdscherm.Consolidatie.Dochters[i].Key;
                
                // Haal de percentages uit de Consolidatie voor het invul scherm
                klantrelatie = DataUtilities.Klantrelatielijst.Where(x => x.Handelsnaam == klantrelatie.Handelsnaam).FirstOrDefault();

                // Voer in mits het niet NULL is
                // Betekent dat ieu niet meer bestaat / gewijzigd is
                if (klantrelatie != null)
                {
                    Dochter.Left = OFFSETLINKS;
                    Dochter.Top = PosY;

                    Dochter.Handelsnaam = klantrelatie.Handelsnaam;
                    Dochter.Naam = klantrelatie.Handelsnaam_Rapportage;
                    // The percentage comes from the consolidation entry, while the rates come from
                    // the client relation.
                    Dochter.Percentage = Hoofdscherm.Consolidatie.Dochters[i].Value;
                    Dochter.Balanskoers = klantrelatie.BalansKoers;
                    Dochter.Resultaatkoers = klantrelatie.ResultaatKoers;
                    // Only the row named in OvernemenOmschrVanKlant gets its Omschrijving box set.
                    Dochter.Omschrijving = Hoofdscherm.Consolidatie.OvernemenOmschrVanKlant == klantrelatie.Handelsnaam;
                    Dochter.Consolidatie = !string.IsNullOrEmpty( klantrelatie.Consolidatie_ID );
                    Dochter.Verwijderd = klantrelatie.Verwijderd;
                    // Each row receives the panel it lives in and the parent form.
                    Dochter.pnlDochters = pnlDochters;

                    Dochter.Hoofdscherm = Hoofdscherm;

                    pnlDochters.Controls.Add( Dochter );
                }                
            }

            // Wijzig PosY
            if (Dochter != null)
            {
                PosY = Dochter.Bottom;
            }

            // Totaal
            Dochter = new UctrlDochter(uctrlType.Voet, 0);
            // The total row is added last, so it follows every subsidiary row.
            Dochter.Left = OFFSETLINKS;
            Dochter.Top = PosY;
            Dochter.Hoofdscherm = Hoofdscherm;

            pnlDochters.Controls.Add( Dochter );

            this.ResumeLayout( true );

            // Voorkom horizontale scrollbar
            pnlDochters.AutoScroll = false;
            // AutoScroll is switched off while the horizontal bar is zeroed, disabled and hidden,
            // then switched on again, leaving only vertical scrolling.
            pnlDochters.HorizontalScroll.Maximum = 0;
            pnlDochters.HorizontalScroll.Enabled = false;
            pnlDochters.HorizontalScroll.Visible = false;
            pnlDochters.AutoScroll = true;
        }

        /// <summary>
        /// Wired only to rdbActuals.CheckedChanged. Both radio buttons share pnlConsolidatie, so
        /// switching either one changes rdbActuals.Checked and this handler runs on every switch.
        /// </summary>
        private void rdbActualsBudget_CheckedChanged( object sender, EventArgs e )
        {

            ZetPeriodesInComboBox();
        }

        //event voor wijzigen Consolidatie
        private void txtConsolidatie_TextChanged( object sender, EventArgs e )
        {
            // Keeps the consolidation name in step with each edit, including when
            // InitialiseerScherm sets the text.
            Hoofdscherm.Consolidatie.ConsolidatieNaam = this.txtConsolidatie.Text;
        }

        /// <summary>
        /// pnlConsolidatie starts hidden in InitializeComponent and is shown only when pnlKader
        /// raises BorderEvent.
        /// </summary>
        private void pnlKader_BorderEvent( object sender, EventArgs e )
        {
            pnlConsolidatie.Visible = true;
        }        

        /// <summary>
        /// Disposes the designer container, which owns the validation provider and the image list.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        /// <summary>
        /// Designer layout: txtConsolidatie and cmbPeriodes get required validation rules, and
        /// rdbActuals starts checked. cmbPeriodes is a drop-down list, so only listed periods can
        /// be chosen, and pnlConsolidatie starts hidden inside pnlKader.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( FrmInlezenConsolidatie ) );
            Noogen.Validation.ValidationRule validationRule1 = new Noogen.Validation.ValidationRule();
            Noogen.Validation.ValidationRule validationRule2 = new Noogen.Validation.ValidationRule();
            this.validationProvider = new Noogen.Validation.ValidationProvider( this.components );
            this.txtConsolidatie = new System.Windows.Forms.TextBox();
            this.cmbPeriodes = new System.Windows.Forms.ComboBox();
            this.pnlHeader = new System.Windows.Forms.Panel();
            this.pnlDochters = new System.Windows.Forms.FlowLayoutPanel();
            this.lblConsolidatieTekst = new System.Windows.Forms.Label();
            this.lblTeConsoliderenGegevens = new System.Windows.Forms.Label();
            this.rdbBudget = new System.Windows.Forms.RadioButton();
            this.rdbActuals = new System.Windows.Forms.RadioButton();
            this.lblPeriodeVerplicht = new System.Windows.Forms.Label();
            this.LblPeriode = new System.Windows.Forms.Label();
            this.lblConsolidatieVerplicht = new System.Windows.Forms.Label();
            this.lblConsolidatie = new System.Windows.Forms.Label();
            this.lblVerplichtVeld = new System.Windows.Forms.Label();
            this.lblInlezen = new System.Windows.Forms.Label();
            this.pctbInlezen = new System.Windows.Forms.PictureBox();
            this.imageListDataGridView = new System.Windows.Forms.ImageList( this.components );
            this.lblPercentage = new System.Windows.Forms.Label();
            this.lblKlantrelatie = new System.Windows.Forms.Label();
            this.lblOmschrijving = new System.Windows.Forms.Label();
            this.lblBalanskoers = new System.Windows.Forms.Label();
            this.lblResultaatkoers = new System.Windows.Forms.Label();
            this.pnlConsolidatie = new System.Windows.Forms.Panel();
            this.pnlKader = new CustomPanel();
            ((System.ComponentModel.ISupportInitialize)(this.pctbInlezen)).BeginInit();
            this.pnlConsolidatie.SuspendLayout();
            this.pnlKader.SuspendLayout();
            this.SuspendLayout();
            // 
            // validationProvider
            // 
            this.validationProvider.Icon = ((System.Drawing.Icon)(resources.GetObject( "validationProvider.Icon" )));
            // 
            // txtConsolidatie
            // 
            this.txtConsolidatie.Font = new System.Drawing.Font( "Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)) );
            this.txtConsolidatie.Location = new System.Drawing.Point( 242, 12 );
            this.txtConsolidatie.Margin = new System.Windows.Forms.Padding( 6, 4, 6, 4 );
            this.txtConsolidatie.Name = "txtConsolidatie";
            this.txtConsolidatie.Size = new System.Drawing.Size( 428, 22 );
            this.txtConsolidatie.TabIndex = 77;
            validationRule1.IsRequired = true;
            this.validationProvider.SetValidationRule( this.txtConsolidatie, validationRule1 );
            this.txtConsolidatie.TextChanged += new System.EventHandler( this.txtConsolidatie_TextChanged );
            // 
            // cmbPeriodes
            // 
            this.cmbPeriodes.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPeriodes.Font = new System.Drawing.Font( "Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)) );
            this.cmbPeriodes.FormattingEnabled = true;
            this.cmbPeriodes.Location = new System.Drawing.Point( 240, 98 );
            this.cmbPeriodes.Name = "cmbPeriodes";
            this.cmbPeriodes.Size = new System.Drawing.Size( 174, 22 );
            this.cmbPeriodes.TabIndex = 74;
            validationRule2.IsRequired = true;
            this.validationProvider.SetValidationRule( this.cmbPeriodes, validationRule2 );
            this.cmbPeriodes.SelectedIndexChanged += new System.EventHandler( this.cmbPeriodes_SelectedIndexChanged );
            // 
            // pnlHeader
            // 
            this.pnlHeader.BackColor = System.Drawing.Color.White;
            this.pnlHeader.Location = new System.Drawing.Point( 15, 161 );
            this.pnlHeader.Name = "pnlHeader";
            this.pnlHeader.Size = new System.Drawing.Size( 882, 40 );
            this.pnlHeader.TabIndex = 0;
            // 
            // pnlDochters
            // 
            this.pnlDochters.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.pnlDochters.AutoScroll = true;
            this.pnlDochters.BackColor = System.Drawing.Color.White;
            this.pnlDochters.Location = new System.Drawing.Point( 15, 201 );
            this.pnlDochters.Name = "pnlDochters";
            this.pnlDochters.Size = new System.Drawing.Size( 882, 306 );
            this.pnlDochters.TabIndex = 92;
            // 
            // lblConsolidatieTekst
            // 
            this.lblConsolidatieTekst.AutoSize = true;
            this.lblConsolidatieTekst.Font = new System.Drawing.Font( "Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)) );
            this.lblConsolidatieTekst.Location = new System.Drawing.Point( 14, 144 );
            this.lblConsolidatieTekst.Name = "lblConsolidatieTekst";
            this.lblConsolidatieTekst.Size = new System.Drawing.Size( 356, 14 );
            this.lblConsolidatieTekst.TabIndex = 91;
            this.lblConsolidatieTekst.Text = "De consolidatie bestaat uit de volgende administraties:";
            // 
            // lblTeConsoliderenGegevens
            // 
            this.lblTeConsoliderenGegevens.AutoSize = true;
            this.lblTeConsoliderenGegevens.Font = new System.Drawing.Font( "Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)) );
            this.lblTeConsoliderenGegevens.Location = new System.Drawing.Point( 15, 49 );
            this.lblTeConsoliderenGegevens.Name = "lblTeConsoliderenGegevens";
            this.lblTeConsoliderenGegevens.Size = new System.Drawing.Size( 171, 14 );
            this.lblTeConsoliderenGegevens.TabIndex = 90;
            this.lblTeConsoliderenGegevens.Text = "Te consolideren gegevens";
            // 
            // rdbBudget
            // 
            this.rdbBudget.AutoSize = true;
            this.rdbBudget.Font = new System.Drawing.Font( "Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)) );
            this.rdbBudget.Location = new System.Drawing.Point( 240, 71 );
            this.rdbBudget.Name = "rdbBudget";
            this.rdbBudget.Size = new System.Drawing.Size( 70, 18 );
            this.rdbBudget.TabIndex = 84;
            this.rdbBudget.TabStop = true;
            this.rdbBudget.Text = "Budget";
            this.rdbBudget.UseVisualStyleBackColor = true;
            // 
            // rdbActuals
            // 
            this.rdbActuals.AutoSize = true;
            this.rdbActuals.Checked = true;
            this.rdbActuals.Font = new System.Drawing.Font( "Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)) );
            this.rdbActuals.Location = new System.Drawing.Point( 240, 47 );
            this.rdbActuals.Name = "rdbActuals";
            this.rdbActuals.Size = new System.Drawing.Size( 240, 18 );
            this.rdbActuals.TabIndex = 83;
            this.rdbActuals.TabStop = true;
            this.rdbActuals.Text = "Ingelezen gegevens administratie";
            this.rdbActuals.UseVisualStyleBackColor = true;
            this.rdbActuals.CheckedChanged += new System.EventHandler( this.rdbActualsBudget_CheckedChanged );
            // 
            // lblPeriodeVerplicht
            // 
            this.lblPeriodeVerplicht.AutoSize = true;
            this.lblPeriodeVerplicht.Font = new System.Drawing.Font( "Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)) );
            this.lblPeriodeVerplicht.Location = new System.Drawing.Point( 417, 98 );
            this.lblPeriodeVerplicht.Name = "lblPeriodeVerplicht";
            this.lblPeriodeVerplicht.Size = new System.Drawing.Size( 15, 14 );
            this.lblPeriodeVerplicht.TabIndex = 82;
            this.lblPeriodeVerplicht.Text = "*";
            // 
            // LblPeriode
            // 
            this.LblPeriode.AutoSize = true;
            this.LblPeriode.Font = new System.Drawing.Font( "Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)) );
            this.LblPeriode.Location = new System.Drawing.Point( 15, 101 );
            this.LblPeriode.Name = "LblPeriode";
            this.LblPeriode.Size = new System.Drawing.Size( 55, 14 );
            this.LblPeriode.TabIndex = 81;
            this.LblPeriode.Text = "Periode";
            // 
            // lblConsolidatieVerplicht
            // 
            this.lblConsolidatieVerplicht.AutoSize = true;
            this.lblConsolidatieVerplicht.Font = new System.Drawing.Font( "Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)) );
            this.lblConsolidatieVerplicht.Location = new System.Drawing.Point( 673, 12 );
            this.lblConsolidatieVerplicht.Name = "lblConsolidatieVerplicht";
            this.lblConsolidatieVerplicht.Size = new System.Drawing.Size( 15, 14 );
            this.lblConsolidatieVerplicht.TabIndex = 71;
            this.lblConsolidatieVerplicht.Text = "*";
            // 
            // lblConsolidatie
            // 
            this.lblConsolidatie.AutoSize = true;
            this.lblConsolidatie.Font = new System.Drawing.Font( "Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)) );
            this.lblConsolidatie.Location = new System.Drawing.Point( 15, 16 );
            this.lblConsolidatie.Name = "lblConsolidatie";
            this.lblConsolidatie.Size = new System.Drawing.Size( 85, 14 );
            this.lblConsolidatie.TabIndex = 60;
            this.lblConsolidatie.Text = "Consolidatie";
            // 
            // lblVerplichtVeld
            // 
            this.lblVerplichtVeld.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblVerplichtVeld.AutoSize = true;
            this.lblVerplichtVeld.Font = new System.Drawing.Font( "Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)) );
            this.lblVerplichtVeld.Location = new System.Drawing.Point( 12, 540 );
            this.lblVerplichtVeld.Name = "lblVerplichtVeld";
            this.lblVerplichtVeld.Size = new System.Drawing.Size( 148, 14 );
            this.lblVerplichtVeld.TabIndex = 76;
            this.lblVerplichtVeld.Text = "* Dit veld is verplicht";
            // 
            // lblInlezen
            // 
            this.lblInlezen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblInlezen.AutoSize = true;
            this.lblInlezen.Font = new System.Drawing.Font( "Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)) );
            this.lblInlezen.ForeColor = System.Drawing.Color.Black;
            this.lblInlezen.Location = new System.Drawing.Point( 796, 540 );
            this.lblInlezen.Name = "lblInlezen";
            this.lblInlezen.Size = new System.Drawing.Size( 56, 14 );
            this.lblInlezen.TabIndex = 60;
            this.lblInlezen.Text = "Inlezen";
            // 
            // pctbInlezen
            // 
            this.pctbInlezen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.pctbInlezen.Location = new System.Drawing.Point( 750, 533 );
            this.pctbInlezen.Name = "pctbInlezen";
            this.pctbInlezen.Size = new System.Drawing.Size( 147, 30 );
            this.pctbInlezen.TabIndex = 59;
            this.pctbInlezen.TabStop = false;
            this.pctbInlezen.Click += new System.EventHandler( this.Inlezen_Click );
            // 
            // imageListDataGridView
            // 
            this.imageListDataGridView.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.imageListDataGridView.ImageSize = new System.Drawing.Size( 32, 32 );
            this.imageListDataGridView.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // lblPercentage
            // 
            this.lblPercentage.AutoSize = true;
            this.lblPercentage.Location = new System.Drawing.Point( 1077, 139 );
            this.lblPercentage.Name = "lblPercentage";
            this.lblPercentage.Size = new System.Drawing.Size( 79, 14 );
            this.lblPercentage.TabIndex = 71;
            this.lblPercentage.Text = "Percentage";
            this.lblPercentage.Visible = false;
            // 
            // lblKlantrelatie
            // 
            this.lblKlantrelatie.AutoSize = true;
            this.lblKlantrelatie.Location = new System.Drawing.Point( 1162, 115 );
            this.lblKlantrelatie.Name = "lblKlantrelatie";
            this.lblKlantrelatie.Size = new System.Drawing.Size( 79, 14 );
            this.lblKlantrelatie.TabIndex = 70;
            this.lblKlantrelatie.Text = "Klantrelatie";
            this.lblKlantrelatie.Visible = false;
            // 
            // lblOmschrijving
            // 
            this.lblOmschrijving.AutoSize = true;
            this.lblOmschrijving.Location = new System.Drawing.Point( 1077, 115 );
            this.lblOmschrijving.Name = "lblOmschrijving";
            this.lblOmschrijving.Size = new System.Drawing.Size( 87, 14 );
            this.lblOmschrijving.TabIndex = 69;
            this.lblOmschrijving.Text = "Omschrijving";
            this.lblOmschrijving.Visible = false;
            // 
            // lblBalanskoers
            // 
            this.lblBalanskoers.AutoSize = true;
            this.lblBalanskoers.Location = new System.Drawing.Point( 1080, 153 );
            this.lblBalanskoers.Name = "lblBalanskoers";
            this.lblBalanskoers.Size = new System.Drawing.Size( 84, 14 );
            this.lblBalanskoers.TabIndex = 72;
            this.lblBalanskoers.Text = "Balanskoers";
            this.lblBalanskoers.Visible = false;
            // 
            // lblResultaatkoers
            // 
            this.lblResultaatkoers.AutoSize = true;
            this.lblResultaatkoers.Location = new System.Drawing.Point( 1101, 174 );
            this.lblResultaatkoers.Name = "lblResultaatkoers";
            this.lblResultaatkoers.Size = new System.Drawing.Size( 102, 14 );
            this.lblResultaatkoers.TabIndex = 73;
            this.lblResultaatkoers.Text = "Resultaatkoers";
            this.lblResultaatkoers.Visible = false;
            // 
            // pnlConsolidatie
            // 
            this.pnlConsolidatie.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlConsolidatie.BackColor = System.Drawing.Color.White;
            this.pnlConsolidatie.Controls.Add( this.lblInlezen );
            this.pnlConsolidatie.Controls.Add( this.lblConsolidatie );
            this.pnlConsolidatie.Controls.Add( this.pctbInlezen );
            this.pnlConsolidatie.Controls.Add( this.lblVerplichtVeld );
            this.pnlConsolidatie.Controls.Add( this.pnlHeader );
            this.pnlConsolidatie.Controls.Add( this.txtConsolidatie );
            this.pnlConsolidatie.Controls.Add( this.lblConsolidatieVerplicht );
            this.pnlConsolidatie.Controls.Add( this.pnlDochters );
            this.pnlConsolidatie.Controls.Add( this.cmbPeriodes );
            this.pnlConsolidatie.Controls.Add( this.LblPeriode );
            this.pnlConsolidatie.Controls.Add( this.lblConsolidatieTekst );
            this.pnlConsolidatie.Controls.Add( this.lblPeriodeVerplicht );
            this.pnlConsolidatie.Controls.Add( this.rdbActuals );
            this.pnlConsolidatie.Controls.Add( this.lblTeConsoliderenGegevens );
            this.pnlConsolidatie.Controls.Add( this.rdbBudget );
            this.pnlConsolidatie.Location = new System.Drawing.Point( 0, 8 );
            this.pnlConsolidatie.Name = "pnlConsolidatie";
            this.pnlConsolidatie.Size = new System.Drawing.Size( 914, 570 );
            this.pnlConsolidatie.TabIndex = 93;
            this.pnlConsolidatie.Visible = false;
            // 
            // pnlKader
            // 
            this.pnlKader.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlKader.BackColor = System.Drawing.Color.White;
            this.pnlKader.BorderRadius = "";
            this.pnlKader.Controls.Add( this.pnlConsolidatie );
            this.pnlKader.Location = new System.Drawing.Point( 13, 13 );
            this.pnlKader.Name = "pnlKader";
            this.pnlKader.Size = new System.Drawing.Size( 914, 586 );
            this.pnlKader.TabIndex = 93;
            this.pnlKader.BorderEvent += new System.EventHandler( this.pnlKader_BorderEvent );
            // 
            // FrmInlezenConsolidatie
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF( 8F, 14F );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size( 939, 611 );
            this.Controls.Add( this.pnlKader );
            this.Controls.Add( this.lblResultaatkoers );
            this.Controls.Add( this.lblBalanskoers );
            this.Controls.Add( this.lblPercentage );
            this.Controls.Add( this.lblKlantrelatie );
            this.Controls.Add( this.lblOmschrijving );
            this.Font = new System.Drawing.Font( "Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)) );
            this.Name = "FrmInlezenConsolidatie";
            this.Text = "FrmInlezenAdministratie";
            ((System.ComponentModel.ISupportInitialize)(this.pctbInlezen)).EndInit();
            this.pnlConsolidatie.ResumeLayout( false );
            this.pnlConsolidatie.PerformLayout();
            this.pnlKader.ResumeLayout( false );
            this.ResumeLayout( false );
            this.PerformLayout();
        }
    }
}
