/*
 * Builds a borderless settings panel, derived from BaseFormDatabase, that offers the ODBC data
 * source names found in the registry and collects a user name, a password and account numbers. The
 * constructor creates the controls, applies paint styles, loads the refresh image, sets texts
 * through the label-to-control map and then fills the DSN list. A new combo selection or a click
 * on the refresh picture calls the inherited SettingChanged. Callers read the entered values back
 * through the read-only properties.
 */
using Noogen.Validation;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.Odbc;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace ObriZa.Forms
{
    /// <summary>
    /// Settings panel for an ODBC DSN, user name, password and account numbers; only the DSN can be
    /// set from outside.
    /// </summary>
    public class FrmAGPTrade_Ixlavex : BaseFormDatabase
    {
        private Label lblAGPTradeDSN;
        private Label label2;
        private ComboBox cbAGPTradeDSN;
        private Label lblWachtwoord;
        private Label lblGebruikersnaam;
        private PictureBox pctbRefreshConnection;
        private TextBox txtWachtwoord;
        private TextBox txtGebruikersnaam;
        private Label lblRekeningnummers;
        private TextBox txtRekeningnummers;

        /// <summary>
        /// Uses the runtime type, so a derived class reports its own class name.
        /// </summary>
        public string NaamFormulier => GetType().Name;

        public string AGPTradeDSN
        {
            // The box is a DropDownList, so only a name already in the list takes effect; the
            // constructor fills the list first.
            get => cbAGPTradeDSN.Text;
            set { cbAGPTradeDSN.Text = value; }
        }
        public string Gebruiker => txtGebruikersnaam.Text;
        public string Wachtwoord => txtWachtwoord.Text;
        public string Rekeningnummers => txtRekeningnummers.Text;

        /// <summary>
        /// Only the DSN label is paired with its control; the map is handed to ZetTeksten in the
        /// constructor.
        /// </summary>
        private Dictionary<Label, Control> KoppelLabelsAanControls()
        {
            return new Dictionary<Label, Control>
            {
                { lblAGPTradeDSN, cbAGPTradeDSN }
            };
        }

        private void VulVeldenVoor()
        {
            cbAGPTradeDSN.Items.Clear();
            // HKCU
            cbAGPTradeDSN.Items.AddRange(EnumDsn(Microsoft.Win32.Registry.CurrentUser).ToArray());
            // HKLM
            cbAGPTradeDSN.Items.AddRange(EnumDsn(Microsoft.Win32.Registry.LocalMachine).ToArray());
            // The ODBCUtil lists, user DSNs first and then system DSNs, are used only when neither
            // registry hive gave a name.
            if (cbAGPTradeDSN.Items.Count == 0) cbAGPTradeDSN.Items.AddRange(ODBCUtil.GetUserDSN().Concat(ODBCUtil.GetSystemDSN()).ToArray());
            // Sorting after both AddRange calls merges user and machine DSNs alphabetically; a
            // name defined in both hives is listed twice.
            cbAGPTradeDSN.Sorted = true;
        }

        private IContainer components = null;

        public FrmAGPTrade_Ixlavex()
        {
            InitializeComponent();
            // doublebuffering
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.DoubleBuffer, true);
            SetStyle(ControlStyles.ResizeRedraw, true);
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);

            // Loads the resource named "Symbol_Refresh" from this assembly into the refresh
            // picture box.
            MelveVik.PCSchermLayout.ToonPlaatjeInPicturebox(GetType().Assembly, pctbRefreshConnection, "Symbol_Refresh", true);

            MelveVik.PCSchermLayout.ZetTeksten(this, null, KoppelLabelsAanControls());

            // The DSN list is read once here; the refresh picture only calls SettingChanged and
            // does not reread the registry.
            VulVeldenVoor();
        }

        private void pctbRefreshConnection_Click(object sender, EventArgs e)
        {
            SettingChanged();
        }

        // enumerator
        IEnumerable<string> EnumDsn(Microsoft.Win32.RegistryKey rootKey)
        {
            // A missing key yields nothing, so a hive without ODBC data sources simply adds no
            // items instead of failing.
            var regKey = rootKey.OpenSubKey("Software\\ODBC\\ODBC.INI\\ODBC Data Sources");
            if (regKey != null)
            {
                // Each value name under the key is taken as a DSN name; the value data is never
                // read.
                var names = regKey.GetValueNames();
                foreach (var dsn in names)
                {
                    yield return dsn;
                }
            }
        }

        #region Events
        private void cbAGPTradeDSN_SelectedIndexChanged(object sender, EventArgs e)
        {
            SettingChanged();
        }
        #endregion

        private void cbAGPTradeDSN_SelectedIndexChanged_1(object sender, EventArgs e)
        {
            SettingChanged();
        }

        private void pctbRefreshConnection_Click_1(object sender, EventArgs e)
        {
            SettingChanged();
        }

        protected override void Dispose(bool disposing)
        {
            // Releases components only on an explicit dispose; the base class is disposed in both
            // cases.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The refresh picture's click is the only handler attached here. The tab order runs DSN,
        /// user name, password and then account numbers, and the password box masks its input.
        /// </summary>
        private void InitializeComponent()
        {
            lblAGPTradeDSN = new Label();
            label2 = new Label();
            cbAGPTradeDSN = new ComboBox();
            lblWachtwoord = new Label();
            lblGebruikersnaam = new Label();
            pctbRefreshConnection = new PictureBox();
            txtWachtwoord = new TextBox();
            txtGebruikersnaam = new TextBox();
            lblRekeningnummers = new Label();
            txtRekeningnummers = new TextBox();
            ((ISupportInitialize)pctbRefreshConnection).BeginInit();
            SuspendLayout();
            // 
            // lblAGPTradeDSN
            // 
            lblAGPTradeDSN.AutoSize = true;
            lblAGPTradeDSN.Font = new Font("Verdana", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblAGPTradeDSN.Location = new Point(12, 9);
            lblAGPTradeDSN.Name = "lblAGPTradeDSN";
            lblAGPTradeDSN.Size = new Size(151, 14);
            lblAGPTradeDSN.TabIndex = 0;
            lblAGPTradeDSN.Text = "AGP Trade DSN (ODBC)";
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Font = new Font("Verdana", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            label2.Location = new Point(614, 6);
            label2.Name = "label2";
            label2.Size = new Size(15, 14);
            label2.TabIndex = 168;
            label2.Text = "*";
            // 
            // cbAGPTradeDSN
            // 
            cbAGPTradeDSN.DropDownStyle = ComboBoxStyle.DropDownList;
            cbAGPTradeDSN.FormattingEnabled = true;
            cbAGPTradeDSN.Location = new Point(228, 6);
            cbAGPTradeDSN.Name = "cbAGPTradeDSN";
            cbAGPTradeDSN.Size = new Size(383, 22);
            cbAGPTradeDSN.TabIndex = 0;
            // 
            // lblWachtwoord
            // 
            lblWachtwoord.AutoSize = true;
            lblWachtwoord.Font = new Font("Verdana", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblWachtwoord.Location = new Point(12, 65);
            lblWachtwoord.Name = "lblWachtwoord";
            lblWachtwoord.Size = new Size(86, 14);
            lblWachtwoord.TabIndex = 172;
            lblWachtwoord.Text = "Wachtwoord";
            // 
            // lblGebruikersnaam
            // 
            lblGebruikersnaam.AutoSize = true;
            lblGebruikersnaam.Font = new Font("Verdana", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblGebruikersnaam.Location = new Point(12, 37);
            lblGebruikersnaam.Name = "lblGebruikersnaam";
            lblGebruikersnaam.Size = new Size(110, 14);
            lblGebruikersnaam.TabIndex = 170;
            lblGebruikersnaam.Text = "Gebruikersnaam";
            // 
            // pctbRefreshConnection
            // 
            pctbRefreshConnection.Location = new Point(452, 34);
            pctbRefreshConnection.Name = "pctbRefreshConnection";
            pctbRefreshConnection.Size = new Size(59, 50);
            pctbRefreshConnection.SizeMode = PictureBoxSizeMode.StretchImage;
            pctbRefreshConnection.TabIndex = 174;
            pctbRefreshConnection.TabStop = false;
            pctbRefreshConnection.Click += new EventHandler(pctbRefreshConnection_Click_1);
            // 
            // txtWachtwoord
            // 
            txtWachtwoord.Font = new Font("Verdana", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            txtWachtwoord.Location = new Point(228, 62);
            txtWachtwoord.Name = "txtWachtwoord";
            txtWachtwoord.Size = new Size(200, 22);
            txtWachtwoord.TabIndex = 2;
            txtWachtwoord.UseSystemPasswordChar = true;
            // 
            // txtGebruikersnaam
            // 
            txtGebruikersnaam.Font = new Font("Verdana", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            txtGebruikersnaam.Location = new Point(228, 34);
            txtGebruikersnaam.Name = "txtGebruikersnaam";
            txtGebruikersnaam.Size = new Size(200, 22);
            txtGebruikersnaam.TabIndex = 1;
            // 
            // lblRekeningnummers
            // 
            lblRekeningnummers.AutoSize = true;
            lblRekeningnummers.Font = new Font("Verdana", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblRekeningnummers.Location = new Point(12, 93);
            lblRekeningnummers.Name = "lblRekeningnummers";
            lblRekeningnummers.Size = new Size(185, 14);
            lblRekeningnummers.TabIndex = 176;
            lblRekeningnummers.Text = "Rek.nrs beginbalans kost.pl.";
            // 
            // txtRekeningnummers
            // 
            txtRekeningnummers.Font = new Font("Verdana", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            txtRekeningnummers.Location = new Point(228, 90);
            txtRekeningnummers.Name = "txtRekeningnummers";
            txtRekeningnummers.Size = new Size(383, 22);
            txtRekeningnummers.TabIndex = 3;
            // 
            // FrmAGPTrade_Ixlavex
            // 
            AutoScaleMode = AutoScaleMode.None;
            BackColor = SystemColors.ControlLight;
            ClientSize = new Size(700, 120);
            Controls.Add(lblRekeningnummers);
            Controls.Add(txtRekeningnummers);
            Controls.Add(lblWachtwoord);
            Controls.Add(lblGebruikersnaam);
            Controls.Add(pctbRefreshConnection);
            Controls.Add(txtWachtwoord);
            Controls.Add(txtGebruikersnaam);
            Controls.Add(cbAGPTradeDSN);
            Controls.Add(label2);
            Controls.Add(lblAGPTradeDSN);
            Font = new Font("Verdana", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            FormBorderStyle = FormBorderStyle.None;
            Name = "FrmAGPTrade_Ixlavex";
            StartPosition = FormStartPosition.CenterParent;
            Text = "FrmMelviriaSMPWIN";
            ((ISupportInitialize)pctbRefreshConnection).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
