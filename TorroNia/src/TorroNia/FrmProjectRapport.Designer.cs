using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DocumentFormat.OpenXml.Packaging;
using Noogen.Validation;
using ValbeVel;
using BelvaRix;

namespace TorroNia
{
    public class FrmProjectRapport : Form
    {
        #region Fields

        private BronbestandPadLijst bronbestandPadLijst;
        private Klantrelatie _Klantrelatie;
        private Dictionary<string, string> _lijstMetMogelijkeRapportages;
        #endregion Fields

        #region Properties

        public string NaamFormulier => GetType().Name;

        public Klantrelatie Klantrelatie
        {
            get
            {
                return _Klantrelatie;
            }
            set
            {
                _Klantrelatie = value;
                LaadBudgetScenarios();
                ToonBeschikbarePeriodes();

                if (_Klantrelatie == null)
                {
                    cmbKlantrelaties.SelectedIndex = -1;
                }
                else if (cmbKlantrelaties.SelectedItem != _Klantrelatie)
                {
                    cmbKlantrelaties.SelectedIndex = cmbKlantrelaties.FindStringExact(_Klantrelatie.Handelsnaam_Rapportage);
                }
            }
        }

        public const string PREFIX_MAANDOVERZICHT = "MO_";

        public const string PREFIX_MAANDVERSCHIL = "MV_";

        public string GekozenExcelTemplate
        {
            get
            {
                return _lijstMetMogelijkeRapportages.Where(template => template.Key.Equals(cmbRapportages.Text)).Select(template => template.Value).FirstOrDefault();
            }
        }

        public bool AanmakenPDFDocument
        {
            get
            {
                return chkAanmakenPDFDocument.Checked;
            }
            set
            {
                chkAanmakenPDFDocument.Checked = value;
            }
        }

        public bool Standaard
        {
            get { return chkStandaard.Checked; }
        }

        public string Afbeelding
        {
            get { return txtAfbeelding.Text; }
        }

        public ScenarioItem BudgetScenario
        {
            get { return cmbBudgetScenario.SelectedItem as ScenarioItem; }
        }

        public Dictionary<string, string> LijstMetMogelijkeRapportages
        {
            get
            {
                if (_lijstMetMogelijkeRapportages == null)
                {
                    _lijstMetMogelijkeRapportages = new Dictionary<string, string>();
                    var bestandspadLijstMetAlleTemplates = DirectoryMgr.BepaalLijstMetVolledigePadenProjectRapportagetemplates();
                    IEnumerable<string> rapportages = bestandspadLijstMetAlleTemplates.Where(bestandspad => bestandspad.IndexOf(Path.DirectorySeparatorChar + PREFIX_MAANDOVERZICHT) > 0 || bestandspad.IndexOf(Path.DirectorySeparatorChar + PREFIX_MAANDVERSCHIL) > 0);
                    var files = false;

                    if (rapportages.Any(x => x.Contains("@TLEN") || x.Contains("@TLDE")))
                        files = true;

                    string[] taalcodes = new[] { "@TLEN", "@TLDE" };
                    string taalcode = "";
                    if (files)
                    {
                        if (ConfigMgr.GeselecteerdeTaal == ConfigMgr.Taal.English.ToString())
                            taalcode = taalcodes[0];
                        if (ConfigMgr.GeselecteerdeTaal == ConfigMgr.Taal.Deutsch.ToString())
                            taalcode = taalcodes[1];
                    }

                    if (Klantrelatie != null)
                    {
                        if (Klantrelatie.TaalRubricering == ConfigMgr.Taal.English.ToString())
                            taalcode = taalcodes[0];
                        if (Klantrelatie.TaalRubricering == ConfigMgr.Taal.Deutsch.ToString())
                            taalcode = taalcodes[1];
                        if (Klantrelatie.TaalRubricering == "Nederlands")
                            taalcode = "";
                    }

                    bool filter(string x)
                    {
                        if (!string.IsNullOrEmpty(taalcode))
                            return x.Contains(taalcode);
                        return !taalcodes.Any(y => x.Contains(y));
                    }

                    foreach (string volledigPad in rapportages.Where(filter))
                    {
                        _lijstMetMogelijkeRapportages[Path.GetFileNameWithoutExtension(volledigPad)] = volledigPad;
                    }
                }
                return _lijstMetMogelijkeRapportages;
            }
        }
        #endregion Properties

        #region Methods

        private void SchakelTussenMaandOvzEnMaandVersch()
        {
            if (string.IsNullOrEmpty(cmbRapportages.Text))
            {
                return;
            }

            using (var stream = new FileStream(GekozenExcelTemplate, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            using (var document = SpreadsheetDocument.Open(stream, false))
            {
                var workbookPart = document.WorkbookPart;
                var maandOverzicht = workbookPart.Workbook.Descendants<DocumentFormat.OpenXml.Spreadsheet.Sheet>().FirstOrDefault(s => s.Name == "Bron");
                var jaarOverzicht = workbookPart.Workbook.Descendants<DocumentFormat.OpenXml.Spreadsheet.Sheet>().FirstOrDefault(s => s.Name == "JaarBron");
                var budgetOverzicht = workbookPart.Workbook.Descendants<DocumentFormat.OpenXml.Spreadsheet.Sheet>().FirstOrDefault(s => s.Name == "BudgetBron");
                if ((maandOverzicht == null && jaarOverzicht != null) || cmbRapportages.Text.ToUpper().IndexOf(PREFIX_MAANDOVERZICHT) >= 0)
                {
                    ActiveerMaandOvz();
                }
                else
                {
                    ActiveerMaandVerschil();
                }

                ToonBudgetScenarioKeuze(budgetOverzicht != null);
            }



            ToonBeschikbarePeriodes();
        }

        private Dictionary<Label, Control> KoppelLabelsAanControls()
        {
            //ZET HIER ALLE CONTROLS MET HET BIJBEHOREND LABELBESCHRIJVING VASTLEGGEN
            //1e veld: alle labels
            //2e veld: de eventuele bijbehorende control
            Dictionary<Label, Control> labelsCtrls = new Dictionary<Label, Control>(){
                {this.lblKlantrelatie, this.cmbKlantrelaties},
				{this.lblRapportage, this.cmbRapportages},
                {this.lblPeriode, this.cmbJaarPeriode},
				{this.lblPeriode1, this.cmbPeriode1},
                {this.lblPeriode2, this.cmbPeriode2},
                {this.lblPeriode3, this.cmbPeriode3},
				{this.lblPeriode4, this.cmbPeriode4},
                {this.lblPeriode5, this.cmbPeriode5},
			};
            return labelsCtrls;
        }

        private void ToonBeschikbarePeriodes()
        {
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
            if (Klantrelatie == null)
            {
                return;
            }
            bronbestandPadLijst = new BronbestandPadLijst(Klantrelatie.Handelsnaam);
            if (BudgetScenario != null && pnlBudget.Visible)
            {
                if (!bronbestandPadLijst.Inlezen(true, BudgetScenario))
                {
                    MessageBox.Show(Taalmodule.GetInstance().Foutmelding(NaamFormulier, "InlezenBronbestanden"), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }            
            }
            else if (!bronbestandPadLijst.Inlezen())
            {
                MessageBox.Show(Taalmodule.GetInstance().Foutmelding(NaamFormulier, "InlezenBronbestanden"), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            string[] jaren = bronbestandPadLijst.JarenMetBeschikbareBronbestanden;
            cmbJaarPeriode.Items.AddRange(jaren);
            string[] bestandInfo = bronbestandPadLijst.LijstMetBeschikbarePeriodes.Keys.ToArray();
            cmbPeriode1.Items.AddRange(bestandInfo);
            cmbPeriode2.Items.AddRange(bestandInfo);
            cmbPeriode3.Items.AddRange(bestandInfo);
            cmbPeriode4.Items.AddRange(bestandInfo);
            cmbPeriode5.Items.AddRange(bestandInfo);
        }
        private void ActiveerMaandOvz()
        {
            ValidationRule vr = null;
            //Het maandverschil onzichtbaar maken
            pnlMaandverschil.Visible = false;
            //Periodes op niet verplicht zetten
            vr = validationProvider.GetValidationRule(cmbPeriode1);
            vr.IsRequired = false;
            validationProvider.SetValidationRule(cmbPeriode1, vr);
            vr = validationProvider.GetValidationRule(cmbPeriode2);
            vr.IsRequired = false;
            validationProvider.SetValidationRule(cmbPeriode2, vr);
            //Maandoverzicht zichtbaar maken
            pnlMaandoverzicht.Visible = true;
            //Jaar op verplicht zetten
            vr = validationProvider.GetValidationRule(cmbJaarPeriode);
            vr.IsRequired = true;
            validationProvider.SetValidationRule(cmbJaarPeriode, vr);
        }
        private void ActiveerMaandVerschil()
        {
            ValidationRule vr = null;
            //Het maandoverzicht onzichtbaar maken
            pnlMaandoverzicht.Visible = false;
            //Jaar op niet verplicht zetten
            vr = validationProvider.GetValidationRule(cmbJaarPeriode);
            vr.IsRequired = false;
            validationProvider.SetValidationRule(cmbJaarPeriode, vr);
            //Het maandverschil zichtbaar maken
            pnlMaandverschil.Visible = true;
            //Periodes op verplicht zetten
            vr = validationProvider.GetValidationRule(cmbPeriode1);
            vr.IsRequired = true;
            validationProvider.SetValidationRule(cmbPeriode1, vr);
            vr = validationProvider.GetValidationRule(cmbPeriode2);
            vr.IsRequired = true;
            validationProvider.SetValidationRule(cmbPeriode2, vr);
        }
        private void ToonBudgetScenarioKeuze(bool tonen)
        {
            if (!ConfigMgr.Budget)
            {
                return;
            }
            SuspendLayout();
            pnlBudget.Visible = tonen;
            pnlPeriodeselectie.Location = new System.Drawing.Point(pnlPeriodeselectie.Location.X, tonen ? pnlBudget.Location.Y + pnlBudget.Height : pnlBudget.Location.Y);
            ResumeLayout();
            PerformLayout();
        }

        private void LaadBudgetScenarios()
        {
            cmbBudgetScenario.Items.Clear();

            if (Klantrelatie != null)
            {
                List<ScenarioItem> lijstMetBeschikbareScenarios = DataUtilities.Opvragen_Scenariogegevens(Klantrelatie).Where(x => !x.Vervallen).ToList();

                if (lijstMetBeschikbareScenarios.Count == 0) return;
                cmbBudgetScenario.ValueMember = "Code";
                cmbBudgetScenario.DisplayMember = "Omschrijving";
                cmbBudgetScenario.Items.AddRange(lijstMetBeschikbareScenarios.ToArray());
                var standaardScenario = lijstMetBeschikbareScenarios.Where(x => x.Standaard).FirstOrDefault();
                cmbBudgetScenario.SelectedItem = standaardScenario;
            }
        }
        #endregion Methods
        public FrmProjectRapport()
        {
            InitializeComponent();

            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.DoubleBuffer, true);
            SetStyle(ControlStyles.ResizeRedraw, true);
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);

            cmbRapportages.Items.AddRange(LijstMetMogelijkeRapportages.Keys.ToArray<string>());
            ActiveerMaandOvz();

            MelveVik.PCSchermLayout.ZetTeksten(this, validationProvider, KoppelLabelsAanControls());
            VullenFormulier();

            System.Windows.Forms.ToolTip tt = new System.Windows.Forms.ToolTip();
            string mld = Taalmodule.GetInstance().Melding("FrmEnkelvoudigRapport", "ToolTipVoorbeeld");
            tt.SetToolTip(pctVoorbeeld, mld);
        }

        public void VullenFormulier()
        {
            cmbKlantrelaties.SelectedIndexChanged -= cmbKlantrelaties_SelectedIndexChanged;
            cmbKlantrelaties.DataSource = DataUtilities.KlantrelatiesGebruiker;
            cmbKlantrelaties.DisplayMember = "Handelsnaam_Rapportage";
            cmbKlantrelaties.SelectedIndexChanged += cmbKlantrelaties_SelectedIndexChanged;
            cmbKlantrelaties.SelectedIndex = -1;
        }

        private void cmbRapportages_SelectedIndexChanged(object sender, EventArgs e)
        {
            SchakelTussenMaandOvzEnMaandVersch();
            ToonPlaatje(cmbRapportages.Text);
        }

        private void ToonPlaatje(string bestandsnaam)
        {
            if (string.IsNullOrEmpty(bestandsnaam))
                return;

            bool gevonden = false;
            List<string> afbeeldingen = new List<string>() { ".jpg", ".jpeg", ".png" };
            foreach (string teVindenAfbeelding in afbeeldingen)
            {
                string teVindenbestand = Path.GetFileNameWithoutExtension(bestandsnaam) + teVindenAfbeelding;
                string teVindenPad = Path.Combine(DirectoryMgr.VolledigPadDirectoryMetProjectenVoorbeelden(), teVindenbestand);

                if (File.Exists(teVindenPad))
                {
                    gevonden = true;
                    pctVoorbeeld.Image = System.Drawing.Image.FromFile(teVindenPad);
                    break;
                }
            }

            if (!gevonden)
                pctVoorbeeld.Image = null;
        }

        private void btnOpenBestand_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(ConfigMgr.VolledigPadLaatsteRapportage))
            {
                openFileDialog.InitialDirectory = DirectoryMgr.VolledigPadDirectoryMetAdministratiebestanden();
            }
            else
            {
                openFileDialog.InitialDirectory = ConfigMgr.VolledigPadLaatsteRapportage;
            }

            openFileDialog.Filter = Taalmodule.GetInstance().Melding("FrmEnkelvoudigRapport", "btnOpenBestand_Click");
            openFileDialog.FilterIndex = 2;
            openFileDialog.RestoreDirectory = true;
            openFileDialog.CheckFileExists = true;
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                FileInfo fi = new FileInfo(openFileDialog.FileName);
                string rapportnaam = Path.GetFileNameWithoutExtension(fi.FullName);
                if (LijstMetMogelijkeRapportages.ContainsKey(rapportnaam))
                {
                    DialogResult dr = MessageBox.Show(Taalmodule.GetInstance().Foutmelding(NaamFormulier, "RapportBestaat"), "", MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                    if (dr == DialogResult.OK)
                    {
                        LijstMetMogelijkeRapportages.Remove(rapportnaam);
                        LijstMetMogelijkeRapportages.Add(rapportnaam, fi.FullName);
                    }
                }
                else
                {
                    LijstMetMogelijkeRapportages.Add(rapportnaam, fi.FullName);
                    cmbRapportages.Items.Add(rapportnaam);
                }
                cmbRapportages.SelectedItem = rapportnaam;
                ConfigMgr.VolledigPadLaatsteRapportage = fi.DirectoryName;
            }
        }
        public List<string> getPeriodes()
        {
            string periode = string.Empty;
            List<string> periodes = new List<string>();
            string rapportage = cmbRapportages.Text;

            if (pnlMaandoverzicht.Visible)
            {
                if (!string.IsNullOrEmpty(cmbJaarPeriode.Text))
                {
                    int jaar = Int32.Parse(cmbJaarPeriode.Text);
                    int laatstePeriode = this.Klantrelatie.AantalPeriodes.Key;
                    if (laatstePeriode == 4)
                    {
                        laatstePeriode = 12;
                    }
                    for (int i = 1; i <= laatstePeriode; i++)
                    {
                        string periodestring = string.Empty;
                        if (Klantrelatie.AantalPeriodes.Key == 12 || Klantrelatie.AantalPeriodes.Key == 4)
                        {
                            int periodeInt = i + Klantrelatie.StartPeriode;
                            int boekjaarInt = jaar;
                            if (periodeInt > 12)
                            {
                                periodeInt -= 12;
                                ++boekjaarInt;
                            }
                            periodestring = String.Format("{0}_{1:00}", boekjaarInt, periodeInt );
                        }
                        else
                        {
                            periodestring = jaar + "_" + i.ToString().PadLeft(2, '0');
                        }
                            periodes.Add(periodestring);
                    }
                    int vorigJaar = jaar - 1;
                    for (int i = 1; i <= laatstePeriode; i++)
                    {
                        string periodestring = string.Empty;
                            if (Klantrelatie.AantalPeriodes.Key == 12 || Klantrelatie.AantalPeriodes.Key == 4)
                            {
                                int periodeInt = i + Klantrelatie.StartPeriode;
                                int boekjaarInt = vorigJaar;
                                if (periodeInt > 12)
                                {
                                    periodeInt -= 12;
                                    ++boekjaarInt;
                                }
                                periodestring = String.Format("{0}_{1:00}", boekjaarInt, periodeInt );
                            }
                            else
                            {
                                periodestring = vorigJaar + "_" + i.ToString().PadLeft(2, '0');
                            }
                        periodes.Add(periodestring);
                    }
                }
            }
            else if (pnlMaandverschil.Visible)
            {
                if (!String.IsNullOrEmpty(cmbPeriode1.Text) && !String.IsNullOrEmpty(cmbPeriode2.Text))
                {
                    string periodeSleutel = bronbestandPadLijst.LijstMetBeschikbarePeriodes[cmbPeriode1.Text];
                    periodes.Add(periodeSleutel);
                    string voorgaandePeriode = BronbestandPadLijst.SleutelVoorgaandePeriode(cmbPeriode1.Text, Klantrelatie.AantalPeriodes.Key);
                    periodes.Add(voorgaandePeriode);

                    periodeSleutel = bronbestandPadLijst.LijstMetBeschikbarePeriodes[cmbPeriode2.Text];
                    periodes.Add(periodeSleutel);
                    voorgaandePeriode = BronbestandPadLijst.SleutelVoorgaandePeriode(cmbPeriode2.Text, Klantrelatie.AantalPeriodes.Key);
                    periodes.Add(voorgaandePeriode);

                    if (!String.IsNullOrEmpty(cmbPeriode3.Text))
                    {
                        periodeSleutel = bronbestandPadLijst.LijstMetBeschikbarePeriodes[cmbPeriode3.Text];
                        periodes.Add(periodeSleutel);
                        voorgaandePeriode = BronbestandPadLijst.SleutelVoorgaandePeriode(cmbPeriode3.Text, Klantrelatie.AantalPeriodes.Key);
                        periodes.Add(voorgaandePeriode);
                    }
                    if (!String.IsNullOrEmpty(cmbPeriode4.Text))
                    {
                        periodeSleutel = bronbestandPadLijst.LijstMetBeschikbarePeriodes[cmbPeriode4.Text];
                        periodes.Add(periodeSleutel);
                        voorgaandePeriode = BronbestandPadLijst.SleutelVoorgaandePeriode(cmbPeriode4.Text, Klantrelatie.AantalPeriodes.Key);
                        periodes.Add(voorgaandePeriode);
                    }
                    if (!String.IsNullOrEmpty(cmbPeriode5.Text))
                    {
                        periodeSleutel = bronbestandPadLijst.LijstMetBeschikbarePeriodes[cmbPeriode5.Text];
                        periodes.Add(periodeSleutel);
                        voorgaandePeriode = BronbestandPadLijst.SleutelVoorgaandePeriode(cmbPeriode5.Text, Klantrelatie.AantalPeriodes.Key);
                        periodes.Add(voorgaandePeriode);
                    }
                }
            }

            return periodes;
        }

        public List<string> getBudgetPeriodes()
        {
            string periode = string.Empty;
            List<string> periodes = new List<string>();
            string rapportage = cmbRapportages.Text;
            int eerstejaar = 0;

            if (pnlMaandoverzicht.Visible)
            {
                eerstejaar = Int32.Parse(cmbJaarPeriode.Text);
            }

            if (pnlMaandverschil.Visible)
            {
                eerstejaar = Int32.Parse(cmbPeriode1.Text.Substring(cmbPeriode1.Text.Length - 4));
                int maand = 0;

                // Dit zorgt voor de bepaling via welke maand van het jaar de bestanden beschikbaar worden gesteld uit de periodeselectielijsten
                for (maand = 1; maand < 12; maand++)
                {
                    if (cmbPeriode1.Text.Contains(Taalmodule.GetInstance().NaamMaand(maand)))
                    {
                        break;
                    }
                }

                // Als de start van de periode niet begint in januari dan wordt het startjaar verminderd met 1 
                // Omdat de eerste maand eigenlijk in het jaarbestand vorig jaar is opgenomen
                if (maand < Klantrelatie.StartPeriode + 1)
                {
                    eerstejaar--;
                }
            }

            if (eerstejaar != 0)
            {
                int laatsteperiode = this.Klantrelatie.AantalPeriodes.Key;

                if (laatsteperiode == 4)
                {
                    laatsteperiode = 12;
                }

                for (int i = eerstejaar; i < eerstejaar + 5; i++)
                {
                    for (int j = 1; j <= laatsteperiode; j++)
                    {
                        string periodestring = string.Empty;
                        if (Klantrelatie.AantalPeriodes.Key == 12 || Klantrelatie.AantalPeriodes.Key == 4)
                        {
                            int periodeInt = j + Klantrelatie.StartPeriode;
                            int boekjaarInt = i;
                            if (periodeInt > 12)
                            {
                                periodeInt -= 12;
                                ++boekjaarInt;
                            }
                            periodestring = String.Format("{0}_{1:00}", boekjaarInt, periodeInt );
                        }
                        else
                        {
                            periodestring = i + "_" + j.ToString().PadLeft(2, '0');
                        }
                        periodes.Add(periodestring);
                    }
                }
            }

            return periodes;
        }

        public List<string> getJaarPeriodes()
        {
            string periode = string.Empty;
            List<string> periodes = new List<string>();
            string rapportage = cmbRapportages.Text;
            int eerstejaar = 0;

            if (pnlMaandoverzicht.Visible)
            {
                eerstejaar = Int32.Parse(cmbJaarPeriode.Text);
            }

            if (pnlMaandverschil.Visible)
            {
                eerstejaar = Int32.Parse(cmbPeriode1.Text.Substring(cmbPeriode1.Text.Length - 4));
                int maand = 0;

                // Dit zorgt voor de bepaling via welke maand van het jaar de bestanden beschikbaar worden gesteld uit de periodeselectielijsten
                for (maand = 1; maand < 12; maand++)
                {
                    if (cmbPeriode1.Text.Contains(Taalmodule.GetInstance().NaamMaand(maand)))
                    {
                        break;
                    }
                }

                // Als de start van de periode niet begint in januari dan wordt het startjaar verminderd met 1 
                // Omdat de eerste maand eigenlijk in het jaarbestand vorig jaar is opgenomen
                if (maand < Klantrelatie.StartPeriode + 1)
                {
                    eerstejaar--;
                }
            }

            if (eerstejaar != 0)
            {
                int laatsteperiode = this.Klantrelatie.AantalPeriodes.Key;

                if (laatsteperiode == 4)
                {
                    laatsteperiode = 12;
                }

                for (int i = 1; i <= laatsteperiode; i++)
                {
                    string periodestring = string.Empty;
                    if (Klantrelatie.AantalPeriodes.Key == 12 || Klantrelatie.AantalPeriodes.Key == 4)
                    {
                        int periodeInt = i + Klantrelatie.StartPeriode;
                        int boekjaarInt = eerstejaar;
                        if (periodeInt > 12)
                        {
                            periodeInt -= 12;
                            ++boekjaarInt;
                        }
                        periodestring = String.Format("{0}_{1:00}", boekjaarInt, periodeInt );
                    }
                    else
                    {
                        periodestring = eerstejaar + "_" + i.ToString().PadLeft(2, '0');
                    }
                    periodes.Add(periodestring);
                }

                for (int i = 1; i <= 4; ++i)
                {
                    int boekjaarInt = eerstejaar - i;
                    for (int j = 1; j <= laatsteperiode; ++j)
                    {
                        string periodestring = string.Empty;
                        if (Klantrelatie.AantalPeriodes.Key == 12 || Klantrelatie.AantalPeriodes.Key == 4)
                        {
                            int periodeInt = j + Klantrelatie.StartPeriode;
                            int boekjaarVoorjaarInt = boekjaarInt;
                            if (periodeInt > 12)
                            {
                                periodeInt -= 12;
                                ++boekjaarVoorjaarInt;
                            }
                            periodestring = String.Format("{0}_{1:00}", boekjaarVoorjaarInt, periodeInt );
                        }
                        else
                        {
                            periodestring = boekjaarInt + "_" + j.ToString().PadLeft(2, '0');
                        }
                        periodes.Add(periodestring);
                    }
                }
            }

            return periodes;
        }

        private void cmbKlantrelaties_SelectedIndexChanged(object sender, EventArgs e)
        {
            Klantrelatie = cmbKlantrelaties.SelectedItem as Klantrelatie;
            cmbRapportages.Items.Clear();
            _lijstMetMogelijkeRapportages = null;
            cmbRapportages.Items.AddRange(LijstMetMogelijkeRapportages.Keys.ToArray<string>());

            if (Klantrelatie != null)
            {
                chkAanmakenPDFDocument.Visible = !ConfigMgr.AlleenAanmakenPDFDocumenten(Klantrelatie.Gebruikersrechten);
            }

        }

        private void cmbBudgetScenario_SelectedIndexChanged(object sender, EventArgs e)
        {
            ToonBeschikbarePeriodes();
        }

        private void pctVoorbeeld_Click(object sender, EventArgs e)
        {
            FrmVoorbeelden frm = new FrmVoorbeelden();
            frm.NaamFormulier = NaamFormulier;
            DialogResult dr = frm.ShowDialog();

            if (dr == DialogResult.Yes)
            {
                cmbRapportages.Text = frm.GekozenRapport;
            }
        }

        private void btnStandaardAfbeelding_Click(object sender, EventArgs e)
        {
            string filter = Taalmodule.GetInstance().Melding("FrmEnkelvoudigRapport", "btnStandaardAfbeelding_Click");
            if (string.IsNullOrEmpty(filter))
                filter = @"Alle bestanden (*.*)|*.*|Afbeeldingen (*.jpg, *.jpeg, *.png)|*.jpg;*.jpeg;*.png";
            openFileDialog.Filter = filter;
            openFileDialog.FilterIndex = 2;
            openFileDialog.CheckFileExists = true;
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                txtAfbeelding.Text = openFileDialog.FileName;
                pctVoorbeeld.Image = System.Drawing.Image.FromFile(openFileDialog.FileName);
            }
        }

        public void VullenRapportages(string rapportnaam)
        {
            string jaarperiode = cmbJaarPeriode.Text;
            string periode1 = cmbPeriode1.Text;
            string periode2 = cmbPeriode2.Text;
            string periode3 = cmbPeriode3.Text;
            string periode4 = cmbPeriode4.Text;
            string periode5 = cmbPeriode5.Text;

            cmbRapportages.Items.Clear();
            _lijstMetMogelijkeRapportages = null;
            cmbRapportages.Items.AddRange(LijstMetMogelijkeRapportages.Keys.ToArray<string>());

            cmbRapportages.Text = rapportnaam;
            cmbJaarPeriode.Text = jaarperiode;
            cmbPeriode1.Text = periode1;
            cmbPeriode2.Text = periode2;
            cmbPeriode3.Text = periode3;
            cmbPeriode4.Text = periode4;
            cmbPeriode5.Text = periode5;
        }

        #region Designer

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmProjectRapport));
            Noogen.Validation.ValidationRule validationRule1 = new Noogen.Validation.ValidationRule();
            Noogen.Validation.ValidationRule validationRule2 = new Noogen.Validation.ValidationRule();
            Noogen.Validation.ValidationRule validationRule3 = new Noogen.Validation.ValidationRule();
            Noogen.Validation.ValidationRule validationRule4 = new Noogen.Validation.ValidationRule();
            Noogen.Validation.ValidationRule validationRule5 = new Noogen.Validation.ValidationRule();
            Noogen.Validation.ValidationRule validationRule6 = new Noogen.Validation.ValidationRule();
            Noogen.Validation.ValidationRule validationRule7 = new Noogen.Validation.ValidationRule();
            Noogen.Validation.ValidationRule validationRule8 = new Noogen.Validation.ValidationRule();
            this.validationProvider = new Noogen.Validation.ValidationProvider(this.components);
            this.cmbPeriode3 = new System.Windows.Forms.ComboBox();
            this.cmbPeriode2 = new System.Windows.Forms.ComboBox();
            this.cmbPeriode1 = new System.Windows.Forms.ComboBox();
            this.cmbJaarPeriode = new System.Windows.Forms.ComboBox();
            this.cmbRapportages = new System.Windows.Forms.ComboBox();
            this.cmbPeriode4 = new System.Windows.Forms.ComboBox();
            this.cmbPeriode5 = new System.Windows.Forms.ComboBox();
            this.cmbKlantrelaties = new System.Windows.Forms.ComboBox();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.btnOpenBestand = new System.Windows.Forms.Button();
            this.lblPeriode3 = new System.Windows.Forms.Label();
            this.lblTekst2 = new System.Windows.Forms.Label();
            this.lblPeriode2 = new System.Windows.Forms.Label();
            this.lblPeriode1 = new System.Windows.Forms.Label();
            this.lblPeriode2Verplicht = new System.Windows.Forms.Label();
            this.lblPeriode1Verplicht = new System.Windows.Forms.Label();
            this.lblPeriode = new System.Windows.Forms.Label();
            this.lblRapportageVerplicht = new System.Windows.Forms.Label();
            this.lblRapportage = new System.Windows.Forms.Label();
            this.lblVerplichtVeld = new System.Windows.Forms.Label();
            this.pnlMaandoverzicht = new System.Windows.Forms.Panel();
            this.lblPeriodeVerplicht = new System.Windows.Forms.Label();
            this.pnlMaandverschil = new System.Windows.Forms.Panel();
            this.lblPeriode5 = new System.Windows.Forms.Label();
            this.lblPeriode4 = new System.Windows.Forms.Label();
            this.lblKlantrelatie = new System.Windows.Forms.Label();
            this.lblKlantrelatieVerplicht = new System.Windows.Forms.Label();
            this.chkAanmakenPDFDocument = new System.Windows.Forms.CheckBox();
            this.lblBudgetScenarioVerplicht = new System.Windows.Forms.Label();
            this.cmbBudgetScenario = new System.Windows.Forms.ComboBox();
            this.lblBudgetScenario = new System.Windows.Forms.Label();
            this.lblAanmakenPDFDocument = new System.Windows.Forms.Label();
            this.pnlBudget = new System.Windows.Forms.Panel();
            this.pnlPeriodeselectie = new System.Windows.Forms.Panel();
            this.pctVoorbeeld = new System.Windows.Forms.PictureBox();
            this.txtAfbeelding = new System.Windows.Forms.TextBox();
            this.lblAfbeelding = new System.Windows.Forms.Label();
            this.btnAfbeelding = new System.Windows.Forms.Button();
            this.chkStandaard = new System.Windows.Forms.CheckBox();
            this.lblStandaard = new System.Windows.Forms.Label();
            this.pnlMaandoverzicht.SuspendLayout();
            this.pnlMaandverschil.SuspendLayout();
            this.pnlBudget.SuspendLayout();
            this.pnlPeriodeselectie.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pctVoorbeeld)).BeginInit();
            this.SuspendLayout();
            // 
            // validationProvider
            // 
            this.validationProvider.Icon = ((System.Drawing.Icon)(resources.GetObject("validationProvider.Icon")));
            // 
            // cmbPeriode3
            // 
            this.cmbPeriode3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbPeriode3.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbPeriode3.FormattingEnabled = true;
            this.cmbPeriode3.Location = new System.Drawing.Point(219, 63);
            this.cmbPeriode3.Name = "cmbPeriode3";
            this.cmbPeriode3.Size = new System.Drawing.Size(220, 22);
            this.cmbPeriode3.TabIndex = 113;
            this.validationProvider.SetValidationRule(this.cmbPeriode3, validationRule1);
            // 
            // cmbPeriode2
            // 
            this.cmbPeriode2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbPeriode2.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbPeriode2.FormattingEnabled = true;
            this.cmbPeriode2.Location = new System.Drawing.Point(219, 35);
            this.cmbPeriode2.Name = "cmbPeriode2";
            this.cmbPeriode2.Size = new System.Drawing.Size(220, 22);
            this.cmbPeriode2.TabIndex = 106;
            validationRule2.IsRequired = true;
            this.validationProvider.SetValidationRule(this.cmbPeriode2, validationRule2);
            // 
            // cmbPeriode1
            // 
            this.cmbPeriode1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbPeriode1.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbPeriode1.FormattingEnabled = true;
            this.cmbPeriode1.Location = new System.Drawing.Point(219, 7);
            this.cmbPeriode1.Name = "cmbPeriode1";
            this.cmbPeriode1.Size = new System.Drawing.Size(220, 22);
            this.cmbPeriode1.TabIndex = 105;
            validationRule3.IsRequired = true;
            this.validationProvider.SetValidationRule(this.cmbPeriode1, validationRule3);
            // 
            // cmbJaarPeriode
            // 
            this.cmbJaarPeriode.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbJaarPeriode.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbJaarPeriode.FormattingEnabled = true;
            this.cmbJaarPeriode.Location = new System.Drawing.Point(219, 7);
            this.cmbJaarPeriode.Name = "cmbJaarPeriode";
            this.cmbJaarPeriode.Size = new System.Drawing.Size(220, 22);
            this.cmbJaarPeriode.TabIndex = 102;
            validationRule4.IsRequired = true;
            this.validationProvider.SetValidationRule(this.cmbJaarPeriode, validationRule4);
            // 
            // cmbRapportages
            // 
            this.cmbRapportages.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbRapportages.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbRapportages.FormattingEnabled = true;
            this.cmbRapportages.Location = new System.Drawing.Point(224, 38);
            this.cmbRapportages.Name = "cmbRapportages";
            this.cmbRapportages.Size = new System.Drawing.Size(433, 22);
            this.cmbRapportages.TabIndex = 98;
            validationRule5.IsRequired = true;
            this.validationProvider.SetValidationRule(this.cmbRapportages, validationRule5);
            this.cmbRapportages.SelectedIndexChanged += new System.EventHandler(this.cmbRapportages_SelectedIndexChanged);
            // 
            // cmbPeriode4
            // 
            this.cmbPeriode4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbPeriode4.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbPeriode4.FormattingEnabled = true;
            this.cmbPeriode4.Location = new System.Drawing.Point(219, 91);
            this.cmbPeriode4.Name = "cmbPeriode4";
            this.cmbPeriode4.Size = new System.Drawing.Size(220, 22);
            this.cmbPeriode4.TabIndex = 120;
            this.validationProvider.SetValidationRule(this.cmbPeriode4, validationRule6);
            // 
            // cmbPeriode5
            // 
            this.cmbPeriode5.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbPeriode5.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbPeriode5.FormattingEnabled = true;
            this.cmbPeriode5.Location = new System.Drawing.Point(219, 119);
            this.cmbPeriode5.Name = "cmbPeriode5";
            this.cmbPeriode5.Size = new System.Drawing.Size(220, 22);
            this.cmbPeriode5.TabIndex = 121;
            this.validationProvider.SetValidationRule(this.cmbPeriode5, validationRule7);
            // 
            // cmbKlantrelaties
            // 
            this.cmbKlantrelaties.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbKlantrelaties.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbKlantrelaties.FormattingEnabled = true;
            this.cmbKlantrelaties.Location = new System.Drawing.Point(224, 6);
            this.cmbKlantrelaties.MaxDropDownItems = 25;
            this.cmbKlantrelaties.MaxLength = 100;
            this.cmbKlantrelaties.Name = "cmbKlantrelaties";
            this.cmbKlantrelaties.Size = new System.Drawing.Size(483, 22);
            this.cmbKlantrelaties.TabIndex = 122;
            validationRule8.IsRequired = true;
            this.validationProvider.SetValidationRule(this.cmbKlantrelaties, validationRule8);
            this.cmbKlantrelaties.SelectedIndexChanged += new System.EventHandler(this.cmbKlantrelaties_SelectedIndexChanged);
            // 
            // btnOpenBestand
            // 
            this.btnOpenBestand.Image = ((System.Drawing.Image)(resources.GetObject("btnOpenBestand.Image")));
            this.btnOpenBestand.Location = new System.Drawing.Point(665, 36);
            this.btnOpenBestand.Margin = new System.Windows.Forms.Padding(6, 4, 6, 4);
            this.btnOpenBestand.Name = "btnOpenBestand";
            this.btnOpenBestand.Size = new System.Drawing.Size(42, 25);
            this.btnOpenBestand.TabIndex = 118;
            this.btnOpenBestand.Tag = "File";
            this.btnOpenBestand.UseVisualStyleBackColor = true;
            this.btnOpenBestand.Click += new System.EventHandler(this.btnOpenBestand_Click);
            // 
            // lblPeriode3
            // 
            this.lblPeriode3.AutoSize = true;
            this.lblPeriode3.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPeriode3.Location = new System.Drawing.Point(11, 66);
            this.lblPeriode3.Name = "lblPeriode3";
            this.lblPeriode3.Size = new System.Drawing.Size(63, 14);
            this.lblPeriode3.TabIndex = 114;
            this.lblPeriode3.Text = "Periode3";
            // 
            // lblTekst2
            // 
            this.lblTekst2.AutoSize = true;
            this.lblTekst2.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTekst2.Location = new System.Drawing.Point(16, 9);
            this.lblTekst2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblTekst2.Name = "lblTekst2";
            this.lblTekst2.Size = new System.Drawing.Size(322, 14);
            this.lblTekst2.TabIndex = 112;
            this.lblTekst2.Text = "Selecteer hier de gewenste rapportageperiode(n)";
            // 
            // lblPeriode2
            // 
            this.lblPeriode2.AutoSize = true;
            this.lblPeriode2.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPeriode2.Location = new System.Drawing.Point(11, 38);
            this.lblPeriode2.Name = "lblPeriode2";
            this.lblPeriode2.Size = new System.Drawing.Size(63, 14);
            this.lblPeriode2.TabIndex = 110;
            this.lblPeriode2.Text = "Periode2";
            // 
            // lblPeriode1
            // 
            this.lblPeriode1.AutoSize = true;
            this.lblPeriode1.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPeriode1.Location = new System.Drawing.Point(11, 10);
            this.lblPeriode1.Name = "lblPeriode1";
            this.lblPeriode1.Size = new System.Drawing.Size(63, 14);
            this.lblPeriode1.TabIndex = 109;
            this.lblPeriode1.Text = "Periode1";
            // 
            // lblPeriode2Verplicht
            // 
            this.lblPeriode2Verplicht.AutoSize = true;
            this.lblPeriode2Verplicht.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPeriode2Verplicht.ForeColor = System.Drawing.Color.Black;
            this.lblPeriode2Verplicht.Location = new System.Drawing.Point(198, 38);
            this.lblPeriode2Verplicht.Name = "lblPeriode2Verplicht";
            this.lblPeriode2Verplicht.Size = new System.Drawing.Size(15, 14);
            this.lblPeriode2Verplicht.TabIndex = 108;
            this.lblPeriode2Verplicht.Text = "*";
            // 
            // lblPeriode1Verplicht
            // 
            this.lblPeriode1Verplicht.AutoSize = true;
            this.lblPeriode1Verplicht.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPeriode1Verplicht.ForeColor = System.Drawing.Color.Black;
            this.lblPeriode1Verplicht.Location = new System.Drawing.Point(198, 10);
            this.lblPeriode1Verplicht.Name = "lblPeriode1Verplicht";
            this.lblPeriode1Verplicht.Size = new System.Drawing.Size(15, 14);
            this.lblPeriode1Verplicht.TabIndex = 107;
            this.lblPeriode1Verplicht.Text = "*";
            // 
            // lblPeriode
            // 
            this.lblPeriode.AutoSize = true;
            this.lblPeriode.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPeriode.ForeColor = System.Drawing.Color.Black;
            this.lblPeriode.Location = new System.Drawing.Point(11, 10);
            this.lblPeriode.Name = "lblPeriode";
            this.lblPeriode.Size = new System.Drawing.Size(33, 14);
            this.lblPeriode.TabIndex = 103;
            this.lblPeriode.Text = "Jaar";
            // 
            // lblRapportageVerplicht
            // 
            this.lblRapportageVerplicht.AutoSize = true;
            this.lblRapportageVerplicht.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRapportageVerplicht.ForeColor = System.Drawing.Color.Black;
            this.lblRapportageVerplicht.Location = new System.Drawing.Point(203, 38);
            this.lblRapportageVerplicht.Name = "lblRapportageVerplicht";
            this.lblRapportageVerplicht.Size = new System.Drawing.Size(15, 14);
            this.lblRapportageVerplicht.TabIndex = 101;
            this.lblRapportageVerplicht.Text = "*";
            // 
            // lblRapportage
            // 
            this.lblRapportage.AutoSize = true;
            this.lblRapportage.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRapportage.ForeColor = System.Drawing.Color.Black;
            this.lblRapportage.Location = new System.Drawing.Point(16, 41);
            this.lblRapportage.Name = "lblRapportage";
            this.lblRapportage.Size = new System.Drawing.Size(81, 14);
            this.lblRapportage.TabIndex = 100;
            this.lblRapportage.Text = "Rapportage";
            // 
            // lblVerplichtVeld
            // 
            this.lblVerplichtVeld.AutoSize = true;
            this.lblVerplichtVeld.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblVerplichtVeld.ForeColor = System.Drawing.Color.Black;
            this.lblVerplichtVeld.Location = new System.Drawing.Point(16, 369);
            this.lblVerplichtVeld.Name = "lblVerplichtVeld";
            this.lblVerplichtVeld.Size = new System.Drawing.Size(148, 14);
            this.lblVerplichtVeld.TabIndex = 99;
            this.lblVerplichtVeld.Text = "* Dit veld is verplicht";
            // 
            // pnlMaandoverzicht
            // 
            this.pnlMaandoverzicht.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlMaandoverzicht.Controls.Add(this.lblPeriodeVerplicht);
            this.pnlMaandoverzicht.Controls.Add(this.lblPeriode);
            this.pnlMaandoverzicht.Controls.Add(this.cmbJaarPeriode);
            this.pnlMaandoverzicht.Location = new System.Drawing.Point(5, 32);
            this.pnlMaandoverzicht.Name = "pnlMaandoverzicht";
            this.pnlMaandoverzicht.Size = new System.Drawing.Size(480, 157);
            this.pnlMaandoverzicht.TabIndex = 119;
            // 
            // lblPeriodeVerplicht
            // 
            this.lblPeriodeVerplicht.AutoSize = true;
            this.lblPeriodeVerplicht.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPeriodeVerplicht.ForeColor = System.Drawing.Color.Black;
            this.lblPeriodeVerplicht.Location = new System.Drawing.Point(198, 10);
            this.lblPeriodeVerplicht.Name = "lblPeriodeVerplicht";
            this.lblPeriodeVerplicht.Size = new System.Drawing.Size(15, 14);
            this.lblPeriodeVerplicht.TabIndex = 104;
            this.lblPeriodeVerplicht.Text = "*";
            // 
            // pnlMaandverschil
            // 
            this.pnlMaandverschil.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlMaandverschil.Controls.Add(this.cmbPeriode5);
            this.pnlMaandverschil.Controls.Add(this.cmbPeriode4);
            this.pnlMaandverschil.Controls.Add(this.lblPeriode5);
            this.pnlMaandverschil.Controls.Add(this.lblPeriode4);
            this.pnlMaandverschil.Controls.Add(this.cmbPeriode1);
            this.pnlMaandverschil.Controls.Add(this.lblPeriode3);
            this.pnlMaandverschil.Controls.Add(this.lblPeriode1);
            this.pnlMaandverschil.Controls.Add(this.lblPeriode1Verplicht);
            this.pnlMaandverschil.Controls.Add(this.cmbPeriode3);
            this.pnlMaandverschil.Controls.Add(this.cmbPeriode2);
            this.pnlMaandverschil.Controls.Add(this.lblPeriode2Verplicht);
            this.pnlMaandverschil.Controls.Add(this.lblPeriode2);
            this.pnlMaandverschil.Location = new System.Drawing.Point(5, 32);
            this.pnlMaandverschil.Name = "pnlMaandverschil";
            this.pnlMaandverschil.Size = new System.Drawing.Size(480, 157);
            this.pnlMaandverschil.TabIndex = 120;
            // 
            // lblPeriode5
            // 
            this.lblPeriode5.AutoSize = true;
            this.lblPeriode5.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPeriode5.Location = new System.Drawing.Point(11, 122);
            this.lblPeriode5.Name = "lblPeriode5";
            this.lblPeriode5.Size = new System.Drawing.Size(63, 14);
            this.lblPeriode5.TabIndex = 119;
            this.lblPeriode5.Text = "Periode5";
            // 
            // lblPeriode4
            // 
            this.lblPeriode4.AutoSize = true;
            this.lblPeriode4.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPeriode4.Location = new System.Drawing.Point(11, 94);
            this.lblPeriode4.Name = "lblPeriode4";
            this.lblPeriode4.Size = new System.Drawing.Size(63, 14);
            this.lblPeriode4.TabIndex = 118;
            this.lblPeriode4.Text = "Periode4";
            // 
            // lblKlantrelatie
            // 
            this.lblKlantrelatie.AutoSize = true;
            this.lblKlantrelatie.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblKlantrelatie.ForeColor = System.Drawing.Color.Black;
            this.lblKlantrelatie.Location = new System.Drawing.Point(16, 9);
            this.lblKlantrelatie.Name = "lblKlantrelatie";
            this.lblKlantrelatie.Size = new System.Drawing.Size(51, 14);
            this.lblKlantrelatie.TabIndex = 121;
            this.lblKlantrelatie.Text = "Project";
            // 
            // lblKlantrelatieVerplicht
            // 
            this.lblKlantrelatieVerplicht.AutoSize = true;
            this.lblKlantrelatieVerplicht.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblKlantrelatieVerplicht.ForeColor = System.Drawing.Color.Black;
            this.lblKlantrelatieVerplicht.Location = new System.Drawing.Point(203, 9);
            this.lblKlantrelatieVerplicht.Name = "lblKlantrelatieVerplicht";
            this.lblKlantrelatieVerplicht.Size = new System.Drawing.Size(15, 14);
            this.lblKlantrelatieVerplicht.TabIndex = 123;
            this.lblKlantrelatieVerplicht.Text = "*";
            // 
            // chkAanmakenPDFDocument
            // 
            this.chkAanmakenPDFDocument.AutoSize = true;
            this.chkAanmakenPDFDocument.Location = new System.Drawing.Point(569, 369);
            this.chkAanmakenPDFDocument.Name = "chkAanmakenPDFDocument";
            this.chkAanmakenPDFDocument.Size = new System.Drawing.Size(15, 14);
            this.chkAanmakenPDFDocument.TabIndex = 124;
            this.chkAanmakenPDFDocument.UseVisualStyleBackColor = true;
            // 
            // lblBudgetScenarioVerplicht
            // 
            this.lblBudgetScenarioVerplicht.AutoSize = true;
            this.lblBudgetScenarioVerplicht.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBudgetScenarioVerplicht.ForeColor = System.Drawing.Color.Black;
            this.lblBudgetScenarioVerplicht.Location = new System.Drawing.Point(204, 9);
            this.lblBudgetScenarioVerplicht.Name = "lblBudgetScenarioVerplicht";
            this.lblBudgetScenarioVerplicht.Size = new System.Drawing.Size(15, 14);
            this.lblBudgetScenarioVerplicht.TabIndex = 134;
            this.lblBudgetScenarioVerplicht.Text = "*";
            this.lblBudgetScenarioVerplicht.Visible = false;
            // 
            // cmbBudgetScenario
            // 
            this.cmbBudgetScenario.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBudgetScenario.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbBudgetScenario.FormattingEnabled = true;
            this.cmbBudgetScenario.ItemHeight = 14;
            this.cmbBudgetScenario.Location = new System.Drawing.Point(224, 6);
            this.cmbBudgetScenario.Name = "cmbBudgetScenario";
            this.cmbBudgetScenario.Size = new System.Drawing.Size(261, 22);
            this.cmbBudgetScenario.TabIndex = 133;
            this.cmbBudgetScenario.SelectedIndexChanged += new System.EventHandler(this.cmbBudgetScenario_SelectedIndexChanged);
            // 
            // lblBudgetScenario
            // 
            this.lblBudgetScenario.AutoSize = true;
            this.lblBudgetScenario.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBudgetScenario.ForeColor = System.Drawing.Color.Black;
            this.lblBudgetScenario.Location = new System.Drawing.Point(16, 9);
            this.lblBudgetScenario.Name = "lblBudgetScenario";
            this.lblBudgetScenario.Size = new System.Drawing.Size(105, 14);
            this.lblBudgetScenario.TabIndex = 132;
            this.lblBudgetScenario.Text = "Budgetscenario";
            // 
            // lblAanmakenPDFDocument
            // 
            this.lblAanmakenPDFDocument.AutoSize = true;
            this.lblAanmakenPDFDocument.Location = new System.Drawing.Point(377, 369);
            this.lblAanmakenPDFDocument.Name = "lblAanmakenPDFDocument";
            this.lblAanmakenPDFDocument.Size = new System.Drawing.Size(168, 14);
            this.lblAanmakenPDFDocument.TabIndex = 136;
            this.lblAanmakenPDFDocument.Text = "Aanmaken PDF Document";
            // 
            // pnlBudget
            // 
            this.pnlBudget.Controls.Add(this.cmbBudgetScenario);
            this.pnlBudget.Controls.Add(this.lblBudgetScenario);
            this.pnlBudget.Controls.Add(this.lblBudgetScenarioVerplicht);
            this.pnlBudget.Location = new System.Drawing.Point(0, 64);
            this.pnlBudget.Name = "pnlBudget";
            this.pnlBudget.Size = new System.Drawing.Size(502, 32);
            this.pnlBudget.TabIndex = 137;
            this.pnlBudget.Visible = false;
            // 
            // pnlPeriodeselectie
            // 
            this.pnlPeriodeselectie.Controls.Add(this.lblTekst2);
            this.pnlPeriodeselectie.Controls.Add(this.pnlMaandverschil);
            this.pnlPeriodeselectie.Controls.Add(this.pnlMaandoverzicht);
            this.pnlPeriodeselectie.Location = new System.Drawing.Point(0, 64);
            this.pnlPeriodeselectie.Name = "pnlPeriodeselectie";
            this.pnlPeriodeselectie.Size = new System.Drawing.Size(502, 196);
            this.pnlPeriodeselectie.TabIndex = 138;
            // 
            // pctVoorbeeld
            // 
            this.pctVoorbeeld.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pctVoorbeeld.Location = new System.Drawing.Point(508, 64);
            this.pctVoorbeeld.Name = "pctVoorbeeld";
            this.pctVoorbeeld.Size = new System.Drawing.Size(199, 299);
            this.pctVoorbeeld.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pctVoorbeeld.TabIndex = 139;
            this.pctVoorbeeld.TabStop = false;
            this.pctVoorbeeld.Click += new System.EventHandler(this.pctVoorbeeld_Click);
            // 
            // txtAfbeelding
            // 
            this.txtAfbeelding.Location = new System.Drawing.Point(297, 335);
            this.txtAfbeelding.Name = "txtAfbeelding";
            this.txtAfbeelding.Size = new System.Drawing.Size(164, 22);
            this.txtAfbeelding.TabIndex = 154;
            this.txtAfbeelding.Visible = false;
            // 
            // lblAfbeelding
            // 
            this.lblAfbeelding.AutoSize = true;
            this.lblAfbeelding.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAfbeelding.Location = new System.Drawing.Point(16, 338);
            this.lblAfbeelding.Name = "lblAfbeelding";
            this.lblAfbeelding.Size = new System.Drawing.Size(73, 14);
            this.lblAfbeelding.TabIndex = 153;
            this.lblAfbeelding.Text = "Afbeelding";
            // 
            // btnAfbeelding
            // 
            this.btnAfbeelding.Image = ((System.Drawing.Image)(resources.GetObject("btnAfbeelding.Image")));
            this.btnAfbeelding.Location = new System.Drawing.Point(224, 333);
            this.btnAfbeelding.Margin = new System.Windows.Forms.Padding(6, 4, 6, 4);
            this.btnAfbeelding.Name = "btnAfbeelding";
            this.btnAfbeelding.Size = new System.Drawing.Size(42, 25);
            this.btnAfbeelding.TabIndex = 152;
            this.btnAfbeelding.Tag = "FileStatic";
            this.btnAfbeelding.UseVisualStyleBackColor = true;
            this.btnAfbeelding.Click += new System.EventHandler(this.btnStandaardAfbeelding_Click);
            // 
            // chkStandaard
            // 
            this.chkStandaard.AutoSize = true;
            this.chkStandaard.Location = new System.Drawing.Point(224, 306);
            this.chkStandaard.Name = "chkStandaard";
            this.chkStandaard.Size = new System.Drawing.Size(15, 14);
            this.chkStandaard.TabIndex = 151;
            this.chkStandaard.UseVisualStyleBackColor = true;
            // 
            // lblStandaard
            // 
            this.lblStandaard.AutoSize = true;
            this.lblStandaard.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStandaard.Location = new System.Drawing.Point(16, 306);
            this.lblStandaard.Name = "lblStandaard";
            this.lblStandaard.Size = new System.Drawing.Size(180, 14);
            this.lblStandaard.TabIndex = 150;
            this.lblStandaard.Text = "Maak dit rapport standaard";
            // 
            // FrmProjectRapport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ClientSize = new System.Drawing.Size(719, 387);
            this.Controls.Add(this.txtAfbeelding);
            this.Controls.Add(this.lblAfbeelding);
            this.Controls.Add(this.btnAfbeelding);
            this.Controls.Add(this.chkStandaard);
            this.Controls.Add(this.lblStandaard);
            this.Controls.Add(this.pctVoorbeeld);
            this.Controls.Add(this.lblAanmakenPDFDocument);
            this.Controls.Add(this.chkAanmakenPDFDocument);
            this.Controls.Add(this.lblRapportageVerplicht);
            this.Controls.Add(this.lblKlantrelatie);
            this.Controls.Add(this.cmbKlantrelaties);
            this.Controls.Add(this.lblKlantrelatieVerplicht);
            this.Controls.Add(this.btnOpenBestand);
            this.Controls.Add(this.lblRapportage);
            this.Controls.Add(this.lblVerplichtVeld);
            this.Controls.Add(this.cmbRapportages);
            this.Controls.Add(this.pnlBudget);
            this.Controls.Add(this.pnlPeriodeselectie);
            this.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FrmProjectRapport";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "frmOpenenRapportage";
            this.pnlMaandoverzicht.ResumeLayout(false);
            this.pnlMaandoverzicht.PerformLayout();
            this.pnlMaandverschil.ResumeLayout(false);
            this.pnlMaandverschil.PerformLayout();
            this.pnlBudget.ResumeLayout(false);
            this.pnlBudget.PerformLayout();
            this.pnlPeriodeselectie.ResumeLayout(false);
            this.pnlPeriodeselectie.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pctVoorbeeld)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.OpenFileDialog openFileDialog;
        private System.Windows.Forms.Button btnOpenBestand;
        private System.Windows.Forms.Label lblPeriode3;
        private System.Windows.Forms.ComboBox cmbPeriode3;
        private System.Windows.Forms.Label lblTekst2;
        private System.Windows.Forms.Label lblPeriode2;
        private System.Windows.Forms.Label lblPeriode1;
        private System.Windows.Forms.Label lblPeriode2Verplicht;
        private System.Windows.Forms.Label lblPeriode1Verplicht;
        private System.Windows.Forms.ComboBox cmbPeriode2;
        private System.Windows.Forms.ComboBox cmbPeriode1;
        private System.Windows.Forms.Label lblPeriode;
        private System.Windows.Forms.ComboBox cmbJaarPeriode;
        private System.Windows.Forms.Label lblRapportageVerplicht;
        private System.Windows.Forms.ComboBox cmbRapportages;
        private System.Windows.Forms.Label lblRapportage;
        private System.Windows.Forms.Label lblVerplichtVeld;
        private System.Windows.Forms.Panel pnlMaandoverzicht;
        private System.Windows.Forms.Panel pnlMaandverschil;
        private System.Windows.Forms.ComboBox cmbPeriode5;
        private System.Windows.Forms.ComboBox cmbPeriode4;
        private System.Windows.Forms.Label lblPeriode5;
        private System.Windows.Forms.Label lblPeriode4;
        internal Noogen.Validation.ValidationProvider validationProvider;
        private System.Windows.Forms.Label lblKlantrelatie;
        private System.Windows.Forms.ComboBox cmbKlantrelaties;
        private System.Windows.Forms.Label lblKlantrelatieVerplicht;
        private System.Windows.Forms.Label lblPeriodeVerplicht;
        private System.Windows.Forms.CheckBox chkAanmakenPDFDocument;
        private System.Windows.Forms.Label lblBudgetScenarioVerplicht;
        private System.Windows.Forms.ComboBox cmbBudgetScenario;
        private System.Windows.Forms.Label lblBudgetScenario;
        private System.Windows.Forms.Label lblAanmakenPDFDocument;
        private System.Windows.Forms.Panel pnlBudget;
        private System.Windows.Forms.Panel pnlPeriodeselectie;
        private System.Windows.Forms.PictureBox pctVoorbeeld;
        private System.Windows.Forms.TextBox txtAfbeelding;
        private System.Windows.Forms.Label lblAfbeelding;
        private System.Windows.Forms.Button btnAfbeelding;
        private System.Windows.Forms.CheckBox chkStandaard;
        private System.Windows.Forms.Label lblStandaard;

        #endregion Designer
    }
}
