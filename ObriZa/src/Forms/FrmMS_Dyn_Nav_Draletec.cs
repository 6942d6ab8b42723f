/*
 * A settings panel for a SQL Server connection: a server, a user name, a password and a database.
 * The constructor builds the controls, sets their texts through KoppelLabelsAanControls, and fills
 * the server and database from SettingsDBKoppeling. The browse button lists SQL Servers found on
 * the network in the combo box. The refresh picture writes the server back and calls
 * SettingChanged, while the database is stored on each edit. The user name and password are only
 * exposed through properties.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Noogen.Validation;
using System.Data.Sql;
using System.Data;

namespace ObriZa.Forms
{
    public class FrmMS_Dyn_Nav_Draletec : BaseFormDatabase
    {
        private Label lblSQLServerVerplicht;
        private Label lblSQLServer;
        private Button btnBrowseSQLServer;
        private Label lblWachtwoord;
        private Label lblGebruikersnaam;
        private PictureBox pctbRefreshConnection;
        private TextBox txtWachtwoord;
        private TextBox txtGebruikersnaam;
        private ComboBox cmbSqlServerMSDynNav;
        private Label lblDatabase;
        private TextBox txtDatabase;

        /// <summary>
        /// Uses the runtime type, so a derived form reports its own class name.
        /// </summary>
        public string NaamFormulier => GetType().Name;

        /// <summary>
        /// Read-only, and it reads the combo's Text, so a typed name counts as well as one picked
        /// from the list.
        /// </summary>
        public string SQLServer => cmbSqlServerMSDynNav.Text;
        public string Gebruikersnaam { get { return txtGebruikersnaam.Text; } set { txtGebruikersnaam.Text = value; } }
        public string Wachtwoord { get { return txtWachtwoord.Text; } set { txtWachtwoord.Text = value; } }

        /// <summary>
        /// Maps each label to the input it describes, for the ZetTeksten call in the constructor.
        /// </summary>
        private Dictionary<Label, Control> KoppelLabelsAanControls()
        {
            return new Dictionary<Label, Control>
            {
                { lblGebruikersnaam, txtGebruikersnaam },
                { lblSQLServer, cmbSqlServerMSDynNav },
                { lblWachtwoord, txtWachtwoord },
                { lblDatabase, txtDatabase }
            };
        }

        /// <summary>
        /// Setting txtDatabase.Text here raises txtDatabase_TextChanged, which writes a non-blank
        /// value straight back to the settings.
        /// </summary>
        private void VulVeldenVoor()
        {
            cmbSqlServerMSDynNav.Text = SettingsDBKoppeling.MS_Dyn_Nav_Server;
            Setting(cmbSqlServerMSDynNav);
            txtDatabase.Text = SettingsDBKoppeling.MS_Dyn_Nav_Database;
            Setting(txtDatabase);
        }

        private IContainer components = null;

    public FrmMS_Dyn_Nav_Draletec()
    {
      // Must run first, because every later call in the constructor uses the controls it creates.
      InitializeComponent();
      // doublebuffering
      SetStyle(ControlStyles.UserPaint, true);
      SetStyle(ControlStyles.AllPaintingInWmPaint, true);
      SetStyle(ControlStyles.DoubleBuffer, true);
      SetStyle(ControlStyles.ResizeRedraw, true);
      SetStyle(ControlStyles.SupportsTransparentBackColor, true);

      MelveVik.PCSchermLayout.ToonPlaatjeInPicturebox(GetType().Assembly, pctbRefreshConnection, "Symbol_Refresh", true);

      MelveVik.PCSchermLayout.ZetTeksten(this, null, KoppelLabelsAanControls());

      VulVeldenVoor();
    }

    private void pctbRefreshConnection_Click(object sender, EventArgs e)
        {
            // Only the server is saved here; the database is saved as it is typed.
            SettingsDBKoppeling.MS_Dyn_Nav_Server = cmbSqlServerMSDynNav.Text;
            SettingChanged();
        }

        private void btnBrowseSQLServer_Click(object sender, EventArgs e)
        {
            // Kept so the finally block restores the cursor even if enumeration throws.
            Cursor changedCursor = Cursor.Current;
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                SqlDataSourceEnumerator instance = SqlDataSourceEnumerator.Instance;
                DataTable dataTable = instance.GetDataSources();
                cmbSqlServerMSDynNav.Items.Clear();
                foreach (DataRow i in dataTable.Rows)
                {
                    string sqlServer = string.Empty;
                    // Column 0 is the server name and column 1 the instance; "SRV01" with instance
                    // "NAV" becomes "SRV01\NAV", and with an empty instance just "SRV01".
                    string serverName = i[0].ToString();
                    string instanceName = i[1].ToString();
                    if (!string.IsNullOrEmpty(instanceName))
                    {
                        sqlServer = string.Format("{0}\\{1}", serverName, instanceName);
                    }
                    else
                    {
                        sqlServer = serverName;
                    }
                    cmbSqlServerMSDynNav.Items.Add(sqlServer);
                }
                // A server that was typed in or prefilled is kept; the first found server is
                // chosen only when the box is empty.
                if (string.IsNullOrEmpty(cmbSqlServerMSDynNav.Text))
                {
                    if (cmbSqlServerMSDynNav.Items.Count > 0)
                    {
                        cmbSqlServerMSDynNav.SelectedIndex = 0;
                    }
                }
            }
            finally
            {
                Cursor.Current = changedCursor;
            }
        }

        private void txtDatabase_TextChanged(object sender, EventArgs e)
        {
            string database = txtDatabase.Text;
            // Empty or whitespace-only text leaves the stored name unchanged; non-blank text is
            // stored untrimmed.
            if (!string.IsNullOrEmpty(database.Trim()))
            {
                SettingsDBKoppeling.MS_Dyn_Nav_Database = database;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the controls, masks the password box and wires the Click and TextChanged
        /// handlers above.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FrmMS_Dyn_Nav_Draletec));
            cmbSqlServerMSDynNav = new ComboBox();
            lblWachtwoord = new Label();
            lblGebruikersnaam = new Label();
            pctbRefreshConnection = new PictureBox();
            txtWachtwoord = new TextBox();
            txtGebruikersnaam = new TextBox();
            btnBrowseSQLServer = new Button();
            lblSQLServerVerplicht = new Label();
            lblSQLServer = new Label();
            lblDatabase = new Label();
            txtDatabase = new TextBox();
            ((ISupportInitialize)pctbRefreshConnection).BeginInit();
            SuspendLayout();
            // 
            // cmbSqlServerMSDynNav
            // 
            cmbSqlServerMSDynNav.Font = new Font("Verdana", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            cmbSqlServerMSDynNav.FormattingEnabled = true;
            cmbSqlServerMSDynNav.Location = new Point(228, 6);
            cmbSqlServerMSDynNav.Name = "cmbSqlServerMSDynNav";
            cmbSqlServerMSDynNav.Size = new Size(383, 22);
            cmbSqlServerMSDynNav.TabIndex = 0;
            // 
            // lblWachtwoord
            // 
            lblWachtwoord.AutoSize = true;
            lblWachtwoord.Font = new Font("Verdana", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblWachtwoord.Location = new Point(12, 65);
            lblWachtwoord.Name = "lblWachtwoord";
            lblWachtwoord.Size = new Size(86, 14);
            lblWachtwoord.TabIndex = 6;
            lblWachtwoord.Text = "Wachtwoord";
            // 
            // lblGebruikersnaam
            // 
            lblGebruikersnaam.AutoSize = true;
            lblGebruikersnaam.Font = new Font("Verdana", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblGebruikersnaam.Location = new Point(12, 37);
            lblGebruikersnaam.Name = "lblGebruikersnaam";
            lblGebruikersnaam.Size = new Size(110, 14);
            lblGebruikersnaam.TabIndex = 4;
            lblGebruikersnaam.Text = "Gebruikersnaam";
            // 
            // pctbRefreshConnection
            // 
            pctbRefreshConnection.Location = new Point(452, 34);
            pctbRefreshConnection.Name = "pctbRefreshConnection";
            pctbRefreshConnection.Size = new Size(59, 50);
            pctbRefreshConnection.SizeMode = PictureBoxSizeMode.StretchImage;
            pctbRefreshConnection.TabIndex = 165;
            pctbRefreshConnection.TabStop = false;
            pctbRefreshConnection.Click += new EventHandler(pctbRefreshConnection_Click);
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
            // btnBrowseSQLServer
            // 
            btnBrowseSQLServer.Font = new Font("Verdana", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnBrowseSQLServer.Image = (Image)resources.GetObject("btnBrowseSQLServer.Image");
            btnBrowseSQLServer.Location = new Point(636, 4);
            btnBrowseSQLServer.Name = "btnBrowseSQLServer";
            btnBrowseSQLServer.Size = new Size(42, 25);
            btnBrowseSQLServer.TabIndex = 3;
            btnBrowseSQLServer.Tag = "File";
            btnBrowseSQLServer.UseVisualStyleBackColor = true;
            btnBrowseSQLServer.Click += new EventHandler(btnBrowseSQLServer_Click);
            // 
            // lblSQLServerVerplicht
            // 
            lblSQLServerVerplicht.AutoSize = true;
            lblSQLServerVerplicht.Font = new Font("Verdana", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblSQLServerVerplicht.Location = new Point(614, 6);
            lblSQLServerVerplicht.Name = "lblSQLServerVerplicht";
            lblSQLServerVerplicht.Size = new Size(15, 14);
            lblSQLServerVerplicht.TabIndex = 2;
            lblSQLServerVerplicht.Text = "*";
            // 
            // lblSQLServer
            // 
            lblSQLServer.AutoSize = true;
            lblSQLServer.Font = new Font("Verdana", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblSQLServer.Location = new Point(12, 9);
            lblSQLServer.Name = "lblSQLServer";
            lblSQLServer.Size = new Size(77, 14);
            lblSQLServer.TabIndex = 0;
            lblSQLServer.Text = "SQL Server";
            // 
            // lblDatabase
            // 
            lblDatabase.AutoSize = true;
            lblDatabase.Font = new Font("Verdana", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblDatabase.Location = new Point(12, 93);
            lblDatabase.Name = "lblDatabase";
            lblDatabase.Size = new Size(68, 14);
            lblDatabase.TabIndex = 167;
            lblDatabase.Text = "Database";
            // 
            // txtDatabase
            // 
            txtDatabase.Location = new Point(228, 90);
            txtDatabase.Name = "txtDatabase";
            txtDatabase.Size = new Size(383, 22);
            txtDatabase.TabIndex = 3;
            txtDatabase.TextChanged += new EventHandler(txtDatabase_TextChanged);
            // 
            // FrmMS_Dyn_Nav_Draletec
            // 
            AutoScaleMode = AutoScaleMode.None;
            BackColor = SystemColors.ControlLight;
            ClientSize = new Size(700, 118);
            Controls.Add(txtDatabase);
            Controls.Add(lblDatabase);
            Controls.Add(cmbSqlServerMSDynNav);
            Controls.Add(lblWachtwoord);
            Controls.Add(lblGebruikersnaam);
            Controls.Add(pctbRefreshConnection);
            Controls.Add(txtWachtwoord);
            Controls.Add(txtGebruikersnaam);
            Controls.Add(btnBrowseSQLServer);
            Controls.Add(lblSQLServerVerplicht);
            Controls.Add(lblSQLServer);
            Font = new Font("Verdana", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            FormBorderStyle = FormBorderStyle.None;
            Name = "FrmMS_Dyn_Nav_Draletec";
            StartPosition = FormStartPosition.CenterParent;
            Text = "FrmMelviriaSMPWIN";
            ((ISupportInitialize)pctbRefreshConnection).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
  }
}
