/*
 * A WinForms panel, derived from BaseFormDatabase, where the user enters a SQL Server name, a user
 * name and a password. The constructor builds the controls, sets up painting, loads the refresh
 * image and sets label texts through the label-to-control map. It then prefills the server box
 * from SettingsDBKoppeling.DavidSQLServer and passes that box to the inherited Setting method. The
 * browse button fills the box with servers found on the network. Clicking the refresh image writes
 * the typed server back to that shared setting and calls SettingChanged.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.Sql;
using System.Drawing;
using System.Windows.Forms;
using Noogen.Validation;
using MelveVik;

namespace ObriZa.Forms
{
    public class FrmDavid : BaseFormDatabase
    {
        private Label lblSQLServerVerplicht;
        private Label lblSQLServer;
        private Button btnBrowseSQLServer;
        private Label lblWachtwoord;
        private Label lblGebruikersnaam;
        private PictureBox pctbRefreshConnection;
        private TextBox txtWachtwoord;
        private TextBox txtGebruikersnaam;
        private ComboBox cmbSqlServerDavid;

        private IContainer components = null;

        #region PROPERTIES

        /// <summary>
        /// GetType returns the runtime type, so a derived form reports its own class name.
        /// </summary>
        public string NaamFormulier
        {
            get { return GetType().Name; }
        }

        /// <summary>
        /// Read-only, and it returns the combo's text, so a server typed by hand counts as well as
        /// one picked from the list.
        /// </summary>
        public string SQLServer
        {
            get { return cmbSqlServerDavid.Text; }
        }

        public string Gebruikersnaam
        {
            get { return txtGebruikersnaam.Text; }
            set { txtGebruikersnaam.Text = value; }
        }

        public string Wachtwoord
        {
            get { return txtWachtwoord.Text; }
            set { txtWachtwoord.Text = value; }
        }

        #endregion

        /// <summary>
        /// InitializeComponent must run first, because every later step works with controls it
        /// creates.
        /// </summary>
        public FrmDavid()
        {
            InitializeComponent();

            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.DoubleBuffer, true);
            SetStyle(ControlStyles.ResizeRedraw, true);
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);

            MelveVik.PCSchermLayout.ToonPlaatjeInPicturebox(GetType().Assembly, pctbRefreshConnection,
                "Symbol_Refresh", true, -1);

            // De controls die opgenomen zijn in de validatie controller krijgen van
            // deze controller automatisch een sterretje in hun onderliggende label te zien.
            // Met deze methode wordt de tekst ingevuld en het kleurverschil realiseren.
            MelveVik.PCSchermLayout.ZetTeksten(this, (ValidationProvider)null, KoppelLabelsAanControls());

            VulVeldenVoor();
        }

        /// <summary>
        /// Each label is a key, so adding a label a second time makes the initializer throw. The
        /// asterisk label is left out of the map.
        /// </summary>
        private Dictionary<Label, Control> KoppelLabelsAanControls()
        {
            return new Dictionary<Label, Control>
            {
                {lblGebruikersnaam, txtGebruikersnaam},
                {lblSQLServer, cmbSqlServerDavid},
                {lblWachtwoord, txtWachtwoord},
            };
        }

        private void VulVeldenVoor()
        {
            cmbSqlServerDavid.Text = SettingsDBKoppeling.DavidSQLServer;
            Setting(cmbSqlServerDavid);
        }

        #region CONTROL EVENTS

        private void pctbRefreshConnection_Click(object sender, EventArgs e)
        {
            // The current text is stored even when it is empty, and only then is the change
            // reported.
            SettingsDBKoppeling.DavidSQLServer = cmbSqlServerDavid.Text;
            SettingChanged();
        }

        private void btnBrowseSQLServer_Click(object sender, EventArgs e)
        {
            // The cursor is saved so the finally block restores it even if the server search
            // throws.
            Cursor currentCursur = Cursor.Current;
            try
            {
                Cursor.Current = Cursors.WaitCursor;

                SqlDataSourceEnumerator sqlDataSourceEnumerator = SqlDataSourceEnumerator.Instance;
                // Column 0 holds the server name and column 1 the instance name. The search can
                // take a while, hence the wait cursor.
                System.Data.DataTable table = sqlDataSourceEnumerator.GetDataSources();

                // Clearing first stops repeated searches from listing the same servers twice.
                cmbSqlServerDavid.Items.Clear();

                string serverName = string.Empty;
                string correctServerName;

                foreach (System.Data.DataRow row in table.Rows)
                {
                    serverName = string.Empty;
                    correctServerName = row[0].ToString();
                    string instanceName = row[1].ToString();

                    // A DBNull instance name turns into an empty string, so it is treated as the
                    // default instance. For example, server SRV1 with instance SQLEXPRESS becomes
                    // "SRV1\SQLEXPRESS", while SRV1 on its own stays "SRV1".
                    if (!string.IsNullOrEmpty(instanceName))
                    {
                        serverName = string.Format("{0}\\{1}", correctServerName, instanceName);
                    }
                    else
                    {
                        serverName = correctServerName;
                    }

                    cmbSqlServerDavid.Items.Add(serverName);
                }

                // Text already typed or prefilled is kept. The first server found is selected only
                // when the box is empty and at least one server was found.
                if (string.IsNullOrEmpty(cmbSqlServerDavid.Text) && cmbSqlServerDavid.Items.Count > 0)
                {
                    cmbSqlServerDavid.SelectedIndex = 0;
                }
            }
            finally
            {
                Cursor.Current = currentCursur;
            }
        }

        #endregion

        /// <summary>
        /// Frees the designer's component container, then lets the base form dispose of the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FrmDavid));
            this.cmbSqlServerDavid = new ComboBox();
            this.lblWachtwoord = new Label();
            this.lblGebruikersnaam = new Label();
            this.pctbRefreshConnection = new PictureBox();
            this.txtWachtwoord = new TextBox();
            this.txtGebruikersnaam = new TextBox();
            this.btnBrowseSQLServer = new Button();
            this.lblSQLServerVerplicht = new Label();
            this.lblSQLServer = new Label();
            ((ISupportInitialize)(this.pctbRefreshConnection)).BeginInit();
            this.SuspendLayout();
            // 
            // cmbSqlServerDavid
            // 
            this.cmbSqlServerDavid.Font = new Font("Verdana", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.cmbSqlServerDavid.FormattingEnabled = true;
            this.cmbSqlServerDavid.Location = new Point(228, 6);
            this.cmbSqlServerDavid.Name = "cmbSqlServerDavid";
            this.cmbSqlServerDavid.Size = new Size(383, 22);
            this.cmbSqlServerDavid.TabIndex = 1;
            // 
            // lblWachtwoord
            // 
            this.lblWachtwoord.AutoSize = true;
            this.lblWachtwoord.Font = new Font("Verdana", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblWachtwoord.Location = new Point(12, 65);
            this.lblWachtwoord.Name = "lblWachtwoord";
            this.lblWachtwoord.Size = new Size(86, 14);
            this.lblWachtwoord.TabIndex = 6;
            this.lblWachtwoord.Text = "Wachtwoord";
            // 
            // lblGebruikersnaam
            // 
            this.lblGebruikersnaam.AutoSize = true;
            this.lblGebruikersnaam.Font = new Font("Verdana", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblGebruikersnaam.Location = new Point(12, 37);
            this.lblGebruikersnaam.Name = "lblGebruikersnaam";
            this.lblGebruikersnaam.Size = new Size(110, 14);
            this.lblGebruikersnaam.TabIndex = 4;
            this.lblGebruikersnaam.Text = "Gebruikersnaam";
            // 
            // pctbRefreshConnection
            // 
            this.pctbRefreshConnection.Location = new Point(452, 34);
            this.pctbRefreshConnection.Name = "pctbRefreshConnection";
            this.pctbRefreshConnection.Size = new Size(59, 50);
            this.pctbRefreshConnection.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pctbRefreshConnection.TabIndex = 165;
            this.pctbRefreshConnection.TabStop = false;
            this.pctbRefreshConnection.Click += new EventHandler(this.pctbRefreshConnection_Click);
            // 
            // txtWachtwoord
            // 
            this.txtWachtwoord.Font = new Font("Verdana", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtWachtwoord.Location = new Point(228, 62);
            this.txtWachtwoord.Name = "txtWachtwoord";
            this.txtWachtwoord.Size = new Size(200, 22);
            this.txtWachtwoord.TabIndex = 7;
            this.txtWachtwoord.UseSystemPasswordChar = true;
            // 
            // txtGebruikersnaam
            // 
            this.txtGebruikersnaam.Font = new Font("Verdana", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtGebruikersnaam.Location = new Point(228, 34);
            this.txtGebruikersnaam.Name = "txtGebruikersnaam";
            this.txtGebruikersnaam.Size = new Size(200, 22);
            this.txtGebruikersnaam.TabIndex = 5;
            // 
            // btnBrowseSQLServer
            // 
            this.btnBrowseSQLServer.Font = new Font("Verdana", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnBrowseSQLServer.Image = ((Image)(resources.GetObject("btnBrowseSQLServer.Image")));
            this.btnBrowseSQLServer.Location = new Point(636, 4);
            this.btnBrowseSQLServer.Name = "btnBrowseSQLServer";
            this.btnBrowseSQLServer.Size = new Size(42, 25);
            this.btnBrowseSQLServer.TabIndex = 3;
            this.btnBrowseSQLServer.Tag = "File";
            this.btnBrowseSQLServer.UseVisualStyleBackColor = true;
            this.btnBrowseSQLServer.Click += new EventHandler(this.btnBrowseSQLServer_Click);
            // 
            // lblSQLServerVerplicht
            // 
            this.lblSQLServerVerplicht.AutoSize = true;
            this.lblSQLServerVerplicht.Font = new Font("Verdana", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblSQLServerVerplicht.Location = new Point(614, 6);
            this.lblSQLServerVerplicht.Name = "lblSQLServerVerplicht";
            this.lblSQLServerVerplicht.Size = new Size(15, 14);
            this.lblSQLServerVerplicht.TabIndex = 2;
            this.lblSQLServerVerplicht.Text = "*";
            // 
            // lblSQLServer
            // 
            this.lblSQLServer.AutoSize = true;
            this.lblSQLServer.Font = new Font("Verdana", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblSQLServer.Location = new Point(12, 9);
            this.lblSQLServer.Name = "lblSQLServer";
            this.lblSQLServer.Size = new Size(77, 14);
            this.lblSQLServer.TabIndex = 0;
            this.lblSQLServer.Text = "SQL Server";
            // 
            // FrmDavid
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = SystemColors.ControlLight;
            this.ClientSize = new Size(700, 92);
            this.Controls.Add(this.cmbSqlServerDavid);
            this.Controls.Add(this.lblWachtwoord);
            this.Controls.Add(this.lblGebruikersnaam);
            this.Controls.Add(this.pctbRefreshConnection);
            this.Controls.Add(this.txtWachtwoord);
            this.Controls.Add(this.txtGebruikersnaam);
            this.Controls.Add(this.btnBrowseSQLServer);
            this.Controls.Add(this.lblSQLServerVerplicht);
            this.Controls.Add(this.lblSQLServer);
            this.Font = new Font("Verdana", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "FrmDavid";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "FrmMelviriaSMPWIN";
            ((ISupportInitialize)(this.pctbRefreshConnection)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
