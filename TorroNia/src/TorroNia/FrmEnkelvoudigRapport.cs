/*
 * Lets the user pick a client, a report template and the periods for one report, and exposes those
 * choices as lists of period keys for other code to read. Choosing a client reloads the budget
 * scenarios, the available periods and the template list, which is filtered by language. Choosing
 * a template opens the workbook to choose between a year-overview panel and a month-comparison
 * panel, and to decide whether the budget scenario choice is shown. The visible panel decides
 * which fields validation requires and which branch getPeriodes, getBudgetPeriodes and
 * getJaarPeriodes follow. Period keys have the form year_month, such as 2020_04.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;
using Control = System.Windows.Forms.Control;
using Font = System.Drawing.Font;
using Color = System.Drawing.Color;
using Noogen.Validation;
using ValbeVel;
using MelveVik;
using BelvaRix;

namespace TorroNia
{
	public class FrmEnkelvoudigRapport : Form
	{
		/// <summary>
		/// A template file is listed only when one of these two prefixes follows a directory
		/// separator in its path. The first prefix also puts a template in year mode.
		/// </summary>
		public const string PREFIX_MAANDOVERZICHT = "MO_";

		public const string PREFIX_MAANDVERSCHIL = "MV_";

		/// <summary>
		/// Replaced on every ToonBeschikbarePeriodes call that has a client. getPeriodes reads its
		/// period dictionary to turn the chosen period texts into list values.
		/// </summary>
		private BronbestandPadLijst bronbestandPadLijst;

		private Klantrelatie _Klantrelatie;

		/// <summary>
		/// Cache behind LijstMetMogelijkeRapportages, keyed by file name without extension. Setting
		/// it to null forces a rebuild.
		/// </summary>
		private Dictionary<string, string> _lijstMetMogelijkeRapportages;

		private IContainer components;

		private OpenFileDialog openFileDialog;

		private Button btnOpenBestand;

		private Label lblPeriode3;

		private ComboBox cmbPeriode3;

		private Label lblTekst2;

		private Label lblPeriode2;

		private Label lblPeriode1;

		private Label lblPeriode2Verplicht;

		private Label lblPeriode1Verplicht;

		private ComboBox cmbPeriode2;

		private ComboBox cmbPeriode1;

		private Label lblPeriode;

		private ComboBox cmbJaarPeriode;

		private Label lblRapportageVerplicht;

		private ComboBox cmbRapportages;

		private Label lblRapportage;

		private Label lblVerplichtVeld;

		/// <summary>
		/// The two period panels share one location and size. Only the one made visible by
		/// ActiveerMaandOvz or ActiveerMaandVerschil can be seen, and the get methods read
		/// whichever is visible.
		/// </summary>
		private Panel pnlMaandoverzicht;

		private Panel pnlMaandverschil;

		private ComboBox cmbPeriode5;

		private ComboBox cmbPeriode4;

		private Label lblPeriode5;

		private Label lblPeriode4;

		/// <summary>
		/// Holds one rule per combo. ActiveerMaandOvz and ActiveerMaandVerschil switch IsRequired
		/// to match the visible panel.
		/// </summary>
		internal ValidationProvider validationProvider;

		private Label lblKlantrelatie;

		private ComboBox cmbKlantrelaties;

		private Label lblKlantrelatieVerplicht;

		private Label lblPeriodeVerplicht;

		private CheckBox chkAanmakenPDFDocument;

		private Label lblBudgetScenarioVerplicht;

		private ComboBox cmbBudgetScenario;

		private Label lblBudgetScenario;

		private Label lblAanmakenPDFDocument;

		/// <summary>
		/// Hidden until ConfigMgr.Budget is set and a template with a BudgetBron sheet is chosen.
		/// ToonBeschikbarePeriodes reads scenario sources only while it is shown.
		/// </summary>
		private Panel pnlBudget;

		private Panel pnlPeriodeselectie;

		private PictureBox pctVoorbeeld;

		private Label lblStandaard;

		private CheckBox chkStandaard;

		private Button btnAfbeelding;

		private Label lblAfbeelding;

		private TextBox txtAfbeelding;

		/// <summary>
		/// Used as the form key when fetching translated messages, and passed on to FrmVoorbeelden.
		/// </summary>
		public string NaamFormulier
		{
			get
			{
				return GetType().Name;
			}
		}

		public Klantrelatie Klantrelatie
		{
			get
			{
				return _Klantrelatie;
			}
			set
			{
				// Assign the field before the reloads, because ToonBeschikbarePeriodes and
				// LaadBudgetScenarios read Klantrelatie. Changing the combo's selection below
				// raises cmbKlantrelaties_SelectedIndexChanged, which assigns this property again
				// from the selected item.
				_Klantrelatie = value;
				// Scenarios load first, so BudgetScenario already holds the preselected Standaard
				// scenario when the periods are read.
				this.LaadBudgetScenarios();
				this.ToonBeschikbarePeriodes();
				if (_Klantrelatie == null)
				{
					cmbKlantrelaties.SelectedIndex = -1;
				}
				else if (cmbKlantrelaties.SelectedItem != _Klantrelatie)
				{
					// This matches on Handelsnaam_Rapportage, the DisplayMember set in
					// VullenFormulier. A client that is not in the list gives -1 and clears the
					// selection.
					cmbKlantrelaties.SelectedIndex = cmbKlantrelaties.FindStringExact(_Klantrelatie.Handelsnaam_Rapportage);
				}
			}
		}

		/// <summary>
		/// Looks up the path by the displayed template name. Returns null when no name matches.
		/// </summary>
		public string GekozenExcelTemplate
		{
			get
			{
				// It reads the cached field, not LijstMetMogelijkeRapportages, so it sees the list
				// as last built or as changed in btnOpenBestand_Click.
				IEnumerable<string> templatePaden = from template in _lijstMetMogelijkeRapportages.Where<KeyValuePair<string, string>>(new Func<KeyValuePair<string, string>, bool>(delegate(KeyValuePair<string, string> template)
				{
					return template.Key.Equals(cmbRapportages.Text);
				}))
				select template.Value;
				string result;
				if (templatePaden == null)
				{
					result = null;
				}
				else
				{
					result = templatePaden.FirstOrDefault<string>();
				}
				return result;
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
			get
			{
				return chkStandaard.Checked;
			}
		}

		public string Afbeelding
		{
			get
			{
				return txtAfbeelding.Text;
			}
		}

		/// <summary>
		/// Null when no scenario is selected, including when the client has none or only expired
		/// ones.
		/// </summary>
		public ScenarioItem BudgetScenario
		{
			get
			{
				return cmbBudgetScenario.SelectedItem as ScenarioItem;
			}
		}

		/// <summary>
		/// Built once and cached until VullenRapportages sets the field to null. Only paths
		/// containing "\MO_" or "\MV_" after their first character are kept.
		/// </summary>
		public Dictionary<string, string> LijstMetMogelijkeRapportages
		{
			get
			{
				if (this._lijstMetMogelijkeRapportages == null)
				{
					this._lijstMetMogelijkeRapportages = new Dictionary<string, string>();
					List<string> list = DirectoryMgr.BepaalLijstMetVolledigePadenRapportagetemplates();
					// For example, a path ending in \Sjablonen\MO_Omzet.xlsx is kept and one
					// ending in \Sjablonen\Omzet.xlsx is not. The test is case-sensitive, and it
					// also matches a folder segment such as \MV_Oud\.
					IEnumerable<string> templates = from bestandspad in list
					where bestandspad.IndexOf(Path.DirectorySeparatorChar + FrmEnkelvoudigRapport.PREFIX_MAANDOVERZICHT) > 0 || bestandspad.IndexOf(Path.DirectorySeparatorChar + FrmEnkelvoudigRapport.PREFIX_MAANDVERSCHIL) > 0
					select bestandspad;
					bool metTaalcodes = false;
					if (templates.Any((string x) => x.Contains("@TLEN") || x.Contains("@TLDE")))
					{
						metTaalcodes = true;
					}
					string[] taalcodes = new string[]
					{
						"@TLEN",
						"@TLDE"
					};
					string taalcode = "";
					if (metTaalcodes)
					{
						// The application language picks a tag only when some template carries
						// "@TLEN" or "@TLDE". The client's TaalRubricering below overrides it.
						if (ConfigMgr.GeselecteerdeTaal == ConfigMgr.Taal.English.ToString())
						{
							taalcode = taalcodes[0];
						}
						if (ConfigMgr.GeselecteerdeTaal == ConfigMgr.Taal.Deutsch.ToString())
						{
							taalcode = taalcodes[1];
						}
					}
					// A Dutch client clears the tag, so it gets untagged templates even when the
					// application language is English or German.
					if (this.Klantrelatie != null)
					{
						if (this.Klantrelatie.TaalRubricering == ConfigMgr.Taal.English.ToString())
						{
							taalcode = taalcodes[0];
						}
						if (this.Klantrelatie.TaalRubricering == ConfigMgr.Taal.Deutsch.ToString())
						{
							taalcode = taalcodes[1];
						}
						if (this.Klantrelatie.TaalRubricering == "Nederlands")
						{
							taalcode = "";
						}
					}
					// With no tag chosen, only untagged templates are listed. With a tag, only
					// templates containing that tag are listed.
					foreach (string template in from x in templates
					where ((!string.IsNullOrEmpty(taalcode)) ? new bool?(x.Contains(taalcode)) : new bool?(!taalcodes.Any((string y) => x.Contains(y)))).Value
					select x)
					{
						// The key is the file name without extension. Two templates differing only
						// in extension share one entry; the last one listed is kept.
						this._lijstMetMogelijkeRapportages[Path.GetFileNameWithoutExtension(template)] = template;
					}
				}
				return this._lijstMetMogelijkeRapportages;
			}
		}

		/// <summary>
		/// Opens the chosen template for reading only, sharing it with other programs, so a
		/// read-only file or one open elsewhere can still be read. A workbook with no "Bron" sheet
		/// but with a "JaarBron" sheet is a year overview.
		/// Otherwise "MO_" anywhere in the name, in any case, decides it.
		/// </summary>
		private void SchakelTussenMaandOvzEnMaandVersch()
		{
			// An empty report name, as after the list is cleared, leaves the mode and the periods
			// unchanged.
			if (!string.IsNullOrEmpty(this.cmbRapportages.Text))
			{
				using (FileStream fileStream = new FileStream(this.GekozenExcelTemplate, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
				using (SpreadsheetDocument spreadsheetDocument = SpreadsheetDocument.Open(fileStream, false))
				{
					WorkbookPart workbookPart = spreadsheetDocument.WorkbookPart;
					// Sheet names are compared exactly, so a sheet called "bron" does not count as
					// "Bron".
					bool zonderBronblad = workbookPart.Workbook.Descendants<Sheet>().FirstOrDefault((Sheet s) => s.Name == "Bron") == null;
					bool jaaroverzicht = zonderBronblad && workbookPart.Workbook.Descendants<Sheet>().FirstOrDefault((Sheet s) => s.Name == "JaarBron") != null;
					if (jaaroverzicht || this.cmbRapportages.Text.ToUpper().IndexOf(FrmEnkelvoudigRapport.PREFIX_MAANDOVERZICHT) >= 0)
					{
						this.ActiveerMaandOvz();
					}
					else
					{
						this.ActiveerMaandVerschil();
					}
					bool metBudgetBron = workbookPart.Workbook.Descendants<Sheet>().FirstOrDefault((Sheet s) => s.Name == "BudgetBron") != null;
					// This must run before ToonBeschikbarePeriodes, which reads pnlBudget.Visible.
					this.ToonBudgetScenarioKeuze(metBudgetBron);
				}
				// This runs after the workbook is closed, and uses the mode and budget panel just
				// set.
				this.ToonBeschikbarePeriodes();
			}
		}

		/// <summary>
		/// Pairs each label with the control it names, for PCSchermLayout.ZetTeksten in the
		/// constructor.
		/// </summary>
		private Dictionary<Label, Control> KoppelLabelsAanControls()
		{
			return new Dictionary<Label, Control>
			{

				[this.lblKlantrelatie] = this.cmbKlantrelaties,

				[this.lblRapportage] = this.cmbRapportages,

				[this.lblPeriode] = this.cmbJaarPeriode,

				[this.lblPeriode1] = this.cmbPeriode1,

				[this.lblPeriode2] = this.cmbPeriode2,

				[this.lblPeriode3] = this.cmbPeriode3,

				[this.lblPeriode4] = this.cmbPeriode4,

				[this.lblPeriode5] = this.cmbPeriode5
			};
		}

		/// <summary>
		/// All period combos are cleared first, so they stay empty when there is no client or when
		/// reading the source files fails. The scenario-specific read is used only when a scenario
		/// is selected and its panel is shown.
		/// </summary>
		private void ToonBeschikbarePeriodes()
		{
			this.cmbJaarPeriode.Items.Clear();
			this.cmbJaarPeriode.Text = string.Empty;
			this.cmbPeriode1.Items.Clear();
			this.cmbPeriode1.Text = string.Empty;
			this.cmbPeriode2.Items.Clear();
			this.cmbPeriode2.Text = string.Empty;
			this.cmbPeriode3.Items.Clear();
			this.cmbPeriode3.Text = string.Empty;
			this.cmbPeriode4.Items.Clear();
			this.cmbPeriode4.Text = string.Empty;
			this.cmbPeriode5.Items.Clear();
			this.cmbPeriode5.Text = string.Empty;
			if (this.Klantrelatie != null)
			{
				// A new list is built from the client's Handelsnaam on each call. After a failed
				// read below, the field holds this new, unread list.
				this.bronbestandPadLijst = new BronbestandPadLijst(this.Klantrelatie.Handelsnaam);
				if (this.BudgetScenario != null && this.pnlBudget.Visible)
				{
					if (!this.bronbestandPadLijst.Inlezen(true, this.BudgetScenario))
					{
						MessageBox.Show(Taalmodule.GetInstance().Foutmelding(this.NaamFormulier, "InlezenBronbestanden"), "", MessageBoxButtons.OK, MessageBoxIcon.Hand);
						return;
					}
				}
				else
				{
					if (!this.bronbestandPadLijst.Inlezen())
					{
						MessageBox.Show(Taalmodule.GetInstance().Foutmelding(this.NaamFormulier, "InlezenBronbestanden"), "", MessageBoxButtons.OK, MessageBoxIcon.Hand);
						return;
					}
				}
				string[] jarenMetBeschikbareBronbestanden = this.bronbestandPadLijst.JarenMetBeschikbareBronbestanden;
				this.cmbJaarPeriode.Items.AddRange(jarenMetBeschikbareBronbestanden);
				// All five month combos get the same keys, in the dictionary's order. getPeriodes
				// maps a chosen key back to its value.
				string[] periodes = this.bronbestandPadLijst.LijstMetBeschikbarePeriodes.Keys.ToArray<string>();
				this.cmbPeriode1.Items.AddRange(periodes);
				this.cmbPeriode2.Items.AddRange(periodes);
				this.cmbPeriode3.Items.AddRange(periodes);
				this.cmbPeriode4.Items.AddRange(periodes);
				this.cmbPeriode5.Items.AddRange(periodes);
			}
		}

		/// <summary>
		/// The year field becomes required and the month fields become optional, so validation only
		/// demands fields in the visible panel.
		/// </summary>
		private void ActiveerMaandOvz()
		{
			this.pnlMaandverschil.Visible = false;
			// Each rule is fetched, changed and set back, so its other settings stay as the
			// designer left them.
			ValidationRule validationRule = this.validationProvider.GetValidationRule(this.cmbPeriode1);
			validationRule.IsRequired = false;
			this.validationProvider.SetValidationRule(this.cmbPeriode1, validationRule);
			validationRule = this.validationProvider.GetValidationRule(this.cmbPeriode2);
			validationRule.IsRequired = false;
			this.validationProvider.SetValidationRule(this.cmbPeriode2, validationRule);
			this.pnlMaandoverzicht.Visible = true;
			validationRule = this.validationProvider.GetValidationRule(this.cmbJaarPeriode);
			validationRule.IsRequired = true;
			this.validationProvider.SetValidationRule(this.cmbJaarPeriode, validationRule);
		}

		/// <summary>
		/// This is the reverse of ActiveerMaandOvz. Periods 1 and 2 are required; 3 to 5 keep their
		/// own rules.
		/// </summary>
		private void ActiveerMaandVerschil()
		{
			this.pnlMaandoverzicht.Visible = false;
			ValidationRule validationRule = this.validationProvider.GetValidationRule(this.cmbJaarPeriode);
			validationRule.IsRequired = false;
			this.validationProvider.SetValidationRule(this.cmbJaarPeriode, validationRule);
			this.pnlMaandverschil.Visible = true;
			validationRule = this.validationProvider.GetValidationRule(this.cmbPeriode1);
			validationRule.IsRequired = true;
			this.validationProvider.SetValidationRule(this.cmbPeriode1, validationRule);
			validationRule = this.validationProvider.GetValidationRule(this.cmbPeriode2);
			validationRule.IsRequired = true;
			this.validationProvider.SetValidationRule(this.cmbPeriode2, validationRule);
		}

		private void ToonBudgetScenarioKeuze(bool tonen)
		{
			if (ConfigMgr.Budget)
			{
				this.SuspendLayout();
				this.pnlBudget.Visible = tonen;
				// The period panel sits directly under the budget panel, or takes its place. With
				// the designer's values, Y 64 + height 32 gives 96 when shown and 64 when hidden.
				// When ConfigMgr.Budget is off, nothing changes.
				this.pnlPeriodeselectie.Location = new Point(this.pnlPeriodeselectie.Location.X, tonen ? (this.pnlBudget.Location.Y + this.pnlBudget.Height) : this.pnlBudget.Location.Y);
				this.ResumeLayout();
				this.PerformLayout();
			}
		}

		private void LaadBudgetScenarios()
		{
			// The list is cleared even without a client, so clearing the client leaves no
			// scenarios. ValueMember and DisplayMember are set only when there is something to
			// show.
			this.cmbBudgetScenario.Items.Clear();
			if (this.Klantrelatie != null)
			{
				List<ScenarioItem> list = (from x in DataUtilities.Opvragen_Scenariogegevens(this.Klantrelatie)
				where !x.Vervallen
				select x).ToList<ScenarioItem>();
				if (list.Count != 0)
				{
					this.cmbBudgetScenario.ValueMember = "Code";
					this.cmbBudgetScenario.DisplayMember = "Omschrijving";
					// Expired scenarios are left out. The first scenario marked Standaard is
					// preselected; if there is none, nothing is selected.
					this.cmbBudgetScenario.Items.AddRange(list.ToArray());
					ScenarioItem scenarioItem = (from x in list
					where x.Standaard
					select x).FirstOrDefault<ScenarioItem>();
					this.cmbBudgetScenario.SelectedItem = scenarioItem;
				}
			}
		}

		/// <summary>
		/// Templates are listed before any client is chosen, so at this point only the application
		/// language filters them. Year-overview mode is the starting state until a template is
		/// picked.
		/// </summary>
		public FrmEnkelvoudigRapport()
		{
			this.InitializeComponent();
			// These styles make the form paint itself, skip background erasing, draw through a
			// back buffer and redraw fully on resize.
			this.SetStyle(ControlStyles.UserPaint, true);
			this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
			this.SetStyle(ControlStyles.DoubleBuffer, true);
			this.SetStyle(ControlStyles.ResizeRedraw, true);
			this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
			this.cmbRapportages.Items.AddRange(this.LijstMetMogelijkeRapportages.Keys.ToArray<string>());
			this.ActiveerMaandOvz();
			// ZetTeksten receives the validation provider after ActiveerMaandOvz has set the
			// year-mode rules.
			PCSchermLayout.ZetTeksten(this, this.validationProvider, this.KoppelLabelsAanControls());
			this.VullenFormulier();
			ToolTip toolTip = new ToolTip();
			string message = Taalmodule.GetInstance().Melding("FrmEnkelvoudigRapport", "ToolTipVoorbeeld");
			toolTip.SetToolTip(this.pctVoorbeeld, message);
		}

		public void VullenFormulier()
		{
			// The handler is detached while the DataSource is bound, so binding does not fire it.
			// Setting SelectedIndex to -1 afterwards, with the handler attached again, starts the
			// form with no client.
			this.cmbKlantrelaties.SelectedIndexChanged -= this.cmbKlantrelaties_SelectedIndexChanged;
			this.cmbKlantrelaties.DataSource = DataUtilities.KlantrelatiesGebruiker;
			this.cmbKlantrelaties.DisplayMember = "Handelsnaam_Rapportage";
			this.cmbKlantrelaties.SelectedIndexChanged += this.cmbKlantrelaties_SelectedIndexChanged;
			this.cmbKlantrelaties.SelectedIndex = -1;
		}

		private void cmbRapportages_SelectedIndexChanged(object sender, EventArgs e)
		{
			// The mode switch runs before the preview. Both use cmbRapportages.Text, the
			// template's display name.
			this.SchakelTussenMaandOvzEnMaandVersch();
			this.ToonPlaatje(this.cmbRapportages.Text);
		}

		/// <summary>
		/// Looks for a preview next to the template name, trying .jpg, .jpeg and .png in that
		/// order, and the first one found wins. If none exists the picture is cleared. An empty
		/// name leaves the current picture as it is.
		/// </summary>
		private void ToonPlaatje(string bestandsnaam)
		{
			if (!string.IsNullOrEmpty(bestandsnaam))
			{
				bool gevonden = false;
				List<string> extensies = new List<string>
				{
					".jpg",
					".jpeg",
					".png"
				};
				foreach (string extensie in extensies)
				{
					// Only the display name is used, so "MO_Omzet" looks for "MO_Omzet.jpg" in the
					// preview folder. A name with a dot, such as "MO_Omzet.v2", loses its last
					// part and also looks for "MO_Omzet.jpg".
					string fileName = Path.GetFileNameWithoutExtension(bestandsnaam) + extensie;
					string volledigPad = Path.Combine(DirectoryMgr.VolledigPadDirectoryMetRapportageVoorbeelden(), fileName);
					if (File.Exists(volledigPad))
					{
						gevonden = true;
						this.pctVoorbeeld.Image = Image.FromFile(volledigPad);
						break;
					}
				}
				if (!gevonden)
				{
					this.pctVoorbeeld.Image = null;
				}
			}
		}

		/// <summary>
		/// A chosen file whose name matches an existing template replaces that path only after OK.
		/// It is selected either way. Files added here do not need the MO_ or MV_ prefix. The
		/// folder is remembered for next time.
		/// </summary>
		private void btnOpenBestand_Click(object sender, EventArgs e)
		{
			if (string.IsNullOrEmpty(ConfigMgr.VolledigPadLaatsteRapportage))
			{
				this.openFileDialog.InitialDirectory = DirectoryMgr.VolledigPadDirectoryMetAdministratiebestanden();
			}
			else
			{
				this.openFileDialog.InitialDirectory = ConfigMgr.VolledigPadLaatsteRapportage;
			}
			this.openFileDialog.Filter = Taalmodule.GetInstance().Melding(this.NaamFormulier, "btnOpenBestand_Click");
			// FilterIndex is 1-based, so this selects the second entry of the translated filter.
			this.openFileDialog.FilterIndex = 2;
			this.openFileDialog.RestoreDirectory = true;
			this.openFileDialog.CheckFileExists = true;
			if (this.openFileDialog.ShowDialog() == DialogResult.OK)
			{
				FileInfo fileInfo = new FileInfo(this.openFileDialog.FileName);
				string rapportnaam = Path.GetFileNameWithoutExtension(fileInfo.FullName);
				// The property rebuilds the list if the cache was reset, so the lookup sees the
				// current templates.
				if (this.LijstMetMogelijkeRapportages.ContainsKey(rapportnaam))
				{
					DialogResult dialogResult = MessageBox.Show(Taalmodule.GetInstance().Foutmelding(this.NaamFormulier, "RapportBestaat"), "", MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
					if (dialogResult == DialogResult.OK)
					{
						// Remove and Add together overwrite the path. The combo's items are not
						// touched.
						this.LijstMetMogelijkeRapportages.Remove(rapportnaam);
						this.LijstMetMogelijkeRapportages.Add(rapportnaam, fileInfo.FullName);
					}
				}
				else
				{
					this.LijstMetMogelijkeRapportages.Add(rapportnaam, fileInfo.FullName);
					this.cmbRapportages.Items.Add(rapportnaam);
				}
				// The dictionary is updated first because selecting the name raises
				// SelectedIndexChanged, which opens the path from GekozenExcelTemplate. After
				// Cancel, the existing template is the one selected.
				this.cmbRapportages.SelectedItem = rapportnaam;
				ConfigMgr.VolledigPadLaatsteRapportage = fileInfo.DirectoryName;
			}
		}

		/// <summary>
		/// Year mode returns the chosen year's period keys followed by the previous year's. Month
		/// mode returns pairs: the list value for each chosen period, then the key of the period
		/// before it. Both modes need a client. int.Parse throws on non-numeric year text.
		/// </summary>
		public List<string> getPeriodes()
		{
			string periode = string.Empty;
			List<string> list = new List<string>();
			if (this.pnlMaandoverzicht.Visible)
			{
				if (!string.IsNullOrEmpty(this.cmbJaarPeriode.Text))
				{
					int jaar = int.Parse(this.cmbJaarPeriode.Text);
					// Four periods are expanded to twelve monthly keys.
					int aantalPeriodes = this.Klantrelatie.AantalPeriodes.Key;
					if (aantalPeriodes == 4)
					{
						aantalPeriodes = 12;
					}
					for (int i = 1; i <= aantalPeriodes; i++)
					{
						periode = string.Empty;
						if (this.Klantrelatie.AantalPeriodes.Key == 12 || this.Klantrelatie.AantalPeriodes.Key == 4)
						{
							// Months are shifted by StartPeriode and roll into the next year past
							// 12. For example, with StartPeriode 3 and year 2020, i=1 gives
							// 2020_04, i=9 gives 2020_12, and i=10 gives 2021_01. Other period
							// counts are not shifted.
							int maand = i + this.Klantrelatie.StartPeriode;
							int jaarVanMaand = jaar;
							if (maand > 12)
							{
								maand -= 12;
								jaarVanMaand++;
							}
							periode = string.Format("{0}_{1:00}", jaarVanMaand, maand);
						}
						else
						{
							// Other counts use the plain period number, so 13 periods in 2020 give
							// 2020_01 to 2020_13.
							periode = jaar.ToString() + "_" + i.ToString().PadLeft(2, '0');
						}
						list.Add(periode);
					}
					// The previous year uses the same shift. With StartPeriode 3 and year 2020 it
					// runs from 2019_04 to 2020_03, giving 24 keys in all for 12 periods.
					int vorigJaar = jaar - 1;
					for (int j = 1; j <= aantalPeriodes; j++)
					{
						string periodeVorigJaar = string.Empty;
						if (this.Klantrelatie.AantalPeriodes.Key == 12 || this.Klantrelatie.AantalPeriodes.Key == 4)
						{
							int maand = j + this.Klantrelatie.StartPeriode;
							int jaarVanMaand = vorigJaar;
							if (maand > 12)
							{
								maand -= 12;
								jaarVanMaand++;
							}
							periodeVorigJaar = string.Format("{0}_{1:00}", jaarVanMaand, maand);
						}
						else
						{
							periodeVorigJaar = vorigJaar.ToString() + "_" + j.ToString().PadLeft(2, '0');
						}
						list.Add(periodeVorigJaar);
					}
				}
			}
			else
			{
				if (this.pnlMaandverschil.Visible)
				{
					// If either of the first two periods is empty, the list stays empty. Two
					// periods give four entries, and all five give ten.
					if (!string.IsNullOrEmpty(this.cmbPeriode1.Text) && !string.IsNullOrEmpty(this.cmbPeriode2.Text))
					{
						// These combos can be edited, so text that is not a listed period makes
						// the indexer throw KeyNotFoundException.
						list.Add(this.bronbestandPadLijst.LijstMetBeschikbarePeriodes[this.cmbPeriode1.Text]);
						string item = LanlerixBestandPadLijst.SleutelVoorgaandePeriode(this.cmbPeriode1.Text, this.Klantrelatie.AantalPeriodes.Key);
						list.Add(item);
						list.Add(this.bronbestandPadLijst.LijstMetBeschikbarePeriodes[this.cmbPeriode2.Text]);
						item = LanlerixBestandPadLijst.SleutelVoorgaandePeriode(this.cmbPeriode2.Text, this.Klantrelatie.AantalPeriodes.Key);
						list.Add(item);
						// Periods 3 to 5 are optional. Each one filled in adds one more pair.
						if (!string.IsNullOrEmpty(this.cmbPeriode3.Text))
						{
							list.Add(this.bronbestandPadLijst.LijstMetBeschikbarePeriodes[this.cmbPeriode3.Text]);
							item = LanlerixBestandPadLijst.SleutelVoorgaandePeriode(this.cmbPeriode3.Text, this.Klantrelatie.AantalPeriodes.Key);
							list.Add(item);
						}
						if (!string.IsNullOrEmpty(this.cmbPeriode4.Text))
						{
							list.Add(this.bronbestandPadLijst.LijstMetBeschikbarePeriodes[this.cmbPeriode4.Text]);
							item = LanlerixBestandPadLijst.SleutelVoorgaandePeriode(this.cmbPeriode4.Text, this.Klantrelatie.AantalPeriodes.Key);
							list.Add(item);
						}
						if (!string.IsNullOrEmpty(this.cmbPeriode5.Text))
						{
							list.Add(this.bronbestandPadLijst.LijstMetBeschikbarePeriodes[this.cmbPeriode5.Text]);
							item = LanlerixBestandPadLijst.SleutelVoorgaandePeriode(this.cmbPeriode5.Text, this.Klantrelatie.AantalPeriodes.Key);
							list.Add(item);
						}
					}
				}
			}
			return list;
		}

		/// <summary>
		/// Returns five consecutive years of period keys starting at the base year, for example 5 ×
		/// 12 = 60 keys. When neither panel is visible the year stays 0 and the list is empty.
		/// </summary>
		public List<string> getBudgetPeriodes()
		{
			List<string> list = new List<string>();
			int jaar = 0;
			if (this.pnlMaandoverzicht.Visible)
			{
				// int.Parse throws when no year is chosen.
				jaar = int.Parse(this.cmbJaarPeriode.Text);
			}
			if (this.pnlMaandverschil.Visible)
			{
				// The year is read from the last four characters of the period text.
				jaar = int.Parse(this.cmbPeriode1.Text.Substring(this.cmbPeriode1.Text.Length - 4));
				int gekozenMaand = 0;
				// December needs no test: text that matches none of months 1 to 11 leaves
				// gekozenMaand at 12.
				for (gekozenMaand = 1; gekozenMaand < 12; gekozenMaand++)
				{
					if (this.cmbPeriode1.Text.Contains(Taalmodule.GetInstance().NaamMaand(gekozenMaand)))
					{
						break;
					}
				}
				// A month at or before StartPeriode belongs to the financial year that began in
				// the previous calendar year.
				if (gekozenMaand < this.Klantrelatie.StartPeriode + 1)
				{
					// For example, with StartPeriode 3 and a period text for month 2 ending in
					// 2021, 2 < 4, so the base year becomes 2020 and the first key is 2020_04.
					jaar--;
				}
			}
			if (jaar != 0)
			{
				// Four periods are widened to twelve monthly keys per year, as in getPeriodes.
				int aantalPeriodes = this.Klantrelatie.AantalPeriodes.Key;
				if (aantalPeriodes == 4)
				{
					aantalPeriodes = 12;
				}
				// With StartPeriode 0, 12 periods and base year 2020, this gives 2020_01 through
				// 2024_12.
				for (int i = jaar; i < jaar + 5; i++)
				{
					for (int j = 1; j <= aantalPeriodes; j++)
					{
						string periode = string.Empty;
						if (this.Klantrelatie.AantalPeriodes.Key == 12 || this.Klantrelatie.AantalPeriodes.Key == 4)
						{
							int maand = j + this.Klantrelatie.StartPeriode;
							int jaarVanMaand = i;
							if (maand > 12)
							{
								maand -= 12;
								jaarVanMaand++;
							}
							periode = string.Format("{0}_{1:00}", jaarVanMaand, maand);
						}
						else
						{
							periode = i.ToString() + "_" + j.ToString().PadLeft(2, '0');
						}
						list.Add(periode);
					}
				}
			}
			return list;
		}

		/// <summary>
		/// Returns the base year's keys followed by the four preceding years, newest first, giving
		/// 5 × the period count in all.
		/// </summary>
		public List<string> getJaarPeriodes()
		{
			List<string> list = new List<string>();
			int jaar = 0;
			if (this.pnlMaandoverzicht.Visible)
			{
				jaar = int.Parse(this.cmbJaarPeriode.Text);
			}
			// The base year is found exactly as in getBudgetPeriodes, including the step back for
			// months at or before StartPeriode.
			if (this.pnlMaandverschil.Visible)
			{
				jaar = int.Parse(this.cmbPeriode1.Text.Substring(this.cmbPeriode1.Text.Length - 4));
				int gekozenMaand = 0;
				for (gekozenMaand = 1; gekozenMaand < 12; gekozenMaand++)
				{
					if (this.cmbPeriode1.Text.Contains(Taalmodule.GetInstance().NaamMaand(gekozenMaand)))
					{
						break;
					}
				}
				if (gekozenMaand < this.Klantrelatie.StartPeriode + 1)
				{
					jaar--;
				}
			}
			if (jaar != 0)
			{
				int aantalPeriodes = this.Klantrelatie.AantalPeriodes.Key;
				if (aantalPeriodes == 4)
				{
					aantalPeriodes = 12;
				}
				for (int i = 1; i <= aantalPeriodes; i++)
				{
					string periode = string.Empty;
					if (this.Klantrelatie.AantalPeriodes.Key == 12 || this.Klantrelatie.AantalPeriodes.Key == 4)
					{
						int maand = i + this.Klantrelatie.StartPeriode;
						int jaarVanMaand = jaar;
						if (maand > 12)
						{
							maand -= 12;
							jaarVanMaand++;
						}
						periode = string.Format("{0}_{1:00}", jaarVanMaand, maand);
					}
					else
					{
						periode = jaar.ToString() + "_" + i.ToString().PadLeft(2, '0');
					}
					list.Add(periode);
				}
				// The years are built with the same StartPeriode shift and rollover as the base
				// year.
				for (int j = 1; j <= 4; j++)
				{
					// For base year 2020 the years run 2019, 2018, 2017 and 2016, so the list ends
					// with the oldest year.
					int eerderJaar = jaar - j;
					for (int k = 1; k <= aantalPeriodes; k++)
					{
						string periode = string.Empty;
						if (this.Klantrelatie.AantalPeriodes.Key == 12 || this.Klantrelatie.AantalPeriodes.Key == 4)
						{
							int maand = k + this.Klantrelatie.StartPeriode;
							int jaarVanMaand = eerderJaar;
							if (maand > 12)
							{
								maand -= 12;
								jaarVanMaand++;
							}
							periode = string.Format("{0}_{1:00}", jaarVanMaand, maand);
						}
						else
						{
							periode = eerderJaar.ToString() + "_" + k.ToString().PadLeft(2, '0');
						}
						list.Add(periode);
					}
				}
			}
			return list;
		}

		/// <summary>
		/// The template list is read again, so the client's language picks the templates. The
		/// PDF checkbox is hidden when the client's rights allow PDF output only. With no client
		/// its visibility is left as it is.
		/// </summary>
		private void cmbKlantrelaties_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Setting the property reloads scenarios and periods. Here the combo's selection
			// already matches the value, so the setter leaves the selection alone and this handler
			// is not raised again.
			this.Klantrelatie = (this.cmbKlantrelaties.SelectedItem as Klantrelatie);
			// Clearing the templates also drops the chosen report, so a template must be picked
			// again after the client changes.
			this.cmbRapportages.Items.Clear();
			this._lijstMetMogelijkeRapportages = null;
			this.cmbRapportages.Items.AddRange(this.LijstMetMogelijkeRapportages.Keys.ToArray<string>());
			if (this.Klantrelatie != null)
			{
				this.chkAanmakenPDFDocument.Visible = !ConfigMgr.AlleenAanmakenPDFDocumenten(this.Klantrelatie.Gebruikersrechten);
			}
		}

		/// <summary>
		/// The source files depend on the scenario, so the available periods are loaded again.
		/// </summary>
		private void cmbBudgetScenario_SelectedIndexChanged(object sender, EventArgs e)
		{
			this.ToonBeschikbarePeriodes();
		}

		private void pctVoorbeeld_Click(object sender, EventArgs e)
		{
			FrmVoorbeelden frmVoorbeelden = new FrmVoorbeelden();
			frmVoorbeelden.NaamFormulier = this.NaamFormulier;
			// Only a Yes result takes the chosen report. Because cmbRapportages is a DropDownList,
			// the text only selects a name that is already in the list.
			if (frmVoorbeelden.ShowDialog() == DialogResult.Yes)
			{
				this.cmbRapportages.Text = frmVoorbeelden.GekozenRapport;
			}
		}

		private void btnStandaardAfbeelding_Click(object sender, EventArgs e)
		{
			// The translated filter is looked up under this form's name and the handler's name.
			string str = Taalmodule.GetInstance().Melding(this.NaamFormulier, "btnStandaardAfbeelding_Click");
			if (string.IsNullOrEmpty(str))
			{
				// The fallback filter is used when no translated text exists. FilterIndex 2 then
				// selects the image entry.
				str = "Alle bestanden (*.*)|*.*|Afbeeldingen (*.jpg, *.jpeg, *.png)|*.jpg;*.jpeg;*.png";
			}
			this.openFileDialog.Filter = str;
			this.openFileDialog.FilterIndex = 2;
			this.openFileDialog.CheckFileExists = true;
			if (this.openFileDialog.ShowDialog() == DialogResult.OK)
			{
				// The chosen path is kept in a hidden text box and read back through Afbeelding.
				this.txtAfbeelding.Text = this.openFileDialog.FileName;
				// The chosen image replaces the template preview until ToonPlaatje runs again.
				this.pctVoorbeeld.Image = Image.FromFile(this.openFileDialog.FileName);
			}
		}

		/// <summary>
		/// Setting cmbRapportages.Text raises SelectedIndexChanged, which clears every period combo
		/// through ToonBeschikbarePeriodes. So the period texts are saved first and written back
		/// afterwards. Resetting the cache to null makes LijstMetMogelijkeRapportages scan the
		/// template folder again.
		/// </summary>
		public void VullenRapportages(string rapportnaam)
		{
			string jaarPeriode = this.cmbJaarPeriode.Text;
			string periode1 = this.cmbPeriode1.Text;
			string periode2 = this.cmbPeriode2.Text;
			string periode3 = this.cmbPeriode3.Text;
			string periode4 = this.cmbPeriode4.Text;
			string periode5 = this.cmbPeriode5.Text;
			this.cmbRapportages.Items.Clear();
			this._lijstMetMogelijkeRapportages = null;
			this.cmbRapportages.Items.AddRange(this.LijstMetMogelijkeRapportages.Keys.ToArray<string>());
			this.cmbRapportages.Text = rapportnaam;
			// The period combos are editable, so their saved text is restored even when it is no
			// longer in their lists.
			this.cmbJaarPeriode.Text = jaarPeriode;
			this.cmbPeriode1.Text = periode1;
			this.cmbPeriode2.Text = periode2;
			this.cmbPeriode3.Text = periode3;
			this.cmbPeriode4.Text = periode4;
			this.cmbPeriode5.Text = periode5;
		}

		/// <summary>
		/// components holds designer-created parts such as the validation provider, which was
		/// created with it.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer layout. cmbJaarPeriode, cmbPeriode1 and cmbPeriode2 all start as required, and
		/// the constructor then narrows this to year mode. The two period panels overlap at one
		/// position. pnlBudget and pnlPeriodeselectie both start at Y 64, with pnlBudget hidden.
		/// The period combos keep the editable DropDown style, while the client, template and
		/// scenario combos are DropDownList.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new Container();
			ComponentResourceManager resources = new ComponentResourceManager(typeof(FrmEnkelvoudigRapport));
			ValidationRule validationRule = new ValidationRule();
			ValidationRule validationRule2 = new ValidationRule();
			ValidationRule validationRule3 = new ValidationRule();
			ValidationRule validationRule4 = new ValidationRule();
			ValidationRule validationRule5 = new ValidationRule();
			ValidationRule validationRule6 = new ValidationRule();
			ValidationRule validationRule7 = new ValidationRule();
			ValidationRule validationRule8 = new ValidationRule();
			this.validationProvider = new ValidationProvider(this.components);
			this.cmbPeriode3 = new ComboBox();
			this.cmbPeriode2 = new ComboBox();
			this.cmbPeriode1 = new ComboBox();
			this.cmbJaarPeriode = new ComboBox();
			this.cmbRapportages = new ComboBox();
			this.cmbPeriode4 = new ComboBox();
			this.cmbPeriode5 = new ComboBox();
			this.cmbKlantrelaties = new ComboBox();
			this.openFileDialog = new OpenFileDialog();
			this.btnOpenBestand = new Button();
			this.lblPeriode3 = new Label();
			this.lblTekst2 = new Label();
			this.lblPeriode2 = new Label();
			this.lblPeriode1 = new Label();
			this.lblPeriode2Verplicht = new Label();
			this.lblPeriode1Verplicht = new Label();
			this.lblPeriode = new Label();
			this.lblRapportageVerplicht = new Label();
			this.lblRapportage = new Label();
			this.lblVerplichtVeld = new Label();
			this.pnlMaandoverzicht = new Panel();
			this.lblPeriodeVerplicht = new Label();
			this.pnlMaandverschil = new Panel();
			this.lblPeriode5 = new Label();
			this.lblPeriode4 = new Label();
			this.lblKlantrelatie = new Label();
			this.lblKlantrelatieVerplicht = new Label();
			this.chkAanmakenPDFDocument = new CheckBox();
			this.lblBudgetScenarioVerplicht = new Label();
			this.cmbBudgetScenario = new ComboBox();
			this.lblBudgetScenario = new Label();
			this.lblAanmakenPDFDocument = new Label();
			this.pnlBudget = new Panel();
			this.pnlPeriodeselectie = new Panel();
			this.pctVoorbeeld = new PictureBox();
			this.lblStandaard = new Label();
			this.chkStandaard = new CheckBox();
			this.btnAfbeelding = new Button();
			this.lblAfbeelding = new Label();
			this.txtAfbeelding = new TextBox();
			this.pnlMaandoverzicht.SuspendLayout();
			this.pnlMaandverschil.SuspendLayout();
			this.pnlBudget.SuspendLayout();
			this.pnlPeriodeselectie.SuspendLayout();
			((ISupportInitialize)this.pctVoorbeeld).BeginInit();
			base.SuspendLayout();
			this.validationProvider.Icon = (Icon)resources.GetObject("validationProvider.Icon");
			this.cmbPeriode3.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
			this.cmbPeriode3.Font = new Font("Verdana", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.cmbPeriode3.FormattingEnabled = true;
			this.cmbPeriode3.Location = new Point(219, 63);
			this.cmbPeriode3.Name = "cmbPeriode3";
			this.cmbPeriode3.Size = new Size(220, 22);
			this.cmbPeriode3.TabIndex = 113;
			this.validationProvider.SetValidationRule(this.cmbPeriode3, validationRule);
			this.cmbPeriode2.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
			this.cmbPeriode2.Font = new Font("Verdana", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.cmbPeriode2.FormattingEnabled = true;
			this.cmbPeriode2.Location = new Point(219, 35);
			this.cmbPeriode2.Name = "cmbPeriode2";
			this.cmbPeriode2.Size = new Size(220, 22);
			this.cmbPeriode2.TabIndex = 106;
			validationRule2.IsRequired = true;
			this.validationProvider.SetValidationRule(this.cmbPeriode2, validationRule2);
			this.cmbPeriode1.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
			this.cmbPeriode1.Font = new Font("Verdana", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.cmbPeriode1.FormattingEnabled = true;
			this.cmbPeriode1.Location = new Point(219, 7);
			this.cmbPeriode1.Name = "cmbPeriode1";
			this.cmbPeriode1.Size = new Size(220, 22);
			this.cmbPeriode1.TabIndex = 105;
			validationRule3.IsRequired = true;
			this.validationProvider.SetValidationRule(this.cmbPeriode1, validationRule3);
			this.cmbJaarPeriode.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
			this.cmbJaarPeriode.Font = new Font("Verdana", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.cmbJaarPeriode.FormattingEnabled = true;
			this.cmbJaarPeriode.Location = new Point(219, 7);
			this.cmbJaarPeriode.Name = "cmbJaarPeriode";
			this.cmbJaarPeriode.Size = new Size(220, 22);
			this.cmbJaarPeriode.TabIndex = 102;
			validationRule4.IsRequired = true;
			this.validationProvider.SetValidationRule(this.cmbJaarPeriode, validationRule4);
			this.cmbRapportages.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cmbRapportages.Font = new Font("Verdana", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.cmbRapportages.FormattingEnabled = true;
			this.cmbRapportages.Location = new Point(224, 38);
			this.cmbRapportages.Name = "cmbRapportages";
			this.cmbRapportages.Size = new Size(433, 22);
			this.cmbRapportages.TabIndex = 98;
			validationRule5.IsRequired = true;
			this.validationProvider.SetValidationRule(this.cmbRapportages, validationRule5);
			this.cmbRapportages.SelectedIndexChanged += this.cmbRapportages_SelectedIndexChanged;
			this.cmbPeriode4.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
			this.cmbPeriode4.Font = new Font("Verdana", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.cmbPeriode4.FormattingEnabled = true;
			this.cmbPeriode4.Location = new Point(219, 91);
			this.cmbPeriode4.Name = "cmbPeriode4";
			this.cmbPeriode4.Size = new Size(220, 22);
			this.cmbPeriode4.TabIndex = 120;
			this.validationProvider.SetValidationRule(this.cmbPeriode4, validationRule6);
			this.cmbPeriode5.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
			this.cmbPeriode5.Font = new Font("Verdana", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.cmbPeriode5.FormattingEnabled = true;
			this.cmbPeriode5.Location = new Point(219, 119);
			this.cmbPeriode5.Name = "cmbPeriode5";
			this.cmbPeriode5.Size = new Size(220, 22);
			this.cmbPeriode5.TabIndex = 121;
			this.validationProvider.SetValidationRule(this.cmbPeriode5, validationRule7);
			this.cmbKlantrelaties.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cmbKlantrelaties.Font = new Font("Verdana", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.cmbKlantrelaties.FormattingEnabled = true;
			this.cmbKlantrelaties.Location = new Point(224, 6);
			this.cmbKlantrelaties.MaxDropDownItems = 25;
			this.cmbKlantrelaties.MaxLength = 100;
			this.cmbKlantrelaties.Name = "cmbKlantrelaties";
			this.cmbKlantrelaties.Size = new Size(483, 22);
			this.cmbKlantrelaties.TabIndex = 122;
			validationRule8.IsRequired = true;
			this.validationProvider.SetValidationRule(this.cmbKlantrelaties, validationRule8);
			this.cmbKlantrelaties.SelectedIndexChanged += this.cmbKlantrelaties_SelectedIndexChanged;
			this.btnOpenBestand.Image = (Image)resources.GetObject("btnOpenBestand.Image");
			this.btnOpenBestand.Location = new Point(665, 36);
			this.btnOpenBestand.Margin = new Padding(6, 4, 6, 4);
			this.btnOpenBestand.Name = "btnOpenBestand";
			this.btnOpenBestand.Size = new Size(42, 25);
			this.btnOpenBestand.TabIndex = 118;
			this.btnOpenBestand.Tag = "File";
			this.btnOpenBestand.UseVisualStyleBackColor = true;
			this.btnOpenBestand.Click += this.btnOpenBestand_Click;
			this.lblPeriode3.AutoSize = true;
			this.lblPeriode3.Font = new Font("Verdana", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.lblPeriode3.Location = new Point(11, 66);
			this.lblPeriode3.Name = "lblPeriode3";
			this.lblPeriode3.Size = new Size(63, 14);
			this.lblPeriode3.TabIndex = 114;
			this.lblPeriode3.Text = "Periode3";
			this.lblTekst2.AutoSize = true;
			this.lblTekst2.Font = new Font("Verdana", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.lblTekst2.Location = new Point(16, 9);
			this.lblTekst2.Margin = new Padding(4, 0, 4, 0);
			this.lblTekst2.Name = "lblTekst2";
			this.lblTekst2.Size = new Size(322, 14);
			this.lblTekst2.TabIndex = 112;
			this.lblTekst2.Text = "Selecteer hier de gewenste rapportageperiode(n)";
			this.lblPeriode2.AutoSize = true;
			this.lblPeriode2.Font = new Font("Verdana", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.lblPeriode2.Location = new Point(11, 38);
			this.lblPeriode2.Name = "lblPeriode2";
			this.lblPeriode2.Size = new Size(63, 14);
			this.lblPeriode2.TabIndex = 110;
			this.lblPeriode2.Text = "Periode2";
			this.lblPeriode1.AutoSize = true;
			this.lblPeriode1.Font = new Font("Verdana", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.lblPeriode1.Location = new Point(11, 10);
			this.lblPeriode1.Name = "lblPeriode1";
			this.lblPeriode1.Size = new Size(63, 14);
			this.lblPeriode1.TabIndex = 109;
			this.lblPeriode1.Text = "Periode1";
			this.lblPeriode2Verplicht.AutoSize = true;
			this.lblPeriode2Verplicht.Font = new Font("Verdana", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.lblPeriode2Verplicht.ForeColor = Color.Black;
			this.lblPeriode2Verplicht.Location = new Point(198, 38);
			this.lblPeriode2Verplicht.Name = "lblPeriode2Verplicht";
			this.lblPeriode2Verplicht.Size = new Size(15, 14);
			this.lblPeriode2Verplicht.TabIndex = 108;
			this.lblPeriode2Verplicht.Text = "*";
			this.lblPeriode1Verplicht.AutoSize = true;
			this.lblPeriode1Verplicht.Font = new Font("Verdana", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.lblPeriode1Verplicht.ForeColor = Color.Black;
			this.lblPeriode1Verplicht.Location = new Point(198, 10);
			this.lblPeriode1Verplicht.Name = "lblPeriode1Verplicht";
			this.lblPeriode1Verplicht.Size = new Size(15, 14);
			this.lblPeriode1Verplicht.TabIndex = 107;
			this.lblPeriode1Verplicht.Text = "*";
			this.lblPeriode.AutoSize = true;
			this.lblPeriode.Font = new Font("Verdana", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.lblPeriode.ForeColor = Color.Black;
			this.lblPeriode.Location = new Point(11, 10);
			this.lblPeriode.Name = "lblPeriode";
			this.lblPeriode.Size = new Size(33, 14);
			this.lblPeriode.TabIndex = 103;
			this.lblPeriode.Text = "Jaar";
			this.lblRapportageVerplicht.AutoSize = true;
			this.lblRapportageVerplicht.Font = new Font("Verdana", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.lblRapportageVerplicht.ForeColor = Color.Black;
			this.lblRapportageVerplicht.Location = new Point(203, 38);
			this.lblRapportageVerplicht.Name = "lblRapportageVerplicht";
			this.lblRapportageVerplicht.Size = new Size(15, 14);
			this.lblRapportageVerplicht.TabIndex = 101;
			this.lblRapportageVerplicht.Text = "*";
			this.lblRapportage.AutoSize = true;
			this.lblRapportage.Font = new Font("Verdana", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.lblRapportage.ForeColor = Color.Black;
			this.lblRapportage.Location = new Point(16, 41);
			this.lblRapportage.Name = "lblRapportage";
			this.lblRapportage.Size = new Size(81, 14);
			this.lblRapportage.TabIndex = 100;
			this.lblRapportage.Text = "Rapportage";
			this.lblVerplichtVeld.AutoSize = true;
			this.lblVerplichtVeld.Font = new Font("Verdana", 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.lblVerplichtVeld.ForeColor = Color.Black;
			this.lblVerplichtVeld.Location = new Point(16, 369);
			this.lblVerplichtVeld.Name = "lblVerplichtVeld";
			this.lblVerplichtVeld.Size = new Size(148, 14);
			this.lblVerplichtVeld.TabIndex = 99;
			this.lblVerplichtVeld.Text = "* Dit veld is verplicht";
			this.pnlMaandoverzicht.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
			this.pnlMaandoverzicht.Controls.Add(this.lblPeriodeVerplicht);
			this.pnlMaandoverzicht.Controls.Add(this.lblPeriode);
			this.pnlMaandoverzicht.Controls.Add(this.cmbJaarPeriode);
			this.pnlMaandoverzicht.Location = new Point(5, 32);
			this.pnlMaandoverzicht.Name = "pnlMaandoverzicht";
			this.pnlMaandoverzicht.Size = new Size(480, 157);
			this.pnlMaandoverzicht.TabIndex = 119;
			this.lblPeriodeVerplicht.AutoSize = true;
			this.lblPeriodeVerplicht.Font = new Font("Verdana", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.lblPeriodeVerplicht.ForeColor = Color.Black;
			this.lblPeriodeVerplicht.Location = new Point(198, 10);
			this.lblPeriodeVerplicht.Name = "lblPeriodeVerplicht";
			this.lblPeriodeVerplicht.Size = new Size(15, 14);
			this.lblPeriodeVerplicht.TabIndex = 104;
			this.lblPeriodeVerplicht.Text = "*";
			this.pnlMaandverschil.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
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
			this.pnlMaandverschil.Location = new Point(5, 32);
			this.pnlMaandverschil.Name = "pnlMaandverschil";
			this.pnlMaandverschil.Size = new Size(480, 157);
			this.pnlMaandverschil.TabIndex = 120;
			this.lblPeriode5.AutoSize = true;
			this.lblPeriode5.Font = new Font("Verdana", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.lblPeriode5.Location = new Point(11, 122);
			this.lblPeriode5.Name = "lblPeriode5";
			this.lblPeriode5.Size = new Size(63, 14);
			this.lblPeriode5.TabIndex = 119;
			this.lblPeriode5.Text = "Periode5";
			this.lblPeriode4.AutoSize = true;
			this.lblPeriode4.Font = new Font("Verdana", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.lblPeriode4.Location = new Point(11, 94);
			this.lblPeriode4.Name = "lblPeriode4";
			this.lblPeriode4.Size = new Size(63, 14);
			this.lblPeriode4.TabIndex = 118;
			this.lblPeriode4.Text = "Periode4";
			this.lblKlantrelatie.AutoSize = true;
			this.lblKlantrelatie.Font = new Font("Verdana", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.lblKlantrelatie.ForeColor = Color.Black;
			this.lblKlantrelatie.Location = new Point(16, 9);
			this.lblKlantrelatie.Name = "lblKlantrelatie";
			this.lblKlantrelatie.Size = new Size(79, 14);
			this.lblKlantrelatie.TabIndex = 121;
			this.lblKlantrelatie.Text = "Klantrelatie";
			this.lblKlantrelatieVerplicht.AutoSize = true;
			this.lblKlantrelatieVerplicht.Font = new Font("Verdana", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.lblKlantrelatieVerplicht.ForeColor = Color.Black;
			this.lblKlantrelatieVerplicht.Location = new Point(203, 9);
			this.lblKlantrelatieVerplicht.Name = "lblKlantrelatieVerplicht";
			this.lblKlantrelatieVerplicht.Size = new Size(15, 14);
			this.lblKlantrelatieVerplicht.TabIndex = 123;
			this.lblKlantrelatieVerplicht.Text = "*";
			this.chkAanmakenPDFDocument.AutoSize = true;
			this.chkAanmakenPDFDocument.Location = new Point(569, 369);
			this.chkAanmakenPDFDocument.Name = "chkAanmakenPDFDocument";
			this.chkAanmakenPDFDocument.Size = new Size(15, 14);
			this.chkAanmakenPDFDocument.TabIndex = 124;
			this.chkAanmakenPDFDocument.UseVisualStyleBackColor = true;
			this.lblBudgetScenarioVerplicht.AutoSize = true;
			this.lblBudgetScenarioVerplicht.Font = new Font("Verdana", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.lblBudgetScenarioVerplicht.ForeColor = Color.Black;
			this.lblBudgetScenarioVerplicht.Location = new Point(204, 9);
			this.lblBudgetScenarioVerplicht.Name = "lblBudgetScenarioVerplicht";
			this.lblBudgetScenarioVerplicht.Size = new Size(15, 14);
			this.lblBudgetScenarioVerplicht.TabIndex = 134;
			this.lblBudgetScenarioVerplicht.Text = "*";
			this.lblBudgetScenarioVerplicht.Visible = false;
			this.cmbBudgetScenario.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cmbBudgetScenario.Font = new Font("Verdana", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.cmbBudgetScenario.FormattingEnabled = true;
			this.cmbBudgetScenario.ItemHeight = 14;
			this.cmbBudgetScenario.Location = new Point(224, 6);
			this.cmbBudgetScenario.Name = "cmbBudgetScenario";
			this.cmbBudgetScenario.Size = new Size(261, 22);
			this.cmbBudgetScenario.TabIndex = 133;
			this.cmbBudgetScenario.SelectedIndexChanged += this.cmbBudgetScenario_SelectedIndexChanged;
			this.lblBudgetScenario.AutoSize = true;
			this.lblBudgetScenario.Font = new Font("Verdana", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.lblBudgetScenario.ForeColor = Color.Black;
			this.lblBudgetScenario.Location = new Point(16, 9);
			this.lblBudgetScenario.Name = "lblBudgetScenario";
			this.lblBudgetScenario.Size = new Size(105, 14);
			this.lblBudgetScenario.TabIndex = 132;
			this.lblBudgetScenario.Text = "Budgetscenario";
			this.lblAanmakenPDFDocument.AutoSize = true;
			this.lblAanmakenPDFDocument.Location = new Point(377, 369);
			this.lblAanmakenPDFDocument.Name = "lblAanmakenPDFDocument";
			this.lblAanmakenPDFDocument.Size = new Size(168, 14);
			this.lblAanmakenPDFDocument.TabIndex = 136;
			this.lblAanmakenPDFDocument.Text = "Aanmaken PDF Document";
			this.pnlBudget.Controls.Add(this.cmbBudgetScenario);
			this.pnlBudget.Controls.Add(this.lblBudgetScenario);
			this.pnlBudget.Controls.Add(this.lblBudgetScenarioVerplicht);
			this.pnlBudget.Location = new Point(0, 64);
			this.pnlBudget.Name = "pnlBudget";
			this.pnlBudget.Size = new Size(502, 32);
			this.pnlBudget.TabIndex = 137;
			this.pnlBudget.Visible = false;
			this.pnlPeriodeselectie.Controls.Add(this.lblTekst2);
			this.pnlPeriodeselectie.Controls.Add(this.pnlMaandverschil);
			this.pnlPeriodeselectie.Controls.Add(this.pnlMaandoverzicht);
			this.pnlPeriodeselectie.Location = new Point(0, 64);
			this.pnlPeriodeselectie.Name = "pnlPeriodeselectie";
			this.pnlPeriodeselectie.Size = new Size(502, 196);
			this.pnlPeriodeselectie.TabIndex = 138;
			this.pctVoorbeeld.BorderStyle = BorderStyle.FixedSingle;
			this.pctVoorbeeld.Location = new Point(508, 64);
			this.pctVoorbeeld.Name = "pctVoorbeeld";
			this.pctVoorbeeld.Size = new Size(199, 299);
			this.pctVoorbeeld.SizeMode = PictureBoxSizeMode.Zoom;
			this.pctVoorbeeld.TabIndex = 139;
			this.pctVoorbeeld.TabStop = false;
			this.pctVoorbeeld.Click += this.pctVoorbeeld_Click;
			this.lblStandaard.AutoSize = true;
			this.lblStandaard.Font = new Font("Verdana", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.lblStandaard.Location = new Point(16, 306);
			this.lblStandaard.Name = "lblStandaard";
			this.lblStandaard.Size = new Size(180, 14);
			this.lblStandaard.TabIndex = 140;
			this.lblStandaard.Text = "Maak dit rapport standaard";
			this.chkStandaard.AutoSize = true;
			this.chkStandaard.Location = new Point(224, 306);
			this.chkStandaard.Name = "chkStandaard";
			this.chkStandaard.Size = new Size(15, 14);
			this.chkStandaard.TabIndex = 141;
			this.chkStandaard.UseVisualStyleBackColor = true;
			this.btnAfbeelding.Image = (Image)resources.GetObject("btnAfbeelding.Image");
			this.btnAfbeelding.Location = new Point(224, 333);
			this.btnAfbeelding.Margin = new Padding(6, 4, 6, 4);
			this.btnAfbeelding.Name = "btnAfbeelding";
			this.btnAfbeelding.Size = new Size(42, 25);
			this.btnAfbeelding.TabIndex = 142;
			this.btnAfbeelding.Tag = "FileStatic";
			this.btnAfbeelding.UseVisualStyleBackColor = true;
			this.btnAfbeelding.Click += this.btnStandaardAfbeelding_Click;
			this.lblAfbeelding.AutoSize = true;
			this.lblAfbeelding.Font = new Font("Verdana", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.lblAfbeelding.Location = new Point(16, 338);
			this.lblAfbeelding.Name = "lblAfbeelding";
			this.lblAfbeelding.Size = new Size(73, 14);
			this.lblAfbeelding.TabIndex = 143;
			this.lblAfbeelding.Text = "Afbeelding";
			this.txtAfbeelding.Location = new Point(297, 335);
			this.txtAfbeelding.Name = "txtAfbeelding";
			this.txtAfbeelding.Size = new Size(164, 22);
			this.txtAfbeelding.TabIndex = 144;
			this.txtAfbeelding.Visible = false;
			base.AutoScaleDimensions = new SizeF(8f, 14f);
			base.AutoScaleMode = AutoScaleMode.Font;
			this.BackColor = SystemColors.ControlLight;
			base.ClientSize = new Size(719, 387);
			base.Controls.Add(this.txtAfbeelding);
			base.Controls.Add(this.lblAfbeelding);
			base.Controls.Add(this.btnAfbeelding);
			base.Controls.Add(this.chkStandaard);
			base.Controls.Add(this.lblStandaard);
			base.Controls.Add(this.pctVoorbeeld);
			base.Controls.Add(this.lblAanmakenPDFDocument);
			base.Controls.Add(this.chkAanmakenPDFDocument);
			base.Controls.Add(this.lblRapportageVerplicht);
			base.Controls.Add(this.lblKlantrelatie);
			base.Controls.Add(this.cmbKlantrelaties);
			base.Controls.Add(this.lblKlantrelatieVerplicht);
			base.Controls.Add(this.btnOpenBestand);
			base.Controls.Add(this.lblRapportage);
			base.Controls.Add(this.lblVerplichtVeld);
			base.Controls.Add(this.cmbRapportages);
			base.Controls.Add(this.pnlBudget);
			base.Controls.Add(this.pnlPeriodeselectie);
			this.Font = new Font("Verdana", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			base.FormBorderStyle = FormBorderStyle.None;
			base.Name = "FrmEnkelvoudigRapport";
			base.StartPosition = FormStartPosition.CenterParent;
			this.Text = "frmOpenenRapportage";
			this.pnlMaandoverzicht.ResumeLayout(false);
			this.pnlMaandoverzicht.PerformLayout();
			this.pnlMaandverschil.ResumeLayout(false);
			this.pnlMaandverschil.PerformLayout();
			this.pnlBudget.ResumeLayout(false);
			this.pnlBudget.PerformLayout();
			this.pnlPeriodeselectie.ResumeLayout(false);
			this.pnlPeriodeselectie.PerformLayout();
			((ISupportInitialize)this.pctVoorbeeld).EndInit();
			base.ResumeLayout(false);
			base.PerformLayout();
		}
	}
}
