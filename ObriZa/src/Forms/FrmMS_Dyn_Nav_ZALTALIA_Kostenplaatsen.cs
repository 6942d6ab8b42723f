/*
 * Builds a borderless form for a SQL Server name, a user name, a password and two dimension text
 * fields, each read back through a read-only property. The constructor builds the controls, sets
 * the label texts and the refresh image, then VulVeldenVoor loads the stored server name from
 * SettingsDBKoppeling into the combo box. The browse button refills the combo box with SQL Server
 * instances found on the network. Clicking the refresh picture writes the combo text back to
 * SettingsDBKoppeling before calling the inherited SettingChanged, so that call sees the new
 * server.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Drawing;
using System.Windows.Forms;
using MelveVik;

namespace ObriZa.Forms
{
    public partial class FrmMS_Dyn_Nav_ZALTALIA_Kostenplaatsen : BaseFormDatabase
    {
        #region Konstruktoren
        public FrmMS_Dyn_Nav_ZALTALIA_Kostenplaatsen()
        {
            InitializeComponent();

            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.DoubleBuffer, true);
            this.SetStyle(ControlStyles.ResizeRedraw, true);
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);

            PCSchermLayout.ToonPlaatjeInPicturebox(this.GetType().Assembly, pctbRefreshConnection, "Symbol_Refresh", true);
            PCSchermLayout.ZetTeksten(this, null, KoppelLabelsAanControls());

            VulVeldenVoor();
        }
        #endregion


        #region Evenementen
        private void pctbRefreshConnection_Click(object sender, EventArgs e)
        {
            SettingsDBKoppeling.MS_Dyn_Nav_Server = cmbSqlServerMSDynNav.Text;
            SettingChanged();
        }

        private void btnBrowseSQLServer_Click(object sender, EventArgs e)
        {
            // The previous cursor is saved so the finally block can restore it even if the
            // enumeration throws.
            Cursor currentCursor = Cursor.Current;

            try
            {
                // Zet de Cursor op de Wait Cursor
                Cursor.Current = Cursors.WaitCursor;

                // Zoek de beschikbare SQL Servers
                var sqlDataSourceEnumerator = System.Data.Sql.SqlDataSourceEnumerator.Instance;
                // GetDataSources returns one row per instance; column 0 holds the server name and
                // column 1 the instance name, which is empty for a default instance.
                var dataTable = sqlDataSourceEnumerator.GetDataSources();

                // Verwijder alle ComboBox elementen
                this.cmbSqlServerMSDynNav.Items.Clear();

                foreach (DataRow dataRow in dataTable.Rows)
                {
                    string item = string.Empty;
                    string serverName = dataRow[0].ToString();
                    string instanceName = dataRow[1].ToString();
                    // For example, server SRV1 with instance NAV gives SRV1\NAV, while a default
                    // instance on SRV1 gives just SRV1.
                    if (!string.IsNullOrEmpty(instanceName))
                    {
                        item = string.Format(@"{0}\{1}", serverName, instanceName);
                    }
                    else
                    {
                        item = serverName;
                    }

                    cmbSqlServerMSDynNav.Items.Add(item);
                 }

                // Geselecteerde SQLServer is niet ingevuld. Selecteer de 1e.
                if (string.IsNullOrEmpty(cmbSqlServerMSDynNav.Text) && cmbSqlServerMSDynNav.Items.Count > 0)
                {
                    // The first entry is selected only when the box text is empty after the refill
                    // and at least one server was found; if none were found, the box stays empty.
                    cmbSqlServerMSDynNav.SelectedIndex = 0;
                }
            }
            finally
            {
                // Zet de Cursor terug naar de default
                Cursor.Current = currentCursor;
            }
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmMS_Dyn_Nav_ZALTALIA_Kostenplaatsen));
            this.cmbSqlServerMSDynNav = new System.Windows.Forms.ComboBox();
            this.lblWachtwoord = new System.Windows.Forms.Label();
            this.lblGebruikersnaam = new System.Windows.Forms.Label();
            this.pctbRefreshConnection = new System.Windows.Forms.PictureBox();
            this.txtWachtwoord = new System.Windows.Forms.TextBox();
            this.txtGebruikersnaam = new System.Windows.Forms.TextBox();
            this.btnBrowseSQLServer = new System.Windows.Forms.Button();
            this.lblSQLServerVerplicht = new System.Windows.Forms.Label();
            this.lblSQLServer = new System.Windows.Forms.Label();
            this.lblDimensieKostenplaats = new System.Windows.Forms.Label();
            this.txtDimensieKostenplaats = new System.Windows.Forms.TextBox();
            this.lblDimensieKostendrager = new System.Windows.Forms.Label();
            this.txtDimensieKostendrager = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.pctbRefreshConnection)).BeginInit();
            this.SuspendLayout();
            // 
            // cmbSqlServerMSDynNav
            // 
            this.cmbSqlServerMSDynNav.Font = new System.Drawing.Font("Verdana", 9F);
            this.cmbSqlServerMSDynNav.FormattingEnabled = true;
            this.cmbSqlServerMSDynNav.Location = new System.Drawing.Point(228, 6);
            this.cmbSqlServerMSDynNav.Name = "cmbSqlServerMSDynNav";
            this.cmbSqlServerMSDynNav.Size = new System.Drawing.Size(383, 22);
            this.cmbSqlServerMSDynNav.TabIndex = 0;
            // 
            // lblWachtwoord
            // 
            this.lblWachtwoord.AutoSize = true;
            this.lblWachtwoord.Font = new System.Drawing.Font("Verdana", 9F);
            this.lblWachtwoord.Location = new System.Drawing.Point(12, 65);
            this.lblWachtwoord.Name = "lblWachtwoord";
            this.lblWachtwoord.Size = new System.Drawing.Size(86, 14);
            this.lblWachtwoord.TabIndex = 6;
            this.lblWachtwoord.Text = "Wachtwoord";
            // 
            // lblGebruikersnaam
            // 
            this.lblGebruikersnaam.AutoSize = true;
            this.lblGebruikersnaam.Font = new System.Drawing.Font("Verdana", 9F);
            this.lblGebruikersnaam.Location = new System.Drawing.Point(12, 37);
            this.lblGebruikersnaam.Name = "lblGebruikersnaam";
            this.lblGebruikersnaam.Size = new System.Drawing.Size(110, 14);
            this.lblGebruikersnaam.TabIndex = 4;
            this.lblGebruikersnaam.Text = "Gebruikersnaam";
            // 
            // pctbRefreshConnection
            // 
            this.pctbRefreshConnection.Location = new System.Drawing.Point(452, 34);
            this.pctbRefreshConnection.Name = "pctbRefreshConnection";
            this.pctbRefreshConnection.Size = new System.Drawing.Size(59, 50);
            this.pctbRefreshConnection.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pctbRefreshConnection.TabIndex = 165;
            this.pctbRefreshConnection.TabStop = false;
            this.pctbRefreshConnection.Click += new System.EventHandler(this.pctbRefreshConnection_Click);
            // 
            // txtWachtwoord
            // 
            this.txtWachtwoord.Font = new System.Drawing.Font("Verdana", 9F);
            this.txtWachtwoord.Location = new System.Drawing.Point(228, 62);
            this.txtWachtwoord.Name = "txtWachtwoord";
            this.txtWachtwoord.Size = new System.Drawing.Size(200, 22);
            this.txtWachtwoord.TabIndex = 2;
            this.txtWachtwoord.UseSystemPasswordChar = true;
            // 
            // txtGebruikersnaam
            // 
            this.txtGebruikersnaam.Font = new System.Drawing.Font("Verdana", 9F);
            this.txtGebruikersnaam.Location = new System.Drawing.Point(228, 34);
            this.txtGebruikersnaam.Name = "txtGebruikersnaam";
            this.txtGebruikersnaam.Size = new System.Drawing.Size(200, 22);
            this.txtGebruikersnaam.TabIndex = 1;
            // 
            // btnBrowseSQLServer
            // 
            this.btnBrowseSQLServer.Font = new System.Drawing.Font("Verdana", 9F);
            this.btnBrowseSQLServer.Image = ((System.Drawing.Image)(resources.GetObject("btnBrowseSQLServer.Image")));
            this.btnBrowseSQLServer.Location = new System.Drawing.Point(636, 4);
            this.btnBrowseSQLServer.Name = "btnBrowseSQLServer";
            this.btnBrowseSQLServer.Size = new System.Drawing.Size(42, 25);
            this.btnBrowseSQLServer.TabIndex = 5;
            this.btnBrowseSQLServer.Tag = "File";
            this.btnBrowseSQLServer.UseVisualStyleBackColor = true;
            this.btnBrowseSQLServer.Click += new System.EventHandler(this.btnBrowseSQLServer_Click);
            // 
            // lblSQLServerVerplicht
            // 
            this.lblSQLServerVerplicht.AutoSize = true;
            this.lblSQLServerVerplicht.Font = new System.Drawing.Font("Verdana", 9F);
            this.lblSQLServerVerplicht.Location = new System.Drawing.Point(614, 6);
            this.lblSQLServerVerplicht.Name = "lblSQLServerVerplicht";
            this.lblSQLServerVerplicht.Size = new System.Drawing.Size(15, 14);
            this.lblSQLServerVerplicht.TabIndex = 2;
            this.lblSQLServerVerplicht.Text = "*";
            // 
            // lblSQLServer
            // 
            this.lblSQLServer.AutoSize = true;
            this.lblSQLServer.Font = new System.Drawing.Font("Verdana", 9F);
            this.lblSQLServer.Location = new System.Drawing.Point(12, 9);
            this.lblSQLServer.Name = "lblSQLServer";
            this.lblSQLServer.Size = new System.Drawing.Size(77, 14);
            this.lblSQLServer.TabIndex = 0;
            this.lblSQLServer.Text = "SQL Server";
            // 
            // lblDimensieKostenplaats
            // 
            this.lblDimensieKostenplaats.AutoSize = true;
            this.lblDimensieKostenplaats.Font = new System.Drawing.Font("Verdana", 9F);
            this.lblDimensieKostenplaats.Location = new System.Drawing.Point(12, 93);
            this.lblDimensieKostenplaats.Name = "lblDimensieKostenplaats";
            this.lblDimensieKostenplaats.Size = new System.Drawing.Size(151, 14);
            this.lblDimensieKostenplaats.TabIndex = 166;
            this.lblDimensieKostenplaats.Text = "Dimensie Kostenplaats";
            // 
            // txtDimensieKostenplaats
            // 
            this.txtDimensieKostenplaats.Font = new System.Drawing.Font("Verdana", 9F);
            this.txtDimensieKostenplaats.Location = new System.Drawing.Point(228, 90);
            this.txtDimensieKostenplaats.Name = "txtDimensieKostenplaats";
            this.txtDimensieKostenplaats.Size = new System.Drawing.Size(200, 22);
            this.txtDimensieKostenplaats.TabIndex = 3;
            // 
            // lblDimensieKostendrager
            // 
            this.lblDimensieKostendrager.AutoSize = true;
            this.lblDimensieKostendrager.Font = new System.Drawing.Font("Verdana", 9F);
            this.lblDimensieKostendrager.Location = new System.Drawing.Point(12, 121);
            this.lblDimensieKostendrager.Name = "lblDimensieKostendrager";
            this.lblDimensieKostendrager.Size = new System.Drawing.Size(154, 14);
            this.lblDimensieKostendrager.TabIndex = 168;
            this.lblDimensieKostendrager.Text = "Dimensie Kostendrager";
            // 
            // txtDimensieKostendrager
            // 
            this.txtDimensieKostendrager.Font = new System.Drawing.Font("Verdana", 9F);
            this.txtDimensieKostendrager.Location = new System.Drawing.Point(228, 118);
            this.txtDimensieKostendrager.Name = "txtDimensieKostendrager";
            this.txtDimensieKostendrager.Size = new System.Drawing.Size(200, 22);
            this.txtDimensieKostendrager.TabIndex = 4;
            // 
            // FrmMS_Dyn_Nav_ZALTALIA_Kostenplaatsen
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ClientSize = new System.Drawing.Size(700, 148);
            this.Controls.Add(this.lblDimensieKostendrager);
            this.Controls.Add(this.txtDimensieKostendrager);
            this.Controls.Add(this.lblDimensieKostenplaats);
            this.Controls.Add(this.txtDimensieKostenplaats);
            this.Controls.Add(this.cmbSqlServerMSDynNav);
            this.Controls.Add(this.lblWachtwoord);
            this.Controls.Add(this.lblGebruikersnaam);
            this.Controls.Add(this.pctbRefreshConnection);
            this.Controls.Add(this.txtWachtwoord);
            this.Controls.Add(this.txtGebruikersnaam);
            this.Controls.Add(this.btnBrowseSQLServer);
            this.Controls.Add(this.lblSQLServerVerplicht);
            this.Controls.Add(this.lblSQLServer);
            this.Font = new System.Drawing.Font("Verdana", 9F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FrmMS_Dyn_Nav_ZALTALIA_Kostenplaatsen";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "FrmMelviriaSMPWIN";
            ((System.ComponentModel.ISupportInitialize)(this.pctbRefreshConnection)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        #region Fields - Werkvelden

        private System.ComponentModel.IContainer components = null;
        #endregion
    }
}
