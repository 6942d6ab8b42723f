/*
 * A borderless settings panel for the AGP link, with a DSN drop-down, a user name box and a masked
 * password box, read back through the properties. The constructor builds the controls, sets up
 * label texts and then fills the DSN list. DSN names are read from the ODBC data source keys of
 * the current user and then of the machine. Only when both keys give nothing does the list fall
 * back to ODBCUtil. Changing the selection or clicking the refresh picture calls the inherited
 * SettingChanged.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Win32;
using Noogen.Validation;
using MelveVik;

namespace ObriZa.Forms
{
    /// <summary>
    /// Settings panel for the AGP link. The DSN is chosen from the ODBC data sources registered for
    /// the current user and for the machine.
    /// </summary>
    public class FrmAGP : BaseFormDatabase
    {
        private Label lblAGPDSN;
        private Label label2;
        private ComboBox cbAGPDSN;
        private Label lblWachtwoord;
        private Label lblGebruikersnaam;
        private PictureBox pctbRefreshConnection;
        private TextBox txtWachtwoord;
        private TextBox txtGebruikersnaam;

        private IContainer components = null;

        #region PROPERTIES

        public string NaamFormulier
        {
            // Uses the runtime type, so a derived form reports its own class name and not FrmAGP.
            get { return GetType().Name; }
        }

        public string AGPDSN
        {
            // Because the combo box uses DropDownList, the text read here is the text of the
            // selected item.
            get { return cbAGPDSN.Text; }
            set { cbAGPDSN.Text = value; }
        }

        public string Gebruiker
        {
            get { return txtGebruikersnaam.Text; }
        }

        public string Wachtwoord
        {
            get { return txtWachtwoord.Text; }
        }

        #endregion

        public FrmAGP()
        {
            // This must run first, because every later step in the constructor uses the controls
            // it creates.
            InitializeComponent();

            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.DoubleBuffer, true);
            SetStyle(ControlStyles.ResizeRedraw, true);
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);

            // Loads the refresh symbol from this form's assembly into the refresh picture box.
            MelveVik.PCSchermLayout.ToonPlaatjeInPicturebox(GetType().Assembly, pctbRefreshConnection, "Symbol_Refresh", true, MelveVik.PCSchermLayout.GEEN_SCHALINGWAARDE);

            // De controls die opgenomen zijn in de validatie controller krijgen van
            // deze controller automatisch een sterretje in hun onderliggende label te zien.
            // Met deze methode wordt de tekst ingevuld en het kleurverschil realiseren.
            MelveVik.PCSchermLayout.ZetTeksten(this, (ValidationProvider)null, KoppelLabelsAanControls());

            // Filled last, after the labels are set up, so the list is built on fully initialised
            // controls.
            VulVeldenVoor();
        }

        /// <summary>
        /// Only the DSN label is paired with a control, so ZetTeksten handles only that one field
        /// this way.
        /// </summary>
        private Dictionary<Label, Control> KoppelLabelsAanControls()
        {
            return new Dictionary<Label, Control>
            {
                {lblAGPDSN, cbAGPDSN},
            };
        }

        private void VulVeldenVoor()
        {
            // The list is cleared first, so filling it again does not add every entry twice.
            cbAGPDSN.Items.Clear();

            //Zoek alle ODBC DSN Instances in de registry
            cbAGPDSN.Items.AddRange(EnumDsn(Registry.CurrentUser).ToArray());
            // The user list is read before the machine list. A name that exists in both appears
            // twice.
            cbAGPDSN.Items.AddRange(EnumDsn(Registry.LocalMachine).ToArray());
            // Fallback for when neither registry key gave any names: ODBCUtil user DSNs come
            // first, then system DSNs.
            if (cbAGPDSN.Items.Count == 0) cbAGPDSN.Items.AddRange(ODBCUtil.GetUserDSN().Concat(ODBCUtil.GetSystemDSN()).ToArray());
            // With Sorted set, the items are sorted alphabetically, so their position no longer
            // shows which registry part they came from.
            cbAGPDSN.Sorted = true;
        }

        #region CONTROL EVENTS

        private void pctbRefreshConnection_Click(object sender, EventArgs e)
        {
            // Only passes the change on to the inherited SettingChanged and does nothing else.
            SettingChanged();
        }

        private IEnumerable<string> EnumDsn(RegistryKey rootKey)
        {
            // OpenSubKey returns null when the key is missing, and then nothing is yielded.
            // Because this is an iterator, the key is opened and disposed only while ToArray walks
            // the results.
            using (RegistryKey sourcesKey = rootKey.OpenSubKey(
                @"Software\ODBC\ODBC.INI\ODBC Data Sources"))
            {
                if (sourcesKey != null)
                {
                    // Each value name under this key is the name of one data source.
                    foreach (var name in sourcesKey.GetValueNames())
                    {
                        yield return name;
                    }
                }
            }
        }

        #endregion

        private void cbAGPDSN_SelectedIndexChanged(object sender, EventArgs e)
        {
            SettingChanged();
        }

        private void cbAGPDSN_SelectedIndexChanged_1(object sender, EventArgs e)
        {
            SettingChanged();
        }

        private void pctbRefreshConnection_Click_1(object sender, EventArgs e)
        {
            SettingChanged();
        }

        protected override void Dispose(bool disposing)
        {
            // The designer container is disposed only on an explicit Dispose, and before the base
            // class cleans up.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Tab order runs from DSN (0) to user name (1) to password (2), and only _Click_1 is
        /// attached to the refresh picture here.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblAGPDSN = new Label();
            this.label2 = new Label();
            this.cbAGPDSN = new ComboBox();
            this.lblWachtwoord = new Label();
            this.lblGebruikersnaam = new Label();
            this.pctbRefreshConnection = new PictureBox();
            this.txtWachtwoord = new TextBox();
            this.txtGebruikersnaam = new TextBox();
            ((ISupportInitialize)(this.pctbRefreshConnection)).BeginInit();
            this.SuspendLayout();
            // 
            // lblAGPDSN
            // 
            this.lblAGPDSN.AutoSize = true;
            this.lblAGPDSN.Font = new Font("Verdana", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblAGPDSN.Location = new Point(12, 9);
            this.lblAGPDSN.Name = "lblAGPDSN";
            this.lblAGPDSN.Size = new Size(112, 14);
            this.lblAGPDSN.TabIndex = 0;
            this.lblAGPDSN.Text = "AGP DSN (ODBC)";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new Font("Verdana", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new Point(614, 6);
            this.label2.Name = "label2";
            this.label2.Size = new Size(15, 14);
            this.label2.TabIndex = 168;
            this.label2.Text = "*";
            // 
            // cbAGPDSN
            // 
            this.cbAGPDSN.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbAGPDSN.FormattingEnabled = true;
            this.cbAGPDSN.Location = new Point(228, 6);
            this.cbAGPDSN.Name = "cbAGPDSN";
            this.cbAGPDSN.Size = new Size(383, 22);
            this.cbAGPDSN.TabIndex = 0;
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
            this.txtWachtwoord.TabIndex = 2;
            this.txtWachtwoord.UseSystemPasswordChar = true;
            // 
            // txtGebruikersnaam
            // 
            this.txtGebruikersnaam.Font = new Font("Verdana", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtGebruikersnaam.Location = new Point(228, 34);
            this.txtGebruikersnaam.Name = "txtGebruikersnaam";
            this.txtGebruikersnaam.Size = new Size(200, 22);
            this.txtGebruikersnaam.TabIndex = 1;
            // 
            // FrmAGP
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = SystemColors.ControlLight;
            this.ClientSize = new Size(700, 92);
            this.Controls.Add(this.lblWachtwoord);
            this.Controls.Add(this.lblGebruikersnaam);
            this.Controls.Add(this.pctbRefreshConnection);
            this.Controls.Add(this.txtWachtwoord);
            this.Controls.Add(this.txtGebruikersnaam);
            this.Controls.Add(this.cbAGPDSN);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.lblAGPDSN);
            this.Font = new Font("Verdana", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "FrmAGP";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "FrmMelviriaSMPWIN";
            ((ISupportInitialize)(this.pctbRefreshConnection)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
