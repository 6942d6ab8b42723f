/*
 * Lets the user pick and configure one of two data sources (a SQL Server instance, or an Access
 * system database plus an administration folder) and keeps the choice in step with
 * SettingsDBKoppeling. The constructor builds the controls, translates the labels and loads the
 * saved settings into them through VulVeldenVoor. Only after that does it attach the radio-button
 * handler, so loading the saved state writes nothing back. After that, each handler copies what
 * the user picked into SettingsDBKoppeling or the form's properties, then calls the inherited
 * SettingChanged.
 */
#region Using directives
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Noogen.Validation;
using ValbeVel;
using TorroNia;
using MelveVik;
using BelvaRix;
using System.Data.Sql;
using System.IO;

#endregion

namespace ObriZa.Forms
{
    public class FrmSnelstart : BaseFormDatabase
    {
        private Button btnBrowseSQLServer;
        private Label lblWachtwoord;
        private Label lblGebruikersnaam;
        private PictureBox pctbRefreshConnection;
        private TextBox txtWachtwoord;
        private TextBox txtGebruikersnaam;
        private ComboBox cmbSqlServerSnelStart;
        private RadioButton rdbSysteemdb;
        private RadioButton rdbSQLServer;
        private TextBox txtSystemDB;
        private Button btnBrowseSysteemdb;
        private OpenFileDialog openFileDlg;
        private TextBox txtAdministratieLocatie;
        private Button bntBrowseAdministratie;
        private Label lblAdministratieLocatie;
        /// <summary>
        /// Mirrors the checked radio button. Only ActiveerSQLServer and ActiveerSysteemdb set it,
        /// so it changes whenever the enabled controls are switched.
        /// </summary>
        private SnelstartDatasource _datasource;
        /// <summary>
        /// Set to true only by the refresh click in SQL Server mode. Nothing in this form sets it
        /// back to false.
        /// </summary>
        private bool _allowConnect;
        /// <summary>
        /// Holds the selected .mdb file name without its extension, or an empty string when the
        /// chosen file no longer exists. It is kept only on the form, not in SettingsDBKoppeling.
        /// </summary>
        private string _administratie;

        /// <summary>
        /// Uses the runtime type name, so a derived form would look up its Taalmodule texts under
        /// its own name rather than this one.
        /// </summary>
        public string NaamFormulier
        {
            get { return GetType().Name; }
        }

        /// <summary>
        /// Servername 
        /// </summary>
        public string SQLServer
        {
            // Reads the combo's free text, so a typed server name counts even when it is not one
            // of the browsed items.
            get { return cmbSqlServerSnelStart.Text; }
        }

        /// <summary>
        /// Gebruikersnaam 
        /// </summary>
        public string Gebruikersnaam
        {
            get { return txtGebruikersnaam.Text; }
            set { txtGebruikersnaam.Text = value; }
        }

        /// <summary>
        /// Wachtwoord 
        /// </summary>
        public string Wachtwoord
        {
            get { return txtWachtwoord.Text; }
            set { txtWachtwoord.Text = value; }
        }

        /// <summary>
        /// Databron Snelstart: SQLServer of Access 
        /// </summary>
        public SnelstartDatasource Datasource
        {
            get { return _datasource; }
            private set { _datasource = value; }
        }

        public bool AllowConnect
        {
            get { return _allowConnect; }
            set { _allowConnect = value; }
        }

        public string Administratie
        {
            get { return _administratie; }
            set { _administratie = value; }
        }

        /// <summary>
        /// Labels vertalen
        /// </summary>
        private Dictionary<Label, Control> KoppelLabelsAanControls()
        {
            // Pairs each label with the control it describes and passes the pairs to
            // PCSchermLayout.ZetTeksten. Only these three labels are paired.
            Dictionary<Label, Control> KoppelLabelControl = new Dictionary<Label, Control>()
                                                            {
                                                                {lblGebruikersnaam, txtGebruikersnaam},
                                                                {lblWachtwoord, txtWachtwoord},
                                                                {lblAdministratieLocatie, txtAdministratieLocatie}
                                                            };
            return KoppelLabelControl;
        }

        /// <summary>
        /// Loads the saved settings into the controls. Because the CheckedChanged handler is not
        /// attached yet, setting Checked here neither writes back to SettingsDBKoppeling nor calls
        /// SettingChanged.
        /// </summary>
        private void VulVeldenVoor()
        {
            cmbSqlServerSnelStart.Text = SettingsDBKoppeling.SnelstartSQLServer;
            Setting(cmbSqlServerSnelStart);

            txtSystemDB.Text = SettingsDBKoppeling.SnelstartSysteemdb;
            Setting(txtSystemDB);

            txtAdministratieLocatie.Text = SettingsDBKoppeling.SnelstartAdminstratieMap;
            Setting(txtAdministratieLocatie);

            // Any saved data source other than SQLServer, including Access, falls through to the
            // system-database branch.
            if (SettingsDBKoppeling.SnelstartDatasource == SnelstartDatasource.SQLServer)
            {
                rdbSysteemdb.Checked = false;
                Setting(rdbSysteemdb);

                rdbSQLServer.Checked = true;
                Setting(rdbSQLServer);

                ActiveerSQLServer();
            }
            else
            {
                ActiveerSysteemdb();

                rdbSysteemdb.Checked = true;
                Setting(rdbSysteemdb);

                rdbSQLServer.Checked = false;
                Setting(rdbSQLServer);
            }
        }

        /// <summary>
        /// Enables only the SQL Server inputs and records SQLServer as the data source. The
        /// administration folder controls are left alone and stay usable in both modes.
        /// </summary>
        private void ActiveerSQLServer()
        {
            txtGebruikersnaam.Enabled = true;
            txtWachtwoord.Enabled = true;
            cmbSqlServerSnelStart.Enabled = true;
            btnBrowseSQLServer.Enabled = true;

            btnBrowseSysteemdb.Enabled = false;
            txtSystemDB.Enabled = false;

            Datasource = SnelstartDatasource.SQLServer;
        }

        /// <summary>
        /// The mirror of ActiveerSQLServer: enables only the system-database path and browse button
        /// and records Access as the data source.
        /// </summary>
        private void ActiveerSysteemdb()
        {
            txtGebruikersnaam.Enabled = false;
            txtWachtwoord.Enabled = false;
            cmbSqlServerSnelStart.Enabled = false;
            btnBrowseSQLServer.Enabled = false;

            btnBrowseSysteemdb.Enabled = true;
            txtSystemDB.Enabled = true;

            Datasource = SnelstartDatasource.Access;
        }

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public FrmSnelstart()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            //Dubbel-buffereren op een form: Ofwel form.Doublebuffered = true ofwel SetStyle                    
            SetStyle(ControlStyles.UserPaint, true);
            // These styles together give flicker-free double-buffered painting that is fully
            // redrawn on resize.
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.DoubleBuffer, true);
            SetStyle(ControlStyles.ResizeRedraw, true);
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);

            // Loads the refresh symbol into the picture box that acts as the connect button.
            PCSchermLayout.ToonPlaatjeInPicturebox(GetType().Assembly, pctbRefreshConnection, "Symbol_Refresh", true, PCSchermLayout.GEEN_SCHALINGWAARDE);

            PCSchermLayout.ZetTeksten(this, null, KoppelLabelsAanControls());

            VulVeldenVoor();

            // Attached after VulVeldenVoor on purpose. Attaching earlier would turn loading the
            // saved state into writes to the settings.
            rdbSQLServer.CheckedChanged += rdbDatasource_CheckedChanged;
            rdbSysteemdb.CheckedChanged += rdbDatasource_CheckedChanged;
        }

        /// <summary>
        /// Both radio buttons share this handler, so one switch can raise it twice. Each run reads
        /// the current Checked state instead of the sender. If neither radio button is checked,
        /// only SettingChanged runs.
        /// </summary>
        private void rdbDatasource_CheckedChanged(object sender, EventArgs e)
        {
            if (rdbSQLServer.Checked)
            {
                ActiveerSQLServer();

                SettingsDBKoppeling.SnelstartDatasource = SnelstartDatasource.SQLServer;
            }
            else if (rdbSysteemdb.Checked)
            {
                ActiveerSysteemdb();

                SettingsDBKoppeling.SnelstartDatasource = SnelstartDatasource.Access;
            }

            SettingChanged();
        }

        /// <summary>
        /// Does nothing in system-database mode. In SQL Server mode it saves only the server name;
        /// the user name and password are not written to SettingsDBKoppeling here.
        /// </summary>
        private void pctbRefreshConnection_Click(object sender, EventArgs e)
        {
            if (rdbSQLServer.Checked)
            {
                SettingsDBKoppeling.SnelstartSQLServer = cmbSqlServerSnelStart.Text;

                AllowConnect = true;

                SettingChanged();
            }
        }


        /// <summary>
        /// Lists the SQL Server instances visible on the network through SqlDataSourceEnumerator.
        /// The scan can take a while, so a wait cursor is shown.
        /// </summary>
        private void btnBrowseSQLServer_Click(object sender, EventArgs e)
        {
            Cursor tempCursor = Cursor.Current;
            try
            {
                Cursor.Current = Cursors.WaitCursor;

                SqlDataSourceEnumerator instance = SqlDataSourceEnumerator.Instance;
                DataTable dsTable = instance.GetDataSources();

                cmbSqlServerSnelStart.Items.Clear();
                foreach (DataRow row in dsTable.Rows)
                {
                    string connection = string.Empty;
                    // Column 0 of the enumerator table is the server name and column 1 the
                    // instance name. Server PC01 with instance SQLEXPRESS becomes PC01\SQLEXPRESS,
                    // while a default instance with an empty instance name gives just PC01.
                    string servername = row[0].ToString();
                    string instancename = row[1].ToString();
                    if (!string.IsNullOrEmpty(instancename))
                        connection = string.Format("{0}\\{1}", servername, instancename);
                    else
                        connection = servername;

                    cmbSqlServerSnelStart.Items.Add(connection);
                }
                // Picks the first found server only when the combo has no text, so a name the user
                // already typed is kept.
                if (string.IsNullOrEmpty(cmbSqlServerSnelStart.Text) && cmbSqlServerSnelStart.Items.Count > 0)
                    cmbSqlServerSnelStart.SelectedIndex = 0;
            }
            finally
            {
                // Runs in finally, so the cursor is restored even when enumeration throws.
                Cursor.Current = tempCursor;
            }
        }
        private void bntBrowseSysteemdb_Click(object sender, EventArgs e)
        {
            // The title and filter come from Taalmodule, keyed by this form's name. An empty
            // filter text falls back to the built-in *.mdw filter.
            openFileDlg.Title = Taalmodule.GetInstance().ControlTekst(NaamFormulier, "Title_BrowseSnelstartSysteemDB", "");
            var filter = Taalmodule.GetInstance().ControlTekst(NaamFormulier, "FilterSysteemDB", "");
            openFileDlg.Filter = string.IsNullOrEmpty(filter) ? "Snelstart systeemdatabase (*.mdw) | *.mdw" : filter;
            // Clears the previous selection so the shared dialog does not suggest an old file.
            openFileDlg.FileName = "";

            //Ophalen default Snelstart installatie directory
            var initialdir = Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles);
            // Starts in the program's folder under Program Files when that folder exists, and
            // otherwise in Program Files itself.
            if (Directory.Exists(Path.Combine(initialdir, "Snelstart")))
                initialdir = Path.Combine(initialdir, "Snelstart");
            openFileDlg.InitialDirectory = initialdir;

            // Cancelling leaves the text box, the settings and SettingChanged untouched.
            if (openFileDlg.ShowDialog() == DialogResult.OK)
            {
                txtSystemDB.Text = openFileDlg.FileName;

                SettingsDBKoppeling.SnelstartSysteemdb = txtSystemDB.Text;

                SettingChanged();
            }
        }

        /// <summary>
        /// Snelstart administratie bestand opzoeken; de map en de naam van de administratie vastleggen.
        /// </summary>
        private void bntBrowseAdministratie_Click(object sender, EventArgs e)
        {
            // Vraag aan gebruiker om het bestand te vinden.
            var searchDialog = new OpenFileDialog
            {
                Filter = "Snelstart Database (*.mdb)|*.mdb",
                Multiselect = false
            };

            //Wanneer er eerder een directory opgegeven is dan die tonen ipv de geinstalleerde directory
            if(!String.IsNullOrEmpty(txtAdministratieLocatie.Text) && Directory.Exists(txtAdministratieLocatie.Text))
            {
                 // Prefers the folder chosen earlier. After that comes the fixed folder if it
                 // exists, and last the My Computer special folder.
                 searchDialog.InitialDirectory = txtAdministratieLocatie.Text;
            }
            //In de gevallen dat het bestand op deze locatie te vinden is
            else if (Directory.Exists(@"C:\SnelStart\Administraties"))
            {
                searchDialog.InitialDirectory = @"C:\SnelStart\Administraties";
            }
            else
            {
                searchDialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.MyComputer);
            }
            

            // Indien een bestand is geselecteerd door de gebruiker verder gaan.
            if (searchDialog.ShowDialog() == DialogResult.OK)
            {
                // Only the folder goes to SettingsDBKoppeling. The administration name is taken
                // from the file name, so C:\Data\Demo.mdb gives folder C:\Data and Administratie
                // Demo.
                var file = new FileInfo(searchDialog.FileName);
                if (file.Directory.Exists)
                {
                    txtAdministratieLocatie.Text = file.Directory.FullName;
                    SettingsDBKoppeling.SnelstartAdminstratieMap = file.Directory.FullName;
                }

                if (file.Exists)
                {
                    var administratie = Path.GetFileNameWithoutExtension(file.FullName);
                    Administratie = administratie;
                }
                else
                {
                    // A selected path that no longer exists clears Administratie rather than
                    // keeping a stale name.
                    Administratie = string.Empty;
                }

                // Runs on every confirmed selection, even when the file turned out to be missing.
                SettingChanged();


            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Releases the designer-created components only on an explicit dispose, before the
            // base class cleans up.
            if (disposing && components != null)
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmSnelstart));
            this.cmbSqlServerSnelStart = new System.Windows.Forms.ComboBox();
            this.lblWachtwoord = new System.Windows.Forms.Label();
            this.lblGebruikersnaam = new System.Windows.Forms.Label();
            this.pctbRefreshConnection = new System.Windows.Forms.PictureBox();
            this.txtWachtwoord = new System.Windows.Forms.TextBox();
            this.txtGebruikersnaam = new System.Windows.Forms.TextBox();
            this.btnBrowseSQLServer = new System.Windows.Forms.Button();
            this.rdbSysteemdb = new System.Windows.Forms.RadioButton();
            this.rdbSQLServer = new System.Windows.Forms.RadioButton();
            this.txtSystemDB = new System.Windows.Forms.TextBox();
            this.btnBrowseSysteemdb = new System.Windows.Forms.Button();
            this.openFileDlg = new System.Windows.Forms.OpenFileDialog();
            this.txtAdministratieLocatie = new System.Windows.Forms.TextBox();
            this.bntBrowseAdministratie = new System.Windows.Forms.Button();
            this.lblAdministratieLocatie = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pctbRefreshConnection)).BeginInit();
            this.SuspendLayout();
            // 
            // cmbSqlServerSnelStart
            // 
            this.cmbSqlServerSnelStart.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbSqlServerSnelStart.FormattingEnabled = true;
            this.cmbSqlServerSnelStart.Location = new System.Drawing.Point(228, 62);
            this.cmbSqlServerSnelStart.Name = "cmbSqlServerSnelStart";
            this.cmbSqlServerSnelStart.Size = new System.Drawing.Size(383, 22);
            this.cmbSqlServerSnelStart.TabIndex = 1;
            // 
            // lblWachtwoord
            // 
            this.lblWachtwoord.AutoSize = true;
            this.lblWachtwoord.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblWachtwoord.Location = new System.Drawing.Point(28, 123);
            this.lblWachtwoord.Name = "lblWachtwoord";
            this.lblWachtwoord.Size = new System.Drawing.Size(86, 14);
            this.lblWachtwoord.TabIndex = 6;
            this.lblWachtwoord.Text = "Wachtwoord";
            
            // 
            // lblGebruikersnaam
            // 
            this.lblGebruikersnaam.AutoSize = true;
            this.lblGebruikersnaam.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblGebruikersnaam.Location = new System.Drawing.Point(28, 95);
            this.lblGebruikersnaam.Name = "lblGebruikersnaam";
            this.lblGebruikersnaam.Size = new System.Drawing.Size(110, 14);
            this.lblGebruikersnaam.TabIndex = 4;
            this.lblGebruikersnaam.Text = "Gebruikersnaam";
            
            // 
            // pctbRefreshConnection
            // 
            this.pctbRefreshConnection.Location = new System.Drawing.Point(451, 90);
            this.pctbRefreshConnection.Name = "pctbRefreshConnection";
            this.pctbRefreshConnection.Size = new System.Drawing.Size(59, 50);
            this.pctbRefreshConnection.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pctbRefreshConnection.TabIndex = 165;
            this.pctbRefreshConnection.TabStop = false;
            this.pctbRefreshConnection.Click += new System.EventHandler(this.pctbRefreshConnection_Click);
            // 
            // txtWachtwoord
            // 
            this.txtWachtwoord.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtWachtwoord.Location = new System.Drawing.Point(228, 118);
            this.txtWachtwoord.Name = "txtWachtwoord";
            this.txtWachtwoord.Size = new System.Drawing.Size(200, 22);
            this.txtWachtwoord.TabIndex = 7;
            this.txtWachtwoord.UseSystemPasswordChar = true;
            // 
            // txtGebruikersnaam
            // 
            this.txtGebruikersnaam.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtGebruikersnaam.Location = new System.Drawing.Point(228, 90);
            this.txtGebruikersnaam.Name = "txtGebruikersnaam";
            this.txtGebruikersnaam.Size = new System.Drawing.Size(200, 22);
            this.txtGebruikersnaam.TabIndex = 5;
            // 
            // btnBrowseSQLServer
            // 
            this.btnBrowseSQLServer.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnBrowseSQLServer.Image = ((System.Drawing.Image)(resources.GetObject("btnBrowseSQLServer.Image")));
            this.btnBrowseSQLServer.Location = new System.Drawing.Point(635, 62);
            this.btnBrowseSQLServer.Name = "btnBrowseSQLServer";
            this.btnBrowseSQLServer.Size = new System.Drawing.Size(42, 25);
            this.btnBrowseSQLServer.TabIndex = 3;
            this.btnBrowseSQLServer.Tag = "File";
            this.btnBrowseSQLServer.UseVisualStyleBackColor = true;
            this.btnBrowseSQLServer.Click += new System.EventHandler(this.btnBrowseSQLServer_Click);
            // 
            // rdbSysteemdb
            // 
            this.rdbSysteemdb.AutoSize = true;
            this.rdbSysteemdb.Checked = true;
            this.rdbSysteemdb.Location = new System.Drawing.Point(12, 9);
            this.rdbSysteemdb.Name = "rdbSysteemdb";
            this.rdbSysteemdb.Size = new System.Drawing.Size(143, 18);
            this.rdbSysteemdb.TabIndex = 10;
            this.rdbSysteemdb.TabStop = true;
            this.rdbSysteemdb.Text = "Systeemdatabase ";
            this.rdbSysteemdb.UseVisualStyleBackColor = true;
            // 
            // rdbSQLServer
            // 
            this.rdbSQLServer.AutoSize = true;
            this.rdbSQLServer.Location = new System.Drawing.Point(12, 65);
            this.rdbSQLServer.Name = "rdbSQLServer";
            this.rdbSQLServer.Size = new System.Drawing.Size(95, 18);
            this.rdbSQLServer.TabIndex = 166;
            this.rdbSQLServer.Text = "SQL Server";
            this.rdbSQLServer.UseVisualStyleBackColor = true;
            // 
            // txtSystemDB
            // 
            this.txtSystemDB.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSystemDB.Location = new System.Drawing.Point(228, 6);
            this.txtSystemDB.Name = "txtSystemDB";
            this.txtSystemDB.ReadOnly = true;
            this.txtSystemDB.Size = new System.Drawing.Size(383, 22);
            this.txtSystemDB.TabIndex = 167;
            // 
            // btnBrowseSysteemdb
            // 
            this.btnBrowseSysteemdb.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnBrowseSysteemdb.Image = ((System.Drawing.Image)(resources.GetObject("btnBrowseSysteemdb.Image")));
            this.btnBrowseSysteemdb.Location = new System.Drawing.Point(635, 6);
            this.btnBrowseSysteemdb.Name = "btnBrowseSysteemdb";
            this.btnBrowseSysteemdb.Size = new System.Drawing.Size(42, 25);
            this.btnBrowseSysteemdb.TabIndex = 168;
            this.btnBrowseSysteemdb.Tag = "File";
            this.btnBrowseSysteemdb.UseVisualStyleBackColor = true;
            this.btnBrowseSysteemdb.Click += new System.EventHandler(this.bntBrowseSysteemdb_Click);
            // 
            // txtAdministratieLocatie
            // 
            this.txtAdministratieLocatie.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtAdministratieLocatie.Location = new System.Drawing.Point(228, 34);
            this.txtAdministratieLocatie.Name = "txtAdministratieLocatie";
            this.txtAdministratieLocatie.ReadOnly = true;
            this.txtAdministratieLocatie.Size = new System.Drawing.Size(383, 22);
            this.txtAdministratieLocatie.TabIndex = 169;
            // 
            // bntBrowseAdministratie
            // 
            this.bntBrowseAdministratie.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bntBrowseAdministratie.Image = ((System.Drawing.Image)(resources.GetObject("bntBrowseAdministratie.Image")));
            this.bntBrowseAdministratie.Location = new System.Drawing.Point(635, 34);
            this.bntBrowseAdministratie.Name = "bntBrowseAdministratie";
            this.bntBrowseAdministratie.Size = new System.Drawing.Size(42, 25);
            this.bntBrowseAdministratie.TabIndex = 170;
            this.bntBrowseAdministratie.Tag = "File";
            this.bntBrowseAdministratie.UseVisualStyleBackColor = true;
            this.bntBrowseAdministratie.Click += new System.EventHandler(this.bntBrowseAdministratie_Click);
            // 
            // lblAdministratieLocatie
            // 
            this.lblAdministratieLocatie.AutoSize = true;
            this.lblAdministratieLocatie.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAdministratieLocatie.Location = new System.Drawing.Point(28, 39);
            this.lblAdministratieLocatie.Name = "lblAdministratieLocatie";
            this.lblAdministratieLocatie.Size = new System.Drawing.Size(148, 14);
            this.lblAdministratieLocatie.TabIndex = 171;
            this.lblAdministratieLocatie.Text = "Administratie directory";
            // 
            // FrmSnelstart
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ClientSize = new System.Drawing.Size(700, 148);
            this.Controls.Add(this.lblAdministratieLocatie);
            this.Controls.Add(this.bntBrowseAdministratie);
            this.Controls.Add(this.txtAdministratieLocatie);
            this.Controls.Add(this.btnBrowseSysteemdb);
            this.Controls.Add(this.txtSystemDB);
            this.Controls.Add(this.rdbSQLServer);
            this.Controls.Add(this.rdbSysteemdb);
            this.Controls.Add(this.cmbSqlServerSnelStart);
            this.Controls.Add(this.lblWachtwoord);
            this.Controls.Add(this.lblGebruikersnaam);
            this.Controls.Add(this.pctbRefreshConnection);
            this.Controls.Add(this.txtWachtwoord);
            this.Controls.Add(this.txtGebruikersnaam);
            this.Controls.Add(this.btnBrowseSQLServer);
            this.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FrmSnelstart";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "FrmMelviriaSMPWIN";
            ((System.ComponentModel.ISupportInitialize)(this.pctbRefreshConnection)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
