/*
 * Two borderless WinForms panels built on BaseFormDatabase collect connection and import settings
 * that callers read back through public properties. The first panel offers ODBC data source names
 * found in the registry, falls back to ODBCUtil when the registry has none, and takes a user name
 * and password. The second collects an import file path, five option checkboxes and an
 * account-number length. Each constructor creates the controls first, then sets paint styles,
 * passes a label-to-control map to MelveVik.PCSchermLayout.ZetTeksten, and only then fills the
 * fields, because the fill step needs the controls to exist.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using System.Collections;
using Microsoft.Win32;
using Pervasive.Data.SqlClient;
using Noogen.Validation;
using FirebirdSql.Data.FirebirdClient;
using System.Linq;
using System.IO;

namespace ObriZa.Forms
{
    public class FrmExactFinancials : BaseFormDatabase
    {
        private Label lblExactFinancialsDSN;
        private Label label2;
        private ComboBox cbExactFinancialsDSN;
        private Label label3;
        private PictureBox pctbRefreshConnection;
        private Label label1;
        private Label lblWachtwoord;
        private Label lblGebruikersnaam;
        private TextBox txtWachtwoord;
        private TextBox txtGebruikersnaam;
        /// <summary>
        /// Uses the runtime type name, so a subclass reports its own name rather than the name of
        /// this class.
        /// </summary>
        public string NaamFormulier { get { return GetType().Name; } }
        /// <summary>
        /// The combo box uses DropDownList style, so only names already loaded by VulVeldenVoor can
        /// be selected.
        /// </summary>
        public string ExactFinancialsDSN
        {
            get { return cbExactFinancialsDSN.Text; }
            set { cbExactFinancialsDSN.Text = value; }
        }

        public string ExactFinancialsGebruikersnaam
        {
            get { return txtGebruikersnaam.Text; }
        }
        public string ExactFinancialsWachtwoord
        {
            get { return txtWachtwoord.Text; }
        }

        /// <summary>
        /// Only the DSN label and combo box are paired here; the user name and password controls
        /// are left out of the map.
        /// </summary>
        private Dictionary<Label, Control> KoppelLabelsAanControls()
        {
            return new Dictionary<Label, Control>
            {
                { this.lblExactFinancialsDSN, this.cbExactFinancialsDSN }
            };
        }

        /// <summary>
        /// Current-user entries are added before local-machine entries and duplicates are not
        /// removed, so a name registered in both places appears twice.
        /// </summary>
        private void VulVeldenVoor()
        {
            cbExactFinancialsDSN.Items.Clear();
            cbExactFinancialsDSN.Items.AddRange(this.EnumDsn(Registry.CurrentUser).ToArray());
            cbExactFinancialsDSN.Items.AddRange(this.EnumDsn(Registry.LocalMachine).ToArray());
            // The ODBCUtil user and system lists are used only when neither registry hive yields a
            // name.
            if (cbExactFinancialsDSN.Items.Count == 0) cbExactFinancialsDSN.Items.AddRange(ODBCUtil.GetUserDSN().Concat(ODBCUtil.GetSystemDSN()).ToArray());
            // Setting Sorted after the items are added also sorts the items that are already in
            // the list.
            cbExactFinancialsDSN.Sorted = true;
        }

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// This is a lazy iterator, so the registry key is opened on first enumeration and disposed
        /// when enumeration ends; the ToArray calls in VulVeldenVoor read it completely. A missing
        /// key yields no names.
        /// </summary>
        private IEnumerable<string> EnumDsn(RegistryKey rootKey)
        {
            var keyName = @"Software\ODBC\ODBC.INI\ODBC Data Sources";
            using (var registryKey = rootKey.OpenSubKey(keyName))
            {

                if (registryKey != null)
                {
                    var valueNames = registryKey.GetValueNames();
                    foreach (var valueName in valueNames)
                    {
						yield return valueName;
					}
                }
            }
        }

        public FrmExactFinancials()
        {
            InitializeComponent();

            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.DoubleBuffer, true);
            this.SetStyle(ControlStyles.ResizeRedraw, true);
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);

            MelveVik.PCSchermLayout.ToonPlaatjeInPicturebox(GetType().Assembly, pctbRefreshConnection, "Symbol_Refresh", true, MelveVik.PCSchermLayout.GEEN_SCHALINGWAARDE);

            MelveVik.PCSchermLayout.ZetTeksten(this, null, KoppelLabelsAanControls());
            VulVeldenVoor();
        }
        /// <summary>
        /// This handler only calls SettingChanged and does not reload the DSN list.
        /// </summary>
        private void pctbRefreshConnection_Click(object sender, EventArgs e)
        {
            SettingChanged();
        }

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
            this.lblWachtwoord = new System.Windows.Forms.Label();
            this.lblGebruikersnaam = new System.Windows.Forms.Label();
            this.txtWachtwoord = new System.Windows.Forms.TextBox();
            this.txtGebruikersnaam = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.pctbRefreshConnection = new System.Windows.Forms.PictureBox();
            this.label3 = new System.Windows.Forms.Label();
            this.cbExactFinancialsDSN = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.lblExactFinancialsDSN = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pctbRefreshConnection)).BeginInit();
            this.SuspendLayout();
            // 
            // lblWachtwoord
            // 
            this.lblWachtwoord.AutoSize = true;
            this.lblWachtwoord.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblWachtwoord.Location = new System.Drawing.Point(12, 65);
            this.lblWachtwoord.Name = "lblWachtwoord";
            this.lblWachtwoord.Size = new System.Drawing.Size(86, 14);
            this.lblWachtwoord.TabIndex = 186;
            this.lblWachtwoord.Text = "Wachtwoord";
            // 
            // lblGebruikersnaam
            // 
            this.lblGebruikersnaam.AutoSize = true;
            this.lblGebruikersnaam.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblGebruikersnaam.Location = new System.Drawing.Point(12, 37);
            this.lblGebruikersnaam.Name = "lblGebruikersnaam";
            this.lblGebruikersnaam.Size = new System.Drawing.Size(110, 14);
            this.lblGebruikersnaam.TabIndex = 184;
            this.lblGebruikersnaam.Text = "Gebruikersnaam";
            // 
            // txtWachtwoord
            // 
            this.txtWachtwoord.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtWachtwoord.Location = new System.Drawing.Point(228, 62);
            this.txtWachtwoord.Name = "txtWachtwoord";
            this.txtWachtwoord.Size = new System.Drawing.Size(200, 22);
            this.txtWachtwoord.TabIndex = 2;
            this.txtWachtwoord.UseSystemPasswordChar = true;
            // 
            // txtGebruikersnaam
            // 
            this.txtGebruikersnaam.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtGebruikersnaam.Location = new System.Drawing.Point(228, 34);
            this.txtGebruikersnaam.Name = "txtGebruikersnaam";
            this.txtGebruikersnaam.Size = new System.Drawing.Size(200, 22);
            this.txtGebruikersnaam.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(431, 34);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(15, 14);
            this.label1.TabIndex = 183;
            this.label1.Text = "*";
            // 
            // pctbRefreshConnection
            // 
            this.pctbRefreshConnection.Location = new System.Drawing.Point(469, 34);
            this.pctbRefreshConnection.Name = "pctbRefreshConnection";
            this.pctbRefreshConnection.Size = new System.Drawing.Size(59, 50);
            this.pctbRefreshConnection.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pctbRefreshConnection.TabIndex = 180;
            this.pctbRefreshConnection.TabStop = false;
            this.pctbRefreshConnection.Click += new System.EventHandler(this.pctbRefreshConnection_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(431, 62);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(15, 14);
            this.label3.TabIndex = 179;
            this.label3.Text = "*";
            // 
            // cbExactFinancialsDSN
            // 
            this.cbExactFinancialsDSN.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbExactFinancialsDSN.FormattingEnabled = true;
            this.cbExactFinancialsDSN.Location = new System.Drawing.Point(228, 6);
            this.cbExactFinancialsDSN.Name = "cbExactFinancialsDSN";
            this.cbExactFinancialsDSN.Size = new System.Drawing.Size(300, 22);
            this.cbExactFinancialsDSN.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(531, 6);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(15, 14);
            this.label2.TabIndex = 168;
            this.label2.Text = "*";
            // 
            // lblExactFinancialsDSN
            // 
            this.lblExactFinancialsDSN.AutoSize = true;
            this.lblExactFinancialsDSN.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblExactFinancialsDSN.Location = new System.Drawing.Point(12, 9);
            this.lblExactFinancialsDSN.Name = "lblExactFinancialsDSN";
            this.lblExactFinancialsDSN.Size = new System.Drawing.Size(156, 14);
            this.lblExactFinancialsDSN.TabIndex = 0;
            this.lblExactFinancialsDSN.Text = "Exact Financials (ODBC)";
            // 
            // FrmExactFinancials
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ClientSize = new System.Drawing.Size(566, 91);
            this.Controls.Add(this.lblWachtwoord);
            this.Controls.Add(this.lblGebruikersnaam);
            this.Controls.Add(this.txtWachtwoord);
            this.Controls.Add(this.txtGebruikersnaam);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.pctbRefreshConnection);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.cbExactFinancialsDSN);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.lblExactFinancialsDSN);
            this.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FrmExactFinancials";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "FrmMelviriaSMPWIN";
            ((System.ComponentModel.ISupportInitialize)(this.pctbRefreshConnection)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
    public class FrmImportbestandAuditfile : BaseFormDatabase
    {
        /// <summary>
        /// Expected format is pairs of description and extension joined by a comma, with pairs
        /// separated by '|'. It must be set before the browse button is used, because the click
        /// handler splits it without a null check.
        /// </summary>
        private string extensiesimportbestand;
        private TextBox txtImportbestand;
        private Button btnBrowseImportbestand;
        private OpenFileDialog openFileDlg;
        private Label lblImportbestand;
        private Label lblInstallDirVerplicht;
        private Label lblUitvullen;
        private CheckBox cbUitvullen;
        private CheckBox cbVoorloopnullenWeghalen;
        private Label lblVoorloopnullenWeghalen;
        private CheckBox cbExclusiefBeginbalans;
        private Label lblExlusiefBeginbalans;
        private CheckBox cbVertaaltabel;
        private Label lblVertaaltabel;
        private CheckBox cbDatumBepaaltPeriode;
        private Label lblDatumBepaaltPeriode;
        private Label lblLengteRekeningnummer;
        private TextBox txtLengteRekeningnummer;
        public string NaamFormulier { get { return GetType().Name; } }
        /// <summary>
        /// A value set here stays until the user confirms a file in the browse dialog, which
        /// overwrites it.
        /// </summary>
        public string Importbestand
        {
            get { return txtImportbestand.Text; }
            set { txtImportbestand.Text = value; }
        }
        public string ExtensiesImportbestand
        {
            get { return extensiesimportbestand; }
            set { extensiesimportbestand = value; }
        }
        /// <summary>
        /// InitializeComponent starts this box and cbVoorloopnullenWeghalen checked; the other
        /// three option boxes start unchecked.
        /// </summary>
        public bool RekeningenUitvullen
        {
            get { return cbUitvullen.Checked; }
            set { cbUitvullen.Checked = value; }
        }
        public bool VoorloopnullenWeghalen
        {
            get { return cbVoorloopnullenWeghalen.Checked; }
            set { cbVoorloopnullenWeghalen.Checked = value; }
        }
        public bool ExclusiefBeginbalans
        {
            get { return cbExclusiefBeginbalans.Checked; }
            set { cbExclusiefBeginbalans.Checked = value; }
        }
        public bool Vertaaltabel
        {
            get { return cbVertaaltabel.Checked; }
            set { cbVertaaltabel.Checked = value; }
        }
        public bool DatumBepaaltPeriode
        {
            get { return cbDatumBepaaltPeriode.Checked; }
            set { cbDatumBepaaltPeriode.Checked = value; }
        }

        /// <summary>
        /// TryParse leaves 0 for empty or non-numeric text, so "abc" gives 0 and " 12 " gives 12; a
        /// negative value such as "-3" is also accepted.
        /// </summary>
        public int LengteRekeningnummer
        {
            get
            {
                int lengte = 0;
                Int32.TryParse(this.txtLengteRekeningnummer.Text, out lengte);
                return lengte;
            }
        }
        private void VulVeldenVoor()
        {
        }

		private Dictionary<Label, Control> KoppelLabelsAanControls()
        {
            return new Dictionary<Label, Control>
            {
                { this.lblImportbestand, this.txtImportbestand }
            };
        }

        private System.ComponentModel.IContainer components = null;

        public FrmImportbestandAuditfile()
        {
            InitializeComponent();

            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.DoubleBuffer, true);
            this.SetStyle(ControlStyles.ResizeRedraw, true);
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);

            MelveVik.PCSchermLayout.ZetTeksten(this, null, KoppelLabelsAanControls());
            VulVeldenVoor();
        }

        private void btnBrowseImportbestand_Click(object sender, EventArgs e)
        {
            // The title is looked up by form name and key, and the Dutch default below is used
            // when the lookup returns null or empty.
            var sDlgTitle = ValbeVel.Taalmodule.GetInstance().ControlTekst(NaamFormulier, "Dialog_Importbestand", "");
            if (String.IsNullOrEmpty(sDlgTitle)) sDlgTitle = "Selecteer importbestand";
            var openfile = new OpenFileDialog();
            openfile.Title = sDlgTitle;
            openfile.InitialDirectory = Environment.SpecialFolder.MyComputer.ToString();
            string filter = "";
            // Example: "Auditfile,xaf|XML,xml" produces "Auditfile (*.xaf)|*.xaf|XML
            // (*.xml)|*.xml|" before the catch-all entry. Each entry needs a comma; otherwise the
            // [1] index throws.
            string[] filters = extensiesimportbestand.Split('|');
            foreach (string f in filters)
                filter += string.Format("{0} (*.{1})|*.{1}", f.Split(',')[0], f.Split(',')[1]) + "|";
            // Appending the catch-all entry last uses up the trailing '|' left by the loop, so the
            // filter string stays well formed.
            filter += "All files (*.*)|*.*";
            openfile.Filter = filter;
            openfile.RestoreDirectory = true;
            // Cancelling the dialog leaves any existing path in the text box unchanged.
            if (openfile.ShowDialog() == DialogResult.OK)
                txtImportbestand.Text = openfile.FileName;
        }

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmImportbestandAuditfile));
            this.openFileDlg = new System.Windows.Forms.OpenFileDialog();
            this.cbExclusiefBeginbalans = new System.Windows.Forms.CheckBox();
            this.lblExlusiefBeginbalans = new System.Windows.Forms.Label();
            this.cbVoorloopnullenWeghalen = new System.Windows.Forms.CheckBox();
            this.lblVoorloopnullenWeghalen = new System.Windows.Forms.Label();
            this.cbUitvullen = new System.Windows.Forms.CheckBox();
            this.lblUitvullen = new System.Windows.Forms.Label();
            this.lblInstallDirVerplicht = new System.Windows.Forms.Label();
            this.lblImportbestand = new System.Windows.Forms.Label();
            this.btnBrowseImportbestand = new System.Windows.Forms.Button();
            this.txtImportbestand = new System.Windows.Forms.TextBox();
            this.cbVertaaltabel = new System.Windows.Forms.CheckBox();
            this.lblVertaaltabel = new System.Windows.Forms.Label();
            this.cbDatumBepaaltPeriode = new System.Windows.Forms.CheckBox();
            this.lblDatumBepaaltPeriode = new System.Windows.Forms.Label();
            this.lblLengteRekeningnummer = new System.Windows.Forms.Label();
            this.txtLengteRekeningnummer = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // cbExclusiefBeginbalans
            // 
            this.cbExclusiefBeginbalans.AutoSize = true;
            this.cbExclusiefBeginbalans.Location = new System.Drawing.Point(228, 66);
            this.cbExclusiefBeginbalans.Name = "cbExclusiefBeginbalans";
            this.cbExclusiefBeginbalans.Size = new System.Drawing.Size(15, 14);
            this.cbExclusiefBeginbalans.TabIndex = 3;
            this.cbExclusiefBeginbalans.UseVisualStyleBackColor = true;
            // 
            // lblExlusiefBeginbalans
            // 
            this.lblExlusiefBeginbalans.AutoSize = true;
            this.lblExlusiefBeginbalans.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblExlusiefBeginbalans.Location = new System.Drawing.Point(12, 65);
            this.lblExlusiefBeginbalans.Name = "lblExlusiefBeginbalans";
            this.lblExlusiefBeginbalans.Size = new System.Drawing.Size(153, 14);
            this.lblExlusiefBeginbalans.TabIndex = 177;
            this.lblExlusiefBeginbalans.Text = "Exclusief beginbalans ?";
            // 
            // cbVoorloopnullenWeghalen
            // 
            this.cbVoorloopnullenWeghalen.AutoSize = true;
            this.cbVoorloopnullenWeghalen.Checked = true;
            this.cbVoorloopnullenWeghalen.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbVoorloopnullenWeghalen.Location = new System.Drawing.Point(640, 66);
            this.cbVoorloopnullenWeghalen.Name = "cbVoorloopnullenWeghalen";
            this.cbVoorloopnullenWeghalen.Size = new System.Drawing.Size(15, 14);
            this.cbVoorloopnullenWeghalen.TabIndex = 4;
            this.cbVoorloopnullenWeghalen.UseVisualStyleBackColor = true;
            // 
            // lblVoorloopnullenWeghalen
            // 
            this.lblVoorloopnullenWeghalen.AutoSize = true;
            this.lblVoorloopnullenWeghalen.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblVoorloopnullenWeghalen.Location = new System.Drawing.Point(424, 65);
            this.lblVoorloopnullenWeghalen.Name = "lblVoorloopnullenWeghalen";
            this.lblVoorloopnullenWeghalen.Size = new System.Drawing.Size(173, 14);
            this.lblVoorloopnullenWeghalen.TabIndex = 175;
            this.lblVoorloopnullenWeghalen.Text = "Voorloopnullen weghalen?";
            // 
            // cbUitvullen
            // 
            this.cbUitvullen.AutoSize = true;
            this.cbUitvullen.Checked = true;
            this.cbUitvullen.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbUitvullen.Location = new System.Drawing.Point(228, 38);
            this.cbUitvullen.Name = "cbUitvullen";
            this.cbUitvullen.Size = new System.Drawing.Size(15, 14);
            this.cbUitvullen.TabIndex = 1;
            this.cbUitvullen.UseVisualStyleBackColor = true;
            // 
            // lblUitvullen
            // 
            this.lblUitvullen.AutoSize = true;
            this.lblUitvullen.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblUitvullen.Location = new System.Drawing.Point(12, 37);
            this.lblUitvullen.Name = "lblUitvullen";
            this.lblUitvullen.Size = new System.Drawing.Size(187, 14);
            this.lblUitvullen.TabIndex = 173;
            this.lblUitvullen.Text = "Rekeningnummers uitvullen?";
            // 
            // lblInstallDirVerplicht
            // 
            this.lblInstallDirVerplicht.AutoSize = true;
            this.lblInstallDirVerplicht.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblInstallDirVerplicht.Location = new System.Drawing.Point(614, 6);
            this.lblInstallDirVerplicht.Name = "lblInstallDirVerplicht";
            this.lblInstallDirVerplicht.Size = new System.Drawing.Size(15, 14);
            this.lblInstallDirVerplicht.TabIndex = 172;
            this.lblInstallDirVerplicht.Text = "*";
            // 
            // lblImportbestand
            // 
            this.lblImportbestand.AutoSize = true;
            this.lblImportbestand.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblImportbestand.Location = new System.Drawing.Point(12, 9);
            this.lblImportbestand.Name = "lblImportbestand";
            this.lblImportbestand.Size = new System.Drawing.Size(101, 14);
            this.lblImportbestand.TabIndex = 169;
            this.lblImportbestand.Text = "Importbestand";
            // 
            // btnBrowseImportbestand
            // 
            this.btnBrowseImportbestand.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnBrowseImportbestand.Image = ((System.Drawing.Image)(resources.GetObject("btnBrowseImportbestand.Image")));
            this.btnBrowseImportbestand.Location = new System.Drawing.Point(638, 4);
            this.btnBrowseImportbestand.Name = "btnBrowseImportbestand";
            this.btnBrowseImportbestand.Size = new System.Drawing.Size(42, 25);
            this.btnBrowseImportbestand.TabIndex = 1;
            this.btnBrowseImportbestand.Tag = "File";
            this.btnBrowseImportbestand.UseVisualStyleBackColor = true;
            this.btnBrowseImportbestand.Click += new System.EventHandler(this.btnBrowseImportbestand_Click);
            // 
            // txtImportbestand
            // 
            this.txtImportbestand.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtImportbestand.Location = new System.Drawing.Point(228, 6);
            this.txtImportbestand.Name = "txtImportbestand";
            this.txtImportbestand.Size = new System.Drawing.Size(383, 22);
            this.txtImportbestand.TabIndex = 0;
            // 
            // cbVertaaltabel
            // 
            this.cbVertaaltabel.AutoSize = true;
            this.cbVertaaltabel.Location = new System.Drawing.Point(640, 94);
            this.cbVertaaltabel.Name = "cbVertaaltabel";
            this.cbVertaaltabel.Size = new System.Drawing.Size(15, 14);
            this.cbVertaaltabel.TabIndex = 6;
            this.cbVertaaltabel.UseVisualStyleBackColor = true;
            // 
            // lblVertaaltabel
            // 
            this.lblVertaaltabel.AutoSize = true;
            this.lblVertaaltabel.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblVertaaltabel.Location = new System.Drawing.Point(424, 93);
            this.lblVertaaltabel.Name = "lblVertaaltabel";
            this.lblVertaaltabel.Size = new System.Drawing.Size(203, 14);
            this.lblVertaaltabel.TabIndex = 179;
            this.lblVertaaltabel.Text = "Hernummeren rekeningschema";
            // 
            // cbDatumBepaaltPeriode
            // 
            this.cbDatumBepaaltPeriode.AutoSize = true;
            this.cbDatumBepaaltPeriode.Location = new System.Drawing.Point(228, 94);
            this.cbDatumBepaaltPeriode.Name = "cbDatumBepaaltPeriode";
            this.cbDatumBepaaltPeriode.Size = new System.Drawing.Size(15, 14);
            this.cbDatumBepaaltPeriode.TabIndex = 5;
            this.cbDatumBepaaltPeriode.UseVisualStyleBackColor = true;
            // 
            // lblDatumBepaaltPeriode
            // 
            this.lblDatumBepaaltPeriode.AutoSize = true;
            this.lblDatumBepaaltPeriode.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDatumBepaaltPeriode.Location = new System.Drawing.Point(12, 93);
            this.lblDatumBepaaltPeriode.Name = "lblDatumBepaaltPeriode";
            this.lblDatumBepaaltPeriode.Size = new System.Drawing.Size(152, 14);
            this.lblDatumBepaaltPeriode.TabIndex = 181;
            this.lblDatumBepaaltPeriode.Text = "Datum bepaalt periode";
            // 
            // lblLengteRekeningnummer
            // 
            this.lblLengteRekeningnummer.AutoSize = true;
            this.lblLengteRekeningnummer.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLengteRekeningnummer.Location = new System.Drawing.Point(424, 37);
            this.lblLengteRekeningnummer.Name = "lblLengteRekeningnummer";
            this.lblLengteRekeningnummer.Size = new System.Drawing.Size(161, 14);
            this.lblLengteRekeningnummer.TabIndex = 182;
            this.lblLengteRekeningnummer.Text = "Lengte rekeningnummer";
            // 
            // txtLengteRekeningnummer
            // 
            this.txtLengteRekeningnummer.Location = new System.Drawing.Point(638, 34);
            this.txtLengteRekeningnummer.Name = "txtLengteRekeningnummer";
            this.txtLengteRekeningnummer.Size = new System.Drawing.Size(28, 22);
            this.txtLengteRekeningnummer.TabIndex = 2;
            // 
            // FrmImportbestandAuditfile
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ClientSize = new System.Drawing.Size(700, 117);
            this.Controls.Add(this.txtLengteRekeningnummer);
            this.Controls.Add(this.lblLengteRekeningnummer);
            this.Controls.Add(this.cbDatumBepaaltPeriode);
            this.Controls.Add(this.lblDatumBepaaltPeriode);
            this.Controls.Add(this.cbVertaaltabel);
            this.Controls.Add(this.lblVertaaltabel);
            this.Controls.Add(this.cbExclusiefBeginbalans);
            this.Controls.Add(this.lblExlusiefBeginbalans);
            this.Controls.Add(this.cbVoorloopnullenWeghalen);
            this.Controls.Add(this.lblVoorloopnullenWeghalen);
            this.Controls.Add(this.cbUitvullen);
            this.Controls.Add(this.lblUitvullen);
            this.Controls.Add(this.lblInstallDirVerplicht);
            this.Controls.Add(this.lblImportbestand);
            this.Controls.Add(this.btnBrowseImportbestand);
            this.Controls.Add(this.txtImportbestand);
            this.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FrmImportbestandAuditfile";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "FrmAccountview";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
	}
}
