using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace ObriZa.Forms
{
    public class FrmQuickbooksOffline : BaseFormDatabase
    {
        private System.Windows.Forms.TextBox txtQuickbooksOfflineDataDirectory;
        private System.Windows.Forms.OpenFileDialog openFileDlg;
        private System.Windows.Forms.Label lblQuickbooksOfflineDataDirectory;
        private System.Windows.Forms.Label lblInstallDirVerplicht;
        private System.Windows.Forms.Button btnBrowseInstallDir;
        private System.Windows.Forms.PictureBox pctbRefreshConnection;

        public string NaamFormulier
        {
            get
            {
                return GetType().Name;
            }
        }

        public string QuickbooksOfflineDataDirectory
        {
            get
            {
                return txtQuickbooksOfflineDataDirectory.Text;
            }
        }

        private void VulVeldenVoor()
        {
            txtQuickbooksOfflineDataDirectory.Text = SettingsDBKoppeling.QuickbooksOfflineCompanyDirectory;
        }

        private Dictionary<Label, Control> KoppelLabelsAanControls()
        {
            return new Dictionary<Label, Control>
                 {
                     {lblQuickbooksOfflineDataDirectory, txtQuickbooksOfflineDataDirectory}
                 };
        }

        public FrmQuickbooksOffline()
        {
            InitializeComponent();

            // XP-Styling 'laag 1'
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.DoubleBuffer, true);
            SetStyle(ControlStyles.ResizeRedraw, true);
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);

            MelveVik.PCSchermLayout.ToonPlaatjeInPicturebox(this.GetType().Assembly, pctbRefreshConnection, "Symbol_Refresh", true, MelveVik.PCSchermLayout.GEEN_SCHALINGWAARDE);
            MelveVik.PCSchermLayout.ZetTeksten(this, (Noogen.Validation.ValidationProvider)null, KoppelLabelsAanControls());

            VulVeldenVoor();
        }

        private void bntBrowseInstallDir_Click(object sender, EventArgs e)
        {
            using (var dialog = new System.Windows.Forms.FolderBrowserDialog())
            {
                dialog.Description = "Selecteer de Quickbooks company directory"; 
                dialog.ShowNewFolderButton = false;
                dialog.RootFolder = Environment.SpecialFolder.MyComputer;

                if (dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    txtQuickbooksOfflineDataDirectory.Text = dialog.SelectedPath;
                    SettingsDBKoppeling.QuickbooksOfflineCompanyDirectory = dialog.SelectedPath;
                    SettingChanged();
                }
            }
        }

        private void pctbRefreshConnection_Click(object sender, EventArgs e)
        {
            SettingChanged();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmQuickbooksOffline));
            this.openFileDlg = new System.Windows.Forms.OpenFileDialog();
            this.pctbRefreshConnection = new System.Windows.Forms.PictureBox();
            this.lblInstallDirVerplicht = new System.Windows.Forms.Label();
            this.lblQuickbooksOfflineDataDirectory = new System.Windows.Forms.Label();
            this.btnBrowseInstallDir = new System.Windows.Forms.Button();
            this.txtQuickbooksOfflineDataDirectory = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.pctbRefreshConnection)).BeginInit();
            this.SuspendLayout();
            // 
            // pctbRefreshConnection
            // 
            this.pctbRefreshConnection.Location = new System.Drawing.Point(604, 4);
            this.pctbRefreshConnection.Name = "pctbRefreshConnection";
            this.pctbRefreshConnection.Size = new System.Drawing.Size(59, 50);
            this.pctbRefreshConnection.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pctbRefreshConnection.TabIndex = 173;
            this.pctbRefreshConnection.TabStop = false;
            this.pctbRefreshConnection.Click += new System.EventHandler(this.pctbRefreshConnection_Click);
            // 
            // lblInstallDirVerplicht
            // 
            this.lblInstallDirVerplicht.AutoSize = true;
            this.lblInstallDirVerplicht.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblInstallDirVerplicht.Location = new System.Drawing.Point(514, 7);
            this.lblInstallDirVerplicht.Name = "lblInstallDirVerplicht";
            this.lblInstallDirVerplicht.Size = new System.Drawing.Size(15, 14);
            this.lblInstallDirVerplicht.TabIndex = 172;
            this.lblInstallDirVerplicht.Text = "*";
            // 
            // lblQuickbooksOfflineDataDirectory
            // 
            this.lblQuickbooksOfflineDataDirectory.AutoSize = true;
            this.lblQuickbooksOfflineDataDirectory.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblQuickbooksOfflineDataDirectory.Location = new System.Drawing.Point(12, 9);
            this.lblQuickbooksOfflineDataDirectory.Name = "lblQuickbooksOfflineDataDirectory";
            this.lblQuickbooksOfflineDataDirectory.Size = new System.Drawing.Size(148, 14);
            this.lblQuickbooksOfflineDataDirectory.TabIndex = 169;
            this.lblQuickbooksOfflineDataDirectory.Text = "QuickbooksOffline data directory";
            // 
            // btnBrowseInstallDir
            // 
            this.btnBrowseInstallDir.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnBrowseInstallDir.Image = ((System.Drawing.Image)(resources.GetObject("btnBrowseInstallDir.Image")));
            this.btnBrowseInstallDir.Location = new System.Drawing.Point(539, 4);
            this.btnBrowseInstallDir.Name = "btnBrowseInstallDir";
            this.btnBrowseInstallDir.Size = new System.Drawing.Size(42, 25);
            this.btnBrowseInstallDir.TabIndex = 168;
            this.btnBrowseInstallDir.Tag = "File";
            this.btnBrowseInstallDir.UseVisualStyleBackColor = true;
            this.btnBrowseInstallDir.Click += new System.EventHandler(this.bntBrowseInstallDir_Click);
            // 
            // txtQuickbooksOfflineDataDirectory
            // 
            this.txtQuickbooksOfflineDataDirectory.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtQuickbooksOfflineDataDirectory.Location = new System.Drawing.Point(228, 6);
            this.txtQuickbooksOfflineDataDirectory.Name = "txtQuickbooksOfflineDataDirectory";
            this.txtQuickbooksOfflineDataDirectory.ReadOnly = true;
            this.txtQuickbooksOfflineDataDirectory.Size = new System.Drawing.Size(283, 22);
            this.txtQuickbooksOfflineDataDirectory.TabIndex = 167;
            // 
            // FrmQuickbooksOffline
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ClientSize = new System.Drawing.Size(675, 57);
            this.Controls.Add(this.pctbRefreshConnection);
            this.Controls.Add(this.lblInstallDirVerplicht);
            this.Controls.Add(this.lblQuickbooksOfflineDataDirectory);
            this.Controls.Add(this.btnBrowseInstallDir);
            this.Controls.Add(this.txtQuickbooksOfflineDataDirectory);
            this.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FrmQuickbooksOffline";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "FrmQuickbooksOffline";
            ((System.ComponentModel.ISupportInitialize)(this.pctbRefreshConnection)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
