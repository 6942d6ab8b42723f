/*
 * Lets the user choose a report template and the periods it should cover, and turns those choices
 * into period keys. The constructor loads template files whose names carry the MO_ or MV_ prefix
 * into cmbRapportages, and picking one shows either the year panel or the period-comparison panel
 * while moving the required-field validation rules to match. Setting Klantrelatie reads the
 * client's source files and fills the year and period dropdowns. getPeriodes, getBudgetPeriodes
 * and getJaarPeriodes read whichever panel is visible and return keys such as "2021_07". They
 * dereference Klantrelatie, and getPeriodes also uses bronbestandPadLijst, so Klantrelatie must be
 * set before they are called.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using ValbeVel;
using System.IO;
using BelvaRix;


namespace TorroNia
{
    public partial class FrmVerenigingsRapport : Form
    {
        
        /// <summary>
        /// Prefixes that mark templates for the two report kinds. The template filter matches them
        /// case-sensitively right after a directory separator, while the panel switch looks for
        /// them anywhere in the upper-cased combo text.
        /// </summary>
        public const string PREFIX_MAANDOVERZICHT = "MO_";
        public const string PREFIX_MAANDVERSCHIL = "MV_";
        
        /// <summary>
        /// Created anew on every Klantrelatie assignment; getPeriodes uses its period map to turn
        /// dropdown texts into period keys.
        /// </summary>
        private BronbestandPadLijst bronbestandPadLijst;
        private Klantrelatie _Klantrelatie;
        /// <summary>
        /// Maps a template name (file name without extension) to its full path; filled lazily
        /// through LijstMetMogelijkeRapportages and added to by btnOpenBestand_Click.
        /// </summary>
        private Dictionary<string, string> _lijstMetMogelijkeRapportages;
        
        /// <summary>
        /// Runtime type name, used as the form key when fetching localized messages from
        /// Taalmodule.
        /// </summary>
        public string NaamFormulier
        {
            get { return GetType().Name; }
        }

        /// <summary>
        /// Assigning refills every period dropdown and clears the current selections, even when the
        /// same value is assigned again; null leaves them all empty.
        /// </summary>
        public Klantrelatie Klantrelatie
        {
            get { return this._Klantrelatie; }
            set
            {
                this._Klantrelatie = value;
                ToonBeschikbarePeriodes();
            }
        }

        /// <summary>
        /// Returns the full path stored for the template name currently in cmbRapportages, or null
        /// when that text is not a key. It reads the backing field, which the constructor has
        /// already filled.
        /// </summary>
        public string GekozenExcelTemplate
        {
            get
            {
                return _lijstMetMogelijkeRapportages.Where(template => template.Key.Equals(cmbRapportages.Text))
                                                    .Select(template => template.Value)
                                                    .FirstOrDefault();
            }
        }


        /// <summary>
        /// Built on first access from the template directory listing and then reused, so later
        /// directory changes are not picked up; only paths with MO_ or MV_ after a separator are
        /// kept.
        /// </summary>
        private Dictionary<string,string> LijstMetMogelijkeRapportages
        {
            get
            {
                if (_lijstMetMogelijkeRapportages == null)
                {
                    _lijstMetMogelijkeRapportages = new Dictionary<string, string>();
                    var rapportageTemplates = DirectoryMgr.BepaalLijstMetVolledigePadenRapportagetemplates();
                    // IndexOf(...) > 0 needs the separator-plus-prefix to start after the first
                    // character, which in practice means the prefix begins a path segment.
                    var mogelijkeRapportages = rapportageTemplates.Where(bestandspad => bestandspad.IndexOf(Path.DirectorySeparatorChar + PREFIX_MAANDOVERZICHT) > 0 || bestandspad.IndexOf(Path.DirectorySeparatorChar + PREFIX_MAANDVERSCHIL) > 0);
                    foreach (var rapportageTemplate in mogelijkeRapportages)
                    {
                        // The key is the file name without extension. Two templates differing only
                        // in extension share one entry; the last one listed is kept.
                        _lijstMetMogelijkeRapportages[Path.GetFileNameWithoutExtension(rapportageTemplate)] = rapportageTemplate;
                    }
                }
                return _lijstMetMogelijkeRapportages;
            }
        }

        /// <summary>
        /// Chooses the panel from the selected template name; empty text and names holding neither
        /// prefix leave the panels as they are.
        /// </summary>
        private void SchakelTussenMaandOvzEnMaandVersch()
        {
            if (string.IsNullOrEmpty(cmbRapportages.Text)) return;

            // MO_ is checked first, so a name containing both prefixes opens the year overview.
            if (cmbRapportages.Text.ToUpper().IndexOf(PREFIX_MAANDOVERZICHT) >= 0)
            {
                ActiveerMaandOvz();
                return;
            }
            if (cmbRapportages.Text.ToUpper().IndexOf(PREFIX_MAANDVERSCHIL) >= 0)
            {
                ActiveerMaandVerschil();
                return;
            }
        }

        /// <summary>
        /// Pairs each caption label with its input so the shared layout helper can set texts and
        /// validation display per field.
        /// </summary>
        private Dictionary<Label, Control> KoppelLabelsAanControls()
        {
            return new Dictionary<Label, Control>()
                {
                    {this.lblRapportage, cmbRapportages},
                    {this.lblPeriode, cmbJaarPeriode},
                    {this.lblPeriode1, cmbPeriode1},
                    {this.lblPeriode2, cmbPeriode2},
                    {this.lblPeriode3, cmbPeriode3},
                    {this.lblPeriode4, cmbPeriode4},
                    {this.lblPeriode5, cmbPeriode5},
                };
        }

        /// <summary>
        /// De lijst met mogelijke periodes opvullen.
        /// Er wordt nagezocht welke jaren er mogelijk zijn en deze worden toegevoegd aan de dropdown
        /// Periodes worden uit een BronbestandPadLijst gehaald.
        /// </summary>
        private void ToonBeschikbarePeriodes()
        {
            // Everything is cleared before the null check so that switching to another client, or
            // to none, never leaves the previous client's periods selectable.
            cmbJaarPeriode.Items.Clear();
            cmbJaarPeriode.Text = string.Empty;
            cmbPeriode1.Items.Clear();
            cmbPeriode1.Text = string.Empty;
            cmbPeriode2.Items.Clear();
            cmbPeriode2.Text = string.Empty;
            cmbPeriode3.Items.Clear();
            cmbPeriode3.Text = string.Empty;
            cmbPeriode4.Items.Clear();
            cmbPeriode4.Text = string.Empty;
            cmbPeriode5.Items.Clear();
            cmbPeriode5.Text = string.Empty;
           
            if (Klantrelatie == null) return;

            bronbestandPadLijst = new BronbestandPadLijst(Klantrelatie.Handelsnaam);
            // When reading fails, the error is shown and all dropdowns stay empty; the new, unread
            // list still replaces the previous one in bronbestandPadLijst.
            if (!bronbestandPadLijst.Inlezen())
            {
                MessageBox.Show(Taalmodule.GetInstance().Foutmelding(NaamFormulier,"InlezenBronbestanden"), "", MessageBoxButtons.OK,MessageBoxIcon.Error);
                return;
            }

            cmbJaarPeriode.Items.AddRange(bronbestandPadLijst.JarenMetBeschikbareBronbestanden);

            // The dropdowns show the map's keys (display texts); getPeriodes later converts a
            // chosen text back through the same map.
            var beschikbare_periodes = bronbestandPadLijst.LijstMetBeschikbarePeriodes.Keys.ToArray();

            cmbPeriode1.Items.AddRange(beschikbare_periodes);
            cmbPeriode2.Items.AddRange(beschikbare_periodes);
            cmbPeriode3.Items.AddRange(beschikbare_periodes);
            cmbPeriode4.Items.AddRange(beschikbare_periodes);
            cmbPeriode5.Items.AddRange(beschikbare_periodes);

        }

        /// <summary>
        /// Overview mode: only the year is required. Periode1 and Periode2 lose their required flag
        /// so the hidden comparison fields do not block validation. Periode3 to Periode5 are never
        /// required in either mode.
        /// </summary>
        private void ActiveerMaandOvz()
        {
            var validationRule = new Noogen.Validation.ValidationRule();

            // Both panels sit at the same position and size, so exactly one is made visible; the
            // get* methods decide their mode from this visibility.
            pnlMaandverschil.Visible = false;

            validationRule = validationProvider.GetValidationRule(this.cmbPeriode1);
            validationRule.IsRequired = false;
            validationProvider.SetValidationRule(this.cmbPeriode1, validationRule);
            validationRule = validationProvider.GetValidationRule(this.cmbPeriode2);
            validationRule.IsRequired = false;
            validationProvider.SetValidationRule(this.cmbPeriode2, validationRule);

            pnlMaandoverzicht.Visible = true;

            validationRule = validationProvider.GetValidationRule(this.cmbJaarPeriode);
            validationRule.IsRequired = true;
            validationProvider.SetValidationRule(this.cmbJaarPeriode, validationRule);
        }

        /// <summary>
        /// Comparison mode, the mirror of ActiveerMaandOvz: the year stops being required and the
        /// first two periods become required.
        /// </summary>
        private void ActiveerMaandVerschil()
        {
            var validationRule = new Noogen.Validation.ValidationRule();

            pnlMaandoverzicht.Visible = false;

            validationRule = validationProvider.GetValidationRule(this.cmbJaarPeriode);
            validationRule.IsRequired = false;
            validationProvider.SetValidationRule(this.cmbJaarPeriode, validationRule);


            pnlMaandverschil.Visible = true;

            validationRule = validationProvider.GetValidationRule(this.cmbPeriode1);
            validationRule.IsRequired = true;
            validationProvider.SetValidationRule(this.cmbPeriode1, validationRule);
            validationRule = validationProvider.GetValidationRule(this.cmbPeriode2);
            validationRule.IsRequired = true;
            validationProvider.SetValidationRule(this.cmbPeriode2, validationRule);
        }

        /// <summary>
        /// klasse constructor vult de lijst met mogelijke rapportages
        /// </summary>
        public FrmVerenigingsRapport()
        {
            // Must run first, since every later step uses the designer-created controls.
            InitializeComponent();
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.DoubleBuffer, true);
            SetStyle(ControlStyles.ResizeRedraw, true);
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            // Reading the property here fills the template map, which GekozenExcelTemplate relies
            // on.
            cmbRapportages.Items.AddRange(LijstMetMogelijkeRapportages.Keys.ToArray());

            // Starts in overview mode until a template is picked.
            ActiveerMaandOvz();

            MelveVik.PCSchermLayout.ZetTeksten(this, validationProvider, KoppelLabelsAanControls());
        }

        
        /// <summary>
        /// Also fires when btnOpenBestand_Click sets SelectedItem, so an opened MO_ or MV_ file
        /// switches panels as well.
        /// </summary>
        private void cmbRapportages_SelectedIndexChanged(object sender, EventArgs e)
        {
            SchakelTussenMaandOvzEnMaandVersch();
        }

        private void btnOpenBestand_Click(object sender, EventArgs e)
        {
            // Opens in the folder of the last opened report, falling back to the administration
            // files folder the first time.
            if (string.IsNullOrEmpty(ConfigMgr.VolledigPadLaatsteRapportage))
                openFileDialog.InitialDirectory = DirectoryMgr.VolledigPadDirectoryMetAdministratiebestanden();
            else
                openFileDialog.InitialDirectory = ConfigMgr.VolledigPadLaatsteRapportage;
            // The filter text is fetched under the form key "FrmEnkelvoudigRapport", not under
            // NaamFormulier.
            openFileDialog.Filter = Taalmodule.GetInstance().Melding("FrmEnkelvoudigRapport", "btnOpenBestand_Click");
            openFileDialog.FilterIndex = 1;
            openFileDialog.RestoreDirectory = true;
            openFileDialog.CheckFileExists = true;

            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                var FileInfo = new FileInfo(openFileDialog.FileName);
                var FileNameOhneExtensie = Path.GetFileNameWithoutExtension(FileInfo.FullName);
                // A name already listed is replaced only after the user confirms; its combo item
                // already exists, so only the stored path changes.
                if (LijstMetMogelijkeRapportages.ContainsKey(FileNameOhneExtensie))
                {
                    DialogResult keuze = MessageBox.Show(Taalmodule.GetInstance().Foutmelding(NaamFormulier,"RapportBestaat"), "",
                                                         MessageBoxButtons.OKCancel, MessageBoxIcon.Question,
                                                         MessageBoxDefaultButton.Button1);
                    if (keuze == DialogResult.OK)
                    {
                        // Remove followed by Add overwrites the path stored for an existing name.
                        LijstMetMogelijkeRapportages.Remove(FileNameOhneExtensie);
                        LijstMetMogelijkeRapportages.Add(FileNameOhneExtensie, FileInfo.FullName);

                    }
                }
                else
                {
                    // A new name is added to both the map and the dropdown, even when it carries
                    // neither prefix; such a template then leaves the current panel unchanged.
                    LijstMetMogelijkeRapportages.Add(FileNameOhneExtensie,FileInfo.FullName);
                    cmbRapportages.Items.Add(FileNameOhneExtensie);
                }
                // Runs after a confirm, a cancel or a new entry alike, so the name is selected and
                // the folder remembered in every case once a file was chosen.
                cmbRapportages.SelectedItem = FileNameOhneExtensie;
                ConfigMgr.VolledigPadLaatsteRapportage = FileInfo.DirectoryName;
            }
        }
        
        /// <summary>
        /// Returns period keys for the visible panel. Overview mode gives the chosen year's periods
        /// followed by the previous year's periods. Comparison mode gives pairs: each filled
        /// period's mapped key followed by the key of the period before it.
        /// </summary>
        public List<string> getPeriodes()
        {
            string sleutel = string.Empty;
            var lijstmetperiodesteretourneren = new List<string>();
            
            var rapporttemplateSleutel = this.cmbRapportages.Text;

            if (pnlMaandoverzicht.Visible)
            {
                // An empty year gives an empty list. Non-numeric text in this editable combo makes
                // int.Parse throw.
                if(!string.IsNullOrEmpty(this.cmbJaarPeriode.Text))
                {
                    var huidigjaar = int.Parse(this.cmbJaarPeriode.Text);
                    for (int x = 1; x <= Klantrelatie.AantalPeriodes.Key; x++)
                    {
                        String periode = ""; 
                        // With 12 periods, months start after StartPeriode and run into the next
                        // calendar year. Example: StartPeriode 6 and year 2020 give x=1 →
                        // "2020_07" up to x=6 → "2020_12", then x=7 → 13 → "2021_01" up to x=12 →
                        // "2021_06". Any other count, including 4, gives plain "2020_01" to
                        // "2020_NN".
                        if(Klantrelatie.AantalPeriodes.Key == 12)
                        {
                            int ix = x + Klantrelatie.StartPeriode;
                            int iHuidigJaar = huidigjaar;
                            if(ix> 12)
                            {
                                ix -= 12;
                                iHuidigJaar+=1;
                            }
                            periode = String.Format("{0}_{1:00}",iHuidigJaar,ix);
                        }
                        else
                            periode = huidigjaar + "_" + x.ToString().PadLeft(2,'0');
                        lijstmetperiodesteretourneren.Add(periode);                    
                    }
                    //vorig jaar
                    var vorigjaar = huidigjaar-1;
                    // Same construction for the year before, so the list holds twice
                    // AantalPeriodes.Key entries.
                    for (int x = 1; x <= Klantrelatie.AantalPeriodes.Key; x++)
                    {
                        var periode = "";
                        if (Klantrelatie.AantalPeriodes.Key == 12)
                        {
                            int ix = x + Klantrelatie.StartPeriode;
                            int iVorigjaar = vorigjaar;
                            if (ix > 12)
                            {
                                ix -= 12;
                                iVorigjaar += 1;
                            }
                            periode = String.Format("{0}_{1:00}", iVorigjaar, ix);
                        }
                        else
                            periode = vorigjaar + "_" + x.ToString().PadLeft(2, '0');
                        
                        lijstmetperiodesteretourneren.Add(periode);
                    }
                }

            }
            if(pnlMaandverschil.Visible)
            {
                // Both required periods must be filled, otherwise nothing is added. Each text is
                // looked up as a dictionary key, so typed text that is not in the list throws
                // KeyNotFoundException.
                if (!string.IsNullOrEmpty(this.cmbPeriode1.Text) && !string.IsNullOrEmpty(this.cmbPeriode2.Text))
                {
                    lijstmetperiodesteretourneren.Add(bronbestandPadLijst.LijstMetBeschikbarePeriodes[this.cmbPeriode1.Text]);
                    //de periode voor periode1
                    sleutel = ValbeVel.BronbestandPadLijst.SleutelVoorgaandePeriode(this.cmbPeriode1.Text, Klantrelatie.AantalPeriodes.Key);
                    lijstmetperiodesteretourneren.Add(sleutel);

                    lijstmetperiodesteretourneren.Add(bronbestandPadLijst.LijstMetBeschikbarePeriodes[this.cmbPeriode2.Text]);
                    //de periode voor periode2
                    sleutel = ValbeVel.BronbestandPadLijst.SleutelVoorgaandePeriode(this.cmbPeriode2.Text, Klantrelatie.AantalPeriodes.Key);
                    lijstmetperiodesteretourneren.Add(sleutel);

                    // The optional periods 3 to 5 are each added independently, so one left blank
                    // does not stop the later ones from being included.
                    if(!string.IsNullOrEmpty(this.cmbPeriode3.Text))
                    {
                        lijstmetperiodesteretourneren.Add(bronbestandPadLijst.LijstMetBeschikbarePeriodes[this.cmbPeriode3.Text]);   
                        //de periode voor periode3
                        sleutel = ValbeVel.BronbestandPadLijst.SleutelVoorgaandePeriode(this.cmbPeriode3.Text, Klantrelatie.AantalPeriodes.Key);
                        lijstmetperiodesteretourneren.Add(sleutel);
                    }
                    if (!string.IsNullOrEmpty(this.cmbPeriode4.Text))
                    {
                        lijstmetperiodesteretourneren.Add(bronbestandPadLijst.LijstMetBeschikbarePeriodes[this.cmbPeriode4.Text]);
                        //de periode voor periode4
                        sleutel = ValbeVel.BronbestandPadLijst.SleutelVoorgaandePeriode(this.cmbPeriode4.Text, Klantrelatie.AantalPeriodes.Key);
                        lijstmetperiodesteretourneren.Add(sleutel);
                    }
                    if (!string.IsNullOrEmpty(this.cmbPeriode5.Text))
                    {
                        lijstmetperiodesteretourneren.Add(bronbestandPadLijst.LijstMetBeschikbarePeriodes[this.cmbPeriode5.Text]);
                        //de periode voor periode5
                        sleutel = ValbeVel.BronbestandPadLijst.SleutelVoorgaandePeriode(this.cmbPeriode5.Text, Klantrelatie.AantalPeriodes.Key);
                        lijstmetperiodesteretourneren.Add(sleutel);
                    }

                }

            }
            return lijstmetperiodesteretourneren;
        }

        /// <summary>
        /// Returns period keys for five consecutive book years starting at the selected year; when
        /// neither panel yields a year, the list is empty.
        /// </summary>
        public List<string> getBudgetPeriodes()
        {
            var sleutel = string.Empty;
            List<string> lijstmetperiodesteretourneren = new List<string>();
            string rapporttemplateSleutel = this.cmbRapportages.Text;
            int huidigjaar = 0;

            if (pnlMaandoverzicht.Visible)
            {
                huidigjaar = int.Parse(this.cmbJaarPeriode.Text);
            }
            if(pnlMaandverschil.Visible)
            {
                // In comparison mode the calendar year is taken from the last four characters of
                // the Periode1 text, so that text must end in a four-digit year.
                huidigjaar = int.Parse(this.cmbPeriode1.Text.Substring(this.cmbPeriode1.Text.Length -4));
                var inx = 0;
                // Finds the month by checking whether its localized name appears in the text; when
                // none of months 1 to 11 matches, inx ends at 12.
                for (inx = 1; inx < 12; inx++)
                {
                    if (this.cmbPeriode1.Text.Contains(ValbeVel.Taalmodule.GetInstance().NaamMaand(inx)))
                    {
                        break;
                    }
                }
                // A month at or before StartPeriode belongs to the book year that began the
                // previous calendar year. Example: StartPeriode 6, a March period of 2021 → 3 < 7
                // → book year 2020.
                if(inx < Klantrelatie.StartPeriode + 1)
                {
                    huidigjaar -= 1;
                }
                    
            }
            if(huidigjaar != 0)
            {  

                // Quarterly clients (4 periods) still get 12 monthly keys per year, built with the
                // same wrap as 12 periods.
                var aantalPeriodes = Klantrelatie.AantalPeriodes.Key == 4 ? 12 : Klantrelatie.AantalPeriodes.Key;

                // Five book years, so 60 keys for 12 or 4 periods. Example: StartPeriode 6 and
                // year 2020 run from "2020_07" to "2025_06".
                for (int budgetjaar = huidigjaar; budgetjaar < huidigjaar+5; budgetjaar++)
                {
                    for (int x = 1; x <= aantalPeriodes; x++)
                    {
                        String periode = ""; 
                        if(Klantrelatie.AantalPeriodes.Key == 12 || Klantrelatie.AantalPeriodes.Key == 4)
                        {
                            int ix = x + Klantrelatie.StartPeriode;
                            int iHuidigjaar = budgetjaar;
                            if(ix> 12)
                            {
                                ix -= 12;
                                iHuidigjaar+=1;
                            }
                            periode = String.Format("{0}_{1:00}",iHuidigjaar,ix);
                        }
                        else
                            periode = budgetjaar + "_" + x.ToString().PadLeft(2,'0');

                        lijstmetperiodesteretourneren.Add(periode);                    
                    }
                }
            }
            return lijstmetperiodesteretourneren;
        }

        /// <summary>
        /// Same year choice as getBudgetPeriodes, but returns the selected book year followed by
        /// the one before it.
        /// </summary>
        public List<string> getJaarPeriodes()
        {
            var sleutel = string.Empty;
            var lijstmetperiodesteretourneren = new List<string>();
            string rapporttemplateSleutel = this.cmbRapportages.Text;
            int huidigjaar = 0;

            if (pnlMaandoverzicht.Visible)
            {
                huidigjaar = int.Parse(this.cmbJaarPeriode.Text);
            }
            if(pnlMaandverschil.Visible)
            {
                huidigjaar = int.Parse(this.cmbPeriode1.Text.Substring(this.cmbPeriode1.Text.Length - 4));
                var inx = 0;
                for (inx = 1; inx < 12; inx++)
                {
                    if (this.cmbPeriode1.Text.Contains(ValbeVel.Taalmodule.GetInstance().NaamMaand(inx)))
                    {
                        break;
                    }
                }
                if (inx < Klantrelatie.StartPeriode+1)
                {
                    huidigjaar -= 1;
                }
                    
            }
            if(huidigjaar != 0)
            {  
                var aantalPeriodes = Klantrelatie.AantalPeriodes.Key == 4 ? 12 : Klantrelatie.AantalPeriodes.Key ;
                // jaarindex 0 is the selected book year and 1 the previous one. Example:
                // StartPeriode 6 and year 2021 give "2021_07" to "2022_06", then "2020_07" to
                // "2021_06".
                for (int jaarindex = 0; jaarindex <= 1; jaarindex++)
                {
                    for (int x = 1; x <= aantalPeriodes; x++)
                    {
                        String periode = "";
                        if (Klantrelatie.AantalPeriodes.Key == 12 || Klantrelatie.AantalPeriodes.Key == 4)
                        {
                            // The month wraps past 12 into the following calendar year, computed
                            // from the book year being built, not from huidigjaar itself.
                            int ix = x + Klantrelatie.StartPeriode;
                            int i_Jaarindex = huidigjaar - jaarindex;
                            if (ix > 12)
                            {
                                ix -= 12;
                                i_Jaarindex += 1;
                            }
                            periode = String.Format("{0}_{1:00}", i_Jaarindex, ix);
                        }
                        else
                            periode = (huidigjaar - jaarindex) + "_" + x.ToString().PadLeft(2, '0');

                        lijstmetperiodesteretourneren.Add(periode);
                    }
                }
                
            }
            return lijstmetperiodesteretourneren;
        }
    }
}
