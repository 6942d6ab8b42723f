/*
 * Lets a user pick a consolidation, one of its years that has source files, and a report template,
 * and gives callers the resulting template path and period keys. Choosing a consolidation fires
 * the combo box handler, which sets Consolidatie; its setter reloads the years from a
 * ConsolidatiebestandPadLijst read for that consolidation. Templates come from a name-to-path
 * dictionary built lazily from DirectoryMgr, and browsing to a file can add or replace an entry.
 * GekozenExcelTemplate, getPeriodes and getJaarPeriodes read the current selections, and the
 * period methods need a consolidation set once a year is chosen.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;

using ValbeVel;
using MelveVik;
using BelvaRix;

namespace TorroNia
{
    public partial class FrmMirinixIndustries : Form
    {
        /// <summary>
        /// Replaced by ToonBeschikbarePeriodes for each consolidation; getPeriodes looks the chosen
        /// year up in it.
        /// </summary>
        private ConsolidatiebestandPadLijst consolidatiebestandPadLijst;
        private Consolidatie _Consolidatie;
        /// <summary>
        /// Template name without extension mapped to full path; null until
        /// LijstMetMogelijkeRapportages is first read, which the constructor does before
        /// GekozenExcelTemplate reads this field directly.
        /// </summary>
        private Dictionary<string, string> _lijstMetMogelijkeRapportages;

        public string NaamFormulier
        {
            // The runtime type name, so a derived form reports its own name.
            get { return GetType().Name; }
        }

        public Consolidatie Consolidatie
        {
            get { return _Consolidatie; }
            set
            {
                _Consolidatie = value;
                // Years are reloaded before the combo box is synced, so a null value also empties
                // the year list.
                ToonBeschikbarePeriodes();

                if (_Consolidatie == null)
                {
                    cmbConsolidaties.SelectedIndex = -1;
                }
                else
                {
                    // FindStringExact matches the shown ConsolidatieNaam and returns the first
                    // match, or -1 when none matches, which leaves nothing selected.
                    cmbConsolidaties.SelectedIndex = cmbConsolidaties.FindStringExact(_Consolidatie.ConsolidatieNaam);
                }
            }
        }

        public Dictionary<string, string> LijstMetMogelijkeRapportages
        {
            get
            {
                // Built once on first read; later additions from btnOpenBestand_Click go into the
                // same dictionary.
                if (_lijstMetMogelijkeRapportages == null)
                {
                    _lijstMetMogelijkeRapportages = new Dictionary<string, string>();
                    List<string> lijstMetMogelijkeConsolidaties = DirectoryMgr.BepaalLijstMetVolledigePadenConsolidatieRapportagetemplates();
                    foreach (string s in lijstMetMogelijkeConsolidaties)
                    {
                        // The key drops the extension, so two templates differing only in
                        // extension share one entry; the last one listed is kept.
                        _lijstMetMogelijkeRapportages[Path.GetFileNameWithoutExtension(s)] = s;
                    }
                }
                return _lijstMetMogelijkeRapportages;
            }
        }

        public string GekozenExcelTemplate
        {
            get
            {
                // Key comparison is an exact, case-sensitive match on the combo text; when no key
                // matches, FirstOrDefault yields null.
                IEnumerable<string> allKeys = from template in _lijstMetMogelijkeRapportages
                                              where template.Key.Equals(cmbRapportages.Text)
                                              select template.Value;
                if (allKeys == null)
                {
                    return null;
                }
                return allKeys.FirstOrDefault();
            }
        }


        public FrmMirinixIndustries()
        {
            InitializeComponent();

            // UserPaint, AllPaintingInWmPaint and DoubleBuffer together let the form paint through
            // an off-screen buffer, and ResizeRedraw repaints it whole on every resize.
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.DoubleBuffer, true);
            this.SetStyle(ControlStyles.ResizeRedraw, true);
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);

            // Runs after InitializeComponent because the label-control pairs refer to the
            // designer-created controls.
            PCSchermLayout.ZetTeksten(this, validationProvider, KoppelLabelsAanControls());

            VullenFormulier();
            // Reading the property here builds the dictionary, so the template names are listed
            // before any browsing.
            cmbRapportages.Items.AddRange(LijstMetMogelijkeRapportages.Keys.ToArray());

            // Binding a data source can select its first item; detaching the handler keeps that
            // from loading years, and the final -1 starts with no consolidation chosen.
            cmbConsolidaties.SelectedIndexChanged -= cmbConsolidaties_SelectedIndexChanged;
            cmbConsolidaties.DataSource = DataUtilities.ConsolidatiesGebruiker;
            cmbConsolidaties.DisplayMember = "ConsolidatieNaam";
            cmbConsolidaties.SelectedIndexChanged += cmbConsolidaties_SelectedIndexChanged;
            cmbConsolidaties.SelectedIndex = -1;
        }

        private Dictionary<Label, Control> KoppelLabelsAanControls()
        {
            return new Dictionary<Label, Control>()
            {
                { lblConsolidatie, cmbConsolidaties },
                { lblJaren, cmbJaren },
                { lblRapportage, cmbRapportages }
            };
        }

        /// <summary>
        /// Public so callers can rebind the list of consolidations later.
        /// </summary>
        public void VullenFormulier()
        {
            // Geen events tijdens het bijwerken van de ComboBox
            cmbConsolidaties.SelectedIndexChanged -= cmbConsolidaties_SelectedIndexChanged;

            cmbConsolidaties.DataSource = DataUtilities.ConsolidatiesGebruiker;
            cmbConsolidaties.DisplayMember = "ConsolidatieNaam"; // de waarde van de property ConsolidatieNaam wordt in de combobox geplaatst
            cmbConsolidaties.SelectedIndexChanged += cmbConsolidaties_SelectedIndexChanged;

            // Set after the handler is reattached, so if the index changes the handler runs with
            // no selected item and Consolidatie becomes null.
            cmbConsolidaties.SelectedIndex = -1;
        }

        private void cmbConsolidaties_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The as cast gives null when nothing is selected, which the setter treats as clearing
            // the consolidation.
            Consolidatie = cmbConsolidaties.SelectedItem as Consolidatie;
        }

        /// <summary>
        /// Bepaal de consolidatiebestanden die aanwezig zijn
        /// </summary>
        private void ToonBeschikbarePeriodes()
        {
            // Cleared first so a null or unreadable consolidation leaves no years from the
            // previous one.
            cmbJaren.Items.Clear();
            cmbJaren.Text = string.Empty;

            if (this.Consolidatie == null)
            {
                return;
            }
            consolidatiebestandPadLijst = new ConsolidatiebestandPadLijst(this.Consolidatie.ConsolidatieNaam);

            // On a failed read the user sees an error and the year list stays empty.
            if (!consolidatiebestandPadLijst.Inlezen())
            {
                MessageBox.Show(
                    "Er is iets mis gegaan bij het bepalen van de beschikbare periodes.",
                    string.Empty,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
                return;
            }

            cmbJaren.Items.AddRange(consolidatiebestandPadLijst.JarenMetBeschikbareBronbestanden);
        }

        private void btnOpenBestand_Click(object sender, EventArgs e)
        {
            // Starts in the folder of the last chosen report, or in the administration files
            // folder when none was remembered.
            string testPad = ConfigMgr.VolledigPadLaatsteRapportage;

            if (string.IsNullOrEmpty(testPad))
            {
                openFileDialog.InitialDirectory = DirectoryMgr.VolledigPadDirectoryMetAdministratiebestanden();
            }
            else
            {
                openFileDialog.InitialDirectory = ConfigMgr.VolledigPadLaatsteRapportage;
            }

            openFileDialog.Filter = "Alle bestanden|*.*|Rapportagetemplates|*.xlsm;*.xlsx;*.xls";
            // FilterIndex is 1-based, so 2 selects the Excel template filter.
            openFileDialog.FilterIndex = 2;
            openFileDialog.RestoreDirectory = true;
            openFileDialog.CheckFileExists = true;

            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                FileInfo fileInfo = new FileInfo(openFileDialog.FileName);
                String bestandsnaamBasis = Path.GetFileNameWithoutExtension(fileInfo.FullName);
                // Names are compared without extension, so a chosen file can clash with a listed
                // template of another type.
                if (LijstMetMogelijkeRapportages.ContainsKey(bestandsnaamBasis))
                {
                    DialogResult meldingControlerenOverschrijvingenAkkoord = MessageBox.Show(
                            "De lijst met rapporten bevat reeds een rapport met de gekozen naam. Kies OK om het geopende bestand te gebruiken, of Annuleren om het huidige rapport in de lijst te behouden.",
                            string.Empty,
                            MessageBoxButtons.OKCancel,
                            MessageBoxIcon.Question,
                            MessageBoxDefaultButton.Button1);

                    if (meldingControlerenOverschrijvingenAkkoord == DialogResult.OK)
                    {
                        // Only the path is replaced; the combo item with this name is already
                        // present.
                        LijstMetMogelijkeRapportages.Remove(bestandsnaamBasis);
                        LijstMetMogelijkeRapportages.Add(bestandsnaamBasis, fileInfo.FullName);
                    }
                }
                else
                {
                    LijstMetMogelijkeRapportages.Add(bestandsnaamBasis, fileInfo.FullName);
                    cmbRapportages.Items.Add(bestandsnaamBasis);
                }

                // Also runs after Cancel, selecting the existing entry of that name.
                cmbRapportages.SelectedItem = bestandsnaamBasis;
                // The folder is remembered for the next browse.
                ConfigMgr.VolledigPadLaatsteRapportage = fileInfo.DirectoryName;
            }

        }

        public List<string> getPeriodes()
        {
            List<string> l = new List<string>();
            
            // When a year is chosen, returns the period key stored for that year and the key of
            // the previous period; otherwise an empty list.
            if (!string.IsNullOrEmpty(cmbJaren.Text))
            {
                l.Add(consolidatiebestandPadLijst.LijstMetBeschikbarePeriodes[cmbJaren.Text]);
                string sleutelPeriode = LanlerixBestandPadLijst.SleutelVoorgaandePeriode(cmbJaren.Text, this.Consolidatie.AantalPeriodes);
                l.Add(sleutelPeriode);
            }
            return l;
        }
        
        public List<string> getJaarPeriodes()
        {
            List<string> l = new List<string>();
            int hulpStart;
            // TryParse yields 0 for empty or non-numeric text, so no year returns an empty list.
            int.TryParse(cmbJaren.Text, out hulpStart);

            if(hulpStart != 0)
            {
                int aantalPeriodes = this.Consolidatie.AantalPeriodes;
                // A four-period consolidation still gets twelve monthly keys.
                if(aantalPeriodes == 4)
                {
                    aantalPeriodes = 12;
                }
                for (int i = 1; i <= aantalPeriodes; i++)
                {
                    string r = string.Empty;

                    // Monthly and quarterly periods are shifted by StartPeriode and wrap into the
                    // next year: year 2020, StartPeriode 3, i = 10 gives period 13, so 2021_01.
                    if (this.Consolidatie.AantalPeriodes == 12 || this.Consolidatie.AantalPeriodes ==4)
                    {
                        int periode = i + this.Consolidatie.StartPeriode;
                        int jaar = hulpStart;
                        if(periode > 12)
                        {
                            periode = periode - 12;
                            jaar++;
                        }
                        r = String.Format("{0}_{1:00}", jaar, periode);
                    }
                    else
                    {
                        // Other period counts get plain numbered keys such as 2020_05, with no
                        // start offset.
                        r = hulpStart.ToString() + "_" + i.ToString().PadLeft(2, '0');
                    }
                    l.Add(r);
                }

                // A report name such as "Omzet@JB03" sets the year count from the two characters
                // after the marker, here 3.
                string[] hulp = cmbRapportages.Text.Split(new string[] { "@JB" }, StringSplitOptions.None);

                // The count includes the chosen year, so the default 2 adds one earlier year; if
                // the two characters are not a number, TryParse sets 0 and no earlier years
                // follow.
                int aantalVoorgaandeJaren = 2;
                if(hulp.Count() > 1)
                {
                    if(hulp[1].Length > 1)
                    {
                        int.TryParse(hulp[1].Substring(0, 2), out aantalVoorgaandeJaren);
                    }
                }

                for (int j = 1; j < aantalVoorgaandeJaren; j++)
                {
                    // Earlier years use the same scheme, so their wrapped periods can land in the
                    // following year.
                    int voorgaandeJaar = hulpStart - j;
                    for (int k = 1; k <= aantalPeriodes; k++)
                    {
                        string r = string.Empty;
                        if (this.Consolidatie.AantalPeriodes == 12 || this.Consolidatie.AantalPeriodes == 4)
                        {
                            int periode = k + this.Consolidatie.StartPeriode;
                            int jaar = voorgaandeJaar;

                            if (periode > 12)
                            {
                                periode = periode - 12;
                                jaar++;
                            }
                            r = String.Format("{0}_{1:00}", jaar, periode);
                        }
                        else
                        {
                            r = voorgaandeJaar.ToString() + "_" + k.ToString().PadLeft(2, '0');
                        }
                        l.Add(r);
                    }
                }
            }
            
            // Keys of the chosen year come first, then each earlier year going back.
            return l;
        }
    }
}
