/*
 * Builds a borderless settings form for the Oracle EBS link: an ODBC data source name, a user name
 * and password, and five segment choices. The constructor lays out the controls and then calls
 * VulVeldenVoor, which fills the DSN list from the registry and binds each segment box to the
 * segment list from OracleEBSRoutines. Saved values come from SettingsDBKoppeling. The refresh
 * picture writes the DSN and two segment texts back there before calling SettingChanged.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Win32;
using Noogen.Validation;
using ObriZa.Oracle;
using MelveVik;

namespace ObriZa.Forms
{
    /// <summary>
    /// Only the DSN, the Administraties segment and the Rekeningnummers segment are restored and
    /// saved here; the Kostenplaatsen, Kostendragers and Locaties boxes are only filled.
    /// </summary>
    public class FrmOracleEBS_Kostenplaatsen : BaseFormDatabase
    {
        private Label lblOracleEBSDSN;
        private Label label2;
        private ComboBox cbOracleEBSDSN;
        private Label lblWachtwoord;
        private Label lblGebruikersnaam;
        private PictureBox pctbRefreshConnection;
        private TextBox txtWachtwoord;
        private TextBox txtGebruikersnaam;
        private Label lblSegmentAdministraties;
        private ComboBox cmbSegmentAdministraties;
        private ComboBox cmbSegmentRekeningnummers;
        private Label lblSegmentRekeningnummers;
        private ComboBox cmbSegmentKostendragers;
        private Label lblSegmentKostendragers;
        private ComboBox cmbSegmentKostenplaatsen;
        private Label lblSegmentKostenplaatsen;
        private ComboBox cmbSegmentLocaties;
        private Label lblSegmentLocaties;

        /// <summary>
        /// Deze bevat de naam van het huidige formulier.
        /// </summary>
        public string NaamFormulier
        {
            // GetType() returns the runtime type, so a derived form reports its own class name.
            get { return GetType().Name; }
        }

        #region Oracle EBS
        /// <summary>
        /// Deze bevat de Data Source Name waarmee je verbinding maakt met
        /// de Oracle EBS.
        /// </summary>
        public string OracleEBSDSN
        {
            // The combo is a DropDownList, so the getter returns the selected item's text.
            get { return cbOracleEBSDSN.Text; }
            set { cbOracleEBSDSN.Text = value; }
        }

        /// <summary>
        /// Deze bevat de gebruikersnaam voor de Oracle EBS.
        /// </summary>
        public string Gebruiker
        {
            get { return txtGebruikersnaam.Text; }
        }

        /// <summary>
        /// Deze bevat het wachtwoord voor de Oracle EBS.
        /// </summary>
        public string Wachtwoord
        {
            get { return txtWachtwoord.Text; }
        }

        /// <summary>
        /// Segment Administraties
        /// </summary>
        public ComboBox SegmentAdministraties
        {
            get { return cmbSegmentAdministraties; }
            set { cmbSegmentAdministraties = value; }
        }

        /// <summary>
        /// Segment Rekeningnummers
        /// </summary>
        public ComboBox SegmentRekeningnummers
        {
            get { return cmbSegmentRekeningnummers; }
            set { cmbSegmentRekeningnummers = value; }
        }

        /// <summary>
        /// Segment Kostenplaatsen
        /// </summary>
        public ComboBox SegmentKostenplaatsen
        {
            get { return cmbSegmentKostenplaatsen; }
            set { cmbSegmentKostenplaatsen = value; }
        }

        /// <summary>
        /// Segment Kostendragers
        /// </summary>
        public ComboBox SegmentKostendragers
        {
            get { return cmbSegmentKostendragers; }
            set { cmbSegmentKostendragers = value; }
        }

        /// <summary>
        /// Segment Locaties
        /// </summary>
        public ComboBox SegmentLocaties
        {
            get { return cmbSegmentLocaties; }
            set { cmbSegmentLocaties = value; }
        }
        #endregion

        #region KoppelLabelsAanControls
        /// <summary>
        /// Deze methode koppelt de labels aan de controls.
        /// </summary>
        /// <returns>Dictionary</returns> 
        private Dictionary<Label, Control> KoppelLabelsAanControls()
        {
            // The only pair is the DSN label with its combobox, which is passed on to
            // PCSchermLayout.ZetTeksten in the constructor.
            return new Dictionary<Label, Control>
            {
                {lblOracleEBSDSN, cbOracleEBSDSN}
            };
        }
        #endregion

        #region VulVeldenVoor
        /// <summary>
        /// Deze methode vult velden voor.
        /// </summary>
        private void VulVeldenVoor()
        {
            // Clearing first keeps entries from appearing twice if this method runs again.
            cbOracleEBSDSN.Items.Clear();
            // User DSNs are added first and machine DSNs after, so a name defined in both places
            // shows up twice.
            cbOracleEBSDSN.Items.AddRange(EnumDsn(Registry.CurrentUser).ToArray());
            cbOracleEBSDSN.Items.AddRange(EnumDsn(Registry.LocalMachine).ToArray());
            // The ODBCUtil user and system lists are used only when neither registry root yielded
            // a name.
            if (cbOracleEBSDSN.Items.Count == 0) cbOracleEBSDSN.Items.AddRange(ODBCUtil.GetUserDSN().Concat(ODBCUtil.GetSystemDSN()).ToArray());
            // Sorting is switched on after all items are added, so the list is shown
            // alphabetically whatever order the sources used.
            cbOracleEBSDSN.Sorted = true;

            // The saved DSN is applied after the list is filled, because a DropDownList can only
            // show text that matches an existing item.
            cbOracleEBSDSN.Text = SettingsDBKoppeling.OracleEBSDSN;
            Setting(cbOracleEBSDSN);

            // Each box shows the segment's Naam and keeps its Id as SelectedValue.
            cmbSegmentAdministraties.DataSource = OracleEBSRoutines.Opvragen_Segmenten();
            cmbSegmentAdministraties.DisplayMember = "Naam";
            cmbSegmentAdministraties.ValueMember = "Id";
            // Binding a DataSource selects the first row, so with no saved name the index is reset
            // to -1 to leave the box empty.
            if (!string.IsNullOrEmpty(SettingsDBKoppeling.OracleEBSSegmentAdministraties))
                cmbSegmentAdministraties.Text = SettingsDBKoppeling.OracleEBSSegmentAdministraties;
            else
                cmbSegmentAdministraties.SelectedIndex = -1;

            Setting(cmbSegmentAdministraties);

            // Same restore rule as for Administraties, using the saved Rekeningnummers text.
            cmbSegmentRekeningnummers.DataSource = OracleEBSRoutines.Opvragen_Segmenten();
            cmbSegmentRekeningnummers.DisplayMember = "Naam";
            cmbSegmentRekeningnummers.ValueMember = "Id";
            if (!string.IsNullOrEmpty(SettingsDBKoppeling.OracleEBSSegmentRekeningnummers))
                cmbSegmentRekeningnummers.Text = SettingsDBKoppeling.OracleEBSSegmentRekeningnummers;
            else
                cmbSegmentRekeningnummers.SelectedIndex = -1;

            Setting(cmbSegmentRekeningnummers);

            // These three boxes get no saved value, so they keep whatever row the binding selects.
            cmbSegmentKostenplaatsen.DataSource = OracleEBSRoutines.Opvragen_Segmenten();
            cmbSegmentKostenplaatsen.DisplayMember = "Naam";
            cmbSegmentKostenplaatsen.ValueMember = "Id";

            cmbSegmentKostendragers.DataSource = OracleEBSRoutines.Opvragen_Segmenten();
            cmbSegmentKostendragers.DisplayMember = "Naam";
            cmbSegmentKostendragers.ValueMember = "Id";

            cmbSegmentLocaties.DataSource = OracleEBSRoutines.Opvragen_Segmenten();
            cmbSegmentLocaties.DisplayMember = "Naam";
            cmbSegmentLocaties.ValueMember = "Id";
        }
        #endregion

        /// <summary>
        /// Holds components created by the designer; it stays null unless one is added, and Dispose
        /// checks for that.
        /// </summary>
        private IContainer components = null;

        #region Constructor
        /// <summary>
        /// Default constructor.
        /// </summary>
        public FrmOracleEBS_Kostenplaatsen()
        {
            // Must run first, because every later step uses the controls it creates.
            InitializeComponent();

            // UserPaint with AllPaintingInWmPaint and DoubleBuffer paints the form off-screen in
            // one pass, which reduces flicker; ResizeRedraw repaints the whole form on every
            // resize.
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.DoubleBuffer, true);
            SetStyle(ControlStyles.ResizeRedraw, true);
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);

            // Loads the Symbol_Refresh image from this form's own assembly into the refresh
            // picture box.
            PCSchermLayout.ToonPlaatjeInPicturebox(GetType().Assembly, pctbRefreshConnection, "Symbol_Refresh",
                                                   true, -1.0);

            // Passes the form and the label-to-control map built by KoppelLabelsAanControls.
            PCSchermLayout.ZetTeksten(this, null, KoppelLabelsAanControls());

            // Runs last, after the texts are set, so the saved settings are applied to fully built
            // controls.
            VulVeldenVoor();
        }
        #endregion

        #region pctbRefreshConnection_Click
        /// <summary>
        /// Klik event van pctbRefreshConnection
        /// </summary>
        /// <param name="sender">De button</param>
        /// <param name="e">Mogelijke argumenten</param>
        private void pctbRefreshConnection_Click(object sender, EventArgs e)
        {
            // Only signals the change, without copying any field into SettingsDBKoppeling.
            SettingChanged();
        }
        #endregion

        #region EnumDatasources
        /// <summary>
        /// Deze geeft de lijst met ODBC DSN.
        /// </summary>
        /// <param name="rootKey">De sleutel waarin te zoeken wordt.</param>
        /// <returns><see cref="IEnumerable{T}"/></returns>
        private IEnumerable<string> EnumDsn(RegistryKey rootKey)
        {
            // The iterator runs lazily, so this key is opened only when the caller enumerates,
            // here through ToArray.
            var subKey = rootKey.OpenSubKey("Software\\ODBC\\ODBC.INI\\ODBC Data Sources");
            // When the key is missing, for example because no DSN was ever defined under this
            // root, the sequence is empty rather than an error.
            if (subKey == null) yield break;

            // Each value name under this key is a DSN; the value data, which names the driver, is
            // not read.
            var valueSubKey = subKey.GetValueNames();

            foreach (var i in valueSubKey)
            {
                // Only the data source name is returned.
                yield return i;
            }
        }
        #endregion

        #region cbOracleEBSDSN_SelectedIndexChanged
        /// <summary>
        /// Beschrijving: SelectedIndexChanged event van cbOracleEBSDSN
        /// </summary>
        /// <param name="sender">Het object</param>
        /// <param name="e">Mogelijke argumenten</param>
        private void cbOracleEBSDSN_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only signals the change, without storing the chosen DSN.
            SettingChanged();
        }
        #endregion

        #region cbOracleEBSDSN_SelectedIndexChanged
        /// <summary>
        /// Beschrijving: SelectedIndexChanged event van cbOracleEBSDSN
        /// </summary>
        /// <param name="sender">Het object</param>
        /// <param name="e">Mogelijke argumenten</param>
        private void cbOracleEBSDSN_SelectedIndexChanged_1(object sender, EventArgs e)
        {
            SettingChanged();
        }

        private void pctbRefreshConnection_Click_1(object sender, EventArgs e)
        {
            // Copies the form's values into SettingsDBKoppeling before SettingChanged, so the
            // settings already hold the new DSN and segment texts when that call runs.
            SettingsDBKoppeling.OracleEBSDSN = cbOracleEBSDSN.Text;
            SettingsDBKoppeling.OracleEBSSegmentAdministraties = cmbSegmentAdministraties.Text;
            SettingsDBKoppeling.OracleEBSSegmentRekeningnummers = cmbSegmentRekeningnummers.Text;
            SettingChanged();
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            // The disposing flag is false when called from a finalizer, and then managed
            // components must not be touched.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and places all controls in tab order on a 700 by 221 client area, with each
        /// label on the left and its input at x 228. The password box masks its text, and only the
        /// refresh picture gets a Click handler here. Layout is suspended while properties are set
        /// and resumed at the end.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblOracleEBSDSN = new Label();
            this.label2 = new Label();
            this.cbOracleEBSDSN = new ComboBox();
            this.lblWachtwoord = new Label();
            this.lblGebruikersnaam = new Label();
            this.pctbRefreshConnection = new PictureBox();
            this.txtWachtwoord = new TextBox();
            this.txtGebruikersnaam = new TextBox();
            this.lblSegmentAdministraties = new Label();
            this.cmbSegmentAdministraties = new ComboBox();
            this.cmbSegmentRekeningnummers = new ComboBox();
            this.lblSegmentRekeningnummers = new Label();
            this.cmbSegmentKostendragers = new ComboBox();
            this.lblSegmentKostendragers = new Label();
            this.cmbSegmentKostenplaatsen = new ComboBox();
            this.lblSegmentKostenplaatsen = new Label();
            this.cmbSegmentLocaties = new ComboBox();
            this.lblSegmentLocaties = new Label();
            ((ISupportInitialize)(this.pctbRefreshConnection)).BeginInit();
            this.SuspendLayout();
            // 
            // lblOracleEBSDSN
            // 
            this.lblOracleEBSDSN.AutoSize = true;
            this.lblOracleEBSDSN.Font = new Font("Verdana", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblOracleEBSDSN.Location = new Point(12, 9);
            this.lblOracleEBSDSN.Name = "lblOracleEBSDSN";
            this.lblOracleEBSDSN.Size = new Size(155, 14);
            this.lblOracleEBSDSN.TabIndex = 0;
            this.lblOracleEBSDSN.Text = "Oracle EBS DSN (ODBC)";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new Font("Verdana", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new Point(614, 6);
            this.label2.Name = "label2";
            this.label2.Size = new Size(15, 14);
            this.label2.TabIndex = 1;
            this.label2.Text = "*";
            // 
            // cbOracleEBSDSN
            // 
            this.cbOracleEBSDSN.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbOracleEBSDSN.FormattingEnabled = true;
            this.cbOracleEBSDSN.Location = new Point(228, 6);
            this.cbOracleEBSDSN.Name = "cbOracleEBSDSN";
            this.cbOracleEBSDSN.Size = new Size(383, 22);
            this.cbOracleEBSDSN.TabIndex = 0;
            // 
            // lblWachtwoord
            // 
            this.lblWachtwoord.AutoSize = true;
            this.lblWachtwoord.Font = new Font("Verdana", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblWachtwoord.Location = new Point(12, 65);
            this.lblWachtwoord.Name = "lblWachtwoord";
            this.lblWachtwoord.Size = new Size(86, 14);
            this.lblWachtwoord.TabIndex = 172;
            this.lblWachtwoord.Text = "Wachtwoord";
            // 
            // lblGebruikersnaam
            // 
            this.lblGebruikersnaam.AutoSize = true;
            this.lblGebruikersnaam.Font = new Font("Verdana", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblGebruikersnaam.Location = new Point(12, 37);
            this.lblGebruikersnaam.Name = "lblGebruikersnaam";
            this.lblGebruikersnaam.Size = new Size(110, 14);
            this.lblGebruikersnaam.TabIndex = 170;
            this.lblGebruikersnaam.Text = "Gebruikersnaam";
            // 
            // pctbRefreshConnection
            // 
            this.pctbRefreshConnection.Location = new Point(452, 34);
            this.pctbRefreshConnection.Name = "pctbRefreshConnection";
            this.pctbRefreshConnection.Size = new Size(59, 50);
            this.pctbRefreshConnection.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pctbRefreshConnection.TabIndex = 174;
            this.pctbRefreshConnection.TabStop = false;
            this.pctbRefreshConnection.Click += new EventHandler(this.pctbRefreshConnection_Click_1);
            // 
            // txtWachtwoord
            // 
            this.txtWachtwoord.Font = new Font("Verdana", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtWachtwoord.Location = new Point(228, 62);
            this.txtWachtwoord.Name = "txtWachtwoord";
            this.txtWachtwoord.Size = new Size(200, 22);
            this.txtWachtwoord.TabIndex = 3;
            this.txtWachtwoord.UseSystemPasswordChar = true;
            // 
            // txtGebruikersnaam
            // 
            this.txtGebruikersnaam.Font = new Font("Verdana", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtGebruikersnaam.Location = new Point(228, 34);
            this.txtGebruikersnaam.Name = "txtGebruikersnaam";
            this.txtGebruikersnaam.Size = new Size(200, 22);
            this.txtGebruikersnaam.TabIndex = 2;
            // 
            // lblSegmentAdministraties
            // 
            this.lblSegmentAdministraties.AutoSize = true;
            this.lblSegmentAdministraties.Location = new Point(12, 93);
            this.lblSegmentAdministraties.Name = "lblSegmentAdministraties";
            this.lblSegmentAdministraties.Size = new Size(156, 14);
            this.lblSegmentAdministraties.TabIndex = 175;
            this.lblSegmentAdministraties.Text = "Segment Administraties";
            // 
            // cmbSegmentAdministraties
            // 
            this.cmbSegmentAdministraties.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbSegmentAdministraties.FormattingEnabled = true;
            this.cmbSegmentAdministraties.Location = new Point(228, 90);
            this.cmbSegmentAdministraties.Name = "cmbSegmentAdministraties";
            this.cmbSegmentAdministraties.Size = new Size(383, 22);
            this.cmbSegmentAdministraties.TabIndex = 4;
            // 
            // cmbSegmentRekeningnummers
            // 
            this.cmbSegmentRekeningnummers.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbSegmentRekeningnummers.FormattingEnabled = true;
            this.cmbSegmentRekeningnummers.Location = new Point(228, 116);
            this.cmbSegmentRekeningnummers.Name = "cmbSegmentRekeningnummers";
            this.cmbSegmentRekeningnummers.Size = new Size(383, 22);
            this.cmbSegmentRekeningnummers.TabIndex = 5;
            // 
            // lblSegmentRekeningnummers
            // 
            this.lblSegmentRekeningnummers.AutoSize = true;
            this.lblSegmentRekeningnummers.Location = new Point(12, 119);
            this.lblSegmentRekeningnummers.Name = "lblSegmentRekeningnummers";
            this.lblSegmentRekeningnummers.Size = new Size(183, 14);
            this.lblSegmentRekeningnummers.TabIndex = 177;
            this.lblSegmentRekeningnummers.Text = "Segment Rekeningnummers";
            // 
            // cmbSegmentKostendragers
            // 
            this.cmbSegmentKostendragers.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbSegmentKostendragers.FormattingEnabled = true;
            this.cmbSegmentKostendragers.Location = new Point(228, 168);
            this.cmbSegmentKostendragers.Name = "cmbSegmentKostendragers";
            this.cmbSegmentKostendragers.Size = new Size(383, 22);
            this.cmbSegmentKostendragers.TabIndex = 7;
            // 
            // lblSegmentKostendragers
            // 
            this.lblSegmentKostendragers.AutoSize = true;
            this.lblSegmentKostendragers.Location = new Point(12, 171);
            this.lblSegmentKostendragers.Name = "lblSegmentKostendragers";
            this.lblSegmentKostendragers.Size = new Size(160, 14);
            this.lblSegmentKostendragers.TabIndex = 181;
            this.lblSegmentKostendragers.Text = "Segment Kostendragers";
            // 
            // cmbSegmentKostenplaatsen
            // 
            this.cmbSegmentKostenplaatsen.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbSegmentKostenplaatsen.FormattingEnabled = true;
            this.cmbSegmentKostenplaatsen.Location = new Point(228, 142);
            this.cmbSegmentKostenplaatsen.Name = "cmbSegmentKostenplaatsen";
            this.cmbSegmentKostenplaatsen.Size = new Size(383, 22);
            this.cmbSegmentKostenplaatsen.TabIndex = 6;
            // 
            // lblSegmentKostenplaatsen
            // 
            this.lblSegmentKostenplaatsen.AutoSize = true;
            this.lblSegmentKostenplaatsen.Location = new Point(12, 145);
            this.lblSegmentKostenplaatsen.Name = "lblSegmentKostenplaatsen";
            this.lblSegmentKostenplaatsen.Size = new Size(166, 14);
            this.lblSegmentKostenplaatsen.TabIndex = 180;
            this.lblSegmentKostenplaatsen.Text = "Segment Kostenplaatsen";
            // 
            // cmbSegmentLocaties
            // 
            this.cmbSegmentLocaties.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbSegmentLocaties.FormattingEnabled = true;
            this.cmbSegmentLocaties.Location = new Point(228, 194);
            this.cmbSegmentLocaties.Name = "cmbSegmentLocaties";
            this.cmbSegmentLocaties.Size = new Size(383, 22);
            this.cmbSegmentLocaties.TabIndex = 8;
            // 
            // lblSegmentLocaties
            // 
            this.lblSegmentLocaties.AutoSize = true;
            this.lblSegmentLocaties.Location = new Point(12, 197);
            this.lblSegmentLocaties.Name = "lblSegmentLocaties";
            this.lblSegmentLocaties.Size = new Size(119, 14);
            this.lblSegmentLocaties.TabIndex = 183;
            this.lblSegmentLocaties.Text = "Segment Locaties";
            // 
            // FrmOracleEBS_Kostenplaatsen
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = SystemColors.ControlLight;
            this.ClientSize = new Size(700, 221);
            this.Controls.Add(this.cmbSegmentLocaties);
            this.Controls.Add(this.lblSegmentLocaties);
            this.Controls.Add(this.cmbSegmentKostendragers);
            this.Controls.Add(this.lblSegmentKostendragers);
            this.Controls.Add(this.cmbSegmentKostenplaatsen);
            this.Controls.Add(this.lblSegmentKostenplaatsen);
            this.Controls.Add(this.cmbSegmentRekeningnummers);
            this.Controls.Add(this.lblSegmentRekeningnummers);
            this.Controls.Add(this.cmbSegmentAdministraties);
            this.Controls.Add(this.lblSegmentAdministraties);
            this.Controls.Add(this.lblWachtwoord);
            this.Controls.Add(this.lblGebruikersnaam);
            this.Controls.Add(this.pctbRefreshConnection);
            this.Controls.Add(this.txtWachtwoord);
            this.Controls.Add(this.txtGebruikersnaam);
            this.Controls.Add(this.cbOracleEBSDSN);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.lblOracleEBSDSN);
            this.Font = new Font("Verdana", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "FrmOracleEBS_Kostenplaatsen";
            this.StartPosition = FormStartPosition.CenterParent;
            ((ISupportInitialize)(this.pctbRefreshConnection)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
