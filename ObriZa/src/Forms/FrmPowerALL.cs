/*
 * Offers a drop-down of ODBC data source names from which the PowerALL connection is chosen.
 * VulVeldenVoor fills the list at construction from the registry's data-source keys under the
 * current user and the local machine. Only if both give nothing does it use ODBCUtil's user and
 * system lists, then it sorts the list. PowerALLDSN gets or sets the selected text, and clicking
 * the refresh image raises the inherited SettingChanged.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BelvaRix;
using ValbeVel;
using ObriZa;
using Noogen.Validation;
using Microsoft.Win32;

namespace ObriZa.Forms
{
    public class FrmPowerALL : BaseFormDatabase
    {
        public string NaamFormulier => GetType().Name;

        /// <summary>
        /// Values are matched against the DropDownList items, which exist only after VulVeldenVoor
        /// has run in the constructor.
        /// </summary>
        public string PowerALLDSN
        {
            get => cbPowerALLDSN.Text;
            set => cbPowerALLDSN.Text = value;
        }

        Dictionary<Label, Control> KoppelLabelsAanControls() => new Dictionary<Label, Control>
        {
            { lblPowerALLDSN,  cbPowerALLDSN },
        };

        void VulVeldenVoor()
        {
            // DSN's
            cbPowerALLDSN.Items.Clear();
            // The user hive comes first, then the machine hive; a DSN present in both is listed
            // twice because AddRange does not drop duplicates.
            cbPowerALLDSN.Items.AddRange(EnumDsn(Registry.CurrentUser).ToArray());
            cbPowerALLDSN.Items.AddRange(EnumDsn(Registry.LocalMachine).ToArray());
            // ODBCUtil is consulted only when neither registry read returned a name.
            if (cbPowerALLDSN.Items.Count == 0) cbPowerALLDSN.Items.AddRange(ODBCUtil.GetUserDSN().Concat(ODBCUtil.GetSystemDSN()).ToArray());
            // Setting Sorted now re-sorts the entries already added.
            cbPowerALLDSN.Sorted = true;
        }

        public FrmPowerALL()
        {
            InitializeComponent();
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.DoubleBuffer, true);
            SetStyle(ControlStyles.ResizeRedraw, true);
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);

            MelveVik.PCSchermLayout.ToonPlaatjeInPicturebox(GetType().Assembly, pctbRefreshConnection, "Symbol_Refresh", true, MelveVik.PCSchermLayout.GEEN_SCHALINGWAARDE);

            MelveVik.PCSchermLayout.ZetTeksten(this, null, KoppelLabelsAanControls());

            VulVeldenVoor();
        }

        /// <summary>
        /// Returns the value names of the ODBC data-source key, each a DSN name; a missing key
        /// yields an empty sequence. The key is disposed when enumeration finishes.
        /// </summary>
        IEnumerable<string> EnumDsn(RegistryKey rootKey)
        {
            using (var dsnKey = rootKey.OpenSubKey($@"Software\ODBC\ODBC.INI\ODBC Data Sources"))
            {
                if (dsnKey != null)
                {
                    foreach (var valueName in dsnKey.GetValueNames())
                    {
                        yield return valueName;
                    }
                }
            }
        }

        /// <summary>
        /// Delegates to the inherited SettingChanged; no DSN check is done here.
        /// </summary>
        private void pctbRefreshConnection_Click(object sender, EventArgs e) => SettingChanged();

        private void cbPowerALLDSN_SelectedIndexChanged(object sender, EventArgs e)
        {
            var heeftGCUsernaam = !string.IsNullOrEmpty(SettingsDBKoppeling.JDEdwarsGebruikersnaam(cbPowerALLDSN.Text));
        }

        private IContainer components = null;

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
            pctbRefreshConnection = new PictureBox();
            cbPowerALLDSN = new ComboBox();
            label2 = new Label();
            lblPowerALLDSN = new Label();
            ((ISupportInitialize)pctbRefreshConnection).BeginInit();
            SuspendLayout();
            // pctbRefreshConnection
            pctbRefreshConnection.Location = new Point(495, 6);
            pctbRefreshConnection.Name = "pctbRefreshConnection";
            pctbRefreshConnection.Size = new Size(59, 50);
            pctbRefreshConnection.SizeMode = PictureBoxSizeMode.StretchImage;
            pctbRefreshConnection.TabIndex = 180;
            pctbRefreshConnection.TabStop = false;
            pctbRefreshConnection.Click += new EventHandler(pctbRefreshConnection_Click);
            // cbPowerALLDSN
            cbPowerALLDSN.DropDownStyle = ComboBoxStyle.DropDownList;
            cbPowerALLDSN.FormattingEnabled = true;
            cbPowerALLDSN.Location = new Point(228, 6);
            cbPowerALLDSN.Name = "cbPowerALLDSN";
            cbPowerALLDSN.Size = new Size(240, 22);
            cbPowerALLDSN.TabIndex = 0;
            // label2
            label2.AutoSize = true;
            label2.Font = new Font("Verdana", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            label2.Location = new Point(471, 6);
            label2.Name = "label2";
            label2.Size = new Size(15, 14);
            label2.TabIndex = 168;
            label2.Text = "*";
            // lblPowerALLDSN
            lblPowerALLDSN.AutoSize = true;
            lblPowerALLDSN.Font = new Font("Verdana", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblPowerALLDSN.Location = new Point(12, 9);
            lblPowerALLDSN.Name = "lblPowerALLDSN";
            lblPowerALLDSN.Size = new Size(119, 14);
            lblPowerALLDSN.TabIndex = 0;
            lblPowerALLDSN.Text = "PowerALL (ODBC)";
            // FrmPowerALL
            AutoScaleMode = AutoScaleMode.None;
            BackColor = SystemColors.ControlLight;
            ClientSize = new Size(566, 65);
            Controls.Add(pctbRefreshConnection);
            Controls.Add(cbPowerALLDSN);
            Controls.Add(label2);
            Controls.Add(lblPowerALLDSN);
            Font = new Font("Verdana", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            FormBorderStyle = FormBorderStyle.None;
            Name = "FrmPowerALL";
            StartPosition = FormStartPosition.CenterParent;
            Text = "FrmMelviriaSMPWIN";
            ((ISupportInitialize)pctbRefreshConnection).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        private Label lblPowerALLDSN;
        private Label label2;
        private ComboBox cbPowerALLDSN;
        private PictureBox pctbRefreshConnection;
    }
}
